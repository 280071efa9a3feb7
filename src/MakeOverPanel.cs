/*
 * Makeover screen for the chosen character: tapping a thumbnail swaps the texture on the lips,
 * blush, eye shadow, eyebrow or lens layer, loaded from a Resources folder per category. Picks
 * here are not written to GameManager, so they only change what this panel shows. Each lockable
 * category checks its GameManager dictionary, and a locked tap hands the item to InAppPurchases
 * and pushes the watch-video popup. Eyebrows skip the lock check. RewardUser unlocks the last
 * tapped item, and Next pushes the dressup panel.
 */
using UnityEngine;

public class MakeOverPanel : BasePanel {

	/// <summary>
	/// Set by every lockable tap, whether locked or not. RewardUser unlocks whatever this holds.
	/// </summary>
	BaseItem itemsToUnlock;

	//---------BODY THAT ON SCREEN-----------//

 	public GameObject[] characters;
	/// <summary>
	/// OnMainGridButtonsClicked reads this array by position: 0 Blushon, 1 EyeBrows, 2 EyeShadows,
	/// 3 Lipstick, 4 Lens. Start shows entry 0 without a tween.
	/// </summary>
	public GameObject[] sideGrids;

	public UITexture lipsOnScreen;
	public UITexture blushonOnScreen;
	public UITexture eyeShadowOnScreen;
	public UITexture eyeBrowsOnScreen;
	public UITexture lensOnScreen;

	//----------------- SIDE GRIDS ---------------//

	public GameObject[] lipsInGrid;
	/// <summary>
	/// Each thumbnail array is paired by position with its dictionary's key order. Eyebrows have no
	/// array because they have no lock.
	/// </summary>
	public GameObject[] blushonInGrid;
	public GameObject[] eyeShadowInGrid;
	public GameObject[] lensInGrid;

	//---------- EXTRAS -----------//

	public GameObject eyeBlinks;

	//-------- SIDE GRID TWEEN ANIMATION ------//
	public TweenPosition sideGridTween;

	//--------- FRAME AROUNG IMAGE ---------//
	public GameObject photoFrame;
	/// <summary>
	/// OnDoneButtonClicked hides this button and plays sideGridTween forward. Nothing in this panel
	/// shows the button again.
	/// </summary>
	public GameObject doneButton;

	void Start () 
	{
		characters[GameManager.Instance.characterSelectionIndex].SetActive(true);
		// Runs the four overlay passes. Each grid array must have at least as many entries as its
		// dictionary has keys.
		InitializeBlushonArray();
		InitializeEyeShadowArray();
		InitializeLensArray();
		InitializeLipsArray();

		// The blushon grid opens directly at start, with no slide.
		sideGrids[0].SetActive(true);
	}
	

	void Update()
	{

	}

	//-------------------MAIN GRIDS ON LEFT SIDE OF SCREEN -----------------//
	public void OnMainGridButtonsClicked(GameObject mainButton)
	{
		//---------- SOUND EFFECT ------------------//
		SoundManager.Instance.PlayButtonClickSound();

		// Only the grid that matches the button name is shown, and it slides in from its tween
		// start. An unknown name leaves every grid hidden.
		for (int i = 0; i < sideGrids.Length; i++)
		    {
		      sideGrids[i].SetActive(false);
		    }

		if(mainButton.name == "Blushon")
		{
			sideGrids[0].GetComponent<TweenPosition>().ResetToBeginning(); 
			sideGrids[0].SetActive(true);
			sideGrids[0].GetComponent<TweenPosition>().PlayForward();		  	
		}
		else if(mainButton.name == "EyeBrows")
		{
			sideGrids[1].GetComponent<TweenPosition>().ResetToBeginning(); 
			sideGrids[1].SetActive(true);
			sideGrids[1].GetComponent<TweenPosition>().PlayForward();		  	
		}
		else if(mainButton.name == "EyeShadows")
		{
			sideGrids[2].GetComponent<TweenPosition>().ResetToBeginning(); 
			sideGrids[2].SetActive(true);
			sideGrids[2].GetComponent<TweenPosition>().PlayForward();		  	
		}
		else if(mainButton.name == "Lipstick")
		{
			sideGrids[3].GetComponent<TweenPosition>().ResetToBeginning(); 
			sideGrids[3].SetActive(true);
			sideGrids[3].GetComponent<TweenPosition>().PlayForward();		  	
		}
		else if(mainButton.name == "Lens")
		{
			sideGrids[4].GetComponent<TweenPosition>().ResetToBeginning(); 
			sideGrids[4].SetActive(true);
			sideGrids[4].GetComponent<TweenPosition>().PlayForward();
		}
	}


