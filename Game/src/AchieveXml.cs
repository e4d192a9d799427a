/*
 * Maps an achievements XML file onto plain classes for XmlSerializer, which reads the file into
 * this object graph. Each achieve element holds goal, notify and reward elements. The tag name of
 * a goal element picks which Option subclass the serializer builds, and each Option then turns
 * itself into its runtime AchieveOption through Create, given the owning Achievement.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

/// <summary>
/// Root of an achievements file, read with XmlSerializer: a list of achieve elements, each with
/// its goals, its notifications and its rewards.
/// </summary>
[Serializable]
[XmlRoot("achievements")]
public class AchieveXml
{
	[XmlElement("achieve")]
	public Achieve[] achievements;

	[Serializable]
	public class Achieve
	{
		[XmlAttribute]
		public string title;

		[XmlAttribute]
		[DefaultValue(false)]
		public bool hidden;

		[XmlAttribute]
		public string completeQuest;

		[XmlAttribute]
		public string npc;

		/// <summary>
		/// The tag name picks the subclass: for example, a kill element becomes a Kill and a travel
		/// element becomes a Travel, all in the one array in document order. A tag not listed here
		/// is not read into options.
		/// </summary>
		[XmlElement("kill", typeof(Kill))]
		[XmlElement("breakblock", typeof(BreakBlock))]
		[XmlElement("collect", typeof(Item))]
		[XmlElement("daily", typeof(Daily))]
		[XmlElement("player", typeof(Player))]
		[XmlElement("travel", typeof(Travel))]
		[XmlElement("almefent", typeof(AlmeFent))]
		public Option[] options;

		[XmlElement("notify")]
		public Notify[] notifies;

		[XmlElement("reward")]
		public Reward[] rewards;
	}

	/// <summary>
	/// Base of the goal elements; each one builds its own option.
	/// </summary>
	[Serializable]
	public abstract class Option
	{
		/// <summary>
		/// Each subclass builds its own AchieveOption from its attributes, so a new goal kind needs
		/// both a subclass here and a matching XmlElement line on options.
		/// </summary>
		public abstract AchieveOption Create(Achievement achieve);
	}

	[Serializable]
	public class Kill : Option
	{
		/// <summary>
		/// XmlSerializer uses DefaultValue only when writing, leaving out attributes equal to it;
		/// the field initializer is what gives "Any" when the attribute is missing on read.
		/// </summary>
		[XmlAttribute]
		[DefaultValue("Any")]
		public string enemy = "Any";

		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		[XmlAttribute]
		public string item;

		public override AchieveOption Create(Achievement achieve)
		{
			// Both null and "" for item build an AchieveKill; any other item text builds an
			// AchieveKillItem.
			if (string.IsNullOrEmpty(item))
				return new AchieveKill(this, achieve);
			return new AchieveKillItem(this, achieve);
		}
	}

	[Serializable]
	public class BreakBlock : Option
	{
		[XmlAttribute]
		public string tool;

		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public override AchieveOption Create(Achievement achieve)
		{
			return new AchieveBreakBlock(this, achieve);
		}
	}

	[Serializable]
	public class Item : Option
	{
		[XmlAttribute]
		public string item;

		[XmlAttribute]
		[DefaultValue(0)]
		public int data;

		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public override AchieveOption Create(Achievement achieve)
		{
			return new AchieveCollectItem(this, achieve);
		}
	}

	[Serializable]
	public class Daily : Option
	{
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public override AchieveOption Create(Achievement achieve)
		{
			return new AchieveDaily(this, achieve);
		}
	}

	[Serializable]
	public class Player : Option
	{
		[XmlAttribute]
		[DefaultValue(0)]
		public int level;

		public override AchieveOption Create(Achievement achieve)
		{
			// Built through the static AchievePlayer.Create rather than a constructor, so the
			// returned option type is decided there.
			return AchievePlayer.Create(this, achieve);
		}
	}

	/// <summary>
	/// type is "Walk", "Vehicle" or "Mount".
	/// </summary>
	[Serializable]
	public class Travel : Option
	{
		/// <summary>
		/// Has no initializer or DefaultValue, so a travel element without distance reads as 0.
		/// </summary>
		[XmlAttribute]
		public int distance;

		[XmlAttribute]
		[DefaultValue("Walk")]
		public string type = "Walk";

		public override AchieveOption Create(Achievement achieve)
		{
			return new AchieveTravel(this, achieve);
		}
	}

	[Serializable]
	public class AlmeFent : Option
	{
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public override AchieveOption Create(Achievement achieve)
		{
			return new AchieveAlmeFent(this, achieve);
		}
	}

	[Serializable]
	public class Notify
	{
		[XmlAttribute]
		public string text;
	}

	/// <summary>
	/// One of recipe (with its station type), item (with data and count) or exp.
	/// </summary>
	[Serializable]
	public class Reward
	{
		/// <summary>
		/// All of these fields are optional attributes, so one reward element may set several of
		/// them at once; a missing one keeps its initializer value, such as count 1 or type
		/// "Table".
		/// </summary>
		[XmlAttribute]
		public string recipe;

		[XmlAttribute]
		[DefaultValue("Table")]
		public string type = "Table";

		[XmlAttribute]
		public string item;

		[XmlAttribute]
		[DefaultValue(0)]
		public int data;

		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		[XmlAttribute]
		[DefaultValue(0)]
		public int exp;
	}
}
