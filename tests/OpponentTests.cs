/*
 * Plays the bet screen and the online round through taps and timed frames; the opponent's number
 * and score come from the game itself, so expected cash is worked out from the final scores.
 * RunUntil gives each phase a deadline in seconds at 60 frames a second, so a phase that runs long
 * fails instead of hanging the test.
 */
using UnityEngine;
using Xunit;

/// <summary>The bet screen and the round against the opponent.</summary>
public class OpponentTests : GameTest
{
	[Fact]
	public void ABetWithinTheCashOpensTheRoundAndOneOverItIsRefused()
	{
		Launch();
		Tap("2PlayGameButton");
		Assert.Equal("Your Total Cash\n100", Text("TotalCashText"));
		// 1000 is more than the 100 starting cash, so NoMoney shows for under a second and no bet
		// is saved.
		Tap("1000");
		Assert.NotNull(GameObject.Find("NoMoney"));
		Engine.Run(1);
		Assert.Null(GameObject.Find("NoMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("betAmount"));
		Tap("100");
		// One frame passes before the saved bet and its text are read.
		Engine.Frame();
		Assert.Equal(100, PlayerPrefs.GetInt("betAmount"));
		Assert.Equal("Bet Amount\n100", Text("BetAmountText"));
	}

	[Fact]
	public void OfflineBackAndTheMenuButtonLeaveTheBetScreenForTheMenu()
	{
		Launch();
		Tap("2PlayGameButton");
		// Back on the bet screen returns to the menu, which the next tap on the menu's button
		// proves.
		Engine.Press(KeyCode.Escape);
		Tap("2PlayGameButton");
		Tap("MainMenuButton");
		Tap("2PlayGameButton");
		// Offline, a bet is refused with NoInternet, nothing is saved, and the game is back at the
		// menu within 1.5 s.
		Application.internetReachability = NetworkReachability.NotReachable;
		Tap("10");
		Assert.NotNull(GameObject.Find("NoInternet"));
		Assert.Equal(0, PlayerPrefs.GetInt("betAmount"));
		Engine.Run(1.5f);
		Assert.NotNull(GameObject.Find("MainMenu"));
	}

	[Fact]
	public void ARoundAgainstTheOpponentPaysOutByTheFinalScores()
	{
		Launch();
		PlayerPrefs.SetInt("totalCash", 1000);
		Tap("2PlayGameButton");
		Tap("100");
		Engine.Frame();
		Assert.Equal("Player 1 \n Tap Here", Text("Player1Text"));
		Tap("PreGamePopUp");
		Engine.Frame();
		Assert.Equal("Finding A Match", Text("FindingAMatch"));
		// The phases must come in turn: a match within about 4 s, Ready within 1 s, then a
		// countdown from 3 that ends with an empty timer.
		RunUntil(() => Text("FindingAMatch").StartsWith("Connected to Player no\n"), 4.1f);
		int opponent = PlayerPrefs.GetInt("Player2No");
		// Opponent numbers fall between 1002 and 9997.
		Assert.InRange(opponent, 1002, 9997);
		RunUntil(() => GameObject.Find("Timer") != null, 1.1f);
		Assert.Equal("Ready", Text("Timer"));
		RunUntil(() => Text("Timer") == "3", 1.1f);
		RunUntil(() => Text("Timer") == "", 3.1f);
		PlayerHandScript_Multiplayer hand = Get<PlayerHandScript_Multiplayer>("PlayerHand");
		RunUntil(() => hand.gameStarted, 9.1f);
		// Two right taps in a row score 1 and then 2 for the combo, which is why player1Score must
		// be 3 below.
		Tap(hand.lastAnswer.ToString());
		Tap(hand.lastAnswer.ToString());
		MainGame_Multiplayer game = Get<MainGame_Multiplayer>("MainGame_Multiplayer");
		RunUntil(() => GameObject.Find("YourScore") != null, 31.1f);
		Engine.Run(3);

		// With a 100 bet, a win adds 200, a loss takes 100 and a draw nothing, so the total is
		// 1200, 900 or 1000 from 1000.
		int change = game.player1Score > game.player2Score ? 200 : game.player1Score < game.player2Score ? -100 : 0;
		Assert.Equal(3, game.player1Score);
		Assert.Equal(1000 + change, PlayerPrefs.GetInt("totalCash"));
		Assert.Equal(opponent + " Score\n" + game.player2Score, Text("Player2ScoreText"));
		Assert.Equal("cash\n" + game.player2Score, Text("CashText2"));
		Assert.Equal("Your Total Cash\n" + (1000 + change), Text("TotalCashText"));
		Tap("YourScore");
		Engine.Run(2.5f);
		Tap("MoreGamesButton");
		Tap("galaxyClash2Promo");
		Assert.Contains("[url] https://example.com/moreGamesPage_googlePlay", Printed);
		Assert.Contains("[url] market://details?id=com.example.planegame.client", Printed);
		Tap("PlayAgainButton");
		Assert.NotNull(GameObject.Find("BetScene"));
	}

	[Fact]
	public void AWinPaysTwiceTheBetALossTakesItAndADrawChangesNothing()
	{
		Launch();
		PlayerPrefs.SetInt("betAmount", 50);
		PlayerPrefs.SetInt("totalCash", 500);
		PlayerPrefs.SetInt("Player2No", 1234);
		Engine.LoadLevel("acc_multiplayerOnline");
		MainGame_Multiplayer game = GameObject.Find("MainGame_Multiplayer").GetComponent<MainGame_Multiplayer>();
		// The cases run on the same total: 5 to 3 turns 500 into 600 (twice the 50 bet), 3 to 5
		// takes 50 for 550, and 4 to 4 leaves 550.
		foreach (object[] result in new[] { new object[] { 5, 3, 600, "You Win\nCongrats" }, new object[] { 3, 5, 550, "player 1234\n wins" }, new object[] { 4, 4, 550, "Its A Draw" } })
		{
			game.player1Score = (int)result[0];
			game.player2Score = (int)result[1];
			game.GameOver();
			Assert.Equal((int)result[2], PlayerPrefs.GetInt("totalCash"));
			Assert.Equal((string)result[3], game.whoWinsText.text);
		}
	}

	[Fact]
	public void LosingTheConnectionMidRoundReturnsToTheMenu()
	{
		Launch();
		Tap("2PlayGameButton");
		Tap("10");
		Tap("PreGamePopUp");
		PlayerHandScript_Multiplayer hand = Get<PlayerHandScript_Multiplayer>("PlayerHand");
		RunUntil(() => hand.gameStarted, 20);
		// Losing the connection mid-round shows InternetConnLost within 1.1 s and returns to the
		// menu within 2 s more.
		Application.internetReachability = NetworkReachability.NotReachable;
		Engine.Run(1.1f);
		Assert.NotNull(GameObject.Find("InternetConnLost"));
		Engine.Run(2);
		Assert.NotNull(GameObject.Find("MainMenu"));
	}
}
