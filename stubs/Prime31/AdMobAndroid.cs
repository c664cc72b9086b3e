/*
 * Stand-in for the AdMob plug-in (an ad service, not rebuilt): it keeps the banner that is up, by
 * the name of its AdMobAndroidAd type (the enum of the game's own plug-in folder), and counts the
 * interstitials shown.
 */
using System;

namespace Prime31
{
	public static class AdMobAndroid
	{
		public static string Banner { get; private set; }
		public static int InterstitialsShown { get; private set; }

		internal static void Reset()
		{
			Banner = null;
			InterstitialsShown = 0;
		}

		public static void createBanner(Enum adType) { Banner = adType.ToString(); }
		public static void destroyBanner() { Banner = null; }
		public static void displayInterstitial() { InterstitialsShown++; }
	}
}
