/*
 * A behaviour tree named "MATI/CollectLoot" that runs two actions as a sequence: action 23 with
 * "Fly" and 0, then action 22 with an empty string and 1. It succeeds once both succeed and fails
 * as soon as either fails. Tick publishes the agent and data, runs Tick0 and clears them again.
 * Tick1 and Tick2 call back into the sender's TickAgent, which sends each id to a bound forward
 * delegate, or else to the sender's active agent. idx0 keeps the running child across ticks, the
 * rst flags stop resets of parts not ticked since their last reset, and init1/init2 mark first
 * calls.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPetsT84 : Behave.Runtime.Tree
{
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private System.Object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	/// <summary>
	/// Sets the fields again, starts the runtime and calls the base Init. When reflectAgent is
	/// true, it passes the agent to ReflectForwards so that forwards for ids 23 and 22 get bound.
	/// </summary>
	internal BTBehaviourLibraryPetsT84(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		this.activeComponent = -1;
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.init1 = true;
		this.init2 = true;
		Behave.Runtime.Core.Init();
		if(this.resetRequest)
		{
		}
		this.Init(agent);
		if(reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryPetsT84(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	private int activeComponent = -1;
	private int activeID = -1;
	private String activeStringParameter = String.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;
	/// <summary>
	/// Only starts the runtime; it neither calls Init nor binds any forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT84()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions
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
			return this.tickActive;
		}
	}
	public override int ActiveContext
	{
		get
		{
			return (int)this.activeContext;
		}
		set
		{
			this.activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			return 10.00f;
		}
	}
	public override int ActiveID
	{
		get
		{
			return this.activeID;
		}
	}
	public override String ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}
	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}
	public override System.Object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}
	public override int LastTicked
	{
		get
		{
			return this.lastTicked;
		}
	}
	public override int LastTickedAction
	{
		get
		{
			return (int)this.lastTickedAction;
		}
		// Also copies the value into lastTicked, so LastTicked reports whichever of action or
		// decorator was set last.
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return (int)this.lastTickedDecorator;
		}
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}
	public override float LastTickTime
	{
		get
		{
			return this.lastTickTime;
		}
	}
	public override String Name
	{
		get
		{
			return "MATI/CollectLoot";
		}
	}
	public override String ToString()
	{
		return this.Name;
	}
	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}
	public override bool TickInit
	{
		get
		{
			return this.init;
		}
	}
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}
	public override int DataSize
	{
		get
		{
			return 46;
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
		{
		}
	}
	/// <summary>
	/// No component id has a case, so every call also clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch(id)
		{
		default:
			this.activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// tickActive stays true while Tick0 runs, so a Reset arriving in that window is only recorded.
	/// Once the agent and data are cleared, the pending reset runs with the same agent, sender and
	/// data.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult _result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if(this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return _result;
	}
	/// <summary>
	/// During a tick this only sets resetRequest and returns. Otherwise it rewinds the sequence
	/// through Reset0 and sets the last ticked action, decorator and context back to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		if(this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Stores the id and both parameters so that a forward or the agent can read them through
	/// ActiveID and the parameter properties during the call. They are cleared afterwards.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, String stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult _result = Behave.Runtime.BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
		case 23 :
		{
			// The init forward runs only when init is true. If it returns Failure, the tick
			// forward is skipped for this call. Any other init result falls through, so for
			// example init true with a Success from the init forward still runs the tick forward
			// in the same call.
			if(init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				_result = Behave.Runtime.BehaveResult.Failure;
			}
			else if(this.ATFStartAnimation != null)
			{
				_result = this.ATFStartAnimation(sender);
			}
			else 
			{
				// With no tick forward bound, the tick goes to the sender's active agent.
				_result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 22 :
		{
			if(init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				_result = Behave.Runtime.BehaveResult.Failure;
			}
			else if(this.ATFSeekTarget != null)
			{
				_result = this.ATFSeekTarget(sender);
			}
			else 
			{
				_result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		default :
		{
			// Unknown ids are logged and count as Failure.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			_result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		}
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0.00f;
		return _result;
	}
	/// <summary>
	/// A bound reset forward handles the reset and returns early. Otherwise the sender's active
	/// agent resets, and the id and parameters are cleared.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, String stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
		case 23 :
		{
			if(this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 22 :
		{
			if(this.ARFSeekTarget != null)
			{
				this.ARFSeekTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		}
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0.00f;
	}
	/// <summary>
	/// Returns true only for ids 23 and 22. Passing null for one of these ids unbinds its forward.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 23 :
		{
			AIFStartAnimation = init;
			break;
		}
		case 22 :
		{
			AIFSeekTarget = init;
			break;
		}
		default :
		{
			return false;
		}
		}
		return true;
	}
	/// <summary>
	/// Same id rule as SetInitForward, for the per-tick forward.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 23 :
		{
			ATFStartAnimation = tick;
			break;
		}
		case 22 :
		{
			ATFSeekTarget = tick;
			break;
		}
		default :
		{
			return false;
		}
		}
		return true;
	}
	/// <summary>
	/// Same id rule, for the reset forward.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 23 :
		{
			ARFStartAnimation = reset;
			break;
		}
		case 22 :
		{
			ARFSeekTarget = reset;
			break;
		}
		default :
		{
			return false;
		}
		}
		return true;
	}
	/// <summary>
	/// A null target binds nothing. Each call names the method for one id.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 22, "SeekTargetAction");
		}
	}
	/// <summary>
	/// Passes each of the six forward fields, with the target, to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(System.Object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
	}
	/// <summary>
	/// Runs the sequence from the child at idx0. On Success, idx0 advances. If child 0 just
	/// succeeded, the recursive call ticks child 1 in the same tick. Trace: action 23 succeeds and
	/// action 22 returns Running, so the result is Running with idx0 = 1 and the next tick starts
	/// at Tick2. When action 22 later succeeds, idx0 reaches 2, Reset0 sets it back to 0, and the
	/// sequence returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result = Behave.Runtime.BehaveResult.Success;
		switch(this.idx0)
		{
		case 0 :
		{
			_result = this.Tick1(sender);
			break;
		}
		case 1 :
		{
			_result = this.Tick2(sender);
			break;
		}
		// An idx0 outside 0..1 rewinds the sequence and reports Success.
		default :
		{
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch(_result)
		{
		case (Behave.Runtime.BehaveResult.Success):
		{
			this.idx0++;
			if(this.idx0 >= 2)
			{
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else
			{
				switch(this.idx0 - 1)
				{
				case 0 :
				{
					return this.Tick0(sender);
				}
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		// Any child failure rewinds the whole sequence, so the next tick starts again at action
		// 23.
		case (Behave.Runtime.BehaveResult.Failure):
		{
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default :
		return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// rst0 is set only by Tick0, so resetting an untouched sequence does nothing. Each child reset
	/// is again guarded by its own flag.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(this.rst0 == false)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset2(sender);
		this.rst0 = false;
	}
	/// <summary>
	/// init1 is false only after a Running result. The action therefore sees init = true on its
	/// first tick and again after each finish.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result = sender.TickAgent(23, this.init1, sender, "Fly", 0);
		// Records the action on the sender, which also updates the sender's LastTicked.
		sender.LastTickedAction = 23;
		this.init1 = _result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(_result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return _result;
	}
	/// <summary>
	/// Sets init1 back so the next tick starts the action afresh, and resets action 23 with the
	/// same parameters that Tick1 uses.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(this.rst1 == false)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(23, sender, "Fly", 0);
		this.rst1 = false;
	}
	/// <summary>
	/// Mirrors Tick1 for action 22, passing an empty string and 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result = sender.TickAgent(22, this.init2, sender, String.Empty, 1);
		sender.LastTickedAction = 22;
		this.init2 = _result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(_result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return _result;
	}
	/// <summary>
	/// Mirrors Reset1 for action 22, using the parameters that Tick2 uses.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(this.rst2 == false)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(22, sender, String.Empty, 1);
		this.rst2 = false;
	}
}
