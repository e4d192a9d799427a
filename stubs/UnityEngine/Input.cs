// Stand-in for the Unity engine (UnityEngine): input, fed by the start program or a test between frames
// (Input.SetKey / SetButton / SetMouseButton / SetAxis, touches, acceleration); "Up" compares with the previous frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { G = 103, H = 104, LeftShift = 304, LeftControl = 306, JoystickButton0 = 330 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string> (), previous = new HashSet<string> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		static void Set (string name, bool down) { if (down) held.Add (name); else held.Remove (name); }
		public static void SetKey (KeyCode key, bool down) => Set ("key " + key, down);
		public static void SetButton (string button, bool down) => Set ("button " + button, down);
		public static void SetMouseButton (int button, bool down) => Set ("mouse " + button, down);
		public static void SetAxis (string axis, float value) => axes [axis] = value;
		public static Touch [] touches { get; set; } = new Touch [0];
		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }
		// Names of the connected gamepads; none unless the start program or a test plugs one in.
		public static string [] joystickNames = new string [0];
		public static string [] GetJoystickNames () => joystickNames;

		public static bool GetKey (KeyCode key) => held.Contains ("key " + key);
		public static bool GetKeyUp (KeyCode key) => previous.Contains ("key " + key) && !GetKey (key);
		/// <summary>
		/// Any button name is accepted here and reads false until it is set, where Unity throws for
		/// a button that is not set up in the Input Manager.
		/// </summary>
		public static bool GetButton (string button) => held.Contains ("button " + button);
		public static bool GetButtonUp (string button) => previous.Contains ("button " + button) && !GetButton (button);
		public static bool GetMouseButton (int button) => held.Contains ("mouse " + button);
		/// <summary>
		/// An axis that was never set gives 0 here, where Unity throws for an axis name that is not
		/// set up.
		/// </summary>
		public static float GetAxis (string axis) => axes.TryGetValue (axis, out float v) ? v : 0;
		public static bool multiTouchEnabled { get; set; } = true;
		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches [index];

		internal static void EndFrame () => previous = new HashSet<string> (held);
		internal static void Reset () { held.Clear (); previous.Clear (); axes.Clear (); touches = new Touch [0]; joystickNames = new string [0]; mousePosition = Vector3.zero; acceleration = Vector3.zero; }
	}
}
