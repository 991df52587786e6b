/*
 * Main menu: hides the remove-ads button once a purchase is stored, shows the saved total cash,
 * and sends taps on named 2D colliders to the single-player scene, the betting scene, exit,
 * restore purchases or purchase.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public GameObject removeAdsButton;

	public GameObject restorePurchasesButton;

	public GameObject exitGameButton;

	public Sounds sounds;

	public TextMesh totalCashText;

	public virtual void Awake()
	{
		// Only the stored value 1 hides the button; a missing key reads as 0 and leaves it shown.
		if (PlayerPrefs.GetInt("playerMadeAPurchase") == 1)
		{
			removeAdsButton.SetActive(false);
		}
		Time.timeScale = 1f;
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		totalCashText.text = "Your Total Cash\n" + PlayerPrefs.GetInt("totalCash");
	}

	public virtual void Start()
	{
		Time.timeScale = 1f;
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray, float.PositiveInfinity);
			if (hit.collider != null && hit.collider.transform.name == "PlayGameButton")
			{
				sounds.PlayTouchSound();
				Application.LoadLevel("acc_mainGameScene");
			}
			else
			{
				if (hit.collider != null && hit.collider.transform.name == "2PlayGameButton")
				{
					sounds.PlayTouchSound();
					Application.LoadLevel("acc_betScene");
				}
				else
				{
					if (hit.collider != null && hit.collider.transform.name == "ExitGameButton")
					{
						sounds.PlayTouchSound();
						DoExitGame();
					}
					else
					{
						if (hit.collider != null && hit.collider.transform.name == "RestorePurchasesButton")
						{
							sounds.PlayTouchSound();
							// Needs an object named IAPPersistentObject in the scene, or this call
							// throws.
							GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToRestorePurchases");
						}
						else
						{
							if (hit.collider != null && hit.collider.transform.name == "RemoveAdsButton")
							{
								sounds.PlayTouchSound();
								GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToPurchaseProduct", 0);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Requests an ad and quits 2 s later through Invoke, so the request runs before
	/// Application.Quit; the persistent ad object must exist or Find returns null and the call
	/// throws.
	/// </summary>
	public virtual void DoExitGame()
	{
		Debug.Log("exit game tapped");
		GameObject.Find("ChartboostPersistentObject").BroadcastMessage("ShowChartboostAd_invoked");
		Invoke("ExitGameNow", 2f);
	}

	public virtual void ExitGameNow()
	{
		Application.Quit();
	}

	public virtual void Main()
	{
	}
}
