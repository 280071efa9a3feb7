using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds what the screens share for the whole game: the item catalogues, built once so that an
/// unlock lasts, and the player's choices that the final photo rebuilds.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager Instance;

	//---- CATALOGUES ----//
	public Dictionary<string, BaseItem> blushonDictionary;
	public Dictionary<string, BaseItem> eyeShadowDictionary;
	public Dictionary<string, BaseItem> lipsDictionary;
	public Dictionary<string, BaseItem> lensDictionary;
	public Dictionary<string, BaseItem> dressesDictionary;
	public Dictionary<string, BaseItem> earRingsDictionary;
	public Dictionary<string, BaseItem> hairsDictionary;
	public Dictionary<string, BaseItem> miscDictionary;
	public Dictionary<string, BaseItem> necklaceDictionary;
	public Dictionary<string, BaseItem> shoesDictionary;

	//---- PLAYER'S CHOICES ----//
	public int characterSelectionIndex;
	public int dressupIndex;
	public int earingsIndex;
	public int hairsIndex;
	public int breslateIndex;
	public int glassesIndex;
	public int bagsIndex;
	public int necklaceIndex;
	public int shoesIndex;

	//---- SPA ----//
	public int pimpleCounter;

	void Awake () 
	{
		Instance = this;
		blushonDictionary = DataProvider.GetBlushonDictionary();
		eyeShadowDictionary = DataProvider.GetEyeShadowDictionary();
		lipsDictionary = DataProvider.GetLipsDictionary();
		lensDictionary = DataProvider.GetLensDictionary();
		dressesDictionary = DataProvider.GetDressesDictionary();
		earRingsDictionary = DataProvider.GetEarRingsDictionary();
		hairsDictionary = DataProvider.GetHairsDictionary();
		miscDictionary = DataProvider.GetMiscDictionary();
		necklaceDictionary = DataProvider.GetNecklaceDictionary();
		shoesDictionary = DataProvider.GetShoesDictionary();
	}
}
