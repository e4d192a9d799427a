/*
 * Runs a fixed behaviour tree one step per Tick call by walking a chain of private TickN and
 * ResetN methods, whose numbers match the component ids given to SetActiveComponent. The root is a
 * two-step sequence. First comes a decorator with id 33 over the nested
 * BTBehaviourLibraryDragonLordT12 tree, then a decorator with id 31 over a priority selector that
 * picks one of three action sequences. Leaves and decorators are never run inline: they go through
 * sender.TickAgent and sender.ResetAgent, and this class's own versions of those dispatch by id to
 * delegates stored by SetInitForward, SetTickForward and SetResetForward, or fall back to the
 * agent's Tick and Reset. Each node keeps progress fields between calls, so a child that returned
 * Running resumes on the next Tick. Reset walks the same chain to clear that state, and a Reset
 * requested during a Tick is held until the Tick returns.
 */
using System;
using Behave.Runtime;
#pragma warning disable 0219 // variable assigned but not used.
#pragma warning disable 0414 // private field assigned but not used.

/// <summary>
/// Component numbers 0 to 20 name the tree's nodes, each with a TickN that runs it and a ResetN
/// that clears it. Action and decorator ids (2, 4, 8, 17, 18, 21, 22, 24, 31, 33) are a separate
/// numbering used by TickAgent, ResetAgent and the three forward setters.
/// </summary>
public class BTBehaviourLibraryDragonLordT9 : Tree
{
	/// <summary>
	/// activeComponent, activeID and the active parameters describe what is being ticked at this
	/// moment; TickAgent puts activeID back to -1, the string to empty and the float to 0 when it
	/// returns.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running; Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called mid-Tick; Tick checks it after the walk and performs the reset
	/// then.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag of the most recent TickAgent call and is exposed through TickInit;
	/// TickAgent does not clear it afterwards.
	/// </summary>
	private bool init;
	/// <summary>
	/// Three delegates per action or decorator id: the first of each trio is stored by
	/// SetInitForward, the second by SetTickForward and the third by SetResetForward. A null field
	/// makes TickAgent or ResetAgent fall back to the agent's own Tick or Reset.
	/// </summary>
	private TickForward AIFAnimateWizard;
	private TickForward ATFAnimateWizard;
	private ResetForward ARFAnimateWizard;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	/// <summary>
	/// Per-node state. idxN is the current child of a sequence or selector. initN stays true until
	/// a node's tick returns Running, so the next TickAgent call can tell a fresh start from a
	/// resume. rstN records that a node was ticked since its last reset, so ResetN does work,
	/// including calling ResetAgent, only for nodes that actually ran.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool init0 = true;
	private int idx1;
	private bool rst1;
	private bool init2 = true;
	private bool rst2;
	private bool init3 = true;
	private bool rst3;
	private bool init4 = true;
	private bool rst4;
	private bool init5 = true;
	private bool rst5;
	private bool init6 = true;
	private bool rst6;
	private bool init7 = true;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private bool init9 = true;
	private bool rst9;
	private bool init10 = true;
	private bool rst10;
	private bool init11 = true;
	private bool rst11;
	private int idx12;
	private bool rst12;
	private bool init13 = true;
	private bool rst13;
	private bool init14 = true;
	private bool rst14;
	private bool init15 = true;
	private bool rst15;
	private bool init16 = true;
	private bool rst16;
	private bool init17 = true;
	private bool rst17;
	/// <summary>
	/// Nested tree ticked by node 18; SetActiveComponent(18) exposes it as ActiveReferenceTree.
	/// </summary>
	private BTBehaviourLibraryDragonLordT12 ref18 = new BTBehaviourLibraryDragonLordT12();
	private bool rst18;
	private bool init19 = true;
	private bool rst19;
	private int idx20;
	private bool rst20;
	
