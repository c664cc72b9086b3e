/*
 * The GamePlay scene: five heroes and five monsters (Hero0..Hero4, Enemy0..Enemy4) with their
 * colliders, the chest, the managers of the fight and of each screen, the buttons that fill the
 * screens, and the prefabs that the fight instantiates.
 */
using System.Linq;
using UnityEngine;

namespace Start
{
	static partial class Scenes
	{
		/// <summary>
		/// Builds the fight scene in stages: the fighters and chest, then Game_Script with its
		/// screens, then the upgrade, shop and quest managers with their generated buttons, then
		/// the shared prefabs and effects from ObjectManager and Effects, and last the smaller
		/// screen scripts.
		/// </summary>
		static void BuildGamePlay()
		{
			Camera();
			// Side makes two separate roots, PlayerOb_All and EnemyOb_All, each holding five
			// fighters, at x -2 for heroes and x 2 for enemies.
			MonsterScript[] heroes = Side<MonsterScript>(true);
			MonsterScript[] enemies = Side<MonsterScript>(false);

			GameObject chest = new GameObject("Chest");
			chest.tag = "CHEST";
			// At (0, -3) the chest sits apart from every fighter, whose y runs from 2 down to -2.
			// Its position, which tap touches, therefore differs from each fighter's.
			chest.transform.position = new Vector3(0, -3, 0);
			chest.AddComponent<Collider2D>();
			Item_Chest itemChest = Blank.Add<Item_Chest>(chest);

			Game_Script game = new GameObject("Game_Script").AddComponent<Game_Script>();
			game.TestMode = TestMode;
			game.ATTIME = 100;
			game.PLAYEROB = heroes.Select(h => h.gameObject).ToArray();
			game.ENEMYOB = enemies.Select(e => e.gameObject).ToArray();
			// Side parents all five fighters under one object, so fighter 0's parent is the side's
			// root.
			game.PlayerOb_All = heroes[0].transform.parent.gameObject;
			game.EnemyOb_All = enemies[0].transform.parent.gameObject;
			game.OB_MAP = Map(false);
			game.ChestOb = itemChest;
			game.Player_Data = Enumerable.Range(0, 5).Select(i => new Game_Script.MonsterClass { MonsterNum = i + 1 }).ToArray();
			game.Enemy_Data = Enumerable.Range(0, 5).Select(i => new Game_Script.MonsterClass()).ToArray();
			// The tuples fix array lengths by field name. UI_POPUP needs at least ten entries,
			// because index 9 is used below for the ability popup.
			Blank.Fill(game, ("UI_POPUP", 12), ("Label_Infor", 6));
			// Moving the label under the inactive rebirth button makes it show and hide with that
			// button in activeInHierarchy checks, and lets show BTN_REBIRTH_DEACTIVE list it.
			game.Label_Rebirth_Locked.transform.SetParent(game.BTN_REBIRTH_DEACTIVE.transform);
			// Each taunt effect starts inactive. Until the game turns it on, show skips it and
			// Find prefers any active object of the same name.
			foreach (GameObject taunt in game.PLAYEROB_TAUNTEF) taunt.SetActive(false);

			// Each tuple sizes one array. UI_INVEN_ALL and UI_INVEN need at least five entries,
			// since index 4 of each is used below. Each UI_INVEN_* array is paired with a
			// background array of the same length.
			Game_Script_UI ui = Blank.Object<Game_Script_UI>(("UI_INVEN_ALL", 6), ("UI_INVEN_ALL_HERO", 3), ("Sprite_Inven_HeroPlus_Background", 3),
				("UI_INVEN_ALL_QUEST", 2), ("Sprite_Inven_Quest_Background", 2), ("UI_INVEN", 6), ("Sprite_Inven_Background", 6),
				("UI_INVEN_HERO", 4), ("Sprite_Inven_Hero_Background", 4), ("UI_INVEN_SHOP", 5), ("Sprite_Inven_Shop_Background", 5),
				("UI_INVEN_POWER", 2), ("Sprite_Inven_Power_Background", 2), ("UI_INVEN_ARTIPACT", 2), ("Sprite_Inven_Artipact_Background", 2),
				("UI_INVEN_ARMOR", 2), ("Sprite_Inven_Armor_Background", 2), ("UI_INVEN_SKILL", 2), ("Sprite_Inven_Skill_Background", 2),
				("SelectedLanguage", 11));
			// Each lock label moves under its lock object, so it shows and hides with that lock,
			// and show on the lock's name lists it.
			ui.Label_Lock_Artipact.transform.SetParent(ui.OB_LOCK_ARTIPACT.transform);
			ui.Label_Lock_Armor.transform.SetParent(ui.OB_LOCK_ARMOR.transform);
			ui.Label_Lock_Dungeon.transform.SetParent(ui.OB_LOCK_DUNGEON.transform);
			// The help count label goes under the fifth UI_INVEN_ALL entry and is visible only
			// while that entry is active.
			ui.Label_Help_Numb.transform.SetParent(ui.UI_INVEN_ALL[4].transform);
			Game_Script_Option option = Blank.Object<Game_Script_Option>(("Sprite_Fps", 2));
			option.URL_FACEBOOK = "https://www.facebook.com/";
			option.URL_COMMU = "https://cafe.naver.com/";
			option.URL_NAVER = "https://game.naver.com/";
			Game_Script_Armor armor = Blank.Object<Game_Script_Armor>();
			// One animator per hero, in the same order as Hero0 to Hero4.
			armor.PlayerAnimator = heroes.Select(h => h.Mon_Ani_Img).ToArray();
			Game_Script_Artipact artipact = Blank.Object<Game_Script_Artipact>(("Label_Artipact_Name", 18), ("Label_Artipact_Text", 18),
				("Label_Artipact_Value", 18), ("Label_Artipact_Lv", 18), ("Label_Artipact_Price", 18), ("Sprite_Artipact_Btn_Alpha", 18),
				("Btn_Upgrade_Artipact", 18), ("Btn_Upgrade_Artipact_Lock", 18));
			// Artipact_Type is 1 at the listed indexes and 0 elsewhere: index 9 gets 1 and index 2
			// gets 0. Its 18 slots line up with the 18-entry label and button arrays above.
			int[] gemArtipacts = { 0, 1, 9, 14, 15, 16, 17 };
			artipact.Artipact_Type = Enumerable.Range(0, 18).Select(i => gemArtipacts.Contains(i) ? 1 : 0).ToArray();
			// There is one Btn_Powerup per entry of GameData's UpgradeLv_PowerUp array, so the
			// button count follows that array's length. A fresh GameData is made only to read it,
			// and Numb runs from 0 to length - 1. ToArray runs the Select at once.
			artipact.BTN_POWERUP_SCRIPT = Enumerable.Range(0, new GameData().UpgradeLv_PowerUp.Length)
				.Select(i => Button<Btn_Powerup>(artipact.UI_POWERUP_ALL, b => b.Numb = i)).ToArray();

			Plus_Script plus = Blank.Object<Plus_Script>();
			Blank.Add<SetGradeStar>(plus.Ob_Star);
			plus.UI_SP_BUY = Blank.Prefab<Sp_Popup_ob>("Sp_Popup_ob").gameObject;
			Blank.Add<Des_This_Btn>(plus.UI_SP_BUY).DESTIME = 3f;
			// Five heroes times four gives 20 Btn_Speacial, placed under each hero's
			// INVEN_Speacial entry. The setter runs inside Button before the loop advances, so it
			// reads the current hero and numb; a setter stored and run later would see the loops'
			// final values.
			for (int hero = 0; hero < 5; hero++)
				for (int numb = 0; numb < 4; numb++)
					Button<Btn_Speacial>(plus.INVEN_Speacial[hero], b => { b.Type_ = hero; b.Numb = numb; });
			// The setter is empty because Btn_Open_Ability gets no values before Fill.
			Button<Btn_Open_Ability>(plus.gameObject, b => { });
			Blank.Object<Sp_Popup_ob>();
			// The ability info sits in popup 9 with 13 info labels. Hiding the popup right after
			// keeps those labels out of show until the game opens it.
			Blank.Add<Infor_Ability>(Blank.Child(game.UI_POPUP[9], "Infor_Ability"), ("Label_Infor", 13));
			game.UI_POPUP[9].SetActive(false);

			Potion_Script potion = new GameObject("Potion_Script").AddComponent<Potion_Script>();
			potion.PlayerSc = heroes;
			potion.Speed_Afterbar = 50f;
			// Potion_Script gets the same hero scripts as the fight, in Hero0 to Hero4 order, plus
			// two buy buttons and two lock buttons.
			Blank.Fill(potion, ("BTN_BUY", 2), ("BTN_LOCK", 2));
			Blank.Object<Buff_Script>(("BTN_BUFF", 10), ("BTN_BUFF_LOCK", 10), ("Label_BUFF_TIME", 10), ("Sprite_Icon_Buff", 10));
			Quest_Script quest = Blank.Object<Quest_Script>();
			// The quest button count is whatever Max_Quest_Inven holds on the component after
			// Blank.Object made it.
			for (int i = 0; i < quest.Max_Quest_Inven; i++)
				Button<Btn_Quest>(quest.gameObject, b => b.Numb = i);
			Dungeon_Script dungeon = Blank.Object<Dungeon_Script>();
			// Type 0 to 4 by Dungeon_Numb 1 to 3 makes 15 buttons. Numb starts at 0 but
			// Dungeon_Numb at 1, so the first button is Numb 0, Dungeon_Numb 1.
			for (int type = 0; type < 5; type++)
				for (int numb = 1; numb <= 3; numb++)
					Button<Btn_Dungeon>(dungeon.gameObject, b => { b.Numb = type; b.Dungeon_Numb = numb; });
			Equipment_Script equipment = Blank.Object<Equipment_Script>();
			// This makes 15 Btn_Equipment, three per hero, all under BTN_ALL_ARMOR.
			for (int hero = 0; hero < 5; hero++)
				for (int numb = 0; numb < 3; numb++)
					Button<Btn_Equipment>(equipment.BTN_ALL_ARMOR, b => { b.HeroNum = hero; b.Numb = numb; });
			Max_up_script maxup = Blank.Object<Max_up_script>();
			for (int i = 0; i < 3; i++)
				Button<Btn_Maxup>(maxup.MAXUP_ALL, b => b.Numb = i);
			for (int i = 0; i < 5; i++)
			{
				armor.Ob_HeroArmor_Star[i] = Button<SetGradeStar>(armor.gameObject, b => { b.HeroNum = i; b.HeroArmorStar = true; }).gameObject;
				// The chained assignment sets both Hero_Next and HeroArmorStar to true for the
				// second star of each hero. The first star leaves Hero_Next at its default.
				armor.Ob_HeroArmor_Star_next[i] = Button<SetGradeStar>(armor.gameObject, b => { b.HeroNum = i; b.HeroArmorStar = b.Hero_Next = true; }).gameObject;
			}

			Tapjoy_Script tapjoy = Blank.Object<Tapjoy_Script>();
			// The listener's SendOb points at the Tapjoy_Script object made just above.
			Blank.Object<Prime31.TapjoyEventListener>().SendOb = tapjoy.gameObject;
			Blank.Object<Prime31.TapjoyGUIManager>();

			// With false, the drops are real Item_Drop prefabs carrying a type and value, and the
			// skills use Skill_Script.
			ObjectManager(false);
			Effects();
			Blank.Object<InGameBgm>().gameObject.AddComponent<AudioSource>();
			Blank.Object<FullAD_Ingame>();
			Blank.Object<Shop_Script_InGame>();
			Blank.Add<UADS_Label>(Blank.Child(ui.UI_INVEN[4], "UADS_Label"));
			Blank.Object<Button_ToShop>();
			Blank.Object<Button_ToUpgrade>();
			Blank.Object<WORLDSCORE>();
			Blank.Object<Vip_Active>(("Deactive_Ob", 2));
			Blank.Object<Vip_DeActive>(("Deactive_Ob", 2));
			// Label<T> makes each language helper on its own object, named after its type, with a
			// UILabel beside it.
			Label<Language_Set_Csv>().CSVNUM = 185;
			Language_Set_Csv_Plus labelPlus = Label<Language_Set_Csv_Plus>();
			labelPlus.CSVNUM = 186;
			labelPlus.String_Back = " :";
			Language_Set_Csv_Mix labelMix = Label<Language_Set_Csv_Mix>();
			labelMix.CSVNUM_1 = 58;
			labelMix.String_Middle = "30";
			labelMix.CSVNUM_2 = 249;
			Label<Language2_Set_Csv_Plus>().CSVNUM = 1;
			Blank.Object<ItemManager>();
			Blank.Object<HUDFPS>().updateInterval = 0.5f;
			Blank.Object<scrollUv>().gameObject.AddComponent<Renderer>();
			Blank.Object<DissolveRandomPattern>().gameObject.AddComponent<Renderer>();
			UI_MOVE move = Blank.Object<UI_MOVE>();
			move.gameObject.AddComponent<Animation>();
			// Only a run started with --test-mode gets the Test object.
			if (TestMode) Blank.Object<Test>().idid = 10;
		}

