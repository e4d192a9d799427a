/*
 * Builds achievement rewards of three kinds (exp, recipe, item) from reward XML through one
 * factory, and lets each apply itself and draw itself. Apply and draw both read prefabs, the
 * experience, the collector and the recipe managers from AchievementManager.instance or its static
 * recipe map. So rewards can only be built and used after AchievementManager.Start has filled
 * these. Each drawable is a prefab copy placed under a given parent with unit local scale and with
 * its own UIPanel removed.
 */
using UnityEngine;
using com.quavarex.i18n;

public abstract class AchieveReward : AchieveAction
{
	public abstract void CreateDrawable(Transform parent);

	protected AchieveReward() {}

	/// <summary>
	/// Checks run in a fixed order, so recipe beats item and item beats exp: XML with both recipe
	/// and item gives a recipe reward, and one with only exp 0 gives a warning and null.
	/// </summary>
	public static AchieveReward Create(AchieveXml.Reward rewardXml)
	{
		if (!string.IsNullOrEmpty(rewardXml.recipe))
			return new AchieveRewardRecipe(rewardXml);

		if (!string.IsNullOrEmpty(rewardXml.item))
			return new AchieveRewardItem(rewardXml);

		if (rewardXml.exp > 0)
			return new AchieveRewardExp(rewardXml);

		Debug.LogWarning("ACHIEVE REWARD: Invalid reward type");
		return null;
	}

	public override void OnDestroy() {}

	/// <summary>
	/// Reward-level check that passes unless a subclass overrides it.
	/// </summary>
	public virtual bool Verify()
	{
		return true;
	}
}

public sealed class AchieveRewardExp : AchieveReward
{
	private int exp;

	public AchieveRewardExp(AchieveXml.Reward rewardXml)
	{
		exp = rewardXml.exp;
	}

	public override void Activate()
	{
		// Adds the stored amount to the player's experience through the AddjustCurrentExperience
		// call on every activation.
		AchievementManager.instance.playerExp.AddjustCurrentExperience(exp);

		Debug.Log("ACHIEVE REWARD: +" + exp + " Exp");
	}

	public override void CreateDrawable(Transform parent)
	{
		var manager = AchievementManager.instance;
		var obj = Object.Instantiate(manager.rewardExpPrefab) as GameObject;
		// Setting parent keeps world scale, so local scale is reset to one afterwards.
		obj.transform.parent = parent;
		obj.transform.localScale = Vector3.one;

		var label = obj.GetComponent<UILabel>();
		// With exp 50 the label reads "+50 " followed by the UI text for "Exp".
		label.text = "+" + exp + " " + T.UI("Exp");
		// Removes the copy's own UIPanel once it sits under the parent.
		Object.Destroy(obj.GetComponent<UIPanel>());
	}
}

public sealed class AchieveRewardRecipe : AchieveReward
{
	private Recipe recipe;

	public AchieveRewardRecipe(AchieveXml.Reward rewardXml)
	{
		// The category comes from the type string, and FindRecipeManager indexes a dictionary, so
		// a category with no mapped manager throws instead of returning null.
		var type = Helper.ParseEnum<RecipeManager.Category>(rewardXml.type);
		var recipeManager = AchievementManager.FindRecipeManager(type);

		// A missing recipe is only logged, leaving recipe null, so Activate does nothing and the
		// drawable shows no recipe.
		recipe = recipeManager.search(rewardXml.recipe, false);
		if (recipe == null)
			Debug.LogWarning("ACHIEVE REWARD: Invalid recipe " + rewardXml.recipe + " in " + rewardXml.type);
	}

	public override void Activate()
	{
		if (recipe == null)
			return;

		recipe.Unlock();

		Debug.Log("ACHIEVE REWARD: Recipe " + recipe.name);
	}

	public override void CreateDrawable(Transform parent)
	{
		var manager = AchievementManager.instance;
		var obj = Object.Instantiate(manager.rewardRecipePrefab) as GameObject;
		obj.transform.parent = parent;
		obj.transform.localScale = Vector3.one;

		var drawable = obj.GetComponent<DisplayRecipe>();
		// Without a DisplayRecipe component or a found recipe, the copy stays on screen but shows
		// no recipe.
		if (drawable != null && recipe != null)
			drawable.ShowRecipe(recipe, null);
		Object.Destroy(obj.GetComponent<UIPanel>());
	}
}

public sealed class AchieveRewardItem : AchieveReward
{
	private InvGameItem item;

	public AchieveRewardItem(AchieveXml.Reward rewardXml)
	{
		// The item is built once here, so each activation collects this same instance.
		item = InvDatabase.CreateItem(rewardXml.item, (byte)rewardXml.data, rewardXml.count);
	}

	public override void Activate()
	{
		AchievementManager.instance.collector.Collect(item);

		// Reads item.count and item.name, so an item that CreateItem failed to make would fail
		// here.
		Debug.Log("ACHIEVE REWARD: " + item.count + " " + item.name);
	}

	public override void CreateDrawable(Transform parent)
	{
		var manager = AchievementManager.instance;
		var obj = Object.Instantiate(manager.rewardItemPrefab) as GameObject;
		obj.transform.parent = parent;
		obj.transform.localScale = Vector3.one;

		// GetComponentInChildren also checks the copy itself, and a sprite is required, as its
		// fields are set without a null check.
		var icon = obj.GetComponentInChildren<UISprite>();
		icon.atlas = item.iconAtlas;
		icon.spriteName = item.iconName;
		icon.color = item.color;
		var label = obj.GetComponentInChildren<UILabel>();
		if (label != null)
			label.text = item.count > 1 ? item.count.ToString() : string.Empty;
		Object.Destroy(obj.GetComponent<UIPanel>());
	}
}
