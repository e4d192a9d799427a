/*
 * Runs a behaviour tree for one agent whose root is a priority selector over five branches. Two
 * branches start a run animation and then walk in a random direction under a duration decorator,
 * one stops, stands and waits, and two run the separate trees held in ref13 and ref14. Tick and
 * Reset set per-call state and walk the TickN and ResetN node methods. Leaves dispatch through
 * sender.TickAgent and sender.ResetAgent to forward delegates or the agent. idx, init and rst
 * fields keep each composite's position between Ticks, so a Running branch resumes where it
 * stopped.
 */
using System;
using Behave.Runtime;

/////////////////////////////////////////////////////////////////////////////////
//
// Name: 		"ELDRIAR/Wander"
//
/////////////////////////////////////////////////////////////////////////////////

public class BTBehaviourLibraryPetsT61 : Tree
{
	//
	// Fields
	//
	private float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData are only non-null during a Tick or Reset call of this tree.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive marks a Tick in progress. A Reset during that time is postponed through
	/// resetRequest and replayed at the end of Tick.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;

	// Default forward
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	/// <summary>
	/// Forwards for decorator 32 use the D prefix and actions use the A prefix. Both go through the
	/// same TickAgent and ResetAgent dispatch.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;

	// References
	private BTBehaviourLibraryPetsT44 ref13 = new BTBehaviourLibraryPetsT44();
	/// <summary>
	/// Both reference trees are built with their parameterless constructors. Tick13 and Tick14 hand
	/// them the sender together with the sender's agent and data.
	/// </summary>
	private BTBehaviourLibraryPetsT58 ref14 = new BTBehaviourLibraryPetsT58();

