// Stand-in for 2D Toolkit: a sprite with its colour and a button that messages its target on release.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled)
			targetObject.SendMessage(messageName);
	}
}
