/*
 * Runs a fixed behaviour tree for one agent as a set of hand-unrolled node methods, and routes
 * each leaf's work to delegates or to the agent. Tick sets up the per-tick state and enters
 * Tick13. Control then passes down a chain of TickN methods, each keeping its own init, index and
 * reset flags between calls, so a Running node resumes where it stopped on the next Tick. Leaf
 * actions and decorators call TickAgent/ResetAgent on the sender tree with a numeric id. Those
 * calls run a registered forward for that id or fall back to the agent. Reset walks the same chain
 * through the ResetN methods, and it is deferred when it is requested during a tick.
 */
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT10 : Tree {
	// Variables of this tree
	float activeFloatParameter = 0;

	/// <summary>
	/// Agent, data and reference tree for the current call; Tick and Reset clear the agent and data
	/// again on the way out, so outside a call they read as null.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;

	/// <summary>
	/// lastTicked mirrors whichever of lastTickedAction or lastTickedDecorator was assigned most
	/// recently, through the setters of those two properties.
	/// </summary>
	float lastTickTime = 0;
	int lastTicked = 0;

	/// <summary>
	/// tickActive is true only while Tick runs. resetRequest records a Reset that arrived during
	/// that window so Tick can run it afterwards. init holds the init flag passed to the current
	/// TickAgent call.
	/// </summary>
	bool tickActive = false;
	bool resetRequest = false;
	bool init = false;
	int activeComponent = -1;

	/// <summary>
	/// activeID, activeStringParameter and activeFloatParameter describe the TickAgent or
	/// ResetAgent call in progress. Those methods reset them to -1, empty and 0 when they finish.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;

	/// <summary>
	/// These start as Unknown and are set back to Unknown by a full Reset.
	/// </summary>
	BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;

	// Forwards of the composite and decorator nodes
	TickForward AIFAnimateWizard = null;
	/// <summary>
	/// Each dispatch id has a trio of optional delegates. The first is stored by SetInitForward and
	/// runs only when a node is entered fresh. The second is stored by SetTickForward and runs on
	/// every tick. The third is stored by SetResetForward and runs on reset. A null delegate means
	/// TickAgent or ResetAgent falls back to the agent.
	/// </summary>
	TickForward ATFAnimateWizard = null;
	ResetForward ARFAnimateWizard = null;
	TickForward AIFAttackWizard = null;
	TickForward ATFAttackWizard = null;
	ResetForward ARFAttackWizard = null;
	TickForward AIFStartAnimation = null;
	TickForward ATFStartAnimation = null;
	ResetForward ARFStartAnimation = null;
	TickForward AIFFlyRandomDir = null;
	TickForward ATFFlyRandomDir = null;
	ResetForward ARFFlyRandomDir = null;
	TickForward AIFFlyRandomDirHorisontal = null;
	TickForward ATFFlyRandomDirHorisontal = null;
	ResetForward ARFFlyRandomDirHorisontal = null;
	TickForward AIFStopFlying = null;
	TickForward ATFStopFlying = null;
	ResetForward ARFStopFlying = null;
	TickForward DIFDuration = null;
	TickForward DTFDuration = null;
	ResetForward DRFDuration = null;
	TickForward DIFWhileNotHealth = null;
	TickForward DTFWhileNotHealth = null;
	ResetForward DRFWhileNotHealth = null;
	TickForward DIFWhileHealth = null;
	TickForward DTFWhileHealth = null;
	ResetForward DRFWhileHealth = null;
	TickForward DIFIfGrounded = null;
	TickForward DTFIfGrounded = null;
	ResetForward DRFIfGrounded = null;

	// Tree references
	BTBehaviourLibraryDragonLordT12 ref15 = new BTBehaviourLibraryDragonLordT12();

	/// <summary>
	/// Builds the tree, initialises it for the agent and, when reflectAgent is true, binds any
	/// matching forward methods found on the agent. The resetRequest check is reached before any
	/// tick, so it never sees a pending reset here.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT10(IAgent agent, bool reflectAgent) 
		: base()
	{
		// Core.Init runs before Init and ReflectForwards, so runtime setup is in place before the
		// tree binds to the agent.
		Core.Init();
		// Check reset
		if(resetRequest)
		{
			// We are performing a reset!			
		}

		// Initialize the tree
		Init(agent);
		
		// Automatically assign forwards from the agent
		if(reflectAgent)
		{
			// The agent object itself is the reflection target, so its methods with the expected
			// names become the forwards.
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT10(IAgent agent)
		: this(agent, true)
	{}

	/// <summary>
	/// Parameterless form only runs Core.Init. It skips Init(agent) and reflection, which is how
	/// the referenced subtree ref15 is created.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT10()
		: base()
	{
		Core.Init();
	}

	#region Tree implementation
	// Overviews
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }

	// Active status
	public override bool TickActive { get { return tickActive; } }

	// Custom contexts
	public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }

	// Data config
	public override float Frequency { get { return 3; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }

	// Tick info
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }	
	
	// Last ticked
	public override int LastTickedAction { get { return (int) lastTickedAction; } set {
		// Writing an action id also overwrites lastTicked. After LastTickedAction = 17, both
		// LastTickedAction and LastTicked read 17.
		lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
		lastTicked = (int)lastTickedAction;
	} }

	/// <summary>
	/// Like LastTickedAction, this setter also copies the decorator id into lastTicked. LastTicked
	/// therefore holds whichever of the two was written last.
	/// </summary>
	public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set {
		lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
		lastTicked = (int)lastTickedDecorator;
	} }

	// Timing
	public override float LastTickTime { get { return lastTickTime; } }
	
	// Keyword for custom interpreters
	public override string Name { get { return "FLYING/DragonWanderFly"; } }
	/// <summary>
	/// Prints the tree by its Name keyword.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	
	// Keywords
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 155; } }
	
	// Debug
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	
	// Plug
	public override bool Plugged { get { return true; } set{} }
	
	/// <summary>
	/// Records which node is currently executing. Only node 15, the reference-tree node, exposes a
	/// reference tree, so ActiveReferenceTree is null while any other node runs.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		// Sets the active component and the active reference tree
		activeComponent = id;
		switch(id)
		{
		case 15: // VisualiseBehaviourTree
			activeReferenceTree = ref15; break;
		default:
			activeReferenceTree = null; break;
		}
	}

	// Run
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// These assignments must precede Tick13 because a Reset arriving mid-tick checks
		// tickActive, and the node methods read ActiveAgent and ActiveData through sender.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Stamps the start time of this tick, which LastTickTime returns afterwards.
		lastTickTime = Resources.Time;
		
		// Tick13 is the root node; its result becomes the result of this whole tick.
		BehaveResult result = Tick13(sender);
		
		// The agent and data are cleared before the deferred reset check. Reset then sets them
		// again from its own arguments.
		activeData = null;
		activeAgent = null;
		tickActive = false;
	
		// Check reset
		if(resetRequest)
		{
			// Runs the Reset that was requested during the tick. tickActive is already false at
			// this point, so this call is not deferred a second time.
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Resets every node that has been ticked since the last reset, then clears the last-ticked ids
	/// and the context. If it is called while Tick is running, it only sets resetRequest, and Tick
	/// performs the reset once the node chain has returned.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// If tree is ticking we have to yield and reset later
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset13 cascades down the whole chain of ResetN methods. Each rstN flag skips nodes that
		// were not entered since their last reset.
		Reset13(sender);
		activeData = null;
		activeAgent = null;		
		
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs one leaf action or decorator for the given id and returns its result. With init true
	/// and an init forward present, the init forward runs first. If it fails, the result is Failure
	/// and the tick forward is skipped; otherwise the tick forward also runs in the same call. With
	/// no tick forward, the agent's own Tick is used.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// The switch assigns result on every path, so this starting value is never returned as is.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 2:
			// Same pattern in every case. For example, with init true, an init forward returning
			// Running and a tick forward returning Success, the result is Success from the tick
			// forward. With init false the init forward is not called at all.
			if(init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAnimateWizard != null)
			{
				result = ATFAnimateWizard(sender);
			}
			else
			{
				// Fallback when no tick forward is bound: the agent of the sender tree handles the
				// tick itself.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 4:
			if(init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAttackWizard != null)
			{
				result = ATFAttackWizard(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 17:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFFlyRandomDir != null)
			{
				result = ATFFlyRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFFlyRandomDirHorisontal != null)
			{
				result = ATFFlyRandomDirHorisontal(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19:
			if(init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFStopFlying != null)
			{
				result = ATFStopFlying(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33:
			if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 31:
			if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFWhileHealth != null)
			{
				result = DTFWhileHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFIfGrounded != null)
			{
				result = DTFIfGrounded(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			// An id with no case is logged and fails the node instead of reaching the agent.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears the per-call state so that ActiveID and the parameters only have meaning during a
		// TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Resets the leaf with the given id. A bound reset forward replaces the agent's Reset. In that
	/// early return only activeID is cleared, while the string and float parameters keep the values
	/// passed in. Ids with no case, or with no forward, go to the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 2:
			if(ARFAnimateWizard != null)
			{
				ARFAnimateWizard(sender);
				// Returning here skips the agent fallback below, so the agent's Reset is not
				// called when a forward handles the reset.
				activeID = -1;
				return;
			}
			break;
		case 4:
			if(ARFAttackWizard != null)
			{
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if(ARFFlyRandomDir != null)
			{
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if(ARFFlyRandomDirHorisontal != null)
			{
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if(ARFStopFlying != null)
			{
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 24:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 33:
			if(DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 31:
			if(DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if(DRFIfGrounded != null)
			{
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		}
		
		// Reached when no reset forward matched the id, including ids this switch does not list.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores or replaces the init forward for a known id and returns true. Passing null unbinds
	/// it. Unknown ids are rejected with false and nothing changes.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 2:
			AIFAnimateWizard = init; break;
		case 4:
			AIFAttackWizard = init; break;
		case 17:
			AIFStartAnimation = init; break;
		case 11:
			AIFFlyRandomDir = init; break;
		case 12:
			AIFFlyRandomDirHorisontal = init; break;
		case 19:
			AIFStopFlying = init; break;
		case 24:
			DIFDuration = init; break;
		case 33:
			DIFWhileNotHealth = init; break;
		case 31:
			DIFWhileHealth = init; break;
		case 26:
			DIFIfGrounded = init; break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Tick-forward counterpart of SetInitForward, with the same id set and the same false result
	/// for ids it does not know.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 2:
			ATFAnimateWizard = tick; break;
		case 4:
			ATFAttackWizard = tick; break;
		case 17:
			ATFStartAnimation = tick; break;
		case 11:
			ATFFlyRandomDir = tick; break;
		case 12:
			ATFFlyRandomDirHorisontal = tick; break;
		case 19:
			ATFStopFlying = tick; break;
		case 24:
			DTFDuration = tick; break;
		case 33:
			DTFWhileNotHealth = tick; break;
		case 31:
			DTFWhileHealth = tick; break;
		case 26:
			DTFIfGrounded = tick; break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Reset-forward counterpart of SetInitForward. ResetAgent calls the stored delegate instead of
	/// the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 2:
			ARFAnimateWizard = reset; break;
		case 4:
			ARFAttackWizard = reset; break;
		case 17:
			ARFStartAnimation = reset; break;
		case 11:
			ARFFlyRandomDir = reset; break;
		case 12:
			ARFFlyRandomDirHorisontal = reset; break;
		case 19:
			ARFStopFlying = reset; break;
		case 24:
			DRFDuration = reset; break;
		case 33:
			DRFWhileNotHealth = reset; break;
		case 31:
			DRFWhileHealth = reset; break;
		case 26:
			DRFIfGrounded = reset; break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Binds forwards by name for each of the ten dispatch ids through the base overload. A null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 2, "AnimateWizardAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 11, "FlyRandomDirAction");
			ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 19, "StopFlyingAction");
			ReflectForwards(target, 24, "DurationDecorator");
			ReflectForwards(target, 33, "WhileNotHealthDecorator");
			ReflectForwards(target, 31, "WhileHealthDecorator");
			ReflectForwards(target, 26, "IfGroundedDecorator");

		}
	}

	/// <summary>
	/// Removes from all thirty forward fields the delegates tied to target, using
	/// Resources.ClearDelegate on each field by reference.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAnimateWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
	}
	#endregion
	#region State BTStart0 : PrioritySelector0  : 1 times, retval: Success    	 chl: BTChoice1, BTStart0_PrioritySelector0_Hunt3
	// Sequence of the PrioritySelector0 node

	int idx0 = 0;
	bool rst0 = false;
	/// <summary>
	/// Sequence of Tick1 then Tick10. When the first child succeeds this returns Running, so Tick10
	/// only starts on the next tick. Reaching idx0 == 2 resets the node and returns Success; a
	/// Failure from either child resets it and fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(0);
		BehaveResult result;
		// idx0 survives between ticks and records which child is in progress, so a Running child
		// is resumed and not restarted.
		switch(idx0)
		{
		case 0: result = Tick1(sender); break;
		case 1: result = Tick10(sender); break;
		// Reached only if idx0 somehow exceeds the child count. The node then resets and reports
		// Success.
		default: Reset0(sender); return BehaveResult.Success;
		}

		switch(result)
		{
		// Example: Tick1 succeeds with idx0 = 0, so idx0 becomes 1 and Running is returned. On the
		// next tick Tick10 succeeds, idx0 becomes 2, and the node resets and succeeds.
		case BehaveResult.Success: idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
		case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}  	
	
	/// <summary>
	/// rst0 is set by every Tick0 call. Without the guard, repeated resets would call ResetAgent
	/// for leaves that never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0)
		{
			return;
		}

		idx0 = 0;
		Reset1(sender);
		Reset10(sender);

		// Clearing the flag last means a nested reset reached again through this node during the
		// cascade returns at once.
		rst0 = false;
	}
	#endregion
	#region State BTChoice1 : PrioritySelector1  : 1 times, retval: Success    	 chl: BTChoice1_Sequence0, BTChoice1_Sequence0_Fly_Copy
	// PrioritySelector of the PrioritySelector1 node

	bool init1 = true;
	int idx1 = 0;
	bool rst1 = false;

	/// <summary>
	/// Chooses one of two branches by asking the agent for a top priority. Once the chosen branch
	/// returns Running, init1 is false and the same branch is resumed on later ticks without asking
	/// again. The choice is only remade after the node resets on Success or Failure.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(1);
		// The choice is made only when entering fresh, so a long-running branch is not interrupted
		// by a change in priority.
		if(init1)
		{
			// The int array is passed unchanged to the agent's SelectTopPriority; its meaning lies
			// with the agent.
			switch((BLBehaviourLibraryDragonLord.PriorityType)
				sender.ActiveAgent.SelectTopPriority(
				sender,
				new int[]{0,1,0,1}))
			{
			// The two priority outputs map to the child node numbers 2 and 6, which are the values
			// the next switch tests.
			case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1: idx1 = (2); break;
			case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2: idx1 = (6); break;
			// Unknown or any other answer fails the node without ticking a branch.
			case BLBehaviourLibraryDragonLord.PriorityType.Unknown: return BehaveResult.Failure;
			default: return BehaveResult.Failure;
			}
		}

		// If idx1 matches neither branch, result stays Failure and the node resets.
		BehaveResult result = BehaveResult.Failure;
		switch(idx1)
		{
		case 2:
			result = Tick2(sender);
			break;
		case 6:
			result = Tick6(sender);
			break;
		}

		switch(result)
		{
		case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		// Only Running keeps the current selection. Any finished result resets the node, which
		// sets init1 back to true.
		case BehaveResult.Running: init1 = false; return BehaveResult.Running;
		default: return BehaveResult.Failure;
		}	
	} 

	/// <summary>
	/// Restores init1 and idx1 and resets both branches, even though only one of them can have run.
	/// Each child's rst flag makes that harmless.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{
			return;
		}

		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset6(sender);

		rst1 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0 : Sequence2  : 1 times, retval: Success    	 chl: BTChoice1_Sequence0_Fly, BTChoice1_Sequence0_Decorator1_Duration
	// Sequence of the Sequence2 node

	int idx2 = 0;
	bool rst2 = false;

	/// <summary>
	/// Sequence of the Fly action (Tick3) and a Duration decorator over Wingmotion (Tick4). Unlike
	/// Tick0, a child's success leads straight into the next child in the same tick by calling
	/// Tick2 again.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(2);
		BehaveResult result;
		// Indexes 0 and 1 select the two children. Any other index resets the node and counts as
		// Success.
		switch(idx2)
		{
		case 0: result = Tick3(sender); break;
		case 1: result = Tick4(sender); break;
		default: Reset2(sender); return BehaveResult.Success;
		}

		switch(result)
		{
		// Example: Tick3 succeeds with idx2 = 0, so idx2 becomes 1 and Tick2 recurses into Tick4
		// at once. If Tick4 also succeeds, idx2 reaches 2 and the node resets and returns Success.
		// Both inner cases recurse, so the default is unreachable.
		case BehaveResult.Success: idx2++; if(idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } switch(idx2-1) {case 0: return Tick2(sender); case 1: return Tick2(sender); default: return BehaveResult.Running; }
		case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}  	
	
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}

		idx2 = 0;
		Reset3(sender);
		Reset4(sender);

		rst2 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0_Fly : Fly3  : 1 times, retval: Running    	 chl: 
	// AgentAction Fly of the Fly3 node
	bool init3 = true;
	bool rst3 = false;

	/// <summary>
	/// Leaf that dispatches id 17 with the string "Fly" and a float of 0. init3 goes true again
	/// after any finished result, so the next run reaches the init forward again.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(3);

		// Tick the agent
		BehaveResult result = sender.TickAgent(
			17,
			init3,
			sender,
			"Fly",
			0);
		// The last-ticked id is written on the sender tree, not on this instance, just as the
		// dispatch is.
		sender.LastTickedAction = (17);

		// Reset our init
		init3 = result != BehaveResult.Running;

		switch(result)
		{
		case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}		
	}
	
	/// <summary>
	/// Resets the leaf through ResetAgent with the same id and parameters as the tick, so a reset
	/// forward receives the values it was ticked with.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{
			return;
		}

		init3 = true;
		sender.ResetAgent(17, sender, "Fly", 0);

		rst3 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0_Decorator1_Duration : Duration4  : 1 times, retval: Running    	 chl: BTChoice1_Sequence0_Decorator1_Duration_Wingmotion
	// AgentDecorator Duration of the Duration4 node
	bool init4 = true;
	bool rst4 = false;

	// Node logic
	private BehaveResult Tick4(Tree sender)
	{
		// Decorator id 24 with a float of 0.3, wrapping Wingmotion (Tick5). A decorator Success
		// runs the child and passes its finished result through. A decorator Failure skips the
		// child and reports Success. A Running decorator keeps restarting the child and keeps the
		// node Running, whatever the child returns.
		rst4 = true;
		
		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(4);

		// Tick the decorator component
		BehaveResult result = sender.TickAgent(
			24,
			init4,
			sender,
			"",
			0.3f);
		sender.LastTickedDecorator = (24);

		// init4 is only cleared on Running paths, so the decorator sees init true again after
		// every reset.
		switch(result)
		{
		case BehaveResult.Success: // If succeeds the subtree
			// Decorator Success: the child's Success or Failure finishes this node with that
			// result, and a Running child keeps the node Running.
			switch(Tick5(sender))
			{
			case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			default: init4 = false; return BehaveResult.Running;
			} 
		// A failing decorator counts as Success for the parent, so the enclosing sequence moves
		// on. Example: Tick4 fails and returns Success, idx2 becomes 2, and Tick2 succeeds.
		case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
		default:
			// The decorator is still Running. A child Success resets the child so it starts fresh
			// next tick, and then joins the Failure case, which returns Running.
			switch(Tick5(sender))
			{
			// The goto case jumps into the Failure branch, which clears init4 and returns Running.
			case BehaveResult.Success: Reset5(sender); goto case BehaveResult.Failure;
			case BehaveResult.Failure:
				init4 = false;
				return BehaveResult.Running;
			}
		break;
		}
		// Reached when the child is still Running under a Running decorator: the node stays
		// Running.
		init4 = false;
		return BehaveResult.Running;
	}  
	
	/// <summary>
	/// Resets the decorator through ResetAgent and then its child. The guard keeps a decorator that
	/// never ran from reaching ResetAgent.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		
		init4 = true;
		// Same id and float as the tick, so the reset forward for id 24 sees the 0.3 value.
		sender.ResetAgent(24, sender, "", 0.3f);
		Reset5(sender);

		rst4 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0_Decorator1_Duration_Wingmotion : Wingmotion5  : 1 times, retval: Running    	 chl: 
	// AgentAction Wingmotion of the Wingmotion5 node
	bool init5 = true;
	bool rst5 = false;

	/// <summary>
	/// Leaf dispatching id 11 with a float of 0.5. Success or Failure resets it so the next run
	/// begins with init true.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(5);

		// Tick the agent
		BehaveResult result = sender.TickAgent(
			11,
			init5,
			sender,
			"",
			0.5f);
		// Recorded on the sender as the last ticked action.
		sender.LastTickedAction = (11);

		// Reset our init
		init5 = result != BehaveResult.Running;

		switch(result)
		{
		case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}		
	}
	
	/// <summary>
	/// Resets the leaf with id 11 and the same 0.5 parameter it was ticked with.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if(!rst5)
		{
			return;
		}

		init5 = true;
		sender.ResetAgent(11, sender, "", 0.5f);

		rst5 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0_Fly_Copy : Sequence6  : 1 times, retval: Success    	 chl: BTChoice1_Sequence0_Fly_Copy_Fly, BTChoice1_Sequence0_Fly_Copy_Decorator1_While
	// Sequence of the Sequence6 node

	int idx6 = 0;
	bool rst6 = false;

	/// <summary>
	/// Second branch of Tick1: Fly (Tick7) followed by a Duration decorator with a float of 3 over
	/// Wingmotion (Tick8). It is sequenced exactly like Tick2, recursing into the next child in the
	/// same tick after a success.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(6);
		BehaveResult result;
		switch(idx6)
		{
		case 0: result = Tick7(sender); break;
		case 1: result = Tick8(sender); break;
		default: Reset6(sender); return BehaveResult.Success;
		}

		switch(result)
		{
		// Example: Tick7 succeeds, idx6 becomes 1, and Tick6 recurses into Tick8. A Running
		// decorator then makes the node return Running with idx6 = 1 kept for the next tick.
		case BehaveResult.Success: idx6++; if(idx6 >= 2) { Reset6(sender); return BehaveResult.Success; } switch(idx6-1) {case 0: return Tick6(sender); case 1: return Tick6(sender); default: return BehaveResult.Running; }
		case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}  	
	
	private void Reset6(Tree sender)
	{
		if(!rst6)
		{
			return;
		}

		idx6 = 0;
		Reset7(sender);
		Reset8(sender);

		rst6 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0_Fly_Copy_Fly : Fly7  : 1 times, retval: Running    	 chl: 
	// AgentAction Fly of the Fly7 node
	bool init7 = true;
	bool rst7 = false;

	/// <summary>
	/// The same Fly dispatch (id 17) as Tick3, with its own init7 and rst7 flags. The two branches
	/// therefore track their state separately even though they share forwards.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(7);

		// Tick the agent
		BehaveResult result = sender.TickAgent(
			17,
			init7,
			sender,
			"Fly",
			0);
		sender.LastTickedAction = (17);

		// Reset our init
		init7 = result != BehaveResult.Running;

		switch(result)
		{
		case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}		
	}
	
	private void Reset7(Tree sender)
	{
		if(!rst7)
		{
			return;
		}

		init7 = true;
		sender.ResetAgent(17, sender, "Fly", 0);

		rst7 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0_Fly_Copy_Decorator1_While : Duration8  : 1 times, retval: Running    	 chl: BTChoice1_Sequence0_Fly_Copy_Decorator1_While_Wingmotion
	// AgentDecorator Duration of the Duration8 node
	bool init8 = true;
	bool rst8 = false;

	// Node logic
	private BehaveResult Tick8(Tree sender)
	{
		// Decorator id 24, as in Tick4 but with a float of 3, wrapping the leaf Tick9. It follows
		// the same rules: Success passes the child's finished result, Failure becomes Success, and
		// Running keeps restarting the child.
		rst8 = true;
		
		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(8);

		// Tick the decorator component
		BehaveResult result = sender.TickAgent(
			24,
			init8,
			sender,
			"",
			3);
		sender.LastTickedDecorator = (24);

		switch(result)
		{
		case BehaveResult.Success: // If succeeds the subtree
			switch(Tick9(sender))
			{
			case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
			default: init8 = false; return BehaveResult.Running;
			} 
		// A failed decorator is reported as Success, so Sequence6 completes.
		case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
		default:
			// While the decorator is Running, a successful child is reset and run again on the
			// next tick, and the node stays Running.
			switch(Tick9(sender))
			{
			case BehaveResult.Success: Reset9(sender); goto case BehaveResult.Failure;
			case BehaveResult.Failure:
				init8 = false;
				return BehaveResult.Running;
			}
		break;
		}
		init8 = false;
		return BehaveResult.Running;
	}  
	
	private void Reset8(Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		
		init8 = true;
		sender.ResetAgent(24, sender, "", 3);
		Reset9(sender);

		rst8 = false;
	}
	#endregion
	#region State BTChoice1_Sequence0_Fly_Copy_Decorator1_While_Wingmotion : Wingmotion9  : 1 times, retval: Running    	 chl: 
	// AgentAction Wingmotion of the Wingmotion9 node
	bool init9 = true;
	bool rst9 = false;

	/// <summary>
	/// Leaf dispatching id 12 with a float of 0.9 and recording 12 as the sender's last ticked
	/// action.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(9);

		// Tick the agent
		BehaveResult result = sender.TickAgent(
			12,
			init9,
			sender,
			"",
			0.9f);
		sender.LastTickedAction = (12);

		// Reset our init
		init9 = result != BehaveResult.Running;

		switch(result)
		{
		case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}		
	}
	
	private void Reset9(Tree sender)
	{
		if(!rst9)
		{
			return;
		}

		init9 = true;
		sender.ResetAgent(12, sender, "", 0.9f);

		rst9 = false;
	}
	#endregion
	#region State BTStart0_PrioritySelector0_Hunt3 : Decorator10_IfGrounded  : 1 times, retval: Success    	 chl: BTStart0_PrioritySelector0_Hunt3_StopFlying
	// AgentDecorator of the Decorator10_IfGrounded node

	bool init10 = true;
	bool rst10 = false;

	/// <summary>
	/// Decorator id 26 with a float of 0, wrapping the StopFlying leaf (Tick11), as the second
	/// child of Tick0. Its Failure becomes Success, so Tick0 completes without ticking Tick11.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(10);

		// Tick the decorator component
		BehaveResult result = sender.TickAgent(
			26,
			init10,
			sender,
			"",
			0);
		sender.LastTickedDecorator = (26);

		switch(result)
		{
		case BehaveResult.Success: // If succeeds the subtree
			switch(Tick11(sender))
			{
			case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
			default: init10 = false; return BehaveResult.Running;
			}
		// Example: idx0 = 1 and TickAgent(26) fails, so Reset10 runs and Success is returned. idx0
		// then becomes 2, and Tick0 resets and succeeds.
		case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
		default:
			switch(Tick11(sender))
			{
			case BehaveResult.Success: Reset11(sender); goto case BehaveResult.Failure;
			case BehaveResult.Failure:
				init10 = false;
				return BehaveResult.Running;
			}
		break;
		}
		init10 = false;
		return BehaveResult.Running;
	}
		
	private void Reset10(Tree sender)
	{
		if(!rst10)
		{
			return;
		}

		init10 = true;
		sender.ResetAgent(26, sender, "", 0);
		Reset11(sender);

		rst10 = false;
	}
	#endregion
	#region State BTStart0_PrioritySelector0_Hunt3_StopFlying : StopFlying11  : 1 times, retval: Running    	
	// AgentAction StopFlying of the StopFlying11 node
	bool init11 = true;
	bool rst11 = false;

	/// <summary>
	/// Leaf dispatching id 19 with a float of 0. It keeps init11 false only while the action
	/// returns Running.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(11);

		// Tick the agent
		BehaveResult result = sender.TickAgent(
			19,
			init11,
			sender,
			"",
			0);
		sender.LastTickedAction = (19);

		// Reset our init
		init11 = result != BehaveResult.Running;

		switch(result)
		{
		case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}		
	}
	
	private void Reset11(Tree sender)
	{
		if(!rst11)
		{
			return;
		}

		init11 = true;
		sender.ResetAgent(19, sender, "", 0);

		rst11 = false;
	}
	#endregion
	#region State FlyWhileHealthy12 : Decorator12_WhileNotHealth  : 1 times, retval: Success    	 chl: VisualiseBehaviourTree
	// AgentDecorator of the Decorator12_WhileNotHealth node
	bool init12 = true;
	bool rst12 = false;

	// Node logic
	private BehaveResult Tick12(Tree sender)
	{
		// Decorator id 33 with a float of 0.99 over the reference subtree (Tick15). It is the
		// first child of the root. Its Failure is turned into Success, which advances the root to
		// Tick14 on the next tick.
		rst12 = true;
		
		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(12);

		// Tick the decorator component
		BehaveResult result = sender.TickAgent(
			33,
			init12,
			sender,
			"",
			0.99f);
		sender.LastTickedDecorator = (33);

		switch(result)
		{
		case BehaveResult.Success: // If succeeds the subtree
			// Decorator Success: the subtree's finished result finishes this node, and a Running
			// subtree keeps it Running.
			switch(Tick15(sender))
			{
			case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
			default: init12 = false; return BehaveResult.Running;
			} 
		// A failing decorator counts as Success for the root sequence.
		case BehaveResult.Failure: Reset12(sender); return BehaveResult.Success;
		default:
			// The decorator is still Running. A successful subtree is reset so it restarts on the
			// next tick, and this node reports Running.
			switch(Tick15(sender))
			{
			case BehaveResult.Success: Reset15(sender); goto case BehaveResult.Failure;
			case BehaveResult.Failure:
				init12 = false;
				return BehaveResult.Running;
			}
		break;
		}
		init12 = false;
		return BehaveResult.Running;
	}  
	
	private void Reset12(Tree sender)
	{
		if(!rst12)
		{
			return;
		}
		
		init12 = true;
		sender.ResetAgent(33, sender, "", 0.99f);
		Reset15(sender);

		rst12 = false;
	}
	#endregion
	#region State FlyWhileHealthy12_PrioritySelector0 : PrioritySelector13  : 1 times, retval: Success    	 chl: FlyWhileHealthy12, FlyWhileHealthy12_WhileHealth
	// Sequence of the PrioritySelector13 node

	int idx13 = 0;
	bool rst13 = false;

	/// <summary>
	/// Root node reached from Tick: a two-child sequence of Tick12 then Tick14. Like Tick0, it
	/// returns Running after the first child succeeds, so Tick14 starts on the following tick.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(13);
		BehaveResult result;
		// idx13 persists across Tick calls. A full Reset puts it back to 0 through Reset13.
		switch(idx13)
		{
		case 0: result = Tick12(sender); break;
		case 1: result = Tick14(sender); break;
		default: Reset13(sender); return BehaveResult.Success;
		}

		switch(result)
		{
		// Example: Tick12 succeeds, so idx13 becomes 1 and Running is returned. Later Tick14
		// succeeds, idx13 becomes 2, and the root resets and returns Success for the whole tree.
		case BehaveResult.Success: idx13++; if(idx13 >= 2) { Reset13(sender); return BehaveResult.Success; } return BehaveResult.Running;
		case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}  

	/// <summary>
	/// Entry point of the reset cascade from Reset. Every descendant is reached through Reset12 and
	/// Reset14.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if(!rst13)
		{
			return;
		}

		idx13 = 0;
		Reset12(sender);
		Reset14(sender);

		rst13 = false;
	}
	#endregion
	#region State FlyWhileHealthy12_WhileHealth : Decorator14_WhileHealth  : 1 times, retval: Success    	 chl: BTStart0
	// AgentDecorator of the Decorator14_WhileHealth node
	bool init14 = true;
	bool rst14 = false;

	// Node logic
	private BehaveResult Tick14(Tree sender)
	{
		// Decorator id 31 with a float of 0.99 wrapping Tick0, the rest of the tree below the
		// root. Its Failure becomes Success, which ends the root sequence.
		rst14 = true;
		
		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(14);

		// Tick the decorator component
		BehaveResult result = sender.TickAgent(
			31,
			init14,
			sender,
			"",
			0.99f);
		sender.LastTickedDecorator = (31);

		switch(result)
		{
		case BehaveResult.Success: // If succeeds the subtree
			// Decorator Success: the result of Tick0 finishes this node once Tick0 stops Running.
			switch(Tick0(sender))
			{
			case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
			default: init14 = false; return BehaveResult.Running;
			} 
		// Failure skips Tick0 and lets the root complete with Success.
		case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
		default:
			// While the decorator is Running, a completed Tick0 is reset so that it starts again,
			// and this node stays Running.
			switch(Tick0(sender))
			{
			case BehaveResult.Success: Reset0(sender); goto case BehaveResult.Failure;
			case BehaveResult.Failure:
				init14 = false;
				return BehaveResult.Running;
			}
		break;
		}
		init14 = false;
		return BehaveResult.Running;
	}  
	
	private void Reset14(Tree sender)
	{
		if(!rst14)
		{
			return;
		}
		
		init14 = true;
		sender.ResetAgent(31, sender, "", 0.99f);
		Reset0(sender);

		rst14 = false;
	}
	#endregion
	#region State VisualiseBehaviourTree : BehaviourReferenceTree  : N/A, retval: N/A    	 chl: N/A
	// Reference tree of the BehaviourReferenceTree node

	bool rst15 = false;
	/// <summary>
	/// Ticks the referenced subtree ref15 with the sender's agent and data. SetActiveComponent(15)
	/// makes ActiveReferenceTree point at ref15 while the call runs.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;

		// ActionNodes and CompositeNodes update activeComponent
		// DecoratorNodes update lastTickedDecorator
		// Set the activeReferenceTree to null
		SetActiveComponent(15);
		// ref15 runs its own Tick, with its own tickActive and deferred-reset handling. sender is
		// passed as its sender, so its leaves dispatch through this same sender tree.
		BehaveResult result = ref15.Tick(
			sender.ActiveAgent, sender, 
			sender.ActiveData);
		switch(result)
		{
		case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}  

	/// <summary>
	/// Resets ref15 only if it was ticked since the last reset, using the sender's current agent
	/// and data.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if(!rst15)
		{
			return;
		}

		// When reached through Reset, the sender's ActiveAgent and ActiveData are the values Reset
		// has just set.
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}
	#endregion
}
