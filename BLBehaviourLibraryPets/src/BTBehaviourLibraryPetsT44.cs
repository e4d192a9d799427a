/// <summary>
/// Behaviour Library for Crafting behaviour tree 'ELDRIAR/BreathWander'
///
/// Project Name     : KindlingEmpowerment3
/// Library Name     : BehaviourLibraryPets
/// Tree Name        : ELDRIAR/BreathWander
/// Tree ID          : ab1a2c54-2dd2-45ba-8a9c-a3102424ac9f
/// Generator Version: 1.5.99.134
/// Rendering Date   : 10.11.2024 20:54:10
/// </summary>

using Behave.Runtime;

/// <summary>
/// Runs a fixed ten-step action sequence for one agent and resumes it across calls at the step
/// where the previous call stopped. Tick stores the agent and data, then calls Tick0, which picks
/// the current step by idx0 and calls one of Tick1 to Tick10. Each of those asks sender.TickAgent
/// to run one action ID with its own string and float arguments. TickAgent runs the matching
/// forward delegate, or falls back to sender.ActiveAgent.Tick when none is stored. Each step keeps
/// an initN flag (its next call is a first execution) and an rstN flag (it has run since its last
/// reset), and Reset0 rewinds idx0 and resets only steps whose rst flag is set. A Reset that
/// arrives while a tick is running is deferred until Tick finishes.
/// </summary>
public class BTBehaviourLibraryPetsT44 : Tree {
        // Tree specific tick variables
        private float activeFloatParameter;
        /// <summary>
        /// Set only while Tick or Reset runs and null otherwise; when this tree is its own sender,
        /// sender.ActiveAgent in TickAgent and ResetAgent resolves to this field.
        /// </summary>
        private IAgent activeAgent;
        /// <summary>
        /// Like activeAgent, this is filled only for the span of Tick or Reset and set back to null
        /// afterwards.
        /// </summary>
        private object activeData;
        /// <summary>
        /// Only ever assigned null in this class; SetActiveComponent clears it each time a node
        /// becomes current.
        /// </summary>
        private Tree activeReferenceTree;
        /// <summary>
        /// Overwritten at the start of every Tick from Resources.Time, before any node runs.
        /// </summary>
        private float lastTickTime;
        private int lastTicked;

        // Tick helpers
        private int activeComponent = -1;
        /// <summary>
        /// True only while Tick is on the stack; Reset checks it and defers itself rather than
        /// rewinding idx0 and the step flags in the middle of Tick0.
        /// </summary>
        private bool tickActive;
        /// <summary>
        /// Set by a Reset call made during a tick; Tick reads it after clearing its per-tick fields
        /// and runs the deferred Reset then.
        /// </summary>
        private bool resetRequest;
        /// <summary>
        /// Copy of the init argument of the latest TickAgent call, exposed through TickInit;
        /// TickAgent does not clear it, so it keeps the last value after the call returns.
        /// </summary>
        private bool init;
        /// <summary>
        /// Numeric action ID of the TickAgent or ResetAgent call in progress; both methods put it
        /// back to -1 before returning, so it reads -1 between calls.
        /// </summary>
        private int activeID = -1;
        private string activeStringParameter = string.Empty;
        /// <summary>
        /// Reset returns this to Unknown; the ActiveContext setter casts any int to the enum with
        /// no range check.
        /// </summary>
        private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        /// <summary>
        /// Each TickN writes it through sender.LastTickedAction after its TickAgent call, and Reset
        /// returns it to Unknown.
        /// </summary>
        private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        // First caller helpers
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

        // Reflected forwards
        private TickForward AIFStop;
        private TickForward ATFStop;
        private ResetForward ARFStop;
        private TickForward AIFStartAnimation;
        private TickForward ATFStartAnimation;
        private ResetForward ARFStartAnimation;
        private TickForward AIFWait;
        private TickForward ATFWait;
        private ResetForward ARFWait;
        private TickForward AIFGlow;
        private TickForward ATFGlow;
        private ResetForward ARFGlow;
        private TickForward AIFEnableBreath;
        private TickForward ATFEnableBreath;
        private ResetForward ARFEnableBreath;
        private TickForward AIFAttackWizard;
        private TickForward ATFAttackWizard;
        private ResetForward ARFAttackWizard;


