/*
 * Runs a fixed behaviour tree in which a priority query on the agent chooses between an idle
 * branch and a wander branch. Tick and Reset are the entry points. Tick stores the agent and data,
 * walks the numbered TickN methods from the root, then clears them again, and each ResetN clears
 * its node's progress before resetting its children. Leaf nodes do no work themselves: they call
 * sender.TickAgent and sender.ResetAgent with an action or decorator ID. This class's TickAgent
 * routes that ID to a delegate bound through SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and falls back to the agent's own Tick or Reset when none is bound. Progress
 * across ticks lives in the idx, init and rst fields, so a node that returned Running resumes
 * where it stopped on the next Tick.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT37 : Tree
{
	
	/// <summary>
	/// Float argument of the TickAgent or ResetAgent call in progress; TickAgent sets it back to 0
	/// when it finishes.
	/// </summary>
	private float activeFloatParameter;
	
	/// <summary>
	/// Agent and data of the Tick or Reset in progress; both are set back to null when that call
	/// ends, so ActiveAgent and ActiveData only report values during an evaluation.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	/// <summary>
	/// Resources.Time read at the start of the most recent Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned last, stored as an
	/// int.
	/// </summary>
	private int lastTicked;
	
	/// <summary>
	/// True only while Tick is running; Reset checks it to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a Tick, so that Tick performs the reset after the root
	/// returns.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag passed to the most recent TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Forward delegates per action. TickAgent calls the AIF field only on the first tick of a run
	/// and the ATF field on each tick, and ResetAgent calls the ARF field; a null ATF or ARF makes
	/// them fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	
	/// <summary>
	/// Forward delegates for the Duration decorator, used the same way as the action forwards
	/// above.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	/// <summary>
	/// Node 0's chosen child: 1 for the idle sequence, 7 for the wander sequence, 0 after a reset.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN, so a reset skips nodes that
	/// have not run since their last reset.
	/// </summary>
	private bool rst0;
	
	/// <summary>
	/// Position in node 1's sequence: 0 is Stop, 1 the idle-animation choice, 2 the Wait; 3 or more
	/// means done.
	/// </summary>
	private int idx1;
	private bool rst1;
	
	private bool rst2;
	
	/// <summary>
	/// Node 3's chosen child: 4 plays idle_1, 5 plays idle_2.
	/// </summary>
	private int idx3;
	private bool rst3;
	
	private bool rst4;
	
	private bool rst5;
	
	private bool rst6;
	
	/// <summary>
	/// Position in node 7's sequence: 0 is the walk animation, 1 the timed random walk, 2 the Stop.
	/// </summary>
	private int idx7;
	private bool rst7;
	
	private bool rst8;
	
	private bool rst9;
	
	private bool rst10;
	
	private bool rst11;
	#region Internal
	/// <summary>
	/// Sets every runtime field to its idle value, then calls Core.Init and base.Init with the
	/// agent. When reflectAgent is true, it also binds the agent's methods as forwards by name
	/// through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT37(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init8 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	#endregion
	
	/// <summary>
	/// Binds forwards to the agent by default.
	/// </summary>
	internal BTBehaviourLibraryNPCT37(IAgent agent) : this(agent, true) {}
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
	/// <summary>
	/// initN true means node N's next tick is the first of a new run, so it either chooses a child
	/// again or passes init to TickAgent. Nodes 1 and 7 have no flag because they resume by index.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	#region Public
	/// <summary>
	/// Calls only Core.Init; it neither calls base.Init nor binds forwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT37()
	{
		Core.Init();
	}
	
	#region Library Metadata
	public override System.Type LibraryActions{get{return typeof(BLBehaviourLibraryNPC.ActionType);}}
	#endregion
	
	#region Runtime
	public override bool TickActive{get{return tickActive;}}
	public override int ActiveContext{get{return (int)activeContext;}set{activeContext = (BLBehaviourLibraryNPC.ContextType)value;}}
	public override float Frequency{get{return 3f;}}
	public override int ActiveID{get{return activeID;}}
	public override string ActiveStringParameter{get{return activeStringParameter;}}
	public override float ActiveFloatParameter{get{return activeFloatParameter;}}
	public override IAgent ActiveAgent{get{return activeAgent;}}
	public override object ActiveData{get{return activeData;}}
	public override int LastTicked{get{return lastTicked;}}
	/// <summary>
	/// Setting either of these properties also overwrites lastTicked, so LastTicked reports
	/// whichever was assigned most recently.
	/// </summary>
	public override int LastTickedAction{get{return (int)lastTickedAction;}set{lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;lastTicked = (int)lastTickedAction;}}
	public override int LastTickedDecorator{get{return (int)lastTickedDecorator;}set{lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;lastTicked = (int)lastTickedDecorator;}}
	public override float LastTickTime{get{return lastTickTime;}}
	public override string Name{get{return "NPC/HugoWander";}}
	public override string ToString(){return Name;}
	#endregion
	
	#region Debug
	public override int ActiveComponent{get{return activeComponent;}}
	public override bool TickInit{get{return init;}}
	public override Tree ActiveReferenceTree{get{return activeReferenceTree;}}
	public override int DataSize{get{return 84;}}
	#endregion
	
	#region IAsset
	public override bool DebugAvailable{get{return false;}}
	public override byte[] AssetData{get{return null;}}
	
	/// <summary>
	/// Always reports true, and assignments are ignored.
	/// </summary>
	public override bool Plugged{get{return true;} set{} }
	#endregion
	
	#region Custom Methods
	/// <summary>
	/// Records which node is being evaluated, for ActiveComponent. Each of the IDs 0 to 11 sets
	/// activeReferenceTree to null; an ID outside that range leaves it unchanged.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(activeComponent)
		{
			case 0:
				activeReferenceTree = null;
				break;
			case 1:
				activeReferenceTree = null;
				break;
			case 2:
				activeReferenceTree = null;
				break;
			case 3:
				activeReferenceTree = null;
				break;
			case 4:
				activeReferenceTree = null;
				break;
			case 5:
				activeReferenceTree = null;
				break;
			case 6:
				activeReferenceTree = null;
				break;
			case 7:
				activeReferenceTree = null;
				break;
			case 8:
				activeReferenceTree = null;
				break;
			case 9:
				activeReferenceTree = null;
				break;
			case 10:
				activeReferenceTree = null;
				break;
			case 11:
				activeReferenceTree = null;
				break;
		}
	}
	#endregion
	
	#region Tree
	/// <summary>
	/// Evaluates the tree once from the root. The agent and data are held only while Tick0 runs and
	/// are cleared afterwards. If Reset was requested during the evaluation, it runs here after
	/// tickActive is cleared, with the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// When called during a Tick, this only flags the request, so node state is not cleared under a
	/// running TickN. Otherwise it resets from the root and returns the last ticked action,
	/// decorator and context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs one action or decorator by ID for a leaf node. With init true, the init forward runs
	/// first, and a Failure from it ends the call with Failure without running the tick forward.
	/// Success or Running from it is not returned; evaluation goes on to the tick forward, or to
	/// the agent's Tick when none is bound. Example: Stop with init true, AIFStop returning Running
	/// and ATFStop null returns sender.ActiveAgent.Tick(sender).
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
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStop != null)
				{
					result =  ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStartAnimation != null)
				{
					result =  ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFWait != null)
				{
					result =  ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFWalkRandomDir != null)
				{
					result =  ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(DTFDuration != null)
				{
					result =  DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				// An ID matching no case is logged and the call fails.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared so that the Active properties only describe a call in progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// Calls the reset forward bound for the ID and returns at once. Otherwise it resets through
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when no reset forward is bound, or when the ID matches no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores or replaces the init forward for an ID and returns false, changing nothing, for IDs
	/// this tree does not use. Passing null removes the forward, so TickAgent skips the init step.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				AIFStop = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				AIFStartAnimation = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				AIFWait = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				AIFWalkRandomDir = init;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				DIFDuration = init;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Works like SetInitForward for the per-tick forward; a null value makes TickAgent call the
	/// agent's Tick instead.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				ATFStop = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				ATFStartAnimation = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				ATFWait = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				ATFWalkRandomDir = tick;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Works like SetInitForward for the reset forward; a null value makes ResetAgent fall back to
	/// the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				ARFStop = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				ARFStartAnimation = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				ARFWait = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				ARFWalkRandomDir = reset;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// For a non-null target, asks the base class to bind forwards for each of the five IDs,
	/// passing the member name to look for on the target. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Wait, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, "WalkRandomDirAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.Duration, "DurationDecorator");
		}
	}
	
	/// <summary>
	/// Passes each of the fifteen forward fields by reference to Resources.ClearDelegate, together
	/// with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	#region Ticks
	/// <summary>
	/// Root priority selector. On the first tick of a run it asks the agent to pick an output from
	/// {0, 1, 0, 2}: PriorityOutput1 selects the idle sequence at node 1 and PriorityOutput2 the
	/// wander sequence at node 7. Any other answer fails without touching idx0. While a child runs,
	/// init0 stays false, so the same child resumes without asking again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if(init0)
		{
			switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 2}))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1 :
					idx0 = 1;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2 :
					idx0 = 7;
					break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		// childResult starts as Failure, so an idx0 that matches no case makes the node fail and
		// reset.
		BehaveResult childResult = BehaveResult.Failure;
		switch(idx0)
		{
			case 1 :
				childResult = Tick1(sender);
				break;
			case 7 :
				childResult = Tick7(sender);
				break;
		}
		// Success and Failure both end the run, and Reset0 restores init0 so the next Tick chooses
		// again.
		switch(childResult)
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
	/// Does nothing unless node 0 was ticked since its last reset. Otherwise it clears the choice
	/// and resets both branches, each of which guards itself the same way.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Sequence over nodes 2, 3 and 6 that runs one child per Tick. After each success it advances
	/// idx1 and returns Running. Example: Stop succeeds (idx1 goes 0 to 1, Running), the idle
	/// animation succeeds (1 to 2, Running), and Wait succeeds (2 to 3), so idx1 ≥ 3 resets the
	/// node and returns Success. A failing child fails the whole sequence.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult childResult;
		switch(idx1)
		{
			case 0 :
				childResult = Tick2(sender);
				break;
			case 1 :
				childResult = Tick3(sender);
				break;
			case 2 :
				childResult = Tick6(sender);
				break;
			// An index past the last child counts as completion.
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		switch(childResult)
		{
			case BehaveResult.Success:
				idx1++;
				if(idx1 >= 3)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds to the first child and resets each child; a child that has not run skips itself.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset6(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf calling the Stop action with no parameters. init2 is false only while the action
	/// reports Running, so the init forward runs again on the tick after each finish.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init2, sender, string.Empty, 0f);
		// Set on sender after TickAgent returns, whatever the result.
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		init2 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the Stop action through sender, but only if this leaf ran since its last reset.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0f);
		rst2 = false;
	}
	
	/// <summary>
	/// Priority selector between two idle animations, chosen once per run from {0, 1, 17, 18}:
	/// PriorityOutput1 selects node 4 and PriorityOutput2 selects node 5. Any other answer fails,
	/// which fails the idle sequence at node 1.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if(init3)
		{
			switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 17, 18}))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1 :
					idx3 = 4;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2 :
					idx3 = 5;
					break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult childResult = BehaveResult.Failure;
		switch(idx3)
		{
			case 4 :
				childResult = Tick4(sender);
				break;
			case 5 :
				childResult = Tick5(sender);
				break;
		}
		// Either finish resets the node, so the next visit asks the agent again; Running keeps the
		// current animation.
		switch(childResult)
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
	/// Clears the choice and resets both animation leaves, each guarded by its own rst flag.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Starts the animation named idle_1 through the StartAnimation action, using the same init and
	/// reset pattern as Tick2.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init4, sender, "idle_1", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init4 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idle_1", 0f);
		rst4 = false;
	}
	
	/// <summary>
	/// Same as Tick4, but with the animation name idle_2.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init5, sender, "idle_2", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init5 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idle_2", 0f);
		rst5 = false;
	}
	
	/// <summary>
	/// Wait action with a float parameter of 5, passed unchanged to sender.TickAgent.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Wait, init6, sender, string.Empty, 5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Wait;
		init6 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		init6 = true;
		// Reset passes the same parameters that the tick used.
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Wait, sender, string.Empty, 5f);
		rst6 = false;
	}
	
	/// <summary>
	/// Sequence over nodes 8, 9 and 11. Unlike node 1, a success of the first child moves straight
	/// on to node 9 in the same Tick by calling Tick7 again. Later successes return Running and
	/// continue on the next Tick. Example: walk succeeds, idx7 becomes 1, and the recursive call
	/// ticks node 9 at once.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult childResult;
		switch(idx7)
		{
			case 0 :
				childResult = Tick8(sender);
				break;
			case 1 :
				childResult = Tick9(sender);
				break;
			case 2 :
				childResult = Tick11(sender);
				break;
			default:
				Reset7(sender);
				return BehaveResult.Success;
		}
		switch(childResult)
		{
			case BehaveResult.Success:
				idx7++;
				if(idx7 >= 3)
				{
					Reset7(sender);
					return BehaveResult.Success;
				}
				// This recursion happens only when idx7 is 1, so it never goes more than one level
				// deep.
				if(idx7 == 1)
				{
					return Tick7(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds to the walk animation and resets all three children.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset11(sender);
		rst7 = false;
	}
	
	/// <summary>
	/// Starts the animation named walk, using the same pattern as the other leaves.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init8, sender, "walk", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init8 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "walk", 0f);
		rst8 = false;
	}
	
	/// <summary>
	/// Duration decorator with a float parameter of 1.5, wrapping the random walk at node 10. While
	/// the decorator runs, node 10 is ticked on each Tick and restarted whenever it finishes, and
	/// this node stays Running. When the decorator succeeds, node 10's result on that Tick decides
	/// this node's result.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.Duration, init9, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Duration;
		switch(childResult)
		{
			case BehaveResult.Success:
				switch(Tick10(sender))
				{
					case BehaveResult.Success:
						Reset9(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset9(sender);
						return BehaveResult.Failure;
					default:
						init9 = false;
						return BehaveResult.Running;
				}
			// A decorator Failure ends the node with Success without ticking node 10, so the
			// sequence at node 7 goes on to Stop.
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
			default:
				// Example: with the decorator Running and the walk succeeding, init10 is true
				// again, so the walk starts afresh next Tick while node 9 still returns Running.
				switch(Tick10(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator with its tick parameters, then resets its child.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.Duration, sender, string.Empty, 1.5f);
		Reset10(sender);
		rst9 = false;
	}
	
	/// <summary>
	/// WalkRandomDir leaf with a float parameter of 0.33, using the same pattern as the other
	/// leaves.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, init10, sender, string.Empty, 0.33f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir;
		init10 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, sender, string.Empty, 0.33f);
		rst10 = false;
	}
	
	/// <summary>
	/// Final Stop of the wander sequence; its success completes node 7 and therefore the root.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		init11 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the final Stop action, but only if this leaf ran since its last reset.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0f);
		rst11 = false;
	}
	#endregion
	#endregion
	
	
	#endregion
}
