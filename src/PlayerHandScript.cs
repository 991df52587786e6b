/*
 * Runs a hand-counting game: the Starting coroutine plays a timed tutorial, then each click on a
 * collider named "1" to "5" is judged by CheckAnswer and RandomHand shows a new hand. A click is
 * checked against lastAnswer, the hand shown before the current one, because RandomHand moves
 * answer into lastAnswer before drawing. The combo is kept in PlayerPrefs under "comboAmount"
 * rather than in a field, and is zeroed in Awake, in Start and after any wrong answer. On each
 * click the score and combo change before MainGame.UpdateScoreInGame is called.
 */
using UnityEngine;
using System.Collections;

public class PlayerHandScript : MonoBehaviour {
	public int score;
	public TextMesh textMesh;
	public MainGame mainGameScript;
	
	public GameObject comboParticles;
	public GameObject scoreParticles;
	public GameObject cashParticles;
	
	public TextMesh comboTextMesh;
	public GameObject minusOneParticles;
	
	public SpriteRenderer backgroundShade;
	
	public int inputValue=0;
	/// <summary>
	/// Hand now on screen. It starts at 5, so the first judged answer matches handSprites[5], the
	/// last hand the tutorial shows.
	/// </summary>
	public int answer=5;
	/// <summary>
	/// Value a click must equal to score. It trails answer by one hand.
	/// </summary>
	public int lastAnswer=5;
	/// <summary>
	/// Needs at least six sprites: index 0 opens the tutorial and indices 1 to 5 show the hands for
	/// answers 1 to 5.
	/// </summary>
	public Sprite[] handSprites;
	public SpriteRenderer spriteComponent;
	/// <summary>
	/// Seconds between tutorial steps. Six waits make the tutorial last 6 × 1.5 = 9 seconds before
	/// any input is accepted.
	/// </summary>
	public float timeGap=1.5f;
	
	public bool gameStarted;
	/// <summary>
	/// Makes the first RandomHand draw from 1 to 4 and skip the repeat check.
	/// </summary>
	public bool firstTime=true;
	
	public int newRandomNummer=2;
	public int lastRandomNumber;
	public int randomNo;
	
	public int comboAmount;
	
	public Sounds sounds;
	public Voices voices;
	
	public Vector3 comboParticleOffset;
	public Vector3 scoreParticleOffset;
	public Vector3 minusOneParticleOffset;
	public Vector3 cashParticleOffset;
	public void Awake(){
		// The combo left by the last round is cleared before it is shown.
		PlayerPrefs.SetInt("comboAmount",0);
		comboTextMesh.text="Combo\n" + "x" + PlayerPrefs.GetInt("comboAmount");
		backgroundShade=GameObject.Find("BGSHADE").GetComponent(typeof(SpriteRenderer))as SpriteRenderer;	
		spriteComponent=gameObject.GetComponent(typeof(SpriteRenderer))as SpriteRenderer;
		sounds=GameObject.Find("Sounds").GetComponent(typeof(Sounds)) as Sounds;
		voices=GameObject.Find("Voices").GetComponent(typeof(Voices)) as Voices;
		scoreParticles=Resources.Load("MultipliedScore_TextMesh") as GameObject;
		minusOneParticles=Resources.Load("-1Score_TextMesh ")as GameObject;
		cashParticles=Resources.Load("Particles_Explosion")as GameObject;
	}
	
	public void Start () {
		PlayerPrefs.SetInt("comboAmount",0);
		mainGameScript=GameObject.Find("MainGame").GetComponent(typeof(MainGame)) as MainGame;
		StartCoroutine(Starting());
	}
	

