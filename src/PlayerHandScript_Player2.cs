/*
 * Runs a computer opponent's hand in a guessing game: it shows hand sprites, answers on a random
 * timer, and keeps cash and a combo count, storing the combo in PlayerPrefs. Awake reads the bet
 * amount and sets the difficulty ranges, and Start finds the main game script. Starting, run as a
 * coroutine, plays the intro, tells the main game it began and then calls AI, which reschedules
 * itself with Invoke until GameOver cancels it. Each AI step shows a new hand first and is graded
 * against the hand shown before it, held in lastAnswer.
 */
using UnityEngine;
using System.Collections;
using System;

public class PlayerHandScript_Player2 : MonoBehaviour 
{

	/// <summary>
	/// Gains combo plus one for each right answer and loses one for each wrong one, so it can go
	/// below zero.
	/// </summary>
	public int score = 0;
	public int scoreInThisRound;
	public TextMesh textMesh;
	public MainGame_Multiplayer mainGameScript;
	public TextMesh comboTextMesh;
	public TextMesh multipliedTextMesh;
	public TextMesh scoreTextMesh;
	public TextMesh minusTextMesh;
	public SpriteRenderer backgroundShade;
	public bool gameOver = false;
	public int inputValue;
	/// <summary>
	/// answer is the hand on screen and lastAnswer the one before it; CheckAnswer tests inputValue
	/// against lastAnswer.
	/// </summary>
	public int answer = 5;
	public int lastAnswer =5;
	public Sprite[] handSprites;
	public SpriteRenderer spriteComponent;
	public float timeGap = 1.5f;
	public bool gameStarted = false;
	public bool firstTime = true;
	
	//random number generator
	public int newRandomNummer = 2;
	/// <summary>
	/// Holds the previous pick, so that after the first pick RandomHand never shows the same hand
	/// twice in a row.
	/// </summary>
	public int lastRandomNumber;
	public int randomNo;

	/// <summary>
	/// Only the five values tested in Difficulty change the ranges; any other bet leaves the gap
	/// and hardness fields as set on the component.
	/// </summary>
	private int betAmount;
	public float minAnswerGap;
	public float maxAnswerGap;
	public int minHardness;
	public int maxHardness;
	public int hardness;
	public int randNo;
	public float randAnswerGap;

	/// <summary>
	/// The chance of a right answer is hardness out of 40, since randNo is 0 to 39. For example,
	/// hardness 20 with randNo 12 copies lastAnswer and scores, while randNo 30 sends 10, which
	/// never equals a hand value of 1 to 5, so it counts as wrong.
	/// </summary>
	public void AI()
	{
		// The integer Range excludes its top, so a bet of 10 gives hardness 0 to 54.
		hardness = UnityEngine.Random.Range(minHardness, maxHardness);
		RandomHand();
		
		randNo = UnityEngine.Random.Range(0, 40);
		// The float Range includes both ends; this sets the delay before the next answer.
		randAnswerGap = UnityEngine.Random.Range(minAnswerGap, maxAnswerGap);

		
		if(randNo < hardness){
			inputValue = lastAnswer;
			CheckAnswer();
		}else{
			inputValue = 10;
			CheckAnswer();
		}
		
		if(!gameOver)
		Invoke ("AI", randAnswerGap);
	}

	/// <summary>
	/// Higher bets shorten the answer gap and raise both hardness bounds, so the opponent answers
	/// faster and more often right.
	/// </summary>
	public void Difficulty()
    {
		if (betAmount == 10) {
			minAnswerGap = 1.0f;
			maxAnswerGap = 2.8f;
			minHardness = 0;
			maxHardness = 55;	
		} else if (betAmount == 100) {
			minAnswerGap = 0.8f;
			maxAnswerGap = 2.5f;
			minHardness = 7;
			maxHardness = 65;
		} else if (betAmount == 1000) {
			minAnswerGap = 0.7f;
			maxAnswerGap = 2.2f;
			minHardness = 14;
			maxHardness = 75;
		} else if (betAmount == 10000) {
			minAnswerGap = 0.6f;
			maxAnswerGap = 2.0f;
			minHardness = 21;
			maxHardness = 85;
		} else if (betAmount == 100000) {
			minAnswerGap = 0.4f;
			maxAnswerGap = 1.8f;
			minHardness = 27;
			maxHardness = 95;
		}
	}

