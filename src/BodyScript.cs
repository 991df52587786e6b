/*
 * Caches the Animator in Start; Move then sets its move bool, so Move needs Start to have run
 * first.
 */
using UnityEngine;

public class BodyScript : MonoBehaviour {

public Animator anim;

// Use this for initialization
public virtual void  Start (){
		anim = (Animator)gameObject.GetComponent(typeof(Animator));

}

public virtual void  Move (){
	
	anim.SetBool("move",true);
}

}
