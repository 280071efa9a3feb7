using UnityEngine;

/// <summary>
/// Spa screen: holds the seven tool steps; the next button that the cucumber step shows goes on to
/// the makeup.
/// </summary>
public class SpaPanel : BasePanel {

	public void OnNextButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.MakeOverPanel);
	}
}
