/*
 * Repeatedly instantiates a random cloud prefab at the spawner's x and a random height between
 * minY and maxY, starting after firstSpawnAfter seconds.
 */
using UnityEngine;

public class CloudSpannerScript : MonoBehaviour {

		public GameObject[] clouds;
		public float maxY;
		public float minY;
		public float firstSpawnAfter;
		public float spawnEvery;


	public CloudSpannerScript(){
		firstSpawnAfter = 1;
		spawnEvery = 5;
	}

// Use this for initialization
public virtual void  Start (){
	
	InvokeRepeating("SpanningClouds",firstSpawnAfter,spawnEvery);
	
	}
	
public virtual void  SpanningClouds (){
	spawnEvery = Random.Range(3,8);
		
	// Integer Random.Range excludes its max, so every clouds entry can be picked.
	Instantiate(clouds[Random.Range(0,clouds.Length)],new Vector3(transform.position.x,Random.Range(minY,maxY),5),Quaternion.identity);
	}

}
