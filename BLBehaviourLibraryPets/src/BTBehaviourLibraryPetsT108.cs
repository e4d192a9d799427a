/*
 * Runs a fixed behaviour tree as a four-step sequence. The steps are: action 23 with the string
 * "walk"; action 8 with float parameter 2; decorator 39 guarding a two-step sequence of actions 16
 * and 12; and the nested tree held in ref7. Tick publishes the agent and data and walks the nodes
 * through Tick0 to Tick7, and Reset unwinds them through Reset0 to Reset7. Leaf nodes never run
 * behaviour themselves: they call sender.TickAgent and sender.ResetAgent, which map each numeric
 * id to delegates set by the Set*Forward methods or ReflectForwards, or else to the agent's own
 * Tick and Reset. The idx, init and rst fields carry progress between ticks, so a node that
 * returned Running resumes on the next Tick.
 */
using Behave.Runtime;

/// <summary>
/// All traversal state lives in instance fields, and each instance creates its own ref7, so two
/// instances track their progress separately.
/// </summary>
public class BTBehaviourLibraryPetsT108 : Behave.Runtime.Tree {
    // ID: 108, Name: PHOENIX/ChaseEnemy
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched inside TickAgent or ResetAgent; put back to -1 once dispatch finishes.
    /// </summary>
    private int activeID = -1;
    private float activeFloatParameter = 0f;
    private string activeStringParameter = string.Empty;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree = null;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private float lastTickTime = 0;
    /// <summary>
    /// Both the LastTickedAction and LastTickedDecorator setters write here, so it holds whichever
    /// kind was recorded last, as a plain int.
    /// </summary>
    private int lastTicked = (int) BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick runs; Reset reads it to decide whether to defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a Tick; Tick performs the reset once its pass ends.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Last init flag handed to TickAgent, exposed through TickInit.
    /// </summary>
    private bool init = true;
    /// <summary>
    /// Per-leaf init flags. While true, the next dispatch for that node passes init, so its init
    /// delegate runs. A flag drops to false while its node keeps returning Running and returns to
    /// true when the node finishes or is reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    /// <summary>
    /// Each id has three delegates: AIF/DIF for a node's first tick, ATF/DTF for every tick, and
    /// ARF/DRF for reset. A-prefixed fields pair with the Action names and D-prefixed fields with
    /// the Decorator names used in ReflectForwards.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward AIFEvadeTarget = null;
    private TickForward ATFEvadeTarget = null;
    private ResetForward ARFEvadeTarget = null;
    private TickForward AIFJump = null;
    private TickForward ATFJump = null;
    private ResetForward ARFJump = null;
    private TickForward AIFFly = null;
    private TickForward ATFFly = null;
    private ResetForward ARFFly = null;
    private TickForward AIFAttackWizard = null;
    private TickForward ATFAttackWizard = null;
    private ResetForward ARFAttackWizard = null;
    private TickForward AIFDragonSeekTarget = null;
    private TickForward ATFDragonSeekTarget = null;
    private ResetForward ARFDragonSeekTarget = null;
    private TickForward DIFIfRandom = null;
    private TickForward DTFIfRandom = null;
    private ResetForward DRFIfRandom = null;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    private TickForward DIFIfTargetHigh = null;
    private TickForward DTFIfTargetHigh = null;
    private ResetForward DRFIfTargetHigh = null;
    /// <summary>
    /// Index of the next child of the Tick0 sequence, from 0 to 3; a value of 4 or more means the
    /// sequence has finished.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN is set when node N is ticked and cleared by ResetN, so a reset reaches only the
    /// nodes entered since the last reset.
    /// </summary>
    private bool rst0 = false;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    /// <summary>
    /// Index of the next child of the Tick4 sequence: 0 for action 16, 1 for action 12.
    /// </summary>
    private int idx4 = 0;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    /// <summary>
    /// Nested tree ticked as the fourth step of the top sequence.
    /// </summary>
    private BTBehaviourLibraryPetsT103 ref7 = new BTBehaviourLibraryPetsT103();
    
    
    /// <summary>
    /// Initialises the runtime and binds the tree to agent through base.Init. When reflectAgent is
    /// true, it also fills the forwards from agent through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT108(IAgent agent, bool reflectAgent) {
        