        /// <summary>
        /// Calls Behave.Runtime.Core.Init before Init(agent). With reflectAgent true, the agent is
        /// passed to ReflectForwards as the target for all six action forwards.
        /// </summary>
        internal BTBehaviourLibraryPetsT44(IAgent agent, bool reflectAgent) {
            Behave.Runtime.Core.Init();

            Init(agent);

            if (reflectAgent) {
                 ReflectForwards(agent); 
            }
        }

        /// <summary>
        /// Equivalent to the two-argument constructor with reflectAgent set to true.
        /// </summary>
        internal BTBehaviourLibraryPetsT44(IAgent agent) : this(agent, true) { }
        /// <summary>
        /// Runs only the runtime core init and stores no forwards, so TickAgent uses
        /// sender.ActiveAgent for every known ID until forwards are set.
        /// </summary>
        internal BTBehaviourLibraryPetsT44() {
            Behave.Runtime.Core.Init();
        }

        /// <summary>Type of the actions that are used as ID for the TickAgent calls</summary>
        public override System.Type LibraryActions {
            get {
                return typeof(BLBehaviourLibraryPets.ActionType);
            }
        }

        /// <summary>True during a tick</summary>
        public override bool TickActive {
            get {
                return tickActive;
            }
        }

        /// <summary>Context used for conditional evaluation in the active context tree</summary>
        public override int ActiveContext {
            get {
                return (int)activeContext;
            }
            set {
                activeContext = (BLBehaviourLibraryPets.ContextType)value;
            }
        }

        /// <summary>
        /// A fixed value of 3; nothing in this class reads it.
        /// </summary>
        public override float Frequency {
            get {
                return 3;
            }
        }

        /// <summary>ID of the active agent tick</summary>
        public override int ActiveID {
            get {
                return activeID;
            }
        }

        /// <summary>StringParameter of the active agent tick</summary>
        public override string ActiveStringParameter {
            get {
                return activeStringParameter;
            }
        }

        /// <summary>FloatParameter of the active agent tick</summary>
        public override float ActiveFloatParameter {
            get {
                return activeFloatParameter;
            }
        }

        /// <summary>Agent of the active agent tick</summary>
        public override IAgent ActiveAgent {
            get {
                return activeAgent;
            }
        }

        /// <summary>Data object of the last tick</summary>
        public override object ActiveData {
            get {
                return activeData;
            }
        }

        /// <summary>Last ticked ID</summary>
        public override int LastTicked {
            get {
                return lastTicked;
            }
        }

        /// <summary>Last ticked action ID</summary>
        public override int LastTickedAction {
            get {
                return (int)lastTickedAction;
            }
            // Also overwrites lastTicked, so LastTicked reports whichever of action or decorator
            // was set most recently.
            set {
                lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
                lastTicked = (int)lastTickedAction;
            }
        }

        /// <summary>Last ticked decorator ID</summary>
        public override int LastTickedDecorator {
            get {
                return (int)lastTickedDecorator;
            }
            // Mirrors the LastTickedAction setter: lastTicked now holds the decorator value.
            set {
                lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
                lastTicked = (int)lastTickedDecorator;
            }
        }

        /// <summary>Time of the last tick (seconds since startup)</summary>
        public override float LastTickTime {
            get {
                return lastTickTime;
            }
        }

        /// <summary>Name of the root tree this object describes</summary>
        public override string Name {
            get {
                return "ELDRIAR/BreathWander";
            }
        }

        public override string ToString() {
            return Name;
        }

        /// <summary>ID of the currently evaluated node</summary>
        public override int ActiveComponent {
            get {
                return activeComponent;
            }
        }

        /// <summary>True if the current tick is the first execution</summary>
        public override bool TickInit {
            get {
                return init;
            }
        }

