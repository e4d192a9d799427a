///
/// BehaviourLibraryPets.cs
///
/// This is an auto-generated file by Behave
/// DO NOT EDIT THIS DIRECTLY!
///

using System;
using Behave.Runtime;

///
/// Behaviour Tree: FLYING/DragonCollectLootFly
///
public class BTBehaviourLibraryPetsT69 : Behave.Runtime.Tree
{
	#region Private Declarations 

	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked;

	private bool tickActive;

	private bool resetRequest;

	private bool init;	

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = string.Empty;	

	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFSeekTarget;

	private TickForward ATFSeekTarget;

	private ResetForward ARFSeekTarget;

	private TickForward AIFStopFlying;

	private TickForward ATFStopFlying;

	private ResetForward ARFStopFlying;

	private TickForward DIFIfGrounded;

	private TickForward DTFIfGrounded;

	private ResetForward DRFIfGrounded;

	private int idx0;

	private bool rst0;

	private bool init2 = true;

	private int idx1;

	private bool rst1;

	private bool rst2;

	private bool rst3;

	private bool init3 = true;

	private bool rst4;

	private bool init4 = true;

	private bool rst5;

	private bool init5 = true;
	#endregion

	#region Constructors 

	internal BTBehaviourLibraryPetsT69(IAgent agent, bool reflectAgent)
	{
		// NEW V1.4.0: Initialize Data Contract
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;

		// Initialize Resources on First-Use
		Core.Init();

		// Trigger Reset on Next-Tick if we're currently running
		if (resetRequest)
		{
		}

		// Chain base constructor
		base.Init(agent);

		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT69(IAgent agent) : this (agent, true) { }

	internal BTBehaviourLibraryPetsT69()
	{
		// Initialize Resources on First-Use
		Core.Init();
	}
	#endregion

	#region Base Overrides 

	/// <summary>
	/// Returns the type of the scoped Library-Actions
	/// </summary>
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

	/// <summary>
	/// Returns whether this task is currently actively ticking
	/// </summary>
	public override bool TickActive { get { return tickActive; } }

	/// <summary>
	/// Returns the current game 'context', which corresponds to a group of various behaviours.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}

	/// <summary>
	/// Returns the configured update frequency that behaviours should check themselves.
	/// </summary>
	public override float Frequency { get { return 3.0f; } }

	/// <summary>
	/// Returns the 'ID' of the current action or decorator that is evaluating.
	/// </summary>
	public override int ActiveID { get { return activeID; } }

	/// <summary>
	/// Returns the 'String Parameter' of the current action or decorator that is evaluating.
	/// </summary>
	public override string ActiveStringParameter { get { return activeStringParameter; } }

	/// <summary>
	/// Returns the 'Float Parameter' of the current action or decorator that is evaluating.
	/// </summary>
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }

	/// <summary>
	/// Returns the agent currently evaluating this tree!
	/// </summary>
	public override IAgent ActiveAgent { get { return activeAgent; } }

	/// <summary>
	/// Returns the 'data' of the current action or decorator that is evaluating.
	/// It's highly recommended to cast this to an appropriate type to access its fields.
	/// </summary>
	public override object ActiveData { get { return activeData; } }

	/// <summary>
	/// Returns the ID of the behaviour that was last called from this tree
	/// </summary>
	public override int LastTicked { get { return lastTicked; } }

