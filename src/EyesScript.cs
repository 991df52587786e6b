using UnityEngine;
using System.Collections;

public class EyesScript : MonoBehaviour {

public float waitFor;

// Use this for initialization
public virtual void  Start (){
	
	// A random delay of up to two seconds staggers the eye animations.
	waitFor = Random.Range(0.0f,2.0f);
	
	StartCoroutine(RandomTime());
	}
	
// Update is called once per frame
public virtual void  Update (){
	
	}
	
public virtual IEnumerator RandomTime (){
	
	yield return new WaitForSeconds (waitFor);
	animation.Play();
	}

}