	//
	// Constructors
	//
	internal BTBehaviourLibraryPetsT61(IAgent agent, bool reflectAgent)
	{
		// Init fields
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		// Repeats the field initializers. Every init flag starts true, so the selector asks for a
		// priority on the first Tick and each leaf and decorator starts with an init call.
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init10 = true;
		init11 = true;
		init12 = true;

		// Core Init
		Core.Init();

		// Tree setup
		Init(agent);
		// Without reflectAgent, forwards are only bound by other calls such as the Set*Forward
		// methods.
		if(reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT61(IAgent agent): this(agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// initN is true when node N must start fresh. It stays false while N returns Running and is
	/// set back to true by ResetN.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;

    /// <summary>
    /// Only Core.Init runs; no Init call and no forward binding. Leaves still dispatch through the
    /// sender given to Tick.
    /// </summary>
    internal BTBehaviourLibraryPetsT61()
    {
        Core.Init();
    }

	//
	// Implementation
	//
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3.00000f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both setters also write lastTicked, so LastTicked holds the latest action or decorator ID
	/// set.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ELDRIAR/Wander"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 136 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records the node index being ticked. Indices 13 and 14 also publish ref13 or ref14 as
	/// ActiveReferenceTree, and every other index clears it.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 13:
			activeReferenceTree = ref13;
			break;
		case 14:
			activeReferenceTree = ref14;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Advances the root selector once. A Reset asked for while the nodes ran is carried out after
	/// the result is computed, with the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Tick the tree
		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if(resetRequest) Reset(agent, sender, data);
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Reset during a tick only raises resetRequest. Tick performs the deferred reset after it
		// finishes.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		// The reset cascade stops at every node whose rst flag is false, so untouched branches and
		// reference trees are not reset.
		Reset0(sender);

		activeData = null;
		activeAgent = null;
		// After the nodes are reset, the last-ticked IDs and the context return to Unknown.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches an action or decorator ID. On an init call, a bound init forward runs first and
	/// its Failure ends the call. Otherwise the tick forward runs, or the agent's Tick when none is
	/// bound. Example: the first tick of decorator 32 with DIFDuration returning Success continues
	/// into DTFDuration and returns its result. Unknown IDs are logged and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		case 23: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 32: if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 30: if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 25: if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 29: if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// The active ID and parameters are cleared after dispatch, so they only describe the call
		// in progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;

		return result;
	}

	/// <summary>
	/// A bound reset forward for the ID handles the reset and returns early. Otherwise, including
	/// for unknown IDs, the agent's Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		case 23: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
		case 32: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
		case 30: if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
		case 25: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
		case 29: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
	}

	/// <summary>
	/// Stores the init forward for IDs 23, 32, 30, 25 or 29 and returns true. Other IDs return
	/// false. The tick and reset setters use the same mapping.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 23: AIFStartAnimation = init; break;
		case 32: DIFDuration = init; break;
		case 30: AIFWalkRandomDir = init; break;
		case 25: AIFStop = init; break;
		case 29: AIFWait = init; break;
		default: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 23: ATFStartAnimation = tick; break;
		case 32: DTFDuration = tick; break;
		case 30: ATFWalkRandomDir = tick; break;
		case 25: ATFStop = tick; break;
		case 29: ATFWait = tick; break;
		default: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 23: ARFStartAnimation = reset; break;
		case 32: DRFDuration = reset; break;
		case 30: ARFWalkRandomDir = reset; break;
		case 25: ARFStop = reset; break;
		case 29: ARFWait = reset; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Hands each ID with its name, including the decorator's, to the base ReflectForwards
	/// overload. A null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 30, "WalkRandomDirAction");
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 29, "WaitAction");
		}
	}

	/// <summary>
	/// Passes every forward field by reference, with the target, to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
	}

	/// <summary>
	/// idxN is the position of composite N, and for the root it is the chosen branch. rstN is true
	/// from the time node N is ticked until it is reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private int idx5;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private int idx9;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;

	/// <summary>
	/// Root priority selector. While init0 is true it asks the agent for a winner and maps
	/// PriorityOutput1 to 5 onto the branches 1, 5, 9, 13 and 14; any other answer fails. Example:
	/// PriorityOutput3 sets idx0 to 9, so the stop, stand and wait sequence runs. While it returns
	/// Running, init0 is false and the same branch is resumed.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		if(init0)
		{
			// The int array is passed unchanged to SelectTopPriority, and the answer is cast to
			// PriorityType.
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 0, 1, 2, 3, 4 }))
			{
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx0 = 1; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx0 = 5; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: idx0 = 9; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput4: idx0 = 13; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput5: idx0 = 14; break;
			 default: return BehaveResult.Failure;
			}
		}

		// If idx0 matches no branch, result stays Failure.
		BehaveResult result = BehaveResult.Failure;
		switch(idx0)
		{
		 case 1: result = Tick1(sender); break;
		 case 5: result = Tick5(sender); break;
		 case 9: result = Tick9(sender); break;
		 case 13: result = Tick13(sender); break;
		 case 14: result = Tick14(sender); break;
		}

		switch(result)
		{
		 // When the chosen branch finishes, Reset0 sets init0 back to true, so the next Tick asks
		 // the agent for a priority again.
		 case BehaveResult.Success: Reset0(sender); return BehaveResult.Success;
		 case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}

		init0 = false;
		return BehaveResult.Running;
	}

	private void Reset0(Tree sender)
	{
		if(!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		Reset9(sender);
		Reset13(sender);
		Reset14(sender);

		rst0 = false;
	}

	/// <summary>
	/// Sequence: start the "Run" animation, then the duration-decorated walk. Success of the first
	/// child advances idx1 and returns Running, so the walk starts on the next Tick.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result;
		switch(idx1)
		{
		 case 0: result = Tick2(sender); break;
		 case 1: result = Tick3(sender); break;
		 // An index past the last child counts as a finished sequence.
		 default:
			Reset1(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx1++; if(idx1 >= 2) { Reset1(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds the sequence to its first child and resets both children that were entered.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);

		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 23 with "Run". init2 is false only while the action reports Running.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result = sender.TickAgent(23, init2, sender, "Run", 0.00000f);
		sender.LastTickedAction = 23;
		init2 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset2(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset2(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(23, sender, "Run", 0.00000f);

		rst2 = false;
	}

	/// <summary>
	/// Duration decorator 32 with float parameter 2 around the random-walk leaf. The decorator is
	/// ticked first each time. On Success the child's Success or Failure becomes the result, and
	/// Running keeps it going. The decorator's Failure ends the node with Success. Any other
	/// decorator result still ticks the child but ignores its outcome.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result = sender.TickAgent(32, init3, sender, "", 2.00000f);
		sender.LastTickedDecorator = 32;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick4(sender))
			{
			 case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
			}
			// init3 turns false only on Running paths, so the decorator is told it is starting
			// again only after Reset3.
			init3 = false;
			return BehaveResult.Running;
		 // Decorator Failure is turned into Success, so the enclosing sequence completes instead
		 // of failing.
		 case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		}

		// Decorator still running: the child is ticked, and if it finishes it is reset, so it
		// restarts with an init tick while the decorator keeps going. The node reports Running
		// either way.
		switch(Tick4(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset4(sender);
			break;
		}
		init3 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator through sender.ResetAgent with its own parameters, then its child.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(32, sender, "", 2.00000f);
		Reset4(sender);

		rst3 = false;
	}

	/// <summary>
	/// Random-walk leaf, action 30, with float parameter 0.5.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = sender.TickAgent(30, init4, sender, "", 0.50000f);
		sender.LastTickedAction = 30;
		init4 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset4(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset4(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(30, sender, "", 0.50000f);

		rst4 = false;
	}

	/// <summary>
	/// Same two-step sequence as branch 1, but with the "Run fast" animation and a walk with float
	/// parameter 1.2.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult result;
		switch(idx5)
		{
		 case 0: result = Tick6(sender); break;
		 case 1: result = Tick7(sender); break;
		 default:
			Reset5(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx5++; if(idx5 >= 2) { Reset5(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);

		rst5 = false;
	}

	/// <summary>
	/// Leaf for action 23 with "Run fast".
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult result = sender.TickAgent(23, init6, sender, "Run fast", 0.00000f);
		sender.LastTickedAction = 23;
		init6 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset6(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset6(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent(23, sender, "Run fast", 0.00000f);

		rst6 = false;
	}

	/// <summary>
	/// Same decorator rules as the one in branch 1: the decorator's Failure yields Success, and
	/// while the decorator runs, the child's finish only resets the child.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult result = sender.TickAgent(32, init7, sender, "", 2.00000f);
		sender.LastTickedDecorator = 32;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick8(sender))
			{
			 case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
			}
			// Decorator succeeded but the child is still running, so the node stays Running and
			// the decorator is not re-inited.
			init7 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Success;
		}

		switch(Tick8(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset8(sender);
			break;
		}
		init7 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets decorator 32 through sender.ResetAgent with float parameter 2, then the walk leaf.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(32, sender, "", 2.00000f);
		Reset8(sender);

		rst7 = false;
	}

	/// <summary>
	/// Random-walk leaf, action 30, with float parameter 1.2.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult result = sender.TickAgent(30, init8, sender, "", 1.20000f);
		sender.LastTickedAction = 30;
		init8 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset8(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset8(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		sender.ResetAgent(30, sender, "", 1.20000f);

		rst8 = false;
	}

	/// <summary>
	/// Three-step sequence: stop, the "Stand" animation, then wait. Each success advances idx9 and
	/// returns Running, so the branch takes at least three Ticks. Example: Stop succeeds, idx9
	/// becomes 1 and Running is returned; later Wait succeeds, idx9 reaches 3, and the branch
	/// resets and returns Success.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult result;
		switch(idx9)
		{
		 case 0: result = Tick10(sender); break;
		 case 1: result = Tick11(sender); break;
		 case 2: result = Tick12(sender); break;
		 default:
			Reset9(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx9++; if(idx9 >= 3) { Reset9(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets idx9 back to 0 and resets each of the three leaves that was entered.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if(!rst9) return;
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);

		rst9 = false;
	}

	/// <summary>
	/// Leaf for action 25 with empty parameters.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		BehaveResult result = sender.TickAgent(25, init10, sender, "", 0.00000f);
		sender.LastTickedAction = 25;
		init10 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset10(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset10(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if(!rst10) return;
		init10 = true;
		sender.ResetAgent(25, sender, "", 0.00000f);

		rst10 = false;
	}

	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		// Leaf for action 23 with "Stand".
		BehaveResult result = sender.TickAgent(23, init11, sender, "Stand", 0.00000f);
		sender.LastTickedAction = 23;
		init11 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset11(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset11(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(23, sender, "Stand", 0.00000f);

		rst11 = false;
	}

	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		// Leaf for action 29 with float parameter 3, the last step of the branch.
		BehaveResult result = sender.TickAgent(29, init12, sender, "", 3.00000f);
		sender.LastTickedAction = 29;
		init12 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset12(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset12(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset12(Tree sender)
	{
		if(!rst12) return;
		init12 = true;
		sender.ResetAgent(29, sender, "", 3.00000f);

		rst12 = false;
	}

	/// <summary>
	/// Runs ref13 as a subtree, passing this tree's sender and the sender's current agent and data.
	/// Its Success or Failure resets it and is passed up, and Running keeps this branch selected.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);

		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset13(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset13(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset13(Tree sender)
	{
		if(!rst13) return;
		// Resets ref13 with the same sender, agent and data that Tick13 passes, and only if it was
		// ticked since its last reset.
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst13 = false;
	}

	/// <summary>
	/// Runs ref14 the same way as ref13. Its finished result resets it and is returned to the
	/// selector.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);

		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset14(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset14(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if(!rst14) return;
		// Resets ref14 only if it was ticked since its last reset, with the sender's agent and
		// data.
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst14 = false;
	}
}
