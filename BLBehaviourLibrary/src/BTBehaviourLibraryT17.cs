/*
 * Runs one fixed behaviour tree whose leaves are numbered actions and decorators, each carried out
 * by the agent. Tick and Reset store the agent and data, walk the generated Tick0…Tick8 and
 * Reset0…Reset8 chain, and then clear that state again; a Reset that arrives during a tick is held
 * back until the tick ends. Each decorator node calls TickAgent and ResetAgent on the sender tree
 * with a fixed ID. Those methods pick a registered forward delegate, a matching method on
 * BABehaviourLibrary_BehaviourImpl, or the agent's plain Tick and Reset. Three nodes hand over to
 * embedded subtree instances, and SetActiveComponent tracks which node is current.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT17 : Tree
{
	/// <summary>
	/// Holds the float passed to TickAgent or ResetAgent only while that call runs; TickAgent puts
	/// it back to 0 afterwards.
	/// </summary>
	private float activeFloatParameter;

	/// <summary>
	/// Non-null only inside Tick or Reset; both set it from their agent argument and null it again
	/// before returning.
	/// </summary>
	private IAgent activeAgent;

	private object activeData;

	/// <summary>
	/// Set by SetActiveComponent to the embedded subtree of the current node, or null when that
	/// node is not a subtree node.
	/// </summary>
	private Tree activeReferenceTree;

	/// <summary>
	/// Taken from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;

	private int lastTicked;

	/// <summary>
	/// True for the whole of Tick; Reset checks it so that a reset asked for mid-tick is deferred
	/// rather than run inside the walk.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Raised by Reset when it is called during a tick; Tick checks it after the walk and then runs
	/// the real reset, which clears it.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Holds the init flag of the most recent TickAgent call; TickAgent does not clear it
	/// afterwards.
	/// </summary>
	private bool init;

	/// <summary>
	/// Forward delegates come in sets of three per leaf: init (AIF/DIF), tick (ATF/DTF) and reset
	/// (ARF/DRF). A null field makes TickAgent and ResetAgent fall back to the agent's own methods.
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFWalkRandomDir;

	private TickForward ATFWalkRandomDir;

	private ResetForward ARFWalkRandomDir;

	private TickForward AIFSeekTarget;

	private TickForward ATFSeekTarget;

	private ResetForward ARFSeekTarget;

	private TickForward AIFAttack;

	private TickForward ATFAttack;

	private ResetForward ARFAttack;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	private TickForward DIFWhileTargetNotInRange;

	private TickForward DTFWhileTargetNotInRange;

	private ResetForward DRFWhileTargetNotInRange;

	private TickForward DIFWhileTargetInRange;

	private TickForward DTFWhileTargetInRange;

	private ResetForward DRFWhileTargetInRange;

	private TickForward DIFWhileHealth;

	private TickForward DTFWhileHealth;

	private ResetForward DRFWhileHealth;

	private TickForward DIFWhileNotHealth;

	private TickForward DTFWhileNotHealth;

	private ResetForward DRFWhileNotHealth;

	/// <summary>
	/// Index of the child that the root sequence (Tick0) runs next: 0 for Tick1, 1 for Tick3.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rst flag is set when its node is ticked and cleared by its Reset method, so a reset
	/// only reaches nodes that ran since their last reset, and repeated resets cost nothing.
	/// </summary>
	private bool rst0;

	private bool rst1;

	private bool rst2;

	private bool rst3;

	/// <summary>
	/// Index of the child that the inner sequence (Tick4) runs next: 0 for Tick5, 1 for Tick7.
	/// </summary>
	private int idx4;

	private bool rst4;

	private bool rst5;

	private bool rst6;

	private bool rst7;

	private bool rst8;

	/// <summary>
	/// Core.Init must run before the base Init binds the agent. Forward delegates are looked up on
	/// the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryT17(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Turns on reflection for an agent known only as IAgent, so that its forwards can be found by
	/// name.
	/// </summary>
	internal BTBehaviourLibraryT17(IAgent agent)
	: this(agent, true)
	{
	}

	/// <summary>
	/// Overload resolution picks this constructor for a statically typed
	/// BABehaviourLibrary_BehaviourImpl and skips reflection. With no forwards bound, TickAgent and
	/// ResetAgent call that type's methods directly.
	/// </summary>
	internal BTBehaviourLibraryT17(BABehaviourLibrary_BehaviourImpl agent)
	: this(agent, false)
	{
	}

	/// <summary>
	/// Stays -1 until the first node sets it through SetActiveComponent.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// -1 outside TickAgent and ResetAgent; set to the leaf ID while one of them is dispatching.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// True until decorator 59 first reports Running or has Running children, so that TickAgent
	/// runs its init step on the first tick only; Reset1 sets it back to true.
	/// </summary>
	private bool init1 = true;

	/// <summary>
	/// Subtree instances owned by this tree, one each for nodes 2, 6 and 8; they keep their own
	/// state between ticks and are reset through Reset2, Reset6 and Reset8.
	/// </summary>
	private BTBehaviourLibraryT22 ref2 = new BTBehaviourLibraryT22();

	private bool init3 = true;

	private bool init5 = true;

	private BTBehaviourLibraryT19 ref6 = new BTBehaviourLibraryT19();

	private bool init7 = true;

	private BTBehaviourLibraryT21 ref8 = new BTBehaviourLibraryT21();

	/// <summary>
	/// Does not bind an agent and reflects no forwards; only Core.Init runs.
	/// </summary>
	internal BTBehaviourLibraryT17()
	: base()
	{
		Core.Init();
	}

	/// <summary>
	/// Tells callers which enum holds the action IDs used by this tree.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	/// <summary>
	/// Stored as the library's ContextType; the setter casts any int without checking it, and Reset
	/// puts it back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}

		set
		{
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 5f;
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

		// Writes lastTicked as well, so LastTicked always reports whichever of the action or
		// decorator setters ran last.
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}

		// Mirrors the action setter: a decorator ID written here also becomes LastTicked, for
		// example 59 after Tick1.
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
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
			return "MOB/HugoAgressive";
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
			return 284;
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
	/// Always reports true; the setter discards its value.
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
	/// Maps a node number to the subtree it runs. For example, 2 gives ref2, 6 gives ref6 and 8
	/// gives ref8, while 0, 1, 3, 4, 5, 7 and any other value give null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		int num = id;
		if ((num != 6))
		{
			if ((num != 7))
			{
				if ((num != 8))
				{
					if ((num != 2))
					{
						activeReferenceTree = null;
					}
					else
					{
						activeReferenceTree = ref2;
					}
				}
				else
				{
					activeReferenceTree = ref8;
				}
			}
			else
			{
				activeReferenceTree = null;
			}
		}
		else
		{
			activeReferenceTree = ref6;
		}
	}

	/// <summary>
	/// The sender argument, not this tree, is passed down to every node; TickAgent, ResetAgent,
	/// LastTickedDecorator, ActiveAgent and ActiveData are all read from it.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// The agent and data fields are cleared and tickActive is dropped before the deferred
		// reset, so Reset sees that no tick is active and runs for real.
		BehaveResult result = Tick0(sender);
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
	/// A call made while tickActive is true only records resetRequest; Tick replays it with its own
	/// agent, sender and data once the walk ends.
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
		// Reset0 does nothing when rst0 is clear, for example after the root already finished and
		// reset itself, but the fields below are cleared in any case.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one leaf by ID. If init is true, it first runs the init forward or the impl's Init
	/// method, and a Failure there ends the call with Failure without running the tick step. It
	/// then runs the tick forward, the impl's Tick method, or IAgent.Tick, in that order of
	/// preference.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int num = id;
		switch (num) {
			case 3:
			// When init is true, the forward is null and the agent is not
			// BABehaviourLibrary_BehaviourImpl, no init call is made and the tick step runs
			// directly.
			if (init)
			{
				if (AIFAttack != null)
				{
					if (AIFAttack((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						// This break leaves the whole switch, so the cleanup after it still runs
						// and the tick step is skipped.
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitAttackAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFAttack != null)
			{
				result = ATFAttack((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickAttackAction(sender);
				}
				else
				{
					// The general fallback: an agent that is not BABehaviourLibrary_BehaviourImpl
					// and has no tick forward gets its plain Tick for every leaf ID.
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 11:
			if (init)
			{
				if (AIFEvadeTarget != null)
				{
					if (AIFEvadeTarget((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitEvadeTargetAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickEvadeTargetAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 24:
			if (init)
			{
				if (AIFSeekTarget != null)
				{
					if (AIFSeekTarget((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitSeekTargetAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickSeekTargetAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 27:
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStartAnimationAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStartAnimationAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 29:
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStopAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFStop != null)
			{
				result = ATFStop((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStopAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 34:
			if (init)
			{
				if (AIFWait != null)
				{
					if (AIFWait((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWaitAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFWait != null)
			{
				result = ATFWait((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWaitAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 35:
			if (init)
			{
				if (AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWalkRandomDirAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 37:
			if (init)
			{
				if (DIFDuration != null)
				{
					if (DIFDuration((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitDurationDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (DTFDuration != null)
			{
				result = DTFDuration((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickDurationDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 47:
			if (init)
			{
				if (DIFWhileHealth != null)
				{
					if (DIFWhileHealth((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileHealthDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (DTFWhileHealth != null)
			{
				result = DTFWhileHealth((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileHealthDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 50:
			if (init)
			{
				if (DIFWhileNotHealth != null)
				{
					if (DIFWhileNotHealth((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileNotHealthDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 54:
			if (init)
			{
				if (DIFWhileTargetInRange != null)
				{
					if (DIFWhileTargetInRange((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (DTFWhileTargetInRange != null)
			{
				result = DTFWhileTargetInRange((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileTargetInRangeDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case 59:
			if (init)
			{
				if (DIFWhileTargetNotInRange != null)
				{
					if (DIFWhileTargetNotInRange((Tree)(sender)) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if (DTFWhileTargetNotInRange != null)
			{
				result = DTFWhileTargetNotInRange((Tree)(sender));
			}
			else
			{
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWhileTargetNotInRangeDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			// An ID outside the twelve leaves is logged and reported as Failure; no agent method
			// is called.
			default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = BehaveResult.Failure;
			break;
		}
		// The leaf context is cleared after every dispatch. The init field keeps the last value,
		// because ActiveID already shows that no leaf is running.
		activeID = -1;
		activeStringParameter = (string)(string.Empty);
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one leaf by ID. A registered reset forward runs alone and returns at once. Otherwise
	/// the impl's Reset method runs when the agent has that type, and after the switch the agent's
	/// plain Reset always runs, for unknown IDs as well.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int num = id;
		switch (num) {
			case 3:
			if (ARFAttack != null)
			{
				ARFAttack((Tree)(sender));
				activeID = -1;
				// This early return skips sender.ActiveAgent.Reset and leaves the string and float
				// parameters as set until the next TickAgent or ResetAgent call.
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetAttackAction(sender);
			}
			break;

			case 11:
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetEvadeTargetAction(sender);
			}
			break;

			case 24:
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetSeekTargetAction(sender);
			}
			break;

			case 27:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStartAnimationAction(sender);
			}
			break;

			case 29:
			if (ARFStop != null)
			{
				ARFStop((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStopAction(sender);
			}
			break;

			case 34:
			if (ARFWait != null)
			{
				ARFWait((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWaitAction(sender);
			}
			break;

			case 35:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWalkRandomDirAction(sender);
			}
			break;

			case 37:
			if (DRFDuration != null)
			{
				DRFDuration((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetDurationDecorator(sender);
			}
			break;

			case 47:
			if (DRFWhileHealth != null)
			{
				DRFWhileHealth((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileHealthDecorator(sender);
			}
			break;

			case 50:
			if (DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileNotHealthDecorator(sender);
			}
			break;

			case 54:
			if (DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileTargetInRangeDecorator(sender);
			}
			break;

			case 59:
			if (DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange((Tree)(sender));
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWhileTargetNotInRangeDecorator(sender);
			}
			break;
		}
		// Reached for every ID without a reset forward, including IDs with no case, so the agent
		// always gets a plain Reset after any type-specific one.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = (string)(string.Empty);
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores an init delegate for one of the twelve leaf IDs and returns true; for any other ID
	/// nothing is stored and it returns false. Passing null clears the forward, so TickAgent falls
	/// back again.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int num = id;
		switch (num) {
			case 3:
			AIFAttack = init;
			return true;

			case 11:
			AIFEvadeTarget = init;
			return true;

			case 24:
			AIFSeekTarget = init;
			return true;

			case 27:
			AIFStartAnimation = init;
			return true;

			case 29:
			AIFStop = init;
			return true;

			case 34:
			AIFWait = init;
			return true;

			case 35:
			AIFWalkRandomDir = init;
			return true;

			case 37:
			DIFDuration = init;
			return true;

			case 47:
			DIFWhileHealth = init;
			return true;

			case 50:
			DIFWhileNotHealth = init;
			return true;

			case 54:
			DIFWhileTargetInRange = init;
			return true;

			case 59:
			DIFWhileTargetNotInRange = init;
			return true;

			default:
			return false;
		}
	}

	/// <summary>
	/// Same ID table as SetInitForward, but for the tick delegate that replaces the agent's Tick
	/// call for that leaf.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		int num = id;
		switch (num) {
			case 3:
			ATFAttack = tick;
			return true;

			case 11:
			ATFEvadeTarget = tick;
			return true;

			case 24:
			ATFSeekTarget = tick;
			return true;

			case 27:
			ATFStartAnimation = tick;
			return true;

			case 29:
			ATFStop = tick;
			return true;

			case 34:
			ATFWait = tick;
			return true;

			case 35:
			ATFWalkRandomDir = tick;
			return true;

			case 37:
			DTFDuration = tick;
			return true;

			case 47:
			DTFWhileHealth = tick;
			return true;

			case 50:
			DTFWhileNotHealth = tick;
			return true;

			case 54:
			DTFWhileTargetInRange = tick;
			return true;

			case 59:
			DTFWhileTargetNotInRange = tick;
			return true;

			default:
			return false;
		}
	}

	/// <summary>
	/// Same ID table again, for the reset delegate; once it is set, ResetAgent skips the agent's
	/// plain Reset for that leaf.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int num = id;
		switch (num) {
			case 3:
			ARFAttack = reset;
			return true;

			case 11:
			ARFEvadeTarget = reset;
			return true;

			case 24:
			ARFSeekTarget = reset;
			return true;

			case 27:
			ARFStartAnimation = reset;
			return true;

			case 29:
			ARFStop = reset;
			return true;

			case 34:
			ARFWait = reset;
			return true;

			case 35:
			ARFWalkRandomDir = reset;
			return true;

			case 37:
			DRFDuration = reset;
			return true;

			case 47:
			DRFWhileHealth = reset;
			return true;

			case 50:
			DRFWhileNotHealth = reset;
			return true;

			case 54:
			DRFWhileTargetInRange = reset;
			return true;

			case 59:
			DRFWhileTargetNotInRange = reset;
			return true;

			default:
			return false;
		}
	}

	/// <summary>
	/// Passes each of the twelve leaf IDs with its member name to the three-argument overload; a
	/// null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if ((target != null))
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 34, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 35, "WalkRandomDirAction");
			ReflectForwards(target, 24, "SeekTargetAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 11, "EvadeTargetAction");
			ReflectForwards(target, 37, "DurationDecorator");
			ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 47, "WhileHealthDecorator");
			ReflectForwards(target, 50, "WhileNotHealthDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 36 forward fields by reference, together with the target, to
	/// Resources.ClearDelegate, so that helper can replace any field.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
	}

	/// <summary>
	/// Root sequence of two children: Tick1 (decorator 59 over ref2), then Tick3 (decorator 54 over
	/// a second sequence). A finished child moves idx0 on but the call still returns Running, so
	/// the next child starts on the next tick. For example, Tick1 Success moves idx0 to 1 and
	/// returns Running; Tick3 Success later moves idx0 to 2, which resets and returns Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0) {
			case 0:
			result = Tick1(sender);
			break;

			case 1:
			result = Tick3(sender);
			break;

			// Handles any index past the last child by resetting the sequence and succeeding.
			default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;

			// One failing child fails the whole sequence and resets it, so the next tick starts
			// again at Tick1.
			case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;

			default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets both children even if only the first ran; their own rst guards turn the reset of a
	/// child that never ran into a no-op.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node for leaf 59 with float 10 over subtree ref2. If the decorator succeeds, the
	/// child's finish decides the result. If it fails, the node succeeds. If it is still running,
	/// the child is ticked anyway and only the child is reset when it finishes.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(59, init1, sender, (string)(string.Empty), 10f);
		// Recorded on the sender after the call returns, so it also overwrites LastTicked there.
		sender.LastTickedDecorator = 59;
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			switch (Tick2(sender))
			{
				case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;

				case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;

				default:
				// The decorator gets its init step only until the node first returns Running;
				// after that, TickAgent is called with init false.
				init1 = false;
				return BehaveResult.Running;
			}

			case BehaveResult.Failure:
			Reset1(sender);
			// A failing decorator is turned into Success, so the parent sequence moves on to its
			// next child instead of failing.
			return BehaveResult.Success;

			default:
			switch (Tick2(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
				// While the decorator keeps running, a finished child is reset alone, so ref2
				// starts again on the next tick and the decorator keeps its state.
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets the init flag back to true, resets leaf 59 through the sender with the same parameters
	/// as the tick, and then resets the child. Without this, a later run would skip the decorator's
	/// init step.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(59, sender, (string)(string.Empty), 10f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Runs the embedded ref2 tree with the sender's current agent and data, and resets it as soon
	/// as it reports Success or Failure, so its next run starts fresh.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, (object)(sender.ActiveData));
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;

			case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;

			default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Uses the sender's ActiveAgent and ActiveData, which are only set while the sender is inside
	/// its own Tick or Reset.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		ref2.Reset(sender.ActiveAgent, sender, (object)(sender.ActiveData));
		rst2 = false;
	}

	/// <summary>
	/// Same decorator pattern as Tick1, for leaf 54 with float 10 around the inner sequence Tick4;
	/// a failing decorator also counts as Success here, which ends the root sequence with Success.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(54, init3, sender, (string)(string.Empty), 10f);
		sender.LastTickedDecorator = 54;
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			switch (Tick4(sender))
			{
				case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;

				case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;

				default:
				init3 = false;
				return BehaveResult.Running;
			}

			case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;

			default:
			switch (Tick4(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		// Leaf 54 is reset before the inner sequence, the same order Reset1 uses for leaf 59 and
		// ref2.
		sender.ResetAgent(54, sender, (string)(string.Empty), 10f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Inner sequence: Tick5 (decorator 47 over ref6), then Tick7 (decorator 50 over ref8). It
	/// steps like Tick0, one child per tick, succeeding when idx4 reaches 2 and resetting on any
	/// failure.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch (idx4) {
			case 0:
			result = Tick5(sender);
			break;

			case 1:
			result = Tick7(sender);
			break;

			default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			idx4++;
			if (idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;

			case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;

			default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Puts idx4 back to 0 so the inner sequence starts again at Tick5; Reset3 calls it after
	/// resetting leaf 54.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator node for leaf 47 with float 0.5 over ref6, using the same branch rules as Tick1: a
	/// decorator failure becomes Success and moves the inner sequence on to Tick7.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(47, init5, sender, (string)(string.Empty), 0.5f);
		sender.LastTickedDecorator = 47;
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			switch (Tick6(sender))
			{
				case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;

				case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;

				default:
				init5 = false;
				return BehaveResult.Running;
			}

			case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;

			default:
			switch (Tick6(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(47, sender, (string)(string.Empty), 0.5f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Runs embedded subtree ref6 and resets it as soon as it finishes, the same way as Tick2.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, (object)(sender.ActiveData));
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;

			case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;

			default:
			return BehaveResult.Running;
		}
	}

	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, (object)(sender.ActiveData));
		rst6 = false;
	}

	/// <summary>
	/// Decorator node for leaf 50 with float 0.5 over ref8. Its Success, or its Failure turned into
	/// Success, finishes the inner sequence, which idx4 then shows by reaching 2.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(50, init7, sender, (string)(string.Empty), 0.5f);
		sender.LastTickedDecorator = 50;
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			switch (Tick8(sender))
			{
				case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;

				case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;

				default:
				init7 = false;
				return BehaveResult.Running;
			}

			case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Success;

			default:
			switch (Tick8(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		// Sets init7 back before leaf 50 is reset, so the next run of the node starts with
		// TickAgent's init step again.
		init7 = true;
		sender.ResetAgent(50, sender, (string)(string.Empty), 0.5f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Runs embedded subtree ref8 with the sender's agent and data, and resets it once it reports
	/// Success or Failure.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, (object)(sender.ActiveData));
		BehaveResult result2 = result;
		switch (result2) {
			case BehaveResult.Success:
			Reset8(sender);
			return BehaveResult.Success;

			case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;

			default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Last link of the reset chain; it is reached from Reset7, and from Tick7 directly when ref8
	/// finishes while decorator 50 is still running.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		ref8.Reset(sender.ActiveAgent, sender, (object)(sender.ActiveData));
		rst8 = false;
	}
}
