/// <summary>
/// Lists five Android ad banner choices; four carry size labels in their names.
/// </summary>
public enum AdMobAndroidAd
{
	phone320x50,
	tablet300x250,
	tablet468x60,
	tablet728x90,
	smartBanner
}
