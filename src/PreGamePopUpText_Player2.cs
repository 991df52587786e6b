/*
 * Sets this object's TextMesh to the Player 2 tap prompt at start.
 */
using UnityEngine;

public class PreGamePopUpText_Player2 : MonoBehaviour {


	public void Start () 
	{
		((TextMesh)(this.gameObject.GetComponent(typeof(TextMesh)))).text = "Player 2 \n Tap here ";
	}
	
}
