/*
 * Shows or hides the unmount button held by the scene's UnmountButton instance.
 */
using UnityEngine;

public class UnmountButton : MonoBehaviour
{
	public GameObject unmountButton;

	public static void UnmountButtonEnabled(bool isTrue)
	{
		var b = FindObjectOfType<UnmountButton>();
		b.unmountButton.SetActive(isTrue);
	}
}
