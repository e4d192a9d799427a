using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One quest read from a QuestXml: its steps, the step the player is at (none before it is
/// accepted or after it is completed), the steps passed and how often it was completed. An NPC
/// offers the first step; taking an option of the shown step moves to the step it names, and a step
/// id starting with "#end" completes the quest. Progress is kept in the character prefs under
/// "Quest: title ...".
/// </summary>
public class Quest
{
	/// <summary>
	/// A choice of a step: every node must be met before it is taken, and taking it acts on them.
	/// </summary>
	public class Option
	{
		public QuestXml.Option xml;
		public List<QuestOptionNode> nodes = new List<QuestOptionNode>();
		public float nextCheck;
	}

	public class Step
	{
		public QuestXml.Step xml;
		public List<Option> options;
		public List<QuestDrawable> drawables = new List<QuestDrawable>();
		public List<QuestDrawable> info = new List<QuestDrawable>();
		// The options a dialog appends to the step's own or replaces them with.
		public Dictionary<QuestXml.StepOptions, List<Option>> dialogOptions = new Dictionary<QuestXml.StepOptions, List<Option>>();

		public string id
		{
			get { return xml.id; }
		}

		public IEnumerable<Option> AllOptions()
		{
			foreach (var option in options)
				yield return option;
			foreach (var list in dialogOptions.Values)
				foreach (var option in list)
					yield return option;
		}
	}

	public string title;
	public string npc;
	public bool isDaily;
	public bool noJournal;
	public int timesCompleted;
	// The quest's NPC, then the NPCs its steps send the player to speak with.
	public List<string> npcs = new List<string>();
	public Step current;
	// Set by a disablemove node; movement comes back when the quest leaves its next step.
	public bool movementDisabled;

	List<Step> steps = new List<Step>();
	Dictionary<string, Step> stepsId = new Dictionary<string, Step>();
	List<QuestOptionNode> requires = new List<QuestOptionNode>();
	HashSet<string> passed = new HashSet<string>();
	string lastDay = string.Empty;
	float stepStart;

	public Quest(QuestXml xml)
	{
		title = xml.title;
		npc = xml.npc;
		isDaily = xml.daily != null;
		noJournal = xml.nojournal != null;
		if (!string.IsNullOrEmpty(npc))
			npcs.Add(npc);

		if (xml.completes != null)
			foreach (var complete in xml.completes)
				requires.Add(complete.Create(this));

		if (xml.steps != null)
			foreach (var step in xml.steps)
				step.Create(this);
	}

	public bool active
	{
		get { return current != null; }
	}

	/// <summary>
	/// The step an NPC shows: the current one, or the first while the quest is offered.
	/// </summary>
	public Step shown
	{
		get { return current != null ? current : steps[0]; }
	}

	public void CreateStep(QuestXml.Step xml)
	{
		var step = new Step { xml = xml, options = CreateOptions(xml.options) };
		if (xml.drawables != null)
			foreach (var drawable in xml.drawables)
				step.drawables.Add(drawable.Create(this));
		if (xml.info != null && xml.info.nodes != null)
			foreach (var drawable in xml.info.nodes)
				step.info.Add(drawable.Create(this));
		if (xml.dialogs != null)
			foreach (var dialog in xml.dialogs)
			{
				var options = dialog as QuestXml.DialogOptions;
				if (options != null && options.append != null)
					step.dialogOptions[options.append] = CreateOptions(options.append.options);
				if (options != null && options.replace != null)
					step.dialogOptions[options.replace] = CreateOptions(options.replace.options);
			}

		steps.Add(step);
		if (xml.id != null)
			stepsId[xml.id] = step;
	}

	/// <summary>
	/// A step holding objectives (collect, kill, ...): every option of it needs them all, and its
	/// info shows their progress.
	/// </summary>
	public void CreateStep(QuestXml.FinishStep xml, QuestXml.NodeOption[] objectives, QuestXml.NodeDrawable[] infos)
	{
		if (xml.options != null)
			foreach (var option in xml.options)
				option.nodes = Join(option.nodes, objectives);
		if (xml.info == null)
			xml.info = new QuestXml.Info();
		xml.info.nodes = Join(xml.info.nodes, infos);
		CreateStep(xml);
	}

	static T[] Join<T>(T[] first, T[] second)
	{
		var all = new List<T>();
		if (first != null)
			all.AddRange(first);
		if (second != null)
			all.AddRange(second);
		return all.ToArray();
	}

	List<Option> CreateOptions(QuestXml.Option[] xml)
	{
		var options = new List<Option>();
		if (xml != null)
			foreach (var optionXml in xml)
			{
				var option = new Option { xml = optionXml };
				if (optionXml.nodes != null)
					foreach (var node in optionXml.nodes)
						option.nodes.Add(node.Create(this));
				options.Add(option);
			}
		return options;
	}

	public Step FindStep(string id)
	{
		Step step;
		return (id != null && stepsId.TryGetValue(id, out step)) ? step : null;
	}

	/// <summary>
	/// In progress, or not yet done (a daily one: not done today) with every "complete" it
	/// requires met.
	/// </summary>
	public bool IsAvailable()
	{
		if (current != null)
			return true;
		if (steps.Count == 0 || (timesCompleted > 0 && !(isDaily && lastDay != Today())))
			return false;
		foreach (var node in requires)
			if (!node.Done())
				return false;
		return true;
	}

	public bool StepCompleted(string step)
	{
		return passed.Contains(step);
	}

	public bool Ready(Option option)
	{
		foreach (var node in option.nodes)
			if (!node.Done())
				return false;
		return true;
	}

	/// <summary>
	/// Shown as a button from its start second on, until its end second when it has one.
	/// </summary>
	public bool Shows(Option option)
	{
		float time = current != null ? Time.time - stepStart : 0f;
		return !string.IsNullOrEmpty(option.xml.text) && time >= option.xml.start && (option.xml.end <= 0f || time < option.xml.end);
	}

	/// <summary>
	/// The dialog an NPC says at the step (finish once an option that moves on can be taken, else
	/// intro, else desc), or the journal's (desc, else intro).
	/// </summary>
	public QuestXml.Dialog Dialog(Step step, bool npcDialog)
	{
		QuestXml.Dialog intro = null, desc = null, finish = null;
		if (step.xml.dialogs != null)
			foreach (var dialog in step.xml.dialogs)
			{
				if (dialog is QuestXml.Intro)
					intro = dialog;
				else if (dialog is QuestXml.Desc)
					desc = dialog;
				else if (dialog is QuestXml.Finish)
					finish = dialog;
			}

		if (!npcDialog)
			return desc ?? intro;
		if (finish != null && step == current)
			foreach (var option in step.options)
				if (option.xml.to != null && Ready(option))
					return finish;
		return intro ?? desc;
	}

	/// <summary>
	/// The step's options as the dialog changes them.
	/// </summary>
	public List<Option> Options(Step step, QuestXml.Dialog dialog)
	{
		var options = dialog as QuestXml.DialogOptions;
		if (options != null && options.replace != null)
			return step.dialogOptions[options.replace];
		var list = new List<Option>(step.options);
		if (options != null && options.append != null)
			list.AddRange(step.dialogOptions[options.append]);
		return list;
	}

	/// <summary>
	/// Moves to the step to (when given) if the option belongs to the step the quest is at or,
	/// while offered, to the first step; then acts on the option's nodes, so they find the quest
	/// where it went (in the journal, at the step a disablemove holds).
	/// </summary>
	public void Take(Step step, Option option, string to)
	{
		bool moves = to != null && (step == current || (current == null && step == steps[0]));
		Step next = null;
		if (moves)
		{
			passed.Add(step.id);
			if (current != null)
				Leave();
			next = GoTo(to);
		}
		foreach (var node in option.nodes)
			node.Apply(this);
		if (moves)
			QuestManager.instance.Changed(this, next);
	}

	/// <summary>
	/// Enters the first step, as a "start" node of another quest does.
	/// </summary>
	public void Begin()
	{
		if (current == null && steps.Count > 0)
		{
			Enter(steps[0], false);
			QuestManager.instance.Changed(this, current);
		}
	}

	Step GoTo(string id)
	{
		Step next = FindStep(id);
		if (id.StartsWith("#end"))
		{
			passed.Add(id);
			passed.Add("#end");
			timesCompleted++;
			lastDay = Today();
			FreeMovement();
			QuestManager.instance.Completed(this);
		}
		else if (next != null)
			Enter(next, false);
		else
			Debug.LogWarning("QUEST: " + title + " has no step " + id);
		return next;
	}

	void Enter(Step step, bool resume)
	{
		current = step;
		stepStart = Time.time;
		foreach (var option in step.AllOptions())
		{
			option.nextCheck = 0f;
			foreach (var node in option.nodes)
				node.Begin(this, step.id, resume);
		}
	}

	void Leave()
	{
		foreach (var option in current.AllOptions())
			foreach (var node in option.nodes)
				node.End();
		current = null;
		FreeMovement();
	}

	void FreeMovement()
	{
		if (movementDisabled)
		{
			movementDisabled = false;
			Inventory.Instance.motor.enabled = true;
		}
	}

	/// <summary>
	/// Checks the options of the current step that move on by themselves: auto once met, fail once
	/// the end second passes (or, without an end or auto, once met).
	/// </summary>
	public void Update(float now)
	{
		var step = current;
		float time = now - stepStart;
		foreach (var option in step.options)
		{
			var xml = option.xml;
			if ((xml.auto == null && xml.fail == null) || time < xml.start || now < option.nextCheck)
				continue;
			option.nextCheck = now + xml.check;

			if (xml.fail != null && xml.end > 0f && time >= xml.end)
			{
				passed.Add(step.id);
				Leave();
				QuestManager.instance.Changed(this, GoTo(xml.fail));
				return;
			}
			if (Ready(option) && (xml.auto != null || xml.end <= 0f))
			{
				Take(step, option, xml.auto ?? xml.fail);
				return;
			}
		}
	}

	static string Today()
	{
		return DateTime.Now.ToString("yyyy-MM-dd");
	}

	string Key(string what)
	{
		return "Quest: " + title + " " + what;
	}

	public void Save()
	{
		var prefs = CharPrefs.Current();
		prefs.SetString(Key("step"), current != null ? current.id : string.Empty);
		prefs.SetInt(Key("completed"), timesCompleted);
		prefs.SetString(Key("day"), lastDay);
		prefs.SetString(Key("passed"), string.Join("\n", passed));
	}

	/// <summary>
	/// Reads the saved progress; Resume then lets the current step's nodes listen again.
	/// </summary>
	public void Load()
	{
		var prefs = CharPrefs.Current();
		current = FindStep(prefs.GetString(Key("step"), string.Empty));
		timesCompleted = prefs.GetInt(Key("completed"), 0);
		lastDay = prefs.GetString(Key("day"), string.Empty);
		passed.Clear();
		foreach (var id in prefs.GetString(Key("passed"), string.Empty).Split('\n'))
			if (id.Length > 0)
				passed.Add(id);
	}

	public void Resume()
	{
		if (current != null)
			Enter(current, true);
	}
}
