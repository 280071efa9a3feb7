using UnityEngine;

/// <summary>
/// Offers the locked item that InAppPurchases holds for a rewarded video. A completed video closes
/// the popup and rewards the panel beneath; the close button (BasePanel) unlocks nothing.
/// </summary>
public class WatchVideoPopup : BasePanel {

	public UILabel itemName;
	public UITexture itemTexture;

	void Start () 
	{
		itemName.text = InAppPurchases.Instance.itemToUnlockText;
		itemTexture.mainTexture = InAppPurchases.Instance.itemToUnlockTexture;
	}

	public void OnWatchVideoButtonClicked()
	{
		SoundManager.Instance.PlayButtonClickSound();
		AdvertisementManager.Instance.ShowRewardedVideo(OnVideoCompleted);
	}

	void OnVideoCompleted()
	{
		// RewardUser is private on the item panels, so it is reached by message.
		GameNavigationController.Instance.PopPanel().SendMessage("RewardUser");
	}
}
