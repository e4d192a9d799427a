/*
 * Builds the visuals a quest shows in its NPC dialog and journal as Unity objects. Each drawable
 * is made from its XML node, and Draw makes a child of the given parent with the XML transform
 * applied, then hands it to the subclass's Fill to add sprites and labels. Rows nest other
 * drawables, and the reward display stacks its lines in a table. The Info drawables read step
 * counters from the character prefs under a key built from the quest title, its current step id
 * and the same What text the matching counting condition uses, so the progress they show follows
 * the live count.
 */
using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain.chunk;
using com.quavarex.i18n;

/// <summary>
/// The table of texts a quest label is translated with.
/// </summary>
public enum SheetTitle
{
	UI
}

/// <summary>
/// Something a quest shows in its dialog or journal entry. Draw adds it as a child of the given
/// object, placed, turned and scaled as its XML transform says.
/// </summary>
public abstract class QuestDrawable
{
	protected QuestXml.Transform place;

	protected QuestDrawable(QuestXml.Transform place)
	{
		this.place = place;
	}

	public GameObject Draw(GameObject parent)
	{
		// The child is named after the concrete drawable type and takes the parent's layer, so the
		// camera that renders the parent renders it too.
		var go = new GameObject(GetType().Name);
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		// Position, rotation and scale are reset first, so any part the XML transform leaves out
		// falls back to identity.
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		if (place != null)
		{
			if (place.position != null)
				go.transform.localPosition = new Vector3(place.position.x, place.position.y, place.position.z);
			if (place.rotation != null)
				go.transform.localRotation = Quaternion.Euler(0f, 0f, place.rotation.angle);
			if (place.scale != null)
				go.transform.localScale = new Vector3(place.scale.x, place.scale.y, 1f);
		}
		Fill(go);
		return go;
	}

	protected abstract void Fill(GameObject go);

	protected static UILabel AddLabel(GameObject parent, string text, string pivot)
	{
		var go = new GameObject("Label");
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		var label = go.AddComponent<UILabel>();
		// Without a manager or dialog label, the label keeps its default font.
		if (QuestManager.instance != null && QuestManager.instance.dialogLabel != null)
			label.font = QuestManager.instance.dialogLabel.font;
		// The pivot text must name a UIWidget.Pivot member, such as "Left".
		label.pivot = Helper.ParseEnum<UIWidget.Pivot>(pivot);
		label.text = text;
		return label;
	}

	protected static UISprite AddSprite(GameObject parent, UIAtlas atlas, string sprite)
	{
		var go = new GameObject("Sprite");
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		var widget = go.AddComponent<UISprite>();
		widget.atlas = atlas;
		widget.spriteName = sprite;
		return widget;
	}

	protected static void AddItem(GameObject parent, string name, int data, int count, Color color)
	{
		// Data is narrowed to a byte here, so it must lie within 0 to 255.
		var item = InvDatabase.CreateItem(name, (byte)data, count);
		AddSprite(parent, item.iconAtlas, item.iconName).color = color;
		// A count of 3 gives "3 " before the item name, while a count of 0 or 1 shows the name
		// alone.
		AddLabel(parent, (count > 1 ? count + " " : string.Empty) + item.itemName, "Left");
	}

	protected static Recipe FindRecipe(string name, string type)
	{
		// The type text must name a RecipeManager.Category.
		return AchievementManager.FindRecipeManager(Helper.ParseEnum<RecipeManager.Category>(type)).search(name, false);
	}

	/// <summary>
	/// A counter a step's node keeps, 0 while the quest is not at a step.
	/// </summary>
	protected static int Counted(Quest quest, string what)
	{
		// A missing quest, or one with no current step, shows 0 progress instead of reading the
		// prefs.
		if (quest == null || quest.current == null)
			return 0;
		return CharPrefs.Current().GetInt(QuestOptionNode.PrefsKey(quest.title, quest.current.id, what), 0);
	}

