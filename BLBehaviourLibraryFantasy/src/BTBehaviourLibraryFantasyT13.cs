/*
 * Runs a fixed behaviour tree for one agent: Tick enters at the root sequence Tick15, and each
 * TickN/ResetN pair drives one node, keeping its progress between calls in the idx, init and rst
 * fields. Leaf actions and decorators do not act themselves; they call sender.TickAgent or
 * sender.ResetAgent with a numeric ID. TickAgent routes that ID to init, tick and reset delegates
 * stored through the Set*Forward methods or ReflectForwards, and falls back to the sender's active
 * agent when none is stored. Nodes 10, 12 and 16 tick the nested trees ref10, ref12 and ref16. A
 * Reset called mid-tick is deferred until Tick finishes.
 */
using UnityEngine;
using Behave.Runtime;

/// <summary>
/// Node layout by TickN method: 15 is a sequence of 14 then 13; 14 gates subtree ref16 behind
/// decorator ID 29; 13 gates sequence 0 behind decorator ID 26; 0 runs 1 then 11; 1 gates sequence
/// 2 behind decorator ID 22; 2 runs 3 then 9; 3 gates sequence 4 behind decorator ID 29; 4 runs
/// action IDs 13, 11, 15 and 14 in order; 9 gates subtree ref10 behind decorator ID 26; 11 gates
/// subtree ref12 behind decorator ID 25.
/// </summary>
public class BTBehaviourLibraryFantasyT13  : Behave.Runtime.Tree {
    /// <summary>
    /// Float argument of the TickAgent call in progress, exposed as ActiveFloatParameter so a
    /// forward or the agent can read it; TickAgent sets it back to 0 when it returns.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress. Both are set back to null before those
    /// methods return, so ActiveAgent and ActiveData only carry values while a tick or reset is
    /// running.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Nested tree matched by SetActiveComponent to the node entered last, or null when that node
    /// is not 10, 12 or 16.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time captured at the start of the most recent Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Written by both the LastTickedAction and the LastTickedDecorator setters, so it holds
    /// whichever of the two was set most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is evaluating the root; Reset checks it so that it defers itself
    /// instead of rewinding nodes in the middle of an evaluation.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick reads it after the root returns and runs the
    /// deferred Reset at that point.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Copy of the init argument of the current TickAgent call, exposed as TickInit. A forward can
    /// read it to tell a node's first tick from a continuing one.
    /// </summary>
    private bool init;
    /// <summary>
    /// Three forward delegates per ID: the IF field runs before the first tick of a node, the TF
    /// field stands in for the agent's Tick, and the RF field stands in for the agent's Reset. A
    /// null field makes TickAgent or ResetAgent skip that step or fall back to the agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFTeleportToTarget;
    private Behave.Runtime.TickForward ATFTeleportToTarget;
    private Behave.Runtime.ResetForward ARFTeleportToTarget;
    /// <summary>
    /// Decorator forwards for IDs 18, 29, 26, 22 and 25 follow the same three-field pattern as the
    /// action forwards above.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    /// <summary>
    /// Child cursors of the sequence nodes 0, 2, 4 and 15, each holding the index of the child to
    /// tick next. An index past the last child makes the node reset itself and report Success.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rst flag marks its node as ticked since its last reset. Every ResetN returns at once
    /// while its flag is false, so a reset cascade skips untouched branches and ResetAgent never
    /// reaches a leaf that was not started.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private bool rst14;
    private int idx15;
    private bool rst15;
    private bool rst16;
    /// <summary>
    /// Sets up node state, runs Core.Init and binds the base tree to agent; with reflectAgent true
    /// it then calls ReflectForwards on the agent object. The assignments below repeat the field
    /// initializers and replace the three subtree instances that those initializers created.
    /// </summary>
    internal BTBehaviourLibraryFantasyT13(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID =-1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        // Init flags start true so that the first TickAgent call of each leaf or decorator passes
        // init, which lets its init forward run.
        init1 = true;
        init3 = true;
        init5 = true;
        init6 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        ref10 = new BTBehaviourLibraryFantasyT15();
        init11 = true;
        ref12 = new BTBehaviourLibraryFantasyT14();
        init13 = true;
        init14 = true;
        ref16 = new BTBehaviourLibraryFantasyT19();
        Behave.Runtime.Core.Init();
        if(resetRequest) {
        }
        base.Init(agent);
        // With reflectAgent false, every forward field stays null until the Set*Forward methods or
        // a later ReflectForwards call fill it, so TickAgent falls back to sender.ActiveAgent for
        // every ID until then.
        if(reflectAgent) {
            ReflectForwards(agent as object);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor, with reflection of the agent turned on.
    /// </summary>
    internal BTBehaviourLibraryFantasyT13(Behave.Runtime.IAgent agent)
    :this(agent, true) {    }

    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
    private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private BTBehaviourLibraryFantasyT15 ref10 = new BTBehaviourLibraryFantasyT15();
    private bool init11 = true;
    private BTBehaviourLibraryFantasyT14 ref12 = new BTBehaviourLibraryFantasyT14();
    private bool init13 = true;
    private bool init14 = true;
    private BTBehaviourLibraryFantasyT19 ref16 = new BTBehaviourLibraryFantasyT19();

    /// <summary>
    /// Runs only Core.Init. base.Init is not called and no forwards are bound, but the field
    /// initializers still create the three subtree instances.
    /// </summary>
    internal BTBehaviourLibraryFantasyT13() {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Reports the enum type whose values the action IDs in this tree are cast to and from.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryFantasy.ActionType);
        }
    }

