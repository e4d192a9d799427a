using UnityEngine;

/// <summary>
/// A stat that works as a factor which skills lower, such as the dig time; it never drops below
/// minValue.
/// </summary>
public class CharacterAttributeMin : CharacterAttribute {
	public float minValue = 0.1f;

	public float value {
		get { return Mathf.Max(minValue, maxValue); }
	}
}