	public void Awake ()
	{
		betAmount = PlayerPrefs.GetInt("betAmount");
		Difficulty();
		// The combo left by the last match is cleared before it is shown.
		PlayerPrefs.SetInt("comboAmount2",0);
		comboTextMesh.text = "Combo" + "\n" + "x" + PlayerPrefs.GetInt("comboAmount2");
		backgroundShade = GameObject.Find("BGSHADE2").GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		spriteComponent = gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	}


	public void Start ()
	{
		PlayerPrefs.SetInt("comboAmount2",0);
		mainGameScript = GameObject.Find("MainGame_Multiplayer").GetComponent(typeof(MainGame_Multiplayer)) as MainGame_Multiplayer;

	}

	public void Update ()
	{
	
	}
	
	public void GameOver()
    {
		gameOver = true;
		// The answer already scheduled would still score after the round's end.
		CancelInvoke("AI");
	}

	/// <summary>
	/// With a combo of 2, a right answer adds 3 to score, shows "+3" and raises the combo to 3. A
	/// wrong answer clears the combo and takes 1 off score.
	/// </summary>
	public void CheckAnswer()
	{
		if (inputValue == lastAnswer) {
			StartCoroutine(CorrectAnswerCameraColorChange());
			CorrectAnswerText();
			// The combo is read before it is raised, so the first right answer is worth 1.
			score += PlayerPrefs.GetInt("comboAmount2") + 1;
			scoreInThisRound = PlayerPrefs.GetInt("comboAmount2") + 1;
			scoreTextMesh.text = "cash" + "\n" + score;
			StartCoroutine(ScoreParticleAnimation());
			PlayerPrefs.SetInt("comboAmount2",PlayerPrefs.GetInt("comboAmount2") + 1);
			comboTextMesh.text = "Combo" + "\n" + "x" + PlayerPrefs.GetInt("comboAmount2");
			StartCoroutine(ComboTextMeshAnimation());			
		}else{
			StartCoroutine(WrongAnswerCameraColorChange());
			WrongAnswerText();
			PlayerLostCombo_resetIt();
			score -= 1;
			scoreTextMesh.text = "cash" + "\n" + score;
			StartCoroutine(minusOneParticleAnimation());
		}
	}	
	public IEnumerator ScoreParticleAnimation()
	{
		multipliedTextMesh.text = "+" + scoreInThisRound;
		yield return new WaitForSeconds(0.75f);
		multipliedTextMesh.text = string.Empty ;
	}

	public IEnumerator minusOneParticleAnimation()
	{

		minusTextMesh.text = "-1";
		yield return new WaitForSeconds(0.75f);
		minusTextMesh.text = string.Empty ;
		
	}

	public IEnumerator ComboTextMeshAnimation ()
	{
		comboTextMesh.fontSize = 380;
		yield return new WaitForSeconds(0.1f);
		comboTextMesh.fontSize = 350;
		
	}
	public IEnumerator WrongAnswerCameraColorChange()
	{
		backgroundShade.color = Color.red;
		yield return new WaitForSeconds(0.2f);
		backgroundShade.color = Color.white;
	}
	
	public IEnumerator CorrectAnswerCameraColorChange()
	{
		backgroundShade.color = Color.green;
		yield return new WaitForSeconds(0.25f);
		backgroundShade.color = Color.white;
	}
	
	public void PlayerLostCombo_resetIt()
	{
		PlayerPrefs.SetInt("comboAmount2",0);
		comboTextMesh.text = "Combo" + "\n" + "x" + PlayerPrefs.GetInt("comboAmount2");
		StartCoroutine(ComboTextMeshAnimation());
	}

