/*
 * Spawns grass copies at this object's x and at spawnPosition's y and z, rescheduling itself after
 * a random delay; once a second it widens that delay range and lowers moveSpeed toward minSpeed.
 */
using UnityEngine;
using System;


[System.Serializable()]
public class GrassSpannerScript : MonoBehaviour
{
	public GameObject grass;
	public System.Single spawnMin = 1;
	public System.Single spawnMax = 2;
	public Vector3 spawnPosition;
	public System.Single moveSpeed = 0.045f;
	public System.Single minSpeed = 0.1f;
	public System.Single speedDecrease = 0.01f;
	public virtual void Start()
	{
		Spawn();
		InvokeRepeating("DecreaseMoveSpeed", 1, 1);
		InvokeRepeating("IncreaseSpanningTime", 1, 1);
	}
	public virtual void Spawn()
	{
		GameObject.Instantiate(grass, new Vector3(transform.position.x, spawnPosition.y, spawnPosition.z), Quaternion.identity);
		Invoke("Spawn", UnityEngine.Random.Range(spawnMin, spawnMax));
	}
	public virtual void DecreaseMoveSpeed()
	{
		// With the defaults, 0.045 is already below 0.1, so moveSpeed only changes when the
		// inspector sets it above minSpeed.
		if (!(moveSpeed <= minSpeed))
		{
			moveSpeed -= speedDecrease;
		}
	}
	public virtual void IncreaseSpanningTime()
	{
		// Both bounds grow until spawnMin reaches 1.5 or spawnMax reaches 3. Starting from 1 and
		// 2, that takes about ten calls and leaves spawnMax near 2.55.
		if (!(spawnMin >= 1.5f) && !(spawnMax >= 3))
		{
			spawnMin += 0.05f;
			spawnMax += 0.055f;
		}
	}
}
