using UnityEngine;

/// <summary>
/// On each spa tool's parent: a tool let go of goes back to where it was picked up. A step that is
/// done disables this and sends the tool home itself.
/// </summary>
public class ToolController : MonoBehaviour {

	Vector3 pickedUpPosition;

	void OnPress(bool isPressed)
	{
		if(!enabled)
		{
			return;
		}
		if(isPressed)
		{
			pickedUpPosition = transform.position;
		}
		else
		{
			TweenPosition.Begin(gameObject,0.5f,pickedUpPosition,true);
		}
	}
}
