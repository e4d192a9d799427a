/// <summary>
/// Runs a fixed behaviour tree as a four-step sequence: action 23, then decorator 32 wrapping
/// action 10, then action 16, then action 12. The sequence moves to the next step only when the
/// current one succeeds. Tick stores the agent and data, runs the root node Tick0, then clears them
/// again; a Reset that arrives mid-tick is deferred through resetRequest until the tick ends. Leaf
/// and decorator nodes call sender.TickAgent and sender.ResetAgent, which pick a forward delegate
/// by id, or fall back to sender.ActiveAgent when none is set. The per-node idx, rst and init
/// fields carry progress between ticks, and each ResetN does nothing unless its node has been
/// ticked since its last reset.
/// </summary>
public class BTBehaviourLibraryPetsT51 : Behave.Runtime.Tree {
	#region Basic API Implementations as Properties
	/// <inheritdoc/>
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	/// <inheritdoc/>
	public override bool TickActive { get { return tickActive; } }
	/// <inheritdoc/>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/// <inheritdoc/>
	public override float Frequency { get { return 3f; } }
	/// <inheritdoc/>
	public override int ActiveID { get { return activeID; } }
	/// <inheritdoc/>
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	/// <inheritdoc/>
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	/// <inheritdoc/>
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	/// <inheritdoc/>
	public override object ActiveData { get { return activeData; } }
	/// <inheritdoc/>
	public override int LastTicked { get { return lastTicked; } }
	/// <inheritdoc/>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	/// <inheritdoc/>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	/// <inheritdoc/>
	public override float LastTickTime { get { return lastTickTime; } }
	/// <inheritdoc/>
	public override string Name { get { return "ELDRIAR/EvadeEnemy"; } }
	/// <inheritdoc/>
	public override string ToString() { return Name; }
	#endregion

	#region Basic State API

	/// <inheritdoc/>
	public override int ActiveComponent { get { return activeComponent; } }
	/// <inheritdoc/>
	public override bool TickInit { get { return init; } }
	/// <inheritdoc/>
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	/// <summary>
	/// Records which node of this tree is running and clears the reference tree; nothing in this
	/// class ever assigns activeReferenceTree a non-null value.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	#endregion


	#region Basic Data API

	/// <inheritdoc/>
	public override int DataSize { get { return 61; } }
	/// <inheritdoc/>
	public override bool DebugAvailable { get { return false; } }
	/// <inheritdoc/>
	public override byte[] AssetData { get { return null; } }

	#endregion
	#region Research API
	/// <inheritdoc/>
	public override bool Plugged { get { return true; } set {} }
	#endregion

	#region Private Variables
	/// <summary>
	/// -1 means no node has been ticked yet; SetActiveComponent overwrites it with 0 to 5 as nodes
	/// run.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the id passed to TickAgent or ResetAgent only for the length of that call, and -1
	/// otherwise.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0f;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime = 0f;
	private int lastTicked = 0;
	private bool tickActive = false;
	/// <summary>
	/// Set when Reset is called while tickActive is true; Tick checks it after Tick0 returns and
	/// performs the reset then.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Mirrors the init argument of the latest TickAgent call and is exposed through TickInit.
	/// </summary>
	private bool init = true;
	#endregion

