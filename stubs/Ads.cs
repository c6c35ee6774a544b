// Stand-ins for the AdMob and Unity Ads services and the Everyplay recorder (not rebuilt): each
// keeps what it was asked, for the host to read.
public enum AdMobAndroidAd { smartBanner }
public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static bool bannerShowing { get; private set; }
	public static bool interstitialLoaded { get; private set; }
	public static int interstitialsShown { get; private set; }

	public static void requestInterstital(string adUnitId) { interstitialLoaded = true; }
	public static void createBanner(string adUnitId, AdMobAndroidAd adType, AdMobAdPlacement placement) { bannerShowing = true; }
	public static void destroyBanner() { bannerShowing = false; }

	/// <summary>Shows the preloaded ad, if there is one.</summary>
	public static void displayInterstital()
	{
		if (interstitialLoaded) interstitialsShown++;
		interstitialLoaded = false;
	}

	internal static void Reset() { bannerShowing = interstitialLoaded = false; interstitialsShown = 0; }
}

public static class Everyplay
{
	public static bool recordingStopped { get; internal set; }
	public static void StopRecording() { recordingStopped = true; }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static int shown { get; internal set; }
		public static bool isReady() { return true; }
		public static void Show() { shown++; }
	}
}
