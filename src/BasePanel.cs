using UnityEngine;

/// <summary>
/// Base of every screen that GameNavigationController stacks.
/// </summary>
public class BasePanel : MonoBehaviour {

	//---- BACK / CLOSE BUTTON ----//
	public void OnBackButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopPanel();
	}
}
