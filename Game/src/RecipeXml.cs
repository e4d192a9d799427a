/*
 * Describes a recipe's XML layout for XmlSerializer: a root "recipe" element whose attributes hold
 * name, mana and flags, with child rows of items, an optional timed cost, optional lock conditions
 * and one result item.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

[XmlRoot("recipe")]
[Serializable()]
public class RecipeXml {
	[Serializable()]
	public class Item {
		[XmlAttribute()]
		public string name;
		[XmlAttribute()]
		[DefaultValue(1)]
		public int count = 1;
		[XmlAttribute()]
		[DefaultValue(0)]
		public int data;
		[XmlAttribute()]
		[DefaultValue(false)]
		public bool inheritData;
	}

	[Serializable()]
	public class Row {
		[XmlElement("item")]
		public Item[] items;
	}

	[Serializable()]
	public class Timed {
		[XmlAttribute("minutes")]
		public double minutes;
		[XmlAttribute("cost")]
		public float cost;
	}

	[Serializable()]
	public class LockedInfo {
		
	}
	
	[Serializable()]
	public class Quest : LockedInfo {
		[XmlAttribute()]
		public string npc;
	}

	[Serializable()]
	public class Achieve : LockedInfo {
		[XmlAttribute()]
		public string title;
	}

	[Serializable()]
	public class Locked {
		/// <summary>
		/// The element name picks the subclass: a quest element fills a Quest, an achieve element
		/// fills an Achieve.
		/// </summary>
		[XmlElement("quest", typeof(Quest))]
		[XmlElement("achieve", typeof(Achieve))]
		public LockedInfo[] info;
	}

	[XmlAttribute()]
	public string name;
	[XmlAttribute()]
	[DefaultValue(0f)]
	public float mana;
	[XmlElement("locked")]
	public Locked locked;
	[XmlAttribute()]
	public bool hidden;
	[XmlAttribute()]
	public bool hiddenUntilUnlocked;
	[XmlAttribute()]
	public bool lockedInCreative;
	[XmlElement("row")]
	public Row[] rows;
	[XmlElement("timed")]
	public Timed timed;
	/// <summary>
	/// With no attribute, this maps to a "result" child element.
	/// </summary>
	public Item result;
}
