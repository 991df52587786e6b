/*
 * Runs one timed round. Awake resets the global time scale and the popups, Start loads persisted
 * counters into the labels, and GameStarted begins a once-per-second countdown that ends the round
 * through GameOver. Score comes from PlayerHandScript via UpdateScoreInGame. Coins and the play
 * count are written to PlayerPrefs as they change, while total cash and best score are written
 * only in GameOver. Update turns each click into a 2D raycast and dispatches on the hit object's
 * name to restart, pause, open store links or buy, reading the appstore and link keys stored by
 * GlobalSettingsAndVariables.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


[System.Serializable()]
public class MainGame : MonoBehaviour
{
	public System.Int32 scoreInGame = 0;
	/// <summary>
	/// Seconds left in the round. UpdateTime decrements it once per scaled second, and reaching 0
	/// ends the round on the following tick.
	/// </summary>
	public System.Int32 givenTimeInGame = 30;
	public TextMesh scoreInGame3DText;
	public TextMesh coinsInGame3DText;
	public System.Int32 multiplier = 0;
	public TextMesh bestScore3DText;
	public TextMesh timer3DText;
	public TextMesh bestScoreGUI3DText;
	public TextMesh yourScoreText;
	public TextMesh bestScoreText;
	public TextMesh totalCashText;
	public GameObject PostGamePopUp;
	public GameObject PreGamePopUp;
	public GameObject YourScorePopUp;
	public GameObject PausePopUp;
	public System.Boolean paused = false;
	public GameObject pauseButton;
	public GameObject buttons;
	public System.Boolean gameStarted = false;
	public System.Boolean scoreCounterStarted = false;
	private System.Boolean tappedForFirstTime = false;
	private System.Boolean timerStarted = false;
	/// <summary>
	/// Set when the round ends; it stops UpdateTime from rescheduling and blocks the Escape pause.
	/// </summary>
	private System.Boolean gameOver = false;
	public GameObject rateGameButton;
	public PlayerHandScript playerHandScript;
	public Sounds sounds;
	public Voices voices;
	public virtual void Awake()
	{
		// Time.timeScale is global and survives scene loads, so a reload from the paused state
		// would otherwise start frozen.
		Time.timeScale = 1;
		PreGamePopUp.SetActive(true);
		pauseButton.SetActive(true);
		PausePopUp.SetActive(false);
		PostGamePopUp.SetActive(false);
		YourScorePopUp.SetActive(false);
		buttons.SetActive(false);
		// The scene must contain objects named Sounds and Voices and one tagged Player; Find
		// returns null otherwise and the GetComponent calls fail.
		sounds = ((Sounds)(GameObject.Find("Sounds").GetComponent(typeof(Sounds))));
		voices = ((Voices)(GameObject.Find("Voices").GetComponent(typeof(Voices))));
		playerHandScript = ((PlayerHandScript)(GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerHandScript))));
	}
	public virtual void Start()
	{
		multiplier = PlayerPrefs.GetInt("scoreMultiplierGrade");
		coinsInGame3DText.text = ("Coins\n" + PlayerPrefs.GetInt("goldCoins"));
		scoreInGame3DText.text = ("Cash\n" + scoreInGame);
		bestScoreGUI3DText.text = ("Best\n" + PlayerPrefs.GetInt("bestScore"));
		// Counted on every load of the game scene, so each restart counts as a play toward the
		// rate-button threshold.
		PlayerPrefs.SetInt("numberOfTimesPlayed", (PlayerPrefs.GetInt("numberOfTimesPlayed") + 1));
		Debug.Log(("############ numberOfTimesPlayed = " + PlayerPrefs.GetInt("numberOfTimesPlayed")));
	}
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// GetRayIntersection returns a hit with a null collider when nothing is hit, which is
			// why every branch checks for null.
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
			// A click on anything tagged PreGamePopUp is swallowed and triggers none of the
			// buttons below.
			if (!(hit.collider != null && hit.collider.transform.tag == "PreGamePopUp"))
			{
				if (hit.collider != null && hit.collider.transform.name == "PlayAgainButton")
				{
					sounds.PlayTouchSound();
					Application.LoadLevel("acc_mainGameScene");
				}
				else
				{
					if (hit.collider != null && hit.collider.transform.name == "RestartButton")
					{
						sounds.PlayTouchSound();
						Application.LoadLevel("acc_mainGameScene");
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
								if (hit.collider != null && hit.collider.transform.name == "PauseButton")
								{
									sounds.PlayTouchSound();
									// Both buttons toggle pause through the same coroutine, so
									// PauseButton also unpauses if pressed while paused.
									StartCoroutine(Pause());
								}
								else
								{
									if (hit.collider != null && hit.collider.transform.name == "ResumeButton")
									{
										sounds.PlayTouchSound();
										StartCoroutine(Pause());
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
												// Sends TryToPurchaseProduct with argument 0 to the
												// object named IAPPersistentObject and its children.
												GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
											}
											else
											{
												if (hit.collider != null && hit.collider.transform.name == "galaxyClash2Promo")
												{
													sounds.PlayTouchSound();
													// The promo target depends on the stored store name;
													// for ios it reuses the more-games page, and other
													// stores open nothing.
													if (PlayerPrefs.GetString("appstore") == "google")
													{
														Application.OpenURL("market://details?id=google.telronia.com.game.plane.client");
													}
													else
													{
														if (PlayerPrefs.GetString("appstore") == "amazon")
														{
															Application.OpenURL("amzn://apps/android?p=amazon.telronia.com.game.plane.client");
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
														// The popup swap happens 2.5 seconds later in
														// Touched, not at the click.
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
			}
		}
		// Escape pauses only while a round is running; after GameOver it does nothing.
		if (Input.GetKeyDown(KeyCode.Escape) && !gameOver && gameStarted)
		{
			StartCoroutine(Pause());
		}
		// Clamps any negative score copied by UpdateScoreInGame back to 0 each frame, before
		// GameOver reads it.
		if (scoreInGame <= 0)
		{
			scoreInGame = 0;
		}
	}
	public virtual void GameStarted()
	{
		// The guard keeps repeated calls from starting a second UpdateTime chain, which would run
		// the countdown twice per second.
		if (!gameStarted)
		{
			buttons.SetActive(true);
			// The first call decrements at once, so with the default 30 the timer shows 29 as soon
			// as the round begins.
			UpdateTime();
			scoreCounterStarted = true;
			gameStarted = true;
		}
	}
	public virtual void GameOver()
	{
		buttons.SetActive(false);
		gameOver = true;
		Time.timeScale = 1;
		pauseButton.SetActive(false);
		// Adds this round's cash to the stored total once per GameOver call.
		PlayerPrefs.SetInt("totalCash", (PlayerPrefs.GetInt("totalCash") + scoreInGame));
		yourScoreText.text = ("Cash \n" + scoreInGame);
		totalCashText.text = ("Total Cash\n" + PlayerPrefs.GetInt("totalCash"));
		if (scoreInGame > PlayerPrefs.GetInt("bestScore"))
		{
			PlayerPrefs.SetInt("bestScore", scoreInGame);
		}
		bestScoreGUI3DText.text = ("Best\n" + PlayerPrefs.GetInt("bestScore"));
		// A missing threshold key reads as 0, which shows the button after every round.
		if (PlayerPrefs.GetInt("numberOfTimesPlayed") >= PlayerPrefs.GetInt("numberOfTimesNeededToPlayForRateGameToAppear"))
		{
			rateGameButton.SetActive(true);
		}
		else
		{
			rateGameButton.SetActive(false);
		}
	}
	public virtual System.Collections.IEnumerator Touched()
	{
		// Waits in scaled time, which GameOver has already set back to 1.
		yield return new WaitForSeconds(2.5f);
		YourScorePopUp.SetActive(false);
		PostGamePopUp.SetActive(true);
		ShowChartBoostAd();
	}
	public virtual void UpdateScoreInGame()
	{
		// Copies the score rather than adding to it, so PlayerHandScript owns the running total.
		scoreInGame = playerHandScript.score;
		scoreInGame3DText.text = ("Cash\n" + scoreInGame);
	}
	public virtual void UpdateCoinsInGame()
	{
		// Each call stores one more coin immediately, independent of the round's cash.
		PlayerPrefs.SetInt("goldCoins", (PlayerPrefs.GetInt("goldCoins") + 1));
		coinsInGame3DText.text = ("Coins\n" + PlayerPrefs.GetInt("goldCoins"));
	}
	/// <summary>
	/// Self-rescheduling countdown: each call runs one tick and queues the next with Invoke after
	/// one scaled second, so pausing at timeScale 0 freezes the timer. From 30, calls 1 to 30 bring
	/// it to 0 and call 31 ends the round, about 30 seconds after GameStarted.
	/// </summary>
	public virtual void UpdateTime()
	{
		if (givenTimeInGame > 0)
		{
			givenTimeInGame--;
		}
		else
		{
			if (givenTimeInGame == 0)
			{
				voices.TimesUp();
				YourScorePopUp.SetActive(true);
				// Stops any queued tick; together with the gameOver flag below, this ends the
				// chain.
				CancelInvoke("UpdateTime");
				gameOver = true;
				GameOver();
			}
		}
		timer3DText.text = ("Timer\n" + givenTimeInGame);
		if (!gameOver)
		{
			Invoke("UpdateTime", 1f);
		}
	}
	/// <summary>
	/// Toggles the pause state; the popup and time scale follow paused, and timeScale 0 also halts
	/// UpdateTime's Invoke chain.
	/// </summary>
	public virtual System.Collections.IEnumerator Pause()
	{
		paused = !paused;
		if (paused)
		{
			UnityEngine.Time.timeScale = 0f;
			PausePopUp.SetActive(true);
		}
		else
		{
			if (!paused)
			{
				UnityEngine.Time.timeScale = 1f;
				PausePopUp.SetActive(false);
				yield return new WaitForSeconds(0.2f);
			}
		}
	}
	/// <summary>
	/// Opens the rating link for the stored store name; a name matching none of the seven branches
	/// opens nothing.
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
	/// Does nothing when no object named ChartboostPersistentObject exists; otherwise it broadcasts
	/// to that object and its children.
	/// </summary>
	public virtual void ShowChartBoostAd()
	{
		if (GameObject.Find("ChartboostPersistentObject") != null)
		{
			GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd_invoked");
		}
	}
	/// <summary>
	/// Uses the same store lookup as ShowRateGameLink but reads the moreGamesPage_ keys.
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
}
