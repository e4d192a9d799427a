using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using com.quavarex.i18n;

/// <summary>
/// Every quest, read from the quest files (one QuestXml each), by title and by NPC. It keeps their
/// progress in the character prefs, runs the steps of the quests in progress, shows an NPC's quest
/// dialog and opens the journal. Found through the tag "Quests".
/// </summary>
public class QuestManager : MonoBehaviour
{
	public static QuestManager instance;

	public TextAsset[] quests;
	public Inventory settings;
	public Experience playerExp;
	public InventoryCollector collector;
	public Attention attention;
	public UILabel titleLabel;
	public UILabel dialogLabel;
	public GameObject drawables;
	public UITable options;
	public GameObject optionPrefab;

	[NonSerialized]
	public NPCStore store;

	public Dictionary<string, Quest> questsTitle = new Dictionary<string, Quest>();
	public Dictionary<string, List<Quest>> questsNPC = new Dictionary<string, List<Quest>>();

	public event Action<Quest> OnQuestComplete;
	public event Action OnCheckAvailable;

	Quest shownQuest;
	string speaker;
	Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();

	/// <summary>
	/// The quests in progress that the journal lists.
	/// </summary>
	public IEnumerable<Quest> activeQuests
	{
		get
		{
			foreach (var quest in questsTitle.Values)
				if (quest.active && !quest.noJournal)
					yield return quest;
		}
	}

	void Awake()
	{
		instance = this;
		var serializer = new XmlSerializer(typeof(QuestXml));
		var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
		if (quests != null)
			foreach (var asset in quests)
			{
				if (asset == null)
					continue;
				var quest = new Quest((QuestXml)serializer.Deserialize(XmlReader.Create(new StringReader(asset.text), readerSettings)));
				questsTitle[quest.title] = quest;
				foreach (var npc in quest.npcs)
				{
					if (!questsNPC.ContainsKey(npc))
						questsNPC[npc] = new List<Quest>();
					questsNPC[npc].Add(quest);
				}
				quest.Load();
			}
		NPCButton.OnShowQuests += OnSpeak;
	}

	void Start()
	{
		foreach (var quest in questsTitle.Values)
			quest.Resume();
	}

	void OnDestroy()
	{
		NPCButton.OnShowQuests -= OnSpeak;
	}

	void Update()
	{
		foreach (var quest in questsTitle.Values)
			if (quest.active)
				quest.Update(Time.time);
	}

	void OnSpeak(string npc)
	{
		speaker = npc;
	}

	public bool QuestCompleted(string quest)
	{
		Quest q;
		return questsTitle.TryGetValue(quest, out q) && q.timesCompleted > 0;
	}

	public bool QuestStepCompleted(string quest, string step)
	{
		Quest q;
		return questsTitle.TryGetValue(quest, out q) && q.StepCompleted(step);
	}

	public void Save()
	{
		foreach (var quest in questsTitle.Values)
			quest.Save();
	}

	public void Completed(Quest quest)
	{
		if (OnQuestComplete != null)
			OnQuestComplete(quest);
	}

	/// <summary>
	/// After a quest moved: saves it, lets the NPCs check their markers and, while its dialog is
	/// open, shows the step it moved to (or closes the dialog when there is none).
	/// </summary>
	public void Changed(Quest quest, Quest.Step next)
	{
		quest.Save();
		if (OnCheckAvailable != null)
			OnCheckAvailable();
		if (quest == shownQuest && settings.questNPCGameObject.activeInHierarchy)
		{
			if (next != null)
				ShowStep(quest, next);
			else
				settings.GameMode();
		}
	}

	/// <summary>
	/// Opens the quest dialog of an NPC on the quests it can give now: the one quest's step, or a
	/// choice between them.
	/// </summary>
	public void ShowQuests(List<Quest> quests, string title, GameObject npc)
	{
		var offered = new List<Quest>();
		if (quests != null)
			foreach (var quest in quests)
				if (quest.IsAvailable() && (quest.active || speaker == null || quest.npc == speaker))
					offered.Add(quest);
		if (offered.Count == 0)
			return;

		settings.ShowQuestPanelNPC();
		titleLabel.text = title;
		if (offered.Count == 1)
		{
			ShowStep(offered[0], offered[0].shown);
			return;
		}

		Clear();
		shownQuest = null;
		SetDialog(string.Empty);
		foreach (var quest in offered)
		{
			var q = quest;
			AddButton(T.NPC_Speak(q.title), delegate { ShowStep(q, q.shown); });
		}
	}

	void ShowStep(Quest quest, Quest.Step step)
	{
		Clear();
		shownQuest = quest;
		var dialog = quest.Dialog(step, true);
		SetDialog(Text(dialog));
		foreach (var drawable in step.drawables)
			drawable.Draw(drawables);
		foreach (var drawable in step.info)
			drawable.Draw(drawables);
		foreach (var option in quest.Options(step, dialog))
		{
			var o = option;
			if (quest.Shows(o))
				AddButton(T.NPC_Speak(o.xml.text), delegate { Choose(quest, step, o); });
		}
	}

	void Choose(Quest quest, Quest.Step step, Quest.Option option)
	{
		if (!quest.Ready(option))
		{
			Notify.Notification(T.UI("Not done yet."), Color.red, 2f);
			return;
		}
		quest.Take(step, option, option.xml.to);
	}

	public static string Text(QuestXml.Dialog dialog)
	{
		return (dialog != null && dialog.text != null) ? T.NPC_Speak(dialog.text.Trim()) : string.Empty;
	}

	void SetDialog(string text)
	{
		dialogLabel.text = text;
		// Rewinds the label's Typewriter and restarts it on the new text (its typing stops once a text is typed).
		dialogLabel.SendMessage("Typing", SendMessageOptions.DontRequireReceiver);
		dialogLabel.gameObject.SetActive(false);
		dialogLabel.gameObject.SetActive(true);
	}

	void Clear()
	{
		buttons.Clear();
		Helper.DestroyChildren(options.gameObject);
		Helper.DestroyChildren(drawables);
	}

	void AddButton(string text, Action action)
	{
		var button = NGUITools.AddChild(options.gameObject, optionPrefab);
		// The table sorts its children by name.
		button.name = buttons.Count.ToString("00");
		button.GetComponentInChildren<UILabel>().text = text;
		var message = button.GetComponent<UIButtonMessage>();
		if (message == null)
			message = button.AddComponent<UIButtonMessage>();
		message.target = gameObject;
		message.functionName = "OnOption";
		buttons[button] = action;
		options.repositionNow = true;
	}

	void OnOption(GameObject button)
	{
		Action action;
		if (buttons.TryGetValue(button, out action))
			action();
	}

	public void OnQuestButton()
	{
		if (attention != null)
			attention.enabled = false;
		settings.ShowQuestPanel();
	}
}
