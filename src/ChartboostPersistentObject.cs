/*
 * Initializes Chartboost with the credentials stored in PlayerPrefs for the current appstore and
 * keeps an interstitial cached: once at Start, again after each level load and after each one
 * shown. ShowChartboostAd shows an ad two seconds after it is called, unless the purchase flag is
 * set.
 */
using UnityEngine;

public class ChartboostPersistentObject : MonoBehaviour {

// Use this for initialization
public virtual void  Start (){

		// Each store's ID and app signature come from PlayerPrefs keys prefixed with that store's
		// name; any other appstore value skips init.
		if(PlayerPrefs.GetString("appstore")== "google")
			ChartboostAndroid.init(PlayerPrefs.GetString("googlePlay_chartboostID"), PlayerPrefs.GetString("googlePlay_chartboostAppSignature"),true);
		else if(PlayerPrefs.GetString("appstore")== "amazon")
			ChartboostAndroid.init(PlayerPrefs.GetString("amazon_chartboostID"), PlayerPrefs.GetString("amazon_chartboostAppSignature"),true);
		else if(PlayerPrefs.GetString("appstore")== "slideme")
			ChartboostAndroid.init(PlayerPrefs.GetString("slideme_chartboostID"), PlayerPrefs.GetString("slideme_chartboostAppSignature"),true);
		else if(PlayerPrefs.GetString("appstore")== "opera")
			ChartboostAndroid.init(PlayerPrefs.GetString("opera_chartboostID"), PlayerPrefs.GetString("opera_chartboostAppSignature"),true);
		else if(PlayerPrefs.GetString("appstore")== "samsung")
			ChartboostAndroid.init(PlayerPrefs.GetString("samsung_chartboostID"), PlayerPrefs.GetString("samsung_chartboostAppSignature"),true);
		else if(PlayerPrefs.GetString("appstore")== "mobango")
			ChartboostAndroid.init(PlayerPrefs.GetString("mobango_chartboostID"), PlayerPrefs.GetString("mobango_chartboostAppSignature"),true);

		ChartboostAndroid.cacheInterstitial(null);
}

public virtual void  OnLevelWasLoaded ( int level  ){
		ChartboostAndroid.cacheInterstitial(null);
	
	}

public virtual void  ShowChartboostAd (){	
	// Invoke runs the named method after a 2 second delay.
	Invoke ("ShowChartboostAd_invoked", 2);
}

public virtual void  ShowChartboostAd_invoked (){	
		Debug.Log("################ ShowChartboostAd_invoked() called");
		
		//if paying player stop showing ad
		if(PlayerPrefs.GetInt("playerMadeAPurchase") == 1)
			return;
		
		
		// Caching straight after showing keeps the next interstitial ready for a later call.
		ChartboostAndroid.showInterstitial(null);
		ChartboostAndroid.cacheInterstitial(null);
}





}
