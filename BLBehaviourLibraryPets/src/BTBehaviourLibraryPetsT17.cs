using System;
using Behave.Runtime;

/// <summary>
/// Class for Behaviour Tree number 17. Node count: 5
/// Name: BASILISK/BasiliskSpecialAction
/// Sequence: -> [1][2][3]
///   Stop
///   StartAnimation(String parameter "Move")
///   Duration(Float parameter 0.2) -> [4]
///     EvadeTarget(Float parameter 1.0)
/// </summary>
public class BTBehaviourLibraryPetsT17 : Behave.Runtime.Tree
{
	/// <summary>
	/// Active float parameter reference.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Active agent reference.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	/// <summary>
	/// Active data reference.
	/// </summary>
	private object activeData;
	/// <summary>
	/// Active reference tree reference.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Last tick time.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Last ticked action or decorator identifier.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Locking switch.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Locking switch.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Locking switch.
	/// </summary>
	private bool init;
	/// <summary>
	/// Stop action callback.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	/// <summary>
	/// Stop action callback.
	/// </summary>
	private Behave.Runtime.TickForward ATFStop;
	/// <summary>
	/// Stop action callback.
	/// </summary>
	private Behave.Runtime.ResetForward ARFStop;
	/// <summary>
	/// StartAnimation action callback.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	/// <summary>
	/// StartAnimation action callback.
	/// </summary>
	private Behave.Runtime.TickForward ATFStartAnimation;
	/// <summary>
	/// StartAnimation action callback.
	/// </summary>
	private Behave.Runtime.ResetForward ARFStartAnimation;
	/// <summary>
	/// EvadeTarget action callback.
	/// </summary>
	private Behave.Runtime.TickForward AIFEvadeTarget;
	/// <summary>
	/// EvadeTarget action callback.
	/// </summary>
	private Behave.Runtime.TickForward ATFEvadeTarget;
	/// <summary>
	/// EvadeTarget action callback.
	/// </summary>
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	/// <summary>
	/// Duration decorator callback.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	/// <summary>
	/// Duration decorator callback.
	/// </summary>
	private Behave.Runtime.TickForward DTFDuration;
	/// <summary>
	/// Duration decorator callback.
	/// </summary>
	private Behave.Runtime.ResetForward DRFDuration;
	/// <summary>
	/// Node 0 active child index.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Node 0 reset trigger.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Node 1 reset trigger.
	/// </summary>
	private bool rst1;
	/// <summary>
	/// Node 2 reset trigger.
	/// </summary>
	private bool rst2;
	/// <summary>
	/// Node 3 reset trigger.
	/// </summary>
	private bool rst3;
	/// <summary>
	/// Node 4 reset trigger.
	/// </summary>
	private bool rst4;

	/// <summary>
	/// Internal constructor with enabled agent reflection.
	/// </summary>
	/// <param name="agent">An agent by IAgent interface.</param>
	/// <param name="reflectAgent">Agent forwards should be reflected.</param>
	internal BTBehaviourLibraryPetsT17(
	    Behave.Runtime.IAgent agent,
	    bool reflectAgent)
        :
		
