/*
 * Runs the score screen: it shows stored coins and the score multiplier grade from PlayerPrefs,
 * sends taps to named buttons by a 2D raycast, and lets the player spend coins to raise the grade.
 * Coin text refreshes each second, so totals changed elsewhere appear without a reload. An upgrade
 * takes two steps: the upgrade button shows a confirmation, and "yes" makes the purchase.
 */
using UnityEngine;
using System.Collections;

public class ScoreSceneScript : MonoBehaviour {

	//variable that will hold the coins text.
	public TextMesh coinsInGame3DText;
	//variable that will hold the score multiplier text.
	public TextMesh yourMultiplier3DText;
	public TextMesh coinsRequiredForNextUpgrade;
	public GameObject notEnoughCoins;
	public GameObject upgradeConfirmation;
	
	public int yourMultiplier;
	public Sounds sounds;
	
	/// <summary>
	/// Cost is grade times 5 plus 30, so grade 0 costs 30 and grade 2 costs 40; it is worked out
	/// again after each upgrade.
	/// </summary>
	private int costToBuyNextMultiplierGrade;
	
	public void Awake()
	{
		// The first call runs at once, then every second after.
		InvokeRepeating("CheckNumberOfCoins", 0, 1);
		notEnoughCoins.SetActive(false);
		upgradeConfirmation.SetActive(false);
		costToBuyNextMultiplierGrade = (PlayerPrefs.GetInt("scoreMultiplierGrade") * 5) + 30;
		sounds = GameObject.Find("Sounds").GetComponent(typeof(Sounds)) as Sounds;
	}
	
	public void Start()
	{
		yourMultiplier3DText.text = "Your" + "\n" + "Score Multiplier" + "\n" + PlayerPrefs.GetInt("scoreMultiplierGrade");
		coinsRequiredForNextUpgrade.text = "Next Upgrade For" + "\n" + costToBuyNextMultiplierGrade + " Coins";
	}
	
	public void CheckNumberOfCoins()
	{
		coinsInGame3DText.text = "Coins" + "\n" + PlayerPrefs.GetInt("goldCoins");
	}
	
	public void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// When nothing is hit, the result has a null collider, so each branch below checks for
			// null first.
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
			
			if(hit.collider != null && hit.collider.transform.name == "PlayAgainButton")
			{
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_mainGameScene");
				
			}
			else if(hit.collider != null && hit.collider.transform.name == "MainMenuButton")
			{
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_mainMenuScene");
			}
			else if(hit.collider != null && hit.collider.transform.name == "500Coins")
			{
				sounds.PlayTouchSound();
				// BroadcastMessage passes the product id to matching methods on that object and
				// its children.
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "500coinsjumpybit");
			}
			else if(hit.collider != null && hit.collider.transform.name == "1500Coins")
			{
				sounds.PlayTouchSound();
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "1500coinsjumpybit");
			}
			else if(hit.collider != null && hit.collider.transform.name == "3000Coins")
			{
				sounds.PlayTouchSound();
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "3000coinsjumpybit");
			}
			else if(hit.collider != null && hit.collider.transform.name == "UpgradeScoreMultiplierButton")
			{
				sounds.PlayTouchSound();
				upgradeConfirmation.SetActive(true);
			}
			else if(hit.collider != null && hit.collider.transform.name == "yes")
			{
				sounds.PlayTouchSound();
				upgradeConfirmation.SetActive(false);
				// Coins are checked before any are taken away. With 45 coins at grade 2, the cost
				// of 40 leaves 5 coins at grade 3, and the next cost is 45.
				if(PlayerPrefs.GetInt("goldCoins") >= costToBuyNextMultiplierGrade)
				{
					PlayerPrefs.SetInt("scoreMultiplierGrade", PlayerPrefs.GetInt("scoreMultiplierGrade") + 1);
					PlayerPrefs.SetInt("goldCoins", PlayerPrefs.GetInt("goldCoins") - costToBuyNextMultiplierGrade);
					costToBuyNextMultiplierGrade = (PlayerPrefs.GetInt("scoreMultiplierGrade") * 5) + 30;
					coinsRequiredForNextUpgrade.text = "Next Upgrade For \n" + costToBuyNextMultiplierGrade + " Coins";
					yourMultiplier3DText.text = "Your" + "\n" + "Score Multiplier" + "\n" + PlayerPrefs.GetInt("scoreMultiplierGrade");
				}
				else
				{
					// Without enough coins, nothing is spent and the notice shows for 1.5 seconds.
					StartCoroutine(TurnOffNotEnoughCoins());
				}
			}
			else if(hit.collider != null && hit.collider.transform.name == "no")
			{
				sounds.PlayTouchSound();
				upgradeConfirmation.SetActive(false);
			}
		}
	}
	
	public IEnumerator TurnOffNotEnoughCoins()
	{
		notEnoughCoins.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		notEnoughCoins.SetActive(false);
	}
}
