/*
 * Runs one fixed behaviour tree for an agent. A root sequence first stops, looks at a target under
 * a duration decorator, plays "shoot", waits, attacks with "ShootArrow" and waits again. It then
 * plays "walk" and seeks a target under a second duration decorator. Tick stores the agent and
 * data, then runs the root Tick5. Each leaf reaches its behaviour through the sender tree's
 * TickAgent with an action or decorator id, which runs the delegates stored by the Set*Forward
 * methods or else falls back to the sender's active agent. Every node keeps its own rst, init or
 * idx fields between ticks, and its Reset method restores them once the node has run.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT79 : Behave.Runtime.Tree
{
	/// <summary>
	/// Tick and Reset set activeAgent and activeData for the length of one call and clear them
	/// afterwards; TickAgent and ResetAgent do the same for the float parameter.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Written from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds, as an int, whichever of LastTickedAction or LastTickedDecorator was assigned most
	/// recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick5; Reset checks it to decide whether to act now or later.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick then performs that reset after the tick
	/// finishes.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag of the most recent TickAgent call, exposed through TickInit; unlike the other
	/// active fields it is not cleared after the call.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each of the seven ids has three delegates: an init forward run only when a leaf is entered
	/// with init true, a tick forward run on every tick, and a reset forward run by ResetAgent. A
	/// null delegate means the sender's active agent handles that step.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFAttackWizard;
	private Behave.Runtime.TickForward ATFAttackWizard;
	private Behave.Runtime.ResetForward ARFAttackWizard;
	private Behave.Runtime.TickForward AIFLookAtTarget;
	private Behave.Runtime.TickForward ATFLookAtTarget;
	private Behave.Runtime.ResetForward ARFLookAtTarget;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	
	/// <summary>
	/// Every initN flag starts true, so each leaf's first TickAgent call passes init=true. After
	/// Core.Init and base.Init, a true reflectAgent makes the agent itself the target searched for
	/// forward delegates.
	/// </summary>
	internal BTBehaviourLibraryNPCT79(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest) {}
		base.Init(agent);
		if (reflectAgent)
		{ ReflectForwards(agent); }
	}
	/// <summary>
	/// Reflects the agent's forwards by default.
	/// </summary>
	internal BTBehaviourLibraryNPCT79(Behave.Runtime.IAgent agent) : this(agent, true) {}
	
	/// <summary>
	/// Node index (0–12) from the last SetActiveComponent call. It is numbered separately from
	/// action ids: node 12, for example, runs action id 8.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
	/// <summary>
	/// Only initialises Core; base.Init is skipped and no forwards are reflected, so every delegate
	/// stays null until set through the Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryNPCT79()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override System.Type LibraryActions
	{ get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
	public override bool TickActive
	{ get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType without a range check; Reset returns the context to
	/// Unknown.
	/// </summary>
	public override int ActiveContext
	{ get { return ((int)activeContext); } set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	public override float Frequency
	{ get { return 5f; } }
	public override int ActiveID
	{ get { return activeID; } }
	public override string ActiveStringParameter
	{ get { return activeStringParameter; } }
	public override float ActiveFloatParameter
	{ get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent
	{ get { return activeAgent; } }
	public override object ActiveData
	{ get { return activeData; } }
	public override int LastTicked
	{ get { return lastTicked; } }
	/// <summary>
	/// Each setter also copies its value into lastTicked, so LastTicked reports whichever setter
	/// ran last; every leaf writes one of them after each TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{ get { return ((int)lastTickedAction); } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator
	{ get { return ((int)lastTickedDecorator); } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime
	{ get { return lastTickTime; } }
	public override string Name
	{ get { return "NPC/ThiefShoot"; } }
	public override string ToString()
	{ return Name; }

	public override int ActiveComponent
	{ get { return activeComponent; } }
	public override bool TickInit
	{ get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree
	{ get { return activeReferenceTree; } }
	public override int DataSize
	{ get { return 87; } }
	public override bool DebugAvailable
	{ get { return false; } }
	public override byte[] AssetData
	{ get { return null; } }
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged
	{ get { return true; } set {} }
	
	/// <summary>
	/// Every id reaches the default branch, so ActiveReferenceTree is null after any node is
	/// entered; no node here refers to another tree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			default: { activeReferenceTree = null; } break;
		}
	}
	
	/// <summary>
	/// tickActive must be set before Tick5 runs so that a Reset called during the tick is deferred.
	/// ActiveAgent and ActiveData are non-null only for the duration of this call.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result__ = Tick5(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The deferred reset runs after tickActive is cleared, so Reset acts instead of deferring
		// again. The value returned is still the tick's own result.
		if (resetRequest) { Reset(agent, sender, data); }
		return result__;
	}
	
	/// <summary>
	/// Reset5 cascades down to every node whose rst flag is set. The last-ticked values and the
	/// context return to Unknown only when the reset actually runs, not when it is deferred.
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
		Reset5(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// With init true, the init forward runs first, and a Failure from it ends the call with
	/// Failure. Any other init result is discarded, and the tick forward, or the agent fallback,
	/// runs in the same call. With init false, only the tick step runs. The id and parameters are
	/// readable through the Active* properties only while this call is in progress.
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
			// StopAction
			case 13:
			{
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// The fallback uses the sender's ActiveAgent, which the sender's own Tick
					// sets, not this tree's activeAgent field.
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
			// StartAnimationAction
			case 12:
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
			// WaitAction
			case 16:
			{
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
			// AttackWizardAction
			case 4:
			{
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFAttackWizard != null)
				{
					result = ATFAttackWizard(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
			// LookAtTargetAction
			case 8:
			{
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
			// SeekTargetAction
			case 10:
			{
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
			// DurationDecorator
			case 19:
			{
				if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
			default:
			{
				// An unknown id is logged and reported as Failure, so the calling node fails and
				// its parent sequence resets.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
			}
			break;
		}
		// Cleared after every call, so ActiveID reads -1 and the parameters read empty and zero
		// outside a TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// A registered reset forward handles the id and returns early. Otherwise, and for any id not
	/// listed, the sender's active agent is reset; unlike TickAgent, an unknown id is not logged.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// StopAction
			case 13:
			{
				if (ARFStop != null) { ARFStop.Invoke(sender); activeID = -1; return; }
				else { break; }
			}
			// StartAnimationAction
			case 12:
			{
				if (ARFStartAnimation != null) { ARFStartAnimation.Invoke(sender); activeID = -1; return; }
				else { break; }
			}
			// WaitAction
			case 16:
			{
				if (ARFWait != null) { ARFWait.Invoke(sender); activeID = -1; return; }
				else { break; }
			}
			// AttackWizardAction
			case 4:
			{
				if (ARFAttackWizard != null) { ARFAttackWizard.Invoke(sender); activeID = -1; return; }
				else { break; }
			}
			// LookAtTargetAction
			case 8:
			{
				if (ARFLookAtTarget != null) { ARFLookAtTarget.Invoke(sender); activeID = -1; return; }
				else { break; }
			}
			// SeekTargetAction
			case 10:
			{
				if (ARFSeekTarget != null) { ARFSeekTarget.Invoke(sender); activeID = -1; return; }
				else { break; }
			}
			// DurationDecorator
			case 19:
			{
				if (DRFDuration != null) { DRFDuration.Invoke(sender); activeID = -1; return; }
				else { break; }
			}
		}
		// Fallback
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the delegate and returns true for the seven known ids. Any other id returns false and
	/// stores nothing. Passing null clears the forward, which brings back the agent fallback for
	/// that step.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			// StopAction
			case 13:
			{
				AIFStop = init;
			}
			break;
			// StartAnimationAction
			case 12:
			{
				AIFStartAnimation = init;
			}
			break;
			// WaitAction
			case 16:
			{
				AIFWait = init;
			}
			break;
			// AttackWizardAction
			case 4:
			{
				AIFAttackWizard = init;
			}
			break;
			// LookAtTargetAction
			case 8:
			{
				AIFLookAtTarget = init;
			}
			break;
			// SeekTargetAction
			case 10:
			{
				AIFSeekTarget = init;
			}
			break;
			// DurationDecorator
			case 19:
			{
				DIFDuration = init;
			}
			break;
			default: { return false; }
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward; the stored delegate replaces the agent's Tick for that
	/// id.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			// StopAction
			case 13:
			{
				ATFStop = tick;
			}
			break;
			// StartAnimationAction
			case 12:
			{
				ATFStartAnimation = tick;
			}
			break;
			// WaitAction
			case 16:
			{
				ATFWait = tick;
			}
			break;
			// AttackWizardAction
			case 4:
			{
				ATFAttackWizard = tick;
			}
			break;
			// LookAtTargetAction
			case 8:
			{
				ATFLookAtTarget = tick;
			}
			break;
			// SeekTargetAction
			case 10:
			{
				ATFSeekTarget = tick;
			}
			break;
			// DurationDecorator
			case 19:
			{
				DTFDuration = tick;
			}
			break;
			default: { return false; }
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping; the stored delegate replaces the agent's Reset in ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			// StopAction
			case 13:
			{
				ARFStop = reset;
			}
			break;
			// StartAnimationAction
			case 12:
			{
				ARFStartAnimation = reset;
			}
			break;
			// WaitAction
			case 16:
			{
				ARFWait = reset;
			}
			break;
			// AttackWizardAction
			case 4:
			{
				ARFAttackWizard = reset;
			}
			break;
			// LookAtTargetAction
			case 8:
			{
				ARFLookAtTarget = reset;
			}
			break;
			// SeekTargetAction
			case 10:
			{
				ARFSeekTarget = reset;
			}
			break;
			// DurationDecorator
			case 19:
			{
				DRFDuration = reset;
			}
			break;
			default: { return false; }
		}
		return true;
	}

	/// <summary>
	/// A null target does nothing. Otherwise the base class is asked to bind forwards on the target
	/// for each of the seven ids, paired with its name.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 16, "WaitAction");
			base.ReflectForwards(target, 4, "AttackWizardAction");
			base.ReflectForwards(target, 8, "LookAtTargetAction");
			base.ReflectForwards(target, 10, "SeekTargetAction");
			base.ReflectForwards(target, 19, "DurationDecorator");
			
		}
	}

	/// <summary>
	/// Passes each of the 21 forward fields by ref, together with the target, to
	/// Resources.ClearDelegate, so that helper can replace the stored delegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	/// <summary>
	/// rst0 records that node 0 has been ticked since its last reset. Reset0 returns at once while
	/// it is false, so resetting a parent sends no ResetAgent for leaves that were never reached.
	/// </summary>
	private bool rst0;
	private bool init0 = true;
	
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Action StartAnimationAction
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(12, init0, sender, "shoot", 0f);
		sender.LastTickedAction = 12;
		// While the action is Running, later ticks pass init false, so the init forward runs once
		// per run; a finished result sets init back to true.
		init0 = (result__ != Behave.Runtime.BehaveResult.Running);
		// Resetting on completion sends ResetAgent and clears rst0, so the next entry starts a
		// fresh run.
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset0(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) { return; }
		init0 = true;
		sender.ResetAgent(12, sender, "shoot", 0f);
		rst0 = false;
	}
	
	private bool rst1;
	/// <summary>
	/// idx1 is the next child of sequence 1, counting 0–5 over Tick10, Tick11, Tick0, Tick2, Tick3
	/// and Tick4 in that order.
	/// </summary>
	private int idx1;
	
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		// Sequence
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result__;
		// Only one child runs per tick, and a success advances idx1 but returns Running, so the
		// six children take at least six ticks. For example, with idx1 at 5 a successful Tick4
		// makes idx1 6, which reaches the limit, so Reset1 runs and the sequence succeeds.
		switch(idx1)
		{
			case 0: { result__ = Tick10(sender); break; }
			case 1: { result__ = Tick11(sender); break; }
			case 2: { result__ = Tick0(sender); break; }
			case 3: { result__ = Tick2(sender); break; }
			case 4: { result__ = Tick3(sender); break; }
			case 5: { result__ = Tick4(sender); break; }
			// An idx1 outside 0–5 resets the sequence and counts as success.
			default: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch(result__)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx1 += 1;
				if (idx1 >= 6)
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			// Any child's failure resets the whole sequence, so the next tick starts again at
			// Tick10.
			case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Children are reset in the order they tick; each child's own rst guard skips those not run
	/// since their last reset.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) { return; }
		idx1 = 0;
		Reset10(sender);
		Reset11(sender);
		Reset0(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}
	
	private bool rst2;
	private bool init2 = true;
	
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		// Action WaitAction
		rst2 = true;
		SetActiveComponent(2);
		// WaitAction (id 16) with float parameter 0.6 and no string.
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(16, init2, sender, string.Empty, 0.6f);
		sender.LastTickedAction = 16;
		init2 = (result__ != Behave.Runtime.BehaveResult.Running);
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset2(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.6f);
		rst2 = false;
	}
	
	private bool rst3;
	private bool init3 = true;
	
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		// Action AttackWizardAction
		rst3 = true;
		SetActiveComponent(3);
		// AttackWizardAction (id 4) with string parameter "ShootArrow".
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(4, init3, sender, "ShootArrow", 0f);
		sender.LastTickedAction = 4;
		init3 = (result__ != Behave.Runtime.BehaveResult.Running);
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset3(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(4, sender, "ShootArrow", 0f);
		rst3 = false;
	}
	
	private bool rst4;
	private bool init4 = true;
	
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		// Action WaitAction
		rst4 = true;
		SetActiveComponent(4);
		// Shares id 16 and its forwards with Tick2; only the float parameter, 0.3 here, tells the
		// two waits apart.
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(16, init4, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 16;
		init4 = (result__ != Behave.Runtime.BehaveResult.Running);
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset4(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.3f);
		rst4 = false;
	}
	
	private bool rst5;
	private int idx5;
	
	/// <summary>
	/// The root sequence runs Tick1, then Tick6. For example, when Tick1 succeeds, idx5 becomes 1
	/// and the root returns Running; Tick6 starts on the next tick, and its success makes idx5 2,
	/// which resets the root and reports Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		// Sequence
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result__;
		switch(idx5)
		{
			case 0: { result__ = Tick1(sender); break; }
			case 1: { result__ = Tick6(sender); break; }
			default: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch(result__)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx5 += 1;
				if (idx5 >= 2)
				{
					Reset5(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Reached from Reset and whenever the root finishes, so a new Tick always begins at Tick1 with
	/// fresh state.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) { return; }
		idx5 = 0;
		Reset1(sender);
		Reset6(sender);
		rst5 = false;
	}
	
	private bool rst6;
	private int idx6;
	
	/// <summary>
	/// Second branch: the "walk" animation, then the seek under a duration decorator, one child per
	/// tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		// Sequence
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result__;
		switch(idx6)
		{
			case 0: { result__ = Tick7(sender); break; }
			case 1: { result__ = Tick8(sender); break; }
			default: { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch(result__)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx6 += 1;
				if (idx6 >= 2)
				{
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure: { Reset6(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) { return; }
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}
	
	private bool rst7;
	private bool init7 = true;
	
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		// Action StartAnimationAction
		rst7 = true;
		SetActiveComponent(7);
		// StartAnimationAction (id 12), the same id as Tick0 but with string "walk".
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(12, init7, sender, "walk", 0f);
		sender.LastTickedAction = 12;
		init7 = (result__ != Behave.Runtime.BehaveResult.Running);
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset7(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent(12, sender, "walk", 0f);
		rst7 = false;
	}
	
	private bool rst8;
	private bool init8 = true;
	
	/// <summary>
	/// Decorator node: decorator id 19 is ticked first on every call, and its result decides what
	/// happens to the child Tick9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		// Decorator DurationDecorator
		rst8 = true;
		SetActiveComponent(8);
		// Writes LastTickedDecorator instead of LastTickedAction. init8 is not derived from the
		// result here; it stays false from the first Running return until Reset8.
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(19, init8, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 19;
		switch(result__)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// On decorator Success the child runs: its Success or Failure ends the node with
				// the same result, and a Running child keeps the node Running.
				switch(Tick9(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); return Behave.Runtime.BehaveResult.Failure; }
					case Behave.Runtime.BehaveResult.Success: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
				}
				init8 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			// A decorator Failure ends the node with Success without ticking the child.
			case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		// Any other decorator result, such as Running, still ticks the child. A finished child
		// gets only Reset9, so it starts over on the next tick while the decorator keeps running
		// and the node stays Running.
		switch(Tick9(sender))
		{
			case Behave.Runtime.BehaveResult.Failure:
			case Behave.Runtime.BehaveResult.Success: { Reset9(sender); break; }
		}
		init8 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the decorator's agent step first, then the child.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) { return; }
		init8 = true;
		sender.ResetAgent(19, sender, string.Empty, 0.2f);
		Reset9(sender);
		rst8 = false;
	}
	
	private bool rst9;
	private bool init9 = true;
	
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		// Action SeekTargetAction
		rst9 = true;
		SetActiveComponent(9);
		// SeekTargetAction (id 10) with float parameter 1.
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(10, init9, sender, string.Empty, 1f);
		sender.LastTickedAction = 10;
		init9 = (result__ != Behave.Runtime.BehaveResult.Running);
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset9(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset9(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent(10, sender, string.Empty, 1f);
		rst9 = false;
	}
	
	private bool rst10;
	private bool init10 = true;
	
	/// <summary>
	/// First child of sequence 1: StopAction (id 13) with no parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		// Action StopAction
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(13, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		init10 = (result__ != Behave.Runtime.BehaveResult.Running);
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset10(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset10(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10) { return; }
		init10 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
		rst10 = false;
	}
	
	private bool rst11;
	private bool init11 = true;
	
	/// <summary>
	/// Same decorator logic as Tick8, with float parameter 0.3 and LookAtTarget (Tick12) as the
	/// child.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		// Decorator DurationDecorator
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(19, init11, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 19;
		switch(result__)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: { Reset11(sender); return Behave.Runtime.BehaveResult.Failure; }
					case Behave.Runtime.BehaveResult.Success: { Reset11(sender); return Behave.Runtime.BehaveResult.Success; }
				}
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure: { Reset11(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch(Tick12(sender))
		{
			case Behave.Runtime.BehaveResult.Failure:
			case Behave.Runtime.BehaveResult.Success: { Reset12(sender); break; }
		}
		init11 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Reached when Tick11 finishes and from Reset1; resets the decorator, then its child.
	/// </summary>
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11) { return; }
		init11 = true;
		sender.ResetAgent(19, sender, string.Empty, 0.3f);
		Reset12(sender);
		rst11 = false;
	}
	
	private bool rst12;
	private bool init12 = true;
	
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		// Action LookAtTargetAction
		rst12 = true;
		SetActiveComponent(12);
		// LookAtTargetAction (id 8); runs only as the child of Tick11.
		Behave.Runtime.BehaveResult result__ = sender.TickAgent(8, init12, sender, string.Empty, 0f);
		sender.LastTickedAction = 8;
		init12 = (result__ != Behave.Runtime.BehaveResult.Running);
		if (result__ == Behave.Runtime.BehaveResult.Success) { Reset12(sender); return Behave.Runtime.BehaveResult.Success; }
		if (result__ == Behave.Runtime.BehaveResult.Failure) { Reset12(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Also called alone by Tick11 when LookAtTarget finishes while the decorator is still running,
	/// so the look restarts on the next tick.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12) { return; }
		init12 = true;
		sender.ResetAgent(8, sender, string.Empty, 0f);
		rst12 = false;
	}

} // BTBehaviourLibraryNPCT79
