using UnityEngine;

public class BackgroundColorchangingScript : MonoBehaviour {
	
public float timeLeft;
public Color targetColor;

// Use this for initialization
public virtual void  Start (){
	
	}
	
// Update is called once per frame
public virtual void  Update (){
	
	// When less than one frame remains, snap to the target so the lerp never overshoots or divides
	// by a tiny time.
	if(timeLeft <= Time.deltaTime)
	{
		// transition complete
		// assign the target color
			gameObject.renderer.material.color = targetColor;
		
		// start a new transition
		targetColor = new Color(Random.value,Random.value,Random.value);
		// Each new random colour is blended in over two seconds.
		timeLeft = 2.0f;
	}
	else
	{
		// transition in progress
		// calculate interpolated color
		gameObject.renderer.material.color = Color.Lerp(gameObject.renderer.material.color, targetColor, Time.deltaTime / timeLeft);
		
		// update the timer
		timeLeft -= Time.deltaTime;
	}

}

}