	/// <summary>
	/// handSprites needs at least six entries, indices 0 to 5. The intro waits five times timeGap
	/// (7.5 seconds at 1.5) and then one more second before the first AI step.
	/// </summary>
	public IEnumerator Starting()
	{
		spriteComponent.sprite = handSprites[0];
		textMesh.text = "This is a very simple game";
		yield return new WaitForSeconds(timeGap);
		spriteComponent.sprite = handSprites[1];
		yield return new WaitForSeconds(timeGap);
		spriteComponent.sprite = handSprites[2];
		textMesh.text = "If this is 1";
		yield return new WaitForSeconds(timeGap);
		spriteComponent.sprite = handSprites[3];
		textMesh.text = "and this is 2";
		yield return new WaitForSeconds(timeGap);
		spriteComponent.sprite = handSprites[4];
		textMesh.text = "and this is 3";
		yield return new WaitForSeconds(timeGap);
		spriteComponent.sprite = handSprites[5];
		textMesh.text = "and this is 4";
		yield return new WaitForSeconds(timeGap);
		mainGameScript.GameStarted();
		CorrectAnswerText();
		// This first pick becomes lastAnswer when AI next calls RandomHand, so the first answer is
		// graded against the hand shown here.
		RandomHand();
		gameStarted = true;
		yield return new WaitForSeconds(1);
		AI();
	}
	
	
	public void WrongAnswerText()
	{
		textMesh.text = "Wrong";
	}	
	public void CorrectAnswerText()
	{ 
		int randomNumber;
		// Range with ints excludes the top, so randomNumber is 0 to 11; 0 and 11 both fall to the
		// default prompt.
		randomNumber = UnityEngine.Random.Range(0,12);
		switch (randomNumber) 
		{
		case 1:
			textMesh.text = "Then, what is this?";
			break;
		case 2:
			textMesh.text = "And this is?";
			break;
		case 3:
			textMesh.text = "What is this?";
			break;
		case 4:
			textMesh.text = "This will be?";
			break;
		case 5:
			textMesh.text = "How about this?";
			break;
		case 6:
			textMesh.text = "What about this?";
			break;
		case 7:
			textMesh.text = "And this?";
			break;
		case 8:
			textMesh.text = "But,what is this?";
			break;
		case 9:
			textMesh.text = "And,what about this?";
			break;
		case 10:
			textMesh.text = "And,what is this?";
			break;
		default:
			textMesh.text = "This is?";
			break;
		}
	}


	
	/// <summary>
	/// The first pick is 1 to 4; later picks are 1 to 5, redrawn until they differ from the last
	/// one.
	/// </summary>
	public void RandomHand()
	{
		// Saves the hand already on screen before it is replaced, because that hand is the one
		// being graded.
		lastAnswer = answer;
		if (firstTime) {
			newRandomNummer = UnityEngine.Random.Range (1, 5);
			randomNo = newRandomNummer;
			lastRandomNumber = randomNo;
			firstTime = false;
		} else {
			do {	
				newRandomNummer = UnityEngine.Random.Range (1, 6);
				if (newRandomNummer != lastRandomNumber) {
					randomNo = newRandomNummer;
					lastRandomNumber = randomNo;	
					break;
				}
			} while (true);
		}
				
		// The sprite index equals the hand value, so index 0 is shown only by the intro.
		if (randomNo == 1) {
			spriteComponent.sprite = handSprites [1];
			answer = 1;
		} else if (randomNo == 2) {
			spriteComponent.sprite = handSprites [2];
			answer = 2;
		} else if (randomNo == 3) {
			spriteComponent.sprite = handSprites [3];
			answer = 3;
		} else if (randomNo == 4) {
			spriteComponent.sprite = handSprites [4];
			answer = 4;
		} else if (randomNo == 5) {
			spriteComponent.sprite = handSprites [5];
			answer = 5;
		}
	}
}
