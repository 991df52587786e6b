using UnityEngine;

public class multipliedCombo_TextMeshScript : MonoBehaviour {

	public TextMesh textMesh; //variable grabbed from TextMesh
	public float destroyTime = 0.6f; //Amount of time till game object is destroyed

	public void Awake () 
	{
		textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		// This reads comboAmount, the first player's key. The second player uses comboAmount2.
		textMesh.text = "Combo" + "\n" + "x" + PlayerPrefs.GetInt("comboAmount");
	}
	
	public void Start()
	{
		// The popup destroys itself after destroyTime seconds.
		Destroy (this.gameObject,destroyTime);
	}
	
	public void Update() 
	{

	}
}
