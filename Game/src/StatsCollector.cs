using UnityEngine;

/// <summary>
/// The character's skills: unspent skill points (saved per character), the stats they raise, and
/// the reset that hands back every point spent. On the "Settings" object.
/// </summary>
public class StatsCollector : MonoBehaviour {
	public CharacterAttributeList attributes;
	public Skill[] skills;
	public int resetCostPerLevel = 1;

	int points = -1;

	public int skillPoints {
		get { if (points < 0) points = CharPrefs.Current().GetInt("Skill Points", 0); return points; }
		set { points = value; }
	}

	public CharacterAttribute this[InvStat.Identifier id] {
		get {
			attributes = attributes ?? GameObject.FindGameObjectWithTag("Attributes").GetComponent<CharacterAttributeList>();
			return attributes[id];
		}
	}

	public void Save() {
		CharPrefs.Current().SetInt("Skill Points", skillPoints);
		attributes = attributes ?? GameObject.FindGameObjectWithTag("Attributes").GetComponent<CharacterAttributeList>();
		foreach (CharacterAttribute attribute in attributes.All) {
			attribute.Save();
		}
	}

	/// <summary>
	/// Tells every skill display its level again, after a level change added or took points.
	/// </summary>
	public void CollectStats() {
		foreach (Skill skill in skills) {
			skill.Refresh();
		}
	}

	public int ResetSkillCost {
		get {
			int levels = 0;
			foreach (Skill skill in skills) {
				levels += Mathf.Max(0, skill.Level);
			}
			return levels * resetCostPerLevel;
		}
	}

	public void ResetSkillsPurchase() {
		foreach (Skill skill in skills) {
			skillPoints += skill.ResetLevel();
		}
		Save();
		CharPrefs.Current().Save();
	}
}
