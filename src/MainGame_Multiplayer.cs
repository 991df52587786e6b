/*
 * Runs one timed two-player betting round. Awake reads the stored bet, shows the pre-game popup
 * and finds the sound, voice and two hand components by object name. The first call to GameStarted
 * shows the button groups and starts UpdateTime, which counts givenTimeInGame down once per second
 * by rescheduling itself with Invoke and checks connectivity on each tick. When the count reaches
 * zero, UpdateTime stops the second hand, copies both scores and calls GameOver, which settles the
 * bet into the stored "totalCash" and fills in the result texts. Update sends taps on named 2D
 * colliders to scene loads, store pages, purchase and ad messages, and the YourScore tap that
 * shows the post-game popup after a delay.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainGame_Multiplayer : MonoBehaviour
{
	/// <summary>
	/// Cash shown in the HUD, copied from the first hand's score by UpdateScoreInGame; Update
	/// resets any negative value to zero each frame.
	/// </summary>
	public int scoreInGame;

	/// <summary>
	/// Seconds left in the round. With 30, the first call from GameStarted shows 29, the 30th call
	/// (29 s later) shows 0, and the 31st call, at 30 s, ends the round.
	/// </summary>
	public int givenTimeInGame = 30;

	public TextMesh scoreInGame3DText;

	public TextMesh coinsInGame3DText;

	/// <summary>
	/// Both round scores are set by UpdateTime just before GameOver compares them.
	/// </summary>
	public int player2Score;

	public int player1Score;

	public TextMesh timer3DText;

	public int randomPlayerNo;

	public GameObject PostGamePopUp;

	public GameObject PreGamePopUp;

	public GameObject YourScorePopUp;

	public GameObject buttons;

	public GameObject buttons2;

	public GameObject internetConnLost;

	/// <summary>
	/// Guard that lets only the first GameStarted call start the countdown.
	/// </summary>
	public bool gameStarted;

	public TextMesh totalCashText1;

	public GameObject rateGameButton;

	public PlayerHandScript_Multiplayer playerHandScript;

	public PlayerHandScript_Player2 playerHandScript_Player2;

	/// <summary>
	/// The stake. A win adds twice this amount to totalCash and a loss subtracts it once.
	/// </summary>
	public int betAmount;

	public TextMesh betAmountText;

	public Sounds sounds;

	public Voices voices;

	public TextMesh whoWinsText;

	public TextMesh player1ScoreText;

	public TextMesh player2ScoreText;

	public TextMesh cashGainedOrLost;

	public TextMesh totalCashText;

	private bool tappedForFirstTime;

	private bool timerStarted;

	/// <summary>
	/// Once true, UpdateTime stops rescheduling itself.
	/// </summary>
	private bool gameOver;

	public virtual void Awake()
	{
		// The stake is chosen on another scene and passed through PlayerPrefs; a missing key reads
		// as 0.
		betAmount = PlayerPrefs.GetInt("betAmount");
		// Restored to normal speed, because the WaitForSeconds and Invoke delays in this class
		// scale with timeScale.
		Time.timeScale = 1f;
		PreGamePopUp.SetActive(true);
		PostGamePopUp.SetActive(false);
		YourScorePopUp.SetActive(false);
		buttons.SetActive(false);
		buttons2.SetActive(false);
		// These lookups need objects with these exact names in the scene; if Find returns null,
		// the GetComponent call throws.
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		voices = (Voices)GameObject.Find("Voices").GetComponent(typeof(Voices));
		playerHandScript = (PlayerHandScript_Multiplayer)GameObject.Find("PlayerHand").GetComponent(typeof(PlayerHandScript_Multiplayer));
		playerHandScript_Player2 = (PlayerHandScript_Player2)GameObject.Find("PlayerHand2").GetComponent(typeof(PlayerHandScript_Player2));
	}

	public virtual void Start()
	{
		// If the device is offline, CheckInternet returns to the main menu after 2 s.
		StartCoroutine(CheckInternet());
		scoreInGame3DText.text = "Cash\n" + scoreInGame.ToString();
		totalCashText.text = "Total Cash\n" + PlayerPrefs.GetInt("totalCash").ToString();
		betAmountText.text = "Bet Amount\n" + betAmount.ToString();
		// Counts each start of this scene; GameOver compares this count with the threshold for the
		// rate button.
		PlayerPrefs.SetInt("numberOfTimesPlayed", PlayerPrefs.GetInt("numberOfTimesPlayed") + 1);
		Debug.Log("############ numberOfTimesPlayed = " + PlayerPrefs.GetInt("numberOfTimesPlayed"));
		totalCashText1.text = "Total Cash\n" + PlayerPrefs.GetInt("totalCash");
	}

	/// <summary>
	/// Started by a tap on YourScore. After 2.5 s it swaps the score popup for the post-game popup,
	/// clears the stored opponent number that GameOver printed and requests an ad.
	/// </summary>
	public virtual IEnumerator Touched()
	{
		yield return new WaitForSeconds(2.5f);
		YourScorePopUp.SetActive(false);
		PostGamePopUp.SetActive(true);
		PlayerPrefs.SetInt("Player2No", 0);
		ShowChartBoostAd();
	}

	/// <summary>
	/// Each click casts a ray from the main camera through the pointer into 2D colliders and acts
	/// on the name of the object it hits.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray, float.PositiveInfinity);
			// Passes when nothing was hit or the hit object is not tagged PreGamePopUp, so taps on
			// that popup trigger no button.
			if (!(hit.collider != null) || !(hit.collider.transform.tag == "PreGamePopUp"))
			{
				if (hit.collider != null && hit.collider.transform.name == "PlayAgainButton")
				{
					sounds.PlayTouchSound();
					Application.LoadLevel("acc_betScene");
				}
				else
				{
					if (hit.collider != null && hit.collider.transform.name == "RestartButton")
					{
						sounds.PlayTouchSound();
						Application.LoadLevel("acc_multiplayerOnline");
					}
					else
					{
						if (hit.collider != null && hit.collider.transform.name == "MoreGamesButton")
						{
							sounds.PlayTouchSound();
							OpenMoreGames();
						}
						else
						{
							if (hit.collider != null && hit.collider.transform.name == "MainMenuButton")
							{
								sounds.PlayTouchSound();
								Application.LoadLevel("acc_mainMenuScene");
							}
							else
							{
								if (hit.collider != null && hit.collider.transform.name == "RateGameButton")
								{
									sounds.PlayTouchSound();
									ShowRateGameLink();
								}
								else
								{
									if (hit.collider != null && hit.collider.transform.name == "RemoveAdsButton")
									{
										sounds.PlayTouchSound();
										// Needs an object named IAPPersistentObject in the scene,
										// or this call throws.
										GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
									}
									else
									{
										if (hit.collider != null && hit.collider.transform.name == "galaxyClash2Promo")
										{
											sounds.PlayTouchSound();
											// Opens a different page for each "appstore" value;
											// any other value opens nothing.
											if (PlayerPrefs.GetString("appstore") == "google")
											{
												Application.OpenURL("market://details?id=com.example.planegame.client");
											}
											else
											{
												if (PlayerPrefs.GetString("appstore") == "amazon")
												{
													Application.OpenURL("amzn://apps/android?p=com.example.planegame.client");
												}
												else
												{
													if (PlayerPrefs.GetString("appstore") == "ios")
													{
														Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
													}
												}
											}
										}
										else
										{
											if (hit.collider != null && hit.collider.transform.name == "YourScore")
											{
												sounds.PlayTouchSound();
												// Each tap starts its own coroutine, so the popup
												// swap and the ad request run once per tap.
												StartCoroutine(Touched());
												Debug.Log("touched");
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// The Android back button is reported as Escape.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("acc_mainMenuScene");
		}
		if (scoreInGame <= 0)
		{
			scoreInGame = 0;
		}
	}

	/// <summary>
	/// Shows both button groups and makes the first UpdateTime call; later calls do nothing, so a
	/// second countdown chain cannot start.
	/// </summary>
	public virtual void GameStarted()
	{
		if (!gameStarted)
		{
			buttons.SetActive(true);
			buttons2.SetActive(true);
			UpdateTime();
			gameStarted = true;
		}
	}

	/// <summary>
	/// Settles the round. Example with betAmount 50: a win adds 100 to totalCash and shows "Cash
	/// Won 100", a loss subtracts 50, and a draw writes the total back unchanged.
	/// </summary>
	public virtual void GameOver()
	{
		buttons.SetActive(false);
		gameOver = true;
		Time.timeScale = 1f;
		if (player1Score > player2Score)
		{
			whoWinsText.text = "You Win\nCongrats";
			player1ScoreText.text = "Your Score\n" + player1Score.ToString();
			player2ScoreText.text = PlayerPrefs.GetInt("Player2No") + " Score\n" + player2Score.ToString();
			cashGainedOrLost.color = Color.yellow;
			cashGainedOrLost.text = "Cash Won\n" + (2 * betAmount).ToString();
			PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + 2 * betAmount);
			totalCashText.text = "Your Total Cash\n" + PlayerPrefs.GetInt("totalCash");
		}
		else
		{
			if (player1Score < player2Score)
			{
				whoWinsText.text = "player " + PlayerPrefs.GetInt("Player2No") + "\n wins";
				player1ScoreText.text = "Your Score\n" + player1Score.ToString();
				player2ScoreText.text = PlayerPrefs.GetInt("Player2No") + " Score\n" + player2Score.ToString();
				cashGainedOrLost.color = Color.red;
				cashGainedOrLost.text = "Cash Lost\n" + betAmount.ToString();
				PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") - betAmount);
				totalCashText.text = "Your Total Cash\n" + PlayerPrefs.GetInt("totalCash");
			}
			else
			{
				if (player1Score == player2Score)
				{
					whoWinsText.text = "Its A Draw";
					player1ScoreText.text = "Your Score\n" + player1Score.ToString();
					player2ScoreText.text = PlayerPrefs.GetInt("Player2No") + " Score\n" + player2Score.ToString();
					cashGainedOrLost.color = Color.white;
					cashGainedOrLost.text = "Cash Gained\nNothing";
					PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash"));
					totalCashText.text = "Your Total Cash\n" + PlayerPrefs.GetInt("totalCash");
				}
			}
		}
		// A missing threshold key reads as 0, so the rate button then shows on every round. With a
		// threshold of 3, it appears from the third start of this scene.
		if (PlayerPrefs.GetInt("numberOfTimesPlayed") >= PlayerPrefs.GetInt("numberOfTimesNeededToPlayForRateGameToAppear"))
		{
			rateGameButton.SetActive(true);
		}
		else
		{
			rateGameButton.SetActive(false);
		}
	}

	/// <summary>
	/// Reads the score from the first player's hand component, so that score must already be
	/// updated when this runs.
	/// </summary>
	public virtual void UpdateScoreInGame()
	{
		scoreInGame = playerHandScript.score;
		scoreInGame3DText.text = "Cash\n" + scoreInGame.ToString();
	}

	/// <summary>
	/// Each call adds one gold coin to the stored total and refreshes the text.
	/// </summary>
	public virtual void UpdateCoinsInGame()
	{
		PlayerPrefs.SetInt("goldCoins", PlayerPrefs.GetInt("goldCoins") + 1);
		coinsInGame3DText.text = "Coins\n" + PlayerPrefs.GetInt("goldCoins").ToString();
	}

	/// <summary>
	/// One countdown tick, which calls itself again through Invoke 1 s later until the round ends.
	/// </summary>
	public virtual void UpdateTime()
	{
		// Each tick starts a new connectivity check, so a lost connection is caught within about a
		// second.
		StartCoroutine(CheckInternet());
		if (givenTimeInGame > 0)
		{
			givenTimeInGame--;
		}
		else
		{
			if (givenTimeInGame == 0)
			{
				// Stops the second hand before reading its score, so the value read is final.
				playerHandScript_Player2.GameOver();
				player2Score = playerHandScript_Player2.score;
				player1Score = scoreInGame;
				voices.TimesUp();
				YourScorePopUp.SetActive(true);
				// Drops any pending UpdateTime call; setting gameOver below also blocks the Invoke
				// at the end of this method.
				CancelInvoke("UpdateTime");
				gameOver = true;
				GameOver();
			}
		}
		timer3DText.text = "Timer\n" + givenTimeInGame.ToString();
		if (!gameOver)
		{
			Invoke("UpdateTime", 1f);
		}
	}

	/// <summary>
	/// Checks reachability once per call. If offline, it shows the lost-connection object and loads
	/// the main menu after 2 s; otherwise it ends at once.
	/// </summary>
	public virtual IEnumerator CheckInternet()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			internetConnLost.SetActive(true);
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("acc_mainMenuScene");
		}
	}

	/// <summary>
	/// Opens the rating URL stored under "rateGameLink_" plus the "appstore" value; any unlisted
	/// store value opens nothing.
	/// </summary>
	public virtual void ShowRateGameLink()
	{
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_googlePlay"));
		}
		else
		{
			if (PlayerPrefs.GetString("appstore") == "amazon")
			{
				Application.OpenURL(PlayerPrefs.GetString("rateGameLink_amazon"));
			}
			else
			{
				if (PlayerPrefs.GetString("appstore") == "ios")
				{
					Application.OpenURL(PlayerPrefs.GetString("rateGameLink_ios"));
				}
				else
				{
					if (PlayerPrefs.GetString("appstore") == "slideme")
					{
						Application.OpenURL(PlayerPrefs.GetString("rateGameLink_slideme"));
					}
					else
					{
						if (PlayerPrefs.GetString("appstore") == "opera")
						{
							Application.OpenURL(PlayerPrefs.GetString("rateGameLink_opera"));
						}
						else
						{
							if (PlayerPrefs.GetString("appstore") == "samsung")
							{
								Application.OpenURL(PlayerPrefs.GetString("rateGameLink_samsung"));
							}
							else
							{
								if (PlayerPrefs.GetString("appstore") == "mobango")
								{
									Application.OpenURL(PlayerPrefs.GetString("rateGameLink_mobango"));
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sends the ad message only when the persistent ad object exists; otherwise no ad is
	/// requested.
	/// </summary>
	public virtual void ShowChartBoostAd()
	{
		if (GameObject.Find("ChartboostPersistentObject") != null)
		{
			GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd_invoked");
		}
	}

	/// <summary>
	/// Works like ShowRateGameLink, but reads the "moreGamesPage_" keys.
	/// </summary>
	public virtual void OpenMoreGames()
	{
		if (PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_googlePlay"));
		}
		else
		{
			if (PlayerPrefs.GetString("appstore") == "amazon")
			{
				Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_amazon"));
			}
			else
			{
				if (PlayerPrefs.GetString("appstore") == "ios")
				{
					Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
				}
				else
				{
					if (PlayerPrefs.GetString("appstore") == "slideme")
					{
						Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_slideme"));
					}
					else
					{
						if (PlayerPrefs.GetString("appstore") == "opera")
						{
							Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_opera"));
						}
						else
						{
							if (PlayerPrefs.GetString("appstore") == "samsung")
							{
								Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_samsung"));
							}
							else
							{
								if (PlayerPrefs.GetString("appstore") == "mobango")
								{
									Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_mobango"));
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual void Showleaderboards()
	{
	}

	public virtual void Main()
	{
	}
}
