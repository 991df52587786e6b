using UnityEngine;

public class multipliedScore_TextMeshScript : MonoBehaviour {

	private int score;
	public TextMesh textMesh;		//variable grabbed from TextMesh
	public float destroyTime = 0.6f;		//Amount of time till game object is destroyed

	public void Awake () {
		//Stores the int value in score from PlayerPrefs
		score = PlayerPrefs.GetInt("scoreInThisRound");
		textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		textMesh.text = "+" + PlayerPrefs.GetInt("scoreInThisRound");
	}
		
	public void Start()
	{
		// The round score is cleared after Awake has displayed it, so each popup shows one round's
		// value.
		PlayerPrefs.SetInt("scoreInThisRound",0);
		Destroy (this.gameObject,destroyTime);
	}
		
	public void Update() 
	{
		
	}
}
