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
			Play.Boot(Play.NewPrefs(), "wait 2");
			Assert.True(Playing<BGM_MANAGER>());
			Play.Run("wait 3");
			Assert.True(Playing<InGameBgm>());
			Assert.False(Playing<BGM_MANAGER>());

			Play.Run("send Game_Script_Option BTN_BGM");
			Assert.False(Playing<InGameBgm>());
			Play.Run("send Game_Script_Option BTN_BGM");
			Assert.True(Playing<InGameBgm>());

			Play.Run("send Game_Script_Option BTN_BGM", "send Game_Script_Option BTN_LANGUAGE 0", "wait 1");
			Assert.Equal("Loading", Application.loadedLevelName);
			Assert.False(Playing<BGM_MANAGER>());
		}

		[Fact]
		public void TheBossWaveSwitchesToTheBossTrack()
		{
			Play.Boot(Play.NewPrefs(), "wait 5");
			InGameBgm bgm = InGameBgm.instance;
			Game_Script.instance.NowWave = 10;
			bgm.SetBgm();
			Assert.Equal(bgm.Bgm_Boss, bgm.GetComponent<AudioSource>().clip);
			Game_Script.instance.NowWave = 11;
			bgm.SetBgm();
			Assert.Equal(bgm.Bgm_Stage, bgm.GetComponent<AudioSource>().clip);
		}

		[Fact]
		public void AdsShowBetweenTabsAndStopOnceTheNoAdsPackIsBought()
		{
			Play.Boot(Play.NewPrefs(), "wait 5", "send Game_Script_UI tox_help", "send Game_Script_UI Select_Bot 1", "send Game_Script_UI Select_Bot 1");
			Assert.Equal(1, AdMobAndroid.InterstitialsShown);
			Play.Run("send Game_Script_Option BTN_ADSBANNER");
			Assert.Equal("smartBanner", AdMobAndroid.Banner);

			Singleton<DataManager>.Instance.gameData.INAPP[4] = 1;
			Play.Run("send Game_Script_UI Select_Bot 2", "send Game_Script_Option BTN_ADSBANNER");

			Assert.Equal(1, AdMobAndroid.InterstitialsShown);
			Assert.Equal("smartBanner", AdMobAndroid.Banner);
		}

		[Fact]
		public void TheFrameRateFollowsTheFpsOption()
		{
			Play.Boot(Play.NewPrefs(), "wait 5", "send Game_Script_Option BTN_toFPS 1");
			Assert.Equal(60, Application.targetFrameRate);
			Play.Run("send Game_Script_Option BTN_toFPS 0");
			Assert.Equal(30, Application.targetFrameRate);
		}

		[Fact]
		public void TheShopShowsTheGoldOfAFreeVideo()
		{
			Play.Boot(Play.NewPrefs(), "wait 5", "send Game_Script_UI Select_Bot 4");
			Assert.StartsWith("+" + DataBaseScript.instance.GetGold_UnityAds() + " ", Shop_Script_InGame.instance.Label_Gold_Video.text);
		}
	}
}
