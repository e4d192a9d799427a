/*
 * Runs a fixed behaviour tree whose leaves are action and decorator IDs handled through the agent.
 * Tick records the agent and data, walks the tree from Tick0 through the numbered TickN/ResetN
 * pairs, and then clears them. Each leaf goes back through sender.TickAgent or sender.ResetAgent,
 * which call a forward delegate stored for that ID or fall back to the agent's own Tick or Reset.
 * Forwards are stored by the three Set*Forward methods, bound by ReflectForwards and cleared by
 * ResetForwards. Sequence cursors, reset flags and init flags persist between ticks, so a Running
 * node resumes where it stopped, and a Reset requested during a tick waits until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT48 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Forwards per ID: the AIF/DIF ones run only when TickAgent is called with init true, the
	/// ATF/DTF ones on each tick, and the ARF/DRF ones on reset; a null forward makes TickAgent or
	/// ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	/// <summary>
	/// Cursor of the root sequence: values 0 to 2 select Tick1, Tick2 or Tick3, and Reset0 sets it
	/// back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is raised when node N is ticked and lowered by ResetN, so a reset reaches only nodes
	/// touched since the last reset, and a repeated reset does nothing.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	/// <summary>
	/// Cursor of the inner sequence in Tick4: values 0 to 3 select Tick9, Tick7, Tick5 and Tick6,
	/// in that order.
	/// </summary>
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	/// <summary>
	/// -1 means no component and no agent call is in progress.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// initN is passed as the init flag for node N; it goes false while the node is Running and
	/// back to true when it finishes or resets, so its init forward runs once per run.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	
	/// <summary>
	/// Core.Init runs before Init(agent); with reflectAgent the agent is also handed to
	/// ReflectForwards, so its methods can be bound as forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT48(IAgent agent, bool reflectAgent) : base()
	{
		Core.Init();
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	internal BTBehaviourLibraryPetsT48(IAgent agent) : this(agent, true)	{}
	
	/// <summary>
	/// Creates the tree without an agent, so no forwards are bound here.
	/// </summary>
	internal BTBehaviourLibraryPetsT48() : base()
	{
		Core.Init();
	}
	
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	
	/// <summary>
	/// True only from the start to the end of Tick; Reset reads it to decide whether to defer.
	/// </summary>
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
			return (int) activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType) value;
		}
	}
	
	public override float Frequency
	{
		get
		{
			return 3;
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
	
	public override IAgent ActiveAgent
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
			return (int) lastTickedAction;
		}
		// Also copies the ID into lastTicked, which the decorator setter shares, so LastTicked
		// holds whichever kind of ID was set last.
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get
		{
			return (int) lastTickedDecorator;
		}
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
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
			return "ELDRIAR/CollectLoot";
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
			return 75;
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
		set
		{}
	}
	
	/// <summary>
	/// Records the current node ID; with only a default case, activeReferenceTree becomes null for
	/// every ID.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		default:
			{
				activeReferenceTree = null;
				break;
			}
		}
	}
	
	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only during the walk. They
	/// are cleared and tickActive lowered before a reset that was requested mid-tick runs with the
	/// same arguments.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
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
	/// Called during a tick, this only sets resetRequest and returns, so a node in the middle of
	/// its own Tick is not reset under it; Tick performs the reset afterwards.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// The last-ticked IDs and the context go back to Unknown only after the whole tree has
		// been reset.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs one leaf by ID. With init true, a Failure from the init forward fails the leaf at once;
	/// any other init result goes on to the tick forward, and without one the sender's active agent
	/// is ticked. The ID and parameters can be read through ActiveID, ActiveStringParameter and
	/// ActiveFloatParameter only during the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
		case 23:
			{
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
			}
		case 16:
			{
				if(init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
		case 12:
			{
				if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
		case 8:
			{
				if(init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFDragonSeekTarget != null)
				{
					result = ATFDragonSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
		case 32:
			{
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
			}
		case 39:
			{
				if(init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(DTFIfTargetHigh != null)
				{
					result = DTFIfTargetHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
		// An ID with no node in this tree is logged and fails the leaf.
		default:
			{
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Calls the reset forward for the ID if one is stored and returns. Otherwise, and also for an
	/// unknown ID, it resets the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
		case 23:
			{
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 16:
			{
				if(ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 12:
			{
				if(ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 8:
			{
				if(ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 32:
			{
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 39:
			{
				if(DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Returns false and stores nothing for an ID this tree has no node for; all three setters
	/// accept the same six IDs.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 23:
			AIFStartAnimation = init;
			break;
		case 16:
			AIFJump = init;
			break;
		case 12:
			AIFFly = init;
			break;
		case 8:
			AIFDragonSeekTarget = init;
			break;
		case 32:
			DIFDuration = init;
			break;
		case 39:
			DIFIfTargetHigh = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 23:
			ATFStartAnimation = tick;
			break;
		case 16:
			ATFJump = tick;
			break;
		case 12:
			ATFFly = tick;
			break;
		case 8:
			ATFDragonSeekTarget = tick;
			break;
		case 32:
			DTFDuration = tick;
			break;
		case 39:
			DTFIfTargetHigh = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 23:
			ARFStartAnimation = reset;
			break;
		case 16:
			ARFJump = reset;
			break;
		case 12:
			ARFFly = reset;
			break;
		case 8:
			ARFDragonSeekTarget = reset;
			break;
		case 32:
			DRFDuration = reset;
			break;
		case 39:
			DRFIfTargetHigh = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Pairs each of the six IDs with a name and leaves the binding to the base overload; a null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 16, "JumpAction");
			base.ReflectForwards(target, 12, "FlyAction");
			base.ReflectForwards(target, 8, "DragonSeekTargetAction");
			base.ReflectForwards(target, 32, "DurationDecorator");
			base.ReflectForwards(target, 39, "IfTargetHighDecorator");
		}
	}
	
	/// <summary>
	/// Passes each of the 18 forward fields by reference, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
	}
	
	/// <summary>
	/// Root sequence over Tick1, Tick2 and Tick3. After child 0 succeeds it calls itself again, so
	/// Tick2 runs in the same tick; after child 1 it returns Running, so Tick3 waits for the next
	/// tick. Example: Tick1 Success sets idx0 to 1 and recurses, Tick2 Success sets idx0 to 2 and
	/// returns Running, then Tick3 Success sets idx0 to 3, which resets the sequence and returns
	/// Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick2(sender);
			break;
		case 2:
			result = Tick3(sender);
			break;
		// An out-of-range cursor resets the sequence and counts as Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 3)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			switch(idx0-1)
			{
			case 0:
				return Tick0(sender);
			}
			return BehaveResult.Running;
		// Any child's Failure fails the whole sequence and resets all of its children, so the next
		// tick starts again at Tick1.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets every child, but each child's own rst flag makes that a no-op for children not ticked
	/// since their last reset.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Leaf for action 23 with the string "Run" and float 0. On Success or Failure it resets, which
	/// sends ResetAgent for ID 23 and sets init1 back to true.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(23, init1, sender, "Run", 0);
		// Recorded after the call on every outcome, Failure included.
		sender.LastTickedAction = 23;
		init1 = result == BehaveResult.Running ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(23, sender, "Run", 0);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf for action 8 with an empty string and float 1; it follows the same pattern as Tick1.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(8, init2, sender, string.Empty, 1);
		sender.LastTickedAction = 8;
		init2 = result == BehaveResult.Running ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(8, sender, string.Empty, 1);
		rst2 = false;
	}
	
	/// <summary>
	/// Decorator 39 around the inner sequence Tick4. When the decorator succeeds, Tick4's result
	/// decides the outcome. When it fails, Tick4 is skipped and the node returns Success, so the
	/// root sequence can still finish. When it is Running, Tick4 is still ticked but the node stays
	/// Running, and a finished Tick4 is reset so it starts over on the next tick.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(39, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = 39;
		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick4(sender))
			{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				// init3 goes false only on Running paths, so the decorator's init forward runs
				// again only after Reset3.
				init3 = false;
				return BehaveResult.Running;
			}
		}
		case BehaveResult.Failure:
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
		default:
		{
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
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent before its child sequence.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(39, sender, string.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Inner sequence Tick9, Tick7, Tick5, Tick6. After children 0 and 2 succeed it runs the next
	/// child in the same tick; after child 1 it returns Running. Example: Tick9 Success gives idx4
	/// 1 and Tick7 runs at once; Tick7 Success gives idx4 2 and Running; on the next tick Tick5
	/// Success gives 3 and Tick6 runs at once; Tick6 Success gives 4, which resets and returns
	/// Success.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch(idx4)
		{
		case 0:
			result = Tick9(sender);
			break;
		case 1:
			result = Tick7(sender);
			break;
		case 2:
			result = Tick5(sender);
			break;
		case 3:
			result = Tick6(sender);
			break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx4++;
			if(idx4 >= 4)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			switch(idx4-1)
			{
			case 0:
			case 2:
				return Tick4(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the children in the same order as the cursor visits them.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset9(sender);
		Reset7(sender);
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}
	
	/// <summary>
	/// Leaf for action 16 with an empty string and float 0.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(16, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 16;
		init5 = result == BehaveResult.Running ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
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
		sender.ResetAgent(16, sender, string.Empty, 0);
		rst5 = false;
	}
	
	/// <summary>
	/// Leaf for action 12 with an empty string and float 0; it is the last step of the inner
	/// sequence.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(12, init6, sender, string.Empty, 0);
		sender.LastTickedAction = 12;
		init6 = result == BehaveResult.Running ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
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
		sender.ResetAgent(12, sender, string.Empty, 0);
		rst6 = false;
	}
	
	/// <summary>
	/// Decorator 32, with float 2, around Tick8. It branches on its result exactly as Tick3 does:
	/// Failure skips the child and counts as Success.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(32, init7, sender, string.Empty, 2);
		sender.LastTickedDecorator = 32;
		switch(result)
		{
		case BehaveResult.Success:
		{
			switch(Tick8(sender))
			{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				init7 = false;
				return BehaveResult.Running;
			}
		}
		case BehaveResult.Failure:
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
		default:
		{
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
		}
	}
	
	private void Reset7(Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(32, sender, string.Empty, 2);
		Reset8(sender);
		rst7 = false;
	}
	
	/// <summary>
	/// Same action ID and parameters as Tick2, but with its own init8 and rst8, so the two nodes
	/// keep separate state.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(8, init8, sender, string.Empty, 1);
		sender.LastTickedAction = 8;
		init8 = result == BehaveResult.Running ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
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
		sender.ResetAgent(8, sender, string.Empty, 1);
		rst8 = false;
	}
	
	/// <summary>
	/// Action 23 again, with a different string from Tick1, so the same action ID gets different
	/// parameters at the two nodes.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(23, init9, sender, "Run fast to fly", 0);
		sender.LastTickedAction = 23;
		init9 = result == BehaveResult.Running ? false : true;
		if(result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(23, sender, "Run fast to fly", 0);
		rst9 = false;
	}
}
