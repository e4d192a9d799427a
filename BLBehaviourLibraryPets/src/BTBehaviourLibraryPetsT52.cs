/*
 * Runs a two-step sequence for an agent: action 23 with the string parameter "Fly fast", then
 * action 10 with the float parameter 1, moving on to the second step within the same tick when the
 * first succeeds. Tick wraps Tick0, which picks Tick1 or Tick2 by idx0; each of those calls back
 * into the sender's TickAgent, which sends a known action id either to registered forward
 * delegates or to the sender's active agent. The flags rst0–rst2 record which nodes have run since
 * their last reset, so Reset0–Reset2 only undo nodes that were ticked. The flags init1 and init2
 * tell each action whether the current tick starts it fresh, and a Reset that arrives during a
 * tick is held back until Tick finishes.
 */
using Behave.Runtime;
public class BTBehaviourLibraryPetsT52 : Behave.Runtime.Tree {
    private float activeFloatParameter;
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running; Reset checks it so that it can postpone itself instead of
    /// clearing the sequence state partway through a tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that is called during a tick; Tick checks it after Tick0 returns and then
    /// performs the postponed reset.
    /// </summary>
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// Per-action delegates: the AIF fields run only when an action starts and can fail it, the ATF
    /// fields replace the agent's tick, and the ARF fields replace the agent's reset. A null field
    /// makes TickAgent or ResetAgent fall back to sender.ActiveAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    /// <summary>
    /// Position in the sequence: 0 ticks Tick1 and 1 ticks Tick2. It reaches 2 only briefly before
    /// Reset0 puts it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each flag is set when its node ticks and cleared by its own Reset method, so a reset of a
    /// node that never ran does nothing and does not call ResetAgent.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    /// <summary>
    /// Sets the same defaults as the field initializers, initialises the runtime and the base tree
    /// with the agent, and, if reflectAgent is set, binds the action delegates from methods found
    /// on the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT52(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        Behave.Runtime.Core.Init();
        if (resetRequest) {
        }
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards((object)agent);
        }
    }
    /// <summary>
    /// Defaults reflectAgent to true, so the agent's action methods are bound right away.
    /// </summary>
    internal BTBehaviourLibraryPetsT52(Behave.Runtime.IAgent agent) : 
            this(agent, true) {
    }
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// True means the next TickAgent call for the matching action is passed init=true. The flag
    /// turns false only while the action keeps returning Running.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    /// <summary>
    /// Initialises only the runtime core. No agent is bound here, and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryPetsT52() {
        Behave.Runtime.Core.Init();
    }
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    public override bool TickActive {
        get {
            return tickActive;
        }
    }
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
            return 3f;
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
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        // Also copies the value into lastTicked. LastTickedDecorator writes to the same field, so
        // LastTicked holds whichever of the two was set most recently.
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
            return "ALSATO/EvadeEnemyFly";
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
            return 46;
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
    public override bool Plugged {
        get {
            return true;
        }
        set {}
    }
    /// <summary>
    /// Records which node (0, 1 or 2) is currently ticking. It also clears activeReferenceTree,
    /// which no code here sets to any other value.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        int bij = id;
        activeReferenceTree = null;
    }
    /// <summary>
    /// Publishes the agent, the data and the time for the length of one pass, then clears them
    /// again. If a Reset came in during Tick0, it is run afterwards with the same arguments.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult bij = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return bij;
    }
    /// <summary>
    /// While a tick is in progress this only records the request. Otherwise it unwinds the whole
    /// sequence through Reset0 and sets the context and the last-ticked action and decorator back
    /// to Unknown.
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
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Handles the callback that Tick1 and Tick2 make. The id picks which forward delegates to use,
    /// and the active id and parameters are visible only for the duration of this call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult bij = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int bik = id;
        switch (bik) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            // A start delegate that fails ends the action with Failure. If it succeeds or returns
            // Running, the tick step still runs in this same call.
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
                bij = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFStartAnimation != null) {
                bij = ATFStartAnimation(sender);
            } else {
                // With no tick delegate registered, the sender's active agent handles the tick.
                bij = sender.ActiveAgent.Tick(sender);
            }
            break;
        case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
            if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                bij = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFEvadeTarget != null) {
                bij = ATFEvadeTarget(sender);
            } else {
                bij = sender.ActiveAgent.Tick(sender);
            }
            break;
        // Ids outside the two known actions are logged and fail, which makes Tick0 reset the
        // sequence and return Failure.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            bij = Behave.Runtime.BehaveResult.Failure;
            break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return bij;
    }
    /// <summary>
    /// Prefers the action's reset delegate and returns early after clearing activeID. Unknown ids
    /// and actions with no reset delegate fall through to the agent's Reset, and no error is
    /// logged.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int bij = id;
        switch (bij) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            if (ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
            if (ARFEvadeTarget != null) {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Returns false, and stores nothing, for ids other than the two actions. SetTickForward and
    /// SetResetForward follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        int bij = id;
        switch (bij) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            AIFStartAnimation = init;
            break;
        case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
            AIFEvadeTarget = init;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        int bij = id;
        switch (bij) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            ATFStartAnimation = tick;
            break;
        case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
            ATFEvadeTarget = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        int bij = id;
        switch (bij) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
            ARFStartAnimation = reset;
            break;
        case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
            ARFEvadeTarget = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// A null target is ignored. Otherwise each action id is passed to the base class together with
    /// a method name to look up on the target.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) {
            return ;
        }
        base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
        base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
    }
    /// <summary>
    /// Passes each of the six forward fields by reference to ClearDelegate along with the target.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
    }
    /// <summary>
    /// Sequence node. Example: with idx0 at 0, Tick1 succeeds, so idx0 becomes 1 and Tick0 calls
    /// itself, which ticks Tick2 in the same pass; if Tick2 also succeeds, idx0 becomes 2 and the
    /// node resets and returns Success. If Tick2 returns Running, the next Tick picks up again at
    /// Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        #region SEQUENCE COMPONENT activeComponent:0
        Behave.Runtime.BehaveResult bij;
        switch (idx0) {
        case 0:
            bij = Tick1(sender);
            break;
        case 1:
            bij = Tick2(sender);
            break;
        // An out-of-range index is treated as a finished sequence.
        default:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        Behave.Runtime.BehaveResult bik = bij;
        switch (bik) {
        case Behave.Runtime.BehaveResult.Success:
            idx0++;
            if (idx0 >= 2) {
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // Only a move from the first child to the second recurses, so at most one extra call
            // is made per tick.
            if (idx0 == 0 + 1) {
                return Tick0(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        // Any child failure fails the whole sequence and resets it, so the next tick starts again
        // at Tick1.
        case Behave.Runtime.BehaveResult.Failure:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        // Running leaves idx0 unchanged, so the same child is ticked on the next Tick.
        return Behave.Runtime.BehaveResult.Running;
        #endregion
    }
    /// <summary>
    /// Does nothing unless Tick0 has run since the last reset. When it runs, it resets both
    /// children, and each child in turn skips itself if it never ticked.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return ;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        #region ATOM COMPONENT activeComponent:1
        // Calls back through the sender, which is the tree passed to Tick and not necessarily this
        // one, using action id 23, the current start flag, and the parameter "Fly fast".
        Behave.Runtime.BehaveResult bij = sender.TickAgent(23, init1, sender, "Fly fast", 0);
        sender.LastTickedAction = 23;
        // Once the action finishes (Success or Failure), the next tick of this node starts it
        // fresh again.
        init1 = bij != Behave.Runtime.BehaveResult.Running;
        if (bij == Behave.Runtime.BehaveResult.Success) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (bij == Behave.Runtime.BehaveResult.Failure) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
        #endregion
    }
    /// <summary>
    /// Sets init1 so that the next tick starts the action fresh, then asks the sender to reset
    /// action 23 with the same parameters that were used for ticking it.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return ;
        }
        init1 = true;
        sender.ResetAgent(23, sender, "Fly fast", 0);
        rst1 = false;
    }
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        #region ATOM COMPONENT activeComponent:2
        // Uses the same pattern as Tick1, but with action id 10, an empty string and float
        // parameter 1; ResetAgent in Reset2 receives the same arguments.
        Behave.Runtime.BehaveResult bij = sender.TickAgent(10, init2, sender, string.Empty, 1);
        sender.LastTickedAction = 10;
        init2 = bij != Behave.Runtime.BehaveResult.Running;
        if (bij == Behave.Runtime.BehaveResult.Success) {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (bij == Behave.Runtime.BehaveResult.Failure) {
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
        #endregion
    }
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return ;
        }
        init2 = true;
        sender.ResetAgent(10, sender, string.Empty, 1);
        rst2 = false;
    }
}
