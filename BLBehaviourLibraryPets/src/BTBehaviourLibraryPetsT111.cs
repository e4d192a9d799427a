/*
 * Runs a fixed behaviour tree. Its root sequence first runs a nested sequence: a StartAnimation
 * action with the string "fly", then a SeekTarget action with float 1. It then runs an IfGrounded
 * decorator guarding a StopFlying action. Tick and Reset are the entry points: they hold the agent
 * and data in fields for the duration of the call and walk the TickN/ResetN methods, which keep
 * their progress between ticks in the idx, rst and init fields. Each leaf is evaluated by calling
 * TickAgent or ResetAgent on the sender tree, which dispatches by numeric id to registered
 * delegates and falls back to the sender's active agent when none is set. A Reset requested while
 * a tick is running is deferred until that tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT111 : Tree {
    /// <summary>
    /// Index of the node currently being ticked, set by SetActiveComponent; -1 until the first node
    /// is entered.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id of the leaf being dispatched in TickAgent or ResetAgent; put back to -1 after each
    /// dispatch.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter;
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time captured at the start of each Tick.
    /// </summary>
    float lastTickTime;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Holds the int value of whichever of lastTickedAction or lastTickedDecorator was assigned
    /// most recently, so LastTicked reports the last leaf of either kind.
    /// </summary>
    int lastTicked;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to defer itself.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set by a Reset call that arrives mid-tick; Tick performs that reset once the tree walk has
    /// returned.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// Init flag of the current TickAgent call, exposed through TickInit.
    /// </summary>
    bool init;
    // Forward declarations
    TickForward AIFStartAnimation;
    /// <summary>
    /// Per-leaf delegates: AIF/DIF fields run the init phase, ATF/DTF the tick phase and ARF/DRF
    /// the reset. A null entry makes TickAgent or ResetAgent fall back to the sender's active
    /// agent.
    /// </summary>
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;
    TickForward AIFStopFlying;
    TickForward ATFStopFlying;
    ResetForward ARFStopFlying;
    TickForward DIFIfGrounded;
    TickForward DTFIfGrounded;
    ResetForward DRFIfGrounded;
    
    /// <summary>
    /// Core.Init runs before base.Init, and the agent is passed to ReflectForwards only after
    /// base.Init when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryPetsT111(IAgent agent, bool reflectAgent) {
        Core.Init();
    
        base.Init(agent);
        
        if (reflectAgent) {
           ReflectForwards(agent); 
        }
    }
    
    /// <summary>
    /// Defaults reflectAgent to true.
    /// </summary>
    internal BTBehaviourLibraryPetsT111(IAgent agent) : this(agent, true) {   
    }
    
    /// <summary>
    /// Only runs Core.Init; no agent is passed to base.Init and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryPetsT111() {
        Core.Init();    
    }

#region Tree Properties
    
    public override Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    
    public override bool TickActive {
        get {
            return tickActive;
        }
    }

    /// <summary>
    /// Cast between int and ContextType; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext {
        get {
            return (int)activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    
    public override float Frequency {
        get {
            return 3;
        }
    }
    
    public override int ActiveID {
        get {
            return activeID;
        }
    }
    
    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }
    
    public override object ActiveData {
        get {
            return activeData;
        }
    }

    public override int LastTicked {
        get {
            return lastTicked;
        }
    }
    
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        // Also overwrites lastTicked, so whichever of this and LastTickedDecorator is assigned
        // later wins.
        set {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    
    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        set {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
                
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }
    
    public override string Name {
        get {
            return @"PHOENIX/CollectLootFly";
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

    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }

    public override int DataSize {
        get {
            return 61;
        }
    }

    public override bool DebugAvailable {
        get {
            return false;
        }
    }

    public override byte[] AssetData {
        get {
            return null;
        }
    }
    
    /// <summary>
    /// Always reports true; the setter discards the value.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }

#endregion
    
#region Initializations

#endregion
    
    /// <summary>
    /// Entering a node clears any reference tree recorded for the previous node.
    /// </summary>
    void SetActiveComponent(int id) {
        this.activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// activeAgent and activeData are exposed through ActiveAgent and ActiveData only while Tick0
    /// runs and are cleared before returning.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        // Initialize
        tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        
        // Tick tree
        BehaveResult newResult = Tick0(sender);
        
        // Clear local variables
        activeData = null;
        activeAgent = null;
        tickActive = false;
        
        // Runs after tickActive is cleared so the reset is not deferred again; the result computed
        // before the reset is still returned.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        
        return newResult;
    }
    
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (tickActive) {
            // A reset during a tick will cause many side effects, so we delay it until it's over
            // A flag will result being set so the tree will reset after the tick is completed
            resetRequest = true;
            return;
        }
        
        // Clearing the request here means a reset deferred from Tick runs once.
        resetRequest = false;
        
        // Initialize and save context
        activeAgent = agent;
        activeData = data;
        
        // Reset tree
        Reset0(sender);

        // Clear local variables
        activeData = null;
        activeAgent = null;
        
        // Last-ticked markers and context go back to Unknown after the walk; lastTicked itself
        // keeps its previous value.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf by id. The parameters are stored in the active* fields behind ActiveID,
    /// TickInit, ActiveStringParameter and ActiveFloatParameter for the length of the call, then
    /// cleared. For a known id, an init delegate runs only when init is true, and a Failure from it
    /// ends the call. Otherwise the tick delegate decides the result, or the sender's active agent
    /// is ticked when no tick delegate is set.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;

        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch(id) {
        case 23: // StartAnimationAction
            // If init phase fails
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            }
            // If tick phase fails/success
            else if (ATFStartAnimation != null) {
                result = ATFStartAnimation(sender);
            }
            else {
                // With no tick delegate the sender tree's agent is ticked, even if an init
                // delegate already ran.
                result = sender.ActiveAgent.Tick(sender);             
            }
            break;
        case 22: // SeekTargetAction
            // If init phase fails
            if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            }
            // If tick phase fails/success
            else if (ATFSeekTarget != null) {
                result = ATFSeekTarget(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);             
            }
            break;
        case 26: // StopFlyingAction
            // If init phase fails
            if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            }
            // If tick phase fails/success
            else if (ATFStopFlying != null) {
                result = ATFStopFlying(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);             
            }
            break;
        case 34: // IfGroundedDecorator
            // If init phase fails
            if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            }
            // If tick phase fails/success
            else if (DTFIfGrounded != null) {
                result = DTFIfGrounded(sender);
            }
            else {
                result = sender.ActiveAgent.Tick(sender);             
            }
            break;
        default:
            // Ids other than 22, 23, 26 and 34 are logged and fail.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        
        // Clear local parameters
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        
        return result;
    }
    
    /// <summary>
    /// When a reset delegate exists for the id, it replaces the agent reset and the method returns
    /// right after clearing activeID, leaving the string and float parameters as passed in. Unknown
    /// ids and ids without a delegate fall through to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch(id) {
        case 23: // StartAnimationAction
            if (ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 22: // SeekTargetAction
            if (ARFSeekTarget != null) {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 26: // StopFlyingAction
            if (ARFStopFlying != null) {
                ARFStopFlying(sender);
                activeID = -1;
                return;
            }
            break;
        case 34: // IfGroundedDecorator
            if (DRFIfGrounded != null) {
                DRFIfGrounded(sender);
                activeID = -1;
                return;
            }
            break;
        }

        sender.ActiveAgent.Reset(sender);
        
        // Clear local parameters
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Storing null is accepted and returns true, which puts the leaf back on the agent fallback;
    /// unknown ids return false and change nothing.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch(id) {
        case 23: // StartAnimationAction
            AIFStartAnimation = init;
            break;
        case 22: // SeekTargetAction
            AIFSeekTarget = init;
            break;
        case 26: // StopFlyingAction
            AIFStopFlying = init;
            break;
        case 34: // IfGroundedDecorator
            DIFIfGrounded = init;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping as SetInitForward, for the tick-phase delegates.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch(id) {
        case 23: // StartAnimationAction
            ATFStartAnimation = tick;
            break;
        case 22: // SeekTargetAction
            ATFSeekTarget = tick;
            break;
        case 26: // StopFlyingAction
            ATFStopFlying = tick;
            break;
        case 34: // IfGroundedDecorator
            DTFIfGrounded = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping as SetInitForward, for the reset delegates.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch(id) {
        case 23: // StartAnimationAction
            ARFStartAnimation = reset;
            break;
        case 22: // SeekTargetAction
            ARFSeekTarget = reset;
            break;
        case 26: // StopFlyingAction
            ARFStopFlying = reset;
            break;
        case 34: // IfGroundedDecorator
            DRFIfGrounded = reset;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Does nothing for null; otherwise hands each of the four leaf ids with its name to the base
    /// implementation.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null)
            return;
        
        base.ReflectForwards(target, (int)23, "StartAnimationAction");
        base.ReflectForwards(target, (int)22, "SeekTargetAction");
        base.ReflectForwards(target, (int)26, "StopFlyingAction");
        base.ReflectForwards(target, (int)34, "IfGroundedDecorator");
    }
    
    /// <summary>
    /// Each of the twelve delegate fields is passed by ref to Resources.ClearDelegate together with
    /// target.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref DIFIfGrounded, target);
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
    }

#region Tree Methods

    /// <summary>
    /// Root sequence over Tick1 and Tick4 with idx0 as cursor; rst0 marks that the subtree needs
    /// resetting. After the first child succeeds, idx0 is 1, so idx0-1 == 1 is false and Running is
    /// returned, leaving Tick4 for the next tick. After the second child succeeds, idx0 reaches 2
    /// and the sequence resets and succeeds. A child Failure resets everything and fails.
    /// </summary>
    BehaveResult Tick0(Tree sender) {//Sequence
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult newState;
        switch(idx0) {
        case 0: newState = Tick1(sender); break;
        case 1: newState = Tick4(sender); break;
        // An out-of-range cursor resets and counts as success.
        default: Reset0(sender); return BehaveResult.Success;
        }
        switch(newState) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2) {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else
                    return idx0-1 == 1 ? Tick0(sender) : BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Guarded by rst0, so a subtree not ticked since its last reset is skipped and ResetAgent is
    /// not called for leaves that never ran.
    /// </summary>
    void Reset0(Tree sender) {
        if (!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }    

    /// <summary>
    /// Inner sequence of StartAnimation then SeekTarget. Advancing always returns Running, so each
    /// child starts on a separate tick: if StartAnimation succeeds on tick 1, SeekTarget first runs
    /// on tick 2.
    /// </summary>
    BehaveResult Tick1(Tree sender) {//Sequence
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult newState;
        switch(idx1) {
        case 0: newState = Tick2(sender); break;
        case 1: newState = Tick3(sender); break;
        default: Reset1(sender); return BehaveResult.Success;
        }
        switch(newState) {
            case BehaveResult.Success:
                idx1++;
                if (idx1 >= 2) {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                else
                    return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset1(Tree sender) {
        if (!rst1)
            return;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }    

    /// <summary>
    /// The leaf is dispatched through sender.TickAgent with "fly" and 0. While it keeps returning
    /// Running, init2 becomes false, so its init phase runs only on the first tick. A finished
    /// result calls Reset2, which sets init2 true again.
    /// </summary>
    BehaveResult Tick2(Tree sender) {//Action StartAnimationAction
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult newState = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init2, sender, @"fly", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        init2 = newState != BehaveResult.Running;
            
        if (newState == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (newState == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset2(Tree sender) {
        if (!rst2)
            return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, @"fly", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Same pattern as Tick2 for SeekTarget, with an empty string and float 1.
    /// </summary>
    BehaveResult Tick3(Tree sender) {//Action SeekTargetAction
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult newState = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, init3, sender, string.Empty, 1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekTarget;
        init3 = newState != BehaveResult.Running;
            
        if (newState == BehaveResult.Success) {
            Reset3(sender);
            return BehaveResult.Success;
        }
        else if (newState == BehaveResult.Failure) {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset3(Tree sender) {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, sender, string.Empty, 1f);
        rst3 = false;
    }

    /// <summary>
    /// IfGrounded decorator around StopFlying. On decorator Success the child's finished result
    /// passes through and resets the decorator. On decorator Failure the child is skipped, the
    /// decorator resets and Success is returned. While the decorator is Running the child is still
    /// ticked, but a finished child only resets itself and Running is returned, so the child
    /// repeats until the decorator settles.
    /// </summary>
    BehaveResult Tick4(Tree sender) {//IfGrounded
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult newState = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded;
        switch(newState) {
            case BehaveResult.Success: 
                switch (Tick5(sender)) {
                case BehaveResult.Success:
                    Reset4(sender);
                    return BehaveResult.Success;
                case BehaveResult.Failure:
                    Reset4(sender);
                    return BehaveResult.Failure;
                }
                // The decorator's init phase then runs only on its first tick until Reset4.
                init4 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Success;
            default:
                switch (Tick5(sender)) {
                case BehaveResult.Success:
                    Reset5(sender);
                    break;
                case BehaveResult.Failure:
                    // Failure is handled like Success: only the child is reset.
                    goto case BehaveResult.Success;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator leaf, then its child.
    /// </summary>
    void Reset4(Tree sender) {
        if (!rst4)
            return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, sender, string.Empty, 0f);
        Reset5(sender);
        rst4 = false;
    }

    /// <summary>
    /// StopFlying leaf, same pattern as Tick2 with an empty string and float 0.
    /// </summary>
    BehaveResult Tick5(Tree sender) {//Action StopFlyingAction
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult newState = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopFlying;
        init5 = newState != BehaveResult.Running;
            
        if (newState == BehaveResult.Success) {
            Reset5(sender);
            return BehaveResult.Success;
        }
        else if (newState == BehaveResult.Failure) {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset5(Tree sender) {
        if (!rst5)
            return;
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, sender, string.Empty, 0f);
        rst5 = false;
    }

#endregion
    // Index variables
    int idx0;
    /// <summary>
    /// Cursors and reset flags for the composite nodes; rst2 to rst5 mark leaves ticked since their
    /// last reset.
    /// </summary>
    bool rst0;
    int idx1;
    bool rst1;
    bool rst2;
    bool rst3;
    bool rst4;
    bool rst5;
    /// <summary>
    /// Leaf init flags start true so the first tick of each leaf runs its init phase.
    /// </summary>
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init5 = true;
}
