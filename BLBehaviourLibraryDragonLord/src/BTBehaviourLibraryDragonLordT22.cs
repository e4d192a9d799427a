/*
 * Runs one behaviour tree. Tick stores the agent and data, calls the root sequence Tick0, and then
 * replays any reset that was asked for during the tick. The root first runs action 18 through the
 * sender's TickAgent, then a selector that asks the agent's SelectTopPriority to pick one of four
 * branches: the ref2 subtree, a sequence of ref3 and ref4, a sequence of ref5 to ref7, or the
 * ref11 subtree. Nodes keep their progress in idx, init and rst fields between ticks and return
 * Running until done. TickAgent and ResetAgent dispatch action and decorator IDs to registered
 * forward delegates, falling back to the agent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT22 : Behave.Runtime.Tree {

	/// <summary>
	/// Holds the float passed to the current TickAgent or ResetAgent call; TickAgent sets it back
	/// to 0 when its dispatch finishes.
	/// </summary>
	private float activeFloatParameter;

	/// <summary>
	/// Set at the start of Tick and Reset and set to null at their end, so ActiveAgent is non-null
	/// only while this tree is being ticked or reset.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;

	/// <summary>
	/// Has the same lifetime as activeAgent and holds the data argument of the running Tick or
	/// Reset call.
	/// </summary>
	private object activeData;

	/// <summary>
	/// Chosen by SetActiveComponent: the subtree instance of the node being visited, or null for
	/// nodes that are not subtree references.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;

	/// <summary>
	/// Taken from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// ID was set most recently.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// True only while Tick is evaluating the root; Reset reads it to defer itself instead of
	/// clearing node state mid-evaluation.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set by a Reset call that arrives during Tick; Tick checks it after evaluation and runs the
	/// deferred reset.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Holds the last init flag given to TickAgent, exposed through TickInit; TickAgent does not
	/// clear it afterwards.
	/// </summary>
	private bool init;

	/// <summary>
	/// Each action has three forwards. The AIF delegate runs only on an init tick and can fail the
	/// action early, the ATF delegate supplies the tick result, and the ARF delegate handles
	/// cancellation. A null ATF or ARF makes dispatch fall back to the agent's Tick or Reset, and a
	/// null AIF skips the init step.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;

	private Behave.Runtime.TickForward ATFStartAnimation;

	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.TickForward AIFAttack;

	private Behave.Runtime.TickForward ATFAttack;

	private Behave.Runtime.ResetForward ARFAttack;

	private Behave.Runtime.TickForward AIFAttackWizard;

	private Behave.Runtime.TickForward ATFAttackWizard;

	private Behave.Runtime.ResetForward ARFAttackWizard;

	private Behave.Runtime.TickForward AIFStop;

	private Behave.Runtime.TickForward ATFStop;

	private Behave.Runtime.ResetForward ARFStop;

	private Behave.Runtime.TickForward AIFEvadeTarget;

	private Behave.Runtime.TickForward ATFEvadeTarget;

	private Behave.Runtime.ResetForward ARFEvadeTarget;

	private Behave.Runtime.TickForward AIFJump;

	private Behave.Runtime.TickForward ATFJump;

	private Behave.Runtime.ResetForward ARFJump;

	private Behave.Runtime.TickForward AIFFly;

	private Behave.Runtime.TickForward ATFFly;

	private Behave.Runtime.ResetForward ARFFly;

	/// <summary>
	/// The two decorators use the same init, tick and reset triplet as the actions and are
	/// dispatched by TickAgent and ResetAgent through the same ID switch.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;

	private Behave.Runtime.TickForward DTFDuration;

	private Behave.Runtime.ResetForward DRFDuration;

	private Behave.Runtime.TickForward DIFIfRandom;

	private Behave.Runtime.TickForward DTFIfRandom;

	private Behave.Runtime.ResetForward DRFIfRandom;

	/// <summary>
	/// Node number last passed to SetActiveComponent; it is -1 until the first node is visited and
	/// is not cleared after a tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// ID of the action or decorator being dispatched by TickAgent or ResetAgent, and -1 otherwise.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// Only Unknown (-1) is declared for this library's contexts; the ActiveContext setter can
	/// store any int, and Reset returns it to Unknown.
	/// </summary>
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;

	/// <summary>
	/// Both this and lastTickedDecorator start as Unknown, and Reset returns them to Unknown.
	/// </summary>
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;

	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;

	//Sequence nodes

	private int idx0;

	/// <summary>
	/// idx0 above is the index of the next child of the root sequence (0 = Tick10, 1 = Tick1). Each
	/// rst flag is raised when its node is ticked and lowered by its reset function, so a reset
	/// only touches nodes that actually ran since their last reset.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// Unlike the sequence indices, idx1 stores the node number of the branch picked by the
	/// priority selection (2, 8, 9 or 11), or 0 after a reset.
	/// </summary>
	private int idx1;

	private bool rst1;

	//AI nodes

	private bool rst2;

	/// <summary>
	/// While true, the next Tick1 asks the agent for a new priority choice; it is cleared once the
	/// chosen branch returns Running and set again by Reset1.
	/// </summary>
	private bool init1 = true;

	/// <summary>
	/// Together with rst2 above, rst3 to rst7 mark the six subtree-reference nodes; their reset
	/// functions call the subtree's Reset only when the flag is set.
	/// </summary>
	private bool rst3;

	private bool rst4;

	private bool rst5;

	private bool rst6;

	private bool rst7;

	//Sequence nodes

	private int idx8;

	/// <summary>
	/// idx8 above steps through Tick3 then Tick4, and rst8 guards Reset8.
	/// </summary>
	private bool rst8;

	/// <summary>
	/// Position in the three-child sequence Tick5, Tick6, Tick7; reaching 3 completes it.
	/// </summary>
	private int idx9;

	private bool rst9;

	//Action nodes

	private bool rst10;

	/// <summary>
	/// Init flag handed to TickAgent for action 18: true on the first tick after a reset or after
	/// the action finished, false while it keeps returning Running.
	/// </summary>
	private bool init10 = true;

	/// <summary>
	/// Guards Reset11, which resets the ref11 subtree.
	/// </summary>
	private bool rst11;

	//End of action nodes

	//Init function

	internal BTBehaviourLibraryDragonLordT22(Behave.Runtime.IAgent agent, bool reflectAgent) {

		Behave.Runtime.Core.Init();// initialize tree core

		//Attaches the agent "live" or "expiring"
		base.Init(agent);

		//Reflects function call-forward info from agent
		if(reflectAgent)
		{
		// Binds the forward delegates that the agent object supplies by name. With reflectAgent
		// false, all forwards stay null and TickAgent and ResetAgent fall through to the agent's
		// own Tick and Reset.
		ReflectForwards((object)agent);
		}	
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT22(Behave.Runtime.IAgent agent)
		: this(agent,true)
	{
		
	}

	//end of declarations
	
	//subtrees variables
	//Subtree instances
	private BTBehaviourLibraryDragonLordT24 ref2 = new BTBehaviourLibraryDragonLordT24();
	/// <summary>
	/// With ref2 above, these are six separate instances of the same subtree class, one per
	/// reference node, so each node's Tick and Reset go to its own object; ref11 is a different
	/// subtree class.
	/// </summary>
	private BTBehaviourLibraryDragonLordT24 ref3 = new BTBehaviourLibraryDragonLordT24();
	private BTBehaviourLibraryDragonLordT24 ref4 = new BTBehaviourLibraryDragonLordT24();
	private BTBehaviourLibraryDragonLordT24 ref5 = new BTBehaviourLibraryDragonLordT24();
	private BTBehaviourLibraryDragonLordT24 ref6 = new BTBehaviourLibraryDragonLordT24();
	private BTBehaviourLibraryDragonLordT24 ref7 = new BTBehaviourLibraryDragonLordT24();
	private BTBehaviourLibraryDragonLordT27 ref11 = new BTBehaviourLibraryDragonLordT27();
	//end of subtree variables
	
	//Constructor function
	internal BTBehaviourLibraryDragonLordT22() {
		// Unlike the agent constructors, this one neither calls base.Init nor reflects forwards,
		// so every forward delegate starts null.
		Behave.Runtime.Core.Init(); //Leave this line where it is, OK?
	}
	
	//Returns the actions type in C# enum format, if available
	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibraryDragonLord.ActionType); }
	}
	
	//true if the tree has been ticked at least once and it's not evaluating the first node anymore
	public override bool TickActive {
		get { return tickActive; }
	}
	
	//Reference to the context ID, "-1" if not assigned.
	public override int ActiveContext {
		// The getter returns -1 after Reset; the setter casts any int without checking it against
		// the declared values.
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; }
	}
	
	//User defined "debug frequency". It is used to record behaviour history
	public override float Frequency {
		get { return 3.0f; }
	}
	
	//ID for the action currently being ticked
	public override int ActiveID {
		get { return activeID; }
	}
	
	//String param provided by the parent (in case the behaviour involves an String property)
	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}
	
	//Float param provided by the parent (in case the behaviour involves a Float/Int property)
	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}
	
	//returns the current ticking agent
	public override Behave.Runtime.IAgent ActiveAgent {
		get { return activeAgent; }
	}
	
	//returns the parameter provided in the tick call
	public override object ActiveData {
		get { return activeData; }
	}
	
	//returns the last accessed node index in enum format. "-1" if unknown
	public override int LastTicked {
		get { return lastTicked; }
	}
	
	//returns the last accessed action or subtree in enum format. "-1" if unknown
	public override int LastTickedAction {
		get { return (int)lastTickedAction; }
		set {
			// The setter also copies the value into lastTicked, so LastTicked follows whichever of
			// this and LastTickedDecorator was written last. Tick10 uses this setter on the sender
			// after each tick of action 18.
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	//returns the last accessed decorator in enum format. "-1" if unknown
	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator; }
		set {
			// Mirrors the action setter: writing a decorator ID also overwrites lastTicked.
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	//returns the last time the tree was ticked
	public override float LastTickTime {
		get { return lastTickTime; }
	}
	
	//returns the name of the BT
	public override string Name {
		// Constant name for this tree, also returned by ToString.
		get { return "PHOENIX/ChooseAttack"; }
	}
	
	//returns the name of the BT (like ToString())
	public override string ToString() {
		return Name;
	}
	
	//same as ActiveID but translated as C# enum, if available
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	
	//true if the action receivesthe first tick since being invoked/resetted.
	public override bool TickInit {
		get { return init; }
	}
	
	//returns a reference to the current subtree instance, if available
	public override Behave.Runtime.Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	
	//returns the number of nodes in the tree
	public override int DataSize {
		get { return 1167; }
	}
	
	//unused in this version
	public override bool DebugAvailable {
		get { return false; }
	}
	
	//unused in this version
	public override byte[] AssetData {
		get {return null; }
	}
	
	public override bool Plugged {
		// Always reports true; the setter discards the value.
		get { return true; }
		set { }
	}
	
	//Sets the last tickedID subsystem 
	private void SetActiveComponent(int id) {
		activeComponent = id;
		// Only nodes 2 to 7 and 11 wrap subtrees. For the sequences, the priority selector and
		// action node 10 (numbers 0, 1, 8, 9, 10), activeReferenceTree becomes null while
		// activeComponent still keeps the number.
		switch(id) {
			case 2:
				activeReferenceTree = ref2;
				break;
			case 3:
				activeReferenceTree = ref3;
				break;
			case 4:
				activeReferenceTree = ref4;
				break;
			case 5:
				activeReferenceTree = ref5;
				break;
			case 6:
				activeReferenceTree = ref6;
				break;
			case 7:
				activeReferenceTree = ref7;
				break;
			case 11:
				activeReferenceTree = ref11;
				break;
			default:
				activeReferenceTree = null;
				break;
			
		}	
	}
	
	//Tick interface function. Use this function to evaluate the tree. Refer to any tutorial to know more.
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {	
		// Agent, data and time are stored before Tick0 runs, so they can be read through this
		// tree's properties while the nodes evaluate.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;

		// The root receives the sender given by the caller, not this tree; every node and action
		// below reads its agent and data from that sender.
		Behave.Runtime.BehaveResult rs = Tick0(sender);

		// These are cleared before the deferred reset, and tickActive must already be false here,
		// otherwise Reset would only set resetRequest again.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;

		// Example: a forward calls Reset on this tree during Tick0. Reset only sets resetRequest,
		// the tick finishes, and the reset runs here with the same agent, sender and data before
		// the tick's result is returned.
		if(resetRequest) {//re-invoke reset if a reset was requested during tick
			Reset(agent,sender,data);
		}

		return rs;
	}
	
	
	//Reset interface function. Use this function to reset the tree. Refer to any tutorial to know more.
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Resetting in the middle of Tick0 would clear indices and flags that the running nodes
		// still use, so the request is recorded for Tick to replay.
		if(tickActive) {//Requests a reset in the next Tick (when the tree is currently being evaluated)
			resetRequest = true;
			return;
		}
		// Clearing the request first keeps a later Tick from running the reset a second time.
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset0 cascades down the tree, but each node's guard skips nodes that were not ticked
		// since their last reset.
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// These three are cleared only by Reset, not at the end of Tick.
		this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	
	//ticks an action by its ID, set "sender" by the original caller of the given action. 
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		// Starts at Success, but every case and the default assign it before it is returned.
		Behave.Runtime.BehaveResult st = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		// The parameters are stored on this tree so they can be read through ActiveID, TickInit,
		// ActiveStringParameter and ActiveFloatParameter while the dispatch runs.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Every case follows one pattern. On an init tick, a Failure from the init forward ends
		// the dispatch with Failure, while Success or Running from it is ignored and the tick goes
		// on. The tick forward's result is returned if one is set; otherwise
		// sender.ActiveAgent.Tick(sender) decides.
		switch(id) {
			case (int)BLBehaviourLibraryDragonLord.ActionType.EvadeTarget:{
				if(init && AIFEvadeTarget != null) {
					if(AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFEvadeTarget != null) {
					st = ATFEvadeTarget(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:{
				if(init && AIFJump != null) {
					if(AIFJump(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFJump != null) {
					st = ATFJump(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:{
				if(init && AIFFly != null) {
					if(AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFFly != null) {
					st = ATFFly(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Attack:{
				if(init && AIFAttack != null) {
					if(AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFAttack != null) {
					st = ATFAttack(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:{
				if(init && AIFAttackWizard != null) {
					if(AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFAttackWizard != null) {
					st = ATFAttackWizard(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:{
				if(init && AIFStartAnimation != null) {
					if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFStartAnimation != null) {
					st = ATFStartAnimation(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:{
				if(init && AIFStop != null) {
					if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFStop != null) {
					st = ATFStop(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:{
				if(init && DIFDuration != null) {
					if(DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(DTFDuration != null) {
					st = DTFDuration(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:{
				if(init && DIFIfRandom != null) {
					if(DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) {
						st = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfRandom != null) {
					st = DTFIfRandom(sender);
				}
				else {
					st = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// IDs that match no action or decorator are logged and fail the node instead of
			// reaching the agent.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id,new object[0]);
				st = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// The dispatch values go back to their idle state; init keeps the last flag.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.0f;
		return st;
	}
	
	
	//resets (cancels) an action by its ID, set "sender" by the original caller of the given action. 
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		// There is no init step on reset; a registered reset forward replaces the agent's Reset
		// entirely.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// When a case's reset forward is set, it is called and the method returns at once after
		// setting activeID to -1. With no forward, or for an unknown ID, the switch falls through
		// to the agent's Reset below; unlike TickAgent, unknown IDs are not logged.
		switch(id) {
			case (int)BLBehaviourLibraryDragonLord.ActionType.EvadeTarget:{
				if(ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:{
				if(ARFJump != null) {
					ARFJump(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:{
				if(ARFFly != null) {
					ARFFly(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Attack:{
				if(ARFAttack != null) {
					ARFAttack(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:{
				if(ARFAttackWizard != null) {
					ARFAttackWizard(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:{
				if(ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:{
				if(ARFStop != null) {
					ARFStop(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:{
				if(DRFDuration != null) {
					DRFDuration(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:{
				if(DRFIfRandom != null) {
					DRFIfRandom(sender);
					this.activeID = -1;
					return;
				}
				break;
			}
		}
		// Fallback for every ID without a reset forward.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	//asigns a function delegate to a tree node, returns false if ID is invalid.
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		// Assigning replaces any earlier delegate for that ID, and passing null removes it so
		// TickAgent skips the init step. An unknown ID changes nothing and returns false.
		switch(id) {
			case (int)BLBehaviourLibraryDragonLord.ActionType.EvadeTarget:{
				AIFEvadeTarget = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:{
				AIFJump = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:{
				AIFFly = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Attack:{
				AIFAttack = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:{
				AIFAttackWizard = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:{
				AIFStartAnimation = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:{
				AIFStop = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:{
				DIFDuration = init;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:{
				DIFIfRandom = init;
				break;
			}
			default:
				return false;
		}
		return true;
	}
	//asigns a function delegate to a tree node, returns false if ID is invalid.
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		// Same ID mapping as SetInitForward; a null tick forward makes TickAgent fall back to
		// sender.ActiveAgent.Tick.
		switch(id) {
			case (int)BLBehaviourLibraryDragonLord.ActionType.EvadeTarget:{
				ATFEvadeTarget = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:{
				ATFJump = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:{
				ATFFly = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Attack:{
				ATFAttack = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:{
				ATFAttackWizard = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:{
				ATFStartAnimation = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:{
				ATFStop = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:{
				DTFDuration = tick;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:{
				DTFIfRandom = tick;
				break;
			}
			default:
				return false;
		}
		return true;
	}
	//asigns a reset-callback function delegate to a tree node, returns false if ID is invalid.
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		// Same ID mapping again; a null reset forward makes ResetAgent fall back to
		// sender.ActiveAgent.Reset.
		switch(id) {
			case (int)BLBehaviourLibraryDragonLord.ActionType.EvadeTarget:{
				ARFEvadeTarget = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Jump:{
				ARFJump = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Fly:{
				ARFFly = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Attack:{
				ARFAttack = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard:{
				ARFAttackWizard = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation:{
				ARFStartAnimation = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.ActionType.Stop:{
				ARFStop = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration:{
				DRFDuration = reset;
				break;
			}
			case (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom:{
				DRFIfRandom = reset;
				break;
			}
			default:
				return false;
		}
		return true;
	}
	
	//assigns all function delegates from a custom object with callback functions
	public override void ReflectForwards(object target) {
		// A null target leaves all forwards untouched. For each of the nine IDs, covering all
		// seven actions and both decorators, the base class receives the ID and the matching name.
		if(target != null) {
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.ActionType.Attack, "AttackAction");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.ActionType.AttackWizard, "AttackWizardAction");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.ActionType.Stop, "StopAction");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.ActionType.EvadeTarget, "EvadeTargetAction");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.ActionType.Jump, "JumpAction");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.ActionType.Fly, "FlyAction");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.DecoratorType.Duration, "DurationDecorator");
			base.ReflectForwards(target,  (int)BLBehaviourLibraryDragonLord.DecoratorType.IfRandom, "IfRandomDecorator");
		}		
	}
	//resets all function delegates from a custom object with callback functions
	public override void ResetForwards(object target) {
		// Hands all 27 forward fields (three per action or decorator) by reference to
		// Resources.ClearDelegate together with target, so the field itself can be overwritten.
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttackWizard, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttackWizard, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFJump, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFJump, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFly, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFly, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom, target);
			Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom, target);
	}
	
	//TREE NODES EVALUATION
	//tick function for Sequence1
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
	
		// Raised before any child runs, so a Reset0 triggered during or after this tick knows the
		// root has state to clear.
		rst0 = true;
		// Node 0 is a sequence, so this also sets activeReferenceTree to null.
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult rt0;
		// idx0 picks the child: 0 runs action node Tick10 and 1 runs the selector Tick1. Any other
		// value resets the sequence and reports Success.
		switch(idx0) {
			case 0:
				rt0 = Tick10(sender);
				break;
			case 1:
				rt0 = Tick1(sender);
				break;
			default:
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult rs = rt0;
		// Example: on the first call Tick10 succeeds, idx0 becomes 1 and Running is returned, so
		// Tick1 starts only on the next Tick call. When Tick1 later succeeds, idx0 reaches 2 and
		// the sequence resets and reports Success. A Failure from either child resets and fails
		// the whole sequence.
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 2) {
					this.Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	
	}
	
	//reset function for Sequence1
	private void Reset0(Behave.Runtime.Tree sender) {
		// Skips all work, including the child resets, when the root has not been ticked since its
		// last reset.
		if(!rst0) {
			return;
		}
		// The index is cleared before the children are reset. Both children are reset whichever
		// one was running, and their own guards decide whether anything happens.
		this.idx0 = 0;
		Reset10(sender);
		Reset1(sender);
		// Lowered last, after both children were reset.
		rst0 = false;
	}
	//tick function for Choose_Attack
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
	
		rst1 = true;
		SetActiveComponent(1);
		// The priority query happens only on the first tick after a reset; while init1 is false,
		// later ticks resume the branch already stored in idx1.
		if(init1) {
			// SelectTopPriority returns one of the ids given, which are this library's PriorityType
			// values: 1 is PriorityOutput2, 2 PriorityOutput3, 0 PriorityOutput1 and 5 PriorityOutput4.
			switch((BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,new int[] {1,2,0,5,1,2,5,6,7,8,9,10,11,12,13})) {
				//Functional calls
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:{
					// Cast result 0 (PriorityOutput2, first in the enum) picks node 2, the ref2
					// subtree.
					idx1 = 2;
					break;
				}
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput3:{
					// Cast result 1 (PriorityOutput3) picks node 8, the sequence of ref3 then
					// ref4.
					idx1 = 8;
					break;
				}
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:{
					// Cast result 2 (PriorityOutput1) picks node 9, the sequence of ref5, ref6 and
					// ref7.
					idx1 = 9;
					break;
				}
				case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput4:{
					// Cast result 3 (PriorityOutput4) picks node 11, the ref11 subtree.
					idx1 = 11;
					break;
				}
				// -1 or any other number fails the selector before a child runs. Reset1 is not
				// called here, so init1 stays true and the next tick asks again.
				case BLBehaviourLibraryDragonLord.PriorityType.Unknown:{
					return Behave.Runtime.BehaveResult.Failure;
				}
				default:{
					return Behave.Runtime.BehaveResult.Failure;
				}
				//end of switch
			}
		}
		// Starts as Failure, so an idx1 that matches no case yields Failure.
		Behave.Runtime.BehaveResult rt1 = Behave.Runtime.BehaveResult.Failure;
		switch(idx1) {
			//Functional calls
			case 8:{
				rt1 = this.Tick8(sender);
				break;
			}
			case 9:{
				rt1 = this.Tick9(sender);
				break;
			}
			case 11:{
				rt1 = this.Tick11(sender);
				break;
			}
			case 2:{
				rt1 = this.Tick2(sender);
				break;
			}
			//end of switch
		}
		// Success and Failure reset the selector, which sets init1 again so the next run makes a
		// fresh choice. Running clears init1 so the same branch resumes on the next tick.
		Behave.Runtime.BehaveResult rs = rt1;
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Running:
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
		return Behave.Runtime.BehaveResult.Failure;
	
	}
	
	//reset function for Choose_Attack
	private void Reset1(Behave.Runtime.Tree sender) {
		// Same guard as Reset0: nothing happens unless the selector was ticked since its last
		// reset.
		if(!rst1) {
			return;
		}
		// Re-arms the priority query and forgets the chosen branch.
		init1 = true;
		this.idx1 = 0;
		// All four candidate branches are reset; only a branch whose rst flag is set does any
		// work, and the others return at once.
		Reset2(sender);
		Reset8(sender);
		Reset9(sender);
		Reset11(sender);
		rst1 = false;
	}
	//tick function for Combat_Phase2_Choose_Attack
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
	
		// Node 2 wraps the ref2 subtree: it ticks it with the sender's agent and data and passes
		// Running through. Tick3 to Tick7 and Tick11 follow the same pattern with their own
		// instances.
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult rs = ref2.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				// Resetting on completion clears the subtree so a later visit starts it from the
				// beginning.
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}	
	}
	
	//reset function for Combat_Phase2_Choose_Attack
	private void Reset2(Behave.Runtime.Tree sender) {
		// Resets the subtree with the sender's agent and data only if node 2 was ticked since its
		// last reset.
		if(!rst2) {
			return;
		}
		ref2.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst2 = false;
	}
	//tick function for Flamestrike
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
	
		// Node 3 wraps ref3 and is the first child of the Tick8 sequence.
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult rs = ref3.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}	
	}
	
	//reset function for Flamestrike
	private void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3) {
			return;
		}
		ref3.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst3 = false;
	}
	//tick function for Special_attack
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
	
		// Node 4 wraps ref4, the second child of Tick8; it is reached only after ref3 succeeded on
		// an earlier tick.
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult rs = ref4.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}	
	}
	
	//reset function for Special_attack
	private void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4) {
			return;
		}
		ref4.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst4 = false;
	}
	//tick function for Summon_Minions
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
	
		// Node 5 wraps ref5, first of the three children of Tick9.
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult rs = ref5.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				this.Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}	
	}
	
	//reset function for Summon_Minions
	private void Reset5(Behave.Runtime.Tree sender) {
		if(!rst5) {
			return;
		}
		ref5.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst5 = false;
	}
	//tick function for Call_for_help
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
	
		// Node 6 wraps ref6, second child of Tick9.
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult rs = ref6.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				this.Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}	
	}
	
	//reset function for Call_for_help
	private void Reset6(Behave.Runtime.Tree sender) {
		if(!rst6) {
			return;
		}
		ref6.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst6 = false;
	}
	//tick function for Brief_Fly
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
	
		// Node 7 wraps ref7, the last child of Tick9; its Success completes that sequence.
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult rs = ref7.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				this.Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset7(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}	
	}
	
	//reset function for Brief_Fly
	private void Reset7(Behave.Runtime.Tree sender) {
		if(!rst7) {
			return;
		}
		ref7.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst7 = false;
	}
	//tick function for Sequence2
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
	
		// Same two-child sequence logic as Tick0, over Tick3 and Tick4.
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult rt8;
		// Example: ref3 succeeds, idx8 becomes 1 and Running is returned. A later tick runs ref4,
		// and its Success pushes idx8 to 2, which resets the sequence and reports Success to the
		// selector.
		switch(idx8) {
			case 0:
				rt8 = Tick3(sender);
				break;
			case 1:
				rt8 = Tick4(sender);
				break;
			default:
				this.Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult rs = rt8;
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				idx8++;
				if(idx8 >= 2) {
					this.Reset8(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	
	}
	
	//reset function for Sequence2
	private void Reset8(Behave.Runtime.Tree sender) {
		if(!rst8) {
			return;
		}
		// Both subtree children are reset; only those with their rst flag set do any work.
		this.idx8 = 0;
		Reset3(sender);
		Reset4(sender);
		rst8 = false;
	}
	//tick function for Sequence7
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
	
		// Three-child sequence: each child's Success advances idx9 by one and returns Running,
		// until the third pushes it to 3.
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult rt9;
		switch(idx9) {
			case 0:
				rt9 = Tick5(sender);
				break;
			case 1:
				rt9 = Tick6(sender);
				break;
			case 2:
				rt9 = Tick7(sender);
				break;
			default:
				this.Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult rs = rt9;
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				idx9++;
				if(idx9 >= 3) {
					this.Reset9(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			// A Failure in any child resets the whole sequence, so the next run starts again from
			// Tick5.
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset9(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	
	}
	
	//reset function for Sequence7
	private void Reset9(Behave.Runtime.Tree sender) {
		if(!rst9) {
			return;
		}
		// idx9 goes back to 0 and all three children are reset through their guards.
		this.idx9 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst9 = false;
	}
	//tick function for Complete_RAGE_ATTACK
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
	
		rst10 = true;
		SetActiveComponent(10);
		// Dispatches action ID 18 through the sender's TickAgent, not this tree's, with the init10
		// flag and no string or float parameter.
		Behave.Runtime.BehaveResult rs = sender.TickAgent(18,init10,sender,string.Empty,0.0f);
		// Records the action on the sender, which also updates the sender's LastTicked.
		sender.LastTickedAction = (int)BLBehaviourLibraryDragonLord.ActionType.Stop;
		// Stays false only while the action is Running, so the init forward runs once per attempt.
		init10 = (rs == Behave.Runtime.BehaveResult.Running ? false : true);
		if(rs == Behave.Runtime.BehaveResult.Success) {
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(rs == Behave.Runtime.BehaveResult.Failure) {
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;	
	}
	
	//reset function for Complete_RAGE_ATTACK
	private void Reset10(Behave.Runtime.Tree sender) {
		if(!rst10) {
			return;
		}
		// Re-arms the init flag and cancels action 18 through the sender's ResetAgent.
		init10 = true;
		sender.ResetAgent(18,sender,string.Empty,0.0f);
		rst10 = false;
	}
	//tick function for Sequence1
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
	
		rst11 = true;
		SetActiveComponent(11);
		// Same as the other subtree nodes, but ticks ref11, an instance of a different subtree
		// class than ref2 to ref7.
		Behave.Runtime.BehaveResult rs = ref11.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(rs) {
			case Behave.Runtime.BehaveResult.Success:
				this.Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}	
	}
	
	//reset function for Sequence1
	private void Reset11(Behave.Runtime.Tree sender) {
		if(!rst11) {
			return;
		}
		// Resets ref11 only if node 11 was ticked since its last reset.
		ref11.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst11 = false;
	}
	//end of nodes evaluation
}
