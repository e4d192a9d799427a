/*
 * Runs one fixed behaviour tree as hand-written methods. Tick enters the root priority selector
 * Tick0, and each numbered TickN/ResetN pair is one tree component whose progress lives in the
 * initN, idxN and rstN fields between ticks. Leaf actions and the Duration decorator call back
 * through sender.TickAgent and sender.ResetAgent with a library id (13 STOP, 11 StartAnimation, 15
 * WAIT, 16 WalkRandomDir, 18 Duration). TickAgent sends each id to a delegate registered through
 * the Set*Forward methods or ReflectForwards, or else to the agent's own Tick. A Running result
 * leaves a component's fields untouched so the next Tick resumes it, while Success or Failure
 * calls its Reset, which cascades to the children ticked since the last reset; a Reset requested
 * during a Tick is deferred until that Tick returns.
 */
using System;
using Behave.Runtime;


public class BTBehaviourLibraryFantasyT10 : Tree
{
	/// <summary>
	/// Context, last action and last decorator are kept as library enum values and handed out as
	/// ints by the overriding properties, which cast in both directions.
	/// </summary>
	BLBehaviourLibraryFantasy.ContextType	activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	BLBehaviourLibraryFantasy.ActionType	lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	BLBehaviourLibraryFantasy.DecoratorType	lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	
	/// <summary>
	/// Number of the component being evaluated, written by SetActiveComponent at the start of every
	/// TickN; it stays -1 until the first tick.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// activeID, activeStringParameter and activeFloatParameter hold the arguments of the TickAgent
	/// or ResetAgent call in progress, so forward delegates can read them through the properties;
	/// TickAgent clears them again when it ends.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	/// <summary>
	/// Holds a value only while Tick or Reset is running and is nulled afterwards.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick, before any component runs.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was written most recently.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only between the start and end of Tick; Reset reads it to decide whether to defer
	/// itself.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a Tick; Tick runs the deferred Reset once the evaluation
	/// is finished.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// The init flag of the TickAgent call in progress, exposed through TickInit.
	/// </summary>
	bool init;
	
	#region Main methods

	/// <summary>
	/// Puts every per-run field back to its starting value and calls Core.Init and then Init with
	/// the agent. When reflectAgent is true, it also binds forwards from the agent object through
	/// ReflectForwards. The init flags repeat their own field initializers.
	/// </summary>
	internal BTBehaviourLibraryFantasyT10(IAgent agent, bool reflectAgent)
	{
		
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		init0=true;
		init2=true;
		init3=true;
		init4=true;
		init5=true;
		init6=true;
		init7=true;
		init8=true;
		init9=true;
		init10=true;
		init11=true;
		init12=true;
		init14=true;
		init15=true;
		init16=true;
		init17=true;
		init18=true;
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryFantasyT10(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// One init flag per action, selector or decorator component. True means the component's next
	/// tick is the first of a new run. Sequences 1 and 13 have none because they track progress in
	/// idx1 and idx13.
	/// </summary>
	bool							init0 = true;
	bool							init2 = true;
	bool							init3 = true;
	bool							init4 = true;
	bool							init5 = true;
	bool							init6 = true;
	bool							init7 = true;
	bool							init8 = true;
	bool							init9 = true;
	bool							init10 = true;
	bool							init11 = true;
	bool							init12 = true;
	bool							init14 = true;
	bool							init15 = true;
	bool							init16 = true;
	bool							init17 = true;
	bool							init18 = true;
	


	#endregion

	/// <summary>
	/// Runs only Core.Init. The fields keep their initializer values, no agent is bound and no
	/// forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryFantasyT10() : base()
	{
		//DEFAULT
		Core.Init();
	}
	
	#region Main properties
	
	/// <summary>
	/// The library enum whose values serve as the action ids passed to TickAgent by the leaf
	/// components.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryFantasy.ActionType);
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
			activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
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
		set
		{
			// Writing here also overwrites LastTicked, so a later decorator write replaces an
			// action there and the other way round.
			lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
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
			return "FANTASY/GoblinWander";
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
	
	public override Tree ActiveReferenceTree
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
			return 98;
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
	
	/// <summary>
	/// Always reports true; the setter discards any value written to it.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
			//forbiden
		}
	}

	/// <summary>
	/// Called at the start of every TickN with that component's number, so ActiveComponent names
	/// the last component entered. activeReferenceTree is assigned nowhere else in this class, so
	/// ActiveReferenceTree stays null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	#endregion
	
	#region Main evalutation methods

	/// <summary>
	/// Exposes the agent, the data and the start time through properties for the whole root
	/// evaluation, then clears them. A Reset that arrived while tickActive was true only set
	/// resetRequest, so it runs here after the flags are cleared, with the same agent, sender and
	/// data. The result computed before that reset is still the one returned.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		BehaveResult result;
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;		
		
		result = Tick0(sender);
			
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// When called during a Tick, for example from a forward delegate, it only records the request.
	/// This keeps component state from being cleared under TickN calls that are still on the stack,
	/// and Tick repeats the call afterwards.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return ;
		}
		resetRequest = false;

