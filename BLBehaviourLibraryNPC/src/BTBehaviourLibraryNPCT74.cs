/*
 * Runs a fixed behaviour tree named NPC/ThiefBehaviour, one step per call. Tick walks a chain of
 * private TickN methods from the root sequence in Tick0 down through decorator, action and
 * reference-tree nodes. Each node returns Success, Failure or Running, and a node left Running
 * resumes where it stopped on the next call. Leaf work is not done in this class: it is dispatched
 * by integer id through the TickAgent of the tree passed as sender, which calls a registered
 * forward delegate or falls back to that tree's ActiveAgent. Each node keeps its own progress
 * fields, and its ResetN clears them and its children only if the node was ticked since its last
 * reset.
 */
using @string=System.String;
using Behave.Runtime;


public class BTBehaviourLibraryNPCT74:Behave.Runtime.Tree {
	/// <summary>
	/// Per-call context exposed through the Active* properties. Tick and Reset fill the agent and
	/// data only for the length of one call, and TickAgent does the same for the id and parameters.
	/// </summary>
	private float activeFloatParameter=0f;
	private Behave.Runtime.IAgent activeAgent=null;
	private object activeData=null;
	private Behave.Runtime.Tree activeReferenceTree=null;
	/// <summary>
	/// Set from Resources.Time at the start of each Tick and never cleared, so it keeps the start
	/// time of the most recent tick.
	/// </summary>
	private float lastTickTime=0f;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned last, as a plain
	/// int.
	/// </summary>
	private int lastTicked=0;
	/// <summary>
	/// True only while Tick0 is running inside Tick. Reset checks it to decide whether it must
	/// defer instead of resetting in the middle of the walk.
	/// </summary>
	private bool tickActive=false;
	/// <summary>
	/// Set by a Reset call that arrives during a tick. Tick performs the deferred Reset after it
	/// has cleared its own state.
	/// </summary>
	private bool resetRequest=false;
	/// <summary>
	/// Holds the init flag of the TickAgent call in progress. It is exposed as TickInit so a
	/// forward delegate can tell a node's first tick from later ones.
	/// </summary>
	private bool init=false;
	/// <summary>
	/// Three delegates per action id: the AIF one runs only on a node's first tick and can veto it
	/// with Failure, the ATF one replaces the agent's Tick, and the ARF one replaces the agent's
	/// Reset. Each stays null until a Set...Forward call or ReflectForwards fills it.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop=null;
	private Behave.Runtime.TickForward ATFStop=null;
	private Behave.Runtime.ResetForward ARFStop=null;
	private Behave.Runtime.TickForward AIFStartAnimation=null;
	private Behave.Runtime.TickForward ATFStartAnimation=null;
	private Behave.Runtime.ResetForward ARFStartAnimation=null;
	private Behave.Runtime.TickForward AIFWait=null;
	private Behave.Runtime.TickForward ATFWait=null;
	private Behave.Runtime.ResetForward ARFWait=null;
	private Behave.Runtime.TickForward AIFWalkRandomDir=null;
	private Behave.Runtime.TickForward ATFWalkRandomDir=null;
	private Behave.Runtime.ResetForward ARFWalkRandomDir=null;
	private Behave.Runtime.TickForward AIFLookAtTarget=null;
	private Behave.Runtime.TickForward ATFLookAtTarget=null;
	private Behave.Runtime.ResetForward ARFLookAtTarget=null;
	private Behave.Runtime.TickForward AIFDieEffect=null;
	private Behave.Runtime.TickForward ATFDieEffect=null;
	private Behave.Runtime.ResetForward ARFDieEffect=null;
	private Behave.Runtime.TickForward AIFNotifyDeath=null;
	private Behave.Runtime.TickForward ATFNotifyDeath=null;
	private Behave.Runtime.ResetForward ARFNotifyDeath=null;
	private Behave.Runtime.TickForward AIFAdjustExperience=null;
	private Behave.Runtime.TickForward ATFAdjustExperience=null;
	private Behave.Runtime.ResetForward ARFAdjustExperience=null;
	private Behave.Runtime.TickForward AIFDestroy=null;
	private Behave.Runtime.TickForward ATFDestroy=null;
	private Behave.Runtime.ResetForward ARFDestroy=null;
	private Behave.Runtime.TickForward AIFAttack=null;
	private Behave.Runtime.TickForward ATFAttack=null;
	private Behave.Runtime.ResetForward ARFAttack=null;
	private Behave.Runtime.TickForward AIFSeekTarget=null;
	private Behave.Runtime.TickForward ATFSeekTarget=null;
	private Behave.Runtime.ResetForward ARFSeekTarget=null;
	private Behave.Runtime.TickForward AIFEvadeTarget=null;
	private Behave.Runtime.TickForward ATFEvadeTarget=null;
	private Behave.Runtime.ResetForward ARFEvadeTarget=null;
	private Behave.Runtime.TickForward AIFAttackWizard=null;
	private Behave.Runtime.TickForward ATFAttackWizard=null;
	private Behave.Runtime.ResetForward ARFAttackWizard=null;
	private Behave.Runtime.TickForward AIFSendMessage=null;
	private Behave.Runtime.TickForward ATFSendMessage=null;
	private Behave.Runtime.ResetForward ARFSendMessage=null;
	/// <summary>
	/// The same three-delegate scheme as the actions, for the decorator ids dispatched by TickAgent
	/// and ResetAgent.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration=null;
	private Behave.Runtime.TickForward DTFDuration=null;
	private Behave.Runtime.ResetForward DRFDuration=null;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange=null;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange=null;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange=null;
	private Behave.Runtime.TickForward DIFWhileNotHealth=null;
	private Behave.Runtime.TickForward DTFWhileNotHealth=null;
	private Behave.Runtime.ResetForward DRFWhileNotHealth=null;
	private Behave.Runtime.TickForward DIFWhileHealth=null;
	private Behave.Runtime.TickForward DTFWhileHealth=null;
	private Behave.Runtime.ResetForward DRFWhileHealth=null;
	private Behave.Runtime.TickForward DIFWhileTargetInRange=null;
	private Behave.Runtime.TickForward DTFWhileTargetInRange=null;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange=null;
	private Behave.Runtime.TickForward DIFWhileAlive=null;
	private Behave.Runtime.TickForward DTFWhileAlive=null;
	private Behave.Runtime.ResetForward DRFWhileAlive=null;
	private Behave.Runtime.TickForward DIFWhileNotCreative=null;
	private Behave.Runtime.TickForward DTFWhileNotCreative=null;
	private Behave.Runtime.ResetForward DRFWhileNotCreative=null;
	private Behave.Runtime.TickForward DIFWhileTargetIsPlayer=null;
	private Behave.Runtime.TickForward DTFWhileTargetIsPlayer=null;
	private Behave.Runtime.ResetForward DRFWhileTargetIsPlayer=null;
	private Behave.Runtime.TickForward DIFWhileNotAngry=null;
	private Behave.Runtime.TickForward DTFWhileNotAngry=null;
	private Behave.Runtime.ResetForward DRFWhileNotAngry=null;
	private Behave.Runtime.TickForward DIFWhileAngry=null;
	private Behave.Runtime.TickForward DTFWhileAngry=null;
	private Behave.Runtime.ResetForward DRFWhileAngry=null;
	private Behave.Runtime.TickForward DIFWhileTargetIsMob=null;
	private Behave.Runtime.TickForward DTFWhileTargetIsMob=null;
	private Behave.Runtime.ResetForward DRFWhileTargetIsMob=null;

	
	/// <summary>
	/// Initialises the runtime core and the base tree for the agent. When reflectAgent is true, it
	/// also offers the agent to ReflectForwards so that its methods can be registered as forwards
	/// for the ids in this tree.
	/// </summary>
	internal BTBehaviourLibraryNPCT74(Behave.Runtime.IAgent agent,bool reflectAgent) {
		Behave.Runtime.Core.Init();
		if(resetRequest) {}
		base.Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Reflects forwards by default, so the agent's methods are registered without a separate call.
	/// </summary>
	internal BTBehaviourLibraryNPCT74(Behave.Runtime.IAgent agent):this(agent,reflectAgent:true) {}

	/// <summary>
	/// Id of the node last entered by a TickN method. It is -1 until the first tick and is not
	/// cleared afterwards.
	/// </summary>
	private int activeComponent=-1;
	private int activeID=-1;
	private @string activeStringParameter=@string.Empty;
	/// <summary>
	/// Only written through the ActiveContext setter and put back to Unknown by Reset. Nothing in
	/// this class reads it to choose a branch.
	/// </summary>
	private BLBehaviourLibraryNPC.ContextType activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// Each initN flag is true until node N has ticked once. It is passed to TickAgent so the
	/// AIF/DIF delegate runs once per activation, and ResetN sets it back to true.
	/// </summary>
	private bool init2=true;
	private bool init4=true;
	private bool init6=true;
	private bool init8=true;
	/// <summary>
	/// Nested tree instances owned by this tree, one per reference node. Two nodes using the same
	/// tree type get separate instances, so ref9 and ref16 (and ref13 and ref15) never share
	/// progress.
	/// </summary>
	private BTBehaviourLibraryNPCT80 ref9=new BTBehaviourLibraryNPCT80();
	private bool init10=true;
	private BTBehaviourLibraryNPCT78 ref11=new BTBehaviourLibraryNPCT78();
	private bool init12=true;
	private BTBehaviourLibraryNPCT73 ref13=new BTBehaviourLibraryNPCT73();
	private bool init14=true;
	private BTBehaviourLibraryNPCT73 ref15=new BTBehaviourLibraryNPCT73();
	private BTBehaviourLibraryNPCT80 ref16=new BTBehaviourLibraryNPCT80();
	private BTBehaviourLibraryNPCT76 ref17=new BTBehaviourLibraryNPCT76();
	private bool init18=true;
	private bool init19=true;

	
	/// <summary>
	/// Initialises only the runtime core, without base.Init or forward reflection. This matches the
	/// parameterless form used for the nested trees held in the ref fields.
	/// </summary>
	internal BTBehaviourLibraryNPCT74() {
		Behave.Runtime.Core.Init();
	}
	/// <summary>
	/// ToString returns this same name.
	/// </summary>
	public override @string Name{get{return "NPC/ThiefBehaviour";}}
	public override @string ToString() {return @Name;}
	public override int ActiveComponent{get{return activeComponent;}}
	public override System.Type LibraryActions{get{return typeof(BLBehaviourLibraryNPC.ActionType);}}
	public override bool TickInit{get{return init;}}
	public override bool TickActive{get{return tickActive;}}
	/// <summary>
	/// The setter casts any int to the context enum without checking that it is a defined value.
	/// </summary>
	public override int ActiveContext{get{return (int)activeContext;}set{activeContext=(BLBehaviourLibraryNPC.ContextType)value;}}
	public override float Frequency{get{return 3f; }}
	public override int ActiveID{get{return activeID;}}
	public override @string ActiveStringParameter{get{return activeStringParameter;}}
	public override float ActiveFloatParameter{get{return activeFloatParameter;}}
	public override Behave.Runtime.IAgent ActiveAgent{get{return activeAgent;}}
	public override object ActiveData{get{return activeData;}}
	public override int LastTicked{get{return lastTicked;}}
	/// <summary>
	/// The setter also copies the value into lastTicked, so LastTicked reports whichever action or
	/// decorator was assigned last. LastTickedDecorator below works the same way.
	/// </summary>
	public override int LastTickedAction{get{return (int)lastTickedAction;}set{lastTickedAction=(BLBehaviourLibraryNPC.ActionType)value;lastTicked=(int)lastTickedAction;}}
	public override int LastTickedDecorator{get{return (int)lastTickedDecorator;}set{lastTickedDecorator=(BLBehaviourLibraryNPC.DecoratorType)value;lastTicked=(int)lastTickedDecorator;}}
	public override float LastTickTime{get{return lastTickTime;}}
	public override Behave.Runtime.Tree ActiveReferenceTree{get{return activeReferenceTree;}}
	public override int DataSize{get{return 1269;}}
	public override bool DebugAvailable{get{return false;}}
	public override byte[] AssetData{get{return null;}}
	/// <summary>
	/// Always reports true, and the setter discards its value.
	/// </summary>
	public override bool Plugged{get{ return true; }set{ }}

	/// <summary>
	/// Records the node being entered so ActiveComponent reflects the current position. For the six
	/// reference nodes it also exposes the nested tree through ActiveReferenceTree. Any other id, 0
	/// included, sets ActiveReferenceTree back to null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent=id;
		switch(id) {
			case 9 : activeReferenceTree=ref9;break;
			case 11 : activeReferenceTree=ref11;break;
			case 13 : activeReferenceTree=ref13;break;
			case 15 : activeReferenceTree=ref15;break;
			case 16 : activeReferenceTree=ref16;break;
			case 17 : activeReferenceTree=ref17;break;
			default:activeReferenceTree=null;break;
		}
	}
	/// <summary>
	/// One step of the whole tree. It publishes the agent, data and time, walks from Tick0, clears
	/// the per-call context and then honours any Reset requested during the walk. The result is
	/// Tick0's result: for example, Running while the first child of the root sequence is still
	/// busy.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
		tickActive=true;
		activeAgent=agent;
		activeData=data;
		lastTickTime=Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult _rval0_=Tick0(sender);
		activeData=null;
		activeAgent=null;
		tickActive=false;
		// A Reset that arrived while tickActive was true only set this flag, so the reset runs
		// here with the same agent, sender and data once the walk is finished.
		if(resetRequest) {
			Reset(agent,sender,data);
		}
		return _rval0_;
	}
	/// <summary>
	/// Clears the progress of every node through Reset0, which cascades only into nodes that were
	/// ticked since their last reset. It then puts the last-ticked markers and the context back to
	/// Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
		// Resetting while Tick0 is on the stack would rewind nodes that are still running, so the
		// request is stored and Tick replays it.
		if(tickActive) {
			resetRequest=true;
			return;
		}
		resetRequest=false;
		activeAgent=agent;
		activeData=data;
		Reset0(sender);
		activeData=null;
		activeAgent=null;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches a leaf or decorator id to its forwards and returns the leaf's result. On init
	/// ticks, a non-null AIF/DIF delegate that returns Failure ends the node with Failure before
	/// the tick runs. Otherwise the ATF/DTF delegate decides the result, or, if none is set, the
	/// sender's ActiveAgent ticks. The parameters are visible through ActiveStringParameter and
	/// ActiveFloatParameter only for this call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,@string stringParameter,float floatParameter) {
		Behave.Runtime.BehaveResult _rval_=Behave.Runtime.BehaveResult.Success;
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch(id) {
			case 13 : {
					// The && chain means the init delegate is not even called on later ticks. A
					// Success or Running from it falls through to the tick forward in the same
					// call.
					if(init&&AIFStop!=null&&AIFStop(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFStop!=null) {
						_rval_=ATFStop(sender);
					}
					else {
						// Without a tick forward, the result comes from the agent of the sender
						// tree, not this tree's activeAgent.
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 12 : {
					if(init&&AIFStartAnimation!=null&&AIFStartAnimation(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFStartAnimation!=null) {
						_rval_=ATFStartAnimation(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 16 : {
					if(init&&AIFWait!=null&&AIFWait(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFWait!=null) {
						_rval_=ATFWait(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 17 : {
					if(init&&AIFWalkRandomDir!=null&&AIFWalkRandomDir(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFWalkRandomDir!=null) {
						_rval_=ATFWalkRandomDir(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 8 : {
					if(init&&AIFLookAtTarget!=null&&AIFLookAtTarget(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFLookAtTarget!=null) {
						_rval_=ATFLookAtTarget(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 6 : {
					if(init&&AIFDieEffect!=null&&AIFDieEffect(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFDieEffect!=null) {
						_rval_=ATFDieEffect(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 9 : {
					if(init&&AIFNotifyDeath!=null&&AIFNotifyDeath(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFNotifyDeath!=null) {
						_rval_=ATFNotifyDeath(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 1 : {
					if(init&&AIFAdjustExperience!=null&&AIFAdjustExperience(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFAdjustExperience!=null) {
						_rval_=ATFAdjustExperience(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 5 : {
					if(init&&AIFDestroy!=null&&AIFDestroy(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFDestroy!=null) {
						_rval_=ATFDestroy(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 3 : {
					if(init&&AIFAttack!=null&&AIFAttack(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFAttack!=null) {
						_rval_=ATFAttack(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 10 : {
					if(init&&AIFSeekTarget!=null&&AIFSeekTarget(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFSeekTarget!=null) {
						_rval_=ATFSeekTarget(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 7 : {
					if(init&&AIFEvadeTarget!=null&&AIFEvadeTarget(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFEvadeTarget!=null) {
						_rval_=ATFEvadeTarget(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 4 : {
					if(init&&AIFAttackWizard!=null&&AIFAttackWizard(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFAttackWizard!=null) {
						_rval_=ATFAttackWizard(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 11 : {
					if(init&&AIFSendMessage!=null&&AIFSendMessage(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(ATFSendMessage!=null) {
						_rval_=ATFSendMessage(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 19 : {
					if(init&&DIFDuration!=null&&DIFDuration(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFDuration!=null) {
						_rval_=DTFDuration(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 30 : {
					if(init&&DIFWhileTargetNotInRange!=null&&DIFWhileTargetNotInRange(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileTargetNotInRange!=null) {
						_rval_=DTFWhileTargetNotInRange(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 26 : {
					if(init&&DIFWhileNotHealth!=null&&DIFWhileNotHealth(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileNotHealth!=null) {
						_rval_=DTFWhileNotHealth(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 23 : {
					if(init&&DIFWhileHealth!=null&&DIFWhileHealth(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileHealth!=null) {
						_rval_=DTFWhileHealth(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 27 : {
					if(init&&DIFWhileTargetInRange!=null&&DIFWhileTargetInRange(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileTargetInRange!=null) {
						_rval_=DTFWhileTargetInRange(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 21 : {
					if(init&&DIFWhileAlive!=null&&DIFWhileAlive(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileAlive!=null) {
						_rval_=DTFWhileAlive(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 25 : {
					if(init&&DIFWhileNotCreative!=null&&DIFWhileNotCreative(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileNotCreative!=null) {
						_rval_=DTFWhileNotCreative(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 29 : {
					if(init&&DIFWhileTargetIsPlayer!=null&&DIFWhileTargetIsPlayer(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileTargetIsPlayer!=null) {
						_rval_=DTFWhileTargetIsPlayer(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 24 : {
					if(init&&DIFWhileNotAngry!=null&&DIFWhileNotAngry(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileNotAngry!=null) {
						_rval_=DTFWhileNotAngry(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 22 : {
					if(init&&DIFWhileAngry!=null&&DIFWhileAngry(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileAngry!=null) {
						_rval_=DTFWhileAngry(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 28 : {
					if(init&&DIFWhileTargetIsMob!=null&&DIFWhileTargetIsMob(sender)==Behave.Runtime.BehaveResult.Failure) {
						_rval_=Behave.Runtime.BehaveResult.Failure;
					}
					else if(DTFWhileTargetIsMob!=null) {
						_rval_=DTFWhileTargetIsMob(sender);
					}
					else {
						_rval_=sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			// An id with no case is logged and treated as Failure, so a mistyped id fails its node
			// instead of ticking the agent.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				_rval_=Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// The id and parameters are cleared after every dispatch, whatever the outcome.
		activeID=-1;
		activeStringParameter=@string.Empty;
		activeFloatParameter=0f;
		return _rval_;
	}
	/// <summary>
	/// Resets a leaf or decorator id. If a reset forward is registered, only that forward runs and
	/// the method returns at once. Otherwise the sender's ActiveAgent resets. Unlike TickAgent, an
	/// unknown id is not logged: it falls through to the agent reset.
	/// </summary>
	public override void ResetAgent(int id,Behave.Runtime.Tree sender,@string stringParameter,float floatParameter) {
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch(id) {
			case 13 : {
					if(ARFStop!=null) {
						ARFStop(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 12 : {
					if(ARFStartAnimation!=null) {
						ARFStartAnimation(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 16 : {
					if(ARFWait!=null) {
						ARFWait(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 17 : {
					if(ARFWalkRandomDir!=null) {
						ARFWalkRandomDir(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 8 : {
					if(ARFLookAtTarget!=null) {
						ARFLookAtTarget(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 6 : {
					if(ARFDieEffect!=null) {
						ARFDieEffect(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 9 : {
					if(ARFNotifyDeath!=null) {
						ARFNotifyDeath(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 1 : {
					if(ARFAdjustExperience!=null) {
						ARFAdjustExperience(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 5 : {
					if(ARFDestroy!=null) {
						ARFDestroy(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 3 : {
					if(ARFAttack!=null) {
						ARFAttack(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 10 : {
					if(ARFSeekTarget!=null) {
						ARFSeekTarget(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 7 : {
					if(ARFEvadeTarget!=null) {
						ARFEvadeTarget(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 4 : {
					if(ARFAttackWizard!=null) {
						ARFAttackWizard(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 11 : {
					if(ARFSendMessage!=null) {
						ARFSendMessage(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 19 : {
					if(DRFDuration!=null) {
						DRFDuration(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 30 : {
					if(DRFWhileTargetNotInRange!=null) {
						DRFWhileTargetNotInRange(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 26 : {
					if(DRFWhileNotHealth!=null) {
						DRFWhileNotHealth(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 23 : {
					if(DRFWhileHealth!=null) {
						DRFWhileHealth(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 27 : {
					if(DRFWhileTargetInRange!=null) {
						DRFWhileTargetInRange(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 21 : {
					if(DRFWhileAlive!=null) {
						DRFWhileAlive(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 25 : {
					if(DRFWhileNotCreative!=null) {
						DRFWhileNotCreative(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 29 : {
					if(DRFWhileTargetIsPlayer!=null) {
						DRFWhileTargetIsPlayer(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 24 : {
					if(DRFWhileNotAngry!=null) {
						DRFWhileNotAngry(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 22 : {
					if(DRFWhileAngry!=null) {
						DRFWhileAngry(sender);
						activeID=-1;
						return;
					}
				}
				break;
			case 28 : {
					if(DRFWhileTargetIsMob!=null) {
						DRFWhileTargetIsMob(sender);
						activeID=-1;
						return;
					}
				}
				break;
		}
		// Reached when the id has no reset forward or is not one of the listed ids.
		sender.ActiveAgent.Reset(sender);
		activeID=-1;
		activeStringParameter=@string.Empty;
		activeFloatParameter=0f;
	}
	/// <summary>
	/// Stores the delegate for a known id and returns true. It returns false, leaving every field
	/// unchanged, for any id outside the 25 used by this tree. Passing null clears that forward.
	/// </summary>
	public override bool SetInitForward(int id,Behave.Runtime.TickForward init) {
		switch(id) {
			case 13 : AIFStop=init;break;
			case 12 : AIFStartAnimation=init;break;
			case 16 : AIFWait=init;break;
			case 17 : AIFWalkRandomDir=init;break;
			case 8 : AIFLookAtTarget=init;break;
			case 6 : AIFDieEffect=init;break;
			case 9 : AIFNotifyDeath=init;break;
			case 1 : AIFAdjustExperience=init;break;
			case 5 : AIFDestroy=init;break;
			case 3 : AIFAttack=init;break;
			case 10 : AIFSeekTarget=init;break;
			case 7 : AIFEvadeTarget=init;break;
			case 4 : AIFAttackWizard=init;break;
			case 11 : AIFSendMessage=init;break;
			case 19 : DIFDuration=init;break;
			case 30 : DIFWhileTargetNotInRange=init;break;
			case 26 : DIFWhileNotHealth=init;break;
			case 23 : DIFWhileHealth=init;break;
			case 27 : DIFWhileTargetInRange=init;break;
			case 21 : DIFWhileAlive=init;break;
			case 25 : DIFWhileNotCreative=init;break;
			case 29 : DIFWhileTargetIsPlayer=init;break;
			case 24 : DIFWhileNotAngry=init;break;
			case 22 : DIFWhileAngry=init;break;
			case 28 : DIFWhileTargetIsMob=init;break;
			default:return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping and return rule as SetInitForward, for the delegates that replace the
	/// agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id,Behave.Runtime.TickForward tick) {
		switch(id) {
			case 13 : ATFStop=tick;break;
			case 12 : ATFStartAnimation=tick;break;
			case 16 : ATFWait=tick;break;
			case 17 : ATFWalkRandomDir=tick;break;
			case 8 : ATFLookAtTarget=tick;break;
			case 6 : ATFDieEffect=tick;break;
			case 9 : ATFNotifyDeath=tick;break;
			case 1 : ATFAdjustExperience=tick;break;
			case 5 : ATFDestroy=tick;break;
			case 3 : ATFAttack=tick;break;
			case 10 : ATFSeekTarget=tick;break;
			case 7 : ATFEvadeTarget=tick;break;
			case 4 : ATFAttackWizard=tick;break;
			case 11 : ATFSendMessage=tick;break;
			case 19 : DTFDuration=tick;break;
			case 30 : DTFWhileTargetNotInRange=tick;break;
			case 26 : DTFWhileNotHealth=tick;break;
			case 23 : DTFWhileHealth=tick;break;
			case 27 : DTFWhileTargetInRange=tick;break;
			case 21 : DTFWhileAlive=tick;break;
			case 25 : DTFWhileNotCreative=tick;break;
			case 29 : DTFWhileTargetIsPlayer=tick;break;
			case 24 : DTFWhileNotAngry=tick;break;
			case 22 : DTFWhileAngry=tick;break;
			case 28 : DTFWhileTargetIsMob=tick;break;
			default:return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping and return rule as SetInitForward, for the delegates that replace the
	/// agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset) {
		switch(id) {
			case 13 : ARFStop=reset;break;
			case 12 : ARFStartAnimation=reset;break;
			case 16 : ARFWait=reset;break;
			case 17 : ARFWalkRandomDir=reset;break;
			case 8 : ARFLookAtTarget=reset;break;
			case 6 : ARFDieEffect=reset;break;
			case 9 : ARFNotifyDeath=reset;break;
			case 1 : ARFAdjustExperience=reset;break;
			case 5 : ARFDestroy=reset;break;
			case 3 : ARFAttack=reset;break;
			case 10 : ARFSeekTarget=reset;break;
			case 7 : ARFEvadeTarget=reset;break;
			case 4 : ARFAttackWizard=reset;break;
			case 11 : ARFSendMessage=reset;break;
			case 19 : DRFDuration=reset;break;
			case 30 : DRFWhileTargetNotInRange=reset;break;
			case 26 : DRFWhileNotHealth=reset;break;
			case 23 : DRFWhileHealth=reset;break;
			case 27 : DRFWhileTargetInRange=reset;break;
			case 21 : DRFWhileAlive=reset;break;
			case 25 : DRFWhileNotCreative=reset;break;
			case 29 : DRFWhileTargetIsPlayer=reset;break;
			case 24 : DRFWhileNotAngry=reset;break;
			case 22 : DRFWhileAngry=reset;break;
			case 28 : DRFWhileTargetIsMob=reset;break;
			default:return false;
		}
		return true;
	}
	/// <summary>
	/// Pairs each of the 25 ids with the method name the base class is asked to look up on target.
	/// A null target skips every pairing, and nothing is registered.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target!=null) {
			base.ReflectForwards(target,13,"StopAction");
			base.ReflectForwards(target,12,"StartAnimationAction");
			base.ReflectForwards(target,16,"WaitAction");
			base.ReflectForwards(target,17,"WalkRandomDirAction");
			base.ReflectForwards(target,8,"LookAtTargetAction");
			base.ReflectForwards(target,6,"DieEffectAction");
			base.ReflectForwards(target,9,"NotifyDeathAction");
			base.ReflectForwards(target,1,"AdjustExperienceAction");
			base.ReflectForwards(target,5,"DestroyAction");
			base.ReflectForwards(target,3,"AttackAction");
			base.ReflectForwards(target,10,"SeekTargetAction");
			base.ReflectForwards(target,7,"EvadeTargetAction");
			base.ReflectForwards(target,4,"AttackWizardAction");
			base.ReflectForwards(target,11,"SendMessageAction");
			base.ReflectForwards(target,19,"DurationDecorator");
			base.ReflectForwards(target,30,"WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target,26,"WhileNotHealthDecorator");
			base.ReflectForwards(target,23,"WhileHealthDecorator");
			base.ReflectForwards(target,27,"WhileTargetInRangeDecorator");
			base.ReflectForwards(target,21,"WhileAliveDecorator");
			base.ReflectForwards(target,25,"WhileNotCreativeDecorator");
			base.ReflectForwards(target,29,"WhileTargetIsPlayerDecorator");
			base.ReflectForwards(target,24,"WhileNotAngryDecorator");
			base.ReflectForwards(target,22,"WhileAngryDecorator");
			base.ReflectForwards(target,28,"WhileTargetIsMobDecorator");
		}
	}
	/// <summary>
	/// Hands each of the 75 forward fields by reference, together with target, to
	/// Resources.ClearDelegate so each field can be replaced in place.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSendMessage,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSendMessage,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSendMessage,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsPlayer,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsPlayer,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsPlayer,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotAngry,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotAngry,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotAngry,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAngry,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAngry,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAngry,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsMob,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsMob,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsMob,target);
	}

	/// <summary>
	/// idx0 is the index of the root sequence's current child, and rst0 records that the root has
	/// been ticked since its last reset.
	/// </summary>
	private int idx0=0;
	private bool rst0=false;
	/// <summary>
	/// Root sequence of two children: the subtree under decorator 21 and then reference tree ref17.
	/// It advances at most one child per tick. For example, the first tick ends with Running even
	/// if Tick18 succeeds, because idx0 only reaches 1, and the second tick ends with Success when
	/// Tick17 succeeds and idx0 reaches 2. Any child Failure resets the root and fails it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0=true;
		SetActiveComponent(0);
		switch(idx0) {
			case 0:
				switch(Tick18(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx0++;
						if(idx0>=2) {
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			case 1:
				switch(Tick17(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx0++;
						if(idx0>=2) {
							Reset0(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			// idx0 never leaves 0..1 while ticking, because reaching 2 resets it. This branch only
			// guards against an index left out of range.
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		// A child that is still Running leaves idx0 unchanged, so the same child is ticked again
		// next time.
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// The rst guard makes a reset cheap and idempotent: a node never ticked since its last reset
	/// neither rewinds nor calls into its children or the agent.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if(!rst0) {
			return;
		}
		idx0=0;
		Reset18(sender);
		Reset17(sender);
		rst0=false;
	}
	private int idx1=0;
	private bool rst1=false;
	/// <summary>
	/// Sequence of two children: the subtree under decorator 25 (Tick2) and then reference tree
	/// ref16. Like Tick0, it moves to the next child only on the following tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1=true;
		SetActiveComponent(1);
		switch(idx1) {
			case 0:
				switch(Tick2(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx1++;
						if(idx1>=2) {
							Reset1(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset1(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			case 1:
				switch(Tick16(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx1++;
						if(idx1>=2) {
							Reset1(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset1(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			default:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1) {
			return;
		}
		idx1=0;
		Reset2(sender);
		Reset16(sender);
		rst1=false;
	}
	private bool rst2=false;
	/// <summary>
	/// Wraps Tick3 in decorator 25, dispatched through the sender. If the decorator succeeds, the
	/// child's Success or Failure is passed up after a reset. If the decorator fails, the node
	/// resets and reports Success, so a failing condition skips the branch instead of failing the
	/// parent. The initN flag is cleared only when the node stays Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2=true;
		SetActiveComponent(2);
		// The decorator id is ticked before the child on every tick, so its forwards decide the
		// branch again on each call.
		switch(sender.TickAgent(25,init2,sender,@string.Empty,0f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=25;
				switch(Tick3(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset2(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset2(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init2=false;
				return Behave.Runtime.BehaveResult.Running;
			// The decorator's Failure is turned into Success here. Tick1 therefore carries on to
			// ref16 when decorator 25 fails.
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=25;
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			// Reached for Running or any other result. The child still ticks, but a child that
			// completes is only reset, and the node stays Running, so the child starts over on the
			// next tick while the decorator has not finished.
			default:sender.LastTickedDecorator=25;
				switch(Tick3(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset3(sender);
						break;
				}
				init2=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator through the sender before its child, and sets init2 back so the next
	/// activation runs the decorator's init forward again.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if(!rst2) {
			return;
		}
		init2=true;
		sender.ResetAgent(25,sender,@string.Empty,0f);
		Reset3(sender);
		rst2=false;
	}
	private int idx3=0;
	private bool rst3=false;
	/// <summary>
	/// Sequence of two children: the subtree under decorator 29 and then the one under decorator
	/// 28. Unlike the other sequences, after a child succeeds it calls itself again, so the next
	/// child runs in the same tick. For example, if decorator 29 fails, Tick4 reports Success, idx3
	/// becomes 1, and Tick14 runs at once.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3=true;
		SetActiveComponent(3);
		switch(idx3) {
			case 0:
				switch(Tick4(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx3++;
						if(idx3>=2) {
							Reset3(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						// Both cases recurse into Tick3, which picks the child from the updated
						// idx3. The recursion ends because idx3 only grows and reaching 2 returns.
						switch(idx3-1) {
							case 0:
								return Tick3(sender);
							case 1:
								return Tick3(sender);
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			case 1:
				switch(Tick14(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx3++;
						if(idx3>=2) {
							Reset3(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						switch(idx3-1) {
							case 0:
								return Tick3(sender);
							case 1:
								return Tick3(sender);
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			default:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3) {
			return;
		}
		idx3=0;
		Reset4(sender);
		Reset14(sender);
		rst3=false;
	}
	private bool rst4=false;
	/// <summary>
	/// Wraps the three-step sequence in Tick5 in decorator 29, using the decorator pattern
	/// described at Tick2: a failing decorator yields Success and skips the branch.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4=true;
		SetActiveComponent(4);
		switch(sender.TickAgent(29,init4,sender,@string.Empty,0f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=29;
				switch(Tick5(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset4(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset4(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init4=false;
				return Behave.Runtime.BehaveResult.Running;
			// When decorator 29 fails, the whole branch below it is skipped with Success, and
			// Tick3 goes straight on to the branch under decorator 28.
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=29;
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:sender.LastTickedDecorator=29;
				switch(Tick5(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset5(sender);
						break;
				}
				init4=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4) {
			return;
		}
		init4=true;
		sender.ResetAgent(29,sender,@string.Empty,0f);
		Reset5(sender);
		rst4=false;
	}
	private int idx5=0;
	private bool rst5=false;
	/// <summary>
	/// Sequence of three children: the subtree under decorator 24, action 11 and the subtree under
	/// decorator 22. One child completes per tick, so even if every child succeeds at once it takes
	/// three ticks to return Success. The first child Failure resets the sequence and fails it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5=true;
		SetActiveComponent(5);
		switch(idx5) {
			case 0:
				switch(Tick6(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx5++;
						// The bound is 3 here because this sequence has three children. The other
						// sequences use 2.
						if(idx5>=3) {
							Reset5(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			case 1:
				switch(Tick12(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx5++;
						if(idx5>=3) {
							Reset5(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			case 2:
				switch(Tick19(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx5++;
						if(idx5>=3) {
							Reset5(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			default:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Behave.Runtime.Tree sender) {
		if(!rst5) {
			return;
		}
		idx5=0;
		Reset6(sender);
		Reset12(sender);
		Reset19(sender);
		rst5=false;
	}
	private bool rst6=false;
	/// <summary>
	/// Wraps the two-step sequence in Tick7 in decorator 24, using the decorator pattern described
	/// at Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6=true;
		SetActiveComponent(6);
		switch(sender.TickAgent(24,init6,sender,@string.Empty,0f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=24;
				switch(Tick7(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset6(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init6=false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=24;
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:sender.LastTickedDecorator=24;
				switch(Tick7(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset7(sender);
						break;
				}
				init6=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset6(Behave.Runtime.Tree sender) {
		if(!rst6) {
			return;
		}
		init6=true;
		sender.ResetAgent(24,sender,@string.Empty,0f);
		Reset7(sender);
		rst6=false;
	}
	private int idx7=0;
	private bool rst7=false;
	/// <summary>
	/// Sequence of two children: reference tree ref9 under decorator 30, then ref11 under decorator
	/// 27. It advances one child per tick. For example, if decorator 30 fails on the first tick,
	/// Tick8 reports Success, idx7 becomes 1 and the tick ends with Running, and the next tick
	/// starts at Tick10.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7=true;
		SetActiveComponent(7);
		switch(idx7) {
			case 0:
				switch(Tick8(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx7++;
						if(idx7>=2) {
							Reset7(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset7(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			case 1:
				switch(Tick10(sender)) {
					case Behave.Runtime.BehaveResult.Success:idx7++;
						if(idx7>=2) {
							Reset7(sender);
							return Behave.Runtime.BehaveResult.Success;
						}
						break;
					case Behave.Runtime.BehaveResult.Failure:Reset7(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				break;
			default:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset7(Behave.Runtime.Tree sender) {
		if(!rst7) {
			return;
		}
		idx7=0;
		Reset8(sender);
		Reset10(sender);
		rst7=false;
	}
	private bool rst8=false;
	/// <summary>
	/// Wraps ref9 in decorator 30, passing 3 as the float parameter for the decorator's forwards to
	/// read. Otherwise it uses the decorator pattern described at Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
		rst8=true;
		SetActiveComponent(8);
		// The same float is passed again by Reset8, so both the tick and the reset forward of
		// decorator 30 receive 3.
		switch(sender.TickAgent(30,init8,sender,@string.Empty,3f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=30;
				switch(Tick9(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset8(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset8(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init8=false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=30;
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:sender.LastTickedDecorator=30;
				switch(Tick9(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset9(sender);
						break;
				}
				init8=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset8(Behave.Runtime.Tree sender) {
		if(!rst8) {
			return;
		}
		init8=true;
		sender.ResetAgent(30,sender,@string.Empty,3f);
		Reset9(sender);
		rst8=false;
	}
	private bool rst9=false;
	/// <summary>
	/// Reference node: it runs the nested tree ref9 as one child, using the sender's agent and
	/// data. A nested Success or Failure resets ref9 before being passed up, so the next activation
	/// starts that tree from the beginning.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
		rst9=true;
		SetActiveComponent(9);
		// The nested tree receives the sender, not this tree, as its sender. Its own dispatch
		// therefore goes through that same outer tree.
		switch(ref9.Tick(sender.ActiveAgent,sender,sender.ActiveData)) {
			case Behave.Runtime.BehaveResult.Success:Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:Reset9(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset9(Behave.Runtime.Tree sender) {
		if(!rst9) {
			return;
		}
		ref9.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst9=false;
	}
	private bool rst10=false;
	/// <summary>
	/// Wraps ref11 in decorator 27, with 3 as the float parameter for both tick and reset.
	/// Otherwise it uses the decorator pattern described at Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
		rst10=true;
		SetActiveComponent(10);
		switch(sender.TickAgent(27,init10,sender,@string.Empty,3f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=27;
				switch(Tick11(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset10(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset10(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init10=false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=27;
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:sender.LastTickedDecorator=27;
				switch(Tick11(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset11(sender);
						break;
				}
				init10=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset10(Behave.Runtime.Tree sender) {
		if(!rst10) {
			return;
		}
		init10=true;
		sender.ResetAgent(27,sender,@string.Empty,3f);
		Reset11(sender);
		rst10=false;
	}
	private bool rst11=false;
	/// <summary>
	/// Reference node for ref11. It follows the same tick and reset pattern as Tick9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
		rst11=true;
		SetActiveComponent(11);
		switch(ref11.Tick(sender.ActiveAgent,sender,sender.ActiveData)) {
			case Behave.Runtime.BehaveResult.Success:Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.Tree sender) {
		if(!rst11) {
			return;
		}
		ref11.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst11=false;
	}
	private bool rst12=false;
	/// <summary>
	/// Leaf for action 11, passing the string parameter "ChangeNameColor" for its forwards or agent
	/// to read. On Success or Failure it clears init12 and then resets, which sets init12 back to
	/// true and calls ResetAgent. The next activation therefore runs the init forward again, while
	/// a Running action keeps init12 false.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
		rst12=true;
		SetActiveComponent(12);
		switch(sender.TickAgent(11,init12,sender,"ChangeNameColor",0f)) {
			// LastTickedAction is set on every outcome, and through its setter this also updates
			// LastTicked on the sender.
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedAction=11;
				init12=false;
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedAction=11;
				init12=false;
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		sender.LastTickedAction=11;
		init12=false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Passes the same string parameter to ResetAgent, so the reset forward sees the same value as
	/// the tick did.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender) {
		if(!rst12) {
			return;
		}
		init12=true;
		sender.ResetAgent(11,sender,"ChangeNameColor",0f);
		rst12=false;
	}
	private bool rst13=false;
	/// <summary>
	/// Reference node for ref13, reached only under decorator 22. It follows the same tick and
	/// reset pattern as Tick9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
		rst13=true;
		SetActiveComponent(13);
		switch(ref13.Tick(sender.ActiveAgent,sender,sender.ActiveData)) {
			case Behave.Runtime.BehaveResult.Success:Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:Reset13(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset13(Behave.Runtime.Tree sender) {
		if(!rst13) {
			return;
		}
		ref13.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst13=false;
	}
	private bool rst14=false;
	/// <summary>
	/// Wraps ref15 in decorator 28. This is the second child of Tick3, so it runs in the same tick
	/// that the branch under decorator 29 finishes. Otherwise it uses the decorator pattern
	/// described at Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
		rst14=true;
		SetActiveComponent(14);
		switch(sender.TickAgent(28,init14,sender,@string.Empty,0f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=28;
				switch(Tick15(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset14(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset14(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init14=false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=28;
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:sender.LastTickedDecorator=28;
				switch(Tick15(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset15(sender);
						break;
				}
				init14=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset14(Behave.Runtime.Tree sender) {
		if(!rst14) {
			return;
		}
		init14=true;
		sender.ResetAgent(28,sender,@string.Empty,0f);
		Reset15(sender);
		rst14=false;
	}
	private bool rst15=false;
	/// <summary>
	/// Reference node for ref15, an instance of the same tree type as ref13 but with separate
	/// state. It follows the same tick and reset pattern as Tick9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
		rst15=true;
		SetActiveComponent(15);
		switch(ref15.Tick(sender.ActiveAgent,sender,sender.ActiveData)) {
			case Behave.Runtime.BehaveResult.Success:Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:Reset15(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset15(Behave.Runtime.Tree sender) {
		if(!rst15) {
			return;
		}
		ref15.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst15=false;
	}
	private bool rst16=false;
	/// <summary>
	/// Reference node for ref16, the second child of Tick1. It follows the same tick and reset
	/// pattern as Tick9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
		rst16=true;
		SetActiveComponent(16);
		switch(ref16.Tick(sender.ActiveAgent,sender,sender.ActiveData)) {
			case Behave.Runtime.BehaveResult.Success:Reset16(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:Reset16(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset16(Behave.Runtime.Tree sender) {
		if(!rst16) {
			return;
		}
		ref16.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst16=false;
	}
	private bool rst17=false;
	/// <summary>
	/// Reference node for ref17, the second child of the root. It is reached only after the subtree
	/// under decorator 21 has reported Success, including when that decorator fails and is turned
	/// into Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
		rst17=true;
		SetActiveComponent(17);
		switch(ref17.Tick(sender.ActiveAgent,sender,sender.ActiveData)) {
			case Behave.Runtime.BehaveResult.Success:Reset17(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:Reset17(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset17(Behave.Runtime.Tree sender) {
		if(!rst17) {
			return;
		}
		ref17.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst17=false;
	}
	private bool rst18=false;
	/// <summary>
	/// Topmost decorator, 21, wrapping the sequence in Tick1. It uses the decorator pattern
	/// described at Tick2, so if decorator 21 fails, the root moves on to ref17 on the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
		rst18=true;
		SetActiveComponent(18);
		switch(sender.TickAgent(21,init18,sender,@string.Empty,0f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=21;
				switch(Tick1(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset18(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset18(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init18=false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=21;
				Reset18(sender);
				return Behave.Runtime.BehaveResult.Success;
			// While decorator 21 stays Running, a completed Tick1 is only reset, so the sequence
			// under it restarts from its first child on the next tick.
			default:sender.LastTickedDecorator=21;
				switch(Tick1(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset1(sender);
						break;
				}
				init18=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset18(Behave.Runtime.Tree sender) {
		if(!rst18) {
			return;
		}
		init18=true;
		sender.ResetAgent(21,sender,@string.Empty,0f);
		Reset1(sender);
		rst18=false;
	}
	private bool rst19=false;
	/// <summary>
	/// Wraps ref13 in decorator 22 as the last step of Tick5. If decorator 22 fails, the step
	/// reports Success, so the sequence can complete without running ref13.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
		rst19=true;
		SetActiveComponent(19);
		switch(sender.TickAgent(22,init19,sender,@string.Empty,0f)) {
			case Behave.Runtime.BehaveResult.Success:sender.LastTickedDecorator=22;
				switch(Tick13(sender)) {
					case Behave.Runtime.BehaveResult.Success:Reset19(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:Reset19(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init19=false;
				return Behave.Runtime.BehaveResult.Running;
			// Turning this Failure into Success lets Tick5 reach idx5 3 and succeed.
			case Behave.Runtime.BehaveResult.Failure:sender.LastTickedDecorator=22;
				Reset19(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:sender.LastTickedDecorator=22;
				switch(Tick13(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:Reset13(sender);
						break;
				}
				init19=false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets decorator 22 through the sender, then the nested tree ref13, and sets init19 back for
	/// the next activation.
	/// </summary>
	private void Reset19(Behave.Runtime.Tree sender) {
		if(!rst19) {
			return;
		}
		init19=true;
		sender.ResetAgent(22,sender,@string.Empty,0f);
		Reset13(sender);
		rst19=false;
	}
}
