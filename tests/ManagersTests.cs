/*
 * Checks music and interstitial ads across whole boots. Playing finds the first component of the
 * given type and reads whether its AudioSource is playing, so each call needs such an object in
 * the scene.
 */
using Prime31;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ManagersTests
	{
		static bool Playing<T>() where T : Component
		{
			return Object.FindObjectOfType<T>().GetComponent<AudioSource>().isPlaying;
		}

		[Fact]
		public void MusicFollowsTheSoundSwitch()
		{
			// The menu music plays at 2 seconds. By 5 seconds the in-game music has taken over and
			// the menu music has stopped.
			Play.Boot(Play.NewPrefs(), "wait 2");
			Assert.True(Playing<BGM_MANAGER>());
			Play.Run("wait 3");
			Assert.True(Playing<InGameBgm>());
			Assert.False(Playing<BGM_MANAGER>());

			Play.Run("send Game_Script_Option BTN_BGM");
			Assert.False(Playing<InGameBgm>());
			Play.Run("send Game_Script_Option BTN_BGM");
			Assert.True(Playing<InGameBgm>());

			// Music is switched off before the language change, so the Loading scene it triggers
			// keeps the menu music silent too.
			Play.Run("send Game_Script_Option BTN_BGM", "send Game_Script_Option BTN_LANGUAGE 0", "wait 1");
			Assert.Equal("Loading", Application.loadedLevelName);
			Assert.False(Playing<BGM_MANAGER>());
		}

		[Fact]
		public void AdsShowBetweenTabsAndStopOnceTheNoAdsPackIsBought()
		{
			// Two Select_Bot presses show one interstitial.
			Play.Boot(Play.NewPrefs(), "wait 5", "send Game_Script_UI tox_help", "send Game_Script_UI Select_Bot 1", "send Game_Script_UI Select_Bot 1");
			Assert.Equal(1, AdMobAndroid.InterstitialsShown);

			// Setting the no-ads pack in live data stops further interstitials, so the count stays
			// at 1.
			Singleton<DataManager>.Instance.gameData.INAPP[4] = 1;
			Play.Run("send Game_Script_UI Select_Bot 2");

			Assert.Equal(1, AdMobAndroid.InterstitialsShown);
		}
	}
}
