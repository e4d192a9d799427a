/*
 * Holds one item instance: a base definition resolved by id, a data byte, a count that raises
 * OnCountChange, and stats of its own. Count encodes stacks and wear together, using the base
 * item's durability as the stack size. The stack properties derive from that encoding. Other
 * properties build localized names and NGUI colour-tagged description text, and return a colour
 * picked from the data byte for RYB items. CalculateStats fills the stats dictionary that
 * InvEquipment adds up when the item is equipped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using com.quavarex.i18n;
using UnityEngine;

[Serializable]
public class InvGameItem
{
	public delegate void OnCountChangeDelegate(InvGameItem item);

	[SerializeField]
	private int mBaseItemID;

	public byte data;

	private InvBaseItem mBaseItem;

	public Dictionary<byte, float> stats = new Dictionary<byte, float>();

	public event InvGameItem.OnCountChangeDelegate OnCountChange;

	private static StringBuilder builder = new StringBuilder();

	/// <summary>
	/// Resolves the definition through InvDatabase. The second constructor takes it directly.
	/// </summary>
	public InvGameItem(int id)
	{
		this.mBaseItemID = id;
		this.mBaseItem = InvDatabase.FindByID(id);
	}

	public InvGameItem(int id, InvBaseItem bi)
	{
		this.mBaseItemID = id;
		this.mBaseItem = bi;
	}

	/// <summary>
	/// Fires on every count assignment, even when the value does not change.
	/// </summary>
	public void UpdateCount()
	{
		if (this.OnCountChange != null)
		{
			this.OnCountChange(this);
		}
	}

	private int _count = 1;

	public int count
	{
		get
		{
			return this._count;
		}
		set
		{
			this._count = value;
			this.UpdateCount();
		}
	}

	/// <summary>
	/// Uses in the last stack. For example, durability 10 and count 23 give 22 % 10 + 1 = 3. Count
	/// 0 gives 0.
	/// </summary>
	public int topStack
	{
		get
		{
			return (this.count - 1) % this.baseItem.durability + 1;
		}
	}

	/// <summary>
	/// Returns all the full stacks in the lower half plus the top stack. For example, count 45 and
	/// durability 10 give 5 stacks, so (5 &gt;&gt; 1) - 1 = 1 and 1 * 10 + 5 = 15.
	/// </summary>
	public int halfStack
	{
		get
		{
			int top = this.topStack;
			int stacks = (this.stackCount >> 1) - 1;
			return (stacks >= 0) ? (stacks * this.baseItem.durability + top) : top;
		}
	}

	/// <summary>
	/// Rounds up. Count 23 with durability 10 gives 3. Count 0 gives 1, because integer division
	/// truncates toward zero.
	/// </summary>
	public int stackCount
	{
		get
		{
			return (this.count - 1) / this.baseItem.durability + 1;
		}
	}

	public int durability
	{
		get
		{
			return this.baseItem.durability;
		}
	}

	public int baseItemID
	{
		get
		{
			return this.mBaseItemID;
		}
	}

	public InvBaseItem baseItem
	{
		get
		{
			return this.mBaseItem;
		}
	}

	public UIAtlas iconAtlas
	{
		get
		{
			return this.baseItem.iconAtlas;
		}
	}

	public string iconName
	{
		get
		{
			return this.baseItem.iconName;
		}
	}

	public int price
	{
		get
		{
			return this.baseItem.price;
		}
	}

	/// <summary>
	/// True when the top stack is exactly full. For example, count 20 with durability 10.
	/// </summary>
	public bool filledStack
	{
		get
		{
			return this.count > 0 && this.count % this.durability == 0;
		}
	}

	/// <summary>
	/// Wear of the top stack. For example, durability 10 and topStack 3 give 7.
	/// </summary>
	public int damage
	{
		get
		{
			return this.durability - this.topStack;
		}
	}

	public string name
	{
		get
		{
			if (this.baseItem == null)
			{
				return null;
			}
			return this.baseItem.name;
		}
	}

	/// <summary>
	/// Falls back to the raw name when there is no translation. Spawner names are format strings
	/// that take the mob name from the data byte. That name is filled when data is non-zero, or
	/// when the text contains "Spawner" and data is not 255; otherwise it is empty.
	/// </summary>
	public string itemName
	{
		get
		{
			string text = T.ItemNames(this.name);
			if (string.IsNullOrEmpty(text))
			{
				text = this.name;
			}
			if (this.baseItem.spawner)
			{
				string mobName = string.Empty;
				MOBTypes value = (MOBTypes)this.data;
				if (this.data != 0 || (text.Contains("Spawner") && this.data != 255))
				{
					mobName = T.Mobs(Enum.GetName(typeof(MOBTypes), value));
				}
				return string.Format(text, mobName);
			}
			return text;
		}
	}

	public bool collectable
	{
		get
		{
			return this.mBaseItem.collectable;
		}
	}

	public bool consumable
	{
		get
		{
			return this.mBaseItem.consumable;
		}
	}

	public bool twoHanded
	{
		get
		{
			return this.mBaseItem.twoHanded;
		}
	}

	public bool spawner
	{
		get
		{
			return this.mBaseItem.spawner;
		}
	}

	public bool isRYB
	{
		get
		{
			return this.mBaseItem.isRYB;
		}
	}

	public bool isRYBLight
	{
		get
		{
			return this.mBaseItem.isRYBLight;
		}
	}

	public bool hideFromCreative
	{
		get
		{
			return this.mBaseItem.hideFromCreative;
		}
	}

	public bool alwaysCombine
	{
		get
		{
			return this.mBaseItem.alwaysCombine;
		}
	}

	public bool requestDrop
	{
		get
		{
			return this.mBaseItem.requestDrop;
		}
	}

	public InvBaseItem.Slot slot
	{
		get
		{
			return this.mBaseItem.slot;
		}
	}

	/// <summary>
	/// Uses one static builder shared by all instances and cleared first, so each call returns a
	/// fresh string.
	/// </summary>
	public string itemDesc
	{
		get
		{
			InvGameItem.builder.Length = 0;
			InvGameItem.builder.Append(T.Items(this.name));
			bool light = this.mBaseItem.isRYBLight;
			// The header also appears for light items. Light stats are not listed one by one; they
			// only set light, and a single "Light" line is added at the end.
			if (this.baseItem.stats.Count > 0 || (this.baseItem.effects != null && this.baseItem.effects.Count > 0) || light)
			{
				InvGameItem.builder.Append("\n\n[FFFF00]");
				InvGameItem.builder.Append(T.ItemEffects("Effects"));
				InvGameItem.builder.Append("[-]\n");
			}
			foreach (InvStat current in this.baseItem.stats)
			{
				if (current.id != InvStat.Identifier.BlueLight && current.id != InvStat.Identifier.GreenLight && current.id != InvStat.Identifier.RedLight)
				{
					InvGameItem.builder.Append("\n");
					// Stats at zero or above are shown green. Effects below use green only above
					// zero.
					InvGameItem.builder.Append((current.amount >= 0f) ? "[00FF00]" : "[FF0000]");
					InvGameItem.builder.Append(T.ItemEffects(current.id.ToString(), new object[]
					{
						(current.modifier == InvStat.Modifier.Added) ? Helper.FormatValue(current.amount, 2, true) : Helper.FormatPercent(current.amount, 0, true)
					}));
					InvGameItem.builder.Append("[-]");
				}
				else
				{
					light = true;
				}
			}
			if (this.baseItem.effects != null) foreach (InvEffect current2 in this.baseItem.effects)
			{
				InvGameItem.builder.Append("\n");
				// Energy and SlowTime lines carry no colour tag or closing tag.
				if (current2.id == InvEffect.Identifier.Energy)
				{
					InvGameItem.builder.Append(T.ItemEffects("Energy", new object[]
					{
						current2.amount.ToString()
					}));
				}
				else if (current2.id == InvEffect.Identifier.SlowTime)
				{
					InvGameItem.builder.Append(T.ItemEffects("SlowTime", new object[]
					{
						current2.duration.ToString()
					}));
				}
				else
				{
					InvGameItem.builder.Append((current2.amount > 0f) ? "[00FF00]" : "[FF0000]");
					// Restore and damage magic effects get a "Restores" or "Damages" prefix from
					// their sign. The regen kinds also get "Tick".
					if (current2.id == InvEffect.Identifier.HealingMagic || current2.id == InvEffect.Identifier.HealthMagic || current2.id == InvEffect.Identifier.HealthRegenMagic || current2.id == InvEffect.Identifier.ManaMagic || current2.id == InvEffect.Identifier.ManaRegenMagic || current2.id == InvEffect.Identifier.BreathMagic || current2.id == InvEffect.Identifier.BreathRegenMagic)
					{
						InvGameItem.builder.Append(T.ItemEffects((current2.amount > 0f) ? "Restores" : "Damages"));
						InvGameItem.builder.Append(" ");
						InvGameItem.builder.Append(T.ItemEffects(current2.id.ToString(), new object[]
						{
							(current2.modifier == InvEffect.Modifier.Added) ? Helper.FormatValue(current2.amount, 0, false) : Helper.FormatPercent(current2.amount, 0, false)
						}));
						if (current2.id == InvEffect.Identifier.HealthRegenMagic || current2.id == InvEffect.Identifier.ManaRegenMagic || current2.id == InvEffect.Identifier.BreathRegenMagic)
						{
							InvGameItem.builder.Append(" ");
							InvGameItem.builder.Append(T.ItemEffects("Tick"));
						}
					}
					else if (current2.id == InvEffect.Identifier.HungerMagic)
					{
						InvGameItem.builder.Append(T.ItemEffects(current2.id.ToString(), new object[]
						{
							(current2.modifier == InvEffect.Modifier.Added) ? Helper.FormatValue(current2.amount, 0, false) : Helper.FormatPercent(current2.amount, 0, false)
						}));
					}
					else
					{
						InvGameItem.builder.Append(T.ItemEffects(current2.id.ToString(), new object[]
						{
							(current2.modifier == InvEffect.Modifier.Added) ? Helper.FormatValue(current2.amount, 0, true) : Helper.FormatPercent(current2.amount, 0, true)
						}));
					}
					if (current2.duration > 0f)
					{
						InvGameItem.builder.Append(" ");
						// For Explode and RadialDamage, the duration field is shown as a radius.
						if (current2.id != InvEffect.Identifier.Explode && current2.id != InvEffect.Identifier.RadialDamage)
						{
							InvGameItem.builder.Append(T.ItemEffects("Duration", new object[]
							{
								Helper.FormatValue(current2.duration, 0, false)
							}));
						}
						else
						{
							InvGameItem.builder.Append(T.ItemEffects("Radius", new object[]
							{
								Helper.FormatValue(current2.duration, 0, false)
							}));
						}
					}
					InvGameItem.builder.Append("[-]");
				}
			}
			if (light)
			{
				InvGameItem.builder.Append("\n[00FF00]");
				InvGameItem.builder.Append(T.ItemEffects("Light"));
				InvGameItem.builder.Append("[-]");
			}
			return InvGameItem.builder.ToString();
		}
	}

	public Color color
	{
		get
		{
			if (this.baseItem.isRYB)
			{
				return RYBUtil.ToColor(this.data);
			}
			return this.mBaseItem.color;
		}
	}

	/// <summary>
	/// Rebuilds the stats from scratch. Amounts of zero are skipped, and repeated keys are summed.
	/// </summary>
	public void CalculateStats()
	{
		this.stats.Clear();
		if (this.baseItem != null)
		{
			foreach (InvStat current in this.baseItem.stats)
			{
				float amount = current.amount;
				if (amount != 0f)
				{
					byte key = InvStat.GetKey(current.id, current.modifier);
					if (this.stats.ContainsKey(key))
					{
						this.stats[key] += amount;
					}
					else
					{
						this.stats[key] = amount;
					}
				}
			}
			// Each light channel from the data byte either scales an existing light stat by
			// channel times 0.0667, or becomes the stat when none exists. For example, a red stat
			// of 8 with R = 15 gives about 8.0, and with R = 0 it gives 0.
			if (this.mBaseItem.isRYBLight)
			{
				BlockLight blockLight = RYBUtil.ToBlockLight(this.data);
				byte key = InvStat.GetKey(InvStat.Identifier.RedLight, InvStat.Modifier.Added);
				this.stats[key] = (this.stats.ContainsKey(key) ? (this.stats[key] * ((float)blockLight.R * 0.0667f)) : ((float)blockLight.R));
				key = InvStat.GetKey(InvStat.Identifier.GreenLight, InvStat.Modifier.Added);
				this.stats[key] = (this.stats.ContainsKey(key) ? (this.stats[key] * ((float)blockLight.G * 0.0667f)) : ((float)blockLight.G));
				key = InvStat.GetKey(InvStat.Identifier.BlueLight, InvStat.Modifier.Added);
				this.stats[key] = (this.stats.ContainsKey(key) ? (this.stats[key] * ((float)blockLight.B * 0.0667f)) : ((float)blockLight.B));
			}
		}
	}
}
