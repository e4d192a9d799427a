/// <summary>
/// Counts completed daily quests toward a target. Start adds up timesCompleted across every daily
/// quest in the quest manager and clamps the total once it is met; otherwise it subscribes to quest
/// completion. Each later daily completion adds one, and at the target it unsubscribes and
/// activates. Nothing is saved, so the total is rebuilt from quest data on each Start.
/// </summary>
public class AchieveDaily : AchieveOption
{
	int count;
	int complete;

	public AchieveDaily(AchieveXml.Daily xml, Achievement achieve)
		: base (achieve)
	{
		count = xml.count;
	}

	public override string GetDesc()
	{
		//Complete {0} daily quests.
		return com.quavarex.i18n.T.Achievements(	"Complete {0} daily quests.", count.ToString());
	}

	public override void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed)
	{
		if (rewardClaimed)
		{
			complete = this.count;
		}

		bar.fillAmount = (float)complete / this.count;
		count.text = complete+"/"+this.count;
	}

	public override void Start()
	{
		QuestManager quest = QuestManager.instance;
		complete = 0;
		foreach (Quest q in quest.questsTitle.Values)
		{
			if (q.isDaily)
			{
				complete += q.timesCompleted;
			}
		}

		quest.OnQuestComplete -= OnQuestComplete;
		if (complete < count)
		{
			quest.OnQuestComplete += OnQuestComplete;
		}
		else
		{
			complete = count;
		}
	}

	void OnQuestComplete(Quest quest)
	{
		if (complete < count && quest.isDaily)
		{
			if (++complete == count)
			{
				QuestManager.instance.OnQuestComplete -= OnQuestComplete;
				Activate();
			}
		}
	}

	public override bool Verify()
	{
		return (complete >= count);
	}
}
