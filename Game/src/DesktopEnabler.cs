using UnityEngine;

// This script enables or disables game objects depending on if Multi-touch is enabled.
// You can have, for example, a separate controls mode for iPhone and a separate
// one for desktop machines.

public class DesktopEnabler : MonoBehaviour
{
	void Start()
	{
		// Objects are hidden when multi-touch is enabled and shown otherwise.
		gameObject.active = !Input.multiTouchEnabled;
	}
}
