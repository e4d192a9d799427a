/// <summary>
/// Runs a fixed behaviour tree: a root sequence first runs an inner sequence (start-animation
/// action 17 with "fly", then seek-target action 15 with 12), then stop-flying action 19 guarded by
/// decorator 26, and finally ticks the nested ref4 subtree. Each node is a TickN/ResetN pair, and
/// leaf actions and decorators are dispatched by numeric id through sender.TickAgent and
/// sender.ResetAgent, so the calling tree decides how they run. This class's own TickAgent and
/// ResetAgent do that dispatch for twelve ids, using delegates filled by the Set*Forward methods or
/// ReflectForwards and handed to ClearDelegate by ResetForwards. Progress between ticks lives in
/// the idx and init fields, and the rst flags make each ResetN do nothing for nodes not ticked
/// since their last reset. Tick brackets the walk with tickActive, so a Reset that arrives mid-tick
/// is deferred until the walk returns.
/// </summary>
public class BTBehaviourLibraryDragonLordT30 : Behave.Runtime.Tree
{
	float activeFloatParameter;
	Behave.Runtime.IAgent activeAgent;
	object activeData;
	/// <summary>
	/// Set by SetActiveComponent: holds ref4 while component 4 is being ticked and is null for
	/// every other component.
	/// </summary>
	Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	/// <summary>
	/// Set when Reset is called while tickActive is true; Tick performs the reset after its walk
	/// has finished.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	bool init;
	/// <summary>
	/// Three delegates per node id: the AIF/DIF delegate runs only on a tick whose init flag is
	/// true, ATF/DTF on every tick, and ARF/DRF on reset. ReflectForwards uses names ending in
	/// Action for the A sets and names ending in Decorator for the D sets.
	/// </summary>
	Behave.Runtime.TickForward AIFStop;
	Behave.Runtime.TickForward ATFStop;
	Behave.Runtime.ResetForward ARFStop;
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.TickForward AIFAttack;
	Behave.Runtime.TickForward ATFAttack;
	Behave.Runtime.ResetForward ARFAttack;
	Behave.Runtime.TickForward AIFAttackWizard;
	Behave.Runtime.TickForward ATFAttackWizard;
	Behave.Runtime.ResetForward ARFAttackWizard;
	Behave.Runtime.TickForward AIFEvadeTarget;
	Behave.Runtime.TickForward ATFEvadeTarget;
	Behave.Runtime.ResetForward ARFEvadeTarget;
	Behave.Runtime.TickForward AIFFlyRandomDir;
	Behave.Runtime.TickForward ATFFlyRandomDir;
	Behave.Runtime.ResetForward ARFFlyRandomDir;
	Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	Behave.Runtime.TickForward AIFStopFlying;
	Behave.Runtime.TickForward ATFStopFlying;
	Behave.Runtime.ResetForward ARFStopFlying;
	Behave.Runtime.TickForward AIFSeekTarget;
	Behave.Runtime.TickForward ATFSeekTarget;
	Behave.Runtime.ResetForward ARFSeekTarget;
	Behave.Runtime.TickForward DIFDuration;
	Behave.Runtime.TickForward DTFDuration;
	Behave.Runtime.ResetForward DRFDuration;
	Behave.Runtime.TickForward DIFIfRandom;
	Behave.Runtime.TickForward DTFIfRandom;
	Behave.Runtime.ResetForward DRFIfRandom;
	Behave.Runtime.TickForward DIFIfGrounded;
	Behave.Runtime.TickForward DTFIfGrounded;
	Behave.Runtime.ResetForward DRFIfGrounded;
	