		/// <summary>The prefabs of a fight: drops (paying out in GamePlay, only shown in the boss fight), the heal item and the skills.</summary>
		static void ObjectManager(bool boss)
		{
			InGame_ObjectManager objects = Blank.Object<InGame_ObjectManager>(("Enemy_Ani", 100), ("Hero_Ani_1", 20), ("Hero_Ani_2", 20),
				("Hero_Ani_3", 20), ("Hero_Ani_4", 20), ("Hero_Ani_5", 20));
			// This makes four gold drops named by value, Ob_GOLD1, Ob_GOLD10, Ob_GOLD100 and
			// Ob_GOLD1000, each with its number as Value outside the boss fight.
			objects.Ob_GOLD = new[] { 1, 10, 100, 1000 }.Select(v => Drop("Ob_GOLD" + v, Item_Drop.ITEMTYPE.GOLD, v, boss)).ToArray();
			objects.Ob_GEM = Drop("Ob_GEM", Item_Drop.ITEMTYPE.GEM, 1, boss);
			objects.Ob_BONE = Drop("Ob_BONE", Item_Drop.ITEMTYPE.BONE, 1, boss);
			objects.Ob_POTION = Drop("Ob_POTION", Item_Drop.ITEMTYPE.POTION, 1, boss);
			objects.Ob_SOULSTONE = Drop("Ob_SOULSTONE", Item_Drop.ITEMTYPE.SOULSTONE, 1, boss);
			objects.Ob_HEAL = Blank.Prefab<Item_Heal>("Ob_HEAL").gameObject;
			// The heal prefab's Heal_Persent is 20 in both fights.
			objects.Ob_HEAL.GetComponent<Item_Heal>().Heal_Persent = 20;
			// Skill i takes types[i]: skills 0 and 1 are NORMALATTACK, 2 is ALLATTACK, 3 is
			// ALLHEAL and 4 is TAUNTHEAL. Only skill 1 gets ADDED_NUMB 2.
			Skill_Script.SKILLTYPE[] types = { Skill_Script.SKILLTYPE.NORMALATTACK, Skill_Script.SKILLTYPE.NORMALATTACK,
				Skill_Script.SKILLTYPE.ALLATTACK, Skill_Script.SKILLTYPE.ALLHEAL, Skill_Script.SKILLTYPE.TAUNTHEAL };
			objects.Ob_Skill = Enumerable.Range(0, 5).Select(i =>
			{
				GameObject skill = Player.Prefab("Ob_Skill" + i);
				if (boss)
				{
					Skill_Script_boss s = skill.AddComponent<Skill_Script_boss>();
					s.Skill_Num = i;
					// The cast keeps the integer value, not the member name, so
					// Skill_Script_boss.SKILLTYPE must list these members at the same values as
					// Skill_Script.SKILLTYPE.
					s.Skill_Type = (Skill_Script_boss.SKILLTYPE)types[i];
					s.ADDED_NUMB = i == 1 ? 2 : 0;
				}
				else
				{
					Skill_Script s = skill.AddComponent<Skill_Script>();
					s.Skill_Num = i;
					s.Skill_Type = types[i];
					s.ADDED_NUMB = i == 1 ? 2 : 0;
				}
				// In both fights, each skill prefab gets Des_Time with DESTIME 1.
				skill.AddComponent<Des_Time>().DESTIME = 1f;
				return skill;
			}).ToArray();
		}

