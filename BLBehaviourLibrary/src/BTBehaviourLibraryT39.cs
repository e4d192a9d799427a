/*
 * Runs one fixed behaviour tree for an agent of the Behave runtime, with every node written out as
 * its own method. Tick enters the root sequence Tick0, which walks nested sequence, decorator and
 * action nodes. Every action or decorator node reaches game logic by calling sender.TickAgent or
 * sender.ResetAgent with a numeric id. TickAgent sends each id to a registered delegate, else to a
 * BABehaviourLibrary_BehaviourImpl method, else to the agent's generic Tick. Each node keeps its
 * progress in its own idxN, rstN and initN fields, so a Running result resumes at the same child
 * on the next Tick. Reset unwinds that state in the same nested shape, and SetInitForward,
 * SetTickForward, SetResetForward, ReflectForwards and ResetForwards manage the delegate table.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Overrides the members of Behave.Runtime.Tree. Node numbers N in TickN and ResetN are separate
/// from the action and decorator ids passed to TickAgent; for example node 1 ticks action id 26 and
/// node 2 ticks decorator id 38.
/// </summary>
public class BTBehaviourLibraryT39 : Behave.Runtime.Tree { 
#pragma warning disable 414
	/// <summary>
	/// Holds the float argument of the TickAgent or ResetAgent call in progress and returns to 0
	/// when TickAgent finishes, so handlers can read it through ActiveFloatParameter only while
	/// they are being dispatched.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Set by Tick and Reset for the length of one root pass and set back to null afterward, so
	/// ActiveAgent reads null between passes.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	/// <summary>
	/// Follows the same lifetime as activeAgent: it holds the data object passed to Tick or Reset
	/// only while that call is running.
	/// </summary>
	private object activeData;
	/// <summary>
	/// SetActiveComponent clears this whenever a new node is entered; no code in this class assigns
	/// it a tree.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Sampled from Resources.Time at the start of each Tick, before any node runs, so every
	/// handler in one pass sees the same value through LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
	/// written last, whether that id is an action or a decorator.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0. Reset checks it so that node state is not torn down
	/// while nodes are still on the call stack.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Records a Reset that arrived while a tick was in progress; Tick runs that Reset once the
	/// pass has finished and tickActive is false again.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the most recent TickAgent call, exposed as TickInit. It is not
	/// cleared when the call ends.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Delegate slots, three for each action id: the AIF slot runs on a node's first tick, the ATF
	/// slot on every tick, and the ARF slot on reset. A null slot makes TickAgent and ResetAgent
	/// fall back to the BABehaviourLibrary_BehaviourImpl method for that id, or to the agent's own
	/// Tick or Reset.
	/// </summary>
	private Behave.Runtime.TickForward AIFSpawnChild;
	private Behave.Runtime.TickForward  ATFSpawnChild;
	private Behave.Runtime.ResetForward ARFSpawnChild;
	private Behave.Runtime.TickForward AIFJumpTowardTarget;
	private Behave.Runtime.TickForward  ATFJumpTowardTarget;
	private Behave.Runtime.ResetForward ARFJumpTowardTarget;
	private Behave.Runtime.TickForward AIFDragonSeekTarget;
	private Behave.Runtime.TickForward  ATFDragonSeekTarget;
	private Behave.Runtime.ResetForward ARFDragonSeekTarget;
	private Behave.Runtime.TickForward AIFJump;
	private Behave.Runtime.TickForward  ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward  ATFFlyRandomDirHorisontal;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward AIFSeekPlayer;
	private Behave.Runtime.TickForward  ATFSeekPlayer;
	private Behave.Runtime.ResetForward ARFSeekPlayer;
	private Behave.Runtime.TickForward AIFDragonSeekPlayer;
	private Behave.Runtime.TickForward  ATFDragonSeekPlayer;
	private Behave.Runtime.ResetForward ARFDragonSeekPlayer;
	private Behave.Runtime.TickForward AIFFacePlayer;
	private Behave.Runtime.TickForward  ATFFacePlayer;
	private Behave.Runtime.ResetForward ARFFacePlayer;
	private Behave.Runtime.TickForward AIFPetExperience;
	private Behave.Runtime.TickForward  ATFPetExperience;
	private Behave.Runtime.ResetForward ARFPetExperience;
	private Behave.Runtime.TickForward AIFPetLoseExperience;
	private Behave.Runtime.TickForward  ATFPetLoseExperience;
	private Behave.Runtime.ResetForward ARFPetLoseExperience;
	private Behave.Runtime.TickForward AIFTeleportFromTarget;
	private Behave.Runtime.TickForward  ATFTeleportFromTarget;
	private Behave.Runtime.ResetForward ARFTeleportFromTarget;
	private Behave.Runtime.TickForward AIFAttackWizard;
	private Behave.Runtime.TickForward  ATFAttackWizard;
	private Behave.Runtime.ResetForward ARFAttackWizard;
	private Behave.Runtime.TickForward AIFAnimateWizard;
	private Behave.Runtime.TickForward  ATFAnimateWizard;
	private Behave.Runtime.ResetForward ARFAnimateWizard;
	private Behave.Runtime.TickForward AIFAttackMechRocket;
	private Behave.Runtime.TickForward  ATFAttackMechRocket;
	private Behave.Runtime.ResetForward ARFAttackMechRocket;
	private Behave.Runtime.TickForward AIFAttackSnowballs;
	private Behave.Runtime.TickForward  ATFAttackSnowballs;
	private Behave.Runtime.ResetForward ARFAttackSnowballs;
	private Behave.Runtime.TickForward AIFThrowSword;
	private Behave.Runtime.TickForward  ATFThrowSword;
	private Behave.Runtime.ResetForward ARFThrowSword;
	private Behave.Runtime.TickForward AIFGlow;
	private Behave.Runtime.TickForward  ATFGlow;
	private Behave.Runtime.ResetForward ARFGlow;
	private Behave.Runtime.TickForward AIFLanding;
	private Behave.Runtime.TickForward  ATFLanding;
	private Behave.Runtime.ResetForward ARFLanding;
	/// <summary>
	/// Decorator slots follow the same init, tick and reset pattern as the action slots above. When
	/// a slot is null, the fallback is the impl's ...Decorator methods instead of its ...Action
	/// methods.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileNotCreative;
	private Behave.Runtime.TickForward  DTFWhileNotCreative;
	private Behave.Runtime.ResetForward DRFWhileNotCreative;
	private Behave.Runtime.TickForward DIFWhileTargetIsPlayer;
	private Behave.Runtime.TickForward  DTFWhileTargetIsPlayer;
	private Behave.Runtime.ResetForward DRFWhileTargetIsPlayer;
	private Behave.Runtime.TickForward DIFWhileNotAngry;
	private Behave.Runtime.TickForward  DTFWhileNotAngry;
	private Behave.Runtime.ResetForward DRFWhileNotAngry;
	private Behave.Runtime.TickForward DIFWhileTargetIsMob;
	private Behave.Runtime.TickForward  DTFWhileTargetIsMob;
	private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
	private Behave.Runtime.TickForward DIFWhileAngry;
	private Behave.Runtime.TickForward  DTFWhileAngry;
	private Behave.Runtime.ResetForward DRFWhileAngry;
	private Behave.Runtime.TickForward DIFIfCanAttack;
	private Behave.Runtime.TickForward  DTFIfCanAttack;
	private Behave.Runtime.ResetForward DRFIfCanAttack;
	private Behave.Runtime.TickForward DIFWhilePlayerInRange;
	private Behave.Runtime.TickForward  DTFWhilePlayerInRange;
	private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
	private Behave.Runtime.TickForward DIFIfTargetHigh;
	private Behave.Runtime.TickForward  DTFIfTargetHigh;
	private Behave.Runtime.ResetForward DRFIfTargetHigh;
	private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
	private Behave.Runtime.TickForward  DTFWhilePlayerNotInRange;
	private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
	private Behave.Runtime.TickForward DIFIfMobHigh;
	private Behave.Runtime.TickForward  DTFIfMobHigh;
	private Behave.Runtime.ResetForward DRFIfMobHigh;
	private Behave.Runtime.TickForward DIFIfPlayerHigh;
	private Behave.Runtime.TickForward  DTFIfPlayerHigh;
	private Behave.Runtime.ResetForward DRFIfPlayerHigh;
	private Behave.Runtime.TickForward DIFWhileNotHit;
	private Behave.Runtime.TickForward  DTFWhileNotHit;
	private Behave.Runtime.ResetForward DRFWhileNotHit;
	private Behave.Runtime.TickForward DIFWhileTargetIsLoot;
	private Behave.Runtime.TickForward  DTFWhileTargetIsLoot;
	private Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
	private Behave.Runtime.TickForward DIFWhileHaveRockets;
	private Behave.Runtime.TickForward  DTFWhileHaveRockets;
	private Behave.Runtime.ResetForward DRFWhileHaveRockets;
	private Behave.Runtime.TickForward DIFWhileHaveSnowballs;
	private Behave.Runtime.TickForward  DTFWhileHaveSnowballs;
	private Behave.Runtime.ResetForward DRFWhileHaveSnowballs;
	private Behave.Runtime.TickForward DIFWhileTargetIsBite;
	private Behave.Runtime.TickForward  DTFWhileTargetIsBite;
	private Behave.Runtime.ResetForward DRFWhileTargetIsBite;
	private Behave.Runtime.TickForward DIFIfNotGrounded;
	private Behave.Runtime.TickForward  DTFIfNotGrounded;
	private Behave.Runtime.ResetForward DRFIfNotGrounded;
	
#pragma warning restore 414

	/// <summary>
	/// Starts at -1, before any node has run. After that it keeps the number of the most recently
	/// entered node, even after the pass ends.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Is -1 outside TickAgent and ResetAgent. Inside them it holds the action or decorator id
	/// being dispatched, so one generic agent Tick can tell the ids apart.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Callers can write it through ActiveContext as a raw int cast to ContextType. Reset returns
	/// it to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	/// <summary>
	/// Both start as Unknown and Reset puts them back to Unknown. The shared lastTicked field is
	/// not cleared there.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Builds a tree with no agent bound and no forwards reflected. Dispatch then depends on later
	/// SetInitForward, SetTickForward or SetResetForward calls, or on the type of the agent found
	/// on sender at tick time.
	/// </summary>
	internal BTBehaviourLibraryT39() {
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Calls Core.Init, then the inherited Init to bind agent. When reflectAgent is true,
	/// ReflectForwards fills the delegate slots from agent by handler name.
	/// </summary>
	internal BTBehaviourLibraryT39(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// A plain IAgent gets reflection, so handlers found on it by name become forwards.
	/// </summary>
	internal BTBehaviourLibraryT39(Behave.Runtime.IAgent agent) : this(agent, true) {}
	/// <summary>
	/// For an argument whose static type is BABehaviourLibrary_BehaviourImpl, C# overload
	/// resolution picks this more specific constructor and reflection is skipped. TickAgent and
	/// ResetAgent still reach that type's Init, Tick and Reset methods through their is-checks
	/// whenever no forward is set.
	/// </summary>
	internal BTBehaviourLibraryT39(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}

	/// <summary>
	/// The LastTickedAction setter casts ids into this same enum type.
	/// </summary>
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The int is cast straight to ContextType, so any int value round-trips through this property,
	/// including values that have no named member.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
	/// <summary>
	/// A constant frequency; no code in this class varies it.
	/// </summary>
	public override float Frequency { get { return 1.0f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked. For
	/// example, Tick2 writes decorator 38 and Tick3 then writes action 17, which leaves LastTicked
	/// at 17 while LastTickedDecorator still reads 38.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	/// <summary>
	/// Fixed tree name, which ToString also returns.
	/// </summary>
	public override string Name { get { return "MOB/Unused"; } }
	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// DataSize, DebugAvailable and AssetData return fixed values; this tree carries no asset
	/// bytes.
	/// </summary>
	public override int DataSize { get { return 221; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
#pragma warning disable 649
	/// <summary>
	/// Always reports true, and the setter discards any value assigned to it.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
#pragma warning restore 649

	/// <summary>
	/// Each TickN calls this first with its own N, so after a pass ActiveComponent names the last
	/// node entered, which is usually the deepest node reached. It also drops activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Entry point for one pass. The agent and data are stored in fields only while Tick0 runs, and
	/// tickActive brackets the pass so that a Reset made from inside a handler is deferred. After
	/// the fields are cleared, a deferred Reset runs with the same agent, sender and data. The
	/// result of Tick0 is still returned as computed before that Reset.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The timestamp is taken before any node is ticked.
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult res = Tick0(sender);
		// Cleared before the deferred-reset check; Reset stores its own agent and data again when
		// it runs.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// resetRequest is set only by a Reset that saw tickActive true. Reset itself clears the
		// flag, so one Tick replays a deferred reset only once.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return res;
	}
	
	/// <summary>
	/// Unwinds all node state from the root. If it is called during Tick, it only raises
	/// resetRequest and returns, and Tick calls it again after the pass. Otherwise Reset0 cascades
	/// through every node ticked since its last reset, calling ResetAgent for each one it reaches.
	/// Then the last-ticked action, decorator and context go back to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (tickActive) {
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
	}
	
	/// <summary>
	/// Dispatches one action or decorator id against sender.ActiveAgent. When init is true, the
	/// init step runs first: the init delegate if one is set, else the impl's Init method when the
	/// agent is a BABehaviourLibrary_BehaviourImpl. A Failure from the init step ends the call with
	/// Failure and skips the tick step. The tick result then comes from the tick delegate, else the
	/// impl's Tick method, else the agent's generic Tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		// Only a starting value: each listed case overwrites res in its tick step or breaks with
		// Failure, and the default case sets Failure.
		Behave.Runtime.BehaveResult res = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		// Ids not listed, for example 1, 3 or 7, reach the default case.
		switch (id) {
			/* ABSpawnChild */
			case 26:
			// When init is true but there is no init delegate and the agent is not an impl, no
			// init step runs at all and the generic agent Tick has to manage its own first-tick
			// work.
			if (init) {
				// A registered delegate takes precedence over the impl method, even when the agent
				// is an impl.
				if (AIFSpawnChild != null) {
					if (AIFSpawnChild(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSpawnChildAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFSpawnChild != null) {
				res = ATFSpawnChild(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSpawnChildAction(sender);
			} else {
				// The generic fallback passes only the tree, so a single agent Tick serves every
				// id. While it runs, this tree's ActiveID holds the id being dispatched.
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABJumpTowardTarget */
			case 17:
			// Id 17 is ticked by node 3, and only while decorator 38 (IfCanAttack) reports Success
			// or Running.
			if (init) {
				if (AIFJumpTowardTarget != null) {
					if (AIFJumpTowardTarget(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitJumpTowardTargetAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFJumpTowardTarget != null) {
				res = ATFJumpTowardTarget(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickJumpTowardTargetAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* DragonSeekTarget */
			case 10:
			// Id 10 is ticked by node 4, the third child of the root sequence. The root can reach
			// it in the same pass in which node 2 finishes.
			if (init) {
				if (AIFDragonSeekTarget != null) {
					if (AIFDragonSeekTarget(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDragonSeekTargetAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFDragonSeekTarget != null) {
				res = ATFDragonSeekTarget(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDragonSeekTargetAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABJump */
			case 16:
			// Id 16 is ticked by node 7, beneath decorators 52 and 42, so both checks must pass
			// before a jump runs.
			if (init) {
				if (AIFJump != null) {
					if (AIFJump(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitJumpAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFJump != null) {
				res = ATFJump(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickJumpAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABFlyRandomDirHorisontal */
			case 13:
			// Id 13 is ticked by node 11 under decorator 39, as the first step of the sequence
			// that node 8 runs.
			if (init) {
				if (AIFFlyRandomDirHorisontal != null) {
					if (AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitFlyRandomDirHorisontalAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFFlyRandomDirHorisontal != null) {
				res = ATFFlyRandomDirHorisontal(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickFlyRandomDirHorisontalAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABSeekPlayer */
			case 23:
			// Id 23 is ticked by node 12, which is a direct step of sequence 9 with no decorator
			// above it.
			if (init) {
				if (AIFSeekPlayer != null) {
					if (AIFSeekPlayer(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekPlayerAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFSeekPlayer != null) {
				res = ATFSeekPlayer(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekPlayerAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* DragonSeekPlayer */
			case 9:
			// Id 9 is ticked by node 14 under decorator 41.
			if (init) {
				if (AIFDragonSeekPlayer != null) {
					if (AIFDragonSeekPlayer(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDragonSeekPlayerAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFDragonSeekPlayer != null) {
				res = ATFDragonSeekPlayer(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDragonSeekPlayerAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABFacePlayer */
			case 12:
			if (init) {
				if (AIFFacePlayer != null) {
					if (AIFFacePlayer(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitFacePlayerAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFFacePlayer != null) {
				res = ATFFacePlayer(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickFacePlayerAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABPetExperience */
			case 20:
			// Id 20 is ticked by node 19, which sits under three nested decorators (58, 57 and
			// 49); it runs only while all three report Success or Running.
			if (init) {
				if (AIFPetExperience != null) {
					if (AIFPetExperience(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitPetExperienceAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFPetExperience != null) {
				res = ATFPetExperience(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickPetExperienceAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABPetLoseExperience */
			case 21:
			// Id 21 is ticked by node 23, the innermost node of the chain of four decorators that
			// node 20 starts.
			if (init) {
				if (AIFPetLoseExperience != null) {
					if (AIFPetLoseExperience(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitPetLoseExperienceAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFPetLoseExperience != null) {
				res = ATFPetLoseExperience(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickPetLoseExperienceAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABTeleportFromTarget */
			case 30:
			// Id 30 is ticked by node 24, which passes a float parameter of 5.0. Handlers can read
			// it through ActiveFloatParameter during this call only.
			if (init) {
				if (AIFTeleportFromTarget != null) {
					if (AIFTeleportFromTarget(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitTeleportFromTargetAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFTeleportFromTarget != null) {
				res = ATFTeleportFromTarget(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickTeleportFromTargetAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABAttackWizard */
			case 6:
			if (init) {
				if (AIFAttackWizard != null) {
					if (AIFAttackWizard(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackWizardAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFAttackWizard != null) {
				res = ATFAttackWizard(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackWizardAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABAnimateWizard */
			case 2:
			// Id 2 is ticked by node 28 with the string parameter "Idle". That string is visible
			// through ActiveStringParameter only while this dispatch runs.
			if (init) {
				if (AIFAnimateWizard != null) {
					if (AIFAnimateWizard(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAnimateWizardAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFAnimateWizard != null) {
				res = ATFAnimateWizard(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAnimateWizardAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABAttackMechRocket */
			case 4:
			if (init) {
				if (AIFAttackMechRocket != null) {
					if (AIFAttackMechRocket(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackMechRocketAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFAttackMechRocket != null) {
				res = ATFAttackMechRocket(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackMechRocketAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABAttackSnowballs */
			case 5:
			if (init) {
				if (AIFAttackSnowballs != null) {
					if (AIFAttackSnowballs(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackSnowballsAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFAttackSnowballs != null) {
				res = ATFAttackSnowballs(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackSnowballsAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABThrowSword */
			case 33:
			if (init) {
				if (AIFThrowSword != null) {
					if (AIFThrowSword(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitThrowSwordAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFThrowSword != null) {
				res = ATFThrowSword(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickThrowSwordAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABGlow */
			case 14:
			if (init) {
				if (AIFGlow != null) {
					if (AIFGlow(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitGlowAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFGlow != null) {
				res = ATFGlow(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickGlowAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* ABLanding */
			case 18:
			if (init) {
				if (AIFLanding != null) {
					if (AIFLanding(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitLandingAction(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (ATFLanding != null) {
				res = ATFLanding(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickLandingAction(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileNotCreative */
			case 49:
			// Decorator ids use the same dispatch, but the calling node reads the result as a
			// condition. Success means the child is ticked once, Running means the child is ticked
			// and restarted whenever it finishes, and Failure means the child is skipped and the
			// node reports Success.
			if (init) {
				if (DIFWhileNotCreative != null) {
					if (DIFWhileNotCreative(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileNotCreative != null) {
				res = DTFWhileNotCreative(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileTargetIsPlayer */
			case 58:
			if (init) {
				if (DIFWhileTargetIsPlayer != null) {
					if (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileTargetIsPlayer != null) {
				res = DTFWhileTargetIsPlayer(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileNotAngry */
			case 48:
			// Id 48 is ticked by node 20, whose child chain is 51, 56, 44 and then action 21.
			if (init) {
				if (DIFWhileNotAngry != null) {
					if (DIFWhileNotAngry(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileNotAngry != null) {
				res = DTFWhileNotAngry(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileTargetIsMob */
			case 57:
			if (init) {
				if (DIFWhileTargetIsMob != null) {
					if (DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileTargetIsMob != null) {
				res = DTFWhileTargetIsMob(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileAngry */
			case 44:
			if (init) {
				if (DIFWhileAngry != null) {
					if (DIFWhileAngry(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAngryDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileAngry != null) {
				res = DTFWhileAngry(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAngryDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* IfCanAttack */
			case 38:
			// Id 38 is ticked by node 2, the second child of the root.
			if (init) {
				if (DIFIfCanAttack != null) {
					if (DIFIfCanAttack(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfCanAttackDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFIfCanAttack != null) {
				res = DTFIfCanAttack(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfCanAttackDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhilePlayerInRange */
			case 52:
			// Id 52 is ticked by node 5; its child, node 6, is itself a decorator.
			if (init) {
				if (DIFWhilePlayerInRange != null) {
					if (DIFWhilePlayerInRange(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhilePlayerInRangeDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhilePlayerInRange != null) {
				res = DTFWhilePlayerInRange(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhilePlayerInRangeDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* IfTargetHigh */
			case 42:
			if (init) {
				if (DIFIfTargetHigh != null) {
					if (DIFIfTargetHigh(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfTargetHighDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFIfTargetHigh != null) {
				res = DTFIfTargetHigh(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfTargetHighDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhilePlayerNotInRange */
			case 53:
			// Id 53 is ticked by node 8, whose child is the five-step sequence node 9.
			if (init) {
				if (DIFWhilePlayerNotInRange != null) {
					if (DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhilePlayerNotInRangeDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhilePlayerNotInRange != null) {
				res = DTFWhilePlayerNotInRange(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhilePlayerNotInRangeDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* IfMobHigh */
			case 39:
			if (init) {
				if (DIFIfMobHigh != null) {
					if (DIFIfMobHigh(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfMobHighDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFIfMobHigh != null) {
				res = DTFIfMobHigh(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfMobHighDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* IfPlayerHigh */
			case 41:
			if (init) {
				if (DIFIfPlayerHigh != null) {
					if (DIFIfPlayerHigh(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfPlayerHighDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFIfPlayerHigh != null) {
				res = DTFIfPlayerHigh(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfPlayerHighDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileNotHit */
			case 51:
			if (init) {
				if (DIFWhileNotHit != null) {
					if (DIFWhileNotHit(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHitDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileNotHit != null) {
				res = DTFWhileNotHit(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHitDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileTargetIsLoot */
			case 56:
			if (init) {
				if (DIFWhileTargetIsLoot != null) {
					if (DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsLootDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileTargetIsLoot != null) {
				res = DTFWhileTargetIsLoot(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsLootDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileHaveRockets */
			case 45:
			// Id 45 is ticked by node 30, which guards action 4 (node 29).
			if (init) {
				if (DIFWhileHaveRockets != null) {
					if (DIFWhileHaveRockets(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHaveRocketsDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileHaveRockets != null) {
				res = DTFWhileHaveRockets(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHaveRocketsDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileHaveSnowballs */
			case 46:
			if (init) {
				if (DIFWhileHaveSnowballs != null) {
					if (DIFWhileHaveSnowballs(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHaveSnowballsDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileHaveSnowballs != null) {
				res = DTFWhileHaveSnowballs(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHaveSnowballsDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* WhileTargetIsBite */
			case 55:
			// Id 55 is ticked by node 33, which sits under decorator 46 and guards action 5.
			if (init) {
				if (DIFWhileTargetIsBite != null) {
					if (DIFWhileTargetIsBite(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsBiteDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFWhileTargetIsBite != null) {
				res = DTFWhileTargetIsBite(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsBiteDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			/* IfNotGrounded */
			case 40:
			// Id 40 is ticked by node 36, which guards action 33 (node 34).
			if (init) {
				if (DIFIfNotGrounded != null) {
					if (DIFIfNotGrounded(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfNotGroundedDecorator(sender) == BehaveResult.Failure) {
						res = BehaveResult.Failure; break;
					}
				}
			}
			if (DTFIfNotGrounded != null) {
				res = DTFIfNotGrounded(sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfNotGroundedDecorator(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
			default:
			// An unknown id is logged and reported as Failure. For an action node this fails the
			// enclosing step. A decorator node turns a Failure from TickAgent into Success and
			// skips its child, so a bad decorator id quietly passes.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[] {});
			res = BehaveResult.Failure;
			break;
		}
		
			// Reached after every case, including the Failure breaks, so the per-call id and
			// parameters never outlive the call. The init field is left as it was.
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0;
		return res;
	}
	/// <summary>
	/// Resets one id. If a reset delegate is registered, only that delegate runs and the method
	/// returns at once with activeID back at -1. Otherwise the impl's Reset method runs when the
	/// agent is a BABehaviourLibrary_BehaviourImpl, and execution then falls through to the agent's
	/// generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) {
			/* ABSpawnChild*/
			case 26:
			// A forwarded reset replaces both the impl call and the agent's generic Reset.
			if (ARFSpawnChild != null) {
				ARFSpawnChild(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSpawnChildAction(sender);
			}
			break;
			/* ABJumpTowardTarget*/
			case 17:
			if (ARFJumpTowardTarget != null) {
				ARFJumpTowardTarget(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetJumpTowardTargetAction(sender);
			}
			break;
			/* DragonSeekTarget*/
			case 10:
			if (ARFDragonSeekTarget != null) {
				ARFDragonSeekTarget(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDragonSeekTargetAction(sender);
			}
			break;
			/* ABJump*/
			case 16:
			if (ARFJump != null) {
				ARFJump(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetJumpAction(sender);
			}
			break;
			/* ABFlyRandomDirHorisontal*/
			case 13:
			if (ARFFlyRandomDirHorisontal != null) {
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetFlyRandomDirHorisontalAction(sender);
			}
			break;
			/* ABSeekPlayer*/
			case 23:
			if (ARFSeekPlayer != null) {
				ARFSeekPlayer(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekPlayerAction(sender);
			}
			break;
			/* DragonSeekPlayer*/
			case 9:
			if (ARFDragonSeekPlayer != null) {
				ARFDragonSeekPlayer(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDragonSeekPlayerAction(sender);
			}
			break;
			/* ABFacePlayer*/
			case 12:
			if (ARFFacePlayer != null) {
				ARFFacePlayer(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetFacePlayerAction(sender);
			}
			break;
			/* ABPetExperience*/
			case 20:
			if (ARFPetExperience != null) {
				ARFPetExperience(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetPetExperienceAction(sender);
			}
			break;
			/* ABPetLoseExperience*/
			case 21:
			if (ARFPetLoseExperience != null) {
				ARFPetLoseExperience(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetPetLoseExperienceAction(sender);
			}
			break;
			/* ABTeleportFromTarget*/
			case 30:
			if (ARFTeleportFromTarget != null) {
				ARFTeleportFromTarget(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetTeleportFromTargetAction(sender);
			}
			break;
			/* ABAttackWizard*/
			case 6:
			if (ARFAttackWizard != null) {
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackWizardAction(sender);
			}
			break;
			/* ABAnimateWizard*/
			case 2:
			if (ARFAnimateWizard != null) {
				ARFAnimateWizard(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAnimateWizardAction(sender);
			}
			break;
			/* ABAttackMechRocket*/
			case 4:
			if (ARFAttackMechRocket != null) {
				ARFAttackMechRocket(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackMechRocketAction(sender);
			}
			break;
			/* ABAttackSnowballs*/
			case 5:
			if (ARFAttackSnowballs != null) {
				ARFAttackSnowballs(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackSnowballsAction(sender);
			}
			break;
			/* ABThrowSword*/
			case 33:
			if (ARFThrowSword != null) {
				ARFThrowSword(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetThrowSwordAction(sender);
			}
			break;
			/* ABGlow*/
			case 14:
			if (ARFGlow != null) {
				ARFGlow(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetGlowAction(sender);
			}
			break;
			/* ABLanding*/
			case 18:
			if (ARFLanding != null) {
				ARFLanding(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetLandingAction(sender);
			}
			break;
			/* WhileNotCreative*/
			case 49:
			if (DRFWhileNotCreative != null) {
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
			}
			break;
			/* WhileTargetIsPlayer*/
			case 58:
			if (DRFWhileTargetIsPlayer != null) {
				DRFWhileTargetIsPlayer(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
			}
			break;
			/* WhileNotAngry*/
			case 48:
			if (DRFWhileNotAngry != null) {
				DRFWhileNotAngry(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
			}
			break;
			/* WhileTargetIsMob*/
			case 57:
			if (DRFWhileTargetIsMob != null) {
				DRFWhileTargetIsMob(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
			}
			break;
			/* WhileAngry*/
			case 44:
			if (DRFWhileAngry != null) {
				DRFWhileAngry(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAngryDecorator(sender);
			}
			break;
			/* IfCanAttack*/
			case 38:
			if (DRFIfCanAttack != null) {
				DRFIfCanAttack(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfCanAttackDecorator(sender);
			}
			break;
			/* WhilePlayerInRange*/
			case 52:
			if (DRFWhilePlayerInRange != null) {
				DRFWhilePlayerInRange(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhilePlayerInRangeDecorator(sender);
			}
			break;
			/* IfTargetHigh*/
			case 42:
			if (DRFIfTargetHigh != null) {
				DRFIfTargetHigh(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfTargetHighDecorator(sender);
			}
			break;
			/* WhilePlayerNotInRange*/
			case 53:
			if (DRFWhilePlayerNotInRange != null) {
				DRFWhilePlayerNotInRange(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhilePlayerNotInRangeDecorator(sender);
			}
			break;
			/* IfMobHigh*/
			case 39:
			if (DRFIfMobHigh != null) {
				DRFIfMobHigh(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfMobHighDecorator(sender);
			}
			break;
			/* IfPlayerHigh*/
			case 41:
			if (DRFIfPlayerHigh != null) {
				DRFIfPlayerHigh(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfPlayerHighDecorator(sender);
			}
			break;
			/* WhileNotHit*/
			case 51:
			if (DRFWhileNotHit != null) {
				DRFWhileNotHit(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHitDecorator(sender);
			}
			break;
			/* WhileTargetIsLoot*/
			case 56:
			if (DRFWhileTargetIsLoot != null) {
				DRFWhileTargetIsLoot(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsLootDecorator(sender);
			}
			break;
			/* WhileHaveRockets*/
			case 45:
			if (DRFWhileHaveRockets != null) {
				DRFWhileHaveRockets(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHaveRocketsDecorator(sender);
			}
			break;
			/* WhileHaveSnowballs*/
			case 46:
			if (DRFWhileHaveSnowballs != null) {
				DRFWhileHaveSnowballs(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHaveSnowballsDecorator(sender);
			}
			break;
			/* WhileTargetIsBite*/
			case 55:
			if (DRFWhileTargetIsBite != null) {
				DRFWhileTargetIsBite(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsBiteDecorator(sender);
			}
			break;
			/* IfNotGrounded*/
			case 40:
			if (DRFIfNotGrounded != null) {
				DRFIfNotGrounded(sender);
				activeID = -1;
				return;
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfNotGroundedDecorator(sender);
			}
			break;
		}
		// Reached after an impl reset, after a case with no matching handler, and for any unlisted
		// id, since this switch has no default. An impl agent therefore gets both its specific
		// Reset method and its generic Reset.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores init in the init slot for id and returns true. An unlisted id returns false and
	/// leaves every slot unchanged. Passing null empties the slot, so TickAgent falls back to the
	/// impl or to the agent again. Ids are the same as in TickAgent; for example 26 writes
	/// AIFSpawnChild.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch (id) {
			// SpawnChild
			case 26: AIFSpawnChild = init; break;
			// JumpTowardTarget
			case 17: AIFJumpTowardTarget = init; break;
			// DragonSeekTarget
			case 10: AIFDragonSeekTarget = init; break;
			// Jump
			case 16: AIFJump = init; break;
			// FlyRandomDirHorisontal
			case 13: AIFFlyRandomDirHorisontal = init; break;
			// SeekPlayer
			case 23: AIFSeekPlayer = init; break;
			// DragonSeekPlayer
			case 9: AIFDragonSeekPlayer = init; break;
			// FacePlayer
			case 12: AIFFacePlayer = init; break;
			// PetExperience
			case 20: AIFPetExperience = init; break;
			// PetLoseExperience
			case 21: AIFPetLoseExperience = init; break;
			// TeleportFromTarget
			case 30: AIFTeleportFromTarget = init; break;
			// AttackWizard
			case 6: AIFAttackWizard = init; break;
			// AnimateWizard
			case 2: AIFAnimateWizard = init; break;
			// AttackMechRocket
			case 4: AIFAttackMechRocket = init; break;
			// AttackSnowballs
			case 5: AIFAttackSnowballs = init; break;
			// ThrowSword
			case 33: AIFThrowSword = init; break;
			// Glow
			case 14: AIFGlow = init; break;
			// Landing
			case 18: AIFLanding = init; break;
			// WhileNotCreative
			case 49: DIFWhileNotCreative = init; break;
			// WhileTargetIsPlayer
			case 58: DIFWhileTargetIsPlayer = init; break;
			// WhileNotAngry
			case 48: DIFWhileNotAngry = init; break;
			// WhileTargetIsMob
			case 57: DIFWhileTargetIsMob = init; break;
			// WhileAngry
			case 44: DIFWhileAngry = init; break;
			// IfCanAttack
			case 38: DIFIfCanAttack = init; break;
			// WhilePlayerInRange
			case 52: DIFWhilePlayerInRange = init; break;
			// IfTargetHigh
			case 42: DIFIfTargetHigh = init; break;
			// WhilePlayerNotInRange
			case 53: DIFWhilePlayerNotInRange = init; break;
			// IfMobHigh
			case 39: DIFIfMobHigh = init; break;
			// IfPlayerHigh
			case 41: DIFIfPlayerHigh = init; break;
			// WhileNotHit
			case 51: DIFWhileNotHit = init; break;
			// WhileTargetIsLoot
			case 56: DIFWhileTargetIsLoot = init; break;
			// WhileHaveRockets
			case 45: DIFWhileHaveRockets = init; break;
			// WhileHaveSnowballs
			case 46: DIFWhileHaveSnowballs = init; break;
			// WhileTargetIsBite
			case 55: DIFWhileTargetIsBite = init; break;
			// IfNotGrounded
			case 40: DIFIfNotGrounded = init; break;
			// An unknown id is reported to the caller instead of being ignored.
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id table as SetInitForward, but it fills the tick slot that TickAgent calls on every
	/// tick of the node, not only on the first.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch (id) {
			// SpawnChild
			case 26: ATFSpawnChild = tick; break;
			// JumpTowardTarget
			case 17: ATFJumpTowardTarget = tick; break;
			// DragonSeekTarget
			case 10: ATFDragonSeekTarget = tick; break;
			// Jump
			case 16: ATFJump = tick; break;
			// FlyRandomDirHorisontal
			case 13: ATFFlyRandomDirHorisontal = tick; break;
			// SeekPlayer
			case 23: ATFSeekPlayer = tick; break;
			// DragonSeekPlayer
			case 9: ATFDragonSeekPlayer = tick; break;
			// FacePlayer
			case 12: ATFFacePlayer = tick; break;
			// PetExperience
			case 20: ATFPetExperience = tick; break;
			// PetLoseExperience
			case 21: ATFPetLoseExperience = tick; break;
			// TeleportFromTarget
			case 30: ATFTeleportFromTarget = tick; break;
			// AttackWizard
			case 6: ATFAttackWizard = tick; break;
			// AnimateWizard
			case 2: ATFAnimateWizard = tick; break;
			// AttackMechRocket
			case 4: ATFAttackMechRocket = tick; break;
			// AttackSnowballs
			case 5: ATFAttackSnowballs = tick; break;
			// ThrowSword
			case 33: ATFThrowSword = tick; break;
			// Glow
			case 14: ATFGlow = tick; break;
			// Landing
			case 18: ATFLanding = tick; break;
			// WhileNotCreative
			case 49: DTFWhileNotCreative = tick; break;
			// WhileTargetIsPlayer
			case 58: DTFWhileTargetIsPlayer = tick; break;
			// WhileNotAngry
			case 48: DTFWhileNotAngry = tick; break;
			// WhileTargetIsMob
			case 57: DTFWhileTargetIsMob = tick; break;
			// WhileAngry
			case 44: DTFWhileAngry = tick; break;
			// IfCanAttack
			case 38: DTFIfCanAttack = tick; break;
			// WhilePlayerInRange
			case 52: DTFWhilePlayerInRange = tick; break;
			// IfTargetHigh
			case 42: DTFIfTargetHigh = tick; break;
			// WhilePlayerNotInRange
			case 53: DTFWhilePlayerNotInRange = tick; break;
			// IfMobHigh
			case 39: DTFIfMobHigh = tick; break;
			// IfPlayerHigh
			case 41: DTFIfPlayerHigh = tick; break;
			// WhileNotHit
			case 51: DTFWhileNotHit = tick; break;
			// WhileTargetIsLoot
			case 56: DTFWhileTargetIsLoot = tick; break;
			// WhileHaveRockets
			case 45: DTFWhileHaveRockets = tick; break;
			// WhileHaveSnowballs
			case 46: DTFWhileHaveSnowballs = tick; break;
			// WhileTargetIsBite
			case 55: DTFWhileTargetIsBite = tick; break;
			// IfNotGrounded
			case 40: DTFIfNotGrounded = tick; break;
			// Returns false without changing any slot.
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Fills the reset slot. Once it is set, ResetAgent for that id calls only this delegate and
	/// skips both the impl method and the agent's generic Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
			// SpawnChild
			case 26: ARFSpawnChild = reset; break;
			// JumpTowardTarget
			case 17: ARFJumpTowardTarget = reset; break;
			// DragonSeekTarget
			case 10: ARFDragonSeekTarget = reset; break;
			// Jump
			case 16: ARFJump = reset; break;
			// FlyRandomDirHorisontal
			case 13: ARFFlyRandomDirHorisontal = reset; break;
			// SeekPlayer
			case 23: ARFSeekPlayer = reset; break;
			// DragonSeekPlayer
			case 9: ARFDragonSeekPlayer = reset; break;
			// FacePlayer
			case 12: ARFFacePlayer = reset; break;
			// PetExperience
			case 20: ARFPetExperience = reset; break;
			// PetLoseExperience
			case 21: ARFPetLoseExperience = reset; break;
			// TeleportFromTarget
			case 30: ARFTeleportFromTarget = reset; break;
			// AttackWizard
			case 6: ARFAttackWizard = reset; break;
			// AnimateWizard
			case 2: ARFAnimateWizard = reset; break;
			// AttackMechRocket
			case 4: ARFAttackMechRocket = reset; break;
			// AttackSnowballs
			case 5: ARFAttackSnowballs = reset; break;
			// ThrowSword
			case 33: ARFThrowSword = reset; break;
			// Glow
			case 14: ARFGlow = reset; break;
			// Landing
			case 18: ARFLanding = reset; break;
			// WhileNotCreative
			case 49: DRFWhileNotCreative = reset; break;
			// WhileTargetIsPlayer
			case 58: DRFWhileTargetIsPlayer = reset; break;
			// WhileNotAngry
			case 48: DRFWhileNotAngry = reset; break;
			// WhileTargetIsMob
			case 57: DRFWhileTargetIsMob = reset; break;
			// WhileAngry
			case 44: DRFWhileAngry = reset; break;
			// IfCanAttack
			case 38: DRFIfCanAttack = reset; break;
			// WhilePlayerInRange
			case 52: DRFWhilePlayerInRange = reset; break;
			// IfTargetHigh
			case 42: DRFIfTargetHigh = reset; break;
			// WhilePlayerNotInRange
			case 53: DRFWhilePlayerNotInRange = reset; break;
			// IfMobHigh
			case 39: DRFIfMobHigh = reset; break;
			// IfPlayerHigh
			case 41: DRFIfPlayerHigh = reset; break;
			// WhileNotHit
			case 51: DRFWhileNotHit = reset; break;
			// WhileTargetIsLoot
			case 56: DRFWhileTargetIsLoot = reset; break;
			// WhileHaveRockets
			case 45: DRFWhileHaveRockets = reset; break;
			// WhileHaveSnowballs
			case 46: DRFWhileHaveSnowballs = reset; break;
			// WhileTargetIsBite
			case 55: DRFWhileTargetIsBite = reset; break;
			// IfNotGrounded
			case 40: DRFIfNotGrounded = reset; break;
			// Returns false without changing any slot.
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Passes each of the 35 ids together with a handler suffix to the inherited overload. The
	/// suffixes match the impl method names; for example, id 26 with "SpawnChildAction" lines up
	/// with InitSpawnChildAction, TickSpawnChildAction and ResetSpawnChildAction. A null target
	/// returns before any lookup.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) {
			return;
		}
		ReflectForwards(target, 26, "SpawnChildAction");
		ReflectForwards(target, 17, "JumpTowardTargetAction");
		ReflectForwards(target, 10, "DragonSeekTargetAction");
		ReflectForwards(target, 16, "JumpAction");
		ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
		ReflectForwards(target, 23, "SeekPlayerAction");
		ReflectForwards(target, 9, "DragonSeekPlayerAction");
		ReflectForwards(target, 12, "FacePlayerAction");
		ReflectForwards(target, 20, "PetExperienceAction");
		ReflectForwards(target, 21, "PetLoseExperienceAction");
		ReflectForwards(target, 30, "TeleportFromTargetAction");
		ReflectForwards(target, 6, "AttackWizardAction");
		ReflectForwards(target, 2, "AnimateWizardAction");
		ReflectForwards(target, 4, "AttackMechRocketAction");
		ReflectForwards(target, 5, "AttackSnowballsAction");
		ReflectForwards(target, 33, "ThrowSwordAction");
		ReflectForwards(target, 14, "GlowAction");
		ReflectForwards(target, 18, "LandingAction");
		// Decorator ids use the Decorator suffix, matching names such as
		// InitWhileNotCreativeDecorator.
		ReflectForwards(target, 49, "WhileNotCreativeDecorator");
		ReflectForwards(target, 58, "WhileTargetIsPlayerDecorator");
		ReflectForwards(target, 48, "WhileNotAngryDecorator");
		ReflectForwards(target, 57, "WhileTargetIsMobDecorator");
		ReflectForwards(target, 44, "WhileAngryDecorator");
		ReflectForwards(target, 38, "IfCanAttackDecorator");
		ReflectForwards(target, 52, "WhilePlayerInRangeDecorator");
		ReflectForwards(target, 42, "IfTargetHighDecorator");
		ReflectForwards(target, 53, "WhilePlayerNotInRangeDecorator");
		ReflectForwards(target, 39, "IfMobHighDecorator");
		ReflectForwards(target, 41, "IfPlayerHighDecorator");
		ReflectForwards(target, 51, "WhileNotHitDecorator");
		ReflectForwards(target, 56, "WhileTargetIsLootDecorator");
		ReflectForwards(target, 45, "WhileHaveRocketsDecorator");
		ReflectForwards(target, 46, "WhileHaveSnowballsDecorator");
		ReflectForwards(target, 55, "WhileTargetIsBiteDecorator");
		ReflectForwards(target, 40, "IfNotGroundedDecorator");
		}
	
	/// <summary>
	/// Passes each of the 105 slots, three per id, to Resources.ClearDelegate by reference together
	/// with target, which lets the helper assign the field itself. The list mirrors the field
	/// declarations in the same order.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFSpawnChild, target);
		Resources.ClearDelegate(ref ATFSpawnChild, target);
		Resources.ClearDelegate(ref ARFSpawnChild, target);
		Resources.ClearDelegate(ref AIFJumpTowardTarget, target);
		Resources.ClearDelegate(ref ATFJumpTowardTarget, target);
		Resources.ClearDelegate(ref ARFJumpTowardTarget, target);
		Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref AIFSeekPlayer, target);
		Resources.ClearDelegate(ref ATFSeekPlayer, target);
		Resources.ClearDelegate(ref ARFSeekPlayer, target);
		Resources.ClearDelegate(ref AIFDragonSeekPlayer, target);
		Resources.ClearDelegate(ref ATFDragonSeekPlayer, target);
		Resources.ClearDelegate(ref ARFDragonSeekPlayer, target);
		Resources.ClearDelegate(ref AIFFacePlayer, target);
		Resources.ClearDelegate(ref ATFFacePlayer, target);
		Resources.ClearDelegate(ref ARFFacePlayer, target);
		Resources.ClearDelegate(ref AIFPetExperience, target);
		Resources.ClearDelegate(ref ATFPetExperience, target);
		Resources.ClearDelegate(ref ARFPetExperience, target);
		Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate(ref AIFTeleportFromTarget, target);
		Resources.ClearDelegate(ref ATFTeleportFromTarget, target);
		Resources.ClearDelegate(ref ARFTeleportFromTarget, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFAnimateWizard, target);
		Resources.ClearDelegate(ref ATFAnimateWizard, target);
		Resources.ClearDelegate(ref ARFAnimateWizard, target);
		Resources.ClearDelegate(ref AIFAttackMechRocket, target);
		Resources.ClearDelegate(ref ATFAttackMechRocket, target);
		Resources.ClearDelegate(ref ARFAttackMechRocket, target);
		Resources.ClearDelegate(ref AIFAttackSnowballs, target);
		Resources.ClearDelegate(ref ATFAttackSnowballs, target);
		Resources.ClearDelegate(ref ARFAttackSnowballs, target);
		Resources.ClearDelegate(ref AIFThrowSword, target);
		Resources.ClearDelegate(ref ATFThrowSword, target);
		Resources.ClearDelegate(ref ARFThrowSword, target);
		Resources.ClearDelegate(ref AIFGlow, target);
		Resources.ClearDelegate(ref ATFGlow, target);
		Resources.ClearDelegate(ref ARFGlow, target);
		Resources.ClearDelegate(ref AIFLanding, target);
		Resources.ClearDelegate(ref ATFLanding, target);
		Resources.ClearDelegate(ref ARFLanding, target);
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
		Resources.ClearDelegate(ref DIFIfCanAttack, target);
		Resources.ClearDelegate(ref DTFIfCanAttack, target);
		Resources.ClearDelegate(ref DRFIfCanAttack, target);
		Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DIFIfMobHigh, target);
		Resources.ClearDelegate(ref DTFIfMobHigh, target);
		Resources.ClearDelegate(ref DRFIfMobHigh, target);
		Resources.ClearDelegate(ref DIFIfPlayerHigh, target);
		Resources.ClearDelegate(ref DTFIfPlayerHigh, target);
		Resources.ClearDelegate(ref DRFIfPlayerHigh, target);
		Resources.ClearDelegate(ref DIFWhileNotHit, target);
		Resources.ClearDelegate(ref DTFWhileNotHit, target);
		Resources.ClearDelegate(ref DRFWhileNotHit, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsLoot, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsLoot, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsLoot, target);
		Resources.ClearDelegate(ref DIFWhileHaveRockets, target);
		Resources.ClearDelegate(ref DTFWhileHaveRockets, target);
		Resources.ClearDelegate(ref DRFWhileHaveRockets, target);
		Resources.ClearDelegate(ref DIFWhileHaveSnowballs, target);
		Resources.ClearDelegate(ref DTFWhileHaveSnowballs, target);
		Resources.ClearDelegate(ref DRFWhileHaveSnowballs, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsBite, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsBite, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsBite, target);
		Resources.ClearDelegate(ref DIFIfNotGrounded, target);
		Resources.ClearDelegate(ref DTFIfNotGrounded, target);
		Resources.ClearDelegate(ref DRFIfNotGrounded, target);
		}
	
	/* Sequence */
	private int idx0 = 0;
	/// <summary>
	/// idx0 is the root sequence's cursor, the index 0 through 7 of the next child to tick. Each
	/// rstN flag is set when node N ticks and cleared by ResetN, so a reset reaches only nodes
	/// touched since their last reset. Flags 0 to 8 are declared here and the rest beside later
	/// sequences.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	
	/// <summary>
	/// Root sequence with eight children, ticked one child per pass. A Running child keeps idx0
	/// where it is, so the same child resumes on the next Tick. Success advances idx0, a Failure
	/// resets the whole sequence and reports Failure, and finishing the eighth child resets and
	/// reports Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult res;
		// Children in order: node 1 SpawnChild, node 2 IfCanAttack, node 4 DragonSeekTarget, node
		// 5 WhilePlayerInRange, node 8 WhilePlayerNotInRange, node 28 AnimateWizard, node 20
		// WhileNotAngry, and node 25, a nested sequence.
		switch(idx0) {
			/* ABSpawnChild */
			case 0:
			res = Tick1(sender);
			break;
			/* IfCanAttack */
			case 1:
			res = Tick2(sender);
			break;
			/* DragonSeekTarget */
			case 2:
			res = Tick4(sender);
			break;
			/* WhilePlayerInRange */
			case 3:
			res = Tick5(sender);
			break;
			/* WhilePlayerNotInRange */
			case 4:
			res = Tick8(sender);
			break;
			/* ABAnimateWizard */
			case 5:
			res = Tick28(sender);
			break;
			/* WhileNotAngry */
			case 6:
			res = Tick20(sender);
			break;
			/* Sequence */
			case 7:
			res = Tick25(sender);
			break;
			// Reached only if idx0 is outside 0 to 7; the sequence resets and reports Success.
			default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(res) {
			case BehaveResult.Success:
			idx0++;
			// With eight children, the sequence completes when idx0 reaches 8.
			if (idx0 >= 8) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			// Normally a success returns Running and the next child waits for the next Tick. The
			// exception is when idx0 has just become 2: the method recurses so that node 4 runs in
			// the same pass. Example: IfCanAttack's check fails, Tick2 turns that into Success,
			// idx0 goes from 1 to 2, and Tick4 is ticked at once.
			return idx0 == 2 ? Tick0(sender) : BehaveResult.Running;
			// Any child failure rewinds the whole sequence, so the next Tick starts again at
			// SpawnChild.
			case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Guarded by rst0, so a second call is a no-op. It rewinds idx0 to 0 and asks every child to
	/// reset; each child skips itself if it has not run.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if (!rst0) return;
		idx0 = 0;
		rst0 = false;
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset5(sender);
		Reset8(sender);
		Reset28(sender);
		Reset20(sender);
		Reset25(sender);
	}
	
	/* ABSpawnChild */
	private bool init1 = true;
	/// <summary>
	/// Action node for id 26. init1 is true on its first tick and again after the node finishes,
	/// and false while the action keeps returning Running. As a result, TickAgent's init step runs
	/// once per run of the action. A finished result resets the node, which also calls
	/// ResetAgent(26).
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult res = sender.TickAgent(26, init1, sender, string.Empty, 0.0f);
		// The last-ticked id is recorded on sender after the call returns.
		sender.LastTickedAction = 26;
		init1 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sets init1 back to true so the next tick runs the init step again, then resets id 26 through
	/// sender.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if (!rst1) return;
		rst1 = false;
		init1 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.0f);
	}
	
	/* IfCanAttack */
	private bool init2 = true;
	/// <summary>
	/// Decorator node for id 38 wrapping node 3. When the check reports Success, the child is
	/// ticked and its final result becomes the decorator's result. A failing check is turned into
	/// Success. When the check reports Running, the child is ticked and restarted whenever it ends.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult res = sender.TickAgent(38, init2, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 38;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick3(sender)) {
				case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			}
			// The child is still running. The decorator reports Running and skips its init step on
			// later ticks.
			init2 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			// A failing condition is reported as Success, so the root sequence treats it as a
			// skipped step and moves on.
			Reset2(sender);
			return BehaveResult.Success;
			default:
			// The decorator is still Running. If the child finishes either way, only the child is
			// reset, so it starts again next tick while the decorator keeps Running; this is how
			// the While decorators repeat their child.
			switch (Tick3(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset3(sender);
				break;
			}
			init2 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator id before its child. Because rst3 guards Reset3, a child that never ran
	/// is not reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if (!rst2) return;
		rst2 = false;
		init2 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.0f);
		Reset3(sender);
	}
	
	/* ABJumpTowardTarget */
	private bool init3 = true;
	/// <summary>
	/// Runs only when decorator 38 reports Success or Running; a failing check never reaches it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult res = sender.TickAgent(17, init3, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 17;
		init3 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(Behave.Runtime.Tree sender) {
		if (!rst3) return;
		rst3 = false;
		init3 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.0f);
	}
	
	/* DragonSeekTarget */
	private bool init4 = true;
	/// <summary>
	/// A plain action child of the root. Its Failure fails the root sequence, and its Success lets
	/// the root move on to node 5 on the next Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult res = sender.TickAgent(10, init4, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 10;
		init4 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset4(Behave.Runtime.Tree sender) {
		if (!rst4) return;
		rst4 = false;
		init4 = true;
		sender.ResetAgent(10, sender, string.Empty, 0.0f);
	}
	
	/* WhilePlayerInRange */
	private bool init5 = true;
	/// <summary>
	/// Decorator 52 wrapping another decorator, node 6, which wraps action node 7. Tick6's result
	/// feeds this switch in the same way an action node's result would.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult res = sender.TickAgent(52, init5, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 52;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick6(sender)) {
				case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			}
			init5 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;
			default:
			switch (Tick6(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset5(Behave.Runtime.Tree sender) {
		if (!rst5) return;
		rst5 = false;
		init5 = true;
		sender.ResetAgent(52, sender, string.Empty, 0.0f);
		Reset6(sender);
	}
	
	/* IfTargetHigh */
	private bool init6 = true;
	/// <summary>
	/// Nested decorator trace: suppose 52 reports Running and 42 reports Failure. Tick6 resets and
	/// returns Success. Tick5's default branch then resets node 6, which is already reset and so
	/// does nothing, and Tick5 returns Running. The jump waits while the outer check runs.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult res = sender.TickAgent(42, init6, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 42;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick7(sender)) {
				case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			}
			init6 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Success;
			default:
			switch (Tick7(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset7(sender);
				break;
			}
			init6 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset6(Behave.Runtime.Tree sender) {
		if (!rst6) return;
		rst6 = false;
		init6 = true;
		sender.ResetAgent(42, sender, string.Empty, 0.0f);
		Reset7(sender);
	}
	
	/* ABJump */
	private bool init7 = true;
	/// <summary>
	/// Action 16. It is reached only when both node 5 and node 6 let their children run.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult res = sender.TickAgent(16, init7, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 16;
		init7 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset7(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset7(Behave.Runtime.Tree sender) {
		if (!rst7) return;
		rst7 = false;
		init7 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.0f);
	}
	
	/* WhilePlayerNotInRange */
	private bool init8 = true;
	/// <summary>
	/// Decorator 53 whose child is sequence 9. A Running outer check restarts sequence 9 whenever
	/// the sequence ends, whether it succeeded or failed.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult res = sender.TickAgent(53, init8, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 53;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick9(sender)) {
				case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			}
			init8 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Success;
			default:
			switch (Tick9(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset9(sender);
				break;
			}
			init8 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset8(Behave.Runtime.Tree sender) {
		if (!rst8) return;
		rst8 = false;
		init8 = true;
		sender.ResetAgent(53, sender, string.Empty, 0.0f);
		Reset9(sender);
	}
	
	/* Sequence */
	private int idx9 = 0;
	/// <summary>
	/// Reset flags for nodes 9 through 24. They belong to nodes in the branches of both node 8 and
	/// node 20, and to node 24 in sequence 25.
	/// </summary>
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool rst14 = false;
	private bool rst15 = false;
	private bool rst16 = false;
	private bool rst17 = false;
	private bool rst18 = false;
	private bool rst19 = false;
	private bool rst20 = false;
	private bool rst21 = false;
	private bool rst22 = false;
	private bool rst23 = false;
	private bool rst24 = false;
	
	/// <summary>
	/// Five-step sequence under node 8. Unlike the root, every success returns Running here, so
	/// exactly one step advances per pass.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult res;
		switch(idx9) {
			/* IfMobHigh */
			case 0:
			// Node 10 wraps FlyRandomDirHorisontal; if its check fails, the step counts as done.
			res = Tick10(sender);
			break;
			/* ABSeekPlayer */
			case 1:
			res = Tick12(sender);
			break;
			/* IfPlayerHigh */
			case 2:
			res = Tick13(sender);
			break;
			/* ABFacePlayer */
			case 3:
			res = Tick15(sender);
			break;
			/* WhileTargetIsPlayer */
			case 4:
			res = Tick16(sender);
			break;
			default:
			Reset9(sender);
			return BehaveResult.Success;
		}
		switch(res) {
			case BehaveResult.Success:
			idx9++;
			// There are five children, so reaching index 5 completes the sequence.
			if (idx9 >= 5) {
				Reset9(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
			// Any step failing rewinds the sequence to IfMobHigh.
			case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds idx9 and resets all five children in the order they are declared; guarded children
	/// that never ran are skipped.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender) {
		if (!rst9) return;
		idx9 = 0;
		rst9 = false;
		Reset10(sender);
		Reset12(sender);
		Reset13(sender);
		Reset15(sender);
		Reset16(sender);
	}
	
	/* IfMobHigh */
	private bool init10 = true;
	/// <summary>
	/// Decorator 39 guarding node 11. It is the first step of sequence 9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult res = sender.TickAgent(39, init10, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 39;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick11(sender)) {
				case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
			}
			init10 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Success;
			default:
			switch (Tick11(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset11(sender);
				break;
			}
			init10 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset10(Behave.Runtime.Tree sender) {
		if (!rst10) return;
		rst10 = false;
		init10 = true;
		sender.ResetAgent(39, sender, string.Empty, 0.0f);
		Reset11(sender);
	}
	
	/* ABFlyRandomDirHorisontal */
	private bool init11 = true;
	/// <summary>
	/// Action 13 under decorator 39.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult res = sender.TickAgent(13, init11, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 13;
		init11 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset11(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.Tree sender) {
		if (!rst11) return;
		rst11 = false;
		init11 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
	}
	
	/* ABSeekPlayer */
	private bool init12 = true;
	/// <summary>
	/// SeekPlayer is a direct step with no guard. Whether its Failure reaches the root depends on
	/// Tick8: when decorator 53 reported Success the Failure propagates up, but when it reported
	/// Running only sequence 9 is reset and restarted.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult res = sender.TickAgent(23, init12, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 23;
		init12 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset12(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset12(Behave.Runtime.Tree sender) {
		if (!rst12) return;
		rst12 = false;
		init12 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.0f);
	}
	
	/* IfPlayerHigh */
	private bool init13 = true;
	/// <summary>
	/// Decorator 41 guarding DragonSeekPlayer. A failing check skips to FacePlayer on the next
	/// pass.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult res = sender.TickAgent(41, init13, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 41;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick14(sender)) {
				case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
			}
			init13 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Success;
			default:
			switch (Tick14(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset14(sender);
				break;
			}
			init13 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset13(Behave.Runtime.Tree sender) {
		if (!rst13) return;
		rst13 = false;
		init13 = true;
		sender.ResetAgent(41, sender, string.Empty, 0.0f);
		Reset14(sender);
	}
	
	/* DragonSeekPlayer */
	private bool init14 = true;
	/// <summary>
	/// Action 9, reached through decorator 41.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult res = sender.TickAgent(9, init14, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 9;
		init14 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset14(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset14(Behave.Runtime.Tree sender) {
		if (!rst14) return;
		rst14 = false;
		init14 = true;
		sender.ResetAgent(9, sender, string.Empty, 0.0f);
	}
	
	/* ABFacePlayer */
	private bool init15 = true;
	/// <summary>
	/// Action 12. It is the fourth step of sequence 9 and unguarded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult res = sender.TickAgent(12, init15, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 12;
		init15 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset15(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset15(Behave.Runtime.Tree sender) {
		if (!rst15) return;
		rst15 = false;
		init15 = true;
		sender.ResetAgent(12, sender, string.Empty, 0.0f);
	}
	
	/* WhileTargetIsPlayer */
	private bool init16 = true;
	/// <summary>
	/// First of three nested decorators (58, then 57, then 49) above PetExperience. A failing check
	/// at any level is reported upward as Success, so the final step of sequence 9 completes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult res = sender.TickAgent(58, init16, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 58;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick17(sender)) {
				case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			}
			init16 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset16(sender);
			return BehaveResult.Success;
			default:
			switch (Tick17(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset17(sender);
				break;
			}
			init16 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset16(Behave.Runtime.Tree sender) {
		if (!rst16) return;
		rst16 = false;
		init16 = true;
		sender.ResetAgent(58, sender, string.Empty, 0.0f);
		Reset17(sender);
	}
	
	/* WhileTargetIsMob */
	private bool init17 = true;
	/// <summary>
	/// Middle decorator of the chain, for id 57. Its result feeds Tick16's switch.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
		rst17 = true;
		SetActiveComponent(17);
		Behave.Runtime.BehaveResult res = sender.TickAgent(57, init17, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 57;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick18(sender)) {
				case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
			}
			init17 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset17(sender);
			return BehaveResult.Success;
			default:
			switch (Tick18(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset18(sender);
				break;
			}
			init17 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset17(Behave.Runtime.Tree sender) {
		if (!rst17) return;
		rst17 = false;
		init17 = true;
		sender.ResetAgent(57, sender, string.Empty, 0.0f);
		Reset18(sender);
	}
	
	/* WhileNotCreative */
	private bool init18 = true;
	/// <summary>
	/// Innermost decorator, for id 49, directly above node 19.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
		rst18 = true;
		SetActiveComponent(18);
		Behave.Runtime.BehaveResult res = sender.TickAgent(49, init18, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 49;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick19(sender)) {
				case BehaveResult.Success:
				Reset18(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset18(sender);
				return BehaveResult.Failure;
			}
			init18 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset18(sender);
			return BehaveResult.Success;
			default:
			switch (Tick19(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset19(sender);
				break;
			}
			init18 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset18(Behave.Runtime.Tree sender) {
		if (!rst18) return;
		rst18 = false;
		init18 = true;
		sender.ResetAgent(49, sender, string.Empty, 0.0f);
		Reset19(sender);
	}
	
	/* ABPetExperience */
	private bool init19 = true;
	/// <summary>
	/// Action 20. It runs only while decorators 58, 57 and 49 all report Success or Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
		rst19 = true;
		SetActiveComponent(19);
		Behave.Runtime.BehaveResult res = sender.TickAgent(20, init19, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 20;
		init19 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset19(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset19(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset19(Behave.Runtime.Tree sender) {
		if (!rst19) return;
		rst19 = false;
		init19 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.0f);
	}
	
	/* WhileNotAngry */
	private bool init20 = true;
	/// <summary>
	/// Decorator 48 opening a chain of four nested decorators (48, 51, 56, 44) that ends at
	/// PetLoseExperience. The node itself is the seventh root child.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender) {
		rst20 = true;
		SetActiveComponent(20);
		Behave.Runtime.BehaveResult res = sender.TickAgent(48, init20, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 48;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick21(sender)) {
				case BehaveResult.Success:
				Reset20(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset20(sender);
				return BehaveResult.Failure;
			}
			init20 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset20(sender);
			return BehaveResult.Success;
			default:
			switch (Tick21(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset21(sender);
				break;
			}
			init20 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset20(Behave.Runtime.Tree sender) {
		if (!rst20) return;
		rst20 = false;
		init20 = true;
		sender.ResetAgent(48, sender, string.Empty, 0.0f);
		Reset21(sender);
	}
	
	/* WhileNotHit */
	private bool init21 = true;
	/// <summary>
	/// Decorator 51, the second link of the chain. Its child is node 22.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender) {
		rst21 = true;
		SetActiveComponent(21);
		Behave.Runtime.BehaveResult res = sender.TickAgent(51, init21, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 51;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick22(sender)) {
				case BehaveResult.Success:
				Reset21(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset21(sender);
				return BehaveResult.Failure;
			}
			init21 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset21(sender);
			return BehaveResult.Success;
			default:
			switch (Tick22(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset22(sender);
				break;
			}
			init21 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset21(Behave.Runtime.Tree sender) {
		if (!rst21) return;
		rst21 = false;
		init21 = true;
		sender.ResetAgent(51, sender, string.Empty, 0.0f);
		Reset22(sender);
	}
	
	/* WhileTargetIsLoot */
	private bool init22 = true;
	/// <summary>
	/// Decorator 56. Its child is node 27, not node 23, so the node numbers here do not follow
	/// nesting order.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender) {
		rst22 = true;
		SetActiveComponent(22);
		Behave.Runtime.BehaveResult res = sender.TickAgent(56, init22, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 56;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick27(sender)) {
				case BehaveResult.Success:
				Reset22(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset22(sender);
				return BehaveResult.Failure;
			}
			init22 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset22(sender);
			return BehaveResult.Success;
			default:
			switch (Tick27(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset27(sender);
				break;
			}
			init22 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset22(Behave.Runtime.Tree sender) {
		if (!rst22) return;
		rst22 = false;
		init22 = true;
		sender.ResetAgent(56, sender, string.Empty, 0.0f);
		Reset27(sender);
	}
	
	/* ABPetLoseExperience */
	private bool init23 = true;
	/// <summary>
	/// Action 21, reached only through node 27 even though it is declared first.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender) {
		rst23 = true;
		SetActiveComponent(23);
		Behave.Runtime.BehaveResult res = sender.TickAgent(21, init23, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 21;
		init23 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset23(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset23(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset23(Behave.Runtime.Tree sender) {
		if (!rst23) return;
		rst23 = false;
		init23 = true;
		sender.ResetAgent(21, sender, string.Empty, 0.0f);
	}
	
	/* ABTeleportFromTarget */
	private bool init24 = true;
	/// <summary>
	/// Action 30 with a float parameter of 5.0. ResetAgent receives the same value, so both the
	/// tick and reset handlers see it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender) {
		rst24 = true;
		SetActiveComponent(24);
		Behave.Runtime.BehaveResult res = sender.TickAgent(30, init24, sender, string.Empty, 5.0f);
		sender.LastTickedAction = 30;
		init24 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset24(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset24(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset24(Behave.Runtime.Tree sender) {
		if (!rst24) return;
		rst24 = false;
		init24 = true;
		sender.ResetAgent(30, sender, string.Empty, 5.0f);
	}
	
	/* Sequence */
	private int idx25 = 0;
	/// <summary>
	/// Reset flags for nodes 25 through 37, which cover sequence 25, its children, and node 28
	/// under the root.
	/// </summary>
	private bool rst25 = false;
	private bool rst26 = false;
	private bool rst27 = false;
	private bool rst28 = false;
	private bool rst29 = false;
	private bool rst30 = false;
	private bool rst31 = false;
	private bool rst32 = false;
	private bool rst33 = false;
	private bool rst34 = false;
	private bool rst35 = false;
	private bool rst36 = false;
	private bool rst37 = false;
	
	/// <summary>
	/// Seven-step sequence that forms the last root child. Steps run one per pass in this order:
	/// Teleport, AttackWizard, WhileHaveRockets, WhileHaveSnowballs, IfNotGrounded, Glow, Landing.
	/// Index 4 ticks node 36 and index 5 ticks node 35, so node numbers do not follow step order.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender) {
		rst25 = true;
		SetActiveComponent(25);
		Behave.Runtime.BehaveResult res;
		switch(idx25) {
			/* ABTeleportFromTarget */
			case 0:
			res = Tick24(sender);
			break;
			/* ABAttackWizard */
			case 1:
			res = Tick26(sender);
			break;
			/* WhileHaveRockets */
			case 2:
			res = Tick30(sender);
			break;
			/* WhileHaveSnowballs */
			case 3:
			res = Tick32(sender);
			break;
			/* IfNotGrounded */
			case 4:
			res = Tick36(sender);
			break;
			/* ABGlow */
			case 5:
			res = Tick35(sender);
			break;
			/* ABLanding */
			case 6:
			res = Tick37(sender);
			break;
			default:
			Reset25(sender);
			return BehaveResult.Success;
		}
		switch(res) {
			case BehaveResult.Success:
			idx25++;
			// There are seven children, so reaching index 7 completes the sequence and lets the
			// root finish.
			if (idx25 >= 7) {
				Reset25(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
			// Any failing step rewinds this sequence to Teleport, and the root then fails and
			// rewinds as well.
			case BehaveResult.Failure:
			Reset25(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds idx25 and resets each child in the order they are declared; children that never ran
	/// are skipped through their own guards.
	/// </summary>
	private void Reset25(Behave.Runtime.Tree sender) {
		if (!rst25) return;
		idx25 = 0;
		rst25 = false;
		Reset24(sender);
		Reset26(sender);
		Reset30(sender);
		Reset32(sender);
		Reset36(sender);
		Reset35(sender);
		Reset37(sender);
	}
	
	/* ABAttackWizard */
	private bool init26 = true;
	/// <summary>
	/// Action 6, the second step of sequence 25. It is unguarded, so its Failure ends the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender) {
		rst26 = true;
		SetActiveComponent(26);
		Behave.Runtime.BehaveResult res = sender.TickAgent(6, init26, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 6;
		init26 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset26(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset26(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset26(Behave.Runtime.Tree sender) {
		if (!rst26) return;
		rst26 = false;
		init26 = true;
		sender.ResetAgent(6, sender, string.Empty, 0.0f);
	}
	
	/* WhileAngry */
	private bool init27 = true;
	/// <summary>
	/// Decorator 44, the innermost link of node 20's chain, guarding action 21 through node 23.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender) {
		rst27 = true;
		SetActiveComponent(27);
		Behave.Runtime.BehaveResult res = sender.TickAgent(44, init27, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 44;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick23(sender)) {
				case BehaveResult.Success:
				Reset27(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset27(sender);
				return BehaveResult.Failure;
			}
			init27 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset27(sender);
			return BehaveResult.Success;
			default:
			switch (Tick23(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset23(sender);
				break;
			}
			init27 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset27(Behave.Runtime.Tree sender) {
		if (!rst27) return;
		rst27 = false;
		init27 = true;
		sender.ResetAgent(44, sender, string.Empty, 0.0f);
		Reset23(sender);
	}
	
	/* ABAnimateWizard */
	private bool init28 = true;
	/// <summary>
	/// Action 2 with the string parameter "Idle", the sixth child of the root. ResetAgent receives
	/// the same string.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender) {
		rst28 = true;
		SetActiveComponent(28);
		Behave.Runtime.BehaveResult res = sender.TickAgent(2, init28, sender, "Idle", 0.0f);
		sender.LastTickedAction = 2;
		init28 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset28(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset28(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset28(Behave.Runtime.Tree sender) {
		if (!rst28) return;
		rst28 = false;
		init28 = true;
		sender.ResetAgent(2, sender, "Idle", 0.0f);
	}
	
	/* ABAttackMechRocket */
	private bool init29 = true;
	/// <summary>
	/// Action 4, ticked only through decorator 45.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender) {
		rst29 = true;
		SetActiveComponent(29);
		Behave.Runtime.BehaveResult res = sender.TickAgent(4, init29, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 4;
		init29 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset29(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset29(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset29(Behave.Runtime.Tree sender) {
		if (!rst29) return;
		rst29 = false;
		init29 = true;
		sender.ResetAgent(4, sender, string.Empty, 0.0f);
	}
	
	/* WhileHaveRockets */
	private bool init30 = true;
	/// <summary>
	/// Decorator 45 guarding the rocket attack. A failing check lets sequence 25 move on to the
	/// snowball step.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender) {
		rst30 = true;
		SetActiveComponent(30);
		Behave.Runtime.BehaveResult res = sender.TickAgent(45, init30, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 45;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick29(sender)) {
				case BehaveResult.Success:
				Reset30(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset30(sender);
				return BehaveResult.Failure;
			}
			init30 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset30(sender);
			return BehaveResult.Success;
			default:
			switch (Tick29(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset29(sender);
				break;
			}
			init30 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset30(Behave.Runtime.Tree sender) {
		if (!rst30) return;
		rst30 = false;
		init30 = true;
		sender.ResetAgent(45, sender, string.Empty, 0.0f);
		Reset29(sender);
	}
	
	/* ABAttackSnowballs */
	private bool init31 = true;
	/// <summary>
	/// Action 5, reached through decorators 46 and 55.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender) {
		rst31 = true;
		SetActiveComponent(31);
		Behave.Runtime.BehaveResult res = sender.TickAgent(5, init31, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		init31 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset31(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset31(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset31(Behave.Runtime.Tree sender) {
		if (!rst31) return;
		rst31 = false;
		init31 = true;
		sender.ResetAgent(5, sender, string.Empty, 0.0f);
	}
	
	/* WhileHaveSnowballs */
	private bool init32 = true;
	/// <summary>
	/// Decorator 46. Its child is decorator node 33, so two checks stand between the sequence and
	/// the snowball attack.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender) {
		rst32 = true;
		SetActiveComponent(32);
		Behave.Runtime.BehaveResult res = sender.TickAgent(46, init32, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 46;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick33(sender)) {
				case BehaveResult.Success:
				Reset32(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset32(sender);
				return BehaveResult.Failure;
			}
			init32 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset32(sender);
			return BehaveResult.Success;
			default:
			switch (Tick33(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset33(sender);
				break;
			}
			init32 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset32(Behave.Runtime.Tree sender) {
		if (!rst32) return;
		rst32 = false;
		init32 = true;
		sender.ResetAgent(46, sender, string.Empty, 0.0f);
		Reset33(sender);
	}
	
	/* WhileTargetIsBite */
	private bool init33 = true;
	/// <summary>
	/// Decorator 55 nested under 46, guarding action node 31.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender) {
		rst33 = true;
		SetActiveComponent(33);
		Behave.Runtime.BehaveResult res = sender.TickAgent(55, init33, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 55;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick31(sender)) {
				case BehaveResult.Success:
				Reset33(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset33(sender);
				return BehaveResult.Failure;
			}
			init33 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset33(sender);
			return BehaveResult.Success;
			default:
			switch (Tick31(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset31(sender);
				break;
			}
			init33 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset33(Behave.Runtime.Tree sender) {
		if (!rst33) return;
		rst33 = false;
		init33 = true;
		sender.ResetAgent(55, sender, string.Empty, 0.0f);
		Reset31(sender);
	}
	
	/* ABThrowSword */
	private bool init34 = true;
	/// <summary>
	/// Action 33, ticked only through decorator 40.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender) {
		rst34 = true;
		SetActiveComponent(34);
		Behave.Runtime.BehaveResult res = sender.TickAgent(33, init34, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 33;
		init34 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset34(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset34(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset34(Behave.Runtime.Tree sender) {
		if (!rst34) return;
		rst34 = false;
		init34 = true;
		sender.ResetAgent(33, sender, string.Empty, 0.0f);
	}
	
	/* ABGlow */
	private bool init35 = true;
	/// <summary>
	/// Action 14, an unguarded step of sequence 25.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender) {
		rst35 = true;
		SetActiveComponent(35);
		Behave.Runtime.BehaveResult res = sender.TickAgent(14, init35, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 14;
		init35 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset35(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset35(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset35(Behave.Runtime.Tree sender) {
		if (!rst35) return;
		rst35 = false;
		init35 = true;
		sender.ResetAgent(14, sender, string.Empty, 0.0f);
	}
	
	/* IfNotGrounded */
	private bool init36 = true;
	/// <summary>
	/// Decorator 40 guarding ThrowSword. A failing check reports Success, so sequence 25 continues
	/// with Glow.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick36(Behave.Runtime.Tree sender) {
		rst36 = true;
		SetActiveComponent(36);
		Behave.Runtime.BehaveResult res = sender.TickAgent(40, init36, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 40;
		switch (res) {
			case BehaveResult.Success:
			switch (Tick34(sender)) {
				case BehaveResult.Success:
				Reset36(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure:
				Reset36(sender);
				return BehaveResult.Failure;
			}
			init36 = false;
			return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset36(sender);
			return BehaveResult.Success;
			default:
			switch (Tick34(sender)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
				Reset34(sender);
				break;
			}
			init36 = false;
			return BehaveResult.Running;
		}
	}
	private void Reset36(Behave.Runtime.Tree sender) {
		if (!rst36) return;
		rst36 = false;
		init36 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.0f);
		Reset34(sender);
	}
	
	/* ABLanding */
	private bool init37 = true;
	/// <summary>
	/// Action 18, the final step of sequence 25. Its Success completes that sequence, which
	/// completes the root sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick37(Behave.Runtime.Tree sender) {
		rst37 = true;
		SetActiveComponent(37);
		Behave.Runtime.BehaveResult res = sender.TickAgent(18, init37, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 18;
		init37 = !(res == BehaveResult.Running);
		if (res == BehaveResult.Success) {
			Reset37(sender);
			return BehaveResult.Success;
		} else if (res == BehaveResult.Failure) {
			Reset37(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Last reset in the cascade from Reset25. It restores init37 so the next run starts with the
	/// init step again.
	/// </summary>
	private void Reset37(Behave.Runtime.Tree sender) {
		if (!rst37) return;
		rst37 = false;
		init37 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.0f);
	}
}
