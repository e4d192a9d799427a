/*
 * Runs one fixed behaviour tree as a Tree subclass: the public Tick walks a sequence of four
 * children, and Reset puts that sequence back at its first child. The children are a
 * StartAnimation action, a DragonSeekTarget action, an IfTargetHigh decorator guarding an inner
 * sequence, and a referenced subtree of type BTBehaviourLibraryPetsT34. The inner sequence is
 * StartAnimation, a Duration decorator over DragonSeekTarget, Jump, then Fly. Each numbered
 * TickN/ResetN pair owns one node and keeps its progress in fields across ticks, through an idx
 * counter for sequences and an init flag for leaves. Leaves never act directly: they call
 * sender.TickAgent and sender.ResetAgent. Those look up the delegates registered through
 * SetInitForward, SetTickForward and SetResetForward, and fall back to the sender's active agent
 * when none is set.
 */
using Behave.Runtime;
using System;
/// <summary>
/// Behave Behaviour Tree Library "ELDRIAR/ChaseEnemy"
/// </summary>
public class BTBehaviourLibraryPetsT46 :  Tree {
    /// <summary>
    /// Resets the bookkeeping fields and creates the referenced subtree, then runs Core.Init and
    /// Init(agent). Only after that, and only when reflectAgent is true, does it call
    /// ReflectForwards on the agent, so Init always sees the agent before any forward lookup.
    /// </summary>
    internal BTBehaviourLibraryPetsT46(IAgent agent, bool reflectAgent)
            : base () {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        init5 = true;
        init6 = true;
        ref7 = new BTBehaviourLibraryPetsT34();
        init8 = true;
        init9 = true;
        init10 = true;
        Core.Init();
        Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Convenience overload that always turns reflection on.
    /// </summary>
    internal BTBehaviourLibraryPetsT46(IAgent agent)
            : this (agent, true) {
    }
    /// <summary>
    /// -1 marks that no component or agent call is in progress; SetActiveComponent and TickAgent
    /// overwrite these values while a tick runs.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    // Tick init variables
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    /// <summary>
    /// Single subtree instance reused by component 7, so its progress persists between ticks of
    /// this tree until Reset7 runs.
    /// </summary>
    private BTBehaviourLibraryPetsT34 ref7 = new BTBehaviourLibraryPetsT34();
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    // Internal variables
    private float activeFloatParameter;
    /// <summary>
    /// Set only for the duration of Tick or Reset and cleared to null when they return.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// tickActive is true while Tick0 runs. A Reset call arriving during that time only sets
    /// resetRequest, and Tick performs the reset once the traversal has unwound.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// Last init flag received by TickAgent; it is not cleared after the call, so TickInit reports
    /// the most recent value.
    /// </summary>
    private bool init;
    /// <summary>
    /// Per action or decorator, three optional delegates: AIF/DIF run on the first tick of a run,
    /// ATF/DTF on every tick, and ARF/DRF on reset. A null entry makes TickAgent and ResetAgent
    /// fall back to the sender's agent.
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
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFGlow;
    private TickForward ATFGlow;
    private ResetForward ARFGlow;
    private TickForward AIFEnableBreath;
    private TickForward ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    private TickForward AIFAttackWizard;
    private TickForward ATFAttackWizard;
    private ResetForward ARFAttackWizard;
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward AIFJump;
    private TickForward ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfTargetHigh;
    private TickForward DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;
    /// <summary>
    /// Index of the next child in the top sequence; values 0 to 3 select Tick1, Tick2, Tick3 and
    /// Tick7.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared by ResetN, so a reset only reaches
    /// nodes that have run since their last reset.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    /// <summary>
    /// Index of the next child in the inner sequence; values 0 to 3 select Tick10, Tick8, Tick5 and
    /// Tick6.
    /// </summary>
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    /// <summary>
    /// Unlike the other constructors, this one skips Init and forward reflection and only runs
    /// Core.Init.
    /// </summary>
    internal BTBehaviourLibraryPetsT46() {
        Core.Init();
    }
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
    /// The setter casts any integer to ContextType without checking that it names a defined value.
    /// </summary>
    public override int ActiveContext {
        get {
            return (int)activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    /// <summary>
    /// Fixed value reported to the runtime; this class does not read it itself.
    /// </summary>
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
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, since
    /// both setters write it.
    /// </summary>
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }
    /// <summary>
    /// Leaves assign this on the sender after each TickAgent call, which also updates the sender's
    /// lastTicked.
    /// </summary>
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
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
    /// <summary>
    /// Builds the library path shown in the class summary by concatenating single characters;
    /// ToString returns the same text.
    /// </summary>
    public override string Name {
        get {
            return "" + ("E" + "L" + "D" + "R" + "I" + "A" + "R" + "/" + "C" + "h" + "a" + "s" + "e" + "E" + "n" + "e" + "m" + "y");
        }
    }
    public override string ToString() {
        return Name;
    }
    /// <summary>
    /// Index of the node that most recently called SetActiveComponent. It is not cleared after a
    /// tick, so between ticks it names the last node visited.
    /// </summary>
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }
    /// <summary>
    /// Exposes the init flag of the TickAgent call most recently made on this tree.
    /// </summary>
    public override bool TickInit {
        get {
            return init;
        }
    }
    /// <summary>
    /// Non-null only while component 7, the referenced subtree, is the active component.
    /// </summary>
    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    /// <summary>
    /// Constant reported to the runtime; nothing in this class uses it.
    /// </summary>
    public override int DataSize {
        get {
            return 660;
        }
    }
    public override bool DebugAvailable {
        get {
            return false;
        }
    }
    public override byte[] AssetData {
        get {
            return null; // The data is compiled into the class
        }
    }
    /// <summary>
    /// Always reports true, and assignments are ignored.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
            // Do nothing
        }
    }
    /// <summary>
    /// Records which node is being ticked. Only id 7 has a referenced tree, so every other id
    /// clears activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = id;
        switch(id) {
            case 7: {
                activeReferenceTree = ref7;
                break;
            }
            default: activeReferenceTree = null; break;
        }
    }
    /// <summary>
    /// Entry point per update. It publishes agent, data, a fixed context value and the current time
    /// for the duration of the traversal, then clears agent and data again. The sender is handed
    /// down to every leaf, so the sender's TickAgent decides what each action does.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        this.tickActive = true;
        this.activeAgent = agent;
        // Fixed context value for ticks; Reset puts the context back to Unknown.
        this.activeContext = (BLBehaviourLibraryPets.ContextType)1;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        // Running means the sequence keeps its position and resumes from the same child on the
        // next call.
        BehaveResult result = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // Handles a Reset that arrived while this tick was running. tickActive is already false
        // here, so the call below actually resets instead of deferring again.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Restores every node that has been ticked since its last reset, forwarding to each affected
    /// leaf's ResetAgent. The rstN guards make a second call with no tick in between do nothing.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        // Resetting in the middle of a traversal would change indices the running TickN methods
        // still use, so the request is queued for Tick to handle.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Clears the last-ticked markers and the context so that observers see no activity after a
        // reset.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches one leaf call by id. If init is true and an init forward is registered, a Failure
    /// from it ends the call with Failure; otherwise the tick forward runs, or the sender's agent
    /// ticks when no tick forward exists. An init forward that returns Success or Running therefore
    /// still leads to the tick step in the same call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Action and decorator ids share one switch, so their integer values must not collide;
        // duplicate case labels would not compile.
        switch(id) {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: {
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFStop != null) {
                    result = ATFStop(sender);
                } else {
                    // Fallback path; it dereferences sender.ActiveAgent, which is only set while
                    // the sender is inside its own Tick or Reset.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFStartAnimation != null) {
                    result = ATFStartAnimation(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Wait: {
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFWait != null) {
                    result = ATFWait(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Attack: {
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFAttack != null) {
                    result = ATFAttack(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Glow: {
                if (init && AIFGlow != null && AIFGlow(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFGlow != null) {
                    result = ATFGlow(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
                if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFEnableBreath != null) {
                    result = ATFEnableBreath(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard: {
                if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFAttackWizard != null) {
                    result = ATFAttackWizard(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir: {
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFWalkRandomDir != null) {
                    result = ATFWalkRandomDir(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Jump: {
                if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFJump != null) {
                    result = ATFJump(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Fly: {
                if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFFly != null) {
                    result = ATFFly(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget: {
                if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFDragonSeekTarget != null) {
                    result = ATFDragonSeekTarget(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            // Decorators go through the same init/tick pattern as actions. Their result is read by
            // Tick3 and Tick8 as a gate on the child rather than as a leaf result.
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (DTFDuration != null) {
                    result = DTFDuration(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh: {
                if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (DTFIfTargetHigh != null) {
                    result = DTFIfTargetHigh(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            // Any id without a case is logged and treated as Failure, which makes the calling node
            // fail and reset its parent sequence.
            default: {
                Resources.LogError("" + ("T" + "r" + "e" + "e" + " " + "e" + "v" + "a" + "l" + "u" + "a" + "t" + "i" + "o" + "n" + " " + "e" + "r" + "r" + "o" + "r" + ":" + " " + "I" + "n" + "v" + "a" + "l" + "i" + "d" + " " + "I" + "D" + ":" + " ") + (id));
                result = BehaveResult.Failure;
                break;
            }
        }
        // Clears the per-call values so that ActiveID is -1 and the parameters are empty outside a
        // dispatch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// Runs the registered reset forward for the id if there is one, otherwise resets the sender's
    /// agent. Ids without a case, and ids whose forward is null, both reach the agent reset below.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: {
                if (ARFStop != null) {
                    ARFStop(sender);
                    // This early return clears only activeID; the string and float parameters keep
                    // the values passed in until the next call.
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Wait: {
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Attack: {
                if (ARFAttack != null) {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Glow: {
                if (ARFGlow != null) {
                    ARFGlow(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
                if (ARFEnableBreath != null) {
                    ARFEnableBreath(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard: {
                if (ARFAttackWizard != null) {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir: {
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Jump: {
                if (ARFJump != null) {
                    ARFJump(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Fly: {
                if (ARFFly != null) {
                    ARFFly(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget: {
                if (ARFDragonSeekTarget != null) {
                    ARFDragonSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh: {
                if (DRFIfTargetHigh != null) {
                    DRFIfTargetHigh(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        // Dereferences sender.ActiveAgent, so the sender must have an active agent when a reset
        // reaches this point.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Stores the first-tick delegate for one id and returns false for ids outside the 13 known
    /// ones. Passing null removes the delegate, and TickAgent then skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch(id) {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: {
                AIFStop = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
                AIFStartAnimation = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Wait: {
                AIFWait = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Attack: {
                AIFAttack = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Glow: {
                AIFGlow = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
                AIFEnableBreath = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard: {
                AIFAttackWizard = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir: {
                AIFWalkRandomDir = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Jump: {
                AIFJump = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Fly: {
                AIFFly = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget: {
                AIFDragonSeekTarget = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
                DIFDuration = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh: {
                DIFIfTargetHigh = init;
                break;
            }
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the per-tick delegate for one id. Null makes TickAgent fall back to the sender's
    /// agent, and unknown ids return false without storing anything.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch(id) {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: {
                ATFStop = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
                ATFStartAnimation = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Wait: {
                ATFWait = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Attack: {
                ATFAttack = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Glow: {
                ATFGlow = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
                ATFEnableBreath = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard: {
                ATFAttackWizard = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir: {
                ATFWalkRandomDir = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Jump: {
                ATFJump = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Fly: {
                ATFFly = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget: {
                ATFDragonSeekTarget = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
                DTFDuration = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh: {
                DTFIfTargetHigh = tick;
                break;
            }
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the reset delegate for one id. Null makes ResetAgent fall back to the sender's agent,
    /// and unknown ids return false.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch(id) {
            case (int)BLBehaviourLibraryPets.ActionType.Stop: {
                ARFStop = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
                ARFStartAnimation = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Wait: {
                ARFWait = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Attack: {
                ARFAttack = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Glow: {
                ARFGlow = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
                ARFEnableBreath = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard: {
                ARFAttackWizard = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir: {
                ARFWalkRandomDir = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Jump: {
                ARFJump = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.Fly: {
                ARFFly = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget: {
                ARFDragonSeekTarget = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
                DRFDuration = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh: {
                DRFIfTargetHigh = reset;
                break;
            }
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Hands each of the 13 ids, with its method-name string, to the inherited ReflectForwards
    /// overload. A null target skips all of them.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            ReflectForwards(target, 25, "StopAction");
            ReflectForwards(target, 23, "StartAnimationAction");
            ReflectForwards(target, 29, "WaitAction");
            ReflectForwards(target, 1, "AttackAction");
            ReflectForwards(target, 15, "GlowAction");
            ReflectForwards(target, 9, "EnableBreathAction");
            ReflectForwards(target, 4, "AttackWizardAction");
            ReflectForwards(target, 30, "WalkRandomDirAction");
            ReflectForwards(target, 16, "JumpAction");
            ReflectForwards(target, 12, "FlyAction");
            ReflectForwards(target, 8, "DragonSeekTargetAction");
            ReflectForwards(target, 32, "DurationDecorator");
            ReflectForwards(target, 39, "IfTargetHighDecorator");
        }
    }
    /// <summary>
    /// Passes every one of the 39 forward fields by ref to Resources.ClearDelegate together with
    /// the target, so that helper can overwrite the stored delegates.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref AIFGlow, target);
        Resources.ClearDelegate(ref AIFEnableBreath, target);
        Resources.ClearDelegate(ref AIFAttackWizard, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref AIFJump, target);
        Resources.ClearDelegate(ref AIFFly, target);
        Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DIFIfTargetHigh, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ATFGlow, target);
        Resources.ClearDelegate(ref ATFEnableBreath, target);
        Resources.ClearDelegate(ref ATFAttackWizard, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFJump, target);
        Resources.ClearDelegate(ref ATFFly, target);
        Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DTFIfTargetHigh, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref ARFGlow, target);
        Resources.ClearDelegate(ref ARFEnableBreath, target);
        Resources.ClearDelegate(ref ARFAttackWizard, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFJump, target);
        Resources.ClearDelegate(ref ARFFly, target);
        Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DRFIfTargetHigh, target);
    }
    /// <summary>
    /// Top-level sequence. A child's Success advances idx0 and a Failure resets the whole sequence
    /// and fails. Example: on the first tick Tick1 succeeds, idx0 becomes 1 and Tick2 runs in the
    /// same tick; if Tick2 also succeeds, idx0 becomes 2 and the tick returns Running, so Tick3
    /// starts on the next tick.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult __result0;
        switch(idx0) {
            case 0: {
                __result0 = Tick1(sender);
                break;
            }
            case 1: {
                __result0 = Tick2(sender);
                break;
            }
            case 2: {
                __result0 = Tick3(sender);
                break;
            }
            case 3: {
                __result0 = Tick7(sender);
                break;
            }
            // An index outside 0 to 3 restarts the sequence and counts as Success.
            default: {
                Reset0(sender);
                return BehaveResult.Success;
            }
        }
        switch(__result0) {
            case BehaveResult.Success: {
                // After the fourth child succeeds idx0 reaches 4, the sequence resets itself and
                // reports Success, so the next tick starts over at Tick1.
                idx0++;
                if (idx0 >= 4) {
                    Reset0(sender);
                    return BehaveResult.Success;
                } else {
                    // Only a success of the first child continues straight into the next child
                    // within the same tick; after the other children the tree yields Running
                    // first.
                    if (idx0 == 1) {
                        return Tick0(sender);
                    }
                    return BehaveResult.Running;
                }
            }
            // A failing child aborts the rest of the sequence, and Reset0 rewinds idx0 to 0 for
            // the next attempt.
            case BehaveResult.Failure: {
                Reset0(sender);
                return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the top sequence and resets all four children. Each child's own rst flag decides
    /// whether it actually does anything.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset7(sender);
        rst0 = false;
    }
    /// <summary>
    /// StartAnimation leaf with a text parameter; it passes init1 so the init forward only fires at
    /// the start of a run.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, ("R" + "u" + "n"+" "+"f"+"a"+"s"+"t"), 0);
        // Recorded on the sender, not on this tree, so the sender reports the last leaf executed.
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        // Stays false while the action is Running and becomes true once it finishes, so the next
        // run starts with init again.
        init1 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure) {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the leaf with the same id and parameters it was ticked with, and restores init1 so
    /// the next tick is treated as a fresh start.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!rst1) {
            return;
        }
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, ("R" + "u" + "n"+" "+"f"+"a"+"s"+"t"), 0);
        rst1 = false;
    }
    /// <summary>
    /// DragonSeekTarget leaf at the top level. It passes 2 as the float parameter, and Reset2
    /// passes the same value.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget, init2, sender, string.Empty, 2);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget;
        init2 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset2(Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget, sender, string.Empty, 2);
        rst2 = false;
    }
    /// <summary>
    /// IfTargetHigh decorator guarding the inner sequence Tick4. The decorator is ticked first, and
    /// its result decides whether and how the child runs.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh;
        // Success lets the child run and adopts the child's result. Failure skips the child but
        // reports Success, so the top sequence still moves on to Tick7. Running runs the child
        // anyway but always reports Running.
        switch(result) {
            case BehaveResult.Success: {
                BehaveResult __result1 = Tick4(sender);
                switch(__result1) {
                    case BehaveResult.Success: {
                        Reset3(sender);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset3(sender);
                        return BehaveResult.Failure;
                    }
                    default: {
                        // Keeps the decorator from being re-initialised while its child is still
                        // running.
                        init3 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // A false condition resets the decorator and its child. Returning Success keeps the
            // top sequence from failing.
            case BehaveResult.Failure: {
                Reset3(sender);
                return BehaveResult.Success;
            }
            // While the decorator is still Running, the child ticks too. If the child finishes,
            // only the child is reset, so it restarts from Tick10 on a later tick while the
            // decorator keeps going.
            default: {
                BehaveResult __result2 = Tick4(sender);
                switch(__result2) {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        Reset4(sender);
                        break;
                    }
                }
                init3 = false;
                return BehaveResult.Running;
            }
        }
    }
    /// <summary>
    /// Resets the decorator through the sender and then resets the inner sequence, so both start
    /// over together.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfTargetHigh, sender, string.Empty, 0);
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Inner sequence: Tick10, Tick8, Tick5, Tick6. Example: Tick10 succeeds, idx4 becomes 1 and
    /// Tick8 runs in the same tick; when Tick8 succeeds, idx4 becomes 2 and the tick returns
    /// Running. Next tick Tick5 succeeds, idx4 becomes 3 and Tick6 runs at once; its Success makes
    /// idx4 4, which resets the sequence and reports Success.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult __result3;
        switch(idx4) {
            case 0: {
                __result3 = Tick10(sender);
                break;
            }
            case 1: {
                __result3 = Tick8(sender);
                break;
            }
            case 2: {
                __result3 = Tick5(sender);
                break;
            }
            case 3: {
                __result3 = Tick6(sender);
                break;
            }
            // An out-of-range index restarts the inner sequence and counts as Success.
            default: {
                Reset4(sender);
                return BehaveResult.Success;
            }
        }
        switch(__result3) {
            case BehaveResult.Success: {
                idx4++;
                if (idx4 >= 4) {
                    Reset4(sender);
                    return BehaveResult.Success;
                } else {
                    // Continues at once into the Duration decorator after the opening animation
                    // succeeds.
                    if (idx4 == 1) {
                        return Tick4(sender);
                    }
                    // Continues at once into Fly after Jump succeeds; only a success of Tick8
                    // makes the sequence yield Running before the next child.
                    if (idx4 == 3) {
                        return Tick4(sender);
                    }
                    return BehaveResult.Running;
                }
            }
            case BehaveResult.Failure: {
                Reset4(sender);
                return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the inner sequence and resets its four children in order. Children that were never
    /// ticked are skipped by their own rst guards.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!rst4) {
            return;
        }
        idx4 = 0;
        Reset10(sender);
        Reset8(sender);
        Reset5(sender);
        Reset6(sender);
        rst4 = false;
    }
    /// <summary>
    /// Jump leaf with no parameters; it follows the same init and reset pattern as the other
    /// leaves.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Jump, init5, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Jump;
        init5 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure) {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset5(Tree sender) {
        if (!rst5) {
            return;
        }
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Jump, sender, string.Empty, 0);
        rst5 = false;
    }
    /// <summary>
    /// Fly leaf and last step of the inner sequence; its Success completes Tick4.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Fly, init6, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Fly;
        init6 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure) {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset6(Tree sender) {
        if (!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Fly, sender, string.Empty, 0);
        rst6 = false;
    }
    /// <summary>
    /// Ticks the referenced subtree with the sender's agent and data instead of this tree's. While
    /// it runs, component 7 makes the subtree visible through ActiveReferenceTree.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        // The subtree has its own Tick; if a Reset reaches it while it is ticking, it defers the
        // reset the same way this class does.
        BehaveResult result = ((BTBehaviourLibraryPetsT34)ref7).Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success: {
                Reset7(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset7(sender);
                return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the referenced subtree with the sender's current agent and data. Reset0 calls this,
    /// so sender.ActiveAgent should be available at that point.
    /// </summary>
    private void Reset7(Tree sender) {
        if (!rst7) {
            return;
        }
        ((BTBehaviourLibraryPetsT34)ref7).Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }
    /// <summary>
    /// Duration decorator over the DragonSeekTarget leaf Tick9, with 2 as its float parameter. It
    /// uses the same branching as Tick3: Success adopts the child's result, Failure reports
    /// Success, and Running keeps the child going.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init8, sender, string.Empty, 2);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
        switch(result) {
            case BehaveResult.Success: {
                BehaveResult __result1 = Tick9(sender);
                switch(__result1) {
                    case BehaveResult.Success: {
                        Reset8(sender);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset8(sender);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init8 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // When the decorator fails, the DragonSeekTarget child is skipped and the inner
            // sequence still advances, because Success is returned.
            case BehaveResult.Failure: {
                Reset8(sender);
                return BehaveResult.Success;
            }
            // The decorator is Running, so the child ticks as well. A finished child is reset on
            // its own and starts a new run on the next tick, while only the decorator's result can
            // end this node.
            default: {
                BehaveResult __result2 = Tick9(sender);
                switch(__result2) {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        Reset9(sender);
                        break;
                    }
                }
                init8 = false;
                return BehaveResult.Running;
            }
        }
    }
    /// <summary>
    /// Resets the decorator with the same id and parameters it was ticked with, then resets its
    /// child.
    /// </summary>
    private void Reset8(Tree sender) {
        if (!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty, 2);
        Reset9(sender);
        rst8 = false;
    }
    /// <summary>
    /// Second DragonSeekTarget leaf, reached only through the Duration decorator. It keeps its own
    /// init9 and rst9, separate from Tick2.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget, init9, sender, string.Empty, 2);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget;
        // Same rule as the other leaves: init is passed again only after a finished run.
        init9 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset9(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure) {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset9(Tree sender) {
        if (!rst9) {
            return;
        }
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DragonSeekTarget, sender, string.Empty, 2);
        rst9 = false;
    }
    /// <summary>
    /// First step of the inner sequence: a StartAnimation leaf whose text parameter differs from
    /// the one Tick1 uses.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        // Reset10 must pass this same text, so that the reset forward or agent can match the call
        // to the animation that was started.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init10, sender, ("R" + "u" + "n"+" "+"f"+"a"+"s"+"t"+" "+"t"+"o"+" "+"f"+"l"+"y"), 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        init10 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset10(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure) {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Restores init10 and resets the animation leaf with its tick-time id and parameters. Nothing
    /// happens unless Tick10 has run since the last reset.
    /// </summary>
    private void Reset10(Tree sender) {
        if (!rst10) {
            return;
        }
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, ("R" + "u" + "n"+" "+"f"+"a"+"s"+"t"+" "+"t"+"o"+" "+"f"+"l"+"y"), 0);
        rst10 = false;
    }
}
