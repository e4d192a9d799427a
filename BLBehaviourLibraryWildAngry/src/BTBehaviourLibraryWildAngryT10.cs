// System
using System;
// Chains
using Behave.Runtime;

/// <summary>
/// Runs a fixed behaviour tree named "WILD/FeralPigWander". Its root asks the agent to pick one of
/// two branches. One branch plays "idle" and then waits with 1. The other plays "walk", repeats a
/// random-direction walk under a Duration decorator given 1.5, and then stops. Tick stores the
/// agent and data and descends from Tick0, and each leaf or decorator calls the sender tree's
/// TickAgent, which runs the matching forward delegates or the agent's own Tick. Node progress
/// lives in idx, init and rst fields, so a branch that returned Running continues on the next Tick.
/// Reset rewinds the nodes, but is deferred to the end of Tick if it arrives during one.
/// </summary>
public class BTBehaviourLibraryWildAngryT10 : global::Behave.Runtime.Tree
{
	/// <summary>
	/// IDs this tree uses: four actions and the Duration decorator. Any other ID logs an error in
	/// TickAgent, falls to the agent's Reset in ResetAgent, or makes a setter return false.
	/// </summary>
	const int ActionStartAnimation = 10;
	const int ActionStop = 11;
	const int ActionWait = 13;
	const int ActionWalkRandomDir = 14;
	const int DecoratorDuration = 16;

