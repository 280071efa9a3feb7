/*
 * Applies a face mask by rubbing. Pressing hides the gesture hint and starts the cream sound, and
 * releasing shows the hint again and stops the loop. While the brush stays on a "FaceMask"
 * trigger, each physics step raises the mask alpha by 0.004. Once it passes 0.999, the step ends:
 * table items are recoloured and their colliders switched, particles play and the brush
 * deactivates.
 */
using UnityEngine;

public class MaskBrush : MonoBehaviour {

	public GameObject gesture;
	public UITexture faceMask;
	public GameObject[] tableObjects;

	void Start () {
	
	}

	void Update () {
	
	}

	public void OnMaskPressed()
	{
		SoundManager.Instance.PlayCreamSound();
		gesture.SetActive(false);
	}

	public void OnMaskReleased()
	{
		gesture.SetActive(true);
		SoundManager.Instance.StopInGameLoop();
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "FaceMask")
		{
			// From 0, the alpha passes 0.999 after 250 steps (249 steps give 0.996), about 5
			// seconds at the default 0.02 s fixed timestep.
			faceMask.alpha += 0.004f;
			if(faceMask.alpha > 0.999f)
			{
				gesture.GetComponent<UITexture>().enabled = false;
				// Indices 0 through 4 are read, so tableObjects needs at least five entries.
				tableObjects[0].GetComponent<UITexture>().color = Color.gray;
				tableObjects[1].GetComponent<UITexture>().color = Color.gray;
				tableObjects[2].GetComponent<UITexture>().color = Color.white;
				tableObjects[0].GetComponent<BoxCollider>().enabled = false;
				tableObjects[3].GetComponent<BoxCollider>().enabled = true;
				tableObjects[4].SetActive(true);
				EmitShineParticles.Instance.EmitTheParticles();
				// An inactive object gets no more trigger callbacks, so this completion block runs
				// once.
				gameObject.SetActive(false);
				SoundManager.Instance.StopInGameLoop();
			}
		}
	}
}
