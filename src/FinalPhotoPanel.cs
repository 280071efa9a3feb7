/*
 * Shows the finished look. Start activates the chosen character and loads each slot's texture from
 * the folder and index that the dressup panel stored in GameManager, then schedules an ad two
 * seconds later. Its buttons play a click and return the navigation to the selection or main menu
 * state, or share a screenshot with a fixed message.
 */
using UnityEngine;

public class FinalPhotoPanel : BasePanel {

	public GameObject[] characters;
	public UITexture dressOnScreen;
	public UITexture earingsOnScreen;
	public UITexture hairsOnScreen;
	public UITexture breslateOnScreen;
	public UITexture bagsOnScreen;
	public UITexture glassesOnScreen;
	public UITexture necklaceOnScreen;
	public UITexture shoesOnScreen;

	void Start () 
	{
		//---------- CHARACTER SELECTION -----------//
		characters[GameManager.Instance.characterSelectionIndex].SetActive(true);

		//-------------- SETTING VALUE ON SCREEN -------------//
		dressOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Dresses/" + GameManager.Instance.dressupIndex);
		// Breslate, bags and glasses all load from Dressup/Misc and differ only by index. When no
		// asset exists at a path, Resources.Load returns null and that layer shows nothing.
		earingsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Earings/" + GameManager.Instance.earingsIndex);
		hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + GameManager.Instance.hairsIndex);
		breslateOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Misc/" + GameManager.Instance.breslateIndex);
		bagsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Misc/" + GameManager.Instance.bagsIndex);
		glassesOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Misc/" + GameManager.Instance.glassesIndex);
		necklaceOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Necklace/" + GameManager.Instance.necklaceIndex);
		shoesOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Shoes/" + GameManager.Instance.shoesIndex);
		// Invoke calls ShowAd by its string name after 2 seconds, so renaming ShowAd stops the ad
		// without any compile error.
		Invoke("ShowAd", 2f);
	}

		void ShowAd (){

		AdvertisementManager.Instance.ShowAd(eAdsLoop.GAMEOVER);
	}

	void Update()
	{

	}
	public void OnNextCharacterButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
	}

	public void OnHomeButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
	}

	public void OnMoreGamesButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
	}

	public void OnShareButtonClicked()
	{
		NativeShare.Instance.ShareScreenshotWithText("Hey, Checkout this awesome game, its just amazing.");
		SoundManager.Instance.PlayButtonClickSound();
	}
}
