/*
 * Saves to the cloud, overwrites the local save with a lower gold value, then loads and checks
 * that the cloud value comes back through the Loading scene.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SaveDataTests
	{
		[Fact]
		public void ACloudSaveThenLoadBringsTheSavedStateBackThroughLoading()
		{
			Play.Boot(Play.NewPrefs(), "wait 5", "send Game_Script_UI tox_help");
			Game_Script.instance.GOLD = 1234;
			Play.Run("send Game_Script_Option tosave");
			Assert.Equal(0, Game_Script.instance.Popup_State);
			Game_Script.instance.GOLD = 1;
			// Gold 1 is written locally after the cloud save, so ending at 1234 proves the value
			// came from the cloud snapshot and not from the local save.
			Game_Script.instance.PLAYDATASAVE();

			string output = Play.Run("send Game_Script_Option toload", "wait 5");

			Assert.Contains("scene Loading", output);
			Assert.Equal(1234, Singleton<DataManager>.Instance.gameData.gold);
			Assert.Equal(1234, Game_Script.instance.GOLD);
		}
	}
}
