/*
 * Shows a matchmaking wait: after a random delay between minTime and maxTime it picks a random
 * player number, saves it as Player2No and shows it, then one second later hides the FindingAMatch
 * renderer, shows the timer object and clears its own text.
 */
using UnityEngine;
using System.Collections;

public class FindingAPlayer : MonoBehaviour {

public float randomTime;
public float minTime;
public float maxTime;


public TextMesh textMesh;


public int playerNo;

public TextMesh playerNoTextMesh;

public GameObject timerGO;


public GameObject findAPlayer;


// Use this for initialization
public virtual void Awake () {
	
	findAPlayer = GameObject.Find("FindingAMatch");
	
	randomTime = Random.Range(minTime,maxTime);

	textMesh = (TextMesh) gameObject.GetComponent(typeof(TextMesh));

	playerNoTextMesh = (TextMesh) GameObject.Find("PlayerNoText").GetComponent(typeof(TextMesh));
		 
		 
		timerGO.SetActive(false);
		
	}
	
// Use this for initialization
public virtual void Start () {
	
	 textMesh.text = "Finding A Match";
	
	StartCoroutine(MatchFound());
	
	}
	
public virtual IEnumerator MatchFound (){


yield return new WaitForSeconds (randomTime);

 // Integer Random.Range excludes its max, so numbers run from 1002 to 9997.
 playerNo = Random.Range(1002,9998);

				PlayerPrefs.SetInt("Player2No",playerNo);

textMesh.text = "Connected to Player no\n" + playerNo;

 playerNoTextMesh.text = "Player no\n" + playerNo;

yield return new WaitForSeconds (1);

findAPlayer.renderer.enabled = false;

timerGO.SetActive(true);

 textMesh.text = string.Empty;


}

}
