/*
 * Runs a fixed behaviour tree named "FLYING/DragonAttackFly" for one agent. Each numbered private
 * TickN/ResetN pair is one node, and node 0 is the root. Tick enters at Tick0 and walks down
 * through sequences, a priority selector and a decorator. Leaf actions call back into
 * sender.TickAgent, which picks a registered delegate for the component id or falls back to the
 * agent's own Tick. Progress between frames lives in the idxN, initN and rstN fields, so a node
 * that returns Running resumes at the same child on the next Tick. The ResetN methods clear that
 * progress and tell the agent to reset each action that was started.
 */
using System;

/// <summary>
/// Tree nodes: 0 is a two-step sequence of action 25 then selector 2. Selector 2 picks sequence 3
/// (action 23 with "Fly attack", then action 1) or sequence 6. Sequence 6 runs action 23 with "Fly
/// breath fire", action 29, action 9, action 1, action 29, then decorator 38 over the reference
/// tree held in node 13.
/// </summary>
public class BTBehaviourLibraryPetsT64 : Behave.Runtime.Tree
{
	/// <summary>
	/// The active* fields describe the call in progress and are exposed through the matching
	/// properties; Tick and TickAgent set them and clear them again before returning.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init;
	/// <summary>
	/// Forward delegates, three per component id: AIF/DIF run on an action's first tick, ATF/DTF
	/// run every tick, ARF/DRF run on reset. A null field means TickAgent or ResetAgent falls back
	/// to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop = null;
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFEvadeTarget = null;
	private Behave.Runtime.TickForward ATFEvadeTarget = null;
	private Behave.Runtime.ResetForward ARFEvadeTarget = null;
	private Behave.Runtime.TickForward AIFFlyRandomDir = null;
	private Behave.Runtime.TickForward ATFFlyRandomDir = null;
	private Behave.Runtime.ResetForward ARFFlyRandomDir = null;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal = null;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal = null;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal = null;
	private Behave.Runtime.TickForward AIFWait = null;
	private Behave.Runtime.TickForward ATFWait = null;
	private Behave.Runtime.ResetForward ARFWait = null;
	private Behave.Runtime.TickForward AIFAttack = null;
	private Behave.Runtime.TickForward ATFAttack = null;
	private Behave.Runtime.ResetForward ARFAttack = null;
	private Behave.Runtime.TickForward AIFEnableBreath = null;
	private Behave.Runtime.TickForward ATFEnableBreath = null;
	private Behave.Runtime.ResetForward ARFEnableBreath = null;
	private Behave.Runtime.TickForward DIFDuration = null;
	private Behave.Runtime.TickForward DTFDuration = null;
	private Behave.Runtime.ResetForward DRFDuration = null;
	private Behave.Runtime.TickForward DIFIfRandom = null;
	private Behave.Runtime.TickForward DTFIfRandom = null;
	private Behave.Runtime.ResetForward DRFIfRandom = null;
	/// <summary>
	/// idxN is the child position that sequence or selector N resumes at. rstN is set when node N
	/// is ticked and cleared by ResetN, so a reset only reaches nodes touched since the last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private int idx3;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private int idx6;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;

	/// <summary>
	/// Initialises the runtime, binds the tree to the agent through the base class, and binds
	/// forward delegates from the agent when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT64(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent == true)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true, so delegates are always
	/// reflected from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT64(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// initN is true when the next tick of leaf or decorator N is its first since it last finished
	/// or was reset; it is passed to TickAgent as the init flag.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	/// <summary>
	/// Node 13 ticks this separate tree instance as a subtree; it is created with the object and
	/// reused for every run.
	/// </summary>
	private BTBehaviourLibraryPetsT76 ref13 = new BTBehaviourLibraryPetsT76();