	/// <summary>
	/// Returns the last-ticked Action-Node's ID
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)(lastTicked = value); }
	}

	/// <summary>
	/// Returns the last-ticked Decorator-Node's ID
	/// </summary>
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)(lastTicked = value); }
	}

	/// <summary>
	/// Returns the timestamp of that the last action last ticked
	/// </summary>
	public override float LastTickTime { get { return lastTickTime; } }

	/// <summary>
	/// Returns the name of this behaviour tree, as it was named on export.
	/// </summary>
    public override string Name { get { return "FLYING/DragonCollectLootFly"; } }

    /// <summary>
    /// Returns the name of this behaviour tree, as it was named on export.
    /// </summary>
    public override string ToString() { return Name; }

	/// <summary>
	/// Returns the active component in this behaviour tree.
	/// </summary>
	public override int ActiveComponent { get { return activeComponent; } }

	/// <summary>
	/// Returns whether this action is running its initial tick (used for nested decorators/actions etc).
	/// </summary>
	public override bool TickInit { get { return init; } }

	/// <summary>
	/// Returns the current referenced tree (sub-roots only)
	/// </summary>
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	/// <summary>
	/// Returns the size of this object's data
	/// </summary>
	public override int DataSize { get { return 61; } }
	
	/// <summary>
	/// Returns whether this object is setup for debugging
	/// </summary>
	public override bool DebugAvailable { get { return false; } }

	/// <summary>
	/// Returns this object's data, in serializable form
	/// </summary>
	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always returns true unless this is the plugin you're seeing.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	#endregion

	#region Methods

	/// <summary>
	/// Sets the currently active component
	/// </summary>
	private void SetActiveComponent(int id)
	{
		// Set active component
		activeComponent = id;
 
		// Clear referenced tree
		activeReferenceTree = null;
	}

	/// <summary>
	/// Ticks this behaviour tree for the given agent
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;

		// Setup Local Vars
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Tick Tree
		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest)
		{
			// A Reset Request came in while we ticked -- do it now.
			Reset(agent, sender, data);
		}

		// Return final result
		return result;
	}

	/// <summary>
	/// Resets this behaviour tree
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{	
			// Tick is currently active, issue reset on next tick
			resetRequest = true;	

			// Prevent further execution
			return;
		}

		resetRequest = false;

		// Setup Local Vars
		activeAgent = agent;
		activeData = data;

		// Reset Tree
		Reset0(sender);

		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Ticks a specific agent explicitly (for decorator/action nodes)
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Assume op will succeed
		BehaveResult result = BehaveResult.Success;

		// Setup Local Vars
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			// LOOT/FLYING/StartAnimationAnimation
			case 23:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// LOOT/Action/SeekTarget
			case 22:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// FLYING/Action/StopFlying
			case 26:
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStopFlying != null)
				{
					result = ATFStopFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// FLYING/Decorator/IfGrounded
			case 34:
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfGrounded != null)
				{
					result = DTFIfGrounded(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		// Cleanup Local Vars
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;

		// Return Result
		return result;
	}

	/// <summary>
	/// Resets an agent explicitly (for decorator/action nodes)
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Setup Local Vars
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			// LOOT/FLYING/StartAnimationAnimation
			case 23:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			// LOOT/Action/SeekTarget
			case 22:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			// FLYING/Action/StopFlying
			case 26:
				if (ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				break;
			// FLYING/Decorator/IfGrounded
			case 34:
				if (DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				break;
		}

		sender.ActiveAgent.Reset(sender);

		// Cleanup Local Vars
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Sets the init 'forward' for the given ID
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			// LOOT/FLYING/StartAnimationAnimation
			case 23:
				AIFStartAnimation = init;
				break;
			// LOOT/Action/SeekTarget
			case 22:
				AIFSeekTarget = init;
				break;
			// FLYING/Action/StopFlying
			case 26:
				AIFStopFlying = init;
				break;
			// FLYING/Decorator/IfGrounded
			case 34:
				DIFIfGrounded = init;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Sets the tick 'forward' for the given ID
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			// LOOT/FLYING/StartAnimationAnimation
			case 23:
				ATFStartAnimation = tick;
				break;
			// LOOT/Action/SeekTarget
			case 22:
				ATFSeekTarget = tick;
				break;
			// FLYING/Action/StopFlying
			case 26:
				ATFStopFlying = tick;
				break;
			// FLYING/Decorator/IfGrounded
			case 34:
				DTFIfGrounded = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Sets the reset 'forward' for the given ID
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			// LOOT/FLYING/StartAnimationAnimation
			case 23:
				ARFStartAnimation = reset;
				break;
			// LOOT/Action/SeekTarget
			case 22:
				ARFSeekTarget = reset;
				break;
			// FLYING/Action/StopFlying
			case 26:
				ARFStopFlying = reset;
				break;
			// FLYING/Decorator/IfGrounded
			case 34:
				DRFIfGrounded = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	///  Reflects out forward target's methods and event handlers
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// LOOT/FLYING/StartAnimationAnimation
			this.ReflectForwards(target, 23, "StartAnimationAction");
			// LOOT/Action/SeekTarget
			this.ReflectForwards(target, 22, "SeekTargetAction");
			// FLYING/Action/StopFlying
			this.ReflectForwards(target, 26, "StopFlyingAction");
			// FLYING/Decorator/IfGrounded
			this.ReflectForwards(target, 34, "IfGroundedDecorator");
		}
	}

	/// <summary>
	/// Reset forward delegates for target object
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
	}

	#endregion

	#region Tick Implementation

	/// <summary>
	/// ID: 21[FLYING/SequenceFly]
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
			// FLYING/Sequence/StartFly
			case 0:
				result = Tick1(sender);
				break;
			// DECORATOR/FLYING/InverseGrounded/2_Invert
			case 1:
				result = Tick4(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				++idx0;

				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}

				if (idx0 - 1 == 1)
				{
					return Tick0(sender);
				}

				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}

		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	/// <summary>
	/// ID: 28[FLYING/StartFly]
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1);
		BehaveResult result;
		switch(idx1)
		{
			// FLYING/Action/StartFlyAnimation
			case 0:
				result = Tick2(sender);
				break;
			// LOOT/Action/SeekTarget
			case 1:
				result = Tick3(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				++idx1;

				if (idx1 >= 2)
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

	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	/// <summary>
	/// ID: 23[FLYING/StartAnimationAnimation]
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(23, init2, sender, "Fly", 0.0f); sender.LastTickedAction = 23; init2 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		init2 = true;
		sender.ResetAgent(23, sender, "Fly", 0.0f);
		rst2 = false;
	}

	/// <summary>
	/// ID: 22[LOOT/Action/SeekTarget]
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		this.SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(22, init3, sender, string.Empty, 1.0f); sender.LastTickedAction = 22; init3 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		init3 = true;
		sender.ResetAgent(22, sender, string.Empty, 1.0f);
		rst3 = false;
	}

	/// <summary>
	/// ID: 34[FLYING/Decorator/IfGrounded]
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		this.SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(34, init4, sender, string.Empty, 0.0f); sender.LastTickedDecorator = 34;
		switch (result)
		{
			case BehaveResult.Success:
			
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
						Reset4(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
					default:
						init4 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
			
				Reset4(sender);
				return BehaveResult.Success;
			default:
			
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset5(sender);
						break;
				}

				init4 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		init4 = true;
		sender.ResetAgent(34, sender, string.Empty, 0.0f);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// ID: 26[FLYING/Action/StopFlying]
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		this.SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(26, init5, sender, string.Empty, 0.0f); sender.LastTickedAction = 26; init5 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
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
		sender.ResetAgent(26, sender, string.Empty, 0.0f);
		rst5 = false;
	}

	#endregion
}
