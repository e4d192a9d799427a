using System;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// The inventory holds count of the item.
/// </summary>
public class QuestCollect : QuestOptionNode
{
	protected string item;
	protected int data;
	protected int count;

	public QuestCollect(QuestXml.Collect collect, Quest quest) : base(collect)
	{
		item = collect.item;
		data = collect.data;
		count = collect.count;
	}

	protected override bool Met()
	{
		return QuestManager.instance.collector.Count(item, data) >= count;
	}
}

/// <summary>
/// Like collect, and taking the option takes the items.
/// </summary>
public class QuestRemove : QuestCollect
{
	public QuestRemove(QuestXml.Remove remove, Quest quest) : base(remove, quest)
	{
	}

	public override void Apply(Quest quest)
	{
		var collector = QuestManager.instance.collector;
		if (collector.CanRemove(item, data, count))
			collector.Remove(item, data, count);
	}
}

/// <summary>
/// Kills of the enemy ("Any": every kill) reported through MasterDatabase.OnKilledEvent.
/// </summary>
public class QuestKill : QuestCount
{
	byte mobId;

	public QuestKill(QuestXml.Kill kill, Quest quest) : base(kill, kill.count)
	{
		mobId = MobId(kill.enemy);
	}

	public static byte MobId(string enemy)
	{
		return (enemy == "Any") ? (byte)255 : (byte)Helper.ParseEnum<MOBTypes>(enemy);
	}

	public static string What(byte mobId)
	{
		return "kill " + mobId;
	}

	public static string PrefsKey(string quest, string step, byte mobId)
	{
		return PrefsKey(quest, step, What(mobId));
	}

	protected override string What()
	{
		return What(mobId);
	}

	protected override void Listen(bool on)
	{
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
		if (on)
			MasterDatabase.instance.OnKilledEvent += OnKilled;
	}

	void OnKilled(byte mob, InvBaseItem hitBy)
	{
		if (mobId == 255 || mobId == mob)
			Count(1);
	}
}

/// <summary>
/// Blocks of the item placed: the inventory losing them while the quest is at the step.
/// </summary>
public class QuestPlace : QuestCount
{
	string item;
	int data;
	int last;

	public QuestPlace(QuestXml.Place place, Quest quest) : base(place, place.count)
	{
		item = place.item;
		data = place.data;
	}

	public static string What(string item, int data)
	{
		return "place " + item + " " + data;
	}

	protected override string What()
	{
		return What(item, data);
	}

	protected override void Listen(bool on)
	{
		last = QuestManager.instance.collector.Count(item, data);
		ItemSlot.OnAnyItemChange -= OnItemChange;
		if (on)
			ItemSlot.OnAnyItemChange += OnItemChange;
	}

	void OnItemChange(InvGameItem changed)
	{
		int now = QuestManager.instance.collector.Count(item, data);
		Count(last - now);
		last = now;
	}
}

/// <summary>
/// A block of the type ("Any": any block) broken, as Digger reports it.
/// </summary>
public class QuestBreakBlock : QuestCount
{
	string type;

	public QuestBreakBlock(QuestXml.BreakBlock breakBlock, Quest quest) : base(breakBlock, 1)
	{
		type = breakBlock.type;
	}

	protected override string What()
	{
		return "break " + type;
	}

	protected override void Listen(bool on)
	{
		Digger.OnDestroyBlock -= OnDestroyBlock;
		if (on)
			Digger.OnDestroyBlock += OnDestroyBlock;
	}

	void OnDestroyBlock(Block block, Vector3i pos)
	{
		if (type == "Any" || block.type.name == type)
			Count(1);
	}
}

/// <summary>
/// The given seconds have passed at the step.
/// </summary>
public class QuestDelay : QuestOptionNode
{
	float secs;
	float start;

	public QuestDelay(QuestXml.Delay delay, Quest quest) : base(delay)
	{
		secs = delay.secs;
	}

	public override void Begin(Quest quest, string step, bool resume)
	{
		start = Time.time;
	}

	protected override bool Met()
	{
		return Time.time - start >= secs;
	}
}

/// <summary>
/// The player opened the NPC's dialog. The quest is listed under that NPC too, so its dialog shows
/// the quest while it is in progress.
/// </summary>
public class QuestSpeak : QuestCount
{
	string npc;

	public QuestSpeak(QuestXml.Speak speak, Quest quest) : base(speak, 1)
	{
		npc = speak.npc;
		if (!quest.npcs.Contains(npc))
			quest.npcs.Add(npc);
	}

	protected override string What()
	{
		return "speak " + npc;
	}

