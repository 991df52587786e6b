/*
 * Counts launches in PlayerPrefs, grants 100 cash only on the first launch, sets 60 frames per
 * second, and opens the main menu three seconds later.
 */
using UnityEngine;
using System;


[System.Serializable()]
public class LogoScene : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("firstTimePlayed", (PlayerPrefs.GetInt("firstTimePlayed") + 1));
		// GetInt returns 0 for a missing key, so the counter reads 1 only on the first run.
		if (PlayerPrefs.GetInt("firstTimePlayed") == 1)
		{
			PlayerPrefs.SetInt("totalCash", (PlayerPrefs.GetInt("totalCash") + 100));
		}
		Application.targetFrameRate = 60;
		Invoke("LoadMainMenu", 3f);
	}
	public virtual void LoadMainMenu()
	{
		Application.LoadLevel("acc_mainMenuScene");
	}
}
