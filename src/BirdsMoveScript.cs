/*
 * Flies a bird leftward at a random speed and size, and when it passes endPosition recycles it to
 * startPosition at a random height with a new size and speed.
 */
using UnityEngine;

public class BirdsMoveScript : MonoBehaviour {

private float randomSize;
private float moveSpeed;
public float minSize;
public float maxSize;

public float minSpeed;
public float maxSpeed;

public float endPosition;
public float startPosition;

public float minYpos;
public float maxYpos;




// Use this for initialization
public virtual void  Start (){
randomSize = Random.Range(minSize,maxSize);
moveSpeed = Random.Range(minSpeed,maxSpeed);
}

// Update is called once per frame
public virtual void  Update (){

// Scale is reapplied every frame so a size rerolled on wraparound shows at once.
transform.localScale = new Vector3(randomSize,randomSize,1);

Vector3 position = transform.position;
// moveSpeed is in world units per second, since it is scaled by deltaTime.
position.x = transform.position.x - Time.deltaTime * moveSpeed;
transform.position = position;


if(transform.position.x < endPosition){
	
		position = transform.position;
		position.y = Random.Range(minYpos,maxYpos);
		transform.position = position;

			position = transform.position;
			position.x = startPosition;
			transform.position = position;
	
	randomSize = Random.Range(minSize,maxSize);
	moveSpeed = Random.Range(minSpeed,maxSpeed);
}

}

}
