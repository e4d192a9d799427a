/*
 * Runs a fixed behaviour tree for one agent per call. Tick stores the agent and data, walks the
 * nested node methods Tick0 through Tick8, and then clears them again. The root is a two-step
 * sequence whose steps are decorator nodes. Each decorator's condition is ticked by id through
 * TickAgent and wraps either a reference to another tree or an inner two-step sequence of
 * decorators around reference trees. TickAgent and ResetAgent route every action or decorator id
 * to init, tick and reset delegates, set by the Set*Forward methods or bound by ReflectForwards,
 * and fall back to the agent's own Tick or Reset when a slot is empty. Per-node flags and sequence
 * indexes persist between calls, so a Running result resumes at the same node next time, and
 * Reset0 unwinds them.
 */
using System;
using Behave.Runtime;

#region Tree Name: NPC/SkeletonAgressive

/// <summary>
/// Traversal state, the delegate table and the three reference trees are all instance fields
/// created with the instance, so every caller that ticks the same instance shares one position in
/// the tree.
/// </summary>
public class BTBehaviourLibraryNPCT59 : Tree
{
    #region Init

        /// <summary>
        /// Id of the node method currently executing, set by SetActiveComponent. It is 0 for the
        /// root and stays -1 until the first tick.
        /// </summary>
        private int activeComponent = -1;
        /// <summary>
        /// Action or decorator id being dispatched inside TickAgent or ResetAgent. It returns to -1
        /// when the dispatch ends.
        /// </summary>
        private int activeID = -1;
        /// <summary>
        /// Parameters of the current TickAgent or ResetAgent call, readable through
        /// ActiveFloatParameter and ActiveStringParameter while that call runs. TickAgent resets
        /// them to 0f and empty when it finishes.
        /// </summary>
        private float activeFloatParameter = -1;
        private string activeStringParameter = string.Empty;

        /// <summary>
        /// Agent and data hold values only for the span of Tick or Reset and are null between
        /// calls.
        /// </summary>
        private IAgent activeAgent;
        private object activeData;
        /// <summary>
        /// Set through ActiveContext as an int cast to ContextType. Reset returns it to Unknown.
        /// </summary>
        private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        /// <summary>
        /// Reference tree matching activeComponent, or null when the current node is not a
        /// reference node.
        /// </summary>
        private Tree activeReferenceTree;

        /// <summary>
        /// Time read from Resources.Time at the start of every Tick.
        /// </summary>
        private float lastTickTime = 0;
        /// <summary>
        /// Int value of whichever of LastTickedAction or LastTickedDecorator was assigned most
        /// recently.
        /// </summary>
        private int lastTicked = -1;
        private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

        private bool hasTicked = false;
        /// <summary>
        /// True only while Tick is walking the tree. Reset reads it to decide whether to defer
        /// itself.
        /// </summary>
        private bool tickActive = false;
        /// <summary>
        /// Set when Reset is called while a tick is in progress. Tick performs that reset after the
        /// traversal returns.
        /// </summary>
        private bool resetRequest = false;
        /// <summary>
        /// Init flag from the latest TickAgent call, exposed as TickInit. TickAgent does not clear
        /// it when the call ends.
        /// </summary>
        bool init = false;

        /// <summary>
        /// Delegate slots come in threes per id. The IF slot runs on a node's first tick, the TF
        /// slot replaces the tick, and the RF slot replaces the reset. An empty slot makes
        /// TickAgent or ResetAgent use the agent itself instead.
        /// </summary>
        TickForward AIFStop = null;
        TickForward ATFStop = null;
        ResetForward ARFStop = null;

        TickForward AIFStartAnimation = null;
        TickForward ATFStartAnimation = null;
        ResetForward ARFStartAnimation = null;

        TickForward AIFWait = null;
        TickForward ATFWait = null;
        ResetForward ARFWait = null;

        TickForward AIFWalkRandomDir = null;
        TickForward ATFWalkRandomDir = null;
        ResetForward ARFWalkRandomDir = null;

        TickForward AIFAttack = null;
        TickForward ATFAttack = null;
        ResetForward ARFAttack = null;

        TickForward AIFSeekTarget = null;
        TickForward ATFSeekTarget = null;
        ResetForward ARFSeekTarget = null;