		/// <summary>The five fighters of a side under PlayerOb_All or EnemyOb_All.</summary>
		static T[] Side<T>(bool player) where T : Component
		{
			GameObject all = new GameObject(player ? "PlayerOb_All" : "EnemyOb_All");
			// ToArray runs all five Unit calls now, so the fighters exist before the caller reads
			// the array.
			return Enumerable.Range(0, 5).Select(i => Unit<T>(all, player, i)).ToArray();
		}

		/// <summary>The map, with the ground tile that follows the stage or the dungeon.</summary>
		static GameObject Map(bool boss)
		{
			GameObject map = new GameObject("OB_MAP");
			GameObject ground = Blank.Child(map, "GroundTile");
			ground.AddComponent<SpriteRenderer>();
			// SpriteRenderer is added first, so it is already on the object when GroundTile is
			// added. SpriteTile gets ten entries, and bool_bossmode carries the boss flag.
			Blank.Add<GroundTile>(ground, ("SpriteTile", 10)).bool_bossmode = boss;
			return map;
		}

		/// <summary>One fighter: tagged, with a collider to tap, its level digits and its bars.</summary>
		static T Unit<T>(GameObject parent, bool player, int num) where T : Component
		{
			// Names run Hero0 to Hero4 and Enemy0 to Enemy4, which are the names click, tap and
			// send look up.
			GameObject go = Blank.Child(parent, (player ? "Hero" : "Enemy") + num);
			go.tag = player ? "Player" : "Enemy";
			// x is -2 for heroes and 2 for enemies, and y is 2 - num, so num 0 sits at y 2 and num
			// 4 at y -2, one unit apart.
			go.transform.position = new Vector3(player ? -2 : 2, 2 - num, 0);
			go.AddComponent<Collider2D>();
			T unit = go.AddComponent<T>();
			GameObject level = Blank.Child(go, "Bar_Lv");
			Blank.Add<Lv_Text>(level, ("NumberRender", 3), ("Sprite", 10));
			// T must declare public fields Bar_Lv, PlayerBool and Num. GetField with no flags
			// finds only public fields and returns null for others, so SetValue would then throw.
			typeof(T).GetField("Bar_Lv").SetValue(unit, level);
			typeof(T).GetField("PlayerBool").SetValue(unit, player);
			typeof(T).GetField("Num").SetValue(unit, num);
			Blank.Fill(unit);
			return unit;
		}

