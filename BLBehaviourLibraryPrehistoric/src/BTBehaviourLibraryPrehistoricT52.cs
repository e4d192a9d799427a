/*
 * Runs a two-step behaviour tree named PREHISTORIC/TRexAttack for one agent. The root step first
 * picks one of three StartAnimation leaves by priority, each with its own string parameter, and
 * once that succeeds it runs the Attack action. Tick stores the agent and data and walks the nodes
 * from Tick0 to Tick5. Each leaf calls back into the sender tree's TickAgent, which sends action
 * ids 17 and 2 to registered init, tick and reset delegates, or to the agent's own Tick and Reset
 * when none are set. Per-node index, init and rst fields carry progress between ticks, so a
 * Running result resumes the same child on the next tick, and a Reset asked for during a tick
 * waits until the tick ends.
 */
#pragma warning disable 109
#pragma warning disable 168
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 618
#pragma warning disable 1591
public class BTBehaviourLibraryPrehistoricT52 : Behave.Runtime.Tree {
	
	// Global parameters
	
	private float activeFloatParameter;			
	/// <summary>
	/// Along with activeData, this holds a value only while Tick or Reset runs; both are set back
	/// to null on exit, so ActiveAgent and ActiveData read null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	
	// Active tick info
	private float lastTickTime;
	/// <summary>
	/// Holds the int of whichever of LastTickedAction or LastTickedDecorator was set most recently,
	/// because both setters write it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it and, if set, records resetRequest
	/// instead of resetting mid-walk.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	
	// Action specific variables
	
	private bool init;	 
	
	// AgentTick
	private Behave.Runtime.TickForward AIFStartAnimation;
	/// <summary>
	/// For each action: the AIF delegate runs on an init tick, the ATF delegate on every tick and
	/// the ARF delegate on reset; a null delegate makes TickAgent or ResetAgent fall back to the
	/// agent.
	/// </summary>
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
		
	// AgentTick
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
		
	// State trackers
	
	private int idx0; // BTFPrioritySelector
	/// <summary>
	/// Each rst flag marks a node as ticked since its last reset; the matching ResetN returns at
	/// once when it is false, so an untouched leaf never gets a ResetAgent call. idx0 is 0 while
	/// running Tick1 and 1 while running Tick5.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// idx1 is 2, 3 or 4 once a priority has been picked, naming Tick2, Tick3 or Tick4; Reset1 sets
	/// it to 0.
	/// </summary>
	private int idx1; // BTFPrioritySelector
	private bool rst1;
	private bool rst2; // BTFPriority
	private bool rst3; // BTFPriority
	private bool rst4; // BTFPriority
	private bool rst5; // BTFSequence
	
	// Parameter trackers
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	
	// Special parameter trackers
	
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	// Init trackers 
	
	private bool init1 = true;
	/// <summary>
	/// An init flag that is true means the leaf's next TickAgent call is a first tick; the leaf
	/// sets it false while its action returns Running.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	
	// Constructor
	
