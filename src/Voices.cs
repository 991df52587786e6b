/*
 * Holds nineteen AudioSource fields, one per spoken phrase, each with one method that calls Play
 * on it. The phrases match the prompts the hand script writes in its intro and in
 * CorrectAnswerText, but that script does not call these methods.
 */
using UnityEngine;

public class Voices : MonoBehaviour
{
	public AudioSource andThis;
	public AudioSource andThisIs;
	public AudioSource andThisIs4;
	public AudioSource andThisIs3;
	public AudioSource andThisIs2;
	public AudioSource andWhatIsThis;
	public AudioSource butWhatIsThis;
	public AudioSource howAboutThis;
	public AudioSource ifThisIsOne;
	public AudioSource thenWhatIsThis;
	public AudioSource thisIs;
	public AudioSource andWhatAboutThis;
	public AudioSource thisIsAVerySimpleGame;
	public AudioSource thisWillBe;
	public AudioSource whatAboutThis;
	public AudioSource whatIsThis;
	public AudioSource wrong;
	public AudioSource correct;
	public AudioSource timesUp;

	/// <summary>
	/// Calling Play on a source that is already playing starts its clip again. Each method plays
	/// only its own source, so different phrases can overlap.
	/// </summary>
	public void ThisIs()
	{
		thisIs.Play();
	}
	public void AndThis()
	{
		andThis.Play();
	}
	public void AndThisIs()
	{
		andThisIs.Play();
	}
	public void AndThisIs4()
	{
		andThisIs4.Play();
	}
	public void AndThisIs3()
	{
		andThisIs3.Play();
	}
	public void AndThisIs2()
	{
		andThisIs2.Play();
	}
	public void AndWhatIsThis()
	{
		andWhatIsThis.Play();
	}
	public void AndWhatAboutThis()
	{
		andWhatAboutThis.Play();
	}
	public void ButWhatIsThis()
	{
		butWhatIsThis.Play();
	}
	public void HowAboutThis()
	{
		howAboutThis.Play();
	}
	public void IfThisIsOne()
	{
		ifThisIsOne.Play();
	}
	public void ThenWhatIsThis()
	{
		thenWhatIsThis.Play();
	}
	public void ThisIsAVerySimpleGame()
	{
		thisIsAVerySimpleGame.Play();
	}
	public void ThisWillBe()
	{
		thisWillBe.Play();
	}
	public void WhatAboutThis()
	{
		whatAboutThis.Play();
	}
	public void WhatIsThis()
	{
		whatIsThis.Play();
	}
	public void Wrong()
	{
		wrong.Play();
	}
	public void Correct()
	{
		correct.Play();
	}
	public void TimesUp()
	{
		timesUp.Play();
	}
}