	/// <summary>
	/// Only initialises the runtime; unlike the other constructors it does not call base.Init, so
	/// no agent is bound here.
	/// </summary>
	internal BTBehaviourLibraryPetsT64()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions
	{
		get 
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	public override bool TickActive
	{
		get 
		{
			return tickActive;
		}
	}
	public override int ActiveContext
	{
		get 
		{
			return (int)activeContext;
		}
		set 
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	public override float Frequency
	{
		get 
		{
			return 3f;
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
		// Also overwrites lastTicked, so LastTicked reports whichever of an action or a decorator
		// was set most recently.
		set 
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get 
		{
			return (int)lastTickedDecorator;
		}
		// Writes lastTicked as well, sharing it with LastTickedAction.
		set 
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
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
		// Values written here are discarded; the getter always reports true.
		set 
		{
		}
	}

	/// <summary>
	/// Records which node is executing. Only node 13 has a reference tree, so ActiveReferenceTree
	/// is ref13 while that node runs and null for every other id.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 13:
			activeReferenceTree = ref13;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// Publishes agent and data for the duration of one pass from the root, stamps the tick time,
	/// and clears agent and data again before returning the root's result.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Any Reset that arrived while the tree was ticking was only recorded; it is carried out
		// here, after the pass has finished, so node state is not cleared under a node that is
		// still running.
		if (resetRequest == true)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Resets the whole tree from the root and clears the last-ticked and context values. If a tick
	/// is in progress, it only sets resetRequest, and Tick performs the reset when it ends.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive == true)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// These are cleared only after Reset0, because the leaf resets inside it go through
		// ResetAgent, which may still read the tree state.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Runs one leaf action or decorator by component id. It stores the id, init flag and
	/// parameters so delegates and the agent can read them during the call, then clears the id and
	/// parameters afterwards. The init flag field is left as it was set.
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
		case 10:
			// The init delegate runs only on the first tick and can only veto. If it returns
			// Failure the step fails; if it returns Success or Running, control falls through to
			// the tick delegate in the same call.
			if (init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else
			{
				// With no tick delegate bound for this id, the agent's own Tick decides the
				// result.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 13:
			if (init == true && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFFlyRandomDir != null)
			{
				result = ATFFlyRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 14:
			if (init == true && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFFlyRandomDirHorisontal != null)
			{
				result = ATFFlyRandomDirHorisontal(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29:
			if (init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9:
			if (init == true && AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFEnableBreath != null)
			{
				result = ATFEnableBreath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 32:
			if (init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25:
			if (init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1:
			if (init == true && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 23:
			if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 38:
			if (init == true && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (DTFIfRandom != null)
			{
				result = DTFIfRandom(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			// An id outside the ten handled components is logged and treated as Failure rather
			// than thrown.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// Resets one leaf action or decorator by id. A bound reset delegate replaces the agent's
	/// Reset, and that path returns early, clearing only activeID. An unknown id, or a known id
	/// without a delegate, reaches sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 10:
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 13:
			if (ARFFlyRandomDir != null)
			{
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 14:
			if (ARFFlyRandomDirHorisontal != null)
			{
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 29:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if (ARFEnableBreath != null)
			{
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		case 32:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 1:
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 23:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 38:
			if (DRFIfRandom != null)
			{
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Binds the first-tick delegate for a component id and returns true; returns false and stores
	/// nothing for an id this tree does not use. Passing null unbinds it.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 10:
			AIFEvadeTarget = init;
			break;
		case 13:
			AIFFlyRandomDir = init;
			break;
		case 14:
			AIFFlyRandomDirHorisontal = init;
			break;
		case 29:
			AIFWait = init;
			break;
		case 9:
			AIFEnableBreath = init;
			break;
		case 32:
			DIFDuration = init;
			break;
		case 25:
			AIFStop = init;
			break;
		case 1:
			AIFAttack = init;
			break;
		case 23:
			AIFStartAnimation = init;
			break;
		case 38:
			DIFIfRandom = init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Binds the per-tick delegate for a component id, with the same id set and return rule as
	/// SetInitForward.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 10:
			ATFEvadeTarget = tick;
			break;
		case 13:
			ATFFlyRandomDir = tick;
			break;
		case 14:
			ATFFlyRandomDirHorisontal = tick;
			break;
		case 29:
			ATFWait = tick;
			break;
		case 9:
			ATFEnableBreath = tick;
			break;
		case 32:
			DTFDuration = tick;
			break;
		case 25:
			ATFStop = tick;
			break;
		case 1:
			ATFAttack = tick;
			break;
		case 23:
			ATFStartAnimation = tick;
			break;
		case 38:
			DTFIfRandom = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Binds the reset delegate for a component id, with the same id set and return rule as
	/// SetInitForward.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 10:
			ARFEvadeTarget = reset;
			break;
		case 13:
			ARFFlyRandomDir = reset;
			break;
		case 14:
			ARFFlyRandomDirHorisontal = reset;
			break;
		case 29:
			ARFWait = reset;
			break;
		case 9:
			ARFEnableBreath = reset;
			break;
		case 32:
			DRFDuration = reset;
			break;
		case 25:
			ARFStop = reset;
			break;
		case 1:
			ARFAttack = reset;
			break;
		case 23:
			ARFStartAnimation = reset;
			break;
		case 38:
			DRFIfRandom = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Hands each of the ten component ids used by this tree, with a name, to the base class's
	/// ReflectForwards for the target. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 10, "EvadeTargetAction");
			base.ReflectForwards(target, 13, "FlyRandomDirAction");
			base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
			base.ReflectForwards(target, 29, "WaitAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 9, "EnableBreathAction");
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 38, "IfRandomDecorator");
		}
	}
	/// <summary>
	/// Passes all thirty forward delegate fields by reference to Resources.ClearDelegate with the
	/// target. A new forward field needs a line here as well.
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
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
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
	/// Root sequence of two children. Success on a child advances idx0 and re-enters Tick0 in the
	/// same call, so the next child starts at once. For example, action 25 succeeds, idx0 becomes
	/// 1, and selector 2 is ticked in the same frame. Running leaves idx0 unchanged, so the next
	/// frame resumes at that child. Any failure or full completion resets the whole sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0)
		{
		case 0:
			{
				Behave.Runtime.BehaveResult result = Tick1(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx0 += 1;
					if (idx0 >= 2)
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Tick0(sender);
				case Behave.Runtime.BehaveResult.Failure:
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Failure;
				// Running is passed up without touching idx0, which is what makes the next Tick
				// resume here.
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		case 1:
			{
				Behave.Runtime.BehaveResult result = Tick2(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx0 += 1;
					if (idx0 >= 2)
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Tick0(sender);
				case Behave.Runtime.BehaveResult.Failure:
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		// An index past the last child only occurs if state was left over, and it is treated as a
		// completed sequence.
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
	}
	/// <summary>
	/// The guard skips nodes not ticked since the last reset, so repeated or nested resets do not
	/// call ResetAgent again on actions that never started.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (rst0 == false)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for action 25 with no parameters. It reports the id as last ticked action, and resets
	/// itself as soon as the action finishes either way.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(25, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 25;
		// After Running, the next tick is a continuation (init false). After Success or Failure,
		// the next tick starts the action again.
		init1 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores the first-tick flag before asking the action to reset, so the next run passes init
	/// true to TickAgent.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (rst1 == false)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// Priority selector. On its first tick it asks the agent to pick between two outputs and maps
	/// them to sequence 3 or 6. While the chosen child is Running, init2 stays false, so later
	/// ticks skip the choice and keep the same branch until Reset2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if (init2 == true)
		{
			// The int array is handed to the agent's SelectTopPriority unchanged; the result is
			// read as a PriorityType.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 1}))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
				idx2 = 3;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
				idx2 = 6;
				break;
			default:
				// Any other priority result fails the selector immediately without ticking either
				// child.
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx2 that matches no child makes the selector fail.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch (idx2)
		{
		case 3:
			result = Tick3(sender);
			break;
		case 6:
			result = Tick6(sender);
			break;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Running:
			init2 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		return Behave.Runtime.BehaveResult.Failure;
	}
	/// <summary>
	/// Clearing init2 and idx2 makes the next tick choose a branch again; both possible children
	/// are reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (rst2 == false)
		{
			return;
		}
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset6(sender);
		rst2 = false;
	}

	/// <summary>
	/// Two-step sequence: action 23 with "Fly attack", then action 1. Both can complete in one
	/// frame, because success on the first child re-enters Tick3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		switch (idx3)
		{
		case 0:
			{
				Behave.Runtime.BehaveResult result = Tick4(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx3 += 1;
					if (idx3 >= 2)
					{
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Tick3(sender);
				case Behave.Runtime.BehaveResult.Failure:
					Reset3(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		case 1:
			{
				Behave.Runtime.BehaveResult result = Tick5(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx3 += 1;
					if (idx3 >= 2)
					{
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					// idx3 is 2 after the second child succeeds, so the check above always returns
					// first; this branch is only reached if idx3 was already past the last child.
					goto default;
				case Behave.Runtime.BehaveResult.Failure:
					Reset3(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		default:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (rst3 == false)
		{
			return;
		}
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action 23 with string parameter "Fly attack"; the same action id is used by node 7
	/// with a different string.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init4, sender, "Fly attack", 0f);
		sender.LastTickedAction = 23;
		init4 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Must pass the same parameters as Tick4, so the action sees the same string when reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (rst4 == false)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(23, sender, "Fly attack", 0f);
		rst4 = false;
	}

	/// <summary>
	/// Leaf for action 1 with no parameters, as the second step of sequence 3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(1, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init5 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (rst5 == false)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst5 = false;
	}

	/// <summary>
	/// Six-step sequence 7 to 12. After the child at index 0, 3, 4 or 5 succeeds, Tick6 re-enters
	/// so the next child starts in the same frame. After index 1 or 2 succeeds, it returns Running,
	/// so the next child starts on the following Tick. For example, action 23 succeeds, then action
	/// 29 succeeds: the frame ends with idx6 = 2, and action 9 is first ticked next frame.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		switch (idx6)
		{
		case 0:
			{
				Behave.Runtime.BehaveResult result = Tick7(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx6 += 1;
					if (idx6 >= 6)
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Tick6(sender);
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		case 1:
			{
				Behave.Runtime.BehaveResult result = Tick8(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx6 += 1;
					if (idx6 >= 6)
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					// Running here only defers the next child; idx6 has already advanced, so the
					// next Tick resumes at the following child.
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		case 2:
			{
				Behave.Runtime.BehaveResult result = Tick9(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx6 += 1;
					if (idx6 >= 6)
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		case 3:
			{
				Behave.Runtime.BehaveResult result = Tick10(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx6 += 1;
					if (idx6 >= 6)
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Tick6(sender);
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		case 4:
			{
				Behave.Runtime.BehaveResult result = Tick11(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx6 += 1;
					if (idx6 >= 6)
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Tick6(sender);
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		case 5:
			{
				Behave.Runtime.BehaveResult result = Tick12(sender);
				switch (result)
				{
				case Behave.Runtime.BehaveResult.Success:
					idx6 += 1;
					if (idx6 >= 6)
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Tick6(sender);
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		// Reached only with idx6 outside 0 to 5, and treated as completion.
		default:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets all six children; each child's own rst guard skips those not ticked in this run.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (rst6 == false)
		{
			return;
		}
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		rst6 = false;
	}

	/// <summary>
	/// Leaf for action 23 with string parameter "Fly breath fire", the first step of sequence 6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init7, sender, "Fly breath fire", 0f);
		sender.LastTickedAction = 23;
		init7 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (rst7 == false)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(23, sender, "Fly breath fire", 0f);
		rst7 = false;
	}

	/// <summary>
	/// Leaf for action 29 with float parameter 0.1f; node 11 uses the same action with 1f.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = sender.TickAgent(29, init8, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 29;
		init8 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (rst8 == false)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.1f);
		rst8 = false;
	}

	/// <summary>
	/// Leaf for action 9 with string parameter "True".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = sender.TickAgent(9, init9, sender, "True", 0f);
		sender.LastTickedAction = 9;
		init9 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (rst9 == false)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(9, sender, "True", 0f);
		rst9 = false;
	}

	/// <summary>
	/// Leaf for action 1 with no parameters, as in node 5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = sender.TickAgent(1, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init10 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (rst10 == false)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst10 = false;
	}

	/// <summary>
	/// Leaf for action 29 with float parameter 1f.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result = sender.TickAgent(29, init11, sender, string.Empty, 1f);
		sender.LastTickedAction = 29;
		init11 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (rst11 == false)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(29, sender, string.Empty, 1f);
		rst11 = false;
	}

	/// <summary>
	/// Decorator 38 with float parameter 0.5f, wrapping the reference tree in node 13. How the
	/// decorator's own result is used is shown in the branches below. Every branch that ends in
	/// Running clears init12, so later ticks are not first ticks.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult result = sender.TickAgent(38, init12, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 38;
		switch (result)
		{
		// The decorator passed: the subtree is ticked, and its Success or Failure becomes this
		// node's result after a reset. Running keeps the node running.
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick13(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init12 = false;
			return Behave.Runtime.BehaveResult.Running;
		// The decorator failing is not a failure of sequence 6. The node resets and reports
		// Success, so the sequence moves on without running the subtree.
		case Behave.Runtime.BehaveResult.Failure:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// The decorator reported Running: the subtree is still ticked. If it finishes, only the
		// subtree is reset and the node keeps running, so the subtree can start over on later
		// ticks while the decorator is Running.
		switch (Tick13(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		case Behave.Runtime.BehaveResult.Failure:
			Reset13(sender);
			break;
		}
		init12 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the decorator through ResetAgent with the same parameters used when ticking, then the
	/// wrapped subtree.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (rst12 == false)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.5f);
		Reset13(sender);
		rst12 = false;
	}

	/// <summary>
	/// Runs ref13 with the agent and data of the tree that is ticking this one. A finished result
	/// resets the subtree, so its next tick starts from its root.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref13 with the sender's agent and data; ref13 defers this itself if it is in the
	/// middle of a tick.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (rst13 == false)
		{
			return;
		}
		ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst13 = false;
	}
}
