/*
 * Runs a behaviour tree named NPC/ThiefAgressive, built from the node pairs Tick0–Tick12 and
 * Reset0–Reset12, and advances each sequence by at most one child per call to Tick. The root
 * sequence runs decorator 30 over subtree ref2, then decorator 27 over a sequence of two guarded
 * parts: decorator 23 over a nested sequence, and decorator 26 over subtree ref8. The nested
 * sequence guards ref10 with decorator 30 and ref6 with decorator 27. Decorators are evaluated
 * through the sender tree's TickAgent, which calls delegates stored per numeric id by
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and otherwise the sender's
 * active agent. Tick holds the agent and data in shared fields only for one call, and a Reset
 * requested during a tick waits until the tick returns.
 */
using System;

using Behave.Runtime;
using Object = System.Object;
using String = System.String;



public class BTBehaviourLibraryNPCT73 : Behave.Runtime.Tree {

    /// <summary>
    /// Index (0–12) of the internal node most recently entered through SetActiveComponent, or -1
    /// before any tick. These node indices are separate from the action and decorator ids used by
    /// TickAgent.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent. It is -1 between calls, so a forward
    /// delegate can read it only while it runs.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// Parameters of the current dispatch. TickAgent sets them back to empty and 0 when it
    /// finishes, and so does the fallback path of ResetAgent.
    /// </summary>
    string activeStringParameter = string.Empty;
    float activeFloatParameter;
    /// <summary>
    /// Agent and data passed to Tick or Reset. They are non-null only during those calls, and
    /// subtrees read them back through sender.ActiveAgent and sender.ActiveData.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    object activeData;
    /// <summary>
    /// The subtree that belongs to the active node, or null when the active node does not wrap a
    /// subtree.
    /// </summary>
    Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
    /// of the two was set last, as an int.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// True only while Tick is evaluating the root. While it is true, Reset only records a request.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set when Reset arrives in the middle of a tick. Tick checks it after the root returns and
    /// performs the reset then.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// Init flag of the current TickAgent call, exposed as TickInit.
    /// </summary>
    bool init;
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    Behave.Runtime.TickForward AIFStop;
    Behave.Runtime.TickForward ATFStop;
    Behave.Runtime.ResetForward ARFStop;
    Behave.Runtime.TickForward AIFStartAnimation;
    Behave.Runtime.TickForward ATFStartAnimation;
    Behave.Runtime.ResetForward ARFStartAnimation;
    Behave.Runtime.TickForward AIFWait;
    Behave.Runtime.TickForward ATFWait;
    Behave.Runtime.ResetForward ARFWait;
    Behave.Runtime.TickForward AIFWalkRandomDir;
    Behave.Runtime.TickForward ATFWalkRandomDir;
    Behave.Runtime.ResetForward ARFWalkRandomDir;
    Behave.Runtime.TickForward AIFAttack;
    Behave.Runtime.TickForward ATFAttack;
    Behave.Runtime.ResetForward ARFAttack;
    Behave.Runtime.TickForward AIFSeekTarget;
    Behave.Runtime.TickForward ATFSeekTarget;
    Behave.Runtime.ResetForward ARFSeekTarget;
    Behave.Runtime.TickForward AIFEvadeTarget;
    Behave.Runtime.TickForward ATFEvadeTarget;
    Behave.Runtime.ResetForward ARFEvadeTarget;
    Behave.Runtime.TickForward AIFAttackWizard;
    Behave.Runtime.TickForward ATFAttackWizard;
    Behave.Runtime.ResetForward ARFAttackWizard;
    Behave.Runtime.TickForward AIFLookAtTarget;
    Behave.Runtime.TickForward ATFLookAtTarget;
    Behave.Runtime.ResetForward ARFLookAtTarget;
    /// <summary>
    /// Decorator forwards. Only ids 19, 23, 26, 27 and 30 have these, and this tree's nodes
    /// dispatch only 23, 26, 27 and 30.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration;
    Behave.Runtime.TickForward DTFDuration;
    Behave.Runtime.ResetForward DRFDuration;
    Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    Behave.Runtime.TickForward DIFWhileNotHealth;
    Behave.Runtime.TickForward DTFWhileNotHealth;
    Behave.Runtime.ResetForward DRFWhileNotHealth;
    Behave.Runtime.TickForward DIFWhileHealth;
    Behave.Runtime.TickForward DTFWhileHealth;
    Behave.Runtime.ResetForward DRFWhileHealth;
    Behave.Runtime.TickForward DIFWhileTargetInRange;
    Behave.Runtime.TickForward DTFWhileTargetInRange;
    Behave.Runtime.ResetForward DRFWhileTargetInRange;
    /// <summary>
    /// Position in the root sequence: 0 runs Tick1 and 1 runs Tick3. Reaching 2 means the sequence
    /// is finished, and it is reset right away.
    /// </summary>
    int idx0;
    /// <summary>
    /// Each rstN becomes true when node N is ticked, and ResetN returns at once while it is false.
    /// A branch that has not been entered since its last reset therefore makes no ResetAgent or
    /// subtree Reset calls.
    /// </summary>
    bool rst0;
    /// <summary>
    /// Each initN is passed as the init flag to its decorator. It stays true until the node first
    /// returns Running and is restored by ResetN, so the init forward runs only on the first tick
    /// of each activation.
    /// </summary>
    bool init1 = true;
    bool rst1;
    /// <summary>
    /// Subtree instance owned by this tree and built with its parameterless constructor. It is
    /// ticked with the sender's agent and data, not an agent of its own.
    /// </summary>
    BTBehaviourLibraryNPCT80 ref2 = new BTBehaviourLibraryNPCT80();
    bool rst2;
    bool init3 = true;
    bool rst3;
    /// <summary>
    /// Position in the sequence of Tick5 (0) and Tick7 (1).
    /// </summary>
    int idx4;
    bool rst4;
    bool init5 = true;
    bool rst5;
    /// <summary>
    /// Subtree reached only through Tick11 → Tick6.
    /// </summary>
    BTBehaviourLibraryNPCT75 ref6 = new BTBehaviourLibraryNPCT75();
    bool rst6;
    bool init7 = true;
    bool rst7;
    /// <summary>
    /// Subtree reached only through Tick7 → Tick8.
    /// </summary>
    BTBehaviourLibraryNPCT77 ref8 = new BTBehaviourLibraryNPCT77();
    bool rst8;
    bool init9 = true;
    bool rst9;
    /// <summary>
    /// Subtree reached only through Tick9 → Tick10.
    /// </summary>
    BTBehaviourLibraryNPCT79 ref10 = new BTBehaviourLibraryNPCT79();
    bool rst10;
    bool init11 = true;
    bool rst11;
    /// <summary>
    /// Position in the nested sequence of Tick9 (0) and Tick11 (1).
    /// </summary>
    int idx12;
    bool rst12;

