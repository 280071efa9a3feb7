using UnityEngine;

/// <summary>
/// Holds the locked item that the watch-video popup offers, as the item panels hand it on.
/// </summary>
public class InAppPurchases : MonoBehaviour {

	public static InAppPurchases Instance;

	public BaseItem itemToUnlock;
	public string itemToUnlockText;
	public Texture itemToUnlockTexture;

	void Awake () 
	{
		Instance = this;
	}
}
