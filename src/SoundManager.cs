using UnityEngine;

/// <summary>
/// Plays the game's sounds with the clips set in the scene: clicks and taps once, the spa tools'
/// sounds looping on the in-game loop source until StopInGameLoop.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager Instance;

	public AudioSource soundEffects;
	public AudioSource inGameLoop;

	public AudioClip buttonClick;
	public AudioClip tapButton;
	public AudioClip cream;
	public AudioClip shower;
	public AudioClip soap;
	public AudioClip towel;

	void Awake () 
	{
		Instance = this;
	}

	//---- ONE SHOT SOUNDS ----//
	public void PlayButtonClickSound()
	{
		soundEffects.PlayOneShot(buttonClick);
	}

	public void PlayTapButtonSound()
	{
		soundEffects.PlayOneShot(tapButton);
	}

	//---- IN GAME LOOP ----//
	public void PlayCreamSound()
	{
		PlayInGameLoop(cream);
	}

	public void PlayShowerSound()
	{
		PlayInGameLoop(shower);
	}

	public void PlaySoapSound()
	{
		PlayInGameLoop(soap);
	}

	public void PlayTowelSound()
	{
		PlayInGameLoop(towel);
	}

	public void StopInGameLoop()
	{
		inGameLoop.Stop();
	}

	void PlayInGameLoop(AudioClip clip)
	{
		inGameLoop.clip = clip;
		inGameLoop.loop = true;
		inGameLoop.Play();
	}
}
