/*
 * Defines the XML shape of one quest as classes that XmlSerializer fills from a <quest> document.
 * The root holds the quest's attributes, its completion list and its steps, and each step nests
 * drawables, dialog texts, options and conditions. Element names pick the concrete subclass, so
 * one array can hold mixed node kinds in document order. Three families turn the parsed data into
 * runtime objects: drawable nodes build a QuestDrawable, option nodes build a QuestOptionNode, and
 * steps register themselves with a Quest. Clone and the copy constructors duplicate a node,
 * cloning each optional child only when it is present.
 */
using UnityEngine;
using System.Xml;
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using com.quavarex.i18n;

/// <summary>
/// Root type; XmlRoot binds it to the &lt;quest&gt; element, and npc and title are read from
/// attributes on that element.
/// </summary>
[Serializable]
[XmlRoot("quest")]
public class QuestXml 
{
	[XmlAttribute]
	public string npc;
	
	[XmlAttribute]
	public string title;
	
	/// <summary>
	/// Each &lt;complete&gt; child of &lt;quest&gt; becomes one Complete entry, in document order;
	/// with no such elements the array stays null.
	/// </summary>
	[XmlElement("complete")]
	public Complete[] completes;
	
	/// <summary>
	/// A bare Node carries no data, so only presence counts: a &lt;daily&gt; element gives a
	/// non-null Node and leaving it out leaves the field null; nojournal works the same way.
	/// </summary>
	[XmlElement]
	public Node daily;
	
	[XmlElement]
	public Node nojournal;
	
	/// <summary>
	/// The element name decides the subclass, so &lt;killstep&gt; becomes a KillStep and
	/// &lt;step&gt; a plain Step, all collected into one array in document order; Step.Create is
	/// virtual, so each entry later runs its own factory.
	/// </summary>
	[XmlElement("step", typeof(Step))]
	[XmlElement("craftstep", typeof(CraftStep))]
	[XmlElement("collectstep", typeof(CollectStep))]
	[XmlElement("removestep", typeof(RemoveStep))]
	[XmlElement("killstep", typeof(KillStep))]
	[XmlElement("consumestep", typeof(ConsumeStep))]
	public Step[] steps;
	
	/// <summary>
	/// Common base for every node; it holds no fields, so empty marker elements typed as Node only
	/// record whether they exist.
	/// </summary>
	[Serializable]
	public class Node
	{
		public Node()
		{
		}

		/// <summary>
		/// With no state to carry, a new empty Node is a full copy; subclasses override this so the
		/// copy keeps their concrete type and fields.
		/// </summary>
		public virtual Node Clone()
		{
			return new Node();
		}
	}
	
	// A node that is also able to draw on screen
	[Serializable]
	public class NodeDrawable : Node
	{
		public NodeDrawable() : base()
		{
		}

		public override Node Clone()
		{
			return new NodeDrawable();
		}