        TickForward AIFEvadeTarget = null;
        TickForward ATFEvadeTarget = null;
        ResetForward ARFEvadeTarget = null;

        /// <summary>
        /// Decorator slots follow the same three-slot pattern. Of these ids, 30, 27, 23 and 26 are
        /// the ones the node methods tick.
        /// </summary>
        TickForward DIFDuration = null;
        TickForward DTFDuration = null;
        ResetForward DRFDuration = null;

        TickForward DIFWhileTargetNotInRange = null;
        TickForward DTFWhileTargetNotInRange = null;
        ResetForward DRFWhileTargetNotInRange = null;

        TickForward DIFWhileNotHealth = null;
        TickForward DTFWhileNotHealth = null;
        ResetForward DRFWhileNotHealth = null;

        TickForward DIFWhileHealth = null;
        TickForward DTFWhileHealth = null;
        ResetForward DRFWhileHealth = null;

        TickForward DIFWhileTargetInRange = null;
        TickForward DTFWhileTargetInRange = null;
        ResetForward DRFWhileTargetInRange = null;

        /// <summary>
        /// True until decorator node 1 has returned Running once. It is passed as TickAgent's init
        /// argument, so the init delegate for id 30 runs on the first tick after each reset.
        /// </summary>
        private bool init1 = true;
        /// <summary>
        /// Child tree of decorator node 1, ticked as component 2.
        /// </summary>
        private BTBehaviourLibraryNPCT65 ref2 = new BTBehaviourLibraryNPCT65();

        /// <summary>
        /// Same role as init1, for decorator node 3 and condition id 27.
        /// </summary>
        private bool init3 = true;
        /// <summary>
        /// Position in the root sequence: 0 runs Tick1 and 1 runs Tick3. Reaching 2 means both
        /// steps succeeded.
        /// </summary>
        int idx0 = 0;
        /// <summary>
        /// Each rstN is set when node N is ticked and cleared by ResetN. A reset therefore only
        /// touches nodes that ran since the previous reset and skips agent and reference-tree
        /// resets for the rest.
        /// </summary>
        bool rst0 = false;
        bool rst1 = false;
        bool rst2 = false;
        bool rst3 = false;
        /// <summary>
        /// Same role as init1, for decorator nodes 5 (id 23) and 7 (id 26).
        /// </summary>
        private bool init5 = true;
        private bool init7 = true;
        /// <summary>
        /// Child trees of decorator nodes 5 and 7, ticked as components 6 and 8.
        /// </summary>
        private BTBehaviourLibraryNPCT61 ref6 = new BTBehaviourLibraryNPCT61();
        private BTBehaviourLibraryNPCT63 ref8 = new BTBehaviourLibraryNPCT63();
        /// <summary>
        /// Position in the inner sequence under node 3: 0 runs Tick5 and 1 runs Tick7.
        /// </summary>
        int idx4 = 0;
        bool rst4 = false;
        bool rst5 = false;
        bool rst6 = false;
        bool rst7 = false;
        bool rst8 = false;
        /// <summary>
        /// Core.Init runs before Init(agent). When reflectAgent is true, ReflectForwards then binds
        /// delegates from the agent, overwriting any slots it matches.
        /// </summary>
        internal BTBehaviourLibraryNPCT59(IAgent agent, bool reflectAgent)
        {
            Core.Init();
            
            Init(agent);
            if(reflectAgent) ReflectForwards(agent);
        }

        /// <summary>
        /// Binds delegates from the agent by default.
        /// </summary>
        internal BTBehaviourLibraryNPCT59(IAgent agent) : this(agent, true)
        {
        }

        /// <summary>
        /// Calls neither Init nor ReflectForwards, so every delegate slot stays empty until set.
        /// TickAgent and ResetAgent then use sender.ActiveAgent for every id.
        /// </summary>
        internal BTBehaviourLibraryNPCT59()
        {
            Core.Init();
        }
    #endregion
    #region Properties
        /// <summary>
        /// System.Type The user defined enum of actions available to the tree instance.
        /// </summary>
        public override System.Type LibraryActions
        {
            get
            {
                return typeof(BLBehaviourLibraryNPC.ActionType);
            }
        }

        public override bool TickActive
        {
            get
            {
                return tickActive;
            }
        }
        
