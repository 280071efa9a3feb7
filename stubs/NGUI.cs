// Stand-in for the NGUI toolkit: widgets, tweens and dragging, only the members that the game's
// scripts and the example use. There is no renderer: a tween jumps to its end at once, then calls
// its receiver (callWhenFinished on eventReceiver, as set in the inspector).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	float widgetAlpha = 1;
	public int depth;
	public Color color = Color.white;

	public float alpha
	{
		get { return widgetAlpha; }
		set { widgetAlpha = value < 0 ? 0 : value > 1 ? 1 : value; }
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	public string text;
}

public abstract class UITweener : MonoBehaviour
{
	public GameObject eventReceiver;
	public string callWhenFinished;

	public void PlayForward()
	{
		Sample(true);
		if (eventReceiver != null) eventReceiver.SendMessage(callWhenFinished, this);
	}

	public void ResetToBeginning() { Sample(false); }

	protected abstract void Sample(bool atEnd);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace;

	protected override void Sample(bool atEnd)
	{
		if (worldSpace) transform.position = atEnd ? to : from;
		else transform.localPosition = atEnd ? to : from;
	}

	/// <summary>Takes the first TweenPosition on the object, or adds one, and plays it from where the object is.</summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.worldSpace = worldSpace;
		tween.from = worldSpace ? go.transform.position : go.transform.localPosition;
		tween.to = pos;
		tween.PlayForward();
		return tween;
	}
}

public class TweenAlpha : UITweener
{
	public float from;
	public float to = 1;

	protected override void Sample(bool atEnd) { GetComponent<UIWidget>().alpha = atEnd ? to : from; }
}

public class UIDragObject : MonoBehaviour { }