	protected static void AddProgress(GameObject go, int done, int count, string what)
	{
		// The done value is capped at the count, so 7 kills of 5 needed shows "5/5".
		AddLabel(go, Mathf.Min(done, count) + "/" + count + " " + what, "Left");
	}
}

public class QuestImage : QuestDrawable
{
	QuestXml.Image image;

	public QuestImage(QuestXml.Image image) : base(image)
	{
		this.image = image;
	}

	protected override void Fill(GameObject go)
	{
		// The atlas is loaded as a prefab from Resources, and when none is found the sprite gets a
		// null atlas.
		var atlas = Resources.Load(image.atlas) as GameObject;
		var sprite = AddSprite(go, atlas != null ? atlas.GetComponent<UIAtlas>() : null, image.sprite);
		sprite.color = image.color.ToColor();
		sprite.pivot = Helper.ParseEnum<UIWidget.Pivot>(image.pivot);
	}
}

public class QuestLabel : QuestDrawable
{
	QuestXml.Label label;

	public QuestLabel(QuestXml.Label label, SheetTitle sheet) : base(label)
	{
		this.label = label;
	}

	protected override void Fill(GameObject go)
	{
		// Null text is treated as empty, and any other text is trimmed before it is looked up in
		// the UI table.
		AddLabel(go, T.UI(label.text != null ? label.text.Trim() : string.Empty), label.pivot);
	}
}

public class QuestInfoLabel : QuestLabel
{
	public QuestInfoLabel(QuestXml.LabelInfo label, SheetTitle sheet) : base(label, sheet)
	{
	}
}

public class QuestItem : QuestDrawable
{
	QuestXml.Item item;

	public QuestItem(QuestXml.Item item) : base(item)
	{
		this.item = item;
	}

	protected override void Fill(GameObject go)
	{
		AddItem(go, item.name, item.data, item.count, item.color.ToColor());
	}
}

public class QuestRecipe : QuestDrawable
{
	QuestXml.Recipe recipe;

	public QuestRecipe(QuestXml.Recipe recipe) : base(recipe)
	{
		this.recipe = recipe;
	}

	protected override void Fill(GameObject go)
	{
		var found = FindRecipe(recipe.name, recipe.type);
		AddSprite(go, found.result.iconAtlas, found.result.iconName);
		AddLabel(go, T.UI("Recipe") + ": " + found.result.itemName, "Left");
	}
}

/// <summary>
/// Fades the screen to its colour over start seconds, holds it delay seconds and fades back over
/// reverse seconds.
/// </summary>
public class QuestFade : QuestDrawable
{
	QuestXml.Fade fade;

	/// <summary>
	/// With no transform, Draw leaves the child at identity, and Fill only starts a screen-wide
	/// fade, so the child stays empty.
	/// </summary>
	public QuestFade(QuestXml.Fade fade) : base(null)
	{
		this.fade = fade;
	}

	protected override void Fill(GameObject go)
	{
		Fade.DoFade(fade.color.ToColor(), fade.start, fade.delay, fade.reverse);
	}
}

public class QuestDrawableRow : QuestDrawable
{
	List<QuestDrawable> drawables = new List<QuestDrawable>();

	public QuestDrawableRow(QuestXml.Row row, SheetTitle sheet) : base(row)
	{
		if (row.drawables != null)
			foreach (var drawable in row.drawables)
				drawables.Add(drawable.Create(null, sheet));
	}

	protected override void Fill(GameObject go)
	{
		foreach (var drawable in drawables)
			drawable.Draw(go);
	}
}

/// <summary>
/// The rewards a step gives, one line each: experience, an item or a recipe.
/// </summary>
public class QuestRewardDisplay : QuestDrawable
{
	List<QuestXml.Reward> rewards;

