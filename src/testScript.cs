using UnityEngine;

public class testScript : MonoBehaviour {

	/// <summary>
	/// Only this speed field is set; Start and Update are empty.
	/// </summary>
	public float speed = 1;

	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
