using System;
using System.Collections.Generic;

/// <summary>
/// A crafting grid and what it makes. Two recipes are equal when their filled cells hold the same
/// items with the same data in the same places, counted from the top-left filled cell, so a shape
/// matches anywhere in a larger grid. The data of the ingredient named by inheritData is not
/// compared, and counts are left to HasEnough.
/// </summary>
public class Recipe : IRecipe
{
	public string name;
	public bool hidden;
	public bool hiddenUntilUnlocked;
	public float mana;
	public InvGameItem[,] ingredients;
	public InvGameItem result;
	public string inheritData;

	public double minutes { get; set; }
	public float cost { get; set; }
	public List<RecipeLocked> locks { get; set; }
	public bool custom { get; set; }

	public bool locked
	{
		get { return locks != null && locks.Count > 0; }
	}

	/// <summary>
	/// Copies the ingredients and result too, so changing the copy's counts leaves this one alone.
	/// </summary>
	public Recipe Clone()
	{
		Recipe recipe = (Recipe)MemberwiseClone();
		recipe.ingredients = new InvGameItem[ingredients.GetLength(0), ingredients.GetLength(1)];
		for (int y = 0; y < ingredients.GetLength(0); y++)
		{
			for (int x = 0; x < ingredients.GetLength(1); x++)
			{
				recipe.ingredients[y, x] = Copy(ingredients[y, x]);
			}
		}
		recipe.result = Copy(result);
		return recipe;
	}

	static InvGameItem Copy(InvGameItem item)
	{
		return item == null ? null : InvDatabase.CreateItem(item.baseItem, item.data, item.count);
	}

	/// <summary>
	/// The filled cells row by row, keyed by row * 64 + column from the top-left filled cell.
	/// </summary>
	List<KeyValuePair<int, InvGameItem>> Filled()
	{
		var cells = new List<KeyValuePair<int, InvGameItem>>();
		int rows = ingredients.GetLength(0), columns = ingredients.GetLength(1), top = rows, left = columns;
		for (int y = 0; y < rows; y++)
		{
			for (int x = 0; x < columns; x++)
			{
				if (ingredients[y, x] != null)
				{
					top = Math.Min(top, y);
					left = Math.Min(left, x);
				}
			}
		}
		for (int y = top; y < rows; y++)
		{
			for (int x = left; x < columns; x++)
			{
				if (ingredients[y, x] != null)
				{
					cells.Add(new KeyValuePair<int, InvGameItem>((y - top) * 64 + x - left, ingredients[y, x]));
				}
			}
		}
		return cells;
	}

	public override bool Equals(object obj)
	{
		Recipe other = obj as Recipe;
		if (other == null) return false;
		var mine = Filled();
		var theirs = other.Filled();
		if (mine.Count != theirs.Count) return false;
		for (int i = 0; i < mine.Count; i++)
		{
			InvGameItem a = mine[i].Value, b = theirs[i].Value;
			if (mine[i].Key != theirs[i].Key || a.baseItemID != b.baseItemID) return false;
			if (a.data != b.data && a.name != inheritData && b.name != other.inheritData) return false;
		}
		return true;
	}

	public override int GetHashCode()
	{
		int hash = 17;
		foreach (var cell in Filled())
		{
			hash = hash * 31 + cell.Key * 4096 + cell.Value.baseItemID;
		}
		return hash;
	}

	/// <summary>
	/// True when every cell of the given equal grid holds at least this recipe's count.
	/// </summary>
	public bool HasEnough(Recipe recipe)
	{
		var need = Filled();
		var have = recipe.Filled();
		for (int i = 0; i < need.Count; i++)
		{
			if (have[i].Value.count < need[i].Value.count) return false;
		}
		return true;
	}

	public InvGameItem findIngredient(string name)
	{
		foreach (InvGameItem item in ingredients)
		{
			if (item != null && item.name == name) return item;
		}
		return null;
	}

	/// <summary>
	/// Saved for the current character under "Recipe: name", which RecipeManager.IsUnlocked reads.
	/// </summary>
	public void Unlock()
	{
		CharPrefs.Current().SetInt("Recipe: " + name, 1);
		CharPrefs.Current().Save();
		locks = null;
	}
}
