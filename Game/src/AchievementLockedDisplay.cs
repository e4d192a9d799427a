using UnityEngine;

/// <summary>
/// A row for an achievement that is hidden or waits for a quest.
/// </summary>
public class AchievementLockedDisplay : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel descLabel;

	public void SetText(string title, string desc)
	{
		titleLabel.text = title;
		descLabel.text = desc;
	}
}
