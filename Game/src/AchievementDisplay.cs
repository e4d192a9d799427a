using UnityEngine;
using com.quavarex.i18n;

/// <summary>
/// A row of the achievements panel: title, goals, progress "n/N", rewards and the claim button.
/// The button's UIButtonMessage sends OnRewardClick here.
/// </summary>
public class AchievementDisplay : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel descLabel;
	public UIFilledSprite bar;
	public UILabel countLabel;
	public Transform rewardsParent;
	public UIAutoButtonKey rewardButton;

	Achievement mAchieve;

	public Achievement achieve
	{
		get { return mAchieve; }
		set
		{
			mAchieve = value;
			titleLabel.text = T.Achievements(mAchieve.title);
			descLabel.text = mAchieve.GetDesc();
			mAchieve.SetBar(bar, countLabel);
			foreach (var reward in mAchieve.rewards)
				reward.CreateDrawable(rewardsParent);
		}
	}

	void OnRewardClick()
	{
		mAchieve.Complete();
		mAchieve.SetBar(bar, countLabel);
		rewardButton.gameObject.SetActive(mAchieve.CanBeCompleted());
	}
}
