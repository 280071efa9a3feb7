/*
 * Lets the player dress the chosen character and records each pick in GameManager for later
 * screens. Start shows the chosen character and writes a starting index for every slot. It then
 * sets the character's starting hair and hides the lock overlay on thumbnails whose item is
 * unlocked. Each category tap looks its item up by the tapped object's name. If the item is
 * unlocked, the handler loads the matching texture from Resources and stores the parsed index. If
 * it is locked, the handler passes the item to InAppPurchases and pushes the watch-video popup.
 * The last tapped item stays in itemsToUnlock, so RewardUser can unlock it and refresh every grid.
 */
using UnityEngine;

public class DressupPanel : BasePanel {

	/// <summary>
	/// Holds the item from the most recent tap in any category, whether locked or not. RewardUser
	/// unlocks whatever this holds, so a tap must set it before RewardUser runs.
	/// </summary>
	BaseItem itemsToUnlock;

	//---------BODY THAT ON SCREEN-----------//

	public GameObject[] characters;
	/// <summary>
	/// OnMainButtonClicked reads this array by position: 0 Dress, 1 Earings, 2 Hairs, 3 Misc, 4
	/// Necklace, 5 Shoes. Each entry needs a TweenPosition component.
	/// </summary>
	public GameObject[] sideGrids;

	/// <summary>
	/// These are the layers shown on the character. Each tap handler swaps one layer's mainTexture,
	/// and Misc items feed three of them: breslate, bags and glasses.
	/// </summary>
	public UITexture dressOnScreen;
	public UITexture earingsOnScreen;
	public UITexture hairsOnScreen;
	public UITexture breslateOnScreen;
	public UITexture bagsOnScreen;
	public UITexture glassesOnScreen;
	public UITexture necklaceOnScreen;
	public UITexture shoesOnScreen;

	//----------------- SIDE GRIDS ---------------//

	public GameObject[] dressesInGrid;
	/// <summary>
	/// Each of these thumbnail arrays must follow the key order of its GameManager dictionary,
	/// because the Initialize methods pair the i-th key with the i-th thumbnail. Child 0 of each
	/// thumbnail is the overlay that gets hidden once the item is unlocked.
	/// </summary>
	public GameObject[] earRingsInGrid;
	public GameObject[] hairsInGrid;
	public GameObject[] miscInGrid;
	public GameObject[] necklaceInGrid;
	public GameObject[] shoesInGrid;

