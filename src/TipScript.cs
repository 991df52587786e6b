using UnityEngine;

public class TipScript : MonoBehaviour {

	public void Start () {
		((TextMesh)(this.gameObject.GetComponent(typeof(TextMesh)))).text = "Get a higher score by increasing\nyour score multiplier grade";
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
