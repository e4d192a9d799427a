using Behave.Runtime;
using System;

public class BTBehaviourLibraryDragonLordT4 : Tree {
	/// <summary>
	/// Internal library constructor.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT4(IAgent agent,bool reflectAgent) {
		// Variables and objects
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		// Other Initializations
		init2 = true;
		init3 = true;
		ref4 = new BTBehaviourLibraryDragonLordT1();
		init5 = true;
		init6 = true;
		ref7 = new BTBehaviourLibraryDragonLordT14();
		ref8 = new BTBehaviourLibraryDragonLordT13();
		ref9 = new BTBehaviourLibraryDragonLordT11();
		// Initialization
		Core.Init();
		// resetRequest is always false at this point in a new instance, so this block never runs.
		if(resetRequest) {
		}
		// Setup
		base.Init(agent);
		// With reflectAgent true, the agent's methods are bound as forwards straight away. The
		// single-argument constructor always does this.
		if(reflectAgent) { ReflectForwards(agent); }
	}
	/// <summary>
	/// Internal library constructor.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT4(IAgent agent) : this(agent,true) {
	}
	/// <summary>
	/// Internal library constructor.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT4() {
		// This constructor does not call base.Init or reflect forwards, so the tree has no agent
		// bound until that is done elsewhere.
		Core.Init();
	}
	// Variables and objects declaration
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	private bool init2 = true;
	private bool init3 = true;
	private BTBehaviourLibraryDragonLordT1 ref4 = new BTBehaviourLibraryDragonLordT1();
	private bool init5 = true;
	private bool init6 = true;
	private BTBehaviourLibraryDragonLordT14 ref7 = new BTBehaviourLibraryDragonLordT14();
	private BTBehaviourLibraryDragonLordT13 ref8 = new BTBehaviourLibraryDragonLordT13();
	private BTBehaviourLibraryDragonLordT11 ref9 = new BTBehaviourLibraryDragonLordT11();
	/// <summary>
	/// Library actions list.
	/// </summary>
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
	/// <summary>
	/// Indicates whether the tree is currently evaluated.
	/// </summary>
	public override bool TickActive { get { return tickActive; } }
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Active context of the tree.
	/// Needs to be cast to ContextType.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
	/// <summary>
	/// Desired frequency of ticks per second.
	/// </summary>
	public override float Frequency { get { return 3f; } }
	/// <summary>
	/// The ID of the low-level component that is currently being evaluated, or -1 if none are active.
	/// </summary>
	public override int ActiveID { get { return activeID; } }
	/// <summary>
	/// String parameter of the active low-level component.
	/// </summary>
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	/// <summary>
	/// Float parameter of the active low-level component.
	/// </summary>
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	private float activeFloatParameter;
	/// <summary>
	/// The agent currently set to tick from the forward methods. This returns the agent corresponding to the agent instance evaluating the tree when called from outside another forward method.
	/// </summary>
	public override IAgent ActiveAgent { get { return activeAgent; } }
	private IAgent activeAgent;
	/// <summary>
	/// The data context from which the tree is evaluated on the top level, or null if none was passed.
	/// </summary>
	public override object ActiveData { get { return activeData; } }
	private object activeData;
	/// <summary>
	/// Context reference of the currently active sub-tree.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// The last ticked action or decorator.
	/// </summary>
	public override int LastTicked { get { return lastTicked; } }
	private int lastTicked;
	/// <summary>
	/// The last ticked action.
	/// Needs to be cast to ActionType.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; } }
	/// <summary>
	/// The last ticked decorator.
	/// Needs to be cast to DecoratorType.
	/// </summary>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	/// <summary>
	/// The last time the tree was ticked. This returns a timestamp relative to the focused environment and includes time the tree was paused if any.
	/// </summary>
	public override float LastTickTime { get { return lastTickTime; } }
	private float lastTickTime;
	/// <summary>
	/// Name of the tree (from script).
	/// </summary>
	public override string Name { get { return "FLYING/DragonChaseFly"; } }
	/// <summary>
	/// Returns the tree name (from script).
	/// </summary>
	public override string ToString() { return Name; }
	/// <summary>
	/// Only components 4, 7, 8 and 9 are sub-trees. For every other component the reference tree is
	/// cleared, so ActiveReferenceTree is non-null only while one of them is evaluated.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
		case 4:activeReferenceTree = ref4;break;
		case 7:activeReferenceTree = ref7;break;
		case 8:activeReferenceTree = ref8;break;
		case 9:activeReferenceTree = ref9;break;
		default:activeReferenceTree = null;break;
		}
	}
	/// <summary>
	/// The ID of the root of the evaluated tree.
	/// </summary>
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Indicates whether the tree is not evaluated but is about to.
	/// </summary>
	public override bool TickInit { get { return init; } }
	private bool init;
	/// <summary>
	/// The active sub-tree or null if not applicable.
	/// </summary>
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// Total bytes needed for data context and working memory.
	/// </summary>
	public override int DataSize { get { return 440; } }
	/// <summary>
	/// Indicates whether debug data is available on the tree (and sub-nodes).
	/// </summary>
	public override bool DebugAvailable { get { return false; } }
	/// <summary>
	/// Gets the asset data of the tree.
	/// </summary>
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Indicates whether the library is plugged.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	/// <summary>
	/// Tick the tree.
	/// </summary>
	public override BehaveResult Tick(IAgent agent,Tree sender,object data) {
		// Start tick, set meta data
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// Direct library tick evaluation
		BehaveResult st_res = Tick0(sender);
		// End tick, unset meta data
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Check reset request
		if(resetRequest) { Reset(agent,sender,data); }
		// Return tick result
		return st_res;
	}
	/// <summary>
	/// Reset the tree.
	/// </summary>
	public override void Reset(IAgent agent,Tree sender,object data) {
		// Stop execution on reset during Tick
		if(tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		// Set meta data
		activeAgent = agent;
		activeData = data;
		// Direct library Reset evaluation
		Reset0(sender);
		// Unset meta data
		activeData = null;
		activeAgent = null;
		// Reset metadata
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/// <summary>
	/// Ticks a specified agent in the tree.
	/// </summary>
	public override BehaveResult TickAgent(int id,bool init,Tree sender,string stringParameter,float floatParameter) {
		// Update parameters
		BehaveResult res = (BehaveResult)1;
		// activeID and the parameters are visible through the Active* properties only for the
		// duration of this call, and are cleared before returning.
		activeID = id;
		this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		// Evaluate specified agent
		switch(id) {
		case 18:
			// Check for init tick
			if(init && AIFStop!=null && AIFStop(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFStop!=null) {
				res = ATFStop(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 17:
			// Check for init tick
			if(init && AIFStartAnimation!=null && AIFStartAnimation(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFStartAnimation!=null) {
				res = ATFStartAnimation(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 3:
			// Check for init tick
			if(init && AIFAttack!=null && AIFAttack(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFAttack!=null) {
				res = ATFAttack(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 21:
			// Check for init tick
			if(init && AIFWait!=null && AIFWait(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFWait!=null) {
				res = ATFWait(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			// Check for init tick
			if(init && AIFEnableBreath!=null && AIFEnableBreath(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFEnableBreath!=null) {
				res = ATFEnableBreath(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 2:
			// Check for init tick
			if(init && AIFAnimateWizard!=null && AIFAnimateWizard(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFAnimateWizard!=null) {
				res = ATFAnimateWizard(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 4:
			// Check for init tick
			if(init && AIFAttackWizard!=null && AIFAttackWizard(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFAttackWizard!=null) {
				res = ATFAttackWizard(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16:
			// Check for init tick
			if(init && AIFSpawnChild!=null && AIFSpawnChild(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFSpawnChild!=null) {
				res = ATFSpawnChild(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9:
			// Check for init tick
			if(init && AIFEvadeTarget!=null && AIFEvadeTarget(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFEvadeTarget!=null) {
				res = ATFEvadeTarget(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			// Check for init tick
			if(init && AIFFlyRandomDir!=null && AIFFlyRandomDir(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFFlyRandomDir!=null) {
				res = ATFFlyRandomDir(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			// Check for init tick
			if(init && AIFFlyRandomDirHorisontal!=null && AIFFlyRandomDirHorisontal(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFFlyRandomDirHorisontal!=null) {
				res = ATFFlyRandomDirHorisontal(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19:
			// Check for init tick
			if(init && AIFStopFlying!=null && AIFStopFlying(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFStopFlying!=null) {
				res = ATFStopFlying(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 15:
			// Check for init tick
			if(init && AIFSeekTarget!=null && AIFSeekTarget(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(ATFSeekTarget!=null) {
				res = ATFSeekTarget(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28:
			// Check for init tick
			if(init && DIFIfRandom!=null && DIFIfRandom(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(DTFIfRandom!=null) {
				res = DTFIfRandom(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			// Check for init tick
			if(init && DIFDuration!=null && DIFDuration(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(DTFDuration!=null) {
				res = DTFDuration(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			// Check for init tick
			if(init && DIFIfGrounded!=null && DIFIfGrounded(sender)==(BehaveResult)2) {
				res = (BehaveResult)2;
			} else if(DTFIfGrounded!=null) {
				res = DTFIfGrounded(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			// An id not handled above is logged and treated as result 2, which makes the calling
			// sequence reset.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			res = (BehaveResult)2;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return res;
	}
	/// <summary>
	/// Resets the specified agent in the tree.
	/// </summary>
	public override void ResetAgent(int id,Tree sender,string stringParameter,float floatParameter) {
		// Update parameters
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Request reset of the specified agent
		switch(id) {
		// A registered reset forward replaces the agent's Reset entirely, and the method returns
		// early.
		case 18:
			if(ARFStop!=null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if(ARFStartAnimation!=null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 3:
			if(ARFAttack!=null) {
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 21:
			if(ARFWait!=null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 8:
			if(ARFEnableBreath!=null) {
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		case 2:
			if(ARFAnimateWizard!=null) {
				ARFAnimateWizard(sender);
				activeID = -1;
				return;
			}
			break;
		case 4:
			if(ARFAttackWizard!=null) {
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if(ARFSpawnChild!=null) {
				ARFSpawnChild(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if(ARFEvadeTarget!=null) {
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if(ARFFlyRandomDir!=null) {
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if(ARFFlyRandomDirHorisontal!=null) {
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if(ARFStopFlying!=null) {
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 15:
			if(ARFSeekTarget!=null) {
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 28:
			if(DRFIfRandom!=null) {
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		case 24:
			if(DRFDuration!=null) {
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if(DRFIfGrounded!=null) {
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		default:
			break;
		}
		// Reset if ID is invalid or no forwards are available
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Sets the initialization forward for a specified agent.
	/// </summary>
	public override bool SetInitForward(int id,TickForward init) {
		// The method returns false for ids outside this tree. Passing null clears the init forward
		// for that id, after which ticks fall back as described in TickAgent.
		switch(id) {
		case 18:AIFStop = init;break;
		case 17:AIFStartAnimation = init;break;
		case 3:AIFAttack = init;break;
		case 21:AIFWait = init;break;
		case 8:AIFEnableBreath = init;break;
		case 2:AIFAnimateWizard = init;break;
		case 4:AIFAttackWizard = init;break;
		case 16:AIFSpawnChild = init;break;
		case 9:AIFEvadeTarget = init;break;
		case 11:AIFFlyRandomDir = init;break;
		case 12:AIFFlyRandomDirHorisontal = init;break;
		case 19:AIFStopFlying = init;break;
		case 15:AIFSeekTarget = init;break;
		case 28:DIFIfRandom = init;break;
		case 24:DIFDuration = init;break;
		case 26:DIFIfGrounded = init;break;
		default:return false;
		}
		return true;
	}
	/// <summary>
	/// Sets the tick forward for a specified agent.
	/// </summary>
	public override bool SetTickForward(int id,TickForward tick) {
		// The method returns false for ids outside this tree. Passing null makes ticks for that id
		// go to the agent's own Tick.
		switch(id) {
		case 18:ATFStop = tick;break;
		case 17:ATFStartAnimation = tick;break;
		case 3:ATFAttack = tick;break;
		case 21:ATFWait = tick;break;
		case 8:ATFEnableBreath = tick;break;
		case 2:ATFAnimateWizard = tick;break;
		case 4:ATFAttackWizard = tick;break;
		case 16:ATFSpawnChild = tick;break;
		case 9:ATFEvadeTarget = tick;break;
		case 11:ATFFlyRandomDir = tick;break;
		case 12:ATFFlyRandomDirHorisontal = tick;break;
		case 19:ATFStopFlying = tick;break;
		case 15:ATFSeekTarget = tick;break;
		case 28:DTFIfRandom = tick;break;
		case 24:DTFDuration = tick;break;
		case 26:DTFIfGrounded = tick;break;
		default:return false;
		}
		return true;
	}
	/// <summary>
	/// Sets the reset forward for a specified agent.
	/// </summary>
	public override bool SetResetForward(int id,ResetForward reset) {
		// The method returns false for ids outside this tree. Passing null makes resets for that
		// id go to the agent's own Reset.
		switch(id) {
		case 18:ARFStop = reset;break;
		case 17:ARFStartAnimation = reset;break;
		case 3:ARFAttack = reset;break;
		case 21:ARFWait = reset;break;
		case 8:ARFEnableBreath = reset;break;
		case 2:ARFAnimateWizard = reset;break;
		case 4:ARFAttackWizard = reset;break;
		case 16:ARFSpawnChild = reset;break;
		case 9:ARFEvadeTarget = reset;break;
		case 11:ARFFlyRandomDir = reset;break;
		case 12:ARFFlyRandomDirHorisontal = reset;break;
		case 19:ARFStopFlying = reset;break;
		case 15:ARFSeekTarget = reset;break;
		case 28:DRFIfRandom = reset;break;
		case 24:DRFDuration = reset;break;
		case 26:DRFIfGrounded = reset;break;
		default:return false;
		}
		return true;
	}
	/// <summary>
	/// Reflects forward methods of the specified target using metadata.
	/// </summary>
	public override void ReflectForwards(object target) {
		// A null target is ignored, so no forwards change.
		if(!ReferenceEquals(target,null)) {
			// Init forwards
			base.ReflectForwards(target,18,"StopAction");
			base.ReflectForwards(target,17,"StartAnimationAction");
			base.ReflectForwards(target,3,"AttackAction");
			base.ReflectForwards(target,21,"WaitAction");
			base.ReflectForwards(target,8,"EnableBreathAction");
			base.ReflectForwards(target,2,"AnimateWizardAction");
			base.ReflectForwards(target,4,"AttackWizardAction");
			base.ReflectForwards(target,16,"SpawnChildAction");
			base.ReflectForwards(target,9,"EvadeTargetAction");
			base.ReflectForwards(target,11,"FlyRandomDirAction");
			base.ReflectForwards(target,12,"FlyRandomDirHorisontalAction");
			base.ReflectForwards(target,19,"StopFlyingAction");
			base.ReflectForwards(target,15,"SeekTargetAction");
			base.ReflectForwards(target,28,"IfRandomDecorator");
			base.ReflectForwards(target,24,"DurationDecorator");
			base.ReflectForwards(target,26,"IfGroundedDecorator");
		}
	}
	/// <summary>
	/// Resets all forwards related to the specified target.
	/// </summary>
	public override void ResetForwards(object target) {
		// Clear forwards
		Resources.ClearDelegate<TickForward>(ref AIFStop,target);
		Resources.ClearDelegate<TickForward>(ref ATFStop,target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop,target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation,target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation,target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation,target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack,target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack,target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack,target);
		Resources.ClearDelegate<TickForward>(ref AIFWait,target);
		Resources.ClearDelegate<TickForward>(ref ATFWait,target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait,target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath,target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath,target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath,target);
		Resources.ClearDelegate<TickForward>(ref AIFAnimateWizard,target);
		Resources.ClearDelegate<TickForward>(ref ATFAnimateWizard,target);
		Resources.ClearDelegate<ResetForward>(ref ARFAnimateWizard,target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard,target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard,target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard,target);
		Resources.ClearDelegate<TickForward>(ref AIFSpawnChild,target);
		Resources.ClearDelegate<TickForward>(ref ATFSpawnChild,target);
		Resources.ClearDelegate<ResetForward>(ref ARFSpawnChild,target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget,target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget,target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget,target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir,target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir,target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir,target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal,target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal,target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal,target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying,target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying,target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying,target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget,target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget,target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget,target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom,target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom,target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom,target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration,target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration,target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration,target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded,target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded,target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded,target);
	}
	/// <summary>
	/// Unique forward for component with ID:18.
	/// </summary>
	private TickForward AIFStop;
	/// <summary>
	/// Unique forward for component with ID:18.
	/// </summary>
	private TickForward ATFStop;
	/// <summary>
	/// Unique forward for component with ID:18.
	/// </summary>
	private ResetForward ARFStop;
	/// <summary>
	/// Unique forward for component with ID:17.
	/// </summary>
	private TickForward AIFStartAnimation;
	/// <summary>
	/// Unique forward for component with ID:17.
	/// </summary>
	private TickForward ATFStartAnimation;
	/// <summary>
	/// Unique forward for component with ID:17.
	/// </summary>
	private ResetForward ARFStartAnimation;
	/// <summary>
	/// Unique forward for component with ID:3.
	/// </summary>
	private TickForward AIFAttack;
	/// <summary>
	/// Unique forward for component with ID:3.
	/// </summary>
	private TickForward ATFAttack;
	/// <summary>
	/// Unique forward for component with ID:3.
	/// </summary>
	private ResetForward ARFAttack;
	/// <summary>
	/// Unique forward for component with ID:21.
	/// </summary>
	private TickForward AIFWait;
	/// <summary>
	/// Unique forward for component with ID:21.
	/// </summary>
	private TickForward ATFWait;
	/// <summary>
	/// Unique forward for component with ID:21.
	/// </summary>
	private ResetForward ARFWait;
	/// <summary>
	/// Unique forward for component with ID:8.
	/// </summary>
	private TickForward AIFEnableBreath;
	/// <summary>
	/// Unique forward for component with ID:8.
	/// </summary>
	private TickForward ATFEnableBreath;
	/// <summary>
	/// Unique forward for component with ID:8.
	/// </summary>
	private ResetForward ARFEnableBreath;
	/// <summary>
	/// Unique forward for component with ID:2.
	/// </summary>
	private TickForward AIFAnimateWizard;
	/// <summary>
	/// Unique forward for component with ID:2.
	/// </summary>
	private TickForward ATFAnimateWizard;
	/// <summary>
	/// Unique forward for component with ID:2.
	/// </summary>
	private ResetForward ARFAnimateWizard;
	/// <summary>
	/// Unique forward for component with ID:4.
	/// </summary>
	private TickForward AIFAttackWizard;
	/// <summary>
	/// Unique forward for component with ID:4.
	/// </summary>
	private TickForward ATFAttackWizard;
	/// <summary>
	/// Unique forward for component with ID:4.
	/// </summary>
	private ResetForward ARFAttackWizard;
	/// <summary>
	/// Unique forward for component with ID:16.
	/// </summary>
	private TickForward AIFSpawnChild;
	/// <summary>
	/// Unique forward for component with ID:16.
	/// </summary>
	private TickForward ATFSpawnChild;
	/// <summary>
	/// Unique forward for component with ID:16.
	/// </summary>
	private ResetForward ARFSpawnChild;
	/// <summary>
	/// Unique forward for component with ID:9.
	/// </summary>
	private TickForward AIFEvadeTarget;
	/// <summary>
	/// Unique forward for component with ID:9.
	/// </summary>
	private TickForward ATFEvadeTarget;
	/// <summary>
	/// Unique forward for component with ID:9.
	/// </summary>
	private ResetForward ARFEvadeTarget;
	/// <summary>
	/// Unique forward for component with ID:11.
	/// </summary>
	private TickForward AIFFlyRandomDir;
	/// <summary>
	/// Unique forward for component with ID:11.
	/// </summary>
	private TickForward ATFFlyRandomDir;
	/// <summary>
	/// Unique forward for component with ID:11.
	/// </summary>
	private ResetForward ARFFlyRandomDir;
	/// <summary>
	/// Unique forward for component with ID:12.
	/// </summary>
	private TickForward AIFFlyRandomDirHorisontal;
	/// <summary>
	/// Unique forward for component with ID:12.
	/// </summary>
	private TickForward ATFFlyRandomDirHorisontal;
	/// <summary>
	/// Unique forward for component with ID:12.
	/// </summary>
	private ResetForward ARFFlyRandomDirHorisontal;
	/// <summary>
	/// Unique forward for component with ID:19.
	/// </summary>
	private TickForward AIFStopFlying;
	/// <summary>
	/// Unique forward for component with ID:19.
	/// </summary>
	private TickForward ATFStopFlying;
	/// <summary>
	/// Unique forward for component with ID:19.
	/// </summary>
	private ResetForward ARFStopFlying;
	/// <summary>
	/// Unique forward for component with ID:15.
	/// </summary>
	private TickForward AIFSeekTarget;
	/// <summary>
	/// Unique forward for component with ID:15.
	/// </summary>
	private TickForward ATFSeekTarget;
	/// <summary>
	/// Unique forward for component with ID:15.
	/// </summary>
	private ResetForward ARFSeekTarget;
	/// <summary>
	/// Global forward for component with ID:28.
	/// </summary>
	private TickForward DIFIfRandom;
	/// <summary>
	/// Global forward for component with ID:28.
	/// </summary>
	private TickForward DTFIfRandom;
	/// <summary>
	/// Global forward for component with ID:28.
	/// </summary>
	private ResetForward DRFIfRandom;
	/// <summary>
	/// Global forward for component with ID:24.
	/// </summary>
	private TickForward DIFDuration;
	/// <summary>
	/// Global forward for component with ID:24.
	/// </summary>
	private TickForward DTFDuration;
	/// <summary>
	/// Global forward for component with ID:24.
	/// </summary>
	private ResetForward DRFDuration;
	/// <summary>
	/// Global forward for component with ID:26.
	/// </summary>
	private TickForward DIFIfGrounded;
	/// <summary>
	/// Global forward for component with ID:26.
	/// </summary>
	private TickForward DTFIfGrounded;
	/// <summary>
	/// Global forward for component with ID:26.
	/// </summary>
	private ResetForward DRFIfGrounded;
	/// <summary>
	/// Evaluates component:0.
	/// This component is a sequence node.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		// Marks this sequence as needing a reset, so Reset0 does real work only after it has been
		// ticked at least once since the last reset.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult ltres0;
		// idx0 is the current child. Children run in the order 9, 8, 7, 1, 4, 5. Each tick
		// evaluates only the current child and then returns. Any index of 6 or above resets the
		// sequence and reports result 1.
		switch(idx0) {
		case 0:ltres0 = Tick9(sender);break;
		case 1:ltres0 = Tick8(sender);break;
		case 2:ltres0 = Tick7(sender);break;
		case 3:ltres0 = Tick1(sender);break;
		case 4:ltres0 = Tick4(sender);break;
		case 5:ltres0 = Tick5(sender);break;
		default:Reset0(sender);return (BehaveResult)1;}
		switch(ltres0) {
		case (BehaveResult)1:
			// Result 1 from a child moves to the next child, and the tree returns 0 for this tick.
			// Only when the sixth child (index 5) finishes does the sequence reset and return 1.
			// Example: six children that each finish at once take six ticks.
			idx0++; if(idx0>=6) { Reset0(sender);return (BehaveResult)1; } if(idx0-1==5) { return Tick0(sender); }
			return (BehaveResult)0;
		case (BehaveResult)2:
			// Result 2 from any child aborts the whole sequence. Reset0 rewinds it to the first
			// child and resets every child that has been ticked.
			Reset0(sender);
			return (BehaveResult)2;
		default:
			return (BehaveResult)0;
		}
	}
	private int idx0;
	private bool rst0;
	/// <summary>
	/// Resets component:0.
	/// This component is a sequence node.
	/// </summary>
	private void Reset0(Tree sender) {
		// This guard makes the reset idempotent. A second reset with no tick in between calls no
		// child resets and sends no ResetAgent requests.
		if(!rst0) { return; }
		idx0 = 0;
		Reset9(sender);
		Reset8(sender);
		Reset7(sender);
		Reset1(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}
	/// <summary>
	/// Evaluates component:1.
	/// This component is a sequence node.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		// This is the inner sequence. It starts the fly animation (action 17 with "Fly") and then
		// runs seek (action 15). It advances one child per tick, like Tick0.
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult ltres1;
		switch(idx1) {
		case 0:ltres1 = Tick2(sender);break;
		case 1:ltres1 = Tick3(sender);break;
		default:Reset1(sender);return (BehaveResult)1;}
		switch(ltres1) {
		case (BehaveResult)1:
			// After both children return 1, the sequence rewinds itself so that the next outer run
			// starts again from the animation.
			idx1++; if(idx1>=2) { Reset1(sender);return (BehaveResult)1; }
			return (BehaveResult)0;
		case (BehaveResult)2:
			Reset1(sender);
			return (BehaveResult)2;
		default:
			return (BehaveResult)0;
		}
	}
	private int idx1;
	private bool rst1;
	/// <summary>
	/// Resets component:1.
	/// This component is a sequence node.
	/// </summary>
	private void Reset1(Tree sender) {
		if(!rst1) { return; }
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// Evaluates component:2.
	/// This component is an action node.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// The first argument is an action id (17), not a component number. Ids passed to TickAgent
		// and ResetAgent follow the switch in TickAgent. Component numbers follow Tick0..Tick9,
		// and the two sets overlap (for example, 4 is both an action and a component).
		BehaveResult ltres2 = sender.TickAgent(17,init2,sender,"Fly",0f); sender.LastTickedAction = 17;
		// init2 stays false only while the action returns 0. Any other result makes the next call
		// an init tick again, so the init forward runs once per run of the action.
		init2 = ltres2==(BehaveResult)0 ? false : true;
		if(ltres2==(BehaveResult)1) { Reset2(sender);return (BehaveResult)1; }
		if(ltres2==(BehaveResult)2) { Reset2(sender);return (BehaveResult)2; }
		return (BehaveResult)0;
	}
	private bool rst2;
	/// <summary>
	/// Resets component:2.
	/// This component is an action node.
	/// </summary>
	private void Reset2(Tree sender) {
		// The guard keeps the reset request for action 17 from being sent to the agent when the
		// action has not been ticked since its last reset.
		if(!rst2) { return; }
		init2 = true;
		sender.ResetAgent(17,sender,"Fly",0f);
		rst2 = false;
	}
	/// <summary>
	/// Evaluates component:3.
	/// This component is an action node.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// The seek action receives 12 as its float parameter and no string. The same values are
		// repeated in Reset3 and must stay in step with it.
		BehaveResult ltres3 = sender.TickAgent(15,init3,sender,string.Empty,12f); sender.LastTickedAction = 15;
		init3 = ltres3==(BehaveResult)0 ? false : true;
		if(ltres3==(BehaveResult)1) { Reset3(sender);return (BehaveResult)1; }
		if(ltres3==(BehaveResult)2) { Reset3(sender);return (BehaveResult)2; }
		return (BehaveResult)0;
	}
	private bool rst3;
	/// <summary>
	/// Resets component:3.
	/// This component is an action node.
	/// </summary>
	private void Reset3(Tree sender) {
		if(!rst3) { return; }
		init3 = true;
		sender.ResetAgent(15,sender,string.Empty,12f);
		rst3 = false;
	}
	/// <summary>
	/// Evaluates component:4.
	/// This component is a sub-tree node.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// The sub-tree is ticked with the caller's agent and data. Its own Tick sets and clears
		// its metadata, so the sub-tree keeps its own state across ticks until Reset4.
		BehaveResult ltres4 = ref4.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(ltres4) {
		case (BehaveResult)1:
			Reset4(sender);
			return (BehaveResult)1;
		case (BehaveResult)2:
			Reset4(sender);
			return (BehaveResult)2;
		default:
			return (BehaveResult)0;
		}
	}
	private bool rst4;
	/// <summary>
	/// Resets component:4.
	/// This component is a sub-tree node.
	/// </summary>
	private void Reset4(Tree sender) {
		if(!rst4) { return; }
		// Reading sender.ActiveAgent and ActiveData here gives values only while a tick or reset
		// of the sender is in progress. Outside one, Tick and Reset have set them to null.
		ref4.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst4 = false;
	}
	/// <summary>
	/// Evaluates component:5.
	/// This component is a If node.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		// The decorator result decides what happens to the stop-flying child. With result 1 the
		// child is ticked and its result is passed up. With result 2 the node resets and reports
		// 1, so the outer sequence still completes. With 0 the child is ticked but only its state
		// is tidied, and the node keeps returning 0.
		BehaveResult ltres5f = sender.TickAgent(26,init5,sender,string.Empty,0f);	sender.LastTickedDecorator = 26;

		switch(ltres5f) {
		case (BehaveResult)1:
			// Only while the child is still running does init5 drop to false. Every finished
			// result goes through Reset5, which also resets the decorator.
			switch(Tick6(sender)) {case (BehaveResult)1:Reset5(sender);return (BehaveResult)1;case (BehaveResult)2:Reset5(sender);return (BehaveResult)2;default: init5=false; return (BehaveResult)0;}
		case (BehaveResult)2:
			Reset5(sender);
			return (BehaveResult)1;
		default:
			// On this path the child's result never leaves the node. A finished child is reset so
			// that it starts fresh on the next tick.
			switch(Tick6(sender)) {case (BehaveResult)1:Reset6(sender);break;case (BehaveResult)2:Reset6(sender);break;}
			init5 = false;
			return (BehaveResult)0;
		}
	}
	private bool rst5;
	/// <summary>
	/// Resets component:5.
	/// This component is a If node.
	/// </summary>
	private void Reset5(Tree sender) {
		if(!rst5) { return; }
		// The decorator reset is sent before the child reset. Both are skipped unless Tick5 ran
		// since the last reset.
		init5 = true;
		sender.ResetAgent(26,sender,string.Empty,0f);
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// Evaluates component:6.
	/// This component is an action node.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult ltres6 = sender.TickAgent(19,init6,sender,string.Empty,0f); sender.LastTickedAction = 19;
		init6 = ltres6==(BehaveResult)0 ? false : true;
		if(ltres6==(BehaveResult)1) { Reset6(sender);return (BehaveResult)1; }
		if(ltres6==(BehaveResult)2) { Reset6(sender);return (BehaveResult)2; }
		return (BehaveResult)0;
	}
	private bool rst6;
	/// <summary>
	/// Resets component:6.
	/// This component is an action node.
	/// </summary>
	private void Reset6(Tree sender) {
		// init6 returns to true, so the next stop-flying tick is an init tick again.
		if(!rst6) { return; }
		init6 = true;
		sender.ResetAgent(19,sender,string.Empty,0f);
		rst6 = false;
	}
	/// <summary>
	/// Evaluates component:7.
	/// This component is a sub-tree node.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult ltres7 = ref7.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(ltres7) {
		case (BehaveResult)1:
			Reset7(sender);
			return (BehaveResult)1;
		case (BehaveResult)2:
			Reset7(sender);
			return (BehaveResult)2;
		default:
			return (BehaveResult)0;
		}
	}
	private bool rst7;
	/// <summary>
	/// Resets component:7.
	/// This component is a sub-tree node.
	/// </summary>
	private void Reset7(Tree sender) {
		if(!rst7) { return; }
		ref7.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst7 = false;
	}
	/// <summary>
	/// Evaluates component:8.
	/// This component is a sub-tree node.
	/// </summary>
	private BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult ltres8 = ref8.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(ltres8) {
		case (BehaveResult)1:
			Reset8(sender);
			return (BehaveResult)1;
		case (BehaveResult)2:
			Reset8(sender);
			return (BehaveResult)2;
		default:
			return (BehaveResult)0;
		}
	}
	private bool rst8;
	/// <summary>
	/// Resets component:8.
	/// This component is a sub-tree node.
	/// </summary>
	private void Reset8(Tree sender) {
		if(!rst8) { return; }
		ref8.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst8 = false;
	}
	/// <summary>
	/// Evaluates component:9.
	/// This component is a sub-tree node.
	/// </summary>
	private BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult ltres9 = ref9.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(ltres9) {
		case (BehaveResult)1:
			Reset9(sender);
			return (BehaveResult)1;
		case (BehaveResult)2:
			Reset9(sender);
			return (BehaveResult)2;
		default:
			return (BehaveResult)0;
		}
	}
	private bool rst9;
	/// <summary>
	/// Resets component:9.
	/// This component is a sub-tree node.
	/// </summary>
	private void Reset9(Tree sender) {
		if(!rst9) { return; }
		ref9.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst9 = false;
	}
}
