/*
 * Two behaviour trees drive one agent through a decorator-gated sequence of two actions. In each
 * tree the root calls decorator node 28 with parameter 0.5. Its Success or Running result lets a
 * sequence run action 2 and then action 4. Every node is run through sender.TickAgent or
 * sender.ResetAgent, which dispatch by id to delegates set through the SetInitForward,
 * SetTickForward and SetResetForward methods, or else to the agent's own Tick and Reset. Per-node
 * init flags, a sequence index and rst flags persist between Tick calls, so a node that returned
 * Running resumes on the next tick. The Reset chains restore those flags.
 */
using Behave.Runtime;

/// <summary>
/// Tree named "FLYING/WizardHeal50": decorator 28 gates action 2 ("Attack", 0) followed by action 4
/// ("Heal", 50), with nodes numbered 0 to 3 for SetActiveComponent.
/// </summary>
public class BTBehaviourLibraryDragonLordT13 : Behave.Runtime.Tree {
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Each node id has three optional delegate slots: an init forward (AIF/DIF), a tick forward
	/// (ATF/DTF) and a reset forward (ARF/DRF). TickAgent and ResetAgent fall back to the agent
	/// when a slot is null.
	/// </summary>
	private Behave.Runtime.TickForward	AIFAnimateWizard;
	private Behave.Runtime.TickForward	ATFAnimateWizard;
	private Behave.Runtime.ResetForward	ARFAnimateWizard;
	private Behave.Runtime.TickForward	AIFAttackWizard;
	private Behave.Runtime.TickForward	ATFAttackWizard;
	private Behave.Runtime.ResetForward	ARFAttackWizard;
	private Behave.Runtime.TickForward	DIFIfRandom;
	private Behave.Runtime.TickForward	DTFIfRandom;
	private Behave.Runtime.ResetForward	DRFIfRandom;
	/// <summary>
	/// An rst flag is set when its node is ticked and cleared by its Reset method, so a Reset only
	/// calls ResetAgent for nodes that ran since their last reset.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Position in the two-step sequence: 0 means action 2 is next, 1 means action 4 is next. It is
	/// kept across ticks while a step returns Running.
	/// </summary>
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;

	/// <summary>
	/// Re-assigns the same defaults the field initializers give, then initialises the runtime and
	/// the base tree with the agent. When reflectAgent is true it also calls ReflectForwards on
	/// that agent.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT13 (Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init3 = true;

		Behave.Runtime.Core.Init();
		if (resetRequest) {}
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Shorthand that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT13 (Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Parameter values for the call in progress. TickAgent and ResetAgent set them for the
	/// duration of one dispatch so handlers can read them through ActiveID, ActiveStringParameter
	/// and ActiveFloatParameter.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// A true init flag makes the next TickAgent for that node pass init=true, which runs the
	/// node's init forward before its tick forward.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;

	/// <summary>
	/// Initialises only the runtime core; unlike the agent constructors it does not call base.Init
	/// or bind any forwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT13 ()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
	 
	public override bool 	TickActive	 { get { return tickActive;} }
	 
	public override int 	ActiveContext 	 {	 get { return (int)activeContext;} set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;} }
	 
	public override float 	Frequency	 { get { return 3f;} }
	 
	public override int 	ActiveID	 { get { return activeID;} }
	 
	public override string 	ActiveStringParameter	 { get { return activeStringParameter;} }
	 
	public override float 	ActiveFloatParameter	 { get { return activeFloatParameter;} }
	 
	public override Behave.Runtime.IAgent 	ActiveAgent	 { get { return activeAgent;} }
	 
	public override object 	ActiveData	 { get { return activeData;} }
	 
	public override int 	LastTicked	 { get { return lastTicked;} }
	 
