using UnityEngine;

/// <summary>
/// The filled part of a stat's bar, beside the frame StatMaxValueDisplay sizes: the current share
/// of the maximum in the same whole segments, as ExpValueDisplay does for experience.
/// </summary>
public class StatValueDisplay : MonoBehaviour
{
	public CharacterAttributeScaled stat;
	public float adjust = 30f;
	public int maxCount = 10;

	void Start()
	{
		stat.OnValueChanged += UpdateStat;
		UpdateStat(0f);
	}

	void OnDestroy()
	{
		stat.OnValueChanged -= UpdateStat;
	}

	void UpdateStat(float adj)
	{
		var local_scale = this.transform.localScale;
		int count = Mathf.FloorToInt(stat.maxValue / adjust);
		count = Mathf.Clamp(count, 0, maxCount);
		// Example: 50 of 100 with adjust 30 gives 3 segments, so x = 1.5.
		local_scale.x = stat.value / stat.maxValue * count;
		this.transform.localScale = local_scale;
	}
}
