/*
 * Runs a fixed behaviour tree for one agent, with a reported tick frequency of 10. Tick enters
 * Tick0, which picks one of two three-step sequences by priority, and each leaf calls TickAgent
 * with an action or decorator id plus a string and float parameter. TickAgent and ResetAgent route
 * those ids to delegates stored by SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and fall back to the agent's own Tick and Reset when none is set. Per-node
 * state sits in numbered fields, so a node that returns Running resumes the same child on the next
 * Tick instead of choosing again.
 */
#pragma warning disable 108
public class BTBehaviourLibraryPetsT135 : Behave.Runtime.Tree {
	/// <summary>
	/// activeFloatParameter, activeStringParameter and activeID describe the leaf currently inside
	/// TickAgent or ResetAgent, which put back -1, empty and 0 before returning on their usual
	/// paths.
	/// </summary>
	float activeFloatParameter; 
	/// <summary>
	/// Set only for the span of Tick and Reset, which null activeAgent and activeData again before
	/// returning.
	/// </summary>
	Behave.Runtime.IAgent activeAgent; 
	object activeData; 
	Behave.Runtime.Tree activeReferenceTree; 
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	float lastTickTime; 
	int lastTicked; 
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it so a reset asked for mid-tick does not
	/// clear node state that Tick0 is still using.
	/// </summary>
	bool tickActive; 
	/// <summary>
	/// Raised by a Reset that arrives while tickActive is true; Tick runs the deferred reset once
	/// Tick0 has returned.
	/// </summary>
	bool resetRequest; 
	/// <summary>
	/// Holds the init flag of the latest TickAgent call and is exposed as TickInit; TickAgent does
	/// not clear it on return.
	/// </summary>
	bool init;
	int activeComponent = -1; 
	int activeID = -1; 
	string activeStringParameter = string.Empty; 
	/// <summary>
	/// Reset puts the context and both last-ticked fields back to Unknown.
	/// </summary>
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown; 
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown; 
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown; 
	/// <summary>
	/// Each group of three holds the init, tick and reset delegates for one id (25, 23, 29, 30 and
	/// 32, in order). A null entry makes TickAgent or ResetAgent fall back to sender.ActiveAgent.
	/// </summary>
	Behave.Runtime.TickForward AIFStop; 
	Behave.Runtime.TickForward ATFStop; 
	Behave.Runtime.ResetForward ARFStop; 
	Behave.Runtime.TickForward AIFStartAnimation; 
	Behave.Runtime.TickForward ATFStartAnimation; 
	Behave.Runtime.ResetForward ARFStartAnimation; 
	Behave.Runtime.TickForward AIFWait; 
	Behave.Runtime.TickForward ATFWait; 
	Behave.Runtime.ResetForward ARFWait; 
	Behave.Runtime.TickForward AIFWalkRandomDir; 
	Behave.Runtime.TickForward ATFWalkRandomDir; 
	Behave.Runtime.ResetForward ARFWalkRandomDir; 
	Behave.Runtime.TickForward DIFDuration; 
	Behave.Runtime.TickForward DTFDuration; 
	Behave.Runtime.ResetForward DRFDuration; 
	/// <summary>
	/// initN is true while node N has not yet reported Running in its current run, idxN stores the
	/// child a composite is on, and rstN lets ResetN run only after TickN has touched the node.
	/// </summary>
	bool init0 = true; 
	int idx0; 
	bool rst0; 
	bool init2 = true; 
	bool rst2; 
	bool init3 = true; 
	bool rst3; 
	bool init4 = true; 
	bool rst4; 
	bool init6 = true; 
	bool rst6; 
	bool init7 = true; 
	bool rst7; 
	bool init8 = true; 
	bool rst8; 
	bool init9 = true; 
	bool rst9; 
	bool init10 = true; 
	int idx10; 
	bool rst10; 
	bool init11 = true; 
	bool rst11; 
	int idx1; 
	bool rst1; 
	int idx5; 
	bool rst5; 

