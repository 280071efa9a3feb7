/*
 * Swaps this UI texture and its shadow as the tool is held and let go. Once its collider meets an
 * object tagged "Cucumber", the step locks: the flag stops further swaps, the drag and all
 * colliders involved are switched off, the parent tweens onto the target and the face mask tween
 * plays. Three seconds later OnMaskFinished plays particles, shows the next button and plays the
 * parent's second position tween.
 */
using UnityEngine;

public class Cucmber : MonoBehaviour {

	public Texture cucumberOnTable;
	public Texture cucumberOnScreen;
	public GameObject cucumberParent;
	public GameObject cucumberShadow;
	
	public TweenAlpha faceMask;
	public GameObject gesture;
	public GameObject nextButton;
	/// <summary>
	/// Set only in OnTriggerEnter and never cleared, so after the tool lands, press and release no
	/// longer swap textures or toggle the hint and shadow.
	/// </summary>
	bool isTouchedCucumber;

	void Start () {
	
	}

	void Update () {
	
	}

	public void OnCucumberPressed()
	{
		if(!isTouchedCucumber)
		{
			gesture.SetActive(false);
			GetComponent<UITexture>().mainTexture = cucumberOnScreen;
			GetComponent<UITexture>().MakePixelPerfect();
			cucumberShadow.SetActive(false);
		}
	}

	public void OnCucumberReleased()
	{
		if(!isTouchedCucumber)
		{
			gesture.SetActive(true);
			GetComponent<UITexture>().mainTexture = cucumberOnTable;
			GetComponent<UITexture>().MakePixelPerfect();
			cucumberShadow.SetActive(true);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Cucumber")
		{
			isTouchedCucumber = true;
			gesture.GetComponent<UITexture>().enabled = false;
			cucumberParent.GetComponent<BoxCollider>().enabled = false;
			cucumberParent.GetComponent<UIDragObject>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			cucumberParent.GetComponent<ToolController>().enabled =false;
			// Switching off both this collider and the target's collider stops this trigger from
			// firing again for the same pair.
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			TweenPosition.Begin(cucumberParent,0.5f,other.gameObject.transform.position,true);
			faceMask.PlayForward();
			// Invoke finds the method by its name string, so renaming OnMaskFinished breaks this
			// delayed call without a compile error.
			Invoke("OnMaskFinished",3f);
		}
	}

	void OnMaskFinished()
	{
		EmitShineParticles.Instance.EmitTheParticles();
		nextButton.SetActive(true);
		// Index 1 means the parent must carry at least two TweenPosition components; the second
		// one plays here.
		cucumberParent.GetComponents<TweenPosition>()[1].PlayForward();
	}
}