		/// <summary>
		/// Only drawable subclasses that override this can be built; calling it on one that does
		/// not, such as a plain Transform, throws "Create unsupported". The sheet argument defaults
		/// to SheetTitle.UI.
		/// </summary>
		public virtual QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			throw new Exception("Create unsupported");
		}
	}
	
	// A node that is able to do things to the game
	[Serializable]
	public class NodeOption : Node
	{
		/// <summary>
		/// Optional node read from an &lt;inverse&gt; child element; null when the element is
		/// absent.
		/// </summary>
		[XmlElement]
		public Node inverse;

		public NodeOption() : base()
		{
		}
		
		/// <summary>
		/// inverse is copied through its virtual Clone, so the copy gets its own instance of the
		/// same concrete type; a null inverse stays null.
		/// </summary>
		public NodeOption(NodeOption node) : base()
		{
			if(node.inverse != null)
				inverse = node.inverse.Clone();
		}
		
		public override Node Clone()
		{
			return new NodeOption(this); 
		}

		/// <summary>
		/// Option nodes with no override throw here, so a type such as Movement or Reference cannot
		/// be built directly, only through a subclass.
		/// </summary>
		public virtual QuestOptionNode Create(Quest quest)
		{
			throw new Exception("Create unsupported");
		}
	}
	
	[Serializable]
	public class Dialog : Node
	{
		/// <summary>
		/// XmlSerializer leaves the attribute out on write when it equals "N", and on read the
		/// field initializer supplies "N" when it is missing; every DefaultValue in this file pairs
		/// with its initializer in this way.
		/// </summary>
		[XmlAttribute]
		[DefaultValue("N")]
		public string lang = "N";
			
		/// <summary>
		/// XmlText maps the element's inner text to this field rather than an attribute or child.
		/// </summary>
		[XmlText]
		public string text;
		
		public Dialog() : base()
		{
		}
	}
	
	[Serializable]
	public class DialogOptions : Dialog
	{
		/// <summary>
		/// append and replace are StepOptions blocks, so each may carry info, options and drawables
		/// of its own.
		/// </summary>
		[XmlElement]
		public Append append;
		
		[XmlElement]
		public Replace replace;
		
		public DialogOptions() : base()
		{
		}
	}
	
	[Serializable]
	public class Intro : DialogOptions
	{
		public Intro() : base()
		{
		}
	}
	
	[Serializable]
	public class Desc : DialogOptions
	{
		/// <summary>
		/// Marker child: an &lt;intro&gt; element inside &lt;desc&gt; gives a non-null Node, and
		/// none leaves it null.
		/// </summary>
		[XmlElement("intro")]
		public Node intro;
		
		public Desc() : base()
		{
		}
	}
		
	[Serializable]
	public class Finish : DialogOptions
	{
		public Finish() : base()
		{
		}
	}
	
	/// <summary>
	/// Animation settings between two Transforms given as &lt;from&gt; and &lt;to&gt; children;
	/// loop and reverse default to true, speed to 1, start and wait to 0.
	/// </summary>
	[Serializable]
	public class Lerp
	{
		[XmlAttribute]
		[DefaultValue(true)]
		public bool loop = true;
		
		[XmlAttribute]
		[DefaultValue(true)]
		public bool reverse = true;
		
		[XmlAttribute]
		[DefaultValue(1f)]
		public float speed = 1f;
		
		[XmlAttribute]
		[DefaultValue(0f)]
		public float start = 0f;
		
		[XmlAttribute]
		[DefaultValue(0f)]
		public float wait = 0f;
		
		[XmlElement]
		public Transform from;
		
		[XmlElement]
		public Transform to;

		public Lerp()
		{
		}
		
		/// <summary>
		/// Scalars are copied by value; from and to are cloned, and because Transform.Clone returns
		/// Node the result is cast back to Transform.
		/// </summary>
		public Lerp(Lerp lerp)
		{
			loop = lerp.loop;
			reverse = lerp.reverse;
			speed = lerp.speed;
			start = lerp.start;
			wait = lerp.wait;
			from = lerp.from.Clone() as Transform;
			to = lerp.to.Clone() as Transform;
		}
		
		public Lerp Clone()
		{
			return new Lerp(this);
		}
	}
	
	/// <summary>
	/// A missing x, y or z attribute reads as 0.
	/// </summary>
	[Serializable]
	public class Position
	{
		[XmlAttribute]
		[DefaultValue(0)]
		public float x = 0f;
		
		[XmlAttribute]
		[DefaultValue(0)]
		public float y = 0f;
		
		[XmlAttribute]
		[DefaultValue(0)]
		public float z = 0f;
		
		public Position()
		{
		}

		public Position(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Position Clone()
		{
			return new Position(x, y, z);
		}
	}
	
	[Serializable]
	public class Rotation
	{
		[XmlAttribute]
		[DefaultValue(0)]
		public float angle = 0f;
		
		public Rotation()
		{
		}

		public Rotation(float angle)
		{
			this.angle = angle;
		}

		public Rotation Clone()
		{
			return new Rotation(angle);
		}
	}
	
	/// <summary>
	/// A missing x or y reads as 1, unlike Position, where a missing axis reads as 0.
	/// </summary>
	[Serializable]
	public class Scale
	{
		[XmlAttribute]
		[DefaultValue(1)]
		public float x = 1f;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public float y = 1f;
		
		public Scale()
		{
		}

		public Scale(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public Scale Clone()
		{
			return new Scale(x, y);
		}
	}
	
	/// <summary>
	/// Base for positioned drawables; each transform part is an optional child element and stays
	/// null when absent.
	/// </summary>
	[Serializable]
	public class Transform : NodeDrawable
	{
		[XmlElement]
		public Position position;
		
		[XmlElement]
		public Rotation rotation;
		
		[XmlElement]
		public Scale scale;
		
		[XmlElement]
		public Lerp lerp;
		
		/// <summary>
		/// Marker node: only whether a &lt;persist&gt; element is present is recorded.
		/// </summary>
		[XmlElement]
		public Node persist;
		
		[XmlAttribute]
		[DefaultValue("Quest")]
		public string location = "Quest";

		public Transform()
		{
		}
		
		/// <summary>
		/// location is always copied; each optional child is cloned only when set, so children
		/// missing in the source stay null in the copy.
		/// </summary>
		public Transform(Transform trans)
		{
			location = string.Copy(trans.location);
			
			if(trans.position != null)
				position = trans.position.Clone();
			
			if(trans.rotation != null)
				rotation = trans.rotation.Clone();
			
			if(trans.scale != null)
				scale = trans.scale.Clone();
			
			if(trans.lerp != null)
				lerp = trans.lerp.Clone();

			if(trans.persist != null)
				persist = trans.persist.Clone();
		}

		public override Node Clone()
		{
			return new Transform(this); 
		}
	}
	
	/// <summary>
	/// A color given either by name or by r, g, b, a channels that default to 1; when a name is set
	/// it wins over the channels.
	/// </summary>
	[Serializable]
	public class Color
	{
		[XmlAttribute]
		[DefaultValue(null)]
		public string name;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public float r = 1f;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public float g = 1f;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public float b = 1f;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public float a = 1f;

		public Color()
		{
		}

		/// <summary>
		/// name is copied only when non-empty, otherwise it stays null; channels are copied by
		/// value.
		/// </summary>
		public Color(Color color)
		{
			if(!string.IsNullOrEmpty(color.name))
				name = string.Copy(color.name);

			r = color.r;
			g = color.g;
			b = color.b;
			a = color.a;
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public Color(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// A non-empty name goes to Helper.ParseColor and the channels are ignored; otherwise the
		/// channels are used as given, e.g. r=1, g=0.5, b=0, a=1 with no name gives
		/// UnityEngine.Color(1, 0.5, 0, 1).
		/// </summary>
		public UnityEngine.Color ToColor()
		{
			if(!string.IsNullOrEmpty(name))
				return Helper.ParseColor(name);

			return new UnityEngine.Color(r, g, b, a);
		}

		public Color Clone()
		{
			return new Color(this);
		}

		/// <summary>
		/// Returns the name when set; otherwise the defaults print as "R: 1  G: 1  B: 1  A: 1".
		/// </summary>
		public override string ToString()
		{
			if(!string.IsNullOrEmpty(name))
				return name;

			return string.Format("R: {0}  G: {1}  B: {2}  A: {3}", r.ToString(), g.ToString(), b.ToString(), a.ToString());
		}
	}
	
	[Serializable]
	public class Image : Transform
	{
		[XmlAttribute]
		[DefaultValue("GUI")]
		public string atlas = "GUI";
		
		[XmlAttribute]
		public string sprite;
		
		[XmlAttribute]
		[DefaultValue("Center")]
		public string pivot = "Center";
		
		/// <summary>
		/// Starts as a new Color with all channels 1 and no name, so an image with no &lt;color&gt;
		/// child gets opaque white from ToColor.
		/// </summary>
		[XmlElement]
		public Color color = new Color();
		
		public Image() : base()
		{
		}
		
		/// <summary>
		/// base(image) copies the Transform parts first, then the image's own strings and a cloned
		/// color.
		/// </summary>
		public Image(Image image) : base(image)
		{	
			atlas = string.Copy(image.atlas);
			sprite = string.Copy(image.sprite);
			pivot = string.Copy(image.pivot);
			color = image.color.Clone();
		}

		public override Node Clone()
		{
			return new Image(this); 
		}

		/// <summary>
		/// Ignores quest and sheet; the QuestImage is built from this node alone.
		/// </summary>
		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestImage(this);
		}
	}
	
	[Serializable]
	public class Label : Transform
	{
		[XmlAttribute]
		[DefaultValue("N")]
		public string lang = "N";
		
		[XmlText]
		public string text;
		
		[XmlAttribute]
		[DefaultValue("TopLeft")]
		public string pivot = "TopLeft";
		
		public Label() : base()
		{
		}
		
		public Label(Label label) : base(label)
		{
			text = string.Copy(label.text); 
			lang = string.Copy(label.lang);
			pivot = string.Copy(label.pivot);
		}
		
		public override Node Clone()
		{
			return new Label(this);
		}

		/// <summary>
		/// Unlike Image and Item, the label passes the sheet on to QuestLabel.
		/// </summary>
		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestLabel(this, sheet);
		}
	}
	
	[Serializable]
	public class Item : Transform
	{
		[XmlAttribute]
		public string name;
		
		[XmlAttribute]
		[DefaultValue(0)]
		public int data = 0;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;
		
		[XmlElement]
		public Color color = new Color();

		public Item() : base()
		{
		}
		
		/// <summary>
		/// name is copied only when non-empty; data and count are value copies and color is cloned,
		/// so the copy does not share the source's Color.
		/// </summary>
		public Item(Item item) : base(item)
		{
			if(!string.IsNullOrEmpty(item.name))
				name = string.Copy(item.name); 
			
			data = item.data;
			count = item.count;
			color = item.color.Clone(); 
		}
		
		public override Node Clone()
		{
			return new Item(this); 
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestItem(this);
		}
	}
	
	[Serializable]
	public class Recipe : Transform
	{
		[XmlAttribute]
		[DefaultValue("Table")]
		public string type = "Table";
		
		[XmlAttribute]
		public string name;
		
		public Recipe() : base()
		{
		}
		
		public Recipe(Recipe recipe) : base(recipe)
		{
			name = string.Copy(recipe.name);
			type = string.Copy(recipe.type);
		}

		/// <summary>
		/// Sets only name and type; the Transform fields keep their defaults, with location "Quest"
		/// and no transform children.
		/// </summary>
		public Recipe(string name, string type)
		{
			this.name = name;
			this.type = type;
		}

		public override Node Clone()
		{
			return new Recipe(this); 
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestRecipe(this);
		}
	}
	
	[Serializable]
	public class Fade : NodeDrawable
	{
		[XmlAttribute]
		[DefaultValue(0)]
		public float start = 0f;
		
		[XmlAttribute]
		[DefaultValue(0)]
		public float delay = 0f;
		
		[XmlAttribute]
		[DefaultValue(0)]
		public float reverse = 0f;
		
		/// <summary>
		/// Defaults to opaque black (0, 0, 0, 1), unlike the white default used by Image and Item.
		/// </summary>
		[XmlElement]
		public Color color = new Color(0, 0, 0, 1);

		public Fade() : base()
		{
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestFade(this);
		}
	}

	/// <summary>
	/// Adds two optional marker children, ignore and reset, to the inverse inherited from
	/// NodeOption.
	/// </summary>
	[Serializable]
	public class Action : NodeOption
	{
		[XmlElement]
		public Node ignore;
		
		[XmlElement]
		public Node reset;

		public Action() : base()
		{
		}

		/// <summary>
		/// Calls base(action), so inverse is copied into a cloned Action or any subclass of it.
		/// </summary>
		public Action(Action action) : base(action)
		{
			if(action.ignore != null)
				ignore = action.ignore.Clone();

			if(action.reset != null)
				reset = action.reset.Clone();
		}
		
		public override Node Clone()
		{
			return new Action(this);
		}
	}

	[Serializable]
	public class Collect : Action
	{
		[XmlAttribute]
		[DefaultValue(null)]
		public string item;
		
		[XmlAttribute]
		[DefaultValue(0)]
		public int data = 0;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public Collect() : base()
		{
		}

		/// <summary>
		/// The cast passes the object as an Action, so the Action copy constructor copies inverse,
		/// ignore and reset before the item fields are copied here.
		/// </summary>
		public Collect(Collect collect) : base((Action)collect)
		{
			if(!string.IsNullOrEmpty(collect.item))
				item = string.Copy(collect.item); 

			data = collect.data;
			count = collect.count;
		}

		/// <summary>
		/// Sets only the item fields; inverse, ignore and reset stay null.
		/// </summary>
		public Collect(string item, int data, int count) : base()
		{
			this.item = item;
			this.data = data;
			this.count = count;
		}
		
		public override Node Clone()
		{
			return new Collect(this);
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestCollect(this, quest);
		}
	}
	
	[Serializable]
	public class Remove : Collect
	{
		public Remove() : base()
		{
		}

		/// <summary>
		/// Remove adds no fields, so copying the Collect part copies everything it has.
		/// </summary>
		public Remove(Remove remove) : base((Collect)remove)
		{
		}

		public override Node Clone()
		{
			return new Remove(this);
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestRemove(this, quest);
		}
	}

	[Serializable]
	public class Reward : Collect
	{
		[XmlAttribute]
		[DefaultValue(0)]
		public int exp = 0;
		
		[XmlAttribute]
		[DefaultValue(null)]
		public string recipe;
		
		[XmlAttribute]
		[DefaultValue("Table")]
		public string type = "Table";

		public Reward() : base()
		{
		}
			
		/// <summary>
		/// exp is always copied; type is kept only alongside a recipe. With recipe "X" and type
		/// "Table" both carry over, while with no recipe the copy's type is null, not the "Table"
		/// default.
		/// </summary>
		public Reward(Reward reward) : base((Collect)reward)
		{	
			exp = reward.exp;

			if(!string.IsNullOrEmpty(reward.recipe))
			{
				recipe = string.Copy(reward.recipe);
				type = string.Copy(reward.type);
			}
			else
				type = null;
		}
		
		public override Node Clone()
		{
			return new Reward(this);
		}

		/// <summary>
		/// Built through the static QuestReward.Create rather than a constructor.
		/// </summary>
		public override QuestOptionNode Create(Quest quest)
		{
			return QuestReward.Create(this, quest);
		}
	}

	[Serializable]
	public class Kill : Action
	{
		[XmlAttribute]
		public string enemy;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;
		
		public Kill() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestKill(this, quest);
		}
	}

	[Serializable]
	public class Place : Collect
	{
		public Place() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestPlace(this, quest);
		}
	}

	[Serializable]
	public class BreakBlock : Action
	{
		[XmlAttribute]
		[DefaultValue("Any")]
		public string type = "Any";
		
		public BreakBlock() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestBreakBlock(this, quest);
		}
	}

	[Serializable]
	public class Delay : Action
	{
		[XmlAttribute]
		public float secs;

		public Delay() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestDelay(this, quest);
		}
	}

	[Serializable]
	public class Speak : Action
	{
		[XmlAttribute]
		public string npc;
		
		public Speak() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestSpeak(this, quest);
		}
	}

	/// <summary>
	/// target defaults to "Player" when the attribute is absent.
	/// </summary>
	[Serializable]
	public class Consume : Collect
	{
		[XmlAttribute]
		[DefaultValue("Player")]
		public string target = "Player";
		
		public Consume() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestConsume(this, quest);
		}
	}

	[Serializable]
	public class ClearMobs : NodeOption
	{
		public ClearMobs() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestClearMobs();
		}
	}

	[Serializable]
	public class SpawnMobs : NodeOption
	{
		[XmlAttribute]
		[DefaultValue(true)]
		public bool value = true;
		
		public SpawnMobs() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestSpawnMobs(this);
		}
	}

	[Serializable]
	public class ExistMobs : NodeOption
	{
		[XmlAttribute]
		[DefaultValue(null)]
		public string name;
		
		public ExistMobs() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestExistMobs(this);
		}
	}

	[Serializable]
	public class Death : NodeOption
	{
		public Death() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestDeath();
		}
	}

	/// <summary>
	/// distance defaults to 2 when the attribute is absent.
	/// </summary>
	[Serializable]
	public class Spawn : NodeOption
	{
		[XmlAttribute]
		public string mob;
		
		[XmlAttribute]
		[DefaultValue(2f)]
		public float distance = 2f;
		
		public Spawn() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestSpawn(this);
		}
	}

	/// <summary>
	/// Holds the direction attribute, which defaults to "Any", for Look and Walk; it has no Create
	/// of its own, so building a bare Movement throws through NodeOption.Create.
	/// </summary>
	[Serializable]
	public class Movement : Action
	{
		[XmlAttribute]
		[DefaultValue("Any")]
		public string direction = "Any";

		public Movement() : base()
		{
		}
	}

	[Serializable]
	public class Look : Movement
	{	
		public Look() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestLook(this, quest);
		}
	}

	[Serializable]
	public class Walk : Movement
	{	
		public Walk() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestWalk(this, quest);
		}
	}

	[Serializable]
	public class Jump : Action
	{	
		public Jump() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestJump(this, quest);
		}
	}

	[Serializable]
	public class Mount : Action
	{
		[XmlAttribute]
		[DefaultValue("Any")]
		public string type = "Any";
		
		public Mount() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestMount(this, quest);
		}
	}

	[Serializable]
	public class UseTeleporter : Action
	{
		public UseTeleporter() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestUseTeleporter(this, quest);
		}
	}

	[Serializable]
	public class DisableMovement : NodeOption
	{
		public DisableMovement() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestDisableMovement();
		}
	}

	[Serializable]
	public class Store : NodeOption
	{
		[XmlAttribute]
		[DefaultValue(1f)]
		public float min;
		
		[XmlAttribute]
		[DefaultValue(1f)]
		public float max;
		
		public Store() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestStore(this);
		}
	}

	/// <summary>
	/// Supplies the id attribute shared by Click and Window; like Movement it cannot be built by
	/// itself.
	/// </summary>
	[Serializable]
	public class Reference : Action
	{
		[XmlAttribute]
		public string id;
		
		public Reference() : base()
		{
		}
	}

	[Serializable]
	public class Click : Reference
	{
		public Click() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestClick(this, quest);
		}
	}

	[Serializable]
	public class Window : Reference
	{
		public Window() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestWindow(this, quest);
		}
	}

	/// <summary>
	/// Action read from &lt;complete&gt; elements; a missing step attribute reads as "#end" and a
	/// missing count as 1.
	/// </summary>
	[Serializable]
	public class Complete : Action
	{
		[XmlAttribute]
		public string quest;
		
		[XmlAttribute]
		public int level;

		[XmlAttribute]
		public string item;

		[XmlAttribute]
		[DefaultValue(0)]
		public int data = 0;
		
		[XmlAttribute]
		[DefaultValue("#end")]
		public string step = "#end";
		
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;
		
		public Complete() : base()
		{
		}

		/// <summary>
		/// Built through the static QuestComplete.Create rather than a constructor.
		/// </summary>
		public override QuestOptionNode Create(Quest quest)
		{
			return QuestComplete.Create(this, quest);
		}
	}

	[Serializable]
	public class Pet : Action
	{
		[XmlAttribute]
		public string name;
		
		[XmlAttribute]
		public int level;
		
		public Pet() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestPetLevel(this, quest);
		}
	}

	[Serializable]
	public class Start : Action
	{
		[XmlAttribute]
		public string quest;
		
		public Start() : base()
		{
		}

		/// <summary>
		/// The quest argument is not passed on; QuestStart gets only this node.
		/// </summary>
		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestStart(this);
		}
	}

	[Serializable]
	public class Craft : Action
	{
		[XmlAttribute]
		public string name;
		
		[XmlAttribute]
		[DefaultValue("Table")]
		public string type = "Table";
		
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;
		
		public Craft() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestCraft(this, quest);
		}
	}

	[Serializable]
	public class Journal : NodeOption
	{
		public Journal() : base()
		{
		}

		/// <summary>
		/// The reverse of Start: the node adds no fields, so only the quest is passed on.
		/// </summary>
		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestJournal(quest);
		}
	}

	[Serializable]
	public class Close : NodeOption
	{
		public Close() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestClose();
		}
	}

	[Serializable]
	public class Attention : NodeOption
	{
		public Attention() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestAttention();
		}
	}

	[Serializable]
	public class Notify : NodeOption
	{
		[XmlText]
		public string text;
		
		public Notify() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestNotify(this);
		}
	}

	[Serializable]
	public class Function : NodeOption
	{
		[XmlAttribute]
		public string obj;
		
		[XmlAttribute]
		public string call;

		public Function() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestFunction(this);
		}
	}

	[Serializable]
	public class Teleport : NodeOption
	{
		public Teleport() : base()
		{
		}

		public override QuestOptionNode Create(Quest quest)
		{
			return new QuestTeleport();
		}
	}

	/// <summary>
	/// One selectable option of a step; its text, to, auto and fail attributes are read as raw
	/// strings, and check defaults to 0.1 while start and end default to 0.
	/// </summary>
	[Serializable]
	public class Option
	{
		[XmlAttribute]
		public string text;
		
		[XmlAttribute]
		public string to;
		
		[XmlAttribute]
		public string auto;
		
		[XmlAttribute]
		public string fail;
		
		[XmlAttribute]
		[DefaultValue(0f)]
		public float start = 0f;
		
		[XmlAttribute]
		[DefaultValue(0f)]
		public float end = 0f;
		
		[XmlAttribute]
		[DefaultValue(0.1f)]
		public float check = 0.1f;

		/// <summary>
		/// Each listed element name maps to one NodeOption subclass, and all are gathered into
		/// nodes in document order. An element not listed here is not deserialized, so a new option
		/// type needs both its class and a line in this list.
		/// </summary>
		[XmlElement("journal", typeof(Journal))]
		[XmlElement("close", typeof(Close))]
		[XmlElement("attention", typeof(Attention))]
		[XmlElement("collect", typeof(Collect))]
		[XmlElement("remove", typeof(Remove))]
		[XmlElement("kill", typeof(Kill))]
		[XmlElement("place", typeof(Place))]
		[XmlElement("reward", typeof(Reward))]
		[XmlElement("look", typeof(Look))]
		[XmlElement("walk", typeof(Walk))]
		[XmlElement("jump", typeof(Jump))]
		[XmlElement("breakblock", typeof(BreakBlock))]
		[XmlElement("click", typeof(Click))]
		[XmlElement("window", typeof(Window))]
		[XmlElement("craft", typeof(Craft))]
		[XmlElement("delay", typeof(Delay))]
		[XmlElement("speak", typeof(Speak))]
		[XmlElement("complete", typeof(Complete))]
		[XmlElement("start", typeof(Start))]
		[XmlElement("notify", typeof(Notify))]
		[XmlElement("function", typeof(Function))]
		[XmlElement("mount", typeof(Mount))]
		[XmlElement("useteleporter", typeof(UseTeleporter))]
		[XmlElement("pet", typeof(Pet))]
		[XmlElement("teleport", typeof(Teleport))]
		[XmlElement("clearmobs", typeof(ClearMobs))]
		[XmlElement("spawnmobs", typeof(SpawnMobs))]
		[XmlElement("existmobs", typeof(ExistMobs))]
		[XmlElement("spawn", typeof(Spawn))]
		[XmlElement("death", typeof(Death))]
		[XmlElement("disablemove", typeof(DisableMovement))]
		[XmlElement("store", typeof(Store))]
		public NodeOption[] nodes;

		public Option()
		{
		}
	}

	/// <summary>
	/// A nested StepDrawable whose drawables are built as one row with the given align, which
	/// defaults to "Left", on the given sheet.
	/// </summary>
	[Serializable]
	public class Row : StepDrawable
	{	
		[XmlAttribute]
		[DefaultValue("Left")]
		public string align = "Left";
		
		public Row() : base()
		{
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestDrawableRow(this, sheet);
		}
	}
	
	/// <summary>
	/// Inside this type a &lt;row&gt; element becomes another RewardDrawable, not a Row as in
	/// StepDrawable and Info, so reward lists can nest to any depth.
	/// </summary>
	[Serializable]
	public class RewardDrawable : NodeDrawable
	{
		[XmlElement("reward", typeof(Reward))]
		[XmlElement("row", typeof(RewardDrawable))]
		
		public Node[] nodes;
		
		public RewardDrawable() : base()
		{
		}
		
		/// <summary>
		/// The copy shares the source's nodes array and its elements rather than cloning them.
		/// </summary>
		public RewardDrawable(RewardDrawable reward) : base()
		{
			nodes = reward.nodes;
		}

		/// <summary>
		/// Walks nodes depth-first and flattens every Reward in document order; e.g. [A, row[B, C],
		/// D] returns [A, B, C, D]. Each nested RewardDrawable adds its own results through a
		/// recursive call.
		/// </summary>
		public List<Reward> FindRewards()
		{
			var rewards = new List<Reward>();

			foreach(var node in nodes)
			{
				if(node is Reward)
					rewards.Add(node as Reward);
				else if(node is RewardDrawable)
					rewards.AddRange((node as RewardDrawable).FindRewards());
			}

			return rewards;
		}
		
		public override Node Clone()
		{
			return new RewardDrawable(this);
		}
	}
	
	[Serializable]
	public class RewardDisplay : RewardDrawable
	{
		[XmlAttribute]
		[DefaultValue("Quest")]
		public string location = "Quest";
		
		[XmlAttribute]
		[DefaultValue("Award")]
		public string type = "Award";
		
		public RewardDisplay() : base()
		{
		}
		
		/// <summary>
		/// base(reward) shares the nodes array; location and type are copied.
		/// </summary>
		public RewardDisplay(RewardDisplay reward) : base(reward)
		{
			location = string.Copy(reward.location);
			type = string.Copy(reward.type);
		}
		
		public override Node Clone()
		{
			return new RewardDisplay(this);
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestRewardDisplay(this);
		}
	}

	/// <summary>
	/// Display-side form of a collect goal, holding item, data and count.
	/// </summary>
	[Serializable]
	public class CollectInfo : NodeDrawable
	{
		[XmlAttribute]
		[DefaultValue(null)]
		public string item;
		
		[XmlAttribute]
		[DefaultValue(0)]
		public int data = 0;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public CollectInfo() : base()
		{
		}

		public CollectInfo(CollectInfo collect) : base()
		{
			if(!string.IsNullOrEmpty(collect.item))
				item = string.Copy(collect.item); 

			data = collect.data;
			count = collect.count;
		}

		/// <summary>
		/// Takes only item, data and count from the Collect; the Action fields inverse, ignore and
		/// reset are not carried over.
		/// </summary>
		public CollectInfo(Collect collect) : base()
		{
			if(!string.IsNullOrEmpty(collect.item))
				item = string.Copy(collect.item); 

			data = collect.data;
			count = collect.count;
		}

		public CollectInfo(string item, int data, int count) : base()
		{
			this.item = item;
			this.data = data;
			this.count = count;
		}
		
		public override Node Clone()
		{
			return new CollectInfo(this);
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestInfoCollect(this);
		}
		
		/// <summary>
		/// Builds one info per input at the same index, so the output length always equals the
		/// input length, and an empty input gives an empty array.
		/// </summary>
		public static CollectInfo[] Convert(Collect[] collects)
		{
			var infoCollects = new CollectInfo[collects.Length];
			
			for(int i=0; i<collects.Length; i++)
				infoCollects[i] = new CollectInfo(collects[i]);
			
			return infoCollects;
		}
	}

	[Serializable]
	public class KillInfo : NodeDrawable
	{
		[XmlAttribute]
		public string enemy;
		
		[XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public KillInfo() : base()
		{
		}

		/// <summary>
		/// enemy is copied only when non-empty; count is copied by value.
		/// </summary>
		public KillInfo(Kill kill) : base()
		{
			if(!string.IsNullOrEmpty(kill.enemy))
				enemy = string.Copy(kill.enemy);

			count = kill.count;
		}
		
		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestInfoKill(this, quest);
		}
		
		public static KillInfo[] Convert(Kill[] kills)
		{
			var infoKills = new KillInfo[kills.Length];
			
			for(int i=0; i<kills.Length; i++)
				infoKills[i] = new KillInfo(kills[i]);
			
			return infoKills;
		}
	}
	
	[Serializable]
	public class PlaceInfo : CollectInfo
	{
		public PlaceInfo() : base()
		{
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestInfoPlace(this, quest);
		}
	}

	[Serializable]
	public class RemoveInfo : CollectInfo
	{
		public RemoveInfo() : base()
		{
		}

		/// <summary>
		/// The casts pick the base constructor for either source kind; RemoveInfo adds no fields of
		/// its own.
		/// </summary>
		public RemoveInfo(Remove remove) : base((Collect)remove)
		{
		}

		public RemoveInfo(RemoveInfo remove) : base((CollectInfo)remove)
		{
		}

		public override Node Clone()
		{
			return new RemoveInfo(this);
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestInfoRemove(this);
		}
		
		public static RemoveInfo[] Convert(Remove[] removes)
		{
			var infoRemoves = new RemoveInfo[removes.Length];
			
			for(int i=0; i<removes.Length; i++)
				infoRemoves[i] = new RemoveInfo(removes[i]);
			
			return infoRemoves;
		}
	}

	[Serializable]
	public class ConsumeInfo : CollectInfo
	{
		[XmlAttribute]
		[DefaultValue("Player")]
		public string target = "Player";
		
		public ConsumeInfo() : base()
		{
		}

		/// <summary>
		/// Copies the item fields through CollectInfo, then target.
		/// </summary>
		public ConsumeInfo(Consume consume) : base((Collect)consume)
		{
			target = consume.target;
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestInfoConsume(this, quest);
		}
		
		public static ConsumeInfo[] Convert(Consume[] consumes)
		{
			var infoConsumes = new ConsumeInfo[consumes.Length];
			
			for(int i=0; i<consumes.Length; i++)
				infoConsumes[i] = new ConsumeInfo(consumes[i]);
			
			return infoConsumes;
		}
	}

	/// <summary>
	/// A Label that builds QuestInfoLabel instead of QuestLabel; Info maps its &lt;label&gt;
	/// elements to this type.
	/// </summary>
	[Serializable]
	public class LabelInfo : Label
	{
		public LabelInfo() : base()
		{
		}

		public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
		{
			return new QuestInfoLabel(this, sheet);
		}
	}

	/// <summary>
	/// A Transform holding its own drawable list; compared with StepDrawable it adds the remove,
	/// collect, kill, place and consume info nodes, uses LabelInfo for labels and has no fade.
	/// </summary>
	[Serializable]
	public class Info : Transform
	{
		[XmlElement("image", typeof(Image))]
		[XmlElement("label", typeof(LabelInfo))]
		[XmlElement("item", typeof(Item))]
		[XmlElement("recipe", typeof(Recipe))]
		[XmlElement("row", typeof(Row))]
		[XmlElement("rewards", typeof(RewardDisplay))]
		[XmlElement("remove", typeof(RemoveInfo))]
		[XmlElement("collect", typeof(CollectInfo))]
		[XmlElement("kill", typeof(KillInfo))]
		[XmlElement("place", typeof(PlaceInfo))]
		[XmlElement("consume", typeof(ConsumeInfo))]
		public NodeDrawable[] nodes;

		public Info() : base()
		{
		}
		
		/// <summary>
		/// Makes a new array, but each slot refers to the same node object as the source.
		/// </summary>
		public Info(Info info) : base(info)
		{			
			nodes = new NodeDrawable[info.nodes.Length];

			for(int i=0; i<info.nodes.Length; i++)
				nodes[i] = info.nodes[i]; 
		}
	}

	/// <summary>
	/// Root of the step hierarchy: a Transform with a drawables list, where the element name picks
	/// each drawable's type.
	/// </summary>
	[Serializable]
	public class StepDrawable : Transform
	{
		[XmlElement("image", typeof(Image))]
		[XmlElement("label", typeof(Label))]
		[XmlElement("item", typeof(Item))]
		[XmlElement("recipe", typeof(Recipe))]
		[XmlElement("fade", typeof(Fade))]
		[XmlElement("row", typeof(Row))]
		[XmlElement("rewards", typeof(RewardDisplay))]
		public NodeDrawable[] drawables;

		public StepDrawable() : base()
		{
		}
	}

	/// <summary>
	/// Adds one optional &lt;info&gt; block and the &lt;option&gt; list to the drawables.
	/// </summary>
	[Serializable]
	public class StepOptions : StepDrawable
	{
		[XmlElement("info", typeof(Info))]
		public Info info;
		
		[XmlElement("option")]
		public Option[] options;
		
		public StepOptions() : base()
		{
		}
	}

	/// <summary>
	/// intro, desc and finish elements share one array in document order, so a reader tells them
	/// apart by runtime type.
	/// </summary>
	[Serializable]
	public class StepContents : StepOptions 
	{
		[XmlElement("intro", typeof(Intro))]
		[XmlElement("desc", typeof(Desc))]
		[XmlElement("finish", typeof(Finish))]
		public Dialog[] dialogs;
		
		public StepContents() : base()
		{
		}
	}

	/// <summary>
	/// A full StepContents block with its own type attribute and an id that defaults to "Any".
	/// </summary>
	[Serializable]
	public class Condition : StepContents
	{
		[XmlAttribute]
		public string type;
		
		[XmlAttribute]
		[DefaultValue("Any")]
		public string id = "Any";
		
		public Condition() : base()
		{
		}
	}

	/// <summary>
	/// A step as listed under &lt;quest&gt;; its id is a plain string attribute, and its conditions
	/// are full content blocks of their own.
	/// </summary>
	[Serializable]
	public class Step : StepContents
	{
		[XmlAttribute]
		public string id;

		[XmlElement("condition")]
		public Condition[] conditions;
		
		public Step() : base()
		{
		}

		/// <summary>
		/// Default path: the quest builds the step itself; the typed step subclasses below override
		/// this to use their own static factories.
		/// </summary>
		public virtual void Create(Quest quest)
		{
			quest.CreateStep(this);
		}
	}

	[Serializable]
	public class Replace : StepOptions
	{
		public Replace() : base()
		{
		}
	}

	[Serializable]
	public class Append : StepOptions
	{
		public Append() : base()
		{
		}
	}

	/// <summary>
	/// Adds no fields; base for the typed steps that each carry a goal list.
	/// </summary>
	[Serializable]
	public class FinishStep : Step
	{
		public FinishStep() : base()
		{
		}
	}

	[Serializable]
	public class CraftStep : FinishStep
	{
		[XmlElement("craft")]
		public Craft[] crafts;
		
		public CraftStep() : base()
		{
		}

		/// <summary>
		/// Hands this step to the static QuestStepCraft.Create instead of Quest.CreateStep; the
		/// collect, remove, kill and consume steps below follow the same pattern with their own
		/// factories.
		/// </summary>
		public override void Create(Quest quest)
		{
			QuestStepCraft.Create(this, quest);
		}
	}

	[Serializable]
	public class CollectStep : FinishStep
	{
		[XmlElement("collect")]
		public Collect[] collects;
		
		public CollectStep() : base()
		{
		}

		public override void Create(Quest quest)
		{
			QuestStepCollect.Create(this, quest);
		}
	}
	
	[Serializable]
	public class RemoveStep : FinishStep
	{
		[XmlElement("remove")]
		public Remove[] removes;
		
		public RemoveStep() : base()
		{
		}

		public override void Create(Quest quest)
		{
			QuestStepRemove.Create(this, quest);
		}
	}

	[Serializable]
	public class KillStep : FinishStep
	{
		[XmlElement("kill")]
		public Kill[] kills;
		
		public KillStep() : base()
		{
		}

		public override void Create(Quest quest)
		{
			QuestStepKill.Create(this, quest);
		}
	}

	[Serializable]
	public class ConsumeStep : FinishStep 
	{
		[XmlElement("consume")]
		public Consume[] consumes;
		
		public ConsumeStep() : base()
		{
		}

		public override void Create(Quest quest)
		{
			QuestStepConsume.Create(this, quest);
		}
	}
}
