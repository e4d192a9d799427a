/*
 * Feeds mouse movement to InputLook while the cursor is locked, lets the Release Mouse button
 * toggle the lock, and disables itself on Android and iOS.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : InputLook
{
	bool mouseLocked = true;

	protected override Vector2 GetDelta(out bool update, out float deltaTime) {
		if (!UICustomCursor.current.Locked || float.IsNaN(Time.deltaTime)) {
			update = false;
			deltaTime = 0f;
			return Vector2.zero;
		}

		update = true;
		// The delta is paired with the fixed time step, not the frame time.
		deltaTime = Time.fixedDeltaTime;
		// Get the mouse delta. This is not in the range -1...1
		return new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));

	}

	public void LateUpdate() {
		if (Input.GetButtonUp("Release Mouse")) {
			mouseLocked = !mouseLocked;
			UICustomCursor.current.Locked = mouseLocked;
		}

		if (UICustomCursor.current.Locked) {
			// A lock set elsewhere resyncs mouseLocked, so the next toggle unlocks.
			mouseLocked = true;

			UpdateInput();
		}
	}

	public void OnEnable() {
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			enabled = false;
		}
	}
}
