/*
 * Runs a fixed behaviour tree that first picks one of three branches by agent priority, then
 * drives animation, wait, rotate, walk and stop handlers and a duration decorator. Tick enters the
 * root node Tick0, which walks down through the numbered TickN methods. Leaf nodes call
 * sender.TickAgent, which runs a delegate registered for that action id or else the agent's own
 * Init, Tick and Reset methods. Each node keeps idx, init and rst fields between calls, so a
 * branch that returns Running resumes at the same child on the next Tick. The ResetN methods clear
 * that state from the top down, and a Reset requested during a tick is held until Tick finishes.
 */
using Behave.Runtime;
using System;
			
public class BTBehaviourLibraryT38 : Tree
{
	/// <summary>
	/// Number of the node most recently entered through SetActiveComponent; it keeps the last node
	/// after a tick ends and is -1 before any tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Handler id being dispatched by TickAgent or ResetAgent; set back to -1 when those calls
	/// return.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Like activeStringParameter, holds the node's parameter only during a TickAgent or ResetAgent
	/// call.
	/// </summary>
	private float activeFloatParameter = 0;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent = null;
	private object activeData = null;
	private Tree activeReferenceTree = null;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Set from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime = 0;
	/// <summary>
	/// Integer id of whichever action or decorator was last set through LastTickedAction or
	/// LastTickedDecorator.
	/// </summary>
	private int lastTicked = 0;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set when Reset is called during a tick; Tick performs the reset once Tick0 has returned.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Last init flag passed to TickAgent and exposed as TickInit; it is not cleared when TickAgent
	/// returns.
	/// </summary>
	private bool init = false;
	
	/// <summary>
	/// Forward delegates come in threes per handler. AIF/DIF run on a node's first tick, ATF/DTF
	/// run on every tick, and ARF/DRF run on reset. A null field makes TickAgent and ResetAgent
	/// fall back to the agent's typed methods.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFRandomRotate;
	private TickForward ATFRandomRotate;
	private ResetForward ARFRandomRotate;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	/// <summary>
	/// Initialises the runtime core, then the base tree with the agent; when reflectAgent is true,
	/// forward delegates are looked up on the agent through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryT38(IAgent agent, bool reflectAgent)
	{
		Core.Init();		
		Init(agent);
		if (reflectAgent) { ReflectForwards(agent); }
	}
	
