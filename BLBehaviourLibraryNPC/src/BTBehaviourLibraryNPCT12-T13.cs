/*
 * Two NPC behaviour trees run short sequences of agent actions, one step per call, and keep their
 * progress in fields between calls. Tick exposes the agent and data, runs the root sequence Tick0,
 * clears them again, and then carries out any Reset that arrived during the tick. Each action node
 * calls TickAgent on the sender with an action ID and parameters. TickAgent routes the call to an
 * init, tick or reset delegate bound for that ID, or falls back to the active agent's own Tick and
 * Reset. The first tree lets the agent's priority choice pick one of three "swing" variants of
 * action 12 and then runs action 15; the second runs action 12 with "anger" and then action 14
 * with 20.
 */
using Behave.Runtime;

// --- START BROKEN OUT TREES ---

public class BTBehaviourLibraryNPCT12 : Tree {
	/// <summary>
	/// Sets the active fields and every node's init flag back to their defaults, then runs Init
	/// with the agent. When reflectAgent is true, it also binds that agent's methods as forwards
	/// for the action IDs this tree handles.
	/// </summary>
	internal BTBehaviourLibraryNPCT12(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter=string.Empty;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		Core.Init();
		
		if (resetRequest) { }

		Init(agent);

		if (reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Shorthand that always binds forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT12(IAgent agent) : this(agent, true) { }

	private int activeComponent=-1;
	private int activeID=-1;
	private string activeStringParameter=string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// Init flags, one per action node and one for the selector. Each stays true until its node
	/// reports Running, so the init forward in TickAgent runs only on the first tick of an attempt.
	/// Node resets set the flag back to true.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;

	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently,
	/// through their setters.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it and defers itself.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick and served at the end of Tick.
	/// </summary>
	private bool resetRequest;
	private bool init;

	/// <summary>
	/// Runs Core.Init only: it neither calls Init with an agent nor binds any forwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT12() {
		Core.Init();
	}

	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibraryNPC.ActionType);}
	}
	public override bool TickActive {
		get {return tickActive;}
	}
	public override int ActiveContext {
		get {return (int)activeContext;}
		set {activeContext=(BLBehaviourLibraryNPC.ContextType)value;}
	}
	public override float Frequency {
		// Evaluates to 300/60 = 5.
		get { return (float)300/(float)60;}
	}
	public override int ActiveID {
		get { return activeID;}
	}
	public override string ActiveStringParameter {
		get { return activeStringParameter;}
	}
	public override float ActiveFloatParameter {
		get { return activeFloatParameter;}
	}
	public override IAgent ActiveAgent {
		get { return activeAgent;}
	}
	public override object ActiveData {
	    get { return activeData;}
	}
	public override int LastTicked {
		get { return lastTicked;}
	}
	public override int LastTickedAction {
		get { return (int)lastTickedAction;}
		// Also copies the value into lastTicked, so LastTicked reports 12 after any swing node has
		// ticked.
		set { lastTickedAction=(BLBehaviourLibraryNPC.ActionType)value; lastTicked=(int)lastTickedAction;}
	}
	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator;}
		set { lastTickedDecorator=(BLBehaviourLibraryNPC.DecoratorType)value; lastTicked=(int)lastTickedDecorator;}
	}
	public override float LastTickTime {
	    get { return lastTickTime;}
	}
	public override string Name {
		get { return "NPC/AngelGoblinShoot";}
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
	    get { return activeComponent;}
	}
	public override bool TickInit {
	    get { return init;}
	}
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree;}
	}
	public override int DataSize {
		get { return 56;}
	}
	public override bool DebugAvailable {
		get { return false;}
	}
	public override byte[] AssetData {
		get { return null;}
	}

	/// <summary>
	/// Always reports true; assigned values are ignored.
	/// </summary>
	public override bool Plugged {
		get { return true;}
		set {
				
		}
	}
		
	/// <summary>
	/// Records the node being evaluated, for example 3 for the selector, and leaves
	/// ActiveReferenceTree null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent=id;
		int t=id;
		
		switch (t) {
		
		}
		
		activeReferenceTree=null;
	}

	/// <summary>
	/// The agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs, and
	/// are nulled afterwards.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Runs one step of the root sequence. Running means the tree kept its place and must be
		// ticked again.
		BehaveResult t=Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A Reset called from inside Tick0 was only flagged. It runs here, after tickActive is
		// false, so node state is not torn down in the middle of an evaluation.
		if (resetRequest) Reset(agent,sender,data);
		return t;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		// A reset requested during a tick is postponed until the end of Tick.
		if (tickActive) { resetRequest=true; return; }
		resetRequest=false;
		activeAgent = agent;
		activeData = data;
		

		// Reset0 cascades down the tree, but only into nodes whose rst flag shows they ran since
		// their last reset.
		Reset0(sender);

		activeData = null;
		activeAgent = null;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
		
	}

	/// <summary>
	/// Exposes the ID and parameters through ActiveID, ActiveStringParameter and
	/// ActiveFloatParameter for the length of the call, so a shared action method can read, for
	/// example, "swing_left". They are set back to -1, empty and 0 before returning.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult tempBR=BehaveResult.Success;
		
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		int t=id;
		switch(t) {
		case 12: {
			// When init is true and an init forward returns Failure, the action fails without
			// ticking. Any other init result falls through to the tick forward, or to the agent's
			// own Tick when no tick forward is bound.
			if (init && AIFStartAnimation!=null && AIFStartAnimation(sender)==BehaveResult.Failure) {
				tempBR=BehaveResult.Failure;
			} else
			if (ATFStartAnimation!=null) {
				tempBR=ATFStartAnimation(sender);
			} else {
				tempBR=sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 15: {
			if (init && AIFThrowSword!=null && AIFThrowSword(sender)==BehaveResult.Failure) {
				tempBR=BehaveResult.Failure;
			} else
			if (ATFThrowSword!=null) {
				tempBR=ATFThrowSword(sender);
			} else {
				tempBR=sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		// This tree does not handle IDs 13 and 14 or any other value: they are logged as errors
		// and return Failure.
		case 13:
		case 14:
		default: {
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			tempBR=BehaveResult.Failure;
			break;
		}
		}

		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0f;
		return tempBR;
	}
	
	/// <summary>
	/// A bound reset forward replaces the agent's own Reset and returns early after setting
	/// activeID back to -1. Without one, or for an unhandled ID, the agent's Reset runs instead.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		int t=id;
		switch(t) {
		case 12: {
			if (ARFStartAnimation!=null) {
				ARFStartAnimation(sender);
				activeID=-1;
				return;
			}
			break;
		}
		case 15: {
			if (ARFThrowSword!=null) {
				ARFThrowSword(sender);
				activeID=-1;
				return;
			}
			break;
		}
		}
		sender.ActiveAgent.Reset(sender);
		

		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0f;
	}
	
	/// <summary>
	/// Forwards for action 12: AIF runs on init ticks, ATF on each tick and ARF on reset. A null
	/// forward means the agent handles that step itself.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;

	private TickForward AIFThrowSword;
	private TickForward ATFThrowSword;
	private ResetForward ARFThrowSword;

	/// <summary>
	/// Stores the init forward for a handled ID and returns true; other IDs store nothing and
	/// return false. The tick and reset setters below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		int t=id;
		
		
		switch (t) {
		case 12: { AIFStartAnimation=init; break;}
		case 15: { AIFThrowSword=init; break;}
		case 14:
		case 13:
		default: { return false;}
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick) {
		
		int t=id;
		switch(t) {
		case 12: { ATFStartAnimation=tick; break;}
		case 15: { ATFThrowSword=tick; break;}
		case 14:
		case 13:
		default: { return false;}
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset) {
		
		int t=id;
		switch(t) {
		case 12: { ARFStartAnimation=reset; break;}
		case 15: { ARFThrowSword=reset; break;}
		case 14:
		case 13:
		default: { return false;}
		}
		return true;
	}
	
	public override void ReflectForwards(object target) {
		if (target==null) return;
		
		// Binds forwards from the target through the base class: action 12 under
		// "StartAnimationAction" and action 15 under "ThrowSwordAction". A null target binds
		// nothing.
		base.ReflectForwards(target, 12, "StartAnimationAction");
		base.ReflectForwards(target, 15, "ThrowSwordAction");
		
	}
	public override void ResetForwards(object target) {
		
		// Clears all six forwards with respect to target through Resources.ClearDelegate.
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		
		Resources.ClearDelegate(ref AIFThrowSword, target);
		Resources.ClearDelegate(ref ATFThrowSword, target);
		Resources.ClearDelegate(ref ARFThrowSword, target);
	}

	/// <summary>
	/// Sequence position: 0 runs the selector and 1 runs action 15. It is kept across ticks while a
	/// child is Running.
	/// </summary>
	private int idx0;
	/// <summary>
	/// True once the node has ticked since its last reset. The Reset methods return at once while
	/// it is false, so resetting an untouched subtree never reaches the agent.
	/// </summary>
	private bool rst0;
	private BehaveResult Tick0(Tree sender) {
		
		{
		//sloType: SequenceNode
			
		rst0=true;
		
		SetActiveComponent(0);
		BehaveResult t=BehaveResult.Failure;
		switch(idx0) {
		case 0:
			t=Tick3(sender);
			break;
		
		case 1:
			t=Tick2(sender);
			break;
		
		// An out-of-range index resets the sequence and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch (t) {
			case BehaveResult.Success:
				// A child Success advances the index but ends this tick as Running; the next child
				// starts on the next call. Example: on tick one the selector succeeds, idx0
				// becomes 1 and the result is Running. On tick two action 15 succeeds, idx0
				// becomes 2, Reset0 runs and the result is Success.
				idx0++;
				if (idx0>=2) {
					Reset0(sender);
					return BehaveResult.Success;	
				}
				return BehaveResult.Running;
			
			
			case BehaveResult.Failure: {
				// Any child Failure fails the sequence and resets it, so the next Tick starts
				// again from the selector.
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default:
				// Running leaves idx0 unchanged, so the same child is resumed on the next tick.
				return BehaveResult.Running;
		}
		}
	}
	
	/// <summary>
	/// Resets both children; each child's own rst check decides whether any agent reset actually
	/// happens.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) return;
		idx0=0;
		
		Reset3(sender);
		Reset2(sender);
		rst0=false;
	}

	private bool rst1;
	private BehaveResult Tick1(Tree sender) {
		
		//sloType: ActionNode
		rst1=true;
		
		SetActiveComponent(1);
		// Runs action 12 with "swing_left". init1 is true on the first tick of an attempt.
		BehaveResult t=sender.TickAgent(12,init1,sender,"swing_left",0f);
		sender.LastTickedAction=12;
		// Stays false only while the action keeps running, so the init forward is skipped on the
		// ticks that follow.
		init1=t!=BehaveResult.Running;
		
		if (t==BehaveResult.Success) {
			// On completion the node resets, which calls ResetAgent and restores init1 before the
			// result goes up.
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (t==BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		
	}

	private void Reset1(Tree sender) {
		if (!rst1) return;
		init1=true;
		sender.ResetAgent(12,sender,"swing_left",0f);
		rst1=false;
	}

	private bool rst2;
	private BehaveResult Tick2(Tree sender) {
		
		//sloType: ActionNode
		rst2=true;
		
		SetActiveComponent(2);
		// Runs action 15 with no string parameter.
		BehaveResult t=sender.TickAgent(15,init2,sender,string.Empty,0f);
		sender.LastTickedAction=15;
		init2=t!=BehaveResult.Running;
		
		if (t==BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (t==BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		
	}

	private void Reset2(Tree sender) {
		if (!rst2) return;
		init2=true;
		sender.ResetAgent(15,sender,string.Empty,0f);
		rst2=false;
	}

	/// <summary>
	/// Child chosen by the selector, identified by node number: 1, 4 or 5. A value of 0 means no
	/// choice has been made.
	/// </summary>
	private int idx3=0;
	private bool rst3;
	private BehaveResult Tick3(Tree sender) {
		
		{
		//sloType: SelectorNode
			
		rst3=true;
		
		SetActiveComponent(3);
		// A new choice is made only while init3 is true, which is the first tick after a reset.
		// While the chosen child runs, the choice sticks.
		if (init3) {
		// Asks the agent which of priorities 0, 1 and 2 comes first. For example, PriorityOutput2
		// selects node 4, the "swing_right" variant.
		switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,0,1,2)) {
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: {
				idx3=1;
				break;
			}
			
			
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: {
				idx3=4;
				break;
			}
			
			
			case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3: {
				idx3=5;
				break;
			}
			
			
			// With no usable priority, the selector fails at once without ticking a child or
			// resetting. init3 stays true, so the next tick chooses again.
			case BLBehaviourLibraryNPC.PriorityType.Unknown: {
				return BehaveResult.Failure;
			}
			
			default: {
				return BehaveResult.Failure;
			}
		}
		}
		
		BehaveResult t=BehaveResult.Failure;
		switch(idx3) {
			case 1: {
				t=Tick1(sender);
				break;
			}
			
			case 4: {
				t=Tick4(sender);
				break;
			}
			
			case 5: {
				t=Tick5(sender);
				break;
			}
			default: break;
		}
		
		switch (t) {
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Clearing init3 keeps the current choice for the next tick instead of asking for
				// priorities again.
				init3=false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
		}
	}
	
	/// <summary>
	/// Clears the choice and resets all three variants. Because of their rst flags, only the
	/// variant that ran does any work.
	/// </summary>
	private void Reset3(Tree sender) {
		if (!rst3) return;
		init3=true; idx3=0;
		
		Reset1(sender);
		Reset4(sender);
		Reset5(sender);
		rst3=false;
	}

	private bool rst4;
	private BehaveResult Tick4(Tree sender) {
		
		//sloType: ActionNode
		rst4=true;
		
		SetActiveComponent(4);
		// Same action 12, here with "swing_right".
		BehaveResult t=sender.TickAgent(12,init4,sender,"swing_right",0f);
		sender.LastTickedAction=12;
		init4=t!=BehaveResult.Running;
		
		if (t==BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (t==BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		
	}

	private void Reset4(Tree sender) {
		if (!rst4) return;
		init4=true;
		// The reset passes the same parameter the tick used, so a reset forward can tell the
		// variants apart.
		sender.ResetAgent(12,sender,"swing_right",0f);
		rst4=false;
	}

	private bool rst5;
	private BehaveResult Tick5(Tree sender) {
		
		//sloType: ActionNode
		rst5=true;
		
		SetActiveComponent(5);
		// Same action 12, here with "swing_down".
		BehaveResult t=sender.TickAgent(12,init5,sender,"swing_down",0f);
		sender.LastTickedAction=12;
		init5=t!=BehaveResult.Running;
		
		if (t==BehaveResult.Success) {
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (t==BehaveResult.Failure) {
			Reset5(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		
	}

	private void Reset5(Tree sender) {
		if (!rst5) return;
		init5=true;
		sender.ResetAgent(12,sender,"swing_down",0f);
		rst5=false;
	}

}

/// <summary>
/// Second tree: a two-step sequence that runs action 12 with "anger" and then action 14 with float
/// parameter 20, reaching the second step one tick after the first succeeds. Its tick, reset and
/// forward handling matches the class above, with action IDs 12 and 14 handled and 13 rejected.
/// </summary>
public class BTBehaviourLibraryNPCT13 : Tree {
	internal BTBehaviourLibraryNPCT13(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter=string.Empty;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Core.Init();
		
		if (resetRequest) { }

		// Runs Init with the agent before any forwards are bound.
		Init(agent);

		// Binds the agent's "StartAnimationAction" and "TeleportToTargetAction" methods through
		// ReflectForwards below.
		if (reflectAgent) ReflectForwards(agent);
	}

	internal BTBehaviourLibraryNPCT13(IAgent agent) : this(agent, true) { }

	private int activeComponent=-1;
	private int activeID=-1;
	private string activeStringParameter=string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;

	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;

	internal BTBehaviourLibraryNPCT13() {
		Core.Init();
	}

	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibraryNPC.ActionType);}
	}
	public override bool TickActive {
		get {return tickActive;}
	}
	public override int ActiveContext {
		get {return (int)activeContext;}
		set {activeContext=(BLBehaviourLibraryNPC.ContextType)value;}
	}
	public override float Frequency {
		get { return (float)300/(float)60;}
	}
	public override int ActiveID {
		get { return activeID;}
	}
	public override string ActiveStringParameter {
		get { return activeStringParameter;}
	}
	public override float ActiveFloatParameter {
		get { return activeFloatParameter;}
	}
	public override IAgent ActiveAgent {
		get { return activeAgent;}
	}
	public override object ActiveData {
	    get { return activeData;}
	}
	public override int LastTicked {
		get { return lastTicked;}
	}
	public override int LastTickedAction {
		get { return (int)lastTickedAction;}
		set { lastTickedAction=(BLBehaviourLibraryNPC.ActionType)value; lastTicked=(int)lastTickedAction;}
	}
	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator;}
		set { lastTickedDecorator=(BLBehaviourLibraryNPC.DecoratorType)value; lastTicked=(int)lastTickedDecorator;}
	}
	public override float LastTickTime {
	    get { return lastTickTime;}
	}
	public override string Name {
		get { return "NPC/AngelGoblinTeleportFrom";}
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
	    get { return activeComponent;}
	}
	public override bool TickInit {
	    get { return init;}
	}
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree;}
	}
	public override int DataSize {
		get { return 46;}
	}
	public override bool DebugAvailable {
		get { return false;}
	}
	public override byte[] AssetData {
		get { return null;}
	}

	public override bool Plugged {
		get { return true;}
		set {
				
		}
	}
		
	private void SetActiveComponent(int id) {
		activeComponent=id;
		int t=id;
		
		switch (t) {
		
		}
		
		activeReferenceTree=null;
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult t=Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// Serves a reset that was deferred because it arrived during Tick0.
		if (resetRequest) Reset(agent,sender,data);
		return t;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive) { resetRequest=true; return; }
		resetRequest=false;
		activeAgent = agent;
		activeData = data;
		

		Reset0(sender);

		activeData = null;
		activeAgent = null;
		lastTickedAction=BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext=BLBehaviourLibraryNPC.ContextType.Unknown;
		
	}

	/// <summary>
	/// Same dispatch rules as the first tree, here for action IDs 14 and 12.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult tempBR=BehaveResult.Success;
		
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		int t=id;
		switch(t) {
		case 14: {
			if (init && AIFTeleportToTarget!=null && AIFTeleportToTarget(sender)==BehaveResult.Failure) {
				tempBR=BehaveResult.Failure;
			} else
			if (ATFTeleportToTarget!=null) {
				tempBR=ATFTeleportToTarget(sender);
			} else {
				tempBR=sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 12: {
			if (init && AIFStartAnimation!=null && AIFStartAnimation(sender)==BehaveResult.Failure) {
				tempBR=BehaveResult.Failure;
			} else
			if (ATFStartAnimation!=null) {
				tempBR=ATFStartAnimation(sender);
			} else {
				tempBR=sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		// ID 13 and any other value are logged as errors and return Failure.
		case 13:
		default: {
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			tempBR=BehaveResult.Failure;
			break;
		}
		}

		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0f;
		return tempBR;
	}
	
	/// <summary>
	/// A bound reset forward returns early. Otherwise the agent's own Reset handles the ID.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		int t=id;
		switch(t) {
		case 14: {
			if (ARFTeleportToTarget!=null) {
				ARFTeleportToTarget(sender);
				activeID=-1;
				return;
			}
			break;
		}
		case 12: {
			if (ARFStartAnimation!=null) {
				ARFStartAnimation(sender);
				activeID=-1;
				return;
			}
			break;
		}
		}
		sender.ActiveAgent.Reset(sender);
		

		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0f;
	}
	
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;

	/// <summary>
	/// Forwards for action 14: init, tick and reset. A null forward falls back to the agent.
	/// </summary>
	private TickForward AIFTeleportToTarget;
	private TickForward ATFTeleportToTarget;
	private ResetForward ARFTeleportToTarget;

	/// <summary>
	/// Accepts only IDs 12 and 14; any other ID returns false and stores nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		int t=id;
		
		
		switch (t) {
		case 12: { AIFStartAnimation=init; break;}
		case 14: { AIFTeleportToTarget=init; break;}
		case 13:
		default: { return false;}
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick) {
		
		int t=id;
		switch(t) {
		case 12: { ATFStartAnimation=tick; break;}
		case 14: { ATFTeleportToTarget=tick; break;}
		case 13:
		default: { return false;}
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset) {
		
		int t=id;
		switch(t) {
		case 12: { ARFStartAnimation=reset; break;}
		case 14: { ARFTeleportToTarget=reset; break;}
		case 13:
		default: { return false;}
		}
		return true;
	}
	
	public override void ReflectForwards(object target) {
		if (target==null) return;
		
		base.ReflectForwards(target, 12, "StartAnimationAction");
		// Binds action 14 to the target member named "TeleportToTargetAction" through the base
		// class.
		base.ReflectForwards(target, 14, "TeleportToTargetAction");
		
	}
	public override void ResetForwards(object target) {
		
		// Clears all six forwards with respect to target through Resources.ClearDelegate.
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		
		Resources.ClearDelegate(ref AIFTeleportToTarget, target);
		Resources.ClearDelegate(ref ATFTeleportToTarget, target);
		Resources.ClearDelegate(ref ARFTeleportToTarget, target);
	}

	/// <summary>
	/// Sequence position: 0 runs the "anger" step and 1 runs the teleport step.
	/// </summary>
	private int idx0;
	private bool rst0;
	private BehaveResult Tick0(Tree sender) {
		
		{
		//sloType: SequenceNode
			
		rst0=true;
		
		SetActiveComponent(0);
		BehaveResult t=BehaveResult.Failure;
		switch(idx0) {
		case 0:
			t=Tick1(sender);
			break;
		
		case 1:
			t=Tick2(sender);
			break;
		
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch (t) {
			case BehaveResult.Success:
				// Example: when the first step succeeds, idx0 moves to 1 and the result is
				// Running. When the teleport then succeeds, idx0 becomes 2, Reset0 runs and the
				// result is Success.
				idx0++;
				if (idx0>=2) {
					Reset0(sender);
					return BehaveResult.Success;	
				}
				return BehaveResult.Running;
			
			
			case BehaveResult.Failure: {
				// A failing step resets the sequence, so the next tick starts again from "anger".
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
		}
	}
	
	/// <summary>
	/// Resets both steps; only a step whose rst flag is set calls ResetAgent.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) return;
		idx0=0;
		
		Reset1(sender);
		Reset2(sender);
		rst0=false;
	}

	private bool rst1;
	private BehaveResult Tick1(Tree sender) {
		
		//sloType: ActionNode
		rst1=true;
		
		SetActiveComponent(1);
		// Runs action 12 with "anger". init1 decides whether the init forward runs.
		BehaveResult t=sender.TickAgent(12,init1,sender,"anger",0f);
		sender.LastTickedAction=12;
		// Stays false only while the action reports Running.
		init1=t!=BehaveResult.Running;
		
		if (t==BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (t==BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		
	}

	private void Reset1(Tree sender) {
		if (!rst1) return;
		init1=true;
		sender.ResetAgent(12,sender,"anger",0f);
		rst1=false;
	}

	private bool rst2;
	private BehaveResult Tick2(Tree sender) {
		
		//sloType: ActionNode
		rst2=true;
		
		SetActiveComponent(2);
		// Passes 20 as the float parameter, which action 14 can read through ActiveFloatParameter
		// while it runs.
		BehaveResult t=sender.TickAgent(14,init2,sender,string.Empty,20f);
		sender.LastTickedAction=14;
		init2=t!=BehaveResult.Running;
		
		if (t==BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (t==BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
		
	}

	private void Reset2(Tree sender) {
		if (!rst2) return;
		init2=true;
		// The reset passes the same 20, so a reset forward sees the same parameters the tick used.
		sender.ResetAgent(14,sender,string.Empty,20f);
		rst2=false;
	}

}
// --- END BROKEN OUT TREES ---
