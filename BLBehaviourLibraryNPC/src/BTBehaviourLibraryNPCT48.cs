/*
 * Runs a fixed chain of NPC actions as a behaviour tree, one child per tick. The chain stops,
 * plays one of two animations chosen by the agent, runs a die effect and a death notification,
 * adjusts experience, waits and destroys. Each action node calls back into TickAgent and
 * ResetAgent with an action id. Those methods use whatever init, tick and reset forwards are bound
 * for that id and fall back to the sender's active agent otherwise. Per-node idx, init and rst
 * fields carry progress from one tick to the next. Reset clears them, and a Reset that arrives
 * while a tick is running is put off until the tick ends.
 */
using System;
using Behave.Runtime;

using ActionType = BLBehaviourLibraryNPC.ActionType;
using DecoratorType = BLBehaviourLibraryNPC.DecoratorType;
using ContextType = BLBehaviourLibraryNPC.ContextType;
using PriorityType = BLBehaviourLibraryNPC.PriorityType;

public class BTBehaviourLibraryNPCT48 : Tree
{
	#region From Library
	/// <summary>
	/// Float argument of the action currently inside TickAgent or ResetAgent, exposed through
	/// ActiveFloatParameter; TickAgent sets it back to 0 when it returns.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data handed to Tick or Reset, kept only for the length of that call and nulled
	/// afterwards, so ActiveAgent and ActiveData read null between ticks.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 is evaluating; Reset checks it so node state is not rewound in the
	/// middle of an evaluation.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrived during a tick; Tick runs that reset once evaluation has finished
	/// and tickActive is false again.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the action TickAgent is currently dispatching, exposed as TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Forwards per action: the AIF field runs only when TickAgent gets init true, the ATF field
	/// replaces the agent's Tick and the ARF field replaces the agent's Reset; a null field means
	/// the sender's active agent handles that step.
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
	/// Puts the tracked ids and types back to their unknown states and every action init flag to
	/// true, then calls Core.Init and Init(agent). With reflectAgent true, it also passes the agent
	/// to ReflectForwards so its action names are mapped to ids.
	/// </summary>
	internal BTBehaviourLibraryNPCT48(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = ContextType.Unknown;
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		init1 = init2 = init3 = init4 = init5 = init6 = init7 = init8 = init9 = true;
		Core.Init();
		Init(agent);
		if (reflectAgent == true) ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryNPCT48(IAgent agent) : this(agent, true) {}
	#endregion
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private ContextType activeContext = ContextType.Unknown;
	private ActionType lastTickedAction = ActionType.Unknown;
	private DecoratorType lastTickedDecorator = DecoratorType.Unknown;
	/// <summary>
	/// First-tick flags, one per action node plus init2 for the priority node. Each stays true
	/// until its node returns Running, so the init forward runs only on the first tick of a run.
	/// The node's Reset sets it back to true.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	/// <summary>
	/// Calls only Core.Init; no agent is bound and every forward stays null until set through the
	/// Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryNPCT48() : base()
	{
		Core.Init();
	}
	#region Properties
	public override Type LibraryActions { get { return typeof(ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get {return (int) activeContext; } set { activeContext = (ContextType) value; } }
	public override float Frequency { get { return 1f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reflects whichever was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int) lastTickedAction; } set { lastTickedAction = (ActionType) value; lastTicked = (int) lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "NPC/ShipDeath"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 79; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }
	#endregion
	#region Public methods

	#region Set components
	/// <summary>
	/// Records which node is evaluating; activeReferenceTree is cleared because none of these nodes
	/// runs a referenced tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	#endregion
	#region Tick
	/// <summary>
	/// Stores agent and data for the nodes and stamps lastTickTime, then evaluates the root once
	/// and clears them again. The result is the root's: Running while the sequence is partway
	/// through, Success after its last child, and Failure if any child fails. A reset requested
	/// during Tick0 is carried out after tickActive drops, with the same agent, sender and data.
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
		if (resetRequest == true) Reset(agent, sender, data);
		return result;
	}
	#endregion
	#region Reset
	/// <summary>
	/// When called mid-tick this only flags the request. Otherwise it resets the root, which
	/// cascades to every node ticked since its last reset, and then forgets the last ticked action,
	/// decorator and context.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive == true)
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
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
	}
	#endregion
	#region Tick agent components
	/// <summary>
	/// Dispatches one action id to its forwards. For example, with id 13 and init true: if AIFStop
	/// is bound and returns Failure, the result is Failure and ATFStop is skipped. Otherwise
	/// ATFStop's result is returned, or sender.ActiveAgent.Tick(sender) when ATFStop is null. A
	/// non-Failure init result is discarded. The id and parameters are readable through ActiveID
	/// and the parameter properties only during this call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 5:
			if (init == true && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFDestroy != null) result = ATFDestroy(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 6:
			if (init == true && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFDieEffect != null) result = ATFDieEffect(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 9:
			if (init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 12:
			if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 13:
			if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFStop != null) result = ATFStop(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 16:
			if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFWait != null) result = ATFWait(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 1:
			if (init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
			else if (ATFAdjustExperience != null) result = ATFAdjustExperience(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		// An id with no action in this tree logs an error and counts as Failure.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// Calls the bound reset forward for the id and returns at once. For an id with no bound reset
	/// forward, including ids this tree does not use, it falls through to
	/// sender.ActiveAgent.Reset(sender).
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 5:
			if (ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		case 6:
			if (ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if (ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 13:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 1:
			if (ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	#endregion
	#region Set forwards
	/// <summary>
	/// Binds a forward for one action id, or unbinds it when given null, and returns true. An id
	/// outside 1, 5, 6, 9, 12, 13 and 16 changes nothing and returns false; the tick and reset
	/// setters below accept the same ids.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 5: AIFDestroy = init;  break;
		case 6: AIFDieEffect = init;  break;
		case 9: AIFNotifyDeath = init;  break;
		case 12: AIFStartAnimation = init;  break;
		case 13: AIFStop = init;  break;
		case 16: AIFWait = init;  break;
		case 1: AIFAdjustExperience = init;  break;
		default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 5: ATFDestroy = tick;  break;
		case 6: ATFDieEffect = tick;  break;
		case 9: ATFNotifyDeath = tick;  break;
		case 12: ATFStartAnimation = tick;  break;
		case 13: ATFStop = tick;  break;
		case 16: ATFWait = tick;  break;
		case 1: ATFAdjustExperience = tick;  break;
		default: return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 5: ARFDestroy = reset;  break;
		case 6: ARFDieEffect = reset;  break;
		case 9: ARFNotifyDeath = reset;  break;
		case 12: ARFStartAnimation = reset;  break;
		case 13: ARFStop = reset;  break;
		case 16: ARFWait = reset;  break;
		case 1: ARFAdjustExperience = reset;  break;
		default: return false;
		}
		return true;
	}
	#endregion
	#region Forwards mapping
	/// <summary>
	/// Pairs each action id with its action name and passes both, with the target, to the base
	/// ReflectForwards overload; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 9, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
		}
	}
	/// <summary>
	/// Hands each of the 21 forward fields by reference to Resources.ClearDelegate together with
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
	}
	#endregion
	#endregion

	#region Node definitions
	/// <summary>
	/// The idx fields hold the child a composite resumes at on its next tick. The rst fields record
	/// that a node has been ticked since its last reset, and a node's Reset does nothing unless
	/// that flag is set.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	#endregion

	#region Tree nodes
	#region Sequence
	/// <summary>
	/// Root sequence; each tick runs only the child at idx0. A success advances idx0 and reports
	/// Running, so the seven children need at least seven ticks. Example: Stop succeeds, idx0
	/// becomes 1 and the tick returns Running; later Destroy succeeds, idx0 becomes 7 and the
	/// sequence resets and returns Success. A child failure resets the whole sequence and returns
	/// Failure, and a Running child leaves idx0 unchanged.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		#region Sequence [ROOTNODE]
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result0;
		switch (idx0)
		{
		case 0: result0 = Tick1(sender); break;
		case 1: result0 = Tick2(sender); break;
		case 2: result0 = Tick5(sender); break;
		case 3: result0 = Tick6(sender); break;
		case 4: result0 = Tick7(sender); break;
		case 5: result0 = Tick8(sender); break;
		case 6: result0 = Tick9(sender); break;
		// An idx0 outside 0 to 6 is treated as a finished sequence.
		default: Reset0(sender); return BehaveResult.Success;
		}
		switch (result0)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 7)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	/// <summary>
	/// Rewinds to the first child and resets every child; a child never ticked since its own reset
	/// skips itself, so ResetAgent reaches only actions that actually ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0 == false) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		#region Sequence [ROOTNODE]
		rst0 = false;
		#endregion
	}
	#endregion
	#region StopAction
	/// <summary>
	/// Stop action, id 13, with no parameters. init1 goes to TickAgent and becomes false while the
	/// action runs. Success or Failure resets the node, which restores init1 and calls ResetAgent
	/// for id 13.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		#region StopAction [ACTION]
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(13, init1, sender, string.Empty, 0f);
		// Set through sender so that the sender's LastTicked is updated as well.
		sender.LastTickedAction = 13;
		init1 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset1(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset1(Tree sender)
	{
		if (rst1 == false) return;
		init1 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
		#region StopAction [ACTION]
		rst1 = false;
		#endregion
	}
	#endregion
	#region Priority
	/// <summary>
	/// Priority node over two animation children. The choice is made only on an init tick:
	/// PriorityOutput1 selects Tick3, PriorityOutput2 selects Tick4, and any other answer fails
	/// without ticking a child. While the chosen child runs, init2 stays false, so later ticks keep
	/// that child instead of asking the agent again.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		#region Priority
		rst2 = true;
		SetActiveComponent(2);
		if (init2 == true)
		{
			switch ((PriorityType) sender.ActiveAgent.SelectTopPriority(sender, new int[4] { 0, 1, 0, 1 }))
			{
			case PriorityType.PriorityOutput1: idx2 = 3; break;
			case PriorityType.PriorityOutput2: idx2 = 4; break;
			case PriorityType.Unknown: return BehaveResult.Failure;
			default: return BehaveResult.Failure;
			}
		}
		// Failure is the fallback when idx2 names neither child.
		BehaveResult result2 = BehaveResult.Failure;
		switch (idx2)
		{
		case 3: result2 = Tick3(sender); break;
		case 4: result2 = Tick4(sender); break;
		}
		switch (result2)
		{
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init2 = false;
			return BehaveResult.Running;
		default: return BehaveResult.Failure;
		}
		#endregion
	}
	/// <summary>
	/// Puts the node back to an init tick with no chosen child and resets both animation children.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (rst2 == false) return;
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		#region Priority
		rst2 = false;
		#endregion
	}
	#endregion
	#region StartAnimationAction
	/// <summary>
	/// Animation action, id 12, with string parameter "die1". Tick4 is the same except for "die2";
	/// each passes its own string to ResetAgent as well.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		#region StartAnimationAction [ACTION]
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(12, init3, sender, "die1", 0f);
		sender.LastTickedAction = 12;
		init3 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset3(Tree sender)
	{
		if (rst3 == false) return;
		init3 = true;
		sender.ResetAgent(12, sender, "die1", 0f);
		#region StartAnimationAction [ACTION]
		rst3 = false;
		#endregion
	}
	#endregion
	#region StartAnimationAction
	private BehaveResult Tick4(Tree sender)
	{
		#region StartAnimationAction [ACTION]
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(12, init4, sender, "die2", 0f);
		sender.LastTickedAction = 12;
		init4 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset4(Tree sender)
	{
		if (rst4 == false) return;
		init4 = true;
		sender.ResetAgent(12, sender, "die2", 0f);
		#region StartAnimationAction [ACTION]
		rst4 = false;
		#endregion
	}
	#endregion
	#region DieEffectAction
	/// <summary>
	/// Die effect action, id 6, with no parameters; it runs only after an animation has succeeded.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		#region DieEffectAction [ACTION]
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(6, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
		init5 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset5(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset5(Tree sender)
	{
		if (rst5 == false) return;
		init5 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		#region DieEffectAction [ACTION]
		rst5 = false;
		#endregion
	}
	#endregion
	#region NotifyDeathAction
	/// <summary>
	/// Notify death action, id 9, with no parameters.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		#region NotifyDeathAction [ACTION]
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(9, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 9;
		init6 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset6(Tree sender)
	{
		if (rst6 == false) return;
		init6 = true;
		sender.ResetAgent(9, sender, string.Empty, 0f);
		#region NotifyDeathAction [ACTION]
		rst6 = false;
		#endregion
	}
	#endregion
	#region AdjustExperienceAction
	/// <summary>
	/// Adjust experience action, id 1, with no parameters.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		#region AdjustExperienceAction [ACTION]
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(1, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
		init7 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset7(Tree sender)
	{
		if (rst7 == false) return;
		init7 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f);
		#region AdjustExperienceAction [ACTION]
		rst7 = false;
		#endregion
	}
	#endregion
	#region WaitAction
	/// <summary>
	/// Wait action, id 16, ticked and reset with 3 as its float parameter; the action reads it
	/// through ActiveFloatParameter while TickAgent runs.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		#region WaitAction [ACTION]
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(16, init8, sender, string.Empty, 3f);
		sender.LastTickedAction = 16;
		init8 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset8(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset8(Tree sender)
	{
		if (rst8 == false) return;
		init8 = true;
		sender.ResetAgent(16, sender, string.Empty, 3f);
		#region WaitAction [ACTION]
		rst8 = false;
		#endregion
	}
	#endregion
	#region DestroyAction
	/// <summary>
	/// Destroy action, id 5, and the last child; its success makes idx0 reach 7 and completes the
	/// root sequence.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		#region DestroyAction [ACTION]
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(5, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		init9 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
		#endregion
	}
	private void Reset9(Tree sender)
	{
		if (rst9 == false) return;
		init9 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		#region DestroyAction [ACTION]
		rst9 = false;
		#endregion
	}
	#endregion
	#endregion
}