	internal BTBehaviourLibraryT38(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// The typed agent skips reflection, because TickAgent and ResetAgent already call its typed
	/// Init, Tick and Reset methods whenever no forward is set.
	/// </summary>
	internal BTBehaviourLibraryT38(BABehaviourLibrary_BehaviourImpl agent) : this((IAgent)agent, false) {}
	
	/// <summary>
	/// Builds the tree with no agent; only the runtime core is initialised.
	/// </summary>
	internal BTBehaviourLibraryT38()
	{
		Core.Init();
	}
	
	#region Declarations
	
 

public override Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
public override bool TickActive { get { return tickActive; } }
/// <summary>
/// Stored as the library's ContextType; Reset sets it back to Unknown.
/// </summary>
public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
public override float Frequency { get { return 3; } }
public override int ActiveID { get { return activeID; } }
public override string ActiveStringParameter { get { return activeStringParameter; } }
public override float ActiveFloatParameter { get { return activeFloatParameter; } }
public override IAgent ActiveAgent { get { return activeAgent; } }
public override object ActiveData { get { return activeData; } }
public override int LastTicked { get { return lastTicked; } }
/// <summary>
/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so LastTicked
/// reports whichever of the two was set more recently.
/// </summary>
public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
public override float LastTickTime { get { return lastTickTime; } }
public override string Name { get { return "MOB/SpiderWander"; } }
public override string ToString() { return Name; }
public override int ActiveComponent { get { return activeComponent; } }
public override bool TickInit { get { return init; } }
public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
public override int DataSize { get { return 113; } }
public override bool DebugAvailable { get { return false; } }
public override byte[] AssetData { get { return null; } }
/// <summary>
/// Always reports true; any assigned value is ignored.
/// </summary>
public override bool Plugged { get { return true; } set { } }
	
/// <summary>
/// Called on entry to every node with that node's number, so ActiveComponent names the node being
/// ticked; it also drops any active reference tree.
/// </summary>
private void SetActiveComponent(int id)
{
	activeComponent = id;
	activeReferenceTree = null;
}


/// <summary>
/// Per-node state, numbered to match the TickN methods. idx is the current child of a selector or
/// sequence. init true means the node starts fresh on its next tick: the selector chooses again, or
/// the leaf passes init to its handler. rst true means the node was ticked since its last reset, so
/// its ResetN has work to do.
/// </summary>
private int idx0 = 0; private bool init0 = true; private bool rst0 = false;
private int idx1 = 0; private bool init1 = true; private bool rst1 = false;
private int idx2 = 0; private bool rst2 = false;
private bool init3 = true; private bool rst3 = false;
private bool init4 = true; private bool rst4 = false;
private int idx5 = 0; private bool rst5 = false;
private bool init6 = true; private bool rst6 = false;
private bool init7 = true; private bool rst7 = false;
private int idx8 = 0; private bool rst8 = false;
private bool init9 = true; private bool rst9 = false;
private bool init10 = true; private bool rst10 = false;
private int idx11 = 0; private bool rst11 = false;
private bool init12 = true; private bool rst12 = false;
private bool init13 = true; private bool rst13 = false;
private bool init14 = true; private bool rst14 = false;
private bool rst15 = false;
private int idx16 = 0; private bool rst16 = false;
private bool init17 = true; private bool rst17 = false;
private bool init18 = true; private bool rst18 = false;
private bool init19 = true; private bool rst19 = false;
private bool init20 = true; private bool rst20 = false;
	#endregion
	
	/// <summary>
	/// Entry point for one evaluation. Agent and data are visible through ActiveAgent and
	/// ActiveData only while Tick0 runs, and tickActive marks the window in which Reset must defer.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent; activeData = data; 
		lastTickTime = Resources.Time;
		// Result of the whole tree for this tick; Running means node state is kept and resumed on
		// the next Tick.
		BehaveResult resultbranch = Tick0(sender);
		activeData = null; activeAgent = null; 
		tickActive = false;
		// A Reset call made during Tick0 was only recorded; it runs here once tickActive is false,
		// so node state is not cleared while the tree is still walking it.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return resultbranch;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called during a tick: the request is recorded and the method returns, and Tick calls
		// Reset again after Tick0.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		else
		{
			resetRequest = false;
		}
		activeAgent = agent; activeData = data;    
		// Reset0 cascades through every node whose rst flag is set, and each touched leaf or
		// decorator calls ResetAgent.
		Reset0(sender);
		activeData = null; activeAgent = null;
		// Last-ticked markers and the context are cleared only after the nodes have been reset.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs one handler for a leaf or decorator. The id, string and float parameters are stored
	/// first, so the handler can read them through ActiveID, ActiveStringParameter and
	/// ActiveFloatParameter, and they are cleared before returning.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Stays Failure if an init step fails, and the tick step is then skipped.
		BehaveResult result = BehaveResult.Failure;
		activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;

		
		switch (id)
		{
		case (int)BLBehaviourLibrary.ActionType.Stop:			
			// On a node's first tick, the init forward runs, or else the typed agent's Init
			// method; a Failure there ends the case with Failure. If neither exists, init is
			// skipped and the tick step runs directly.
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				else
				{
					if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					}
				}
			}
			// Tick steps are tried in this order: the registered tick forward, then the typed
			// agent's Tick method, then the generic IAgent.Tick. Every case below follows the same
			// pattern with its own delegates and methods.
			if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

		case (int)BLBehaviourLibrary.ActionType.Wait:			
			if (init)
			{
				if (AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				else
				{
					if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					}
				}
			}
			if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