        /// <summary>
        /// Converts between int and ContextType with a plain cast, so any int is accepted and
        /// stored as-is.
        /// </summary>
        public override int ActiveContext
        {
            get { return (int)activeContext; }
            set { activeContext =  (BLBehaviourLibraryNPC.ContextType)value; }
        }

        public override float Frequency
        {
            get { return 5f; }
        }
        
        public override int ActiveID
        {
            get { return activeID; }
        }

        public override string ActiveStringParameter
        {
            get { return activeStringParameter; }
        }
        public override float ActiveFloatParameter
        {
            get { return activeFloatParameter; }
        }

        public override IAgent ActiveAgent
        {
            get { return activeAgent; }
        }

        public override object ActiveData
        {
            get { return activeData; }
        }

        public override int LastTicked
        {
            get { return lastTicked; }
        }

        /// <summary>
        /// Setting this also overwrites lastTicked. For example, setting an action and then
        /// LastTickedDecorator to 30 leaves LastTicked at 30.
        /// </summary>
        public override int LastTickedAction
        {
            get { return (int)lastTickedAction; }
            set
            {
                lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
                lastTicked = (int)lastTickedAction;
            }
        }

        /// <summary>
        /// Mirrors LastTickedAction for decorators and also overwrites lastTicked.
        /// </summary>
        public override int LastTickedDecorator
        {
            get { return (int)lastTickedDecorator; }
            set
            {
                lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
                lastTicked = (int)lastTickedDecorator;
            }
        }

        public override float LastTickTime
        {
            get { return lastTickTime; }
        }

        /// <summary>
        /// Name and ToString return the same tree path string.
        /// </summary>
        public override string Name
        {
            get { return "NPC/SkeletonAgressive"; }
        }

        public override string ToString()
        {
            return "NPC/SkeletonAgressive";
        }

        public override int ActiveComponent
        {
            get { return activeComponent; }
        }

        public override bool TickInit
        {
            get { return init; }
        }
        public override Tree ActiveReferenceTree
        {
            get { return activeReferenceTree; }
        }
        public override int DataSize
        {
            get { return 291; }
        }
        /// <summary>
        /// This tree reports no debug support and no asset bytes.
        /// </summary>
        public override bool DebugAvailable
        {
            get { return false; }
        }
        public override byte[] AssetData
        {
            get { return null; }
        }
        /// <summary>
        /// Reads as true whatever is assigned, because the setter discards the value.
        /// </summary>
        public override bool Plugged
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Records which node is running and points activeReferenceTree at that node's child tree.
        /// Ids 2, 6 and 8 are the reference nodes, and any other id clears the reference. A new
        /// reference node needs its own case here.
        /// </summary>
        private void SetActiveComponent(int id)
        {
            activeComponent = id;

            switch (id)
            {
                case 6:
                    activeReferenceTree = ref6;
                    break;
                case 8:
                    activeReferenceTree = ref8;
                    break;
                case 2:
                    activeReferenceTree = ref2;
                    break;
                default:
                    activeReferenceTree = null;
                    break;
            }
        }
    #endregion
    #region Tick

        /// <summary>
        /// The Tick function is called once for each agent being ticked by the tree.
        /// </summary>
        /// <param name="agent">The agent to tick.</param>
        public override BehaveResult Tick(IAgent agent, Tree sender, object data)
        {
            // Agent and data are set before Tick0 because the node methods read them back through
            // sender.ActiveAgent and sender.ActiveData when this tree is the sender.
            tickActive = true;
            activeAgent = agent;
            activeData = data;

            lastTickTime = Resources.Time;

            // Traversal uses the sender passed in, so condition ids are dispatched through that
            // tree's TickAgent and reference trees receive that tree's agent and data.
            BehaveResult result = Tick0(sender);

            // Everything is cleared before a deferred reset, so that Reset sees tickActive as
            // false and runs rather than deferring again.
            activeData = null;
            activeAgent = null;
            tickActive = false;

            // A reset requested while tickActive was true runs now with the same agent and data.
            // The result of this tick is still returned unchanged.
            if (resetRequest)
            {
                Reset(agent, sender, data);
            }

            return result;
        }

