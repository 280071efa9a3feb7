// Stand-in for the ad service, which cannot run here: it prints what it was asked to show. With no
// ad network, a rewarded video never completes by itself; only a test's own call to
// CompleteRewardedVideo may complete one.
using System;
using UnityEngine;

public enum eAdsLoop { GAMEOVER }

public class AdvertisementManager : MonoBehaviour
{
	public static AdvertisementManager Instance;
	Action onVideoCompleted;

	void Awake() { Instance = this; }

	public void ShowBannerAd() { Console.WriteLine("ad: banner"); }

	public void ShowAd(eAdsLoop adsLoop) { Console.WriteLine("ad: interstitial " + adsLoop); }

	public void ShowRewardedVideo(Action onCompleted)
	{
		Console.WriteLine("ad: rewarded video (no ad network here: it does not complete)");
		onVideoCompleted = onCompleted;
	}

	public void CompleteRewardedVideo()
	{
		Action completed = onVideoCompleted;
		onVideoCompleted = null;
		if (completed != null) completed();
	}
}
