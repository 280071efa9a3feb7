/*
 * Dries water drops with a draggable towel. Pressing swaps in the on-screen texture, hides the
 * gesture hint and plays the towel sound; releasing restores the table texture and stops the loop.
 * Entering and leaving a "WaterDrops" trigger also start and stop the sound. Each physics step on
 * that trigger lowers the drops' alpha by 0.004. Below 0.001 the drops are hidden, the towel is
 * locked and tweened to initialPos, and later table items are triggered.
 */
using UnityEngine;

public class Towel : MonoBehaviour {

	public GameObject gesture;
	public GameObject towelParent;
	public Texture towelOnScreen;
	public Texture towelOnTable;
	public UITexture showerDrops;
	public GameObject[] tableObjects;

	/// <summary>
	/// Set only by OnTweenFinished from the parent's world x and y, so that callback has to run
	/// before drying ends for the tween back to aim at the recorded spot.
	/// </summary>
	Vector2 initialPos;

	void Start () {
	
	}

	void Update () {
	
	}

	public void OnTowelPressed()
	{
		SoundManager.Instance.PlayTowelSound();
		gesture.SetActive(false);
		GetComponent<UITexture>().mainTexture = towelOnScreen;
		GetComponent<UITexture>().MakePixelPerfect();
	}

	public void OnTowelReleased()
	{
		SoundManager.Instance.StopInGameLoop();
		gesture.SetActive(true);
		GetComponent<UITexture>().mainTexture = towelOnTable;
		GetComponent<UITexture>().MakePixelPerfect();
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "WaterDrops")
		{
			showerDrops.alpha -= 0.004f;
			// From 1, the alpha falls below 0.001 after 250 steps; after 249 steps, 0.004 is still
			// left.
			if(showerDrops.alpha < 0.001f)
			{
				gesture.GetComponent<UITexture>().enabled = false;
				showerDrops.gameObject.SetActive(false);
				towelParent.GetComponent<UIDragObject>().enabled = false;
				towelParent.GetComponent<BoxCollider>().enabled = false;
				towelParent.GetComponent<ToolController>().enabled =false;
				TweenPosition.Begin(towelParent,0.5f,initialPos,true);
				tableObjects[0].GetComponent<UITexture>().color = Color.gray;
				// Index 1 must carry at least two TweenPosition components; the second one plays
				// here.
				tableObjects[1].GetComponents<TweenPosition>()[1].PlayForward();
				tableObjects[2].SetActive(true);
				// The table texture is put back here as well, because the towel may still be held
				// when drying ends.
				GetComponent<UITexture>().mainTexture = towelOnTable;
				GetComponent<UITexture>().MakePixelPerfect();
				SoundManager.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "WaterDrops")
		{
			SoundManager.Instance.PlayTowelSound();
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "WaterDrops")
		{
			SoundManager.Instance.StopInGameLoop();
		}
	}

	public void OnTweenFinished()
	{
		initialPos = new Vector2(towelParent.transform.position.x,towelParent.transform.position.y);
	}
}
