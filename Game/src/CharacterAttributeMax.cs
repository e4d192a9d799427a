using System;

/// <summary>
/// A stat used at its full value, such as a speed bonus or the loot distance.
/// </summary>
public class CharacterAttributeMax : CharacterAttribute {
	public event Action OnMaxValueChanged;

	public float value {
		get { return maxValue; }
	}

	protected override void MaxChanged(float oldMax) {
		if (OnMaxValueChanged != null) OnMaxValueChanged();
	}
}
