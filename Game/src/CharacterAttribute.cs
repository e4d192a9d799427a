using UnityEngine;

/// <summary>
/// One stat of the character, a component under the "Attributes" object. baseMaxValue is the lasting
/// part (start value, skill points, permanent effects) and is saved per character; maxValue adds what
/// equipment and timed effects give on top of it, so raising the base raises maxValue by the same amount.
/// </summary>
public class CharacterAttribute : MonoBehaviour {
	public InvStat.Identifier id;
	/// <summary>
	/// Base value of a new character.
	/// </summary>
	public float startValue;

	float baseMax;
	float bonus;
	bool loaded;

	protected string Key {
		get { return "Attribute " + id; }
	}

	public float baseMaxValue {
		get { Load(); return baseMax; }
		set { Load(); float old = maxValue; baseMax = value; MaxChanged(old); }
	}

	public float maxValue {
		get { Load(); return baseMax + bonus; }
		set { Load(); float old = maxValue; bonus = value - baseMax; MaxChanged(old); }
	}

	/// <summary>
	/// Reads the saved base on first use, so the value is right whichever script asks first.
	/// </summary>
	void Load() {
		if (loaded) return;
		loaded = true;
		baseMax = LoadBase();
	}

	protected virtual float LoadBase() {
		return CharPrefs.Current().GetFloat(Key, startValue);
	}

	protected virtual void MaxChanged(float oldMax) { }

	public virtual void Save() {
		CharPrefs.Current().SetFloat(Key, baseMaxValue);
	}
}
