/*
 * Runs the fixed tree FLYING/DragonSpecialActionFly. The root sequence runs action 25, then a
 * sequence whose first part plays action 23 with "Fly" followed by action 10 under decorator 32,
 * and whose second part, under decorator 38, picks one of two branches through the agent's
 * SelectTopPriority. Each branch plays action 23 again, then action 13 or action 14 under
 * decorator 32. Node methods TickN/ResetN keep their state in idxN, rstN and initN fields and
 * reach the agent only through sender.TickAgent and sender.ResetAgent, which map each id to bound
 * forward delegates or to the agent's own Tick and Reset. Ids 23 and 32 appear at several nodes,
 * so those nodes share one set of forwards and differ only in ActiveComponent and their own init
 * flags.
 */
using System;
using Behave.Runtime;

/////////////////////////////////////////////////////////////////////////////////
//
// Name: 		"FLYING/DragonSpecialActionFly"
//
/////////////////////////////////////////////////////////////////////////////////

public class BTBehaviourLibraryPetsT76 : Tree
{
	//
	// Fields
	//
	private float activeFloatParameter;
	/// <summary>
	/// Valid only inside Tick or Reset; both are nulled on the way out, so a forward reading
	/// ActiveAgent or ActiveData outside a traversal gets null.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the TickAgent call in progress, read back through TickInit.
	/// </summary>
	private bool init;

	// Default forward
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;

	//
	// Constructors
	//
	internal BTBehaviourLibraryPetsT76(IAgent agent, bool reflectAgent)
	{
		// Init fields
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		// Every node except the sequences 0, 2, 3, 9 and 13 has an init flag, and all start true
		// so each node's first agent call is flagged as init; node 8 uses its flag to decide when
		// to choose a branch.
		init1 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		init14 = true;
		init15 = true;
		init16 = true;

		// Core Init
		Core.Init();

		// Tree setup
		Init(agent);
		// With reflectAgent false the tree starts with every forward null, so each id goes to the
		// agent until forwards are set.
		if(reflectAgent) ReflectForwards(agent);
	}
	internal BTBehaviourLibraryPetsT76(IAgent agent): this(agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init14 = true;
	private bool init15 = true;
	private bool init16 = true;

    /// <summary>
    /// Runs only Core.Init; it neither calls Init nor binds forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT76()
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
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	/// <summary>
	/// lastTicked tracks whichever of the action or decorator setters ran last.
	/// </summary>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/DragonSpecialActionFly"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 136 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// No node here has a reference tree, so any id leaves activeReferenceTree null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}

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

		// The deferred reset runs once tickActive is false again, using the agent, sender and data
		// this Tick received.
		if(resetRequest) Reset(agent, sender, data);
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset arriving mid-traversal is only flagged here and carried out by Tick afterwards.
		if(tickActive)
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// Each case follows one rule: when init is true a non-null init forward may fail the call
		// outright; if it does not, the tick forward, or else sender.ActiveAgent.Tick, decides the
		// result. Ids outside the seven used here are logged as errors and fail.
		switch(id)
		{
		case 25: if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 23: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 32: if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 10: if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 38: if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFIfRandom != null) result = DTFIfRandom(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 13: if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFFlyRandomDir != null) result = ATFFlyRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 14: if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFFlyRandomDirHorisontal != null) result = ATFFlyRandomDirHorisontal(sender); else result = sender.ActiveAgent.Tick(sender); break;
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// Cleared after dispatch, so these describe only the agent call in progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;

		return result;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// A bound reset forward takes over and returns early; otherwise, including for ids not
		// listed, the agent's Reset is called.
		switch(id)
		{
		case 25: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
		case 23: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
		case 32: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
		case 10: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
		case 38: if(DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
		case 13: if(ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
		case 14: if(ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; } break;
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
	}

	/// <summary>
	/// Returns true only for the seven ids this tree uses; any other id changes nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 25: AIFStop = init; break;
		case 23: AIFStartAnimation = init; break;
		case 32: DIFDuration = init; break;
		case 10: AIFEvadeTarget = init; break;
		case 38: DIFIfRandom = init; break;
		case 13: AIFFlyRandomDir = init; break;
		case 14: AIFFlyRandomDirHorisontal = init; break;
		default: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 25: ATFStop = tick; break;
		case 23: ATFStartAnimation = tick; break;
		case 32: DTFDuration = tick; break;
		case 10: ATFEvadeTarget = tick; break;
		case 38: DTFIfRandom = tick; break;
		case 13: ATFFlyRandomDir = tick; break;
		case 14: ATFFlyRandomDirHorisontal = tick; break;
		default: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 25: ARFStop = reset; break;
		case 23: ARFStartAnimation = reset; break;
		case 32: DRFDuration = reset; break;
		case 10: ARFEvadeTarget = reset; break;
		case 38: DRFIfRandom = reset; break;
		case 13: ARFFlyRandomDir = reset; break;
		case 14: ARFFlyRandomDirHorisontal = reset; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Binds the seven ids to member-name strings on target through the base implementation;
	/// nothing is bound for a null target.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 10, "EvadeTargetAction");
			base.ReflectForwards(target, 38, "IfRandomDecorator");
			base.ReflectForwards(target, 13, "FlyRandomDirAction");
			base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
		}
	}

