using UnityEngine;

public class BirdAnimationScript : MonoBehaviour {

    private Animator anim;

// Use this for initialization
public virtual void  Awake (){
		anim = (Animator)gameObject.GetComponent(typeof(Animator));
	
}

// Update is called once per frame
public virtual void  Update (){

	
}

public virtual void  OnCollisionEnter2D ( Collision2D coll  ){
	
		// Only the player starts the perch animation.
		if(coll.gameObject.tag == "Player")
			anim.SetBool("FishOnMe",true);
	
}

public virtual void  OnCollisionExit2D ( Collision2D coll  ){
	
		// Any contact ending clears the flag, not only the player's.
		anim.SetBool("FishOnMe",false);

}

}