	/// <summary>
	/// State of the step now in progress. TickAgent restores activeID, the string and the float to
	/// -1, empty and 0 when it returns.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	float activeFloatParameter;
	string activeStringParameter = string.Empty;
	global::Behave.Runtime.IAgent activeAgent;
	object activeData;
	BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	global::Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only inside Tick; a Reset arriving then is turned into resetRequest and replayed when
	/// Tick finishes.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Forward delegates: AIF or DIF runs when a step starts with init true, ATF or DTF replaces
	/// the agent's Tick, and ARF or DRF replaces the agent's Reset. A null field hands that step to
	/// the agent.
	/// </summary>
	global::Behave.Runtime.TickForward AIFStartAnimation;
	global::Behave.Runtime.TickForward ATFStartAnimation;
	global::Behave.Runtime.ResetForward ARFStartAnimation;
	global::Behave.Runtime.TickForward AIFWait;
	global::Behave.Runtime.TickForward ATFWait;
	global::Behave.Runtime.ResetForward ARFWait;
	global::Behave.Runtime.TickForward DIFDuration;
	global::Behave.Runtime.TickForward DTFDuration;
	global::Behave.Runtime.ResetForward DRFDuration;
	global::Behave.Runtime.TickForward AIFWalkRandomDir;
	global::Behave.Runtime.TickForward ATFWalkRandomDir;
	global::Behave.Runtime.ResetForward ARFWalkRandomDir;
	global::Behave.Runtime.TickForward AIFStop;
	global::Behave.Runtime.TickForward ATFStop;
	global::Behave.Runtime.ResetForward ARFStop;
	/// <summary>
	/// Core.Init runs before base.Init(agent). With reflectAgent true, the agent is also passed to
	/// ReflectForwards to bind the forward fields.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT10(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		global::Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryWildAngryT10(global::Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// This form only runs Core.Init; it neither initialises an agent nor binds forwards.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT10()
	{
		global::Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
	/// <summary>
	/// Fixed at 3.0 for this tree.
	/// </summary>
	public override float Frequency { get { return 3.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Each setter also writes lastTicked, so LastTicked follows whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "WILD/FeralPigWander"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 74; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always true; assignments are dropped.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Records the executing node and clears the reference tree, which nothing in this tree ever
	/// sets.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// ActiveAgent and ActiveData are filled only while Tick0 runs. A Reset requested in that
	/// window runs after tickActive goes false, with the same arguments, before the result is
	/// returned.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		lastTickTime = Resources.Time;
		var result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		tickActive = false;
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// During a tick it only records the request. Otherwise Reset0 rewinds the nodes that ran, and
	/// the last-ticked action, decorator and context return to Unknown.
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
		this.activeData = null;
		this.activeAgent = null;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}

	/// <summary>
	/// One step for id. With init true, an init forward returning Failure ends the step with
	/// Failure and no tick. Otherwise the tick forward, or with none the sender's ActiveAgent.Tick,
	/// supplies the result. Example: DecoratorDuration with no DIF and a DTF returns whatever DTF
	/// returns.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case ActionStartAnimation:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionWait:
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// The decorator takes the same init and tick path as the actions; Tick6 decides what its
		// result means for the child.
		case DecoratorDuration:
			if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionWalkRandomDir:
			if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case ActionStop:
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
				break;
			}
			if(ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An unlisted ID logs an error and fails the step.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Rewinds one step. A reset forward for id replaces the agent's Reset and returns after
	/// clearing activeID. Without one, including for unlisted IDs, sender.ActiveAgent.Reset runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case ActionStartAnimation:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionWait:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case DecoratorDuration:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionWalkRandomDir:
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case ActionStop:
			if(ARFStop != null)
			{
				ARFStop(sender);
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

	/// <summary>
	/// Stores or replaces the init forward for id and returns true. For IDs not in this tree it
	/// stores nothing and returns false. A null value turns the init check off.
	/// </summary>
	public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case ActionStartAnimation: AIFStartAnimation = init; break;
		case ActionWait: AIFWait = init; break;
		case DecoratorDuration: DIFDuration = init; break;
		case ActionWalkRandomDir: AIFWalkRandomDir = init; break;
		case ActionStop: AIFStop = init; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same rule for tick forwards; null makes TickAgent use the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case ActionStartAnimation: ATFStartAnimation = tick; break;
		case ActionWait: ATFWait = tick; break;
		case DecoratorDuration: DTFDuration = tick; break;
		case ActionWalkRandomDir: ATFWalkRandomDir = tick; break;
		case ActionStop: ATFStop = tick; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same rule for reset forwards; null makes ResetAgent use the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case ActionStartAnimation: ARFStartAnimation = reset; break;
		case ActionWait: ARFWait = reset; break;
		case DecoratorDuration: DRFDuration = reset; break;
		case ActionWalkRandomDir: ARFWalkRandomDir = reset; break;
		case ActionStop: ARFStop = reset; break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Skips a null target. Otherwise it asks the base class to bind each action and the decorator
	/// under the name listed beside it.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, ActionStartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, ActionWait, "WaitAction");
			base.ReflectForwards(target, DecoratorDuration, "DurationDecorator");
			base.ReflectForwards(target, ActionWalkRandomDir, "WalkRandomDirAction");
			base.ReflectForwards(target, ActionStop, "StopAction");
		}
	}

	/// <summary>
	/// Passes all fifteen forward fields by reference to Resources.ClearDelegate with target: three
	/// for each action and three for the decorator.
	/// </summary>
	public override void ResetForwards(object target)
	{
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		global::Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
	}

	#region Tree Nodes Implementation

	/// <summary>
	/// init0 true means the root picks a branch on its next tick. idx0 holds the chosen child's
	/// node number: 1 for idle, 4 for walk.
	/// </summary>
	bool init0 = true;
	int idx0;
	bool rst0;
	/// <summary>
	/// Priority selector. Only while init0 is true does it call
	/// sender.ActiveAgent.SelectTopPriority with the array {0, 1, 0, 2} and map the answer to a
	/// branch. After the chosen branch returns Running, init0 goes false and that branch keeps
	/// running on later ticks without asking again. A branch's Success or Failure is returned after
	/// Reset0.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if(init0)
		{
			switch((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 2}))
			{
			case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
				idx0 = 4;
				break;
			// Any other priority result fails the root at once, before any branch ticks and
			// without a reset.
			default:
				return BehaveResult.Failure;
			}
		}
		// Failure is the default so that an idx0 matching neither branch fails the root.
		BehaveResult tick0 = BehaveResult.Failure;
		switch(idx0)
		{
		case 1: tick0 = Tick1(sender); break;
		case 4: tick0 = Tick4(sender); break;
		}
		switch(tick0)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		init0 = false;
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init0 to true, so the next tick selects a branch again.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	int idx1;
	bool rst1;
	/// <summary>
	/// Idle sequence: the "idle" animation, then Wait with float 1. A first-child Success re-enters
	/// Tick1. Example: Tick2 succeeds, idx1 becomes 1, idx1 - 1 is 0, so Tick1 recurses and Wait
	/// starts in the same call. Wait's Success then finishes the branch.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult tick1;
		switch(idx1)
		{
		case 0: tick1 = Tick2(sender); break;
		case 1: tick1 = Tick3(sender); break;
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch(tick1)
		{
		case BehaveResult.Success:
			idx1++;
			if(idx1 >= 2)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			else
			{
				switch(idx1 - 1)
				{
				case 0: return Tick1(sender);
				}
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	/// <summary>
	/// init2 is true when the leaf starts fresh and false while the animation action keeps
	/// returning Running.
	/// </summary>
	bool init2 = true;
	bool rst2;
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		var result2 = sender.TickAgent(ActionStartAnimation, init2, sender, @"idle", 0);
		sender.LastTickedAction = ActionStartAnimation;
		// Set back to true when the action finishes, so a later run starts with init again.
		init2 = result2 != BehaveResult.Running;
		if(result2 == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if(result2 == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Calls ResetAgent only if this leaf ticked since its last reset.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(ActionStartAnimation, sender, @"idle", 0);
		rst2 = false;
	}

	bool init3 = true;
	bool rst3;
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Wait gets an empty string and float 1; Reset3 repeats the same pair.
		var result3 = sender.TickAgent(ActionWait, init3, sender, string.Empty, 1);
		sender.LastTickedAction = ActionWait;
		init3 = result3 != BehaveResult.Running;
		if(result3 == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if(result3 == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(ActionWait, sender, string.Empty, 1);
		rst3 = false;
	}

	int idx4;
	bool rst4;
	/// <summary>
	/// Walk sequence: the "walk" animation, the Duration-wrapped random walk, then Stop. A child's
	/// Success only advances idx4 and returns Running, so the next child begins on the next Tick.
	/// After the third Success the branch succeeds.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult tick4;
		switch(idx4)
		{
		case 0: tick4 = Tick5(sender); break;
		case 1: tick4 = Tick6(sender); break;
		// Index 2 runs Tick8 because node 7 is the decorator's child and is reached only through
		// Tick6.
		case 2: tick4 = Tick8(sender); break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch(tick4)
		{
		case BehaveResult.Success:
			idx4++;
			if(idx4 >= 3)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset8(sender);
		rst4 = false;
	}

	bool init5 = true;
	bool rst5;
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// The same StartAnimation action as the idle branch, here with "walk". This leaf has its
		// own init and rst fields.
		var result5 = sender.TickAgent(ActionStartAnimation, init5, sender, @"walk", 0);
		sender.LastTickedAction = ActionStartAnimation;
		init5 = result5 != BehaveResult.Running;
		if(result5 == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else if(result5 == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(ActionStartAnimation, sender, @"walk", 0);
		rst5 = false;
	}

	/// <summary>
	/// init6 tells the Duration decorator it is starting. It goes false once the node returns
	/// Running and returns to true only through Reset6.
	/// </summary>
	bool init6 = true;
	bool rst6;
	/// <summary>
	/// Duration decorator with float 1.5 around the random walk (Tick7). If the decorator succeeds,
	/// the child is ticked and its Success or Failure is passed up after Reset6. If the decorator
	/// fails, the node ends with Success. While the decorator is Running, the child keeps being
	/// ticked, and a child that finishes is rewound so it starts over next time. Example: decorator
	/// Running and child Success leads to Reset7, Running is returned, and the walk restarts on the
	/// next Tick.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		var result6 = sender.TickAgent(DecoratorDuration, init6, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = DecoratorDuration;
		switch(result6)
		{
		case BehaveResult.Success:
			switch(Tick7(sender))
			{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			}
			init6 = false;
			return BehaveResult.Running;
		// A failed decorator counts as this node's Success, so the walk sequence moves on to Stop.
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Success;
		default:
			switch(Tick7(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset7(sender);
				break;
			}
			init6 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds the decorator through ResetAgent, then its child, each only if it ran.
	/// </summary>
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent(DecoratorDuration, sender, string.Empty, 1.5f);
		Reset7(sender);
		rst6 = false;
	}

	bool init7 = true;
	bool rst7;
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// WalkRandomDir gets float 1, and Reset7 passes the same value. init7 turns true after
		// each finished walk, so a restarted walk begins with init.
		var result7 = sender.TickAgent(ActionWalkRandomDir, init7, sender, string.Empty, 1);
		sender.LastTickedAction = ActionWalkRandomDir;
		init7 = result7 != BehaveResult.Running;
		if(result7 == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		else if(result7 == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(ActionWalkRandomDir, sender, string.Empty, 1);
		rst7 = false;
	}

	bool init8 = true;
	bool rst8;
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Stop is the last step of the walk branch; its Success finishes the branch and, through
		// Tick0, resets the root.
		var result8 = sender.TickAgent(ActionStop, init8, sender, string.Empty, 0);
		sender.LastTickedAction = ActionStop;
		init8 = result8 != BehaveResult.Running;
		if(result8 == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else if(result8 == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		sender.ResetAgent(ActionStop, sender, string.Empty, 0);
		rst8 = false;
	}

	#endregion
}