        Behave.Runtime.Core.Init();
        
        if (resetRequest) { }
        
        base.Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflection switched on.
    /// </summary>
    internal BTBehaviourLibraryPetsT108(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Calls neither base.Init nor ReflectForwards, so every forward stays null and TickAgent falls
    /// back to sender.ActiveAgent until the forwards are set.
    /// </summary>
    internal BTBehaviourLibraryPetsT108() {
        Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    public override bool TickActive { get { return tickActive; } }
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    
    public override float Frequency { get { return 3f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting the action also overwrites lastTicked; the decorator setter below does the same with
    /// its own value.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = (int)lastTickedAction;} }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; }  set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "PHOENIX/ChaseEnemy"; } }
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }

    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 312; } }

    public override bool DebugAvailable { get { return false; } }
    
    public override byte[] AssetData {  get    {
      return null;  }  }

    /// <summary>
    /// The setter discards its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }

    /// <summary>
    /// Component 7 is the only one backed by a nested tree; every other number clears
    /// ActiveReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id; 
        switch (id) {
            case 7: activeReferenceTree = ref7; break;
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// Holds agent and data only for one pass, so nested calls that read ActiveAgent and ActiveData
    /// on this tree see them, then clears them again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset that came in during the pass was only recorded. It runs here, after tickActive
        // is false, so node fields are not cleared while Tick0 is still using them.
        if (resetRequest) Reset(agent, sender, data);

        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data) {
        // Reset called from inside a tick is deferred rather than run, and Tick picks it up at the
        // end of its pass.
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
        // The last-ticked records and context are cleared after the nodes reset, but lastTicked
        // itself keeps its value.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches an id to its delegates. With init true, a set init delegate runs first, and only
    /// a Failure from it ends the call. Otherwise the tick delegate decides the result, or the
    /// agent's Tick does when no tick delegate is set. Example: id 16 with init true, AIFJump
    /// returning Running and ATFJump set gives whatever ATFJump returns; if AIFJump returned
    /// Failure, ATFJump would not run.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Failure;

        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
			case 8: if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFDragonSeekTarget != null) result = ATFDragonSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 25: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 38: if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFIfRandom != null) result = DTFIfRandom(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 4: if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFAttackWizard != null) result = ATFAttackWizard(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 16: if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFJump != null) result = ATFJump(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 32: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 10: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 12: if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFFly != null) result = ATFFly(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 39: if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (DTFIfTargetHigh != null) result = DTFIfTargetHigh(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 1: if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
			case 23: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
			// Ids with no entry log an error and count as Failure.
			default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }

        // Clears the per-dispatch values so they describe only the call in progress.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    /// <summary>
    /// Runs the id's reset delegate when one is set and returns at once. Otherwise, including for
    /// ids outside the table, it falls back to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
			case 8: if (ARFDragonSeekTarget != null) { ARFDragonSeekTarget(sender); activeID = -1; return; } break;
			case 25: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case 38: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
			case 4: if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; } break;
			case 16: if (ARFJump != null) { ARFJump(sender); activeID = -1; return; } break;
			case 32: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case 10: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case 12: if (ARFFly != null) { ARFFly(sender); activeID = -1; return; } break;
			case 39: if (DRFIfTargetHigh != null) { DRFIfTargetHigh(sender); activeID = -1; return; } break;
			case 1: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case 23: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
        }
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the delegate for a known id and returns true. An unknown id changes nothing and
    /// returns false. Passing null clears that slot.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id)  {
			case 8: AIFDragonSeekTarget = init; break;
			case 25: AIFStop = init; break;
			case 38: DIFIfRandom = init; break;
			case 4: AIFAttackWizard = init; break;
			case 16: AIFJump = init; break;
			case 32: DIFDuration = init; break;
			case 10: AIFEvadeTarget = init; break;
			case 12: AIFFly = init; break;
			case 39: DIFIfTargetHigh = init; break;
			case 1: AIFAttack = init; break;
			case 23: AIFStartAnimation = init; break;
			default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward, filling the per-tick delegates.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id)  {
			case 8: ATFDragonSeekTarget = tick; break;
			case 25: ATFStop = tick; break;
			case 38: DTFIfRandom = tick; break;
			case 4: ATFAttackWizard = tick; break;
			case 16: ATFJump = tick; break;
			case 32: DTFDuration = tick; break;
			case 10: ATFEvadeTarget = tick; break;
			case 12: ATFFly = tick; break;
			case 39: DTFIfTargetHigh = tick; break;
			case 1: ATFAttack = tick; break;
			case 23: ATFStartAnimation = tick; break;
			default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table again, filling the reset delegates.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id)  {
			case 8: ARFDragonSeekTarget = reset; break;
			case 25: ARFStop = reset; break;
			case 38: DRFIfRandom = reset; break;
			case 4: ARFAttackWizard = reset; break;
			case 16: ARFJump = reset; break;
			case 32: DRFDuration = reset; break;
			case 10: ARFEvadeTarget = reset; break;
			case 12: ARFFly = reset; break;
			case 39: DRFIfTargetHigh = reset; break;
			case 1: ARFAttack = reset; break;
			case 23: ARFStartAnimation = reset; break;
			default: return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs each of the eleven ids with a member name and passes them to the base overload. A null
    /// target does nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) return;
        ReflectForwards(target, 8, "DragonSeekTargetAction");
        ReflectForwards(target, 25, "StopAction");
        ReflectForwards(target, 38, "IfRandomDecorator");
        ReflectForwards(target, 4, "AttackWizardAction");
        ReflectForwards(target, 16, "JumpAction");
        ReflectForwards(target, 32, "DurationDecorator");
        ReflectForwards(target, 10, "EvadeTargetAction");
        ReflectForwards(target, 12, "FlyAction");
        ReflectForwards(target, 39, "IfTargetHighDecorator");
        ReflectForwards(target, 1, "AttackAction");
        ReflectForwards(target, 23, "StartAnimationAction");
    }

    /// <summary>
    /// Passes all 33 forward fields by reference to Resources.ClearDelegate together with target.
    /// </summary>
    public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
    }

    /// <summary>
    /// Top sequence: ticks the child picked by idx0 and advances on Success. Failure resets the
    /// whole sequence and fails. Running keeps idx0, so the same child resumes on the next Tick.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult __result = BehaveResult.Running;

        switch (idx0) {
            case 0: __result = Tick1(sender); break;
            case 1: __result = Tick2(sender); break;
            case 2: __result = Tick3(sender); break;
            case 3: __result = Tick7(sender); break;
            // An idx0 past the last child resets and reports Success.
            default: Reset0(sender); return BehaveResult.Success;
        }

        switch (__result) {
            case BehaveResult.Success: {
                    idx0++;
                    if (idx0 >= 4) { Reset0(sender); return BehaveResult.Success; }
                    // Only the first child's success re-enters Tick0 in the same pass. Example:
                    // Tick1 succeeds, idx0 becomes 1 and Tick2 runs at once. If Tick2 then
                    // succeeds, idx0 becomes 2, control falls through to Running, and Tick3 starts
                    // on the next Tick.
                    switch (idx0 - 1) {
                        case 0: return Tick0(sender);
                    }
                }
                break;

            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst0, so calling it twice or before any tick does nothing. Each child reset is
    /// guarded by its own flag too.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset7(sender);

        rst0 = false;
    }

    /// <summary>
    /// Leaf pattern shared by Tick1, Tick2, Tick5 and Tick6: dispatch through sender, record the id
    /// as sender's last action, and keep init false while Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult __result = sender.TickAgent(23, init1, sender, "walk", 0);
        sender.LastTickedAction = 23;
        init1 = !(__result == BehaveResult.Running);

        switch (__result) {
            // Resetting on completion sets init1 back to true, so the next run of this node
            // dispatches with init again.
            case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset1(Tree sender) {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(23, sender, "walk", 0);

        rst1 = false;
    }

    /// <summary>
    /// Dispatches id 8 with an empty string and float parameter 2.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult __result = sender.TickAgent(8, init2, sender, string.Empty, 2);
        sender.LastTickedAction = 8;
        init2 = !(__result == BehaveResult.Running);

        switch (__result) {
            case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset2(Tree sender) {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(8, sender, string.Empty, 2);

        rst2 = false;
    }

    /// <summary>
    /// Decorator node. Id 39 is ticked first, and its result decides whether and how the Tick4
    /// sequence runs.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult __result = sender.TickAgent(39, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = 39;

        switch (__result) {
            case BehaveResult.Success: {

                    // On decorator Success the child's own result becomes this node's result. A
                    // Running child keeps the node Running.
                    switch (Tick4(sender)) {
                        case BehaveResult.Success: { Reset3(sender);
							return BehaveResult.Success; 
                        }

                        case BehaveResult.Failure: { Reset3(sender);
							return BehaveResult.Failure; 
                        }
                    }

                    // Later passes tick the decorator without init until this node is reset.
                    init3 = false;
				}
                return BehaveResult.Running;

            // A failing decorator does not fail the parent: the node resets and reports Success,
            // so the top sequence moves on without running Tick4.
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
            // While the decorator itself is Running, the child is still ticked. A child that
            // finishes here is reset and started again, and the node stays Running.
            default: {
                    switch (Tick4(sender)) {
                        case BehaveResult.Success: {
								Reset4(sender);
							} 
						break;
						case BehaveResult.Failure: {
								Reset4(sender);
							} 
						break;    
                    }

                    init3 = false;
                }

                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator through sender and then the guarded sequence.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(39, sender, string.Empty, 0);
        Reset4(sender);

        rst3 = false;
    }

    /// <summary>
    /// Two-step sequence with the same Success, Failure and Running handling as Tick0.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult __result = BehaveResult.Running;

        switch (idx4) {
		case 0: __result = Tick5(sender); break;
		case 1: __result = Tick6(sender); break;
            default: Reset4(sender); return BehaveResult.Success;
        }

        switch (__result) {
            case BehaveResult.Success: {
                    idx4++;
                    if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; }
                    // Both indices re-enter Tick4, so success of action 16 lets action 12 run in
                    // the same pass.
                    switch (idx4 - 1) {
						case 0: return Tick4(sender);
						case 1: return Tick4(sender);
                    }
                }
                break;

            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Sets idx4 back to 0 so the next entry starts again at action 16.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!rst4) return;
        idx4 = 0;
		Reset5(sender);
		Reset6(sender);

        rst4 = false;
    }

    /// <summary>
    /// Dispatches id 16 with empty parameters.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult __result = sender.TickAgent(16, init5, sender, string.Empty, 0);
        sender.LastTickedAction = 16;
        init5 = !(__result == BehaveResult.Running);

        switch (__result) {
            case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset5(Tree sender) {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(16, sender, string.Empty, 0);

        rst5 = false;
    }

    /// <summary>
    /// Dispatches id 12 with empty parameters.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult __result = sender.TickAgent(12, init6, sender, string.Empty, 0);
        sender.LastTickedAction = 12;
        init6 = !(__result == BehaveResult.Running);

        switch (__result) {
            case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset6(Tree sender) {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent(12, sender, string.Empty, 0);

        rst6 = false;
    }

    /// <summary>
    /// Passes sender itself and sender's agent and data, so the nested tree works with the same
    /// agent and dispatcher as this one.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult __result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (__result) {
            case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the nested tree with the same agent and data it was ticked with.
    /// </summary>
    private void Reset7(Tree sender) {
        if (!rst7) return;
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);

        rst7 = false;
    }
}
