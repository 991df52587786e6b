/*
 * Moves a coin left at moveSpeed units per second; when the player touches it, it plays a sound,
 * spawns particles, tells MainGame to count it and hides itself.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour {

public float moveSpeed;

public MainGame mainGameScript;

public Sounds sounds;
public GameObject particles_coin;

public CoinScript(){
	moveSpeed = 4;
}

public virtual void Start(){
		
	// The coin is always destroyed 6 seconds after Start, collected or not.
	Destroy (gameObject, 6);
	
mainGameScript = (MainGame)GameObject.Find("MainGame").GetComponent(typeof(MainGame));
sounds = (Sounds) GameObject.Find("Sounds").GetComponent(typeof(Sounds));

	}

public virtual void Update(){

transform.Translate(new Vector3(-moveSpeed * Time.deltaTime,0,0));

}

public virtual void OnTriggerEnter2D ( Collider2D other  ){
		
		if(other.gameObject.tag == "Player"){	
			
			sounds.PlayCoinSound();
			
			Instantiate(particles_coin,transform.position,Quaternion.identity);
			
			mainGameScript.UpdateCoinsInGame();
			
			collider2D.enabled = false;
			transform.renderer.enabled = false;
			}
		
	}

}
