/*
 * Destroys its game object destroyTime seconds after Start, 1 s by default.
 */
using System;
using UnityEngine;

[Serializable]
public class ParicleDestroyScript : MonoBehaviour
{
	public float destroyTime = 1f;

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, destroyTime);
	}

	public virtual void Main()
	{
	}
}
