/*
 * Holds a random push force picked once in Start from the min/max ranges; AddForce applies it,
 * ResetPosition stops the body and returns it to initialPosition, and any collision plays the hit
 * sound.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {

public float minX;
public float minY;
public float maxX;
public float maxY;

public Vector3 initialPosition;

public Sounds sounds;

public float randomTime;

public Vector2 force;

// Use this for initialization
public virtual void Start () {
		
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));

	
				force = new Vector2(Random.Range(minX,maxX),Random.Range(minY, maxY));
	}

// Update is called once per frame
public virtual void Update () {
	
	}


public virtual void AddForce(){

rigidbody2D.AddForce(force);
}

/// <summary>
/// Zeroing velocity keeps old motion from carrying over after the move.
/// </summary>
public virtual void ResetPosition( ) {
	
	rigidbody2D.velocity = Vector2.zero;
	transform.position = initialPosition;
		
}

public virtual void OnCollisionEnter2D ( Collision2D coll  ){
		
	sounds.PlayHitSound();	
}

}
