using UnityEngine;

public class BackGroundMoveScript : MonoBehaviour {

public float moveSpeed;
public float endPoint;
public float startPoint;


public BackGroundMoveScript(){
moveSpeed = 0.1f;
}
	
// Use this for initialization
public virtual void  Start (){
	
	}
	
// Update is called once per frame
public virtual void  FixedUpdate (){
		// Scrolls left a fixed step per physics tick.
		transform.Translate(new Vector3(-moveSpeed,0,0));

		// Jumps back to startPoint once it reaches endPoint, looping the scenery endlessly.
		if(transform.position.x <= endPoint){
		Vector3 position = transform.position;
		position.x = startPoint;
		transform.position = position;
	}
		
}

}
