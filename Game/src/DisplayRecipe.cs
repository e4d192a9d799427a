using UnityEngine;

/// <summary>
/// Draws one recipe: its grid cells row by row, its result and name, and whether it is locked.
/// Clicking an icon with a RecipeItemClick describes that item.
/// </summary>
public class DisplayRecipe : MonoBehaviour
{
	public UISprite[] ingredients;
	public int columns = 3;
	public UISprite result;
	public UILabel nameLabel;
	public UILabel countLabel;
	public GameObject lockedIcon;

	/// <summary>
	/// The number, when given, prices the result for purchase.
	/// </summary>
	public void ShowRecipe(Recipe recipe, NumberExperiment number)
	{
		for (int i = 0; i < ingredients.Length; i++)
		{
			int y = i / columns, x = i % columns;
			bool inside = y < recipe.ingredients.GetLength(0) && x < recipe.ingredients.GetLength(1);
			Show(ingredients[i], inside ? recipe.ingredients[y, x] : null, null);
		}
		Show(result, recipe.result, number);
		if (nameLabel != null) nameLabel.text = recipe.result.itemName;
		if (countLabel != null) countLabel.text = recipe.result.stackCount > 1 ? recipe.result.stackCount.ToString() : string.Empty;
		if (lockedIcon != null) lockedIcon.SetActive(recipe.locked);
	}

	static void Show(UISprite icon, InvGameItem item, NumberExperiment number)
	{
		icon.enabled = item != null;
		if (item == null) return;
		icon.atlas = item.iconAtlas;
		icon.spriteName = item.iconName;
		icon.color = item.color;
		RecipeItemClick click = icon.GetComponent<RecipeItemClick>();
		if (click != null) click.PassItem(item, item.color, number);
	}
}
