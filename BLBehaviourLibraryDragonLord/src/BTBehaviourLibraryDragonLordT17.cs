/*
 * Runs a fixed seven-step sequence of action leaves for one agent, with ids 18, 17, 6, 14, 1, 21
 * and 5 in that order. Step two passes "Shiver2" and step six passes 5 as its float. Tick stores
 * the agent and data, advances the root sequence in Tick0, then clears them. Each step goes
 * through TickAgent on the sender, which uses registered AIF/ATF delegates or else the agent's own
 * Tick; resets go through ResetAgent, with ARF delegates or the agent's Reset. When the first step
 * succeeds, the second runs in the same tick; every later step needs a tick of its own, and a
 * failing step stops and resets the whole sequence.
 */
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT17 : Tree
{
	private float activeFloatParameter = 0f;
	private IAgent activeAgent = null;
	private object activeData = null;
	private Tree activeReferenceTree = null;
	private float lastTickTime = 0f;
	private int lastTicked = 0;
	private bool tickActive = false;
	private bool init = false;
	private bool resetRequest = false;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	
	/// <summary>
	/// Sets the idle markers (-1 ids and Unknown enums) and marks all seven leaves as starting
	/// fresh, before Core.Init and Init run. With reflectAgent set, the agent is passed to
	/// ReflectForwards so its delegates can be bound.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT17(IAgent agent, bool reflectAgent)
	{
		activeComponent=-1; activeID=-1; activeStringParameter=string.Empty; activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown; lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		init1=true; init2=true; init3=true; init4=true; init5=true; init6=true; init7=true;
		Core.Init();
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Defaults reflectAgent to true.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT17(IAgent agent) : this(agent, true) { }
	
	/// <summary>
	/// Builds the tree without an agent, so only the field initialisers set its starting state.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT17()
	{
		Core.Init();
	}
	
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
	
	public override bool TickActive { get { return tickActive; } }
	
	/// <summary>
	/// Stored as the library's context enum; Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
	
	public override float Frequency { get { return 3.0f; } }
	
	public override int ActiveID { get { return activeID; } }
	
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	
	public override IAgent ActiveAgent { get { return activeAgent; } }
	
	public override object ActiveData { get { return activeData; } }
	
	public override int LastTicked { get { return lastTicked; } }
	
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked is whichever was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; } }
	
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	
	public override float LastTickTime { get { return lastTickTime; } }
	
	public override string Name { get { return "MATI/Death"; } }
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent { get { return activeComponent; } }
	
	public override bool TickInit { get { return init; } }
	
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	
	public override int DataSize { get { return 71; } }
	
	public override bool DebugAvailable { get { return false; } }
	
	public override byte[] AssetData { get { return null; } }
	
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// 0 marks the root sequence and 1 to 7 its steps. The reference tree is cleared on every
	/// change.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Raises tickActive before running Tick0 so that a Reset arriving mid-tick is deferred. The
	/// agent and data are visible through ActiveAgent and ActiveData only during the traversal.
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
		// A reset requested during the tick runs now, after the result is fixed, so the caller
		// still gets the tick's outcome.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Outside a tick, this resets the sequence and returns the last-ticked action, decorator and
	/// context to Unknown. Inside a tick, it only sets resetRequest.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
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
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	
	/// <summary>
	/// For a known id: on a run's first tick (init true), an AIF delegate that returns Failure
	/// fails the leaf, and other AIF results are ignored. An ATF delegate then decides the result
	/// if set; otherwise the sender's ActiveAgent ticks. The id and parameters are readable through
	/// the Active properties only during this call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 14:
				// Example: step four calls with id 14 and init true. With no delegates for it, the
				// agent's Tick returns the result, and a Running result makes the next call pass
				// init false.
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 21:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFWait != null) { result = ATFWait(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFDestroy != null) { result = ATFDestroy(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 17:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFDieEffect != null) { result = ATFDieEffect(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 18:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
				if (ATFStop != null) { result = ATFStop(sender); break; }
				result = sender.ActiveAgent.Tick(sender);
				break;
			// Unknown ids are logged and fail the leaf.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Clears the per-call values so the next leaf starts without them.
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// If an ARF delegate is set for the id, it handles the reset and the method returns early.
	/// Otherwise, including for unknown ids, the sender's ActiveAgent.Reset runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id) {
			case 14:
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 21:
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 5:
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 17:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 6:
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 1:
				if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
				break;
			case 18:
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores the AIF delegate for one of the seven ids and returns true. Any other id leaves every
	/// slot unchanged and returns false, and passing null empties the slot.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id) {
			case 14:
				AIFNotifyDeath = init; break;
			case 21:
				AIFWait = init; break;
			case 5:
				AIFDestroy = init; break;
			case 17:
				AIFStartAnimation = init; break;
			case 6:
				AIFDieEffect = init; break;
			case 1:
				AIFAdjustExperience = init; break;
			case 18:
				AIFStop = init; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id mapping for the ATF delegate, which is consulted on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id) {
			case 14:
				ATFNotifyDeath = tick; break;
			case 21:
				ATFWait = tick; break;
			case 5:
				ATFDestroy = tick; break;
			case 17:
				ATFStartAnimation = tick; break;
			case 6:
				ATFDieEffect = tick; break;
			case 1:
				ATFAdjustExperience = tick; break;
			case 18:
				ATFStop = tick; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id mapping for the ARF delegate that ResetAgent uses.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id) {
			case 14:
				ARFNotifyDeath = reset; break;
			case 21:
				ARFWait = reset; break;
			case 5:
				ARFDestroy = reset; break;
			case 17:
				ARFStartAnimation = reset; break;
			case 6:
				ARFDieEffect = reset; break;
			case 1:
				ARFAdjustExperience = reset; break;
			case 18:
				ARFStop = reset; break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Pairs each leaf id with its action name and passes both to the base overload. A null target
	/// binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 18, "StopAction");
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 21, "WaitAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 14, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
		}
	}
	
	/// <summary>
	/// Hands each of the 21 delegate slots by reference, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
	}
	
	/// <summary>
	/// idx0 is the step to tick next, from 0 to 6. rst0 records that the sequence was ticked since
	/// its last reset, which is what gives Reset0 any work to do.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	/// <summary>
	/// Returns Running until all seven steps have succeeded, and Failure as soon as one fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0) {
		case 0: result = Tick1(sender); break;
		case 1: result = Tick2(sender); break;
		case 2: result = Tick3(sender); break;
		case 3: result = Tick4(sender); break;
		case 4: result = Tick5(sender); break;
		case 5: result = Tick6(sender); break;
		case 6: result = Tick7(sender); break;
		// An idx0 outside 0 to 6 counts as a completed sequence.
		default: Reset0(sender); return BehaveResult.Success;
		}
		switch(result) {
		// After a success idx0 advances. If the step that just finished was the first (idx0-1 is
		// 0), Tick0 recurses to run step two in the same call; any other step returns Running.
		// Example with every step succeeding at once: call one runs steps one and two, calls two
		// to six run steps three to seven, and on call six idx0 reaches 7, so the sequence resets
		// and returns Success.
		case BehaveResult.Success: idx0++; if (idx0 >= 7) { Reset0(sender); return BehaveResult.Success; } else { switch(idx0-1) {
		case 0: return Tick0(sender); 
		} return BehaveResult.Running; }
		// A failing step resets every step and the sequence, so the next Tick starts again at step
		// one.
		case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Steps that finished have already reset themselves, so thanks to the rst guards only a step
	/// left Running receives ResetAgent here.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender); 
		Reset2(sender); 
		Reset3(sender); 
		Reset4(sender); 
		Reset5(sender); 
		Reset6(sender); 
		Reset7(sender); 
		rst0 = false;
	}
	/// <summary>
	/// An init flag is true when its step's next tick starts a new run and false while that step is
	/// Running. An rst flag is true from a step's tick until its reset.
	/// </summary>
	private bool init1 = true;
	private bool rst1 = false;
	/// <summary>
	/// Step one is id 18 with an empty string and a zero float.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The leaf is recorded as the last ticked action, and init1 goes false only while the leaf
		// keeps Running.
		BehaveResult result = sender.TickAgent(18, init1, sender, string.Empty, 0f); sender.LastTickedAction = 18; init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	/// <summary>
	/// The rst1 guard stops repeated resets from calling ResetAgent twice.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(18, sender, string.Empty, 0f);
		rst1 = false;
	}
	private bool init2 = true;
	private bool rst2 = false;
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Step two passes "Shiver2" as its string parameter. Because of the recursion in Tick0,
		// its first tick can follow step one's success within the same Tick call.
		BehaveResult result = sender.TickAgent(17, init2, sender, "Shiver2", 0f); sender.LastTickedAction = 17; init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(17, sender, "Shiver2", 0f);
		rst2 = false;
	}
	private bool init3 = true;
	private bool rst3 = false;
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Step three is id 6, with no parameters.
		BehaveResult result = sender.TickAgent(6, init3, sender, string.Empty, 0f); sender.LastTickedAction = 6; init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		rst3 = false;
	}
	private bool init4 = true;
	private bool rst4 = false;
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Step four is id 14, with no parameters.
		BehaveResult result = sender.TickAgent(14, init4, sender, string.Empty, 0f); sender.LastTickedAction = 14; init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(14, sender, string.Empty, 0f);
		rst4 = false;
	}
	private bool init5 = true;
	private bool rst5 = false;
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Step five is id 1, with no parameters.
		BehaveResult result = sender.TickAgent(1, init5, sender, string.Empty, 0f); sender.LastTickedAction = 1; init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst5 = false;
	}
	private bool init6 = true;
	private bool rst6 = false;
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Step six is id 21 and passes 5 as its float parameter; its reset call repeats the same
		// value.
		BehaveResult result = sender.TickAgent(21, init6, sender, string.Empty, 5f); sender.LastTickedAction = 21; init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(21, sender, string.Empty, 5f);
		rst6 = false;
	}
	private bool init7 = true;
	private bool rst7 = false;
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// Step seven is id 5. Its success takes idx0 to 7 and completes the sequence.
		BehaveResult result = sender.TickAgent(5, init7, sender, string.Empty, 0f); sender.LastTickedAction = 5; init7 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		else return BehaveResult.Running;
	}
	/// <summary>
	/// Same guarded reset as the other steps, using id 5 and its parameters.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst7 = false;
	}
}
