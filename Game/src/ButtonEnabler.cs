/*
 * Shows or hides the assigned button object, and does nothing when none is assigned.
 */
using UnityEngine;

public class ButtonEnabler : MonoBehaviour
{
	public GameObject button;

	public void Activate(bool isActive)
	{
		if (button != null)
		{
			button.SetActive(isActive);
		}
	}
}
