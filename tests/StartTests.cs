using UnityEngine;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void BootMovesThroughLoadingIntoGamePlayByTheGamesOwnSceneChanges()
		{
			string output = Play.Boot(Play.NewPrefs(), "wait 0.5");
			Assert.Equal("Main", Application.loadedLevelName);
			Assert.DoesNotContain("scene Loading", output);

			output = Play.Run("wait 5", "show Label_DungeonNum");

			Assert.True(output.IndexOf("scene Loading") < output.IndexOf("scene GamePlay"));
			Assert.Equal("GamePlay", Application.loadedLevelName);
			Assert.Contains("Label_DungeonNum: Tower 1F", output);
		}

		[Fact]
		public void ASecondRunOnTheSamePrefsFileContinuesTheSavedGame()
		{
			string prefs = Play.NewPrefs();
			Play.Boot(prefs, "wait 5", "send Game_Script_UI tox_help", "wait 60");
			int wave = Game_Script.instance.NowWave;
			Assert.True(wave > 1);

			Play.Boot(prefs, "wait 5");

			Assert.Equal(wave, Singleton<DataManager>.Instance.gameData.ClearStage);
			Assert.Equal(1, PlayerPrefs.GetInt("HELP"));
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
