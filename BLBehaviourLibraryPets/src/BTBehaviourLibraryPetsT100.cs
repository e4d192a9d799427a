/*
 * Runs a fixed tree named "MECH/Rockets" as a five-step sequence that moves one step further after
 * each successful tick: Stop, StartAnimation with "Idle", LookAtTarget under a Duration decorator
 * given 0.2, AttackMechRocket, then Wait given 1.0. Each step calls TickAgent on the sender tree.
 * TickAgent routes the action or decorator id to a stored init or tick delegate, or to the agent's
 * own Tick when no delegate is set. Tick keeps the agent and data in fields only while it runs,
 * and a Reset that arrives during a tick waits until the tick returns. Per-node rst flags record
 * which nodes have run, so a reset reaches only nodes that were ticked.
 */
#region BehaviourTree

#pragma warning disable 162

using System;

using Behave.Runtime;

public class BTBehaviourLibraryPetsT100:Behave.Runtime.Tree
{

	/// <summary>
	/// SetActiveComponent sets this to the id of the node being ticked; it stays -1 until the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the id that TickAgent or ResetAgent is dispatching, and goes back to -1 when that call
	/// ends.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Reset puts the context and the last ticked action and decorator back to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write here, so it holds whichever
	/// of the two was set last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick runs; Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during Tick; Tick then runs Reset once tickActive is false again.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the call TickAgent is handling, exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Per-node init flags passed to TickAgent: true on a node's first tick, false while it keeps
	/// returning Running, and true again after its reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	/// <summary>
	/// Each action or decorator id has three delegates: an init forward, a tick forward and a reset
	/// forward. Any of them may be null, and then TickAgent and ResetAgent fall back to the agent.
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
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward AIFAttackMechRocket;
	private TickForward ATFAttackMechRocket;
	private ResetForward ARFAttackMechRocket;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	/// <summary>
	/// Position in the root sequence, 0 to 4. Tick0 maps it to a child and moves it on after each
	/// Success.
	/// </summary>
	private int idx0;
	/// <summary>
	/// A flag is set when its node is ticked. The matching Reset method returns at once while the
	/// flag is false and clears it after resetting.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;

