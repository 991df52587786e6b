/*
 * Scrolls a grass piece right by a fixed step each physics tick, at the speed taken from the
 * BackGrassSpanner, and destroys it past x = 11.
 */
using UnityEngine;

public class BackGrassScript : MonoBehaviour {

public float moveSpeed;


public BackGrassScript(){
moveSpeed = 0.1f;
}

// Use this for initialization
public virtual void  Start (){

	moveSpeed = ((GrassSpannerScript) GameObject.Find("BackGrassSpanner").GetComponent(typeof(GrassSpannerScript))).moveSpeed;

}

public virtual void  FixedUpdate (){
	
	transform.Translate(new Vector3(moveSpeed,0,0));
	
	if (transform.position.x > 11){
		Destroy(gameObject);}
	
}

}