		/// <summary>A screen's button or entry, its values set before its blanks are filled.</summary>
		static T Button<T>(GameObject parent, System.Action<T> set) where T : Component
		{
			// The object is named after T, so sibling buttons of one type share a name, and Find
			// returns the first active one.
			GameObject go = Blank.Child(parent, typeof(T).Name);
			T button = go.AddComponent<T>();
			set(button);
			Blank.Fill(button);
			return button;
		}

		static T Label<T>() where T : Component
		{
			// UILabel goes on before T, so T's object already carries its label when T is added.
			GameObject go = new GameObject(typeof(T).Name);
			go.AddComponent<UILabel>();
			return Blank.Add<T>(go);
		}

		static GameObject Drop(string name, Item_Drop.ITEMTYPE type, int value, bool shownOnly)
		{
			// With shownOnly, the result is a bare effect named like the drop, with no Item_Drop
			// and so no type or value.
			if (shownOnly) return Blank.Effect(name);
			Item_Drop drop = Blank.Prefab<Item_Drop>(name);
			drop.Item_Type = type;
			drop.Value = value;
			return drop.gameObject;
		}

		static GameObject Digits<T>(string name) where T : Component
		{
			// Each digits prefab gets six NumberRender and ten Sprite entries, plus Des_Time with
			// DESTIME 1.
			GameObject go = Blank.Prefab<T>(name, ("NumberRender", 6), ("Sprite", 10)).gameObject;
			go.AddComponent<Des_Time>().DESTIME = 1f;
			return go;
		}

