using UnityEngine;

public class ScorePickUpScript : MonoBehaviour {

	public float minX;
	public float maxX;
	public float minY;
	public float maxY;

	// Use this for initialization
	public void Awake () {
		//at the start it moves the position of the game object to a random x and y position.
		transform.position = new Vector3(Random.Range(minX, maxX),Random.Range(minY,maxY),transform.position.z);
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	/// <summary>
	/// Only objects tagged Player move the pickup to a new random position inside the min/max
	/// bounds.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D other)
	{
		//if the player touches the game object then move the game object to a random x and y position.	
		if(other.gameObject.tag == "Player")
			transform.position = new Vector3(Random.Range(minX, maxX),Random.Range(minY,maxY),transform.position.z);
	}
}