	/// <summary>
	/// Both setters also copy the id into lastTicked, so LastTicked reports whichever of action or
	/// decorator was set most recently.
	/// </summary>
	public override int 	LastTickedAction	 {	 get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction;} }
	 
	public override int 	LastTickedDecorator	 {	 get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	 
	public override float 	LastTickTime	 { get { return lastTickTime;} }
	 
	public override string 	Name	 { get { return "FLYING/WizardHeal50";} }
	 
	public override string ToString() { return Name; }
	 
	public override int 	ActiveComponent	 { get { return activeComponent;} }
	 
	public override bool 	TickInit	 { get { return init;} }
	 
	public override Behave.Runtime.Tree 	ActiveReferenceTree	 { get { return activeReferenceTree;} }
	 
	public override int 	DataSize	 { get { return 51;} }
	 
	public override bool 	DebugAvailable	 { get { return false;} }
	 
	public override byte[] 	AssetData	 { get { return null;} }
	 
	public override bool 	Plugged	 	 {	 get { return true;} set { } }
	 
	/// <summary>
	/// Records which node (0 to 3) is being ticked. This tree has no reference subtrees, so every
	/// id takes the default branch and clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// Agent, data and time are exposed only while the root runs. tickActive makes any Reset called
	/// during the tick set resetRequest instead of changing node state mid-evaluation.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true; activeAgent = agent; activeData = data; lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null; activeAgent = null; tickActive = false;

		// A reset requested during the tick runs here, after the result is computed, so the
		// returned result is unaffected but the next tick starts from fresh state.
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// Resets every node through Reset0 and clears the last-ticked action, decorator and context.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent; activeData = data;
		Reset0(sender);
		activeData = null; activeAgent = null;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/// <summary>
	/// Runs one node by id. When init is true and an init forward exists, a Failure from it
	/// short-circuits to Failure; any other init result is discarded and the tick forward runs in
	/// the same call. Without a tick forward, sender.ActiveAgent.Tick decides the result. For
	/// example, with init=true, an init forward returning Success and a tick forward returning
	/// Running, the result is Running.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = BehaveResult.Success;
		activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch(id)
		{
		case 2: 
			if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAnimateWizard != null) { result = ATFAnimateWizard(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 4: 
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAttackWizard != null) { result = ATFAttackWizard(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 28: 
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFIfRandom != null) { result = DTFIfRandom(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		// Only ids 2, 4 and 28 are valid here; any other id logs an error and yields Failure.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears the per-call parameters so they never leak into the next dispatch.
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// Resets one node by id: a bound reset forward takes over and returns early. Otherwise,
	/// including for unknown ids, which are not logged here, sender.ActiveAgent.Reset is called.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch(id)
		{
		case 2: 
			// On this early return only activeID is cleared. The string and float parameters keep
			// the passed values until the next TickAgent or ResetAgent call overwrites them.
			if(ARFAnimateWizard != null) { ARFAnimateWizard(sender); activeID = -1; return; }
			else break;
		case 4: 
			if(ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; }
			else break;
		case 28: 
			if(DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
			else break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
		return;
	}
	/// <summary>
	/// Set*Forward methods return true only for the three node ids this tree uses. Passing null
	/// clears the slot, so dispatch falls back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 2: 
			AIFAnimateWizard = init;
			break;
		case 4: 
			AIFAttackWizard = init;
			break;
		case 28: 
			DIFIfRandom = init;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 2: 
			ATFAnimateWizard = tick;
			break;
		case 4: 
			ATFAttackWizard = tick;
			break;
		case 28: 
			DTFIfRandom = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 2: 
			ARFAnimateWizard = reset;
			break;
		case 4: 
			ARFAttackWizard = reset;
			break;
		case 28: 
			DRFIfRandom = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Does nothing for a null target. Otherwise it hands each node id with its name string to the
	/// base overload, pairing ids 2, 4 and 28 with the names used for their forwards.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 2, "AnimateWizardAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 28, "IfRandomDecorator");
		}
	}
	/// <summary>
	/// Passes each of the nine delegate fields by reference with the target to
	/// Resources.ClearDelegate, so that helper can change the fields themselves.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Root node: decorator 28 (parameter 0.5) guarding the sequence in Tick1. TickAgent and
	/// LastTickedDecorator go through sender, so the tree that started the tick dispatches the id
	/// and records it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// init0 stays false while the subtree is Running, so the decorator's init forward runs
		// only on the first tick of each pass.
		Behave.Runtime.BehaveResult result = sender.TickAgent(28, init0, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 28;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		switch(Tick1(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Failure;
		default:
		init0 = false;
		return Behave.Runtime.BehaveResult.Running;
		}
		// A failing decorator skips the sequence, and the root still reports Success.
		case Behave.Runtime.BehaveResult.Failure:
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
		// A Running decorator still ticks the sequence. If the sequence finishes, only the
		// sequence is reset and the root stays Running, so the decorator keeps its state.
		default:
		switch(Tick1(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		case Behave.Runtime.BehaveResult.Failure:
		Reset1(sender);
		break;
		}
		init0 = false;
		return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent and then the whole sequence. The rst0 guard makes
	/// repeated resets, such as Reset from Tick after Tick0 already reset, do nothing.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0) return;
		init0 = true;
		sender.ResetAgent(28, sender, string.Empty, 0.5f);
		Reset1(sender);
		rst0 = false;
	}
	/// <summary>
	/// Sequence over action 2 then action 4. Trace: on tick 1, action 2 returns Success, idx1
	/// becomes 1, and the recursive call ticks action 4, which returns Running, so the result is
	/// Running. On tick 2, action 4 is resumed, returns Success, idx1 becomes 2, the sequence
	/// resets and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result;
		switch (idx1)
		{
			case 0: result = Tick2(sender); break;
			case 1: result = Tick3(sender); break;
			// idx1 reaches 2 only briefly before Reset1 sets it back to 0. An out-of-range index
			// is treated as a finished sequence.
			default: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success: idx1++;
		if (idx1 >= 2) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
		else
		switch (idx1)
		{
			// Recursing lets the next step start in the same tick instead of waiting for the next
			// one.
			case 1: return Tick1(sender);
			default: return Behave.Runtime.BehaveResult.Running;
		}
		// Any failing step fails the whole sequence and resets it, so the next pass starts again
		// at action 2.
		case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
		// Running keeps idx1, so the same step is resumed next tick.
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Returns the sequence to its first step and resets both child actions, each guarded by its
	/// own rst flag.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf node: action 2 with string "Attack" and float 0, recorded on sender as the last ticked
	/// action.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent(2, init2, sender, "Attack", 0f);
		sender.LastTickedAction = 2;
		// init2 goes false only while the action is Running. Any finished result re-arms init, so
		// the next run starts with its init forward again.
		init2 = result != Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init and calls ResetAgent for action 2 with the same parameters used when ticking
	/// it.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(2, sender, "Attack", 0f);
		rst2 = false;
	}
	/// <summary>
	/// Leaf node: action 4 with string "Heal" and float 50. It follows the same init and reset
	/// rules as Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(4, init3, sender, "Heal", 50f);
		sender.LastTickedAction = 4;
		init3 = result != Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init3 and resets action 4 with the parameters it was ticked with.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(4, sender, "Heal", 50f);
		rst3 = false;
	}
}

/// <summary>
/// Tree named "FLYING/WizardHunt". It has the same shape as the tree above but different node
/// numbering: node 3 is the root decorator 28 (0.5), node 0 is the sequence, node 1 is action 2
/// ("Attack", 0) and node 2 is action 4 ("Fireball", 1).
/// </summary>
public class BTBehaviourLibraryDragonLordT14 : Behave.Runtime.Tree {
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private Behave.Runtime.TickForward	AIFAnimateWizard;
	private Behave.Runtime.TickForward	ATFAnimateWizard;
	private Behave.Runtime.ResetForward	ARFAnimateWizard;
	private Behave.Runtime.TickForward	AIFAttackWizard;
	private Behave.Runtime.TickForward	ATFAttackWizard;
	private Behave.Runtime.ResetForward	ARFAttackWizard;
	private Behave.Runtime.TickForward	DIFIfRandom;
	private Behave.Runtime.TickForward	DTFIfRandom;
	private Behave.Runtime.ResetForward	DRFIfRandom;
	/// <summary>
	/// Sequence position: 0 means action 2 is next, 1 means action 4 is next. Reset0 returns it to
	/// 0.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;

	/// <summary>
	/// Same setup as the other tree; here the init flags belong to nodes 1, 2 and 3 because node 0
	/// is the sequence, which needs none.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT14 (Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;

		Behave.Runtime.Core.Init();
		if (resetRequest) {}
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryDragonLordT14 (Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;

	/// <summary>
	/// Initialises only the runtime core, without base.Init or binding forwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT14 ()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
	 
	public override bool 	TickActive	 { get { return tickActive;} }
	 
	public override int 	ActiveContext 	 {	 get { return (int)activeContext;} set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;} }
	 
	public override float 	Frequency	 { get { return 3f;} }
	 
	public override int 	ActiveID	 { get { return activeID;} }
	 
	public override string 	ActiveStringParameter	 { get { return activeStringParameter;} }
	 
	public override float 	ActiveFloatParameter	 { get { return activeFloatParameter;} }
	 
	public override Behave.Runtime.IAgent 	ActiveAgent	 { get { return activeAgent;} }
	 
	public override object 	ActiveData	 { get { return activeData;} }
	 
	public override int 	LastTicked	 { get { return lastTicked;} }
	 
	public override int 	LastTickedAction	 {	 get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction;} }
	 
	public override int 	LastTickedDecorator	 {	 get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	 
	public override float 	LastTickTime	 { get { return lastTickTime;} }
	 
	public override string 	Name	 { get { return "FLYING/WizardHunt";} }
	 
	public override string ToString() { return Name; }
	 
	public override int 	ActiveComponent	 { get { return activeComponent;} }
	 
	public override bool 	TickInit	 { get { return init;} }
	 
	public override Behave.Runtime.Tree 	ActiveReferenceTree	 { get { return activeReferenceTree;} }
	 
	public override int 	DataSize	 { get { return 51;} }
	 
	public override bool 	DebugAvailable	 { get { return false;} }
	 
	public override byte[] 	AssetData	 { get { return null;} }
	 
	public override bool 	Plugged	 	 {	 get { return true;} set { } }
	 
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// Evaluation starts at Tick3 because the root decorator is node 3 in this tree. Any Reset
	/// requested during evaluation is deferred until it finishes.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true; activeAgent = agent; activeData = data; lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick3(sender);
		activeData = null; activeAgent = null; tickActive = false;

		if (resetRequest) Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// Full reset starts at the root, Reset3, which cascades into the sequence and both actions.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent; activeData = data;
		Reset3(sender);
		activeData = null; activeAgent = null;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/// <summary>
	/// Same dispatch as the other tree: a Failure from the init forward stops the call. Otherwise
	/// the tick forward runs, or the agent's Tick when no tick forward is bound.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = BehaveResult.Success;
		activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch(id)
		{
		case 2: 
			if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAnimateWizard != null) { result = ATFAnimateWizard(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 4: 
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAttackWizard != null) { result = ATFAttackWizard(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 28: 
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFIfRandom != null) { result = DTFIfRandom(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// A bound reset forward returns early with only activeID cleared. Unknown ids fall through to
	/// the agent's Reset without logging.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch(id)
		{
		case 2: 
			if(ARFAnimateWizard != null) { ARFAnimateWizard(sender); activeID = -1; return; }
			else break;
		case 4: 
			if(ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; }
			else break;
		case 28: 
			if(DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
			else break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
		return;
	}
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 2: 
			AIFAnimateWizard = init;
			break;
		case 4: 
			AIFAttackWizard = init;
			break;
		case 28: 
			DIFIfRandom = init;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 2: 
			ATFAnimateWizard = tick;
			break;
		case 4: 
			ATFAttackWizard = tick;
			break;
		case 28: 
			DTFIfRandom = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 2: 
			ARFAnimateWizard = reset;
			break;
		case 4: 
			ARFAttackWizard = reset;
			break;
		case 28: 
			DRFIfRandom = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 2, "AnimateWizardAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 28, "IfRandomDecorator");
		}
	}
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAnimateWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Sequence node: it runs action 2, and on its Success immediately recurses to run action 4 in
	/// the same tick. Failure of either step resets the sequence and fails. Running keeps idx0 so
	/// the same step resumes next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success: idx0++;
		if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
		else
		switch (idx0)
		{
			// With idx0 now 1, the recursive call ticks action 4 at once.
			case 1: return Tick0(sender);
			default: return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Returns the sequence to step 0 and resets both actions. The rst flags skip any action that
	/// did not run since its last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	/// <summary>
	/// Leaf node: action 2 with string "Attack" and float 0. init1 is false only between a Running
	/// result and the next finish.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(2, init1, sender, "Attack", 0f);
		sender.LastTickedAction = 2;
		init1 = result != Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(2, sender, "Attack", 0f);
		rst1 = false;
	}
	/// <summary>
	/// Leaf node: action 4 with string "Fireball" and float 1. Its result is recorded on sender as
	/// the last ticked action.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent(4, init2, sender, "Fireball", 1f);
		sender.LastTickedAction = 4;
		init2 = result != Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(4, sender, "Fireball", 1f);
		rst2 = false;
	}
	/// <summary>
	/// Root decorator 28 with parameter 0.5. Success returns the sequence's finished result and
	/// resets everything. Running from the sequence keeps init3 false so the decorator's init
	/// forward is not repeated.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(28, init3, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 28;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		switch(Tick0(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		Reset3(sender);
		return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
		Reset3(sender);
		return Behave.Runtime.BehaveResult.Failure;
		default:
		init3 = false;
		return Behave.Runtime.BehaveResult.Running;
		}
		// When the decorator fails, the sequence is skipped and the root reports Success.
		case Behave.Runtime.BehaveResult.Failure:
		Reset3(sender);
		return Behave.Runtime.BehaveResult.Success;
		default:
		// While the decorator is Running, the sequence still runs. Only the sequence is reset when
		// it finishes, and the root stays Running.
		switch(Tick0(sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		case Behave.Runtime.BehaveResult.Failure:
		Reset0(sender);
		break;
		}
		init3 = false;
		return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator first and then the sequence, guarded by rst3, so a second call before
	/// another tick does nothing.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(28, sender, string.Empty, 0.5f);
		Reset0(sender);
		rst3 = false;
	}
}
