/*
 * Boots a game for each test, then calls DataBaseScript's formulas directly, changing the live
 * GameData between calls, because each formula reads the current levels on each call. The checks
 * compare results before and after a change, except for the number and time formats, which are
 * checked against fixed strings.
 */
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>The game's rules (DataBaseScript) as the running game holds them.</summary>
	public class RulesTests
	{
		static DataBaseScript Rules(out GameData data)
		{
			// Five seconds after boot, DataBaseScript.instance and the shared game data are in
			// place.
			Play.Boot(Play.NewPrefs(), "wait 5");
			data = Singleton<DataManager>.Instance.gameData;
			return DataBaseScript.instance;
		}

		[Fact]
		public void PricesRiseWithLevel()
		{
			DataBaseScript rules = Rules(out GameData data);
			Assert.True(rules.GetPriceUpgradeHero(11) > rules.GetPriceUpgradeHero(10));
			Assert.True(rules.Get_Price_Armor(3) > rules.Get_Price_Armor(2));
			Assert.True(rules.GetArtipactPrice(2, 4) > rules.GetArtipactPrice(2, 3));
			Assert.True(rules.GetPriceHeroArmor(0, 2) > rules.GetPriceHeroArmor(0, 1));
			Assert.True(rules.Get_Price_Hero_Plus(5) > rules.Get_Price_Hero_Plus(4));

			int powerUp = rules.Get_Price_POWERUP(1), maxUp = rules.Get_Price_MAXUP(0);
			// The price functions read these levels on each call, so raising a level changes the
			// next result with no save.
			data.UpgradeLv_PowerUp[1]++;
			data.UpgradeLv[0]++;
			Assert.True(rules.Get_Price_POWERUP(1) > powerUp);
			Assert.True(rules.Get_Price_MAXUP(0) > maxUp);
		}

		[Fact]
		public void MaximaFollowTheMaxUpLevels()
		{
			DataBaseScript rules = Rules(out GameData data);
			int[] before = { rules.Max_Potion(), rules.Max_Soulstone(), rules.Max_Raid_Ticket() };

			// Replacing UpgradeLv raises all three maximum-up levels. Max_Potion then equals entry
			// 2 of the maximum-up table for index 0.
			data.UpgradeLv = new[] { 2, 1, 1 };

			Assert.Equal(rules.Get_MAXUP_Data(0, 2), rules.Max_Potion());
			Assert.True(rules.Max_Potion() > before[0] && rules.Max_Soulstone() > before[1] && rules.Max_Raid_Ticket() > before[2]);
		}

		[Fact]
		public void PlusRankArmorArtifactsAndPowerUpsReachHeroStats()
		{
			DataBaseScript rules = Rules(out GameData data);
			int[] plain = rules.GetHeroData_JustAbility(0, 5);
			// Before any upgrade, the full stats equal the bare stats.
			Assert.Equal(plain, rules.GetHeroData(0, 5));

			data.HeroPlus[0] = 6;
			Assert.True(rules.GetHeroData(0, 5)[0] > plain[0] && rules.GetHeroData(0, 5)[2] > plain[2]);
			int[] withPlus = rules.GetHeroData(0, 5);
			data.HeroRank[0] = 2;
			Assert.True(rules.GetHeroData(0, 5)[2] > withPlus[2]);
			int[] withRank = rules.GetHeroData(0, 5);
			data.Hero_A_1[0] = 3;
			Assert.True(rules.GetHeroData(0, 5)[1] > withRank[1]);
			int[] withArmor = rules.GetHeroData(0, 5);
			data.UpgradeLv_PowerUp[1] = 2;
			Assert.True(rules.GetHeroData(0, 5)[0] > withArmor[0]);
			int[] withPowerUp = rules.GetHeroData(0, 5);
			data.ArtipactLv[2] = 2;
			// The artifact may raise any stat, so the change is summed over every entry.
			Assert.True(rules.GetHeroData(0, 5).Zip(withPowerUp, (a, b) => a - b).Sum() > 0);
			// The bare stats ignore every change above.
			Assert.Equal(plain, rules.GetHeroData_JustAbility(0, 5));
		}

		[Fact]
		public void AQuestIsReadyOnceItsCounterReachesTheNeedAndNeverPastTheMaximum()
		{
			DataBaseScript rules = Rules(out GameData data);
			// Entry 0 of quest 1's data at level 0 is the kill count needed. One less than that is
			// not ready.
			int need = rules.Quest_Data(1, 0)[0];
			Game_Script.instance.Q_KILLMONSTER = need - 1;
			Assert.False(rules.Quest_Bool(1));

			Game_Script.instance.Q_KILLMONSTER = need;
			Assert.True(rules.Quest_Bool(1));
			// The next level asks for more kills.
			Assert.True(rules.Quest_Data(1, 1)[0] > need);

			data.QuestLv[1] = rules.MAX_QUEST_LV;
			Game_Script.instance.Q_KILLMONSTER = int.MaxValue;
			// At MAX_QUEST_LV the quest is never ready, even with the counter at int.MaxValue.
			Assert.False(rules.Quest_Bool(1));
		}

		[Fact]
		public void RebirthPaysMoreKeysForTheGemAndVideoRebirthsAndMoreForDeeperStages()
		{
			DataBaseScript rules = Rules(out GameData data);
			int keys = rules.GetKey_Rebirth(100, 0);

			Assert.True(keys > 0);
			// Rebirth type 1 pays exactly twice type 0, and type 2 pays more than type 0.
			Assert.Equal(2 * keys, rules.GetKey_Rebirth(100, 1));
			Assert.True(rules.GetKey_Rebirth(100, 2) > keys);
			Assert.True(rules.GetKey_Rebirth(200, 0) > keys);
			Assert.True(rules.GetHoner_Rebirth(200) > rules.GetHoner_Rebirth(100));
		}

		[Fact]
		public void NumbersAndTimesAreFormattedForTheLabels()
		{
			DataBaseScript rules = Rules(out GameData data);

			Assert.Equal("999", rules.Get_String_Number_Gold(999));
			// 1599 gives 1.5K, so the K format cuts to one decimal rather than rounding, and
			// 2000000 shows no decimal at all.
			Assert.Equal("1.5K", rules.Get_String_Number_Gold(1599));
			Assert.Equal("2M", rules.Get_String_Number_Gold(2000000));
			Assert.Equal("01:15", rules.SecondToTime(75));
			// SecondToTime shows 3661 seconds with an unpadded hour, while SecondToTime_3 pads it
			// to two digits.
			Assert.Equal("1:01:01", rules.SecondToTime(3661));
			Assert.Equal("01:01:01", rules.SecondToTime_3(3661));
		}
	}
}
