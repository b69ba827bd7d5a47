/*
 * Plays UI and game clips through the first AudioSource and exposes itself through the static
 * Static reference, which is set in Start. Every public method goes through swithAudioSources,
 * which plays nothing while SoundManager.isGameSound is true.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public AudioClip BtnSound, BackSound, EngineSound, LevComptSound;
	public static SoundController Static;

	public AudioSource[] audioSources;

	// Use this for initialization
	void Start () 
	{
		Static = this;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void PlayButtonClickSound()
	{
		audioSources [0].Stop ();
		swithAudioSources (BtnSound);
	}

	public void playBackSound()
	{
		audioSources [0].Stop ();
		swithAudioSources (BackSound);
	}

	public void PlayStartEngineSound()
	{
		swithAudioSources (EngineSound);
	}

	public void PlayLevlComptSound()
	{
		swithAudioSources (LevComptSound);
	}

	public void PlayStarsSound()
	{
		swithAudioSources (BtnSound);
     	}

	void swithAudioSources(AudioClip clip)
	{

		// Stops any clip already on source 0 so one-shots do not overlap.
		if (!SoundManager.isGameSound) {
			if (audioSources [0].isPlaying) {
				audioSources [0].Stop ();
				audioSources [0].PlayOneShot (clip);
			} else {
				audioSources [0].PlayOneShot (clip);
			}

		}
	}
}
