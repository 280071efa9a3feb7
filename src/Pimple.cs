/*
 * Removes pimples one at a time. Each "Pimple" trigger the tool touches is deactivated and counted
 * on the shared GameManager counter. On the fifth, the parent's drag, collider and controller are
 * switched off, it tweens back to the spot recorded in Start, table items update, particles play
 * and the counter goes back to 0.
 */
using UnityEngine;

public class Pimple : MonoBehaviour {

	public GameObject gesture;
	public GameObject pimpleParent;
	public GameObject[] tableObjects;
	/// <summary>
	/// Holds the parent's world x and y from Start; when it is passed to the tween it becomes a
	/// Vector3 with z set to 0.
	/// </summary>
	Vector2 initialPos;

	void Start () {
		initialPos = new Vector2(pimpleParent.transform.position.x,pimpleParent.transform.position.y);
	}

	void Update () {
	}

	public void OnPimplePressed()
	{
		gesture.SetActive(false);
		// Moves this object by (-100, 100) from its parent in local units while held; release and
		// completion put it back at (0, 0).
		transform.localPosition = new Vector2(-100,100);
	}

	public void OnPimpleReleased()
	{
		transform.localPosition = new Vector2(0,0);
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Pimple")
		{
			other.gameObject.SetActive(false);
			GameManager.Instance.pimpleCounter += 1;
			// Greater than 4 means the fifth hit finishes the step; hits 1 to 4 only hide the
			// pimple, and the reset below lets a later round count from 0.
			if(GameManager.Instance.pimpleCounter > 4)
			{
				pimpleParent.GetComponent<UIDragObject>().enabled = false;
				pimpleParent.GetComponent<BoxCollider>().enabled = false;
				pimpleParent.GetComponent<ToolController>().enabled =false;
				TweenPosition.Begin(pimpleParent,0.5f,initialPos,true);
				tableObjects[0].GetComponent<UITexture>().color = Color.gray;
				tableObjects[1].SetActive(true);
				EmitShineParticles.Instance.EmitTheParticles();
				GameManager.Instance.pimpleCounter = 0;
				transform.localPosition = new Vector2(0,0);
			}
		}
	}
}
