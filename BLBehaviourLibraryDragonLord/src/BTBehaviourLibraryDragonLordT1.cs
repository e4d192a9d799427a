/// <summary>
/// Runs a fixed behaviour tree that first ticks a Stop action and then, through a priority choice
/// made by the agent, runs one of two sequences: a start-animation, attack and wait chain, or a
/// longer chain that adds a second animation, EnableBreath, a longer wait and the nested tree held
/// in ref13. Tick and Reset are the public entry points. They keep the agent and data in fields for
/// the span of the call and walk the private TickN and ResetN node methods, whose idxN, initN and
/// rstN fields carry each node's progress from one tick to the next. Leaf nodes call
/// sender.TickAgent and sender.ResetAgent with an action id. Those methods route the id to
/// delegates registered through SetInitForward, SetTickForward, SetResetForward or ReflectForwards,
/// and fall back to the agent's own Tick and Reset when no delegate is set. A Reset requested while
/// a tick is running is held back until that tick returns.
/// </summary>
public class BTBehaviourLibraryDragonLordT1 : Behave.Runtime.Tree
{
	/// <summary>
	/// Stays -1 until the first node is ticked. After that, SetActiveComponent overwrites it at the
	/// start of every node tick and nothing clears it again.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the dispatched action id only while TickAgent or ResetAgent runs, so a forward
	/// delegate can read it; it returns to -1 once dispatch ends.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Set from the floatParameter of each dispatch and cleared to 0 at the end of TickAgent.
	/// </summary>
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Valid only inside Tick and Reset; both set it before walking the nodes and null it
	/// afterwards, so ActiveAgent is null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Stored as whatever int the ActiveContext setter receives, with no range check; Reset puts it
	/// back to Unknown.
	/// </summary>
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// Non-null only while component 13, the nested tree, is the active component.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was written last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only for the duration of Tick; Reset checks it so that a reset arriving mid-tick is
	/// deferred rather than clearing node state that is still in use.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset call that arrives while tickActive is true; Tick performs the deferred reset
	/// after Tick0 returns.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag passed to the most recent TickAgent call, exposed through TickInit; unlike the
	/// string and float parameters it is not cleared after dispatch.
	/// </summary>
	private bool init;
	/// <summary>
	/// The AIF fields hold delegates stored by SetInitForward, the ATF fields delegates from
	/// SetTickForward, and the ARF fields delegates from SetResetForward, one of each per action
	/// id. The DIF, DTF and DRF fields below play the same three roles for ids 24 and 28. Any of
	/// them may be null, which makes dispatch fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFFlyRandomDir;
	private Behave.Runtime.TickForward ATFFlyRandomDir;
	private Behave.Runtime.ResetForward ARFFlyRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	/// <summary>
	/// Initialises the runtime core and the base tree with the agent. When reflectAgent is true it
	/// also binds the agent's matching methods as forward delegates through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT1(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT1(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Only initialises the runtime core. It neither calls base.Init nor binds delegates, so an
	/// instance built this way has no agent until one is supplied by the caller.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT1()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryDragonLord.ActionType);
		}
	}
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	/// <summary>
	/// The setter casts any int straight to ContextType, so values outside the enum are kept as
	/// they are.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			return 3.0f;
		}
	}
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		// Also copies the value into lastTicked, so LastTicked follows the most recent action
		// write.
		set
		{
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		// Also copies the value into lastTicked, overwriting any action id stored there.
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	public override string Name
	{
		get
		{
			return "FLYING/DragonAttackFly";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	/// <summary>
	/// Records which node is being ticked. Only id 13 has a reference tree, so ActiveReferenceTree
	/// points at ref13 while that node runs and is null for every other id.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 13:
		{
			activeReferenceTree = ref13;
			break;
		}
		default:
		{
			activeReferenceTree = null;
			break;
		}
		}
	}
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	public override int DataSize
	{
		get
		{
			return 188;
		}
	}
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	public override bool Plugged
	{
		get
		{
			return true;
		}
		// Assignments are ignored, so Plugged always reads true.
		set
		{
		}
	}
	/// <summary>
	/// Entry point for one evaluation pass. The agent, data and time are published in fields so
	/// that forward delegates and nested trees can read them through ActiveAgent, ActiveData and
	/// LastTickTime while the nodes run.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		// The caller's sender, not this tree, is what the nodes use for TickAgent, ResetAgent,
		// ActiveAgent and ActiveData lookups.
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// tickActive is already false here, so this Reset call runs in full instead of deferring
		// again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Clears all node progress through Reset0 and returns the last-ticked and context values to
	/// Unknown. If called during Tick, for example from a forward delegate, it only raises
	/// resetRequest and returns; the actual reset happens when Tick finishes.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		// Clearing the request first means a deferred reset runs once, not again on the following
		// tick.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/// <summary>
	/// Runs one leaf action or decorator by id. For a known id it returns Running when init is true
	/// and the init delegate reports Running. Otherwise it returns the tick delegate's result if
	/// one is set, or the result of sender.ActiveAgent.Tick. When the init delegate returns Success
	/// or Failure, that result is discarded and the tick step still runs in the same call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 8:
			{
				// The same three-step order — init delegate, tick delegate, agent fallback — is
				// repeated for every id in this switch.
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFEnableBreath != null)
				{
					result = ATFEnableBreath(sender);
					break;
				}
				// With no tick delegate, the agent itself handles the action; it can read the id
				// and parameters back through the sender's Active properties.
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 9:
			{
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 11:
			{
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 12:
			{
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFFlyRandomDirHorisontal != null)
				{
					result = ATFFlyRandomDirHorisontal(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 3:
			{
				if (init && AIFAttack != null && AIFAttack(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFAttack != null)
				{
					result = ATFAttack(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 21:
			{
				if (init && AIFWait != null && AIFWait(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 17:
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 18:
			{
				if (init && AIFStop != null && AIFStop(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (ATFStop != null)
				{
					result = ATFStop(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 24:
			{
				if (init && DIFDuration != null && DIFDuration(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 28:
			{
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == (Behave.Runtime.BehaveResult.Running))
				{
					result = (Behave.Runtime.BehaveResult.Running);
					break;
				}
				if (DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
		default:
			{
				// Ids without a case are logged and reported as Failure, which fails the leaf node
				// that dispatched them.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// Dispatch state is cleared so that ActiveID and the parameters read as empty between
		// calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
	/// <summary>
	/// Resets one leaf by id. A registered reset delegate handles it alone and returns early;
	/// otherwise, and for any unknown id, the agent's own Reset is called. Unlike TickAgent, an
	/// unknown id is neither logged nor rejected.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 8:
			{
				if (ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 9:
			{
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 11:
			{
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 12:
			{
				if (ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 3:
			{
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 21:
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 17:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 18:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 24:
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 28:
			{
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
		default:
			{
				break;
			}
		}
		// Reached when no reset delegate exists for the id, including the default case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Stores or replaces the init delegate for an action id; passing null removes it. Returns
	/// false and stores nothing when the id is not one of the ten handled ids.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 8:
			{
				AIFEnableBreath = init;
				break;
			}
		case 9:
			{
				AIFEvadeTarget = init;
				break;
			}
		case 11:
			{
				AIFFlyRandomDir = init;
				break;
			}
		case 12:
			{
				AIFFlyRandomDirHorisontal = init;
				break;
			}
		case 3:
			{
				AIFAttack = init;
				break;
			}
		case 21:
			{
				AIFWait = init;
				break;
			}
		case 17:
			{
				AIFStartAnimation = init;
				break;
			}
		case 18:
			{
				AIFStop = init;
				break;
			}
		case 24:
			{
				DIFDuration = init;
				break;
			}
		case 28:
			{
				DIFIfRandom = init;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Same contract as SetInitForward, for the delegates that TickAgent calls on every tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 8:
			{
				ATFEnableBreath = tick;
				break;
			}
		case 9:
			{
				ATFEvadeTarget = tick;
				break;
			}
		case 11:
			{
				ATFFlyRandomDir = tick;
				break;
			}
		case 12:
			{
				ATFFlyRandomDirHorisontal = tick;
				break;
			}
		case 3:
			{
				ATFAttack = tick;
				break;
			}
		case 21:
			{
				ATFWait = tick;
				break;
			}
		case 17:
			{
				ATFStartAnimation = tick;
				break;
			}
		case 18:
			{
				ATFStop = tick;
				break;
			}
		case 24:
			{
				DTFDuration = tick;
				break;
			}
		case 28:
			{
				DTFIfRandom = tick;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Same contract as SetInitForward, for the delegates that ResetAgent calls.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 8:
			{
				ARFEnableBreath = reset;
				break;
			}
		case 9:
			{
				ARFEvadeTarget = reset;
				break;
			}
		case 11:
			{
				ARFFlyRandomDir = reset;
				break;
			}
		case 12:
			{
				ARFFlyRandomDirHorisontal = reset;
				break;
			}
		case 3:
			{
				ARFAttack = reset;
				break;
			}
		case 21:
			{
				ARFWait = reset;
				break;
			}
		case 17:
			{
				ARFStartAnimation = reset;
				break;
			}
		case 18:
			{
				ARFStop = reset;
				break;
			}
		case 24:
			{
				DRFDuration = reset;
				break;
			}
		case 28:
			{
				DRFIfRandom = reset;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Asks the base class to bind forward delegates for each of the ten ids by the given name on
	/// the target. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		base.ReflectForwards(target, 18, "StopAction");
		base.ReflectForwards(target, 17, "StartAnimationAction");
		base.ReflectForwards(target, 9, "EvadeTargetAction");
		base.ReflectForwards(target, 11, "FlyRandomDirAction");
		base.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
		base.ReflectForwards(target, 3, "AttackAction");
		base.ReflectForwards(target, 21, "WaitAction");
		base.ReflectForwards(target, 8, "EnableBreathAction");
		base.ReflectForwards(target, 24, "DurationDecorator");
		base.ReflectForwards(target, 28, "IfRandomDecorator");
	}
	/// <summary>
	/// Passes every one of the thirty forward fields, together with the target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
	}
	/// <summary>
	/// idx0 is the index of the child of the root sequence that is currently running; rst0 records
	/// that the node has been ticked since its last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	/// <summary>
	/// Root sequence of two children: Stop (Tick1), then the priority selector (Tick2). Example: on
	/// a first tick where Stop succeeds, idx0 becomes 1, and idx0 - 1 == 0 matches the recursion
	/// case, so Tick2 runs in the same tick. If Tick2 then returns Running, the root returns
	/// Running and resumes at Tick2 on the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Every TickN sets its rst flag, so the matching ResetN only does work for nodes that have
		// actually been ticked since their last reset.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult cr0;
		switch (idx0)
		{
		case 0:
		{
			cr0 = Tick1(sender);
			break;
		}
		case 1:
		{
			cr0 = Tick2(sender);
			break;
		}
		// An out-of-range index is treated as a finished sequence: it is reset and reported as
		// Success.
		default:
		{
			Reset0(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		}
		Behave.Runtime.BehaveResult result = cr0;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx0 += 1;
			// Both children have succeeded, so the whole sequence succeeds and its index returns
			// to 0.
			if (idx0 >= 2)
			{
				Reset0(sender);
				return (Behave.Runtime.BehaveResult.Success);
			}
			switch (idx0 - 1)
			{
			case 0:
			{
				return Tick0(sender);
			}
			}
			return (Behave.Runtime.BehaveResult.Running);
		}
		// Any child failure fails the sequence and resets it, so the next tick starts again from
		// Stop.
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset0(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	/// <summary>
	/// The rst0 guard makes repeated resets cheap and keeps children that were never ticked from
	/// getting a ResetAgent call.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	/// <summary>
	/// True means the next Stop dispatch is a fresh start; it stays false only while Stop keeps
	/// returning Running.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	/// <summary>
	/// Leaf for the Stop action. It records Stop as the sender's last ticked action, and on Success
	/// or Failure it resets itself so the next visit starts with init true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult cr1 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Stop;
		// Only a Running result keeps init off, so a resumed action is ticked without its init
		// step.
		init1 = (cr1 != (Behave.Runtime.BehaveResult.Running));
		if (cr1 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset1(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr1 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset1(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		// The empty string and 0 match the parameters used when ticking, so reset delegates and
		// the agent see the same values on both paths.
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Stop, sender, string.Empty, 0.0f);
		rst1 = false;
	}
	/// <summary>
	/// init2 true means the next tick chooses a branch again; idx2 keeps the chosen branch while it
	/// is Running.
	/// </summary>
	private bool init2 = true;
	private int idx2;
	private bool rst2;
	/// <summary>
	/// Priority selector. The branch is chosen only on the first tick after a reset and kept while
	/// that branch returns Running. The branch's Success or Failure is passed up and resets the
	/// selector.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if (init2)
		{
			// The agent is asked to pick between the two priority outputs. PriorityOutput1 chooses
			// the short sequence (Tick3) and PriorityOutput2 the long one (Tick7).
			switch ((BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, (int)BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1, (int)BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2, (int)BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1, (int)BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2))
			{
			case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:
			{
				idx2 = 3;
				break;
			}
			case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:
			{
				idx2 = 7;
				break;
			}
			// Unknown and any other value fail at once without resetting; init2 stays true, so the
			// next tick asks the agent again.
			case BLBehaviourLibraryDragonLord.PriorityType.Unknown:
			{
				return (Behave.Runtime.BehaveResult.Failure);
			}
			default:
			{
				return (Behave.Runtime.BehaveResult.Failure);
			}
			}
		}
		// Starts at Failure so that an idx2 other than 3 or 7 yields Failure.
		Behave.Runtime.BehaveResult cr2 = (Behave.Runtime.BehaveResult.Failure);
		switch (idx2)
		{
		case 3:
		{
			cr2 = Tick3(sender);
			break;
		}
		case 7:
		{
			cr2 = Tick7(sender);
			break;
		}
		}
		Behave.Runtime.BehaveResult result = cr2;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset2(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset2(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		// Clearing init2 keeps the same branch on the next tick instead of asking the agent again.
		case Behave.Runtime.BehaveResult.Running:
		{
			init2 = false;
			return (Behave.Runtime.BehaveResult.Running);
		}
		}
		return (Behave.Runtime.BehaveResult.Failure);
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		// The two branch resets are guarded by their own rst flags, so only the branch that
		// actually ran does any work.
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset7(sender);
		rst2 = false;
	}
	/// <summary>
	/// idx3 indexes the three children of the short sequence; rst3 marks that it needs a reset.
	/// </summary>
	private int idx3;
	private bool rst3;
	/// <summary>
	/// Sequence of start animation with "Fly attack", Attack, and Wait with float parameter 0.1.
	/// The recursion switch lists every index, so each child success moves straight on to the next
	/// child in the same tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult cr3;
		switch (idx3)
		{
		case 0:
		{
			cr3 = Tick4(sender);
			break;
		}
		case 1:
		{
			cr3 = Tick5(sender);
			break;
		}
		case 2:
		{
			cr3 = Tick6(sender);
			break;
		}
		default:
		{
			Reset3(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		}
		Behave.Runtime.BehaveResult result = cr3;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx3 += 1;
			// Three children, so reaching index 3 completes the sequence.
			if (idx3 >= 3)
			{
				Reset3(sender);
				return (Behave.Runtime.BehaveResult.Success);
			}
			switch (idx3 - 1)
			{
			case 0:
			{
				return Tick3(sender);
			}
			case 1:
			{
				return Tick3(sender);
			}
			case 2:
			{
				return Tick3(sender);
			}
			}
			return (Behave.Runtime.BehaveResult.Running);
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset3(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst3 = false;
	}
	/// <summary>
	/// Start-animation leaf of the short sequence; the "Fly attack" string reaches the action
	/// through ActiveStringParameter.
	/// </summary>
	private bool init4 = true;
	private bool rst4;
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Records StartAnimation as the sender's last action even when the dispatch fails.
		Behave.Runtime.BehaveResult cr4 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, init4, sender, ("Fly attack"), 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation;
		init4 = (cr4 != (Behave.Runtime.BehaveResult.Running));
		if (cr4 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset4(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr4 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset4(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, sender, ("Fly attack"), 0.0f);
		rst4 = false;
	}
	private bool init5 = true;
	private bool rst5;
	/// <summary>
	/// Attack leaf of the short sequence, with no parameters; it follows the same init and reset
	/// pattern as the Stop leaf.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult cr5 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Attack, init5, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Attack;
		init5 = (cr5 != (Behave.Runtime.BehaveResult.Running));
		if (cr5 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset5(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr5 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset5(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Attack, sender, string.Empty, 0.0f);
		rst5 = false;
	}
	private bool init6 = true;
	private bool rst6;
	/// <summary>
	/// Wait leaf of the short sequence, dispatched with float parameter 0.1 and the same value on
	/// reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult cr6 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, init6, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Wait;
		init6 = (cr6 != (Behave.Runtime.BehaveResult.Running));
		if (cr6 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset6(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr6 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset6(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, sender, string.Empty, 0.1f);
		rst6 = false;
	}
	/// <summary>
	/// idx7 indexes the six children of the long sequence; rst7 marks that it needs a reset.
	/// </summary>
	private int idx7;
	private bool rst7;
	/// <summary>
	/// Sequence of start animation "Fly breath fire", Wait 0.1, EnableBreath "True", Attack, Wait
	/// 1.0, and the nested tree ref13. Unlike Tick3, a child success does not always move on in the
	/// same tick. See the recursion switch below.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult cr7;
		switch (idx7)
		{
		case 0:
		{
			cr7 = Tick8(sender);
			break;
		}
		case 1:
		{
			cr7 = Tick9(sender);
			break;
		}
		case 2:
		{
			cr7 = Tick10(sender);
			break;
		}
		case 3:
		{
			cr7 = Tick11(sender);
			break;
		}
		case 4:
		{
			cr7 = Tick12(sender);
			break;
		}
		case 5:
		{
			cr7 = Tick13(sender);
			break;
		}
		default:
		{
			Reset7(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		}
		Behave.Runtime.BehaveResult result = cr7;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx7 += 1;
			if (idx7 >= 6)
			{
				Reset7(sender);
				return (Behave.Runtime.BehaveResult.Success);
			}
			// Only successes of child 0, 3 and 4 move on at once. Example: after the 0.1 wait
			// (child 1) succeeds, idx7 becomes 2 and Running is returned, so EnableBreath first
			// runs on the next tick. The same holds after EnableBreath succeeds.
			switch (idx7 - 1)
			{
			case 0:
			{
				return Tick7(sender);
			}
			case 3:
			{
				return Tick7(sender);
			}
			case 4:
			{
				return Tick7(sender);
			}
			}
			return (Behave.Runtime.BehaveResult.Running);
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset7(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		// The nested tree's reset runs only if ref13 was ticked since the last reset.
		Reset13(sender);
		rst7 = false;
	}
	private bool init8 = true;
	private bool rst8;
	/// <summary>
	/// Start-animation leaf of the long sequence, using the string "Fly breath fire".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult cr8 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, init8, sender, ("Fly breath fire"), 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation;
		init8 = (cr8 != (Behave.Runtime.BehaveResult.Running));
		if (cr8 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset8(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr8 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset8(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, sender, ("Fly breath fire"), 0.0f);
		rst8 = false;
	}
	private bool init9 = true;
	private bool rst9;
	/// <summary>
	/// First Wait leaf of the long sequence, with float parameter 0.1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult cr9 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, init9, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Wait;
		init9 = (cr9 != (Behave.Runtime.BehaveResult.Running));
		if (cr9 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset9(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr9 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset9(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, sender, string.Empty, 0.1f);
		rst9 = false;
	}
	private bool init10 = true;
	private bool rst10;
	/// <summary>
	/// EnableBreath leaf, dispatched with the string "True"; this string is also passed on reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult cr10 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath, init10, sender, "True", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath;
		init10 = (cr10 != (Behave.Runtime.BehaveResult.Running));
		if (cr10 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset10(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr10 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset10(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.EnableBreath, sender, "True", 0.0f);
		rst10 = false;
	}
	private bool init11 = true;
	private bool rst11;
	/// <summary>
	/// Attack leaf of the long sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult cr11 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Attack, init11, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Attack;
		init11 = (cr11 != (Behave.Runtime.BehaveResult.Running));
		if (cr11 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset11(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr11 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset11(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Attack, sender, string.Empty, 0.0f);
		rst11 = false;
	}
	private bool init12 = true;
	private bool rst12;
	/// <summary>
	/// Second Wait leaf of the long sequence. It differs from the others only by its float
	/// parameter of 1.0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult cr12 = sender.TickAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, init12, sender, string.Empty, 1.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Wait;
		init12 = (cr12 != (Behave.Runtime.BehaveResult.Running));
		if (cr12 == (Behave.Runtime.BehaveResult.Success))
		{
			Reset12(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		if (cr12 == (Behave.Runtime.BehaveResult.Failure))
		{
			Reset12(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryDragonLord.ActionType.Wait, sender, string.Empty, 1.0f);
		rst12 = false;
	}
	/// <summary>
	/// A nested tree instance owned by this tree; it keeps its own node state between ticks and is
	/// reset along with this node.
	/// </summary>
	private BTBehaviourLibraryDragonLordT7 ref13 = new BTBehaviourLibraryDragonLordT7();
	private bool rst13;
	/// <summary>
	/// Ticks the nested tree with the sender's agent and data. Its Success or Failure resets it and
	/// is passed up, and any other result is reported as Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult cr13 = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		Behave.Runtime.BehaveResult result = cr13;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset13(sender);
			return (Behave.Runtime.BehaveResult.Success);
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset13(sender);
			return (Behave.Runtime.BehaveResult.Failure);
		}
		}
		return (Behave.Runtime.BehaveResult.Running);
	}
	/// <summary>
	/// Resets the nested tree with the same agent and data arguments used for ticking. If that tree
	/// is mid-tick, its own Reset defers the work.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}
}
