/// <summary>
/// Runs a fixed behaviour tree for one agent: a Stop action, then a priority pick among three
/// action sequences, the last of which ends by ticking a nested tree held in ref17. Tick stores the
/// agent, data and time, walks the TickN methods from Tick0 down, then clears them again. Each
/// sequence or selector keeps its position in an idxN field, so a child that returns Running is
/// resumed on the next call instead of restarting. Leaf nodes do not act themselves but call
/// sender.TickAgent with an action id, and TickAgent and ResetAgent map each id to the init, tick
/// and reset delegates installed by the SetXForward methods or ReflectForwards, falling back to the
/// agent. ResetN methods clear indexes and flags from one node down, guarded by rstN flags so only
/// nodes ticked since their last reset are touched, and a Reset that arrives during a tick is
/// deferred until Tick finishes.
/// </summary>
public class BTBehaviourLibraryDragonLordT0 : Behave.Runtime.Tree {
    // Active data
    int                    activeComponent = -1;
    /// <summary>
    /// activeID, activeStringParameter and activeFloatParameter hold the arguments of the TickAgent
    /// or ResetAgent call in progress; both methods put them back to -1, empty and 0 when they
    /// finish, so the Active* properties only report them while a dispatch is running.
    /// </summary>
    int                    activeID = -1;
    float                  activeFloatParameter;
    string                 activeStringParameter = string.Empty;
    Behave.Runtime.IAgent  activeAgent;
    object                 activeData;
    BLBehaviourLibraryDragonLord.ContextType         activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    Behave.Runtime.Tree    activeReferenceTree;
    float                  lastTickTime;
    int                    lastTicked;
    BLBehaviourLibraryDragonLord.ActionType          lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    BLBehaviourLibraryDragonLord.DecoratorType       lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    bool                   tickActive;
    bool                   resetRequest;
    
    // Forwards
    Behave.Runtime.TickForward     AIFStop;
    /// <summary>
    /// Forward delegates, three per action or decorator id: the AIF/DIF field runs once when a node
    /// starts, the ATF/DTF field runs on every tick, and the ARF/DRF field runs on reset. A null
    /// field means TickAgent and ResetAgent fall back to the agent's own Tick and Reset.
    /// </summary>
    Behave.Runtime.TickForward     ATFStop;
    Behave.Runtime.ResetForward    ARFStop;
    Behave.Runtime.TickForward     AIFStartAnimation;
    Behave.Runtime.TickForward     ATFStartAnimation;
    Behave.Runtime.ResetForward    ARFStartAnimation;
    Behave.Runtime.TickForward     AIFEvadeTarget;
    Behave.Runtime.TickForward     ATFEvadeTarget;
    Behave.Runtime.ResetForward    ARFEvadeTarget;
    Behave.Runtime.TickForward     AIFJump;
    Behave.Runtime.TickForward     ATFJump;
    Behave.Runtime.ResetForward    ARFJump;
    Behave.Runtime.TickForward     AIFFly;
    Behave.Runtime.TickForward     ATFFly;
    Behave.Runtime.ResetForward    ARFFly;
    Behave.Runtime.TickForward     AIFAttack;
    Behave.Runtime.TickForward     ATFAttack;
    Behave.Runtime.ResetForward    ARFAttack;
    Behave.Runtime.TickForward     AIFWait;
    Behave.Runtime.TickForward     ATFWait;
    Behave.Runtime.ResetForward    ARFWait;
    Behave.Runtime.TickForward     AIFEnableBreath;
    Behave.Runtime.TickForward     ATFEnableBreath;
    Behave.Runtime.ResetForward    ARFEnableBreath;
    Behave.Runtime.TickForward     DIFDuration;
    Behave.Runtime.TickForward     DTFDuration;
    Behave.Runtime.ResetForward    DRFDuration;
    Behave.Runtime.TickForward     DIFIfRandom;
    Behave.Runtime.TickForward     DTFIfRandom;
    Behave.Runtime.ResetForward    DRFIfRandom;
    
