using UnityEngine;

public class TapNowScript : MonoBehaviour {

	public void Start () 
	{
		//after two seconds this game object will be destroyed.
		Destroy(this.gameObject, 2);
	}

	public void Update ()
	{
	
	}
}
