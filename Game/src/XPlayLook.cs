/*
 * Gives InputLook a zero, no-update delta while still running its update every physics step.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Touch Look")]
public class XPlayLook : InputLook
{
	protected override Vector2 GetDelta(out bool update, out float deltaTime) {
		deltaTime = 0f;
		update = false;
		return Vector2.zero;
	}

	public void FixedUpdate() {
		UpdateInput();
	}
}