	// Use this for initialization
	void Start () 
	{
		//------------ HAAR STARTING TEXTURE ---------------//
		if(GameManager.Instance.characterSelectionIndex  == 0)
		{
			// Character 0 starts with hair 0, character 1 with hair 6 and character 2 with hair 8.
			// Any other selection value loads no hair here.
			hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + 0);
		}
		if(GameManager.Instance.characterSelectionIndex  == 1)
			{
				hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + 6);
			}
		if(GameManager.Instance.characterSelectionIndex  == 2)
			{
				hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + 8);
			}
		
		//---------- CHARACTER SELECTION -----------//
		characters[GameManager.Instance.characterSelectionIndex].SetActive(true);


		// Every slot index is written before any tap, so FinalPhotoPanel finds a value even for
		// categories the player never touches. Every slot but hair gets 20; hair gets 0 here and
		// is then set per character below.
		GameManager.Instance.dressupIndex = 20;
		GameManager.Instance.earingsIndex = 20;
		GameManager.Instance.hairsIndex = 0;
		GameManager.Instance.breslateIndex = 20;
		GameManager.Instance.glassesIndex = 20;
		GameManager.Instance.bagsIndex = 20;
		GameManager.Instance.necklaceIndex = 20;
		GameManager.Instance.shoesIndex = 20;


		//------------ HAAR STARTING TEXTURE ---------------//
		if(GameManager.Instance.characterSelectionIndex == 0)
		{
			// Recording hairsIndex keeps FinalPhotoPanel matched to the hair shown. For example,
			// character 2 gets hairsIndex 8, and Dressup/Hairs/8 is loaded.
			hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + 0);
			GameManager.Instance.hairsIndex = 0;
		}
		if(GameManager.Instance.characterSelectionIndex == 1)
		{
			hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + 6);
			GameManager.Instance.hairsIndex = 6;
		}
		if(GameManager.Instance.characterSelectionIndex == 2)
		{
			hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + 8);
			GameManager.Instance.hairsIndex = 8;
		}

		// Hides the lock overlay on unlocked thumbnails in all six grids. An empty dictionary
		// leaves every overlay in its grid as it is.
		InitializeDressesArray();
		InitializeEarRingsArray();
		InitializeHairsArray();
		InitializeMiscArray();
		InitializeNecklaceArray();
		InitializeShoesArray();
	}

	void Update()
	{

	}

	//-------------------MAIN GRIDS ON LEFT SIDE OF SCREEN -----------------//
	public void OnMainButtonClicked(GameObject mainButtonObj)
	{
		//---------- SOUND EFFECT ------------------//
		SoundManager.Instance.PlayButtonClickSound();

		// Hiding every grid first leaves at most one grid visible. A button name that matches none
		// of the cases below leaves all of them hidden.
		for (int i = 0; i < sideGrids.Length; i++)
		    {
		      sideGrids[i].SetActive(false);
		    }

		if(mainButtonObj.name == "Dress")
			{
				// Resetting before activating makes the slide start from its beginning position on
				// every tap, even if this grid was shown before.
				sideGrids[0].GetComponent<TweenPosition>().ResetToBeginning(); 
			 	sideGrids[0].SetActive(true);
		  	 	sideGrids[0].GetComponent<TweenPosition>().PlayForward();
			}
		else if(mainButtonObj.name == "Earings") 
			{
				sideGrids[1].GetComponent<TweenPosition>().ResetToBeginning(); 
			 	sideGrids[1].SetActive(true);
			  	sideGrids[1].GetComponent<TweenPosition>().PlayForward();
			}
		else if(mainButtonObj.name == "Hairs")
			{
				sideGrids[2].GetComponent<TweenPosition>().ResetToBeginning(); 
			 	sideGrids[2].SetActive(true);
			  	sideGrids[2].GetComponent<TweenPosition>().PlayForward();
			}
		else if(mainButtonObj.name == "Misc")
			{
				sideGrids[3].GetComponent<TweenPosition>().ResetToBeginning(); 
			 	sideGrids[3].SetActive(true);
			  	sideGrids[3].GetComponent<TweenPosition>().PlayForward();	
			}
		else if(mainButtonObj.name == "Necklace")
			{
				sideGrids[4].GetComponent<TweenPosition>().ResetToBeginning(); 
			 	sideGrids[4].SetActive(true);
			  	sideGrids[4].GetComponent<TweenPosition>().PlayForward();
			}
		else if(mainButtonObj.name == "Shoes")
			{
				sideGrids[5].GetComponent<TweenPosition>().ResetToBeginning(); 
			 	sideGrids[5].SetActive(true);
			  	sideGrids[5].GetComponent<TweenPosition>().PlayForward();		  	
			}
	}