		base()
	{
		// Core.Init runs before Init and ReflectForwards, which depend on the runtime being ready.
		Behave.Runtime.Core.Init();
		
		// Looks like a "Reset" was requested before the tree was initialized.
		if(this.resetRequest)
		{
			
		}
		
		// Initialization
		this.Init(agent);
		
		// Reflect agent where needed.
		if (reflectAgent)
		{
			// With reflectAgent false, handlers must be registered through the SetInitForward,
			// SetTickForward and SetResetForward methods before the first tick.
			this.ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Internal constructor uses reflection to automatically catch agent methods.
	/// </summary>
	/// <param name="agent">An agent by IAgent interface.</param>
	internal BTBehaviourLibraryPetsT17(
	    Behave.Runtime.IAgent agent)
        :
        this(agent, true)
    {
    }

	/// <summary>
	/// Active component info by Id in this tree.
	/// </summary>
	private int activeComponent = -1;

	///<summary>
	/// Active agent by Id in this tree.
	/// </summary> 
	private int activeID = -1;

	/// <summary>
	/// Active string parameter for the current tick forwards.
	/// </summary>
	private string activeStringParameter = string.Empty;

	/// <summary>
	/// Active tree context.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	/// <summary>
	/// Last ticked action during runtime.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

	/// <summary>
	/// Last ticked decorator during runtime.
	/// </summary>
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;


	#region Initial One-Shots

	#region INIT NODE 1
	/// <summary>
	/// One shot trigger.
	/// </summary>
	private bool init1 = true;
	#endregion
	#region INIT NODE 2
	/// <summary>
	/// One shot trigger.
	/// </summary>
	private bool init2 = true;
	#endregion
	#region INIT NODE 3
	/// <summary>
	/// One shot trigger.
	/// </summary>
	private bool init3 = true;
	#endregion
	#region INIT NODE 4
	/// <summary>
	/// One shot trigger.
	/// </summary>
	private bool init4 = true;
	#endregion

	#endregion

	#region Tree Execution


	/// <summary>
	/// Internal constructor.
	/// </summary>
	internal BTBehaviourLibraryPetsT17()
		: base ()
	{
		// Init...
		Core.Init();
	}

	/// <summary>
	/// Library actions type reference.
	/// </summary>
	/// <value>The type of the actions.</value>
    public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}


	/// <summary>
	/// Gets a value indicating whether this <see cref="Behave.Runtime.Tree"/> tree is active.
	/// </summary>
	/// <value><c>true</c> if tree is active; otherwise, <c>false</c>.</value>
	public override bool TickActive
	{
		get
		{
			return this.tickActive;
		}
	}

	/// <summary>
	/// Currently active context for this tree. 
	/// </summary>
	/// <value>The active context for this tree.</value>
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

	/// <summary>
	/// Frequency, interval, of this tree.
	/// </summary>
	/// <value>The frequency.</value>
	public override float Frequency
	{
		get
		{
			// The tree is ticked at an interval of 3 units, so Duration's 0.2 parameter is judged
			// against calls that arrive no more often than that.
			return 3.000000f;
		}
	}

	/// <summary>
	/// Gets the active identifier.
	/// </summary>
	/// <value>The active identifier.</value>
	public override int ActiveID
	{
		get
		{
			return this.activeID;
		}
	}

	/// <summary>
	/// Gets the active string parameter.
	/// </summary>
	/// <value>The active string parameter.</value>
	public override string ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}