	/// <summary>
	/// Puts the active and last-ticked state back to defaults and every initN back to true. It then
	/// calls Core.Init and the base Init with the agent, and with reflectAgent true passes the
	/// agent to ReflectForwards before any Tick.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT9(IAgent agent, bool reflectAgent) : 
			base()
	{
		activeComponent = -1;
		
		activeID = -1;
		
		activeStringParameter = string.Empty;
		
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init13 = true;
		init14 = true;
		init15 = true;
		init16 = true;
		init17 = true;
		// Replaces the T12 instance made by the field initializer with a fresh one.
		ref18 = new BTBehaviourLibraryDragonLordT12();
		init19 = true;
		Core.Init();
		if (resetRequest)
		{
		}
		Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT9(IAgent agent) : 
			this(agent, true)
	{
	}
	
	/// <summary>
	/// Calls only Core.Init. The forward fields stay null unless set later, so TickAgent and
	/// ResetAgent fall back to the agent's Tick and Reset.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT9() : 
			base()
	{
		Core.Init();
	}
	
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryDragonLord.ActionType);
		}
	}
	
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
		}
	}
	
	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}
	
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	
	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			// lastTicked is shared with LastTickedDecorator, so LastTicked reports whichever
			// setter ran last. For example, if a leaf sets 18 and then a decorator sets 24, it
			// reads 24.
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	
	public override string Name
	{
		get
		{
			return "FLYING/DragonWander";
		}
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	public override int DataSize
	{
		get
		{
			return 165;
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
	
	/// <summary>
	/// Always reports true; the setter ignores the value.
	/// </summary>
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
	/// Only component 18 has a nested tree, so ActiveReferenceTree is ref18 while node 18 is active
	/// and null for every other node.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 18:
			{
				activeReferenceTree = ref18;
				break;
			}
		default:
			{
				activeReferenceTree = null;
				break;
			}
		}
	}
	
	/// <summary>
	/// Runs one step of the root sequence (Tick20). The agent and data sit in ActiveAgent and
	/// ActiveData only for the length of the call. The nodes themselves read the agent and data
	/// through sender.ActiveAgent and sender.ActiveData.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick20(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived while tickActive was true was only flagged. It is carried out here,
		// after tickActive has gone false, so node state is not cleared halfway through the walk
		// above.
		if (resetRequest)
			Reset(agent, sender, data);
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting now would clear idx and init fields that the TickN methods on the call stack
		// are still using, so the request is only recorded and Tick runs it on return.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset20 cascades to every node. Each ResetN returns at once if its rstN is false, so
		// only nodes ticked since their last reset reach ResetAgent or ref18.Reset.
		Reset20(sender);
		activeData = null;
		activeAgent = null;
		// After the cascade the last-ticked action, decorator and context go back to Unknown;
		// lastTicked itself keeps its value.
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// For each known id, on a first tick (init true) the init forward runs first, and if it
		// returns Running that is the whole result. If it returns Success or Failure, or init is
		// false, the tick forward decides, and with no tick forward the agent's own Tick is
		// called. Example: id 21 with init true, an init forward returning Success and a tick
		// forward returning Running gives Running in the same call.
		switch (id)
		{
		case 2:
			{
				if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (ATFAnimateWizard != null)
					result = ATFAnimateWizard(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 4:
			{
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (ATFAttackWizard != null)
					result = ATFAttackWizard(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 17:
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 18:
			{
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (ATFStop != null)
					result = ATFStop(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 21:
			{
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (ATFWait != null)
					result = ATFWait(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 8:
			{
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (ATFEnableBreath != null)
					result = ATFEnableBreath(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 22:
			{
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (ATFWalkRandomDir != null)
					result = ATFWalkRandomDir(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 24:
			{
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (DTFDuration != null)
					result = DTFDuration(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 33:
			{
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (DTFWhileNotHealth != null)
					result = DTFWhileNotHealth(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		case 31:
			{
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Running)
					result = BehaveResult.Running;
				else if (DTFWhileHealth != null)
					result = DTFWhileHealth(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
		// An id this tree does not use is logged and fails the calling node.
		default:
			{
				Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
				result = BehaveResult.Failure;
				break;
			}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// Calls the reset forward for the id if one is set and returns early. Otherwise, including for
	/// unknown ids (which, unlike in TickAgent, are not logged), it falls through to the agent's
	/// own Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 2:
			{
				if (ARFAnimateWizard != null)
				{
					ARFAnimateWizard(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 4:
			{
				if (ARFAttackWizard != null)
				{
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 17:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 18:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 21:
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 8:
			{
				if (ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 22:
			{
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 24:
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 33:
			{
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			}
		case 31:
			{
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			}
		default:
			{
				break;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores the delegate in the init slot for the id, replacing any earlier one; passing null
	/// clears it. For ids outside the ten this tree uses it stores nothing and returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 2:
			{
				AIFAnimateWizard = init;
				break;
			}
		case 4:
			{
				AIFAttackWizard = init;
				break;
			}
		case 17:
			{
				AIFStartAnimation = init;
				break;
			}
		case 18:
			{
				AIFStop = init;
				break;
			}
		case 21:
			{
				AIFWait = init;
				break;
			}
		case 8:
			{
				AIFEnableBreath = init;
				break;
			}
		case 22:
			{
				AIFWalkRandomDir = init;
				break;
			}
		case 24:
			{
				DIFDuration = init;
				break;
			}
		case 33:
			{
				DIFWhileNotHealth = init;
				break;
			}
		case 31:
			{
				DIFWhileHealth = init;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Same rules as SetInitForward, for the slot TickAgent uses once the init step is over or
	/// returned Success or Failure.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 2:
			{
				ATFAnimateWizard = tick;
				break;
			}
		case 4:
			{
				ATFAttackWizard = tick;
				break;
			}
		case 17:
			{
				ATFStartAnimation = tick;
				break;
			}
		case 18:
			{
				ATFStop = tick;
				break;
			}
		case 21:
			{
				ATFWait = tick;
				break;
			}
		case 8:
			{
				ATFEnableBreath = tick;
				break;
			}
		case 22:
			{
				ATFWalkRandomDir = tick;
				break;
			}
		case 24:
			{
				DTFDuration = tick;
				break;
			}
		case 33:
			{
				DTFWhileNotHealth = tick;
				break;
			}
		case 31:
			{
				DTFWhileHealth = tick;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Same rules as SetInitForward, for the slot that ResetAgent calls in place of the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 2:
			{
				ARFAnimateWizard = reset;
				break;
			}
		case 4:
			{
				ARFAttackWizard = reset;
				break;
			}
		case 17:
			{
				ARFStartAnimation = reset;
				break;
			}
		case 18:
			{
				ARFStop = reset;
				break;
			}
		case 21:
			{
				ARFWait = reset;
				break;
			}
		case 8:
			{
				ARFEnableBreath = reset;
				break;
			}
		case 22:
			{
				ARFWalkRandomDir = reset;
				break;
			}
		case 24:
			{
				DRFDuration = reset;
				break;
			}
		case 33:
			{
				DRFWhileNotHealth = reset;
				break;
			}
		case 31:
			{
				DRFWhileHealth = reset;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Passes each of the ten ids, paired with a name string, to the base ReflectForwards overload;
	/// a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 2, "AnimateWizardAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 18, "StopAction");
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 21, "WaitAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			ReflectForwards(target, 22, "WalkRandomDirAction");
			ReflectForwards(target, 24, "DurationDecorator");
			ReflectForwards(target, 33, "WhileNotHealthDecorator");
			ReflectForwards(target, 31, "WhileHealthDecorator");
		}
	}
	
	/// <summary>
	/// Hands all 30 forward fields, three per id, by reference to Resources.ClearDelegate together
	/// with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAnimateWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAnimateWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
	}
	
	/// <summary>
	/// Priority selector under decorator node 19. It picks one of three sequences and keeps ticking
	/// that one until it finishes.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// Selection happens only on a fresh start. Once a child returns Running, init0 is false
		// and later ticks resume the same child through idx0 until it finishes.
		if (init0)
		{
			// The array is passed unchanged to the agent's SelectTopPriority, and the returned int
			// is read as a PriorityType: Output1 picks node 1, Output2 node 8 and Output3 node 12.
			switch ((BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 2, 0, 1, 2}))
			{
			case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:
				{
					idx0 = 1;
					break;
				}
			case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:
				{
					idx0 = 8;
					break;
				}
			case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput3:
				{
					idx0 = 12;
					break;
				}
			// Unknown, or any value not listed, fails at once without ticking a child; idx0 and
			// init0 keep their values.
			case BLBehaviourLibraryDragonLord.PriorityType.Unknown:
				{
					return BehaveResult.Failure;
				}
			default:
				{
					return BehaveResult.Failure;
				}
			}
		}
		// If idx0 matches none of the three children, result stays Failure and the selector
		// resets.
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			{
				result = Tick1(sender);
				break;
			}
		case 8:
			{
				result = Tick8(sender);
				break;
			}
		case 12:
			{
				result = Tick12(sender);
				break;
			}
		}
		// Success or Failure resets the selector, so the next entry chooses a branch again.
		switch (result)
		{
		case BehaveResult.Success:
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
		case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
		case BehaveResult.Running:
			{
				init0 = false;
				return BehaveResult.Running;
			}
		}
		return BehaveResult.Failure;
	}
	
	private void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset8(sender);
		Reset12(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Six-step sequence: id 18, id 17 with "Idle", id 21 with 6.5, id 8 with "True", id 21 with 1,
	/// then id 17 with "Stand". Each child must succeed before the next runs.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
		case 0:
			{
				result = Tick2(sender);
				break;
			}
		case 1:
			{
				result = Tick3(sender);
				break;
			}
		case 2:
			{
				result = Tick4(sender);
				break;
			}
		case 3:
			{
				result = Tick5(sender);
				break;
			}
		case 4:
			{
				result = Tick6(sender);
				break;
			}
		case 5:
			{
				result = Tick7(sender);
				break;
			}
		// An idx1 outside 0 to 5 counts as a finished sequence: it resets and succeeds.
		default:
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
		}
		switch (result)
		{
		case BehaveResult.Success:
			{
				idx1++;
				if (idx1 >= 6)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				// idx1 - 1 is the child that just succeeded. Cases 1 to 5 tick the next child in
				// this same call, but child 0 has no case. Example: idx1 is 0 and node 2 succeeds,
				// so idx1 becomes 1, idx1 - 1 is 0 and the call returns Running. On the next Tick
				// node 3 succeeds, idx1 becomes 2, and case 1 recurses straight into node 4.
				switch (idx1 - 1)
				{
				case 1:
					{
						return Tick1(sender);
					}
				case 2:
					{
						return Tick1(sender);
					}
				case 3:
					{
						return Tick1(sender);
					}
				case 4:
					{
						return Tick1(sender);
					}
				case 5:
					{
						return Tick1(sender);
					}
				}
				return BehaveResult.Running;
			}
		// A failing child fails the whole sequence, and Reset1 clears idx1 so it restarts from
		// node 2.
		case BehaveResult.Failure:
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
		// Running leaves idx1 unchanged, so the same child is ticked on the next entry.
		default:
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>
	/// Clears the sequence position and every child that ran since the last reset.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf for id 18. It passes init2 so a first tick is marked, records 18 as the last ticked
	/// action and keeps init2 false while Running. On Success or Failure it resets itself, which
	/// sets init2 back to true and calls sender.ResetAgent with the same arguments as the tick.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(18, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 18;
		// With init2 false, the next TickAgent call for this leaf skips the init forward and goes
		// to the tick forward.
		init2 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent(18, sender, string.Empty, 0f);
		rst2 = false;
	}
	
	/// <summary>
	/// Same leaf pattern as node 2, for id 17 with the string "Idle".
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(17, init3, sender, "Idle", 0f);
		sender.LastTickedAction = 17;
		init3 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent(17, sender, "Idle", 0f);
		rst3 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 21 with float 6.5; Reset4 passes the same 6.5 to ResetAgent.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(21, init4, sender, string.Empty, 6.5f);
		sender.LastTickedAction = 21;
		init4 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		init4 = true;
		sender.ResetAgent(21, sender, string.Empty, 6.5f);
		rst4 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 8 with the string "True".
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(8, init5, sender, "True", 0f);
		sender.LastTickedAction = 8;
		init5 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset5(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent(8, sender, "True", 0f);
		rst5 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 21 with float 1.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(21, init6, sender, string.Empty, 1f);
		sender.LastTickedAction = 21;
		init6 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent(21, sender, string.Empty, 1f);
		rst6 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 17 with the string "Stand"; its success ends sequence node 1.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(17, init7, sender, "Stand", 0f);
		sender.LastTickedAction = 17;
		init7 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7)
			return;
		init7 = true;
		sender.ResetAgent(17, sender, "Stand", 0f);
		rst7 = false;
	}
	
	/// <summary>
	/// Three-step sequence: id 18, id 17 with "Stand", then id 21 with 1.5.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result;
		switch (idx8)
		{
		case 0:
			{
				result = Tick9(sender);
				break;
			}
		case 1:
			{
				result = Tick10(sender);
				break;
			}
		case 2:
			{
				result = Tick11(sender);
				break;
			}
		default:
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
		}
		switch (result)
		{
		case BehaveResult.Success:
			{
				idx8++;
				if (idx8 >= 3)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				// Only child 1 has a case. Success of node 9 ends the call with Running, success
				// of node 10 runs node 11 in the same call, and success of node 11 brings idx8 to
				// 3 and ends the sequence with Success.
				switch (idx8 - 1)
				{
				case 1:
					{
						return Tick8(sender);
					}
				}
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
		default:
			{
				return BehaveResult.Running;
			}
		}
	}
	
	private void Reset8(Tree sender)
	{
		if (!rst8)
			return;
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 18.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(18, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 18;
		init9 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if (!rst9)
			return;
		init9 = true;
		sender.ResetAgent(18, sender, string.Empty, 0f);
		rst9 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 17 with the string "Stand".
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(17, init10, sender, "Stand", 0f);
		sender.LastTickedAction = 17;
		init10 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if (!rst10)
			return;
		init10 = true;
		sender.ResetAgent(17, sender, "Stand", 0f);
		rst10 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 21 with float 1.5.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(21, init11, sender, string.Empty, 1.5f);
		sender.LastTickedAction = 21;
		init11 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset11(Tree sender)
	{
		if (!rst11)
			return;
		init11 = true;
		sender.ResetAgent(21, sender, string.Empty, 1.5f);
		rst11 = false;
	}
	
	/// <summary>
	/// Three-step sequence: id 18, id 17 with "Walk", then decorator node 15 wrapping the id 22
	/// leaf.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result;
		switch (idx12)
		{
		case 0:
			{
				result = Tick13(sender);
				break;
			}
		case 1:
			{
				result = Tick14(sender);
				break;
			}
		case 2:
			{
				result = Tick15(sender);
				break;
			}
		default:
			{
				Reset12(sender);
				return BehaveResult.Success;
			}
		}
		switch (result)
		{
		case BehaveResult.Success:
			{
				idx12++;
				if (idx12 >= 3)
				{
					Reset12(sender);
					return BehaveResult.Success;
				}
				// As in node 8: success of node 13 returns Running, success of node 14 ticks node
				// 15 at once, and success of node 15 ends the sequence.
				switch (idx12 - 1)
				{
				case 1:
					{
						return Tick12(sender);
					}
				}
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			{
				Reset12(sender);
				return BehaveResult.Failure;
			}
		default:
			{
				return BehaveResult.Running;
			}
		}
	}
	
	private void Reset12(Tree sender)
	{
		if (!rst12)
			return;
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst12 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 18.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent(18, init13, sender, string.Empty, 0f);
		sender.LastTickedAction = 18;
		init13 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset13(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset13(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset13(Tree sender)
	{
		if (!rst13)
			return;
		init13 = true;
		sender.ResetAgent(18, sender, string.Empty, 0f);
		rst13 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 17 with the string "Walk".
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent(17, init14, sender, "Walk", 0f);
		sender.LastTickedAction = 17;
		init14 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset14(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset14(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset14(Tree sender)
	{
		if (!rst14)
			return;
		init14 = true;
		sender.ResetAgent(17, sender, "Walk", 0f);
		rst14 = false;
	}
	
	/// <summary>
	/// Decorator for id 24 with float 2 over leaf node 16. It ticks the decorator first, then acts
	/// on its result. The decorator's Failure becomes this node's Success, and any result other
	/// than Success or Failure keeps the child running.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = sender.TickAgent(24, init15, sender, string.Empty, 2f);
		sender.LastTickedDecorator = 24;
		switch (result)
		{
		case BehaveResult.Success:
			{
				switch (Tick16(sender))
				{
				case BehaveResult.Success:
					{
						Reset15(sender);
						return BehaveResult.Success;
					}
				case BehaveResult.Failure:
					{
						Reset15(sender);
						return BehaveResult.Failure;
					}
				}
				// The child is still Running; init15 goes false so the next TickAgent call for id
				// 24 is not treated as a first tick.
				init15 = false;
				return BehaveResult.Running;
			}
		// The decorator's own Failure is passed up as Success, so sequence node 12 counts this
		// step as done. Reset15 also resets the child.
		case BehaveResult.Failure:
			{
				Reset15(sender);
				return BehaveResult.Success;
			}
		}
		// Reached when id 24 returns neither Success nor Failure. The child is ticked anyway, and
		// each time it finishes it is reset and started over while this node stays Running.
		switch (Tick16(sender))
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			{
				// Tick16 already reset itself on finishing, which cleared rst16, so this call
				// returns at once. The child's next tick starts fresh with init16 true.
				Reset16(sender);
				break;
			}
		}
		init15 = false;
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent with the tick's arguments, then the child.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if (!rst15)
			return;
		init15 = true;
		sender.ResetAgent(24, sender, string.Empty, 2f);
		Reset16(sender);
		rst15 = false;
	}
	
	/// <summary>
	/// Same leaf pattern, for id 22 with float 0.5.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result = sender.TickAgent(22, init16, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 22;
		init16 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset16(sender);
			return result;
		}
		if (result == BehaveResult.Failure)
		{
			Reset16(sender);
			return result;
		}
		return BehaveResult.Running;
	}
	
	private void Reset16(Tree sender)
	{
		if (!rst16)
			return;
		init16 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.5f);
		rst16 = false;
	}
	
	/// <summary>
	/// Decorator for id 33 with float 0.99 over node 18, the nested tree; it is the first step of
	/// the root sequence. It follows the same result handling as node 15.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult result = sender.TickAgent(33, init17, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 33;
		switch (result)
		{
		case BehaveResult.Success:
			{
				switch (Tick18(sender))
				{
				case BehaveResult.Success:
					{
						Reset17(sender);
						return BehaveResult.Success;
					}
				case BehaveResult.Failure:
					{
						Reset17(sender);
						return BehaveResult.Failure;
					}
				}
				init17 = false;
				return BehaveResult.Running;
			}
		// Failure of id 33 becomes Success, which lets root node 20 advance to node 19. Example:
		// idx20 is 0, this returns Success, idx20 becomes 1 and Tick20 returns Running; the next
		// Tick enters node 19.
		case BehaveResult.Failure:
			{
				Reset17(sender);
				return BehaveResult.Success;
			}
		}
		// While id 33 keeps returning Running, the nested tree is ticked every call and restarted
		// each time it finishes.
		switch (Tick18(sender))
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			{
				Reset18(sender);
				break;
			}
		}
		init17 = false;
		return BehaveResult.Running;
	}
	
	private void Reset17(Tree sender)
	{
		if (!rst17)
			return;
		init17 = true;
		sender.ResetAgent(33, sender, string.Empty, 0.99f);
		Reset18(sender);
		rst17 = false;
	}
	
	/// <summary>
	/// Ticks the nested tree with the sender's current agent and data, so it shares the agent and
	/// data of this Tick.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
			{
				Reset18(sender);
				return BehaveResult.Success;
			}
		case BehaveResult.Failure:
			{
				Reset18(sender);
				return BehaveResult.Failure;
			}
		}
		// Any result other than Success or Failure leaves ref18 mid-run and rst18 set, so a later
		// Reset18 will reset it.
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the nested tree only if it was ticked since the last reset.
	/// </summary>
	private void Reset18(Tree sender)
	{
		if (!rst18)
			return;
		ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}
	
	/// <summary>
	/// Decorator for id 31 with float 0.99 over priority selector node 0; it is the second step of
	/// the root sequence. It follows the same result handling as node 15.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult result = sender.TickAgent(31, init19, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 31;
		switch (result)
		{
		case BehaveResult.Success:
			{
				switch (Tick0(sender))
				{
				case BehaveResult.Success:
					{
						Reset19(sender);
						return BehaveResult.Success;
					}
				case BehaveResult.Failure:
					{
						Reset19(sender);
						return BehaveResult.Failure;
					}
				}
				init19 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			{
				Reset19(sender);
				return BehaveResult.Success;
			}
		}
		switch (Tick0(sender))
		{
		case BehaveResult.Success:
		case BehaveResult.Failure:
			{
				// Tick0 already ran Reset0 when it finished, so this call does nothing. The
				// selector's next entry has init0 true and chooses a branch again.
				Reset0(sender);
				break;
			}
		}
		init19 = false;
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent, then the whole priority selector subtree.
	/// </summary>
	private void Reset19(Tree sender)
	{
		if (!rst19)
			return;
		init19 = true;
		sender.ResetAgent(31, sender, string.Empty, 0.99f);
		Reset0(sender);
		rst19 = false;
	}
	
	/// <summary>
	/// Root sequence: node 17 first, then node 19. Every Tick call starts here and descends to
	/// whichever node is still in progress.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult result;
		switch (idx20)
		{
		case 0:
			{
				result = Tick17(sender);
				break;
			}
		case 1:
			{
				result = Tick19(sender);
				break;
			}
		// An idx20 outside 0 to 1 counts as finished: the root resets and succeeds.
		default:
			{
				Reset20(sender);
				return BehaveResult.Success;
			}
		}
		switch (result)
		{
		case BehaveResult.Success:
			{
				// Node 19 never starts in the same call in which node 17 succeeds: idx20 moves to
				// 1 and the root returns Running. When node 19 succeeds, idx20 reaches 2, both
				// children reset and the root succeeds, so the next Tick begins again at node 17.
				idx20++;
				if (idx20 >= 2)
				{
					Reset20(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			{
				// A failing child fails the root, and Reset20 clears idx20 so the next Tick starts
				// again at node 17.
				Reset20(sender);
				return BehaveResult.Failure;
			}
		default:
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>
	/// Clears the root position and cascades into both decorator subtrees; each part returns early
	/// if it was not ticked since its last reset.
	/// </summary>
	private void Reset20(Tree sender)
	{
		if (!rst20)
			return;
		idx20 = 0;
		Reset17(sender);
		Reset19(sender);
		rst20 = false;
	}
}
