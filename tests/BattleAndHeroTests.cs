/*
 * Drives the game through Play's text commands ("wait", "send", "tap", "show") and checks saved
 * data, prefs, live objects and the text the commands print back. Each test starts from
 * Play.NewGame, or from Play.Boot with a prefs file made by Play.NewPrefs. It then reaches into
 * the live singletons (Game_Script, DataManager's gameData, DataTableManager) to set up gold, keys
 * or waves and to read results. Heroes and enemies are found by their object names Hero0–Hero4 and
 * Enemy0–Enemy4.
 */
using System.IO;
using System.Linq;
using IgaworksUnityAOS;
using Prime31;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Boot, labels, save, battle, loot, taps, skills, recovery, potions, upgrades, plus, specials.</summary>
	public class BattleAndHeroTests
	{
		static GameData Saved { get { return Singleton<DataManager>.Instance.gameData; } }
		static Game_Script Game { get { return Game_Script.instance; } }
		/// <summary>
		/// The lookup runs by name on every call and nothing is cached, so after a scene reload the
		/// helpers reach the objects of the new scene.
		/// </summary>
		static MonsterScript Unit(string name) { return GameObject.Find(name).GetComponent<MonsterScript>(); }
		static MonsterScript Hero(int i) { return Unit("Hero" + i); }
		static MonsterScript Enemy(int i) { return Unit("Enemy" + i); }

		/// <summary>Stops every gauge, gives the monsters 1000 HP and turns critical hits off, so amounts are exact.</summary>
		static void Hold()
		{
			for (int i = 0; i < 5; i++)
			{
				Hero(i).enabled = false;
				Enemy(i).enabled = false;
				// MaxHP is raised along with HP, so the damage taken can be read as 1000 minus HP.
				// The skill test sums it that way.
				Enemy(i).HP = Enemy(i).MaxHP = 1000;
			}
			Game_Script_Artipact.instance.Persent_Critical = -1;
			Game_Script_Artipact.instance.Persent_Critical_magic = -1;
		}

		/// <summary>
		/// GetComponent gives the first T on each object. Objects without one are dropped, so the
		/// array can be shorter than Player.Objects.
		/// </summary>
		static T[] All<T>() where T : Component { return Player.Objects.Select(g => g.GetComponent<T>()).Where(c => c != null).ToArray(); }

		/// <summary>
		/// Entry i is Enemy(i)'s HP, so whole arrays can be compared slot by slot, for example the
		/// { 0, 32, 32, 32, 0 } damage pattern in the skill test.
		/// </summary>
		static int[] EnemyHp() { return Enumerable.Range(0, 5).Select(i => Enemy(i).HP).ToArray(); }

		[Fact]
		public void BootKeepsThePlayerIdSignsInAndGoesThroughLoadingToGamePlay()
		{
			// NewPrefs gives the path of a prefs file. A later Boot with the same path starts over
			// from what was saved there, and the progress test also reads that file as text.
			string prefs = Play.NewPrefs();
			// The recorded calls are cleared first, so the exact list checked below holds only
			// what this boot called, in order.
			IgaworksUnityPluginAOS.Calls.Clear();
			// The returned text includes the "scene <name>" lines that Scene.Load writes, so it
			// shows which scenes were loaded.
			string loading = Play.Boot(prefs, "wait 2", "show");
			string id = PlayerPrefs.GetString("USERID");

			Assert.Matches("^[0-9]+Player$", id);
			Assert.Equal("1.0.0", PlayerPrefs.GetString("VERSION"));
			Assert.Equal(new[] { "InitPlugin", "startApplication", "startSession", "setUserId " + id }, IgaworksUnityPluginAOS.Calls);
			Assert.True(PlayGameServices.isSignedIn());
			Assert.Equal(100, DataTableManager.Instance.refLevel.Count);
			Assert.Contains("scene Loading", loading);
			Assert.Contains("Label_This: ver 1.0.0", loading);
			Assert.Matches("Label_TipText: \\w", loading);
			// Two seconds in, the bar sits strictly between 0.1 and 0.9, so loading is still
			// running. After three more seconds GamePlay must be loaded.
			Assert.InRange(Object.FindObjectOfType<loading>().persent_bar.value, 0.1f, 0.9f);

			Play.Run("wait 3");
			Assert.Equal("GamePlay", Application.loadedLevelName);
			// A second boot on the same prefs must read the stored USERID back rather than make a
			// new one.
			Play.Boot(prefs, "wait 0.1");
			Assert.Equal(id, PlayerPrefs.GetString("USERID"));
		}

		[Fact]
		public void LanguageButtonReloadsTheLabelsInTheChosenColumnAndFont()
		{
			string english = Play.NewGame("show");
			Assert.Contains("Language_Set_Csv: Tower", english);
			Assert.Contains("Language_Set_Csv_Mix: Opens at floor 30F", english);
			// The CN texts are rewritten in memory before the switch. The labels can only show
			// them if they are read again from the CN column when the scene reloads.
			DataTableManager.Instance.refLanguage[185].CN = "Tower CN";
			DataTableManager.Instance.refLanguage[186].CN = "DPS CN";
			DataTableManager.Instance.refLanguage_Data[1].CN = "Knight CN";

			// Language 3 is stored in the "Language" pref, and the same index picks Font_UI[3] and
			// SelectedLanguage[3].
			string chinese = Play.Run("send Game_Script_Option BTN_LANGUAGE 3", "wait 5", "show");

			Assert.Equal(3, PlayerPrefs.GetInt("Language"));
			Assert.Contains("scene GamePlay", chinese);
			Assert.Contains("Language_Set_Csv: Tower CN", chinese);
			Assert.Contains("Language_Set_Csv_Plus: DPS CN :", chinese);
			Assert.Contains("Language2_Set_Csv_Plus: Knight CN", chinese);
			Assert.Contains("Label_Name_Player0: Knight CN", chinese);
			Assert.Same(FontManager.Instance.Font_UI[3], GameObject.Find("Language_Set_Csv_Mix").GetComponent<UILabel>().trueTypeFont);
			Assert.True(Game_Script_UI.instance.SelectedLanguage[3].activeSelf);
		}

		[Fact]
		public void ProgressSurvivesARestartOfTheStart()
		{
			string prefs = Play.NewPrefs();
			Play.Boot(prefs, "wait 5", "send Game_Script_UI tox_help", "wait 15");
			// Extra gold pays for the two upgrades of hero 2. Gold and ClearStage are then taken
			// from saved data, so the reboot must bring back exactly these values.
			Game.GOLD += 100;
			Play.Run("send Game_Script Upgrade_Hero 2", "send Game_Script Upgrade_Hero 2");
			double gold = Saved.gold;
			int stage = Saved.ClearStage;
			Assert.True(stage >= 2);

			// Booting again on the same prefs file plays as a restart.
			string again = Play.Boot(prefs, "wait 4.5", "show Game_Script_UI");

			Assert.Equal(gold, Game.GOLD);
			Assert.Equal(stage, Saved.ClearStage);
			Assert.Equal(2, Saved.HeroLv[2]);
			Assert.Contains("Label_Lv_Player2: LV.2", again);
			Assert.Contains("Label_DungeonNum: Tower 1F", again);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("HELP"));
			// Hero levels survive the restart, yet the prefs file never names "HeroLv".
			Assert.DoesNotContain("HeroLv", File.ReadAllText(prefs));
		}

		[Fact]
		public void WavesClearTheTenthBringsTheBossAndAWipeGoesBackToTheTensStart()
		{
			Play.NewGame("wait 0.1");
			Play.Run("wait 4");
			Assert.Contains(Enumerable.Range(1, 3), i => Enemy(i).HP < Enemy(i).MaxHP);
			MonsterScript hurt = Enumerable.Range(1, 3).Select(Enemy).First(e => e.HP < e.MaxHP);
			// The red bar's x scale must equal the HP fraction to 3 decimals, e.g. 40 of 50 HP
			// gives 0.8.
			Assert.Equal((float)hurt.HP / hurt.MaxHP, hurt.Bar_Red.transform.localScale.x, 3);

			// Starting from wave 9, killing enemies 1–3 clears the wave: state 10 follows at once,
			// and 2 seconds later wave 10 is stored as both NowWave and ClearStage.
			Game.NowWave = 9;
			Play.Run("send Enemy1 HIT 99999", "send Enemy2 HIT 99999", "send Enemy3 HIT 99999");
			Assert.Equal(10, Game_Script.Game_State);
			Play.Run("wait 2");
			Assert.Equal(10, Game.NowWave);
			Assert.Equal(10, Saved.ClearStage);
			Assert.True(Game.ENEMYOB_BossEF[2].activeSelf);
			// Only slot 2 is alive at the boss wave, and the boss effect is shown on that same
			// slot.
			Assert.Equal(new[] { true, true, false, true, true }, Enumerable.Range(0, 5).Select(i => Enemy(i).Death_Bool));
			Assert.Contains("Bgm_Boss", Player.Sounds);

			// The boss dies while Hero0 is dead. By wave 11 the stage music is back and Hero0
			// lives again at full HP.
			Play.Run("send Hero0 HIT 99999", "send Enemy2 HIT 99999", "wait 6");
			Assert.Equal(11, Game.NowWave);
			Assert.Equal("Bgm_Stage", InGameBgm.instance.GetComponent<AudioSource>().clip.name);
			Assert.False(Hero(0).Death_Bool);
			Assert.Equal(Hero(0).MaxHP, Hero(0).HP);

			// A wipe at wave 13 sets state 9 and reloads GamePlay. Play resumes at wave 11, the
			// first wave of that ten: 13 goes back to 11.
			Game.NowWave = 13;
			Play.Run("send Hero0 HIT 99999", "send Hero1 HIT 99999", "send Hero2 HIT 99999", "send Hero3 HIT 99999", "send Hero4 HIT 99999");
			Assert.Equal(9, Game_Script.Game_State);
			Play.Run("wait 10");
			Assert.Equal("GamePlay", Application.loadedLevelName);
			Assert.Equal(11, Game.NowWave);
		}

		[Fact]
		public void KillsPayCoinsOrGoldAtOnceBonesAndTheCountOnce()
		{
			Play.NewGame("wait 0.1");
			// The rewards are read per enemy before the kills, since the exact sums depend on
			// them.
			int bat = Enemy(2).GOLD, slime = Enemy(1).GOLD;
			double gold = Game.GOLD;

			// On a kill the count rises at once, but gold and BONE rise only after about a second.
			Play.Run("send Enemy2 HIT 99999");
			Assert.Equal(gold, Game.GOLD);
			Assert.Equal(1, Game.Q_KILLMONSTER);
			Play.Run("wait 1.1");
			Assert.Equal(gold + bat, Game.GOLD);
			Assert.Equal(1, Game.BONE);

			// After BTN_GOLD_OBJECT a kill pays at once. The second HIT on the dead Enemy1 neither
			// pays nor counts again: the count ends at 2, not 3.
			Play.Run("send Game_Script_Option BTN_GOLD_OBJECT", "send Enemy1 HIT 99999", "send Enemy1 HIT 99999");
			Assert.Equal(gold + bat + slime, Game.GOLD);
			Assert.Equal(2, Game.Q_KILLMONSTER);
		}

		[Fact]
		public void ChestOpensOnceOnATapAndItsDropsPay()
		{
			// Hero4 is hurt first, so a healing drop can also raise the checked total.
			Play.NewGame("wait 0.1", "send Hero4 HIT 100");
			Game_Script.Game_State = 9;
			Game.ChestOb.gameObject.SetActive(true);
			Game.ChestOb.Open = false;
			// Five amounts are summed, so any one drop raising one of them passes the check below.
			double before = Game.GOLD + Game.GEM + Game.POTION + Game.SoulStone + Hero(4).HP;

			// The second tap comes after the chest has opened. The single SFX_EF5 proves it did
			// not open again.
			Play.Run("tap Chest", "wait 2.5", "tap Chest");

			Assert.True(Game.ChestOb.Open);
			Assert.True(Game.ChestOb.OB_OPEN.activeSelf);
			Assert.True(Game.GOLD + Game.GEM + Game.POTION + Game.SoulStone + Hero(4).HP > before);
			Assert.Single(Player.Sounds, s => s == "SFX_EF5");
		}

		[Fact]
		public void TapsTargetAnEnemyCastAHerosSkillAndOpenADeadHerosRecovery()
		{
			Play.NewGame("wait 0.1", "tap Enemy2");
			Assert.True(Game.Targetting);
			Assert.Equal(2, Game.TargettingNum);
			Assert.True(Game.Sprite_Select[2].activeSelf);
			Play.Run("tap Enemy2");
			Assert.False(Game.Targetting);
			Play.Run("tap Enemy0");
			Assert.False(Game.Targetting);

			// After Hold, only the heroes are switched back on. Three seconds later every enemy
			// except the targeted Enemy3 still has 1000 HP.
			Play.Run("tap Enemy3");
			Hold();
			for (int i = 0; i < 5; i++) Hero(i).enabled = true;
			Play.Run("wait 3");
			Assert.Equal(new[] { 1000, 1000, 1000, 1000 }, EnemyHp().Where((hp, i) => i != 3));
			Assert.True(Enemy(3).HP < 1000);

			// Ten seconds fill Hero0's gauge. The next tap casts the skill and drops the fill
			// below 0.1.
			Play.Run("tap Hero0", "wait 10");
			Assert.Equal(1f, Game.Slider_Skill[0].fillAmount);
			Play.Run("tap Hero0");
			Assert.True(Game.Slider_Skill[0].fillAmount < 0.1f);

			// Tapping a dead hero opens popup 1, the recovery popup.
			Play.Run("send Hero1 HIT 99999", "tap Hero1");
			Assert.Equal(1, Game.Popup_State);
			Assert.True(Game.UI_POPUP[1].activeSelf);
		}

		[Fact]
		public void EachSkillHitsHealsOrTauntsAsItsTypeSays()
		{
			Play.NewGame("wait 0.1");
			Hold();
			Play.Run("wait 21");
			// The heroes are set to half HP so the heals below show as exact gains.
			for (int i = 0; i < 5; i++) Hero(i).HP = Hero(i).MaxHP / 2;

			Play.Run("send Game_Script toskill 0", "wait 0.6");
			Assert.Equal(24, EnemyHp().Sum(hp => 1000 - hp));
			Play.Run("send Game_Script toskill 1", "wait 0.7");
			// Skill 1 adds 15 to each of three enemies: 24 + 45 = 69 in total.
			Assert.Equal(24 + 3 * 15, EnemyHp().Sum(hp => 1000 - hp));
			int[] before = EnemyHp();
			Play.Run("send Game_Script toskill 2", "wait 0.6");
			// Skill 2 takes 32 from each of enemies 1–3 and spares slots 0 and 4.
			Assert.Equal(new[] { 0, 32, 32, 32, 0 }, EnemyHp().Select((hp, i) => before[i] - hp));
			Play.Run("send Game_Script toskill 3", "wait 0.6");
			Assert.Equal(new[] { 105, 63, 56, 70, 154 }, Enumerable.Range(0, 5).Select(i => Hero(i).HP));
			Assert.DoesNotContain(Game.PLAYEROB_TAUNTEF, taunt => taunt.activeSelf);
			Play.Run("send Game_Script toskill 4", "wait 0.6");
			// Skill 4 heals its caster by 22 (154 becomes 176) and starts the taunt on slot 4.
			Assert.Equal(154 + 22, Hero(4).HP);
			Assert.True(Game.Tauntting);
			Assert.Equal(4, Game.Taunt_Num);
			Assert.True(Game.PLAYEROB_TAUNTEF[4].activeSelf);

			before = EnemyHp();
			// Casting skill 2 again right away deals nothing.
			Play.Run("send Game_Script toskill 2", "wait 0.6");
			Assert.Equal(before, EnemyHp());

			for (int i = 0; i < 5; i++) Enemy(i).enabled = true;
			Play.Run("wait 4");
			// Once the enemies are on again, the taunt sends every hit to Hero4, so heroes 0–3
			// keep exactly their HP.
			Assert.Equal(new[] { 105, 63, 56, 70 }, Enumerable.Range(0, 4).Select(i => Hero(i).HP));
			Assert.True(Hero(4).HP < 176);

			// A taunter that falls while its taunt still runs draws no hits: the living heroes take them.
			Play.Run("send Hero4 HIT 99999");
			// The stream is set to 10. The taunt is still on after 6 seconds and has ended 5
			// seconds later.
			Game.Taunting_Time_Stream = 10;
			Play.Run("wait 6");
			Assert.True(Game.Tauntting);
			Assert.True(Enumerable.Range(0, 4).Sum(i => Hero(i).HP) < 105 + 63 + 56 + 70);
			Play.Run("wait 5");
			Assert.False(Game.Tauntting);
		}

		[Fact]
		public void AutoSkillCastsByItselfOnlyWithTheNoAdsPack()
		{
			// Without the pack, autoskill 2 leaves SKILL_AUTO_3 at 0. Index 2 maps to the key
			// ending in 3.
			Play.NewGame("send Game_Script_Option autoskill 2");
			Assert.Equal(0, PlayerPrefs.GetInt("SKILL_AUTO_3"));

			Saved.INAPP[4] = 1;
			Hold();
			Play.Run("send Game_Script_Option autoskill 2", "wait 19");

			Assert.Equal(1, PlayerPrefs.GetInt("SKILL_AUTO_3"));
			// Within 19 seconds hero 2's skill fires once on its own, taking 32 from enemies 1–3.
			// Hero 0 has no auto skill, so its gauge stays full.
			Assert.Equal(new[] { 1000, 968, 968, 968, 1000 }, EnemyHp());
			Assert.Equal(1f, Game.Slider_Skill[0].fillAmount);
		}

		[Fact]
		public void RecoveryRevivesADeadHeroOnlyForASoulStone()
		{
			Play.NewGame("wait 0.1", "send Hero1 HIT 99999", "tap Hero1", "send Game_Script recoveryend");
			Assert.True(Hero(1).Death_Bool);
			Assert.Equal(1, Game.Popup_State);
			// With no soul stone, recoveryend leaves the hero dead and the popup open, and the
			// button is dimmed to 0.35 alpha.
			Assert.Equal(0.35f, Game.Sprite_Recovery_Btn.alpha);

			// With two stones, one revive costs one stone and leaves 1 in saved data.
			Game.SoulStone = 2;
			Play.Run("send Game_Script recoveryend");

			Assert.False(Hero(1).Death_Bool);
			Assert.Equal(Hero(1).MaxHP, Hero(1).HP);
			Assert.Equal(0, Game.Popup_State);
			Assert.Equal(1, Saved.SoulStone);
		}

		[Fact]
		public void PotionHealsAHurtLivingHeroAndTheBarsFollow()
		{
			Play.NewGame("wait 0.1", "send Game_Script_UI Select_Top_Hero 3");
			Hold();
			Potion_Script potions = Potion_Script.instance;
			// Hero0 drops from 150 to 90 HP. With no potions owned, eating one changes nothing.
			Play.Run("send Hero0 HIT 60", "send Potion_Script eat_potion 0");
			Assert.Equal(90, Hero(0).HP);

			Game.POTION = 3;
			// A potion on the full Hero1 or on the dead Hero2 is refused, so all 3 potions remain.
			Play.Run("send Potion_Script eat_potion 1", "send Hero2 HIT 9999", "send Potion_Script eat_potion 2");
			Assert.Equal(3, Game.POTION);
			string shown = Play.Run("send Potion_Script eat_potion 0", "wait 0.1", "show Potion_Script");

			// One potion heals 37: 90 becomes 127 and 3 potions become 2. The HP label is colored
			// differently while the heal shows.
			Assert.Equal(90 + 37, Hero(0).HP);
			Assert.Equal(2, Game.POTION);
			Assert.Contains("Label_Hp0: [6699FF]127[-] / 150", shown);
			Assert.Contains("Label_Hp1: [99ff00]90[-] / 90", shown);
			Assert.Contains("Label_Hp2: [99ff00]0[-] / 80", shown);
			Assert.Equal(127f / 150f, potions.BAR_HP[0].value, 3);
			Assert.True(potions.BAR_HP_after[0].value > potions.BAR_HP[0].value);
			// The hurt hero's button is full alpha. The full-HP hero's button is at 0.5.
			Assert.Equal(1f, potions.Sprite_P_Btn[0].alpha);
			Assert.Equal(0.5f, potions.Sprite_P_Btn[1].alpha);
			Assert.True(potions.UI_OB_GRAVE[2].activeSelf);
		}

		[Fact]
		public void UpgradeHeroSpendsGoldAndRefreshesTheHeroList()
		{
			// With no gold the upgrade does nothing and level 0 stays.
			Play.NewGame("send Game_Script Upgrade_Hero 0");
			Assert.Equal(0, Saved.HeroLv[0]);

			Game.GOLD = 100;
			int hp = Hero(3).HP;
			string shown = Play.Run("send Game_Script Upgrade_Hero 0", "send Game_Script Upgrade_Hero 3", "send Game_Script Upgrade_Hero 3", "wait 0.6", "show Game_Script_UI");

			// The costs are 20 for hero 0, then 20 and 31 for hero 3, leaving 29 gold. Hero 3's
			// next price shows as 44.
			Assert.Equal(100 - 20 - 20 - 31, Game.GOLD);
			Assert.Equal(new[] { 1, 0, 0, 2, 0 }, Saved.HeroLv);
			Assert.Contains("Label_Lv_Player0: LV.1", shown);
			Assert.Contains("Label_Lv_Player3: LV.2", shown);
			Assert.Contains("Label_Price_Upgrade_Player3: 44", shown);
			Assert.Contains("Label_Damage_Player0: 13 -> [99ff00]14[-]", shown);
			Assert.Equal(Game.Player_Data[3].M_HP, Hero(3).MaxHP);
			// Current HP grows by the rise in MaxHP, so the HP Hero3 had lost stays lost. The
			// formula takes its old MaxHP as 100.
			Assert.Equal(hp + Hero(3).MaxHP - 100, Hero(3).HP);
			Assert.Equal(0.3f, Game_Script_UI.instance.Sprite_Button_Upgrade_Player[0].alpha);
			Assert.Equal(1f, Game_Script_UI.instance.Sprite_Button_Upgrade_Player[1].alpha);
		}

		[Fact]
		public void PlusSpendsKeysOnTheChosenHeroAndTheThirdRaisesDamage()
		{
			// With no keys the first plus fails. The panel still shows hero 2, "Mage".
			Play.NewGame("send Game_Script_UI tocharinfor 2", "send Plus_Script upgrade_plus");
			Assert.Equal(0, Saved.HeroPlus[2]);
			Assert.Equal("Mage", Plus_Script.instance.Label_Name.text);

			Game.KEY = 40;
			// The first plus costs 5 keys (40 leaves 35), and the next price shows 10.
			string shown = Play.Run("send Plus_Script upgrade_plus", "show");
			Assert.Equal(1, Saved.HeroPlus[2]);
			Assert.Equal(35, Saved.key);
			Assert.Contains("Label_Plus: +1", shown);
			Assert.Contains("Label_Price_Upgrade: 10", shown);
			Assert.Contains("Label_Plus_Player2: +1", shown);

			int damage = Game.Player_Data[2].M_DAM;
			// Only two of these three calls go through: 35 − 10 − 15 leaves 10 keys at plus 3. The
			// dimmed button marks that no further plus is possible.
			Play.Run("send Plus_Script upgrade_plus", "send Plus_Script upgrade_plus", "send Plus_Script upgrade_plus");
			Assert.Equal(3, Saved.HeroPlus[2]);
			Assert.Equal(10, Game.KEY);
			Assert.True(Game.Player_Data[2].M_DAM > damage);
			Assert.Equal(1f, Plus_Script.instance.Sprite_Flame_Plus[0].alpha);
			Assert.Equal(0.5f, Plus_Script.instance.Sprite_Upgradebtn_Alpha.alpha);
		}

		[Fact]
		public void SpecialAbilityOpensForHonorLevelsToTheMaxAndWorksInBattle()
		{
			// With no honor the purchase fails. The price reads 10 and the button is at 0.5 alpha.
			Play.NewGame("send Game_Script_UI tocharinfor 0", "send Game_Script_UI Select_Top_plus 1", "send Plus_Script Buy_Openability");
			Assert.DoesNotContain(true, Saved.Sp_1_bool);
			Btn_Open_Ability open = Object.FindObjectOfType<Btn_Open_Ability>();
			Assert.Equal("10", open.Label_Price.text);
			Assert.Equal(0.5f, open.Sprite_Btn.alpha);

			Game.HONER = 10;
			string shown = Play.Run("send Plus_Script Buy_Openability", "show");
			// Which slot opens is found afterwards by its index, rather than fixed in advance.
			int opened = System.Array.IndexOf(Saved.Sp_1_bool, true);
			Assert.Equal(0, Saved.Honer);
			Assert.Contains("Label_Top: UNLOCK", shown);
			Assert.Contains("Label_Skill_Name: " + DataBaseScript.instance.GetData_Speacial_Name(0, opened), shown);
			Assert.True(Plus_Script.instance.SP_BOOL[opened]);
			Btn_Speacial entry = All<Btn_Speacial>().Single(b => b.Type_ == 0 && b.Numb == opened);
			Assert.Equal("LV.0", entry.Label_Lv.text);
			Assert.False(entry.OB_LOCK.activeSelf);

			// Every slot is already open at level 10, so buying again reports FAIL and every
			// type-0 entry shows its max-level mark.
			for (int i = 0; i < 4; i++) { Saved.Sp_1[i] = 10; Saved.Sp_1_bool[i] = true; }
			Game.HONER = 10;
			shown = Play.Run("wait 2", "send Plus_Script Buy_Openability", "send Game_Script_UI Select_Top_plus 1", "show");
			Assert.Contains("Label_Top: FAIL", shown);
			Assert.All(All<Btn_Speacial>().Where(b => b.Type_ == 0), b => Assert.True(b.OB_MAXLV.activeSelf));

			Hold();
			int hp = Hero(0).HP;
			Play.Run("send Hero0 HIT 100");
			// With these specials maxed, a hit of 100 takes only 85 HP from Hero0.
			Assert.Equal(hp - 85, Hero(0).HP);
		}
	}
}
