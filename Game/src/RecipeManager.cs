/*
 * Builds the crafting recipe set from XML: Awake parses the TextAssets listed per creative
 * category, then, with creative access and useCustomRecipes, every .xml file in the recipe folder
 * under persistent data. Each parsed Recipe goes into recipeList, its category list in
 * categorized, and a RecipeMatcher keyed by the recipe itself. Lookups from a crafting grid try
 * the dye recoloring rule in matchSnow first, then the matcher, whose result is cloned and may
 * take data from a grid ingredient.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;

public class RecipeManager : MonoBehaviour
{
	[Serializable]
	public class CategorizedRecipes
	{
		public InvBaseItem.CreativeCategory category;
		public TextAsset[] recipes;
	}
	
	public enum Category : byte
	{
		Table,
		Furnace,
		Cauldron
	}
	
	public bool useCustomRecipes = true;
	
	protected RecipeMatcher matcher = new RecipeMatcher();

	public List<CategorizedRecipes> categorizedRecipes = new List<CategorizedRecipes>();
	
	public List<Recipe> recipeList = new List<Recipe>();
	public Dictionary<InvBaseItem.CreativeCategory, List<Recipe>> categorized = new Dictionary<InvBaseItem.CreativeCategory, List<Recipe>>();

	public static bool IsUnlocked(string recipeName)
	{
		// A recipe counts as unlocked when the character preference "Recipe: " plus its name holds
		// any nonzero int.
		return (CharPrefs.Current().GetInt("Recipe: " + recipeName, 0) != 0);
	}
	
	public ICollection<InvBaseItem.CreativeCategory> Categories()
	{
		return categorized.Keys;
	}
	
	protected InvGameItem ToGameItem(RecipeXml.Item xmlItem)
	{
		return InvDatabase.CreateItem(xmlItem.name, (byte)xmlItem.data, xmlItem.count);
	}

	protected InvGameItem[,] ToGameItems(RecipeXml.Row[] rows)
	{
		// The grid is as wide as the longest row; a shorter row leaves its missing cells empty.
		int columns = rows.Select(row => row.items.Length).Max();
		
		// Example: rows of 3 and 2 items give a 2 by 3 grid whose cell [1, 2] stays null; rows
		// must not be empty, since Max throws on an empty sequence.
		var result = new InvGameItem[rows.Length, columns];
		for (var y = 0; y < rows.Length; ++y)
		{
			for (var x = 0; x < columns; ++x)
			{
				if (x < rows[y].items.Length) result[y, x] = ToGameItem(rows[y].items[x]);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Returns the name of the first ingredient flagged inheritData, scanning rows in order, or
	/// null when none is flagged.
	/// </summary>
	protected string findInherit(RecipeXml.Row[] rows) {
		foreach (var row in rows) {
			foreach (var i in row.items) {
				if (i.inheritData) return i.name;
			}
		}
		return null;
	}

	public Recipe parse(string text)
	{
		return parse(new StringReader(text));
	}
	
	public Recipe parse(TextReader text)
	{
		var ser = new XmlSerializer(typeof(RecipeXml));
		// DTDs are ignored and no external resolver is used while reading recipe XML.
		var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
		var recipeXml = (RecipeXml) ser.Deserialize(XmlReader.Create(text, settings));
		
		// A null return here or below makes AddRecipe skip the recipe after the logged warning.
		if (recipeXml.lockedInCreative && TerrainLoader.Mode == WorldMode.Creative)
		{
			Debug.LogWarning(recipeXml.name + " locked in creative");
			return null;
		}
		
		if (recipeXml.result == null) 
		{
			Debug.LogWarning("RECIPE MANAGER: Failed to create result in recipe '" + recipeXml.name + "'");
			return null;
		}
		
		var result = ToGameItem(recipeXml.result);
		
		var recipe = new Recipe
		{
			hidden = recipeXml.hidden,
			hiddenUntilUnlocked = recipeXml.hiddenUntilUnlocked,
			name = recipeXml.name,
			mana = recipeXml.mana,
			ingredients = ToGameItems(recipeXml.rows),
			result = result,
			inheritData = findInherit(recipeXml.rows)
		};
		
		if (recipeXml.timed != null)
		{
			float timedMinutes = 1f;
			
			// Timed recipes run at a tenth of the XML minutes: 30 becomes 3.
			timedMinutes = 0.1f;
			
			recipe.minutes = recipeXml.timed.minutes * timedMinutes;
			recipe.cost    = recipeXml.timed.cost;
		}
		// Lock conditions are built only for recipes not yet unlocked in the character
		// preferences.
		if (IsUnlocked(recipe.name)) {
			//ok
		}
		else if (recipeXml.locked != null)
		{
			recipe.locks = new List<RecipeLocked>();
			foreach (var info in recipeXml.locked.info) 
			{
				if (info is RecipeXml.Quest) 
				{
					recipe.locks.Add(new RecipeLockedQuest((info as RecipeXml.Quest).npc));
				} 
				else if (info is RecipeXml.Achieve) 
				{
					recipe.locks.Add(new RecipeLockedAchieve((info as RecipeXml.Achieve).title));
				} 
				else 
				{
					Debug.LogWarning("RECIPE MANAGER: Recipe " + recipeXml.name + " has no description");
				}
			}
		}

		var dura = recipe.result.baseItem.durability;
		// Only a warning: durability 4 with a result count of 6 leaves 2 over and is logged, but
		// the recipe is still returned.
		if (dura > 1 && recipe.result.count % dura != 0) {
			Debug.LogWarning("RECIPE: Count does not match durability for " + recipe.name);
		}
		
		return recipe;
	}
	
	protected void AddRecipe(List<Recipe> category, Recipe recipe) {
		if (recipe == null) return;
		category.Add(recipe);
		recipeList.Add(recipe);
		matcher.Add(recipe);
	}
	
	public void AddBuiltinRecipes() {
		foreach (var categorizedRecipes in categorizedRecipes) {
			try {
				if (categorizedRecipes == null || categorizedRecipes.recipes == null || categorizedRecipes.recipes.Length == 0) continue;
				var recipeList = new List<Recipe>();
				foreach (var recipeFile in categorizedRecipes.recipes) {
					if (recipeFile == null) continue;
					AddRecipe(recipeList, parse(recipeFile.text));
				}
				// Replaces any earlier list for the same category; an exception in one category
				// skips its remaining files and leaves this entry unset.
				categorized[categorizedRecipes.category] = recipeList;
			} catch (Exception ex) {
				Debug.LogError(ex, this);
			}
		}
		categorizedRecipes = null;
	}

	public void AddUserRecipes(string folder) {
		Debug.Log("Loading recipes from folder " + folder);
		if (!Directory.Exists(folder)) return;

		foreach (var filePath in Directory.GetFiles(folder, "*.xml")) {
			try {
				using (var stream = new StreamReader(filePath)) {
					var recipe = parse(stream);
					recipe.custom = true;
					// Custom recipes join the built-in list for their result's category, so
					// AddBuiltinRecipes must run first; any exception is logged and the next file
					// is tried.
					AddRecipe(categorized[recipe.result.baseItem.category], recipe);
					Debug.Log("Custom recipe added "+recipe.name);
				}
			} catch (Exception e) {
				Debug.LogError("Unable to load user recipe from file " + filePath);
				Debug.LogError(e, this);
			}
		}
	}

	public virtual void Awake() {
		AddBuiltinRecipes();
		if (IAPInventory.hasCreative && useCustomRecipes) {
			AddUserRecipes(Path.Combine(Application.persistentDataPath, "recipe"));
		}
	}
	
	protected virtual IRecipe matchSnow(Recipe recipe)
	{
		byte R = 0, Y = 0, B = 0;
		InvGameItem snow = null;

		// Accepts only Dye ingredients plus exactly one item whose base is RYB; any other item, or
		// a second non-dye item, rejects the rule.
		foreach (var item in recipe.ingredients) {
			if (item == null || item.baseItem == null) continue;
			if (item.baseItem.name == "Dye") {
				var d = item.data;
				R += RYBUtil.getR(d);
				Y += RYBUtil.getY(d);
				B += RYBUtil.getB(d);
			} else if (snow == null) {
				if (item.baseItem.isRYB) snow = item;
				else return null;
			} else {
				return null;
			}
		}

		if (snow == null || R + Y + B == 0) return null;
		var d2 = snow.data;
		R += RYBUtil.getR(d2);
		Y += RYBUtil.getY(d2);
		B += RYBUtil.getB(d2);

		// Example: two dyes of red 1 and a base of red 1 give red 3 and match; a third such dye
		// gives 4 and does not.
		if (R > 3 || Y > 3 || B > 3) return null;
		var rybData = RYBUtil.getRYB(R, Y, B);

		var result = recipe.Clone();
		// The match uses one of each ingredient and yields an item of the base's type carrying the
		// mixed data.
		foreach (var item in result.ingredients) if (item != null) item.count = 1;
		result.result = new InvGameItem(snow.baseItemID);
		result.result.data = rybData;
		return result;
	}
	
	public virtual IRecipe search(Recipe recipe)
	{
		var snowRecipe = matchSnow(recipe);
		if (snowRecipe != null) return snowRecipe;
		return searchMatcher(recipe);
	}
	
	public Recipe search(string name, bool clone=true) 
	{
		foreach (var recipe in recipeList) {
			// With clone the lookup goes through the matcher, so a locked recipe gives null.
			if (recipe.name == name) return clone ? searchMatcher(recipe) : recipe;
		}
		return null;
	}

	private Recipe searchMatcher(Recipe recipe) {
		var result = matcher.search(recipe);
		if (result != null) {
			result = result.Clone();
			if (result.inheritData != null) {
				// The result takes the data of the grid ingredient named by inheritData.
				result.result.data = recipe.findIngredient(result.inheritData).data;
			}
		}
		return result;
	}
}

[Serializable]
public class RecipeMatcher {
	public Dictionary<Recipe, Recipe> recipes = new Dictionary<Recipe, Recipe>();
	
	public Recipe search(Recipe recipe) {
		Recipe result;
		// Both a locked recipe and a grid that HasEnough rejects give null.
		if (recipes.TryGetValue(recipe, out result)) {
			if (result.locked) return null;
			if (result.HasEnough(recipe)) return result;
		}
		return null;
	}

	public void Add(Recipe recipe) {
		Recipe dupl;
		// A second recipe that matches an existing key leaves the first in place and only logs a
		// warning.
		if (recipes.TryGetValue(recipe, out dupl)) {
			Debug.LogWarning("Recipe " + recipe.name + " matches " + dupl.name);
		} else {
			recipes.Add(recipe, recipe);
		}
	}
}
