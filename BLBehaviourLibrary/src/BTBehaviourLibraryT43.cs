/// <summary>
/// Runs the behaviour tree named "MOB/WormEvade": a two-step sequence that first runs action 27
/// with the string parameter "crawl" and then runs action 11. Tick records the agent, data and
/// time, then calls Tick0. Tick0 picks the current child by idx0, and each child calls back into
/// sender.TickAgent. TickAgent sends each action to a bound delegate if there is one, otherwise to
/// the BABehaviourLibrary_BehaviourImpl agent's methods, and otherwise to the agent's own Tick. A
/// Reset that arrives while a tick is in progress is held in resetRequest and carried out when the
/// tick ends. The rst flags make each Reset method do nothing unless its part has been ticked since
/// it was last reset.
/// </summary>
public class BTBehaviourLibraryT43 : Behave.Runtime.Tree {
    #region Variables

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }

    public override bool TickActive { get { return tickActive; } }

    /// <summary>
    /// The context is kept as a ContextType but exposed as an int, so both the getter and the
    /// setter cast between the two.
    /// </summary>
    public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType) value; } }

    public override float Frequency { get { return 1.000000f; } }

    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// The setter also copies the value into lastTicked, so LastTicked holds whichever action or
    /// decorator id was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int) lastTickedAction; } set {lastTickedAction = (BLBehaviourLibrary.ActionType) value; lastTicked = (int) lastTickedAction;} }

    public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set {lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value; lastTicked = (int) lastTickedDecorator;} }

    public override float LastTickTime { get { return lastTickTime; } }

    public override string Name { get { return "MOB/WormEvade"; } }

    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }

    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 46; } }

    public override bool DebugAvailable { get { return false; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// The getter returns true whatever is assigned, because the setter discards its value.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    private int activeComponent = -1;

    private int activeID = -1;

    private float activeFloatParameter;

    private string activeStringParameter = string.Empty;

    private Behave.Runtime.IAgent activeAgent;

    private object activeData;

    private Behave.Runtime.Tree activeReferenceTree;

    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

    private float lastTickTime;

    private int lastTicked;

    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// This starts true so that the first TickAgent call for action 27 runs its init step. Tick1
    /// clears it while the action returns Running, and Reset1 sets it again.
    /// </summary>
    private bool init1 = true;

    private bool init2 = true;

    private bool tickActive;

    /// <summary>
    /// Set by Reset when it is called during a tick. Tick checks it after Tick0 returns and then
    /// runs the reset it put off.
    /// </summary>
    private bool resetRequest;

    private bool init;

    #endregion

    #region Public and Internal Methods

    internal BTBehaviourLibraryT43() { Behave.Runtime.Core.Init(); }

    /// <summary>
    /// When reflectAgent is true, ReflectForwards binds delegates that it finds by name on the
    /// agent.
    /// </summary>
    internal BTBehaviourLibraryT43(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();
        if (resetRequest) {}
        base.Init(agent);	
        if(reflectAgent) { ReflectForwards(agent); }
    }

    internal BTBehaviourLibraryT43(Behave.Runtime.IAgent agent) : this(agent, true) {}

    /// <summary>
    /// Passes false because TickAgent and ResetAgent already call the action methods of a
    /// BABehaviourLibrary_BehaviourImpl agent directly when no delegate is bound.
    /// </summary>
    internal BTBehaviourLibraryT43(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}

    /// <summary>
    /// activeAgent and activeData are set only for the length of Tick0, and both are cleared before
    /// any reset that was put off runs.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive      = true;
        activeAgent     = agent;
        activeData      = data;
        lastTickTime    = Behave.Runtime.Resources.Time;
        
        Behave.Runtime.BehaveResult result = Tick0(sender);
		
        activeData      = null;
        activeAgent     = null;
        tickActive      = false;
	
        // A Reset call made from inside Tick0 only set this flag, so the real reset happens here,
        // once tickActive is false again.
        if (resetRequest) { Reset(agent, sender, data); }
	
        return result;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Resetting partway through a tick would change the sequence state under the running
        // Tick0, so the request is stored and Tick carries it out afterwards.
        if (tickActive) { resetRequest = true; return; }	
        resetRequest            = false;
        activeAgent             = agent;
        activeData              = data;
	
        Reset0(sender);
		
        activeData          = null;
        activeAgent         = null;
        // Clearing the last-ticked action, the decorator and the context makes the tree read as
        // idle after a reset.
        lastTickedAction    = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext       = BLBehaviourLibrary.ContextType.Unknown;
    } 
	
    /// <summary>
    /// Sends an action id to its init and tick handlers, then clears the active id and parameters
    /// before returning the result.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID        = id;	
        this.init       = init;	
        activeStringParameter   = stringParameter;
        activeFloatParameter    = floatParameter;
	
        switch (id) { 
            case 27: //StartAnimation
		
                // The init step runs only on the first tick of an action. If init returns Failure,
                // the tick step is skipped and the action fails at once.
                if (init) {		
                    if (AIFStartAnimation != null) { if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } } 
                }
					
                // The handlers are tried in this order: the bound tick delegate, then the
                // BABehaviourLibrary_BehaviourImpl method, then the agent's general Tick.
                if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStartAnimationAction(sender); }
                else { result = sender.ActiveAgent.Tick(sender); } break; 
				
            case 11: //EvadeTarget
		
                if (init) {		
                    if (AIFEvadeTarget != null) { if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } } 
                }
					
                if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickEvadeTargetAction(sender); }
                else { result = sender.ActiveAgent.Tick(sender); } break; 
				
            // An id this tree does not know is logged as an error and treated as Failure.
            default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
        }
	
        activeID                = -1;	
        activeStringParameter   = string.Empty;
        activeFloatParameter    = 0;
	
        return result;	
    }

    /// <summary>
    /// If a reset delegate is bound, it replaces both the agent-specific reset and the agent's
    /// general Reset, and the method returns early.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID                = id;	
        activeStringParameter   = stringParameter;
        activeFloatParameter    = floatParameter;
	
        switch (id) { 
            case 27: //StartAnimation
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } 
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStartAnimationAction(sender); } break;
				
            case 11: //EvadeTarget
                if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } 
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetEvadeTargetAction(sender); } break;
        }
	
        // The agent's general Reset runs after the agent-specific reset, and it also runs for any
        // id the switch does not match.
        sender.ActiveAgent.Reset(sender); activeID = -1;	
        activeStringParameter   = string.Empty; 
        activeFloatParameter    = 0;	
    }

    /// <summary>
    /// Returns false for an id this tree does not use, so the caller can tell that nothing was
    /// bound.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) { 
            case 27: AIFStartAnimation = init; break; 
            case 11: AIFEvadeTarget = init; break; 
            default: return false;
        }
	
        return true;
    }

    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) { 
            case 27: ATFStartAnimation = tick; break; 
            case 11: ATFEvadeTarget = tick; break; 
            default: return false;
        }
	
        return true;
    }

    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) { 
            case 27: ARFStartAnimation = reset; break; 
            case 11: ARFEvadeTarget = reset; break; 
            default: return false;
        }
	
        return true;
    }

    /// <summary>
    /// Each id is paired with the member name stem that the base class uses to find delegates on
    /// the target.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {	
            base.ReflectForwards(target, 27, "StartAnimationAction"); 
            base.ReflectForwards(target, 11, "EvadeTargetAction"); 
        }
    }

    /// <summary>
    /// Each of the six delegate fields is passed by reference to ClearDelegate along with target.
    /// </summary>
    public override void ResetForwards(object target) {		
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target); 
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target); 
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
            
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target); 
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target); 
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target); 
        
    }

    #endregion
	
    #region Private and Protected Methods

    /// <summary>
    /// Only leaf actions are components here, so no reference tree is active at any time.
    /// </summary>
    private void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null;  }
	
    private Behave.Runtime.TickForward AIFStartAnimation;

    private Behave.Runtime.TickForward ATFStartAnimation;

    private Behave.Runtime.ResetForward ARFStartAnimation;
	
    private Behave.Runtime.TickForward AIFEvadeTarget;

    private Behave.Runtime.TickForward ATFEvadeTarget;

    private Behave.Runtime.ResetForward ARFEvadeTarget;
	
    #endregion

    #region Generated Evaluation

    /// <summary>
    /// Holds the position of the sequence in Tick0: 0 means action 27, 1 means action 11, and it
    /// returns to 0 on reset.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Each flag is set when its part is ticked and cleared when it is reset, so a reset of a part
    /// that has not been ticked does nothing.
    /// </summary>
    private bool rst0;

    private bool rst1;

    private bool rst2;

    /// <summary>
    /// For example: at idx0=0, Tick1 succeeds, so idx0 becomes 1 and the method returns Running. On
    /// the next tick Tick2 succeeds, idx0 becomes 2, and 2 ≥ 2 resets the sequence and returns
    /// Success. Each child therefore takes at least one tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true; SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
		
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            // An out-of-range index resets the sequence and counts as Success.
            default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
        }
		
        switch(result) {
            case Behave.Runtime.BehaveResult.Success: idx0 += 1; if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
            // A Failure from either child ends the sequence: it resets both children and returns
            // Failure. Running is passed up without changing idx0.
            case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure; default: return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resetting the sequence also resets both children, but each child's flag stops it from
    /// calling ResetAgent if it was not ticked.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) { if (!rst0) { return; }
        idx0 = 0; Reset1(sender); Reset2(sender); rst0 = false;
    }

    /// <summary>
    /// Runs action 27 through sender, so it goes through the forwarding in TickAgent, and records
    /// 27 as the last ticked action.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) { rst1 = true; SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent(27, init1, sender, "crawl", 0); sender.LastTickedAction = 27; 
        // init1 stays false while the action returns Running, so the init step runs again only
        // after Success, Failure or a reset.
        init1 = !(result == Behave.Runtime.BehaveResult.Running);
		
        if (result == Behave.Runtime.BehaveResult.Success) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
        if (result == Behave.Runtime.BehaveResult.Failure) { Reset1(sender); return  Behave.Runtime.BehaveResult.Failure; }
		
        return Behave.Runtime.BehaveResult.Running;
    }

	/// <summary>
	/// Sets init1 again so that the next run repeats the init step, and passes the same "crawl"
	/// parameter to ResetAgent.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) { if (!rst1) {return; }
        init1 = true;
        sender.ResetAgent(27, sender, "crawl", 0);
        rst1 = false;
    }

    /// <summary>
    /// The same pattern as Tick1, for action 11 with an empty string parameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) { rst2 = true; SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0); sender.LastTickedAction = 11; 
        init2 = !(result == Behave.Runtime.BehaveResult.Running);
		
        if (result == Behave.Runtime.BehaveResult.Success) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
        if (result == Behave.Runtime.BehaveResult.Failure) { Reset2(sender); return  Behave.Runtime.BehaveResult.Failure; }
		
        return Behave.Runtime.BehaveResult.Running;
    }

	/// <summary>
	/// Sets init2 again and resets action 11 through sender, only when Tick2 has run since the last
	/// reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) { if (!rst2) {return; }
        init2 = true;
        sender.ResetAgent(11, sender, string.Empty, 0);
        rst2 = false;
    }
	
	#endregion
}
