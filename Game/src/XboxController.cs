using UnityEngine;

/// <summary>
/// An Xbox-style gamepad read through the input: buttons as joystick buttons 0-8, the right stick,
/// the triggers and the d-pad as the axes named below. With no pad every value is at rest.
/// </summary>
public static class XboxController
{
	public enum Button
	{
		A = 0,
		B = 1,
		X = 2,
		Y = 3,
		LeftBumper = 4,
		RightBumper = 5,
		Back = 6,
		Start = 7,
		Select = 8,
	}

	public const string RightXAxis = "Joystick Right X";
	public const string RightYAxis = "Joystick Right Y";
	public const string LeftTriggerAxis = "Joystick Left Trigger";
	public const string RightTriggerAxis = "Joystick Right Trigger";
	public const string DPadXAxis = "Joystick DPad X";
	public const string DPadYAxis = "Joystick DPad Y";

	static int polledFrame = -1;
	static bool up, down, left, right;
	static bool upUp, downUp, leftUp, rightUp;

	static KeyCode Key(Button button)
	{
		return KeyCode.JoystickButton0 + (int)button;
	}

	public static bool GetButton(Button button)
	{
		return Input.GetKey(Key(button));
	}

	public static bool GetButtonUp(Button button)
	{
		return Input.GetKeyUp(Key(button));
	}

	public static float JoystickRightX
	{
		get { return Input.GetAxis(RightXAxis); }
	}

	public static float JoystickRightY
	{
		get { return Input.GetAxis(RightYAxis); }
	}

	public static bool TriggerLeftHeld
	{
		get { return Input.GetAxis(LeftTriggerAxis) > 0.5f; }
	}

	public static bool TriggerRightHeld
	{
		get { return Input.GetAxis(RightTriggerAxis) > 0.5f; }
	}

	public static bool DPadUpUp { get { Poll(); return upUp; } }
	public static bool DPadDownUp { get { Poll(); return downUp; } }
	public static bool DPadLeftUp { get { Poll(); return leftUp; } }
	public static bool DPadRightUp { get { Poll(); return rightUp; } }

	/// <summary>
	/// The d-pad is an axis pair, so its releases are found by comparing with the last frame it
	/// was read.
	/// </summary>
	static void Poll()
	{
		if (polledFrame == Time.frameCount)
		{
			return;
		}
		polledFrame = Time.frameCount;
		float x = Input.GetAxis(DPadXAxis);
		float y = Input.GetAxis(DPadYAxis);
		upUp = Released(ref up, y > 0.5f);
		downUp = Released(ref down, y < -0.5f);
		rightUp = Released(ref right, x > 0.5f);
		leftUp = Released(ref left, x < -0.5f);
	}

	static bool Released(ref bool held, bool now)
	{
		bool released = held && !now;
		held = now;
		return released;
	}
}
