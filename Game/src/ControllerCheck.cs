using System;
using UnityEngine;

/// <summary>
/// Whether a gamepad is connected, from the input's joystick names (an empty name is an unplugged
/// slot). On a scene object it also reports changes through OnController.
/// </summary>
public class ControllerCheck : MonoBehaviour
{
	public static event Action<bool> OnController;

	bool wasConnected;

	public static bool hasController
	{
		get
		{
			foreach (string name in Input.GetJoystickNames())
			{
				if (!string.IsNullOrEmpty(name))
				{
					return true;
				}
			}
			return false;
		}
	}

	void Start()
	{
		wasConnected = hasController;
	}

	void Update()
	{
		bool connected = hasController;
		if (connected != wasConnected)
		{
			wasConnected = connected;
			if (OnController != null)
			{
				OnController(connected);
			}
		}
	}
}