    /// <summary>
    /// Mirrors tickActive, so it is true only while Tick is running.
    /// </summary>
    public override bool TickActive {
        get {
            return tickActive;
        }
    }

    /// <summary>
    /// Stored as ContextType but exposed as an int. The setter casts without any range check, and
    /// Reset returns the value to Unknown.
    /// </summary>
    public override int ActiveContext {
        get {
            return (int)activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
        }
    }

    /// <summary>
    /// Fixed value reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency {
        get {
            return 5f;
        }
    }

    /// <summary>
    /// ID passed to the TickAgent or ResetAgent call in progress, and -1 once that call has
    /// returned.
    /// </summary>
    public override int ActiveID {
        get {
            return activeID;
        }
    }

    /// <summary>
    /// Set for the duration of a TickAgent or ResetAgent call. TickAgent sets it back to empty when
    /// it returns.
    /// </summary>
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

    /// <summary>
    /// Integer of whichever action or decorator was written last through the two setters below.
    /// </summary>
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }

    /// <summary>
    /// The setter casts to ActionType and also overwrites LastTicked. Each action node writes it on
    /// the sender right after that node's TickAgent call.
    /// </summary>
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        set {
            lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Same as LastTickedAction, but for decorators. Decorator nodes write it before ticking their
    /// child, so a child's own write replaces it in LastTicked.
    /// </summary>
    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        set {
            lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }

    public override string Name {
        get { return "FANTASY/VisitorsAgressive"; }
    }

    public override string ToString() {
        return Name;
    }

    /// <summary>
    /// Node index last passed to SetActiveComponent. It is not cleared when Tick returns, so after
    /// a tick it names the last node entered during that tick.
    /// </summary>
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }

    /// <summary>
    /// Mirrors the init argument of the most recent TickAgent call, and is not cleared afterward.
    /// </summary>
    public override bool TickInit {
        get {
            return init;
        }
    }

    /// <summary>
    /// Non-null only when the node entered last is 10, 12 or 16.
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }

    /// <summary>
    /// Fixed value reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override int DataSize {
        get { return 342; }
    }
    /// <summary>
    /// This tree supplies no debug data and no asset bytes.
    /// </summary>
    public override bool DebugAvailable {
        get { return false; }
    }
    public override byte[] AssetData {
        get { return null; }
    }


    /// <summary>
    /// Always reports true; assigned values are ignored.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }

    /// <summary>
    /// Records the node being entered. For the three nodes that wrap nested trees it also points
    /// ActiveReferenceTree at that tree: entering 12 selects ref12, while entering 4 sets it to
    /// null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch(id) {
        case 10:
            activeReferenceTree = ref10;
            break;
        case 12:
            activeReferenceTree = ref12;
            break;
        case 16:
            activeReferenceTree = ref16;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Ticks the tree once from the root. It publishes agent and data for the duration, stamps the
    /// time, evaluates Tick15 and then clears the per-tick fields. If Reset was called during
    /// evaluation, the deferred Reset runs here with the same arguments before the result is
    /// returned, so the next Tick starts fresh from the root's first child.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // The root is evaluated with the caller-supplied sender. Every leaf call below goes to
        // sender.TickAgent, and the subtrees receive sender.ActiveAgent and sender.ActiveData.
        Behave.Runtime.BehaveResult result = Tick15(sender);
        activeData = null;
        activeAgent = null;
        // Must be false before the deferred Reset below; otherwise Reset would only set
        // resetRequest again and return.
        tickActive = false;
        if(resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Returns every started node to its initial state through Reset15. When called while
    /// tickActive is true, for example from a forward inside TickAgent, it only sets resetRequest,
    /// and Tick calls it again once evaluation ends.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if(tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset15 descends only into nodes whose rst flag is set. It sends ResetAgent to each
        // started leaf or decorator and calls Reset on each started subtree.
        Reset15(sender);
        activeData = null;
        activeAgent = null;
        // Cleared after the node cascade, so the tree reports no last-ticked node or context once
        // it has been reset.
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatch point for every leaf and decorator, which call sender.TickAgent(ID, init, sender,
    /// string, float). The arguments are published in activeID, init, activeStringParameter and
    /// activeFloatParameter so the forward or agent can read them. All except init are cleared
    /// after the switch.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Every case uses the same order. If init is true and an init forward exists, a Failure
        // from it ends the call with Failure and skips the tick. Otherwise the tick forward runs
        // if one is set, else sender.ActiveAgent.Tick. For example, init true with an init forward
        // returning Success still runs the tick forward in the same call.
        switch(id) {
        case 13:
            if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFStop != null) {
                result = ATFStop(sender);
            } else {
                // The fallback uses the sender's agent, not the agent field of this tree; the two
                // are the same only when this tree is its own sender.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 11:
            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFStartAnimation != null) {
                result = ATFStartAnimation(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 9:
            if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFSeekTarget != null) {
                result = ATFSeekTarget(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 2:
            if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFAttack != null) {
                result = ATFAttack(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 6:
            if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFEvadeTarget != null) {
                result = ATFEvadeTarget(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 15:
            if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFWait != null) {
                result = ATFWait(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 16:
            if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFWalkRandomDir != null) {
                result = ATFWalkRandomDir(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 14:
            if(init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(ATFTeleportToTarget != null) {
                result = ATFTeleportToTarget(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // From here the cases route decorator IDs. They dispatch exactly like the action cases;
        // the calling decorator node decides what the result means.
        case 18:
            if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(DTFDuration != null) {
                result = DTFDuration(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 29:
            if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(DTFWhileTargetNotInRange != null) {
                result = DTFWhileTargetNotInRange(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 26:
            if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(DTFWhileTargetInRange != null) {
                result = DTFWhileTargetInRange(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 22:
            if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(DTFWhileHealth != null) {
                result = DTFWhileHealth(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 25:
            if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if(DTFWhileNotHealth != null) {
                result = DTFWhileNotHealth(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // Unknown IDs are logged and fail the node instead of reaching the agent.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            result = Behave.Runtime.BehaveResult.Failure;
            break;
        }
        // Cleared so that ActiveID, ActiveStringParameter and ActiveFloatParameter report nothing
        // once the call has returned.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Counterpart of TickAgent for resets. A reset forward stored for the ID takes the place of
    /// the agent's Reset; IDs without one, including IDs outside the switch, reach
    /// sender.ActiveAgent.Reset. No init forward is involved, and the init field is left untouched.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
        case 13:
            if(ARFStop != null) {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 11:
            if(ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 9:
            if(ARFSeekTarget != null) {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 2:
            if(ARFAttack != null) {
                ARFAttack(sender);
                activeID = -1;
                return;
            }
            break;
        case 6:
            if(ARFEvadeTarget != null) {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 15:
            if(ARFWait != null) {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 16:
            if(ARFWalkRandomDir != null) {
                ARFWalkRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case 14:
            if(ARFTeleportToTarget != null) {
                ARFTeleportToTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 18:
            if(DRFDuration != null) {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        case 29:
            if(DRFWhileTargetNotInRange != null) {
                DRFWhileTargetNotInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 26:
            if(DRFWhileTargetInRange != null) {
                DRFWhileTargetInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 22:
            if(DRFWhileHealth != null) {
                DRFWhileHealth(sender);
                activeID = -1;
                return;
            }
            break;
        case 25:
            if(DRFWhileNotHealth != null) {
                DRFWhileNotHealth(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached when the ID has no reset forward or matches no case. Unlike TickAgent, an
        // unknown ID is not logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores init for one of the 13 known IDs and returns true; for any other ID it stores nothing
    /// and returns false. Passing null empties the slot, so TickAgent skips the init step for that
    /// ID.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch(id) {
        case 13:
            AIFStop = init;
            return true;
        case 11:
            AIFStartAnimation = init;
            return true;
        case 9:
            AIFSeekTarget = init;
            return true;
        case 2:
            AIFAttack = init;
            return true;
        case 6:
            AIFEvadeTarget = init;
            return true;
        case 15:
            AIFWait = init;
            return true;
        case 16:
            AIFWalkRandomDir = init;
            return true;
        case 14:
            AIFTeleportToTarget = init;
            return true;
        case 18:
            DIFDuration = init;
            return true;
        case 29:
            DIFWhileTargetNotInRange = init;
            return true;
        case 26:
            DIFWhileTargetInRange = init;
            return true;
        case 22:
            DIFWhileHealth = init;
            return true;
        case 25:
            DIFWhileNotHealth = init;
            return true;
        default:
            return false;
        }
    }

    /// <summary>
    /// Accepts the same ID set as SetInitForward. A null tick makes TickAgent fall back to
    /// sender.ActiveAgent.Tick for that ID.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch(id) {
        case 13:
            ATFStop = tick;
            return true;
        case 11:
            ATFStartAnimation = tick;
            return true;
        case 9:
            ATFSeekTarget = tick;
            return true;
        case 2:
            ATFAttack = tick;
            return true;
        case 6:
            ATFEvadeTarget = tick;
            return true;
        case 15:
            ATFWait = tick;
            return true;
        case 16:
            ATFWalkRandomDir = tick;
            return true;
        case 14:
            ATFTeleportToTarget = tick;
            return true;
        case 18:
            DTFDuration = tick;
            return true;
        case 29:
            DTFWhileTargetNotInRange = tick;
            return true;
        case 26:
            DTFWhileTargetInRange = tick;
            return true;
        case 22:
            DTFWhileHealth = tick;
            return true;
        case 25:
            DTFWhileNotHealth = tick;
            return true;
        default:
            return false;
        }
    }

    /// <summary>
    /// Accepts the same ID set as SetInitForward. A null reset makes ResetAgent fall back to
    /// sender.ActiveAgent.Reset for that ID.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch(id) {
        case 13:
            ARFStop = reset;
            return true;
        case 11:
            ARFStartAnimation = reset;
            return true;
        case 9:
            ARFSeekTarget = reset;
            return true;
        case 2:
            ARFAttack = reset;
            return true;
        case 6:
            ARFEvadeTarget = reset;
            return true;
        case 15:
            ARFWait = reset;
            return true;
        case 16:
            ARFWalkRandomDir = reset;
            return true;
        case 14:
            ARFTeleportToTarget = reset;
            return true;
        case 18:
            DRFDuration = reset;
            return true;
        case 29:
            DRFWhileTargetNotInRange = reset;
            return true;
        case 26:
            DRFWhileTargetInRange = reset;
            return true;
        case 22:
            DRFWhileHealth = reset;
            return true;
        case 25:
            DRFWhileNotHealth = reset;
            return true;
        default:
            return false;
        }
    }

    /// <summary>
    /// Hands each of the 13 IDs, with its name string, to the base overload for target, and does
    /// nothing when target is null. Each pairing matches the forwards that TickAgent uses for that
    /// ID; for example, 22 goes with WhileHealthDecorator and the WhileHealth fields.
    /// </summary>
    public override void ReflectForwards(object target) {
        if(target != null) {
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 11, "StartAnimationAction");
            base.ReflectForwards(target, 9, "SeekTargetAction");
            base.ReflectForwards(target, 2, "AttackAction");
            base.ReflectForwards(target, 6, "EvadeTargetAction");
            base.ReflectForwards(target, 15, "WaitAction");
            base.ReflectForwards(target, 16, "WalkRandomDirAction");
            base.ReflectForwards(target, 14, "TeleportToTargetAction");
            base.ReflectForwards(target, 18, "DurationDecorator");
            base.ReflectForwards(target, 29, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 26, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 22, "WhileHealthDecorator");
            base.ReflectForwards(target, 25, "WhileNotHealthDecorator");
        }
    }

    /// <summary>
    /// Passes each of the 39 forward fields by reference, together with target, to
    /// Resources.ClearDelegate, so that helper can replace what is stored. All three fields of all
    /// 13 IDs are covered.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFTeleportToTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileNotHealth, target);
    }

    /// <summary>
    /// Sequence of nodes 1 and 11 that advances at most one child per tick. Example: with idx0 at
    /// 0, node 1 succeeds, so idx0 becomes 1 and the node returns Running. On the next tick node 11
    /// succeeds, idx0 reaches 2, the node resets and returns Success. Failure from either child
    /// resets the node and fails it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        // Marks the node as started before any child runs, so that Reset0 will act on it.
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch(idx0) {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick11(sender);
            break;
        // An out-of-range cursor makes the node reset and report Success without ticking any
        // child.
        default:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            idx0++;
            if(idx0 >= 2) {
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Failure;
        // A Running child leaves idx0 in place, so the same child is ticked again on the next
        // call.
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the cursor and resets both children. The rst0 guard makes repeat calls do nothing
    /// until the node is ticked again.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if(!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset11(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node: it asks decorator ID 22, with float 0.05, how to proceed. On Success it
    /// ticks sequence 2 and passes a final child result up; on Failure it resets and reports
    /// Success, so sequence 0 moves on to node 11. On Running it still ticks sequence 2, but a
    /// finished child is only rewound and the node stays Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0.05f);
        // Written on the sender before the child runs, so LastTicked shows 22 until a deeper node
        // writes its own ID.
        sender.LastTickedDecorator = 22;
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            switch(Tick2(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                // Clearing init1 while Running means the decorator's init forward runs only on the
                // first tick of each activation; Reset1 sets it true again.
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        // A failing decorator ends this branch as a success, not as a failure.
        case Behave.Runtime.BehaveResult.Failure:
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        // The decorator is still Running. The child runs anyway, and if it finishes it is rewound
        // through Reset2 so that it starts over on the next tick while the decorator keeps the
        // branch open.
        default:
            switch(Tick2(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                break;
            }
            init1 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init1, tells decorator 22 to reset with the same parameters that the tick used,
    /// then rewinds sequence 2.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if(!rst1) {
            return;
        }
        init1 = true;
        sender.ResetAgent(22, sender, string.Empty, 0.05f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Same one-child-per-tick sequence as node 0, over nodes 3 and 9.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result;
        switch(idx2) {
        case 0:
            result = Tick3(sender);
            break;
        case 1:
            result = Tick9(sender);
            break;
        default:
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            idx2++;
            if(idx2 >= 2) {
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the cursor and resets nodes 3 and 9, if this node was started.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if(!rst2) {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset9(sender);
        rst2 = false;
    }

    /// <summary>
    /// Decorator ID 29 with float 10 around sequence 4; same rules as node 1. Its Failure reports
    /// Success, so sequence 2 goes on to node 9 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(29, init3, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 29;
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            switch(Tick4(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch(Tick4(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                break;
            }
            init3 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3, resets decorator 29 with float 10, then rewinds sequence 4.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if(!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(29, sender, string.Empty, 10f);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Unlike the other sequences, after a child's Success this one calls itself and runs the next
    /// child in the same tick. It stops only on Running, on Failure or after the fourth child.
    /// Example: IDs 13 and 11 succeed at once, so idx4 goes to 1 and then 2 within one tick. ID 15
    /// returns Running, so the node returns Running with idx4 at 2 and resumes at node 7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result;
        switch(idx4) {
        case 0:
            result = Tick5(sender);
            break;
        case 1:
            result = Tick6(sender);
            break;
        case 2:
            result = Tick7(sender);
            break;
        case 3:
            result = Tick8(sender);
            break;
        default:
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            idx4++;
            if(idx4 >= 4) {
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // idx4 - 1 is between 0 and 2 here because idx4 is below 4, so every value it can take
            // matches a case and the node recurses.
            switch(idx4 - 1) {
            case 0:
            case 1:
            case 2:
            case 3:
                return Tick4(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds to the first action and resets all four. Each leaf's own rst flag keeps ResetAgent
    /// away from actions that never started.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if(!rst4) {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst4 = false;
    }

    /// <summary>
    /// Action leaf with ID 13, an empty string and float 0. init5 becomes false while the action is
    /// Running and true again on a final result, so TickAgent passes init only on the first tick of
    /// each run. A final result resets the leaf, which sends ResetAgent for ID 13, before the
    /// result is returned.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent(13, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = 13;
        // This is true for Success and Failure; in both cases Reset5 below also sets it true.
        init5 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init5 and sends ResetAgent for ID 13 with the same parameters that the tick used.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if(!rst5) {
            return;
        }
        init5 = true;
        sender.ResetAgent(13, sender, string.Empty, 0f);
        rst5 = false;
    }

    /// <summary>
    /// Action ID 11 with string parameter "surprised" and float 0; same init and reset handling as
    /// node 5.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        // The same string is passed again in Reset6, so the action sees it through
        // ActiveStringParameter on both the tick and the reset.
        Behave.Runtime.BehaveResult result = sender.TickAgent(11, init6, sender, "surprised", 0f);
        sender.LastTickedAction = 11;
        init6 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender) {
        if(!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent(11, sender, "surprised", 0f);
        rst6 = false;
    }

    /// <summary>
    /// Action ID 15 with float 0.5; same handling as node 5. A Running result from this node is
    /// what stops sequence 4 from recursing further within a tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent(15, init7, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 15;
        init7 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender) {
        if(!rst7) {
            return;
        }
        init7 = true;
        sender.ResetAgent(15, sender, string.Empty, 0.5f);
        rst7 = false;
    }

    /// <summary>
    /// Action ID 14 with float 1. Its Success is the fourth in sequence 4, which then resets and
    /// reports Success to decorator node 3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result = sender.TickAgent(14, init8, sender, string.Empty, 1f);
        sender.LastTickedAction = 14;
        init8 = result != Behave.Runtime.BehaveResult.Running;
        if(result == Behave.Runtime.BehaveResult.Success) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(result == Behave.Runtime.BehaveResult.Failure) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender) {
        if(!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(14, sender, string.Empty, 1f);
        rst8 = false;
    }

    /// <summary>
    /// Decorator ID 26 with float 10 wrapping subtree node 10; same rules as node 1. Its Failure
    /// reports Success, which completes sequence 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult result = sender.TickAgent(26, init9, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 26;
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            switch(Tick10(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init9 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch(Tick10(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(sender);
                break;
            }
            init9 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init9, resets decorator 26 with float 10, then resets subtree node 10.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender) {
        if(!rst9) {
            return;
        }
        init9 = true;
        sender.ResetAgent(26, sender, string.Empty, 10f);
        Reset10(sender);
        rst9 = false;
    }

    /// <summary>
    /// Passes the sender's agent and data, and the sender itself, to ref10.Tick. A final result
    /// resets ref10 before it is passed up; Running is passed through unchanged.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        switch(ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
        case Behave.Runtime.BehaveResult.Success:
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref10 with the sender's agent and data, but only if it was ticked since its last
    /// reset.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender) {
        if(!rst10) {
            return;
        }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }

    /// <summary>
    /// Decorator ID 25 with float 0.05 wrapping subtree node 12; same rules as node 1. Node 1 uses
    /// ID 22 with the same float, and these two nodes are the children of sequence 0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult result = sender.TickAgent(25, init11, sender, string.Empty, 0.05f);
        sender.LastTickedDecorator = 25;
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            switch(Tick12(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch(Tick12(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);
                break;
            }
            init11 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init11, resets decorator 25 with float 0.05, then resets subtree node 12.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender) {
        if(!rst11) {
            return;
        }
        init11 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.05f);
        Reset12(sender);
        rst11 = false;
    }

    /// <summary>
    /// Same as node 10, but for ref12.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        switch(ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
        case Behave.Runtime.BehaveResult.Success:
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    private void Reset12(Behave.Runtime.Tree sender) {
        if(!rst12) {
            return;
        }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }

    /// <summary>
    /// Decorator ID 26 with float 15 around sequence 0; the second child of the root. Node 9 uses
    /// the same ID with float 10. Both go through the same forwards and differ only in the float
    /// that the forward reads.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult result = sender.TickAgent(26, init13, sender, string.Empty, 15f);
        sender.LastTickedDecorator = 26;
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            switch(Tick0(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init13 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch(Tick0(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                break;
            }
            init13 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init13, resets decorator 26 with float 15, then rewinds sequence 0 and everything
    /// started below it.
    /// </summary>
    private void Reset13(Behave.Runtime.Tree sender) {
        if(!rst13) {
            return;
        }
        init13 = true;
        sender.ResetAgent(26, sender, string.Empty, 15f);
        Reset0(sender);
        rst13 = false;
    }

    /// <summary>
    /// Decorator ID 29 with float 15 around subtree node 16; the first child of the root. Its
    /// Failure counts as Success, so the root moves on to node 13 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        Behave.Runtime.BehaveResult result = sender.TickAgent(29, init14, sender, string.Empty, 15f);
        sender.LastTickedDecorator = 29;
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            switch(Tick16(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init14 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch(Tick16(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset16(sender);
                break;
            }
            init14 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init14, resets decorator 29 with float 15, then resets subtree node 16.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender) {
        if(!rst14) {
            return;
        }
        init14 = true;
        sender.ResetAgent(29, sender, string.Empty, 15f);
        Reset16(sender);
        rst14 = false;
    }

    /// <summary>
    /// Root sequence of node 14 then node 13, one child per tick. After node 13 succeeds, the root
    /// resets and reports Success, so the following Tick starts again at node 14. Failure of either
    /// child resets everything below and fails the tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult result;
        switch(idx15) {
        case 0:
            result = Tick14(sender);
            break;
        case 1:
            result = Tick13(sender);
            break;
        default:
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch(result) {
        case Behave.Runtime.BehaveResult.Success:
            idx15++;
            if(idx15 >= 2) {
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Head of the reset cascade used by Reset. It rewinds idx15 and resets both branches, which
    /// reach every started node below.
    /// </summary>
    private void Reset15(Behave.Runtime.Tree sender) {
        if(!rst15) {
            return;
        }
        idx15 = 0;
        Reset14(sender);
        Reset13(sender);
        rst15 = false;
    }

    /// <summary>
    /// Same as node 10, but for ref16; reached only through decorator node 14.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        switch(ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
        case Behave.Runtime.BehaveResult.Success:
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref16 with the sender's agent and data, if it was ticked since its last reset.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender) {
        if(!rst16) {
            return;
        }
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }
}
