using UnityEngine;

public class TimerScript : MonoBehaviour {
	
	public TextMesh textMesh;
	/// <summary>
	/// The countdown shows Ready, then 3, 2, 1. The 0 is cleared by Go in the same call, when both
	/// hands start.
	/// </summary>
	public int timer = 3;
	public PlayerHandScript_Multiplayer playerHandScript;
	public PlayerHandScript_Player2 playerHandScript_Player2;

	// Use this for initialization
	public void Awake () {
		textMesh = this.gameObject.GetComponent(typeof(TextMesh)) as TextMesh;
			//get the hand scripts from the PlayerHand game objects
			playerHandScript = GameObject.Find("PlayerHand").GetComponent(typeof(PlayerHandScript_Multiplayer)) as PlayerHandScript_Multiplayer;
			playerHandScript_Player2 = GameObject.Find("PlayerHand2").GetComponent(typeof(PlayerHandScript_Player2)) as PlayerHandScript_Player2;
			textMesh.text = "Ready";
	}

	public void Start()
	{
		//Counts every 1 second
		InvokeRepeating("TimerCount",1,1);
	}

	public void TimerCount()
	{
		//Shows timer countdown
		textMesh.text = timer.ToString ();
		//Decrease the timer int variable
		timer--;
		//If the timer reaches 0
		if (timer == -1)
		{
			//Stops the InvokeRepeat("TimerCount")
			CancelInvoke("TimerCount");
			//starts both hands
			StartCoroutine(playerHandScript.Starting());
			// Both hands start their intro on the same frame, so their sequences stay in step.
			StartCoroutine(playerHandScript_Player2.Starting());
			//calls Go()
			Go ();
				
		}
	}
		
	public void Go ()
	{
		//Sets TimerText blank
		textMesh.text = string.Empty;
	}
}
