/*
 * Fills a face mask while this object sits on a "FaceMask" trigger. Each physics step adds 0.004
 * to the mask alpha. Past 0.999 it greys one table item, whitens another, enables a collider,
 * shows an object, plays particles, stops the sound loop and deactivates itself. A press, received
 * as the OnPress message, hides the gesture hint.
 */
using UnityEngine;

public class MaskDrop : MonoBehaviour {

	public GameObject gesture;
	public UITexture faceMask;
	public GameObject[] tableObjects;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			gesture.SetActive(false);
		}
		else
		{
		}
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "FaceMask")
		{
			faceMask.alpha += 0.004f;
			if(faceMask.alpha > 0.999f)
			{
				tableObjects[0].GetComponent<UITexture>().color = Color.gray;
				tableObjects[1].GetComponent<UITexture>().color = Color.white;
				// Indices 0 through 3 are read, so tableObjects needs at least four entries.
				tableObjects[2].GetComponent<BoxCollider>().enabled = true;
				tableObjects[3].SetActive(true);
				EmitShineParticles.Instance.EmitTheParticles();
				gameObject.SetActive(false);
				SoundManager.Instance.StopInGameLoop();
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "FaceMask")
		{
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "FaceMask")
		{
		}
	}
}
