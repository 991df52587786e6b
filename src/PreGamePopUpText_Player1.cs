/*
 * Sets this object's TextMesh to the Player 1 tap prompt at start.
 */
using UnityEngine;

public class PreGamePopUpText_Player1 : MonoBehaviour {


	public void Start () 
	{
		((TextMesh)(this.gameObject.GetComponent(typeof(TextMesh)))).text = "Player 1 \n Tap Here";
	}

}
