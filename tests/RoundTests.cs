/*
 * Plays single-player rounds through the game's own scenes, covering scoring, combos, banking the
 * cash, best score, pause and the score screen's buttons. StartRound launches, opens the round and
 * taps its pop-up, and Answer taps the right or a wrong number by reading the hand's lastAnswer.
 * Timings are checked on either side of each expected moment with Engine.Run.
 */
using UnityEngine;
using Xunit;

/// <summary>The single round and its coins, through the host's scenes.</summary>
public class RoundTests : GameTest
{
	static PlayerHandScript StartRound()
	{
		Launch();
		Tap("PlayGameButton");
		Tap("PreGamePopUp");
		return Get<PlayerHandScript>("PlayerHand");
	}

	static void Answer(PlayerHandScript hand, bool right)
	{
		// For answers 1 to 5, lastAnswer % 5 + 1 always differs from the answer: 4 gives 5, and 5
		// gives 1.
		Tap((right ? hand.lastAnswer : hand.lastAnswer % 5 + 1).ToString());
	}

	[Fact]
	public void ARoundScoresRightAndWrongTapsAndBanksItsCashAtTheEnd()
	{
		PlayerPrefs.SetInt("bestScore", 2);
		PlayerHandScript hand = StartRound();
		Engine.Frame();
		Assert.Equal("hand0", hand.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("This is a very simple game", Text("HandText"));
		Assert.Contains("[sound] thisIsAVerySimpleGame", Printed);
		// The intro takes about nine seconds: number taps are refused at 8.9 s, and by 9.1 s the
		// first question is up with answer 5 and the timer at 29.
		Engine.Run(8.9f);
		Assert.False(Engine.Tap("1"));
		Engine.Run(0.2f);
		Assert.Contains("[sound] andThisIs4", Printed);
		Assert.Equal(5, hand.lastAnswer);
		Assert.Equal("Timer\n29", Text("TimerText"));

		// Right taps score +1 and then +2 with combo x2 for 3; a wrong one costs 1 and resets the
		// combo for 2; one more right gives cash 3.
		Answer(hand, true);
		Assert.Equal("+1", Text("MultipliedScore_TextMesh"));
		Engine.Run(0.6f);
		Answer(hand, true);
		Assert.Equal("+2", Text("MultipliedScore_TextMesh"));
		Assert.Equal("Combo\nx2", Text("ComboText"));
		Answer(hand, false);
		Assert.Equal("Wrong", Text("HandText"));
		Assert.Equal("-1", Text("-1Score_TextMesh "));
		Assert.Equal("Combo\nx0", Text("ComboText"));
		Answer(hand, true);
		Assert.Equal("Cash\n3", Text("CashText"));

		// The round ends between 29.0 and 30.0 s after the first question, with times-up and no
		// more number taps.
		Engine.Run(28.4f);
		Assert.DoesNotContain("[sound] timesUp", Printed);
		Engine.Run(1);
		Assert.Contains("[sound] timesUp", Printed);
		// The 3 earned is banked, 100 + 3 = 103, and it beats the saved best of 2.
		Assert.Equal(103, PlayerPrefs.GetInt("totalCash"));
		Assert.Equal(3, PlayerPrefs.GetInt("bestScore"));
		Assert.Equal("Cash \n3", Text("YourScoreText"));
		Assert.Equal("Total Cash\n103", Text("TotalCashText"));
		Assert.False(Engine.Tap("1"));
		Tap("YourScore");
		Engine.Run(2.5f);
		Assert.Null(GameObject.Find("YourScore"));
		Assert.NotNull(GameObject.Find("PlayAgainButton"));
		Assert.Contains("[chartboost] showInterstitial", Printed);
		// No rate button after this round; with numberOfTimesPlayed at 14, the test below finds
		// one.
		Assert.Null(GameObject.Find("RateGameButton"));
	}

	[Fact]
	public void AScoreBelowZeroBanksNothingAndALowerScoreKeepsTheBest()
	{
		PlayerPrefs.SetInt("bestScore", 2);
		PlayerHandScript hand = StartRound();
		Engine.Run(9.2f);
		// Two wrong answers leave the score at -2, which banks nothing and shows as 0; the best of
		// 2 stays.
		Answer(hand, false);
		Answer(hand, false);
		Engine.Run(31);
		Assert.Equal(100, PlayerPrefs.GetInt("totalCash"));
		Assert.Equal(2, PlayerPrefs.GetInt("bestScore"));
		Assert.Equal("Cash \n0", Text("YourScoreText"));
	}

	[Fact]
	public void PauseFreezesTheTimerAndBackPausesOnlyDuringTheRound()
	{
		Launch();
		Tap("PlayGameButton");
		// Back does nothing before the round, pauses during it and freezes the timer, and does
		// nothing again once the round is over.
		Engine.Press(KeyCode.Escape);
		Assert.Equal(1f, Time.timeScale);
		Tap("PreGamePopUp");
		Engine.Run(9.2f);
		Engine.Press(KeyCode.Escape);
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(GameObject.Find("PausePopUp"));
		string timer = Text("TimerText");
		Engine.Run(3);
		Assert.Equal(timer, Text("TimerText"));
		Tap("ResumeButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("PausePopUp"));
		Engine.Run(1.1f);
		Assert.NotEqual(timer, Text("TimerText"));
		Tap("PauseButton");
		Assert.Equal(0f, Time.timeScale);
		Engine.Press(KeyCode.Escape);
		Assert.Equal(1f, Time.timeScale);
		// After the round's time is up, Back no longer pauses.
		Engine.Run(30);
		Engine.Press(KeyCode.Escape);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("PausePopUp"));
	}

	[Fact]
	public void RoundButtonsLoadTheirScenesAndOpenTheLinksOfTheSavedStore()
	{
		PlayerPrefs.SetInt("numberOfTimesPlayed", 14);
		StartRound();
		Engine.Run(40);
		Tap("YourScore");
		Engine.Run(2.5f);
		Tap("MoreGamesButton");
		Tap("RateGameButton");
		Tap("galaxyClash2Promo");
		Assert.Contains("[url] https://example.com/moreGamesPage_googlePlay", Printed);
		Assert.Contains("[url] https://example.com/rateGameLink_googlePlay", Printed);
		Assert.Contains("[url] market://details?id=", Printed);
		// The saved store picks the links: amazon opens an amzn link, and nokia opens none at all.
		PlayerPrefs.SetString("appstore", "amazon");
		Tap("galaxyClash2Promo");
		Assert.Contains("[url] amzn://apps/android?p=", Printed);
		PlayerPrefs.SetString("appstore", "nokia");
		string before = Printed;
		Tap("MoreGamesButton");
		Tap("RateGameButton");
		Tap("galaxyClash2Promo");
		Assert.DoesNotContain("[url]", Printed.Substring(before.Length));

		Tap("PlayAgainButton");
		Tap("PreGamePopUp");
		Engine.Run(0.1f);
		Tap("PauseButton");
		Tap("RestartButton");
		Tap("PreGamePopUp");
		Engine.Run(0.1f);
		Tap("PauseButton");
		Tap("MainMenuButton");
		Assert.NotNull(GameObject.Find("MainMenu"));
	}

	[Fact]
	public void ACoinTouchedByThePlayerPlaysItsSoundSparklesAndCountsOnce()
	{
		StartRound();
		Engine.Frame();
		GameObject player = Body("PlayerBody", "Player");
		CoinScript coin = Body("Coin").AddComponent<CoinScript>();
		coin.gameObject.AddComponent<SpriteRenderer>();
		// Engine.Prefab registers the Sparkle object as the coin's particle template, so a Sparkle
		// object appears on pickup.
		coin.particles_coin = Engine.Prefab(new GameObject("Sparkle"));
		Engine.Frame();
		Engine.Contact(coin.gameObject, player, "OnTriggerEnter2D");
		// The second touch must not count again: goldCoins stays at 1.
		Engine.Contact(coin.gameObject, player, "OnTriggerEnter2D");
		Assert.Contains("[sound] coinpickup", Printed);
		Assert.NotNull(GameObject.Find("Sparkle"));
		Assert.Equal(1, PlayerPrefs.GetInt("goldCoins"));
		Assert.Equal("Coins\n1", Text("CoinsText"));
		Assert.False(coin.renderer.enabled);
		Engine.Run(1);
		// From x = 0, about -4 after one second means 4 units a second to the left; the coin is
		// gone within six seconds.
		Assert.InRange(coin.transform.position.x, -4.1f, -3.9f);
		Engine.Run(5);
		Assert.Null(GameObject.Find("Coin"));
	}
}