	/// <summary>
	/// Core.Init runs before the base Init(agent). When reflectAgent is true, ReflectForwards then
	/// binds handlers by name from the agent itself, so the tree can tick without explicit
	/// Set*Forward calls.
	/// </summary>
	internal BTBehaviourLibraryPetsT135 (Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		if (resetRequest) {}
		this.Init(agent);
		if (reflectAgent == true) this.ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument form with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryPetsT135 (Behave.Runtime.IAgent agent)
		: this(agent, true) {}
	/// <summary>
	/// Calls neither Init nor ReflectForwards, so any handlers must be supplied later through the
	/// Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT135 () : base()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); }}
	public override bool TickActive { get { return this.tickActive; }}
	public override int ActiveContext { get { return (int) this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPets.ContextType) value; }}
	public override float Frequency { get { return 10.0f; } }
	public override int ActiveID { get { return this.activeID; } }
	public override string ActiveStringParameter { get { return this.activeStringParameter; } }
	public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return this.activeAgent; } }
	public override object ActiveData { get { return this.activeData; } }
	public override int LastTicked { get { return this.lastTicked; } }
	/// <summary>
	/// Both setters also write lastTicked, so LastTicked reports whichever of action or decorator
	/// was assigned most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int) this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; this.lastTicked = (int) this.lastTickedAction; }}
	public override int LastTickedDecorator { get { return (int) this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; this.lastTicked = (int) this.lastTickedDecorator;  }}
	public override float LastTickTime { get { return this.lastTickTime; }}
	public override string Name { get { return "SNOWMAN/Wander"; } }
	public override string ToString () { return this.Name; }
	public override int ActiveComponent { get { return this.activeComponent; } }
	public override bool TickInit { get { return this.init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
	public override int DataSize { get { return 84; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// The switch has only a default branch, so every id clears activeReferenceTree;
	/// activeComponent ends up naming the deepest node entered during the tick.
	/// </summary>
	void SetActiveComponent (int id)
	{
		this.activeComponent = id;
		switch (id)
		{
		default:
		this.activeReferenceTree = null;
		break;
		}
	}

	/// <summary>
	/// Sets the call-scoped fields, runs the whole tree through Tick0 and clears them again. A
	/// Reset requested during Tick0 is applied only after tickActive drops, so Tick0 never sees its
	/// own state wiped mid-run.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// The deferred reset gets the same agent, sender and data as this tick.
		if (this.resetRequest == true) this.Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// Called during a tick, this only records the request. Otherwise Reset0 clears node state down
	/// the tree, but only in branches whose rst flags are set. For example, if the idle sequence
	/// was Running, Reset0 reaches Reset1, which resets ids 25, 23 and 29 through ResetAgent.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (this.tickActive == true)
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
	/// Dispatches one leaf by id. With init true and an init delegate present, a Failure from that
	/// delegate ends the call. Any other result from it is discarded, and the tick delegate or
	/// agent Tick then runs in the same call. Unknown ids log an error and fail.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;switch (id)
		{
		case 25:
		{
			// The init delegate is consulted only on a leaf's first tick of a run, because leaves
			// pass initN, which stays false only while they keep returning Running.
			if (init == true && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFStop != null)
			{
				result = this.ATFStop(sender);
			}
			else
			{
				// With no tick delegate for this id, the agent's own Tick decides the result.
				result = sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case 23:
		{
			if (init == true && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFStartAnimation != null)
			{
				result = this.ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case 29:
		{
			if (init == true && this.AIFWait != null && this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFWait != null)
			{
				result = this.ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case 30:
		{
			if (init == true && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFWalkRandomDir != null)
			{
				result = this.ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case 32:
		{
			if (init == true && this.DIFDuration != null && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFDuration != null)
			{
				result = this.DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		// An id outside 23, 25, 29, 30 and 32 has no handler in this tree, so it is reported and
		// treated as Failure.
		default:
		Behave.Runtime.Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
		result = Behave.Runtime.BehaveResult.Failure;
		break;
		}
		// Clearing these keeps ActiveID at -1 and the parameters empty between leaf calls.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Looks up the reset delegate for the id; when one exists it is called alone and the agent's
	/// Reset is skipped. That early return clears only activeID, so ActiveStringParameter and
	/// ActiveFloatParameter keep this call's values.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;		switch (id)
		{
		case 25:
		if (this.ARFStop != null)
		{
			this.ARFStop (sender);
			this.activeID = -1;
			return;
		}
		break;
		case 23:
		if (this.ARFStartAnimation != null)
		{
			this.ARFStartAnimation (sender);
			this.activeID = -1;
			return;
		}
		break;
		case 29:
		if (this.ARFWait != null)
		{
			this.ARFWait (sender);
			this.activeID = -1;
			return;
		}
		break;
		case 30:
		if (this.ARFWalkRandomDir != null)
		{
			this.ARFWalkRandomDir (sender);
			this.activeID = -1;
			return;
		}
		break;
		case 32:
		if (this.DRFDuration != null)
		{
			this.DRFDuration (sender);
			this.activeID = -1;
			return;
		}
		break;
		}
		// Reached when no reset delegate is set or the id is unknown; either way the agent's own
		// Reset handles it.
		sender.ActiveAgent.Reset (sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Returns false for an id this tree does not use, so the caller can tell the delegate was not
	/// stored.
	/// </summary>
	public override bool SetInitForward (int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 25:
		this.AIFStop = init;
		break;
		case 23:
		this.AIFStartAnimation = init;
		break;
		case 29:
		this.AIFWait = init;
		break;
		case 30:
		this.AIFWalkRandomDir = init;
		break;
		case 32:
		this.DIFDuration = init;
		break;
		default:
		return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping and false result as SetInitForward, for the per-tick delegates.
	/// </summary>
	public override bool SetTickForward (int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 25:
		this.ATFStop = tick;
		break;
		case 23:
		this.ATFStartAnimation = tick;
		break;
		case 29:
		this.ATFWait = tick;
		break;
		case 30:
		this.ATFWalkRandomDir = tick;
		break;
		case 32:
		this.DTFDuration = tick;
		break;
		default:
		return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping and false result as SetInitForward, for the reset delegates.
	/// </summary>
	public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 25:
		this.ARFStop = reset;
		break;
		case 23:
		this.ARFStartAnimation = reset;
		break;
		case 29:
		this.ARFWait = reset;
		break;
		case 30:
		this.ARFWalkRandomDir = reset;
		break;
		case 32:
		this.DRFDuration = reset;
		break;
		default:
		return false;
		}
		return true;
	}

	/// <summary>
	/// A null target is ignored. Otherwise each id is paired with the name the base overload uses
	/// to find handlers on the target.
	/// </summary>
	public override void ReflectForwards (object target)
	{
		if (target == null) return;
		this.ReflectForwards (target, 25, "StopAction");
		this.ReflectForwards (target, 23, "StartAnimationAction");
		this.ReflectForwards (target, 29, "WaitAction");
		this.ReflectForwards (target, 30, "WalkRandomDirAction");
		this.ReflectForwards (target, 32, "DurationDecorator");
	}

	/// <summary>
	/// Each field is passed by ref, so ClearDelegate can reassign the stored delegate in place for
	/// the given target.
	/// </summary>
	public override void ResetForwards (object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
	}

	/// <summary>
	/// Root priority selector. A fresh run asks the agent to pick an output: output 1 runs the
	/// sequence at node 1, output 2 the sequence at node 5, and anything else fails without ticking
	/// a child.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0 (Behave.Runtime.Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent (0);
		// Selection happens only while init0 is true. After a Running result, init0 is false and
		// idx0 keeps the chosen branch, so a running sequence is not interrupted by a new choice.
		if (init0 == true)
		{
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority (sender, 0, 1, 0, 1, 2, 3, 0, 1, 2, 3, 4, 5))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
			idx0 = 1;
			break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
			idx0 = 5;
			break;
			case BLBehaviourLibraryPets.PriorityType.Unknown:
			return Behave.Runtime.BehaveResult.Failure;
			default:
			return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult synthResult = Behave.Runtime.BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
		synthResult = Tick1 (sender);
		break;
		case 5:
		synthResult = Tick5 (sender);
		break;
		}
		// Success or Failure ends the run and Reset0 rearms the choice for the next tick; Running
		// leaves idx0 set for resumption.
		switch (synthResult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.Reset0 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset0 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		case Behave.Runtime.BehaveResult.Running:
		{
			init0 = false;
			return Behave.Runtime.BehaveResult.Running;
		}}
		return Behave.Runtime.BehaveResult.Failure;
	}

	/// <summary>
	/// Sets idx0 back to 0 and resets both sequences, even the one not chosen, since each ResetN
	/// returns at once unless its rstN is set.
	/// </summary>
	void Reset0 (Behave.Runtime.Tree sender)
	{
		if (rst0 == false) return;
		init0 = true;
		idx0 = 0;
		this.Reset1 (sender);
		this.Reset5 (sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of three children: Stop (node 2), an idle-animation choice (node 10) and Wait (node
	/// 4). idx1 stores the child reached, so each call resumes there. Any Failure resets the
	/// sequence and fails it.
	/// </summary>
	Behave.Runtime.BehaveResult Tick1 (Behave.Runtime.Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent (1);
		switch (idx1)
		{
		case 0:
		Behave.Runtime.BehaveResult synthResult2 = Tick2 (sender);
		switch (synthResult2)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx1++;
			if (idx1 >= 3)
			{
				this.Reset1 (sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// Only after the first child succeeds does the sequence move on to the next child in
			// the same call. For example, Stop succeeds, idx1 becomes 1, and Tick1 recurses into
			// node 10. When node 10 succeeds, idx1 becomes 2 and the call returns Running, so Wait
			// starts on the next tick.
			switch (idx1 - 1)
			{
			case 0:
			return Tick1 (sender);
			case 2:
			return Tick1 (sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset1 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}}
		// A Running child leaves idx1 where it is, so the next tick resumes that child.
		return Behave.Runtime.BehaveResult.Running;
		case 1:
		Behave.Runtime.BehaveResult synthResult10 = Tick10 (sender);
		switch (synthResult10)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx1++;
			if (idx1 >= 3)
			{
				this.Reset1 (sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			switch (idx1 - 1)
			{
			case 0:
			return Tick1 (sender);
			case 2:
			return Tick1 (sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset1 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}}
		return Behave.Runtime.BehaveResult.Running;
		case 2:
		Behave.Runtime.BehaveResult synthResult4 = Tick4 (sender);
		switch (synthResult4)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx1++;
			if (idx1 >= 3)
			{
				this.Reset1 (sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			switch (idx1 - 1)
			{
			case 0:
			return Tick1 (sender);
			case 2:
			return Tick1 (sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset1 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}}
		return Behave.Runtime.BehaveResult.Running;
		}
		// Reached only if idx1 holds a value outside 0 to 2; the sequence then counts as finished.
		this.Reset1 (sender);
		return Behave.Runtime.BehaveResult.Success;
	}

	/// <summary>
	/// Sets idx1 back to 0 and resets all three children, so a sequence that failed midway starts
	/// again at Stop.
	/// </summary>
	void Reset1 (Behave.Runtime.Tree sender)
	{
		if (rst1 == false) return;
		idx1 = 0;
		this.Reset2 (sender);
		this.Reset10 (sender);
		this.Reset4 (sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for id 25 with no parameters. The leaf nodes below share its shape: an id, initN, fixed
	/// parameters, a Success or Failure that resets the node, and a Running result that passes
	/// through.
	/// </summary>
	Behave.Runtime.BehaveResult Tick2 (Behave.Runtime.Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent (2);
		Behave.Runtime.BehaveResult result = sender.TickAgent (25, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 25;
		// initN tracks whether the action is mid-run. For example, results Running, Running,
		// Success pass init true, false, false, and then true again for the next run.
		init2 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset2 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset2 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset2 (Behave.Runtime.Tree sender)
	{
		if (rst2 == false) return;
		init2 = true;
		// Sends the reset to the agent side for id 25 with the same parameters as the tick, so
		// handlers can recognise the leaf.
		sender.ResetAgent (25, sender, string.Empty, 0.0f);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for id 23 with parameter "Idle"; the selector at node 10 chooses between this leaf and
	/// node 11.
	/// </summary>
	Behave.Runtime.BehaveResult Tick3 (Behave.Runtime.Tree sender)
	{
		rst3 = true;
		this.SetActiveComponent (3);
		Behave.Runtime.BehaveResult result = sender.TickAgent (23, init3, sender, "Idle", 0.0f);
		sender.LastTickedAction = 23;
		init3 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset3 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset3 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset3 (Behave.Runtime.Tree sender)
	{
		if (rst3 == false) return;
		init3 = true;
		sender.ResetAgent (23, sender, "Idle", 0.0f);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for id 29 with float parameter 2.0, the last step of the idle sequence.
	/// </summary>
	Behave.Runtime.BehaveResult Tick4 (Behave.Runtime.Tree sender)
	{
		rst4 = true;
		this.SetActiveComponent (4);
		Behave.Runtime.BehaveResult result = sender.TickAgent (29, init4, sender, string.Empty, 2.0f);
		sender.LastTickedAction = 29;
		init4 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset4 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset4 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset4 (Behave.Runtime.Tree sender)
	{
		if (rst4 == false) return;
		init4 = true;
		sender.ResetAgent (29, sender, string.Empty, 2.0f);
		rst4 = false;
	}

	/// <summary>
	/// Sequence of Stop (node 6), the "Walk" animation (node 7) and the Duration decorator (node
	/// 8).
	/// </summary>
	Behave.Runtime.BehaveResult Tick5 (Behave.Runtime.Tree sender)
	{
		rst5 = true;
		this.SetActiveComponent (5);
		switch (idx5)
		{
		case 0:
		Behave.Runtime.BehaveResult synthResult5 = Tick6 (sender);
		switch (synthResult5)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx5++;
			if (idx5 >= 3)
			{
				this.Reset5 (sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// Unlike Tick1, both the first and the second child's success move straight on to the
			// next child in the same call. So if Stop and Walk both succeed at once, node 8 is
			// ticked in the same Tick.
			switch (idx5 - 1)
			{
			case 0:
			return Tick5 (sender);
			case 1:
			return Tick5 (sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset5 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}}
		return Behave.Runtime.BehaveResult.Running;
		case 1:
		Behave.Runtime.BehaveResult synthResult7 = Tick7 (sender);
		switch (synthResult7)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx5++;
			if (idx5 >= 3)
			{
				this.Reset5 (sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			switch (idx5 - 1)
			{
			case 0:
			return Tick5 (sender);
			case 1:
			return Tick5 (sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset5 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}}
		return Behave.Runtime.BehaveResult.Running;
		case 2:
		Behave.Runtime.BehaveResult synthResult8 = Tick8 (sender);
		switch (synthResult8)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx5++;
			if (idx5 >= 3)
			{
				this.Reset5 (sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			switch (idx5 - 1)
			{
			case 0:
			return Tick5 (sender);
			case 1:
			return Tick5 (sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset5 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}}
		return Behave.Runtime.BehaveResult.Running;
		}
		// Reached only if idx5 holds a value outside 0 to 2; the sequence then counts as finished.
		this.Reset5 (sender);
		return Behave.Runtime.BehaveResult.Success;
	}

	/// <summary>
	/// Sets idx5 back to 0 and resets all three children.
	/// </summary>
	void Reset5 (Behave.Runtime.Tree sender)
	{
		if (rst5 == false) return;
		idx5 = 0;
		this.Reset6 (sender);
		this.Reset7 (sender);
		this.Reset8 (sender);
		rst5 = false;
	}

	/// <summary>
	/// Leaf for id 25, the same Stop action as node 2 but with its own init and reset flags.
	/// </summary>
	Behave.Runtime.BehaveResult Tick6 (Behave.Runtime.Tree sender)
	{
		rst6 = true;
		this.SetActiveComponent (6);
		Behave.Runtime.BehaveResult result = sender.TickAgent (25, init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 25;
		init6 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset6 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset6 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset6 (Behave.Runtime.Tree sender)
	{
		if (rst6 == false) return;
		init6 = true;
		sender.ResetAgent (25, sender, string.Empty, 0.0f);
		rst6 = false;
	}

	/// <summary>
	/// Leaf for id 23 with parameter "Walk".
	/// </summary>
	Behave.Runtime.BehaveResult Tick7 (Behave.Runtime.Tree sender)
	{
		rst7 = true;
		this.SetActiveComponent (7);
		Behave.Runtime.BehaveResult result = sender.TickAgent (23, init7, sender, "Walk", 0.0f);
		sender.LastTickedAction = 23;
		init7 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset7 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset7 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset7 (Behave.Runtime.Tree sender)
	{
		if (rst7 == false) return;
		init7 = true;
		sender.ResetAgent (23, sender, "Walk", 0.0f);
		rst7 = false;
	}

	/// <summary>
	/// Duration decorator with id 32 and float 1.5, wrapping the WalkRandomDir leaf at node 9. The
	/// decorator's own result decides how the child's result is used.
	/// </summary>
	Behave.Runtime.BehaveResult Tick8 (Behave.Runtime.Tree sender)
	{
		rst8 = true;
		this.SetActiveComponent (8);
		Behave.Runtime.BehaveResult result = sender.TickAgent (32, init8, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 32;
		switch (result)
		{
		// Decorator Success: the child's result on this same tick is returned, and a Running child
		// keeps the node Running.
		case Behave.Runtime.BehaveResult.Success:
		switch (this.Tick9 (sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		this.Reset8 (sender);
		return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
		this.Reset8 (sender);
		return Behave.Runtime.BehaveResult.Failure;
		default:
		init8 = false;
		return Behave.Runtime.BehaveResult.Running;
		}
		// Decorator Failure ends this node as Success without ticking the child.
		case Behave.Runtime.BehaveResult.Failure:
		this.Reset8 (sender);
		return Behave.Runtime.BehaveResult.Success;
		// Decorator Running: the child is ticked anyway. A child that finishes is reset so it
		// starts a fresh run next tick, and the node stays Running regardless of the child's
		// result.
		default:
		switch (this.Tick9 (sender))
		{
		case Behave.Runtime.BehaveResult.Success:
		case Behave.Runtime.BehaveResult.Failure:
		this.Reset9 (sender);
		break;
		}
		init8 = false;
		return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Runs only when rst8 is set. It then sets init8 back to true, resets id 32 with the same
	/// parameters and resets the child.
	/// </summary>
	void Reset8 (Behave.Runtime.Tree sender)
	{
		if (rst8 == false) return;
		init8 = true;
		sender.ResetAgent (32, sender, string.Empty, 1.5f);
		this.Reset9 (sender);
		rst8 = false;
	}

	/// <summary>
	/// Leaf for id 30 with float parameter 0.6, ticked only through the decorator at node 8.
	/// </summary>
	Behave.Runtime.BehaveResult Tick9 (Behave.Runtime.Tree sender)
	{
		rst9 = true;
		this.SetActiveComponent (9);
		Behave.Runtime.BehaveResult result = sender.TickAgent (30, init9, sender, string.Empty, 0.6f);
		sender.LastTickedAction = 30;
		init9 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset9 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset9 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset9 (Behave.Runtime.Tree sender)
	{
		if (rst9 == false) return;
		init9 = true;
		sender.ResetAgent (30, sender, string.Empty, 0.6f);
		rst9 = false;
	}

	/// <summary>
	/// Priority selector between the "Idle" animation (node 3) and the "Idle2" animation (node 11).
	/// It chooses only while init10 is true and keeps that choice while the chosen leaf returns
	/// Running.
	/// </summary>
	Behave.Runtime.BehaveResult Tick10 (Behave.Runtime.Tree sender)
	{
		rst10 = true;
		this.SetActiveComponent (10);
		if (init10 == true)
		{
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority (sender, 0, 1))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
			idx10 = 3;
			break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
			idx10 = 11;
			break;
			case BLBehaviourLibraryPets.PriorityType.Unknown:
			return Behave.Runtime.BehaveResult.Failure;
			default:
			return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// This stays Failure if idx10 matches neither branch, which ends the selector as Failure.
		Behave.Runtime.BehaveResult synthResult = Behave.Runtime.BehaveResult.Failure;
		switch (idx10)
		{
		case 3:
		synthResult = Tick3 (sender);
		break;
		case 11:
		synthResult = Tick11 (sender);
		break;
		}
		switch (synthResult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.Reset10 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset10 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		case Behave.Runtime.BehaveResult.Running:
		{
			init10 = false;
			return Behave.Runtime.BehaveResult.Running;
		}}
		return Behave.Runtime.BehaveResult.Failure;
	}

	/// <summary>
	/// Sets init10 back to true and idx10 back to 0, then resets both animation leaves, so the next
	/// run of the sequence chooses afresh.
	/// </summary>
	void Reset10 (Behave.Runtime.Tree sender)
	{
		if (rst10 == false) return;
		init10 = true;
		idx10 = 0;
		this.Reset3 (sender);
		this.Reset11 (sender);
		rst10 = false;
	}

	/// <summary>
	/// Leaf for id 23 with parameter "Idle2", the other branch of node 10.
	/// </summary>
	Behave.Runtime.BehaveResult Tick11 (Behave.Runtime.Tree sender)
	{
		rst11 = true;
		this.SetActiveComponent (11);
		Behave.Runtime.BehaveResult result = sender.TickAgent (23, init11, sender, "Idle2", 0.0f);
		sender.LastTickedAction = 23;
		init11 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset11 (sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset11 (sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset11 (Behave.Runtime.Tree sender)
	{
		if (rst11 == false) return;
		init11 = true;
		sender.ResetAgent (23, sender, "Idle2", 0.0f);
		rst11 = false;
	}
}
#pragma warning restore 108
