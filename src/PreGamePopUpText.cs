/*
 * Sets this object's TextMesh to a tap-to-jump prompt when it starts.
 */
using UnityEngine;

public class PreGamePopUpText : MonoBehaviour {

	// Use this for initialization
	public void Start () 
	{

		((TextMesh)(this.gameObject.GetComponent(typeof(TextMesh)))).text = "tap on Screen to jump";
	}

	public void Update ()
	{
	
	}

}
