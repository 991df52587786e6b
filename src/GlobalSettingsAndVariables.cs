/*
 * Holds per-store advertising IDs, store page links and a rating threshold as inspector fields,
 * and on Awake copies each one into PlayerPrefs under a key spelled exactly like its field. Other
 * scripts read these values back by key rather than by reference: MainGame looks up the stored
 * appstore name, then picks the matching moreGamesPage_ or rateGameLink_ entry. Every Awake
 * rewrites all keys unconditionally, so the inspector values of the most recently loaded instance
 * replace anything stored earlier.
 */
using UnityEngine;
using System;


[System.Serializable()]
public class GlobalSettingsAndVariables : MonoBehaviour
{
	/// <summary>
	/// The selected target store. Its enum member name is what gets stored and string-compared
	/// later, so renaming a member changes which branches in MainGame match.
	/// </summary>
	public AppStores appstore;
	/// <summary>
	/// Ad network IDs, one per store. Each key must stay spelled like its field because readers
	/// look it up by that literal string.
	/// </summary>
	public System.String googlePlay_admobID;
	public System.String amazon_admobID;
	public System.String ios_admobID;
	public System.String slideme_admobID;
	public System.String opera_admobID;
	public System.String samsung_admobID;
	public System.String mobango_admobID;
	/// <summary>
	/// Only the amazon store has an amazonAdsID entry.
	/// </summary>
	public System.String amazon_amazonAdsID;
	/// <summary>
	/// ID and app signature come in pairs per store and are stored under separate keys.
	/// </summary>
	public System.String googlePlay_chartboostID;
	public System.String googlePlay_chartboostAppSignature;
	public System.String amazon_chartboostID;
	public System.String amazon_chartboostAppSignature;
	public System.String ios_chartboostID;
	public System.String ios_chartboostAppSignature;
	public System.String slideme_chartboostID;
	public System.String slideme_chartboostAppSignature;
	public System.String opera_chartboostID;
	public System.String opera_chartboostAppSignature;
	public System.String samsung_chartboostID;
	public System.String samsung_chartboostAppSignature;
	public System.String mobango_chartboostID;
	public System.String mobango_chartboostAppSignature;
	/// <summary>
	/// Store pages opened by the More Games button. MainGame picks one by matching the stored
	/// appstore name against the suffix.
	/// </summary>
	public System.String moreGamesPage_googlePlay = System.String.Empty;
	public System.String moreGamesPage_amazon = System.String.Empty;
	public System.String moreGamesPage_ios = System.String.Empty;
	public System.String moreGamesPage_slideme = System.String.Empty;
	public System.String moreGamesPage_opera = System.String.Empty;
	public System.String moreGamesPage_samsung = System.String.Empty;
	public System.String moreGamesPage_mobango = System.String.Empty;
	/// <summary>
	/// Links opened by the rate button, chosen the same way as the more-games pages.
	/// </summary>
	public System.String rateGameLink_googlePlay = System.String.Empty;
	public System.String rateGameLink_amazon = System.String.Empty;
	public System.String rateGameLink_ios = System.String.Empty;
	public System.String rateGameLink_slideme = System.String.Empty;
	public System.String rateGameLink_opera = System.String.Empty;
	public System.String rateGameLink_samsung = System.String.Empty;
	public System.String rateGameLink_mobango = System.String.Empty;
	/// <summary>
	/// The number of plays MainGame counts before showing its rate button. With the default 15, the
	/// button appears from the fifteenth load of the game scene on.
	/// </summary>
	public System.Int32 numberOfTimesNeededToPlayForRateGameToAppear = 15;
	/// <summary>
	/// Unity runs Awake on a scene's objects before any Start in that scene, so scripts there that
	/// read these keys in Start already see the new values.
	/// </summary>
	public virtual void Awake()
	{
		// The stored string is the enum member's name; for example, a member named google becomes
		// "google", which is what MainGame compares against.
		PlayerPrefs.SetString("appstore", (appstore).ToString());
		Debug.Log(PlayerPrefs.GetString("appstore"));
		PlayerPrefs.SetString("googlePlay_admobID", googlePlay_admobID);
		PlayerPrefs.SetString("amazon_admobID", amazon_admobID);
		PlayerPrefs.SetString("ios_admobID", ios_admobID);
		PlayerPrefs.SetString("slideme_admobID", slideme_admobID);
		PlayerPrefs.SetString("opera_admobID", opera_admobID);
		PlayerPrefs.SetString("samsung_admobID", samsung_admobID);
		PlayerPrefs.SetString("mobango_admobID", mobango_admobID);
		PlayerPrefs.SetString("googlePlay_chartboostID", googlePlay_chartboostID);
		PlayerPrefs.SetString("googlePlay_chartboostAppSignature", googlePlay_chartboostAppSignature);
		PlayerPrefs.SetString("amazon_chartboostID", amazon_chartboostID);
		PlayerPrefs.SetString("amazon_chartboostAppSignature", amazon_chartboostAppSignature);
		PlayerPrefs.SetString("ios_chartboostID", ios_chartboostID);
		PlayerPrefs.SetString("ios_chartboostAppSignature", ios_chartboostAppSignature);
		PlayerPrefs.SetString("slideme_chartboostID", slideme_chartboostID);
		PlayerPrefs.SetString("slideme_chartboostAppSignature", slideme_chartboostAppSignature);
		PlayerPrefs.SetString("opera_chartboostID", opera_chartboostID);
		PlayerPrefs.SetString("opera_chartboostAppSignature", opera_chartboostAppSignature);
		PlayerPrefs.SetString("samsung_chartboostID", samsung_chartboostID);
		PlayerPrefs.SetString("samsung_chartboostAppSignature", samsung_chartboostAppSignature);
		PlayerPrefs.SetString("mobango_chartboostID", mobango_chartboostID);
		PlayerPrefs.SetString("mobango_chartboostAppSignature", mobango_chartboostAppSignature);
		PlayerPrefs.SetString("amazon_amazonAdsID", amazon_amazonAdsID);
		PlayerPrefs.SetString("moreGamesPage_googlePlay", moreGamesPage_googlePlay);
		PlayerPrefs.SetString("moreGamesPage_amazon", moreGamesPage_amazon);
		PlayerPrefs.SetString("moreGamesPage_ios", moreGamesPage_ios);
		PlayerPrefs.SetString("moreGamesPage_slideme", moreGamesPage_slideme);
		PlayerPrefs.SetString("moreGamesPage_opera", moreGamesPage_opera);
		PlayerPrefs.SetString("moreGamesPage_samsung", moreGamesPage_samsung);
		PlayerPrefs.SetString("moreGamesPage_mobango", moreGamesPage_mobango);
		PlayerPrefs.SetString("rateGameLink_googlePlay", rateGameLink_googlePlay);
		PlayerPrefs.SetString("rateGameLink_amazon", rateGameLink_amazon);
		PlayerPrefs.SetString("rateGameLink_ios", rateGameLink_ios);
		PlayerPrefs.SetString("rateGameLink_slideme", rateGameLink_slideme);
		PlayerPrefs.SetString("rateGameLink_opera", rateGameLink_opera);
		PlayerPrefs.SetString("rateGameLink_samsung", rateGameLink_samsung);
		PlayerPrefs.SetString("rateGameLink_mobango", rateGameLink_mobango);
		// Stored with SetInt so MainGame can compare it numerically against numberOfTimesPlayed.
		PlayerPrefs.SetInt("numberOfTimesNeededToPlayForRateGameToAppear", numberOfTimesNeededToPlayForRateGameToAppear);
	}
}
