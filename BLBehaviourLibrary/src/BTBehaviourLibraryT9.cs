/*
 * Runs a fixed behaviour tree for one agent: Tick enters a hierarchy of TickN/ResetN methods in
 * which sequence nodes keep a child cursor, decorator nodes gate a single child, and leaf nodes
 * either run an action through sender.TickAgent or tick one of five nested subtrees. TickAgent and
 * ResetAgent map numeric action and decorator ids to handlers. They try a delegate registered
 * through SetInitForward, SetTickForward or SetResetForward first, then the typed methods of a
 * BABehaviourLibrary_BehaviourImpl agent, and finally the agent's generic Tick and Reset. Per-node
 * rst flags record which nodes ran since their last reset, so ResetN only undoes started work, and
 * initN flags tell a decorator whether its next tick is its first. A Reset that arrives while a
 * tick is in progress is deferred until Tick has unwound.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryT9 : Tree 
{
	/// <summary>
	/// Builds a tree bound to an agent. It puts every tracking field into its idle state, runs
	/// Core.Init and then base.Init(agent), and when reflectAgent is true passes the agent to
	/// ReflectForwards so handler delegates can be looked up by name for each id.
	/// </summary>
	internal BTBehaviourLibraryT9(IAgent agent, bool reflectAgent)
		:	base()
	{
		// -1 means no node and no action or decorator id is being processed; SetActiveComponent
		// and TickAgent overwrite these while work is under way and TickAgent puts activeID back
		// to -1.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		// Unknown is the idle value for the context and both last-ticked enums, the same values
		// Reset restores after a full reset.
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		// Each initN flag starts true so the first tick of its node passes init=true to TickAgent
		// and runs the init handler before the tick handler.
		init1 = true;
		init3 = true;
		init5 = true;
		init7 = true;
		// Each referenced subtree gets its own instance, so ref10 and ref12, both
		// BTBehaviourLibraryT8, and ref8 and ref13, both BTBehaviourLibraryT13, keep separate
		// state.
		ref8 = new BTBehaviourLibraryT13();
		init9 = true;
		ref10 = new BTBehaviourLibraryT8();
		init11 = true;
		ref12 = new BTBehaviourLibraryT8();
		ref13 = new BTBehaviourLibraryT13();
		ref14 = new BTBehaviourLibraryT11();
		init15 = true;
		// Core.Init runs before base.Init(agent) and before any forwards are reflected; the
		// parameterless constructor calls it as well.
		Core.Init();
		base.Init(agent);
		// The BABehaviourLibrary_BehaviourImpl constructor passes false here; for that agent type
		// TickAgent and ResetAgent already reach its InitXxx, TickXxx and ResetXxx methods
		// directly whenever no delegate is registered.
		if (reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// Agents of any other IAgent type get their forwards reflected.
	/// </summary>
	internal BTBehaviourLibraryT9(IAgent agent)
		:	this(agent, true)
	{
	}

	/// <summary>
	/// The cast selects the IAgent overload, with reflectAgent false.
	/// </summary>
	internal BTBehaviourLibraryT9(BABehaviourLibrary_BehaviourImpl agent)
		:	this((IAgent)agent, false)
	{
	}

	/// <summary>
	/// Index of the node most recently entered, written by SetActiveComponent and exposed through
	/// ActiveComponent.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Id of the TickAgent or ResetAgent call in progress; -1 between calls.
	/// </summary>
	private int activeID = -1;

	/// <summary>
	/// String parameter of the TickAgent or ResetAgent call in progress, for example
	/// "ChangeNameColor" while node 9 runs action 25.
	/// </summary>
	private string activeStringParameter = string.Empty;

	/// <summary>
	/// Written through the ActiveContext setter, which casts any int without a range check.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	/// <summary>
	/// Written by the LastTickedAction setter, which also copies the value into lastTicked; Reset
	/// sets it back to Unknown directly.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Handler delegates come in threes per id: the AIF field runs on a first tick (init=true), ATF
	/// on every tick and ARF on reset. A null field makes TickAgent or ResetAgent fall back to the
	/// agent's own methods. Each is assigned by id through SetInitForward, SetTickForward or
	/// SetResetForward and passed to Resources.ClearDelegate by ResetForwards. The Stop trio
	/// belongs to action id 29.
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	/// <summary>
	/// Wait handlers, action id 34.
	/// </summary>
	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	/// <summary>
	/// StartAnimation handlers, action id 27.
	/// </summary>
	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	/// <summary>
	/// WalkRandomDir handlers, action id 35.
	/// </summary>
	private TickForward AIFWalkRandomDir;

	private TickForward ATFWalkRandomDir;

	private ResetForward ARFWalkRandomDir;

	/// <summary>
	/// DieEffect handlers, action id 8. Action id 8 is not node index 8 of SetActiveComponent; ids
	/// and node indices are separate numbering schemes.
	/// </summary>
	private TickForward AIFDieEffect;

	private TickForward ATFDieEffect;

	private ResetForward ARFDieEffect;

	/// <summary>
	/// NotifyDeath handlers, action id 19.
	/// </summary>
	private TickForward AIFNotifyDeath;

	private TickForward ATFNotifyDeath;

	private ResetForward ARFNotifyDeath;

	/// <summary>
	/// AdjustExperience handlers, action id 1.
	/// </summary>
	private TickForward AIFAdjustExperience;

	private TickForward ATFAdjustExperience;

	private ResetForward ARFAdjustExperience;

	/// <summary>
	/// Destroy handlers, action id 7.
	/// </summary>
	private TickForward AIFDestroy;

	private TickForward ATFDestroy;

	private ResetForward ARFDestroy;

	/// <summary>
	/// StartAnimationOnce handlers, action id 28.
	/// </summary>
	private TickForward AIFStartAnimationOnce;

	private TickForward ATFStartAnimationOnce;

	private ResetForward ARFStartAnimationOnce;

	/// <summary>
	/// SeekTarget handlers, action id 24.
	/// </summary>
	private TickForward AIFSeekTarget;

	private TickForward ATFSeekTarget;

	private ResetForward ARFSeekTarget;

	/// <summary>
	/// Attack handlers, action id 3.
	/// </summary>
	private TickForward AIFAttack;

	private TickForward ATFAttack;

	private ResetForward ARFAttack;

	/// <summary>
	/// EvadeTarget handlers, action id 11.
	/// </summary>
	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	/// <summary>
	/// SendMessage handlers, action id 25. Of all action ids, only 25 is ticked by a node in this
	/// class (node 9).
	/// </summary>
	private TickForward AIFSendMessage;

	private TickForward ATFSendMessage;

	private ResetForward ARFSendMessage;

	/// <summary>
	/// Decorator handlers use the same init, tick and reset triple with DIF, DTF and DRF prefixes;
	/// Duration is decorator id 37.
	/// </summary>
	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	/// <summary>
	/// WhileTargetNotInRange handlers, decorator id 59.
	/// </summary>
	private TickForward DIFWhileTargetNotInRange;

	private TickForward DTFWhileTargetNotInRange;

	private ResetForward DRFWhileTargetNotInRange;

	/// <summary>
	/// WhileTargetInRange handlers, decorator id 54.
	/// </summary>
	private TickForward DIFWhileTargetInRange;

	private TickForward DTFWhileTargetInRange;

	private ResetForward DRFWhileTargetInRange;

	/// <summary>
	/// WhileHealth handlers, decorator id 47.
	/// </summary>
	private TickForward DIFWhileHealth;

	private TickForward DTFWhileHealth;

	private ResetForward DRFWhileHealth;

	/// <summary>
	/// WhileNotHealth handlers, decorator id 50.
	/// </summary>
	private TickForward DIFWhileNotHealth;

	private TickForward DTFWhileNotHealth;

	private ResetForward DRFWhileNotHealth;

	/// <summary>
	/// WhileAlive handlers, decorator id 43, which gates node 1 at the top of the tree.
	/// </summary>
	private TickForward DIFWhileAlive;

	private TickForward DTFWhileAlive;

	private ResetForward DRFWhileAlive;

	/// <summary>
	/// WhileNotCreative handlers, decorator id 49, which gates node 3.
	/// </summary>
	private TickForward DIFWhileNotCreative;

	private TickForward DTFWhileNotCreative;

	private ResetForward DRFWhileNotCreative;

	/// <summary>
	/// WhileTargetIsPlayer handlers, decorator id 58, which gates node 5.
	/// </summary>
	private TickForward DIFWhileTargetIsPlayer;

	private TickForward DTFWhileTargetIsPlayer;

	private ResetForward DRFWhileTargetIsPlayer;

	/// <summary>
	/// WhileNotAngry handlers, decorator id 48, which gates node 7.
	/// </summary>
	private TickForward DIFWhileNotAngry;

	private TickForward DTFWhileNotAngry;

	private ResetForward DRFWhileNotAngry;

	/// <summary>
	/// WhileTargetIsMob handlers, decorator id 57, which gates node 11.
	/// </summary>
	private TickForward DIFWhileTargetIsMob;

	private TickForward DTFWhileTargetIsMob;

	private ResetForward DRFWhileTargetIsMob;

	/// <summary>
	/// WhileAngry handlers, decorator id 44, which gates node 15.
	/// </summary>
	private TickForward DIFWhileAngry;

	private TickForward DTFWhileAngry;

	private ResetForward DRFWhileAngry;

	/// <summary>
	/// Child cursor of the root sequence, node 0: 0 selects node 1 and 1 selects node 14; Reset0
	/// sets it back to 0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN, so a reset only descends into
	/// nodes that ran since their last reset and does not call ResetAgent for untouched ids.
	/// </summary>
	private bool rst0;

	private bool rst1;

	/// <summary>
	/// Child cursor of sequence node 2: 0 selects node 3 and 1 selects node 13.
	/// </summary>
	private int idx2;

	private bool rst2;

	private bool rst3;

	/// <summary>
	/// Child cursor of sequence node 4: 0 selects node 5 and 1 selects node 11.
	/// </summary>
	private int idx4;

	private bool rst4;

	private bool rst5;

	/// <summary>
	/// Child cursor of sequence node 6, ranging over 0, 1 and 2 for nodes 7, 9 and 15.
	/// </summary>
	private int idx6;

	private bool rst6;

	private bool rst7;

	private bool rst8;

	private bool rst9;

	private bool rst10;

	private bool rst11;

	private bool rst12;

	private bool rst13;

	private bool rst14;

	private bool rst15;

	/// <summary>
	/// First-tick flag for decorator node 1. Tick1 clears it whenever the node stays Running, and
	/// Reset1 sets it again.
	/// </summary>
	private bool init1 = true;

	private bool init3 = true;

	private bool init5 = true;

	private bool init7 = true;

	/// <summary>
	/// Subtree ticked by node 8 and returned by ActiveReferenceTree while node 8 is the active
	/// component.
	/// </summary>
	private BTBehaviourLibraryT13 ref8 = new BTBehaviourLibraryT13();

	/// <summary>
	/// First-tick flag for action node 9, recomputed by Tick9 after every tick.
	/// </summary>
	private bool init9 = true;

	/// <summary>
	/// Subtree ticked by node 10, the child of decorator node 15.
	/// </summary>
	private BTBehaviourLibraryT8 ref10 = new BTBehaviourLibraryT8();

	private bool init11 = true;

	/// <summary>
	/// Subtree ticked by node 12, the child of decorator node 11.
	/// </summary>
	private BTBehaviourLibraryT8 ref12 = new BTBehaviourLibraryT8();

	/// <summary>
	/// Subtree ticked by node 13, the second child of sequence node 2.
	/// </summary>
	private BTBehaviourLibraryT13 ref13 = new BTBehaviourLibraryT13();

	/// <summary>
	/// Subtree ticked by node 14, the second child of the root sequence.
	/// </summary>
	private BTBehaviourLibraryT11 ref14 = new BTBehaviourLibraryT11();

	private bool init15 = true;

	/// <summary>
	/// Builds the tree without an agent: only Core.Init runs, with no base.Init call and no
	/// reflection, and the fields keep their initializer values.
	/// </summary>
	internal BTBehaviourLibraryT9()
		:	base()
	{
		Core.Init();
	}

	/// <summary>
	/// Reports the enum type whose values name the action ids handled here.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	/// <summary>
	/// True only between entry and exit of Tick; Reset reads the backing field to decide whether to
	/// defer.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	/// <summary>
	/// The getter casts the enum back to int; Reset restores Unknown.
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

	/// <summary>
	/// Fixed at 3 for this tree.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}

	/// <summary>
	/// Meaningful only inside a TickAgent or ResetAgent call; -1 otherwise.
	/// </summary>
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

	/// <summary>
	/// Float parameter of the call in progress; every node in this class passes 0, and TickAgent
	/// resets it to 0 when it finishes.
	/// </summary>
	private float activeFloatParameter;

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	/// <summary>
	/// Agent passed to Tick or Reset, published only for the length of that call and null
	/// otherwise.
	/// </summary>
	private IAgent activeAgent;

	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	/// <summary>
	/// Data passed to Tick or Reset, published and cleared together with activeAgent.
	/// </summary>
	private object activeData;

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	/// <summary>
	/// Holds the id most recently written through either last-ticked setter of this instance. For
	/// example, setting LastTickedAction to 25 and then LastTickedDecorator to 44 leaves 44 here.
	/// </summary>
	private int lastTicked;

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
		// The setter stores both the typed value and the plain id in lastTicked.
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
		// Like the action setter, this also overwrites lastTicked, so the two setters share that
		// field.
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Resources.Time captured when the latest Tick started; Reset does not change it.
	/// </summary>
	private float lastTickTime;

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name
	{
		get
		{
			return "MOB/GoblinBehaviour";
		}
	}

	public override string ToString ()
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

	/// <summary>
	/// Subtree belonging to the active node, set by SetActiveComponent; null unless the active node
	/// is 8, 10, 12, 13 or 14.
	/// </summary>
	private Tree activeReferenceTree;

	/// <summary>
	/// Guards against running a full Reset while Tick0 is still on the stack.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set when Reset is called during a tick; Tick checks it after the tree has unwound and then
	/// runs the reset.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, read through TickInit; it is not
	/// cleared afterwards.
	/// </summary>
	private bool init;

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
			return 934;
		}
	}

	/// <summary>
	/// This tree reports no debug support, and AssetData returns null.
	/// </summary>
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
	/// Always reports true; the setter discards any value assigned to it.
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
	/// Records the node being entered and picks the subtree that ActiveReferenceTree reports. Only
	/// nodes 8, 10, 12, 13 and 14 tick subtrees; any other index clears the reference. The value is
	/// not restored when a child returns, so after a tick that last entered node 9 it still reads 9
	/// even though control has gone back through nodes 6, 5, 4, 3, 2, 1 and 0.
	/// </summary>
	private void SetActiveComponent ( int id )
	{
		activeComponent = id;
		switch (id)
		{
			case 8:
				activeReferenceTree = ref8;
				break;
			case 10:
				activeReferenceTree = ref10;
				break;
			case 12:
				activeReferenceTree = ref12;
				break;
			case 13:
				activeReferenceTree = ref13;
				break;
			case 14:
				activeReferenceTree = ref14;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Runs one tick of the whole tree. It publishes agent and data, stamps lastTickTime, runs the
	/// root sequence, clears the published state and only then carries out any reset requested
	/// during the tick, so Reset0 never runs while Tick0 is on the stack.
	/// </summary>
	public override BehaveResult Tick ( IAgent agent, Tree sender, object data )
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// The sender, not this instance, is passed down: every node dispatches TickAgent,
		// ResetAgent and the last-ticked setters through it, and reads its ActiveAgent and
		// ActiveData.
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		// tickActive must be false before the deferred Reset below, or Reset would just set
		// resetRequest again and return.
		tickActive = false;
		if (resetRequest)
			Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// Resets the whole tree by letting Reset0 descend through every node whose rst flag is set.
	/// When called during Tick it only records the request, and Tick performs the reset afterwards.
	/// </summary>
	public override void Reset ( IAgent agent, Tree sender, object data )
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		// The request is cleared before Reset0 runs, so a reset triggered from inside Reset0 is
		// not remembered.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// These enum fields are written directly instead of through the setters, so lastTicked
		// keeps its previous value.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one action or decorator by id. For a known id: when init is true, the init delegate
	/// runs if set, or otherwise the agent's InitXxx method if the agent is a
	/// BABehaviourLibrary_BehaviourImpl, and a Failure there ends the call with Failure. Next comes
	/// the tick delegate, else the typed TickXxx method, else the generic IAgent.Tick, and its
	/// result is returned. The per-call fields are set before dispatch and cleared after it.
	/// </summary>
	public override BehaveResult TickAgent ( int id, bool init, Tree sender, string stringParameter, float floatParameter )
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		// The field is only published for handlers through TickInit; the parameter, not the field,
		// drives the init branches below.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// Id 29, Stop, shows the pattern every case repeats. When init is true but there is no
			// init delegate and the agent is not a BABehaviourLibrary_BehaviourImpl, the init step
			// is skipped and only the tick step runs.
			case 29:
				if (init)
				{
					if (AIFStop != null)
					{
						// An init Failure breaks out of the switch with result Failure and no
						// tick; Success or Running from init goes on to the tick step in the same
						// call.
						if (AIFStop(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				// The tick delegate has priority over the typed method, so registering ATFStop
				// replaces TickStopAction even for a BABehaviourLibrary_BehaviourImpl agent.
				if (ATFStop != null)
				{
					result = ATFStop(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
					break;
				}
				else
				{
					// Fallback for agents of other types: the generic Tick gets only the sender,
					// with no id argument.
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 34, Wait handlers, same init-then-tick order.
			case 34:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 27, StartAnimation handlers.
			case 27:
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 35, WalkRandomDir handlers.
			case 35:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 8, DieEffect handlers.
			case 8:
				if (init)
				{
					if (AIFDieEffect != null)
					{
						if (AIFDieEffect(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 19, NotifyDeath handlers.
			case 19:
				if (init)
				{
					if (AIFNotifyDeath != null)
					{
						if (AIFNotifyDeath(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 1, AdjustExperience handlers.
			case 1:
				if (init)
				{
					if (AIFAdjustExperience != null)
					{
						if (AIFAdjustExperience(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFAdjustExperience != null)
				{
					result = ATFAdjustExperience(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 7, Destroy handlers.
			case 7:
				if (init)
				{
					if (AIFDestroy != null)
					{
						if (AIFDestroy(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFDestroy != null)
				{
					result = ATFDestroy(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 28, StartAnimationOnce handlers.
			case 28:
				if (init)
				{
					if (AIFStartAnimationOnce != null)
					{
						if (AIFStartAnimationOnce(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationOnceAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFStartAnimationOnce != null)
				{
					result = ATFStartAnimationOnce(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationOnceAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 24, SeekTarget handlers.
			case 24:
				if (init)
				{
					if (AIFSeekTarget != null)
					{
						if (AIFSeekTarget(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 3, Attack handlers.
			case 3:
				if (init)
				{
					if (AIFAttack != null)
					{
						if (AIFAttack(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFAttack != null)
				{
					result = ATFAttack(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 11, EvadeTarget handlers.
			case 11:
				if (init)
				{
					if (AIFEvadeTarget != null)
					{
						if (AIFEvadeTarget(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 25, SendMessage handlers, reached from node 9 with the string parameter
			// "ChangeNameColor".
			case 25:
				if (init)
				{
					if (AIFSendMessage != null)
					{
						if (AIFSendMessage(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSendMessageAction(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (ATFSendMessage != null)
				{
					result = ATFSendMessage(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSendMessageAction(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Decorator ids use the same dispatch with the DIF and DTF delegates and the typed
			// XxxDecorator methods; id 37 is Duration.
			case 37:
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 59, WhileTargetNotInRange handlers.
			case 59:
				if (init)
				{
					if (DIFWhileTargetNotInRange != null)
					{
						if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 54, WhileTargetInRange handlers.
			case 54:
				if (init)
				{
					if (DIFWhileTargetInRange != null)
					{
						if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 47, WhileHealth handlers.
			case 47:
				if (init)
				{
					if (DIFWhileHealth != null)
					{
						if (DIFWhileHealth(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 50, WhileNotHealth handlers.
			case 50:
				if (init)
				{
					if (DIFWhileNotHealth != null)
					{
						if (DIFWhileNotHealth(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 43, WhileAlive handlers, ticked by node 1.
			case 43:
				if (init)
				{
					if (DIFWhileAlive != null)
					{
						if (DIFWhileAlive(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileAlive != null)
				{
					result = DTFWhileAlive(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 49, WhileNotCreative handlers, ticked by node 3.
			case 49:
				if (init)
				{
					if (DIFWhileNotCreative != null)
					{
						if (DIFWhileNotCreative(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileNotCreative != null)
				{
					result = DTFWhileNotCreative(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 58, WhileTargetIsPlayer handlers, ticked by node 5.
			case 58:
				if (init)
				{
					if (DIFWhileTargetIsPlayer != null)
					{
						if (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileTargetIsPlayer != null)
				{
					result = DTFWhileTargetIsPlayer(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 48, WhileNotAngry handlers, ticked by node 7.
			case 48:
				if (init)
				{
					if (DIFWhileNotAngry != null)
					{
						if (DIFWhileNotAngry(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileNotAngry != null)
				{
					result = DTFWhileNotAngry(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 57, WhileTargetIsMob handlers, ticked by node 11.
			case 57:
				if (init)
				{
					if (DIFWhileTargetIsMob != null)
					{
						if (DIFWhileTargetIsMob(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileTargetIsMob != null)
				{
					result = DTFWhileTargetIsMob(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Id 44, WhileAngry handlers, ticked by node 15.
			case 44:
				if (init)
				{
					if (DIFWhileAngry != null)
					{
						if (DIFWhileAngry(sender) == BehaveResult.Failure) 
						{
							result = BehaveResult.Failure; 
							break; 
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAngryDecorator(sender) == BehaveResult.Failure) 
					{
						result = BehaveResult.Failure; 
						break; 
					}
				}
				if (DTFWhileAngry != null)
				{
					result = DTFWhileAngry(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAngryDecorator(sender);
					break;
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// Any id without a case logs an error and fails without calling any handler.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + (object)id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared after every dispatch, including the error and init-failure paths, so properties
		// read between calls see -1, an empty string and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator by id. A registered reset delegate replaces all other reset
	/// work: it is called, activeID is cleared and the method returns, so the agent's generic Reset
	/// is skipped and the string and float parameters keep this call's values. Without a delegate,
	/// the typed ResetXxx runs for a BABehaviourLibrary_BehaviourImpl agent. Every path that does
	/// not return early, including ids that match no case, then calls the agent's generic Reset.
	/// </summary>
	public override void ResetAgent ( int id, Tree sender, string stringParameter, float floatParameter )
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// Id 29, Stop; every case below has the same three branches for its own id.
			case 29:
				if (ARFStop != null)
				{
					// Early return: the generic Reset at the end is not reached on this branch.
					ARFStop(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
					// Breaking out of the switch leads to the generic Reset below, so this agent
					// gets both the typed and the generic reset.
					break;
				}
				else
				{
					// Agents of other types get only the generic Reset below.
					break;
				}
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
					break;
				}
				else
				{
					break;
				}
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
					break;
				}
				else
				{
					break;
				}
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
					break;
				}
				else
				{
					break;
				}
			case 8:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 19:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 1:
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 7:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 28:
				if (ARFStartAnimationOnce != null)
				{
					ARFStartAnimationOnce(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationOnceAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 24:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 3:
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 11:
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
					break;
				}
				else
				{
					break;
				}
			case 25:
				if (ARFSendMessage != null)
				{
					ARFSendMessage(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSendMessageAction(sender);
					break;
				}
				else
				{
					break;
				}
			// Decorator ids reset the same way through the DRF delegates or the typed
			// ResetXxxDecorator methods.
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
					break;
				}
				else
				{
					break;
				}
			case 59:
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 54:
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 47:
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 50:
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 43:
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 49:
				if (DRFWhileNotCreative != null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 58:
				if (DRFWhileTargetIsPlayer != null)
				{
					DRFWhileTargetIsPlayer(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 48:
				if (DRFWhileNotAngry != null)
				{
					DRFWhileNotAngry(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 57:
				if (DRFWhileTargetIsMob != null)
				{
					DRFWhileTargetIsMob(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
					break;
				}
				else
				{
					break;
				}
			case 44:
				if (DRFWhileAngry != null)
				{
					DRFWhileAngry(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAngryDecorator(sender);
					break;
				}
				else
				{
					break;
				}
		}
		// Reached after a typed reset, for agents of other types and for ids with no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores a first-tick handler for the id, replacing any earlier one; passing null brings back
	/// the fallback to the agent's InitXxx method. Returns false and changes nothing for ids with
	/// no case, e.g. 2.
	/// </summary>
	public override bool SetInitForward ( int id, TickForward init )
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
			case 28:
				AIFStartAnimationOnce = init;
				break;
			case 24:
				AIFSeekTarget = init;
				break;
			case 3:
				AIFAttack = init;
				break;
			case 11:
				AIFEvadeTarget = init;
				break;
			case 25:
				AIFSendMessage = init;
				break;
			case 37:
				DIFDuration = init;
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
			case 43:
				DIFWhileAlive = init;
				break;
			case 49:
				DIFWhileNotCreative = init;
				break;
			case 58:
				DIFWhileTargetIsPlayer = init;
				break;
			case 48:
				DIFWhileNotAngry = init;
				break;
			case 57:
				DIFWhileTargetIsMob = init;
				break;
			case 44:
				DIFWhileAngry = init;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the per-tick handler for the id in the matching ATF or DTF field; returns false for
	/// ids with no case.
	/// </summary>
	public override bool SetTickForward ( int id, TickForward tick )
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
			case 28:
				ATFStartAnimationOnce = tick;
				break;
			case 24:
				ATFSeekTarget = tick;
				break;
			case 3:
				ATFAttack = tick;
				break;
			case 11:
				ATFEvadeTarget = tick;
				break;
			case 25:
				ATFSendMessage = tick;
				break;
			case 37:
				DTFDuration = tick;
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
			case 43:
				DTFWhileAlive = tick;
				break;
			case 49:
				DTFWhileNotCreative = tick;
				break;
			case 58:
				DTFWhileTargetIsPlayer = tick;
				break;
			case 48:
				DTFWhileNotAngry = tick;
				break;
			case 57:
				DTFWhileTargetIsMob = tick;
				break;
			case 44:
				DTFWhileAngry = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the reset handler for the id in the matching ARF or DRF field; returns false for ids
	/// with no case.
	/// </summary>
	public override bool SetResetForward ( int id, ResetForward reset )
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
			case 28:
				ARFStartAnimationOnce = reset;
				break;
			case 24:
				ARFSeekTarget = reset;
				break;
			case 3:
				ARFAttack = reset;
				break;
			case 11:
				ARFEvadeTarget = reset;
				break;
			case 25:
				ARFSendMessage = reset;
				break;
			case 37:
				DRFDuration = reset;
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
			case 43:
				DRFWhileAlive = reset;
				break;
			case 49:
				DRFWhileNotCreative = reset;
				break;
			case 58:
				DRFWhileTargetIsPlayer = reset;
				break;
			case 48:
				DRFWhileNotAngry = reset;
				break;
			case 57:
				DRFWhileTargetIsMob = reset;
				break;
			case 44:
				DRFWhileAngry = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// For a non-null target, passes each of the 24 ids with its handler base name to the
	/// three-argument ReflectForwards overload; a null target does nothing. Each name matches the
	/// suffix of the typed Init, Tick and Reset methods that TickAgent and ResetAgent call for the
	/// same id, e.g. 29 with "StopAction".
	/// </summary>
	public override void ReflectForwards ( object target )
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 34, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 35, "WalkRandomDirAction");
			ReflectForwards(target, 8, "DieEffectAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 7, "DestroyAction");
			ReflectForwards(target, 28, "StartAnimationOnceAction");
			ReflectForwards(target, 24, "SeekTargetAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 11, "EvadeTargetAction");
			ReflectForwards(target, 25, "SendMessageAction");
			ReflectForwards(target, 37, "DurationDecorator");
			ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 47, "WhileHealthDecorator");
			ReflectForwards(target, 50, "WhileNotHealthDecorator");
			ReflectForwards(target, 43, "WhileAliveDecorator");
			ReflectForwards(target, 49, "WhileNotCreativeDecorator");
			ReflectForwards(target, 58, "WhileTargetIsPlayerDecorator");
			ReflectForwards(target, 48, "WhileNotAngryDecorator");
			ReflectForwards(target, 57, "WhileTargetIsMobDecorator");
			ReflectForwards(target, 44, "WhileAngryDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 72 delegate fields, the init, tick and reset handler for all 24 ids, to
	/// Resources.ClearDelegate together with the same target.
	/// </summary>
	public override void ResetForwards ( object target )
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
		Resources.ClearDelegate(ref AIFStartAnimationOnce, target);
		Resources.ClearDelegate(ref ATFStartAnimationOnce, target);
		Resources.ClearDelegate(ref ARFStartAnimationOnce, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFSendMessage, target);
		Resources.ClearDelegate(ref ATFSendMessage, target);
		Resources.ClearDelegate(ref ARFSendMessage, target);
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
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DIFWhileNotAngry, target);
		Resources.ClearDelegate(ref DTFWhileNotAngry, target);
		Resources.ClearDelegate(ref DRFWhileNotAngry, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DIFWhileAngry, target);
		Resources.ClearDelegate(ref DTFWhileAngry, target);
		Resources.ClearDelegate(ref DRFWhileAngry, target);
	}

	/// <summary>
	/// Root sequence, node 0, over decorator node 1 and subtree node 14. When node 1 succeeds, idx0
	/// becomes 1 and idx0-1 is 0, which has no inner case, so Running is returned and node 14 runs
	/// on the next tick. When node 14 succeeds, idx0 reaches 2 and the sequence resets and
	/// succeeds. A Failure from either child resets everything and fails.
	/// </summary>
	private BehaveResult Tick0 ( Tree sender )
	{
		// Marks the node as ticked so Reset0 will descend into it.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result10000;

		switch (idx0)
		{
			case 0:
				result10000 = Tick1(sender);
				break;
			case 1:
				result10000 = Tick14(sender);
				break;
			// An out-of-range cursor resets the node and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		// A Running child matches neither case and falls through to the final return, leaving idx0
		// unchanged so the same child resumes on the next tick.
		switch (result10000)
		{
			case BehaveResult.Success:

				idx0++;
				if (idx0 < 2)
				{
					switch (idx0 - 1 )
					{
						case 1:
							return Tick0(sender);
					}
					return BehaveResult.Running;
				}
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Does nothing when rst0 is false; otherwise it rewinds the cursor and asks both children to
	/// reset, and each child checks its own flag.
	/// </summary>
	private void Reset0 ( Tree sender )
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node 1 gates node 2 with decorator 43. If the decorator succeeds, the child is
	/// ticked, and a finished child's result is passed up after this node resets. If the decorator
	/// fails, the node resets and returns Success, so the root sequence moves on instead of
	/// failing. If the decorator is Running, the child is still ticked, but a finished child only
	/// resets itself and this node stays Running.
	/// </summary>
	private BehaveResult Tick1 ( Tree sender )
	{
		rst1 = true;
		SetActiveComponent(1);
		// Dispatched through the sender; LastTickedDecorator is set on the sender only after the
		// call returns.
		BehaveResult result2 = sender.TickAgent(43, init1, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 43;

		switch (result2)
		{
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
						// Clearing the flag makes later ticks call TickAgent with init=false until
						// Reset1 sets it again.
						init1 = false;
						return BehaveResult.Running;
				}

			// For example, if decorator 43 fails, the root sequence advances from node 1 to node
			// 14 on its next tick.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// Running case: the child's completion does not end this node; only the child's state
			// is reset, so node 2 starts over on the next tick while the decorator keeps running.
			default:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
						Reset2(sender);
						break;
					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets the init flag again, resets decorator 43 through the sender and then resets node 2;
	/// guarded by rst1.
	/// </summary>
	private void Reset1 ( Tree sender )
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent(43, sender, string.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence node 2 over decorator node 3 and subtree node 13. After node 3 succeeds, Running is
	/// returned and node 13 starts on the next tick. After node 13 succeeds, idx2 reaches 2 and the
	/// node resets and succeeds.
	/// </summary>
	private BehaveResult Tick2 ( Tree sender )
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result10001;

		switch (idx2)
		{
			case 0:
				result10001 = Tick3(sender);
				break;
			case 1:
				result10001 = Tick13(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}

		switch (result10001)
		{
			case BehaveResult.Success:

				// With two children, idx2 moves 0 to 1 to 2, and only the move to 2 finishes the
				// sequence.
				idx2++;
				if (idx2 < 2)
				{
					return BehaveResult.Running;
				}
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2 ( Tree sender )
	{
		if (!rst2)
			return;
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator node 3 gates sequence node 4 with decorator 49, using the same result mapping as
	/// node 1: a decorator Failure becomes Success for node 2.
	/// </summary>
	private BehaveResult Tick3 ( Tree sender )
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result4 = sender.TickAgent(49, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 49;

		switch (result4)
		{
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
						Reset4(sender);
						break;
					case BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets init3 again, resets decorator 49 through the sender and resets node 4, only if node 3
	/// ran since its last reset.
	/// </summary>
	private void Reset3 ( Tree sender )
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent(49, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence node 4 over decorator nodes 5 and 11. Unlike nodes 0, 2 and 6, it moves to the next
	/// child within the same tick: after node 5 succeeds idx4 is 1, idx4-1 is 0, and the recursive
	/// Tick4 call runs node 11 at once. If node 11 then succeeds, idx4 becomes 2 and the recursive
	/// call resets and returns Success, which the outer call returns.
	/// </summary>
	private BehaveResult Tick4 ( Tree sender )
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result10002;

		switch (idx4)
		{
			case 0:
				result10002 = Tick5(sender);
				break;
			case 1:
				result10002 = Tick11(sender);
				break;
			// Cursor values other than 0 and 1 reset the node and report Success.
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}

		switch (result10002)
		{
			case BehaveResult.Success:

				idx4++;
				if (idx4 < 2)
				{
					switch (idx4 - 1 )
					{
						case 0:
							return Tick4(sender);
						case 1:
							return Tick4(sender);
					}
					return BehaveResult.Running;
				}
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds idx4 and resets both decorator children, each guarded by its own flag.
	/// </summary>
	private void Reset4 ( Tree sender )
	{
		if (!rst4)
			return;
		idx4 = 0;
		Reset5(sender);
		Reset11(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator node 5 gates sequence node 6 with decorator 58, same mapping as node 1.
	/// </summary>
	private BehaveResult Tick5 ( Tree sender )
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result6 = sender.TickAgent(58, init5, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 58;

		switch (result6)
		{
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
						Reset6(sender);
						break;
					case BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets init5 again, resets decorator 58 through the sender and resets node 6.
	/// </summary>
	private void Reset5 ( Tree sender )
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent(58, sender, string.Empty, 0f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Sequence node 6 over decorator node 7, action node 9 and decorator node 15, one child per
	/// tick: each success short of the third returns Running and the next child starts on the
	/// following tick.
	/// </summary>
	private BehaveResult Tick6 ( Tree sender )
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result10003;

		switch (idx6)
		{
			case 0:
				result10003 = Tick7(sender);
				break;
			case 1:
				result10003 = Tick9(sender);
				break;
			case 2:
				result10003 = Tick15(sender);
				break;
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}

		switch (result10003)
		{
			case BehaveResult.Success:

				idx6++;
				// For example, after node 9 succeeds idx6 is 2, so Running is returned and node 15
				// runs next tick; after node 15 succeeds idx6 is 3 and the node finishes.
				if (idx6 < 3)
				{
					return BehaveResult.Running;
				}
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds idx6 and resets all three children.
	/// </summary>
	private void Reset6 ( Tree sender )
	{
		if (!rst6)
			return;
		idx6 = 0;
		Reset7(sender);
		Reset9(sender);
		Reset15(sender);
		rst6 = false;
	}

	/// <summary>
	/// Decorator node 7 gates subtree node 8 with decorator 48, same mapping as node 1.
	/// </summary>
	private BehaveResult Tick7 ( Tree sender )
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result8 = sender.TickAgent(48, init7, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 48;

		switch (result8)
		{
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
						Reset8(sender);
						break;
					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets init7 again, resets decorator 48 through the sender and resets subtree node 8.
	/// </summary>
	private void Reset7 ( Tree sender )
	{
		if (!rst7)
			return;
		init7 = true;
		sender.ResetAgent(48, sender, string.Empty, 0f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks subtree ref8 with the sender's agent and data, passing the sender on as its sender. A
	/// finished subtree is reset at once so it starts fresh next time, and Running is passed up as
	/// is.
	/// </summary>
	private BehaveResult Tick8 ( Tree sender )
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result9 = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result9)
		{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref8 with the sender's agent and data, only if node 8 ticked since its last reset.
	/// </summary>
	private void Reset8 ( Tree sender )
	{
		if (!rst8)
			return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

	/// <summary>
	/// Action node 9 runs action 25 with the string parameter "ChangeNameColor". init9 becomes
	/// false only while the action returns Running, so an action that finished starts with
	/// init=true next time and a running one continues with init=false.
	/// </summary>
	private BehaveResult Tick9 ( Tree sender )
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult result11 = sender.TickAgent(25, init9, sender, "ChangeNameColor", 0f);
		sender.LastTickedAction = 25;
		init9 = result11 == BehaveResult.Running ? false : true;

		if (result11 == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}

		if (result11 == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init9 again and resets action 25 through the sender with the same string parameter used
	/// for ticking.
	/// </summary>
	private void Reset9 ( Tree sender )
	{
		if (!rst9)
			return;
		init9 = true;
		sender.ResetAgent(25, sender, "ChangeNameColor", 0f);
		rst9 = false;
	}

	/// <summary>
	/// Ticks subtree ref10, the child of decorator node 15, with the sender's agent and data.
	/// </summary>
	private BehaveResult Tick10 ( Tree sender )
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result12 = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result12)
		{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref10 only if node 10 ticked since its last reset.
	/// </summary>
	private void Reset10 ( Tree sender )
	{
		if (!rst10)
			return;
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

	/// <summary>
	/// Decorator node 11 gates subtree node 12 with decorator 57, same mapping as node 1; a
	/// decorator Failure becomes Success, so node 4 can still finish.
	/// </summary>
	private BehaveResult Tick11 ( Tree sender )
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result13 = sender.TickAgent(57, init11, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 57;

		switch (result13)
		{
			case BehaveResult.Success:
				switch (Tick12(sender))
				{
					case BehaveResult.Success:
						Reset11(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11(sender);
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
				}

			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			default:
				switch (Tick12(sender))
				{
					case BehaveResult.Success:
						Reset12(sender);
						break;
					case BehaveResult.Failure:
						Reset12(sender);
						break;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets init11 again, resets decorator 57 through the sender and resets subtree node 12.
	/// </summary>
	private void Reset11 ( Tree sender )
	{
		if (!rst11)
			return;
		init11 = true;
		sender.ResetAgent(57, sender, string.Empty, 0f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Ticks subtree ref12 with the sender's agent and data; a finished result resets the subtree.
	/// </summary>
	private BehaveResult Tick12 ( Tree sender )
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result14 = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result14)
		{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref12 only if node 12 ticked since its last reset.
	/// </summary>
	private void Reset12 ( Tree sender )
	{
		if (!rst12)
			return;
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Ticks subtree ref13, the second child of node 2, reached only after decorator node 3 has
	/// returned Success.
	/// </summary>
	private BehaveResult Tick13 ( Tree sender )
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result15 = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result15)
		{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref13 only if node 13 ticked since its last reset.
	/// </summary>
	private void Reset13 ( Tree sender )
	{
		if (!rst13)
			return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// Ticks subtree ref14, the last child of the root sequence; its Success finishes the whole
	/// tree's pass.
	/// </summary>
	private BehaveResult Tick14 ( Tree sender )
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result16 = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result16)
		{
			case BehaveResult.Success:
				Reset14(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref14 only if node 14 ticked since its last reset.
	/// </summary>
	private void Reset14 ( Tree sender )
	{
		if (!rst14)
			return;
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}

	/// <summary>
	/// Decorator node 15 gates subtree node 10 with decorator 44 and is the last child of node 6.
	/// It uses the same mapping as node 1, so a failing decorator 44 still lets node 6 succeed.
	/// </summary>
	private BehaveResult Tick15 ( Tree sender )
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result17 = sender.TickAgent(44, init15, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 44;

		switch (result17)
		{
			case BehaveResult.Success:
				switch (Tick10(sender))
				{
					case BehaveResult.Success:
						Reset15(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset15(sender);
						return BehaveResult.Failure;
					default:
						init15 = false;
						return BehaveResult.Running;
				}

			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Success;
			default:
				switch (Tick10(sender))
				{
					case BehaveResult.Success:
						Reset10(sender);
						break;
					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init15 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets init15 again, resets decorator 44 through the sender and resets subtree node 10.
	/// </summary>
	private void Reset15 ( Tree sender )
	{
		if (!rst15)
			return;
		init15 = true;
		sender.ResetAgent(44, sender, string.Empty, 0f);
		Reset10(sender);
		rst15 = false;
	}

}
