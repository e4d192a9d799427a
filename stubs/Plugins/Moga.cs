// Stand-in for the MOGA controller plugin: no controller is ever connected, so every button is
// up and every axis rests at zero.
using UnityEngine;

public class MogaManager : MonoBehaviour
{
	public const int AXIS_LX = 0;
	public const int AXIS_LY = 1;
	public const int KEYCODE_BUTTON_A = 96;

	public static bool isMogaConnected;

	public int version;

	public float GetAxis (int axis) { return 0f; }
	public bool GetButton (int button) { return false; }
	public bool GetButtonUp (int button) { return false; }
}

public static class MogaController
{
	public static class Button
	{
		public const int A = 96;
		public const int L1 = 102;
		public const int R1 = 103;
		public const int L2 = 104;
		public const int R2 = 105;
	}
}
