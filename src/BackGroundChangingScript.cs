/*
 * Picks one of four background sprites at random when the object starts and assigns it to its
 * SpriteRenderer.
 */
using UnityEngine;

public class BackGroundChangingScript : MonoBehaviour {

public Sprite newSprite1;
public Sprite newSprite2;
public Sprite newSprite3;
public Sprite newSprite4;

public int randomno;

// Use this for initialization
public virtual void  Start (){
	
		// The integer overload of Random.Range excludes its maximum, so randomno is 1 to 4, one
		// value per sprite field.
		randomno = Random.Range(1,5);
		
		if(randomno==1)
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = newSprite1;
		else if(randomno==2)
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = newSprite2;
		else if(randomno==3)
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = newSprite3;
		else if(randomno==4)
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = newSprite4;
		else
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = newSprite1;
		}
	
// Update is called once per frame
public virtual void  Update (){
	
	}

}
