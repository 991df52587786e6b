/*
 * Wraps six AudioSource fields, each with one method that calls Play on it; the score screen finds
 * this component on an object named Sounds to play the touch sound.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{			
	public AudioSource touch;
	public AudioSource jump;
	public AudioSource dead;
	public AudioSource coinpickup;
	public AudioSource score;
	public AudioSource hitWalls;

	public void PlayTouchSound()
	{
		touch.Play();
	}
	public void PlayJumpSound()
	{
		jump.Play();
	}
	
	public void PlayDeadSound()
	{
		dead.Play();
	}
	
	public void PlayCoinSound()
	{
		coinpickup.Play();
	}
	
	public void PlayScoreSound()
	{
		score.Play();
	}
	
	public void PlayHitSound()
	{
		hitWalls.Play();
	}
}
