using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The character's stats, found by id among the CharacterAttribute components on this object and
/// its children (the object tagged "Attributes"). An id without a component gives null.
/// </summary>
public class CharacterAttributeList : MonoBehaviour {
	Dictionary<InvStat.Identifier, CharacterAttribute> attributes;

	public CharacterAttribute this[InvStat.Identifier id] {
		get {
			if (attributes == null) {
				attributes = new Dictionary<InvStat.Identifier, CharacterAttribute>();
				foreach (CharacterAttribute attribute in GetComponentsInChildren<CharacterAttribute>(true)) {
					attributes[attribute.id] = attribute;
				}
			}
			CharacterAttribute found;
			attributes.TryGetValue(id, out found);
			return found;
		}
	}

	public IEnumerable<CharacterAttribute> All {
		get { return GetComponentsInChildren<CharacterAttribute>(true); }
	}

	public CharacterAttributeScaled GetScaled(InvStat.Identifier id) {
		return this[id] as CharacterAttributeScaled;
	}

	public CharacterAttributeMax GetMax(InvStat.Identifier id) {
		return this[id] as CharacterAttributeMax;
	}
}
