/*
 * Runs a fixed behaviour tree named "PREHISTORIC/BasiliskWander", one step per Tick call. At the
 * root a priority selector picks one of three sequences, which work through Stop, StartAnimation,
 * Wait, WalkRandomDir and RandomRotate actions and Duration decorators. Each node is a private
 * TickN/ResetN pair plus idxN, initN and rstN fields that persist between calls, so a node that
 * returns Running resumes where it left off on the next Tick. Leaf nodes call sender.TickAgent
 * with an action or decorator id and parameters. TickAgent passes that id to forward delegates set
 * through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or to the sender's
 * agent when none is set. Reset unwinds the node state through Reset0, and is postponed until the
 * end of Tick when it arrives during a tick.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT35 : Behave.Runtime.Tree
{
	/// <summary>
	/// Number of the node whose TickN last ran, set through SetActiveComponent; -1 until the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action or decorator id of the TickAgent or ResetAgent call in progress, exposed through
	/// ActiveID, and set back to -1 when that call ends.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Parameters of the TickAgent call in progress; TickAgent sets them back to 0 and an empty
	/// string before it returns.
	/// </summary>
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Settable through ActiveContext as an int and cast back to ContextType; Reset puts it back to
	/// Unknown.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	/// <summary>
	/// Agent and data are set only for the length of a Tick or Reset call and nulled afterwards, so
	/// ActiveAgent and ActiveData return null outside one.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData = null;
	/// <summary>
	/// The setters of LastTickedAction and LastTickedDecorator also copy the value into lastTicked,
	/// so LastTicked holds whichever of the two was set most recently.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	private Behave.Runtime.Tree activeReferenceTree = null;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to decide whether to postpone itself.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset call that arrives during a tick; Tick carries out the reset after Tick0
	/// returns.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Copy of the init flag of the latest TickAgent call, exposed through TickInit; unlike the
	/// numbered flags it is not cleared after the call.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Per-node start flags: true means the node's next tick is a fresh start. Priority selectors
	/// choose a child only while theirs is true, and leaves and decorators pass theirs to
	/// TickAgent. Sequence nodes 1, 10 and 15 have none and track progress with their idx field
	/// instead.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	private bool init16 = true;
	private bool init17 = true;
	private bool init18 = true;
	private bool init19 = true;
	/// <summary>
	/// Forward delegates per id: the AIF, ATF and ARF fields, and DIF, DTF and DRF for id 23, are
	/// filled by SetInitForward, SetTickForward and SetResetForward. TickAgent and ResetAgent call
	/// them when they are not null.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFRandomRotate;
	private TickForward ATFRandomRotate;
	private ResetForward ARFRandomRotate;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;


	/// <summary>
	/// Runs Core.Init before the base Init(agent); with reflectAgent true it then binds forwards by
	/// name from the agent object through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT35(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();

		Init(agent);
	
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Shorthand that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT35(Behave.Runtime.IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Calls only Core.Init; no agent is passed to Init and no forwards are reflected, so every
	/// delegate field stays null until set and TickAgent falls back to the sender's agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT35()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions {get {return typeof(BLBehaviourLibraryPrehistoric.ActionType);}}
	public override bool TickActive   {get {return tickActive;}}
	public override int ActiveContext {get {return (int)activeContext;} set {activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;}}
	public override float Frequency {get {return 3f;}}
	public override int ActiveID   {get {return activeID;}}
	public override string ActiveStringParameter   {get {return activeStringParameter;}}
	public override float ActiveFloatParameter   {get {return activeFloatParameter;}}
	public override Behave.Runtime.IAgent ActiveAgent   {get {return activeAgent;}}
	public override object ActiveData {get {return activeData;}}
	public override int LastTicked {get {return lastTicked;}}
	public override int LastTickedAction {get {return (int)lastTickedAction;}
		set	{ lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction;}}
	public override int LastTickedDecorator {get {return (int)lastTickedDecorator;}
		set	{ lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}}
	public override float LastTickTime {get {return lastTickTime;}}
	public override string Name {get {return "PREHISTORIC/BasiliskWander";}}
	public override string ToString() {return Name;}
	public override int ActiveComponent {get {return activeComponent;}}
	public override bool TickInit {get {return init;}}
	public override Behave.Runtime.Tree ActiveReferenceTree {get{ return activeReferenceTree; }}
	public override int DataSize {get { return 106;}}
	public override bool DebugAvailable {get {return false ;}}
	public override byte[] AssetData {get {return null;}}
	/// <summary>
	/// The setter discards the value, so Plugged reads true whatever is assigned.
	/// </summary>
	public override bool Plugged {get {return true;} set {}}

	/// <summary>
	/// Records the node being ticked and clears activeReferenceTree on each call.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Runs one step of the tree. The agent, data and time are stored for the length of the call so
	/// nodes and delegates can read them. They are cleared before any postponed reset runs, and
	/// that reset receives the same agent, sender and data as the tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent =  null;
		tickActive = false;
		// A Reset that arrived while Tick0 was running only set resetRequest; it is carried out
		// here once tickActive is false, so node state is not cleared while Tick0 is still using
		// it.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
			
		return result;
	}

	/// <summary>
	/// Clears all node state through Reset0 and sets the last ticked action, decorator and context
	/// back to Unknown. Reset0 does nothing unless Tick0 has run since the last reset, because only
	/// Tick0 sets rst0.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Inside a tick the reset is postponed; Tick reads the flag once Tick0 returns.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;
			
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent =  null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

    /// <summary>
    /// Runs one action or decorator, picked by id, for a leaf or decorator node. The id and
    /// parameters are stored first, so forward delegates can read them through ActiveID,
    /// ActiveStringParameter and ActiveFloatParameter. Ids 14, 17, 18, 20, 21 and 23 are handled;
    /// any other id is logged and gives Failure.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;


        switch(id)
        {
            // For each id: when init is true and an init delegate is set, its Failure ends the
            // call with Failure. Any other init result falls through to the tick delegate in the
            // same call, so a fresh start runs init and tick back to back. Without a tick delegate
            // the sender's ActiveAgent.Tick gives the result, even when the init delegate ran.
            case 18:
            {
	            if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
	            {
	            	result = Behave.Runtime.BehaveResult.Failure;
	            }
	            else if(ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{	
	               	result = sender.ActiveAgent.Tick(sender);
				}
                break;
            }
            case 17:
            {
	            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
	            {
	            	result = Behave.Runtime.BehaveResult.Failure;
	            }
	            else if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{	
	               	result = sender.ActiveAgent.Tick(sender);
				}
                break;
            }
            case 20:
            {
	            if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
	            {
	            	result = Behave.Runtime.BehaveResult.Failure;
	            }
	            else if(ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{	
	               	result = sender.ActiveAgent.Tick(sender);
				}
                break;
            }
            case 21:
            {
	            if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
	            {
	            	result = Behave.Runtime.BehaveResult.Failure;
	            }
	            else if(ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else
				{	
	               	result = sender.ActiveAgent.Tick(sender);
				}
                break;
            }
            case 14:
            {
	            if(init && AIFRandomRotate != null && AIFRandomRotate(sender) == Behave.Runtime.BehaveResult.Failure)
	            {
	            	result = Behave.Runtime.BehaveResult.Failure;
	            }
	            else if(ATFRandomRotate != null)
				{
					result = ATFRandomRotate(sender);
				}
				else
				{	
	               	result = sender.ActiveAgent.Tick(sender);
				}
                break;
            }
            // The Duration decorator follows the same init-then-tick order; Tick13 and Tick17 read
            // its result to decide whether and how to tick their child.
            case 23:
            {
	            if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
	            {
	            	result = Behave.Runtime.BehaveResult.Failure;
	            }
	            else if(DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{	
	               	result = sender.ActiveAgent.Tick(sender);
				}
                break;
            }
            default: 
	        {
	            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
	            result = Behave.Runtime.BehaveResult.Failure;
	            break;
	        }
        }
		
		// Cleared on every path, including the invalid id path; this.init keeps its value.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;

		return result;
    }

	/// <summary>
	/// Passes the reset for the action or decorator with the given id. A bound reset delegate
	/// handles it alone and the method returns at once. An unbound one, or an id not listed here,
	/// falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

        switch(id)
        {
            case 18:
            {
                if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
                break;
            }
            case 17:
            {
                if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
                break;
            }
            case 20:
            {
                if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
                break;
            }
            case 21:
            {
                if(ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
                break;
            }
            case 14:
            {
                if(ARFRandomRotate != null)
				{
					ARFRandomRotate(sender);
					activeID = -1;
					return;
				}
                break;
            }
            case 23:
            {
                if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
                break;
            }
        }
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores the delegate in the field for id and returns true; an unknown id leaves every field
	/// untouched and returns false. Passing null clears the field, after which TickAgent skips the
	/// init step for that id.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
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
            case 14:
				AIFRandomRotate = init;
				break;
            case 23:
				DIFDuration = init;
				break;
            default: return false;
        }
        return true;
	}
	/// <summary>
	/// Same id mapping for tick delegates; a null delegate makes TickAgent fall back to
	/// sender.ActiveAgent.Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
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
            case 14:
				ATFRandomRotate = tick;
				break;
            case 23:
				DTFDuration = tick;
				break;
            default: return false;
        }
        return true;
	}
	/// <summary>
	/// Same id mapping for reset delegates; a null one makes ResetAgent use
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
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
            case 14:
				ARFRandomRotate = reset;
				break;
            case 23:
				DRFDuration = reset;
				break;
            default: return false;
        }
        return true;
	}

	/// <summary>
	/// Hands each id, with a name, to the base ReflectForwards along with target. These are the
	/// same six ids that TickAgent, ResetAgent and the Set*Forward methods accept, so an id changed
	/// in one place has to change in all of them.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target returns before any id is handed on.
		if(target == null)
			return;

        base.ReflectForwards(target, 18, "StopAction");
        base.ReflectForwards(target, 17, "StartAnimationAction");
        base.ReflectForwards(target, 20, "WaitAction");
        base.ReflectForwards(target, 21, "WalkRandomDirAction");
        base.ReflectForwards(target, 14, "RandomRotateAction");
        base.ReflectForwards(target, 23, "DurationDecorator");
	}

	/// <summary>
	/// Passes each of the eighteen delegate fields by reference, with target, to
	/// Resources.ClearDelegate, which can then replace the field itself; a delegate field for a new
	/// id needs its own line here.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFRandomRotate, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFRandomRotate, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFRandomRotate, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Child chosen by the root selector: 1, 10 or 15 after selection, 0 after a reset.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Set by Tick0 and cleared by Reset0, so Reset0 skips a subtree that has not run since its
	/// last reset.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Root priority selector. On a fresh start it asks the agent's SelectTopPriority which of
	/// three outputs wins, and maps outputs 1, 2 and 3 to the sequences Tick1, Tick10 and Tick15.
	/// While the chosen child reports Running, init0 stays false and later ticks resume that child
	/// without selecting again. Success or Failure resets the whole subtree, so the next tick
	/// selects again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		
		SetActiveComponent(0);
		if(init0)
		{
			// The int array is passed through unchanged. Unknown, or any output past the third,
			// returns Failure before a child runs, leaving init0 true so the next tick selects
			// again.
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,2,0,1,2}))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
				{
					idx0 = 1;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
				{
					idx0 = 10;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
				{
					idx0 = 15;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
				{
					return Behave.Runtime.BehaveResult.Failure;
				}
				default:
				{
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
		}
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		// An idx0 outside 1, 10 and 15 leaves result at Failure, which resets the subtree below.
		switch(idx0)
		{
			case 1:
			{
				result = Tick1(sender);
				break;
			}
			case 10:
			{
				result = Tick10(sender);
				break;
			}
			case 15:
			{
				result = Tick15(sender);
				break;
			}
		}
		
		// Example: Tick1 returns Running after its first child succeeds, so Tick0 returns Running
		// with init0 false, and the next Tick goes straight to Tick1.
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			case Behave.Runtime.BehaveResult.Running:
			{
				init0 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			default: return Behave.Runtime.BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Resets all three children, not only the selected one; each child's own rst flag turns the
	/// call into a no-op for children that never ran.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0)
			return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		Reset15(sender);
		rst0 = false;
	}
	/// <summary>
	/// Position in the sequence: 0 runs Tick2, 1 runs Tick3, 2 runs Tick9.
	/// </summary>
	private int idx1 = 0;
	private bool rst1 = false;
	/// <summary>
	/// Sequence: Stop, then one of five StartAnimation choices, then Wait. A child success advances
	/// idx1 by one but returns Running, so at most one child finishes per tick. Trace: tick 1,
	/// Tick2 succeeds and idx1 becomes 1, Running; tick 2, Tick3 succeeds and idx1 becomes 2,
	/// Running; tick 3, Tick9 succeeds and idx1 becomes 3, so Reset1 runs and the result is
	/// Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx1)
		{
			case 0:
			{
				result = Tick2(sender);
				break;
			}
			case 1:
			{
				result = Tick3(sender);
				break;
			}
			case 2:
			{
				result = Tick9(sender);
				break;
			}
			// An idx1 outside 0 to 2 counts as a finished sequence: reset and Success.
			default:
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx1++;
				if(idx1 >= 3)
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			// Any child Failure fails the whole sequence, and Reset1 sets idx1 back to 0, so the
			// next run starts again at Tick2.
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1)
			return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset9(sender);
		rst1 = false;
	}
	private bool rst2 = false;
	/// <summary>
	/// Leaf for action 18 with no parameters. The init flag passed in is true on a fresh start;
	/// after a Running result it becomes false, so the next call continues the action instead of
	/// running its init delegate again. A finished action is reset at once, which also sets init2
	/// back to true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent(18, init2, sender, string.Empty, 0.0f);
		// Recorded on sender; the setter also updates its LastTicked.
		sender.LastTickedAction = 18;
		init2 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Runs only when Tick2 has run since its last reset, so ResetAgent for id 18 is not called for
	/// a leaf that never started.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2)
			return;
		init2 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.0f);
		rst2 = false;		
	}
	private int idx3 = 0;
	private bool rst3 = false;
	/// <summary>
	/// Priority selector over five StartAnimation leaves, each with its own animation string. The
	/// choice is made only while init3 is true and is kept while the chosen leaf runs, as in Tick0.
	/// Outputs 1 to 5 map to Tick4 to Tick8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		
		SetActiveComponent(3);
		if(init3)
		{
			// Unknown, or an output past the fifth, fails Tick3 and with it the enclosing sequence
			// Tick1.
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,2,5,6,0,1,2,5,6}))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
				{
					idx3 = 4;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
				{
					idx3 = 5;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
				{
					idx3 = 6;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput4:
				{
					idx3 = 7;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput5:
				{
					idx3 = 8;
					break;
				}
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
				{
					return Behave.Runtime.BehaveResult.Failure;
				}
				default:
				{
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
		}
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx3)
		{
			case 4:
			{
				result = Tick4(sender);
				break;
			}
			case 5:
			{
				result = Tick5(sender);
				break;
			}
			case 6:
			{
				result = Tick6(sender);
				break;
			}
			case 7:
			{
				result = Tick7(sender);
				break;
			}
			case 8:
			{
				result = Tick8(sender);
				break;
			}
		}
		
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			case Behave.Runtime.BehaveResult.Running:
			{
				// Keeps the current choice for the next tick.
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			default: return Behave.Runtime.BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Clears the choice and resets all five leaves; only those that ran do anything.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3)
			return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst3 = false;
	}
	private bool rst4 = false;
	/// <summary>
	/// Same leaf pattern as Tick2, for action 17 with the string "Roar"; ResetAgent receives the
	/// same string.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init4, sender, "Roar", 0.0f);
		sender.LastTickedAction = 17;
		init4 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4)
			return;
		init4 = true;
		sender.ResetAgent(17, sender, "Roar", 0.0f);
		rst4 = false;		
	}
	private bool rst5 = false;
	/// <summary>
	/// Action 17 leaf with the string "Whip tail".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init5, sender, "Whip tail", 0.0f);
		sender.LastTickedAction = 17;
		init5 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!rst5)
			return;
		init5 = true;
		sender.ResetAgent(17, sender, "Whip tail", 0.0f);
		rst5 = false;		
	}
	private bool rst6 = false;
	/// <summary>
	/// Action 17 leaf with the string "Magic".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init6, sender, "Magic", 0.0f);
		sender.LastTickedAction = 17;
		init6 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!rst6)
			return;
		init6 = true;
		sender.ResetAgent(17, sender, "Magic", 0.0f);
		rst6 = false;		
	}
	private bool rst7 = false;
	/// <summary>
	/// Action 17 leaf with the string "Stand".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init7, sender, "Stand", 0.0f);
		sender.LastTickedAction = 17;
		init7 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!rst7)
			return;
		init7 = true;
		sender.ResetAgent(17, sender, "Stand", 0.0f);
		rst7 = false;		
	}
	private bool rst8 = false;
	/// <summary>
	/// Leaf nodes 4 to 8 differ only in node number, init flag and string; a changed string has to
	/// change in both the TickN and the ResetN of its pair.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init8, sender, "Stand2", 0.0f);
		sender.LastTickedAction = 17;
		init8 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!rst8)
			return;
		init8 = true;
		sender.ResetAgent(17, sender, "Stand2", 0.0f);
		rst8 = false;		
	}
	private bool rst9 = false;
	/// <summary>
	/// Action 20 leaf with float parameter 0.5 and no string; the last step of sequence Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init9, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 20;
		init9 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(!rst9)
			return;
		init9 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.5f);
		rst9 = false;		
	}
	/// <summary>
	/// Position in the sequence: 0 runs Tick11, 1 runs Tick12, 2 runs Tick13.
	/// </summary>
	private int idx10 = 0;
	private bool rst10 = false;
	/// <summary>
	/// Second sequence of the root: Stop, the "Stand" animation, then the Duration decorator around
	/// RandomRotate. Stepping and failing work as in Tick1, so it takes at least three ticks to
	/// succeed.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx10)
		{
			case 0:
			{
				result = Tick11(sender);
				break;
			}
			case 1:
			{
				result = Tick12(sender);
				break;
			}
			case 2:
			{
				result = Tick13(sender);
				break;
			}
			default:
			{
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx10++;
				if(idx10 >= 3)
				{
					Reset10(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(!rst10)
			return;
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst10 = false;
	}
	private bool rst11 = false;
	/// <summary>
	/// Action 18 leaf, the first step of Tick10.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result = sender.TickAgent(18, init11, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 18;
		init11 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(!rst11)
			return;
		init11 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.0f);
		rst11 = false;		
	}
	private bool rst12 = false;
	/// <summary>
	/// Action 17 leaf with "Stand". It shares the action id and string with Tick7 but has its own
	/// init12 and rst12, so the two nodes keep separate state.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init12, sender, "Stand", 0.0f);
		sender.LastTickedAction = 17;
		init12 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(!rst12)
			return;
		init12 = true;
		sender.ResetAgent(17, sender, "Stand", 0.0f);
		rst12 = false;		
	}
	private bool rst13 = false;
	/// <summary>
	/// Decorator node for id 23 with float parameter 1.0, wrapping Tick14. Success ticks the child
	/// once and passes the child's end result up. Failure resets decorator and child and returns
	/// Success. Running ticks the child and, if it finishes, resets only the child so it starts
	/// fresh next tick, while the decorator keeps returning Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		// init13 goes false only on the paths below that return Running, so TickAgent sees init
		// true on the decorator's first tick and again after any reset.
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init13, sender, string.Empty, 1.0f);
		sender.LastTickedDecorator = 23;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick14(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset13(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset13(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						init13 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			// Decorator Failure ends the node as Success, which the sequence Tick10 counts as a
			// finished step.
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// Example: the decorator reports Running and RandomRotate succeeds; Reset14 leaves
			// init14 true, so the next tick starts RandomRotate again through its init delegate
			// while Tick13 stays Running.
			default:
			{
				switch(Tick14(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset14(sender);
						break;
					}
				}
				init13 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent with the same 1.0 parameter, then its child.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if(!rst13)
			return;
		init13 = true;
		sender.ResetAgent(23, sender, string.Empty, 1.0f);
		Reset14(sender);
		rst13 = false;
	}
	private bool rst14 = false;
	/// <summary>
	/// Action 14 leaf with no parameters, ticked only from Tick13.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult result = sender.TickAgent(14, init14, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 14;
		init14 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if(!rst14)
			return;
		init14 = true;
		sender.ResetAgent(14, sender, string.Empty, 0.0f);
		rst14 = false;		
	}
	private int idx15 = 0;
	private bool rst15 = false;
	/// <summary>
	/// Third sequence of the root: the "Move" animation, the Duration decorator around
	/// WalkRandomDir, then Stop. It steps and fails by the same rules as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx15)
		{
			case 0:
			{
				result = Tick16(sender);
				break;
			}
			case 1:
			{
				result = Tick17(sender);
				break;
			}
			case 2:
			{
				result = Tick19(sender);
				break;
			}
			default:
			{
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx15++;
				if(idx15 >= 3)
				{
					Reset15(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset15(Behave.Runtime.Tree sender)
	{
		if(!rst15)
			return;
		idx15 = 0;
		Reset16(sender);
		Reset17(sender);
		Reset19(sender);
		rst15 = false;
	}
	private bool rst16 = false;
	/// <summary>
	/// Action 17 leaf with "Move", the first step of Tick15.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init16, sender, "Move", 0.0f);
		sender.LastTickedAction = 17;
		init16 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if(!rst16)
			return;
		init16 = true;
		sender.ResetAgent(17, sender, "Move", 0.0f);
		rst16 = false;		
	}
	private bool rst17 = false;
	/// <summary>
	/// Decorator id 23 with float 1.5 around Tick18. It branches on the decorator result as Tick13
	/// does, so while the decorator runs, WalkRandomDir restarts each time it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init17, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 23;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick18(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset17(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset17(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						init17 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset17(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch(Tick18(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset18(sender);
						break;
					}
				}
				init17 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets the decorator with the same 1.5 parameter, then its child Tick18.
	/// </summary>
	private void Reset17(Behave.Runtime.Tree sender)
	{
		if(!rst17)
			return;
		init17 = true;
		sender.ResetAgent(23, sender, string.Empty, 1.5f);
		Reset18(sender);
		rst17 = false;
	}
	private bool rst18 = false;
	/// <summary>
	/// Action 21 leaf with float 0.5, ticked only from Tick17.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		Behave.Runtime.BehaveResult result = sender.TickAgent(21, init18, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 21;
		init18 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset18(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset18(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset18(Behave.Runtime.Tree sender)
	{
		if(!rst18)
			return;
		init18 = true;
		sender.ResetAgent(21, sender, string.Empty, 0.5f);
		rst18 = false;		
	}
	private bool rst19 = false;
	/// <summary>
	/// Action 18 leaf, the last step of Tick15; its success completes the sequence, and Tick0 then
	/// resets and selects again on the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		Behave.Runtime.BehaveResult result = sender.TickAgent(18, init19, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 18;
		init19 = (result != Behave.Runtime.BehaveResult.Running);
		
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset19(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset19(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset19(Behave.Runtime.Tree sender)
	{
		if(!rst19)
			return;
		init19 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.0f);
		rst19 = false;		
	}
}
