/*
 * The AdMob ads of the fight screen: an interstitial between tabs and the banner, remade in the
 * type chosen by "ADS_BANNER". Neither shows once the no-ads pack (INAPP[4]) is bought.
 */
using UnityEngine;
using Prime31;

public class FullAD_Ingame : MonoBehaviour
{
	public static FullAD_Ingame instance;

	public AdMobAndroidAd[] BannerType = { AdMobAndroidAd.phone320x50, AdMobAndroidAd.smartBanner };

	void Awake()
	{
		instance = this;
	}

	public void ShowAds()
	{
		if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
			AdMobAndroid.displayInterstitial();
	}

	public void BannerMake_Destory()
	{
		if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
		{
			AdMobAndroid.destroyBanner();
			AdMobAndroid.createBanner(BannerType[PlayerPrefs.GetInt("ADS_BANNER")]);
		}
	}
}
