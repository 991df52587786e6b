/*
 * Places a coin at a random point in its min/max box on Awake and moves it to a new random point
 * each time the player touches it, keeping its z.
 */
using UnityEngine;

public class CoinPrefabScript : MonoBehaviour {

public float minX;
public float maxX;

public float minY;
public float maxY;


// Use this for initialization
public virtual void  Awake (){
	transform.position = new Vector3(Random.Range(minX,maxX),Random.Range(minY,maxY),transform.position.z);

}

// Update is called once per frame
public virtual void  Update (){
	
	}

public virtual void  OnTriggerEnter2D ( Collider2D other  ){

		if(other.gameObject.tag == "Player"){	
			transform.position = new Vector3(Random.Range(minX,maxX),Random.Range(minY,maxY),transform.position.z);
		}
		
	}

}
