using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SaveDataTests
	{
		[Fact]
		public void GoldStageAndHeroLevelsComeBackEncryptedAfterARestart()
		{
			string prefs = Play.NewPrefs();
			Play.Boot(prefs, "wait 5", "send Game_Script_UI tox_help");
			Game_Script.instance.GOLD = 500;
			Game_Script.instance.NowWave = 7;
			Play.Run("send Game_Script Upgrade_Hero 2");
			double gold = Game_Script.instance.GOLD;

			Assert.DoesNotContain("gold", File.ReadAllText(prefs));
			Play.Boot(prefs, "wait 5");

			GameData data = Singleton<DataManager>.Instance.gameData;
			Assert.Equal(gold, data.gold);
			Assert.Equal(7, data.ClearStage);
			Assert.Equal(new[] { 0, 0, 1, 0, 0 }, data.HeroLv);
			Assert.Equal(gold, Game_Script.instance.GOLD);
		}

		[Fact]
		public void ACloudSaveThenLoadBringsTheSavedStateBackThroughLoading()
		{
			Play.Boot(Play.NewPrefs(), "wait 5", "send Game_Script_UI tox_help");
			Game_Script.instance.GOLD = 1234;
			Play.Run("send Game_Script_Option tosave");
			Assert.Equal(0, Game_Script.instance.Popup_State);
			Game_Script.instance.GOLD = 1;
			Game_Script.instance.PLAYDATASAVE();

			string output = Play.Run("send Game_Script_Option toload", "wait 5");

			Assert.Contains("scene Loading", output);
			Assert.Equal(1234, Singleton<DataManager>.Instance.gameData.gold);
			Assert.Equal(1234, Game_Script.instance.GOLD);
		}

		[Fact]
		public void ALoadWithNoSnapshotSaysSoAndClosesThePopup()
		{
			string output = Play.Boot(Play.NewPrefs(), "wait 5", "send Game_Script_UI tox_help", "send Game_Script_Option toload", "show");

			Assert.Contains("Label_This: hasDataAvailable", output);
			Assert.Equal(0, Game_Script.instance.Popup_State);
			Assert.Equal("GamePlay", Application.loadedLevelName);
		}
	}
}
