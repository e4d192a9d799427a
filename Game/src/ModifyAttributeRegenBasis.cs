using UnityEngine;

/// <summary>
/// Base of the scripts that decide how fast a stat regenerates or drains (Breathe, PlayerHunger).
/// Activate, run at Start, makes basis the rate that ticks attribute; subclasses then change the
/// rate through basis.
/// </summary>
public class ModifyAttributeRegenBasis : MonoBehaviour {
	public CharacterAttribute attribute;
	public CharacterAttributeRegen basis;

	void Start() {
		Activate();
	}

	public virtual void Activate() {
		basis.target = attribute as CharacterAttributeScaled;
	}
}
