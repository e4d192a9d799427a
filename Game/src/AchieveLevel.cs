/*
 * Unlocks when the player reaches a target level. The level is read from the achievement manager's
 * player experience, where curLvl + 1 is the level compared against the target. Start subscribes
 * to level-up only while below the target. Each level-up checks again, and at the target it
 * unsubscribes and activates. Verify reads the live level, so nothing is stored.
 */
using UnityEngine;

public sealed class AchieveLevel : AchieveOption
{
	int level;

	public AchieveLevel(AchieveXml.Player playerXml, Achievement achieve)
		: base (achieve)
	{
		level = playerXml.level;
	}

	public override string GetDesc()
	{
		//Reach Level {0}.
		return com.quavarex.i18n.T.Achievements(	"Reach Level {0}.", level.ToString());
	}

	public override void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed)
	{
		// 現在のレベルと違うとき、finished stampを表示してしまうのを修正
		AchievementManager pref = AchievementManager.instance;
		// Clamped to the target. For a target of 10 at curLvl 4, this shows 5/10.
		int levelTouse = Mathf.Min(level, pref.playerExp.curLvl + 1);
		if (rewardClaimed)
		{
			levelTouse = level;
		}

		bar.fillAmount = (float)(levelTouse) / (float)level;
		count.text = levelTouse+"/"+level;
	}

	public override void Start()
	{
		AchievementManager pref = AchievementManager.instance;

		pref.playerExp.OnLevelUp -= OnLevelUp;
		if (pref.playerExp.curLvl + 1 < level)
		{
			pref.playerExp.OnLevelUp += OnLevelUp;
		}
	}


	void OnLevelUp(int lvl)
	{
		AchievementManager pref = AchievementManager.instance;

		if (pref.playerExp.curLvl + 1 >= level)
		{
			pref.playerExp.OnLevelUp -= OnLevelUp;
			Activate();
		}
	}

	public override bool Verify()
	{
		return ( AchievementManager.instance.playerExp.curLvl + 1 >= level);
	}
}
