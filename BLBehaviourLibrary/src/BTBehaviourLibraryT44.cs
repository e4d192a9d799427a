/*
 * Runs a fixed behaviour tree for one agent. A top priority selector picks one of three branches:
 * an "idle" animation followed by a Wait with float parameter 1, a "taunt" animation, or a
 * sequence of a "crawl" animation, a Duration-limited WalkRandomDir, and a Stop. Tick and Reset
 * bind the agent and data, walk the private TickN/ResetN chain, then clear them again. Each leaf
 * calls back into the sender tree's TickAgent or ResetAgent, which routes the id to a registered
 * forward delegate, to the typed BABehaviourLibrary_BehaviourImpl handlers, or to the generic
 * agent. The per-node idx, init and rst fields carry progress between ticks, so a branch that
 * returned Running resumes where it stopped.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT44 : Tree
{
    /// <summary>
    /// True only while Tick is running; Reset reads it to defer itself instead of unwinding nodes
    /// in the middle of a tick.
    /// </summary>
    private bool tickActive;
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Id of the node most recently entered through SetActiveComponent. It is -1 until the first
    /// tick and is not cleared when a tick ends.
    /// </summary>
    private int activeComponent = -1;
    
    private int activeContext = (int)BLBehaviourLibrary.ContextType.Unknown;
    public override int ActiveContext { get { return activeContext; } set { activeContext = value; } }
    
    /// <summary>
    /// activeID and the two parameters below are set only for the length of one TickAgent or
    /// ResetAgent call and are then put back to -1, empty and 0.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
        
    public override float Frequency { get { return 3f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    /// <summary>
    /// Non-null only during Tick or Reset. TickAgent and ResetAgent read sender.ActiveAgent, which
    /// for this tree is this field, so leaf calls depend on it being set.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    
    public override Type LibraryActions { get { return typeof( BLBehaviourLibrary.ActionType ); } }

    /// <summary>
    /// lastTicked mirrors whichever of the LastTickedAction or LastTickedDecorator setters ran
    /// last.
    /// </summary>
    private int lastTicked = -1;
    private float lastTickTime;
    private int lastTickedAction = (int)BLBehaviourLibrary.ActionType.Unknown;
    private int lastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Unknown;
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Writing through this setter also updates LastTicked; the leaf nodes use it right after each
    /// TickAgent call.
    /// </summary>
    public override int LastTickedAction { get { return lastTickedAction; } 
    														 set { lastTickedAction = value; lastTicked = value; } }
    public override int LastTickedDecorator { get { return lastTickedDecorator; }
    																				  set { lastTickedDecorator = value; lastTicked = value; } }
    public override float LastTickTime { get { return lastTickTime; } }
    
    public override string Name { get { return "MOB/WormWander"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    
    /// <summary>
    /// Holds the init flag of the latest TickAgent call and keeps that value after the call
    /// returns.
    /// </summary>
    private bool init = true;
    public override bool TickInit { get { return init; } }
    
    private Tree activeReferenceTree;
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    
    public override int DataSize { get { return 76; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// The setter discards its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }
    
    /// <summary>
    /// Set when Reset arrives during a Tick; Tick performs the reset itself after it has unbound
    /// the agent.
    /// </summary>
    private bool resetRequest;
    
    /// <summary>
    /// Three delegates per id: an init forward (AIF/DIF), a tick forward (ATF/DTF) and a reset
    /// forward (ARF/DRF). A null delegate makes TickAgent and ResetAgent fall back to the typed
    /// handlers or the generic agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
        
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
        
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
        
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
        
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
        
    internal BTBehaviourLibraryT44( IAgent agent, bool reflectAgent ) : base()
    {
        Behave.Runtime.Core.Init();
        
        Init( agent );
        // Without reflection, calls for a BABehaviourLibrary_BehaviourImpl agent still reach its
        // typed Init, Tick and Reset methods through the type checks in TickAgent and ResetAgent.
        if( reflectAgent ) { this.ReflectForwards( agent ); }
        
    }
    internal BTBehaviourLibraryT44( IAgent agent ) : this( agent, true ) {}

    internal BTBehaviourLibraryT44( BABehaviourLibrary_BehaviourImpl agent ) : this( (IAgent)agent, false ) {}
    
    /// <summary>
    /// idx0 holds the branch chosen by the selector, and idx1 and idx5 hold positions in the two
    /// sequences. Each initN stays true until its node returns Running. Each rstN is true from the
    /// node's first tick until its reset, so ResetN skips nodes that were never entered.
    /// </summary>
    private int idx0 = 0;
    private bool init0 = true;
    private bool rst0 = false;
    private int idx1 = 0;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private int idx5 = 0;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;
    /// <summary>
    /// Binds no agent and sets no forwards. Delegates can be added later through the Set*Forward
    /// methods or ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryT44() : base()
    {
        Behave.Runtime.Core.Init();
        
    }
    
    /// <summary>
    /// The switch has only a default case, so ActiveReferenceTree is null after every node entry.
    /// </summary>
    private void SetActiveComponent( int id )
    {
        activeComponent = id;
        switch( id )
        {
            
            default: activeReferenceTree = null; break;
        }
    }
    
    /// <summary>
    /// Binds the agent, data and tick time, runs the root node, then unbinds them in reverse order,
    /// so ActiveAgent is null again once the call returns.
    /// </summary>
    public override BehaveResult Tick( IAgent agent, Tree sender, object data )
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult r = Tick0( sender );
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset requested by a handler during Tick0 runs here, with the same agent, sender and
        // data, after tickActive is false so it is not deferred again.
        if( resetRequest ) { Reset( agent, sender, data ); }
        return r;
    }
    
    public override void Reset( IAgent agent, Tree sender, object data )
    {
        // A call during a tick only records the request. The root is unwound after Tick0 returns,
        // never under a node that is still executing.
        if( tickActive ) { resetRequest = true; return; }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0( sender );
        activeData = null;
        activeAgent = null;
        // The fields are written directly rather than through the setters, so LastTicked keeps its
        // last value across a reset.
        lastTickedAction = (int)BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = (int)BLBehaviourLibrary.ContextType.Unknown;
    }
    
    /// <summary>
    /// Routes one leaf or decorator call by id. The id is passed with its init flag and parameters,
    /// which stay readable through ActiveID and the parameter properties for the length of the
    /// call.
    /// </summary>
    public override BehaveResult TickAgent( int id, bool init, Tree sender, string stringParameter, float floatParameter )
    {
        BehaveResult r = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // ActionType and DecoratorType labels share this switch, which compiles only because the
        // int values used here are all distinct.
        switch( id )
        {
    
            case (int)BLBehaviourLibrary.ActionType.Stop:
                if( init )
                {
                    // An init forward that returns Running ends the call with Running before any
                    // tick. A Success or Failure result falls through to the tick step in the same
                    // call.
                    if
                    ( AIFStop != null )
                    { if( AIFStop.Invoke( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                    else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
                    { if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                }
                // Tick precedence is the tick forward, then the typed
                // BABehaviourLibrary_BehaviourImpl method, then the generic agent Tick. Only the
                // first that applies runs.
                if( ATFStop != null ) { r = ATFStop( sender ); goto result; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { r = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction( sender ); goto result; }
                // The generic fallback needs sender.ActiveAgent to be non-null, which holds for
                // this tree only inside Tick or Reset.
                r = sender.ActiveAgent.Tick( sender );
                goto result;
                
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                if( init )
                {
                    if
                    ( AIFStartAnimation != null )
                    { if( AIFStartAnimation.Invoke( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                    else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
                    { if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                }
                if( ATFStartAnimation != null ) { r = ATFStartAnimation( sender ); goto result; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { r = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction( sender ); goto result; }
                r = sender.ActiveAgent.Tick( sender );
                goto result;
                
            case (int)BLBehaviourLibrary.ActionType.Wait:
                if( init )
                {
                    if
                    ( AIFWait != null )
                    { if( AIFWait.Invoke( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                    else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
                    { if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                }
                if( ATFWait != null ) { r = ATFWait( sender ); goto result; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { r = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction( sender ); goto result; }
                r = sender.ActiveAgent.Tick( sender );
                goto result;
                
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                if( init )
                {
                    if
                    ( AIFWalkRandomDir != null )
                    { if( AIFWalkRandomDir.Invoke( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                    else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
                    { if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                }
                if( ATFWalkRandomDir != null ) { r = ATFWalkRandomDir( sender ); goto result; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { r = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction( sender ); goto result; }
                r = sender.ActiveAgent.Tick( sender );
                goto result;
                
            // The Duration decorator uses the same init/tick/fallback pattern. Tick7 interprets
            // its result and ticks the wrapped WalkRandomDir node.
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                if( init )
                {
                    if
                    ( DIFDuration != null )
                    { if( DIFDuration.Invoke( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                    else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
                    { if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator( sender ) == BehaveResult.Running ) { r = BehaveResult.Running; goto result; } }
                }
                if( DTFDuration != null ) { r = DTFDuration( sender ); goto result; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { r = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator( sender ); goto result; }
                r = sender.ActiveAgent.Tick( sender );
                goto result;
                
            default:
                // An unknown id is logged and reported as Failure, which makes the calling node
                // and its parents fail and reset.
                Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
                r = BehaveResult.Failure; goto result;
                
        }
        result:;
        // The active id and parameters are restored on every path, because each case jumps here
        // through goto.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = default( float );
        return r;
    }
    
    /// <summary>
    /// Routes a reset by id. A reset forward replaces everything else; otherwise the typed reset,
    /// if any, runs and is followed by the generic agent Reset.
    /// </summary>
    public override void ResetAgent( int id, Tree sender, string stringParameter, float floatParameter )
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch( id )
        {
    			
            case (int)BLBehaviourLibrary.ActionType.Stop:
                // This early return skips both the typed reset and sender.ActiveAgent.Reset. Only
                // activeID is cleared, so the string and float parameters keep the values passed
                // in.
                if( ARFStop != null ) { ARFStop( sender ); activeID = -1; return; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction( sender ); }
                break;
                
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                if( ARFStartAnimation != null ) { ARFStartAnimation( sender ); activeID = -1; return; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction( sender ); }
                break;
                
            case (int)BLBehaviourLibrary.ActionType.Wait:
                if( ARFWait != null ) { ARFWait( sender ); activeID = -1; return; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction( sender ); }
                break;
                
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                if( ARFWalkRandomDir != null ) { ARFWalkRandomDir( sender ); activeID = -1; return; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction( sender ); }
                break;
                
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                if( DRFDuration != null ) { DRFDuration( sender ); activeID = -1; return; }
                if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator( sender ); }
                break;
            
        }
        // Runs for every id without a reset forward, including ids matched by no case, after any
        // typed reset.
        sender.ActiveAgent.Reset( sender );
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = default( float );
    }
    
    /// <summary>
    /// Stores the delegate for a known id and returns true. An unknown id returns false and changes
    /// nothing; passing null removes the forward for that id.
    /// </summary>
    public override bool SetInitForward( int id, TickForward init )
    {
        switch( id )
        {
            case (int)BLBehaviourLibrary.ActionType.Stop: AIFStop = init; break;
            case (int)BLBehaviourLibrary.ActionType.Wait: AIFWait = init; break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation: AIFStartAnimation = init; break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir: AIFWalkRandomDir = init; break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration: DIFDuration = init; break;
            default: return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same contract as SetInitForward, for the tick delegate that TickAgent prefers over the typed
    /// and generic tick.
    /// </summary>
    public override bool SetTickForward( int id, TickForward tick )
    {
        switch( id )
        {
    		    case (int)BLBehaviourLibrary.ActionType.Stop: ATFStop = tick; break;
            case (int)BLBehaviourLibrary.ActionType.Wait: ATFWait = tick; break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation: ATFStartAnimation = tick; break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir: ATFWalkRandomDir = tick; break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration: DTFDuration = tick; break;
            default: return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// Same contract again, for the reset delegate that makes ResetAgent return early.
    /// </summary>
    public override bool SetResetForward( int id, ResetForward reset )
    {
        switch( id )
        {
    		    case (int)BLBehaviourLibrary.ActionType.Stop: ARFStop = reset; break;
            case (int)BLBehaviourLibrary.ActionType.Wait: ARFWait = reset; break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation: ARFStartAnimation = reset; break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir: ARFWalkRandomDir = reset; break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration: DRFDuration = reset; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Each call pairs an id with the name suffix that base.ReflectForwards looks up on the target.
    /// A null target binds nothing.
    /// </summary>
    public override void ReflectForwards( object target ) 
    { 
        if( target != null )
        {
            base.ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction" );
            base.ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction" );
            base.ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction" );
            base.ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction" );
            base.ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator" );
        }
    }
    
    /// <summary>
    /// Passes each of the fifteen delegate fields to ClearDelegate together with the target,
    /// covering the init, tick and reset forward of all five ids.
    /// </summary>
    public override void ResetForwards( object target )
    {
        
    		Behave.Runtime.Resources.ClearDelegate( ref AIFStop, target );
    		Behave.Runtime.Resources.ClearDelegate( ref ATFStop, target );
    		Behave.Runtime.Resources.ClearDelegate( ref ARFStop, target );
    		
        Behave.Runtime.Resources.ClearDelegate( ref AIFWait, target );
        Behave.Runtime.Resources.ClearDelegate( ref ATFWait, target );
        Behave.Runtime.Resources.ClearDelegate( ref ARFWait, target );
        
        Behave.Runtime.Resources.ClearDelegate( ref AIFStartAnimation, target );
        Behave.Runtime.Resources.ClearDelegate( ref ATFStartAnimation, target );
        Behave.Runtime.Resources.ClearDelegate( ref ARFStartAnimation, target );
        
        Behave.Runtime.Resources.ClearDelegate( ref AIFWalkRandomDir, target );
        Behave.Runtime.Resources.ClearDelegate( ref ATFWalkRandomDir, target );
        Behave.Runtime.Resources.ClearDelegate( ref ARFWalkRandomDir, target );
        
        Behave.Runtime.Resources.ClearDelegate( ref DIFDuration, target );
        Behave.Runtime.Resources.ClearDelegate( ref DTFDuration, target );
        Behave.Runtime.Resources.ClearDelegate( ref DRFDuration, target );
    }
    
    /// <summary>
    /// Root priority selector. The branch is chosen only while init0 is true. After a Running
    /// result, later ticks skip the selection and resume the same child until it finishes.
    /// </summary>
    private BehaveResult Tick0( Tree sender )
    {
        rst0 = true;
        SetActiveComponent( 0 );
        if( init0 )
        {
            // The int array is passed to SelectTopPriority unchanged. For example, a
            // PriorityOutput2 result sets idx0 to 4, so Tick4 plays "taunt".
            switch( (BLBehaviourLibrary.PriorityType) sender.ActiveAgent.SelectTopPriority( sender, new int[] { 0, 1, 2, 0, 1, 2 } ) )
            {
                
                case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx0 = 1; break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx0 = 4; break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput3: idx0 = 5; break;
                // Here Failure returns without Reset0, so rst0 stays true and init0 stays true.
                // The next tick selects again.
                case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
            default: return BehaveResult.Failure;
        }
    }
        BehaveResult result = BehaveResult.Failure;
        switch( idx0 )
        {
            case 1: result = Tick1( sender ); break;
            case 4: result = Tick4( sender ); break;
            case 5: result = Tick5( sender ); break;
            
        }
        // A finished child resets the whole root so the next tick starts a fresh selection.
        switch( result )
        {
            case BehaveResult.Success: Reset0( sender ); return BehaveResult.Success;
            case BehaveResult.Failure: Reset0( sender ); return BehaveResult.Failure;
            // Clearing init0 pins the chosen child for the following ticks.
            case BehaveResult.Running: init0 = false; return BehaveResult.Running;
            default: return BehaveResult.Failure;
        }
    }
    
    /// <summary>
    /// Resets all three children. Each one checks its own rst flag, so only children entered since
    /// the last reset send ResetAgent calls.
    /// </summary>
    private void Reset0( Tree sender )
    {
        if( !rst0 ) { return; }
        init0 = true; idx0 = 0;
        Reset1( sender );
        Reset4( sender );
        Reset5( sender );
        rst0 = false;
    }
    /// <summary>
    /// Sequence of Tick2 ("idle" animation) then Tick3 (Wait). Trace: idx1=0, Tick2 returns
    /// Success, idx1 becomes 1 and Tick1 recurses at once; Tick3 returns Running, so Running is
    /// returned. Next tick: Tick3 returns Success, idx1 becomes 2, Reset1 runs and Success is
    /// returned.
    /// </summary>
    private BehaveResult Tick1( Tree sender )
    {
        rst1 = true;
        SetActiveComponent( 1 );
        BehaveResult result = BehaveResult.Failure;
        switch( idx1 )
        {
        case 0: result = Tick2( sender ); break;
        case 1: result = Tick3( sender ); break;
            // An index past the last child resets the sequence and counts as Success.
            default: Reset1( sender ); return BehaveResult.Success;
        }
        switch( result )
        {
            // Only a finish by the first child chains straight into the second child in the same
            // tick. A finish by the second child reaches idx1 >= 2 and ends the sequence.
            case BehaveResult.Success: idx1++; if( idx1 >= 2 ) { Reset1( sender ); return BehaveResult.Success; } if( ( idx1 - 1 ) == 0 ) { return Tick1( sender ); }  return BehaveResult.Running;
            case BehaveResult.Failure: Reset1( sender ); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    
    private void Reset1( Tree sender )
    {
        if( !rst1 ) { return; }
        idx1 = 0;
        Reset2( sender );
        Reset3( sender );
        rst1 = false;
    }
    /// <summary>
    /// Leaf pattern shared by Tick2, Tick3, Tick4, Tick6, Tick8 and Tick9: call the sender's
    /// TickAgent with the stored init flag, record the action, reset on Success or Failure, and
    /// keep the init flag false while the leaf is Running.
    /// </summary>
    private BehaveResult Tick2( Tree sender )
    {
        rst2 = true;
        SetActiveComponent( 2 );
        // The call goes through sender, so the dispatch and forwards used are those of the tree
        // passed to Tick. LastTickedAction is set only after the call returns.
        BehaveResult r = sender.TickAgent( (int)BLBehaviourLibrary.ActionType.StartAnimation, init2, sender, "idle", 0f ); sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        // Running clears init2 so the next tick skips the init step. Any finished result sets it
        // true again, and Reset2 does the same.
        init2 = ( r != BehaveResult.Running );
        if( r == BehaveResult.Success ) { Reset2( sender ); return BehaveResult.Success; }
        if( r == BehaveResult.Failure ) { Reset2( sender ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sends ResetAgent with the same id and parameters used for the tick, and only if Tick2 has
    /// run since the last reset.
    /// </summary>
    private void Reset2( Tree sender )
    {
        if( !rst2 ) { return; }
        init2 = true;
        sender.ResetAgent( (int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "idle", 0f );
        rst2 = false;
    }
    /// <summary>
    /// Wait leaf, ticked with float parameter 1 and an empty string.
    /// </summary>
    private BehaveResult Tick3( Tree sender )
    {
        rst3 = true;
        SetActiveComponent( 3 );
        BehaveResult r = sender.TickAgent( (int)BLBehaviourLibrary.ActionType.Wait, init3, sender, string.Empty, 1f ); sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        init3 = ( r != BehaveResult.Running );
        if( r == BehaveResult.Success ) { Reset3( sender ); return BehaveResult.Success; }
        if( r == BehaveResult.Failure ) { Reset3( sender ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset3( Tree sender )
    {
        if( !rst3 ) { return; }
        init3 = true;
        sender.ResetAgent( (int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 1f );
        rst3 = false;
    }
    /// <summary>
    /// Single-leaf branch that plays "taunt". Its result passes straight up to Tick0.
    /// </summary>
    private BehaveResult Tick4( Tree sender )
    {
        rst4 = true;
        SetActiveComponent( 4 );
        BehaveResult r = sender.TickAgent( (int)BLBehaviourLibrary.ActionType.StartAnimation, init4, sender, "taunt", 0f ); sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init4 = ( r != BehaveResult.Running );
        if( r == BehaveResult.Success ) { Reset4( sender ); return BehaveResult.Success; }
        if( r == BehaveResult.Failure ) { Reset4( sender ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset4( Tree sender )
    {
        if( !rst4 ) { return; }
        init4 = true;
        sender.ResetAgent( (int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "taunt", 0f );
        rst4 = false;
    }
    /// <summary>
    /// Three-step sequence. A child Success returns Running instead of chaining, so each step
    /// starts on a later tick. Trace: tick 1, Tick6 succeeds, idx5=1, Running; tick 2 onward, Tick7
    /// until it succeeds, idx5=2; then Tick9 succeeds, idx5=3, Reset5 runs and Success is returned.
    /// </summary>
    private BehaveResult Tick5( Tree sender )
    {
        rst5 = true;
        SetActiveComponent( 5 );
        BehaveResult result = BehaveResult.Failure;
        switch( idx5 )
        {
        case 0: result = Tick6( sender ); break;
        case 1: result = Tick7( sender ); break;
        case 2: result = Tick9( sender ); break;
            default: Reset5( sender ); return BehaveResult.Success;
        }
        switch( result )
        {
            // The ">= 3" check ends the sequence only after the third child, Tick9, succeeds.
            case BehaveResult.Success: idx5++; if( idx5 >= 3 ) { Reset5( sender ); return BehaveResult.Success; }  return BehaveResult.Running;
            case BehaveResult.Failure: Reset5( sender ); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    
    private void Reset5( Tree sender )
    {
        if( !rst5 ) { return; }
        idx5 = 0;
        Reset6( sender );
        Reset7( sender );
        Reset9( sender );
        rst5 = false;
    }
    /// <summary>
    /// Leaf that plays "crawl" as the first step of the walk sequence.
    /// </summary>
    private BehaveResult Tick6( Tree sender )
    {
        rst6 = true;
        SetActiveComponent( 6 );
        BehaveResult r = sender.TickAgent( (int)BLBehaviourLibrary.ActionType.StartAnimation, init6, sender, "crawl", 0f ); sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init6 = ( r != BehaveResult.Running );
        if( r == BehaveResult.Success ) { Reset6( sender ); return BehaveResult.Success; }
        if( r == BehaveResult.Failure ) { Reset6( sender ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset6( Tree sender )
    {
        if( !rst6 ) { return; }
        init6 = true;
        sender.ResetAgent( (int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "crawl", 0f );
        rst6 = false;
    }
    /// <summary>
    /// Duration decorator with float parameter 1.5 wrapped around the WalkRandomDir leaf (Tick8).
    /// The decorator's own result decides how the child's result is used.
    /// </summary>
    private BehaveResult Tick7( Tree sender )
    {
        rst7 = true;
        SetActiveComponent( 7 );
        BehaveResult r = sender.TickAgent( (int)BLBehaviourLibrary.DecoratorType.Duration, init7, sender, string.Empty, 1.5f ); sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Duration;
        switch( r )
        {
            // When the decorator reports Success, the child's result becomes the node's result. A
            // Running child keeps the decorator alive with init7 cleared.
            case BehaveResult.Success: switch( Tick8( sender ) ) {
                
                case BehaveResult.Success: Reset7( sender ); return BehaveResult.Success;
                case BehaveResult.Failure: Reset7( sender ); return BehaveResult.Failure;
                default: init7 = false; return BehaveResult.Running; } 
            // A decorator Failure resets the decorator and its child and is reported upward as
            // Success, so the sequence moves on to Stop.
            case BehaveResult.Failure: Reset7( sender ); return BehaveResult.Success;
            // While the decorator runs, a child that finishes is reset alone and restarts on the
            // next tick, so WalkRandomDir repeats until the decorator stops returning Running.
            default: switch( Tick8( sender ) ) { case BehaveResult.Success: Reset8( sender ); break; case BehaveResult.Failure: Reset8( sender ); break; } init7 = false; return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the decorator through ResetAgent and then its wrapped child, each only if it was
    /// entered.
    /// </summary>
    private void Reset7( Tree sender )
    {
        if( !rst7 ) { return; }
        init7 = true;
        sender.ResetAgent( (int)BLBehaviourLibrary.DecoratorType.Duration, sender, string.Empty, 1.5f );
        Reset8( sender );
        rst7 = false;
    }
    /// <summary>
    /// WalkRandomDir leaf with float parameter 1. It is ticked only from Tick7.
    /// </summary>
    private BehaveResult Tick8( Tree sender )
    {
        rst8 = true;
        SetActiveComponent( 8 );
        BehaveResult r = sender.TickAgent( (int)BLBehaviourLibrary.ActionType.WalkRandomDir, init8, sender, string.Empty, 1f ); sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.WalkRandomDir;
        init8 = ( r != BehaveResult.Running );
        if( r == BehaveResult.Success ) { Reset8( sender ); return BehaveResult.Success; }
        if( r == BehaveResult.Failure ) { Reset8( sender ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset8( Tree sender )
    {
        if( !rst8 ) { return; }
        init8 = true;
        sender.ResetAgent( (int)BLBehaviourLibrary.ActionType.WalkRandomDir, sender, string.Empty, 1f );
        rst8 = false;
    }
    /// <summary>
    /// Stop leaf with float parameter 0. It is the last step of the walk sequence.
    /// </summary>
    private BehaveResult Tick9( Tree sender )
    {
        rst9 = true;
        SetActiveComponent( 9 );
        BehaveResult r = sender.TickAgent( (int)BLBehaviourLibrary.ActionType.Stop, init9, sender, string.Empty, 0f ); sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
        init9 = ( r != BehaveResult.Running );
        if( r == BehaveResult.Success ) { Reset9( sender ); return BehaveResult.Success; }
        if( r == BehaveResult.Failure ) { Reset9( sender ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the Stop leaf only if Tick9 ran since the last reset.
    /// </summary>
    private void Reset9( Tree sender )
    {
        if( !rst9 ) { return; }
        init9 = true;
        sender.ResetAgent( (int)BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0f );
        rst9 = false;
    }
}
