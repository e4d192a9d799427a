// Stand-in for the UFPS springs and noise HandTools uses: a damped spring that drives a
// transform's position or rotation, and smooth random noise.
using UnityEngine;

public class vp_Spring
{
	public enum TransformType { Position, PositionAdditive, Rotation, RotationAdditive }

	readonly Transform transform;
	readonly TransformType type;
	Vector3 velocity;
	float fadeInTime, fadeInDuration;

	public Vector3 State;
	public Vector3 RestState;
	public Vector3 Stiffness = new Vector3 (0.5f, 0.5f, 0.5f);
	public Vector3 Damping = new Vector3 (0.25f, 0.25f, 0.25f);
	public float MinVelocity = 0.0000001f;

	public vp_Spring (Transform transform, TransformType type)
	{
		this.transform = transform;
		this.type = type;
	}

	public void AddForce (Vector3 force) { velocity += force; }

	public void Stop () { velocity = Vector3.zero; }

	// For the next seconds the spring's movement grows back from nothing to full.
	public void ForceVelocityFadeIn (float seconds)
	{
		fadeInDuration = seconds;
		fadeInTime = Time.time + seconds;
	}

	// Moves the state toward rest by the spring force, keeps the Damping share of the velocity,
	// and applies the state.
	public void FixedUpdate ()
	{
		velocity += Vector3.Scale (RestState - State, Stiffness);
		velocity = Vector3.Scale (velocity, Damping);
		if (velocity.sqrMagnitude < MinVelocity * MinVelocity) velocity = Vector3.zero;
		float fade = fadeInTime > Time.time ? 1f - (fadeInTime - Time.time) / fadeInDuration : 1f;
		State += velocity * fade;
		switch (type)
		{
			case TransformType.Position: transform.localPosition = State; break;
			case TransformType.PositionAdditive: transform.localPosition += State; break;
			case TransformType.Rotation: transform.localEulerAngles = State; break;
			case TransformType.RotationAdditive: transform.localEulerAngles += State; break;
		}
	}
}

public static class vp_SmoothRandom
{
	// Perlin noise over time, centred on zero, in -1..1 on each axis.
	public static Vector3 GetVector3Centered (float speed)
	{
		float t = Time.time * speed;
		return new Vector3 (Mathf.PerlinNoise (t, 0f), Mathf.PerlinNoise (t, 10f), Mathf.PerlinNoise (t, 20f)) * 2f - Vector3.one;
	}
}

public static class vp_ComponentPreset
{
	// A preset is a text resource of "field value" lines that overwrite the component's public
	// number and flag fields.
	public static void LoadFromResources (Component component, string path)
	{
		TextAsset preset = Resources.Load (path) as TextAsset;
		if (preset == null) { Debug.LogError ("Preset not found: " + path); return; }
		foreach (string line in preset.text.Split ('\n'))
		{
			string[] pair = line.Trim ().Split (new char[] { ' ', '\t' }, 2, System.StringSplitOptions.RemoveEmptyEntries);
			if (pair.Length < 2) continue;
			System.Reflection.FieldInfo field = component.GetType ().GetField (pair[0]);
			if (field == null) continue;
			if (field.FieldType == typeof (float)) field.SetValue (component, float.Parse (pair[1], System.Globalization.CultureInfo.InvariantCulture));
			else if (field.FieldType == typeof (int)) field.SetValue (component, int.Parse (pair[1]));
			else if (field.FieldType == typeof (bool)) field.SetValue (component, bool.Parse (pair[1]));
		}
	}
}
