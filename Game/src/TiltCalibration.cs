/*
 * Moves this object's local position to show the current tilt, read each physics step from the
 * accelerometer or, on desktop and editor platforms, from the custom cursor's screen position;
 * TouchControl's tilt calibration and sensitivity shape the value.
 */
using UnityEngine;

public class TiltCalibration : MonoBehaviour
{
	public TouchControl control;

	Vector3 GetCurrentAcceleration ()
	{
		RuntimePlatform platform = Application.platform;
		// Use mouse position as tilt for standalone since accelerometer yields worse results
		if (platform == RuntimePlatform.FlashPlayer || platform == RuntimePlatform.LinuxPlayer ||
			platform == RuntimePlatform.NaCl || platform == RuntimePlatform.OSXEditor ||
			platform == RuntimePlatform.OSXPlayer || platform == RuntimePlatform.WindowsEditor ||
            platform == RuntimePlatform.WindowsPlayer) {
				Vector3 mouse = UICustomCursor.current.Position;
				return new Vector3 (mouse.y / Screen.height, 1f - mouse.x / Screen.width);
		} else {
			return Input.acceleration;
		}
	}

	void FixedUpdate () {
		Vector3 tilt = ( GetCurrentAcceleration() - control.tilt.calibrate ) * control.tilt.sensitivity;
		tilt.z = 0f;
		
		// Clamping keeps the offset inside a 100-unit circle; e.g. tilt (0.6, 0.8) has length 1
		// and maps to position (-80, 60).
		if( tilt.sqrMagnitude > 1f ) {
			tilt.Normalize();
		}
		
		Vector3 position = new Vector3 (-tilt.y*100, tilt.x*100, transform.localPosition.z);
		transform.localPosition = position;
	}
}
