/*
 * Runs a fixed behaviour tree that ticks a priority selector over two sequences. One sequence
 * starts the "idle" animation and then waits. The other starts the "walk" animation, runs a
 * random-direction walk under a Duration decorator, and then stops. Each TickN/ResetN pair is one
 * node: idxN records which child is active, initN marks a leaf whose next call must run its init
 * step, and rstN marks a node ticked since its last reset. Leaves call back into sender.TickAgent
 * and sender.ResetAgent, which route each action ID to an assigned delegate or to the agent's own
 * methods.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT13 : Behave.Runtime.Tree {

	private float activeFloatParameter;
	/// <summary>
	/// Set only for the duration of a Tick or Reset call and nulled afterwards, so ActiveAgent and
	/// ActiveData read null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;

	/// <summary>
	/// Taken from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned last. After Tick6
	/// sets decorator 37 and Tick7 then sets action 35, this holds 35.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 is running; Reset checks it to postpone a reset requested from inside
	/// a tick.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;

	/// <summary>
	/// Holds the init flag from the most recent TickAgent call and is exposed as TickInit; nothing
	/// clears it afterwards.
	/// </summary>
	private bool init = false;

	/// <summary>
	/// Per-ID callbacks, three per action or decorator ID (init, tick, reset), assigned through the
	/// SetXForward methods. A null callback makes TickAgent and ResetAgent fall back to the agent's
	/// methods.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;

	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;

	/// <summary>
	/// activeComponent is the node number last passed to SetActiveComponent. activeID is -1 except
	/// while TickAgent or ResetAgent is running.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Runs Core.Init and the base Init with the agent. When reflectAgent is true, it then looks up
	/// forwards on the agent by method-name suffix.
	/// </summary>
	internal BTBehaviourLibraryT13(Behave.Runtime.IAgent agent, bool reflectAgent)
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

	internal BTBehaviourLibraryT13(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Skips reflection for BABehaviourLibrary_BehaviourImpl, because TickAgent and ResetAgent
	/// already call that type's named methods through a type test.
	/// </summary>
	internal BTBehaviourLibraryT13(BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent, false)
	{
	}

 	/// <summary>
 	/// While true, Tick0 picks a branch again. It turns false once a branch returns Running, so the
 	/// running branch keeps control on later ticks.
 	/// </summary>
 	private bool init0 = true;

	/// <summary>
	/// Only initializes Core; it neither calls Init nor reflects forwards.
	/// </summary>
	internal BTBehaviourLibraryT13()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions {
		get {
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}


	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 3f;
		}
	}

	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override Behave.Runtime.IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		// Writing an action also overwrites lastTicked, so a decorator set earlier in the same
		// tick is no longer reported by LastTicked.
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "MOB/GoblinWander";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get {
			return init;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 74;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// No node here refers to another tree, so every id reaches the default case and clears
	/// activeReferenceTree. The id is still recorded in activeComponent.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			default:
				activeReferenceTree = null;
				return;
				
		}
	}

	/// <summary>
	/// Exposes agent, data and time to the nodes only during Tick0, then clears them. A reset
	/// requested during the tick runs after tickActive drops, so nodes are never reset halfway
	/// through their own tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;

		Behave.Runtime.BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// A call made while ticking only sets resetRequest and returns; Tick replays it with its own
	/// agent, sender and data. Otherwise it resets the whole node chain through Reset0 and sets the
	/// last-ticked action, the last-ticked decorator and the context back to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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

		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;

		return;
	}

	/// <summary>
	/// Dispatches one leaf call by ID. ID 29 goes to the Stop handlers, 34 to Wait, 27 to
	/// StartAnimation, 35 to WalkRandomDir and 37 to the Duration decorator. The parameters stay
	/// visible through ActiveStringParameter and ActiveFloatParameter only while the call runs.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			// On the first call of a run (init true), the init callback runs first, or the agent's
			// Init method when the callback is null. A Failure from it returns Failure without
			// ticking. If the callback is null and the agent is another IAgent type, no init step
			// runs.
			case 29:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				// The tick step prefers the callback, then the typed agent method, and last the
				// generic IAgent.Tick. Its result becomes the leaf result.
				if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 34:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 27:
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 35:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// The Duration decorator uses the same init-then-tick pattern as the actions. Tick6
			// decides what its result means for the walk child.
			case 37:
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// An ID outside the five handled above logs an error and fails the calling leaf.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}

		// Clears the per-call state so reads between leaf calls see -1, an empty string and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return result;
	}

	/// <summary>
	/// Resets one leaf by ID. A set reset callback handles the reset alone and returns early.
	/// Without one, the typed agent's Reset method runs when the agent is a
	/// BABehaviourLibrary_BehaviourImpl, and then the generic IAgent.Reset runs as well.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 29:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			case 34:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			case 27:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
			case 35:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
				}
				break;
			case 37:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
				}
				break;
		}

		// Reached for unknown IDs and whenever no reset callback is set, so the generic reset
		// still runs in those cases.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init callback for a known ID and returns true. Any other ID returns false and
	/// changes nothing. Passing null restores the fallback to agent methods.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 29:
				AIFStop = init;
				break;
			case 34:
				AIFWait = init;
				break;
			case 27:
				AIFStartAnimation = init;
				break;
			case 35:
				AIFWalkRandomDir = init;
				break;
			case 37:
				DIFDuration = init;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID mapping as SetInitForward, for the tick callbacks.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 29:
				ATFStop = tick;
				break;
			case 34:
				ATFWait = tick;
				break;
			case 27:
				ATFStartAnimation = tick;
				break;
			case 35:
				ATFWalkRandomDir = tick;
				break;
			case 37:
				DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID mapping again, for the reset callbacks.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 29:
				ARFStop = reset;
				break;
			case 34:
				ARFWait = reset;
				break;
			case 27:
				ARFStartAnimation = reset;
				break;
			case 35:
				ARFWalkRandomDir = reset;
				break;
			case 37:
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each ID with its method-name suffix to the base lookup. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 29, "StopAction");
			base.ReflectForwards(target, 34, "WaitAction");
			base.ReflectForwards(target, 27, "StartAnimationAction");
			base.ReflectForwards(target, 35, "WalkRandomDirAction");
			base.ReflectForwards(target, 37, "DurationDecorator");
		}
	}

	/// <summary>
	/// Hands each of the fifteen callback fields by reference to Resources.ClearDelegate with the
	/// target, so all three callbacks of every ID are covered.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// idx0 selects the branch: 1 runs Tick1 and 4 runs Tick4. Reset0 sets it to 0, which matches
	/// neither case.
	/// </summary>
	private int idx0;
	private bool rst0;
	/// <summary>
	/// Root priority selector. It picks a branch only when init0 is set and keeps ticking that
	/// branch while it returns Running. When the branch finishes, it resets itself, so the next
	/// tick selects again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		if (init0)
		{
			// The agent's choice is cast to PriorityType. Output1 maps to the idle sequence and
			// Output2 to the walk sequence. Unknown or any other value fails the root without
			// ticking a child.
			switch((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 2}))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
					idx0 = 4;
					break;
				case BLBehaviourLibrary.PriorityType.Unknown:
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Failure;
			}
		}

		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;

		switch (idx0)
		{
			case 1:
				result = Tick1(sender);
				break;
			case 4:
				result = Tick4(sender);
				break;
		}

		// Success and Failure both reset the whole tree below the root. Only Running keeps the
		// chosen branch for the next tick.
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Running:
				init0 = false;
				return Behave.Runtime.BehaveResult.Running;
		}

		return Behave.Runtime.BehaveResult.Failure;
	}

	/// <summary>
	/// The rst0 guard skips the chain when nothing was ticked since the last reset. Both branches
	/// are reset, and the inner guards make the branch that never ran a no-op.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
			return;
		init0 = true;
		idx0 = 0;

		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	private int idx1;
	private bool rst1;
	/// <summary>
	/// Sequence of StartAnimation("idle") then Wait. When the animation succeeds, the recursive
	/// call starts Wait in the same tick. For example, idx1 goes from 0 to 1, idx1-1 is 0, and
	/// Tick1 runs again with Tick3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		Behave.Runtime.BehaveResult result;

		switch (idx1)
		{
			case 0: result = Tick2(sender); break;
			case 1: result = Tick3(sender); break;
			// An index past the last child counts as a finished sequence: it resets and succeeds.
			default: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
		}

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx1++;
				// With two children, an idx1 of 2 means both succeeded. The sequence resets, so
				// the next run starts at the animation again.
				if(idx1 >= 2) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
				switch (idx1-1)
				{ 
					case 0: return Tick1(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
			return;
		idx1 = 0;

		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	private bool init2 = true;
	private bool rst2;
	/// <summary>
	/// Leaf for the "idle" animation. init2 stays false only while the action returns Running, so
	/// the next tick skips the init step. Any finished result resets the leaf, so a new run inits
	/// again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		Behave.Runtime.BehaveResult result = sender.TickAgent(27, init2, sender, "idle", 0);
		sender.LastTickedAction = 27;
		init2 = result != Behave.Runtime.BehaveResult.Running;

		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Clears the init flag and resets action 27 with the same parameters it was ticked with, but
	/// only if the leaf ran since its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent(27, sender, "idle", 0);
		rst2 = false;
	}

	private bool init3 = true;
	private bool rst3;
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		// Leaf for the Wait action with 1 as its float parameter.
		Behave.Runtime.BehaveResult result = sender.TickAgent(34, init3, sender, string.Empty, 1f);
		sender.LastTickedAction = 34;
		init3 = result != Behave.Runtime.BehaveResult.Running;

		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent(34, sender, string.Empty, 1f);
		rst3 = false;
	}

	private int idx4;
	private bool rst4;
	/// <summary>
	/// Sequence of StartAnimation("walk"), the Duration-decorated walk, then Stop. Unlike Tick1,
	/// each child's success returns Running, so the next child starts on the next tick. For
	/// example, after the walk animation succeeds, idx4 becomes 1 and Tick6 runs on the following
	/// tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		Behave.Runtime.BehaveResult result;

		switch (idx4)
		{
			case 0: result = Tick5(sender); break;
			case 1: result = Tick6(sender); break;
			case 2: result = Tick8(sender); break;
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				// Three children, so an idx4 of 3 means all succeeded; the sequence resets itself
				// and succeeds.
				if(idx4 >= 3) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets every child, including Tick8's Stop leaf. Each child's rst flag turns the ones not
	/// yet ticked into no-ops.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
			return;
		idx4 = 0;

		Reset5(sender);
		Reset6(sender);
		Reset8(sender);
		rst4 = false;
	}

	private bool init5 = true;
	private bool rst5;
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		// Leaf for the "walk" animation. It follows the same init and reset pattern as Tick2.
		Behave.Runtime.BehaveResult result = sender.TickAgent(27, init5, sender, "walk", 0);
		sender.LastTickedAction = 27;
		init5 = result != Behave.Runtime.BehaveResult.Running;

		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent(27, sender, "walk", 0);
		rst5 = false;
	}

	private bool init6 = true;
	private bool rst6;
	/// <summary>
	/// Duration decorator (ID 37, float 1.5) around the random-direction walk. When the decorator
	/// returns Running, the walk is ticked, and a finished walk is reset, so it starts over on the
	/// next tick. When the decorator succeeds, the walk's outcome becomes this node's outcome. When
	/// the decorator fails, the node resets and reports Success, so the sequence moves on to Stop.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		Behave.Runtime.BehaveResult result = sender.TickAgent(37, init6, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 37;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				// The walk is still Running after the decorator succeeded, so the decorator's init
				// step is skipped next tick.
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
			// A decorator Failure is turned into Success for the parent sequence.
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			// Running, or any other result, keeps the node Running. A walk that ended is reset,
			// and Tick7 inits it again on the next tick.
			default:
				switch (Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset7(sender);
						break;
					case Behave.Runtime.BehaveResult.Failure:
						Reset7(sender);
						break;
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator first and then its walk child. Both use the parameters they were ticked
	/// with, so the agent receives matching values.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent(37, sender, string.Empty, 1.5f);
		Reset7(sender);
		rst6 = false;
	}

	private bool init7 = true;
	private bool rst7;
	/// <summary>
	/// Leaf for the WalkRandomDir action with 1 as its float parameter. It is reached only through
	/// Tick6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		Behave.Runtime.BehaveResult result = sender.TickAgent(35, init7, sender, string.Empty, 1f);
		sender.LastTickedAction = 35;
		init7 = result != Behave.Runtime.BehaveResult.Running;

		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
			return;
		init7 = true;
		sender.ResetAgent(35, sender, string.Empty, 1f);
		rst7 = false;
	}

	private bool init8 = true;
	private bool rst8;
	/// <summary>
	/// Leaf for the Stop action, the last step of the walk sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		Behave.Runtime.BehaveResult result = sender.TickAgent(29, init8, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init8 = result != Behave.Runtime.BehaveResult.Running;

		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets the Stop action only if it was ticked since its last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
			return;
		init8 = true;
		sender.ResetAgent(29, sender, string.Empty, 0f);
		rst8 = false;
	}

}