	public void Update () {
	    // Clicks are ignored until Starting sets gameStarted at its end. Hits on nothing, or on
	    // colliders with other names, do nothing.
	    if(Input.GetMouseButtonDown(0)&&gameStarted){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit=Physics2D.GetRayIntersection(ray, Mathf.Infinity);
			if(hit.collider!=null&&hit.collider.transform.name=="1"){
				inputValue=1;
				CheckAnswer();
				// Called after CheckAnswer has already changed score and combo, and before
				// RandomHand moves the answer on.
				mainGameScript.UpdateScoreInGame();
				RandomHand();
			}
			else if(hit.collider!=null&&hit.collider.transform.name=="2"){
				inputValue=2;
				CheckAnswer();
				mainGameScript.UpdateScoreInGame();
				RandomHand();
			}
			else if(hit.collider!=null&&hit.collider.transform.name=="3"){
				inputValue=3;
				CheckAnswer();
				mainGameScript.UpdateScoreInGame();
				RandomHand();
			}
			else if(hit.collider!=null&&hit.collider.transform.name=="4"){
				inputValue=4;
				CheckAnswer();
				mainGameScript.UpdateScoreInGame();
				RandomHand();
			}
			else if(hit.collider!=null&&hit.collider.transform.name=="5"){
				inputValue=5;
				CheckAnswer();
				mainGameScript.UpdateScoreInGame();
				RandomHand();
			}
		}
	}
	
	public void CheckAnswer(){
		sounds.PlayTouchSound();
		// Judged against lastAnswer, the previous hand, not the one shown now.
		if(inputValue==lastAnswer){
			sounds.PlayScoreSound();
			StartCoroutine(CorrectAnswerCameraColorChange());
			CorrectAnswerText();
			// A correct answer adds 1 plus the combo before this hit. With combo 2, score rises by
			// 3, scoreInThisRound is stored as 3 and the combo becomes 3.
			score+=1;
			score+=PlayerPrefs.GetInt("comboAmount");
			PlayerPrefs.SetInt("scoreInThisRound",PlayerPrefs.GetInt("comboAmount")+1);
			Instantiate(cashParticles,transform.position+cashParticleOffset,Quaternion.identity);
			Instantiate(scoreParticles,transform.position+scoreParticleOffset,Quaternion.identity);
			PlayerPrefs.SetInt("comboAmount",PlayerPrefs.GetInt("comboAmount")+1);
			comboTextMesh.text="Combo\n" + "x" + PlayerPrefs.GetInt("comboAmount");
			StartCoroutine(ComboTextMeshAnimation());
		}
		else{
			sounds.PlayDeadSound();
			StartCoroutine(WrongAnswerCameraColorChange());
			WrongAnswerText();
			// A miss zeroes the combo and costs a flat 1 point, however high the combo was.
			PlayerLostCombo_resetIt();
			Instantiate(minusOneParticles,transform.position+minusOneParticleOffset,Quaternion.identity);
			score-=1;
		}
	}
	
	public IEnumerator ComboTextMeshAnimation(){
		comboTextMesh.fontSize=380;
		yield return new WaitForSeconds(0.1f);
		comboTextMesh.fontSize=350;
	}
	
	/// <summary>
	/// Both flashes share backgroundShade, and each sets it back to white when its own wait ends.
	/// An overlapping flash can therefore be cut short.
	/// </summary>
	public IEnumerator WrongAnswerCameraColorChange(){
		backgroundShade.color=Color.red;
		yield return new WaitForSeconds(0.2f);
		backgroundShade.color=Color.white;
	}
	
	public IEnumerator CorrectAnswerCameraColorChange(){
		backgroundShade.color=Color.green;
		yield return new WaitForSeconds(0.25f);
		backgroundShade.color=Color.white;
	}
	
	public void PlayerLostCombo_resetIt(){
		PlayerPrefs.SetInt("comboAmount",0);
		comboTextMesh.text="Combo\n" + "x" + PlayerPrefs.GetInt("comboAmount");
		StartCoroutine(ComboTextMeshAnimation());
		
	}
	