    /// <summary>
    /// Prepares the runtime and the base tree for the given agent. When reflectAgent is true, it
    /// also fills the forward delegates from the agent's members.
    /// </summary>
    internal BTBehaviourLibraryNPCT73(Behave.Runtime.IAgent agent, bool reflectAgent) {

        Behave.Runtime.Core.Init();

        if (resetRequest) { }
        base.Init(agent);

        if (reflectAgent) {
            // Ids for which no delegate ends up stored keep the fallback to the sender agent's
            // Tick and Reset.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryNPCT73(Behave.Runtime.IAgent agent) : this(agent, true) {

    }
    
    /// <summary>
    /// Prepares only the runtime: no base.Init and no forwards. The ref2/ref6/ref8/ref10 fields use
    /// this form of their own classes' constructors.
    /// </summary>
    internal BTBehaviourLibraryNPCT73() {
        Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    public override bool TickActive {
        get {
            return tickActive;
        }
    }

    /// <summary>
    /// Casts between int and ContextType with no range check, so any int is stored. Reset sets it
    /// back to Unknown.
    /// </summary>
    public override int ActiveContext {
        get {
            return (int)activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    public override float Frequency {
        get {
            return 5f;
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

    public override Behave.Runtime.IAgent ActiveAgent {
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

    /// <summary>
    /// Besides the enum field, the setter copies the value into lastTicked. For example, if a tree
    /// sets LastTickedAction to 3, LastTicked reads 3 until a later set of either property.
    /// </summary>
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        set {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        // Tick1, Tick3, Tick5, Tick7, Tick9 and Tick11 call this setter on the sender after each
        // dispatch. When the sender is this tree, lastTicked follows, e.g. 30 after Tick1.
        set {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }

    /// <summary>
    /// Also returned by ToString.
    /// </summary>
    public override string Name {
        get {
            return "NPC/ThiefAgressive";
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
            return 405;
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
    /// The setter discards its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
            
        }
    }

    /// <summary>
    /// Records the node index. For the four nodes that wrap a subtree it also exposes that subtree:
    /// 2 → ref2, 6 → ref6, 8 → ref8, 10 → ref10. Every other index clears ActiveReferenceTree.
    /// Component 10 is the subtree ref10, while agent id 10 in TickAgent is the SeekTarget forward.
    /// </summary>
    void SetActiveComponent(int id) {
        activeComponent = id;

        switch (id) {
            case 6: {
                activeReferenceTree = ref6;
                break;
            }
            case 8: {
                activeReferenceTree = ref8;
                break;
            }
            case 10: {
                activeReferenceTree = ref10;
                break;
            }
            case 2: {
                activeReferenceTree = ref2;
                break;
            }
            default: {
                activeReferenceTree = null;
                break;
            }
        }
    }
            
    
    /// <summary>
    /// Sets up the shared call state, runs one evaluation of the root, clears the state, and then
    /// performs any Reset that arrived while the root was running.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Taken before evaluation, so every node of this pass sees the same LastTickTime.
        lastTickTime = Behave.Runtime.Resources.Time;
        // One pass moves each sequence by at most one child. For example, after Tick1 succeeds the
        // root returns Running and Tick3 waits for the next call, so a full root pass takes
        // several Ticks.
        BehaveResult tickResult = Tick0(sender);
        // Subtrees and the fallback agent calls read ActiveAgent and ActiveData from the sender
        // while Tick0 runs, so these are cleared only after it returns.
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset called during Tick0 (for example from a forward delegate) only set resetRequest.
        // The reset runs here with the same agent, sender and data as the tick.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        
        return tickResult;
    }

    /// <summary>
    /// While a tick is running, this only requests a reset. Otherwise it exposes the agent and data
    /// and cascades through Reset0. Reset0 resets only the nodes ticked since their last reset.
    /// Last-ticked and context markers then return to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
        // Only the enum fields are reset here; lastTicked keeps its last value.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator id for a node. While the handler runs, the id and
    /// parameters are visible through ActiveID, ActiveStringParameter and ActiveFloatParameter.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Every case follows the same order. Take id 30 with init true: if
        // DIFWhileTargetNotInRange is set and returns Failure, the result is Failure and the tick
        // forward is skipped. If it returns anything else, that result is discarded and
        // DTFWhileTargetNotInRange decides. If that tick forward is null,
        // sender.ActiveAgent.Tick(sender) decides. When init is false, the init forward is not
        // called.
        switch (id) {
            case 13: {
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFStop != null) {
                    result = ATFStop(sender);
                } else {
                    // The fallback requires sender.ActiveAgent to be set. This holds for this tree
                    // only while its Tick runs.
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 12: {
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFStartAnimation != null) {
                    result = ATFStartAnimation(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 16: {
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFWait != null) {
                    result = ATFWait(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 17: {
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFWalkRandomDir != null) {
                    result = ATFWalkRandomDir(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 3: {
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFAttack != null) {
                    result = ATFAttack(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 10: {
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFSeekTarget != null) {
                    result = ATFSeekTarget(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 7: {
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFEvadeTarget != null) {
                    result = ATFEvadeTarget(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 4: {
                if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFAttackWizard != null) {
                    result = ATFAttackWizard(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 8: {
                if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFLookAtTarget != null) {
                    result = ATFLookAtTarget(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 19: {
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (DTFDuration != null) {
                    result = DTFDuration(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 30: {
                if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (DTFWhileTargetNotInRange != null) {
                    result = DTFWhileTargetNotInRange(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 26: {
                if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (DTFWhileNotHealth != null) {
                    result = DTFWhileNotHealth(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 23: {
                if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (DTFWhileHealth != null) {
                    result = DTFWhileHealth(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 27: {
                if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (DTFWhileTargetInRange != null) {
                    result = DTFWhileTargetInRange(sender);
                } else {
                    result=sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            // Ids not listed are logged and fail. In this tree's decorator nodes, a Failure from a
            // decorator makes the node report Success without ticking its child.
            default: {
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            }
        }

        // The dispatch state is cleared so that it describes only the call in progress.
        activeID=-1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    /// <summary>
    /// Resets one id. A stored reset forward replaces the agent's Reset. Ids with no forward,
    /// including ids not listed, fall through to sender.ActiveAgent.Reset(sender).
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch(id) {
            case 13: {
                // The early returns in these cases clear only activeID. The string and float
                // parameters keep the values passed in until the next dispatch.
                if (ARFStop != null) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 12: {
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 16: {
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 17: {
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 3: {
                if (ARFAttack != null) {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 10: {
                if (ARFSeekTarget != null) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 7: {
                if (ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 4: {
                if (ARFAttackWizard != null) {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 8: {
                if (ARFLookAtTarget != null) {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 19: {
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 30: {
                if (DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 26: {
                if (DRFWhileNotHealth != null) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 23: {
                if (DRFWhileHealth != null) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 27: {
                if (DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            }

        }
        // Reached when no reset forward handled the id. This requires sender.ActiveAgent to be
        // set; Reset sets activeAgent before it cascades, so this holds when the sender is this
        // tree.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init forward for one of the 14 known ids and returns true. It returns false and
    /// stores nothing for any other id. Storing null brings back the fallback for that step.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch(id) {
            case 13: {
                AIFStop=init;
                break;
            }
            case 12: {
                AIFStartAnimation=init;
                break;
            }
            case 16: {
                AIFWait=init;
                break;
            }
            case 17: {
                AIFWalkRandomDir=init;
                break;
            }
            case 3: {
                AIFAttack=init;
                break;
            }
            case 10: {
                AIFSeekTarget=init;
                break;
            }
            case 7: {
                AIFEvadeTarget=init;
                break;
            }
            case 4: {
                AIFAttackWizard=init;
                break;
            }
            case 8: {
                AIFLookAtTarget=init;
                break;
            }
            case 19: {
                DIFDuration=init;
                break;
            }
            case 30: {
                DIFWhileTargetNotInRange=init;
                break;
            }
            case 26: {
                DIFWhileNotHealth=init;
                break;
            }
            case 23: {
                DIFWhileHealth=init;
                break;
            }
            case 27: {
                DIFWhileTargetInRange=init;
                break;
            }
            default: {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward, but it fills the forward that supplies the tick result.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch(id) {
            case 13: {
                ATFStop=tick;
                break;
            }
            case 12: {
                ATFStartAnimation=tick;
                break;
            }
            case 16: {
                ATFWait=tick;
                break;
            }
            case 17: {
                ATFWalkRandomDir=tick;
                break;
            }
            case 3: {
                ATFAttack=tick;
                break;
            }
            case 10: {
                ATFSeekTarget=tick;
                break;
            }
            case 7: {
                ATFEvadeTarget=tick;
                break;
            }
            case 4: {
                ATFAttackWizard=tick;
                break;
            }
            case 8: {
                ATFLookAtTarget=tick;
                break;
            }
            case 19: {
                DTFDuration=tick;
                break;
            }
            case 30: {
                DTFWhileTargetNotInRange=tick;
                break;
            }
            case 26: {
                DTFWhileNotHealth=tick;
                break;
            }
            case 23: {
                DTFWhileHealth=tick;
                break;
            }
            case 27: {
                DTFWhileTargetInRange=tick;
                break;
            }
            default: {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Same id table again, for the forwards that ResetAgent calls in place of the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch(id) {
            case 13: {
                ARFStop=reset;
                break;
            }
            case 12: {
                ARFStartAnimation=reset;
                break;
            }
            case 16: {
                ARFWait=reset;
                break;
            }
            case 17: {
                ARFWalkRandomDir=reset;
                break;
            }
            case 3: {
                ARFAttack=reset;
                break;
            }
            case 10: {
                ARFSeekTarget=reset;
                break;
            }
            case 7: {
                ARFEvadeTarget=reset;
                break;
            }
            case 4: {
                ARFAttackWizard=reset;
                break;
            }
            case 8: {
                ARFLookAtTarget=reset;
                break;
            }
            case 19: {
                DRFDuration=reset;
                break;
            }
            case 30: {
                DRFWhileTargetNotInRange=reset;
                break;
            }
            case 26: {
                DRFWhileNotHealth=reset;
                break;
            }
            case 23: {
                DRFWhileHealth=reset;
                break;
            }
            case 27: {
                DRFWhileTargetInRange=reset;
                break;
            }
            default: {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// A null target is ignored. Each known id is handed, with a member name, to the base overload
    /// that does the binding.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null)
            return;

        // Ids 3, 4, 7, 8, 10, 12, 13, 16 and 17 are actions, and 19, 23, 26, 27 and 30 are
        // decorators. The nodes here dispatch only 30, 27, 23 and 26. The rest arrive only when
        // another tree calls TickAgent on this one.
        ReflectForwards(target, 13, "StopAction");
        ReflectForwards(target, 12, "StartAnimationAction");
        ReflectForwards(target, 16, "WaitAction");
        ReflectForwards(target, 17, "WalkRandomDirAction");
        ReflectForwards(target, 3, "AttackAction");
        ReflectForwards(target, 10, "SeekTargetAction");
        ReflectForwards(target, 7, "EvadeTargetAction");
        ReflectForwards(target, 4, "AttackWizardAction");
        ReflectForwards(target, 8, "LookAtTargetAction");
        ReflectForwards(target, 19, "DurationDecorator");
        ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
        ReflectForwards(target, 26, "WhileNotHealthDecorator");
        ReflectForwards(target, 23, "WhileHealthDecorator");
        ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
    }

    /// <summary>
    /// Passes every one of the 42 forward fields (14 ids × init, tick and reset) by reference,
    /// together with target, to Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target) {        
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
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFAttackWizard, target);
        Resources.ClearDelegate(ref ATFAttackWizard, target);
        Resources.ClearDelegate(ref ARFAttackWizard, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Resources.ClearDelegate(ref DIFWhileHealth, target);
        Resources.ClearDelegate(ref DTFWhileHealth, target);
        Resources.ClearDelegate(ref DRFWhileHealth, target);
        Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
    }

    /// <summary>
    /// Root sequence over Tick1 and Tick3. Trace from idx0 = 0: Tick1 succeeds, so idx0 becomes 1
    /// and the call returns Running. On the next call Tick3 succeeds, so idx0 becomes 2, Reset0
    /// runs and the result is Success. A Failure at either step resets the whole sequence and
    /// fails. Running keeps idx0 as it is.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        // Index 0 wraps no subtree, so entering it also clears ActiveReferenceTree.
        SetActiveComponent(0);
        
        Behave.Runtime.BehaveResult result;
        switch(idx0) {
            case 0: {
                result=Tick1(sender);
                break;
            }
            case 1: {
                result=Tick3(sender);
                break;
            }
            default: {
                // Any index outside 0–1 is treated as a finished sequence: reset and report
                // Success.
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                idx0++;
                if (idx0 >= 2) {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Puts the sequence back at its first child and resets both children. The children's own rst
    /// flags skip branches that were not entered.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }
        idx0=0;
        Reset1(sender);
        Reset3(sender);
        rst0=false;
    }

    /// <summary>
    /// Decorator node: id 30 with float parameter 12 guards subtree ref2 (node 2). Decorator
    /// Success ticks the child and passes on its final result. Decorator Failure counts as Success
    /// for the node and skips the child. While the decorator is Running, the child is still ticked
    /// every call.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent(30, init1, sender, string.Empty, 12f);
        // Marks decorator 30 as the last one ticked on the sender, which also updates the sender's
        // LastTicked.
        sender.LastTickedDecorator=30;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch(Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default : {
                        // The child is still running, so later dispatches of this decorator go out
                        // with init false until Reset1 runs.
                        init1=false;
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            // The guard failing ends this node successfully, so the root sequence moves on to
            // Tick3 on the next call.
            case Behave.Runtime.BehaveResult.Failure: {
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // Decorator Running: if the child finishes now, only the child is reset and the node
            // still reports Running. For example, if ref2 succeeds here it starts again on the
            // next call while decorator 30 keeps running.
            default: {
                switch(Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset2(sender);
                        break;
                    }
                }
                init1=false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Restores init1 and resets decorator 30 with the same parameters used to tick it. It then
    /// resets ref2 if it was ticked.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }
        init1=true;
        sender.ResetAgent(30, sender, string.Empty, 12f);
        Reset2(sender);
        rst1=false;
    }

    /// <summary>
    /// Ticks ref2 with the sender's agent and data and with sender as its sender. Subtree
    /// dispatches therefore go to the same tree as this node's decorator. A finished subtree is
    /// reset before its result is returned.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = ref2.Tick(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Skips the subtree Reset when ref2 has not been ticked since its last reset.
    /// </summary>
    void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }
        ref2.Reset(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);
        rst2=false;
    }

    /// <summary>
    /// Same decorator pattern as Tick1, using id 27 with parameter 12 over the sequence in Tick4. A
    /// Failure from the decorator makes the root sequence succeed on this call.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(27, init3, sender, string.Empty, 12f);
        sender.LastTickedDecorator=27;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch(Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default : {
                        init3=false;
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            default: {
                switch(Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset4(sender);
                        break;
                    }
                }
                init3=false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Restores init3, resets decorator 27, then cascades into the Tick4 sequence.
    /// </summary>
    void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }
        init3=true;
        sender.ResetAgent(27, sender, string.Empty, 12f);
        Reset4(sender);
        rst3=false;
    }

    /// <summary>
    /// Sequence over Tick5 and Tick7, one child per call. Tick5 succeeds when either its decorator
    /// 23 fails or its child succeeds; in both cases idx4 moves to 1 and Tick7 runs on the next
    /// call.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        
        Behave.Runtime.BehaveResult result;
        switch(idx4) {
            case 0: {
                result=Tick5(sender);
                break;
            }
            case 1: {
                result=Tick7(sender);
                break;
            }
            default: {
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                idx4++;
                if (idx4 >= 2) {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Also reached from Tick3 when its decorator is Running and the sequence has finished, which
    /// restarts the sequence at Tick5.
    /// </summary>
    void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }
        idx4=0;
        Reset5(sender);
        Reset7(sender);
        rst4=false;
    }

    /// <summary>
    /// Decorator 23 with parameter 0.1 guards the nested sequence Tick12. Its outcomes follow the
    /// same rules as Tick1.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent(23, init5, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator=23;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch(Tick12(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default : {
                        init5=false;
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            default: {
                switch(Tick12(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset12(sender);
                        break;
                    }
                }
                init5=false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets decorator 23 with the same 0.1 parameter, then the nested sequence.
    /// </summary>
    void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) {
            return;
        }
        init5=true;
        sender.ResetAgent(23, sender, string.Empty, 0.1f);
        Reset12(sender);
        rst5=false;
    }

    /// <summary>
    /// Wraps subtree ref6. Its only caller is Tick11, so node numbers do not follow the nesting
    /// order.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Guarded like the other subtree resets, so ref6 is reset only after it has been ticked.
    /// </summary>
    void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) {
            return;
        }
        ref6.Reset(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);
        rst6=false;
    }

    /// <summary>
    /// Decorator 26 with parameter 0.1 guards subtree ref8 (node 8). It is the second step of the
    /// Tick4 sequence.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent(26, init7, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator=26;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch(Tick8(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default : {
                        init7=false;
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            default: {
                switch(Tick8(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset8(sender);
                        break;
                    }
                }
                init7=false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets decorator 26 and then ref8 if it was ticked.
    /// </summary>
    void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) {
            return;
        }
        init7=true;
        sender.ResetAgent(26, sender, string.Empty, 0.1f);
        Reset8(sender);
        rst7=false;
    }

    /// <summary>
    /// Wraps subtree ref8 and returns its result, resetting it first when it has finished.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) {
            return;
        }
        ref8.Reset(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);
        rst8=false;
    }

    /// <summary>
    /// Uses decorator id 30 again, but with parameter 4, to guard ref10. A forward shared with
    /// Tick1 can tell the two apart only by ActiveFloatParameter or by this tree's ActiveComponent
    /// (9 here, 1 there). Each node keeps its own init flag.
    /// </summary>
    Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult result = sender.TickAgent(30, init9, sender, string.Empty, 4f);
        sender.LastTickedDecorator=30;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch(Tick10(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default : {
                        init9=false;
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            default: {
                switch(Tick10(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset10(sender);
                        break;
                    }
                }
                init9=false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets decorator 30 with parameter 4, matching the tick call, then ref10.
    /// </summary>
    void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9) {
            return;
        }
        init9=true;
        sender.ResetAgent(30, sender, string.Empty, 4f);
        Reset10(sender);
        rst9=false;
    }

    /// <summary>
    /// Wraps subtree ref10; the same pattern as Tick2.
    /// </summary>
    Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult result = ref10.Tick(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref10 only when it has been ticked since its last reset.
    /// </summary>
    void Reset10(Behave.Runtime.Tree sender) {
        if (!rst10) {
            return;
        }
        ref10.Reset(sender.ActiveAgent, (Behave.Runtime.Tree)sender, sender.ActiveData);
        rst10=false;
    }

    /// <summary>
    /// Decorator 27 with parameter 4 guards ref6. It is the second step of the nested sequence and
    /// shares id 27 with Tick3, which uses parameter 12.
    /// </summary>
    Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult result = sender.TickAgent(27, init11, sender, string.Empty, 4f);
        sender.LastTickedDecorator=27;

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch(Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default : {
                        init11=false;
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // As in the other decorator nodes, while decorator 27 is Running, a finished ref6 is
            // reset and started again on the next call.
            default: {
                switch(Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset6(sender);
                        break;
                    }
                }
                init11=false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets decorator 27 with parameter 4, then ref6.
    /// </summary>
    void Reset11(Behave.Runtime.Tree sender) {
        if (!rst11) {
            return;
        }
        init11=true;
        sender.ResetAgent(27, sender, string.Empty, 4f);
        Reset6(sender);
        rst11=false;
    }

    /// <summary>
    /// Nested sequence over Tick9 and Tick11, one child per call. For example, if Tick9 succeeds
    /// then idx12 becomes 1 and the call returns Running; Tick11 succeeding next brings it to 2,
    /// resets the sequence and reports Success to Tick5.
    /// </summary>
    Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        
        Behave.Runtime.BehaveResult result;
        switch(idx12) {
            case 0: {
                result=Tick9(sender);
                break;
            }
            case 1: {
                result=Tick11(sender);
                break;
            }
            default: {
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                idx12++;
                if (idx12 >= 2) {
                    Reset12(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Puts the nested sequence back at Tick9 and resets both guarded branches. Each branch is
    /// skipped when it was not entered.
    /// </summary>
    void Reset12(Behave.Runtime.Tree sender) {
        if (!rst12) {
            return;
        }
        idx12=0;
        Reset9(sender);
        Reset11(sender);
        rst12=false;
    }
}
