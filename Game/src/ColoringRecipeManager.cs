/*
 * Mixes dye ingredients into one dye by adding up their red, yellow and blue amounts; search
 * passes every recipe to this single rule.
 */
using UnityEngine;
using Blocksters.Terrain.renderer;

public class ColoringRecipeManager : RecipeManager
{
	override protected IRecipe matchSnow(Recipe recipe)
	{
		byte r = 0;
		byte y = 0;
		byte b = 0;

		foreach (InvGameItem item in recipe.ingredients)
		{
			if (item == null || item.baseItem == null) continue;
            if (item.baseItem.name.Contains("Dye"))
			{
				r += RYBUtil.getR(item.data);
				y += RYBUtil.getY(item.data);
                b += RYBUtil.getB(item.data);
			}
		}

		if (r + y + b == 0)
		{
			return null;
		}

		// No dye at all, or any channel above 3, means no match; e.g. dyes giving r=1 and y=1
		// produce getRYB(1, 1, 0).
		if (r > 3 || y > 3 || b > 3)
		{
			return null;
		}

		Debug.Log("RYB: " + r + "," + y + "," + b);

		byte result = RYBUtil.getRYB(r, y, b);
		Recipe newRecipe = recipe.Clone();
		foreach (InvGameItem item in newRecipe.ingredients)
		{
			if (item != null)
			{
				// The returned recipe consumes one of each ingredient.
				item.count = 1;
			}
		}

		newRecipe.result = InvDatabase.CreateItem("Dye", result, 1);

		return newRecipe;
	}

	public override IRecipe search(Recipe recipe)
	{
		return matchSnow(recipe);
	}
}