        /// <summary>Active tree reference when jumping between multiple trees</summary>
        public override Tree ActiveReferenceTree {
            get {
                return activeReferenceTree;
            }
        }

                /// <summary>Contains the amount of variable memory used by this tree in bytes</summary>
        public override int DataSize {
            get {
                return 74;
            }
        }

        /// <summary>True if this tree was created with debug data and can be debugged</summary>
        public override bool DebugAvailable {
            get {
                return false;
            }
        }

        /// <summary>Raw asset data</summary>
        public override byte[] AssetData {
            get {
                return null;
            }
        }

        /// <summary>Indicates if the referenced tree is plugged in or not</summary>
        public override bool Plugged {
            get {
                return true;
            }

            // Assignments are ignored, so the getter keeps returning true.
            set {
            }
        }

        /// <summary>
        /// Called by Tick0 and each TickN as its node becomes current. Clearing activeReferenceTree
        /// means ActiveReferenceTree reads null while any node of this tree is active.
        /// </summary>
        private void SetActiveComponent(int id) {
                        activeComponent = id;

            activeReferenceTree = null;

        }

        /// <summary>
        /// activeAgent and activeData are set before Tick0 so that, when sender is this tree,
        /// sender.ActiveAgent inside TickAgent yields agent. They are cleared afterwards, so
        /// reading them outside a tick gives null.
        /// </summary>
        public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
            tickActive = true;
            activeAgent = agent;
            activeData = data;
            lastTickTime = Resources.Time;
            // Tick0 may call itself several times within this one call, running more than one step
            // before a step returns Running.
            BehaveResult result = Tick0(sender);
            activeData = null;
            activeAgent = null;
            tickActive = false;

            // A Reset that arrived during Tick0 was only recorded; it runs now that tickActive is
            // false, using this tick's agent, sender and data. The result computed before the
            // reset is still returned.
            if (resetRequest) {
                Reset(agent, sender, data);
            }

