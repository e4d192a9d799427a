using UnityEngine;

/// <summary>
/// Keyboard and controller navigation between buttons, like NGUI's UIButtonKeys: the selected key
/// (currentDefault) moves the selection along its targets with the D-pad, clicks its button with
/// Submit or A, and sends cancelFunction with Cancel or B to its button's target.
/// </summary>
public class UIAutoButtonKey : MonoBehaviour
{
	public static UIAutoButtonKey currentDefault;

	public UIAutoButtonKey upTarget;
	public UIAutoButtonKey downTarget;
	public UIAutoButtonKey leftTarget;
	public UIAutoButtonKey rightTarget;
	/// <summary>
	/// Selects this key whenever it is enabled.
	/// </summary>
	public bool defaultSelected;
	public string cancelFunction;

	void OnEnable()
	{
		if (defaultSelected)
			Select();
	}

	public void Select()
	{
		currentDefault = this;
		UICamera.selectedObject = gameObject;
	}

	void Update()
	{
		if (currentDefault != this)
			return;

		UIAutoButtonKey next = XboxController.DPadUpUp ? upTarget
			: XboxController.DPadDownUp ? downTarget
			: XboxController.DPadLeftUp ? leftTarget
			: XboxController.DPadRightUp ? rightTarget : null;
		if (next != null && next.enabled && next.gameObject.activeInHierarchy)
		{
			next.Select();
		}
		else if (Input.GetButtonUp("Submit") || XboxController.GetButtonUp(XboxController.Button.A))
		{
			SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		else if (!string.IsNullOrEmpty(cancelFunction) && (Input.GetButtonUp("Cancel") || XboxController.GetButtonUp(XboxController.Button.B)))
		{
			UIButtonMessage button = GetComponent<UIButtonMessage>();
			GameObject target = button != null && button.target != null ? button.target : gameObject;
			target.SendMessage(cancelFunction, SendMessageOptions.DontRequireReceiver);
		}
	}
}
