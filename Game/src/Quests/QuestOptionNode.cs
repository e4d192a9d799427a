using UnityEngine;

/// <summary>
/// What a quest option needs (Done) and does when taken (Apply). Begin and End bracket the time
/// the quest is at the option's step. An inverse child turns the need around; an ignore child
/// makes it needless; a reset child starts a counted need from zero each time the step is entered.
/// </summary>
public abstract class QuestOptionNode
{
	protected bool inverse;
	protected bool ignore;
	protected bool reset;

	protected QuestOptionNode()
	{
	}

	protected QuestOptionNode(QuestXml.NodeOption xml)
	{
		inverse = xml.inverse != null;
		var action = xml as QuestXml.Action;
		if (action != null)
		{
			ignore = action.ignore != null;
			reset = action.reset != null;
		}
	}

	/// <summary>
	/// resume is true when the step was reached before and the saved game is carried on.
	/// </summary>
	public virtual void Begin(Quest quest, string step, bool resume)
	{
	}

	public virtual void End()
	{
	}

	public bool Done()
	{
		return ignore || Met() != inverse;
	}

	protected virtual bool Met()
	{
		return true;
	}

	public virtual void Apply(Quest quest)
	{
	}

	public static string PrefsKey(string quest, string step, string what)
	{
		return "Quest: " + quest + " " + step + " " + what;
	}

	protected static GameObject Player()
	{
		return GameObject.FindWithTag("Player");
	}
}

/// <summary>
/// A need met once something has happened count times while the quest is at the step. The count
/// is saved per character under PrefsKey(quest, step, What()), written only when it changes.
/// </summary>
public abstract class QuestCount : QuestOptionNode
{
	protected int need;
	protected int have;
	string key;

	protected QuestCount(QuestXml.Action xml, int need) : base(xml)
	{
		this.need = need;
	}

	protected QuestCount(int need)
	{
		this.need = need;
	}

	protected abstract string What();

	/// <summary>
	/// Hooks (on) or unhooks the game event counted; unhooks first so it never hooks twice.
	/// </summary>
	protected abstract void Listen(bool on);

	public override void Begin(Quest quest, string step, bool resume)
	{
		key = PrefsKey(quest.title, step, What());
		if (reset && !resume)
			CharPrefs.Current().DeleteKey(key);
		have = CharPrefs.Current().GetInt(key, 0);
		Listen(have < need);
	}

	public override void End()
	{
		Listen(false);
	}

	protected void Count(int times)
	{
		if (have >= need || times <= 0)
			return;
		have += times;
		CharPrefs.Current().SetInt(key, have);
		if (have >= need)
			Listen(false);
	}

	protected override bool Met()
	{
		return have >= need;
	}
}