    // Tick flags
    bool                   init;
    /// <summary>
    /// Each idxN is the child position of sequence or selector N and survives between ticks, which
    /// is how a Running child is resumed. Each initN is true when leaf N is about to start fresh
    /// and so should receive its init forward. Each rstN is set when node N is ticked and cleared
    /// by ResetN, so a reset skips nodes that have not run.
    /// </summary>
    int                    idx0,idx2,idx3,idx7,idx11;
    /// <summary>
    /// init flags start true so the first tick of every leaf counts as a start; rst flags start
    /// false so resetting an untouched tree does nothing.
    /// </summary>
    bool                   init1 = true,rst0;
    bool                   init2 = true;
    bool                   rst1,init4 = true;
    bool                   rst2,init5 = true;
    bool                   rst3,init6 = true;
    bool                   rst4;
    bool                   rst5;
    bool                   init8 = true;
    bool                   rst6;
    bool                   init9 = true;
    bool                   rst7;
    bool                   rst8;
    bool                   rst9;
    bool                   init10 = true;
    bool                   rst10;
    bool                   init12 = true;
    bool                   rst11,rst12;
    bool                   init13 = true;
    bool                   rst13;
    bool                   init14 = true;
    bool                   rst14;
    bool                   init15 = true;
    bool                   rst15;
    bool                   init16 = true;
    bool                   rst16;
    /// <summary>
    /// The nested tree ticked by node 17 at the end of the breath sequence; it is created with its
    /// parameterless constructor and is driven with this tree's sender, agent and data rather than
    /// its own.
    /// </summary>
    BTBehaviourLibraryDragonLordT6 ref17 = new BTBehaviourLibraryDragonLordT6();
    bool                   rst17;

    
    // BEHAVIOR IMPLEMENTATION

