/*
 * Runs whole games through the Play helpers and Commands, typing send, wait, tap, click, key, gui,
 * ad and show commands, then checks PlayerPrefs, the shared GameData, scene names, labels and the
 * call lists that the plugin classes record. Each test boots from a new prefs file, but static
 * singletons and recorded call lists carry over between tests, so some tests clear a list before
 * they use it. Tests run one at a time because Play.cs turns off parallel runs. Build is the one
 * boot path that passes the VIP and test-mode flags. BossHero and SignedOut are small helpers for
 * the boss scene and the Play Games tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Prime31;
using Start;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class DungeonsOptionsAndPluginsTests
	{
		/// <summary>
		/// Looked up again on each read, so it always gives the GameData of whichever game was
		/// booted last, not one cached from an earlier test.
		/// </summary>
		static GameData Data { get { return Singleton<DataManager>.Instance.gameData; } }

		/// <summary>
		/// Same steps as Play.NewGame, with the vip and testMode flags passed to Commands.Boot.
		/// Boot output goes to its own writer, and the commands' output comes from Play.Run's fresh
		/// writer, so the two are joined into one string.
		/// </summary>
		static string Build(bool vip, bool testMode, params string[] commands)
		{
			StringWriter output = new StringWriter();
			// Out is set before Boot so anything printed while booting lands in this writer and is
			// not lost.
			Commands.Out = output;
			Commands.Boot(Play.NewPrefs(), vip, testMode);
			// Waiting 5 seconds and closing the help screen puts the game in GamePlay before the
			// caller's commands run, as Play.NewGame does.
			return output + Play.Run(new[] { "wait 5", "send Game_Script_UI tox_help" }.Concat(commands).ToArray());
		}

		/// <summary>
		/// Reads the boss-mode script of hero i in the boss scene's PLAYEROB; the tests use heroes
		/// 1 and 4.
		/// </summary>
		static MonsterScript_bossmode BossHero(int i)
		{
			return Gamescript_Boss.instance.PLAYEROB[i].GetComponent<MonsterScript_bossmode>();
		}

		[Fact]
		public void OptionsSwitchTheirPrefsIconsFrameRateAndBannerOpenLinksAndExit()
		{
			// Each switch is pressed once from new prefs, and the asserts below expect every
			// stored flag to read 1 afterwards. BTN_toFPS 1 picks the 60 FPS button, and autoskill
			// 0 is tried while the no-ads pack is not owned.
			string output = Play.NewGame("send Game_Script_Option BTN_EFFECT", "send Game_Script_Option BTN_BGM", "send Game_Script_Option BTN_DAMAGE_TEXT",
				"send Game_Script_Option BTN_GOLD_OBJECT", "send Game_Script_Option BTN_GLOW_OBJECT", "send Game_Script_Option BTN_toFPS 1",
				"send Game_Script_Option BTN_ADSBANNER", "send Game_Script_Option tofacebook", "send Game_Script_Option toreview",
				"send Game_Script_Option autoskill 0");

			Game_Script_Option option = Game_Script_Option.instance;
			// For these keys 1 is the off state, which matches the off sprites checked on the next
			// line.
			Assert.All(new[] { "effectoff", "bgmoff", "Q_TEXTIMG", "Q_GOLD", "Q_GLOW" }, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
			Assert.Equal(new[] { "volume-off", "off", "BTN_OFF", "BTN_OFF", "BTN_OFF" }, new[] { option.Sprite_Sound_Icon, option.Sprite_Effect_Icon,
				option.Sprite_DamageText, option.Sprite_GoldObject, option.Sprite_GlowObject }.Select(s => s.spriteName));
			Assert.Equal(60, Application.targetFrameRate);
			// Only the pressed FPS button, index 1, is tinted green.
			Assert.Equal(Color.green, option.Sprite_Fps[1].color);
			Assert.Equal("smartBanner", AdMobAndroid.Banner);
			Assert.Equal("TYPE 2", option.Label_Banner_Ads.text);
			Assert.Contains("open url: https://www.facebook.com/", output);
			Assert.Contains("open url: market://details?id=com.example.idlerpg\n", output.Replace("\r", ""));
			Assert.Equal("ID : Player", option.PlayerName.text);
			// Auto skill is locked without the no-ads pack.
			Assert.Equal(0, PlayerPrefs.GetInt("SKILL_AUTO_1"));

			// INAPP[4] is the no-ads pack flag that the auto-skill lock depends on; setting it in
			// the live data unlocks autoskill for the next press.
			Data.INAPP[4] = 1;
			// BTN_toFPS 0 goes back to 30 FPS. A second banner press still leaves smartBanner, as
			// checked below. The 0.2-second wait gives toexit time to send its Igaworks calls and
			// ask to quit.
			Play.Run("send Game_Script_Option autoskill 0", "send Game_Script_Option BTN_toFPS 0", "send Game_Script_Option BTN_ADSBANNER",
				"send Game_Script_Option toexit", "wait 0.2");
			Assert.Equal(1, PlayerPrefs.GetInt("SKILL_AUTO_1"));
			Assert.Equal("BTN_ON", option.Sprite_SkillAuto[0].spriteName);
			Assert.Equal(30, Application.targetFrameRate);
			Assert.Equal("smartBanner", AdMobAndroid.Banner);
			Assert.Contains("endSession", IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls);
			Assert.Contains("firstTimeExperience EXIT_1", IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls);
			Assert.True(Player.QuitRequested);
		}

		[Fact]
		public void TheBannerTypeChangesFourTimesAScreenAtMost()
		{
			// Five presses in a row on the same screen.
			Play.NewGame("send Game_Script_Option BTN_ADSBANNER", "send Game_Script_Option BTN_ADSBANNER", "send Game_Script_Option BTN_ADSBANNER",
				"send Game_Script_Option BTN_ADSBANNER", "send Game_Script_Option BTN_ADSBANNER");

			// After the five presses the stored type is back at 0 and the banner is phone320x50,
			// where a single press gave smartBanner in the test above.
			Assert.Equal(0, PlayerPrefs.GetInt("ADS_BANNER"));
			Assert.Equal("phone320x50", AdMobAndroid.Banner);
		}

		[Fact]
		public void PlayGamesShowsScreensSendsScoresAndAchievementsAndAnswersCloudSaveAndLoad()
		{
			// Signing in happens during boot. The short wait lets the load request answer before
			// the checks.
			Play.NewGame("send WORLDSCORE showleaderboard", "send Game_Script_Option toachieve", "send Game_Script_Option toload", "wait 0.1");

			Assert.True(PlayGameServices.isSignedIn());
			Assert.Equal(new[] { "leaderboards", "achievements" }, PlayGameServices.ScreensShown);
			// The DPS leaderboard score is the value DataBaseScript.GetDps gives for this new
			// game.
			Assert.Equal(DataBaseScript.instance.GetDps(), PlayGameServices.Scores["LEADERBOARD_2"]);
			// No snapshot saved yet: the load fails with a message and the popup closes.
			Assert.Contains("Label_This: hasDataAvailable", Play.Run("show"));
			// Popup_State 0 means no popup is open, so the failed load closed its popup and left
			// the scene as it was.
			Assert.Equal(0, Game_Script.instance.Popup_State);
			Assert.Equal("GamePlay", Application.loadedLevelName);

			// Wave 50 plus one NextWave is the step that makes ACHIEVEMENT_1 appear in the
			// recorded list. The save after it succeeds, which lets the earlier empty load be told
			// apart from this one.
			Game_Script.instance.NowWave = 50;
			string output = Play.Run("send Game_Script NextWave", "send Game_Script_Option tosave", "show");
			Assert.Equal(new[] { "ACHIEVEMENT_1" }, PlayGameServices.Achievements);
			Assert.Contains("Label_This: Data Save (Complete)", output);
		}

		/// <summary>The stand-in signs in at once on authenticate; only a test signs out.</summary>
		static string SignedOut(string command)
		{
			// Clears the private static signedIn flag through reflection just before the command,
			// because every Run that authenticates signs back in.
			typeof(PlayGameServices).GetField("signedIn", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			return Play.Run(command, "show");
		}

		[Fact]
		public void SignedOutPlayGamesButtonsSignInInsteadOfActing()
		{
			Play.NewGame();
			// Cleared so only screens opened by the signed-out presses below would be counted.
			PlayGameServices.ScreensShown.Clear();
			SignedOut("send WORLDSCORE ShowAchieve");
			SignedOut("send Game_Script_Option toleader");

			Assert.Empty(PlayGameServices.ScreensShown);
			// Save and load while signed out sign in instead, so neither the save message nor the
			// load failure message is shown.
			Assert.DoesNotContain("Data Save", SignedOut("send Game_Script_Option tosave"));
			Assert.DoesNotContain("hasDataAvailable", SignedOut("send Game_Script_Option toload"));
			Assert.Equal(0, Game_Script.instance.Popup_State);
			// The presses left the service signed in again.
			Assert.True(PlayGameServices.isSignedIn());
		}

		[Fact]
		public void ADungeonSpendsATicketAndGoesToTheBossSceneAndTicketsRegrow()
		{
			// Select_Bot 2 opens the dungeon tab. A new game starts with one raid ticket.
			Play.NewGame("send Game_Script_UI Select_Bot 2");
			Assert.Equal("1", Object.FindObjectOfType<Dungeon_Script>().Label_Ticket.text);
			// Player.Objects is searched for every Btn_Dungeon. Numb picks the row and
			// Dungeon_Numb the dungeon, so the first dungeon can be upgraded and the second is
			// already at its maximum level.
			Btn_Dungeon[] buttons = Player.Objects.Select(o => o.GetComponent<Btn_Dungeon>()).Where(b => b != null).ToArray();
			Assert.True(buttons.Single(b => b.Numb == 1 && b.Dungeon_Numb == 1).OB_UPGRADE.activeSelf);
			Assert.True(buttons.Single(b => b.Numb == 1 && b.Dungeon_Numb == 2).OB_MAXLV.activeSelf);

			// Entering spends the only ticket at once and loads the Loading_toboss scene, storing
			// the dungeon type in DUNGEONTYPE for the boss scene to read.
			Play.Run("send Dungeon_Script enter_d_2 1", "wait 0.1");
			Assert.Equal("Loading_toboss", Application.loadedLevelName);
			Assert.Equal(0, Data.RaidTicket);
			Assert.Equal(1, PlayerPrefs.GetInt("DUNGEONTYPE"));
			// Four seconds is enough for Loading_toboss to hand over to GamePlay_Boss.
			Play.Run("wait 4");
			Assert.Equal("GamePlay_Boss", Application.loadedLevelName);
			Assert.Equal("Grassland 1F", Gamescript_Boss.instance.Label_DungeonNumb.text);

			// Back in GamePlay with no ticket left, enter_d_1 stays in GamePlay, and the first
			// dungeon button's upgrade sprite is dimmed to alpha 0.5.
			Play.Run("send Gamescript_Boss toexit", "wait 7", "send Game_Script_UI Select_Bot 2", "send Dungeon_Script enter_d_1 1", "wait 0.5");
			Assert.Equal("GamePlay", Application.loadedLevelName);
			Assert.Equal(0.5f, Object.FindObjectOfType<Btn_Dungeon>().Sprite_UpgradeBtn.alpha);

			// The countdown is moved to half a second, so one second of waiting grows one ticket
			// and restarts the countdown at RAID_TIME. The check allows one second for the time
			// that already ran.
			DataStreamManager.instance.Time_raid_T = 0.5f;
			Play.Run("wait 1");
			Assert.Equal(1, Game_Script.instance.RAIDTICKET);
			Assert.Equal(DataBaseScript.instance.RAID_TIME, DataStreamManager.instance.Time_raid_T, 1f);
		}

		[Fact]
		public void ABossWinPaysMaterialsRecordsTheClearAndPaysTwiceAfterAFinishedVideo()
		{
			// Cleared because other tests may have set LEADERBOARD_3, and this test expects a
			// value of exactly 1.
			PlayGameServices.Scores.Clear();
			// enter_d_1 1 spends the new game's ticket, and 7.5 seconds reaches the boss scene.
			// The potion is then tried with an empty stock.
			Play.NewGame("send Dungeon_Script enter_d_1 1", "wait 7.5", "send Potion_Boss_Script eat_potion 4");
			// No potion: nothing is drunk.
			Assert.Equal(0, Gamescript_Boss.instance.POTION);
			Assert.Equal(0, Gamescript_Boss.instance.Game_State);

			// The templar's taunt heals it here too, with the fighters held still.
			MonsterScript_bossmode[] all = Gamescript_Boss.instance.PLAYEROB.Concat(Gamescript_Boss.instance.ENEMYOB).Select(g => g.GetComponent<MonsterScript_bossmode>()).ToArray();
			foreach (MonsterScript_bossmode unit in all) unit.enabled = false;
			Play.Run("wait 16");
			// Half HP leaves room for the heal. With integer division, a MaxHP of 180 gives 90 and
			// the heal adds 18, so HP ends at 108.
			BossHero(4).HP = BossHero(4).MaxHP / 2;
			Play.Run("tap Hero4", "wait 0.6");
			Assert.True(Gamescript_Boss.instance.Tauntting);
			Assert.Equal(BossHero(4).MaxHP / 2 + BossHero(4).MaxHP / 10, BossHero(4).HP);
			foreach (MonsterScript_bossmode unit in all) unit.enabled = true;

			// Waits at most 60 seconds, one second per step, for Game_State 9, which is the win
			// state checked below.
			for (int i = 0; i < 60 && Gamescript_Boss.instance.Game_State != 9; i++) Play.Run("wait 1");
			Assert.Equal(3, Data.Material_Armor[0]);
			Assert.Equal(1, Data.Dungeon_Clear[0]);
			Assert.Equal(1, PlayGameServices.Scores["LEADERBOARD_3"]);
			Assert.Equal("+3", Gamescript_Boss.instance.Label_C_Item_1.text);
			string shown = Play.Run("show Gamescript_Boss");
			Assert.Contains("Label_DungeonNumb_Clear: Wild 1F Clear", shown);
			Assert.DoesNotContain("Label_DungeonNumb_Over", shown);

			// The video is marked as skipped, so the first to2x pays nothing. The second to2x,
			// with no skip set, doubles the reward.
			Play.Run("ad skipped", "send Gamescript_Boss to2x");
			Assert.Equal(3, Data.Material_Armor[0]);
			Play.Run("send Gamescript_Boss to2x");
			// Read back from PlayerPrefsPro2 rather than from live data, so the doubled 6 has
			// already been written to the save.
			Assert.Equal(6, PlayerPrefsPro2.GetClass<GameData>(DataManager.DATA_KEY).Material_Armor[0]);
			Assert.True(Gamescript_Boss.instance.Ob_UI_2x.activeSelf);
		}

		[Fact]
		public void ABossLossSavesPotionsAndPauseRecoveryAndExitWork()
		{
			Play.NewGame();
			// Set on the GamePlay side before entering. The boss scene starts with these two
			// potions, as the boss POTION of 1 after one drink shows.
			Game_Script.instance.POTION = 2;
			// Game_State 1 is paused, with UI_PAUSE shown. tox resumes to 0, and each escape key
			// press toggles the pause.
			Play.Run("send Dungeon_Script enter_d_5 10", "wait 7", "send Gamescript_Boss topause");
			Gamescript_Boss boss = Gamescript_Boss.instance;
			Assert.Equal(1, boss.Game_State);
			Assert.True(boss.UI_PAUSE.activeSelf);
			Play.Run("send Gamescript_Boss tox");
			Assert.Equal(0, boss.Game_State);
			Play.Run("key escape");
			Assert.Equal(1, boss.Game_State);
			Play.Run("key escape");
			// Waits up to 10 seconds for hero 4 to take damage, so the potion's heal can be
			// measured against a lower HP.
			for (int i = 0; i < 100 && BossHero(4).HP == BossHero(4).MaxHP; i++) Play.Run("wait 0.1");
			int hp = BossHero(4).HP;
			Play.Run("send Potion_Boss_Script eat_potion 4");
			Assert.Equal(1, boss.POTION);
			Assert.True(BossHero(4).HP > hp);

			// Waits for hero 1 to die. Tapping the dead hero opens recovery, which is Game_State
			// 2.
			for (int i = 0; i < 100 && !BossHero(1).Death_Bool; i++) Play.Run("wait 0.1");
			Play.Run("tap Hero1");
			Assert.Equal(2, boss.Game_State);
			// No soul stone: the hero stays dead.
			Play.Run("send Gamescript_Boss recoveryend", "send Gamescript_Boss tox");
			Assert.True(BossHero(1).Death_Bool);

			// Waits up to 60 seconds for Game_State 8, the loss that shows UI_OVER.
			for (int i = 0; i < 60 && boss.Game_State != 8; i++) Play.Run("wait 1");
			Assert.True(boss.UI_OVER.activeSelf);
			// The saved PotionHave is 1 even after the loss, so the potion drunk in the fight is
			// spent for good.
			Assert.Equal(1, PlayerPrefsPro2.GetClass<GameData>(DataManager.DATA_KEY).PotionHave);
			Assert.Equal(0, Data.Dungeon_Clear[4]);
			Play.Run("send Gamescript_Boss toexit", "wait 7");
			Assert.Equal("GamePlay", Application.loadedLevelName);
			// Back in GamePlay the potion count also stays at 1.
			Assert.Equal(1, Game_Script.instance.POTION);
		}

		[Fact]
		public void PausingSavesTheTimeAndResumingShortensTheTicketWait()
		{
			// Pausing writes the current time under TIME_SAVE. The output is checked for any
			// printed exception along the way.
			string output = Play.NewGame("send Game_Script_UI Select_Bot 2", "pause");
			Assert.DoesNotContain("exception", output);
			Assert.True(PlayerPrefs.HasKey("TIME_SAVE"));

			float before = DataStreamManager.instance.Time_raid_T;
			// Moving TIME_SAVE 600 seconds into the past makes resume count ten minutes away, so
			// the ticket countdown drops by 600. The check allows 2 seconds.
			PlayerPrefs.SetString("TIME_SAVE", "" + System.DateTime.Now.AddSeconds(-600));
			Play.Run("resume");
			Assert.Equal(before - 600, DataStreamManager.instance.Time_raid_T, 2f);
			// The ticket label begins with the minutes left, here 19.
			Assert.Equal("19:", Object.FindObjectOfType<Dungeon_Script>().Label_Ticket_Time.text.Substring(0, 3));

			// Away for two tickets' time: both grow and the rest of the time still counts.
			Play.Run("pause");
			// One hour away grows two tickets, so the count goes from 1 to 3. The countdown ends
			// where it stood after the first resume.
			PlayerPrefs.SetString("TIME_SAVE", "" + System.DateTime.Now.AddHours(-1));
			Play.Run("resume", "wait 0.1");
			Assert.Equal(3, Game_Script.instance.RAIDTICKET);
			Assert.Equal(before - 600, DataStreamManager.instance.Time_raid_T, 2f);

			// Away far longer: the tickets stop at the maximum and no time is kept beyond it.
			Play.Run("pause");
			// Ten hours away stops at Max_Raid_Ticket, and the countdown is 0 rather than keeping
			// the extra time.
			PlayerPrefs.SetString("TIME_SAVE", "" + System.DateTime.Now.AddHours(-10));
			Play.Run("resume", "wait 0.1");
			Assert.Equal(DataBaseScript.instance.Max_Raid_Ticket(), Game_Script.instance.RAIDTICKET);
			Assert.Equal(0f, DataStreamManager.instance.Time_raid_T);
		}

		[Fact]
		public void SoundEffectsPlayAndAreAllSilentWhenSwitchedOff()
		{
			// Twenty-five seconds into the game, HealAllSounds plays the heal skill and the other
			// sounds.
			Play.NewGame("wait 25");
			// Two SFX_EF0 from the heal skill, SFX_EF2 from PlaySfx 2, and AudioSound_0 from the
			// button press.
			Assert.Equal(new[] { "SFX_EF0", "SFX_EF0", "SFX_EF2", "AudioSound_0" }, HealAllSounds());
			Assert.Contains("music: Bgm_Stage", Play.Run("show"));

			// With effects switched off, the same steps play no sound effect, though music may
			// still be listed and is filtered out.
			Play.Run("send Game_Script_Option BTN_EFFECT", "wait 25");
			Assert.Empty(HealAllSounds());
		}

		/// <summary>The sounds that show lists for the priest's heal-all skill (its sound and the heal's), one of Manager_Effect2 and a click, music aside.</summary>
		static IEnumerable<string> HealAllSounds()
		{
			while (Game_Script.Game_State != 0) Play.Run("wait 0.5");
			// Waits for Game_State 0, then runs a show whose output is thrown away, so the sound
			// lines come only from the second show.
			Play.Run("show");
			string shown = Play.Run("tap Hero3", "wait 1", "send Manager_Effect2 PlaySfx 2", "send Game_Script_Option tofacebook", "show");
			// Keeps lines starting with "sound: " but not music starting "sound: Bgm".
			// Substring(7) drops the seven-character "sound: " prefix.
			return shown.Split('\n').Where(l => l.StartsWith("sound: ") && !l.StartsWith("sound: Bgm")).Select(l => l.Substring(7).Trim()).ToList();
		}

		[Fact]
		public void MessagesPassiveTextsAndUiEffectsAppear()
		{
			Play.NewGame();
			// A system message, a passive text and one UI effect are made directly, not through
			// commands.
			EffectManager.instance.SystemMessage("Hello", 3);
			UIEF_W_Script.instance.Make_Text_Passive(2, 1, "Lucky");
			UIEF_W_Script.instance.Make_UI_Effect(1);
			string output = Play.Run("show");
			Assert.Contains("Label_This: Hello", output);
			Assert.Contains("Label_This: Lucky", output);
			// The single UI effect adds exactly one child under POS_UP.
			Assert.Single(UIEF_W_Script.instance.POS_UP.transform.Cast<Transform>());
			Play.Run("wait 2.5");
			// The system message is gone 2.5 seconds later.
			Assert.DoesNotContain("Hello", Play.Run("show"));

			// Damage texts off: no passive text either.
			Play.Run("send Game_Script_Option BTN_DAMAGE_TEXT");
			UIEF_W_Script.instance.Make_Text_Passive(2, 1, "Unlucky");
			Assert.DoesNotContain("Unlucky", Play.Run("show"));
		}

		[Fact]
		public void DigitSpritesShowNumbersThousandsAndCaps()
		{
			Play.NewGame();
			Img_Text text = Object.Instantiate(Manager_Effect.instance.EF_TEXT[0]).GetComponent<Img_Text>();
			// 4567890 is shown in thousands as 4567 with the K mark on. The renderers run from the
			// lowest digit up, giving 7, 6, 5, 4, and the two spare renderers show sprite 0.
			text.SetTextData(4567890);
			Assert.Equal(new[] { 7, 6, 5, 4, 0, 0 }, text.NumberRender.Select(r => System.Array.IndexOf(text.Sprite, r.sprite)));
			Assert.True(text.OB_K.activeSelf);
			text.SetTextData(42);
			// For 42 only the first two renderers are turned on, and the K mark is off.
			Assert.Equal(new[] { true, true, false, false, false, false }, text.NumberRender.Select(r => r.gameObject.activeSelf));
			Assert.False(text.OB_K.activeSelf);

			Img_Text_Cri cri = Object.Instantiate(Manager_Effect.instance.EF_TEXT[5]).GetComponent<Img_Text_Cri>();
			// A number too large for the critical text's renderers puts digit sprite 9 in every
			// slot, with no K mark.
			cri.SetTextData(1234567890);
			Assert.All(cri.NumberRender, r => Assert.Same(cri.Sprite[9], r.sprite));
			Assert.False(cri.OB_K.activeSelf);

			Lv_Text level = Game_Script.instance.PLAYEROB[0].GetComponent<MonsterScript>().Bar_Lv.GetComponent<Lv_Text>();
			// The level text behaves the same way: 1234 does not fit, so every renderer shows
			// sprite 9.
			level.SetTextData(1234);
			Assert.All(level.NumberRender, r => Assert.Same(level.Sprite[9], r.sprite));
		}

		[Fact]
		public void ButtonsBackKeyFadesAndLoadingMoveBetweenScenes()
		{
			// Boots into Main, which moves to Loading after about a second. 1.5 seconds later the
			// loading bar is near two thirds, give or take 0.05, and the data table manager
			// exists.
			Play.Boot(Play.NewPrefs(), "wait 0.5");
			Assert.Equal("Main", Application.loadedLevelName);
			Play.Run("wait 1");
			Assert.Equal("Loading", Application.loadedLevelName);
			Play.Run("wait 1.5");
			Assert.Equal(2f / 3, Object.FindObjectOfType<loading>().persent_bar.value, 0.05f);
			Assert.NotNull(Object.FindObjectOfType<DataTableManager>());

			Play.Run("wait 3", "send Game_Script_UI tox_help", "click Button_ToShop", "wait 0.1");
			Assert.Equal("4_Shop", Application.loadedLevelName);
			// Escape in the shop goes back through Loading.
			Play.Run("key escape", "wait 0.1");
			Assert.Equal("Loading", Application.loadedLevelName);
			// The upgrade scene's scene button also goes back through Loading.
			Play.Run("wait 5", "click Button_ToUpgrade", "wait 0.1", "click Button_ToScene", "wait 0.1");
			Assert.Equal("Loading", Application.loadedLevelName);

			Play.Run("wait 5", "send Game_Script_UI tox_help");
			// With 100 honor, two Buy_Openability presses are sent, then the popup is closed.
			// Afterwards exactly one popup clone remains and a message or UI effect is present.
			Game_Script.instance.HONER = 100;
			Play.Run("send Plus_Script Buy_Openability", "send Plus_Script Buy_Openability", "send Sp_Popup_ob(Clone) Des_this_button");
			Assert.Single(Player.Objects, o => o.name == "Sp_Popup_ob(Clone)");
			Assert.Contains(Player.Objects, o => o.name == "SystemMessage9(Clone)" || o.name.StartsWith("UI_EFFECT"));
			Play.Run("wait 3");
			// Three seconds later the popup and UI effects are gone.
			Assert.DoesNotContain(Player.Objects, o => o.name == "Sp_Popup_ob(Clone)" || o.name.StartsWith("UI_EFFECT"));
		}

		[Fact]
		public void TheVipBuildSwitchesObjectsIdsAndReviewLink()
		{
			// Cleared first so the check below sees only the Tapjoy calls from this VIP boot.
			AndroidJavaObject.Calls.Clear();
			// A VIP boot. The review link opens the store page with the .vip suffix.
			string output = Build(true, false, "wait 0.3", "send Game_Script_Option toreview");
			// In the VIP build the objects listed by Vip_Active are on and those in Vip_DeActive
			// are off. The non-VIP boot below turns both sets the other way.
			Assert.All(Object.FindObjectOfType<Vip_Active>().Deactive_Ob, o => Assert.True(o.activeSelf));
			Assert.All(Object.FindObjectOfType<Vip_DeActive>().Deactive_Ob, o => Assert.False(o.activeSelf));
			// The VIP build uses the VIP Unity Ads id and inits Tapjoy with the VIP key and
			// GEMSHOP_VIP placement.
			Assert.Equal("UNITY_ADS_ID_VIP", UnityAds_Cymelix.instance.AD_ID);
			Assert.Contains("com.prime31.TapjoyPlugin.instance.init(TAPJOY_SDK_KEY_VIP, )", AndroidJavaObject.Calls);
			Assert.Contains("com.prime31.TapjoyPlugin.instance.requestPlacement(GEMSHOP_VIP)", AndroidJavaObject.Calls);
			Assert.Contains("open url: market://details?id=com.example.idlerpg.vip", output);

			Build(false, false);
			Assert.All(Object.FindObjectOfType<Vip_Active>().Deactive_Ob, o => Assert.False(o.activeSelf));
			Assert.All(Object.FindObjectOfType<Vip_DeActive>().Deactive_Ob, o => Assert.True(o.activeSelf));
			Assert.Equal("UNITY_ADS_ID", UnityAds_Cymelix.instance.AD_ID);
		}

		[Fact]
		public void VisualHelpersScrollDissolveAnimateCountFramesAndFitTheViewport()
		{
			Play.NewGame("wait 1");
			scrollUv scroll = Object.FindObjectOfType<scrollUv>();
			// After one second the scrolled texture offset is about 1, within 0.1.
			Assert.Equal(1f, scroll.mat.GetTextureOffset("_MainTex").x, 0.1f);
			Vector2 pattern = Object.FindObjectOfType<DissolveRandomPattern>().GetComponent<Renderer>().material.GetTextureOffset("_DissolveTex");
			Assert.InRange(pattern.x, 1f, 10f);
			Assert.Equal("Animation_Move", Object.FindObjectOfType<UI_MOVE>().GetComponent<Animation>().playing);
			// The FPS label reads 30 in the game scene, and the ground tile shows its first
			// sprite.
			Assert.Equal("30.00 FPS", Object.FindObjectOfType<HUDFPS>().Label_Fps.text);
			Assert.Same(Object.FindObjectOfType<GroundTile>().SpriteTile[0], Object.FindObjectOfType<GroundTile>().GetComponent<SpriteRenderer>().sprite);

			Play.Run("click Button_ToShop", "wait 0.2");
			// The shop scene sets 60 FPS with vSync off.
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal(0, QualitySettings.vSyncCount);
			Data.gold = 1234;
			// The gold label shows a change to the shared data within 0.1 seconds.
			Assert.Contains("LABEL_GOLD: 1234", Play.Run("wait 0.1", "show UI_TOPFORM"));

			Play.Run("key escape", "wait 5", "click Button_ToUpgrade", "wait 16");
			Renderer dissolve = Object.FindObjectOfType<DissolveOnSceneLoad>().GetComponent<Renderer>();
			// Sixteen seconds after reaching the upgrade scene, the dissolve power is between -0.6
			// and -0.5. One more second leaves it unchanged, so the effect has stopped.
			float power = dissolve.material.GetFloat("_DissolvePower");
			Assert.InRange(power, -0.6f, -0.5f);
			Play.Run("wait 1");
			Assert.Equal(power, dissolve.material.GetFloat("_DissolvePower"));
			Camera viewport = Object.FindObjectOfType<UIViewport>().GetComponent<Camera>();
			Assert.True(viewport.enabled);
			// The UIViewport camera is on with a non-zero rect.
			Assert.True(viewport.rect.width > 0 && viewport.rect.height > 0);
		}

		[Fact]
		public void TestModeDrawsDebugLinesAndTestButtonsOnlyInTestMode()
		{
			// In test mode, DebugManager lines are drawn through GUI, the ITEM NAME button prints
			// an item name, NextWave moves to wave 2, and restart loads the Loading scene.
			string output = Build(false, true, "send DebugManager GetData hello", "gui ITEM NAME", "gui NextWave", "wait 0.1");
			Assert.Contains(Player.GuiDrawn, g => g.EndsWith(") hello"));
			Assert.Contains("Dragon Blade", output);
			Assert.Equal(2, Game_Script.instance.NowWave);
			Play.Run("gui restart", "wait 0.1");
			Assert.Equal("Loading", Application.loadedLevelName);

			// Without test mode there is no Test component, nothing is drawn, and the wave stays
			// at 1.
			Build(false, false, "send DebugManager GetData hello", "gui NextWave", "wait 0.1");
			Assert.Null(Object.FindObjectOfType<Test>());
			Assert.DoesNotContain(Player.GuiDrawn, g => g.EndsWith(") hello") || g == "[NextWave]");
			Assert.Equal(1, Game_Script.instance.NowWave);
		}

		/// <summary>
		/// An empty listener, needed only to construct the LiveOps popup plugin below.
		/// </summary>
		class Listener : IgaworksUnityAOS.IgawLiveOpsPopupUnityEventListener { }

		[Fact]
		public void LibraryCallsReachTheSdkAndComeBack()
		{
			Play.NewGame();
			AndroidJavaObject.Calls.Clear();
			// Each Tapjoy call is recorded as a Java call on the Prime31 plugin, in call order.
			Tapjoy.spendCurrency(3);
			Tapjoy.showPlacementContent("GEMSHOP");
			Assert.Equal(new[] { "com.prime31.TapjoyPlugin.instance.spendCurrency(3)", "com.prime31.TapjoyPlugin.instance.showPlacementContent(GEMSHOP)" },
				AndroidJavaObject.Calls);

			GameObject manager = GameObject.Find("TapjoyManager");
			bool? init = null;
			System.Action<bool> onInit = ok => init = ok;
			TapjoyManager.tapjoyInitCompletedEvent += onInit;
			// An init result of "0" raises the completion event with false. The handler is removed
			// right away because the event is static and would outlive the test.
			manager.SendMessage("tapjoyInitCompleted", "0");
			TapjoyManager.tapjoyInitCompletedEvent -= onInit;
			Assert.False(init);
			// A gem currency answer of 7 adds 7 gems and then spends the same 7 on the Tapjoy
			// side, which is the last Java call.
			manager.SendMessage("currencyRequestSucceeded", "{\"currencyName\":\"gem\",\"amount\":7}");
			Assert.Equal(7, Game_Script.instance.GEM);
			Assert.Equal("com.prime31.TapjoyPlugin.instance.spendCurrency(7)", AndroidJavaObject.Calls.Last());

			Assert.Equal("7", SimpleJSON.JSON.Parse("{\"a\":[1,7]}")["a"][1].Value);

			// Round trip through PlayerPrefsPro2. GetClass_String parses the string made by
			// GetStringData from its own object, so it gives gem 5 whatever is stored under K.
			PlayerPrefsPro2.SetClass("K", new GameData { gem = 9 });
			Assert.True(PlayerPrefsPro2.HasKey("K"));
			Assert.Equal(9, PlayerPrefsPro2.GetClass<GameData>("K").gem);
			Assert.Equal(5, PlayerPrefsPro2.GetClass_String<GameData>("K", PlayerPrefsPro2.GetStringData("K", new GameData { gem = 5 })).gem);
			PlayerPrefsPro2.DeleteKey("K");
			Assert.False(PlayerPrefsPro2.HasKey("K"));

			AndroidJavaObject.Calls.Clear();
			// Constructing the plugin asks for the current activity and then builds the Java
			// manager with the listener wrapped as AJPLiveOpsPopupUnityEventListener.
			new IgaworksUnityAOS.IgawLiveOpsPopupEventManager.LiveOpsPopupEventManagerPlugin(new Listener());
			Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity()", AndroidJavaObject.Calls);
			Assert.Equal("com.igaworks.unity.plugin.IgawLiveOpsPopupEventManager.new(UnityEngine.AndroidJavaObject, IgaworksUnityAOS.AJPLiveOpsPopupUnityEventListener)",
				AndroidJavaObject.Calls.Last());
		}
	}
}