	#region Parameterless Constructor
	/// <summary>
	/// Builds the tree with no agent and no forwards bound; delegates must be supplied later
	/// through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT51() { Behave.Runtime.Core.Init(); }
	#endregion
	#region Agent Constructors
	/// <summary>
	/// With reflectAgent true, the agent itself is searched for forward delegates straight after
	/// base initialisation.
	/// </summary>
	internal BTBehaviourLibraryPetsT51(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Defaults to reflecting forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT51(Behave.Runtime.IAgent agent) : this(agent,true) {}
	#endregion
	#region Ticking methods
	/// <inheritdoc/>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Marks the tick as in progress so that a Reset call from inside any callback is only
		// flagged, not run halfway through the tree.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		// The whole tree's result is the result of its root sequence node.
		Behave.Runtime.BehaveResult res = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The deferred reset runs after tickActive has been cleared, so Reset passes its guard,
		// and it receives the same agent, sender and data as this tick.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return res;
	}
	/// <inheritdoc/>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// During a tick only the request is noted; the pending flag is cleared once a real reset
		// goes ahead.
		if (tickActive) {
			resetRequest = true;
			return;
		}
		else {
			resetRequest = false;
		}
		activeAgent = agent;
		activeData = data;
		// Reset0 returns at once unless the root has been ticked since its last reset, so
		// resetting an idle tree only clears the fields below.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <inheritdoc/>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		// Every known id overwrites this value, and unknown ids set Failure, so this initial
		// Success is never returned as it stands.
		Behave.Runtime.BehaveResult flag = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each case follows the same pattern. On an init tick, the init forward runs first, and a
		// Failure from it ends the call as Failure without ticking. Otherwise the tick forward
		// runs, or sender.ActiveAgent.Tick when none is bound. Example: id 10, init true,
		// AIFEvadeTarget returns Success, ATFEvadeTarget null, so the agent's Tick result is
		// returned.
		switch (id) {
		case 23 :
		if (init && AIFStartAnimation != null) {
			if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
				flag = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null) {
				flag = ATFStartAnimation(sender);
			}
			else {
				flag = sender.ActiveAgent.Tick(sender);
			}
		}
		else if(ATFStartAnimation != null) {
			flag = ATFStartAnimation(sender);
		}
		else {
			flag = sender.ActiveAgent.Tick(sender);
		}
		break;
		case 10 :
		if (init && AIFEvadeTarget != null) {
			if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
				flag = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFEvadeTarget != null) {
				flag = ATFEvadeTarget(sender);
			}
			else {
				flag = sender.ActiveAgent.Tick(sender);
			}
		}
		else if(ATFEvadeTarget != null) {
			flag = ATFEvadeTarget(sender);
		}
		else {
			flag = sender.ActiveAgent.Tick(sender);
		}
		break;
		case 16 :
		if (init && AIFJump != null) {
			if (AIFJump(sender) == Behave.Runtime.BehaveResult.Failure) {
				flag = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFJump != null) {
				flag = ATFJump(sender);
			}
			else {
				flag = sender.ActiveAgent.Tick(sender);
			}
		}
		else if(ATFJump != null) {
			flag = ATFJump(sender);
		}
		else {
			flag = sender.ActiveAgent.Tick(sender);
		}
		break;
		case 12 :
		if (init && AIFFly != null) {
			if (AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) {
				flag = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFFly != null) {
				flag = ATFFly(sender);
			}
			else {
				flag = sender.ActiveAgent.Tick(sender);
			}
		}
		else if(ATFFly != null) {
			flag = ATFFly(sender);
		}
		else {
			flag = sender.ActiveAgent.Tick(sender);
		}
		break;
		case 32 :
		if (init && DIFDuration != null) {
			if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
				flag = Behave.Runtime.BehaveResult.Failure;
			}
			else if(DTFDuration != null) {
				flag = DTFDuration(sender);
			}
			else {
				flag = sender.ActiveAgent.Tick(sender);
			}
		}
		else if(DTFDuration != null) {
			flag = DTFDuration(sender);
		}
		else {
			flag = sender.ActiveAgent.Tick(sender);
		}
		break;
		// An id with no case here is logged and treated as a failed node.
		default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id); flag = Behave.Runtime.BehaveResult.Failure; break;
		}
		// Clears the per-call values so that ActiveID and the parameters read as empty outside a
		// node call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return flag;
	}
	/// <inheritdoc/>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		// Exposes the node's id and parameters while its reset forward or the agent's Reset runs.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		// When a reset forward is bound it replaces the agent's Reset entirely, and the method
		// returns early after clearing activeID.
		case 23:  if(ARFStartAnimation!=null) {ARFStartAnimation(sender);activeID = -1;return;} break;
		case 10:  if(ARFEvadeTarget!=null) {ARFEvadeTarget(sender);activeID = -1;return;} break;
		case 16:  if(ARFJump!=null) {ARFJump(sender);activeID = -1;return;} break;
		case 12:  if(ARFFly!=null) {ARFFly(sender);activeID = -1;return;} break;
		case 32:  if(DRFDuration!=null) {DRFDuration(sender);activeID = -1;return;} break;
		}
		// Reached for ids with no bound reset forward and for unknown ids; no error is logged for
		// the latter.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	#endregion
	#region Forwarding Functions
	/// <inheritdoc/>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		// Returns false for any id this tree does not use; a known id simply overwrites its slot,
		// and passing null empties it.
		switch(id) {
		case 23 : AIFStartAnimation = init; break;
		case 10 : AIFEvadeTarget = init; break;
		case 16 : AIFJump = init; break;
		case 12 : AIFFly = init; break;
		case 32 : DIFDuration = init; break;
		default: return false;
		}
		return true;
	}
	/// <inheritdoc/>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch(id) {
		case 23 : ATFStartAnimation = tick; break;
		case 10 : ATFEvadeTarget = tick; break;
		case 16 : ATFJump = tick; break;
		case 12 : ATFFly = tick; break;
		case 32 : DTFDuration = tick; break;
		default: return false;
		}
		return true;
	}
	/// <inheritdoc/>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch(id) {
		case 23 : ARFStartAnimation = reset; break;
		case 10 : ARFEvadeTarget = reset; break;
		case 16 : ARFJump = reset; break;
		case 12 : ARFFly = reset; break;
		case 32 : DRFDuration = reset; break;
		default: return false;
		}
		return true;
	}
	/// <inheritdoc/>
	public override void ReflectForwards(object target) {
		if (target == null) return;
		// Each of the five ids this tree uses is paired with a name and passed to the base
		// overload along with the target.
		ReflectForwards(target,23, "StartAnimationAction");
		ReflectForwards(target,10, "EvadeTargetAction");
		ReflectForwards(target,16, "JumpAction");
		ReflectForwards(target,12, "FlyAction");
		ReflectForwards(target,32, "DurationDecorator");
	}
	/// <inheritdoc/>
	public override void ResetForwards(object target) {
		// All fifteen forward fields are passed here, so any new forward field needs its own line
		// in this list.
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Each id owns three slots: an init forward and a tick forward declared as a pair, and a reset
	/// forward on the following line. The same layout repeats for ids 10, 16, 12 and 32.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation, ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget, ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFJump, ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFFly, ATFFly;
	private Behave.Runtime.ResetForward ARFFly;
	private Behave.Runtime.TickForward DIFDuration, DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	#endregion
	#region Tick Functions

	/// <summary>
	/// Index of the root sequence's current child, from 0 to 3. It persists across ticks so that a
	/// Running child resumes where it left off.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Each rstN is true from the moment node N is ticked until ResetN clears it, which lets
	/// repeated resets cost nothing.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	/// <summary>
	/// Each initN is true when the next TickAgent for that node should be an init tick; it goes
	/// false while the node keeps returning Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;

	/// <summary>
	/// On child Success, idx0 advances and the method recurses, so several children can finish
	/// within one Tick call. Example: if action 23 and decorator 32 both succeed at once, action 16
	/// is ticked in that same call. Reaching index 4 resets the sequence and reports Success. Any
	/// child Failure resets the whole sequence and reports Failure, and Running keeps idx0
	/// unchanged for the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0) {
		case 0: 
			switch (Tick1(sender)) {
			case Behave.Runtime.BehaveResult.Success : 
				idx0++;
				if(idx0>=4) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
				switch(idx0-1) {
				case 0: return Tick0(sender);
				case 1: return Tick0(sender);
				case 2: return Tick0(sender);
				case 3: return Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure : Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			default : return Behave.Runtime.BehaveResult.Running;
			}
		case 1: 
			switch (Tick2(sender)) {
			case Behave.Runtime.BehaveResult.Success : 
				idx0++;
				if(idx0>=4) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
				switch(idx0-1) {
				case 0: return Tick0(sender);
				case 1: return Tick0(sender);
				case 2: return Tick0(sender);
				case 3: return Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure : Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			default : return Behave.Runtime.BehaveResult.Running;
			}
		case 2: 
			switch (Tick4(sender)) {
			case Behave.Runtime.BehaveResult.Success : 
				idx0++;
				if(idx0>=4) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
				switch(idx0-1) {
				case 0: return Tick0(sender);
				case 1: return Tick0(sender);
				case 2: return Tick0(sender);
				case 3: return Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure : Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			default : return Behave.Runtime.BehaveResult.Running;
			}
		case 3: 
			switch (Tick5(sender)) {
			case Behave.Runtime.BehaveResult.Success : 
				idx0++;
				if(idx0>=4) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
				switch(idx0-1) {
				case 0: return Tick0(sender);
				case 1: return Tick0(sender);
				case 2: return Tick0(sender);
				case 3: return Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure : Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			default : return Behave.Runtime.BehaveResult.Running;
			}
		// An index outside 0 to 3 is treated as a finished sequence: it is reset and reported as
		// Success.
		default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
	}
	/// <summary>
	/// Rewinds the sequence to its first child and resets every child; each child's own rst flag
	/// decides whether anything actually happens.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if(!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}
	/// <summary>
	/// Leaf for action 23, ticked with its string parameter and float 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult res = sender.TickAgent(23, init1, sender, "Run fast to fly", 0f);
		// The LastTickedAction setter also copies the id into the sender's lastTicked field.
		sender.LastTickedAction = 23;
		// Example: Running sets init1 false, so the next tick skips the init forward; Success or
		// Failure sets it back to true for a fresh start.
		init1 = (res == Behave.Runtime.BehaveResult.Running) ? false: true;
		if(res == Behave.Runtime.BehaveResult.Failure) {
			// Finishing either way resets the leaf, which calls ResetAgent for id 23 and clears
			// rst1.
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if(res == Behave.Runtime.BehaveResult.Success) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1) { return; }
		init1 = true;
		sender.ResetAgent(23, sender, "Run fast to fly", 0f);
		rst1 = false;
	}
	/// <summary>
	/// Decorator 32 with float 2 wraps action 10. If the decorator succeeds, the child's final
	/// result becomes this node's result. If the decorator fails, this node reports Success and
	/// resets. While the decorator is Running, the child is still ticked, but its finish only
	/// resets the child and this node stays Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult res = sender.TickAgent(32, init2, sender, string.Empty, 2f);
		sender.LastTickedDecorator = 32;
		switch (res) {
		case Behave.Runtime.BehaveResult.Success: 
			switch (Tick3(sender)) { 
			case Behave.Runtime.BehaveResult.Success : Reset2(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure : Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
			// The next tick then calls the decorator without init.
			default : init2 = false;return Behave.Runtime.BehaveResult.Running;
			}
		case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		default : 
			switch (Tick3(sender)) {
			case Behave.Runtime.BehaveResult.Success :
			// Both finished results fall through to a reset of the child alone, so the decorator
			// keeps running and the child starts again on the next tick.
			case Behave.Runtime.BehaveResult.Failure : Reset3(sender); break;
			}
			init2 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator's agent state first, then its child.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if(!rst2) { return; }
		init2 = true;
		sender.ResetAgent(32, sender, string.Empty, 2f);
		Reset3(sender);
		rst2 = false;
	}
	/// <summary>
	/// Leaf for action 10, ticked with float 1. It is only reached through the decorator in Tick2,
	/// never directly from Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult res = sender.TickAgent(10, init3, sender, string.Empty, 1f);
		sender.LastTickedAction = 10;
		// Uses the same init rule as Tick1: only a Running result keeps the next call a non-init
		// tick.
		init3 = (res == Behave.Runtime.BehaveResult.Running) ? false: true;
		if(res == Behave.Runtime.BehaveResult.Failure) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if(res == Behave.Runtime.BehaveResult.Success) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Also called by Reset2, so resetting the decorator always resets this child too when it has
	/// been ticked.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3) { return; }
		init3 = true;
		sender.ResetAgent(10, sender, string.Empty, 1f);
		rst3 = false;
	}
	/// <summary>
	/// Leaf for action 16, the third step of the sequence, ticked with float 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult res = sender.TickAgent(16, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 16;
		// Example: Running twice in a row means only the first of those calls had init4 true.
		init4 = (res == Behave.Runtime.BehaveResult.Running) ? false: true;
		if(res == Behave.Runtime.BehaveResult.Failure) {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if(res == Behave.Runtime.BehaveResult.Success) {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Calls ResetAgent for id 16 only if this leaf has been ticked since its last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4) { return; }
		init4 = true;
		sender.ResetAgent(16, sender, string.Empty, 0f);
		rst4 = false;
	}
	/// <summary>
	/// Leaf for action 12, the last step. Its Success moves idx0 to 4, which completes and resets
	/// the whole sequence in Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult res = sender.TickAgent(12, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 12;
		init5 = (res == Behave.Runtime.BehaveResult.Running) ? false: true;
		if(res == Behave.Runtime.BehaveResult.Failure) {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if(res == Behave.Runtime.BehaveResult.Success) {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Clears the last step's init and reset state, and calls ResetAgent for id 12 only if this
	/// leaf has been ticked since its last reset.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender) {
		if(!rst5) { return; }
		init5 = true;
		sender.ResetAgent(12, sender, string.Empty, 0f);
		rst5 = false;
	}
	#endregion
}