		case (int)BLBehaviourLibrary.ActionType.StartAnimation:			
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				else
				{
					if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					}
				}
			}
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

		case (int)BLBehaviourLibrary.ActionType.RandomRotate:			
			if (init)
			{
				if (AIFRandomRotate != null)
				{
					if (AIFRandomRotate(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				else
				{
					if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					}
				}
			}
			if (ATFRandomRotate != null)
			{
				result = ATFRandomRotate(sender);
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

		case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:			
			if (init)
			{
				if (AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				else
				{
					if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					}
				}
			}
			if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

		case (int)BLBehaviourLibrary.DecoratorType.Duration:			
			if (init)
			{
				if (DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				}
				else
				{
					if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					}
				}
			}
			if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

		// An id that no case matches is logged and fails.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Handlers see these values only for the duration of the call.
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
		return result;
	}


/// <summary>
/// Resets one handler. With a reset forward registered, only the forward runs and the method
/// returns after clearing activeID, leaving the string and float parameters set and skipping the
/// agent's generic Reset. Otherwise the typed agent's Reset method runs when the agent has that
/// type, and the generic Reset follows.
/// </summary>
public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibrary.ActionType.Stop:			
			if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender); }
			break;

		case (int)BLBehaviourLibrary.ActionType.Wait:			
			if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender); }
			break;

		case (int)BLBehaviourLibrary.ActionType.StartAnimation:			
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender); }
			break;

		case (int)BLBehaviourLibrary.ActionType.RandomRotate:			
			if (ARFRandomRotate != null) { ARFRandomRotate(sender); activeID = -1; return; }
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender); }
			break;

		case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:			
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender); }
			break;

		case (int)BLBehaviourLibrary.DecoratorType.Duration:			
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender); }
			break;

		}
		// Reached for every id without a reset forward, including ids that no case matches.
		sender.ActiveAgent.Reset(sender);
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores the init delegate for an action or decorator id and returns true; any other id stores
	/// nothing and returns false. Passing null brings back the fallback to the agent's typed
	/// method.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibrary.ActionType.Stop:
			AIFStop = init;
			break;

		case (int)BLBehaviourLibrary.ActionType.Wait:
			AIFWait = init;
			break;

		case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;

		case (int)BLBehaviourLibrary.ActionType.RandomRotate:
			AIFRandomRotate = init;
			break;

		case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
			AIFWalkRandomDir = init;
			break;

		case (int)BLBehaviourLibrary.DecoratorType.Duration:
			DIFDuration = init;
			break;

		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate run on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case (int)BLBehaviourLibrary.ActionType.Stop:
			ATFStop = tick;
			break;

		case (int)BLBehaviourLibrary.ActionType.Wait:
			ATFWait = tick;
			break;

		case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;

		case (int)BLBehaviourLibrary.ActionType.RandomRotate:
			ATFRandomRotate = tick;
			break;

		case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
			ATFWalkRandomDir = tick;
			break;

		case (int)BLBehaviourLibrary.DecoratorType.Duration:
			DTFDuration = tick;
			break;

		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping again, for the delegate run by ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case (int)BLBehaviourLibrary.ActionType.Stop:
			ARFStop = reset;
			break;

		case (int)BLBehaviourLibrary.ActionType.Wait:
			ARFWait = reset;
			break;

		case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;

		case (int)BLBehaviourLibrary.ActionType.RandomRotate:
			ARFRandomRotate = reset;
			break;

		case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
			ARFWalkRandomDir = reset;
			break;

		case (int)BLBehaviourLibrary.DecoratorType.Duration:
			DRFDuration = reset;
			break;

		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// For a non-null target, passes each handler id with its method-name suffix to the inherited
	/// ReflectForwards overload; a null target leaves every forward unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction");
ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction");
ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.RandomRotate, "RandomRotateAction");
ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction");
ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator");

		}
	}
	
	/// <summary>
	/// Passes each of the 18 forward fields by reference to Resources.ClearDelegate, together with
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFRandomRotate, target);
		Resources.ClearDelegate(ref ATFRandomRotate, target);
		Resources.ClearDelegate(ref ARFRandomRotate, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	#region ID Switch Statements
 	
	/// <summary>
	/// Root priority selector over node 1, node 15 and node 16. The choice is made only while init0
	/// is true. While the chosen child returns Running, init0 stays false and that child is resumed
	/// without asking for priorities again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		
		if (init0)
		{
			// The integers after sender are passed unchanged to the agent's SelectTopPriority, and
			// the returned value is read as a PriorityType.
			BLBehaviourLibrary.PriorityType priority = 
				(BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 12, 13, 14);
			switch (priority)
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx0 = 1;					
				break;
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx0 = 15;					
				break;
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				idx0 = 16;					
				break;
			
			// Any value other than the three outputs fails at once, without choosing a child or
			// resetting.
			case BLBehaviourLibrary.PriorityType.Unknown:
			default:
				return BehaveResult.Failure;
			}
		}
			
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
			case 15:
				result = Tick15(sender);
				break;
			case 16:
				result = Tick16(sender);
				break;
			case 1:
				result = Tick1(sender);
				break;
		}
		// Success and Failure both reset the selector, so the next tick chooses a branch again.
		switch (result)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
			
		case BehaveResult.Running: 
			init0 = false;		 
			return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	
	/// <summary>
	/// Does nothing unless Tick0 ran since the last reset. Otherwise it clears the choice and
	/// resets all three children, each of which also returns early if it was never ticked.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) {return;}
		init0 = true;
		idx0 = 0;
		Reset1(sender); 
		Reset15(sender); 
		Reset16(sender); 
		rst0 = false;
	}
 	
	/// <summary>
	/// Priority selector over four sequences (nodes 2, 5, 8 and 11); it follows the same
	/// choose-once, resume-while-Running rule as Tick0.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		
		if (init1)
		{
			BLBehaviourLibrary.PriorityType priority = 
				(BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 3, 15, 16, 17, 18);
			switch (priority)
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx1 = 2;					
				break;
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx1 = 5;					
				break;
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				idx1 = 8;					
				break;
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput4:
				idx1 = 11;					
				break;
			
			case BLBehaviourLibrary.PriorityType.Unknown:
			default:
				return BehaveResult.Failure;
			}
		}
			
		BehaveResult result = BehaveResult.Failure;
		switch (idx1)
		{
			case 2:
				result = Tick2(sender);
				break;
			case 5:
				result = Tick5(sender);
				break;
			case 8:
				result = Tick8(sender);
				break;
			case 11:
				result = Tick11(sender);
				break;
		}
		switch (result)
		{
		case BehaveResult.Success:
			Reset1(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
			
		case BehaveResult.Running: 
			init1 = false;		 
			return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1) {return;}
		init1 = true;
		idx1 = 0;
		Reset2(sender); 
		Reset5(sender); 
		Reset8(sender); 
		Reset11(sender); 
		rst1 = false;
	}
 	
	/// <summary>
	/// Sequence of the jump animation (node 3) and then a 0.3 wait (node 4). When the first child
	/// succeeds, the method calls itself so the second child starts in the same tick. Example: idx2
	/// is 0 and node 3 returns Success, so idx2 becomes 1 and the recursive call ticks node 4. If
	/// node 4 returns Running, idx2 stays 1 and the next tick goes straight to node 4.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		
		BehaveResult result = BehaveResult.Failure;
		switch (idx2)
		{
		case 0:
			result = Tick3(sender);
			break;
		case 1:
			result = Tick4(sender);
			break;
		// An index past the last child counts as a finished sequence.
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx2 += 1;
			if (idx2 >= 2) { Reset2(sender); return BehaveResult.Success; }
			else if (idx2 == 1) {  return Tick2(sender); }
			else { return BehaveResult.Running; }
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2) {return;}
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		
		// init3 is true on the first tick, so the handler's init step runs. It turns false while
		// the handler returns Running and back to true once it finishes.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init3, sender, "jump", 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		init3 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender)
	{
		if (!rst3) {return;}
		init3 = true;
		// The handler reset receives the same id and parameters as the tick.
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "jump", 0);
		rst3 = false;
	}
	
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init4, sender, string.Empty, 0.3f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
		init4 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4) {return;}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 0.3f);
		rst4 = false;
	}
 	
	/// <summary>
	/// Same two-step shape as Tick2, including the same-tick recursion: the taunt animation (node
	/// 6), then a 0.3 wait (node 7).
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		
		BehaveResult result = BehaveResult.Failure;
		switch (idx5)
		{
		case 0:
			result = Tick6(sender);
			break;
		case 1:
			result = Tick7(sender);
			break;
		default:
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx5 += 1;
			if (idx5 >= 2) { Reset5(sender); return BehaveResult.Success; }
			else if (idx5 == 1) {  return Tick5(sender); }
			else { return BehaveResult.Running; }
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5) {return;}
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		rst5 = false;
	}
	
	/// <summary>
	/// Leaf that passes "taunt" as the string parameter; its init flag follows the same Running
	/// rule as the other leaves.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init6, sender, "taunt", 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		init6 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if (!rst6) {return;}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "taunt", 0);
		rst6 = false;
	}
	
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init7, sender, string.Empty, 0.3f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
		init7 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7) {return;}
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 0.3f);
		rst7 = false;
	}
 	
	/// <summary>
	/// Sequence of the idle animation (node 9) and then a 1.0 wait (node 10). Unlike Tick2, success
	/// of the first child returns Running, so the wait starts on the following tick. Example: idx8
	/// is 0 and node 9 returns Success, so idx8 becomes 1 and the method returns Running; the next
	/// tick ticks node 10.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		
		BehaveResult result = BehaveResult.Failure;
		switch (idx8)
		{
		case 0:
			result = Tick9(sender);
			break;
		case 1:
			result = Tick10(sender);
			break;
		default:
			Reset8(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx8 += 1;
			if (idx8 >= 2) { Reset8(sender); return BehaveResult.Success; }
			else { return BehaveResult.Running; }
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if (!rst8) {return;}
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		rst8 = false;
	}
	
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init9, sender, "idle", 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		init9 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if (!rst9) {return;}
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "idle", 0);
		rst9 = false;
	}
	
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init10, sender, string.Empty, 1.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
		init10 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if (!rst10) {return;}
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 1.0f);
		rst10 = false;
	}
 	
	/// <summary>
	/// Sequence of the jump animation (node 12) and then the 0.5 duration decorator (node 13),
	/// moving to the next child one tick later, as in Tick8.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		
		BehaveResult result = BehaveResult.Failure;
		switch (idx11)
		{
		case 0:
			result = Tick12(sender);
			break;
		case 1:
			result = Tick13(sender);
			break;
		default:
			Reset11(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx11 += 1;
			if (idx11 >= 2) { Reset11(sender); return BehaveResult.Success; }
			else { return BehaveResult.Running; }
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset11(Tree sender)
	{
		if (!rst11) {return;}
		idx11 = 0;
		Reset12(sender);
		Reset13(sender);
		rst11 = false;
	}
	
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init12, sender, "jump", 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		init12 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset12(Tree sender)
	{
		if (!rst12) {return;}
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "jump", 0);
		rst12 = false;
	}
	
	/// <summary>
	/// Duration decorator around node 14. init13 is not derived from the result: it is cleared only
	/// on the paths that return Running and set again by Reset13.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.Duration, init13, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Duration;
		switch (result)
		{
			// Handler Success: the child is ticked once, and its Success or Failure becomes this
			// node's result after a full reset.
			case BehaveResult.Success:
				switch (Tick14(sender))
				{
					case BehaveResult.Success:
						Reset13(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset13(sender);
						return BehaveResult.Failure;
				}
				init13 = false;
				return BehaveResult.Running;
			// Handler Failure resets the decorator and its child, and the node then reports
			// Success.
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Success;
			
			// Handler Running: the child is still ticked. A child that finished has already reset
			// itself, so it starts fresh on the next tick while this node returns Running.
			default:
				switch (Tick14(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset14(sender);
						break;
				}
				init13 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator handler first, then its child.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if (!rst13) {return;}
		init13 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.Duration, sender, string.Empty, 0.5f);
		Reset14(sender);
		rst13 = false;
	}
	
	/// <summary>
	/// Random-rotate leaf under the 0.5 decorator, with an empty string and a zero float parameter.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.RandomRotate, init14, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.RandomRotate;
		init14 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset14(Tree sender)
	{
		if (!rst14) {return;}
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.RandomRotate, sender, string.Empty, 0);
		rst14 = false;
	}
	
	/// <summary>
	/// Empty branch chosen by the second priority output. It succeeds at once, so Tick0 resets and
	/// reports Success in the same tick.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		
		return BehaveResult.Success;
	}
	
	private void Reset15(Tree sender)
	{
		if (!rst15) {return;}
		rst15 = false;
	}
 	
	/// <summary>
	/// Three-step sequence: the walk animation (node 17), then the 1.5 duration decorator around
	/// the random-direction walk (node 18), then Stop (node 20). Each success returns Running, so
	/// the steps start on successive ticks. When idx16 reaches 3, the sequence resets and returns
	/// Success.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		
		BehaveResult result = BehaveResult.Failure;
		switch (idx16)
		{
		case 0:
			result = Tick17(sender);
			break;
		case 1:
			result = Tick18(sender);
			break;
		case 2:
			result = Tick20(sender);
			break;
		default:
			Reset16(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx16 += 1;
			if (idx16 >= 3) { Reset16(sender); return BehaveResult.Success; }
			else { return BehaveResult.Running; }
		case BehaveResult.Failure:
			Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets all three steps; node 19 is reached through Reset18.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if (!rst16) {return;}
		idx16 = 0;
		Reset17(sender);
		Reset18(sender);
		Reset20(sender);
		rst16 = false;
	}
	
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init17, sender, "walk", 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
		init17 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset17(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset17(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset17(Tree sender)
	{
		if (!rst17) {return;}
		init17 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "walk", 0);
		rst17 = false;
	}
	
	/// <summary>
	/// Same decorator rules as Tick13, with a 1.5 parameter and node 19 as its child.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.Duration, init18, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Duration;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick19(sender))
				{
					case BehaveResult.Success:
						Reset18(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset18(sender);
						return BehaveResult.Failure;
				}
				init18 = false;
				return BehaveResult.Running;
			// Here too, handler Failure ends the node with Success.
			case BehaveResult.Failure:
				Reset18(sender);
				return BehaveResult.Success;
			
			default:
				switch (Tick19(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset19(sender);
						break;
				}
				init18 = false;
				return BehaveResult.Running;
		}
	}
	
	private void Reset18(Tree sender)
	{
		if (!rst18) {return;}
		init18 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.Duration, sender, string.Empty, 1.5f);
		Reset19(sender);
		rst18 = false;
	}
	
	/// <summary>
	/// Random-direction walk leaf with a float parameter of 1.0, ticked through the node 18
	/// decorator.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.WalkRandomDir, init19, sender, string.Empty, 1.0f);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.WalkRandomDir;
		init19 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset19(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset19(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset19(Tree sender)
	{
		if (!rst19) {return;}
		init19 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.WalkRandomDir, sender, string.Empty, 1.0f);
		rst19 = false;
	}
	
	/// <summary>
	/// Stop leaf, the last step of the node 16 sequence; its Success completes that sequence.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Stop, init20, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
		init20 = !(result == BehaveResult.Running);
		switch (result)
		{
		case BehaveResult.Success:
			Reset20(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset20(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Passes the same Stop id and parameters that Tick20 used.
	/// </summary>
	private void Reset20(Tree sender)
	{
		if (!rst20) {return;}
		init20 = true;
		sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0f);
		rst20 = false;
	}
	
	#endregion
}
