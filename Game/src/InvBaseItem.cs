using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// A basic item definition class.
/// This class is NOT a MonoBehaviour, so it's basically just holding data and doing some basic math / logic with it.
/// </summary>

[Serializable]
public class InvBaseItem
{
	/// <summary>
	/// Stored in one byte and all eight bits are used, so a ninth flag does not fit here.
	/// </summary>
	[Flags]
	public enum Option : byte
	{
		Collectable   = 1<<0,
		Consumable    = 1<<1,
		TwoHanded     = 1<<2,
		NotCreative   = 1<<3,
		Spawner 	  = 1<<4,
		RYB			  = 1<<5,
		RYBLight      = 1<<6,
		AlwaysCombine = 1<<7
	};
	
	[Flags]
	public enum ExtraOption : byte{
		RequestDrop = 1<<0
	}
	// Possible equipment slots
	public enum Slot : int
	{
		None = 0, // Can't be assigned, Inventory only, Bags
		Weapon,
		LeftHand, // Shields
		Hat,
		Shirt,	// Chest
		Pants,
		Neck,
		Ring,
        Vehicles,
	    Item,		// Ring, torch, anything that doesn't require armor
        Boots,
        PetEquipment,
        _LastDoNotUse
	};

	public enum CreativeCategory
	{
		Blocks,
		Items,
		Weapons,
		Tools,
		Armor,
		Animals,
		Plants,
		Vehicles,
		Hide,
        Foods
	};

	/// <summary>
	/// True only when every bit of flag is set, which matters when flag combines several options.
	/// </summary>
	static bool HasOption(Option param, Option flag) { return (param & flag) == flag; }

    public bool collectable { get { return HasOption(options, Option.Collectable); } }
    public bool consumable { get { return HasOption(options, Option.Consumable); } }
    public bool twoHanded { get { return HasOption(options, Option.TwoHanded); } }
    public bool spawner { get { return HasOption(options, Option.Spawner); } }
	public bool isRYB { get { return HasOption(options, Option.RYB); } }
	public bool isRYBLight { get { return HasOption(options, Option.RYBLight); } }
	public bool hideFromCreative { get { return HasOption(options, Option.NotCreative); } }
	public bool alwaysCombine { get { return HasOption(options, Option.AlwaysCombine); } }

	static bool HasExtraOption(ExtraOption param, ExtraOption flag) { return (param & flag) == flag; }
	
	public bool requestDrop { get { return HasExtraOption(extraOptions, ExtraOption.RequestDrop); } }

	/// <summary>
	/// Unique item identifier.
	/// </summary>

	public int id16;

	/// <summary>
	/// Unique item name.
	/// </summary>

	public string name;

	/// <summary>
	/// Color added to the icon of this item.
	/// </summary>

	public Color color = Color.white;

	/// <summary>
	/// The item's icon. The name must match an entry in the IconAtlas.
	/// </summary>

	public string iconName = string.Empty;

	/// <summary>
	/// What slot is this item going to be put into?
	/// </summary>

	public Slot slot;
	
	/// <summary>
	/// A bunch of option flags.
	/// </summary>
	
	public Option options = Option.Collectable;
	
	/// <summary>
	/// Flags beyond the eight held in options go here.
	/// </summary>
	public ExtraOption extraOptions;

	/// <summary>
	/// How much health is left on the item.
	/// </summary>

	public int durability = 1;

	/// <summary>
	/// Stats added by having this item equipped.
	/// </summary>

	public List<InvStat> stats;
	
	/// <summary>
	/// Effects the item has on other objects when used
	/// </summary>
	
	public List<InvEffect> effects;
	
	/// <summary>
	/// Prefab object added to the player's skeleton when this item gets equipped.
	/// </summary>

	public GameObject attachment;
	/// <summary>
	/// Atlas used for drawing items icons.
	/// </summary>

	public UIAtlas iconAtlas;

	/// <summary>
	/// Loot displayed when a chest is opened
	/// </summary>

	public GameObject loot;

	public CreativeCategory category;
	public int price;
	/// <summary>
	/// Returns the amount of the first Energy effect, truncated toward zero (2.7 gives 2). Returns
	/// 0 when there is none.
	/// </summary>
	public int energy { 
		get
		{
			if (effects == null || effects.Count == 0) { return 0; }
			foreach(InvEffect effect in effects){
				if (effect.id == InvEffect.Identifier.Energy) { return (int)effect.amount; }
			}
			return 0;
		}
	}

	/// <summary>
	/// Key is built as in InvEffect.GetKey. For example, Armor (32) with Percent (128) gives 160. A
	/// null list or no match returns null.
	/// </summary>
	public InvEffect FindEffect(byte key){
		if (effects != null){
			foreach(InvEffect effect in effects){
				if (InvEffect.GetKey(effect.id, effect.modifier) == key) {
					return effect; }
			}
		}
		return null;
	}

	/// <summary>
	/// Apply all item's bonuses to player
	/// </summary>
	
	public void ApplyEffects(GameObject user, GameObject target)
	{
		// Effects run in list order. A null list applies nothing.
		if (effects != null)foreach(InvEffect effect in effects)
		{
			effect.Apply(user, target, this);
		}
	}

	/// <summary>
	/// The location lets RadialDamage and Explode act on the hit point. Other effects fall through
	/// to the plain overload.
	/// </summary>
	public void ApplyEffects(GameObject user, GameObject target, Vector3 location)
	{
		if (effects != null)foreach(InvEffect effect in effects)
		{
			effect.Apply(user, target, this, location);
		}
	}
}
