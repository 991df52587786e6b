using UnityEngine;

public class ReadyPopupScript_2Player : MonoBehaviour {

	//created a variable called findAMatch that is a game object
	public GameObject findAMatch;
	
	// Use this for initialization
	public void Awake () 
	{
		//on the wakeup we make findAMatch set to inactive
		findAMatch.SetActive(false);
	}
	
	// Update is called once per frame
	public void Update () 
	{
		//if the player touches the screen then
		if(Input.GetMouseButtonDown(0) && collider2D.enabled)
			Touched();
	}

	public void Touched() 
	{
		//set the renderer to false so that this popup does not show.
		renderer.enabled = false;
		//set the collider to false so that the button does not work anymore.
		collider2D.enabled = false;
		//findAMatch is set to active so you can play with another player
		findAMatch.SetActive(true);
	}
}
