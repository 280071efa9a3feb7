/*
 * Scrubs soap onto dirt. Pressing hides the shadow and gesture hint, starts bubble particles and
 * the soap sound, and releasing undoes that until the step is finished. Each physics step on a
 * "Dirt" trigger raises the soap alpha by 0.004. Past 0.999, isSoapFinished is set, the soap
 * tweens back to its start, its table entry is locked, and another table item is enabled and
 * highlighted.
 */
using UnityEngine;

public class Soap : MonoBehaviour {

	public GameObject gesture;
	public GameObject soapParent;
	public UITexture soap;
	public GameObject[] tableObjects;
	public GameObject soapShadow;
	public ParticleEmitter bubbleParticals;

	Vector2 initialPos;
	/// <summary>
	/// Once true, OnSoapReleased skips restoring the hint, shadow, particles and sound, so
	/// releasing does not undo the finished state.
	/// </summary>
	bool isSoapFinished;

	void Start () {
		initialPos = new Vector2(soapParent.transform.position.x,soapParent.transform.position.y);
	}

	void Update () {
	
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Dirt")
		{
			soap.alpha += 0.004f;
			// From 0, this takes 250 steps (0.004 × 250 = 1.0, while 249 steps give 0.996).
			if(soap.alpha > 0.999f)
			{
				isSoapFinished = true;
			
				bubbleParticals.gameObject.SetActive(false);
				gesture.GetComponent<UITexture>().enabled = false;
				TweenPosition.Begin(soapParent,0.5f,initialPos,true);
				// Indices 0 through 4 are read, so tableObjects needs at least five entries.
				tableObjects[3].GetComponent<BoxCollider>().enabled = false;
				tableObjects[3].GetComponent<UIDragObject>().enabled = false;
				tableObjects[2].GetComponent<UITexture>().color = Color.gray;
				tableObjects[0].GetComponent<UITexture>().color = Color.white;
				tableObjects[1].GetComponent<BoxCollider>().enabled = true;
				tableObjects[4].SetActive(true);
				EmitShineParticles.Instance.EmitTheParticles();
				SoundManager.Instance.StopInGameLoop();
				soapShadow.SetActive(true);
			}
		}
	}

	public void OnSoapPressed()
	{
		gesture.SetActive(false);
		soapShadow.SetActive(false);
		bubbleParticals.emit = true;
		SoundManager.Instance.PlaySoapSound();
	}

	public void OnSoapReleased()
	{
		if(!isSoapFinished)
		{
			gesture.SetActive(true);
			soapShadow.SetActive(true);
			bubbleParticals.emit = false;
			SoundManager.Instance.StopInGameLoop();
		}
	}
}