	/// <summary>
	/// The reward list is found once, when the node is built, and reused on each Fill.
	/// </summary>
	public QuestRewardDisplay(QuestXml.RewardDisplay display) : base(null)
	{
		rewards = display.FindRewards();
	}

	protected override void Fill(GameObject go)
	{
		// The line counter runs across all rewards, so one reward with both experience and an item
		// fills lines "00" and "01".
		int line = 0;
		foreach (var reward in rewards)
		{
			if (reward.exp > 0)
				AddLabel(Line(go, line++), "+" + reward.exp + " " + T.UI("Exp"), "Left");
			if (!string.IsNullOrEmpty(reward.item))
				AddItem(Line(go, line++), reward.item, reward.data, reward.count, Color.white);
			if (!string.IsNullOrEmpty(reward.recipe))
				AddLabel(Line(go, line++), T.UI("Recipe") + ": " + FindRecipe(reward.recipe, reward.type).result.itemName, "Left");
		}
		// UITable lays out the lines in name order, and the two-digit names keep "10" after "09".
		go.AddComponent<UITable>().repositionNow = true;
	}

	static GameObject Line(GameObject parent, int line)
	{
		// Unlike Draw, Line leaves position at its default because the table places the lines.
		var go = new GameObject(line.ToString("00"));
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		go.transform.localScale = Vector3.one;
		return go;
	}
}

/// <summary>
/// How many of the items the inventory holds.
/// </summary>
public class QuestInfoCollect : QuestDrawable
{
	QuestXml.CollectInfo collect;

	public QuestInfoCollect(QuestXml.CollectInfo collect) : base(null)
	{
		this.collect = collect;
	}

	protected override void Fill(GameObject go)
	{
		// This reads the inventory now, not a stored counter, so it shows current holdings
		// whatever step the quest is at.
		var have = QuestManager.instance.collector.Count(collect.item, collect.data);
		AddProgress(go, have, collect.count, T.ItemNames(collect.item));
	}
}

public class QuestInfoRemove : QuestInfoCollect
{
	public QuestInfoRemove(QuestXml.RemoveInfo remove) : base(remove)
	{
	}
}

public class QuestInfoKill : QuestDrawable
{
	QuestXml.KillInfo kill;
	Quest quest;

	public QuestInfoKill(QuestXml.KillInfo kill, Quest quest) : base(null)
	{
		this.kill = kill;
		this.quest = quest;
	}

	protected override void Fill(GameObject go)
	{
		var mob = QuestKill.MobId(kill.enemy);
		// MobId maps "Any" to 255, which is shown as the generic "Enemy" name. Any other value is
		// cast back to its MOBTypes name.
		var name = mob == 255 ? "Enemy" : ((MOBTypes)mob).ToString();
		// The counter key uses QuestKill.What for the same mob id, so it matches what the kill
		// condition counts.
		AddProgress(go, Counted(quest, QuestKill.What(mob)), kill.count, T.Mobs(name));
	}
}

public class QuestInfoPlace : QuestDrawable
{
	QuestXml.PlaceInfo placeInfo;
	Quest quest;

	public QuestInfoPlace(QuestXml.PlaceInfo placeInfo, Quest quest) : base(null)
	{
		this.placeInfo = placeInfo;
		this.quest = quest;
	}

	protected override void Fill(GameObject go)
	{
		AddProgress(go, Counted(quest, QuestPlace.What(placeInfo.item, placeInfo.data)), placeInfo.count, T.ItemNames(placeInfo.item));
	}
}

public class QuestInfoConsume : QuestDrawable
{
	QuestXml.ConsumeInfo consume;
	Quest quest;

	public QuestInfoConsume(QuestXml.ConsumeInfo consume, Quest quest) : base(null)
	{
		this.consume = consume;
		this.quest = quest;
	}

	protected override void Fill(GameObject go)
	{
		AddProgress(go, Counted(quest, QuestConsume.What(consume.item, consume.target)), consume.count, T.ItemNames(consume.item));
	}
}