	protected override void Listen(bool on)
	{
		NPCButton.OnShowQuests -= OnShowQuests;
		if (on)
			NPCButton.OnShowQuests += OnShowQuests;
	}

	void OnShowQuests(string name)
	{
		if (name == npc)
			Count(1);
	}
}

/// <summary>
/// The item eaten or drunk by the target ("Player", or a pet's hunger type when it is fed).
/// </summary>
public class QuestConsume : QuestCount
{
	string item;
	string target;

	public QuestConsume(QuestXml.Consume consume, Quest quest) : base(consume, consume.count)
	{
		item = consume.item;
		target = consume.target;
	}

	public static string What(string item, string target)
	{
		return "consume " + item + " " + target;
	}

	protected override string What()
	{
		return What(item, target);
	}

	protected override void Listen(bool on)
	{
		EatTool.OnConsume -= OnConsume;
		Loot.OnConsume -= OnConsume;
		if (on)
		{
			EatTool.OnConsume += OnConsume;
			Loot.OnConsume += OnConsume;
		}
	}

	void OnConsume(string eater, InvBaseItem eaten)
	{
		if (eater == target && eaten != null && eaten.name == item)
			Count(1);
	}
}

/// <summary>
/// The camera turned about 30 degrees from where it looked when the step began: Left, Right, Up,
/// Down or Any.
/// </summary>
public class QuestLook : QuestOptionNode
{
	string direction;
	Quaternion start;
	bool looked;

	public QuestLook(QuestXml.Look look, Quest quest) : base(look)
	{
		direction = look.direction;
	}

	public override void Begin(Quest quest, string step, bool resume)
	{
		looked = false;
		start = Camera.main.transform.rotation;
	}

	protected override bool Met()
	{
		var view = Quaternion.Inverse(start) * Camera.main.transform.forward;
		looked = looked || (direction == "Left" && view.x < -0.5f) || (direction == "Right" && view.x > 0.5f)
			|| (direction == "Up" && view.y > 0.5f) || (direction == "Down" && view.y < -0.5f)
			|| (direction == "Any" && view.z < 0.866f);
		return looked;
	}
}

/// <summary>
/// The player walked two blocks from where the step began: Forward, Back, Left, Right (as the
/// player faced then) or Any.
/// </summary>
public class QuestWalk : QuestOptionNode
{
	string direction;
	Vector3 start;
	Quaternion facing;
	bool walked;

	public QuestWalk(QuestXml.Walk walk, Quest quest) : base(walk)
	{
		direction = walk.direction;
	}

	public override void Begin(Quest quest, string step, bool resume)
	{
		walked = false;
		start = Player().transform.position;
		facing = Player().transform.rotation;
	}

	protected override bool Met()
	{
		var moved = Player().transform.position - start;
		moved.y = 0f;
		var local = Quaternion.Inverse(facing) * moved;
		walked = walked || (direction == "Forward" && local.z > 2f) || (direction == "Back" && local.z < -2f)
			|| (direction == "Left" && local.x < -2f) || (direction == "Right" && local.x > 2f)
			|| (direction == "Any" && moved.magnitude > 2f);
		return walked;
	}
}

public class QuestJump : QuestOptionNode
{
	bool jumped;

	public QuestJump(QuestXml.Jump jump, Quest quest) : base(jump)
	{
	}

	public override void Begin(Quest quest, string step, bool resume)
	{
		jumped = false;
	}

	protected override bool Met()
	{
		jumped = jumped || Player().GetComponent<CharacterMotor>().jumping.jumping;
		return jumped;
	}
}

/// <summary>
/// The player rides a mount whose name starts with type ("Any": any mount).
/// </summary>
public class QuestMount : QuestOptionNode
{
	string type;

	public QuestMount(QuestXml.Mount mount, Quest quest) : base(mount)
	{
		type = mount.type;
	}

	protected override bool Met()
	{
		return PlayerMounted.isMounted && (type == "Any" || PlayerMounted.currentMount.name.StartsWith(type));
	}
}

public class QuestUseTeleporter : QuestCount
{
	public QuestUseTeleporter(QuestXml.UseTeleporter use, Quest quest) : base(use, 1)
	{
	}

	protected override string What()
	{
		return "teleport";
	}

	protected override void Listen(bool on)
	{
		TeleportEffect.OnTeleport -= OnTeleport;
		if (on)
			TeleportEffect.OnTeleport += OnTeleport;
	}

	void OnTeleport()
	{
		Count(1);
	}
}

/// <summary>
/// The player clicked the UI object named id after the step began.
/// </summary>
public class QuestClick : QuestOptionNode
{
	string id;
	GameObject before;
	bool clicked;

