// The input lines the start reads, each turned into the next frames' input (names with spaces in quotes):
//   N | frames N       run N frames
//   wait S            run frames in real time for S seconds (network replies come in meanwhile)
//   button B [N]      hold the input button B (Fire1, Fire2, Jump, Inventory, "Quick Slot 1"...) N frames (1), then release
//   key K [N]         the same for a key (KeyCode name)
//   axis A V          set the axis A (Horizontal, Vertical, "Mouse X", "Mouse Y"...) to V until set again
//   click W [P]       click the widget named W with pointer P (-1 left mouse, the default; -2 right; 0.. a finger);
//                     "Text/W" is the widget W of the list entry whose label reads Text (e.g. "Alex/Select")
//   touch X Y         a tap at the screen point X, Y on the world (NGUI's fall-through object: the tools)
//   type W TEXT       the text typed into the input field W (its label)
//   battery L [S]     the device's battery: level L (0 to 1, -1 unknown) and status S (Discharging, the default; Charging, NotCharging, Full, Unknown)
//   copy TEXT         TEXT copied to the system clipboard (GUIUtility.systemCopyBuffer)
//   slide W V         drag the slider W to V (0 at one end, 1 at the other)
//   show N            what the screen shows of the objects named N: each one active in the scene and where it is
//   quit              ends
// A line starting with # is a comment.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Start
{
	public static class Commands
	{
		// Runs one line; false once it is "quit".
		public static bool Run (string line)
		{
			List<string> w = new List<string> ();
			foreach (Match m in Regex.Matches (line, "\"([^\"]*)\"|(\\S+)")) w.Add (m.Groups [1].Success ? m.Groups [1].Value : m.Groups [2].Value);
			if (w.Count == 0 || w [0].StartsWith ("#")) return true;
			int n;
			switch (w [0]) {
			case "quit": return false;
			case "frames": Engine.RunFrames (int.Parse (w [1])); break;
			case "wait":
				for (var clock = System.Diagnostics.Stopwatch.StartNew (); clock.Elapsed.TotalSeconds < double.Parse (w [1], System.Globalization.CultureInfo.InvariantCulture); System.Threading.Thread.Sleep (16)) Engine.Frame ();
				break;
			case "button": Hold (down => Input.SetButton (w [1], down), w); break;
			case "key": Hold (down => Input.SetKey ((KeyCode) System.Enum.Parse (typeof (KeyCode), w [1]), down), w); break;
			case "axis": Input.SetAxis (w [1], float.Parse (w [2], System.Globalization.CultureInfo.InvariantCulture)); break;
			case "click":
				GameObject widget = Widget (w [1]);
				if (widget == null) break;
				UICamera.Click (widget, w.Count > 2 ? int.Parse (w [2]) : -1, Vector2.zero);
				Engine.Frame ();
				break;
			case "touch":
				Vector2 at = new Vector2 (float.Parse (w [1]), float.Parse (w [2]));
				Input.touches = new [] { new Touch { fingerId = 0, position = at, phase = TouchPhase.Began } };
				UICamera.Click (null, 0, at);
				Engine.Frame ();
				Input.touches = new Touch [0];
				break;
			case "type":
				UILabel field = Widget (w [1])?.GetComponentInChildren<UILabel> ();
				if (field != null) field.text = string.Join (" ", w.GetRange (2, w.Count - 2));
				break;
			case "battery":
				Engine.BatteryLevel = float.Parse (w [1], System.Globalization.CultureInfo.InvariantCulture);
				Engine.BatteryStatus = w.Count > 2 ? (BatteryStatus) System.Enum.Parse (typeof (BatteryStatus), w [2]) : BatteryStatus.Discharging;
				break;
			case "copy": GUIUtility.systemCopyBuffer = string.Join (" ", w.GetRange (1, w.Count - 1)); break;
			case "slide":
				UISlider slider = Widget (w [1])?.GetComponent<UISlider> ();
				if (slider != null) slider.sliderValue = float.Parse (w [2], System.Globalization.CultureInfo.InvariantCulture);
				Engine.Frame ();
				break;
			case "show":
				foreach (GameObject go in Object.FindObjectsOfType<GameObject> ())
					if (go.name == w [1]) Debug.Log (go.name + " at " + go.transform.position);
				break;
			default:
				if (int.TryParse (w [0], out n)) Engine.RunFrames (n);
				else Debug.LogWarning ("Unknown command: " + line);
				break;
			}
			return true;
		}

		static void Hold (System.Action<bool> set, List<string> w)
		{
			set (true);
			Engine.RunFrames (w.Count > 2 ? int.Parse (w [2]) : 1);
			set (false);
			Engine.Frame ();
		}

		static GameObject Widget (string name)
		{
			GameObject go = GameObject.Find (name);
			int slash = name.LastIndexOf ('/');
			if (go == null && slash > 0)
				foreach (UILabel label in Object.FindObjectsOfType<UILabel> ())
					for (Transform t = label.transform.parent; go == null && t != null && label.text == name.Substring (0, slash); t = t.parent)
						go = t.name == name.Substring (slash + 1) ? t.gameObject : t.Find (name.Substring (slash + 1))?.gameObject;
			if (go == null) Debug.LogWarning ("No widget named " + name);
			return go;
		}
	}
}