	/// <summary>
	/// Calls Core.Init first and then Init with the agent; forwards are bound by reflection only
	/// when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT100(IAgent agent, bool reflectAgent)
	:base()
	{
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
	/// Same as the two-argument constructor, with reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryPetsT100(IAgent agent)
	:this(agent,true)
	{
	}

	/// <summary>
	/// Only runs Core.Init. Init is not called and no forwards are bound here.
	/// </summary>
	internal BTBehaviourLibraryPetsT100()
	:base()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions
	{
		get 
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	/// <summary>
	/// Returns a fixed value; nothing in this class reads it.
	/// </summary>
	public override float Frequency
	{
		get 
		{
			return 10.000000f;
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

	/// <summary>
	/// The setter also copies the value into lastTicked, which LastTicked returns.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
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
			return "MECH/Rockets";
		}
	}

	public override string ToString()
	{
		return "MECH/Rockets";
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

	public override Behave.Runtime.Tree ActiveReferenceTree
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
			return 66;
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
	/// Always reports true; any assigned value is ignored.
	/// </summary>
	public override bool Plugged
	{
		get 
		{
			return true;
		}

		set 
		{
		}
	}

	/// <summary>
	/// The switch has only a default case, so every id leaves activeReferenceTree null.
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

	/// <summary>
	/// The agent and data sit in fields only while Tick0 runs and are cleared afterwards, so
	/// ActiveAgent and ActiveData are null outside a tick. A reset requested during the tick runs
	/// after tickActive is false, because Reset would otherwise defer itself again. It is called
	/// with this tick's agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest)
		{
			Reset(agent,sender,data);
		}

		return result;
	}
	
	/// <summary>
	/// Called during a tick, it only records the request and returns, and Tick carries it out
	/// later.
	/// </summary>
	public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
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
		lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// For a known id on an init tick, an init forward that returns Failure fails the call at once.
	/// Otherwise the tick forward runs, or the agent's own Tick if that forward is null. For
	/// example, Stop with init true, AIFStop returning Success and ATFStop null ends in
	/// sender.ActiveAgent.Tick. An init forward's Success or Running is not the result, because the
	/// tick forward still runs in the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop:
			if(init && AIFStop != null && AIFStop(sender)==BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender)==BehaveResult.Failure)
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
			case (int)BLBehaviourLibraryPets.ActionType.Wait:
			if(init && AIFWait != null && AIFWait(sender)==BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			if(init && AIFLookAtTarget != null && AIFLookAtTarget(sender)==BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFLookAtTarget != null)
			{
				result = ATFLookAtTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.AttackMechRocket:
			if(init && AIFAttackMechRocket != null && AIFAttackMechRocket(sender)==BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAttackMechRocket != null)
			{
				result = ATFAttackMechRocket(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			if(init && DIFDuration != null && DIFDuration(sender)==BehaveResult.Failure)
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
			// Any id outside the six cases is logged and fails.
			default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result =  BehaveResult.Failure;
			break;
		}

		// Clears the per-call values so ActiveID reads -1 between calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
		return result;
	}
	
	/// <summary>
	/// A registered reset forward takes the place of the agent's Reset for that id and returns
	/// early. Ids without one, and unknown ids, fall through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop:
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			if(ARFLookAtTarget != null)
			{
				ARFLookAtTarget(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.ActionType.AttackMechRocket:
			if(ARFAttackMechRocket != null)
			{
				ARFAttackMechRocket(sender);
				activeID = -1;
				return;
			}
			break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
			default:
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
	}

	/// <summary>
	/// Stores the delegate for the id, null included, and returns false for ids this tree does not
	/// handle. SetTickForward and SetResetForward below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.Stop:
			AIFStop = init;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait:
			AIFWait = init;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			AIFLookAtTarget = init;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.AttackMechRocket:
			AIFAttackMechRocket = init;
			break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			DIFDuration = init;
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
			case (int)BLBehaviourLibraryPets.ActionType.Stop:
			ATFStop = tick;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait:
			ATFWait = tick;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			ATFLookAtTarget = tick;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.AttackMechRocket:
			ATFAttackMechRocket = tick;
			break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			DTFDuration = tick;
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
			case (int)BLBehaviourLibraryPets.ActionType.Stop:
			ARFStop = reset;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.Wait:
			ARFWait = reset;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			ARFLookAtTarget = reset;
			break;
			case (int)BLBehaviourLibraryPets.ActionType.AttackMechRocket:
			ARFAttackMechRocket = reset;
			break;
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			DRFDuration = reset;
			break;
			default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each of the six ids with a name string to the base class's reflection binding; a null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.LookAtTarget, "LookAtTargetAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.AttackMechRocket, "AttackMechRocketAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes all eighteen forward fields by reference to Resources.ClearDelegate, together with
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttackMechRocket, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttackMechRocket, target);
		Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttackMechRocket, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
	}

#region Tick functions

	/// <summary>
	/// Sequence node: idx0 picks the child, and a Success moves idx0 on and reports Running until
	/// the fifth child succeeds. For example, at idx0 0 a Stop Success sets idx0 to 1 and returns
	/// Running. At idx0 4 a Wait Success makes it 5, so Reset0 runs and Success is returned. Any
	/// child Failure resets the whole sequence and fails. Running leaves idx0 alone, so the same
	/// child runs on the next tick.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Set before a child runs so that Reset0 will act on this node.
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch (idx0)
		{
		case 0:
			result = Tick5(sender);
			break;
		case 1:
			result = Tick6(sender);
			break;
		case 2:
			result = Tick2(sender);
			break;
		case 3:
			result = Tick1(sender);
			break;
		case 4:
			result = Tick4(sender);
			break;
		// An idx0 outside 0 to 4 restarts the sequence and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch (result)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 5)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Puts idx0 back to 0 and resets every child in sequence order; a child that was not ticked
	/// skips its own reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}

		idx0 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset2(sender);
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for AttackMechRocket. It resets itself on Success or Failure, so the next run starts
	/// with init1 true again.
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.AttackMechRocket, init1, sender, string.Empty , 0.000000f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.AttackMechRocket;
		// A Running result gives false, so the next tick continues the action rather than starting
		// it over.
		init1 = result!=BehaveResult.Running;
		if(result==BehaveResult.Success)
		{
		Reset1(sender);
		return BehaveResult.Success;
		}
		if(result==BehaveResult.Failure)
		{
		Reset1(sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.AttackMechRocket, sender, string.Empty , 0.000000f);
		rst1 = false;
	}

	/// <summary>
	/// Duration decorator given 0.2 over LookAtTarget. When the decorator succeeds, the child's
	/// result becomes the branch's result, and Running keeps init2 false. When the decorator fails,
	/// the branch resets and returns Success, so the sequence moves on to AttackMechRocket. While
	/// the decorator is Running, the child is ticked, and a child that finishes is reset so it
	/// starts over on the next tick; the branch stays Running.
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init2, sender, string.Empty , 0.200000f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
		switch(result)
		{
			case BehaveResult.Success:
		switch (Tick3(sender))
		{
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			init2 = false;
			return BehaveResult.Running;
		}
			case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Success;
			default:
			switch (Tick3(sender))
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			Reset3(sender);
			break;
		}

		init2 = false;
		return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator before its child. Reset3 is also called directly when the child
	/// finishes while the decorator is still running.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty , 0.200000f);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for LookAtTarget, ticked only from the Duration branch and reset when it finishes.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.LookAtTarget, init3, sender, string.Empty , 0.000000f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.LookAtTarget;
		init3 = result!=BehaveResult.Running;
		if(result==BehaveResult.Success)
		{
		Reset3(sender);
		return BehaveResult.Success;
		}
		if(result==BehaveResult.Failure)
		{
		Reset3(sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.LookAtTarget, sender, string.Empty , 0.000000f);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for Wait, passing 1.0 as the float parameter; Reset4 passes the same value.
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init4, sender, string.Empty , 1.000000f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
		init4 = result!=BehaveResult.Running;
		if(result==BehaveResult.Success)
		{
		Reset4(sender);
		return BehaveResult.Success;
		}
		if(result==BehaveResult.Failure)
		{
		Reset4(sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty , 1.000000f);
		rst4 = false;
	}

	/// <summary>
	/// Leaf for Stop, the first step of the sequence.
	/// </summary>
	private BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init5, sender, string.Empty , 0.000000f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
		init5 = result!=BehaveResult.Running;
		if(result==BehaveResult.Success)
		{
		Reset5(sender);
		return BehaveResult.Success;
		}
		if(result==BehaveResult.Failure)
		{
		Reset5(sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty , 0.000000f);
		rst5 = false;
	}

	/// <summary>
	/// Leaf for StartAnimation, passing the string "Idle"; Reset6 passes the same string.
	/// </summary>
	private BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init6, sender, "Idle" , 0.000000f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init6 = result!=BehaveResult.Running;
		if(result==BehaveResult.Success)
		{
		Reset6(sender);
		return BehaveResult.Success;
		}
		if(result==BehaveResult.Failure)
		{
		Reset6(sender);
		return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Idle" , 0.000000f);
		rst6 = false;
	}
#endregion
}

#pragma warning restore 162

#endregion