        /// <summary>
        /// The Reset function is called before the first tick activated on this tree instance, and possibly after that if the tree is designed to reset.
        /// </summary>
        public override void Reset(IAgent agent, Tree sender, object data)
        {
            // A call that arrives during Tick only leaves a request, so nodes are not unwound in
            // the middle of a traversal.
            if (tickActive)
            {
                resetRequest = true;
                return;
            }

            resetRequest = false;

            activeAgent = agent;
            activeData = data;
            // Reset0 only descends into nodes whose rst flags are set, so resetting a tree that
            // has not ticked causes no agent resets.
            Reset0(sender);
            activeData = null;
            activeAgent = null;
            // After every completed reset, the last action, the last decorator and the context all
            // return to Unknown.
            lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        }

        /// <summary>
        /// Dispatches one action or decorator id. When init is true, the init delegate runs first,
        /// and a Failure from it ends the call with Failure without ticking. Otherwise the tick
        /// delegate's result is returned, or the agent's own Tick result when no tick delegate is
        /// set. Parameters are visible through the Active* properties for the duration of the call.
        /// </summary>
        public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
        {
            BehaveResult result = BehaveResult.Success;
            activeID = id;
            this.init = init;
            this.activeStringParameter = stringParameter;
            this.activeFloatParameter = floatParameter;
            switch (id)
            {
                // Every id case repeats this shape with its own slots. For example, with init true
                // and AIFStop returning Failure, ATFStop is never called and Failure is returned.
                // With init false, AIFStop is skipped entirely.
                case 13:
                    if (init && AIFStop != null)
                    {
                        if (AIFStop.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (ATFStop != null)
                    {
                        result = ATFStop.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                case 12:
                    if (init && AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                case 16:
                    if (init && AIFWait != null)
                    {
                        if (AIFWait.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (ATFWait != null)
                    {
                        result = ATFWait.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                case 17:
                    if (init && AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (ATFWalkRandomDir != null)
                    {
                        result = ATFWalkRandomDir.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                case 3:
                    if (init && AIFAttack != null)
                    {
                        if (AIFAttack.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (ATFAttack != null)
                    {
                        result = ATFAttack.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                case 10:
                    if (init && AIFSeekTarget != null)
                    {
                        if (AIFSeekTarget.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (ATFSeekTarget != null)
                    {
                        result = ATFSeekTarget.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                case 7:
                    if (init && AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (ATFEvadeTarget != null)
                    {
                        result = ATFEvadeTarget.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                // Decorator ids from here on use the D-prefixed slots in the same init-then-tick
                // shape.
                case 19:
                    if (init && DIFDuration != null)
                    {
                        if (DIFDuration.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (DTFDuration != null)
                    {
                        result = DTFDuration.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                // Condition ticked by decorator node Tick1.
                case 30:
                    if (init && DIFWhileTargetNotInRange != null)
                    {
                        if (DIFWhileTargetNotInRange.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (DTFWhileTargetNotInRange != null)
                    {
                        result = DTFWhileTargetNotInRange.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                // Condition ticked by decorator node Tick7.
                case 26:
                    if (init && DIFWhileNotHealth != null)
                    {
                        if (DIFWhileNotHealth.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (DTFWhileNotHealth != null)
                    {
                        result = DTFWhileNotHealth.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                // Condition ticked by decorator node Tick5.
                case 23:
                    if (init && DIFWhileHealth != null)
                    {
                        if (DIFWhileHealth.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (DTFWhileHealth != null)
                    {
                        result = DTFWhileHealth.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                // Condition ticked by decorator node Tick3.
                case 27:
                    if (init && DIFWhileTargetInRange != null)
                    {
                        if (DIFWhileTargetInRange.Invoke(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    if (DTFWhileTargetInRange != null)
                    {
                        result = DTFWhileTargetInRange.Invoke(sender);
                    }
                    else
                        result = sender.ActiveAgent.Tick(sender);
                    break;
                // An id without a case logs an error and returns Failure. A decorator node
                // receiving that Failure treats its condition as failed and reports Success.
                default:
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                    break;
            }

            // These are cleared after every id, including the error case. The float parameter
            // becomes 0f here, not its initial -1.
            activeID = -1;
            this.activeStringParameter = string.Empty;
            this.activeFloatParameter = 0f;

            return result;
        }

        /// <summary>
        /// Reset an agent, cleaning up any actions in progress.
        /// </summary>
        public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
        {
            activeID = id;
            this.activeStringParameter = stringParameter;
            this.activeFloatParameter = floatParameter;
            switch (id)
            {
                case 13:
                    // When a delegate handles the reset, the method returns right after clearing
                    // activeID and skips the shared cleanup at the end.
                    if (ARFStop != null)
                    {
                        ARFStop.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 12:
                    if (ARFStartAnimation != null)
                    {
                        ARFStartAnimation.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 16:
                    if (ARFWait != null)
                    {
                        ARFWait.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 17:
                    if (ARFWalkRandomDir != null)
                    {
                        ARFWalkRandomDir.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 3:
                    if (ARFAttack != null)
                    {
                        ARFAttack.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 10:
                    if (ARFSeekTarget != null)
                    {
                        ARFSeekTarget.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 7:
                    if (ARFEvadeTarget != null)
                    {
                        ARFEvadeTarget.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 19:
                    if (DRFDuration != null)
                    {
                        DRFDuration.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 30:
                    if (DRFWhileTargetNotInRange != null)
                    {
                        DRFWhileTargetNotInRange.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 26:
                    if (DRFWhileNotHealth != null)
                    {
                        DRFWhileNotHealth.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 23:
                    if (DRFWhileHealth != null)
                    {
                        DRFWhileHealth.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                case 27:
                    if (DRFWhileTargetInRange != null)
                    {
                        DRFWhileTargetInRange.Invoke(sender);
                        this.activeID = -1;
                        return;
                    }
                    else
                        sender.ActiveAgent.Reset(sender);
                    break;
                // Unknown ids fall through to the agent's own Reset.
                default:
                    sender.ActiveAgent.Reset(sender);
                    break;
            }

            activeID = -1;
            this.activeStringParameter = string.Empty;
            this.activeFloatParameter = 0f;
        }

        /// <summary>
        /// Stores or replaces the init delegate for an id, and a null value empties the slot so
        /// TickAgent skips the init step. Ids without a case return false and store nothing.
        /// </summary>
        public override bool SetInitForward(int id, TickForward init)
        {
            switch (id)
            {
                case 13:
                    AIFStop = init;
                    break;
                case 12:
                    AIFStartAnimation = init;
                    break;
                case 16:
                    AIFWait = init;
                    break;
                case 17:
                    AIFWalkRandomDir = init;
                    break;
                case 3:
                    AIFAttack = init;
                    break;
                case 10:
                    AIFSeekTarget = init;
                    break;
                case 7:
                    AIFEvadeTarget = init;
                    break;
                case 19:
                    DIFDuration = init;
                    break;
                case 30:
                    DIFWhileTargetNotInRange = init;
                    break;
                case 26:
                    DIFWhileNotHealth = init;
                    break;
                case 23:
                    DIFWhileHealth = init;
                    break;
                case 27:
                    DIFWhileTargetInRange = init;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same id table as SetInitForward. An empty tick slot makes TickAgent return
        /// sender.ActiveAgent.Tick for that id.
        /// </summary>
        public override bool SetTickForward(int id, TickForward tick)
        {
            switch (id)
            {
                case 13:
                    ATFStop = tick;
                    break;
                case 12:
                    ATFStartAnimation = tick;
                    break;
                case 16:
                    ATFWait = tick;
                    break;
                case 17:
                    ATFWalkRandomDir = tick;
                    break;
                case 3:
                    ATFAttack = tick;
                    break;
                case 10:
                    ATFSeekTarget = tick;
                    break;
                case 7:
                    ATFEvadeTarget = tick;
                    break;
                case 19:
                    DTFDuration = tick;
                    break;
                case 30:
                    DTFWhileTargetNotInRange = tick;
                    break;
                case 26:
                    DTFWhileNotHealth = tick;
                    break;
                case 23:
                    DTFWhileHealth = tick;
                    break;
                case 27:
                    DTFWhileTargetInRange = tick;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same id table again. An empty reset slot makes ResetAgent call sender.ActiveAgent.Reset
        /// for that id.
        /// </summary>
        public override bool SetResetForward(int id, ResetForward reset)
        {
            switch (id)
            {
                case 13:
                    ARFStop = reset;
                    break;
                case 12:
                    ARFStartAnimation = reset;
                    break;
                case 16:
                    ARFWait = reset;
                    break;
                case 17:
                    ARFWalkRandomDir = reset;
                    break;
                case 3:
                    ARFAttack = reset;
                    break;
                case 10:
                    ARFSeekTarget = reset;
                    break;
                case 7:
                    ARFEvadeTarget = reset;
                    break;
                case 19:
                    DRFDuration = reset;
                    break;
                case 30:
                    DRFWhileTargetNotInRange = reset;
                    break;
                case 26:
                    DRFWhileNotHealth = reset;
                    break;
                case 23:
                    DRFWhileHealth = reset;
                    break;
                case 27:
                    DRFWhileTargetInRange = reset;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Pairs each of the 12 ids handled by TickAgent with a name string and hands them to the
        /// base Tree, and a null target is ignored. These ids and names need to stay in step with
        /// the switch cases in TickAgent, ResetAgent and the Set*Forward methods.
        /// </summary>
        public override void ReflectForwards(object target)
        {
            if (target == null) return;

            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 16, "WaitAction");
            base.ReflectForwards(target, 17, "WalkRandomDirAction");
            base.ReflectForwards(target, 3, "AttackAction");
            base.ReflectForwards(target, 10, "SeekTargetAction");
            base.ReflectForwards(target, 7, "EvadeTargetAction");

            base.ReflectForwards(target, 19, "DurationDecorator");
            base.ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 26, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 23, "WhileHealthDecorator");
            base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");

        }

        /// <summary>
        /// Passes each of the 36 delegate slots by reference to Resources.ClearDelegate together
        /// with target, so the helper can replace the stored delegate. Slots are listed per id in
        /// init, tick, reset order.
        /// </summary>
        public override void ResetForwards(object target)
        {
            Resources.ClearDelegate<TickForward>(ref AIFStop, target);
            Resources.ClearDelegate<TickForward>(ref ATFStop, target);
            Resources.ClearDelegate<ResetForward>(ref ARFStop, target);

            Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
            Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
            Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);

            Resources.ClearDelegate<TickForward>(ref AIFWait, target);
            Resources.ClearDelegate<TickForward>(ref ATFWait, target);
            Resources.ClearDelegate<ResetForward>(ref ARFWait, target);

            Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
            Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
            Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);

            Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
            Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
            Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);

            Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
            Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
            Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);

            Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
            Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
            Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);

            Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
            Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
            Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);

            Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
            Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
            Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);

            Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
            Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
            Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);

            Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
            Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
            Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);

            Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
            Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
            Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
        }

        /// <summary>
        /// Root sequence that runs one child per call, chosen by idx0. A child Success advances
        /// idx0 but returns Running, so the next child starts on the following Tick. For example,
        /// Tick1 succeeds (idx0 becomes 1, Running), then Tick3 runs over several calls and
        /// succeeds (idx0 becomes 2, Reset0, Success). A child Failure resets the root and returns
        /// Failure.
        /// </summary>
        BehaveResult Tick0(Tree sender)
        {
            // Marks the root as having run, because Reset0 returns early while this flag is false.
            rst0 = true;
            
            SetActiveComponent(0);
            BehaveResult r0;
            switch(idx0)
            {
                case 0: r0 = Tick1(sender); break;
                case 1: r0 = Tick3(sender); break;
                // An idx0 outside 0 and 1 resets the root and reports Success.
                default: Reset0(sender); return BehaveResult.Success;   
            }
            switch(r0)
            {
                case BehaveResult.Success:
                    idx0++;
                    if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
                    return BehaveResult.Running;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        }
        /// <summary>
        /// Resets both children before clearing rst0. Each child returns at once if it has not run
        /// since its own last reset.
        /// </summary>
        void Reset0(Tree sender)
        {
            if(!rst0) return;
            idx0 = 0;
            Reset1(sender);
            Reset3(sender);
            rst0 = false;
        }

        /// <summary>
        /// Decorator node on condition id 30 with float parameter 10, wrapping reference tree ref2.
        /// On condition Success the child is ticked, and a finished child resets this node and
        /// passes its result up. On condition Failure the node resets and reports Success, so the
        /// root sequence moves on. On condition Running the child is still ticked, but a finished
        /// child is only reset while the node stays Running.
        /// </summary>
        BehaveResult Tick1(Tree sender)
        {
            rst1 = true;
            SetActiveComponent(1);
            // init1 is true only on the first tick after a reset, so the init delegate for id 30
            // runs once per activation of this node.
            BehaveResult r0 = sender.TickAgent(30, init1, sender, string.Empty, 10);
            // Set on the sender after the call, so LastTicked reads 30 after this step whatever
            // the dispatch did.
            sender.LastTickedDecorator = 30;
            switch(r0)
            {
                case BehaveResult.Success:
                    switch(Tick2(sender)) {
                        case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
                        case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
                        // Only a Running child clears init1. A finished child resets the node,
                        // which sets init1 back to true.
                        default: init1 = false; return BehaveResult.Running;
                    }
                // A failed condition is reported upward as Success.
                case BehaveResult.Failure:
                    Reset1(sender);
                    return BehaveResult.Success;
                default:
                    // The condition is still running, so a child that finished this tick is reset
                    // and starts over on the next tick.
                    switch(Tick2(sender)) {
                        case BehaveResult.Failure:
                            Reset2(sender);
                            break;
                        case BehaveResult.Success:
                            Reset2(sender);
                            break;
                    }
                    init1 = false; return BehaveResult.Running;
            }
        }
        /// <summary>
        /// Resets condition id 30 through the sender, then the child tree, and only if Tick1 ran
        /// since the last reset.
        /// </summary>
        void Reset1(Tree sender)
        {
            if(!rst1) return;
            init1 = true;
            sender.ResetAgent(30, sender, string.Empty, 10);
            Reset2(sender);
            rst1 = false;
        }

        /// <summary>
        /// Ticks ref2 with the sender's agent and data, and resets ref2 before returning once it
        /// finishes with Success or Failure.
        /// </summary>
        BehaveResult Tick2(Tree sender)
        {
            rst2 = true;
            SetActiveComponent(2);
            BehaveResult r0 = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch(r0)
            {
                case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;    
            }
        }
        /// <summary>
        /// Guarded by rst2, so ref2 is reset at most once per run.
        /// </summary>
        void Reset2(Tree sender)
        {
            if(!rst2) return;
            ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst2 = false;
        }

        /// <summary>
        /// Same decorator shape as Tick1, on condition id 27 with parameter 10, wrapping the inner
        /// sequence Tick4.
        /// </summary>
        BehaveResult Tick3(Tree sender)
        {
            rst3 = true;
            SetActiveComponent(3);
            // init3 makes the init delegate for id 27 run only on this node's first tick after a
            // reset.
            BehaveResult r0 = sender.TickAgent(27, init3, sender, string.Empty, 10);
            sender.LastTickedDecorator = 27;
            switch(r0)
            {
                case BehaveResult.Success:
                    switch(Tick4(sender)) {
                        case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
                        case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
                        default: init3 = false; return BehaveResult.Running;
                    }
                // A failed condition finishes the root sequence with Success on this step.
                case BehaveResult.Failure:
                    Reset3(sender);
                    return BehaveResult.Success;
                default:
                    switch(Tick4(sender)) {
                        case BehaveResult.Failure:
                            Reset4(sender);
                            break;
                        case BehaveResult.Success:
                            Reset4(sender);
                            break;
                    }
                    init3 = false; return BehaveResult.Running;
            }
        }
        /// <summary>
        /// Resets condition 27, then the inner sequence, which in turn unwinds nodes 5 through 8 if
        /// they ran.
        /// </summary>
        void Reset3(Tree sender)
        {
            if(!rst3) return;
            init3 = true;
            sender.ResetAgent(27, sender, string.Empty, 10);
            Reset4(sender);
            rst3 = false;
        }

        /// <summary>
        /// Inner sequence with the same one-child-per-call rules as Tick0: idx4 0 runs Tick5 and 1
        /// runs Tick7.
        /// </summary>
        BehaveResult Tick4(Tree sender)
        {
            rst4 = true;
            SetActiveComponent(4);
            BehaveResult r0;
            switch(idx4)
            {
                case 0: r0 = Tick5(sender); break;
                case 1: r0 = Tick7(sender); break;
                default: Reset4(sender); return BehaveResult.Success;   
            }
            switch(r0)
            {
                case BehaveResult.Success:
                    idx4++;
                    // For example, Tick5 succeeds (idx4 becomes 1, Running), and a later Tick7
                    // success makes idx4 2, resets the sequence and returns Success to Tick3.
                    if(idx4 >= 2) { Reset4(sender); return BehaveResult.Success; }
                    return BehaveResult.Running;
                case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;
            }
        }
        /// <summary>
        /// Unwinds both decorator children and returns idx4 to the first step.
        /// </summary>
        void Reset4(Tree sender)
        {
            if(!rst4) return;
            idx4 = 0;
            Reset5(sender);
            Reset7(sender);
            rst4 = false;
        }

        /// <summary>
        /// Decorator on condition id 23 with parameter 0.2f, wrapping ref6. It handles Success,
        /// Failure and Running the same way Tick1 does.
        /// </summary>
        BehaveResult Tick5(Tree sender)
        {
            rst5 = true;
            SetActiveComponent(5);
            // init5 makes the init delegate for id 23 run only on this node's first tick after a
            // reset.
            BehaveResult r0 = sender.TickAgent(23, init5, sender, string.Empty, 0.2f);
            sender.LastTickedDecorator = 23;
            switch(r0)
            {
                case BehaveResult.Success:
                    switch(Tick6(sender)) {
                        case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
                        case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
                        default: init5 = false; return BehaveResult.Running;
                    }
                // A failed condition counts as Success, so the inner sequence moves on to Tick7 on
                // the next call.
                case BehaveResult.Failure:
                    Reset5(sender);
                    return BehaveResult.Success;
                default:
                    switch(Tick6(sender)) {
                        case BehaveResult.Failure:
                            Reset6(sender);
                            break;
                        case BehaveResult.Success:
                            Reset6(sender);
                            break;
                    }
                    init5 = false; return BehaveResult.Running;
            }
        }
        /// <summary>
        /// Resets condition 23 and ref6, only if node 5 ran.
        /// </summary>
        void Reset5(Tree sender)
        {
            if(!rst5) return;
            init5 = true;
            sender.ResetAgent(23, sender, string.Empty, 0.2f);
            Reset6(sender);
            rst5 = false;
        }

        /// <summary>
        /// Ticks ref6 and resets it once it finishes.
        /// </summary>
        BehaveResult Tick6(Tree sender)
        {
            rst6 = true;
            SetActiveComponent(6);
            BehaveResult r0 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch(r0)
            {
                case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;    
            }
        }
        void Reset6(Tree sender)
        {
            if(!rst6) return;
            ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst6 = false;
        }

        /// <summary>
        /// Decorator on condition id 26 with parameter 0.2f, wrapping ref8. It uses the same result
        /// handling as Tick1.
        /// </summary>
        BehaveResult Tick7(Tree sender)
        {
            rst7 = true;
            SetActiveComponent(7);
            // init7 makes the init delegate for id 26 run only on this node's first tick after a
            // reset.
            BehaveResult r0 = sender.TickAgent(26, init7, sender, string.Empty, 0.2f);
            sender.LastTickedDecorator = 26;
            switch(r0)
            {
                case BehaveResult.Success:
                    switch(Tick8(sender)) {
                        case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
                        case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
                        default: init7 = false; return BehaveResult.Running;
                    }
                // A failed condition counts as Success here, which completes the inner sequence.
                case BehaveResult.Failure:
                    Reset7(sender);
                    return BehaveResult.Success;
                default:
                    switch(Tick8(sender)) {
                        case BehaveResult.Failure:
                            Reset8(sender);
                            break;
                        case BehaveResult.Success:
                            Reset8(sender);
                            break;
                    }
                    init7 = false; return BehaveResult.Running;
            }
        }
        /// <summary>
        /// Resets condition 26 and ref8, only if node 7 ran.
        /// </summary>
        void Reset7(Tree sender)
        {
            if(!rst7) return;
            init7 = true;
            sender.ResetAgent(26, sender, string.Empty, 0.2f);
            Reset8(sender);
            rst7 = false;
        }

        /// <summary>
        /// Ticks ref8 and resets it once it finishes.
        /// </summary>
        BehaveResult Tick8(Tree sender)
        {
            rst8 = true;
            SetActiveComponent(8);
            BehaveResult r0 = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch(r0)
            {
                case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
                default: return BehaveResult.Running;    
            }
        }
        /// <summary>
        /// Guarded by rst8, so ref8 is reset at most once per run.
        /// </summary>
        void Reset8(Tree sender)
        {
            if(!rst8) return;
            ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst8 = false;
        }
    #endregion
}
#endregion
