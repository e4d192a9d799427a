using UnityEngine;

/// <summary>
/// A group of radio checkboxes under this object, each option named by its object's name. selection
/// is the checked option; setting it checks that option, and every change is sent to eventReceiver
/// as functionName with the option's name.
/// </summary>
public class UIRadios : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;

	private string mSelection;
	private UICheckbox[] options;

	void Awake()
	{
		Options();
	}

	// The options are gathered once, on Awake or on the first selection set while the group is
	// still inactive.
	UICheckbox[] Options()
	{
		if (options != null)
			return options;
		options = GetComponentsInChildren<UICheckbox>(true);
		foreach (UICheckbox option in options)
		{
			string name = option.name;
			option.onStateChange += delegate(bool state) { if (state) Select(name); };
		}
		return options;
	}

	public string selection
	{
		get { return mSelection; }
		set
		{
			foreach (UICheckbox option in Options())
			{
				if (option.name == value)
					option.isChecked = true;
			}
			Select(value);
		}
	}

	void Select(string value)
	{
		if (mSelection == value)
			return;
		mSelection = value;
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
	}
}
