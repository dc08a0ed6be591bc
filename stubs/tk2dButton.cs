// Replacement for the 2D Toolkit button: a click on it (press and release on its collider), while it
// is enabled, sends its message name to its target object. A disabled one sends nothing. The message
// reaches the target's scripts even while the target is inactive: scene1's next button targets back,
// which rides in the basket that the train step deactivates.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp()
	{
		if (enabled && targetObject != null) Engine.Send(targetObject, messageName, null);
	}
}