	/// <summary>
	/// Passes all twenty-one forward fields by reference to Resources.ClearDelegate together with
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
	}

	/// <summary>
	/// idxN holds the current child of sequences 0, 2, 3, 9 and 13, and the chosen branch id of
	/// selector 8; rstN marks a node as ticked since its last reset, so ResetN skips untouched
	/// subtrees and their ResetAgent calls.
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
	private bool rst6;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private int idx9;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private int idx13;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private bool rst16;

	/// <summary>
	/// Root sequence: action 25 at Tick1, then the sequence at Tick2. Finishing a child only moves
	/// idx0 on and reports Running, so the next child starts on a following Tick; when idx0 reaches
	/// 2 the sequence resets and succeeds, and any Failure resets and fails it.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch(idx0)
		{
		 case 0: result = Tick1(sender); break;
		 case 1: result = Tick2(sender); break;
		 default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Cascades to both children; their own rst flags skip a child that never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);

		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		// Action 25 with empty string and zero float; init1 is false only after a Running result,
		// which keeps the action in continuation until it ends.
		BehaveResult result = sender.TickAgent(25, init1, sender, "", 0.00000f);
		sender.LastTickedAction = 25;
		init1 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset1(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset1(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(25, sender, "", 0.00000f);

		rst1 = false;
	}

	/// <summary>
	/// Sequence of the Tick3 sequence and the Tick7 decorator; Tick7 reports Success when decorator
	/// 38 fails, so this sequence can succeed without any branch of selector 8 running.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result;
		switch(idx2)
		{
		 case 0: result = Tick3(sender); break;
		 case 1: result = Tick7(sender); break;
		 default:
			Reset2(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx2++; if(idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset7(sender);

		rst2 = false;
	}

	/// <summary>
	/// Sequence of action 23 ("Fly") and decorator 32 over action 10.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result;
		switch(idx3)
		{
		 case 0: result = Tick4(sender); break;
		 case 1: result = Tick5(sender); break;
		 default:
			Reset3(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx3++; if(idx3 >= 2) { Reset3(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);

		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = sender.TickAgent(23, init4, sender, "Fly", 0.00000f);
		sender.LastTickedAction = 23;
		init4 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset4(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset4(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(23, sender, "Fly", 0.00000f);

		rst4 = false;
	}

	/// <summary>
	/// Decorator pattern shared by nodes 5, 7, 11 and 15, where the decorator's own result decides:
	/// Success hands the outcome to the child; Failure resets and returns Success, skipping the
	/// child; Running still ticks the child, resets only the child if it finishes, and keeps the
	/// node Running. Example: decorator 32 Running while action 10 succeeds gives Reset6, init5
	/// false and Running; on the next tick action 10 starts afresh with init6 true.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		// Decorator 32 gets float 0.2 here and at nodes 11 and 15, and all three share the id-32
		// forwards.
		BehaveResult result = sender.TickAgent(32, init5, sender, "", 0.20000f);
		sender.LastTickedDecorator = 32;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick6(sender))
			{
			 case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			}
			// Only a Running result clears init5, so the decorator gets one init call per run of
			// the node.
			init5 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;
		}

		switch(Tick6(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset6(sender);
			break;
		}
		init5 = false;
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(32, sender, "", 0.20000f);
		Reset6(sender);

		rst5 = false;
	}

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		// Action 10 with float 1.
		BehaveResult result = sender.TickAgent(10, init6, sender, "", 1.00000f);
		sender.LastTickedAction = 10;
		init6 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset6(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset6(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent(10, sender, "", 1.00000f);

		rst6 = false;
	}

	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		// Decorator 38 with float 0.5 guards the priority selector at Tick8.
		BehaveResult result = sender.TickAgent(38, init7, sender, "", 0.50000f);
		sender.LastTickedDecorator = 38;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick8(sender))
			{
			 case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
			}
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

	private void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(38, sender, "", 0.50000f);
		Reset8(sender);

		rst7 = false;
	}

	/// <summary>
	/// Priority selector: on its first tick (init8 true) it asks the agent to choose, passing the
	/// array as written, and maps PriorityOutput1 to the Tick9 branch and PriorityOutput2 to the
	/// Tick13 branch. Any other answer fails the node at once without a reset. While the chosen
	/// branch runs, init8 stays false and idx8 keeps pointing at it, so no new choice is made until
	/// Reset8 after Success or Failure.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		if(init8)
		{
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx8 = 9; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx8 = 13; break;
			 default: return BehaveResult.Failure;
			}
		}

		// Starting from Failure means an idx8 other than 9 or 13 fails the node.
		BehaveResult result = BehaveResult.Failure;
		switch(idx8)
		{
		 case 9: result = Tick9(sender); break;
		 case 13: result = Tick13(sender); break;
		}

		switch(result)
		{
		 case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
		 case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
		}

		init8 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Restores init8 so the next tick chooses again, and resets both branches; only the branch
	/// that ran has its rst flag set, so the other is skipped.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		idx8 = 0;
		Reset9(sender);
		Reset13(sender);

		rst8 = false;
	}

	/// <summary>
	/// First branch: action 23 ("Fly"), then decorator 32 over action 13.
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
		 default:
			Reset9(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx9++; if(idx9 >= 2) { Reset9(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if(!rst9) return;
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);

		rst9 = false;
	}

	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		// Same id and string as Tick4 and Tick14 but with its own init10 flag, so the three uses
		// of action 23 start and continue independently.
		BehaveResult result = sender.TickAgent(23, init10, sender, "Fly", 0.00000f);
		sender.LastTickedAction = 23;
		init10 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset10(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset10(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if(!rst10) return;
		init10 = true;
		sender.ResetAgent(23, sender, "Fly", 0.00000f);

		rst10 = false;
	}

	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent(32, init11, sender, "", 0.20000f);
		sender.LastTickedDecorator = 32;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick12(sender))
			{
			 case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
			}
			init11 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Success;
		}

		switch(Tick12(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset12(sender);
			break;
		}
		init11 = false;
		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(32, sender, "", 0.20000f);
		Reset12(sender);

		rst11 = false;
	}

	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		// Action 13 with float 1.
		BehaveResult result = sender.TickAgent(13, init12, sender, "", 1.00000f);
		sender.LastTickedAction = 13;
		init12 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset12(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset12(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset12(Tree sender)
	{
		if(!rst12) return;
		init12 = true;
		sender.ResetAgent(13, sender, "", 1.00000f);

		rst12 = false;
	}

	/// <summary>
	/// Second branch, shaped like Tick9 but ending in action 14.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);

		BehaveResult result;
		switch(idx13)
		{
		 case 0: result = Tick14(sender); break;
		 case 1: result = Tick15(sender); break;
		 default:
			Reset13(sender);
			return BehaveResult.Success;
		}

		switch(result)
		{
		 case BehaveResult.Success: idx13++; if(idx13 >= 2) { Reset13(sender); return BehaveResult.Success; } else break;
		 case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset13(Tree sender)
	{
		if(!rst13) return;
		idx13 = 0;
		Reset14(sender);
		Reset15(sender);

		rst13 = false;
	}

	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);

		BehaveResult result = sender.TickAgent(23, init14, sender, "Fly", 0.00000f);
		sender.LastTickedAction = 23;
		init14 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset14(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset14(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if(!rst14) return;
		init14 = true;
		sender.ResetAgent(23, sender, "Fly", 0.00000f);

		rst14 = false;
	}

	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);

		BehaveResult result = sender.TickAgent(32, init15, sender, "", 0.20000f);
		sender.LastTickedDecorator = 32;

		switch(result)
		{
		 case BehaveResult.Success:
			switch(Tick16(sender))
			{
			 case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
			 case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
			}
			init15 = false;
			return BehaveResult.Running;
		 case BehaveResult.Failure:
			Reset15(sender);
			return BehaveResult.Success;
		}

		switch(Tick16(sender))
		{
		 case BehaveResult.Success:
		 case BehaveResult.Failure:
			Reset16(sender);
			break;
		}
		init15 = false;
		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		if(!rst15) return;
		init15 = true;
		sender.ResetAgent(32, sender, "", 0.20000f);
		Reset16(sender);

		rst15 = false;
	}

	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);

		// Action 14 with float 1, the last leaf of the tree.
		BehaveResult result = sender.TickAgent(14, init16, sender, "", 1.00000f);
		sender.LastTickedAction = 14;
		init16 = result != BehaveResult.Running;

		if(result == BehaveResult.Success) {  Reset16(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset16(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset16(Tree sender)
	{
		if(!rst16) return;
		init16 = true;
		sender.ResetAgent(14, sender, "", 1.00000f);

		rst16 = false;
	}
}
