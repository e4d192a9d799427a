using System;
using UnityEngine;

/// <summary>
/// A stat with a current value between 0 and maxValue (health, mana, breath, hunger). When the
/// maximum changes the current value keeps its share of it, so 50 of 100 becomes 60 of 120.
/// </summary>
public class CharacterAttributeScaled : CharacterAttribute {
	/// <summary>
	/// Gets the change of every assignment to value, including one that changes nothing because the
	/// value is already at 0 or at the maximum.
	/// </summary>
	public event Action<float> OnValueChanged;

	/// <summary>
	/// While set, decreases are ignored.
	/// </summary>
	[NonSerialized]
	public bool invincible;

	float current;
	bool currentLoaded;

	public float value {
		get { LoadCurrent(); return current; }
		set {
			LoadCurrent();
			float v = Mathf.Clamp(value, 0f, maxValue);
			if (invincible && v < current) return;
			Set(v);
		}
	}

	void Set(float v) {
		float adj = v - current;
		current = v;
		if (OnValueChanged != null) OnValueChanged(adj);
	}

	/// <summary>
	/// The saved share of the maximum, so bonuses applied after loading scale it as usual.
	/// </summary>
	void LoadCurrent() {
		if (currentLoaded) return;
		currentLoaded = true;
		current = Mathf.Clamp01(CharPrefs.Current().GetFloat(Key + " Value", 1f)) * maxValue;
	}

	protected override void MaxChanged(float oldMax) {
		if (!currentLoaded) return;
		Set(oldMax > 0f ? current * maxValue / oldMax : maxValue);
	}

	public void Recover() {
		LoadCurrent();
		Set(maxValue);
	}

	public override void Save() {
		base.Save();
		CharPrefs.Current().SetFloat(Key + " Value", maxValue > 0f ? value / maxValue : 1f);
	}
}
