using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

/// <summary>
/// Every item definition, read once from the Resources text "items": a JSON list of InvBaseItem
/// fields, with enums by name. An item's ID is its place in that list.
/// </summary>
public static class InvDatabase
{
	/// <summary>
	/// An item template set in the inspector.
	/// </summary>
	[Serializable]
	public class GameItem
	{
		public string name;
		public byte data;
		public int count = 1;
	}

	static List<InvBaseItem> mItems;
	static Dictionary<string, InvBaseItem> mNames;

	public static List<InvBaseItem> items
	{
		get
		{
			if (mItems == null)
			{
				Load(((TextAsset)Resources.Load("items")).text);
			}
			return mItems;
		}
	}

	/// <summary>
	/// Replaces the item list with the given JSON text.
	/// </summary>
	public static void Load(string json)
	{
		var options = new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip };
		options.Converters.Add(new JsonStringEnumConverter());
		mItems = JsonSerializer.Deserialize<List<InvBaseItem>>(json, options);
		mNames = new Dictionary<string, InvBaseItem>();
		for (int i = 0; i < mItems.Count; i++)
		{
			InvBaseItem item = mItems[i];
			item.id16 = i;
			if (item.stats == null) item.stats = new List<InvStat>();
			if (item.effects == null) item.effects = new List<InvEffect>();
			mNames[item.name] = item;
		}
	}

	public static InvBaseItem FindByID(int id)
	{
		return (id >= 0 && id < items.Count) ? items[id] : null;
	}

	public static InvBaseItem FindByName(string name)
	{
		InvBaseItem item = null;
		if (name != null && items != null) mNames.TryGetValue(name, out item);
		return item;
	}

	public static int FindItemID(InvBaseItem item)
	{
		return item != null ? item.id16 : -1;
	}

	/// <summary>
	/// Null for an unknown name. The count may be 0.
	/// </summary>
	public static InvGameItem CreateItem(string name, byte data, int count)
	{
		return CreateItem(FindByName(name), data, count);
	}

	public static InvGameItem CreateItem(InvBaseItem baseItem, byte data, int count)
	{
		if (baseItem == null) return null;
		InvGameItem item = new InvGameItem(baseItem.id16, baseItem);
		item.data = data;
		item.count = count;
		item.CalculateStats();
		return item;
	}

	public static InvGameItem CreateItem(GameItem item)
	{
		return CreateItem(item.name, item.data, item.count);
	}
}
