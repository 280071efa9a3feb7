/*
 * Rinses soap and dirt off with a draggable shower. Pressing starts the particles and sound, hides
 * the shadow and gesture hint, raises the draw depth and sets isShowerPressed; releasing undoes
 * each of these. Only while it is pressed and touching a "Soap" trigger does each physics step
 * fade the drops in and the soap and dirt out. Once the drops pass 0.999 alpha, the shower is
 * locked and sent back to its start, and the next table tool is enabled.
 */
using UnityEngine;

public class Shower : MonoBehaviour {

	public GameObject gesture;
	public UITexture showerDrops;
	public UITexture soap;
	public UITexture dirt;
	public GameObject showerParent;
	public ParticleEmitter showerParticals;
	public GameObject[] tableObjects;
	public GameObject showerShadow;
	
	/// <summary>
	/// Gates OnTriggerStay, so a shower resting on the soap without being held changes nothing.
	/// </summary>
	bool isShowerPressed;
	Vector2 initialPos;

	void Start () {
		// World start position with y raised by 0.05; it is the target of the tween back when
		// rinsing ends.
		initialPos = new Vector2(showerParent.transform.position.x,showerParent.transform.position.y + 0.05f);
	}

	void Update () {


	}

	public void OnShowerPressed()
	{
		gesture.SetActive(false);
		showerParticals.emit = true;
		isShowerPressed = true;
		// Depth 10 while held and 5 otherwise, so the shower draws above neighbouring widgets only
		// during use.
		GetComponent<UITexture>().depth = 10;
		SoundManager.Instance.PlayShowerSound();
		showerShadow.SetActive(false);
	}

	public void OnShowerReleased()
	{
		gesture.SetActive(true);
		showerParticals.emit = false;
		isShowerPressed = false;
		GetComponent<UITexture>().depth = 5;
		SoundManager.Instance.StopInGameLoop();
		showerShadow.SetActive(true);
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Soap" && isShowerPressed)
		{
			showerDrops.alpha += 0.004f;
			// Soap and dirt fade by 0.0045 per step against 0.004 for the drops. From 1 they reach
			// about 0.001 after 222 steps, while the drops need 250 steps from 0, so the residue
			// is gone before completion.
			dirt.alpha -= 0.0045f;
			soap.alpha -= 0.0045f;
			if(showerDrops.alpha > 0.999f)
			{

				SoundManager.Instance.StopInGameLoop();
				gesture.GetComponent<UITexture>().enabled = false;
				soap.gameObject.SetActive(false);
				dirt.gameObject.SetActive(false);
				showerShadow.SetActive(true);
				showerParent.GetComponent<UIDragObject>().enabled = false;
				showerParent.GetComponent<BoxCollider>().enabled = false;
				showerParent.GetComponent<ToolController>().enabled =false;
				TweenPosition.Begin(showerParent,0.5f,initialPos,true);
				tableObjects[0].GetComponent<UITexture>().color = Color.gray;
				// Indices 0 through 3 are read; index 1 becomes draggable and clickable, and index
				// 2 plays its tween.
				tableObjects[3].SetActive(true);
				tableObjects[1].GetComponent<BoxCollider>().enabled = true;
				tableObjects[1].GetComponent<UIDragObject>().enabled = true;
				tableObjects[2].GetComponent<TweenPosition>().PlayForward();
				showerParticals.emit = false;
				GetComponent<UITexture>().depth = 5;
				SoundManager.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
			}
		}
	}
}
