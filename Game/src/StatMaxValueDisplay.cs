/*
 * Sets this object's x scale to the number of whole adjust units in stat.maxValue, capped at
 * maxCount, and updates it on each stat change.
 */
using UnityEngine;

public class StatMaxValueDisplay : MonoBehaviour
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
		// The argument is ignored; a maxValue of 95 with adjust 30 gives 3.
		int count = Mathf.FloorToInt(stat.maxValue / adjust);
		count = Mathf.Clamp(count, 0, maxCount);
		local_scale.x = count;
		this.transform.localScale = local_scale;
	}
}
