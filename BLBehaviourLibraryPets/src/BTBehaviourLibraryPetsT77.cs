/*
 * Runs a fixed behaviour tree for one agent: each Tick enters a root priority selector that picks
 * one of three step sequences and stays with it while it reports Running. Leaf nodes do not act on
 * their own; they call the sender's TickAgent or ResetAgent with an action or decorator id plus a
 * string and a float parameter. TickAgent here routes that id to init, tick and reset delegates
 * bound by reflection or by the Set*Forward methods, and otherwise to the agent. The index, rst
 * and init fields keep each node's progress between ticks, and a Reset asked for during Tick is
 * put off until the tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Node numbers 0 to 16 identify the tree's nodes: each TickN/ResetN pair drives node N, and
/// SetActiveComponent records N as the node being entered.
/// </summary>
public class BTBehaviourLibraryPetsT77 : Tree
{
	// Legacy to be removed:
	private float activeFloatParameter = 0f;
	/// <summary>
	/// Set only for the span of a Tick or Reset call and cleared again afterwards, so ActiveAgent
	/// and ActiveData read null outside those calls.
	/// </summary>
	private IAgent activeAgent = null;
	private object activeData = null;
	// Can't be removed:
	private Tree activeReferenceTree = null;

	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick, before any node runs.
	/// </summary>
	private float lastTickTime = 0f;
	/// <summary>
	/// Starts at -1; afterwards holds the number of the most recently entered node, and stays set
	/// after the tick returns.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
	/// written last.
	/// </summary>
	private int lastTicked = 0;
	
	
	/// <summary>
	/// Id of the action or decorator inside the current TickAgent or ResetAgent call; set back to
	/// -1 when that call finishes.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it so it does not tear down nodes in the
	/// middle of a traversal.
	/// </summary>
	private bool tickActive = false;
	
	
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick performs that reset once the traversal has
	/// returned.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Init flag passed into the current TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init = true;
	

	// Tick forwards for actions:
	
	
	private TickForward AIFStop = null;
	/// <summary>
	/// Each action has three optional delegates: the AIF one runs on an action's first tick and can
	/// fail it, the ATF one replaces the agent's tick, and the ARF one replaces the agent's reset.
	/// A null slot falls back to the agent.
	/// </summary>
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	
	
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	
	
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	
	
	private TickForward AIFWalkRandomDir = null;
	private TickForward ATFWalkRandomDir = null;
	private ResetForward ARFWalkRandomDir = null;
	
	
	private TickForward AIFEnableBreath = null;
	private TickForward ATFEnableBreath = null;
	private ResetForward ARFEnableBreath = null;
	
	
	// Tick forwards for decorators:
	
	
	private TickForward DIFDuration = null;
	/// <summary>
	/// The decorator with id 32 uses the same three-delegate scheme as the actions.
	/// </summary>
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	
	
	// Active children index:
	
	
	private int idx0 = 0;
	/// <summary>
	/// The idx fields hold which child a composite node is on; idx0 is 1, 8 or 12 (the node chosen
	/// at the root), or 0 before any choice. The rst fields mark nodes ticked since their last
	/// reset, and ResetN returns at once while its flag is false, so ResetAgent goes only to leaves
	/// that were started.
	/// </summary>
	private bool rst0 = false;
	
	
	/// <summary>
	/// Position 0 to 5 in node 1's six-step sequence; 6 or more means the sequence is done.
	/// </summary>
	private int idx1 = 0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	
	
	/// <summary>
	/// Position 0 to 2 in node 8's three-step sequence.
	/// </summary>
	private int idx8 = 0;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;
	
	
	/// <summary>
	/// Position 0 to 2 in node 12's three-step sequence, whose last step is the decorated node 15.
	/// </summary>
	private int idx12 = 0;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool rst14 = false;
	private bool rst15 = false;
	private bool rst16 = false;
	
	
	// Init flags for actions:
	
	
	private bool init0 = true;
	/// <summary>
	/// Each initN is true until node N first returns Running, and goes back to true when it
	/// completes or is reset. It is passed as TickAgent's init argument, which decides whether the
	/// init forward runs. init0 instead controls whether the root runs its priority selection
	/// again.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init13 = true;
	private bool init14 = true;
	private bool init15 = true;
	private bool init16 = true;
	
	
	/// <summary>
	/// Core.Init runs first, then the base Init takes the agent. With reflectAgent set, the agent
	/// is also passed to ReflectForwards so forwards can be bound from it.
	/// </summary>
	internal BTBehaviourLibraryPetsT77(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		
		Init(agent);
		
		// If forwards supported, try reflecting them
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the main constructor, with reflection of forwards turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT77(IAgent agent)
		: this(agent, true)
	{
	}
	
	/// <summary>
	/// Only runs Core.Init: no agent is bound and no forwards are reflected, so any forwards have
	/// to be added later through ReflectForwards or the Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryPetsT77()
	{
		Core.Init();
	}
	
	
	public override Type LibraryActions {
		get {
			return typeof( BLBehaviourLibraryPets.ActionType );
		}
	}
	
	public override bool TickActive {
		get {
			return tickActive;
		}
	}
	
	/// <summary>
	/// Stored as the library's ContextType; Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext {
		get {
			return (int) activeContext;
		}
		
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType) value;
		}
	}
	
	public override float Frequency {
		get { return 3; }
	}

	public override int ActiveID {
		get { return activeID; }
	}

	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}
	
	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}
	
	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}
	
	public override object ActiveData {
		get { return activeData; }
	}
	
	public override int LastTicked {
		get {
			return lastTicked;
		}
	}
	
	/// <summary>
	/// The setter also copies the id into lastTicked, which the LastTickedDecorator setter shares.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int) lastTickedAction;
		}
		
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator {
		get {
			return (int) lastTickedDecorator;
		}
		
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	
	public override string Name {
		get { return "FLYING/DragonWander"; }
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	
	/// <summary>
	/// Reports the init flag of the TickAgent call in progress, or of the last one, because
	/// TickAgent does not clear it afterwards.
	/// </summary>
	public override bool TickInit {
		get { return init; }
	}
	
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	
	public override int DataSize {
		get { return 96; }
	}
		
	public override bool DebugAvailable {
		get { return false; }
	}
	
	
	public override byte[] AssetData {
		get { return null; }
	}
	
	public override bool Plugged {
		get { return true; }
		set { } // plugged library asset cannot be unplugged
	}
	
	/// <summary>
	/// Called at the top of every TickN with that node's number.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Order matters here. tickActive goes up before Tick0, so a Reset raised from inside a node is
	/// only recorded. It goes down before the deferred Reset, so that Reset actually runs. The
	/// result of Tick0 is returned even when a reset follows it.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		
		// Legacy to be removed
		activeAgent = agent;
		activeData = data;
		
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		
		// Legacy to be removed
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		if( resetRequest )
		{
			Reset( agent, sender, data );
		}
		
		return result;
	}
	
	/// <summary>
	/// While a tick is in progress this only sets resetRequest and returns. Otherwise it clears the
	/// request and resets the root, which cascades to the nodes that were ticked. It then sets the
	/// last-ticked action, last-ticked decorator and context back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if( tickActive )
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		
		// Legacy to be removed
		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		
		// Legacy to be removed
		activeData = null;
		activeAgent = null;
		
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
		
	/// <summary>
	/// Each known id follows the same three steps. On a first tick (init true) the init forward may
	/// fail the call outright; then a bound tick forward gives the result; otherwise the sender's
	/// agent ticks. Example: id 29 with init true, AIFWait returning Success and ATFWait null ends
	/// in sender.ActiveAgent.Tick(sender). The active id and parameters are visible through the
	/// Active* properties during the call and are cleared after it.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
		
		
		case 23:
			// When init is false the init forward is skipped, so it runs once per start of the
			// action rather than on every tick.
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
            {
				result = BehaveResult.Failure;
                break;
			}
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
				break;
			}
			// Reached only when no tick forward is bound for this id.
			result = sender.ActiveAgent.Tick(sender);
			break;
		
		
		case 25:
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
            {
				result = BehaveResult.Failure;
                break;
			}
			if (ATFStop != null)
			{
				result = ATFStop(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		
		
		case 29:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
            {
				result = BehaveResult.Failure;
                break;
			}
			if (ATFWait != null)
			{
				result = ATFWait(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		
		
		case 30:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
            {
				result = BehaveResult.Failure;
                break;
			}
			if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		
		
		case 9:
			if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
            {
				result = BehaveResult.Failure;
                break;
			}
			if (ATFEnableBreath != null)
			{
				result = ATFEnableBreath(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		
		
		// Id 32 is the decorator: it uses the decorator delegates but the same init, tick and
		// fallback order as the actions.
		case 32:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
            {
				result = BehaveResult.Failure;
                break;
			}
			if (DTFDuration != null)
			{
				result = DTFDuration(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		
		
		// An unknown id is logged, and the caller gets Failure, which ends its node like any other
		// failure.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		
		return result;
	}
	
	/// <summary>
	/// A bound reset forward handles the reset by itself and returns early, leaving the sender's
	/// agent untouched. Ids without one, including ids not listed here, fall through to
	/// sender.ActiveAgent.Reset. Unlike TickAgent, an unknown id is not logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
		
		
		case 23:
			if( ARFStartAnimation != null )
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		
		
		case 25:
			if( ARFStop != null )
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		
		
		case 29:
			if( ARFWait != null )
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		
		
		case 30:
			if( ARFWalkRandomDir != null )
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		
		
		case 9:
			if( ARFEnableBreath != null )
			{
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		
		
		case 32:
			if( DRFDuration != null )
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		
		}
		
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
		
	/// <summary>
	/// Returns true when the id is one this tree uses and the delegate was stored, and false for
	/// any other id. Passing null empties that slot and sends the id back to the agent path.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		
		
		case 23:
			AIFStartAnimation = init;
			break;
		
		
		case 25:
			AIFStop = init;
			break;
		
		
		case 29:
			AIFWait = init;
			break;
		
		
		case 30:
			AIFWalkRandomDir = init;
			break;
		
		
		case 9:
			AIFEnableBreath = init;
			break;
		
		
		case 32:
			DIFDuration = init;
			break;
		
		
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same id table as SetInitForward, for the tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		
		
		case 23:
			ATFStartAnimation = tick;
			break;
		
		
		case 25:
			ATFStop = tick;
			break;
		
		
		case 29:
			ATFWait = tick;
			break;
		
		
		case 30:
			ATFWalkRandomDir = tick;
			break;
		
		
		case 9:
			ATFEnableBreath = tick;
			break;
		
		
		case 32:
			DTFDuration = tick;
			break;
		
		
		default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same id table again, for the reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		
		
		case 23:
			ARFStartAnimation = reset;
			break;
		
		
		case 25:
			ARFStop = reset;
			break;
		
		
		case 29:
			ARFWait = reset;
			break;
		
		
		case 30:
			ARFWalkRandomDir = reset;
			break;
		
		
		case 9:
			ARFEnableBreath = reset;
			break;
		
		
		case 32:
			DRFDuration = reset;
			break;
		
		
		default:
			return false;
		}
		
		return true;
	}
	
	
	/// <summary>
	/// Pairs each id with a name string for the base overload: 25 StopAction, 23
	/// StartAnimationAction, 29 WaitAction, 30 WalkRandomDirAction, 9 EnableBreathAction, 32
	/// DurationDecorator. A null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 25, "StopAction");
			
			base.ReflectForwards(target, 23, "StartAnimationAction");
			
			base.ReflectForwards(target, 29, "WaitAction");
			
			base.ReflectForwards(target, 30, "WalkRandomDirAction");
			
			base.ReflectForwards(target, 9, "EnableBreathAction");
			
			base.ReflectForwards(target, 32, "DurationDecorator");
		}
	}
	
	/// <summary>
	/// Passes each of the eighteen delegate fields by ref to Resources.ClearDelegate together with
	/// target, so each slot can be changed in place.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		
		
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		
		
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		
		
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		
		
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		
		
		
		
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	/// <summary>
	/// Root priority selector. Selection runs only while init0 is true, so a branch that returned
	/// Running is entered again on the next tick without asking the agent again. Success or Failure
	/// resets the root, and the next tick chooses afresh. Example: the result PriorityOutput2 sets
	/// idx0 to 8 and runs Tick8; if that returns Running, init0 goes false and the next Tick goes
	/// straight to Tick8.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Set before selection so that a later Reset0 will reach this node's children.
		rst0 = true;
		
		SetActiveComponent(0);
		if (init0)
		{
			// Any result other than the three listed outputs fails the root at once, without
			// calling Reset0.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2))
			{
			
			
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			
			
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
				idx0 = 8;
				break;
			
			
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
				idx0 = 12;
				break;
			
			
			default:
				return BehaveResult.Failure;
			}
		}
		
		BehaveResult result = BehaveResult.Failure;
		
		switch (idx0)
		{
		
		
		case 1:
			result = Tick1(sender);
			break;
		
		
		case 8:
			result = Tick8(sender);
			break;
		
		
		case 12:
			result = Tick12(sender);
			break;
		
		}
		
		switch( result )
		{
			case BehaveResult.Success:
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			case BehaveResult.Running:
			{
				init0 = false;
				return BehaveResult.Running;
			}
			// Any other result is reported as Failure, with no reset.
			default:
			{
				return BehaveResult.Failure;
			}
		}
	}
	
	/// <summary>
	/// Setting init0 back to true forces a fresh priority selection on the next tick. All three
	/// branches are reset, but each one returns at once unless it was ticked.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if( !rst0 )
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		
		Reset1(sender);
		Reset8(sender);
		Reset12(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Sequence of six leaves. On Success it moves to the next child and recurses within the same
	/// tick, so steps that finish at once all complete in one tick. Running leaves idx1 where it is
	/// for the next tick, and Failure resets the whole sequence. Example: Tick2 and Tick3 succeed
	/// and Tick4 returns Running, so idx1 ends at 2 and the next tick resumes at Tick4.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
		
		
		case 0:
			result = Tick2(sender);
			break;
		
		
		case 1:
			result = Tick3(sender);
			break;
		
		
		case 2:
			result = Tick4(sender);
			break;
		
		
		case 3:
			result = Tick5(sender);
			break;
		
		
		case 4:
			result = Tick6(sender);
			break;
		
		
		case 5:
			result = Tick7(sender);
			break;
		
		
		// An index outside 0 to 5 counts as a finished sequence.
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		
		switch (result)
		{
		
		
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 6)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return Tick1(sender);
		
		
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		
		
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// The index goes back to 0 as well, so the next tick starts the sequence from its first step.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if( !rst1 )
		{
			return;
		}
		idx1 = 0;
		
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf for action 25 with no parameters. Each leaf ticks through the sender, records its id as
	/// the last ticked action, and keeps its init flag false only while the action reports Running.
	/// On Success or Failure it resets itself, which also sends ResetAgent for its id.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(25, init2, sender, string.Empty, 0);
		sender.LastTickedAction = 25;
		
		init2 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// The reset is sent with the same id and parameters as the tick, so a reset forward or the
	/// agent sees matching values.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if( !rst2 )
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(25, sender, string.Empty, 0);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		
		SetActiveComponent(3);
		// Action 23 with the string parameter Idle.
		BehaveResult result = sender.TickAgent(23, init3, sender, "Idle", 0);
		sender.LastTickedAction = 23;
		
		init3 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender)
	{
		if( !rst3 )
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(23, sender, "Idle", 0);
		rst3 = false;
	}
	
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		
		SetActiveComponent(4);
		// Action 29 with float 6.5. Nodes 6 and 11 use the same id with 1 and 1.5, each with its
		// own init and rst flags.
		BehaveResult result = sender.TickAgent(29, init4, sender, string.Empty, 6.5f);
		sender.LastTickedAction = 29;
		
		init4 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if( !rst4 )
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(29, sender, string.Empty, 6.5f);
		rst4 = false;
	}
	
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		
		SetActiveComponent(5);
		// Action 9 with the string True passed as text, not as a bool.
		BehaveResult result = sender.TickAgent(9, init5, sender, "True", 0);
		sender.LastTickedAction = 9;
		
		init5 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if( !rst5 )
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(9, sender, "True", 0);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		
		SetActiveComponent(6);
		// Second use of action 29 in this sequence, this time with float 1.
		BehaveResult result = sender.TickAgent(29, init6, sender, string.Empty, 1);
		sender.LastTickedAction = 29;
		
		init6 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if( !rst6 )
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(29, sender, string.Empty, 1);
		rst6 = false;
	}
	
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		
		SetActiveComponent(7);
		// Last step of node 1; its Success completes the whole sequence.
		BehaveResult result = sender.TickAgent(23, init7, sender, "Stand", 0);
		sender.LastTickedAction = 23;
		
		init7 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if( !rst7 )
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(23, sender, "Stand", 0);
		rst7 = false;
	}
	
	/// <summary>
	/// Same sequencing as Tick1 over three leaves, nodes 9 to 11; idx8 reaching 3 means success.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		
		SetActiveComponent(8);
		BehaveResult result;
		switch (idx8)
		{
		
		
		case 0:
			result = Tick9(sender);
			break;
		
		
		case 1:
			result = Tick10(sender);
			break;
		
		
		case 2:
			result = Tick11(sender);
			break;
		
		
		default:
			Reset8(sender);
			return BehaveResult.Success;
		}
		
		switch (result)
		{
		
		
		case BehaveResult.Success:
			idx8++;
			if (idx8 >= 3)
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			return Tick8(sender);
		
		
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		
		
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Index back to 0, then only the children ticked since their last reset do any work.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if( !rst8 )
		{
			return;
		}
		idx8 = 0;
		
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
	}
	
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		
		SetActiveComponent(9);
		// Action 25 heads this sequence, as it heads the sequences of nodes 1 and 12.
		BehaveResult result = sender.TickAgent(25, init9, sender, string.Empty, 0);
		sender.LastTickedAction = 25;
		
		init9 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if( !rst9 )
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(25, sender, string.Empty, 0);
		rst9 = false;
	}
	
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		
		SetActiveComponent(10);
		// Action 23 with the string Stand.
		BehaveResult result = sender.TickAgent(23, init10, sender, "Stand", 0);
		sender.LastTickedAction = 23;
		
		init10 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if( !rst10 )
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(23, sender, "Stand", 0);
		rst10 = false;
	}
	
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		
		SetActiveComponent(11);
		// Action 29 with float 1.5; its Success ends branch 8.
		BehaveResult result = sender.TickAgent(29, init11, sender, string.Empty, 1.5f);
		sender.LastTickedAction = 29;
		
		init11 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset11(Tree sender)
	{
		if( !rst11 )
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(29, sender, string.Empty, 1.5f);
		rst11 = false;
	}
	
	/// <summary>
	/// Three-step sequence over nodes 13, 14 and 15. The last step is decorated, so it can stay
	/// Running across many ticks while its child restarts.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		
		SetActiveComponent(12);
		BehaveResult result;
		switch (idx12)
		{
		
		
		case 0:
			result = Tick13(sender);
			break;
		
		
		case 1:
			result = Tick14(sender);
			break;
		
		
		case 2:
			result = Tick15(sender);
			break;
		
		
		default:
			Reset12(sender);
			return BehaveResult.Success;
		}
		
		switch (result)
		{
		
		
		case BehaveResult.Success:
			idx12++;
			if (idx12 >= 3)
			{
				Reset12(sender);
				return BehaveResult.Success;
			}
			return Tick12(sender);
		
		
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		
		
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset12(Tree sender)
	{
		if( !rst12 )
		{
			return;
		}
		idx12 = 0;
		
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst12 = false;
	}
	
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent(25, init13, sender, string.Empty, 0);
		sender.LastTickedAction = 25;
		
		init13 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset13(Tree sender)
	{
		if( !rst13 )
		{
			return;
		}
		init13 = true;
		sender.ResetAgent(25, sender, string.Empty, 0);
		rst13 = false;
	}
	
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		
		SetActiveComponent(14);
		// Action 23 with the string Walk, run before the decorated step.
		BehaveResult result = sender.TickAgent(23, init14, sender, "Walk", 0);
		sender.LastTickedAction = 23;
		
		init14 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset14(Tree sender)
	{
		if( !rst14 )
		{
			return;
		}
		init14 = true;
		sender.ResetAgent(23, sender, "Walk", 0);
		rst14 = false;
	}
	
	/// <summary>
	/// Decorator node for id 32 with float 2, wrapping leaf 16. On decorator Success, the child's
	/// Success or Failure is passed up after both are reset. Decorator Failure becomes Success for
	/// this node. Otherwise the child is ticked and, if it finishes, only the child is reset, and
	/// this node stays Running. Example: decorator Running and Tick16 Success give Reset16 and
	/// Running; a later decorator Failure gives Reset15 and Success.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		
		SetActiveComponent(15);
		BehaveResult result = sender.TickAgent(32, init15, sender, string.Empty, 2f);
		// Recorded as the last ticked decorator, not as an action.
		sender.LastTickedDecorator = 32;
		
		switch (result)
		{
		
		
		case BehaveResult.Success:
		{
			switch (Tick16(sender))
			{
			
			 
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			
			 
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			
			}
			
			// The child is still running: init15 goes false so the next TickAgent call skips the
			// decorator's init forward.
			init15 = false;
			
			return BehaveResult.Running;
		}
		
		
		case BehaveResult.Failure:
		{
			Reset15(sender);
			// A failing decorator does not fail the sequence; it ends this step successfully.
			return BehaveResult.Success;
		}
		
		}
		
		// Any other decorator result, such as Running, reaches here.
		switch (Tick16(sender))
		{
		
		
		case BehaveResult.Success:
			Reset16(sender);
			break;
		
		
		case BehaveResult.Failure:
			Reset16(sender);
			break;
		
		}
		
		init15 = false;
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent, then resets its child.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if( !rst15 )
		{
			return;
		}
		init15 = true;
		sender.ResetAgent(32, sender, string.Empty, 2f);
		Reset16(sender);
		rst15 = false;
	}
	
	/// <summary>
	/// Action 30 with float 0.5, ticked only through node 15.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		
		SetActiveComponent(16);
		BehaveResult result = sender.TickAgent(30, init16, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 30;
		
		init16 = (result == BehaveResult.Running ? false : true);
		
		if (result == BehaveResult.Success)
		{
			Reset16(sender);
			return BehaveResult.Success;
		}
		
		if (result == BehaveResult.Failure)
		{
			Reset16(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Called from Tick16 itself, from Tick15 and from Reset15; the rst16 check makes a second call
	/// in a row do nothing.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if( !rst16 )
		{
			return;
		}
		init16 = true;
		sender.ResetAgent(30, sender, string.Empty, 0.5f);
		rst16 = false;
	}
}