	//-------------------BLUSHON GRID ON RIGHT SIDE OF SCREEN -----------//
    public void OnBlushonSelectionClicked(GameObject blushonObject)
    {
		// The name is both the dictionary key and the file name under Blushon/. A name missing
		// from blushonDictionary throws KeyNotFoundException.
		itemsToUnlock = GameManager.Instance.blushonDictionary[blushonObject.name];

		SoundManager.Instance.PlayTapButtonSound();

		if(GameManager.Instance.blushonDictionary[blushonObject.name].isLocked == false)
		{
			EmitShineParticles.Instance.EmitTheParticles();  //------ EMIT PARTICLES ON SELECTION ---------//
    		blushonOnScreen.mainTexture = Resources.Load<Texture>("Blushon/" + blushonObject.name);
		}
		else
	    {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = blushonObject.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
    }

	//----------------- EYEBROWS GRID ON RIGHT SIDE OF SCREEN ------------//
	public void OnEyeBrowsSelectionClicked(GameObject eyebrowObject)
	{
		// There is no dictionary lookup, so every eyebrow can be selected and itemsToUnlock keeps
		// its earlier value.
		SoundManager.Instance.PlayTapButtonSound();

		EmitShineParticles.Instance.EmitTheParticles();
    	eyeBrowsOnScreen.mainTexture = Resources.Load<Texture>("EyeBrows/"+ eyebrowObject.name);
	}

    //--------------------EYESHADOW GRID ON RIGHT SIDE OF SCREEN ---------//
    public void OnEyeShadowSelectionClicked(GameObject eyeshadowObject)
    {
		// Follows the same flow as blushon, using eyeShadowDictionary and the EyeShadows folder.
		itemsToUnlock = GameManager.Instance.eyeShadowDictionary[eyeshadowObject.name];

		SoundManager.Instance.PlayTapButtonSound();

		if(GameManager.Instance.eyeShadowDictionary[eyeshadowObject.name].isLocked == false)
		{
			EmitShineParticles.Instance.EmitTheParticles();
			eyeShadowOnScreen.mainTexture = Resources.Load<Texture>("EyeShadows/" + eyeshadowObject.name);
		}
		else
	    {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = eyeshadowObject.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
    }

	//-------------------LIPS GRID ON RIGHT SIDE OF SCREEN -----------//
    public void OnLipsSelectionClicked(GameObject lipsObject)
	{
		// Follows the same flow as blushon, using lipsDictionary and the Lips folder.
		itemsToUnlock = GameManager.Instance.lipsDictionary[lipsObject.name];

		SoundManager.Instance.PlayTapButtonSound();

	    if(GameManager.Instance.lipsDictionary[lipsObject.name].isLocked == false)
		{
			EmitShineParticles.Instance.EmitTheParticles();
			lipsOnScreen.mainTexture = Resources.Load<Texture>("Lips/" + lipsObject.name);
		}
	    else
	    {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = lipsObject.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
	}

	//------------------- LENS GRID ON RIGHT SIDE OF SCREEN -----------//
    public void OnLensSelectionClicked(GameObject lensObject)
	{
		// Follows the same flow as blushon, using lensDictionary and the Lens folder.
		itemsToUnlock = GameManager.Instance.lensDictionary[lensObject.name];

		SoundManager.Instance.PlayTapButtonSound();

	    if(GameManager.Instance.lensDictionary[lensObject.name].isLocked == false)
		{
			EmitShineParticles.Instance.EmitTheParticles();
			lensOnScreen.mainTexture = Resources.Load<Texture>("Lens/" + lensObject.name);
		}
	    else
	    {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = lensObject.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
	}

	public void OnDeleteButtonClicked(GameObject deleteButonGrid)
	{
		// Only the blushon and eye shadow layers can be cleared. Any other name does nothing, and
		// setting null leaves the layer with no texture.
		if(deleteButonGrid.name == "BlushonDelete")
		{
			blushonOnScreen.mainTexture = null;
		}
		if(deleteButonGrid.name == "EyeShadowDelete")
		{
			eyeShadowOnScreen.mainTexture = null;
		}
	}

	public void OnDoneButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
		EmitShineParticles.Instance.EmitTheParticles();

		// Hiding the button means the tween cannot be started again from this button.
		doneButton.SetActive(false);
		sideGridTween.PlayForward();
	}

	void ShowAd(){

	}

//--------------------ARRAYS FOR PLACING LOCK ON THE THUMBNAIL -----------//

  ///---------------BLUSHON FILLING IN GRID--------------///
	public void InitializeBlushonArray()
	{
		// i pairs the i-th key of blushonDictionary with blushonInGrid[i]. Overlays (child 0) are
		// only ever hidden here.
		int i = 0;
		foreach(string key in GameManager.Instance.blushonDictionary.Keys)
		{
				if(GameManager.Instance.blushonDictionary[key].isLocked == false)
						{
							blushonInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}

	///-------------------EYE SHADOW FILING IN GRID ---------------///
	public void InitializeEyeShadowArray()
	{
		int i = 0;
		foreach(string key in GameManager.Instance.eyeShadowDictionary.Keys)
		{
				if(GameManager.Instance.eyeShadowDictionary[key].isLocked == false)
						{
							eyeShadowInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}
	///------------------------ LENS FILING IN GRID -----------------///
	public void InitializeLensArray()
	{
		int i = 0;
		foreach(string key in GameManager.Instance.lensDictionary.Keys)
		{
				if(GameManager.Instance.lensDictionary[key].isLocked == false)
						{
							lensInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}
	///--------------------LIPS FILLING IN GRID -------------------///
	public void InitializeLipsArray()
	{
		int i = 0;
		foreach(string key in GameManager.Instance.lipsDictionary.Keys)
		{
				if(GameManager.Instance.lipsDictionary[key].isLocked == false)
						{
							lipsInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}
	///-------------------------UPDATE ARRAY MEHTOD ---------------///

	public void UpdateUiChanges()
	{
		// Refreshes the four lockable grids after an unlock. Eyebrows have no grid array.
		InitializeBlushonArray();
		InitializeEyeShadowArray();
		InitializeLensArray();
		InitializeLipsArray();	
	}

//------------REWARD USER -----------------//
	private void RewardUser()
	{
		// Marks the latest tapped item unlocked and refreshes the overlays. The layer texture
		// stays as it is until the player taps that thumbnail again.
		itemsToUnlock.isLocked = false;
		UpdateUiChanges();
	}

	//-------------------NEXT BUTTON WHEN USER CLICKS TO SHARE HIM IMAGE -------------//
	public void OnNextButtonLCicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
		// Moves on to the dressup panel. Makeover choices are not stored in GameManager.
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DressupPanel);
	}
}
