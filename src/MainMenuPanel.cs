/*
 * Main menu. Start shows the banner ad and sets the sound icon to match the global listener
 * volume. Buttons play a click and push the selection or privacy policy panel. The sound button
 * switches AudioListener.volume between 0 and 1 and shows the matching icon.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {
public GameObject soundOn;
public GameObject soundOff;

/// <summary>
/// True means sound is on. Start sets it false when it finds the volume at 0, so the first tap unmutes.
/// </summary>
private bool isPressed = true;

	void Start () 
	{
		AdvertisementManager.Instance.ShowBannerAd();
		if(AudioListener.volume == 0)
		{
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			isPressed = false;
		}
		else
		{
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		}
	}

	void Update()
	{

	}

    public void OnPlayButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound(); 
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);
	}

    public void OnPrivacyPolicyButtonClicked()
    {
		SoundManager.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.PrivacyPolicy);
    }

	public void OnSoundButtonClickecd()
	{
		if(isPressed)
		{
			// The volume drops to 0 before the click plays, so muting is silent. Unmuting restores
			// the volume first, so that click is heard.
			AudioListener.volume = 0;
			SoundManager.Instance.PlayButtonClickSound();
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			isPressed = false;
		}
		else
		{
			AudioListener.volume = 1;
			SoundManager.Instance.PlayButtonClickSound();
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			isPressed = true;
		}
	}

	public void OnMoreGamesButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
	}

	public void OnFeedBackClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
	}
}
