using UnityEngine;

public class FrontGrassScript : MonoBehaviour {
	
	public float moveSpeed;


    // Initialize with values
	public FrontGrassScript (){
		moveSpeed = 0.1f;
	}
	
// Use this for initialization
public virtual void Start (){
	
	// Takes its speed from the front spanner so all front grass moves together.
	moveSpeed = ((GrassSpannerScript) GameObject.Find("FrontGrassSpanner").GetComponent(typeof(GrassSpannerScript))).moveSpeed;
	
	}
	
// Update is called once per frame
public virtual void FixedUpdate (){
	
	transform.Translate(new Vector3(moveSpeed,0,0));
	
	// Destroyed once past x 11, off screen to the right.
	if (transform.position.x > 11){
		Destroy(gameObject);}
	
}

}