//----------------------------DRESSES GRID ON RIGHT SIDE OF SCREEN -----------//
	public void OnDressButtonClicked(GameObject dressObj)
	{
		// The tapped object's name is the dictionary key, so it must exist there or the lookup
		// throws KeyNotFoundException. The item is stored here even when it turns out to be
		// unlocked.
		itemsToUnlock = GameManager.Instance.dressesDictionary[dressObj.name];

		SoundManager.Instance.PlayTapButtonSound();
		if(GameManager.Instance.dressesDictionary[dressObj.name].isLocked == false)
		{
		EmitShineParticles.Instance.EmitTheParticles();
		// The name must also parse as an integer, or int.Parse throws. For example, a thumbnail
		// named 3 stores dressupIndex 3 and loads Dressup/Dresses/3.
		GameManager.Instance.dressupIndex = int.Parse(dressObj.name);
		dressOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Dresses/" + dressObj.name);
		}
		else
	    {
		    // For a locked item, the popup receives the item, its display name and this
		    // thumbnail's texture, and then the WatchVideoPopup state is pushed.
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = dressObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
	}

	//----------------------------EARINGS GRID ON RIGHT SIDE OF SCREEN ----------------//
	public void OnEaringsButtonClicked(GameObject earingObj)
	{
		// Follows the same flow as dresses, using earRingsDictionary, earingsIndex and the
		// Dressup/Earings folder.
		itemsToUnlock = GameManager.Instance.earRingsDictionary[earingObj.name];

		SoundManager.Instance.PlayTapButtonSound();
	    if(GameManager.Instance.earRingsDictionary[earingObj.name].isLocked == false)
		{
			EmitShineParticles.Instance.EmitTheParticles();
			GameManager.Instance.earingsIndex = int.Parse(earingObj.name);
		    earingsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Earings/" + earingObj.name);
		}
	    else
	    {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = earingObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
	}

//----------------------------HAIRS GRID ON RIGHT SIDE OF SCREEN -----------//
	public void OnHairsButtonClicked(GameObject hairsObj)
	{
		// Follows the same flow as dresses. An unlocked pick overwrites the per-character starting
		// hair that Start set.
		itemsToUnlock = GameManager.Instance.hairsDictionary[hairsObj.name];

		SoundManager.Instance.PlayTapButtonSound();
	if(GameManager.Instance.hairsDictionary[hairsObj.name].isLocked == false)
		{
		EmitShineParticles.Instance.EmitTheParticles();
		GameManager.Instance.hairsIndex = int.Parse(hairsObj.name);
		hairsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Hairs/" + hairsObj.name);
		}
	 else
	 {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = hairsObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
	 }
	}

//----------------------------MISC GRID ON RIGHT SIDE OF SCREEN -----------//
public void OnMiscButtonClicked(GameObject miscObj)
	{
		// One dictionary covers three on-screen slots, and the names checked below decide which
		// slot changes.
		itemsToUnlock = GameManager.Instance.miscDictionary[miscObj.name];

		SoundManager.Instance.PlayTapButtonSound();
		if(GameManager.Instance.miscDictionary[miscObj.name].isLocked == false)
		{
		EmitShineParticles.Instance.EmitTheParticles();

		// Names 0 to 3 go to the breslate slot, 4 to 10 to bags, and 11 and 12 to glasses, all
		// loaded from Dressup/Misc. For example, tapping 7 sets bagsIndex 7. An unlocked name
		// outside 0 to 12 only plays the particles.
		if(miscObj.name == "0" | miscObj.name == "1" | miscObj.name == "2" | miscObj.name == "3")
		{
			GameManager.Instance.breslateIndex = int.Parse(miscObj.name);
			breslateOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Misc/" + miscObj.name);
		}

		if(miscObj.name == "4" | miscObj.name == "5" | miscObj.name == "6" | miscObj.name == "7" | miscObj.name == "8" | miscObj.name == "9" | miscObj.name == "10")
		{
			GameManager.Instance.bagsIndex = int.Parse(miscObj.name);
			bagsOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Misc/" + miscObj.name);
		}

		if(miscObj.name == "11" | miscObj.name == "12")
		{
			GameManager.Instance.glassesIndex = int.Parse(miscObj.name);
			glassesOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Misc/" + miscObj.name);
		}
		}
	else
	{
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = miscObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
	}
	}

//---------------------------NECKLACE GRID ON RIGHT SIDE OF SCREEN ----------------//
	public void OnNecklaceButtonClicked(GameObject necklaceObj)
	{
		// Follows the same flow as dresses, using necklaceDictionary, necklaceIndex and the
		// Dressup/Necklace folder.
		itemsToUnlock = GameManager.Instance.necklaceDictionary[necklaceObj.name];
		
		SoundManager.Instance.PlayTapButtonSound();
		if(GameManager.Instance.necklaceDictionary[necklaceObj.name].isLocked == false)
	    {
		EmitShineParticles.Instance.EmitTheParticles();

		GameManager.Instance.necklaceIndex = int.Parse(necklaceObj.name);
		necklaceOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Necklace/"+ necklaceObj.name);
		}
	      else
	      {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = necklaceObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
	    }
	}

//---------------------------SHOES GRID ON RIGHT SIDE OF SCREEN ----------------//
	public void OnShoesButtonClicked(GameObject shoesObj)
	{
		// Follows the same flow as dresses, using shoesDictionary, shoesIndex and the
		// Dressup/Shoes folder.
		itemsToUnlock = GameManager.Instance.shoesDictionary[shoesObj.name];

		SoundManager.Instance.PlayTapButtonSound();
		if(GameManager.Instance.shoesDictionary[shoesObj.name].isLocked == false)
	    {
		EmitShineParticles.Instance.EmitTheParticles();

		GameManager.Instance.shoesIndex = int.Parse(shoesObj.name);
		shoesOnScreen.mainTexture = Resources.Load<Texture>("Dressup/Shoes/"+ shoesObj.name);
		}
	      else
	      {
		    InAppPurchases.Instance.itemToUnlock = itemsToUnlock;
			InAppPurchases.Instance.itemToUnlockText = itemsToUnlock.itemName;
			InAppPurchases.Instance.itemToUnlockTexture = shoesObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
	      }
	}

	//-----------------------------NEXT BUTTON WHEN USER CLICKS TO SHARE HIM IMAGE -------------//
		public void OnNextButtonLCicked()
		{
			SoundManager.Instance.PlayButtonClickSound();
			// FinalPhotoPanel rebuilds the outfit from the indices that the tap handlers stored in
			// GameManager.
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.FinalPhotoPanel);
		}


//--------------------ARRAYS FOR PLACING LOCK ON THE THUMBNAIL -----------//

  ///---------------DRESSES FILLING IN GRID--------------///
	public void InitializeDressesArray()
	{
		// i counts keys in enumeration order, so the lock state of the i-th key drives
		// dressesInGrid[i]. The array needs at least as many entries as the dictionary has keys,
		// or the index goes out of range. Overlays are only ever hidden here, never shown.
		int i = 0;
		foreach(string key in GameManager.Instance.dressesDictionary.Keys)
		{
				if(GameManager.Instance.dressesDictionary[key].isLocked == false)
						{
							dressesInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}

	///-------------------EAR RINGS FILING IN GRID ---------------///
	public void InitializeEarRingsArray()
	{
		// Uses the same key-to-position pairing as InitializeDressesArray, for earRingsDictionary
		// and earRingsInGrid.
		int i = 0;
		foreach(string key in GameManager.Instance.earRingsDictionary.Keys)
		{
				if(GameManager.Instance.earRingsDictionary[key].isLocked == false)
						{
							earRingsInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}
	///------------------------ HAIRS FILING IN GRID -----------------///
	public void InitializeHairsArray()
	{
		int i = 0;
		foreach(string key in GameManager.Instance.hairsDictionary.Keys)
		{
				if(GameManager.Instance.hairsDictionary[key].isLocked == false)
						{
							hairsInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}
	///--------------------MISC FILLING IN GRID -------------------///
	public void InitializeMiscArray()
	{
		// Pairs by key order, so miscInGrid must list breslate, bags and glasses thumbnails in the
		// dictionary's order.
		int i = 0;
		foreach(string key in GameManager.Instance.miscDictionary.Keys)
		{
				if(GameManager.Instance.miscDictionary[key].isLocked == false)
						{
							miscInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}
	///-----------------------------NECKLACE FILLING IN GRID---------------///
	public void InitializeNecklaceArray()
	{
		int i = 0;
		foreach(string key in GameManager.Instance.necklaceDictionary.Keys)
		{
				if(GameManager.Instance.necklaceDictionary[key].isLocked == false)
						{
							necklaceInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}
	///--------------SHOES FILLING IN GRID -----------//
	public void InitializeShoesArray()
	{
		int i = 0;
		foreach(string key in GameManager.Instance.shoesDictionary.Keys)
		{
				if(GameManager.Instance.shoesDictionary[key].isLocked == false)
						{
							shoesInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
						}
				i++;
		}
	}

	/// <summary>
	/// Reruns all six overlay passes. RewardUser calls this after an unlock.
	/// </summary>
	public void UpdateUiChanges()
	{
		InitializeDressesArray();
		InitializeEarRingsArray();
		InitializeHairsArray();
		InitializeMiscArray();
		InitializeNecklaceArray();
		InitializeShoesArray();	
	}

//------------REWARD USER -----------------//
	private void RewardUser()
	{
		// Unlocks whichever item the latest tap stored, then refreshes the overlays so its
		// thumbnail loses the lock. The layer texture is not changed here; the player taps the
		// thumbnail again to wear the item.
		itemsToUnlock.isLocked = false;
		UpdateUiChanges();
	}
}