	public QuestClick(QuestXml.Click click, Quest quest) : base(click)
	{
		id = click.id;
	}

	public override void Begin(Quest quest, string step, bool resume)
	{
		clicked = false;
		before = UICamera.selectedObject;
	}

	protected override bool Met()
	{
		var selected = UICamera.selectedObject;
		clicked = clicked || (selected != null && selected != before && selected.name == id);
		return clicked;
	}
}

/// <summary>
/// The window (object) named id is open.
/// </summary>
public class QuestWindow : QuestOptionNode
{
	string id;

	public QuestWindow(QuestXml.Window window, Quest quest) : base(window)
	{
		id = window.id;
	}

	protected override bool Met()
	{
		return GameObject.Find(id) != null;
	}
}

/// <summary>
/// A pet of the name has reached the level.
/// </summary>
public class QuestPetLevel : QuestOptionNode
{
	string name;
	int level;

	public QuestPetLevel(QuestXml.Pet pet, Quest quest) : base(pet)
	{
		name = pet.name;
		level = pet.level;
	}

	protected override bool Met()
	{
		foreach (var pet in UnityEngine.Object.FindObjectsOfType<PetExperience>())
			if (pet.gameObject.name.StartsWith(name) && pet.curLvl + 1 >= level)
				return true;
		return false;
	}
}

/// <summary>
/// The recipe crafted count times: its results reaching the inventory while the quest is at the
/// step.
/// </summary>
public class QuestCraft : QuestCount
{
	string name;
	string type;
	int crafts;
	InvGameItem result;
	int last;

	public QuestCraft(QuestXml.Craft craft, Quest quest) : base(craft, craft.count)
	{
		name = craft.name;
		type = craft.type;
		crafts = craft.count;
	}

	protected override string What()
	{
		return "craft " + name;
	}

	public override void Begin(Quest quest, string step, bool resume)
	{
		result = AchievementManager.FindRecipeManager(Helper.ParseEnum<RecipeManager.Category>(type)).search(name, false).result;
		need = crafts * result.count;
		base.Begin(quest, step, resume);
	}

	protected override void Listen(bool on)
	{
		last = QuestManager.instance.collector.Count(result.name, result.data);
		ItemSlot.OnAnyItemChange -= OnItemChange;
		if (on)
			ItemSlot.OnAnyItemChange += OnItemChange;
	}

	void OnItemChange(InvGameItem changed)
	{
		int now = QuestManager.instance.collector.Count(result.name, result.data);
		Count(now - last);
		last = now;
	}
}

/// <summary>
/// Another quest reached a step (by default its end), the player reached a level, or the inventory
/// holds count of an item: whichever of them the node names.
/// </summary>
public class QuestComplete : QuestOptionNode
{
	QuestXml.Complete complete;

	QuestComplete(QuestXml.Complete complete) : base(complete)
	{
		this.complete = complete;
	}

	public static QuestOptionNode Create(QuestXml.Complete complete, Quest quest)
	{
		return new QuestComplete(complete);
	}

	protected override bool Met()
	{
		var manager = QuestManager.instance;
		return (string.IsNullOrEmpty(complete.quest) || manager.QuestStepCompleted(complete.quest, complete.step))
			&& (complete.level <= 0 || manager.playerExp.curLvl + 1 >= complete.level)
			&& (string.IsNullOrEmpty(complete.item) || manager.collector.Count(complete.item, complete.data) >= complete.count);
	}
}

/// <summary>
/// A mob whose name starts with name (none given: any mob) is about.
/// </summary>
public class QuestExistMobs : QuestOptionNode
{
	string name;

	public QuestExistMobs(QuestXml.ExistMobs exist) : base(exist)
	{
		name = exist.name;
	}

	protected override bool Met()
	{
		foreach (Transform mob in MasterDatabase.instance.mobManager.transform)
			if (mob.gameObject.activeInHierarchy && (string.IsNullOrEmpty(name) || mob.name.StartsWith(name)))
				return true;
		return false;
	}
}

/// <summary>
/// The player died while the quest was at the step.
/// </summary>
public class QuestDeath : QuestCount
{
	PlayerHealth health;

	public QuestDeath() : base(1)
	{
		// A death counts only for the stay at the step it happened in.
		reset = true;
	}

	protected override string What()
	{
		return "death";
	}

	protected override void Listen(bool on)
	{
		if (health == null)
			health = Player().GetComponent<PlayerHealth>();
		health.OnDeath -= OnDeath;
		if (on)
			health.OnDeath += OnDeath;
	}

	void OnDeath()
	{
		Count(1);
	}
}
