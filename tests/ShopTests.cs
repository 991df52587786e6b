/*
 * Drives the score-multiplier shop scene through one test by seeding coins in PlayerPrefs, tapping
 * buttons, and checking the shown texts, saved prefs and billing log lines.
 */
using UnityEngine;
using Xunit;

/// <summary>The score-multiplier shop, loaded as the engine's editor would.</summary>
public class ShopTests : GameTest
{
	[Fact]
	public void AnUpgradeIsRefusedForTooFewCoinsAndBoughtWithEnough()
	{
		Launch();
		PlayerPrefs.SetInt("goldCoins", 29);
		Engine.LoadLevel("acc_scoreScene");
		Engine.Frame();
		Assert.Equal("Coins\n29", Text("CoinsText"));
		Assert.Equal("Your\nScore Multiplier\n0", Text("MultiplierText"));
		// With 29 coins against a 30-coin price, the yes tap below is refused and the grade stays
		// 0.
		Assert.Equal("Next Upgrade For\n30 Coins", Text("NextUpgradeText"));
		Assert.Equal("Get a higher score by increasing\nyour score multiplier grade", Text("Tip"));
		Tap("UpgradeScoreMultiplierButton");
		Tap("yes");
		Assert.NotNull(GameObject.Find("NotEnoughCoins"));
		// The refusal notice is gone after 1.5 seconds of engine time.
		Engine.Run(1.5f);
		Assert.Null(GameObject.Find("NotEnoughCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("scoreMultiplierGrade"));

		PlayerPrefs.SetInt("goldCoins", 40);
		// A second of engine time runs before the new coin count is checked.
		Engine.Run(1);
		Assert.Equal("Coins\n40", Text("CoinsText"));
		Tap("UpgradeScoreMultiplierButton");
		Tap("no");
		Assert.Equal(40, PlayerPrefs.GetInt("goldCoins"));
		Tap("UpgradeScoreMultiplierButton");
		// Grade 1 costs 30, so 40 leaves 10, and the next price shows 35.
		Tap("yes");
		Assert.Equal(1, PlayerPrefs.GetInt("scoreMultiplierGrade"));
		Assert.Equal(10, PlayerPrefs.GetInt("goldCoins"));
		Assert.Equal("Next Upgrade For \n35 Coins", Text("NextUpgradeText"));
		Assert.Equal("Your\nScore Multiplier\n1", Text("MultiplierText"));

		// These pack buttons are checked only through their billing log lines, not coin totals.
		Tap("500Coins");
		Tap("1500Coins");
		Tap("3000Coins");
		Assert.Contains("[billing] purchase 500coinsjumpybit", Printed);
		Assert.Contains("[billing] purchase 1500coinsjumpybit", Printed);
		Assert.Contains("[billing] purchase 3000coinsjumpybit", Printed);
		Tap("PlayAgainButton");
		Assert.NotNull(GameObject.Find("PreGamePopUp"));
		// Reloading returns from the popup to the shop scene before the menu button is tested.
		Engine.LoadLevel("acc_scoreScene");
		Tap("MainMenuButton");
		Assert.NotNull(GameObject.Find("MainMenu"));
	}
}
