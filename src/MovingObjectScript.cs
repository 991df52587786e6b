using UnityEngine;

public class MovingObjectScript : MonoBehaviour {

public float moveSpeed;

public MovingObjectScript(){
	moveSpeed = 10;
}

// Use this for initialization
public virtual void Start(){
	// Lives six seconds; at speed 10 it travels 60 units first.
	Destroy (gameObject, 6);
}

// Update is called once per frame
public virtual void Update(){
	transform.Translate(new Vector3(-moveSpeed * Time.deltaTime,0,0));
}

}
