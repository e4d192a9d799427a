using UnityEngine;

/// <summary>
/// Moves the player camera about its rest offset: a head bob while walking, with a callback at
/// each step, and the shaking of an earthquake.
/// </summary>
public class CameraEffect : MonoBehaviour
{
	public delegate void BobStep();

	/// <summary>
	/// Rest position of the camera under its parent; RefreshSettings applies a new one at once.
	/// </summary>
	public Vector3 PositionOffset = new Vector3(0f, 0.8f, 0f);
	public float bobStepLength = 1.6f;
	public float bobAmplitude = 0.04f;
	public BobStep BobStepCallback;

	Vector3 earthQuakeMagnitude;
	float earthQuakeEnd;
	bool earthQuake;
	float walked;
	Vector3 lastPosition;

	/// <summary>
	/// Stays true until the quake's time is up, whether or not the effect is enabled.
	/// </summary>
	public bool isEarthQuakeActive
	{
		get { return earthQuake && Time.time < earthQuakeEnd; }
		set { earthQuake = value; }
	}

	public void DoEarthQuake(float x, float y, float duration)
	{
		earthQuakeMagnitude = new Vector3(x, y, 0f);
		earthQuakeEnd = Time.time + duration;
		earthQuake = true;
	}

	public void RefreshSettings()
	{
		transform.localPosition = PositionOffset;
	}

	void OnEnable()
	{
		lastPosition = transform.parent != null ? transform.parent.position : transform.position;
	}

	void Update()
	{
		Vector3 position = transform.parent != null ? transform.parent.position : transform.position;
		Vector3 moved = position - lastPosition;
		lastPosition = position;
		moved.y = 0f;

		// One step every bobStepLength metres walked; the bob is one up-and-down per step.
		float before = walked;
		walked += moved.magnitude;
		if (Mathf.Floor(walked / bobStepLength) != Mathf.Floor(before / bobStepLength) && BobStepCallback != null)
		{
			BobStepCallback();
		}
		Vector3 offset = PositionOffset + new Vector3(0f, Mathf.Abs(Mathf.Sin(walked / bobStepLength * Mathf.PI)) * bobAmplitude, 0f);

		if (isEarthQuakeActive)
		{
			offset += new Vector3(Random.Range(-1f, 1f) * earthQuakeMagnitude.x, Random.Range(-1f, 1f) * earthQuakeMagnitude.y, 0f);
		}
		transform.localPosition = offset;
	}
}
