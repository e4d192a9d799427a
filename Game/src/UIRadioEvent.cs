using UnityEngine;

/// <summary>
/// On a radio checkbox: when it becomes checked, sends value to eventReceiver as functionName.
/// </summary>
public class UIRadioEvent : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;
	public string value;

	void Awake()
	{
		GetComponent<UICheckbox>().onStateChange += OnStateChange;
	}

	void OnStateChange(bool state)
	{
		if (state && eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
	}
}
