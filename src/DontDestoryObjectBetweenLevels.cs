using UnityEngine;

public class DontDestoryObjectBetweenLevels : MonoBehaviour {

// Use this for initialization
public virtual void  Awake (){
		
		// Keeps this object, and its children, alive across scene loads.
		DontDestroyOnLoad(transform.gameObject);
}

}
