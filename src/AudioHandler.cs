using UnityEngine;

/// <summary>
/// Plays the background music.
/// </summary>
public class AudioHandler : MonoBehaviour
{
	public AudioSource bgMusic;
	public AudioClip bg2;

	/// <summary>
	/// Switches the background music to the second track and plays it.
	/// </summary>
	public void PlayBG2Invoker()
	{
		bgMusic.clip = bg2;
		bgMusic.Play();
	}
}
