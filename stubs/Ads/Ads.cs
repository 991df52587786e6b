// Stand-in for the AdMob and Chartboost Android plug-ins: each call prints what the ad network
// was asked, and no ad is shown.
using System;

public enum AdMobAndroidAd { Banner, MediumRectangle }

public enum AdMobAdPlacement { BottomRight }

public static class AdMobAndroid
{
	public static void init(string publisherId) { Console.WriteLine("[admob] init " + publisherId); }

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Console.WriteLine("[admob] createBanner " + type + " " + placement);
	}
}

public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
	{
		Console.WriteLine("[chartboost] init " + appId + " " + appSignature);
	}

	public static void cacheInterstitial(string location) { Console.WriteLine("[chartboost] cacheInterstitial"); }

	public static void showInterstitial(string location) { Console.WriteLine("[chartboost] showInterstitial"); }
}
