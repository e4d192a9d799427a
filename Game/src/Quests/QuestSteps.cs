using System.Linq;

/// <summary>
/// Builders of the steps that hold a list of objectives: each option of the step needs them all,
/// and the step's info shows them.
/// </summary>
public static class QuestStepCraft
{
	public static void Create(QuestXml.CraftStep step, Quest quest)
	{
		var crafts = step.crafts ?? new QuestXml.Craft[0];
		quest.CreateStep(step, crafts, crafts.Select(c => (QuestXml.NodeDrawable)new QuestXml.Recipe(c.name, c.type)).ToArray());
	}
}

public static class QuestStepCollect
{
	public static void Create(QuestXml.CollectStep step, Quest quest)
	{
		var collects = step.collects ?? new QuestXml.Collect[0];
		quest.CreateStep(step, collects, QuestXml.CollectInfo.Convert(collects));
	}
}

public static class QuestStepRemove
{
	public static void Create(QuestXml.RemoveStep step, Quest quest)
	{
		var removes = step.removes ?? new QuestXml.Remove[0];
		quest.CreateStep(step, removes, QuestXml.RemoveInfo.Convert(removes));
	}
}

public static class QuestStepKill
{
	public static void Create(QuestXml.KillStep step, Quest quest)
	{
		var kills = step.kills ?? new QuestXml.Kill[0];
		quest.CreateStep(step, kills, QuestXml.KillInfo.Convert(kills));
	}
}

public static class QuestStepConsume
{
	public static void Create(QuestXml.ConsumeStep step, Quest quest)
	{
		var consumes = step.consumes ?? new QuestXml.Consume[0];
		quest.CreateStep(step, consumes, QuestXml.ConsumeInfo.Convert(consumes));
	}
}
