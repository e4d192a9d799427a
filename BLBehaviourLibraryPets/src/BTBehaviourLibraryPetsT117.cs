/*
 * Runs a fixed behaviour tree: a three-step sequence that ticks action 23 with the string "walk",
 * then action 7 with float 20, then decorator 37 guarding a two-step sequence of actions 16 and
 * 12. Tick stores the agent and data and runs Tick0. Each TickN/ResetN pair keeps its own progress
 * index, reset flag or init flag in the fields at the end of the class. Leaf steps go through
 * sender.TickAgent and sender.ResetAgent, which call the delegates stored by the Set*Forward
 * methods and fall back to the sender's active agent when none is stored. A Reset requested during
 * a tick is deferred until Tick finishes.
 */
using System;
using System.IO.Compression;
using Behave.Runtime;

#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414

public class BTBehaviourLibraryPetsT117 : Behave.Runtime.Tree
{
	/// <summary>
	/// Only runs Core.Init; no agent is bound and nothing is reflected, so every field keeps its
	/// initializer value.
	/// </summary>
	internal BTBehaviourLibraryPetsT117()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Sets the same start values the field initializers give, binds the agent through base.Init,
	/// and passes the agent to ReflectForwards only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT117(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init5 = true;
		init6 = true;
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT117(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	public override Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	/// <summary>
	/// Stored as ContextType and exposed as int. Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext {
		get {
			return (int) activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType) value;
		}
	}

	public override float Frequency {
		get {
			return 3;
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

	/// <summary>
	/// Writing also copies the value into lastTicked, so LastTicked reports whichever action or
	/// decorator id was written last. For example, Tick1 writing 23 and then Tick3 writing 37
	/// leaves LastTicked at 37.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int) lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get {
			return (int) lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	public override string Name {
		get {
			return "PHOENIX/FollowPlayer";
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

	/// <summary>
	/// Reports the init flag of the most recent TickAgent call; TickAgent does not clear it
	/// afterwards.
	/// </summary>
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
			return 66;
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
	/// Records which TickN or ResetN node is running, numbered 0 to 6, and drops any reference
	/// tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Agent, data and tickActive are only set for the length of Tick0, so ActiveAgent and
	/// ActiveData are null outside a tick.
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
		// A Reset made while tickActive only sets resetRequest, so the real reset runs here after
		// the tick state is cleared.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Resetting in the middle of a tick would clear node state that Tick0 is still walking, so
		// the reset is deferred instead.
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches a leaf id to its delegates. An init delegate runs only when init is true, and
	/// only a Failure from it stops the tick; Success or Running from it still lets the tick
	/// delegate run.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int __behave__index93 = id;
		switch(__behave__index93)
		{
			case 23:
				// For example, if init is true and AIFStartAnimation returns Failure,
				// ATFStartAnimation is not called. If it returns Running, ATFStartAnimation still
				// runs and its result is returned.
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					// With no tick delegate set, the sender's active agent handles the tick.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 16:
				if(init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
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
			case 12:
				if(init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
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
			case 7:
				if(init && AIFDragonSeekPlayer != null && AIFDragonSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFDragonSeekPlayer != null)
				{
					result = ATFDragonSeekPlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 37:
				if(init && DIFIfPlayerHigh != null && DIFIfPlayerHigh(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfPlayerHigh != null)
				{
					result = DTFIfPlayerHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				// Ids other than 23, 16, 12, 7 and 37 log an error and fail the leaf.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// The active id and parameters are only meaningful during the call, so they are cleared
		// before returning.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Runs the reset delegate for the id if one is set. Otherwise, and for unknown ids, it falls
	/// through to the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int __behave__index95 = id;
		switch(__behave__index95)
		{
			case 23:
				// Returns early after the delegate, so only activeID is cleared on this path.
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 16:
				if(ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			case 12:
				if(ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			case 7:
				if(ARFDragonSeekPlayer != null)
				{
					ARFDragonSeekPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			case 37:
				if(DRFIfPlayerHigh != null)
				{
					DRFIfPlayerHigh(sender);
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false and stores nothing for an id outside the five known leaves. The same holds for
	/// SetTickForward and SetResetForward.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		int __behave__index96 = id;
		switch(__behave__index96)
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
			case 7:
				AIFDragonSeekPlayer = init;
				break;
			case 37:
				DIFIfPlayerHigh = init;
				break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		int __behave__index97 = id;
		switch(__behave__index97)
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
			case 7:
				ATFDragonSeekPlayer = tick;
				break;
			case 37:
				DTFIfPlayerHigh = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		int __behave__index98 = id;
		switch(__behave__index98)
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
			case 7:
				ARFDragonSeekPlayer = reset;
				break;
			case 37:
				DRFIfPlayerHigh = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each leaf id with a handler name: 23 StartAnimationAction, 16 JumpAction, 12
	/// FlyAction, 7 DragonSeekPlayerAction and 37 IfPlayerHighDecorator. A null target does
	/// nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 16, "JumpAction");
			ReflectForwards(target, 12, "FlyAction");
			ReflectForwards(target, 7, "DragonSeekPlayerAction");
			ReflectForwards(target, 37, "IfPlayerHighDecorator");
		}
	}

	/// <summary>
	/// Passes each of the fifteen forward fields, three per leaf, by reference to ClearDelegate
	/// together with target, so that call can replace them.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfPlayerHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfPlayerHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfPlayerHigh, target);
	}

	/// <summary>
	/// Root sequence: idx0 selects the child, and children run in order Tick1, Tick2, Tick3. Any
	/// failure fails the whole sequence and resets it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult __behave__state0;
		switch(idx0)
		{
			case 0:
				__behave__state0 = Tick1(sender);
				break;
			case 1:
				__behave__state0 = Tick2(sender);
				break;
			case 2:
				__behave__state0 = Tick3(sender);
				break;
			// An index past the last child counts as finished: the sequence resets and succeeds.
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}

		switch(__behave__state0)
		{
			case Behave.Runtime.BehaveResult.Success:
				// A success moves to the next child. After the third child, idx0 reaches 3 and the
				// sequence succeeds.
				idx0++;
				if(idx0 >= 3)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
				{
					// After child 0 succeeds, child 1 is ticked in the same call. After child 1
					// succeeds, Running is returned and child 2 starts on the next tick. Trace:
					// walk succeeds, idx0 becomes 1 and Tick0 recurses; the seek step succeeds,
					// idx0 becomes 2 and the call returns Running.
					switch(idx0 - 1)
					{
						case 0:
						return Tick0(sender);
						default:
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Does nothing unless the sequence was ticked since its last reset. Otherwise it rewinds idx0
	/// and resets all three children.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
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
	/// Leaf for action 23 with string parameter "walk".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult __behave__state107 = sender.TickAgent(23, init1, sender, "walk", 0);
		sender.LastTickedAction = 23;
		// init1 is false only after a Running result, so the next TickAgent call for a running
		// action skips the init delegate. After Success or Failure it is true again, so the next
		// run starts fresh.
		init1 = __behave__state107 != Behave.Runtime.BehaveResult.Running;
		if(__behave__state107 == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(__behave__state107 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst1, so ResetAgent is only sent for a leaf that was ticked since its last reset.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(23, sender, "walk", 0);
		rst1 = false;
	}

	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Leaf for action 7 with float parameter 20.
		Behave.Runtime.BehaveResult __behave__state109 = sender.TickAgent(7, init2, sender, string.Empty, 20);
		sender.LastTickedAction = 7;
		init2 = __behave__state109 != Behave.Runtime.BehaveResult.Running;
		if(__behave__state109 == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(__behave__state109 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(7, sender, string.Empty, 20);
		rst2 = false;
	}

	/// <summary>
	/// Decorator 37 around the Tick4 sequence. The decorator is ticked before its child on every
	/// call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult __behave__state111 = sender.TickAgent(37, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = 37;
		// On decorator Success the child's result is passed up once it finishes. While the child
		// runs, init3 is turned off and Running is returned.
		switch(__behave__state111)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			// A failing decorator skips its child and reports Success, so the root sequence still
			// moves on.
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			// While the decorator reports Running, the child is still ticked. A child that
			// finishes is reset so it starts over, and the node stays Running.
			default:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset4(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset4(sender);
						break;
					}
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Also resets the child sequence, since the decorator owns it.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(37, sender, string.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Inner sequence over Tick5 then Tick6, with idx4 as its progress index. A failure resets it
	/// and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult __behave__state113;
		switch(idx4)
		{
			case 0:
				__behave__state113 = Tick5(sender);
				break;
			case 1:
				__behave__state113 = Tick6(sender);
				break;
			default:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
		}

		switch(__behave__state113)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if(idx4 >= 2)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
				{
					// After Tick5 succeeds, idx4 is 1 and Tick6 runs in the same call. When Tick6
					// succeeds, idx4 reaches 2 and the sequence succeeds before this switch is
					// reached.
					switch(idx4 - 1)
					{
						case 0:
						return Tick4(sender);
						case 1:
						return Tick4(sender);
						default:
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds idx4 and resets both leaves, only if the sequence was ticked since its last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}

	/// <summary>
	/// Leaf for action 16, following the same init and reset pattern as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult __behave__state117 = sender.TickAgent(16, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 16;
		init5 = __behave__state117 != Behave.Runtime.BehaveResult.Running;
		if(__behave__state117 == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(__behave__state117 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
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
	/// Leaf for action 12, following the same init and reset pattern as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult __behave__state119 = sender.TickAgent(12, init6, sender, string.Empty, 0);
		sender.LastTickedAction = 12;
		init6 = __behave__state119 != Behave.Runtime.BehaveResult.Running;
		if(__behave__state119 == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(__behave__state119 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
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
	/// Parameters, agent and data of the call in progress; TickAgent and Tick clear them when they
	/// finish.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	/// <summary>
	/// Set by Reset while tickActive is true and acted on at the end of Tick.
	/// </summary>
	private bool resetRequest;
	private bool init;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Init, tick and reset delegates for each leaf id; a null delegate means the sender's active
	/// agent handles that step.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFJump = null;
	private Behave.Runtime.TickForward ATFJump = null;
	private Behave.Runtime.ResetForward ARFJump = null;
	private Behave.Runtime.TickForward AIFFly = null;
	private Behave.Runtime.TickForward ATFFly = null;
	private Behave.Runtime.ResetForward ARFFly = null;
	private Behave.Runtime.TickForward AIFDragonSeekPlayer = null;
	private Behave.Runtime.TickForward ATFDragonSeekPlayer = null;
	private Behave.Runtime.ResetForward ARFDragonSeekPlayer = null;
	private Behave.Runtime.TickForward DIFIfPlayerHigh = null;
	private Behave.Runtime.TickForward DTFIfPlayerHigh = null;
	private Behave.Runtime.ResetForward DRFIfPlayerHigh = null;
	/// <summary>
	/// Index of the root sequence child to tick next, from 0 to 3.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Each rstN is true from when node N is ticked until ResetN runs, so a reset only touches
	/// nodes that were entered.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private int idx4 = 0;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	/// <summary>
	/// Each initN tells TickAgent whether leaf N is starting a new run rather than continuing one
	/// that returned Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
}
