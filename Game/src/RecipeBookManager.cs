using UnityEngine;

/// <summary>
/// The recipe book: lists one station's recipes, leaving out hidden ones and, while locked, those
/// hidden until unlocked.
/// </summary>
public class RecipeBookManager : MonoBehaviour
{
	public enum RecipeBookType
	{
		Standard,
		Furnace,
		Cauldron,
		Anvil,
		Coloring
	}

	/// <summary>
	/// One recipe manager per RecipeBookType, in its order.
	/// </summary>
	public RecipeManager[] books;
	public UITable table;
	public GameObject recipePrefab;

	public void Set(RecipeBookType type)
	{
		Helper.DestroyChildren(table.gameObject);
		foreach (Recipe recipe in books[(int)type].recipeList)
		{
			if (recipe.hidden || (recipe.hiddenUntilUnlocked && recipe.locked)) continue;
			NGUITools.AddChild(table.gameObject, recipePrefab).GetComponent<DisplayRecipe>().ShowRecipe(recipe, null);
		}
		table.repositionNow = true;
	}
}
