using UnityEngine;

/// <summary>
/// Character selection: the buttons are named "0", "1" and "2" after the character they pick.
/// </summary>
public class SelectionScenePanel : BasePanel {

	public void OnCharacterButtonClicked(GameObject characterButton)
	{
		SoundManager.Instance.PlayButtonClickSound();
		GameManager.Instance.characterSelectionIndex = int.Parse(characterButton.name);
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SpaPanel);
	}
}
