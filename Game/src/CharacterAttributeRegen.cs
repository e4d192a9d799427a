using UnityEngine;

/// <summary>
/// A regeneration rate: once every tick seconds its maxValue is added to the target stat (negative
/// values drain it). The rate is not saved; its owner sets it at start.
/// </summary>
public class CharacterAttributeRegen : CharacterAttribute {
	public CharacterAttributeScaled target;
	public float tick = 1f;

	float timer;

	protected override float LoadBase() {
		return startValue;
	}

	void Update() {
		if (target == null || Inventory.isPaused) return;
		timer += Time.deltaTime;
		while (timer >= tick) {
			timer -= tick;
			target.value += maxValue;
		}
	}

	public override void Save() { }
}
