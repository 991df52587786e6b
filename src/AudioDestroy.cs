using UnityEngine;

public class AudioDestroy : MonoBehaviour {

// Use this for initialization
public virtual void  Start (){
	
	// Removes the object once its clip has played through, so each sound object cleans itself up.
	Destroy (gameObject,audio.clip.length);
	
}

}