	/// <summary>
	/// Gives the fields their start values, initialises the Behave core and calls the base Init
	/// with the agent. When reflectAgent is true, it also passes the agent to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT30(Behave.Runtime.IAgent agent,bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		init2 = true;
		init3 = true;
		// Each instance creates its own ref4 subtree, which Tick4 and Reset4 drive.
		ref4 = new BTBehaviourLibraryDragonLordT23();
		init5 = true;
		init6 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest)
		{
		}
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Convenience overload that always passes the agent to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT30(Behave.Runtime.IAgent agent) : this(agent,true)
	{
	}
	
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	bool init2 = true;
	bool init3 = true;
	BTBehaviourLibraryDragonLordT23 ref4 = new BTBehaviourLibraryDragonLordT23();
	bool init5 = true;
	bool init6 = true;
	/// <summary>
	/// Builds the tree without an agent: only the Behave core is initialised, and forwards can be
	/// set through the Set*Forward methods. Until then, TickAgent falls back to the sender's agent.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT30()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Casts to and from int with no range check, so any int can be stored as a context.
	/// </summary>
	public override int ActiveContext { get { return((int)activeContext); } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting the action also copies its id into lastTicked, so LastTicked reports whichever
	/// action or decorator was set last. Tick2, Tick3 and Tick6 set this on the sender after each
	/// action tick.
	/// </summary>
	public override int LastTickedAction { get { return((int)lastTickedAction); } set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return((int)lastTickedDecorator); } set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "PHOENIX/PhoenixChaseFly"; } }
	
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
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 1248; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Records which node is being ticked; component numbers match the TickN methods, and only 4,
	/// the subtree node, has a reference tree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 4:
			activeReferenceTree = ref4;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	
	/// <summary>
	/// One evaluation pass. The agent and data are visible through ActiveAgent and ActiveData only
	/// while Tick0 runs, and LastTickTime takes Resources.Time at the start. Tick0 receives the
	/// caller's sender, not this tree, so leaf ids are dispatched through the sender's TickAgent.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult res = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset issued during Tick0 only set resetRequest. It runs here, after tickActive is
		// cleared, so node state is not reset under a running walk. The tick's result is still
		// returned.
		if (resetRequest) Reset(agent,sender,data); return res;
	}
	
	/// <summary>
	/// Deferred while a tick is in progress. Otherwise Reset0 unwinds every node ticked since the
	/// last reset, and then the last ticked action, decorator and context return to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data)
	{
		if (tickActive) { resetRequest = true; return; }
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
	/// Dispatches one leaf by id, with its parameters readable through ActiveStringParameter and
	/// ActiveFloatParameter while it runs. Each known id follows the same rule: on an init tick, an
	/// init forward returning Failure gives Failure. Otherwise the tick forward's result is used,
	/// or, without one, the sender's agent ticks itself. Example: id 15 with init true, an init
	/// forward returning Success and no tick forward gives sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,string stringParameter,float floatParameter)
	{
		Behave.Runtime.BehaveResult res = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 9:
			// An init forward result other than Failure is discarded, and the tick step runs in
			// the same call.
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFEvadeTarget != null) res = ATFEvadeTarget(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 17:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFStartAnimation != null) res = ATFStartAnimation(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 3:
			if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFAttack != null) res = ATFAttack(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 4:
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFAttackWizard != null) res = ATFAttackWizard(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 11:
			if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFFlyRandomDir != null) res = ATFFlyRandomDir(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 28:
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (DTFIfRandom != null) res = DTFIfRandom(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 12:
			if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFFlyRandomDirHorisontal != null) res = ATFFlyRandomDirHorisontal(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 24:
			if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (DTFDuration != null) res = DTFDuration(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 26:
			if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (DTFIfGrounded != null) res = DTFIfGrounded(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 18:
			if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFStop != null) res = ATFStop(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 19:
			if (init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFStopFlying != null) res = ATFStopFlying(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		case 15:
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) res = Behave.Runtime.BehaveResult.Failure;
			else if (ATFSeekTarget != null) res = ATFSeekTarget(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		default:
			// An unknown id logs an error and fails, which fails the node that asked for it.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id,new object[0]);
			res = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// Parameters are cleared after every dispatch, so they can only be read inside a forward
		// or an agent tick.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return res;
	}
	
	/// <summary>
	/// A registered reset forward handles the id and returns at once, clearing only activeID. Ids
	/// with no reset forward, and ids not listed, fall through to the sender's agent Reset, which
	/// clears all three values.
	/// </summary>
	public override void ResetAgent(int id,Behave.Runtime.Tree sender,string stringParameter,float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 9:
			if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
		case 17:
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
		case 3:
			if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
		case 4:
			if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; } break;
		case 11:
			if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
		case 28:
			if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
		case 12:
			if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; } break;
		case 24:
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
		case 26:
			if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; } break;
		case 18:
			if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
		case 19:
			if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; } break;
		case 15:
			if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores or replaces the init delegate for one of the twelve known ids and returns true; any
	/// other id returns false and stores nothing. Passing null removes that id's init forward, so
	/// TickAgent skips the init step for it.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 9: AIFEvadeTarget = init; break;
		case 17: AIFStartAnimation = init; break;
		case 3: AIFAttack = init; break;
		case 4: AIFAttackWizard = init; break;
		case 11: AIFFlyRandomDir = init; break;
		case 28: DIFIfRandom = init; break;
		case 12: AIFFlyRandomDirHorisontal = init; break;
		case 24: DIFDuration = init; break;
		case 26: DIFIfGrounded = init; break;
		case 18: AIFStop = init; break;
		case 19: AIFStopFlying = init; break;
		case 15: AIFSeekTarget = init; break;
		default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate TickAgent calls on every tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 9: ATFEvadeTarget = tick; break;
		case 17: ATFStartAnimation = tick; break;
		case 3: ATFAttack = tick; break;
		case 4: ATFAttackWizard = tick; break;
		case 11: ATFFlyRandomDir = tick; break;
		case 28: DTFIfRandom = tick; break;
		case 12: ATFFlyRandomDirHorisontal = tick; break;
		case 24: DTFDuration = tick; break;
		case 26: DTFIfGrounded = tick; break;
		case 18: ATFStop = tick; break;
		case 19: ATFStopFlying = tick; break;
		case 15: ATFSeekTarget = tick; break;
		default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping, for the delegate ResetAgent calls instead of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 9: ARFEvadeTarget = reset; break;
		case 17: ARFStartAnimation = reset; break;
		case 3: ARFAttack = reset; break;
		case 4: ARFAttackWizard = reset; break;
		case 11: ARFFlyRandomDir = reset; break;
		case 28: DRFIfRandom = reset; break;
		case 12: ARFFlyRandomDirHorisontal = reset; break;
		case 24: DRFDuration = reset; break;
		case 26: DRFIfGrounded = reset; break;
		case 18: ARFStop = reset; break;
		case 19: ARFStopFlying = reset; break;
		case 15: ARFSeekTarget = reset; break;
		default: return false;
		}
		return true;
	}
			
	/// <summary>
	/// Does nothing for a null target; otherwise hands each of the twelve ids, with its Action or
	/// Decorator name, to the three-argument ReflectForwards overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		ReflectForwards(target,18,"StopAction");
		ReflectForwards(target,17,"StartAnimationAction");
		ReflectForwards(target,3,"AttackAction");
		ReflectForwards(target,4,"AttackWizardAction");
		ReflectForwards(target,9,"EvadeTargetAction");
		ReflectForwards(target,11,"FlyRandomDirAction");
		ReflectForwards(target,12,"FlyRandomDirHorisontalAction");
		ReflectForwards(target,19,"StopFlyingAction");
		ReflectForwards(target,15,"SeekTargetAction");
		ReflectForwards(target,24,"DurationDecorator");
		ReflectForwards(target,28,"IfRandomDecorator");
		ReflectForwards(target,26,"IfGroundedDecorator");
	}
	
	/// <summary>
	/// Passes each of the 36 delegate fields by ref, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded,target);
	}
	
	/// <summary>
	/// Index of the next child of the root sequence: 0 runs Tick1, 1 runs Tick5 and 2 runs Tick4.
	/// rst0 marks that Tick0 has run since the last Reset0.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	
	/// <summary>
	/// Root sequence. Example: on the first Tick, Tick1 succeeds, idx0 becomes 1 and the pass
	/// returns Running. On the next Tick, Tick5 succeeds, idx0 becomes 2 and recursion ticks Tick4
	/// at once; if that succeeds, idx0 reaches 3, everything resets and Success is returned.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult res = Behave.Runtime.BehaveResult.Success;
		switch (idx0)
		{
		// An index outside 0..2 restarts the sequence and reports Success without ticking any
		// child.
		default: 
		idx0 = 0; Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		case 0: res = Tick1(sender); break;
		case 1: res = Tick5(sender); break;
		case 2: res = Tick4(sender); break;
		}
		switch (res)
		{
		// Running, or any other result, keeps idx0, so the next Tick resumes at the same child.
		default: return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Success:
			++idx0;
			if (idx0 >= 3) { idx0 = 0; Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
			// After the first child succeeds, the pass ends with Running and the second child
			// waits for the next Tick. After the second child succeeds, the third is ticked in the
			// same pass.
			switch (idx0-1)
			{
			case 0: return Behave.Runtime.BehaveResult.Running;
			case 1: return Tick0(sender);
			case 2: return Tick0(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		// Any child failure resets the whole sequence, so the next Tick starts again at the
		// animation action.
		case Behave.Runtime.BehaveResult.Failure: idx0 = 0; Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Guarded by rst0. Resets the children in the order Tick1, Tick5, Tick4, matching idx0 0..2,
	/// and each child's own guard skips it if it never ran.
	/// </summary>
	void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		Reset4(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Inner sequence index: 0 runs Tick2 and 1 runs Tick3.
	/// </summary>
	int idx1 = 0;
	bool rst1 = false;
	
	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult res = Behave.Runtime.BehaveResult.Success;
		switch (idx1)
		{
		default: 
		idx1 = 0; Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		case 0: res = Tick2(sender); break;
		case 1: res = Tick3(sender); break;
		}
		switch (res)
		{
		default: return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Success:
			++idx1;
			if (idx1 >= 2) { idx1 = 0; Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
			// Both branches recurse, so when the animation action succeeds, the seek action is
			// ticked in the same pass.
			switch (idx1-1)
			{
			case 0: return Tick1(sender);
			case 1: return Tick1(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure: idx1 = 0; Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
		}
	}
	
	void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	
	bool rst2 = false;
	
	/// <summary>
	/// Action 17 with string "fly". init2 becomes false only while the action reports Running, so
	/// the init forward runs on the first tick of each run. A finished action is reset, which also
	/// sets init2 back to true.
	/// </summary>
	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		//Run Action StartAnimation$fly
		Behave.Runtime.BehaveResult _node2_res = sender.TickAgent(17,init2,sender,"fly",0f);
		// Recorded on the sender, whose setter also updates its LastTicked.
		sender.LastTickedAction = (int)17;
		init2 = _node2_res == Behave.Runtime.BehaveResult.Running ? false : true;
		if (_node2_res == Behave.Runtime.BehaveResult.Success) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
		if (_node2_res == Behave.Runtime.BehaveResult.Failure) { Reset2(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		// The reset uses the same id and parameters as the tick, so a reset forward can read the
		// same ActiveStringParameter.
		sender.ResetAgent(17,sender,"fly",0f);
		rst2 = false;
	}
	
	bool rst3 = false;
	
	/// <summary>
	/// Same pattern as Tick2 for action 15, which gets an empty string and 12 as its float
	/// parameter.
	/// </summary>
	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		//Run Action SeekTarget$12
		Behave.Runtime.BehaveResult _node3_res = sender.TickAgent(15,init3,sender,"",12f);
		sender.LastTickedAction = (int)15;
		init3 = _node3_res == Behave.Runtime.BehaveResult.Running ? false : true;
		if (_node3_res == Behave.Runtime.BehaveResult.Success) { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
		if (_node3_res == Behave.Runtime.BehaveResult.Failure) { Reset3(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(15,sender,"",12f);
		rst3 = false;
	}
	
	bool rst4 = false;
	
	/// <summary>
	/// Ticks the ref4 subtree with the sender's agent and data, so it runs under the same agent as
	/// this walk. While it runs, ActiveReferenceTree returns ref4.
	/// </summary>
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		//Run SubTree
		Behave.Runtime.BehaveResult _node4_res = ref4.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (_node4_res)
		{
		case Behave.Runtime.BehaveResult.Success: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		// Uses the sender's agent and data, as Tick4 does.
		ref4.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst4 = false;
	}
	
	bool rst5 = false;
	
	/// <summary>
	/// Decorator 26 is ticked on every pass with init5, and its result decides whether the
	/// stop-flying child in Tick6 runs.
	/// </summary>
	Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		//Decorator IfGrounded
		Behave.Runtime.BehaveResult res5 = Behave.Runtime.BehaveResult.Success;
		Behave.Runtime.BehaveResult _node5_res = sender.TickAgent(26,init5,sender,string.Empty,0f);
		sender.LastTickedDecorator = (int)26;
		switch (_node5_res)
		{
		case Behave.Runtime.BehaveResult.Success:
			//Run Action StopFlying
			res5 = Tick6(sender);
			switch (res5)
			{
			case Behave.Runtime.BehaveResult.Success: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
			}
			// The child is still running: init5 is cleared so later passes tick the decorator
			// without its init step.
			init5 = false;
			break;
		// Decorator failure skips the child and reports Success, so the root sequence moves on.
		// Example: decorator 26 fails, Reset5 runs and Success is returned, so idx0 becomes 2 and
		// Tick4 runs in the same pass.
		case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
		// Any other decorator result, such as Running, still ticks the child. A finished child is
		// reset on its own and the node keeps Running, so the node only ends once the decorator
		// itself returns Success or Failure.
		default:
			//Run Action StopFlying
			res5 = Tick6(sender);
			switch (res5)
			{
			case Behave.Runtime.BehaveResult.Success: 
			case Behave.Runtime.BehaveResult.Failure: Reset6(sender); break;
			}
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets decorator 26 through the sender, then the child, and restores init5 so the next run
	/// starts with an init tick.
	/// </summary>
	void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(26,sender,string.Empty,0f);
		Reset6(sender);
		rst5 = false;
	}
	
	bool rst6 = false;
	
	/// <summary>
	/// Action 19 with no parameters; it follows the same init and reset pattern as Tick2.
	/// </summary>
	Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		//Run Action stopFlying$
		Behave.Runtime.BehaveResult _node6_res = sender.TickAgent(19,init6,sender,string.Empty,0f);
		sender.LastTickedAction = (int)19;
		init6 = _node6_res == Behave.Runtime.BehaveResult.Running ? false : true;
		if (_node6_res == Behave.Runtime.BehaveResult.Success) { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
		if (_node6_res == Behave.Runtime.BehaveResult.Failure) { Reset6(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(19,sender,string.Empty,0f);
		rst6 = false;
	}
}
