/*
 * Runs a fixed behaviour tree named PREHISTORIC/TRexWander, with one Tick and one Reset method per
 * node. Tick drives Tick0, which asks the agent to pick one of two branches. Each composite node
 * keeps its cursor, init and reset-pending fields between calls, so a node that returned Running
 * resumes where it stopped on the next tick. Leaf nodes call back through sender.TickAgent and
 * sender.ResetAgent with a node ID. TickAgent routes that ID to a delegate registered through
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or else to the agent's own
 * Tick and Reset. A reset requested during a tick waits until the tick has returned.
 */
#pragma warning disable 162, 219

public class BTBehaviourLibraryPrehistoricT56 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float argument of the node inside the current TickAgent or ResetAgent call; TickAgent sets
	/// it back to 0 when it returns.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// activeAgent and activeData are non-null only for the duration of a Tick or Reset call; both
	/// are cleared before those methods return, so ActiveAgent read outside a tick gives null.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// ID came last. For example it reads 21 after WalkRandomDir runs, even though the Duration
	/// decorator wrote 23 just before.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick consumes it by calling Reset after Tick0 has
	/// returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init flag passed to the latest TickAgent call, exposed through TickInit; nothing
	/// clears it afterwards.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Delegates per node ID, filled by the Set*Forward methods. Fields with IF in the name hold
	/// init delegates, TF tick delegates and RF reset delegates, for IDs 18, 17, 20, 21 and 23. A
	/// null field makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	
	/// <summary>
	/// Initializes a new instance of the behaviour tree: Prehistoric/TRexWander
	/// </summary>
	/// <param name="agent">Agent that will be ticking the tree</param>
	/// <param name="reflectAgent">Indicates if the constructor should reflect the agent for delegates</param>
	internal BTBehaviourLibraryPrehistoricT56(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		// Core.Init runs before Init(agent), so the runtime is set up before the base class takes
		// the agent; every constructor calls it.
		Behave.Runtime.Core.Init();
		
		Init(agent);
		
		if (reflectAgent)
		{
			// Looks for delegates on the agent object itself, using the node names listed in
			// ReflectForwards; pass false to register them later through the Set*Forward methods
			// instead.
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Initializes a new instance of the behaviour tree: Prehistoric/TRexWander with Agent reflection
	/// </summary>
	/// <param name="agent">Agent that will be ticking the tree</param>
	internal BTBehaviourLibraryPrehistoricT56(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Initializes a new instance of the behaviour tree: Prehistoric/TRexWander
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT56()
	{
		// This overload skips Init and reflection, so no agent is bound and no delegates are set
		// until the caller adds them.
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// The type of the Actions futher down the tree
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}
	
	/// <summary>
	/// Indicates if tree is actively being ticked
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	/// <summary>
	/// A value of -1 means no node is being ticked; SetActiveComponent overwrites it with the node
	/// number, 0 to 17, at the start of each TickN method.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Also -1 outside TickAgent and ResetAgent; inside those methods it holds the node ID being
	/// handled.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	/// <summary>
	/// The active context of the tree
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			// Reset puts this back to Unknown along with the last ticked action and decorator.
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}
	
	/// <summary>
	/// Number of Ticks per second
	/// </summary>
	public override float Frequency
	{
		get
		{
			// This class never reads the value; Tick runs the whole tree on every call, whatever
			// the time since the last tick.
			return 3f;
		}
	}
	
	/// <summary>
	/// ID of the action or decorator currently being ticked
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	/// <summary>
	/// String parameter of the action or decorator currently being ticked
	/// </summary>
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	/// <summary>
	/// Float parameter of the action or decorator currently being ticked
	/// </summary>
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	
	/// <summary>
	/// Agent ticking the tree
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	
	/// <summary>
	/// Tick data specified by the agent ticking the tree
	/// </summary>
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	
	/// <summary>
	/// ID of the last ticked node in the tree
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	
	
	/// <summary>
	/// ID of the last action tick by the tree
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return(int)lastTickedAction;
		}
		set
		{
			// Writing an action ID also updates lastTicked, so LastTicked follows whichever of the
			// two setters ran last.
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// ID of the last decorator tick by the tree
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return(int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	/// <summary>
	/// The time of the last tick
	/// </summary>
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	
	/// <summary>
	/// Name of this behaviour tree
	/// </summary>
	public override string Name
	{
		get
		{
			return "PREHISTORIC/TRexWander";
		}
	}
	
	/// <summary>
	/// Custom string method
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	
	/// <summary>
	/// Index of the selector, sequence or parallel node currently being ticked
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	
	/// <summary>
	/// Indicates if the tree is initializing its nodes
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	
	/// <summary>
	/// Reference to active Subtree
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	/// <summary>
	/// Size of tree in bytes
	/// </summary>
	public override int DataSize
	{
		get
		{
			return 102;
		}
	}
	
	/// <summary>
	/// Indicates if debugger is available for this tree
	/// </summary>
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	
	/// <summary>
	/// Xml asset file for tree
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	
	/// <summary>
	/// Indicates whether the tree has been plugged
	/// </summary>
	public override bool Plugged
	{
		get
		{
			// Always reports true; the setter discards its value.
			return true;
		}
		set
		{
		}
	}
	
	/// <summary>
	/// Set the active component of this tick
	/// </summary>
	/// <param name="id">ID of component</param>
	private void SetActiveComponent(int id)
	{
		// Entering any node also clears activeReferenceTree, so ActiveReferenceTree is null once a
		// node of this tree has started.
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Tick the tree
	/// </summary>
	/// <param name="agent">The agent that will be ticking the tree</param>
	/// <param name="sender">Original tree that reset request originated from</param>
	/// <param name="data">Tick data</param>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Publishes the agent and data for the nodes before ticking. sender is passed down
		// unchanged, and leaves reach the agent through sender.ActiveAgent. When sender is this
		// tree, that agent is the one stored here.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		
		// Stamped before the walk, so nodes reading LastTickTime during this tick see the current
		// time.
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		
		// Cleared even when the tree returns Running, so the next Tick must supply the agent and
		// data again.
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// A Reset called from inside the tick, for example by a node delegate, was only recorded.
		// It runs here, after tickActive is false, so node state is not torn down while Tick0 is
		// still walking it. It uses this Tick's agent, sender and data, not the ones passed to the
		// deferred Reset call.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Reset the tree
	/// </summary>
	/// <param name="agent">The agent that will be ticking the tree</param>
	/// <param name="sender">Original tree that reset request originated from</param>
	/// <param name="data">Tick data</param>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// While Tick is running, only flag the request and return; Tick replays it once the walk
		// is finished.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		// Reset0 descends only into nodes whose rst flag is set, so ResetAgent is called only for
		// leaves that ran since their last reset.
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// Node state is cleared by Reset0. These lines also forget the last ticked action,
		// decorator and context; lastTicked itself keeps its value.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	/// <summary>
	/// Tick an Action or Decorator node of this behaviour tree
	/// </summary>
	/// <param name="id">ID of node located in Library</param>
	/// <param name="init">Indicates if the tree is initializing its nodes</param>
	/// <param name="sender">The originating behaviour tree</param>
	/// <param name="stringParameter">The string parameter of the current ticked action or decorator node</param>
	/// <param name="floatParameter">The float parameter of the current ticked action or decorator node</param>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		// this.init keeps its value after return, so TickInit reports the flag of the last leaf
		// ticked.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int tr = id;
		// Every known ID is handled in the same order. On a node's first tick (init true), an init
		// delegate that returns Failure fails the node at once. Otherwise a registered tick
		// delegate gives the result, and with none the agent's own Tick is used. An init delegate
		// that returns Success or Running does not end the node, and the tick still runs in the
		// same call.
		switch (tr)
		{
		case 18:
			if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
			else if (ATFStop != null)
			{
				result = ATFStop(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 17:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 20:
			if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
			else if (ATFWait != null)
			{
				result = ATFWait(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 21:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
			else if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 23:
			if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
			else if (DTFDuration != null)
			{
				result = DTFDuration(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;

		default:
			// IDs other than 17, 18, 20, 21 and 23 are logged and fail the node.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		
		// Restoring these makes ActiveID and the parameter getters report -1, empty and 0 between
		// node calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	/// <summary>
	/// Reset agent of this behaviour tree, allows the agent to clean up any special variables or conditions
	/// </summary>
	/// <param name="id">ID of node located in Library</param>
	/// <param name="sender">The originating behaviour tree - could be a subtree of this behaviour tree</param>
	/// <param name="stringParameter">The string parameter of the current ticked action or decorator node</param>
	/// <param name="floatParameter">The float parameter of the current ticked action or decorator node</param>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Follows the same routing as TickAgent but without the init step: a registered reset
		// delegate handles the ID and returns early; otherwise the agent's Reset runs.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int tr = id;
		switch (tr)
		{
		case 18:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				// This early return clears activeID only; the string and float parameters keep the
				// values set above.
				return;
			}
			break;
		case 17:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 21:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 23:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}

		// Reached when no reset delegate is set, and also for IDs not listed in the switch, which
		// are not logged here.
		sender.ActiveAgent.Reset(sender);	
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Set Init delegate for node id
	/// </summary>
	/// <param name="id">ID of node located in Library</param>
	/// <param name="init">The delegate for initialization</param>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Returns false for IDs this tree does not contain and leaves every field unchanged.
		// Passing null for a known ID clears that node's init delegate.
		int tr = id;
		switch (tr)
		{
		case 18:
			AIFStop = init;
			break;
		case 17:
			AIFStartAnimation = init;
			break;
		case 20:
			AIFWait = init;
			break;
		case 21:
			AIFWalkRandomDir = init;
			break;
		case 23:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Set Tick delegate for node id
	/// </summary>
	/// <param name="id">ID of node located in Library</param>
	/// <param name="tick">The delegate for ticks</param>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Same ID mapping as SetInitForward; a null tick makes TickAgent fall back to the agent's
		// Tick for that node.
		int tr = id;
		switch (tr)
		{
		case 18:
			ATFStop = tick;
			break;
		case 17:
			ATFStartAnimation = tick;
			break;
		case 20:
			ATFWait = tick;
			break;
		case 21:
			ATFWalkRandomDir = tick;
			break;
		case 23:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Set Reset delegate for node id
	/// </summary>
	/// <param name="id">ID of node located in Library</param>
	/// <param name="reset">The delegate for resets</param>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Same ID mapping again; a null reset makes ResetAgent fall back to the agent's Reset for
		// that node.
		int tr = id;
		switch (tr)
		{
		case 18:
			ARFStop = reset;
			break;
		case 17:
			ARFStartAnimation = reset;
			break;
		case 20:
			ARFWait = reset;
			break;
		case 21:
			ARFWalkRandomDir = reset;
			break;
		case 23:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Reflect for delegates in the target object to use in this tree
	/// </summary>
	/// <param name="target">Object to reflect for delegates</param>
	public override void ReflectForwards(object target)
	{
		// A null target is ignored and not passed to the base overload.
		if (target == null)
		{
			return;
		}
		
		// Each node ID is handed to the base overload with its name, which is how IDs 18, 17, 20,
		// 21 and 23 correspond to Stop, StartAnimation, Wait, WalkRandomDir and Duration.
		base.ReflectForwards(target, 18, "StopAction");
		base.ReflectForwards(target, 17, "StartAnimationAction");
		base.ReflectForwards(target, 20, "WaitAction");
		base.ReflectForwards(target, 21, "WalkRandomDirAction");
		base.ReflectForwards(target, 23, "DurationDecorator");
	}
	
	/// <summary>
	/// Reset all delegates for target object
	/// </summary>
	/// <param name="target">Object to reset delegates for</param>
	public override void ResetForwards(object target)
	{
		// All fifteen delegate fields are passed by reference together with the target, so the
		// helper can overwrite each one in place.
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
	}
	
	/// <summary>
	/// State of the root priority selector. init0 true means the next Tick0 asks the agent for a
	/// branch. idx0 is the chosen child, 1 or 14, and is 0 after a reset. rst0 marks that Reset0
	/// has work to do.
	/// </summary>
	private bool init0 = true;
	private int idx0;
	private bool rst0;
	
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			// The agent picks from the int array, and its answer is read as PriorityType:
			// PriorityOutput1 selects branch 1 and PriorityOutput2 selects branch 14. Any other
			// answer fails the root before a child is ticked.
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,0,2}))
			{
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
				idx0 = 14;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// Stays Failure only if idx0 is neither 1 nor 14. That cannot follow the init step,
		// because Reset0 sets idx0 to 0 and init0 to true together.
		Behave.Runtime.BehaveResult result0 = Behave.Runtime.BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			result0 = Tick1(sender);
			break;
		case 14:
			result0 = Tick14(sender);
			break;
		}
		Behave.Runtime.BehaveResult br0 = result0;
		switch (br0)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Running:
			// Running keeps the chosen branch. With init0 false, the next tick skips the priority
			// query and resumes the same child; for example, branch 14 stays selected while the
			// walk is in progress.
			init0 = false;
			return Behave.Runtime.BehaveResult.Running;
		default:
			return Behave.Runtime.BehaveResult.Failure;
		}
	}

	/// <summary>
	/// The rst guard makes a repeated reset do nothing and keeps ResetAgent from firing for leaves
	/// that never ran. Both branches are asked to reset, but each returns at once unless it was
	/// ticked.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Second-level priority selector over children 2, 6 and 10, using the same init, idx and rst
	/// scheme as node 0.
	/// </summary>
	private bool init1 = true;
	private int idx1;
	private bool rst1;
	
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if (init1)
		{
			// PriorityOutput1, 2 and 3 map to children 2, 6 and 10; any other answer fails this
			// node.
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,2,0,1,2}))
			{
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
				idx1 = 2;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
				idx1 = 6;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
				idx1 = 10;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult result1 = Behave.Runtime.BehaveResult.Failure;
		switch (idx1)
		{
		case 2:
			result1 = Tick2(sender);
			break;
		case 6:
			result1 = Tick6(sender);
			break;
		case 10:
			result1 = Tick10(sender);
			break;
		}
		Behave.Runtime.BehaveResult br1 = result1;
		switch (br1)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Running:
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		default:
			return Behave.Runtime.BehaveResult.Failure;
		}
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset6(sender);
		Reset10(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Sequence cursor: idx2 is the index of the next child to tick, 0 to 2, and goes back to 0 on
	/// reset.
	/// </summary>
	private int idx2;
	private bool rst2;
	
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result2;
		switch (idx2)
		{
		case 0:
			result2 = Tick3(sender);
			break;
		case 1:
			result2 = Tick4(sender);
			break;
		case 2:
			result2 = Tick5(sender);
			break;
		// The success path resets the cursor as soon as it reaches 3, so this branch only covers a
		// cursor out of range.
		default:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult br2 = result2;
		switch (br2)
		{
		case Behave.Runtime.BehaveResult.Success:
			// A child's success moves the cursor on. After the last child the sequence succeeds.
			// After child index 1 it ticks the next child in the same call; after any other child
			// it returns Running, so the next child starts on the next tree tick. Trace: Stop
			// succeeds, idx2 becomes 1, and the node returns Running. On the next tick the Roar
			// animation succeeds, idx2 becomes 2, and since 2 - 1 == 1 the 0.5 Wait starts at
			// once. When Wait succeeds, idx2 becomes 3 and the node resets and succeeds.
			idx2++;
			if (idx2 >= 3)
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (idx2 - 1 == 1)
			{
				return Tick2(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			// Any child failure fails the whole sequence and rewinds it to the first child.
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			// Running passes through with the cursor unchanged, so the same child is ticked again
			// next time.
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		rst2 = false;
	}

	/// <summary>
	/// Leaf state: init3 is true when the next TickAgent call starts the action afresh, and rst3
	/// records that Reset3 must call ResetAgent.
	/// </summary>
	private bool init3 = true;
	private bool rst3;
	
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Runs action 18 with no parameters. The call goes through sender.TickAgent, so the tree
		// passed in as sender decides how ID 18 is handled.
		Behave.Runtime.BehaveResult result3 = sender.TickAgent(18, init3, sender, string.Empty, 0);
		// Recorded after the call, so LastTickedAction names this leaf even if the action finished
		// during the call.
		sender.LastTickedAction = 18;
		// init3 stays false only while the action keeps returning Running. The init delegate
		// therefore runs once per run of the action, and again after the action completes.
		init3 = result3 != Behave.Runtime.BehaveResult.Running;
		if (result3 == Behave.Runtime.BehaveResult.Success)
		{
			// Completion resets the leaf at once, calling ResetAgent for ID 18 before the parent
			// sees the result.
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result3 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(18, sender, string.Empty, 0);
		rst3 = false;
	}

	private bool init4 = true;
	private bool rst4;
	
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Same leaf pattern as node 3, with action 17 and string parameter "Roar"; Reset4 passes
		// the same parameters, so the reset sees the same values as the tick.
		Behave.Runtime.BehaveResult result4 = sender.TickAgent(17, init4, sender, "Roar", 0);
		sender.LastTickedAction = 17;
		init4 = result4 != Behave.Runtime.BehaveResult.Running;
		if (result4 == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result4 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(17, sender, "Roar", 0);
		rst4 = false;
	}

	private bool init5 = true;
	private bool rst5;
	
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Action 20 with float parameter 0.5; Reset5 passes 0.5 again.
		Behave.Runtime.BehaveResult result5 = sender.TickAgent(20, init5, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 20;
		init5 = result5 != Behave.Runtime.BehaveResult.Running;
		if (result5 == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result5 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.5f);
		rst5 = false;
	}

	/// <summary>
	/// Same sequence layout as node 2, over Stop, the "Whip Tail" animation and a 0.5 Wait.
	/// </summary>
	private int idx6;
	private bool rst6;
	
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result6;
		switch (idx6)
		{
		case 0:
			result6 = Tick7(sender);
			break;
		case 1:
			result6 = Tick8(sender);
			break;
		case 2:
			result6 = Tick9(sender);
			break;
		default:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult br6 = result6;
		switch (br6)
		{
		case Behave.Runtime.BehaveResult.Success:
			// Here too, only the success of child index 1, the animation, leads straight into the
			// Wait within the same call.
			idx6++;
			if (idx6 >= 3)
			{
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (idx6 - 1 == 1)
			{
				return Tick6(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst6 = false;
	}

	private bool init7 = true;
	private bool rst7;
	
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result7 = sender.TickAgent(18, init7, sender, string.Empty, 0);
		sender.LastTickedAction = 18;
		init7 = result7 != Behave.Runtime.BehaveResult.Running;
		if (result7 == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result7 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(18, sender, string.Empty, 0);
		rst7 = false;
	}

	private bool init8 = true;
	private bool rst8;
	
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Action 17 with "Whip Tail"; Reset8 repeats the string.
		Behave.Runtime.BehaveResult result8 = sender.TickAgent(17, init8, sender, "Whip Tail", 0);
		sender.LastTickedAction = 17;
		init8 = result8 != Behave.Runtime.BehaveResult.Running;
		if (result8 == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result8 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(17, sender, "Whip Tail", 0);
		rst8 = false;
	}

	private bool init9 = true;
	private bool rst9;
	
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result9 = sender.TickAgent(20, init9, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 20;
		init9 = result9 != Behave.Runtime.BehaveResult.Running;
		if (result9 == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result9 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.5f);
		rst9 = false;
	}

	/// <summary>
	/// Sequence over Stop, the "Stand" animation and a 0.3 Wait.
	/// </summary>
	private int idx10;
	private bool rst10;
	
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result10;
		switch (idx10)
		{
		case 0:
			result10 = Tick11(sender);
			break;
		case 1:
			result10 = Tick12(sender);
			break;
		case 2:
			result10 = Tick13(sender);
			break;
		default:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult br10 = result10;
		switch (br10)
		{
		case Behave.Runtime.BehaveResult.Success:
			// Unlike nodes 2 and 6, every child success here returns Running, so the sequence
			// needs at least three tree ticks: Stop, then Stand, then the 0.3 Wait each start on a
			// separate tick.
			idx10++;
			if (idx10 >= 3)
			{
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst10 = false;
	}

	private bool init11 = true;
	private bool rst11;
	
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result11 = sender.TickAgent(18, init11, sender, string.Empty, 0);
		sender.LastTickedAction = 18;
		init11 = result11 != Behave.Runtime.BehaveResult.Running;
		if (result11 == Behave.Runtime.BehaveResult.Success)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result11 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(18, sender, string.Empty, 0);
		rst11 = false;
	}

	private bool init12 = true;
	private bool rst12;
	
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult result12 = sender.TickAgent(17, init12, sender, "Stand", 0);
		sender.LastTickedAction = 17;
		init12 = result12 != Behave.Runtime.BehaveResult.Running;
		if (result12 == Behave.Runtime.BehaveResult.Success)
		{
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result12 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(17, sender, "Stand", 0);
		rst12 = false;
	}

	private bool init13 = true;
	private bool rst13;
	
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		// The wait parameter here is 0.3, not the 0.5 used in the other two branches; Reset13
		// repeats 0.3.
		Behave.Runtime.BehaveResult result13 = sender.TickAgent(20, init13, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 20;
		init13 = result13 != Behave.Runtime.BehaveResult.Running;
		if (result13 == Behave.Runtime.BehaveResult.Success)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result13 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.3f);
		rst13 = false;
	}

	/// <summary>
	/// Two-child sequence: the "Walk" animation (node 15), then the Duration decorator (node 16).
	/// </summary>
	private int idx14;
	private bool rst14;
	
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult result14;
		switch (idx14)
		{
		case 0:
			result14 = Tick15(sender);
			break;
		case 1:
			result14 = Tick16(sender);
			break;
		default:
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult br14 = result14;
		switch (br14)
		{
		case Behave.Runtime.BehaveResult.Success:
			// When Walk succeeds the node returns Running, so the decorator first runs on the
			// following tick; the decorator's success then ends the sequence with Success.
			idx14++;
			if (idx14 >= 2)
			{
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		idx14 = 0;
		Reset15(sender);
		Reset16(sender);
		rst14 = false;
	}

	private bool init15 = true;
	private bool rst15;
	
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		// Action 17 with "Walk"; a Failure here fails node 14 and the root before the decorator is
		// reached.
		Behave.Runtime.BehaveResult result15 = sender.TickAgent(17, init15, sender, "Walk", 0);
		sender.LastTickedAction = 17;
		init15 = result15 != Behave.Runtime.BehaveResult.Running;
		if (result15 == Behave.Runtime.BehaveResult.Success)
		{
			Reset15(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result15 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset15(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		init15 = true;
		sender.ResetAgent(17, sender, "Walk", 0);
		rst15 = false;
	}

	private bool init16 = true;
	private bool rst16;
	
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		// Decorator 23 is ticked with 1.5 as its float parameter. Its result decides whether and
		// how the child, node 17 (WalkRandomDir), runs.
		Behave.Runtime.BehaveResult result16 = sender.TickAgent(23, init16, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 23;
		Behave.Runtime.BehaveResult br16 = result16;
		switch (br16)
		{
		// On decorator success the child runs and its result becomes this node's result; a Running
		// child keeps the decorator from starting afresh on the next tick.
		case Behave.Runtime.BehaveResult.Success:
			Behave.Runtime.BehaveResult result17 = Tick17(sender);
			switch (result17)
			{
			case Behave.Runtime.BehaveResult.Success:
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				init16 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		// A Failure from the decorator ends this node with Success without ticking the child.
		// Reset16 also resets the child, and node 14's sequence then completes.
		case Behave.Runtime.BehaveResult.Failure:
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Success;
		// While the decorator reports Running, the child runs every tick. A child that finishes is
		// reset right away so it starts over on the next tick, and the node stays Running. The
		// walk can therefore repeat many times within one run of the decorator.
		default:
			Behave.Runtime.BehaveResult result18 = Tick17(sender);
			switch (result18)
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
				Reset17(sender);
				break;
			}
			// Keeping init16 false stops the decorator's init delegate from running again until
			// Reset16.
			init16 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset16(Behave.Runtime.Tree sender)
	{
		if (!rst16)
		{
			return;
		}
		// Resets the decorator for ID 23 and then the child, so both start fresh the next time
		// node 14 reaches this node.
		init16 = true;
		sender.ResetAgent(23, sender, string.Empty, 1.5f);
		Reset17(sender);
		rst16 = false;
	}

	private bool init17 = true;
	private bool rst17;
	
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		// Action 21 with float parameter 0.5; Reset17 passes 0.5 again, and Reset16 and the
		// Running branch of Tick16 also call Reset17.
		Behave.Runtime.BehaveResult result19 = sender.TickAgent(21, init17, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 21;
		init17 = result19 != Behave.Runtime.BehaveResult.Running;
		if (result19 == Behave.Runtime.BehaveResult.Success)
		{
			Reset17(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result19 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset17(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset17(Behave.Runtime.Tree sender)
	{
		if (!rst17)
		{
			return;
		}
		init17 = true;
		sender.ResetAgent(21, sender, string.Empty, 0.5f);
		rst17 = false;
	}
}
