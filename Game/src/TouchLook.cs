/*
 * Turns touch drags into look deltas for InputLook, counting only fingers whose press landed on
 * the fall-through target or on a door or NPC layer object. It disables itself whenever enabled.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Camera-Control/Touch Look")]
public class TouchLook : InputLook
{
	public const int DoorLayer = 29;
	public const int NPCLayer = 20;

	/// <summary>
	/// Holds the last position per finger, added when a touch begins and removed when it ends or is
	/// canceled.
	/// </summary>
	private Dictionary<int, Vector2> touchPos = new Dictionary<int, Vector2>();

	protected override Vector2 GetDelta(out bool update, out float deltaTime) {

		for(int i=0; i<Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);

			if(touch.phase == TouchPhase.Began) {
				touchPos[touch.fingerId] = touch.position;
			} else if(touch.phase == TouchPhase.Ended) {
				touchPos.Remove(touch.fingerId);
			} else if(touch.phase == TouchPhase.Canceled) {
				touchPos.Remove(touch.fingerId);
			}

			UICamera.MouseOrTouch mt = UICamera.TryGetTouch(touch.fingerId);
			if(mt == null) continue;
			if(mt.pressed == null) continue;
			if(mt.pressed != UICamera.fallThrough && mt.pressed.layer != DoorLayer && mt.pressed.layer != NPCLayer) continue;

			float dpi = 160f;
			if (Screen.dpi > 0f) dpi = Screen.dpi;

			// On a 320 dpi screen the scale is 0.5, so a drag of equal physical length gives an
			// equal delta; an unknown dpi counts as 160.
			float scale = 160f / dpi;

			if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) {
				Vector2 prevPos;

				update = true;
				deltaTime = Time.fixedDeltaTime;

				if(touchPos.TryGetValue(touch.fingerId, out prevPos)) {
					touchPos[touch.fingerId] = touch.position;
					return (touch.position - prevPos) * scale;
				}
			}

		}
		deltaTime = 0f;
		update = false;
		return Vector2.zero;
	}

	public void LateUpdate() {
		UpdateInput();
	}

	public void OnEnable() {
		enabled = false;
	}
}
