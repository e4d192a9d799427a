/*
 * Shows the experience level in a label, one-based, with a leading space when curLvl is under 10,
 * and refreshes it on each level-up.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class LvlValueDisplay : MonoBehaviour {
	public Experience stat;
	private UILabel label;
	public float adjust = 30;
	public int maxCount = 10;

	private void Start()
	{
		label = GetComponent<UILabel>();

		stat.OnLevelUp += UpdateLevel;
		UpdateLevel( stat.curLvl );
	}

	private void UpdateLevel (int curLvl)
	{
		label.text = ( curLvl < 10 ? " " : string.Empty ) + ( curLvl + 1 ).ToString();
	}
}
