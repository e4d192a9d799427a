using System.Collections.Generic;

/// <summary>
/// One achievement: its goals (options), what it tells the player when they are all reached
/// (actions) and what claiming it gives (rewards). The claim is kept per character.
/// </summary>
public class Achievement
{
	public enum Category : byte
	{
		General,
		Combat,
		Exploration,
		Collection
	}

	public string title;
	public bool hidden;
	public bool rewardClaimed;
	public string completeQuest;
	public string npc;

	public List<AchieveOption> options = new List<AchieveOption>();
	public List<AchieveAction> actions = new List<AchieveAction>();
	public List<AchieveReward> rewards = new List<AchieveReward>();

	public Achievement(AchieveXml.Achieve xml)
	{
		title = xml.title;
		hidden = xml.hidden;
		completeQuest = xml.completeQuest;
		npc = xml.npc;

		if (xml.options != null)
			foreach (var optionXml in xml.options)
			{
				var option = optionXml.Create(this);
				if (option != null)
					options.Add(option);
			}

		if (xml.notifies != null)
			foreach (var notifyXml in xml.notifies)
				actions.Add(new AchieveNotify(notifyXml));

		if (xml.rewards != null)
			foreach (var rewardXml in xml.rewards)
			{
				var reward = AchieveReward.Create(rewardXml);
				if (reward != null)
					rewards.Add(reward);
			}
	}

	string PrefsKey()
	{
		return "Achieve: "+title+" claimed";
	}

	public void Start()
	{
		rewardClaimed = CharPrefs.Current().GetInt(PrefsKey(), 0) != 0;

		foreach (var option in options)
			option.Start();
	}

	/// <summary>
	/// Every goal is reached, or the reward was claimed before.
	/// </summary>
	public bool Verify()
	{
		if (rewardClaimed)
			return true;

		foreach (var option in options)
			if (!option.Verify())
				return false;

		return true;
	}

	public bool CanBeCompleted()
	{
		return !rewardClaimed && Verify();
	}

	public string GetDesc()
	{
		var descs = new List<string>();
		foreach (var option in options)
			descs.Add(option.GetDesc());
		return string.Join(" ", descs);
	}

	/// <summary>
	/// Shows the progress "n/N" of the goals.
	/// </summary>
	public void SetBar(UIFilledSprite bar, UILabel count)
	{
		foreach (var option in options)
			option.SetBar(bar, count, rewardClaimed);
	}

	/// <summary>
	/// Run when a goal is reached, and once after Start: when every goal is reached and the reward
	/// is unclaimed, tells the player, counts it on the panel button and unlocks it through the
	/// handler.
	/// </summary>
	public void Activate()
	{
		if (!CanBeCompleted())
			return;

		foreach (var action in actions)
			action.Activate();

		var manager = AchievementManager.instance;
		manager.complete++;
		manager.SetCount();
		manager.attention.enabled = true;

		if (manager.handler != null && manager.handler.UnlockAchievement(this))
			manager.handler.Save();
	}

	/// <summary>
	/// Claims the reward of a completed achievement.
	/// </summary>
	public void Complete()
	{
		if (!CanBeCompleted())
			return;

		rewardClaimed = true;
		CharPrefs.Current().SetInt(PrefsKey(), 1);

		foreach (var reward in rewards)
			reward.Activate();

		var manager = AchievementManager.instance;
		manager.complete--;
		manager.SetCount();
	}

	public void OnDestroy()
	{
		foreach (var option in options)
			option.OnDestroy();
		foreach (var action in actions)
			action.OnDestroy();
		foreach (var reward in rewards)
			reward.OnDestroy();
	}
}
