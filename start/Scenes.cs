/*
 * The scenes the game loads by name, built in code as the editor would have laid them out: the
 * objects carrying the game's components, their inspector values and references, and blank
 * placeholders for art, sounds, prefabs and widgets. Objects are named after their component.
 */
using System;
using System.IO;
using UnityEngine;

namespace Start
{
	static partial class Scenes
	{
		/// <summary>
		/// Boot loads First. Boss names both a registered scene and the target of Loading_toboss,
		/// so the two always agree.
		/// </summary>
		public const string First = "Main";
		public const string Boss = "GamePlay_Boss";
		/// <summary>
		/// Register sets these, and only the builders read them, when a scene loads, so Register
		/// must run before the first load.
		/// </summary>
		static bool Vip;
		static bool TestMode;

		public static void Register(bool vip, bool testMode)
		{
			Vip = vip;
			TestMode = testMode;
			// Each name maps to a builder that runs when that scene loads. Loading and
			// Loading_toboss share BuildLoading with different targets, and 4_Shop and 11_Upgrade
			// share BuildMenu through its flag.
			Player.RegisterScene(First, BuildMain);
			Player.RegisterScene("Loading", () => BuildLoading("GamePlay"));
			Player.RegisterScene("Loading_toboss", () => BuildLoading(Boss));
			Player.RegisterScene("Loading_Rebirth", BuildLoadingRebirth);
			Player.RegisterScene("4_Shop", () => BuildMenu(true));
			Player.RegisterScene("11_Upgrade", () => BuildMenu(false));
			Player.RegisterScene("GamePlay", BuildGamePlay);
			Player.RegisterScene(Boss, BuildBoss);
		}