	/// <summary>
	/// Shows handSprites 0 to 5 with matching captions and voice lines, then starts the main game,
	/// asks the first question and draws the first hand. gameStarted turns true only after all of
	/// that, so no click is judged during the tutorial.
	/// </summary>
	public IEnumerator Starting(){
		
		spriteComponent.sprite=handSprites[0];
		textMesh.text="This is a very simple game";
		voices.ThisIsAVerySimpleGame();
		yield return new WaitForSeconds(timeGap);
		
		spriteComponent.sprite=handSprites[1];
		yield return new WaitForSeconds(timeGap);
		
		spriteComponent.sprite=handSprites[2];
		textMesh.text="If this is 1";
		voices.IfThisIsOne();
		yield return new WaitForSeconds(timeGap);
		
		spriteComponent.sprite=handSprites[3];
		textMesh.text="and this is 2";
		voices.AndThisIs2();
		yield return new WaitForSeconds(timeGap);
		
		spriteComponent.sprite=handSprites[4];
		textMesh.text="and this is 3";
		voices.AndThisIs3();
		yield return new WaitForSeconds(timeGap);
		
		spriteComponent.sprite=handSprites[5];
		textMesh.text="and this is 4";
		voices.AndThisIs4();
		yield return new WaitForSeconds(timeGap);
		
		mainGameScript.GameStarted();
		CorrectAnswerText();
		RandomHand();
		
		gameStarted=true;
	}
	
	public void CorrectAnswerText(){
		int randomNumber;
		// The int overload of Range excludes the top value, so results run 0 to 11. Both 0 and 11
		// reach the final branch, which makes "This is?" twice as likely as each other prompt.
		randomNumber=Random.Range(0,12);
		
		if(randomNumber==1){
			textMesh.text="Then, what is this?";
			voices.ThenWhatIsThis();
		}
		
		else if(randomNumber==2){
			textMesh.text="And this is?";
			voices.AndThisIs();
		}
		
		else if(randomNumber==3){
			textMesh.text="What is this?";
			voices.WhatIsThis();
		}
		
		else if(randomNumber==4){
			textMesh.text="This will be?";
			voices.ThisWillBe();
		}
		
		else if(randomNumber==5){
			textMesh.text="How about this?";
			voices.HowAboutThis();
		}
		
		else if(randomNumber==6){
			textMesh.text="What about this?";
			voices.WhatAboutThis();
		}
		
		else if(randomNumber==7){
			textMesh.text="And this?";
			voices.AndThis();
		}
		
		else if(randomNumber==8){
			textMesh.text="But,what is this?";
			voices.ButWhatIsThis();
		}
		
		else if(randomNumber==9){
			textMesh.text="And,what about this?";
			voices.AndWhatAboutThis();
		}
		
		else if(randomNumber==10){
			textMesh.text="And,what is this?";
			voices.AndWhatIsThis();
		}
		
		else{
			textMesh.text="This is?";
			voices.ThisIs();
		}
	}
	
	public void WrongAnswerText(){
		textMesh.text="Wrong";
		
	}
	
	public void RandomHand(){
		// The shift comes first, so the hand being replaced becomes the one the next click is
		// judged against.
		lastAnswer=answer;
		
		if(firstTime==true){
			// This int draw gives 1 to 4, so the first hand is never 5.
			newRandomNummer=Random.Range(1,5);
			randomNo=newRandomNummer;
			lastRandomNumber=randomNo;
			firstTime=false;
		}
		else{
			// Redraws from 1 to 5 until the value differs from the last one, so the same hand
			// never appears twice in a row. Four of the five values pass, so each try succeeds
			// with chance 4/5.
			while(true){
				newRandomNummer=Random.Range(1,6);
				if(newRandomNummer!=lastRandomNumber){
					randomNo=newRandomNummer;
					lastRandomNumber=randomNo;
					break;
				}
			}
		}
		
		if(randomNo==1){
			spriteComponent.sprite=handSprites[1];
			answer=1;
		}
		
		else if(randomNo==2){
			spriteComponent.sprite=handSprites[2];
			answer=2;
		}
		
		else if(randomNo==3){
			spriteComponent.sprite=handSprites[3];
			answer=3;
		}
		
		else if(randomNo==4){
			spriteComponent.sprite=handSprites[4];
			answer=4;
		}
		
		else if(randomNo==5){
			spriteComponent.sprite=handSprites[5];
			answer=5;
		}
		
	}
}