		/// <summary>The effect managers of a fight, with their sounds and effect prefabs.</summary>
		static void Effects()
		{
			Manager_Effect effect = new GameObject("Manager_Effect").AddComponent<Manager_Effect>();
			effect.gameObject.AddComponent<AudioSource>();
			effect.EF_HIT = Blank.Effects("EF_HIT", 2);
			// Indexes 0 to 4 carry Img_Text, and 5 and 6 carry Img_Text_Cri.
			effect.EF_TEXT = new[] { Digits<Img_Text>("EF_TEXT0"), Digits<Img_Text>("EF_TEXT1"), Digits<Img_Text>("EF_TEXT2"),
				Digits<Img_Text>("EF_TEXT3"), Digits<Img_Text>("EF_TEXT4"), Digits<Img_Text_Cri>("EF_TEXT5"), Digits<Img_Text_Cri>("EF_TEXT6") };
			effect.EF_ETC = Blank.Effects("EF_ETC", 11);
			effect.EF_UI = Blank.Effects("EF_UI", 4);
			effect.EF_SKILL_PING = Blank.Effects("EF_SKILL_PING", 5);
			Blank.Fill(effect, ("SFX_EF", 6));
			// Manager_Effect2 gets its own six SFX_EF entries and AudioSource, separate from
			// Manager_Effect's.
			Blank.Object<Manager_Effect2>(("SFX_EF", 6)).gameObject.AddComponent<AudioSource>();

			UIEF_W_Script ui = new GameObject("UIEF_W_Script").AddComponent<UIEF_W_Script>();
			ui.gameObject.AddComponent<AudioSource>();
			ui.UI_EFFECT = Blank.Effects("UI_EFFECT", 2);
			Blank.Fill(ui, ("SFX_EF", 2));
		}
	}
}