		activeAgent = agent;
		activeData = data;
		// Reset0 cascades only through components whose rst flag is set, so a tree that was never
		// ticked makes no ResetAgent calls.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}
	
	#endregion
	
	#region Agent evaluation

	#region Class TickAgent
	
	#region TickInit
	
	/// <summary>
	/// Child cursors. idx0 and idx3 hold the component number chosen by selectors 0 and 3, with 0
	/// meaning none chosen yet. idx1 and idx13 hold the position within sequences 1 and 13.
	/// </summary>
	int idx0 = 0;
	int idx1 = 0;
	int idx3 = 0;
	int idx13 = 0;
	/// <summary>
	/// rstN is set when component N is ticked and cleared by ResetN, which returns at once while it
	/// is false. This keeps a reset from reaching actions that never started.
	/// </summary>
	bool rst0 = false;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	bool rst8 = false;
	bool rst9 = false;
	bool rst10 = false;
	bool rst11 = false;
	bool rst12 = false;
	bool rst13 = false;
	bool rst14 = false;
	bool rst15 = false;
	bool rst16 = false;
	bool rst17 = false;
	bool rst18 = false;
	
	
	#endregion

	/// <summary>
	/// Sends a library id to its forwards. On the first tick of a run (init true), the init forward
	/// runs first if one is bound, and a Failure from it ends the call with Failure without running
	/// the tick step. Otherwise the tick forward's result is returned, or, when no tick forward is
	/// bound, the result of sender.ActiveAgent.Tick.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult state = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		
		int bl = id;
		switch (bl)
		{
		case 13:
			//STOP {DEFAULT}
			if (init)
			{
				//INTERNAL FUNCTION
				if (AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						state = BehaveResult.Failure;
						// This break leaves the switch and not just the if, so the tick step is
						// skipped and the parameters are cleared below. The other four cases use
						// the same layout.
						break;
					}
				}
			}
			if (ATFStop != null)
			{
				//USER DEFINED
				state = ATFStop(sender);
			}
			else
			{
				//DEFAULT
				state = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			//StartAnimation {DEFAULT}
			if (init)
			{
				//INTERNAL FUNCTION
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						state = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFStartAnimation != null)
			{
				//USER DEFINED
				state = ATFStartAnimation(sender);
			}
			else
			{
				//DEFAULT
				state = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 15:
			//WAIT {DEFAULT}
			if (init)
			{
				//INTERNAL FUNCTION
				if (AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Failure)
					{
						state = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFWait != null)
			{
				//USER DEFINED
				state = ATFWait(sender);
			}
			else
			{
				//DEFAULT
				state = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16:
			//WalkRandomDir {DEFAULT}
			if (init)
			{
				//INTERNAL FUNCTION
				if (AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
						state = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFWalkRandomDir != null)
			{
				//USER DEFINED
				state = ATFWalkRandomDir(sender);
			}
			else
			{
				//DEFAULT
				state = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 18:
			//Duration {DEFAULT}
			if (init)
			{
				//INTERNAL FUNCTION
				if (DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Failure)
					{
						state = BehaveResult.Failure;
						break;
					}
				}
			}
			if (DTFDuration != null)
			{
				//USER DEFINED
				state = DTFDuration(sender);
			}
			else
			{
				//DEFAULT
				state = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Any id other than the five library ids ends up here. For example, TickAgent(12, ...)
		// logs "Tree evaluation error: Invalid ID: 12" and returns Failure.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			state = BehaveResult.Failure;
			break;
		}
		// The active id and parameters are visible through the properties only while the call
		// runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return state;
	}
	#endregion
	#region Class ResetAgent

	/// <summary>
	/// A bound reset forward replaces the agent's own Reset for that id, and the method then
	/// returns early. Ids with no forward, including unknown ids, which are not logged here, fall
	/// through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		int bl = id;
		switch (bl)
		{
		case 13:
			//STOP {DEFAULT}
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			//StartAnimation {DEFAULT}
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 15:
			//WAIT {DEFAULT}
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			//WalkRandomDir {DEFAULT}
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 18:
			//Duration {DEFAULT}
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	#endregion
	#endregion
	
	#region Forwards API

	/// <summary>
	/// Stores the delegate in the init slot of the id and returns true; an unknown id returns false
	/// and changes nothing. Passing null empties the slot, after which TickAgent skips the init
	/// step for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int bl = id;
		switch (bl)
		{
		case 13:
			//STOP {DEFAULT}
			AIFStop = init;
			break;
		case 11:
			//StartAnimation {DEFAULT}
			AIFStartAnimation = init;
			break;
		case 15:
			//WAIT {DEFAULT}
			AIFWait = init;
			break;
		case 16:
			//WalkRandomDir {DEFAULT}
			AIFWalkRandomDir = init;
			break;
		case 18:
			//Duration {DEFAULT}
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id mapping for the tick slot. A null value makes TickAgent fall back to the
	/// agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		int bl = id;
		switch (bl)
		{
		case 13:
			//STOP {DEFAULT}
			ATFStop = tick;
			break;
		case 11:
			//StartAnimation {DEFAULT}
			ATFStartAnimation = tick;
			break;
		case 15:
			//WAIT {DEFAULT}
			ATFWait = tick;
			break;
		case 16:
			//WalkRandomDir {DEFAULT}
			ATFWalkRandomDir = tick;
			break;
		case 18:
			//Duration {DEFAULT}
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Uses the same id mapping for the reset slot. A null value makes ResetAgent fall back to the
	/// agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int bl = id;
		switch (bl)
		{
		case 13:
			//STOP {DEFAULT}
			ARFStop = reset;
			break;
		case 11:
			//StartAnimation {DEFAULT}
			ARFStartAnimation = reset;
			break;
		case 15:
			//WAIT {DEFAULT}
			ARFWait = reset;
			break;
		case 16:
			//WalkRandomDir {DEFAULT}
			ARFWalkRandomDir = reset;
			break;
		case 18:
			//Duration {DEFAULT}
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Three delegate slots per library id, in init, tick and reset order, read by TickAgent and
	/// ResetAgent.
	/// </summary>
	TickForward			AIFStop;
	TickForward			ATFStop;
	ResetForward		ARFStop;
	TickForward			AIFStartAnimation;
	TickForward			ATFStartAnimation;
	ResetForward		ARFStartAnimation;
	TickForward			AIFWait;
	TickForward			ATFWait;
	ResetForward		ARFWait;
	TickForward			AIFWalkRandomDir;
	TickForward			ATFWalkRandomDir;
	ResetForward		ARFWalkRandomDir;
	TickForward			DIFDuration;
	TickForward			DTFDuration;
	ResetForward		DRFDuration;

	/// <summary>
	/// Passes each of the five library ids with a name to the base overload, which is the same id
	/// set that TickAgent handles. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 11, "StartAnimationAction");
			base.ReflectForwards(target, 15, "WaitAction");
			base.ReflectForwards(target, 16, "WalkRandomDirAction");
			base.ReflectForwards(target, 18, "DurationDecorator");
		}	
	}
	
	/// <summary>
	/// Hands each of the fifteen delegate slots by ref to Resources.ClearDelegate together with
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}
	#endregion

	#region Component Evaluation

	#region 0 SelectPriority

	/// <summary>
	/// Root priority selector. On the first tick of a run it lets the agent's SelectTopPriority
	/// choose, mapping PriorityOutput1 to sequence 1 and PriorityOutput2 to sequence 13. While the
	/// chosen child keeps returning Running, init0 stays false and later ticks go straight back to
	/// that child without choosing again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			BLBehaviourLibraryFantasy.PriorityType ret0 = (BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 });
			switch (ret0)
			{
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2:
				idx0 = 13;
				break;
			// Unknown, or any other result, fails the selector before a child is ticked. init0 is
			// still true, so the next tick chooses again.
			case BLBehaviourLibraryFantasy.PriorityType.Unknown:
			default:
				return BehaveResult.Failure;
			}
		}
		
		BehaveResult state = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			state = Tick1(sender);
			break;
		case 13:
			state = Tick13(sender);
			break;
		}
		// A finished child ends the selector with the same result, and Reset0 clears idx0 so the
		// next run chooses afresh.
		switch (state)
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
		default:
			return BehaveResult.Failure;
		}

	}
	
	/// <summary>
	/// Resets both possible children; each does nothing unless it was ticked.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset13(sender);
		rst0 = false;
	}
	#endregion

