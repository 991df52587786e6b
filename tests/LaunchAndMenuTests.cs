/*
 * Starts the game from its logo scene and checks the menu phase by reading saved preferences,
 * TextMesh texts and the lines the game prints. Time is stepped with Engine.Run and Engine.Frame,
 * and most timing checks sit just before and just after the expected moment, so a delay that
 * drifts by more than about a tenth of a second fails. Preferences persist across Engine.Reset
 * within a test, which is how a second launch is shown to see the first one's saved values.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Billing;
using UnityEngine;
using Xunit;

/// <summary>The launch, the menu and its scenery, the ads, the connection check and the objects
/// kept across scenes, through the host's scenes.</summary>
public class LaunchAndMenuTests : GameTest
{
	/// <summary>
	/// Counts matches of the exact text in all printed output so far; Escape makes the brackets in
	/// lines such as "[chartboost] showInterstitial" literal.
	/// </summary>
	int Count(string line) { return Regex.Matches(Printed, Regex.Escape(line)).Count; }

	[Fact]
	public void OnlyTheFirstLaunchAddsStartingCashAndTheMenuOpensAfterThreeSeconds()
	{
		Scenes.Register();
		Engine.LoadLevel("acc_logoScene");
		Assert.Equal("google", PlayerPrefs.GetString("appstore"));
		Assert.Equal("https://example.com/rateGameLink_googlePlay", PlayerPrefs.GetString("rateGameLink_googlePlay"));
		// No menu at 2.95 s and a menu by 3.05 s, so the menu opens at about three seconds.
		Engine.Run(2.95f);
		Assert.Null(GameObject.Find("MainMenu"));
		Engine.Run(0.1f);
		Assert.Equal("Your Total Cash\n100", Text("TotalCashText"));

		// Only the engine is reset, not the preferences, so this second launch sees
		// firstTimePlayed already set; it becomes 2 and the cash stays at 100 instead of growing
		// to 200.
		Engine.Reset();
		Launch();
		Assert.Equal(2, PlayerPrefs.GetInt("firstTimePlayed"));
		Assert.Equal("Your Total Cash\n100", Text("TotalCashText"));
	}

	[Fact]
	public void MenuButtonsOpenTheirScenesReachThePurchaseObjectAndExitAfterAnAd()
	{
		Launch();
		Tap("PlayGameButton");
		Assert.NotNull(GameObject.Find("PreGamePopUp"));
		Engine.LoadLevel("acc_mainMenuScene");
		Tap("2PlayGameButton");
		Assert.NotNull(GameObject.Find("BetScene"));
		Engine.LoadLevel("acc_mainMenuScene");
		Tap("RestorePurchasesButton");
		Tap("RemoveAdsButton");
		Assert.Contains("[billing] restore removeads", Printed);
		Assert.Contains("[billing] purchase removeads", Printed);
		// With a purchase saved, the reloaded menu offers no tappable RemoveAdsButton; the flag is
		// cleared again so that the exit below still shows an ad.
		PlayerPrefs.SetInt("playerMadeAPurchase", 1);
		Engine.LoadLevel("acc_mainMenuScene");
		Assert.False(Engine.Tap("RemoveAdsButton"));
		PlayerPrefs.SetInt("playerMadeAPurchase", 0);

		// The interstitial shows at once on exit, and the quit follows between 1.9 and 2.1 s
		// later.
		Tap("ExitGameButton");
		Assert.Equal(1, Count("[chartboost] showInterstitial"));
		Engine.Run(1.9f);
		Assert.False(Engine.Quitted);
		Engine.Run(0.2f);
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void TheBannerFitsTheDisplayAndAPlayerWhoPaidGetsNoAd()
	{
		Launch();
		Assert.Contains("[admob] init googlePlay_admobID", Printed);
		Assert.Contains("[admob] createBanner Banner BottomRight", Printed);
		Assert.Contains("[chartboost] init googlePlay_chartboostID googlePlay_chartboostAppSignature", Printed);
		Assert.Equal(2, Count("[chartboost] cacheInterstitial"));
		// The ad waits about two seconds: none has shown by 1.9 s and one has by 2.1 s.
		Get<ChartboostPersistentObject>("ChartboostPersistentObject").ShowChartboostAd();
		Engine.Run(1.9f);
		Assert.Equal(0, Count("[chartboost] showInterstitial"));
		Engine.Run(0.2f);
		Assert.Equal(1, Count("[chartboost] showInterstitial"));

		// Once the store answers as paid, tapping RemoveAdsButton stops later ads: neither the
		// exit nor a new banner request adds to the counts, which stay at 1.
		BillingService.paid = true;
		Tap("RemoveAdsButton");
		Tap("ExitGameButton");
		Get<AdmobPersistentObject>("AdmobPersistentObject").CreateAdBanner();
		Assert.Equal(1, Count("[chartboost] showInterstitial"));
		Assert.Equal(1, Count("[admob] createBanner"));

		Engine.Reset();
		PlayerPrefs.SetInt("playerMadeAPurchase", 0);
		Scenes.Register();
		// A fresh launch on the display given to SetDisplay must request the MediumRectangle
		// banner within its first frame rather than the plain Banner.
		AndroidJavaObject.SetDisplay(1600, 2560, 320);
		Engine.LoadLevel("acc_logoScene");
		Engine.Frame();
		Assert.Contains("[admob] createBanner MediumRectangle BottomRight", Printed);
	}

	[Fact]
	public void TheConnectionIsSavedFromATenthOfASecondOnEveryThreeSeconds()
	{
		// A 7 that the game itself never saves shows whether the check has run: still 7 at 0.1 s,
		// then 0 for no connection by 0.15 s.
		PlayerPrefs.SetInt("InternetConnection", 7);
		Application.internetReachability = NetworkReachability.NotReachable;
		Scenes.Register();
		Engine.LoadLevel("acc_logoScene");
		Engine.Run(0.1f);
		Assert.Equal(7, PlayerPrefs.GetInt("InternetConnection"));
		Engine.Run(0.05f);
		Assert.Equal(0, PlayerPrefs.GetInt("InternetConnection"));
		// Carrier data counts as connected, and the next save comes three seconds after the first:
		// 0 still at 3.05 s, 1 by 3.15 s.
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Engine.Run(2.9f);
		Assert.Equal(0, PlayerPrefs.GetInt("InternetConnection"));
		Engine.Run(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("InternetConnection"));
	}

	[Fact]
	public void SoundsVoicesAndTheServiceObjectsSurviveEverySceneLoad()
	{
		string[] names = { "Sounds", "Voices", "AdmobPersistentObject", "ChartboostPersistentObject", "IAPPersistentObject", "CheckInternetConnection" };
		Launch();
		// The objects are found once, and the very same instances must be found after every load;
		// a scene that created new copies would not match.
		GameObject[] kept = names.Select(GameObject.Find).ToArray();
		Assert.DoesNotContain(null, kept);
		foreach (string scene in new[] { "acc_mainGameScene", "acc_betScene", "acc_multiplayerOnline", "acc_scoreScene", "acc_mainMenuScene" })
		{
			Engine.LoadLevel(scene);
			Engine.Frame();
			Assert.Equal(kept, names.Select(GameObject.Find));
		}
		// The logo scene's own object is gone, so loads do remove objects that were not kept.
		Assert.Null(GameObject.Find("LogoScene"));
	}

	[Fact]
	public void TheMenuSceneryScrollsLoopsBlendsAndSpawns()
	{
		Launch();
		Engine.Run(1);
		BackGroundChangingScript background = Get<BackGroundChangingScript>("Background");
		// The sprite name carries the randomly chosen number, so the chosen index and the shown
		// sprite must agree.
		Assert.Equal("background" + background.randomno, background.GetComponent<SpriteRenderer>().sprite.name);
		Color shade = Get<SpriteRenderer>("BackgroundShade").material.color;
		GameObject cloud = GameObject.Find("cloud");
		GameObject grass = GameObject.Find("backGrass");
		float cloudX = cloud.transform.position.x, grassX = grass.transform.position.x;
		Engine.Run(0.1f);
		Assert.NotEqual(shade, Get<SpriteRenderer>("BackgroundShade").material.color);
		Assert.True(cloud.transform.position.x < cloudX);
		Assert.True(grass.transform.position.x > grassX);

		// Over 17 s of frames, any rise in x between two frames is taken as the background looping
		// back or the bird wrapping around.
		bool backgroundLooped = false, birdWrapped = false;
		float backgroundX = background.transform.position.x, birdX = Get<BirdsMoveScript>("Bird").transform.position.x;
		for (int frame = 0; frame < 17 * 60; frame++)
		{
			Engine.Frame();
			backgroundLooped |= background.transform.position.x > backgroundX;
			birdWrapped |= GameObject.Find("Bird").transform.position.x > birdX;
			backgroundX = background.transform.position.x;
			birdX = GameObject.Find("Bird").transform.position.x;
		}
		Assert.True(backgroundLooped);
		Assert.True(birdWrapped);
		// By the end, the back grass has been deactivated and the front grass has stopped at or
		// before x = 11.
		Assert.False(grass.activeInHierarchy);
		Assert.True(GameObject.Find("frontGrass").transform.position.x <= 11);
		Assert.True(Get<Animation>("Eyes").isPlaying);
	}
}
