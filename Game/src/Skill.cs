using System;
using UnityEngine;

/// <summary>
/// One skill of the stats panel. Its level is how many steps the stat's base has moved from its
/// start value; LevelUp spends a skill point for one more step.
/// </summary>
public class Skill : MonoBehaviour {
	public InvStat.Identifier id;
	/// <summary>
	/// Change of the stat's base per skill point, negative for stats that skills lower (DigSpeed).
	/// </summary>
	public float step = 1f;
	public StatsCollector stats;

	public event Action<int> OnLevelChange;

	StatsCollector collector {
		get { return stats = stats ?? GameObject.FindGameObjectWithTag("Settings").GetComponent<StatsCollector>(); }
	}

	CharacterAttribute attribute {
		get { return collector[id]; }
	}

	public int Level {
		get { return Mathf.RoundToInt((attribute.baseMaxValue - attribute.startValue) / step); }
	}

	public void LevelUp() {
		if (collector.skillPoints <= 0) return;
		collector.skillPoints -= 1;
		attribute.baseMaxValue += step;
		collector.Save();
		Refresh();
	}

	/// <summary>
	/// Puts the stat back to its start value and returns the points spent on it.
	/// </summary>
	public int ResetLevel() {
		int level = Mathf.Max(0, Level);
		attribute.baseMaxValue = attribute.startValue;
		Refresh();
		return level;
	}

	public void Refresh() {
		if (OnLevelChange != null) OnLevelChange(Level);
	}
}
