/*
 * Tests the upgrade, shop, buff, quest, video, Tapjoy, rebirth and screen features of a running
 * game. Each test starts from NewGame, whose callback writes saved values into GameData after boot
 * but before the game scene opens, so they are read as if loaded from a save. Money is then set on
 * Game_Script, commands are typed through Play.Run, and the tests check the GameData, the
 * Game_Script fields and the labels or buttons that Player.Objects exposes.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class UpgradesShopAndRewardsTests
	{
		static GameData Data { get { return Singleton<DataManager>.Instance.gameData; } }
		static Game_Script Game { get { return Game_Script.instance; } }

		/// <summary>A new game in GamePlay with the help screen closed; saved values set first, as a save would hold them.</summary>
		static string NewGame(Action<GameData> saved = null)
		{
			string output = Play.Boot(Play.NewPrefs());
			// The callback runs between Boot and the five-second wait, so the game scene starts
			// from the changed data.
			saved?.Invoke(Data);
			return output + Play.Run("wait 5", "send Game_Script_UI tox_help");
		}

		static T One<T>(Func<T, bool> which) where T : Component
		{
			// First component of type T on any object in Player.Objects that passes the filter.
			// First throws if none matches.
			return Player.Objects.Select(g => g.GetComponent<T>()).First(c => c != null && which(c));
		}

		static string[] Stars(GameObject row)
		{
			// Sprite names of a star row, in order, for comparing star displays.
			return row.GetComponent<SetGradeStar>().Sprite_Star.Select(s => s.spriteName).ToArray();
		}

		[Fact]
		public void HeroRankCostsBonesAndChangesStarsSkinAndStats()
		{
			// Hero 1 starts at rank 4. The 600 bones pay for two rank-ups of hero 0 and one of
			// hero 1, leaving 0.
			NewGame(d => d.HeroRank[1] = 4);
			Game.BONE = 600;
			string output = Play.Run("send Game_Script_Armor Buy_Hero 0", "send Game_Script_Armor Buy_Hero 0", "send Game_Script_Armor Buy_Hero 1");

			Game_Script_Armor armor = Game_Script_Armor.instance;
			Assert.Equal(new[] { 2, 5 }, Data.HeroRank.Take(2));
			Assert.Equal(0, Game.BONE);
			Assert.Equal("K_3", armor.Sprite_Hero_[0].spriteName);
			// Rank 2 changes hero 0's skin to Hero_Ani_12 and its MaxHP to 180.
			Assert.Equal("Hero_Ani_12", Game.PLAYEROB[0].GetComponent<MonsterScript>().Mon_Ani_Img.runtimeAnimatorController.name);
			Assert.Equal(180, Game.PLAYEROB[0].GetComponent<MonsterScript>().MaxHP);
			// Rank 2 shows three full stars, and the next-rank row fills the fourth.
			Assert.Equal(new[] { "star_full", "star_full", "star_full", "star_empty", "star_empty" }, Stars(armor.Ob_HeroArmor_Star[0]));
			Assert.Equal("star_full", Stars(armor.Ob_HeroArmor_Star_next[0])[3]);
			Assert.Equal(new[] { "star_full_2", "star_empty" }, Stars(armor.Ob_HeroArmor_Star[1]).Take(2));
			Assert.Equal("180", armor.Label_Hero_Armor_Price[0].text);
			Assert.Contains("+20% -> [99ff00]+30%", armor.Label_Hero_Armor_Text[0].text);
			// Hero 1 at rank 5 shows the maximum-level button in place of the buy button.
			Assert.True(armor.Button_MAXLV_HeroArmor[1].activeSelf);
			Assert.False(armor.Button_HeroArmor[1].activeSelf);
			Assert.DoesNotContain("NOT ENOUGH MONEY", output);

			// With no bones left the next rank-up prints NOT ENOUGH MONEY and leaves the rank at
			// 2.
			Assert.Contains("NOT ENOUGH MONEY", Play.Run("send Game_Script_Armor Buy_Hero 0"));
			Assert.Equal(2, Data.HeroRank[0]);
			Play.Run("send Game_Script_UI tocharinfor 1");
			// The hero info screen shows the same stars as the armor tab.
			Assert.Equal(Stars(armor.Ob_HeroArmor_Star[1]), Stars(Plus_Script.instance.Ob_Star));
		}

		[Fact]
		public void ArmorCostsTheHerosMaterials()
		{
			NewGame();
			Game.Material_Armor[0] = 7;
			Game.Material_Armor[2] = 1;
			// Two armor-1 upgrades for hero 0 use 6 of the 7 materials. The one material for armor
			// 3 does not pay for hero 2's upgrade, so that level stays 0 and the material is kept.
			Play.Run("send Equipment_Script upgrade_armor_1_hero 0", "send Equipment_Script upgrade_armor_1_hero 0",
				"send Equipment_Script upgrade_armor_3_hero 2");

			Assert.Equal(2, Data.Hero_A_1[0]);
			Assert.Equal(0, Data.Hero_A_3[2]);
			Assert.Equal(new[] { 1, 0, 1 }, Data.Material_Armor.Take(3));
			Btn_Equipment gloves = One<Btn_Equipment>(b => b.HeroNum == 0 && b.Numb == 0);
			Assert.Equal("LV.2", gloves.Label_Lv.text);
			Assert.Equal("+4% -> [99ff00]+6[-]%", gloves.Label_Value.text);
			Assert.Equal("6", gloves.Label_Price.text);
			// One material left is below the next price of 6, so the upgrade button is dimmed to
			// 0.5.
			Assert.Equal(0.5f, gloves.Sprite_UpgradeBtn.alpha);
		}

		[Fact]
		public void PowerUpsCostBonesRaiseDamageAndLightTheRedPoint()
		{
			NewGame();
			Game.BONE = 30;
			// One second lets the red point show that a power-up is affordable with 30 bones.
			Play.Run("wait 1");
			Assert.True(Game_Script_Artipact.instance.RedPoint_PU.activeSelf);

			// Three presses, but only two levels are bought before the 30 bones run out.
			Play.Run("send Game_Script_Artipact upgrade_powerup 1", "send Game_Script_Artipact upgrade_powerup 1",
				"send Game_Script_Artipact upgrade_powerup 1", "wait 1");

			Assert.Equal(2, Data.UpgradeLv_PowerUp[1]);
			Assert.Equal(0, Game.BONE);
			Assert.Equal(13, Game.Player_Data[0].M_DAM);
			// With no bones the red point goes off. The next level's price reads 30.
			Assert.False(Game_Script_Artipact.instance.RedPoint_PU.activeSelf);
			Btn_Powerup damage = One<Btn_Powerup>(b => b.Numb == 1);
			Assert.Equal("LV.2", damage.Label_Lv.text);
			Assert.Equal("30", damage.Label_Price.text);
		}

		[Fact]
		public void ArtifactsCostGemsOrKeysStopAtTheirMaximumAndShowInTheInfo()
		{
			// Artifact 14 starts at level 10, which the MAX LV message below shows to be its
			// maximum.
			NewGame(d => d.ArtipactLv[14] = 10);
			Game.GEM = 30;
			Game.KEY = 5;
			// Artifact 0 costs 20 of the 30 gems, so the second press fails at the next price of
			// 40. Artifact 2 is paid with all 5 keys.
			Play.Run("send Game_Script_Artipact Buy_Artipact 0", "send Game_Script_Artipact Buy_Artipact 0", "send Game_Script_Artipact Buy_Artipact 2");

			Assert.Equal(new[] { 1, 0, 1 }, Data.ArtipactLv.Take(3));
			// 30 - 20 = 10 gems left and 0 keys.
			Assert.Equal(new[] { 10.0, 0.0 }, new[] { Game.GEM, Game.KEY });
			Assert.Equal(1.05f, Time.timeScale, 3);
			Assert.Equal("LV.1", Game_Script_Artipact.instance.Label_Artipact_Lv[0].text);
			Assert.Equal("40", Game_Script_Artipact.instance.Label_Artipact_Price[0].text);

			// Buying artifact 14 again only shows MAX LV. The info screen then lists the bought
			// bonuses.
			string info = Play.Run("send Game_Script_Artipact Buy_Artipact 14", "send Game_Script toinfor_data", "wait 0.1", "show SystemMessage1(Clone)", "show Infor_Ability");
			Assert.Contains("Label_This: MAX LV", info);
			Assert.Equal(10, Data.ArtipactLv[14]);
			Assert.Contains("Label_Infor0: +10%", info);
			Assert.Contains("Label_Infor3: +5%", info);
		}

		[Fact]
		public void MaxUpCostsGemsAndRaisesTheStockMaximum()
		{
			NewGame();
			Game.GEM = 50;
			// The first upgrade costs 30 of the 50 gems. The other two presses cannot pay with the
			// 20 left, and the next level's price is 60.
			Play.Run("send Max_up_script upgrade_maxup 0", "send Max_up_script upgrade_maxup 2", "send Max_up_script upgrade_maxup 0");

			Assert.Equal(new[] { 1, 0, 0 }, Data.UpgradeLv);
			Assert.Equal(20, Game.GEM);
			// Maximum-up level 1 raises the potion maximum from the base to 25.
			Assert.Equal("MAX 25", Game_Script_UI.instance.Label_Max_Potion.text);
			Btn_Maxup potions = One<Btn_Maxup>(b => b.Numb == 0);
			Assert.Equal("LV.1", potions.Label_Lv.text);
			Assert.Equal("25 -> [99ff00]30[-]", potions.Label_Value.text);
			Assert.Equal("60", potions.Label_Price.text);

			Game.GEM = 10;
			// Buying potions with 10 gems stops at the new maximum of 25.
			Play.Run("send Potion_Script buypotion_gem");
			Assert.Equal(25, Game.POTION);
		}

		[Fact]
		public void BuffsComeFromAFinishedVideoOrGemsAndRunOut()
		{
			// Buff 1 starts with 9 seconds saved, so it is on at boot and has run out after the
			// five-second wait.
			NewGame(d => d.BuffTime[1] = 9f);
			Game.GEM = 150;
			DataStreamManager stream = DataStreamManager.instance;
			Assert.True(stream.BuffBool[1]);
			// The skipped video gives no buff 0. Buff 9 comes from the next video, which finishes.
			// The two gem buys take 100 of the 150 gems, leaving 50, and of these only buff 3 is
			// still on after the wait.
			string output = Play.Run("ad skipped", "send Buff_Script tobuff 0", "send Buff_Script tobuff 9", "send Buff_Script tobuff_gem 3",
				"send Buff_Script tobuff_gem 2", "wait 5", "show Buff_Script");

			Assert.Equal(new[] { false, false, false, true }, stream.BuffBool.Take(4));
			Assert.True(stream.BuffBool[9]);
			Assert.Equal(50, Game.GEM);
			// Both running buffs show close to ten minutes left, starting 09:5.
			Assert.Contains("Label_BUFF_TIME3: 09:5", output);
			Assert.Contains("Label_BUFF_TIME9: 09:5", output);
			Buff_Script buffs = Buff_Script.instance;
			Assert.True(buffs.BTN_BUFF[1].activeSelf && !buffs.BTN_BUFF_LOCK[1].activeSelf);
			Assert.True(buffs.BTN_BUFF_LOCK[3].activeSelf && !buffs.BTN_BUFF[3].activeSelf);
			Assert.Equal(1f, buffs.Sprite_Icon_Buff[3].alpha);

			// With the no-ads pack owned, tobuff 0 starts the buff without playing any video.
			Data.INAPP[4] = 1;
			Play.Run("show");
			Assert.DoesNotContain("unityads:", Play.Run("send Buff_Script tobuff 0", "show"));
			Assert.Equal(30000f, stream.TimeBuff[0], 0);
		}

		[Fact]
		public void BuffsDoubleGoldAndBonesSpeedUpSkillsAndOpenChests()
		{
			NewGame();
			// Three video buffs, then two enemies are killed. Buff 0's doubled gold is checked
			// against Enemy_Data, and the kills give 2 bones.
			Play.Run("send Buff_Script tobuff 0", "send Buff_Script tobuff 1", "send Buff_Script tobuff 2",
				"send Enemy1 HIT 100000", "send Enemy2 HIT 100000", "wait 2");

			Assert.Equal(2 * Game.Enemy_Data[1].M_GOLD, Game.ENEMYOB[1].GetComponent<MonsterScript>().GOLD);
			Assert.Equal(2, Game.BONE);
			// The skill countdown label reads 7 while the speed buff is on.
			Assert.Equal("7", Game.Label_Skill_Time[0].text);

			Play.Run("send Buff_Script tobuff 9", "send Game_Script torestart");
			// Restarts up to 200 times until a chest shows; with buff 9 on, it is shown open.
			for (int i = 0; i < 200 && !Game.ChestOb.gameObject.activeSelf; i++)
				Play.Run("send Game_Script torestart");
			Assert.True(Game.ChestOb.gameObject.activeSelf && Game.ChestOb.Open);
		}

		[Fact]
		public void QuestsPayGemsAndTwiceAfterTheVideo()
		{
			NewGame();
			// With the kill counter at 0, claiming quest 1 does nothing and the red icon stays
			// off.
			Play.Run("send Quest_Script QuestEnd 1", "wait 1.1");
			Assert.Equal(0, Data.QuestLv[1]);
			Assert.False(Quest_Script.instance.Red_Icon.activeSelf);

			Game.Q_KILLMONSTER = 100;
			Play.Run("wait 1.1");
			Assert.True(Quest_Script.instance.Red_Icon.activeSelf);
			// The quest pays 10 gems and each of the three gem videos pays 10, giving 40. The
			// skipped video then leaves quest 4 unclaimed.
			string output = Play.Run("send Quest_Script QuestEnd 1", "show SystemMessage9(Clone)", "send UnityAds_Cymelix ViewViedeo_gem",
				"send UnityAds_Cymelix ViewViedeo_gem", "send UnityAds_Cymelix ViewViedeo_gem", "ad skipped", "send Quest_Script QuestEnd_Video 4");
			Assert.Contains("Label_This: Gem reward +10", output);
			Assert.Equal(new[] { 1, 0 }, new[] { Data.QuestLv[1], Data.QuestLv[4] });
			Assert.Equal(40, Game.GEM);

			// The finished video claims quest 4 and pays 20, twice the 10, so GEM goes from 40 to
			// 60.
			Play.Run("send Quest_Script QuestEnd_Video 4", "wait 1.1");
			Assert.Equal(1, Data.QuestLv[4]);
			Assert.Equal(60, Game.GEM);
			Btn_Quest kills = One<Btn_Quest>(b => b.Numb == 1);
			Assert.Equal("Defeat monsters 2", kills.Label_Name.text);
			Assert.Equal("100/200", kills.Label_Value.text);
			// The next quest level needs 200 kills, so 100 kills fill half the bar and the reward
			// reads 15.
			Assert.Equal(0.5f, kills.Bar_Value.value);
			Assert.Equal("15", kills.Label_GetGem.text);
		}

		[Fact]
		public void ShopSellsStocksForGemsUpToTheirMaximum()
		{
			NewGame();
			Game.GEM = 65;
			Potion_Script shop = Potion_Script.instance;
			Assert.True(shop.BTN_BUY[0].activeSelf && shop.BTN_RAIDTICKET_BUY.activeSelf);
			// The four buys cost 60 of the 65 gems. Each stock then sits at its maximum, so the
			// buy buttons are swapped for lock buttons.
			string output = Play.Run("send Potion_Script buypotion_gem", "send Potion_Script buysoulstone_gem", "send Potion_Script buydstone_gem",
				"send Potion_Script buypotion_gem", "send Game_Script_UI Select_Bot 4", "show Shop_Script_InGame");

			Assert.Equal(new[] { 20, 10, 5 }, new[] { Game.POTION, Game.SoulStone, Game.RAIDTICKET });
			Assert.Equal(5, Game.GEM);
			Assert.True(shop.BTN_LOCK[0].activeSelf && !shop.BTN_BUY[0].activeSelf);
			Assert.True(shop.BTN_SHOP_NORMAL_SSTONE_LOCK.activeSelf && shop.BTN_SHOP_NORMAL_DSTONE_LOCK.activeSelf && shop.BTN_RAIDTICKET_LOCK.activeSelf);
			Assert.Contains("Label_Gold_Video: +" + DataBaseScript.instance.GetGold_UnityAds() + " Gold", output);

			output = Play.Run("click Button_ToShop", "wait 0.1", "show", "click Button_ToScene", "wait 8", "click Button_ToUpgrade", "wait 0.1", "show");
			Assert.Contains("scene 4_Shop", output);
			Assert.Contains("LABEL_GEM: 5", output);
			Assert.Contains("scene 11_Upgrade", output);
			// Both prefs are read with -1 as the default, so 0 shows that opening each scene wrote
			// its key.
			Assert.Equal(new[] { 0, 0 }, new[] { PlayerPrefs.GetInt("SHOP", -1), PlayerPrefs.GetInt("UPGRADE", -1) });
		}

		[Fact]
		public void RewardedVideosPayOnlyWhenFinished()
		{
			NewGame();
			// Five videos finish and pay: gold, gem, soul stone, potion and ticket. The skipped
			// and failed videos after them pay nothing.
			string output = Play.Run("send Game_Script_UI Select_Bot 4", "send UnityAds_Cymelix ViewViedeo", "show SystemMessage10(Clone)",
				"send UnityAds_Cymelix ViewViedeo_gem", "send UnityAds_Cymelix view_soulstone", "send UnityAds_Cymelix ViewViedeo_Potion",
				"send UnityAds_Cymelix ViewViedeo_Dstone", "ad skipped", "send UnityAds_Cymelix ViewViedeo", "ad failed", "send UnityAds_Cymelix ViewViedeo_gem", "show");

			string gold = "+" + DataBaseScript.instance.GetGold_UnityAds() + " Gold";
			Assert.Equal(gold, UnityEngine.Object.FindObjectOfType<UADS_Label>().Label_This.text);
			Assert.Contains("Label_This: " + gold, output);
			Assert.Equal(DataBaseScript.instance.GetGold_UnityAds(), Game.GOLD);
			// Q_VIEWVIDEO counts only the five finished videos, and the finished videos turn on
			// buffs 4 to 8.
			Assert.Equal(new[] { 10, 3, 5, 3, 5 }, new[] { (int)Game.GEM, Game.SoulStone, Game.POTION, Game.RAIDTICKET, Game.Q_VIEWVIDEO });
			Assert.Equal(new[] { true, true, true, true, true }, DataStreamManager.instance.BuffBool.Skip(4).Take(5));
			Assert.Contains("unityads: Skipped", output);
			Assert.Contains("unityads: Failed", output);

			Data.INAPP[4] = 1;
			// With the no-ads pack, the gem reward is paid with no video, so GEM goes from 10 to
			// 20 and the ADSFREE pref is set.
			Assert.DoesNotContain("unityads:", Play.Run("send UnityAds_Cymelix ViewViedeo_gem", "show"));
			Assert.Equal(20, Game.GEM);
			Assert.Equal(1, PlayerPrefs.GetInt("ADSFREE"));
		}

		[Fact]
		public void TapjoyCurrencyBecomesGemsAndIsSpentOnTheTapjoySide()
		{
			// Cleared before booting so the calls made during boot are counted as well.
			AndroidJavaObject.Calls.Clear();
			NewGame();
			// The gem shop tab is opened before ShowTapjoy. The 5-gem answer is paid, and the
			// 0-gem answer pays nothing and spends nothing.
			string output = Play.Run("send Game_Script_UI Select_Bot 4", "send Game_Script_UI Select_Top_Shop 2", "wait 0.3", "send Tapjoy_Script ShowTapjoy", "show",
				"send TapjoyManager currencyRequestSucceeded {\"currencyName\":\"gem\",\"amount\":5}",
				"send TapjoyManager currencyRequestSucceeded {\"currencyName\":\"gem\",\"amount\":0}", "show SystemMessage9(Clone)",
				"gui Get Currency Balance", "gui Show Placement 1");

			Assert.Equal(5, Game.GEM);
			Assert.Equal(5, Data.gem);
			Assert.Contains("Label_This: +5 Gem reward", output);
			// The placement requested when the shop opened is there, so the press shows the offerwall.
			Assert.Contains("java: com.prime31.TapjoyPlugin.instance.showPlacementContent(GEMSHOP)", output);
			// Substring(34) drops the 34-character com.prime31.TapjoyPlugin.instance. prefix.
			string[] calls = AndroidJavaObject.Calls.Where(c => c.StartsWith("com.prime31.TapjoyPlugin.instance.")).Select(c => c.Substring(34)).ToArray();
			// Over boot and the shop tab, init and requestPlacement are each called twice.
			Assert.Equal(2, calls.Count(c => c == "init(TAPJOY_SDK_KEY, )"));
			Assert.Equal(2, calls.Count(c => c == "requestPlacement(GEMSHOP)"));
			Assert.Equal(new[] { "spendCurrency(5)" }, calls.Where(c => c.StartsWith("spend")));
			Assert.Equal(new[] { "getCurrencyBalance()", "showPlacementContent(GEMSHOP)" }, calls.TakeLast(2));
		}

		[Fact]
		public void RebirthTradesTheFloorsForKeysAndHonorAndStartsOver()
		{
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls.Clear();
			// Saved at floor 55 with hero 0 at level 7 and 99 gems. The rebirth popup offers 10
			// keys, 20 for the 2x rebirth and 15 for the video.
			NewGame(d => { d.ClearStage = 55; d.HeroLv[0] = 7; d.gem = 99; });
			// The video is skipped, so rebirth_unityads_view pays nothing and the plain rebirth
			// pays 10 keys and 5 honor. Gems stay at 99.
			string output = Play.Run("send Game_Script torebirth", "show Game_Script", "send Game_Script rebirth2x", "ad skipped",
				"send Game_Script rebirth_unityads_view", "send Game_Script rebirth", "wait 0.1", "show Rebirth_Loading");

			Assert.Contains("Label_Rebirth: +10", output);
			Assert.Contains("Label_Rebirth2x: +20", output);
			Assert.Contains("Label_Rebirth_unityads: +15", output);
			Assert.Contains("scene Loading_Rebirth", output);
			Assert.Contains("Label_Number: +10", output);
			Assert.Contains("Label_Honer_Num: +5", output);
			Assert.Contains("retention Rebirth_51", IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls);
			Assert.Equal(new[] { 10.0, 5.0, 99.0 }, new[] { Data.key, Data.Honer, Data.gem });
			// Rebirth resets every hero level to 0 and counts one rebirth.
			Assert.Equal(new int[5], Data.HeroLv);
			Assert.Equal(1, Data.MAX_REBIRTH);

			// Back at wave 1, rebirth is locked until floor 50, and the attempt prints not enough
			// max stage.
			output = Play.Run("wait 9", "send Game_Script torebirth", "show Game_Script", "send Game_Script rebirth");
			Assert.Equal(1, Game.NowWave);
			Assert.True(Game.BTN_REBIRTH_DEACTIVE.activeSelf && !Game.BTN_REBIRTH_ACTIVE.activeSelf);
			Assert.Contains("Label_Rebirth_Locked: Needs floor 50", output);
			Assert.Contains("not enough max stage", output);

			// Floor 51 is saved, so the lock lifts and the video rebirth pays 15, which takes keys
			// from 10 to 25.
			Game.NowWave = 51;
			Game.PLAYDATASAVE();
			output = Play.Run("send Game_Script tox", "send Game_Script torebirth", "show Game_Script", "send Game_Script rebirth_unityads_view", "wait 0.1");
			Assert.DoesNotContain("Label_Rebirth_Locked", output);
			Assert.Equal(25, Data.key);
			Assert.Equal(2, Data.MAX_REBIRTH);
		}

		[Fact]
		public void ScreensFollowTheirTabsPagesPopupsAndLocks()
		{
			string output = Play.Boot(Play.NewPrefs());
			// MAX_DUNGEON is set before the game scene opens. The info popup later reads it back
			// as 25.
			Data.MAX_DUNGEON = 25;
			// Starting on help page 1, two right presses and one left press end on page 2 of 5.
			// Escape while help is open leaves UI state 4 with time stopped.
			output += Play.Run("wait 5", "send Game_Script_UI toright_help", "send Game_Script_UI toright_help", "send Game_Script_UI toleft_help",
				"show Label_Help_Numb", "key escape");
			Game_Script_UI ui = Game_Script_UI.instance;
			Assert.Equal(4, ui.UI_State_All);
			Assert.Equal(0f, Time.timeScale);
			Assert.Contains("Label_Help_Numb: ( 2 / 5 )", output);

			// Closing help restarts time and stores HELP 1. The artifact collider is pressed while
			// unlocked, and the armor and dungeon colliders print is locked.
			output = Play.Run("send Game_Script_UI tox_help", "send Game_Script_UI Select_Bot 3", "send Game_Script_UI Select_Top_Artifact 1",
				"click Collider_ARTIPACT_Btn", "click Collider_ARMOR_Btn", "click Collider_DUNGEON_Btn");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("HELP"));
			Assert.True(ui.UI_INVEN[3].activeSelf && !ui.UI_INVEN[0].activeSelf && ui.UI_INVEN_ARTIPACT[1].activeSelf);
			// The selected tab's background turns green and the others stay white.
			Assert.Equal(Color.green, ui.Sprite_Inven_Background[3].color);
			Assert.Equal(Color.white, ui.Sprite_Inven_Background[0].color);
			Assert.Equal(new[] { "Collider_ARMOR_Btn", "Collider_DUNGEON_Btn" }, output.Split('\n').Where(l => l.EndsWith(" is locked")).Select(l => l.Split(' ')[0]));
			Assert.True(ui.artipact_btn_on && !ui.armor_btn_on && ui.OB_LOCK_ARMOR.activeSelf && !ui.OB_LOCK_ARTIPACT.activeSelf);

			Play.Run("send Game_Script_UI Select_Bot 0", "send Game_Script_UI Select_Bot 3", "send Game_Script_UI toquest", "send Game_Script_UI to_quest 1");
			Assert.True(ui.UI_INVEN_ARTIPACT[0].activeSelf && ui.UI_INVEN_ALL[3].activeSelf && ui.UI_INVEN_ALL_QUEST[1].activeSelf);
			Play.Run("key escape", "send Game_Script_UI tocharinfor 2", "send Game_Script_UI Select_Top_plus 1");
			Assert.True(ui.UI_INVEN_ALL[1].activeSelf && ui.UI_INVEN_ALL_HERO[1].activeSelf);
			Play.Run("key escape", "send Game_Script topause");
			Assert.True(ui.UI_INVEN_ALL[0].activeSelf && Game.UI_POPUP[2].activeSelf);
			Play.Run("key escape", "key escape");
			Assert.True(Game.UI_POPUP[8].activeSelf);
			Play.Run("key escape", "send Game_Script toinfor_data");
			Assert.True(Game.UI_POPUP[9].activeSelf && !Game.UI_POPUP[0].activeSelf);
			Play.Run("send Game_Script tox", "send Game_Script toinfor");
			Assert.True(Game.UI_POPUP[5].activeSelf);
			Assert.Equal("25", Game.Label_Infor[1].text);

			Game.NowWave = 13;
			// From wave 13, restart goes back two floors to 11.
			Play.Run("send Game_Script tox", "send Game_Script torestart");
			Assert.Equal(11, Game.NowWave);
			Play.Run("send Game_Script toreset_inven");
			Assert.True(Game.UI_POPUP[7].activeSelf);
			// Reset goes back to wave 1 and opens popup 0.
			Play.Run("send Game_Script toreset");
			Assert.Equal(1, Game.NowWave);
			Assert.True(Game.UI_POPUP[0].activeSelf);
		}
	}
}