	/// <summary>
	/// Gets the active float parameter.
	/// </summary>
	/// <value>The active float parameter.</value>
	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}

	/// <summary>
	/// Gets the active agent as IAgent.
	/// </summary>
	/// <value>The active agent.</value>
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}

	/// <summary>
	/// Gets the active data.
	/// </summary>
	/// <value>The active data.</value>
	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	/// <summary>
	/// Gets the last ticked action or decorator ID.
	/// </summary>
	/// <value>The last ticked.</value>
	public override int LastTicked
	{
		get
		{
			return this.lastTicked;
		}
	}

	/// <summary>
	/// Gets or sets the last tick action identifier, in this tree.
	/// </summary>
	/// <value>The last tick action identifier.</value>
	public override int LastTickedAction
	{
		get
		{
			return (int)this.lastTickedAction;
		}
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			// lastTicked tracks whichever of action or decorator was set most recently, so the two
			// setters overwrite each other's value.
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	/// <summary>
	/// Gets or sets the last ticked decorator identifier, in this tree.
	/// </summary>
	/// <value>The last ticked decorator identifier.</value>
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

	/// <summary>
	/// Last tick cycle interval to this frame.
	/// </summary>
	/// <value>The last tick interval.</value>
	public override float LastTickTime
	{
		get
		{
			return this.lastTickTime;
		}
	}

	/// <summary>
	/// Allows this tree node to check a name target.
	/// </summary>
	/// <value>Name of this instance.</value>
	public override string Name
	{
		get
		{
			return "BASILISK/BasiliskSpecialAction";
		}
	}

	/// <summary>
	/// A <see cref="System.String"/> that represents the current <see cref="Behave.Runtime.Tree"/>.
	/// </summary>
	/// <returns>A <see cref="System.String"/> that represents the current tree.</returns>
	public override string ToString()
	{
		return this.Name;
	}

	/// <summary>
	/// Index of the latest executed node in the active tree.
	/// </summary>
	/// <value>The index of the component.</value>
	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}

	/// <summary>
	/// Indicates whether this tree allows initializations.
	/// </summary>
	/// <value><c>true</c> if initialize; otherwise, <c>false</c>.</value>
	public override bool TickInit
	{
		get
		{
			return this.init;
		}
	}

	/// <summary>
	/// Reference to a sub tree, later used to communicate with the reference tree.
	/// </summary>
	/// <value>Active reference sub tree.</value>
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}

	/// <summary>
	/// The registry slot count for this tree.
	/// </summary>
	/// <value>The registry size.</value>
	public override int DataSize
	{
		get
		{
			return 56;
		}
	}

	/// <summary>
	/// Gets a value indicating whether this <see cref="Behave.Runtime.Tree"/> debug is available.
	/// </summary>
	/// <value><c>true</c> if debug is available; otherwise, <c>false</c>.</value>
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Allows access to the binary data size if this tree can be exported.
	/// </summary>
	/// <value>The asset data binary.</value>
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Indicates whether this <see cref="Behave.Runtime.Tree"/> has been plugged.
	/// </summary>
	/// <value><c>true</c> if plugged; otherwise, <c>false</c>.</value>
	public override bool Plugged {
		get
		{
		    // Reports as always plugged; the setter ignores the value it is given.
		    return true;
		}
		set
		{
			
		}
	}

	/// <summary>
	/// Sets the active component.
	/// </summary>
	/// <param name="id">Identifier.</param>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		// Changing the active node also drops any reference subtree, since this tree has no
		// reference nodes.
		this.activeReferenceTree = null;
	}


	#region Primary Tick && Reset

	/// <summary>
	/// Perform a tick on this tree using the specified Agent and Data.
	/// </summary>
	/// <param name="agent">A supported agent.</param>
	/// <param name="sender">Tree sender, usually (this) itself</param>
	/// <param name="data">Custom data object.</param>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// tickActive must be set before Tick0 so that a Reset issued from a handler during this
		// tick is deferred.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;


		Behave.Runtime.BehaveResult result = this.Tick0(sender);

		// The agent and data are held only for the length of the tick and then cleared.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;

		// A Reset that arrives during a tick is deferred through resetRequest and carried out
		// here, after the tick state is cleared, so the tree is never reset halfway through a
		// tick.
		if(this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// Resets this tree with the specified Agent and custom Data.
	/// </summary>
	/// <param name="agent">Agent.</param>
	/// <param name="sender">Tree sender, usually (this) itself</param>
	/// <param name="data">Data.</param>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// While a tick is in progress the reset is only recorded, and Tick performs it once Tick0
		// returns.
		if (this.tickActive)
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

		// These identifiers return to Unknown only after a full reset, not after each tick.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	#endregion

	#region Agent Tick && Reset

	/// <summary>
	/// Internal structure
	/// </summary>
	/// <returns></returns>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
	    Behave.Runtime.BehaveResult evaluation = Behave.Runtime.BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		// The ids 10, 23, 25 and 32 stand for EvadeTarget, StartAnimation, Stop and Duration as
		// bound in ReflectForwards. Any other id logs an error and fails.
		switch((uint)id)
		{
		case (uint)23U:
		// If an init forward is bound, it runs only on the node's first tick and a Failure skips
		// the tick forward. Without a tick forward the call falls back to the agent's generic
		// Tick.
		if(init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			evaluation = Behave.Runtime.BehaveResult.Failure;
		}
		else if(this.ATFStartAnimation != null)
		{
			evaluation = this.ATFStartAnimation(sender);
		}
		else
		{
			evaluation = sender.ActiveAgent.Tick(sender);
		}
		break;
		case (uint)25U:
		if(init && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			evaluation = Behave.Runtime.BehaveResult.Failure;
		}
		else if(this.ATFStop != null)
		{
			evaluation = this.ATFStop(sender);
		}
		else
		{
			evaluation = sender.ActiveAgent.Tick(sender);
		}
		break;
		case (uint)10U:
		if(init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			evaluation = Behave.Runtime.BehaveResult.Failure;
		}
		else if(this.ATFEvadeTarget != null)
		{
			evaluation = this.ATFEvadeTarget(sender);
		}
		else
		{
			evaluation = sender.ActiveAgent.Tick(sender);
		}
		break;
		case (uint)32U:
		if(init && this.DIFDuration != null && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
		{
			evaluation = Behave.Runtime.BehaveResult.Failure;
		}
		else if(this.DTFDuration != null)
		{
			evaluation = this.DTFDuration(sender);
		}
		else
		{
			evaluation = sender.ActiveAgent.Tick(sender);
		}
		break;
		// An id that maps to no forward fails rather than falling back to the agent.
		default:
		Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		evaluation = Behave.Runtime.BehaveResult.Failure;
		break;
		}
		// The active id and parameters hold only for this call; handlers must read them through
		// ActiveID, ActiveStringParameter and ActiveFloatParameter before returning.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.000000f;
	    return evaluation;
    }

	/// <summary>
	/// Internal structure
	/// </summary>
	/// <returns></returns>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		// A bound reset forward replaces the agent's generic Reset. The early return skips
		// clearing the string and float parameters, which then keep this call's values until the
		// next call.
		switch((uint)id)
		{
		case (uint)23U:
		if(this.ARFStartAnimation != null)
		{
		    this.ARFStartAnimation(sender);
			this.activeID = -1;
			return;
		}
		break;
		case (uint)25U:
		if(this.ARFStop != null)
		{
		    this.ARFStop(sender);
			this.activeID = -1;
			return;
		}
		break;
		case (uint)10U:
		if(this.ARFEvadeTarget != null)
		{
		    this.ARFEvadeTarget(sender);
			this.activeID = -1;
			return;
		}
		break;
		case (uint)32U:
		if(this.DRFDuration != null)
		{
		    this.DRFDuration(sender);
			this.activeID = -1;
			return;
		}
		break;
		}
	    // The agent's generic Reset is the fallback when no reset forward is bound.
	    sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.000000f;
    }

	/// <summary>
	/// Returns all initialization forwards for tickable agents. These are called *before* the tick cycle callback.
	/// </summary>
	/// <returns><c>true</c>, if forward registered, <c>false</c> otherwise.</returns>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Each setter replaces the stored delegate, so registering again for the same id
		// overwrites the earlier handler. Unknown ids return false.
		switch((uint)id)
		{
		case (uint)23U:
		this.AIFStartAnimation = init;
		return true;
		case (uint)25U:
		this.AIFStop = init;
		return true;
		case (uint)10U:
		this.AIFEvadeTarget = init;
		return true;
		case (uint)32U:
		this.DIFDuration = init;
		return true;
		}
		return false;
	}

	/// <summary>
	/// Returns all tick forwards for tickable agents.
	/// </summary>
	/// <returns><c>true</c>, if forward registered, <c>false</c> otherwise.</returns>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch((uint)id)
		{
		case (uint)23U:
		this.ATFStartAnimation = tick;
		return true;
		case (uint)25U:
		this.ATFStop = tick;
		return true;
		case (uint)10U:
		this.ATFEvadeTarget = tick;
		return true;
		case (uint)32U:
		this.DTFDuration = tick;
		return true;
		}
		return false;
	}

	/// <summary>
	/// Returns all reset forwards for tickable agents.
	/// </summary>
	/// <returns><c>true</c>, if forward registered, <c>false</c> otherwise.</returns>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch((uint)id)
		{
		case (uint)23U:
		this.ARFStartAnimation = reset;
		return true;
		case (uint)25U:
		this.ARFStop = reset;
		return true;
		case (uint)10U:
		this.ARFEvadeTarget = reset;
		return true;
		case (uint)32U:
		this.DRFDuration = reset;
		return true;
		}
		return false;
	}

	/// <summary>
	/// Binds the target's forward methods by name.
	/// </summary>
	/// <param name="target">Target object holding the forward methods.</param>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves existing forwards as they are.
		if (target != null)
		{
			// The method name strings must match the agent's handler names for reflection to bind
			// them.
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 10, "EvadeTargetAction");
			base.ReflectForwards(target, 32, "DurationDecorator");
		}
	}

	/// <summary>
	/// Removes all forwards bound to the target.
	/// </summary>
	/// <param name="target">Target object holding the forward methods.</param>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
	}


	#endregion

	#region Branches Ticks

	/// <summary>
	/// Node: Sequence -> [1][2][3]
	/// Type = "Sequence"
	/// </summary>
	/// <param name="sender"></param>
	/// <returns></returns>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// rst flags mark a node as touched, so the Reset methods act only on nodes that have run
		// since their last reset and do not call reset forwards on idle nodes.
		this.rst0 = true;
		this.SetActiveComponent(0);

		Behave.Runtime.BehaveResult evaluation;

			switch(this.idx0)
		{
		case 0:
		evaluation = this.Tick1(sender);
		break;
		case 1:
		evaluation = this.Tick2(sender);
		break;
		case 2:
		evaluation = this.Tick3(sender);
		break;
		// An index outside 0..2 is treated as a finished sequence and reset rather than raised as
		// an error.
		default:
		this.Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
		}

			switch(evaluation)
			{
			case Behave.Runtime.BehaveResult.Success:
				this.idx0++;
				// With three children, idx0 reaching 3 means every step succeeded; the reset puts
				// the index back at 0 for the next tick.
				if (this.idx0 >= 3)
				{
					// Reset to first element in next AI Tick call.
					this.Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// After a child succeeds, the sequence calls itself again in the same frame so the
				// next child starts at once instead of waiting a tick. Stop and StartAnimation can
				// both finish in one frame, reaching the Duration branch without delay.
				switch(this.idx0 - 1)
				{
				case 0:
				return this.Tick0(sender);
				case 1:
				return this.Tick0(sender);
				case 2:
				return this.Tick0(sender);
				}
				// Reached only if idx0 - 1 falls outside 0..2, which the bound check above rules
				// out for the three children.
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Node: Sequence -> [1][2][3]
	/// Type = "Sequence"
	/// Resets this branch and all substructures.
	/// </summary>
	/// <param name="sender"></param>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Skipping an untouched node stops repeated resets from calling agent reset handlers more
		// than once.
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset2(sender);
		this.Reset3(sender);

		this.rst0 = false;
	}

	/// <summary>
	/// Node: Stop
	/// Type = "Action"
	/// </summary>
	/// <param name="sender"></param>
	/// <returns></returns>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);

		Behave.Runtime.BehaveResult evaluation = sender.TickAgent(25, this.init1, sender, /*SP*/ string.Empty, /*FP*/ 0.000000f);
		sender.LastTickedAction = 25;
		// init1 stays false only while the action reports Running, so the init forward runs again
		// on the first tick after any finish.
		this.init1 = evaluation == Behave.Runtime.BehaveResult.Running ? false : true;

			switch(evaluation)
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Node: Stop
	/// Type = "Action"
	/// Resets this branch and all substructures.
	/// </summary>
	/// <param name="sender"></param>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!this.rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(25, sender, /*SP*/ string.Empty, /*FP*/ 0.000000f);

		this.rst1 = false;
	}

	/// <summary>
	/// Node: StartAnimation("Move")
	/// Type = "Action"
	/// </summary>
	/// <param name="sender"></param>
	/// <returns></returns>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);

		Behave.Runtime.BehaveResult evaluation = sender.TickAgent(23, this.init2, sender, /*SP*/ "Move", /*FP*/ 0.000000f);
		sender.LastTickedAction = 23;
		this.init2 = evaluation == Behave.Runtime.BehaveResult.Running ? false : true;

			switch(evaluation)
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Node: StartAnimation("Move")
	/// Type = "Action"
	/// Resets this branch and all substructures.
	/// </summary>
	/// <param name="sender"></param>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(23, sender, /*SP*/ "Move", /*FP*/ 0.000000f);

		this.rst2 = false;
	}

	/// <summary>
	/// Node: Duration -> [4]
	/// Type = "Decorator"
	/// </summary>
	/// <param name="sender"></param>
	/// <returns></returns>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);

		// The decorator is ticked with its init flag every frame, but init3 is cleared only after
		// the child is ticked, so the first frame of each activation passes init as true and later
		// frames pass false until Reset3 sets it back.
		Behave.Runtime.BehaveResult evaluation = sender.TickAgent(32, this.init3, sender, /*SP*/ string.Empty, /*FP*/ 0.200000f);
		sender.LastTickedDecorator = 32;

			switch(evaluation)
			{
			case Behave.Runtime.BehaveResult.Success:
			Behave.Runtime.BehaveResult evaluation4_result = this.Tick4(sender);
			switch(evaluation4_result)
			{
				case Behave.Runtime.BehaveResult.Success:
				// Reset3 also resets the child through Reset4, so a finished branch leaves no
				// child state behind.
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure:
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// The child is still running, so the decorator stays active and later ticks pass init
			// as false.
			this.init3 = false;
			return Behave.Runtime.BehaveResult.Running;
			// A failing Duration ends the branch with Success, not Failure, so the sequence treats
			// an expired timer as normal completion and the evasion simply stops.
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// Any result other than Success or Failure from the decorator lands here: the child is
			// still ticked, and a finished child is reset so it starts over on the next frame
			// while the decorator keeps the branch running.
			switch(this.Tick4(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
					this.Reset4(sender);
			break;
			}
			this.init3 = false;
			return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Node: Duration -> [4]
	/// Type = "Decorator"
	/// Resets this branch and all substructures.
	/// </summary>
	/// <param name="sender"></param>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!this.rst3)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent(32, sender, /*SP*/ string.Empty, /*FP*/ 0.200000f);
		this.Reset4(sender);

		this.rst3 = false;
	}

	/// <summary>
	/// Node: EvadeTarget
	/// Type = "Action"
	/// </summary>
	/// <param name="sender"></param>
	/// <returns></returns>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);

		Behave.Runtime.BehaveResult evaluation = sender.TickAgent(10, this.init4, sender, /*SP*/ string.Empty, /*FP*/ 1.000000f);
		sender.LastTickedAction = 10;
		this.init4 = evaluation == Behave.Runtime.BehaveResult.Running ? false : true;

			switch(evaluation)
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Node: EvadeTarget
	/// Type = "Action"
	/// Resets this branch and all substructures.
	/// </summary>
	/// <param name="sender"></param>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!this.rst4)
		{
			return;
		}
		this.init4 = true;
		sender.ResetAgent(10, sender, /*SP*/ string.Empty, /*FP*/ 1.000000f);

		this.rst4 = false;
	}

	#endregion

	#endregion

};
