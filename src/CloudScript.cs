/*
 * Drifts a cloud left at a random speed and scale chosen once in Start.
 */
using UnityEngine;

public class CloudScript : MonoBehaviour {

public float randomSize;
public float moveSpeed;



// Use this for initialization
public virtual void  Start (){

randomSize = Random.Range(2.0f,4.0f);
moveSpeed = Random.Range(1.0f,1.5f);

}

// Update is called once per frame
public virtual void  Update (){

transform.localScale = new Vector3(randomSize,randomSize,1);

Vector3 position = transform.position;
position.x = transform.position.x - Time.deltaTime * moveSpeed;
transform.position = position;


// Past x = -6 the cloud jumps to x = 6 at a new random height, keeping its speed and size.
if(transform.position.x < -6){
	
		position = transform.position;
		position.y = Random.Range(-3.0f,4.5f);
		transform.position = position;
	
		position = transform.position;
		position.x = 6;
		transform.position = position;

}

}

}
