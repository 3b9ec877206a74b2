// Stand-in for NGUI's UIEventListener (a Unity asset-store GUI library): a click reaches the object
// as the OnClick message and calls onClick. Not NGUI's code.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}

	void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}
}