    internal BTBehaviourLibraryDragonLordT0(Behave.Runtime.IAgent agent, bool reflectAgent) : base() {
        Behave.Runtime.Core.Init();
        if (resetRequest) {
        }
        base.Init(agent);
        // Reflection is optional so a caller can instead install forwards one at a time through
        // SetInitForward, SetTickForward and SetResetForward.
        if (reflectAgent) ReflectForwards(agent);
    }
    internal BTBehaviourLibraryDragonLordT0(Behave.Runtime.IAgent agent) : this(agent,true) {}
    /// <summary>
    /// This constructor skips base.Init and reflection, leaving every forward null, so actions fall
    /// back to the agent passed to each tick.
    /// </summary>
    internal BTBehaviourLibraryDragonLordT0() : base() {Behave.Runtime.Core.Init();}
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    /// <summary>
    /// The setter casts any int to ContextType without a range check, and the getter returns it
    /// back as an int.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
    public override float Frequency { get { return 3.000000f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
    /// LastTicked reports whichever of the two was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "FLYING/DragonAttack"; } }
    public override string ToString() { return Name; }
    public override int DataSize { get { return 189; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports true; assignments are accepted and ignored.
    /// </summary>
    public  override bool Plugged { get{return true;} set {} }
    
    /// <summary>
    /// Records which node is currently being ticked. Only node 17, the nested breath tree, has a
    /// reference tree; every other id clears activeReferenceTree, so ActiveReferenceTree is
    /// non-null only while that node is current.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id)
        {
            case 17: activeReferenceTree = ref17; break; // !ref::Skyrim/Monster/DragonLord/DragonLordPhase2/Dragon lord phase 2 breath
            default: activeReferenceTree = null; break;
        }
    }

    #region Tick
    
    /// <summary>
    /// Entry point for one tick. The agent and data are stored only for the duration of the call so
    /// leaf code can read them through ActiveAgent and ActiveData on the sender.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Prepare data
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Stamped before the walk, so LastTickTime is the start time of the latest tick even if
        // that tick is still Running.
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult r;
        // The caller's sender, not this, is handed down; leaf actions and the nested tree
        // therefore dispatch through whichever tree sent the tick.
        r = Tick0(sender);
        // Release data
        activeData = null;
        activeAgent = null;
        tickActive = false; // Tick end
        // A Reset requested while the walk was running was only recorded; it runs here, after
        // tickActive is cleared, so it is not refused again and does not change node state in the
        // middle of a walk.
        if (resetRequest) Reset(agent, sender, data); // Reset now
        return r;

    }
    #endregion
    
    #region Reset
    
    /// <summary>
    /// Resets the whole tree to its first node and clears the last ticked action, decorator and
    /// context. If a tick is in progress the request is only flagged and Tick performs it when the
    /// walk ends.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive) {resetRequest = true; return;} // Wait Reset because tick is active
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 only does work if the root was ticked since the last reset; otherwise the tree is
        // already at rest and only the fields below are cleared.
        Reset0(sender);
        // Release data
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    }
    #endregion
    
    #region Call
    
    /// <summary>
    /// Performs the leaf with the given action or decorator id. On a node's first tick (init true)
    /// the init forward runs first and a Failure from it ends the call with Failure. Otherwise, or
    /// if it did not fail, the tick forward's result is returned, and with no tick forward the
    /// sender's agent is ticked instead. Ids 9, 10, 13, 24 and 28 are handled here but are not used
    /// by this tree's own tick methods.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            // Example: id 8 with init true, an init forward that returns Running and a tick
            // forward that returns Success gives Success, because the init result only matters
            // when it is Failure.
            case   8: if (init && AIFEnableBreath != null && (Behave.Runtime.BehaveResult.Failure == AIFEnableBreath((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFEnableBreath != null) r = ATFEnableBreath((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Enable breath
            case   9: if (init && AIFEvadeTarget != null && (Behave.Runtime.BehaveResult.Failure == AIFEvadeTarget((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFEvadeTarget != null) r = ATFEvadeTarget((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Evade target
            case  10: if (init && AIFFly != null && (Behave.Runtime.BehaveResult.Failure == AIFFly((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFFly != null) r = ATFFly((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Fly
            case  13: if (init && AIFJump != null && (Behave.Runtime.BehaveResult.Failure == AIFJump((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFJump != null) r = ATFJump((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Jump
            case  17: if (init && AIFStartAnimation != null && (Behave.Runtime.BehaveResult.Failure == AIFStartAnimation((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFStartAnimation != null) r = ATFStartAnimation((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
            case  18: if (init && AIFStop != null && (Behave.Runtime.BehaveResult.Failure == AIFStop((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFStop != null) r = ATFStop((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Stop
            case  21: if (init && AIFWait != null && (Behave.Runtime.BehaveResult.Failure == AIFWait((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFWait != null) r = ATFWait((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
                
            case   3: if (init && AIFAttack != null && (Behave.Runtime.BehaveResult.Failure == AIFAttack((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (ATFAttack != null) r = ATFAttack((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case  24: if (init && DIFDuration != null && (Behave.Runtime.BehaveResult.Failure == DIFDuration((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (DTFDuration != null) r = DTFDuration((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // Skyrim/Monster/DragonLord/DragonLordPhase2/DurationDecorator
            case  28: if (init && DIFIfRandom != null && (Behave.Runtime.BehaveResult.Failure == DIFIfRandom((Behave.Runtime.Tree)sender))) r = Behave.Runtime.BehaveResult.Failure; else if (DTFIfRandom != null) r = DTFIfRandom((Behave.Runtime.Tree)sender); else r = sender.ActiveAgent.Tick(sender); break; // Skyrim/Monster/DragonLord/DragonLordPhase2/IfRandomDecorator
            // Any id without a case fails the node and logs the id.
            default: r = Behave.Runtime.BehaveResult.Failure; Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id); break;
        }
        // Clearing these after the switch keeps ActiveID at -1 between dispatches, the value it
        // also has before any call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.000000f;
        return r;

    }
    
    /// <summary>
    /// Resets the leaf with the given id: a registered reset forward is called and the method
    /// returns at once; without one, the sender's agent is reset. Unknown ids also reset the agent
    /// rather than logging an error as TickAgent does.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            case   8: if (ARFEnableBreath != null) {ARFEnableBreath((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Enable breath
            case   9: if (ARFEvadeTarget != null) {ARFEvadeTarget((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Evade target
            case  10: if (ARFFly != null) {ARFFly((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Fly
            case  13: if (ARFJump != null) {ARFJump((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Jump
            case  17: if (ARFStartAnimation != null) {ARFStartAnimation((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
            case  18: if (ARFStop != null) {ARFStop((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Stop
            case  21: if (ARFWait != null) {ARFWait((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
                
            case   3: if (ARFAttack != null) {ARFAttack((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case  24: if (DRFDuration != null) {DRFDuration((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // Skyrim/Monster/DragonLord/DragonLordPhase2/DurationDecorator
            case  28: if (DRFIfRandom != null) {DRFIfRandom((Behave.Runtime.Tree)sender); activeID = -1; return;} sender.ActiveAgent.Reset(sender); break; // Skyrim/Monster/DragonLord/DragonLordPhase2/IfRandomDecorator
            // Unlike TickAgent, an unknown id is not treated as an error here.
            default: sender.ActiveAgent.Reset(sender); break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.000000f;
    }
    #endregion
    
    #region Forwards

    /// <summary>
    /// Installs the delegate run when node id starts. Returns false for ids this tree does not
    /// dispatch, and passing null removes the forward so the agent fallback is used again.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch(id) {
            case   8: AIFEnableBreath = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Enable breath
            case   9: AIFEvadeTarget = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Evade target
            case  10: AIFFly = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Fly
            case  13: AIFJump = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Jump
            case  17: AIFStartAnimation = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
            case  18: AIFStop = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Stop
            case  21: AIFWait = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
                
            case   3: AIFAttack = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case  24: DIFDuration = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/DurationDecorator
            case  28: DIFIfRandom = init; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/IfRandomDecorator
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Installs the per-tick delegate for id; same ids and return value as SetInitForward.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch(id) {
            case   8: ATFEnableBreath = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Enable breath
            case   9: ATFEvadeTarget = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Evade target
            case  10: ATFFly = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Fly
            case  13: ATFJump = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Jump
            case  17: ATFStartAnimation = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
            case  18: ATFStop = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Stop
            case  21: ATFWait = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
                
            case   3: ATFAttack = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case  24: DTFDuration = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/DurationDecorator
            case  28: DTFIfRandom = tick; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/IfRandomDecorator
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Installs the reset delegate for id; same ids and return value as SetInitForward.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch(id) {
            case   8: ARFEnableBreath = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Enable breath
            case   9: ARFEvadeTarget = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Evade target
            case  10: ARFFly = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Fly
            case  13: ARFJump = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Jump
            case  17: ARFStartAnimation = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
            case  18: ARFStop = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Stop
            case  21: ARFWait = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
                
            case   3: ARFAttack = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case  24: DRFDuration = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/DurationDecorator
            case  28: DRFIfRandom = reset; break; // Skyrim/Monster/DragonLord/DragonLordPhase2/IfRandomDecorator
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Looks up handlers on target by the names listed and binds them to the matching id through
    /// the base-class overload; a null target leaves every forward as it is.
    /// </summary>
    public override void ReflectForwards(object target) {
        if(target == null)  return;

        // The id and name pairs here must match the cases in the SetXForward switches, or a
        // reflected handler would be bound to the wrong node or not at all.
        ReflectForwards(target,18,"StopAction");
        ReflectForwards(target,17,"StartAnimationAction");
        ReflectForwards(target,9,"EvadeTargetAction");
        ReflectForwards(target,13,"JumpAction");
        ReflectForwards(target,10,"FlyAction");
        ReflectForwards(target,3,"AttackAction");
        ReflectForwards(target,21,"WaitAction");
        ReflectForwards(target,8,"EnableBreathAction");
        ReflectForwards(target,24,"DurationDecorator");
        ReflectForwards(target,28,"IfRandomDecorator");
    }
    /// <summary>
    /// Hands each of the 30 forward fields by reference to ClearDelegate together with target; this
    /// must cover every field that ReflectForwards and the setters can fill.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFJump,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFJump,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFJump,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFly,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFly,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFly,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEnableBreath,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEnableBreath,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEnableBreath,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom,target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom,target);
    }
    #endregion
    
    #region TICK_CODE
    /// <summary>
    /// Root sequence: Stop (Tick1), then the random priority selector (Tick2). idx0 keeps the
    /// current child across ticks. Example: Stop succeeds, idx0 becomes 1 and Tick0 calls itself,
    /// so the selector starts in the same tick; if it returns Running, the next tick resumes at the
    /// selector without repeating Stop; when it succeeds idx0 reaches 2 and the tree resets and
    /// returns Success.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
            // Marks the root as ticked so a later Reset0 actually clears it.
            rst0 = true;
            SetActiveComponent(0);
            switch(idx0) {
            case 0: result = Tick1(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Stop
            case 1: result = Tick2(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/RandomPriority
            // An index past the last child means the sequence already finished, so it is reset and
            // reported as Success.
            default: Reset0(sender);return Behave.Runtime.BehaveResult.Success;
            }
            switch(result) {
                case Behave.Runtime.BehaveResult.Success:
                    // On Success the next child is chosen and, for index 1, run at once in the
                    // same tick rather than waiting for the next one.
                    idx0++;
                    if (idx0 >= 2) {Reset0(sender);return Behave.Runtime.BehaveResult.Success;}
                    else if (idx0 == 1) {return Tick0(sender);}
                    // Any other index below 2 waits for the next tick.
                    return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                    // A failing child fails the whole sequence, which is reset so the next tick
                    // starts again with Stop.
                    Reset0(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the root: rewinds to the first child and resets both children, each of which ignores
    /// the call if it never ran.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender) {
        // Skipping when rst0 is false makes repeated resets cheap and avoids calling ResetAgent on
        // leaves that never started.
        if (!rst0) return;
        idx0 = 0; 
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    /// <summary>
    /// Leaf for action 18 (Stop) with no parameters. initN is true only until the action reports
    /// Running, so the init forward runs once per start, and Success or Failure resets the leaf so
    /// its next tick is a fresh start.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst1 = true;
        SetActiveComponent(1); // Skyrim/Monster/DragonLord/DragonLordPhase1/Stop
        // Dispatched through sender so the tree that sent the tick supplies the forward or agent.
        result = sender.TickAgent(18,init1,sender,string.Empty,0.000000f);
        sender.LastTickedAction = 18;
        // After Running, init1 stays false, so later ticks continue the action without calling its
        // init forward again.
        init1 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset1(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Marks the leaf as ready to start again and lets the sender run the reset forward or agent
    /// reset for id 18.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(18,sender,string.Empty,0.000000f);
        rst1 = false;
    }
    /// <summary>
    /// Priority selector over three sequences. The branch is picked only when init2 is true, that
    /// is on the first tick or after Reset2; while the chosen branch returns Running, init2 stays
    /// false and the same branch keeps being ticked.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst2 = true;
        SetActiveComponent(2); // Skyrim/Monster/DragonLord/DragonLordPhase1/RandomPriority
        if (init2)
        {
            // The agent picks one output from the priorities in this array; PriorityOutput1 leads
            // to the sequence at Tick3, Output2 to Tick7 and Output3 to Tick11.
            switch((BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,new int[] {0x00000000,0x00000001,0x00000002,0x00000000,0x00000001,0x00000002}))
            {
                case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1: idx2 = 3; break; // Phase 2 attack
                case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2: idx2 = 7; break; // Phase 1 attack
                case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput3: idx2 = 11; break; // Dragon lord breath sequence
                // An Unknown choice, or any value without a case, fails the selector before any
                // branch is ticked.
                case BLBehaviourLibraryDragonLord.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
                default: return Behave.Runtime.BehaveResult.Failure;
            }
        }
        // Failure is the result when idx2 names no branch.
        result = Behave.Runtime.BehaveResult.Failure;
        switch(idx2) {
        case 3: result = Tick3(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Sequence
        case 7: result = Tick7(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Sequence
        case 11: result = Tick11(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Sequence
        }
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                // Only a Running branch clears init2; Success and Failure reset the selector so
                // the next start picks a branch again.
                init2 = false;
                return Behave.Runtime.BehaveResult.Running;
        default: return Behave.Runtime.BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Resets the selector so the next tick picks a new branch; all three branches are reset, but
    /// only the one that ran has work to do because of their rst guards.
    /// </summary>
    void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) return;
        init2 = true;
        idx2 = 0;
        Reset3(sender);
        Reset7(sender);
        Reset11(sender);
        rst2 = false;
    }
    /// <summary>
    /// Sequence: Start animation with "Attack1", Attack, then Wait with 0.1. Example: the animation
    /// succeeds, idx3 becomes 1 and Attack runs in the same tick; if Attack returns Running the
    /// next tick resumes at Attack; when it succeeds idx3 is 2 and Wait runs at once; Wait's
    /// Success makes idx3 3, which resets the sequence and returns Success.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
            rst3 = true;
            SetActiveComponent(3); // Skyrim/Monster/DragonLord/DragonLordPhase1/Sequence
            // idx3 is kept across ticks so a Running child is resumed rather than restarted.
            switch(idx3) {
            case 0: result = Tick4(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
            case 1: result = Tick5(sender); break;// !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case 2: result = Tick6(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
            default: Reset3(sender);return Behave.Runtime.BehaveResult.Success;
            }
            switch(result) {
                case Behave.Runtime.BehaveResult.Success:
                    // Advances to the next child after a Success.
                    idx3++;
                    // Reaching 3 means all three children succeeded.
                    if (idx3 >= 3) {Reset3(sender);return Behave.Runtime.BehaveResult.Success;}
                    else if (idx3 == 1) {return Tick3(sender);}
                    else if (idx3 == 2) {return Tick3(sender);}
                    else if (idx3 == 3) {return Tick3(sender);}
                    return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                    // Any failing child fails the sequence and rewinds it to the first child.
                    Reset3(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds to the first child and resets the three leaves; leaves that never ran are skipped by
    /// their own guards.
    /// </summary>
    void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) return;
        idx3 = 0; 
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        rst3 = false;
    }
    /// <summary>
    /// Leaf for action 17 (Start animation) with string parameter "Attack1"; the same parameter is
    /// passed to the reset so the handler sees the same value on both paths.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst4 = true;
        SetActiveComponent(4); // Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
        // init4 tells the dispatcher whether this is the first tick of a new start, which decides
        // whether the init forward runs.
        result = sender.TickAgent(17,init4,sender,"Attack1",0.000000f);
        sender.LastTickedAction = 17;
        // Stays false while Running so the init forward is not repeated; Reset4 sets it back to
        // true.
        init4 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset4(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(17,sender,"Attack1",0.000000f);
        rst4 = false;
    }
    /// <summary>
    /// Leaf for action 3 (Attack) with no parameters; Success and Failure reset it, Running leaves
    /// it to continue on the next tick.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst5 = true;
        SetActiveComponent(5); // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
        result = sender.TickAgent(3,init5,sender,string.Empty,0.000000f);
        sender.LastTickedAction = 3;
        init5 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset5(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(3,sender,string.Empty,0.000000f);
        rst5 = false;
    }
    /// <summary>
    /// Leaf for action 21 (Wait) with float parameter 0.1, also passed on reset.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst6 = true;
        SetActiveComponent(6); // Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
        // The float parameter reaches the handler through the sender's ActiveFloatParameter while
        // this call runs.
        result = sender.TickAgent(21,init6,sender,string.Empty,0.100000f);
        sender.LastTickedAction = 21;
        init6 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset6(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent(21,sender,string.Empty,0.100000f);
        rst6 = false;
    }
    /// <summary>
    /// Same shape as the sequence at Tick3, but the animation leaf uses "Attack2": Start animation,
    /// Attack, then Wait 0.1, each next child running in the same tick as the previous child's
    /// Success.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
            rst7 = true;
            SetActiveComponent(7); // Skyrim/Monster/DragonLord/DragonLordPhase1/Sequence
            switch(idx7) {
            case 0: result = Tick8(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Start animation
            case 1: result = Tick9(sender); break;// !active::Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case 2: result = Tick10(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
            default: Reset7(sender);return Behave.Runtime.BehaveResult.Success;
            }
            switch(result) {
                case Behave.Runtime.BehaveResult.Success:
                    idx7++;
                    if (idx7 >= 3) {Reset7(sender);return Behave.Runtime.BehaveResult.Success;}
                    else if (idx7 == 1) {return Tick7(sender);}
                    else if (idx7 == 2) {return Tick7(sender);}
                    else if (idx7 == 3) {return Tick7(sender);}
                    return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                    Reset7(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) return;
        idx7 = 0; 
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        rst7 = false;
    }
    /// <summary>
    /// Leaf for action 17 with string parameter "Attack2"; it keeps its own init8 and rst8 flags,
    /// separate from the "Attack1" leaf.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst8 = true;
        SetActiveComponent(8); // Skyrim/Monster/DragonLord/DragonLordPhase1/Start animation
        // Uses the same action id as Tick4; only the string parameter differs, so the handler must
        // read ActiveStringParameter to tell the two apart.
        result = sender.TickAgent(17,init8,sender,"Attack2",0.000000f);
        sender.LastTickedAction = 17;
        init8 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset8(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) return;
        init8 = true;
        sender.ResetAgent(17,sender,"Attack2",0.000000f);
        rst8 = false;
    }
    Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst9 = true;
        SetActiveComponent(9); // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
        result = sender.TickAgent(3,init9,sender,string.Empty,0.000000f);
        sender.LastTickedAction = 3;
        init9 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset9(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(3,sender,string.Empty,0.000000f);
        rst9 = false;
    }
    /// <summary>
    /// Leaf for action 21 (Wait) with 0.1, the last step of the Tick7 sequence.
    /// </summary>
    Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst10 = true;
        SetActiveComponent(10); // Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
        result = sender.TickAgent(21,init10,sender,string.Empty,0.100000f);
        sender.LastTickedAction = 21;
        init10 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset10(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset10(Behave.Runtime.Tree sender) {
        if (!rst10) return;
        init10 = true;
        sender.ResetAgent(21,sender,string.Empty,0.100000f);
        rst10 = false;
    }
    /// <summary>
    /// Breath sequence of six children: Start animation "Breath fire", Wait 0.1, Enable breath
    /// "True", Attack, Wait 1.0, then the nested tree. After a Success at indexes 1 to 4 the next
    /// child runs in the same tick, but when idx11 reaches 5 the method returns Running, so the
    /// nested tree only starts on the next tick.
    /// </summary>
    Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
            rst11 = true;
            SetActiveComponent(11); // Skyrim/Monster/DragonLord/DragonLordPhase1/Sequence
            switch(idx11) {
            // idx11 keeps the position across ticks; a child returning Running holds the sequence
            // here until it finishes.
            case 0: result = Tick12(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
            case 1: result = Tick13(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
            case 2: result = Tick14(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Enable breath
            case 3: result = Tick15(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
            case 4: result = Tick16(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
            // The last child is a whole tree rather than an action, driven through Tick17.
            case 5: result = Tick17(sender); break;// Skyrim/Monster/DragonLord/DragonLordPhase2/Breath
            default: Reset11(sender);return Behave.Runtime.BehaveResult.Success;
            }
            switch(result) {
                case Behave.Runtime.BehaveResult.Success:
                    idx11++;
                    // 6 means every child, including the nested tree, succeeded.
                    if (idx11 >= 6) {Reset11(sender);return Behave.Runtime.BehaveResult.Success;}
                    else if (idx11 == 1) {return Tick11(sender);}
                    else if (idx11 == 2) {return Tick11(sender);}
                    else if (idx11 == 3) {return Tick11(sender);}
                    else if (idx11 == 4) {return Tick11(sender);}
                    // Reached when idx11 is 5: the nested tree is left for the next tick.
                    return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                    Reset11(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds to the first child and resets all six children, including the nested tree if it ran.
    /// </summary>
    void Reset11(Behave.Runtime.Tree sender) {
        if (!rst11) return;
        idx11 = 0; 
        Reset12(sender);
        Reset13(sender);
        Reset14(sender);
        Reset15(sender);
        Reset16(sender);
        Reset17(sender);
        rst11 = false;
    }
    /// <summary>
    /// Leaf for action 17 with "Breath fire" as its string parameter, the first step of the breath
    /// sequence.
    /// </summary>
    Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst12 = true;
        SetActiveComponent(12); // Skyrim/Monster/DragonLord/DragonLordPhase2/Start animation
        // Same id as the other animation leaves; the string parameter is what selects this
        // animation in the handler.
        result = sender.TickAgent(17,init12,sender,"Breath fire",0.000000f);
        sender.LastTickedAction = 17;
        init12 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset12(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset12(Behave.Runtime.Tree sender) {
        if (!rst12) return;
        init12 = true;
        sender.ResetAgent(17,sender,"Breath fire",0.000000f);
        rst12 = false;
    }
    /// <summary>
    /// Leaf for action 21 (Wait) with 0.1 between the animation start and enabling breath.
    /// </summary>
    Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst13 = true;
        SetActiveComponent(13); // Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
        result = sender.TickAgent(21,init13,sender,string.Empty,0.100000f);
        sender.LastTickedAction = 21;
        init13 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset13(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset13(Behave.Runtime.Tree sender) {
        if (!rst13) return;
        init13 = true;
        sender.ResetAgent(21,sender,string.Empty,0.100000f);
        rst13 = false;
    }
    /// <summary>
    /// Leaf for action 8 (Enable breath) with the string "True", passed both on tick and on reset.
    /// </summary>
    Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst14 = true;
        SetActiveComponent(14); // Skyrim/Monster/DragonLord/DragonLordPhase1/Enable breath
        // The value is a string, not a bool; the handler receives it through
        // ActiveStringParameter.
        result = sender.TickAgent(8,init14,sender,"True",0.000000f);
        sender.LastTickedAction = 8;
        init14 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset14(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset14(Behave.Runtime.Tree sender) {
        if (!rst14) return;
        init14 = true;
        sender.ResetAgent(8,sender,"True",0.000000f);
        rst14 = false;
    }
    /// <summary>
    /// Leaf for action 3 (Attack) inside the breath sequence, with its own init15 and rst15 flags.
    /// </summary>
    Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst15 = true;
        SetActiveComponent(15); // Skyrim/Monster/DragonLord/DragonLordPhase1/Attack
        result = sender.TickAgent(3,init15,sender,string.Empty,0.000000f);
        sender.LastTickedAction = 3;
        init15 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset15(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset15(Behave.Runtime.Tree sender) {
        if (!rst15) return;
        init15 = true;
        sender.ResetAgent(3,sender,string.Empty,0.000000f);
        rst15 = false;
    }
    /// <summary>
    /// Leaf for action 21 (Wait) with 1.0, a longer value than the 0.1 used by the other waits.
    /// </summary>
    Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst16 = true;
        SetActiveComponent(16); // Skyrim/Monster/DragonLord/DragonLordPhase1/Wait
        // The same 1.0 is repeated in Reset16, so a change here must be made in both places.
        result = sender.TickAgent(21,init16,sender,string.Empty,1.000000f);
        sender.LastTickedAction = 21;
        init16 = !(result == Behave.Runtime.BehaveResult.Running);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset16(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset16(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    void Reset16(Behave.Runtime.Tree sender) {
        if (!rst16) return;
        init16 = true;
        sender.ResetAgent(21,sender,string.Empty,1.000000f);
        rst16 = false;
    }
    /// <summary>
    /// Runs the nested tree as one node. It does not set LastTickedAction itself; the nested tree's
    /// leaves report through sender.
    /// </summary>
    Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
        Behave.Runtime.BehaveResult result;
        rst17 = true;
        SetActiveComponent(17); // Skyrim/Monster/DragonLord/DragonLordPhase2/Breath
        // The nested tree gets the outer sender, agent and data, so its leaves dispatch through
        // the same TickAgent and forwards as this tree's leaves.
        result = ref17.Tick(sender.ActiveAgent,sender,sender.ActiveData);
        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset17(sender);return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(sender);return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the nested tree only if it was ticked since its last reset.
    /// </summary>
    void Reset17(Behave.Runtime.Tree sender) {
        if (!rst17) return;
        // Called with the sender's current agent and data; if the nested tree is in the middle of
        // its own tick, its Reset is deferred until that tick ends.
        ref17.Reset(sender.ActiveAgent,sender,sender.ActiveData);
        rst17 = false;
    }
    #endregion
}
