// Stand-in for the NGUI UI kit (2.x API): controls keep their state and send their events to
// their receivers, as the game's scripts expect.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 totalDelta;
		public float startTime;
		public GameObject pressed;
	}

	public static UICamera current;
	public static Camera currentCamera;
	public static MouseOrTouch currentTouch;
	// Mouse buttons are -101 (left) to -103; touches use their finger id.
	public static int currentTouchID = -101;
	public static GameObject fallThrough;
	public static GameObject genericEventHandler;
	public static GameObject selectedObject;
	public static GameObject hoveredObject;

	static readonly Dictionary<int, MouseOrTouch> touches = new Dictionary<int, MouseOrTouch> ();
	static readonly HashSet<GameObject> highlighted = new HashSet<GameObject> ();

	public float touchDragThreshold = 40f;

	void Awake () { current = this; currentCamera = GetComponent<Camera> (); }

	public static MouseOrTouch TryGetTouch (int id)
	{
		MouseOrTouch touch;
		return touches.TryGetValue (id, out touch) ? touch : null;
	}

	public static void Highlight (GameObject go, bool highlight)
	{
		if (go == null) return;
		if (highlight) highlighted.Add (go); else highlighted.Remove (go);
		go.SendMessage ("OnHover", highlight, SendMessageOptions.DontRequireReceiver);
	}

	public static void ClearHighlights ()
	{
		foreach (GameObject go in new List<GameObject> (highlighted)) Highlight (go, false);
	}

	// Sends an event to the widget under the pointer, to the generic handler, and to the
	// fall-through object when no widget is hit.
	public static void Notify (GameObject go, string funcName, object obj)
	{
		if (genericEventHandler != null && genericEventHandler != go)
			genericEventHandler.SendMessage (funcName, obj, SendMessageOptions.DontRequireReceiver);
		GameObject target = go ?? fallThrough;
		if (target != null) target.SendMessage (funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	// A press and release on go (null: on nothing) by the pointer touchID at screen point pos.
	public static void Click (GameObject go, int touchID, Vector2 pos)
	{
		MouseOrTouch touch;
		if (!touches.TryGetValue (touchID, out touch)) touches[touchID] = touch = new MouseOrTouch ();
		touch.pos = pos; touch.totalDelta = Vector2.zero; touch.startTime = Time.time; touch.pressed = go ?? fallThrough;
		currentTouch = touch; currentTouchID = touchID;
		Notify (go, "OnPress", true);
		// selectedObject is a plain field in this stub, so setting it sends no OnSelect. In NGUI,
		// changing the selection tells both the old and the new object, so a UIInput is never
		// selected by a click here.
		selectedObject = go;
		Notify (go, "OnPress", false);
		Notify (go, "OnClick", null);
		touch.pressed = null;
		touches.Remove (touchID);
		currentTouch = null;
	}
}

public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange (bool state);

	public Transform radioButtonRoot;
	public bool startsChecked = true;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;

	bool mChecked = true;
	bool mStarted;

	public bool isChecked
	{
		get { return mChecked; }
		set { if (radioButtonRoot == null || value || !mChecked) Set (value); }
	}

	void Start ()
	{
		mStarted = true;
		mChecked = !startsChecked;
		Set (startsChecked);
	}

	void OnClick () { if (enabled) isChecked = !isChecked; }

	void Set (bool state)
	{
		if (!mStarted) { mChecked = state; startsChecked = state; return; }
		if (mChecked == state) return;
		if (radioButtonRoot != null && state)
			foreach (UICheckbox other in radioButtonRoot.GetComponentsInChildren<UICheckbox> (true))
				if (other != this && other.radioButtonRoot == radioButtonRoot) other.Set (false);
		mChecked = state;
		if (onStateChange != null) onStateChange (state);
		if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
			eventReceiver.SendMessage (functionName, state, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick ()
	{
		// Only the click trigger is handled in this stub. NGUI's UIButtonMessage can also fire on
		// hover, press, release or double-click, as its trigger field picks.
		if (!enabled || string.IsNullOrEmpty (functionName)) return;
		(target ?? gameObject).SendMessage (functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

// Turns its target on or off when clicked.
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick () { if (target != null) target.SetActive (state); }
}

public class UIInput : MonoBehaviour
{
	public static UIInput current;

	public bool selected
	{
		get { return current == this; }
		set { if (value) current = this; else if (current == this) current = null; }
	}

	void OnSelect (bool isSelected) { selected = isSelected; }
}

public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	public int numberOfSteps;

	float mValue = 1f;

	public float sliderValue
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01 (value);
			if (numberOfSteps > 1) v = Mathf.Round (v * (numberOfSteps - 1)) / (numberOfSteps - 1);
			if (v == mValue) return;
			mValue = v;
			if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
				eventReceiver.SendMessage (functionName, v, SendMessageOptions.DontRequireReceiver);
		}
	}
}

public class UIPopupList : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";
	public List<string> items = new List<string> ();
	public UILabel textLabel;

	string mSelection;
	GameObject mList;

	public string selection
	{
		get { return mSelection; }
		set
		{
			if (mSelection == value) return;
			mSelection = value;
			if (textLabel != null) textLabel.text = value;
			if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
				eventReceiver.SendMessage (functionName, value, SendMessageOptions.DontRequireReceiver);
		}
	}

	// A click opens the list: an entry per item, named after it; a click on an entry selects it and closes the list.
	void OnClick ()
	{
		if (mList != null) return;
		mList = new GameObject ("Drop-down List");
		mList.transform.SetParent (transform, false);
		foreach (string item in items)
		{
			GameObject entry = new GameObject (item);
			entry.transform.SetParent (mList.transform, false);
			UIButtonMessage message = entry.AddComponent<UIButtonMessage> ();
			message.target = gameObject;
			message.functionName = "OnItemClick";
		}
	}

	void OnItemClick (GameObject entry)
	{
		selection = entry.name;
		Destroy (mList);
		mList = null;
	}
}