	internal BTBehaviourLibraryPrehistoricT52(Behave.Runtime.IAgent agent, bool reflectAgent) {
		// Runtime core setup runs before base.Init binds the agent.
		Behave.Runtime.Core.Init();
		
		base.Init(agent);
		// With reflectAgent false, all six forward fields stay null, so every action goes to the
		// agent's Tick and Reset until a Set*Forward or ReflectForwards call fills them.
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Binding an agent without the flag defaults to reflecting forwards from it.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT52(Behave.Runtime.IAgent agent) : this(agent, true) { }
	
	// Privates
	
	internal BTBehaviourLibraryPrehistoricT52() {
		
		// Perform required Init
		Behave.Runtime.Core.Init();
	}
	
	// Library properties
	
	public override System.Type LibraryActions		{ get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive				{ get { return tickActive;				} }
	/// <summary>
	/// The setter casts any int to the context enum with no range check.
	/// </summary>
	public override int ActiveContext				{ get { return (int)activeContext; 		} set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency					{ get { return 3f;						} }
	public override int ActiveID					{ get { return activeID;				} }
	public override string ActiveStringParameter	{ get { return activeStringParameter;	} }
	public override float ActiveFloatParameter		{ get { return activeFloatParameter;	} }
	public override Behave.Runtime.IAgent ActiveAgent	{ get { return activeAgent;			} }
	public override object ActiveData				{ get { return activeData;				} }	
	public override int LastTicked					{ get { return lastTicked;				} }
	/// <summary>
	/// Both setters also overwrite lastTicked, so LastTicked reports the later of the two writes.
	/// </summary>
	public override int LastTickedAction			{ get { return (int)lastTickedAction; 	} set {  lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType) value; lastTicked = (int)lastTickedAction;  } }
	public override int LastTickedDecorator			{ get { return (int)lastTickedDecorator;	} set {  lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType) value; lastTicked = (int)lastTickedDecorator;  } }
	public override float LastTickTime				{ get { return lastTickTime; 			} }	
	
	// Tree properties
	public override string Name {
		get {
			return "PREHISTORIC/TRexAttack";
		}
	}
	
	public override string ToString() { 
		return Name; 
	}
	
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	
	public override bool TickInit { 
		get { 
			return init; 
		} 
	}
		
	public override Behave.Runtime.Tree ActiveReferenceTree { 
		get { 
			return activeReferenceTree; 
		} 
	}
	
	public override int DataSize {  
		get { 
			return 56;
		} 
	}
	
	public override bool DebugAvailable {  
		get { 
			// No support for runtime debugging
			return false; 
		} 
	}
	
	public override byte[] AssetData {
		get {
			// No data embedded into code versions
			return null;
		}
	}
	
	public override bool Plugged {
		get {
			return true;
		} set {
			// No support for runtime debugging
		}
	}
			
	// Functions
	
	void SetActiveComponent(int id) {
		activeComponent = id;
		// Each node entry records its id here and clears the reference tree, so ActiveComponent
		// reads as the node most recently entered.
		activeReferenceTree = null;
	}
	
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Setting this first makes any Reset call made from inside the walk deferred rather than
		// run at once.
		tickActive = true;
		
		activeAgent = agent;	
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;

		Behave.Runtime.BehaveResult status = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
					
		// Did we receive a reset request?
		tickActive = false;
		// Example: if an action's code calls Reset during Tick, resetRequest is set, Tick0
		// finishes, and only then is the full reset run with the same agent, sender and data.
		if (resetRequest)
			Reset(agent, sender, data);
			
		return status;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// We are actively ticking. Reset will be called after tick completes.
		if (tickActive) {
			// The deferred reset reuses the arguments of the Tick call, not these.
			resetRequest = true;
			return;
		}
		
		// Reset was not requested
		resetRequest = false;

		activeAgent = agent;	
		activeData = data;
	
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;	
		
		// Reset parameter trackers
		
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
// Only the full Reset clears these trackers; Tick and the node resets leave them as last set.
lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) { 
		Behave.Runtime.BehaveResult status = Behave.Runtime.BehaveResult.Success;	
		
		// Update local tick parameters
		activeID = id;
		// Exposed through TickInit while the delegate or agent runs, so the action can tell a
		// first tick from a continuing one.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) {
		// StartAnimation
		case 17: {
				// The chain stops early only when the init delegate returns Failure; any other
				// result falls through, so on an init tick with both delegates set, AIF runs and
				// then ATF supplies the status in the same call.
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) 
					status = Behave.Runtime.BehaveResult.Failure;
				else if (ATFStartAnimation != null) 
					status = ATFStartAnimation(sender);
				else 
					status = sender.ActiveAgent.Tick(sender);
			} break;
		// Attack
		case 2: {
				if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) 
					status = Behave.Runtime.BehaveResult.Failure;
				else if (ATFAttack != null) 
					status = ATFAttack(sender);
				else 
					status = sender.ActiveAgent.Tick(sender);
			} break;	
		// An id other than 17 or 2 is logged and reported as Failure without calling any delegate.
		default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); status = Behave.Runtime.BehaveResult.Failure; break;
		}
		
		// Reset local tick parameters
		activeID = -1;
		// Clearing these after the switch limits ActiveID and the parameters to the span of the
		// action call.
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
				
		return status;
	}
			
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		// Update local tick parameters
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) {
		// StartAnimation
		case 17: { 
				// A registered reset delegate replaces the agent's Reset for this action and
				// returns early.
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					// Reset local tick parameters
					activeID = -1;
					return;
				}
				// Leave the rest to default handling...
				
			} break;
		// Attack
		case 2: { 
				if (ARFAttack != null) {
					ARFAttack(sender);
					// Reset local tick parameters
					activeID = -1;
					return;
				}
				// Leave the rest to default handling...
				
			} break;
		}
		
		// Reached for an id with no reset delegate, including ids other than 17 and 2, since this
		// switch has no default case.
		sender.ActiveAgent.Reset(sender);
		// Reset local tick parameters
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
		
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch (id) {
		// StartAnimation
		case 17: AIFStartAnimation = init; break;
		// Attack
		case 2: AIFAttack = init; break;
		// An unknown id leaves every forward field unchanged and reports false; the tick and reset
		// setters below follow the same rule.
		default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch (id) {
		// StartAnimation
		case 17: ATFStartAnimation = tick; break;
		// Attack
		case 2: ATFAttack = tick; break;
		default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
		// StartAnimation
		case 17: ARFStartAnimation = reset; break;
		// Attack
		case 2: ARFAttack = reset; break;
		default: return false;
		}
		return true;
	}
	
	public override void ReflectForwards(object target) {
		// A null target is ignored; otherwise each action id is passed with its name to the base
		// class's reflection overload.
		if (target == null) return;
		
		// StartAnimation
		base.ReflectForwards(target, 17, "StartAnimationAction");
		// Attack
		base.ReflectForwards(target, 2, "AttackAction");
	}
	
	public override void ResetForwards(object target) {
		// StartAnimation
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		// Each of the six forward fields is passed by reference to ClearDelegate together with
		// target.
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		// Attack
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
	}
	
	// Subtree tick functions:
	
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		// Update active component ID
		SetActiveComponent(0);
		
		// idx0 selects the child to run; any value past 1 resets the root and reports Success.
		Behave.Runtime.BehaveResult status; switch (idx0) {
			case 0:  status = Tick1(sender); break;
			case 1:  status = Tick5(sender); break;
			default: Reset0(sender);return Behave.Runtime.BehaveResult.Success;
		}
		
		// Example: Tick1 succeeds, idx0 becomes 1 and the root returns Running, so Attack starts
		// on the next tick; when Tick5 then succeeds, idx0 reaches 2 and the root resets and
		// returns Success.
		switch(status) {
			case Behave.Runtime.BehaveResult.Success: 
				
				// Move forward along the execution sequence. 
				idx0++;
				
				// Last job reported success: reset and return success:
				if (idx0 >= 2) {
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				
				// Tree is updating in a single tick mode and not time sliced?
				// Tick the next job straight away:
				if (idx0-1 == 1) {
					return Tick0(sender); // Tick the next job
				}
				
				// Keep updating this selector...
				return Behave.Runtime.BehaveResult.Running;
				
			// Job failed or is still running: reset and exit.
			case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			// Running leaves idx0 as it is, so the same child resumes next tick.
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	void Reset0(Behave.Runtime.Tree sender) {
		if (!rst0) return;
		
		// Zeroing idx0 restarts the sequence at Tick1; the child resets below act only on children
		// that were ticked.
		idx0 = 0;
		
		// Reset any active children...
		Reset1(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		// Update active component ID
		SetActiveComponent(1);
		// Priority is being evaluated for the first time:
		// Use a priority selector to determine priority level 
		// with the highest priority
		if (init1) {
			// On the first entry, the agent chooses a priority from the six integer arguments,
			// which are passed as they stand; outputs 1, 2 and 3 map to idx1 values 2, 3 and 4.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2)) {
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx1 = 2; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx1 = 3; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx1 = 4; break;
				// Returns Failure without Reset1, so rst1 stays set and the root's Reset0 later
				// resets this node.
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Failure;
			}
		}
		
		// Run job corresponding to the found priority:
		Behave.Runtime.BehaveResult status = Behave.Runtime.BehaveResult.Failure;
		// An idx1 outside 2 to 4 leaves status as Failure, which then resets this node.
		switch (idx1) {
			case 2:  status = Tick2(sender); break;
			case 3:  status = Tick3(sender); break;
			case 4:  status = Tick4(sender); break;
		}
		
		switch (status) {
			// Child reports SUCCESS: We are done
			case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;	
			// Child reports FAILURE: We are done
			case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
			// Clearing init1 keeps the chosen child for later ticks instead of asking for a
			// priority again; Reset1 sets it back to true.
			case Behave.Runtime.BehaveResult.Running: init1 = false; return Behave.Runtime.BehaveResult.Running;
		}
		
		return Behave.Runtime.BehaveResult.Failure;
	}
	
	void Reset1(Behave.Runtime.Tree sender) {
		if (!rst1) return;
		
		// The next entry after a reset picks a priority again.
		init1 = true;
		
		// Reset the priority selector and any active children..
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;		
	}
	
	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		// Non-sequenced tick call
		// Update active component ID
		SetActiveComponent(2);
		// All three priority leaves tick action 17 and differ only in the string parameter passed
		// through to ActiveStringParameter; the sender's LastTickedAction is updated after the
		// call.
		Behave.Runtime.BehaveResult status = sender.TickAgent(17, init2, sender, "Attack1", 0.0f); sender.LastTickedAction = 17;
		// Example: first call passes true, the action returns Running and init2 becomes false, so
		// the next call passes false; a Success or Failure sets it back to true.
		init2 = (status != Behave.Runtime.BehaveResult.Running);
		if (status == Behave.Runtime.BehaveResult.Success) { 
			// Finishing also runs Reset2, so ResetAgent is called after each completed run as well
			// as when a parent aborts it.
			Reset2(sender); 
			return Behave.Runtime.BehaveResult.Success; 
		} else if (status == Behave.Runtime.BehaveResult.Failure) {
			Reset2(sender); 
			return Behave.Runtime.BehaveResult.Failure; 
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset2(Behave.Runtime.Tree sender) {
		if (!rst2) return;
		
		init2 = true;
		// The reset is sent with the same id and string parameter the leaf was ticked with.
		sender.ResetAgent(17, sender, "Attack1", 0.0f);
		rst2 = false;
	}
	
	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		// Non-sequenced tick call
		// Update active component ID
		SetActiveComponent(3);
		// Same pattern as Tick2, with string parameter "Attack2".
		Behave.Runtime.BehaveResult status = sender.TickAgent(17, init3, sender, "Attack2", 0.0f); sender.LastTickedAction = 17;
		init3 = (status != Behave.Runtime.BehaveResult.Running);
		if (status == Behave.Runtime.BehaveResult.Success) { 
			Reset3(sender); 
			return Behave.Runtime.BehaveResult.Success; 
		} else if (status == Behave.Runtime.BehaveResult.Failure) {
			Reset3(sender); 
			return Behave.Runtime.BehaveResult.Failure; 
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset3(Behave.Runtime.Tree sender) {
		if (!rst3) return;
		
		init3 = true;
		sender.ResetAgent(17, sender, "Attack2", 0.0f);
		rst3 = false;
	}
	
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		// Non-sequenced tick call
		// Update active component ID
		SetActiveComponent(4);
		// Same pattern as Tick2, with string parameter "Attack3".
		Behave.Runtime.BehaveResult status = sender.TickAgent(17, init4, sender, "Attack3", 0.0f); sender.LastTickedAction = 17;
		init4 = (status != Behave.Runtime.BehaveResult.Running);
		if (status == Behave.Runtime.BehaveResult.Success) { 
			Reset4(sender); 
			return Behave.Runtime.BehaveResult.Success; 
		} else if (status == Behave.Runtime.BehaveResult.Failure) {
			Reset4(sender); 
			return Behave.Runtime.BehaveResult.Failure; 
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset4(Behave.Runtime.Tree sender) {
		if (!rst4) return;
		
		init4 = true;
		sender.ResetAgent(17, sender, "Attack3", 0.0f);
		rst4 = false;
	}
	
	Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		// Update active component ID
		SetActiveComponent(5);
		// Run job as a sequence
		Behave.Runtime.BehaveResult status = sender.TickAgent(2, init5, sender, string.Empty, 0.0f); sender.LastTickedAction = 2;
		init5 = (status != Behave.Runtime.BehaveResult.Running);
		if (status == Behave.Runtime.BehaveResult.Success) { 
			Reset5(sender); 
			return Behave.Runtime.BehaveResult.Success; 
		} else if (status == Behave.Runtime.BehaveResult.Failure) {
			Reset5(sender); 
			return Behave.Runtime.BehaveResult.Failure; 
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	void Reset5(Behave.Runtime.Tree sender) {
		if (!rst5) return;
		
		init5 = true;
		// Only reached if Tick5 ran since the last reset, so the Attack reset is not sent while
		// the tree is still in its first step.
		sender.ResetAgent(2, sender, string.Empty, 0.0f);
		rst5 = false;
	}
	
	
}
#pragma warning restore 1591
#pragma warning restore 109
#pragma warning restore 168
#pragma warning restore 169
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 618