	#region 1 Sequence

	/// <summary>
	/// Sequence of STOP (2), an animation selector (3) and WAIT (12), with idx1 as the current
	/// child. Only a Success of the first child recurses to start the next child in the same tick.
	/// Trace: STOP succeeds, idx1 becomes 1 and Tick1 recurses into Tick3; if the animation then
	/// succeeds, idx1 becomes 2 and the sequence returns Running, so WAIT starts on the next Tick.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult state = BehaveResult.Failure;

		switch (idx1)
		{
		case 0:
			state = Tick2(sender);
			break;
			
		case 1:
			state = Tick3(sender);
			break;
			
		case 2:
			state = Tick12(sender);
			break;
		// idx1 is rewound before it can pass 2, so any other value is treated as a finished
		// sequence.
		default :
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch (state)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			switch (idx1 - 1)
			{
			case 0:
				return Tick1(sender);
			}
			break;
		// A Failure from any child fails the whole sequence and rewinds it to STOP.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset12(sender);
		rst1 = false;
	}
	#endregion

	#region 2 Action : STOP

	/// <summary>
	/// Action leaf for id 13. init2 is true on the first tick of a run and false while the previous
	/// tick returned Running, so the init forward runs once per run. sender.LastTickedAction is
	/// written only after the call returns.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult state = sender.TickAgent(13, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 13;
		init2 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Rearms init2 and passes the reset to ResetAgent with the same id and parameters as the tick.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
		rst2 = false;
	}
	#endregion

	#region 3 Selector

	/// <summary>
	/// Selector over eight StartAnimation actions, components 4 to 11. PriorityOutputN maps to
	/// component N+3; for example, PriorityOutput3 ticks Tick6 with "anger". As in Tick0, the
	/// choice is made only while init3 is true and is kept while the chosen animation runs.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (init3)
		{
			BLBehaviourLibraryFantasy.PriorityType ret3 = (BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 0, 1, 2, 3, 4, 5, 6, 7 });
			switch (ret3)
			{
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1:
				idx3 = 4;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2:
				idx3 = 5;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput3:
				idx3 = 6;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput4:
				idx3 = 7;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput5:
				idx3 = 8;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput6:
				idx3 = 9;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput7:
				idx3 = 10;
				break;
			case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput8:
				idx3 = 11;
				break;
			// No usable choice fails the selector without ticking any animation.
			case BLBehaviourLibraryFantasy.PriorityType.Unknown:
			default:
				return BehaveResult.Failure;
			}
		}
		
		BehaveResult state = BehaveResult.Failure;
		switch (idx3)
		{
		case 4:
			state = Tick4(sender);
			break;
		case 5:
			state = Tick5(sender);
			break;
		case 6:
			state = Tick6(sender);
			break;
		case 7:
			state = Tick7(sender);
			break;
		case 8:
			state = Tick8(sender);
			break;
		case 9:
			state = Tick9(sender);
			break;
		case 10:
			state = Tick10(sender);
			break;
		case 11:
			state = Tick11(sender);
			break;
		}
		// The chosen animation's Success or Failure becomes the selector's, and Reset3 then clears
		// idx3.
		switch (state)
		{
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init3 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}

	}
	
	/// <summary>
	/// Walks all eight animations, but only the one whose rst flag is set actually resets.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst3 = false;
	}
	#endregion

	#region 4 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick2 with id 11. The animation name goes in the string parameter, where
	/// forwards read it through ActiveStringParameter.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult state = sender.TickAgent(11, init4, sender, "idle", 0.0f);
		sender.LastTickedAction = 11;
		init4 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// The reset repeats "idle" so a reset forward sees the same string parameter as the ticks did.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(11, sender, "idle", 0.0f);
		rst4 = false;
	}
	#endregion

	#region 5 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick4, with its own init5 and rst5 so this animation's state is independent
	/// of the others.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult state = sender.TickAgent(11, init5, sender, "idle_armed", 0.0f);
		sender.LastTickedAction = 11;
		init5 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(11, sender, "idle_armed", 0.0f);
		rst5 = false;
	}
	#endregion

	#region 6 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick4, with its own init6 and rst6.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult state = sender.TickAgent(11, init6, sender, "anger", 0.0f);
		sender.LastTickedAction = 11;
		init6 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(11, sender, "anger", 0.0f);
		rst6 = false;
	}
	#endregion

	#region 7 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick4, with its own init7 and rst7.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult state = sender.TickAgent(11, init7, sender, "look_around", 0.0f);
		sender.LastTickedAction = 11;
		init7 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(11, sender, "look_around", 0.0f);
		rst7 = false;
	}
	#endregion

	#region 8 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick4, with its own init8 and rst8.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult state = sender.TickAgent(11, init8, sender, "talking", 0.0f);
		sender.LastTickedAction = 11;
		init8 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(11, sender, "talking", 0.0f);
		rst8 = false;
	}
	#endregion

	#region 9 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick4, with its own init9 and rst9.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult state = sender.TickAgent(11, init9, sender, "tracking", 0.0f);
		sender.LastTickedAction = 11;
		init9 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(11, sender, "tracking", 0.0f);
		rst9 = false;
	}
	#endregion

	#region 10 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick4; the string is passed exactly as written.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult state = sender.TickAgent(11, init10, sender, "streching", 0.0f);
		sender.LastTickedAction = 11;
		init10 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(11, sender, "streching", 0.0f);
		rst10 = false;
	}
	#endregion

	#region 11 Action : StartAnimation

	/// <summary>
	/// Same pattern as Tick4. Component 11 happens to carry action id 11 too, but the two numbers
	/// are unrelated.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult state = sender.TickAgent(11, init11, sender, "digging", 0.0f);
		sender.LastTickedAction = 11;
		init11 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(11, sender, "digging", 0.0f);
		rst11 = false;
	}
	#endregion

	#region 12 Action : WAIT

	/// <summary>
	/// WAIT leaf. Among the leaf actions, only WAIT (2.0 here) and WalkRandomDir pass a nonzero
	/// float parameter.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult state = sender.TickAgent(15, init12, sender, string.Empty, 2.0f);
		sender.LastTickedAction = 15;
		init12 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Repeats the 2.0 so a reset forward sees the same ActiveFloatParameter as the ticks did.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(15, sender, string.Empty, 2.0f);
		rst12 = false;
	}
	#endregion

	#region 13 Sequence

	/// <summary>
	/// Sequence of STOP (14), the "walk" animation (15), Duration over WalkRandomDir (16) and STOP
	/// (18). As in Tick1, only the first child's Success continues straight to the next child.
	/// Trace: if every child succeeds on its first tick, this takes three Ticks: STOP plus walk,
	/// then Duration, then the final STOP, which returns Success.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult state = BehaveResult.Failure;

		switch (idx13)
		{
		case 0:
			state = Tick14(sender);
			break;
			
		case 1:
			state = Tick15(sender);
			break;
			
		case 2:
			state = Tick16(sender);
			break;
			
		case 3:
			state = Tick18(sender);
			break;
		default :
			Reset13(sender);
			return BehaveResult.Success;
		}
		switch (state)
		{
		case BehaveResult.Success:
			idx13++;
			if (idx13 >= 4)
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			switch (idx13 - 1)
			{
			case 0:
				return Tick13(sender);
			case 3:
				return Tick13(sender);
			}
			break;
		// Any Failure rewinds the sequence so its next run starts again at STOP.
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the four children in order; each acts only if it was ticked.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		idx13 = 0;
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		Reset18(sender);
		rst13 = false;
	}
	#endregion

	#region 14 Action : STOP

	/// <summary>
	/// Opening STOP of sequence 13, with the same pattern as Tick2 but separate flags.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult state = sender.TickAgent(13, init14, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 13;
		init14 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset14(Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
		rst14 = false;
	}
	#endregion

	#region 15 Action : StartAnimation

	/// <summary>
	/// Starts the "walk" animation before the timed random walk.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult state = sender.TickAgent(11, init15, sender, "walk", 0.0f);
		sender.LastTickedAction = 11;
		init15 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset15(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset15(Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		init15 = true;
		sender.ResetAgent(11, sender, "walk", 0.0f);
		rst15 = false;
	}
	#endregion

	#region 16 Duration

	/// <summary>
	/// Duration decorator (id 18, float 1.5) around WalkRandomDir. The decorator is ticked first
	/// every time. On Success the child runs, and the child's Success or Failure ends this node
	/// with the same result. On Failure the node ends with Success without ticking the child. While
	/// the decorator returns Running the child is still ticked, and a child that finishes starts a
	/// new run on the next tick.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult state = sender.TickAgent(18, init16, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 18;
		switch (state)
		{
		case BehaveResult.Success:
			switch (Tick17(sender))
			{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			}
			// init16 turns false only after the first tick, so the decorator's init forward runs
			// only on the first tick of a run.
			init16 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// A decorator Failure resets both the decorator and the child and is reported upward
			// as Success.
			Reset16(sender);
			return BehaveResult.Success;
		}
		// Decorator Running (or any other result): the child is ticked anyway. Example: if
		// WalkRandomDir succeeds on every tick, it restarts each tick until the decorator stops
		// returning Running.
		switch (Tick17(sender))
		{
		case BehaveResult.Success:
			// Either way, the child is left rearmed with init17 true, so its next tick starts a
			// new run.
			Reset17(sender);
			break;
		case BehaveResult.Failure:
			Reset17(sender);
			break;
		}
		init16 = false;
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent before its child, with the same 1.5 float.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if (!rst16)
		{
			return;
		}
		init16 = true;
		sender.ResetAgent(18, sender, string.Empty, 1.5f);
		Reset17(sender);
		rst16 = false;
	}
	#endregion

	#region 17 Action : WalkRandomDir

	/// <summary>
	/// WalkRandomDir leaf, passing 1.0 as its float parameter; it is ticked only from Tick16.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult state = sender.TickAgent(16, init17, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 16;
		init17 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset17(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset17(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset17(Tree sender)
	{
		if (!rst17)
		{
			return;
		}
		init17 = true;
		sender.ResetAgent(16, sender, string.Empty, 1.0f);
		rst17 = false;
	}
	#endregion

	#region 18 Action : STOP

	/// <summary>
	/// Closing STOP of sequence 13. It has its own init18 and rst18, so its state is independent of
	/// the opening STOP.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult state = sender.TickAgent(13, init18, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 13;
		init18 = state != BehaveResult.Running;
		if (state == BehaveResult.Success)
		{
			Reset18(sender);
			return BehaveResult.Success;
		}
		if (state == BehaveResult.Failure)
		{
			Reset18(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Rearms init18 and resets action 13 through the sender.
	/// </summary>
	private void Reset18(Tree sender)
	{
		if (!rst18)
		{
			return;
		}
		init18 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
		rst18 = false;
	}
	#endregion

	#endregion
}
