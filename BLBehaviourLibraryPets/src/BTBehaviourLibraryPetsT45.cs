/*
 * Runs a fixed sequence of eleven agent actions as a behaviour tree for the Behave runtime: stop,
 * an in-place flying animation, a glow, a wait with parameter 3, a breath-fire animation, a short
 * wait, enabling breath, an attack with "EldriarFireballs", a wait with parameter 2, disabling
 * breath, and the in-place animation again. Tick and Reset store the agent and data for the call
 * and hand off to Tick0 or Reset0, which walk the children using the cursor idx0. Each child calls
 * TickAgent or ResetAgent on the sender tree with an action ID and parameters. Those methods route
 * to delegates installed through the Set*Forward methods or ReflectForwards, and fall back to the
 * sender's agent. A reset requested during a tick is deferred until the tick unwinds.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT45 : Tree
{

	/// <summary>
	/// Float parameter of the action being dispatched. TickAgent sets it on entry and zeroes it
	/// before returning.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the current Tick or Reset call. Both are set for the duration of Tick0 or
	/// Reset0 and nulled afterwards, so they are null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;

	/// <summary>
	/// Node being ticked: 0 for the root sequence, 1 to 11 for the action children. It stays -1
	/// until the first tick, and Reset does not restore it.
	/// </summary>
	private int activeComponent=-1;
	/// <summary>
	/// Action ID being dispatched. It is -1 whenever no TickAgent or ResetAgent call is running.
	/// </summary>
	private int activeID=-1;
	private string activeStringParameter=string.Empty;
	
	/// <summary>
	/// Only ever null in this class; SetActiveComponent also clears it on every component change.
	/// </summary>
	private Tree activeReferenceTree = null;
	

	/// <summary>
	/// Context, last action and last decorator reported to the runtime; Reset sets all three back
	/// to Unknown. Nothing here ticks a decorator, so lastTickedDecorator changes only through the
	/// LastTickedDecorator setter.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	

	/// <summary>
	/// Resources.Time captured at the start of each Tick.
	/// </summary>
	private float lastTickTime = 0;
	/// <summary>
	/// Numeric value from whichever of the LastTickedAction or LastTickedDecorator setters ran most
	/// recently.
	/// </summary>
	private int lastTicked = 0;
	

	/// <summary>
	/// True only while Tick is in progress. Reset checks it so it never rewinds the cursor or the
	/// children from inside a tick.
	/// </summary>
	private bool tickActive = false;
	
	/// <summary>
	/// Set when Reset is called during a tick. Tick runs the deferred Reset after clearing
	/// tickActive, and Reset clears this flag when it actually runs.
	/// </summary>
	private bool resetRequest = false;
	
	
	/// <summary>
	/// Init flag passed to the latest TickAgent call and exposed through TickInit. It is not
	/// cleared after the call.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Per-child init flags. True means the child's next TickAgent is the first tick of a new run,
	/// so the action's init forward runs. A child sets its flag to false while it reports Running,
	/// and back to true when it finishes or is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;

	/// <summary>
	/// Init (AIF), tick (ATF) and reset (ARF) forwards for each of the six action types. A null
	/// init forward is skipped; a null tick or reset forward makes TickAgent or ResetAgent use the
	/// sender's agent instead.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFGlow;
	TickForward ATFGlow;
	ResetForward ARFGlow;
	TickForward AIFEnableBreath;
	TickForward ATFEnableBreath;
	ResetForward ARFEnableBreath;
	TickForward AIFAttackWizard;
	TickForward ATFAttackWizard;
	ResetForward ARFAttackWizard;

	/// <summary>
	/// Cursor of the root sequence: the position, 0 to 10, of the child Tick0 ticks next. Reset0
	/// sets it back to 0.
	/// </summary>
	private int idx0=0;

	/// <summary>
	/// rstN is true when node N has been ticked since its last reset. ResetN returns at once when
	/// the flag is false, so a reset reaches only nodes that did work, and each reset forward runs
	/// once per run of its action.
	/// </summary>
	private bool rst0=false;
	private bool rst1=false;
	private bool rst2=false;
	private bool rst3=false;
	private bool rst4=false;
	private bool rst5=false;
	private bool rst6=false;
	private bool rst7=false;
	private bool rst8=false;
	private bool rst9=false;
	private bool rst10=false;
	private bool rst11=false;

	/// <summary>
	/// Initialises the runtime core and binds the agent through the base Init. When reflectAgent is
	/// true, it also looks up the agent's action methods to fill the forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT45(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
		
	}
	/// <summary>
	/// Same as the two-argument constructor, with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT45(IAgent agent)
	:this(agent, true)
	{}


	/// <summary>
	/// Binds no agent and installs no forwards. Until forwards are set, every action falls back to
	/// the sender's agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT45()
	{
		Core.Init();
		
	}

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	
	public override bool TickActive { get { return tickActive; } }
	
	/// <summary>
	/// Stored as the library enum but exposed as an int. The cast does not check its value, so an
	/// int with no matching member is kept as is.
	/// </summary>
	public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	
	
	/// <summary>
	/// Both setters also copy the value into lastTicked, so LastTicked reports whichever of the two
	/// was set last. Every child of this tree sets LastTickedAction on the sender after its
	/// TickAgent call.
	/// </summary>
	public override int LastTickedAction { get { return (int) lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int) lastTickedAction;} }
	public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int) lastTickedDecorator;} }
	public override float LastTickTime { get { return lastTickTime; } }
	
	public override string Name { get { return "ELDRIAR/BreathWanderFly"; } }
	
	public override string ToString ()
	{
		return Name;
	}
	
	public override int ActiveComponent { get { return activeComponent; } }
	
	/// <summary>
	/// Records which node is active and drops the reference tree. Tick0 and every TickN call it
	/// first.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		this.activeReferenceTree = null;
	}
	

	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }


	public override int DataSize { get { return 76; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Entry point for one tick. It stores the agent, data and time, runs the root sequence, and
	/// clears the per-call state before handling any Reset requested in the meantime. The children
	/// call TickAgent and ResetAgent on the sender, not on this tree.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender); 
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		
		// Runs only after tickActive is cleared; otherwise Reset would just set the request flag
		// again.
		if (resetRequest) Reset (agent, sender, data);
		
		return result;
	}
	
	/// <summary>
	/// Rewinds the sequence to its first child and resets every child ticked since the last reset.
	/// It then sets the context, last action and last decorator to Unknown.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		// Resetting while Tick0 is on the stack would move idx0 and the children under it. The
		// request is recorded instead, and Tick carries it out when it finishes.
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
		
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		
		
		
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		
	}
	

	/// <summary>
	/// Dispatches one action by ID: 23 StartAnimation, 25 Stop, 29 Wait, 15 Glow, 9 EnableBreath, 4
	/// AttackWizard. On an init tick the init forward runs first, and a Failure from it ends the
	/// call. Any other result from it is ignored, and the tick forward still runs in the same call.
	/// Without a tick forward, the sender's active agent is ticked instead.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		// Forwards receive only the sender tree. The string and float parameters can be read
		// through ActiveStringParameter and ActiveFloatParameter only until this call returns.
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
			switch (id) {
			case 23:
				{
					if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
					if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
					else result = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 25:
				{
					if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
					if (ATFStop != null) result = ATFStop(sender);
					else result = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 29:
				{
					if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
					if (ATFWait != null) result = ATFWait(sender);
					else result = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 15:
				{
					if (init && AIFGlow != null && AIFGlow(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
					if (ATFGlow != null) result = ATFGlow(sender);
					else result = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 9:
				{
					if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
					if (ATFEnableBreath != null) result = ATFEnableBreath(sender);
					else result = sender.ActiveAgent.Tick(sender);
					break;
				}
			case 4:
				{
					if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
					if (ATFAttackWizard != null) result = ATFAttackWizard(sender);
					else result = sender.ActiveAgent.Tick(sender);
					break;
				}
			// An ID outside the six actions is logged and fails, so the calling child resets and
			// the whole sequence fails.
			default:
			{
				Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				result = BehaveResult.Failure;
				break;
			}
			
	}
		
		 
		 activeID = -1;
		 activeStringParameter = string.Empty;
		 activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Counterpart of TickAgent for resets. If a reset forward exists for the ID, it handles the
	/// reset and the method returns at once. Otherwise, including for IDs that match none of the
	/// cases, the sender's active agent is reset. Unlike TickAgent, an unknown ID is not logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		 activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch (id) {
			case 23:
				{
					if (ARFStartAnimation != null) {
						ARFStartAnimation(sender);
						 activeID = -1;
						return;
					}
					break;
				}
			case 25:
				{
					if (ARFStop != null) {
						ARFStop(sender);
						 activeID = -1;
						return;
					}
					break;
				}
			case 29:
				{
					if (ARFWait != null) {
						ARFWait(sender);
						 activeID = -1;
						return;
					}
					break;
				}
			case 15:
				{
					if (ARFGlow != null) {
						ARFGlow(sender);
						 activeID = -1;
						return;
					}
					break;
				}
			case 9:
				{
					if (ARFEnableBreath != null) {
						ARFEnableBreath(sender);
						 activeID = -1;
						return;
					}
					break;
				}
			case 4:
				{
					if (ARFAttackWizard != null) {
						ARFAttackWizard(sender);
						 activeID = -1;
						return;
					}
					break;
				}
			
	}
		
		// Fallback for a missing reset forward and for unknown IDs.
		sender.ActiveAgent.Reset(sender);
		 activeID = -1;
		 activeStringParameter = string.Empty;
		 activeFloatParameter = 0;
	}
	
	

    /// <summary>
    /// Installs the init forward for one of the six action IDs; for any other ID it stores nothing
    /// and returns false. Passing null removes the forward, so that action's init step is skipped.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
		case 23:
			{
				AIFStartAnimation = init;
				return true;
			}
		case 25:
			{
				AIFStop = init;
				return true;
			}
		case 29:
			{
				AIFWait = init;
				return true;
			}
		case 15:
			{
				AIFGlow = init;
				return true;
			}
		case 9:
			{
				AIFEnableBreath = init;
				return true;
			}
		case 4:
			{
				AIFAttackWizard = init;
				return true;
			}
		}
        return false; 
    }
    /// <summary>
    /// Same ID mapping for tick forwards. A null forward makes the action tick the sender's agent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
		case 23:
			{
				ATFStartAnimation = tick;
				return true;
			}
		case 25:
			{
				ATFStop = tick;
				return true;
			}
		case 29:
			{
				ATFWait = tick;
				return true;
			}
		case 15:
			{
				ATFGlow = tick;
				return true;
			}
		case 9:
			{
				ATFEnableBreath = tick;
				return true;
			}
		case 4:
			{
				ATFAttackWizard = tick;
				return true;
			}
		}
        return false; 
    }
    /// <summary>
    /// Same ID mapping for reset forwards. A null forward makes ResetAgent reset the sender's
    /// agent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
		case 23:
			{
				ARFStartAnimation = reset;
				return true;
			}
		case 25:
			{
				ARFStop = reset;
				return true;
			}
		case 29:
			{
				ARFWait = reset;
				return true;
			}
		case 15:
			{
				ARFGlow = reset;
				return true;
			}
		case 9:
			{
				ARFEnableBreath = reset;
				return true;
			}
		case 4:
			{
				ARFAttackWizard = reset;
				return true;
			}
		}
        return false; 
    }

	/// <summary>
	/// Binds each action ID to the target's method of the given name through the base overload. A
	/// null target leaves the forwards unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target!=null) {
			ReflectForwards(target, 25, "StopAction");
			ReflectForwards(target, 23, "StartAnimationAction");
			ReflectForwards(target, 29, "WaitAction");
			ReflectForwards(target, 15, "GlowAction");
			ReflectForwards(target, 9, "EnableBreathAction");
			ReflectForwards(target, 4, "AttackWizardAction");

		}
	}
		
	/// <summary>
	/// Passes each of the eighteen forward fields by reference to Resources.ClearDelegate together
	/// with the target, so that helper can replace the field's value.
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
		Resources.ClearDelegate(ref AIFGlow, target);
		Resources.ClearDelegate(ref ATFGlow, target);
		Resources.ClearDelegate(ref ARFGlow, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);

	}
	
	
	

	/// <summary>
	/// Root sequence over eleven children. A Failure from the current child resets the whole
	/// sequence and fails. Running returns Running and keeps the cursor. Success moves the cursor
	/// on, and once all eleven children have succeeded the sequence resets and succeeds. After some
	/// successes the method calls itself to start the next child in the same tick; after others it
	/// returns Running, and the next child starts on the following tick.
	/// </summary>
	private BehaveResult Tick0(Tree r)
	{ 
		rst0=true;
		
		SetActiveComponent(0);
		


		// Cursor positions map to children as follows: 0 Tick1 Stop, 1 Tick10 fly-in-place
		// animation, 2 Tick9 Glow, 3 Tick11 Wait 3, 4 Tick2 breath-fire animation, 5 Tick3 Wait
		// 0.1, 6 Tick4 EnableBreath True, 7 Tick8 AttackWizard, 8 Tick5 Wait 2, 9 Tick6
		// EnableBreath False, 10 Tick7 fly-in-place animation.
		switch(idx0)
		{
		
		case 0:
				switch(Tick1(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				// Worked example: Stop succeeds at cursor 0, so idx0 becomes 1. idx0 - 1 is 0,
				// which matches no test, so Running is returned and Tick10 starts on the next
				// tick. When Tick10 succeeds, idx0 becomes 2 and idx0 - 1 is 1, so Tick0 recurses
				// straight into Glow.
				case BehaveResult.Success: idx0++; 
				// Past the last child: rewind and report the sequence finished. This check comes
				// before the recursion tests, so idx0 is back at 0 before anything reads it again.
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					// Finished positions 1, 3, 4, 5, 6, 8, 9 and 10 continue into the next child
					// within the same tick. After positions 0, 2 and 7 the sequence yields with
					// Running.
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				// The child returned some result other than Failure or Success: keep idx0 and
				// report Running.
				return BehaveResult.Running;
		
		// Same handling as position 0; only the ticked child differs, here and in every case
		// below.
		case 1:
				switch(Tick10(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 2:
				switch(Tick9(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 3:
				switch(Tick11(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 4:
				switch(Tick2(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 5:
				switch(Tick3(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 6:
				switch(Tick4(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 7:
				switch(Tick8(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 8:
				switch(Tick5(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 9:
				switch(Tick6(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		case 10:
				switch(Tick7(r))
				{
				case BehaveResult.Failure: Reset0(r); return BehaveResult.Failure;
				case BehaveResult.Success: idx0++; 
				if (idx0 >= 11)  { Reset0(r); return BehaveResult.Success; }
					if ((idx0 - 1) == 1) { return Tick0(r); }
					if ((idx0 - 1) == 3) { return Tick0(r); }
					if ((idx0 - 1) == 4) { return Tick0(r); }
					if ((idx0 - 1) == 5) { return Tick0(r); }
					if ((idx0 - 1) == 6) { return Tick0(r); }
					if ((idx0 - 1) == 8) { return Tick0(r); }
					if ((idx0 - 1) == 9) { return Tick0(r); }
					if ((idx0 - 1) == 10) { return Tick0(r); }
				return BehaveResult.Running; }
				return BehaveResult.Running;
		
		}
		// Reached only if idx0 is outside 0 to 10. The cursor is rewound and the sequence counts
		// as succeeded.
		Reset0(r);
		return BehaveResult.Success;
	}

	/// <summary>
	/// Rewinds the cursor and resets the children in cursor order. The rst0 guard makes a second
	/// call without a tick in between do nothing.
	/// </summary>
	private void Reset0(Tree r)
	{ 
		if (!rst0) return;
		idx0=0;
		// Each child reset has its own rst guard, so only children ticked since their last reset
		// call ResetAgent.
		Reset1(r); 
		Reset10(r); 
		Reset9(r); 
		Reset11(r); 
		Reset2(r); 
		Reset3(r); 
		Reset4(r); 
		Reset8(r); 
		Reset5(r); 
		Reset6(r); 
		Reset7(r); 
		rst0=false;
		
	}

	

	/// <summary>
	/// Stop action, ID 25, with no parameters. Like every child below, it ticks the action on the
	/// sender using its own init flag and records the ID as the sender's last ticked action. It
	/// also resets itself as soon as the action finishes, so the reset forward runs on both Success
	/// and Failure.
	/// </summary>
	private BehaveResult Tick1(Tree r) //StopAction
	{
		rst1=true;
		
		SetActiveComponent(1);
		

		// init1 is true only on the first tick of a run, which lets TickAgent call the init
		// forward just then.
		BehaveResult result = r.TickAgent(25, init1, r, string.Empty, 0f);
		r.LastTickedAction = 25;
		// Running keeps the next tick a continuation; a finished result makes the next tick a
		// fresh start.
		init1 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset1(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset1(r);
			return BehaveResult.Failure;
		}

		// Still running: rst1 stays set, so a later Reset0 still resets this action.
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Does nothing unless this node was ticked since its last reset. It marks the next tick as a
	/// first tick and forwards the reset with the same ID and parameters used for ticking.
	/// </summary>
	private void Reset1(Tree r)
	{
		if (!rst1) return;
	
		init1 = true;
		
		r.ResetAgent(25, r, string.Empty, 0f);
		rst1=false;
	}
	

	/// <summary>
	/// StartAnimation, ID 23, with string "Fly breath fire"; it follows the same pattern as Tick1.
	/// </summary>
	private BehaveResult Tick2(Tree r) //StartAnimationAction
	{
		rst2=true;
		
		SetActiveComponent(2);
		

		BehaveResult result = r.TickAgent(23, init2, r, "Fly breath fire", 0f);
		r.LastTickedAction = 23;
		init2 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset2(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset2(Tree r)
	{
		if (!rst2) return;
	
		init2 = true;
		
		r.ResetAgent(23, r, "Fly breath fire", 0f);
		rst2=false;
	}
	

	/// <summary>
	/// Wait, ID 29, with float 0.1. Its Success continues straight into EnableBreath "True" in the
	/// same tick.
	/// </summary>
	private BehaveResult Tick3(Tree r) //WaitAction
	{
		rst3=true;
		
		SetActiveComponent(3);
		

		BehaveResult result = r.TickAgent(29, init3, r, string.Empty, 0.1f);
		r.LastTickedAction = 29;
		init3 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset3(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset3(Tree r)
	{
		if (!rst3) return;
	
		init3 = true;
		
		r.ResetAgent(29, r, string.Empty, 0.1f);
		rst3=false;
	}
	

	/// <summary>
	/// EnableBreath, ID 9, with string "True". Tick6 runs the same action with "False" later in the
	/// sequence.
	/// </summary>
	private BehaveResult Tick4(Tree r) //EnableBreathAction
	{
		rst4=true;
		
		SetActiveComponent(4);
		

		BehaveResult result = r.TickAgent(9, init4, r, "True", 0f);
		r.LastTickedAction = 9;
		init4 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset4(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset4(Tree r)
	{
		if (!rst4) return;
	
		init4 = true;
		
		r.ResetAgent(9, r, "True", 0f);
		rst4=false;
	}
	

	/// <summary>
	/// Wait, ID 29, with float 2, at cursor position 8.
	/// </summary>
	private BehaveResult Tick5(Tree r) //WaitAction
	{
		rst5=true;
		
		SetActiveComponent(5);
		

		BehaveResult result = r.TickAgent(29, init5, r, string.Empty, 2f);
		r.LastTickedAction = 29;
		init5 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset5(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset5(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset5(Tree r)
	{
		if (!rst5) return;
	
		init5 = true;
		
		r.ResetAgent(29, r, string.Empty, 2f);
		rst5=false;
	}
	

	/// <summary>
	/// EnableBreath with "False", at cursor position 9.
	/// </summary>
	private BehaveResult Tick6(Tree r) //EnableBreathAction
	{
		rst6=true;
		
		SetActiveComponent(6);
		

		BehaveResult result = r.TickAgent(9, init6, r, "False", 0f);
		r.LastTickedAction = 9;
		init6 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset6(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset6(Tree r)
	{
		if (!rst6) return;
	
		init6 = true;
		
		r.ResetAgent(9, r, "False", 0f);
		rst6=false;
	}
	

	/// <summary>
	/// StartAnimation "Fly in place", the last child; its Success finishes the sequence. Tick10
	/// runs the same action with the same parameters but keeps its own init and reset flags.
	/// </summary>
	private BehaveResult Tick7(Tree r) //StartAnimationAction
	{
		rst7=true;
		
		SetActiveComponent(7);
		

		BehaveResult result = r.TickAgent(23, init7, r, "Fly in place", 0f);
		r.LastTickedAction = 23;
		init7 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset7(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset7(Tree r)
	{
		if (!rst7) return;
	
		init7 = true;
		
		r.ResetAgent(23, r, "Fly in place", 0f);
		rst7=false;
	}
	

	/// <summary>
	/// AttackWizard, ID 4, with string "EldriarFireballs" and float 0.4. Its Success makes the
	/// sequence yield until the next tick before Wait 2 starts.
	/// </summary>
	private BehaveResult Tick8(Tree r) //AttackWizardAction
	{
		rst8=true;
		
		SetActiveComponent(8);
		

		BehaveResult result = r.TickAgent(4, init8, r, "EldriarFireballs", 0.4f);
		r.LastTickedAction = 4;
		init8 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset8(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset8(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset8(Tree r)
	{
		if (!rst8) return;
	
		init8 = true;
		
		r.ResetAgent(4, r, "EldriarFireballs", 0.4f);
		rst8=false;
	}
	

	/// <summary>
	/// Glow, ID 15, with float 0.4. After it succeeds, the sequence yields for one tick before the
	/// wait with parameter 3.
	/// </summary>
	private BehaveResult Tick9(Tree r) //GlowAction
	{
		rst9=true;
		
		SetActiveComponent(9);
		

		BehaveResult result = r.TickAgent(15, init9, r, string.Empty, 0.4f);
		r.LastTickedAction = 15;
		init9 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset9(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset9(Tree r)
	{
		if (!rst9) return;
	
		init9 = true;
		
		r.ResetAgent(15, r, string.Empty, 0.4f);
		rst9=false;
	}
	

	/// <summary>
	/// StartAnimation "Fly in place" at cursor position 1. Its Success continues straight into Glow
	/// in the same tick.
	/// </summary>
	private BehaveResult Tick10(Tree r) //StartAnimationAction
	{
		rst10=true;
		
		SetActiveComponent(10);
		

		BehaveResult result = r.TickAgent(23, init10, r, "Fly in place", 0f);
		r.LastTickedAction = 23;
		init10 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset10(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset10(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	private void Reset10(Tree r)
	{
		if (!rst10) return;
	
		init10 = true;
		
		r.ResetAgent(23, r, "Fly in place", 0f);
		rst10=false;
	}
	

	/// <summary>
	/// Wait, ID 29, with float 3, at cursor position 3. Its Success continues straight into the
	/// breath-fire animation.
	/// </summary>
	private BehaveResult Tick11(Tree r) //WaitAction
	{
		rst11=true;
		
		SetActiveComponent(11);
		

		BehaveResult result = r.TickAgent(29, init11, r, string.Empty, 3f);
		r.LastTickedAction = 29;
		init11 = result != BehaveResult.Running;
		
		switch (result) {
		case BehaveResult.Success:
			Reset11(r);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset11(r);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Same guard and order as Reset1, using this child's ID and parameters.
	/// </summary>
	private void Reset11(Tree r)
	{
		if (!rst11) return;
	
		init11 = true;
		
		r.ResetAgent(29, r, string.Empty, 3f);
		rst11=false;
	}
	
}
