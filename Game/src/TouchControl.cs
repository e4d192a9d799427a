using System;
using UnityEngine;

/// <summary>
/// Touch settings of the player: joystick or cross for moving, tilt turning and its calibration,
/// and whether tools sway with the view. While tilt turning is on, tilting the device away from
/// its calibrated rest turns the player.
/// </summary>
public class TouchControl : MonoBehaviour
{
	[Serializable]
	public class Tilt
	{
		public float sensitivity = 1f;
		public float tiltTurnSpeed = 90f;
		public Vector3 calibrate;
	}

	public bool joyMove = true;
	public bool tiltRotation;
	public bool enableToolsEffect = true;
	public Tilt tilt = new Tilt();

	void Update()
	{
		if (!tiltRotation)
		{
			return;
		}
		Vector3 turn = (Input.acceleration - tilt.calibrate) * tilt.sensitivity;
		transform.Rotate(0f, Mathf.Clamp(turn.x, -1f, 1f) * tilt.tiltTurnSpeed * Time.deltaTime, 0f);
	}
}
