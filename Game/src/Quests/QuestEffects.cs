using UnityEngine;
using Blocksters.Terrain.chunk;
using com.quavarex.i18n;

/// <summary>
/// Gives what the reward names: the item (dropped at the player's feet when the inventory is
/// full), experience, and the recipe, which unlocks it for the character.
/// </summary>
public class QuestReward : QuestOptionNode
{
	QuestXml.Reward reward;

	QuestReward(QuestXml.Reward reward) : base(reward)
	{
		this.reward = reward;
	}

	public static QuestOptionNode Create(QuestXml.Reward reward, Quest quest)
	{
		return new QuestReward(reward);
	}

	public override void Apply(Quest quest)
	{
		var manager = QuestManager.instance;
		if (!string.IsNullOrEmpty(reward.item) && !manager.collector.Collect(reward.item, (byte)reward.data, reward.count))
			manager.collector.DropLoot(Player().transform.position, reward.item, (byte)reward.data, reward.count, true);
		if (reward.exp > 0)
			manager.playerExp.AddjustCurrentExperience(reward.exp);
		if (!string.IsNullOrEmpty(reward.recipe))
			AchievementManager.FindRecipeManager(Helper.ParseEnum<RecipeManager.Category>(reward.type)).search(reward.recipe, false).Unlock();
	}
}

/// <summary>
/// Starts another quest at its first step.
/// </summary>
public class QuestStart : QuestOptionNode
{
	string quest;

	public QuestStart(QuestXml.Start start) : base(start)
	{
		quest = start.quest;
	}

	public override void Apply(Quest from)
	{
		QuestManager.instance.questsTitle[quest].Begin();
	}
}

/// <summary>
/// Opens the journal.
/// </summary>
public class QuestJournal : QuestOptionNode
{
	public QuestJournal(Quest quest)
	{
	}

	public override void Apply(Quest quest)
	{
		QuestManager.instance.OnQuestButton();
	}
}

/// <summary>
/// Closes the quest dialog and goes back to the game.
/// </summary>
public class QuestClose : QuestOptionNode
{
	public override void Apply(Quest quest)
	{
		QuestManager.instance.settings.GameMode();
	}
}

/// <summary>
/// Makes the quest button flash until the journal is opened.
/// </summary>
public class QuestAttention : QuestOptionNode
{
	public override void Apply(Quest quest)
	{
		QuestManager.instance.attention.enabled = true;
	}
}

public class QuestNotify : QuestOptionNode
{
	string text;

	public QuestNotify(QuestXml.Notify notify) : base(notify)
	{
		text = notify.text.Trim();
	}

	public override void Apply(Quest quest)
	{
		Notify.Notification(T.NPC_Speak(text), Color.white, 2f);
	}
}

/// <summary>
/// Sends the message call to the object named obj.
/// </summary>
public class QuestFunction : QuestOptionNode
{
	string obj;
	string call;

	public QuestFunction(QuestXml.Function function) : base(function)
	{
		obj = function.obj;
		call = function.call;
	}

	public override void Apply(Quest quest)
	{
		var go = GameObject.Find(obj);
		if (go != null)
			go.SendMessage(call, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>
/// Sends the player back to the spawn point.
/// </summary>
public class QuestTeleport : QuestOptionNode
{
	public override void Apply(Quest quest)
	{
		Player().SendMessage("Respawn", SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>
/// Opens the store of the NPC whose dialog is open, its asks scaled by a cost between min and max.
/// </summary>
public class QuestStore : QuestOptionNode
{
	float min;
	float max;

	public QuestStore(QuestXml.Store store) : base(store)
	{
		min = store.min;
		max = store.max;
	}

	public override void Apply(Quest quest)
	{
		var manager = QuestManager.instance;
		if (manager.store != null && manager.store.GetItems() != null)
			manager.store.SetItems(manager.store.GetItems(), Random.Range(min, max));
		manager.settings.ShowStoreNPC();
	}
}

public class QuestClearMobs : QuestOptionNode
{
	public override void Apply(Quest quest)
	{
		MasterDatabase.instance.mobManager.ClearMobs();
	}
}

/// <summary>
/// Turns the spawning of mobs on or off.
/// </summary>
public class QuestSpawnMobs : QuestOptionNode
{
	bool value;

	public QuestSpawnMobs(QuestXml.SpawnMobs spawn) : base(spawn)
	{
		value = spawn.value;
	}

	public override void Apply(Quest quest)
	{
		MasterDatabase.instance.mobManager.spawnMobs = value;
	}
}

/// <summary>
/// Spawns the mob distance blocks in front of the player.
/// </summary>
public class QuestSpawn : QuestOptionNode
{
	string mob;
	float distance;

	public QuestSpawn(QuestXml.Spawn spawn) : base(spawn)
	{
		mob = spawn.mob;
		distance = spawn.distance;
	}

	public override void Apply(Quest quest)
	{
		var player = Player().transform;
		MasterDatabase.instance.mobManager.ForceSpawn(player.position + player.forward * distance, Helper.ParseEnum<MOBTypes>(mob));
	}
}

/// <summary>
/// Stops the player moving until the quest leaves the step it goes to.
/// </summary>
public class QuestDisableMovement : QuestOptionNode
{
	public override void Apply(Quest quest)
	{
		Inventory.Instance.motor.enabled = false;
		quest.movementDisabled = true;
	}
}
