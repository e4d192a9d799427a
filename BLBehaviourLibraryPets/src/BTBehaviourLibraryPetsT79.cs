/*
 * Runs one fixed behaviour tree one step per Tick, as a state machine. The root is a sequence of
 * two decorator-guarded branches, and each branch holds a sequence of two more decorators, each
 * wrapping a nested reference tree. Tick stores the agent and data in fields, walks down from
 * Tick0 through the numbered Tick methods, then clears them. Each matching Reset method rewinds
 * its component and that component's children, but only if the component was ticked since it was
 * last rewound. Decorators are evaluated by ID through sender.TickAgent and sender.ResetAgent.
 * Here those call an optional init, tick or reset delegate, or else fall back to the agent's own
 * Tick or Reset. The delegates are set through SetInitForward, SetTickForward and SetResetForward
 * or by reflection over the agent, and ResetForwards clears them per target.
 */
using LibB = BLBehaviourLibraryPets;
using Core = Behave.Runtime.Core;
using Resources = Behave.Runtime.Resources;
using Behave.Runtime;

/// <summary>
/// Frequency, Name and DataSize return constants, and AssetData returns null, so none of these
/// properties depend on the tree's state.
/// </summary>
public class BTBehaviourLibraryPetsT79 : Tree{
	/// <summary>
	/// Loads the core first, then binds the base tree to the agent. When reflectAgent is true, it
	/// passes the agent to ReflectForwards, which walks every action and decorator ID together with
	/// its name.
	/// </summary>
	internal BTBehaviourLibraryPetsT79(IAgent agent, bool reflectAgent)
	:base(){
		Core.Init();	//Force load 'BehaveCore'
		// Only this constructor calls base.Init; the parameterless constructor below skips it.
		base.Init(agent);
		if(reflectAgent){
			//Reflect Agent Functions
			ReflectForwards((object)agent);
		}
	}
	/// <summary>
	/// Shorthand for the full constructor with reflection always on.
	/// </summary>
	internal BTBehaviourLibraryPetsT79(IAgent agent):this(agent, true){}
	/// <summary>
	/// Component number last recorded by SetActiveComponent; it stays -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID of the action or decorator being dispatched by TickAgent or ResetAgent; both put it back
	/// to -1 before returning.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// String and float parameters of the current dispatch; the decorators in this tree pass an
	/// empty string with either 0.0 or 0.2.
	/// </summary>
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	/// <summary>
	/// Set only for the length of a Tick or Reset call and nulled afterwards, so ActiveAgent and
	/// ActiveData read null outside those calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Subtree of the active component when that component is one of the reference nodes 4, 6, 10
	/// or 12; null otherwise.
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Reset returns these three back to Unknown.
	/// </summary>
	private LibB.ContextType activeContext = LibB.ContextType.Unknown;
	private LibB.ActionType lastTickedAction = LibB.ActionType.Unknown;
	private LibB.DecoratorType lastTickedDecorator = LibB.DecoratorType.Unknown;
	/// <summary>
	/// Resources.Time captured at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was assigned last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 runs; Reset checks it to defer itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick then performs the reset once the traversal has
	/// finished.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the latest TickAgent call, exposed through TickInit; it is not cleared when the
	/// call ends.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action has three delegates. AIF runs only on an init tick and can veto with Failure,
	/// ATF replaces the agent's Tick, and ARF replaces the agent's Reset. Any of them may be null,
	/// in which case the agent handles that step.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	/// <summary>
	/// Decorator delegates follow the same pattern as the action ones, with DIF, DTF and DRF in
	/// place of AIF, ATF and ARF.
	/// </summary>
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	/// <summary>
	/// Each initN is the init argument that component N passes to TickAgent for its decorator. It
	/// starts true, turns false once the decorator has reported Running, and turns true again in
	/// ResetN.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Each refN is the nested tree ticked by component N. It is built without an agent, and on
	/// every call the matching TickN and ResetN hand it sender's agent and data.
	/// </summary>
	private BTBehaviourLibraryPetsT66 ref4 = new BTBehaviourLibraryPetsT66();
	private bool init5 = true;
	private BTBehaviourLibraryPetsT71 ref6 = new BTBehaviourLibraryPetsT71();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryPetsT67 ref10 = new BTBehaviourLibraryPetsT67();
	private bool init11 = true;
	private BTBehaviourLibraryPetsT72 ref12 = new BTBehaviourLibraryPetsT72();
	/// <summary>
	/// Agent-less constructor, the same form this class uses to build its own reference subtrees;
	/// it only loads the core and binds no forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT79()
	:base(){
		Core.Init();	//Force load 'BehaveCore'
	}
	//Properties
	public override System.Type LibraryActions{get{return typeof(LibB.ActionType);}}
	public override bool TickActive{get{return tickActive;}}
	/// <summary>
	/// The int is cast straight to ContextType, so a value with no matching member is stored as the
	/// raw number.
	/// </summary>
	public override int ActiveContext{get{return (int)activeContext;}set{activeContext=(LibB.ContextType)value;}}
	public override float Frequency{get{return 3.0f;}}
	public override int ActiveID{get{return activeID;}}
	public override string ActiveStringParameter{get{return activeStringParameter;}}
	public override float ActiveFloatParameter{get{return activeFloatParameter;}}
	public override IAgent ActiveAgent{get{return activeAgent;}}
	public override object ActiveData{get{return activeData;}}
	public override int LastTicked{get{return lastTicked;}}
	/// <summary>
	/// Each setter also overwrites lastTicked with the same number, keeping the two in step.
	/// </summary>
	public override int LastTickedAction{get{return (int)lastTickedAction;}set{lastTickedAction=(LibB.ActionType)value;lastTicked=(int)lastTickedAction;}}
	public override int LastTickedDecorator{get{return (int)lastTickedDecorator;}set{lastTickedDecorator=(LibB.DecoratorType)value;lastTicked=(int)lastTickedDecorator;}}
	public override float LastTickTime{get{return lastTickTime;}}
	/// <summary>
	/// The constant name also serves as the result of ToString.
	/// </summary>
	public override string Name{get{return "FLYING/MobInRange";}}
	public override string ToString(){return Name;}
	public override int ActiveComponent{get{return activeComponent;}}
	public override bool TickInit{get{return init;}}
	public override Tree ActiveReferenceTree{get{return activeReferenceTree;}}
	/// <summary>
	/// Constant reported to the base class; nothing in this class reads it.
	/// </summary>
	public override int DataSize{get{return 790;}}
	public override bool DebugAvailable{get{return false;}}
	/// <summary>
	/// No asset bytes are held, which matches DebugAvailable returning false.
	/// </summary>
	public override byte[] AssetData{get{return null;}}
	/// <summary>
	/// Always reports true; the setter ignores any value assigned.
	/// </summary>
	public override bool Plugged{get{return true;}set{}}
	/// <summary>
	/// Records which component is being ticked. For the four reference components it also exposes
	/// their subtree through ActiveReferenceTree. Every other number, including composites and
	/// decorators, sets it to null.
	/// </summary>
	private void SetActiveComponent(int id){
		activeComponent = id;
		switch(id){
			case 4: activeReferenceTree = ref4; break;
			case 6: activeReferenceTree = ref6; break;
			case 10: activeReferenceTree = ref10; break;
			case 12: activeReferenceTree = ref12; break;
			default: activeReferenceTree = null; break;	//Invalid state
		}
	}
	/// <summary>
	/// Runs the tree for one update. Agent and data are published on fields so that nested
	/// components and subtrees can read them through sender, the root is run, and the fields are
	/// cleared again. The root's result is returned even when a deferred reset runs afterwards.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data){
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult returnType = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested while Tick0 was running only set the flag; it is carried out here with
		// the same agent, sender and data, now that tickActive is false.
		if(resetRequest){Reset(agent, sender, data);}
		return returnType;
	}
	/// <summary>
	/// Rewinds the whole tree. If called while Tick is still running, it only records the request,
	/// so the traversal is never rewound halfway through.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data){
		if(tickActive){
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing if the root has not been ticked since its last reset, but the
		// context and last-ticked fields below are cleared either way.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = LibB.ActionType.Unknown;
		lastTickedDecorator = LibB.DecoratorType.Unknown;
		activeContext = LibB.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one action or decorator by ID. For a known ID with init true and an init delegate
	/// set, a Failure from that delegate ends the call with Failure. Otherwise the tick delegate
	/// supplies the result if one is set, and if not, sender's agent is ticked. Example:
	/// TickAgent(35, true, …) with only DIFIfNotFlying set runs it; if it does not fail, the result
	/// is sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter){
		BehaveResult returnType = BehaveResult.Success;
		activeID = id;
		// Exposed through TickInit while the delegates or the agent run.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			// Every case has this shape. The break inside the init check leaves the whole switch,
			// so neither the tick delegate nor the agent runs after an init Failure.
			case 8://DragonSeekTargetAction
				if(init && AIFDragonSeekTarget!=null){
					if(AIFDragonSeekTarget(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFDragonSeekTarget!=null){
					returnType = ATFDragonSeekTarget(sender);break;}
				// Fallback when no tick delegate is set: the agent carried by sender decides the
				// result.
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 9://EnableBreathAction
				if(init && AIFEnableBreath!=null){
					if(AIFEnableBreath(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFEnableBreath!=null){
					returnType = ATFEnableBreath(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 10://EvadeTargetAction
				if(init && AIFEvadeTarget!=null){
					if(AIFEvadeTarget(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFEvadeTarget!=null){
					returnType = ATFEvadeTarget(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 12://FlyAction
				if(init && AIFFly!=null){
					if(AIFFly(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFFly!=null){
					returnType = ATFFly(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 13://FlyRandomDirAction
				if(init && AIFFlyRandomDir!=null){
					if(AIFFlyRandomDir(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFFlyRandomDir!=null){
					returnType = ATFFlyRandomDir(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 14://FlyRandomDirHorisontalAction
				if(init && AIFFlyRandomDirHorisontal!=null){
					if(AIFFlyRandomDirHorisontal(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFFlyRandomDirHorisontal!=null){
					returnType = ATFFlyRandomDirHorisontal(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 16://JumpAction
				if(init && AIFJump!=null){
					if(AIFJump(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFJump!=null){
					returnType = ATFJump(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 22://SeekTargetAction
				if(init && AIFSeekTarget!=null){
					if(AIFSeekTarget(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFSeekTarget!=null){
					returnType = ATFSeekTarget(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 23://StartAnimationAction
				if(init && AIFStartAnimation!=null){
					if(AIFStartAnimation(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFStartAnimation!=null){
					returnType = ATFStartAnimation(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 25://StopAction
				if(init && AIFStop!=null){
					if(AIFStop(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFStop!=null){
					returnType = ATFStop(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 26://StopFlyingAction
				if(init && AIFStopFlying!=null){
					if(AIFStopFlying(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFStopFlying!=null){
					returnType = ATFStopFlying(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 29://WaitAction
				if(init && AIFWait!=null){
					if(AIFWait(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFWait!=null){
					returnType = ATFWait(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 1://AttackAction
				if(init && AIFAttack!=null){
					if(AIFAttack(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(ATFAttack!=null){
					returnType = ATFAttack(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 32://DurationDecorator
				if(init && DIFDuration!=null){
					if(DIFDuration(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFDuration!=null){
					returnType = DTFDuration(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 33://IfFlyingDecorator
				if(init && DIFIfFlying!=null){
					if(DIFIfFlying(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfFlying!=null){
					returnType = DTFIfFlying(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 34://IfGroundedDecorator
				if(init && DIFIfGrounded!=null){
					if(DIFIfGrounded(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfGrounded!=null){
					returnType = DTFIfGrounded(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 35://IfNotFlyingDecorator
				if(init && DIFIfNotFlying!=null){
					if(DIFIfNotFlying(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfNotFlying!=null){
					returnType = DTFIfNotFlying(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 38://IfRandomDecorator
				if(init && DIFIfRandom!=null){
					if(DIFIfRandom(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfRandom!=null){
					returnType = DTFIfRandom(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 39://IfTargetHighDecorator
				if(init && DIFIfTargetHigh!=null){
					if(DIFIfTargetHigh(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfTargetHigh!=null){
					returnType = DTFIfTargetHigh(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 43://WhileHealthDecorator
				if(init && DIFWhileHealth!=null){
					if(DIFWhileHealth(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileHealth!=null){
					returnType = DTFWhileHealth(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			case 45://WhileNotHealthDecorator
				if(init && DIFWhileNotHealth!=null){
					if(DIFWhileNotHealth(sender)==BehaveResult.Failure){
						returnType = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileNotHealth!=null){
					returnType = DTFWhileNotHealth(sender);break;}
				returnType = sender.ActiveAgent.Tick(sender);
				break;
			// Any ID without a case logs an error and fails.
			default://Invalid or empty ID
				returnType = BehaveResult.Failure;
				Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				break;
		}
		// Dispatch state is cleared on every path, so the ID and parameters are visible only
		// during the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return returnType;
	}
	/// <summary>
	/// Resets one action or decorator by ID. A reset delegate, if set, handles the ID alone and
	/// returns early. Otherwise sender's agent is reset instead. That fallback also covers IDs with
	/// no case, which, unlike in TickAgent, are not logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter){
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
			case 8://DragonSeekTargetAction
				if(ARFDragonSeekTarget!=null){ARFDragonSeekTarget(sender);activeID=-1;return;}
				break;
			case 9://EnableBreathAction
				if(ARFEnableBreath!=null){ARFEnableBreath(sender);activeID=-1;return;}
				break;
			case 10://EvadeTargetAction
				if(ARFEvadeTarget!=null){ARFEvadeTarget(sender);activeID=-1;return;}
				break;
			case 12://FlyAction
				if(ARFFly!=null){ARFFly(sender);activeID=-1;return;}
				break;
			case 13://FlyRandomDirAction
				if(ARFFlyRandomDir!=null){ARFFlyRandomDir(sender);activeID=-1;return;}
				break;
			case 14://FlyRandomDirHorisontalAction
				if(ARFFlyRandomDirHorisontal!=null){ARFFlyRandomDirHorisontal(sender);activeID=-1;return;}
				break;
			case 16://JumpAction
				if(ARFJump!=null){ARFJump(sender);activeID=-1;return;}
				break;
			case 22://SeekTargetAction
				if(ARFSeekTarget!=null){ARFSeekTarget(sender);activeID=-1;return;}
				break;
			case 23://StartAnimationAction
				if(ARFStartAnimation!=null){ARFStartAnimation(sender);activeID=-1;return;}
				break;
			case 25://StopAction
				if(ARFStop!=null){ARFStop(sender);activeID=-1;return;}
				break;
			case 26://StopFlyingAction
				if(ARFStopFlying!=null){ARFStopFlying(sender);activeID=-1;return;}
				break;
			case 29://WaitAction
				if(ARFWait!=null){ARFWait(sender);activeID=-1;return;}
				break;
			case 1://AttackAction
				if(ARFAttack!=null){ARFAttack(sender);activeID=-1;return;}
				break;
			case 32://DurationDecorator
				if(DRFDuration!=null){DRFDuration(sender);activeID=-1;return;}
				break;
			case 33://IfFlyingDecorator
				if(DRFIfFlying!=null){DRFIfFlying(sender);activeID=-1;return;}
				break;
			case 34://IfGroundedDecorator
				if(DRFIfGrounded!=null){DRFIfGrounded(sender);activeID=-1;return;}
				break;
			case 35://IfNotFlyingDecorator
				if(DRFIfNotFlying!=null){DRFIfNotFlying(sender);activeID=-1;return;}
				break;
			case 38://IfRandomDecorator
				if(DRFIfRandom!=null){DRFIfRandom(sender);activeID=-1;return;}
				break;
			case 39://IfTargetHighDecorator
				if(DRFIfTargetHigh!=null){DRFIfTargetHigh(sender);activeID=-1;return;}
				break;
			case 43://WhileHealthDecorator
				if(DRFWhileHealth!=null){DRFWhileHealth(sender);activeID=-1;return;}
				break;
			case 45://WhileNotHealthDecorator
				if(DRFWhileNotHealth!=null){DRFWhileNotHealth(sender);activeID=-1;return;}
				break;
		}
		// Reached when no reset delegate took the ID, including for IDs with no case above.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Stores the init delegate for one of the 21 action and decorator IDs; passing null removes
	/// it. Any other ID stores nothing and returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init){
		switch(id){
			case 8://DragonSeekTargetAction
				AIFDragonSeekTarget = init; break;
			case 9://EnableBreathAction
				AIFEnableBreath = init; break;
			case 10://EvadeTargetAction
				AIFEvadeTarget = init; break;
			case 12://FlyAction
				AIFFly = init; break;
			case 13://FlyRandomDirAction
				AIFFlyRandomDir = init; break;
			case 14://FlyRandomDirHorisontalAction
				AIFFlyRandomDirHorisontal = init; break;
			case 16://JumpAction
				AIFJump = init; break;
			case 22://SeekTargetAction
				AIFSeekTarget = init; break;
			case 23://StartAnimationAction
				AIFStartAnimation = init; break;
			case 25://StopAction
				AIFStop = init; break;
			case 26://StopFlyingAction
				AIFStopFlying = init; break;
			case 29://WaitAction
				AIFWait = init; break;
			case 1://AttackAction
				AIFAttack = init; break;
			case 32://DurationDecorator
				DIFDuration = init; break;
			case 33://IfFlyingDecorator
				DIFIfFlying = init; break;
			case 34://IfGroundedDecorator
				DIFIfGrounded = init; break;
			case 35://IfNotFlyingDecorator
				DIFIfNotFlying = init; break;
			case 38://IfRandomDecorator
				DIFIfRandom = init; break;
			case 39://IfTargetHighDecorator
				DIFIfTargetHigh = init; break;
			case 43://WhileHealthDecorator
				DIFWhileHealth = init; break;
			case 45://WhileNotHealthDecorator
				DIFWhileNotHealth = init; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID set as SetInitForward. A stored delegate takes the place of the agent's Tick in
	/// TickAgent for that ID.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick){
		switch(id){
			case 8://DragonSeekTargetAction
				ATFDragonSeekTarget = tick; break;
			case 9://EnableBreathAction
				ATFEnableBreath = tick; break;
			case 10://EvadeTargetAction
				ATFEvadeTarget = tick; break;
			case 12://FlyAction
				ATFFly = tick; break;
			case 13://FlyRandomDirAction
				ATFFlyRandomDir = tick; break;
			case 14://FlyRandomDirHorisontalAction
				ATFFlyRandomDirHorisontal = tick; break;
			case 16://JumpAction
				ATFJump = tick; break;
			case 22://SeekTargetAction
				ATFSeekTarget = tick; break;
			case 23://StartAnimationAction
				ATFStartAnimation = tick; break;
			case 25://StopAction
				ATFStop = tick; break;
			case 26://StopFlyingAction
				ATFStopFlying = tick; break;
			case 29://WaitAction
				ATFWait = tick; break;
			case 1://AttackAction
				ATFAttack = tick; break;
			case 32://DurationDecorator
				DTFDuration = tick; break;
			case 33://IfFlyingDecorator
				DTFIfFlying = tick; break;
			case 34://IfGroundedDecorator
				DTFIfGrounded = tick; break;
			case 35://IfNotFlyingDecorator
				DTFIfNotFlying = tick; break;
			case 38://IfRandomDecorator
				DTFIfRandom = tick; break;
			case 39://IfTargetHighDecorator
				DTFIfTargetHigh = tick; break;
			case 43://WhileHealthDecorator
				DTFWhileHealth = tick; break;
			case 45://WhileNotHealthDecorator
				DTFWhileNotHealth = tick; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID set again. A stored delegate takes the place of the agent's Reset in ResetAgent for
	/// that ID.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset){
		switch(id){
			case 8://DragonSeekTargetAction
				ARFDragonSeekTarget = reset; break;
			case 9://EnableBreathAction
				ARFEnableBreath = reset; break;
			case 10://EvadeTargetAction
				ARFEvadeTarget = reset; break;
			case 12://FlyAction
				ARFFly = reset; break;
			case 13://FlyRandomDirAction
				ARFFlyRandomDir = reset; break;
			case 14://FlyRandomDirHorisontalAction
				ARFFlyRandomDirHorisontal = reset; break;
			case 16://JumpAction
				ARFJump = reset; break;
			case 22://SeekTargetAction
				ARFSeekTarget = reset; break;
			case 23://StartAnimationAction
				ARFStartAnimation = reset; break;
			case 25://StopAction
				ARFStop = reset; break;
			case 26://StopFlyingAction
				ARFStopFlying = reset; break;
			case 29://WaitAction
				ARFWait = reset; break;
			case 1://AttackAction
				ARFAttack = reset; break;
			case 32://DurationDecorator
				DRFDuration = reset; break;
			case 33://IfFlyingDecorator
				DRFIfFlying = reset; break;
			case 34://IfGroundedDecorator
				DRFIfGrounded = reset; break;
			case 35://IfNotFlyingDecorator
				DRFIfNotFlying = reset; break;
			case 38://IfRandomDecorator
				DRFIfRandom = reset; break;
			case 39://IfTargetHighDecorator
				DRFIfTargetHigh = reset; break;
			case 43://WhileHealthDecorator
				DRFWhileHealth = reset; break;
			case 45://WhileNotHealthDecorator
				DRFWhileNotHealth = reset; break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Passes each of the 21 action and decorator IDs with its name to the three-argument
	/// ReflectForwards overload. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target){
		if(target==null){return;}
		ReflectForwards(target, 23, "StartAnimationAction");
		ReflectForwards(target, 16, "JumpAction");
		ReflectForwards(target, 12, "FlyAction");
		ReflectForwards(target, 8, "DragonSeekTargetAction");
		ReflectForwards(target, 10, "EvadeTargetAction");
		ReflectForwards(target, 22, "SeekTargetAction");
		ReflectForwards(target, 26, "StopFlyingAction");
		ReflectForwards(target, 25, "StopAction");
		ReflectForwards(target, 29, "WaitAction");
		ReflectForwards(target, 1, "AttackAction");
		ReflectForwards(target, 9, "EnableBreathAction");
		ReflectForwards(target, 13, "FlyRandomDirAction");
		ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
		ReflectForwards(target, 39, "IfTargetHighDecorator");
		ReflectForwards(target, 32, "DurationDecorator");
		ReflectForwards(target, 34, "IfGroundedDecorator");
		ReflectForwards(target, 38, "IfRandomDecorator");
		ReflectForwards(target, 43, "WhileHealthDecorator");
		ReflectForwards(target, 45, "WhileNotHealthDecorator");
		ReflectForwards(target, 35, "IfNotFlyingDecorator");
		ReflectForwards(target, 33, "IfFlyingDecorator");
	}
	/// <summary>
	/// Hands all 63 forward fields by reference to Resources.ClearDelegate along with target,
	/// actions first, then decorators.
	/// </summary>
	public override void ResetForwards(object target){
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
	}
	//Component 0 'MobInRange'
	private int idx0;
	/// <summary>
	/// An rst flag marks a component as ticked since its last reset. Its Reset method returns at
	/// once while the flag is false, so branches that were never entered are not rewound and their
	/// agents are not reset again.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Root sequence: component 1, then component 7, one child per tick. Trace: with idx0 at 0,
	/// Tick1 returns Success, so idx0 becomes 1 and the root returns Running. On the next tick
	/// Tick7 returns Success, idx0 becomes 2, and the root resets and returns Success. A Failure
	/// from either child resets the root and fails it; a Running child leaves idx0 unchanged.
	/// </summary>
	private BehaveResult Tick0(Tree sender){
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult childResult;
		switch(idx0){
			case 0:
				childResult = Tick1(sender);
				break;
			case 1:
				childResult = Tick7(sender);
				break;
			// An idx0 outside 0 to 1 is repaired by a reset and reported as Success.
			default://Invalid State
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch(childResult){
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 2){
					Reset0(sender);
					return BehaveResult.Success;
				}
				// Even after a child succeeds the sequence yields Running, so the next child
				// starts on the following tick rather than this one.
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Clears the index and rewinds both children; a child that was not entered returns at once
	/// through its own rst flag.
	/// </summary>
	private void Reset0(Tree sender){
		if(!rst0){return;}
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}
	//Component 1
	private bool rst1;
	/// <summary>
	/// Decorator 35 around the sequence in component 2. If the decorator succeeds, the child is
	/// ticked and its final result passed through. If the decorator fails, the child is skipped and
	/// Success is returned. For any other decorator result the child is still ticked, rewound if it
	/// finished, and Running is reported.
	/// </summary>
	private BehaveResult Tick1(Tree sender){
		rst1 = true;
		SetActiveComponent(1);
		// Dispatched through sender, not this. init1 marks the first evaluation since the last
		// Reset1.
		BehaveResult decoratorResult = sender.TickAgent(35, init1, sender, string.Empty, 0.0f);
		// Written after the call, so sender's last-ticked values show 35 only once the decorator
		// has run.
		sender.LastTickedDecorator = 35;
		switch(decoratorResult){
			case BehaveResult.Success:
				switch(Tick2(sender)){
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
					default:
						// With init1 false, the next call of decorator 35 is a continuation and
						// its init delegate is not run again.
						init1 = false;
						return BehaveResult.Running;
				}
			// A failed decorator counts as Success here, so the root sequence moves on to
			// component 7 on its next tick.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			default:
				// While the decorator keeps running, a finished child sequence is rewound and
				// starts over on the next tick instead of ending this node.
				switch(Tick2(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				// Set on both Running paths so that only the first evaluation after a reset is an
				// init call.
				init1 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init1, resets decorator 35 through sender with the same parameters as the tick, then
	/// rewinds the child sequence.
	/// </summary>
	private void Reset1(Tree sender){
		if(!rst1){return;}
		init1 = true;
		sender.ResetAgent(35, sender, string.Empty, 0.0f);
		Reset2(sender);
		rst1 = false;
	}
	//Component 2
	private int idx2;
	/// <summary>
	/// Progress of the inner sequence; 0 selects component 3 and 1 selects component 5.
	/// </summary>
	private bool rst2;
	/// <summary>
	/// Sequence of component 3 then component 5. It steps exactly like Tick0: one child per tick,
	/// Running after each success, and a reset when the sequence completes or fails.
	/// </summary>
	private BehaveResult Tick2(Tree sender){
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult childResult;
		switch(idx2){
			case 0:
				childResult = Tick3(sender);
				break;
			case 1:
				childResult = Tick5(sender);
				break;
			default://Invalid State
				Reset2(sender);
				return BehaveResult.Success;
		}
		switch(childResult){
			case BehaveResult.Success:
				idx2++;
				if(idx2 >= 2){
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
	/// <summary>
	/// Clears idx2 and rewinds both children, each through its own rst flag.
	/// </summary>
	private void Reset2(Tree sender){
		if(!rst2){return;}
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	//Component 3
	private bool rst3;
	/// <summary>
	/// Decorator 43 with float parameter 0.2 around reference subtree ref4. Results are handled as
	/// in Tick1, so a failed decorator returns Success and lets component 5 run next.
	/// </summary>
	private BehaveResult Tick3(Tree sender){
		rst3 = true;
		SetActiveComponent(3);
		// The same 0.2 is passed in Reset3, so the tick and the reset of this decorator see the
		// same parameter.
		BehaveResult decoratorResult = sender.TickAgent(43, init3, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 43;
		switch(decoratorResult){
			case BehaveResult.Success:
				switch(Tick4(sender)){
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
				switch(Tick4(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// In the decorator-running branch the child ref4 is rewound directly once
						// it finishes, so it restarts on the next tick.
						Reset4(sender);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init3, resets decorator 43 through sender, then rewinds ref4 if it was ticked.
	/// </summary>
	private void Reset3(Tree sender){
		if(!rst3){return;}
		init3 = true;
		sender.ResetAgent(43, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}
	//Component 4
	private bool rst4;
	/// <summary>
	/// Runs nested tree ref4 with sender's agent and data. Success and Failure are passed through
	/// after ref4 is rewound; anything else counts as Running.
	/// </summary>
	private BehaveResult Tick4(Tree sender){
		rst4 = true;
		SetActiveComponent(4);
		switch(ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData)){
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
	/// Reads agent and data from sender, so the values ref4 receives are whatever sender holds when
	/// this reset runs.
	/// </summary>
	private void Reset4(Tree sender){
		if(!rst4){return;}
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	//Component 5
	private bool rst5;
	/// <summary>
	/// Decorator 45 with float parameter 0.2 around ref6. It is the second step of the inner
	/// sequence, and its result handling matches Tick3.
	/// </summary>
	private BehaveResult Tick5(Tree sender){
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult decoratorResult = sender.TickAgent(45, init5, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 45;
		switch(decoratorResult){
			case BehaveResult.Success:
				switch(Tick6(sender)){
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
				switch(Tick6(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init5, resets decorator 45 through sender with 0.2, then rewinds ref6.
	/// </summary>
	private void Reset5(Tree sender){
		if(!rst5){return;}
		init5 = true;
		sender.ResetAgent(45, sender, string.Empty, 0.2f);
		Reset6(sender);
		rst5 = false;
	}
	//Component 6
	private bool rst6;
	/// <summary>
	/// Ticks ref6 with sender's agent and data, rewinding it after Success or Failure and otherwise
	/// reporting Running.
	/// </summary>
	private BehaveResult Tick6(Tree sender){
		rst6 = true;
		SetActiveComponent(6);
		switch(ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData)){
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
	/// <summary>
	/// Skipped when ref6 has not been ticked since its last reset.
	/// </summary>
	private void Reset6(Tree sender){
		if(!rst6){return;}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	//Component 7
	private bool rst7;
	/// <summary>
	/// Decorator 33 around the sequence in component 8. It is reached only after component 1 has
	/// returned Success, which also happens when decorator 35 failed.
	/// </summary>
	private BehaveResult Tick7(Tree sender){
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult decoratorResult = sender.TickAgent(33, init7, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 33;
		switch(decoratorResult){
			case BehaveResult.Success:
				switch(Tick8(sender)){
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
				switch(Tick8(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init7, resets decorator 33 through sender, then rewinds the component 8 sequence.
	/// </summary>
	private void Reset7(Tree sender){
		if(!rst7){return;}
		init7 = true;
		sender.ResetAgent(33, sender, string.Empty, 0.0f);
		Reset8(sender);
		rst7 = false;
	}
	//Component 8
	private int idx8;
	/// <summary>
	/// Progress of the second inner sequence; 0 selects component 9 and 1 selects component 11.
	/// </summary>
	private bool rst8;
	/// <summary>
	/// Sequence of component 9 then component 11, with the same stepping and reset rules as Tick0
	/// and Tick2.
	/// </summary>
	private BehaveResult Tick8(Tree sender){
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult childResult;
		switch(idx8){
			case 0:
				childResult = Tick9(sender);
				break;
			case 1:
				childResult = Tick11(sender);
				break;
			default://Invalid State
				Reset8(sender);
				return BehaveResult.Success;
		}
		switch(childResult){
			case BehaveResult.Success:
				idx8++;
				if(idx8 >= 2){
					Reset8(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Clears idx8 and rewinds both children.
	/// </summary>
	private void Reset8(Tree sender){
		if(!rst8){return;}
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}
	//Component 9
	private bool rst9;
	/// <summary>
	/// Decorator 43 with 0.2 around ref10. It dispatches the same ID as component 3, so it shares
	/// the same forward delegates, but it keeps its own init9 flag.
	/// </summary>
	private BehaveResult Tick9(Tree sender){
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult decoratorResult = sender.TickAgent(43, init9, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 43;
		switch(decoratorResult){
			case BehaveResult.Success:
				switch(Tick10(sender)){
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
				switch(Tick10(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init9, resets decorator 43 through sender, then rewinds ref10.
	/// </summary>
	private void Reset9(Tree sender){
		if(!rst9){return;}
		init9 = true;
		sender.ResetAgent(43, sender, string.Empty, 0.2f);
		Reset10(sender);
		rst9 = false;
	}
	//Component 10
	private bool rst10;
	/// <summary>
	/// Ticks ref10 with sender's agent and data, rewinding it once it finishes.
	/// </summary>
	private BehaveResult Tick10(Tree sender){
		rst10 = true;
		SetActiveComponent(10);
		switch(ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData)){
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
	/// <summary>
	/// Skipped when ref10 has not been ticked since its last reset.
	/// </summary>
	private void Reset10(Tree sender){
		if(!rst10){return;}
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	//Component 11
	private bool rst11;
	/// <summary>
	/// Decorator 45 with 0.2 around ref12. It mirrors component 5 but keeps its own init11 flag.
	/// </summary>
	private BehaveResult Tick11(Tree sender){
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult decoratorResult = sender.TickAgent(45, init11, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 45;
		switch(decoratorResult){
			case BehaveResult.Success:
				switch(Tick12(sender)){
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
				switch(Tick12(sender)){
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset12(sender);
						break;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init11, resets decorator 45 through sender, then rewinds ref12.
	/// </summary>
	private void Reset11(Tree sender){
		if(!rst11){return;}
		init11 = true;
		sender.ResetAgent(45, sender, string.Empty, 0.2f);
		Reset12(sender);
		rst11 = false;
	}
	//Component 12
	private bool rst12;
	/// <summary>
	/// Ticks ref12, the last leaf of the tree, passing Success or Failure through after a rewind
	/// and otherwise reporting Running.
	/// </summary>
	private BehaveResult Tick12(Tree sender){
		rst12 = true;
		SetActiveComponent(12);
		switch(ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData)){
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Skipped when ref12 has not been ticked since its last reset; otherwise ref12 is reset with
	/// sender's agent and data.
	/// </summary>
	private void Reset12(Tree sender){
		if(!rst12){return;}
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}
}