		static void Camera()
		{
			// The MainCamera tag lets Camera.main find this camera. UICamera.currentCamera looks
			// for the UICamera component first and returns the Camera on the same object.
			GameObject cam = new GameObject("Main Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			GameObject ui = new GameObject("UI Camera");
			ui.AddComponent<Camera>();
			ui.AddComponent<UICamera>();
		}

		static TextAsset Table(string name)
		{
			// Reads Resources/NAME.csv beside the program, so Table("Level") reads
			// Resources/Level.csv. A missing file makes File.ReadAllText throw. The asset's name
			// is set to the table name.
			return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", name + ".csv"))) { name = name };
		}

		static T Kept<T>(params (string field, int length)[] lengths) where T : Component
		{
			// Builds T through Blank.Object with the given array lengths, then adds Main_DontDes
			// to the same object.
			T c = Blank.Object<T>(lengths);
			c.gameObject.AddComponent<Main_DontDes>();
			return c;
		}

		/// <summary>The first scene: the managers kept across scenes, then a fade into Loading.</summary>
		static void BuildMain()
		{
			Camera();
			Main_Vip vip = Kept<Main_Vip>();
			// Vip comes from --vip. The Tapjoy, review and Unity Ads fields below each hold a
			// normal value and a VIP value.
			vip.Vip = Vip;
			vip.Version = "1.0.0";
			vip.TAPJOY_NAME = new[] { "TAPJOY_SDK_KEY", "GEMSHOP" };
			vip.TAPJOY_NAME_VIP = new[] { "TAPJOY_SDK_KEY_VIP", "GEMSHOP_VIP" };
			vip.URL_REVIEW_N = new[] { "market://details?id=com.example.idlerpg" };
			vip.URL_REVIEW_VIP = new[] { "market://details?id=com.example.idlerpg.vip" };
			Blank.Object<Main_Checker_Cymelix>();
			Blank.Object<Google_Login>();
			Blank.Object<Language_Test>().TestMode = TestMode;

			DataTableManager tables = Kept<DataTableManager>();
			tables.csv = Table("weapon");
			tables.csv_Language = Table("Language");
			tables.csv_Language_Data = Table("Language_Data");
			tables.csv_Level = Table("Level");
			tables.csv_Level_boss = Table("Level_boss");
			tables.csv_Monster = Table("Monster");
			Blank.Object<DataBaseScript>();

			EffectManager effects = Blank.Object<EffectManager>(("AudioSound_", 10));
			effects.gameObject.AddComponent<AudioSource>();
			effects.SystemMessageOb = new GameObject[11];
			// SystemMessage0 to SystemMessage10 fill the 11 slots, and Text_Passive0 to
			// Text_Passive3 fill the four below.
			for (int i = 0; i < 11; i++)
				effects.SystemMessageOb[i] = Message<Label_Message>("SystemMessage" + i);
			effects.System_Text_Passive = new GameObject[4];
			for (int i = 0; i < 4; i++)
				effects.System_Text_Passive[i] = Message<Label_Passive_Speacial>("Text_Passive" + i);

			Kept<DataStreamManager>();
			Blank.Object<BGM_MANAGER>(("Bgm", 2)).gameObject.AddComponent<AudioSource>();
			Blank.Object<DebugManager>().TestMode = TestMode;
			Blank.Object<FrameManager>();
			Kept<FontManager>(("Font_UI", 11));
			// Only the A_ arrays get names below: LEADERBOARD_0 to LEADERBOARD_12 and
			// ACHIEVEMENT_0 to ACHIEVEMENT_7. The I_ arrays keep what Blank.Object gave them.
			SocialManager social = Kept<SocialManager>(("A_LEADERBOARD", 13), ("A_ACHIEVEMENT", 8), ("I_LEADERBOARD", 13), ("I_ACHIEVEMENT", 8));
			for (int i = 0; i < 13; i++) social.A_LEADERBOARD[i] = "LEADERBOARD_" + i;
			for (int i = 0; i < 8; i++) social.A_ACHIEVEMENT[i] = "ACHIEVEMENT_" + i;
			UnityAds_Cymelix ads = Kept<UnityAds_Cymelix>();
			ads.AD_ID = "UNITY_ADS_ID";
			ads.AD_ID_VIP = "UNITY_ADS_ID_VIP";
			Blank.Object<fps60>();

			// Main ends in a fade to Loading, and Loading leads on to GamePlay.
			NextScene_Alpha fade = Fade(NextScene_Alpha.TYPE.FadeIn, "Loading");
			fade.TransTime = 1f;
		}

		/// <summary>A message prefab: the component, its label, gone after two seconds.</summary>
		static GameObject Message<T>(string name) where T : Component
		{
			GameObject go = Blank.Prefab<T>(name).gameObject;
			Blank.Add<Des_Time>(go).DESTIME = 2f;
			return go;
		}

		static NextScene_Alpha Fade(NextScene_Alpha.TYPE type, string next)
		{
			GameObject go = new GameObject("NextScene_Alpha");
			// UISprite goes on first, so the fade's object carries a sprite when NextScene_Alpha
			// is added.
			go.AddComponent<UISprite>();
			NextScene_Alpha fade = Blank.Add<NextScene_Alpha>(go);
			fade.ThisType = type;
			fade.NextScne = next;
			return fade;
		}

		/// <summary>A loading screen: bar, version, tip, lobby music, and a fade; both move on to the next scene.</summary>
		static void BuildLoading(string next)
		{
			Camera();
			loading load = Blank.Object<loading>();
			load.Time_Next = 3;
			load.NextScene = next;
			Blank.Object<Label_Ver>();
			Blank.Object<TipText>();
			Blank.Object<BGM_SET>().STATE_BGM_ = BGM_SET.State_BGM.TOLOBBY;
			NextScene_Alpha fade = Fade(NextScene_Alpha.TYPE.FadeOut, next);
			fade.TransTime = 2f;
			fade.WaitTime = 2f;
		}

		static void BuildLoadingRebirth()
		{
			Camera();
			Blank.Object<Rebirth_Loading>();
			loading load = Blank.Object<loading>();
			load.Time_Next = 3;
			// Rebirth returns through Loading rather than going straight to GamePlay, so the chain
			// is Loading_Rebirth, then Loading, then GamePlay, and this screen has no fade.
			load.NextScene = "Loading";
			Blank.Object<BGM_SET>().STATE_BGM_ = BGM_SET.State_BGM.TOLOBBY;
		}

		/// <summary>The shop and upgrade screens: the saved gold and gems, and the ways back.</summary>
		static void BuildMenu(bool shop)
		{
			Camera();
			Blank.Object<UI_TOPFORM>();
			Blank.Object<ToBackBtn>().BackScene = "Loading";
			Blank.Object<Button_ToScene>().NEXTSCENE = "Loading";
			Blank.Object<BGM_SET>().STATE_BGM_ = BGM_SET.State_BGM.TOLOBBY;
			// The shop returns after FPS60, so only the upgrade screen gets the dissolve and the
			// viewport.
			if (shop)
			{
				Blank.Object<FPS60>().FrameRate = 60;
				return;
			}
			Blank.Object<DissolveOnSceneLoad>().gameObject.AddComponent<Renderer>();
			UIViewport viewport = Blank.Object<UIViewport>();
			viewport.sourceCamera = null;
			// The corners span x -2 to 2 and y 3 to -3, a region 4 wide and 6 high.
			viewport.topLeft.position = new Vector3(-2, 3, 0);
			viewport.bottomRight.position = new Vector3(2, -3, 0);
		}
	}
}
