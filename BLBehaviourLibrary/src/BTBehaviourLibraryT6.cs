/*
 * Runs a fixed behaviour tree for one agent: Tick walks nested two-child sequences, condition
 * decorators and four embedded sub-trees, and Reset rewinds it. Each sequence starts its next
 * child only on a later call. Decorators reach game logic through the sender tree's TickAgent and
 * ResetAgent. These map a numeric ID to a registered forwarding delegate, else to a typed method
 * on BABehaviourLibrary_BehaviourImpl, else to the agent's generic Tick or Reset. Agent, data and
 * parameters sit in fields only for the length of a call. Per-node rst flags limit resets to nodes
 * ticked since their last reset, and a Reset asked for mid-Tick waits until Tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// The nodes form this hierarchy. Tick0 is a sequence of Tick1 then Tick11, and Tick1 is decorator
/// 43 over Tick2. Tick2 is a sequence of Tick3 then Tick5, and Tick3 is decorator 59 over sub-tree
/// ref4. Tick5 is decorator 54 over Tick6, which is a sequence of Tick7 then Tick9. Tick7 is
/// decorator 47 over ref8, Tick9 is decorator 50 over ref10, and Tick11 runs ref11. Each TickN has
/// a matching ResetN, and the number N is what SetActiveComponent records.
/// </summary>
public class BTBehaviourLibraryT6 : Tree
{
	/// <summary>
	/// Prepares a tree bound to agent: it clears the active state, calls Core.Init, then calls the
	/// base Init with the agent. Only when reflectAgent is true does it bind forwarding delegates
	/// from the agent. Without reflection every forward stays null, so TickAgent and ResetAgent
	/// fall back to the typed methods, or to the generic Tick and Reset, of whichever agent is
	/// active at call time.
	/// </summary>
	internal BTBehaviourLibraryT6(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		Core.Init();
		// Initing tree
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Binds a generic agent with reflection on, so ReflectForwards(agent) runs over the ID and
	/// name list below.
	/// </summary>
	internal BTBehaviourLibraryT6(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Takes the concrete agent type with reflection off. When that agent is the sender's active
	/// agent, TickAgent and ResetAgent still reach its typed Init, Tick and Reset methods directly,
	/// with no delegates set.
	/// </summary>
	internal BTBehaviourLibraryT6(BABehaviourLibrary_BehaviourImpl agent) : this((IAgent)agent, false)
	{
	}
	
	/// <summary>
	/// Number of the node most recently entered by a TickN method, from 0 to 11, and -1 until the
	/// first tick; it is not cleared when Tick returns.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID passed to the TickAgent or ResetAgent call in progress; -1 between calls.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data given to Tick or Reset, exposed through ActiveAgent and ActiveData only while
	/// that call runs and null otherwise.
	/// </summary>
	private IAgent activeAgent;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time taken at the start of the latest Tick; it is read once per call, so
	/// every node in one step sees the same LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of the last ticked action or decorator was assigned most recently through
	/// the property setters; Reset does not clear it.
	/// </summary>
	private int lastTicked;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick carries out the reset once Tick0 has returned
	/// and the active state is cleared.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag from the most recent TickAgent call, exposed by TickInit; it is not cleared when
	/// that call ends.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each initN flag is true until decorator node N first returns Running after its last reset.
	/// It is passed to TickAgent so the decorator's init step runs only on the first tick of each
	/// activation, and ResetN sets it back to true.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Embedded sub-trees ticked by nodes 4, 8, 10 and 11. Each is created once with this tree and
	/// reused, and its own Reset is called whenever its node resets; ref4 and ref8 are separate
	/// instances of the same type.
	/// </summary>
	private BTBehaviourLibraryT7 ref4 = new BTBehaviourLibraryT7();
	private bool init5 = true;
	private bool init7 = true;
	private BTBehaviourLibraryT7 ref8 = new BTBehaviourLibraryT7();
	private bool init9 = true;
	private BTBehaviourLibraryT5 ref10 = new BTBehaviourLibraryT5();
	private BTBehaviourLibraryT4 ref11 = new BTBehaviourLibraryT4();
	/// <summary>
	/// Forwarding delegates, three per ID. The AIF or DIF field runs on a node's first tick, the
	/// ATF or DTF field on each tick that gets past init, and the ARF or DRF field on reset. A null
	/// field makes TickAgent or ResetAgent take the fallback path. The Set...Forward methods,
	/// ReflectForwards and ResetForwards change these fields.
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
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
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
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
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
	/// idx0, idx2 and idx6 hold the index of the child that sequences 0, 2 and 6 will tick next. A
	/// value of 2 means the sequence has finished, and it is reset back to 0 in the same call.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN flag is set when node N is ticked and cleared by ResetN. ResetN therefore does
	/// work only for nodes touched since their last reset, and repeated resets of the same node are
	/// harmless.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private int idx6;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	
	/// <summary>
	/// Builds the tree with Core.Init only, skipping the base Init and reflection, so every
	/// forwarding delegate starts null.
	/// </summary>
	internal BTBehaviourLibraryT6()
	{
		Core.Init();
	}
	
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
	/// The setter casts the integer straight to ContextType with no range check; Reset sets it back
	/// to Unknown.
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
	
	/// <summary>
	/// The setter also copies the value into lastTicked, as does the LastTickedDecorator setter, so
	/// LastTicked reports whichever of the two was assigned last.
	/// </summary>
	public override  int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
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
			return "HORSE/HorseBehaviour";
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
			return 450;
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
	/// Always reports true; assigned values are ignored.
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
	/// Records id as the active component and exposes the matching sub-tree through
	/// ActiveReferenceTree. Nodes 4, 8, 10 and 11 map to ref4, ref8, ref10 and ref11, and every
	/// other node maps to null. Parents call this before their children, so after a tick it holds
	/// the last node entered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 4:
			activeReferenceTree = ref4;
			break;
		case 8:
			activeReferenceTree = ref8;
			break;
		case 10:
			activeReferenceTree = ref10;
			break;
		case 11:
			activeReferenceTree = ref11;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	
	/// <summary>
	/// Entry point for one step of the tree. It publishes agent and data, stamps the tick time,
	/// runs the root node, and clears the published state before returning the root's result.
	/// Running means the tree must be ticked again to continue. Success or Failure means the root
	/// has already reset itself, so the next call starts from the first child.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		// Setting active data
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// Clearing active data
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived while Tick0 ran was only recorded. It is carried out here, after
		// tickActive is false, so it never rewinds nodes in the middle of their own tick.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Rewinds every node ticked since its last reset, starting at the root, then clears the last
	/// ticked action, decorator and context. If called from inside a tick, it only records the
	/// request and returns.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		// Agent and data are published again so the reset path can read them through ActiveAgent
		// and ActiveData, as the tick path does.
		activeAgent = agent;
		// Setting active data
		activeData = data;
		Reset0(sender);
		
		// Clearing active data
		activeData = null;
		activeAgent = null;
		// lastTicked itself is left unchanged here.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs the game logic for one action or decorator ID and records the ID, init flag and
	/// parameters for callbacks to read. For a known ID with init true, it runs the init delegate,
	/// or failing that the agent's typed Init method; an init Failure ends the call with Failure
	/// and skips ticking. Otherwise the result comes from the tick delegate, else the typed Tick
	/// method, else the agent's generic Tick. Unknown IDs log an error and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Every case follows the same pattern: the first nine cases use action methods and the
		// last six use decorator methods. The node methods in this class pass only the decorator
		// IDs 43, 59, 54, 47 and 50.
		switch(id)
		{
		case 29:
			if(init)
			{
				if(AIFStop != null)
				{
					if(AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					// With no init delegate and an agent of another type, no init step runs at
					// all, and ticking goes ahead.
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			// A registered tick delegate takes precedence over the agent's methods, even when the
			// agent is BABehaviourLibrary_BehaviourImpl.
			if(ATFStop != null)
			{
				result = ATFStop(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				break;
			}
			// The generic Tick is the last fallback and requires sender.ActiveAgent to be set.
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 34:
			if(init)
			{
				if(AIFWait != null)
				{
					if(AIFWait(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFWait != null)
			{
				result = ATFWait(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 35:
			if(init)
			{
				if(AIFWalkRandomDir != null)
				{
					if(AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 27:
			if(init)
			{
				if(AIFStartAnimation != null)
				{
					if(AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 11:
			if(init)
			{
				if(AIFEvadeTarget != null)
				{
					if(AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 8:
			if(init)
			{
				if(AIFDieEffect != null)
				{
					if(AIFDieEffect(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 19:
			if(init)
			{
				if(AIFNotifyDeath != null)
				{
					if(AIFNotifyDeath(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 1:
			if(init)
			{
				if(AIFAdjustExperience != null)
				{
					if(AIFAdjustExperience(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 7:
			if(init)
			{
				if(AIFDestroy != null)
				{
					if(AIFDestroy(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(ATFDestroy != null)
			{
				result = ATFDestroy(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 37:
			if(init)
			{
				if(DIFDuration != null)
				{
					if(DIFDuration(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(DTFDuration != null)
			{
				result = DTFDuration(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 43:
			if(init)
			{
				if(DIFWhileAlive != null)
				{
					if(DIFWhileAlive(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(DTFWhileAlive != null)
			{
				result = DTFWhileAlive(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 59:
			if(init)
			{
				if(DIFWhileTargetNotInRange != null)
				{
					if(DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(DTFWhileTargetNotInRange != null)
			{
				result = DTFWhileTargetNotInRange(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 54:
			if(init)
			{
				if(DIFWhileTargetInRange != null)
				{
					if(DIFWhileTargetInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(DTFWhileTargetInRange != null)
			{
				result = DTFWhileTargetInRange(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 47:
			if(init)
			{
				if(DIFWhileHealth != null)
				{
					if(DIFWhileHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(DTFWhileHealth != null)
			{
				result = DTFWhileHealth(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 50:
			if(init)
			{
				if(DIFWhileNotHealth != null)
				{
					if(DIFWhileNotHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
			}
			if(DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		// An unknown ID is logged and fails; the ID and parameters are still cleared below.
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
	/// Resets the game logic behind one ID. If a reset delegate is registered, it runs alone and
	/// the method returns at once. Otherwise the typed Reset method runs when the active agent is
	/// BABehaviourLibrary_BehaviourImpl, and the agent's generic Reset is called as well. Unknown
	/// IDs go straight to the generic Reset and log nothing.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 29:
			if(ARFStop != null)
			{
				ARFStop(sender);
				// This early return skips the generic Reset and leaves the string and float
				// parameters as they were set above.
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
		case 34:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
		case 35:
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
			}
			break;
		case 27:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
		case 11:
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
			}
			break;
		case 8:
			if(ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
			}
			break;
		case 19:
			if(ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
			}
			break;
		case 1:
			if(ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
			}
			break;
		case 7:
			if(ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
			}
			break;
		case 37:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
			}
			break;
		case 43:
			if(DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
			}
			break;
		case 59:
			if(DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
			}
			break;
		case 54:
			if(DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
			}
			break;
		case 47:
			if(DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
			}
			break;
		case 50:
			if(DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
			}
			break;
		default:
			break;
		}
		// Reached for every ID without a reset delegate, including unknown ones; it requires
		// sender.ActiveAgent to be non-null.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores the init delegate for id, replacing any earlier one, and returns true; passing null
	/// clears it so TickAgent falls back. An ID outside the fifteen handled returns false and
	/// stores nothing. SetTickForward and SetResetForward below follow the same rules for their own
	/// fields.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 29:
			AIFStop = init;
			break;
		case 34:
			AIFWait = init;
			break;
		case 35:
			AIFWalkRandomDir = init;
			break;
		case 27:
			AIFStartAnimation = init;
			break;
		case 11:
			AIFEvadeTarget = init;
			break;
		case 8:
			AIFDieEffect = init;
			break;
		case 19:
			AIFNotifyDeath = init;
			break;
		case 1:
			AIFAdjustExperience = init;
			break;
		case 7:
			AIFDestroy = init;
			break;
		case 37:
			DIFDuration = init;
			break;
		case 43:
			DIFWhileAlive = init;
			break;
		case 59:
			DIFWhileTargetNotInRange = init;
			break;
		case 54:
			DIFWhileTargetInRange = init;
			break;
		case 47:
			DIFWhileHealth = init;
			break;
		case 50:
			DIFWhileNotHealth = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 29:
			ATFStop = tick;
			break;
		case 34:
			ATFWait = tick;
			break;
		case 35:
			ATFWalkRandomDir = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 11:
			ATFEvadeTarget = tick;
			break;
		case 8:
			ATFDieEffect = tick;
			break;
		case 19:
			ATFNotifyDeath = tick;
			break;
		case 1:
			ATFAdjustExperience = tick;
			break;
		case 7:
			ATFDestroy = tick;
			break;
		case 37:
			DTFDuration = tick;
			break;
		case 43:
			DTFWhileAlive = tick;
			break;
		case 59:
			DTFWhileTargetNotInRange = tick;
			break;
		case 54:
			DTFWhileTargetInRange = tick;
			break;
		case 47:
			DTFWhileHealth = tick;
			break;
		case 50:
			DTFWhileNotHealth = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 29:
			ARFStop = reset;
			break;
		case 34:
			ARFWait = reset;
			break;
		case 35:
			ARFWalkRandomDir = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 11:
			ARFEvadeTarget = reset;
			break;
		case 8:
			ARFDieEffect = reset;
			break;
		case 19:
			ARFNotifyDeath = reset;
			break;
		case 1:
			ARFAdjustExperience = reset;
			break;
		case 7:
			ARFDestroy = reset;
			break;
		case 37:
			DRFDuration = reset;
			break;
		case 43:
			DRFWhileAlive = reset;
			break;
		case 59:
			DRFWhileTargetNotInRange = reset;
			break;
		case 54:
			DRFWhileTargetInRange = reset;
			break;
		case 47:
			DRFWhileHealth = reset;
			break;
		case 50:
			DRFWhileNotHealth = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// For a non-null target, calls the three-argument ReflectForwards once for each of the fifteen
	/// IDs. Each ID is paired with the name suffix the typed methods use, such as 29 with
	/// StopAction. A null target changes nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 34, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 35, "WalkRandomDirAction");
			ReflectForwards(target, 11, "EvadeTargetAction");
			ReflectForwards(target, 8, "DieEffectAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 7, "DestroyAction");
			ReflectForwards(target, 37, "DurationDecorator");
			ReflectForwards(target, 43, "WhileAliveDecorator");
			ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 47, "WhileHealthDecorator");
			ReflectForwards(target, 50, "WhileNotHealthDecorator");
		}
	}
	
	/// <summary>
	/// Passes each of the 45 forwarding fields by reference, with target, to
	/// Resources.ClearDelegate, so that call can overwrite the stored delegate. Any field left null
	/// makes later calls fall back to the typed or generic agent methods.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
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
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
	}
	
	/// <summary>
	/// Root sequence: ticks child idx0, which is Tick1 and then Tick11. A child's Success moves
	/// idx0 on and returns Running. Success of the second child, or Failure of either child, resets
	/// the whole tree and is returned. Example: on call 1, Tick1 succeeds, idx0 becomes 1 and
	/// Running is returned. On call 2, Tick11 succeeds, idx0 becomes 2, Reset0 sets it to 0 and
	/// Success is returned, so call 3 starts over at Tick1.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marked before ticking children so Reset0 knows this node holds state to clear.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result__;
		switch(idx0)
		{
		case 0:
			result__ = Tick1(sender);
			break;
		case 1:
			result__ = Tick11(sender);
			break;
		// Reachable only if idx0 holds a value other than 0 or 1; the node then resets and reports
		// Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(result__)
		{
		case BehaveResult.Success:
			++idx0;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds the root: the index goes to 0, then both children are reset. The rst0 check makes a
	/// Reset after the tree has already finished and reset itself do nothing.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset11(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Decorator 43 guarding sequence 2; the decorator's result picks the path. On Success, it
	/// ticks the child and passes on a finished child's result after resetting. On Failure, it
	/// resets the node and reports Success to the parent, so a false condition lets the root move
	/// on instead of failing. On any other result, such as Running, it still ticks the child,
	/// restarts a child that finished, and keeps returning Running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Dispatched through sender rather than this tree, so the sender's registered forwards and
		// active agent decide the result.
		BehaveResult result_ = sender.TickAgent(43, init1, sender, string.Empty, 0f);
		// Recorded on the sender after the call; when the sender is this class, its setter also
		// updates LastTicked.
		sender.LastTickedDecorator = 43;
		switch(result_)
		{
		case BehaveResult.Success:
			switch(Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				init1 = false;
				return BehaveResult.Running;
			}
		// Example: if decorator 43 fails on the first tick, Reset1 calls ResetAgent(43) and
		// Reset2, and Success goes to Tick0. Tick0 then sets idx0 to 1, and Tick11 runs on the
		// next call.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		default:
			switch(Tick2(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				// Tick2 has already reset itself before returning Success or Failure, so rst2 is
				// false and this call does nothing. The child simply starts over from idx2 = 0 on
				// the next tick.
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds node 1: it re-arms the init flag, resets decorator 43 through the sender, then
	/// resets the child sequence. The whole method is skipped when node 1 has not been ticked since
	/// its last reset.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(43, sender, string.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Sequence 2 runs Tick3, then Tick5, one child per call, with the root sequence's rules.
	/// Example: Tick3 succeeds, idx2 becomes 1 and Running is returned. On a later call Tick5
	/// fails, so Reset2 puts idx2 back to 0 and Failure goes up to node 1. If decorator 43 had
	/// succeeded, node 1 resets itself and passes Failure to the root.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result__;
		switch(idx2)
		{
		case 0:
			result__ = Tick3(sender);
			break;
		case 1:
			result__ = Tick5(sender);
			break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch(result__)
		{
		case BehaveResult.Success:
			++idx2;
			if(idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	
	/// <summary>
	/// Decorator 59 over sub-tree ref4, with the same result handling as Tick1; it passes 10 as the
	/// float parameter to both tick and reset.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result_ = sender.TickAgent(59, init3, sender, string.Empty, 10f);
		sender.LastTickedDecorator = 59;
		switch(result_)
		{
		case BehaveResult.Success:
			switch(Tick4(sender))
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
			switch(Tick4(sender))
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
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(59, sender, string.Empty, 10f);
		Reset4(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Ticks sub-tree ref4 with the sender's active agent and data. Its Success or Failure resets
	/// the sub-tree and is passed up; anything else is reported as Running.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result_ = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result_)
		{
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Calls ref4.Reset only if node 4 was ticked since its last reset; the agent and data are read
	/// from the sender at reset time.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	
	/// <summary>
	/// Decorator 54 over sequence 6, with float parameter 10 and the same handling as Tick1.
	/// Because a failing decorator reports Success, sequence 2 can finish with Success even when
	/// neither guarded child ran.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result_ = sender.TickAgent(54, init5, sender, string.Empty, 10f);
		sender.LastTickedDecorator = 54;
		switch(result_)
		{
		case BehaveResult.Success:
			switch(Tick6(sender))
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
			switch(Tick6(sender))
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
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(54, sender, string.Empty, 10f);
		Reset6(sender);
		rst5 = false;
	}
	
	/// <summary>
	/// Sequence 6 runs Tick7, then Tick9, one child per call, with the root sequence's rules. It
	/// ends with Success only after both children have succeeded on separate calls.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result__;
		switch(idx6)
		{
		case 0:
			result__ = Tick7(sender);
			break;
		case 1:
			result__ = Tick9(sender);
			break;
		default:
			Reset6(sender);
			return BehaveResult.Success;
		}
		switch(result__)
		{
		case BehaveResult.Success:
			++idx6;
			if(idx6 >= 2)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset6(Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		idx6 = 0;
		Reset7(sender);
		Reset9(sender);
		rst6 = false;
	}
	
	/// <summary>
	/// Decorator 47 over ref8, passing 0.99 as the float parameter to both tick and reset; handling
	/// matches Tick1.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result_ = sender.TickAgent(47, init7, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 47;
		switch(result_)
		{
		case BehaveResult.Success:
			switch(Tick8(sender))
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
			switch(Tick8(sender))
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
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(47, sender, string.Empty, 0.99f);
		Reset8(sender);
		rst7 = false;
	}
	
	/// <summary>
	/// Same handling as Tick4, for sub-tree ref8.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result_ = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result_)
		{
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
	
	private void Reset8(Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	
	/// <summary>
	/// Decorator 50 over ref10, also with float parameter 0.99; handling matches Tick1.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result_ = sender.TickAgent(50, init9, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 50;
		switch(result_)
		{
		case BehaveResult.Success:
			switch(Tick10(sender))
			{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			default:
				init9 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Success;
		default:
			switch(Tick10(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset10(sender);
				break;
			}
			init9 = false;
			return BehaveResult.Running;
		}
	}
	
	private void Reset9(Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(50, sender, string.Empty, 0.99f);
		Reset10(sender);
		rst9 = false;
	}
	
	/// <summary>
	/// Same handling as Tick4, for sub-tree ref10.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result_ = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result_)
		{
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset10(Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	
	/// <summary>
	/// Second child of the root, which ticks sub-tree ref11 directly with no decorator. Its Failure
	/// therefore reaches Tick0 and fails the whole tree after a full reset.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result_ = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result_)
		{
		case BehaveResult.Success:
			Reset11(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset11(Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst11 = false;
	}
}
