/*
 * Reads the Android display metrics of the current activity through the Java bridge, shows them on
 * a debug TextMesh, converts the screen size to inches and then requests an AdMob banner. Start
 * must run first, since CreateAdBanner picks the banner size from the heightInches that Start
 * computes, and players with the purchase flag set get no banner at all.
 */
using UnityEngine;

public class AdmobPersistentObject : MonoBehaviour {

public TextMesh debugText;
public float widthInches;
public float heightInches;

// Use this for initialization
public virtual void  Start (){

		// The calls below walk from UnityPlayer.currentActivity to its WindowManager and default
		// Display, whose getMetrics fills the dm object in place.
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

		AndroidJavaClass DisplayMetricsObj = new AndroidJavaClass("android.util.DisplayMetrics");
		AndroidJavaObject dm = new AndroidJavaObject("android.util.DisplayMetrics");

		AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject wm = activity.Call<AndroidJavaObject>("getWindowManager");

		AndroidJavaObject d = wm.Call<AndroidJavaObject>("getDefaultDisplay");
		d.Call("getMetrics", dm);
		float density = dm.Get<float>("density");
		int densityDPI = dm.Get<int>("densityDpi");
		int heightPixels = dm.Get<int>("heightPixels");
		int widthPixels = dm.Get<int>("widthPixels");
		float scaledDensity = dm.Get<float>("scaledDensity");
		float xdpi = dm.Get<float>("xdpi");
		float ydpi = dm.Get<float>("ydpi");

debugText.text = "android.util.DisplayMetrics" + "\nDensity: " + density +"\nDensityDPI: "+ densityDPI + "\nHeightPixels: "+ heightPixels +"\nWidthPixels: " + widthPixels + "\nScaledDensity: " + scaledDensity + "\nXDPI: " + xdpi + "\nYDPI: " + ydpi + "\n.";

		// Physical size is pixels divided by pixels per inch on each axis, e.g. 1080 px wide at an
		// xdpi of 420 gives about 2.57 inches.
		widthInches = widthPixels / xdpi;
		heightInches = heightPixels / ydpi;

debugText.text += "widthInches: " + widthInches + "\nheightInches: " + heightInches;


	CreateAdBanner();

}

public virtual void  CreateAdBanner (){
		Debug.Log("################ admob CreateAdBanner() called");

		//if paying player stop showing ad
		if(PlayerPrefs.GetInt("playerMadeAPurchase") == 1)
			return;

		//sets the admob ID for each different store
		if(PlayerPrefs.GetString("appstore")== "google")
			AdMobAndroid.init(PlayerPrefs.GetString("googlePlay_admobID"));
		else if(PlayerPrefs.GetString("appstore")== "amazon")
			AdMobAndroid.init(PlayerPrefs.GetString("amazon_admobID"));
		else if(PlayerPrefs.GetString("appstore")== "slideme")
			AdMobAndroid.init(PlayerPrefs.GetString("slideme_admobID"));
		else if(PlayerPrefs.GetString("appstore")== "opera")
			AdMobAndroid.init(PlayerPrefs.GetString("opera_admobID"));
		else if(PlayerPrefs.GetString("appstore")== "samsung")
			AdMobAndroid.init(PlayerPrefs.GetString("samsung_admobID"));
		else if(PlayerPrefs.GetString("appstore")== "mobango")
			AdMobAndroid.init(PlayerPrefs.GetString("mobango_admobID"));
		
		// Screens under 5 inches tall get the standard banner and larger ones the medium
		// rectangle; with no matching appstore value, no init call is made before this.
		if(heightInches<5)
			AdMobAndroid.createBanner(AdMobAndroidAd.Banner , AdMobAdPlacement.BottomRight);
		else
			AdMobAndroid.createBanner(AdMobAndroidAd.MediumRectangle , AdMobAdPlacement.BottomRight);
	}

}
