/*
 * Runs the bet selection screen: a tap becomes a 2D ray hit, and the hit collider's name chooses a
 * stake of 10, 100, 1000, 10000 or 100000, or the main menu. A stake needs network reachability
 * and enough totalCash in PlayerPrefs; it is then saved as betAmount, all buttons are disabled and
 * the online multiplayer scene is loaded. Failures show a timed message through a coroutine
 * instead.
 */
using UnityEngine;
using System.Collections;

public class BetScene : MonoBehaviour {

public Sounds sounds;

public GameObject noMoney;
public GameObject noInternet;

public TextMesh totalCashText;

public GameObject[] buttons;

// Use this for initialization
public virtual void  Awake (){
	// WaitForSeconds runs on scaled time, so a timeScale left at zero would stall the NoMoney and
	// NoInternet coroutines.
	Time.timeScale = 1;
	
	sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	totalCashText.text = "Your Total Cash\n" + PlayerPrefs.GetInt("totalCash");
	
}

public virtual void  Start (){
	Time.timeScale = 1;
}

// Update is called once per frame

public virtual void  Update (){

	if(Input.GetMouseButtonDown(0)){

		Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
		// GetRayIntersection returns the first 2D collider along the camera ray through the tap;
		// hit.collider is null when nothing is touched.
		var hit = Physics2D.GetRayIntersection( ray,Mathf.Infinity);

		// The nested ifs and elses form one chain on the collider name: each name test's else
		// leads to the next name test.
		if(hit.collider != null)
		if(hit.collider.transform.name == "10")
			if(Application.internetReachability == NetworkReachability.NotReachable)
				StartCoroutine(NoInternet());
			else if(PlayerPrefs.GetInt("totalCash")>= 10){
				sounds.PlayTouchSound();
				// With every button collider off, further taps hit nothing while the scene load is
				// pending.
				DisableAllColliders();
				
				// Only the stake is stored; totalCash is left unchanged by this screen.
				PlayerPrefs.SetInt("betAmount",10);
				Application.LoadLevel ("acc_multiplayerOnline");
				}
			else
				StartCoroutine(NoMoney());
		
		else if(hit.collider != null)
		if(hit.collider.transform.name == "100")
			if(Application.internetReachability == NetworkReachability.NotReachable)
				StartCoroutine(NoInternet());
			else if(PlayerPrefs.GetInt("totalCash")>= 100){
				sounds.PlayTouchSound();
				DisableAllColliders();
				
				PlayerPrefs.SetInt("betAmount",100);
				Application.LoadLevel ("acc_multiplayerOnline");
				}
			else
				StartCoroutine(NoMoney());
			
			else if(hit.collider != null)
			if(hit.collider.transform.name == "1000")
			if(Application.internetReachability == NetworkReachability.NotReachable)
				StartCoroutine(NoInternet());
				else if(PlayerPrefs.GetInt("totalCash")>= 1000){
					sounds.PlayTouchSound();
					DisableAllColliders();
				
				PlayerPrefs.SetInt("betAmount",1000);
				Application.LoadLevel ("acc_multiplayerOnline");
					}
				else
					StartCoroutine(NoMoney());
				
				else if(hit.collider != null)
				if(hit.collider.transform.name == "10000")
				if(Application.internetReachability == NetworkReachability.NotReachable)
					StartCoroutine(NoInternet());
				else if(PlayerPrefs.GetInt("totalCash")>= 10000){
					sounds.PlayTouchSound();
						DisableAllColliders();
					PlayerPrefs.SetInt("betAmount",10000);
					Application.LoadLevel ("acc_multiplayerOnline");
				}
				else
					StartCoroutine(NoMoney());
					
					else if(hit.collider != null)
					if(hit.collider.transform.name == "100000")
						if(Application.internetReachability == NetworkReachability.NotReachable)
							StartCoroutine(NoInternet());
						else if(PlayerPrefs.GetInt("totalCash")>= 100000){
						sounds.PlayTouchSound();
						DisableAllColliders();
						
						PlayerPrefs.SetInt("betAmount",100000);
						Application.LoadLevel ("acc_multiplayerOnline");
						}
						else
							StartCoroutine(NoMoney());
						
						else if(hit.collider != null)
						if(hit.collider.transform.name == "MainMenuButton"){
						sounds.PlayTouchSound();
						Application.LoadLevel("acc_mainMenuScene");
						}
		

	}
	
	
	// The Android back button maps to Escape and returns to the main menu.
	if (Input.GetKeyDown (KeyCode.Escape)){
		Application.LoadLevel("acc_mainMenuScene");
	}


}






public virtual IEnumerator NoMoney (){

	noMoney.SetActive(true);
	yield return new WaitForSeconds(1);
	noMoney.SetActive(false);

}

/// <summary>
/// Unlike NoMoney, this leaves the screen: after 1.5 seconds it loads the main menu instead of
/// hiding the message.
/// </summary>
public virtual IEnumerator NoInternet (){
	
	noInternet.SetActive(true);
	yield return new WaitForSeconds(1.5f);
	
	Application.LoadLevel("acc_mainMenuScene");
	
}


public virtual void  DisableAllColliders (){
	
	for(int i=0;i<buttons.Length;i++)
		buttons[i].collider2D.enabled = false;
}


}
