/*
 * Hides the object tagged Player and the main game on wake. The first tap anywhere then hides this
 * popup, turns off its collider so the popup acts once, and shows both again.
 */
using UnityEngine;

public class ReadyPopupScript : MonoBehaviour {

	public GameObject player;
	public GameObject mainGame;
	
	// Use this for initialization
	public void Awake () 
	{
		player = GameObject.FindGameObjectWithTag("Player");
		player.SetActive(false);
		mainGame.SetActive(false);
	}
	
	// Update is called once per frame
	public void Update () 
	{
		if(Input.GetMouseButtonDown(0) && collider2D.enabled)
			Touched();
	}

	public void Touched() 
	{
		renderer.enabled = false;
		collider2D.enabled = false;
		player.SetActive(true);
		mainGame.SetActive(true);
	}
}