            return result;
        }

        public override void Reset(IAgent agent, Tree sender, object data) {
            // During a tick only the request is recorded, and the arguments of this call are
            // dropped; Tick replays the reset with its own arguments once Tick0 has returned.
            if (tickActive) {
                resetRequest = true;
                return;
            }

            resetRequest = false;
            // Set for the same reason as in Tick: ResetAgent falls back to
            // sender.ActiveAgent.Reset for any ID without a reset forward.
            activeAgent = agent;
            activeData = data;
            Reset0(sender);
            activeData = null;
            activeAgent = null;
            // The last ticked action, decorator and context return to Unknown, but lastTicked
            // itself keeps its value.
            lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        }

        /// <summary>
        /// Dispatches one action ID to its forward delegates and falls back to sender.ActiveAgent.
        /// When init is true and an init forward is stored, a Failure from it ends the call with
        /// Failure, and any other result lets it continue. A stored tick forward then supplies the
        /// result; without one, sender.ActiveAgent.Tick does. For example, with init true, an init
        /// forward returning Running and a tick forward returning Success, the result is Success.
        /// </summary>
        public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
            BehaveResult result = BehaveResult.Success;
            activeID = id;
            this.init = init;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            // Case labels are numeric action IDs; any ID not listed is logged as an error and
            // fails.
            switch (id) {
                case 23: // ActionType.StartAnimationAction
                    if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                    if (ATFStartAnimation != null) {
                        result = ATFStartAnimation(sender);
                        break;
                    }
                    // No tick forward is stored, so the action is handed to the agent that sender
                    // reports as active.
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                case 25: // ActionType.StopAction
                    if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                    if (ATFStop != null) {
                        result = ATFStop(sender);
                        break;
                    }
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                case 29: // ActionType.WaitAction
                    if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                    if (ATFWait != null) {
                        result = ATFWait(sender);
                        break;
                    }
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                case 15: // ActionType.GlowAction
                    if (init && AIFGlow != null && AIFGlow(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                    if (ATFGlow != null) {
                        result = ATFGlow(sender);
                        break;
                    }
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                case 9: // ActionType.EnableBreathAction
                    if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                    if (ATFEnableBreath != null) {
                        result = ATFEnableBreath(sender);
                        break;
                    }
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                case 4: // ActionType.AttackWizardAction
                    if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) {
                        result = BehaveResult.Failure;
                        break;
                    }
                    if (ATFAttackWizard != null) {
                        result = ATFAttackWizard(sender);
                        break;
                    }
                    result = sender.ActiveAgent.Tick(sender);
                    break;
                // Unknown IDs never reach an agent or a delegate.
                default:
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                    break;
            }
            // These per-call fields are cleared on every path, including the error path, so
            // ActiveID reads -1 between calls.
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0;
            return result;
        }

        /// <summary>
        /// With a reset forward stored for the ID, only that forward runs and the method returns
        /// early. Otherwise sender.ActiveAgent.Reset is called.
        /// </summary>
        public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
            activeID = id;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            switch (id) {
                case 23: // ActionType.StartAnimationAction
                    if (ARFStartAnimation != null) {
                        ARFStartAnimation(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 25: // ActionType.StopAction
                    if (ARFStop != null) {
                        ARFStop(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 29: // ActionType.WaitAction
                    if (ARFWait != null) {
                        ARFWait(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 15: // ActionType.GlowAction
                    if (ARFGlow != null) {
                        ARFGlow(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 9: // ActionType.EnableBreathAction
                    if (ARFEnableBreath != null) {
                        ARFEnableBreath(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 4: // ActionType.AttackWizardAction
                    if (ARFAttackWizard != null) {
                        ARFAttackWizard(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            }
            // Reached both for known IDs without a reset forward and for IDs not in the switch;
            // unlike TickAgent, an unknown ID logs no error here.
            sender.ActiveAgent.Reset(sender);
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0;
        }

        /// <summary>
        /// Stores the delegate that TickAgent calls for this ID only when its init argument is
        /// true. Returns false and stores nothing for an ID not in the switch. Passing null removes
        /// the forward, so TickAgent skips the init step.
        /// </summary>
        public override bool SetInitForward(int id, TickForward init) {
            switch (id) {
                case 23: // ActionType.StartAnimationAction
                    AIFStartAnimation = init;
                    break;
                case 25: // ActionType.StopAction
                    AIFStop = init;
                    break;
                case 29: // ActionType.WaitAction
                    AIFWait = init;
                    break;
                case 15: // ActionType.GlowAction
                    AIFGlow = init;
                    break;
                case 9: // ActionType.EnableBreathAction
                    AIFEnableBreath = init;
                    break;
                case 4: // ActionType.AttackWizardAction
                    AIFAttackWizard = init;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the delegate that replaces sender.ActiveAgent.Tick for this ID. It accepts the
        /// same six IDs as SetInitForward and returns false for any other. A null delegate restores
        /// the fallback to the agent.
        /// </summary>
        public override bool SetTickForward(int id, TickForward tick) {
            switch (id) {
                case 23: // ActionType.StartAnimationAction
                    ATFStartAnimation = tick;
                    break;
                case 25: // ActionType.StopAction
                    ATFStop = tick;
                    break;
                case 29: // ActionType.WaitAction
                    ATFWait = tick;
                    break;
                case 15: // ActionType.GlowAction
                    ATFGlow = tick;
                    break;
                case 9: // ActionType.EnableBreathAction
                    ATFEnableBreath = tick;
                    break;
                case 4: // ActionType.AttackWizardAction
                    ATFAttackWizard = tick;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the delegate that ResetAgent runs instead of sender.ActiveAgent.Reset for this
        /// ID. It returns false for any ID outside the six handled by TickAgent.
        /// </summary>
        public override bool SetResetForward(int id, ResetForward reset) {
            switch (id) {
                case 23: // ActionType.StartAnimationAction
                    ARFStartAnimation = reset;
                    break;
                case 25: // ActionType.StopAction
                    ARFStop = reset;
                    break;
                case 29: // ActionType.WaitAction
                    ARFWait = reset;
                    break;
                case 15: // ActionType.GlowAction
                    ARFGlow = reset;
                    break;
                case 9: // ActionType.EnableBreathAction
                    ARFEnableBreath = reset;
                    break;
                case 4: // ActionType.AttackWizardAction
                    ARFAttackWizard = reset;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A null target is ignored. Otherwise the base overload is called once per action, with
        /// the numeric ID and the action name string, for the same six IDs the Set…Forward switches
        /// accept.
        /// </summary>
        public override void ReflectForwards(object target) {
            if (target != null) {
                ReflectForwards(target, 25, "StopAction");
                ReflectForwards(target, 23, "StartAnimationAction");
                ReflectForwards(target, 29, "WaitAction");
                ReflectForwards(target, 15, "GlowAction");
                ReflectForwards(target, 9, "EnableBreathAction");
                ReflectForwards(target, 4, "AttackWizardAction");
            }
        }

        /// <summary>
        /// Each of the eighteen forward fields, three per action, is passed by reference with
        /// target to Resources.ClearDelegate, so that helper can replace the stored delegate.
        /// </summary>
        public override void ResetForwards(object target) {
            Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFGlow, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFGlow, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFGlow, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
        }

        /// <summary>
        /// Position of the current step in the root sequence, 0 to 9. It survives between ticks so
        /// a Running step is resumed, and Reset0 sets it back to 0.
        /// </summary>
        int idx0;
        /// <summary>
        /// rst0 to rst10 are set when Tick0 or the matching TickN runs and cleared by the matching
        /// reset method, so each reset acts only on a node that has run since its last reset.
        /// </summary>
        bool rst0;
        bool rst1;
        bool rst2;
        bool rst3;
        bool rst4;
        bool rst5;
        bool rst6;
        bool rst7;
        bool rst8;
        bool rst9;
        bool rst10;
        /// <summary>
        /// Runs the step at idx0. The order by idx0 is 0 Tick1, 1 Tick10, 2 Tick2, 3 Tick3, 4
        /// Tick4, 5 Tick9, 6 Tick5, 7 Tick6, 8 Tick7 and 9 Tick8, so the TickN numbers do not
        /// follow the sequence order. A Failure from any step resets the whole sequence and fails
        /// it.
        /// </summary>
        private BehaveResult Tick0(Tree sender) {
            rst0 = true;
            SetActiveComponent(0);

            switch (idx0) {
    case 0: {
        BehaveResult r0 = Tick1(sender);
        switch (r0) {
            case BehaveResult.Success: {
        // On Success the index advances, and once idx0 reaches 10 the sequence resets and reports
        // Success. After positions 2, 3, 4, 6, 7 and 8 the method calls itself so the next step
        // starts in the same tick. After positions 0, 1 and 5 it returns Running, and the next
        // step starts on the following tick. For example, when Tick1 succeeds at idx0 0, idx0
        // becomes 1, no check matches, and Running is returned.
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            // A failing step ends the sequence: Reset0 rewinds idx0 to 0 and resets every step
            // that has run since its last reset.
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            // Running, or any result other than Success and Failure, leaves idx0 unchanged, so the
            // same step is ticked again next time.
            default: {
        return BehaveResult.Running;
            }
        }
    }
    // Position 1 runs Tick10 (Glow), not Tick2.
    case 1: {
        BehaveResult r0 = Tick10(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    case 2: {
        BehaveResult r0 = Tick2(sender);
        switch (r0) {
            case BehaveResult.Success: {
        // Example: at idx0 2, Tick2 succeeds, idx0 becomes 3, and (3 - 1) == 2 matches, so Tick0
        // runs Tick3 at once; if Tick3 returns Running, that Running is the result of this tick.
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    case 3: {
        BehaveResult r0 = Tick3(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    case 4: {
        BehaveResult r0 = Tick4(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    // Position 5 runs Tick9 (AttackWizard), and positions 6 to 9 then run Tick5 to Tick8.
    case 5: {
        BehaveResult r0 = Tick9(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    case 6: {
        BehaveResult r0 = Tick5(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    case 7: {
        BehaveResult r0 = Tick6(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    case 8: {
        BehaveResult r0 = Tick7(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }
    // The last position; its Success makes idx0 10, which resets the sequence and reports Success.
    case 9: {
        BehaveResult r0 = Tick8(sender);
        switch (r0) {
            case BehaveResult.Success: {
        idx0 = idx0 + 1;
        if (idx0 >= 10) {
            Reset0(sender);
            return BehaveResult.Success;
        }
        if ((idx0 - 1) == 2) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 3) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 4) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 6) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 7) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 8) {
            return Tick0(sender);
        }
        if ((idx0 - 1) == 9) {
            return Tick0(sender);
        }
        return BehaveResult.Running;
            }
            case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
            }
            default: {
        return BehaveResult.Running;
            }
        }
    }

                // Any idx0 outside 0 to 9 resets the sequence and reports Success without running
                // a step.
                default: {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
            }
        }
        /// <summary>
        /// Returns at once unless Tick0 has run since the last reset. Children are reset in the
        /// same order in which they run, and each child reset is itself guarded by its rst flag, so
        /// ResetAgent is called only for steps ticked since their last reset.
        /// </summary>
        void Reset0(Tree sender) {
            if (!rst0) {
                return;
            }
            idx0 = 0;
            Reset1(sender);
Reset10(sender);
Reset2(sender);
Reset3(sender);
Reset4(sender);
Reset9(sender);
Reset5(sender);
Reset6(sender);
Reset7(sender);
Reset8(sender);
            // Cleared last, so a second Reset0 returns at once, for example an outer Reset that
            // follows Tick0's own reset on Failure.
            rst0 = false;
        }

        /// <summary>
        /// First step: Stop with an empty string and float 0. init1 is passed as TickAgent's init
        /// flag. It is true on the first call and false while the action keeps returning Running,
        /// so an init forward runs only when the action starts.
        /// </summary>
        private BehaveResult Tick1(Tree sender) {
            rst1 = true;
SetActiveComponent(1);
            // The call goes through sender rather than this, so when another tree is the sender,
            // its TickAgent and forwards handle the action.
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init1, sender, string.Empty, 0);
            // Written on sender after the call returns, so LastTickedAction names this action even
            // while it is still Running.
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
                        // init1 becomes false only on Running; on Success or Failure, Reset1 sets
                        // it back to true anyway.
                        init1 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                // A finished action is reset at once, which calls ResetAgent for Stop with the
                // same arguments that were used for ticking.
                Reset1(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset1(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        /// <summary>
        /// Guarded by rst1, so ResetAgent runs at most once per run of this step. It sets init1 to
        /// true so the next tick of the step counts as a first execution again.
        /// </summary>
        void Reset1(Tree sender) {
            if (!rst1) {
                return;
            }
            init1 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0);
            rst1 = false;
        }
        /// <summary>
        /// Second step (idx0 1): Glow with float 0.4 and an empty string. After it succeeds, Tick0
        /// returns Running, so Tick2 starts on the next tick.
        /// </summary>
        private BehaveResult Tick10(Tree sender) {
            rst10 = true;
            SetActiveComponent(10);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Glow, init10, sender, string.Empty, 0.4f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Glow;
            init10 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset10(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset10(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset10(Tree sender) {
            if (!rst10) {
                return;
            }
            init10 = true;
            // ResetAgent receives the same string and float that Tick10 passes to TickAgent.
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Glow, sender, string.Empty, 0.4f);
            rst10 = false;
        }
        /// <summary>
        /// Third step (idx0 2): StartAnimation with the string "Idle breath". On Success, Tick0
        /// moves straight on to Tick3 in the same tick.
        /// </summary>
        private BehaveResult Tick2(Tree sender) {
            rst2 = true;
            SetActiveComponent(2);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init2, sender, "Idle breath", 0);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
            init2 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset2(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset2(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset2(Tree sender) {
            if (!rst2) {
                return;
            }
            init2 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Idle breath", 0);
            rst2 = false;
        }
        /// <summary>
        /// Fourth step (idx0 3): Wait with float 3 and an empty string. On Success it chains into
        /// Tick4 in the same tick.
        /// </summary>
        private BehaveResult Tick3(Tree sender) {
            rst3 = true;
            SetActiveComponent(3);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init3, sender, string.Empty, 3);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
            init3 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset3(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset3(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset3(Tree sender) {
            if (!rst3) {
                return;
            }
            init3 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 3);
            rst3 = false;
        }
        /// <summary>
        /// Fifth step (idx0 4): EnableBreath with the string "True". On Success, Tick0 goes
        /// straight on to Tick9 at position 5.
        /// </summary>
        private BehaveResult Tick4(Tree sender) {
            rst4 = true;
            SetActiveComponent(4);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.EnableBreath, init4, sender, "True", 0);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.EnableBreath;
                        init4 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset4(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset4(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset4(Tree sender) {
            if (!rst4) {
                return;
            }
            init4 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.EnableBreath, sender, "True", 0);
            rst4 = false;
        }
        /// <summary>
        /// Seventh step (idx0 6): Wait with float 3. Tick9's Success makes Tick0 return Running, so
        /// this step always starts on a later tick; its own Success chains into Tick6.
        /// </summary>
        private BehaveResult Tick5(Tree sender) {
            rst5 = true;
            SetActiveComponent(5);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init5, sender, string.Empty, 3);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
            init5 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset5(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset5(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset5(Tree sender) {
            if (!rst5) {
                return;
            }
            init5 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 3);
            rst5 = false;
        }
        /// <summary>
        /// Eighth step (idx0 7): EnableBreath with the string "False", the same action ID as Tick4
        /// with the opposite string. On Success it chains into Tick7.
        /// </summary>
        private BehaveResult Tick6(Tree sender) {
            rst6 = true;
            SetActiveComponent(6);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.EnableBreath, init6, sender, "False", 0);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.EnableBreath;
                        init6 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset6(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset6(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset6(Tree sender) {
            if (!rst6) {
                return;
            }
            init6 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.EnableBreath, sender, "False", 0);
            rst6 = false;
        }
        /// <summary>
        /// Ninth step (idx0 8): Wait with float 1 and an empty string. On Success it chains into
        /// Tick8 in the same tick.
        /// </summary>
        private BehaveResult Tick7(Tree sender) {
            rst7 = true;
            SetActiveComponent(7);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init7, sender, string.Empty, 1);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
            init7 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset7(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset7(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset7(Tree sender) {
            if (!rst7) {
                return;
            }
            init7 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 1);
            rst7 = false;
        }
        /// <summary>
        /// Last step (idx0 9): StartAnimation with the string "Stand". Its Success brings idx0 to
        /// 10, so Tick0 resets the whole sequence and reports Success.
        /// </summary>
        private BehaveResult Tick8(Tree sender) {
            rst8 = true;
            SetActiveComponent(8);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init8, sender, "Stand", 0);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
            init8 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset8(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset8(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        void Reset8(Tree sender) {
            if (!rst8) {
                return;
            }
            init8 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Stand", 0);
            rst8 = false;
        }
        /// <summary>
        /// Sixth step (idx0 5): AttackWizard with the string "EldriarFireballs" and float 0.7. On
        /// Success, Tick0 returns Running rather than chaining, so Tick5 starts on the next tick.
        /// </summary>
        private BehaveResult Tick9(Tree sender) {
            rst9 = true;
            SetActiveComponent(9);
            BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.AttackWizard, init9, sender, "EldriarFireballs", 0.7f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.AttackWizard;
            init9 = result0 != BehaveResult.Running;
            if (result0 == BehaveResult.Success) {
                Reset9(sender);
                return BehaveResult.Success;
            }
            if (result0 == BehaveResult.Failure) {
                Reset9(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        /// <summary>
        /// Like the other step resets, this passes the same arguments Tick9 ticks with, and clears
        /// rst9 so a later Reset0 skips this step until Tick9 runs again.
        /// </summary>
        void Reset9(Tree sender) {
            if (!rst9) {
                return;
            }
            init9 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.AttackWizard, sender, "EldriarFireballs", 0.7f);
            rst9 = false;
        }

}
