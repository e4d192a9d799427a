/*
 * Turns input that reaches no UI widget into broadcast messages for this object and its children.
 * Start registers the object with UICamera as both the fallthrough and the generic handler.
 * OnPress records the active touch. Update compares this frame's fire and place buttons with the
 * previous frame's to send edge messages, then sends Firing or Looking. On touch screens, the
 * recorded touch counts as a look or a fire depending on how far it has moved and how long it has
 * been held.
 */
using UnityEngine;
using com.quavarex.i18n;
using static Notify;

public class EventFallthrough : MonoBehaviour 
{
	public GameObject lootObj;
	public Transform player;
	public Inventory inventory;
	public InventoryCollector collector;
	public MogaManager moga;
	
	public float firingTimeout = 0.5f; // time in seconds before marking a touch as firing instead of looking
	public float touchDragThreshold = 40;
	

	public const int DoorLayer = 29;
	bool isPressed;
	public static bool hideSelector = false;
	private TouchState touchState;
	private enum TouchState {none, started, Looking, Firing}
	private Ray touchRay;
	private UICamera.MouseOrTouch touch;

	bool prevIsFiring = false;
	bool prevIsPlacing = false;
    
	void Start()
	{
		UICamera.fallThrough = gameObject;

		UICamera.genericEventHandler = gameObject;

		if (player == null)
		{
			player = GameObject.FindGameObjectWithTag ("Player").transform;
		}
	}

	public void OnClick()
    {
		BroadcastMessage ("ClickedBlock", SendMessageOptions.DontRequireReceiver);
    }

	public void OnDrag()
	{
		BroadcastMessage ("Dragged", SendMessageOptions.DontRequireReceiver);
	}

	public void OnPress(bool pressed) 
	{
		// Presses are ignored while input is blocked or when the press began on another object.
		// They are also ignored while an inventory window is open, which additionally drops the
		// recorded touch.
		if(!Inventory.allowInput)
		{
			return;
		}
		
		if(UICamera.currentTouch.pressed != gameObject)
		{
			return;
		}
		
		if(inventory != null && inventory.isWindowOpen())
		{
			touch = null;
			return;
		}

		// With the cursor unlocked, releasing a press calls inventory.GameMode, and the press is
		// not recorded.
		if(!UICustomCursor.current.Locked)
		{
			if(!pressed)
			{
				inventory.GameMode();
			}
			return;
		}

		isPressed = pressed;
		touch = pressed ? UICamera.currentTouch : null;
		touchState = pressed ? TouchState.started : TouchState.none;
	}
	
	public void Update()
	{
		//do touch control actions

		if(!UICustomCursor.current.Locked || !Inventory.allowInput)
		{
			return;
		}

		touchRay = Helper.GetCameraRay ();
		
		// A Moga controller of version 1 places and fires with L2 and R2; a controller of version
		// 0 uses L1 and R1.
		bool isPlacing = (Input.GetButton("Fire2") || XboxController.TriggerLeftHeld || (moga.GetButton (MogaController.Button.L2) && moga.version == 1) || (moga.GetButton (MogaController.Button.L1) && moga.version == 0));
		bool isFiring = (Input.GetButton("Fire1") || XboxController.TriggerRightHeld || (moga.GetButton (MogaController.Button.R2) && moga.version == 1) || (moga.GetButton (MogaController.Button.R1) && moga.version == 0));

		if (isFiring && !prevIsFiring)
		{
			BroadcastMessage("Pressed", touchRay, SendMessageOptions.DontRequireReceiver);
		}
		if (!isFiring && prevIsFiring)
		{
			BroadcastMessage("Releasing", SendMessageOptions.DontRequireReceiver);
		}

		if (isPlacing && !prevIsPlacing)
		{
			BroadcastMessage("Placed", touchRay, SendMessageOptions.DontRequireReceiver);
		}
		if (!isPlacing && prevIsPlacing)
		{
			BroadcastMessage("Placing", touchRay, SendMessageOptions.DontRequireReceiver);
		}

		// The previous states are stored after the edge checks, so each change is reported once,
		// in the first frame in which Update gets this far.
		prevIsFiring = isFiring;
		prevIsPlacing = isPlacing;
		
		if (isFiring)
		{
			BroadcastMessage("Firing", touchRay, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			BroadcastMessage("Looking", touchRay, SendMessageOptions.DontRequireReceiver);
		}

		// With an active touch, a second Firing or Looking broadcast follows in the same frame. It
		// uses the touch's own ray unless split touch controls are on.
		if(Input.touchCount > 0 && Input.multiTouchEnabled)
		{
			if (touch == null)
			{
				return;
			}
			
			if (!GameSettings.SplitTouchControls)
			{
				touchRay = Camera.main.ScreenPointToRay (new Vector3(touch.pos.x, touch.pos.y, 0));
			}
			
			// identify touch state
			if (touchState == TouchState.started)
			{
				// The drag is compared in squared form, so with the default threshold of 40, a
				// squared total movement above 1600 makes the touch a look. Once Looking or Firing
				// is chosen, the state stays until the next press.
				if (touch.totalDelta.SqrMagnitude() > touchDragThreshold * touchDragThreshold)
				{	//if you drag your finger above the threshhold, then its a look.
					touchState = TouchState.Looking;
				}
				else if (Time.time - touch.startTime > firingTimeout)
				{	//if you touch and don't move your finger, after this time then its a firing.
					touchState = TouchState.Firing;
				}
			}
			
			if (isPressed && touchState == TouchState.Firing)
			{
				BroadcastMessage("Firing", touchRay, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				BroadcastMessage("Looking", touchRay, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	private void OnDrop(GameObject go)
	{
		UIItemSlot slot = go.GetComponent<UIItemSlot>();

		if(slot != null)
		{
			slot.DropItem(UIItemSlot.GetDraggedItem());
		}
	}
}
