/// <summary>
/// Runs a fixed behaviour tree named "MECH/MechBehaviour": Tick enters the root sequence Tick0, and
/// every node is a private TickN/ResetN pair whose idxN, initN and rstN fields keep its progress
/// between calls. Decorator nodes call sender.TickAgent with a handler id and a float argument.
/// TickAgent routes that id to the init, tick and reset delegates bound through the Set...Forward
/// methods or ReflectForwards, and falls back to the agent's own Tick or Reset when a slot is
/// empty. Reference nodes run nested tree instances held in refN fields. A Reset arriving mid-tick
/// is deferred until Tick0 returns.
/// </summary>
public class BTBehaviourLibraryFantasyT23 : Behave.Runtime.Tree
    {
        /// <summary>
        /// Float argument of the TickAgent or ResetAgent call in progress, read by handlers through
        /// ActiveFloatParameter; TickAgent puts it back to 0 when it finishes, so outside a handler
        /// call it normally reads 0.
        /// </summary>
        private float activeFloatParameter;
        /// <summary>
        /// Agent and data given to Tick or Reset; both are set only for the length of that call and
        /// set back to null before it returns, so handlers must read them during the call.
        /// </summary>
        private Behave.Runtime.IAgent activeAgent;
        private object activeData;
        /// <summary>
        /// Nested tree of the reference node most recently entered, chosen by SetActiveComponent;
        /// null while the last node entered is a sequence or decorator.
        /// </summary>
        private Behave.Runtime.Tree activeReferenceTree;
        /// <summary>
        /// Value of Behave.Runtime.Resources.Time taken at the start of the latest Tick, before any
        /// node runs.
        /// </summary>
        private float lastTickTime;
        /// <summary>
        /// Integer form of whichever of LastTickedAction or LastTickedDecorator was assigned last;
        /// both setters write it.
        /// </summary>
        private int lastTicked;
        /// <summary>
        /// True only while Tick is inside Tick0; Reset checks it to decide whether it must defer
        /// itself.
        /// </summary>
        private bool tickActive;
        /// <summary>
        /// Set by a Reset that arrives while a tick is running; Tick checks it after the root
        /// returns and performs the reset then.
        /// </summary>
        private bool resetRequest;
        /// <summary>
        /// Init flag of the latest TickAgent call, exposed through TickInit; unlike the id and
        /// parameters it is not cleared when the call ends.
        /// </summary>
        private bool init;
        /// <summary>
        /// Each handler has three slots: AIF runs only when TickAgent's init argument is true and
        /// can end the call with result 2, ATF runs on every tick, ARF runs on reset. A null slot
        /// makes TickAgent or ResetAgent hand the call to sender.ActiveAgent instead. All three
        /// slots of one handler share the same id in every dispatch switch below.
        /// </summary>
        private Behave.Runtime.TickForward AIFStop;
        private Behave.Runtime.TickForward ATFStop;
        private Behave.Runtime.ResetForward ARFStop;
        private Behave.Runtime.TickForward AIFStartAnimation;
        private Behave.Runtime.TickForward ATFStartAnimation;
        private Behave.Runtime.ResetForward ARFStartAnimation;
        private Behave.Runtime.TickForward AIFWait;
        private Behave.Runtime.TickForward ATFWait;
        private Behave.Runtime.ResetForward ARFWait;
        private Behave.Runtime.TickForward AIFWalkRandomDir;
        private Behave.Runtime.TickForward ATFWalkRandomDir;
        private Behave.Runtime.ResetForward ARFWalkRandomDir;
        private Behave.Runtime.TickForward AIFSeekTarget;
        private Behave.Runtime.TickForward ATFSeekTarget;
        private Behave.Runtime.ResetForward ARFSeekTarget;
        private Behave.Runtime.TickForward AIFDieEffect;
        private Behave.Runtime.TickForward ATFDieEffect;
        private Behave.Runtime.ResetForward ARFDieEffect;
        private Behave.Runtime.TickForward AIFNotifyDeath;
        private Behave.Runtime.TickForward ATFNotifyDeath;
        private Behave.Runtime.ResetForward ARFNotifyDeath;
        private Behave.Runtime.TickForward AIFDestroy;
        private Behave.Runtime.TickForward ATFDestroy;
        private Behave.Runtime.ResetForward ARFDestroy;
        private Behave.Runtime.TickForward AIFAttack;
        private Behave.Runtime.TickForward ATFAttack;
        private Behave.Runtime.ResetForward ARFAttack;
        private Behave.Runtime.TickForward AIFLookAtTarget;
        private Behave.Runtime.TickForward ATFLookAtTarget;
        private Behave.Runtime.ResetForward ARFLookAtTarget;
        private Behave.Runtime.TickForward AIFAttackMechRocket;
        private Behave.Runtime.TickForward ATFAttackMechRocket;
        private Behave.Runtime.ResetForward ARFAttackMechRocket;
        /// <summary>
        /// Decorator handlers use the same three-slot layout under a D prefix, and TickAgent and
        /// ResetAgent treat them exactly like the action slots above.
        /// </summary>
        private Behave.Runtime.TickForward DIFDuration;
        private Behave.Runtime.TickForward DTFDuration;
        private Behave.Runtime.ResetForward DRFDuration;
        private Behave.Runtime.TickForward DIFWhileAlive;
        private Behave.Runtime.TickForward DTFWhileAlive;
        private Behave.Runtime.ResetForward DRFWhileAlive;
        private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
        private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
        private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
        private Behave.Runtime.TickForward DIFWhileTargetInRange;
        private Behave.Runtime.TickForward DTFWhileTargetInRange;
        private Behave.Runtime.ResetForward DRFWhileTargetInRange;
        private Behave.Runtime.TickForward DIFWhileNotCreative;
        private Behave.Runtime.TickForward DTFWhileNotCreative;
        private Behave.Runtime.ResetForward DRFWhileNotCreative;

        /// <summary>
        /// Builds a tree tied to an agent. Node state is put into its starting values first, then
        /// Core.Init and Init(agent) run, and only after that, when reflectAgent is true,
        /// ReflectForwards(agent) binds the agent's handler methods by name. With reflectAgent
        /// false every forward slot stays null, so each handler id falls back to the agent's Tick
        /// and Reset until delegates are bound through the Set...Forward methods.
        /// </summary>
        internal BTBehaviourLibraryFantasyT23(Behave.Runtime.IAgent agent, bool reflectAgent)
        {
            // These assignments repeat the field initializers further down, and the refN lines
            // replace the nested tree instances those initializers created with fresh ones, so
            // each tree object owns its own nested trees with every decorator's init flag set.
            activeComponent = -1;
            activeID = -1;
            activeStringParameter = string.Empty;
            activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
            lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
            init1 = true;
            init3 = true;
            ref4 = new BTBehaviourLibraryFantasyT25();
            init5 = true;
            init6 = true;
            ref7 = new BTBehaviourLibraryFantasyT21();
            ref8 = new BTBehaviourLibraryFantasyT21(); 
            init9 = true;
            ref10 = new BTBehaviourLibraryFantasyT22();
            init11 = true;
            ref13 = new BTBehaviourLibraryFantasyT25();
            init15 = true;
            init16 = true;
            ref17 = new BTBehaviourLibraryFantasyT20();
            init19 = true;
            init20 = true;
            ref22 = new BTBehaviourLibraryFantasyT24(); 
            // Core.Init runs before Init(agent); it is also the only step the parameterless
            // constructor performs.
            Behave.Runtime.Core.Init();
            Init(agent);
            if (reflectAgent)
            {
                ReflectForwards(agent);
            }
        }

        /// <summary>
        /// Shorthand that always reflects handler methods from the agent.
        /// </summary>
        internal BTBehaviourLibraryFantasyT23(Behave.Runtime.IAgent agent) : this(agent, true)
        {

        }

        /// <summary>
        /// Number of the node most recently entered through SetActiveComponent; it is not cleared
        /// after Tick returns, so between ticks it names the last node the tick reached.
        /// </summary>
        private int activeComponent = -1;

        /// <summary>
        /// Handler id of the TickAgent or ResetAgent call in progress, -1 otherwise; every exit
        /// path of both methods sets it back to -1.
        /// </summary>
        private int activeID = -1;

        /// <summary>
        /// String argument of the handler call in progress; every node in this tree passes
        /// string.Empty, and TickAgent restores string.Empty when it ends.
        /// </summary>
        private string activeStringParameter = string.Empty;

        /// <summary>
        /// Context exposed through ActiveContext; Reset returns it to Unknown together with the two
        /// last-ticked fields below.
        /// </summary>
        private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;

        /// <summary>
        /// Last action and decorator ids recorded through the LastTicked properties. The nodes
        /// below set LastTickedDecorator on sender, which reaches these fields only when sender is
        /// this tree.
        /// </summary>
        private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;

        private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;

        /// <summary>
        /// initN is true until decorator node N first returns 0 after a reset, and it is passed as
        /// TickAgent's init argument, so that decorator's init delegate runs on the first tick of
        /// each activation and again after every ResetN. refN is the nested tree run by reference
        /// node N; the numbers match the node numbers in the comments further down.
        /// </summary>
        private bool init1 = true;
        private bool init3 = true;
        private BTBehaviourLibraryFantasyT25 ref4 = new BTBehaviourLibraryFantasyT25();
        private bool init5 = true;
        private bool init6 = true;
        private BTBehaviourLibraryFantasyT21 ref7 = new BTBehaviourLibraryFantasyT21();
        private BTBehaviourLibraryFantasyT21 ref8 = new BTBehaviourLibraryFantasyT21(); 
        private bool init9 = true;
        private BTBehaviourLibraryFantasyT22 ref10 = new BTBehaviourLibraryFantasyT22();
        private bool init11 = true;
        private BTBehaviourLibraryFantasyT25 ref13 = new BTBehaviourLibraryFantasyT25();
        private bool init15 = true;
        private bool init16 = true;
        private BTBehaviourLibraryFantasyT20 ref17 = new BTBehaviourLibraryFantasyT20();
        private bool init19 = true;
        private bool init20 = true;
        private BTBehaviourLibraryFantasyT24 ref22 = new BTBehaviourLibraryFantasyT24(); 


        /// <summary>
        /// Creates the tree without an agent: only Core.Init runs, Init is not called and no
        /// forwards are bound, so handlers must be attached later through ReflectForwards or the
        /// Set...Forward methods or every call falls back to the agent.
        /// </summary>
        internal BTBehaviourLibraryFantasyT23()
        {
            Behave.Runtime.Core.Init();
        }

        public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryFantasy.ActionType); } }

        public override bool TickActive { get { return tickActive; } }

        /// <summary>
        /// Values are cast between int and ContextType with no range check, so an int outside the
        /// enum is stored and returned unchanged.
        /// </summary>
        public override int ActiveContext
        {
            get
            {
                return (int)activeContext;
            }
            set
            {
                activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
            }
        }

        public override float Frequency { get { return 10; } }

        public override int ActiveID { get { return activeID; } }

        public override string ActiveStringParameter { get { return activeStringParameter; } }

        public override float ActiveFloatParameter { get { return activeFloatParameter; } }

        public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

        public override object ActiveData { get { return activeData; } }

        public override int LastTicked { get { return lastTicked; } }

        /// <summary>
        /// Both LastTickedAction and LastTickedDecorator overwrite lastTicked, so LastTicked
        /// reports whichever was set last; setting the action to 2 and then the decorator to 26
        /// leaves LastTicked at 26 while LastTickedAction still reads 2.
        /// </summary>
        public override int LastTickedAction
        {
            get
            {
                return (int)lastTickedAction;
            }
            set
            {
                lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
                lastTicked = (int)lastTickedAction;
            }
        }

        public override int LastTickedDecorator
        {
            get
            {
                return (int)lastTickedDecorator;
            }
            set
            {
                lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
                lastTicked = (int)lastTickedDecorator;
            }
        }

        public override float LastTickTime { get { return lastTickTime; } }

        /// <summary>
        /// The same fixed name is returned by ToString.
        /// </summary>
        public override string Name { get { return "MECH/MechBehaviour"; } }

        public override string ToString() { return Name; }

        public override int ActiveComponent { get { return activeComponent; } }

        public override bool TickInit { get { return init; } }

        public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

        /// <summary>
        /// Fixed values reported to the runtime; this tree carries no asset data and reports no
        /// debug support.
        /// </summary>
        public override int DataSize { get { return 601; } }

        public override bool DebugAvailable { get { return false; } }

        public override byte[] AssetData { get { return null; } }

        /// <summary>
        /// Always reports plugged; an assigned value is discarded.
        /// </summary>
        public override bool Plugged
        {
            get
            {
                return true;
            }
            set
            {

            }
        }

        /// <summary>
        /// Every TickN calls this first. It records the node number and, for the reference nodes 4,
        /// 7, 8, 10, 13, 17 and 22, exposes that node's nested tree through ActiveReferenceTree;
        /// entering a sequence or decorator, such as node 0 or 1, sets it to null.
        /// </summary>
        private void SetActiveComponent(int id)
        {
            activeComponent = id;
            switch(id)
            {
                case 4:
                    activeReferenceTree = ref4;
                    break;
                case 7:
                    activeReferenceTree = ref7;
                    break;
                case 8:
                    activeReferenceTree = ref8;
                    break;
                case 10:
                    activeReferenceTree = ref10;
                    break;
                case 13:
                    activeReferenceTree = ref13;
                    break;
                case 17:
                    activeReferenceTree = ref17;
                    break;
                case 22:
                    activeReferenceTree = ref22;
                    break;
                default:
                    activeReferenceTree = null;
                    break; 
            }
        }

        /// <summary>
        /// Per-call entry point: stores agent, data and time where nodes and handlers can read
        /// them, runs the root Tick0, then clears the agent and data. tickActive is lowered before
        /// resetRequest is checked, so a Reset requested by a handler during this tick runs here
        /// instead of being deferred a second time.
        /// </summary>
        public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
        {
            tickActive = true;
            activeAgent = agent;
            activeData = data;
            lastTickTime = Behave.Runtime.Resources.Time;
            Behave.Runtime.BehaveResult result =  Tick0(sender);
            activeData = null;
            activeAgent = null;
            tickActive = false;
            // The deferred reset runs after the root's result has been taken, so the returned
            // result still describes this tick although the tree has already been rewound for the
            // next one.
            if(resetRequest)
            {
                Reset(agent, sender, data);
            }
            return result;
        }

        /// <summary>
        /// Rewinds the tree through Reset0 and clears the recorded action, decorator and context.
        /// While Tick is running the call only sets resetRequest and returns, so node indexes and
        /// flags are never changed underneath Tick0; Tick performs the real reset once the root
        /// returns.
        /// </summary>
        public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
        {
            if (tickActive)
            {
                resetRequest = true;
                return;
            }
            // Cleared before resetting so a deferred request is acted on exactly once.
            resetRequest = false;
            activeAgent = agent;
            activeData = data;
            // Reset0 does nothing when the root has not been ticked since its last reset, but the
            // recorded action, decorator and context below are cleared in every case.
            Reset0(sender);
            activeData = null;
            activeAgent = null;
            lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
        }

        /// <summary>
        /// Dispatches one handler id. With id 29 and init true, DIFWhileTargetNotInRange runs first
        /// if bound; if it returns 2 that is the result and the tick step is skipped, otherwise its
        /// result is discarded and DTFWhileTargetNotInRange, or sender.ActiveAgent.Tick when that
        /// slot is null, supplies the result. The id and parameters are stored first so handlers
        /// can read them through the Active... properties.
        /// </summary>
        public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
        {
            // Every handled case assigns result on each of its paths, and the default case assigns
            // 2, so this starting value is not what the method ends up returning.
            Behave.Runtime.BehaveResult result = (Behave.Runtime.BehaveResult)1;
            activeID = id;
            this.init = init;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            switch(id)
            {
                // Each case below has the same shape: the init delegate only on an init call, an
                // init result of 2 ends the case, any other init result is ignored, and the tick
                // delegate or the agent's Tick decides the result.
                case 13: // StopAction
                    if (init && AIFStop != null)
                    {
                        if (AIFStop(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFStop != null)
                    {
                        result = ATFStop(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 11: // StartAnimationAction
                    if (init && AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 15: // WaitAction
                    if (init && AIFWait != null)
                    {
                        if (AIFWait(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFWait != null)
                    {
                        result = ATFWait(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 16: // WalkRandomDirAction
                    if (init && AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFWalkRandomDir != null)
                    {
                        result = ATFWalkRandomDir(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 9: // SeekTargetAction
                    if (init && AIFSeekTarget != null)
                    {
                        if (AIFSeekTarget(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFSeekTarget != null)
                    {
                        result = ATFSeekTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 5: // DieEffectAction
                    if (init && AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFDieEffect != null)
                    {
                        result = ATFDieEffect(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 8: // NotifyDeathAction
                    if (init && AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFNotifyDeath != null)
                    {
                        result = ATFNotifyDeath(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 4: // DestroyAction
                    if (init && AIFDestroy != null)
                    {
                        if (AIFDestroy(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFDestroy != null)
                    {
                        result = ATFDestroy(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 2: // AttackAction
                    if (init && AIFAttack != null)
                    {
                        if (AIFAttack(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFAttack != null)
                    {
                        result = ATFAttack(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 7: // LookAtTargetAction
                    if (init && AIFLookAtTarget != null)
                    {
                        if (AIFLookAtTarget(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFLookAtTarget != null)
                    {
                        result = ATFLookAtTarget(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 3: // AttackMechRocketAction
                    if (init && AIFAttackMechRocket != null)
                    {
                        if (AIFAttackMechRocket(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (ATFAttackMechRocket != null)
                    {
                        result = ATFAttackMechRocket(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                // Id 18 has slots and cases here like the other decorators, though none of this
                // tree's own nodes passes 18 to TickAgent.
                case 18: // DurationDecorator
                    if (init && DIFDuration != null)
                    {
                        if (DIFDuration(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (DTFDuration != null)
                    {
                        result = DTFDuration(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 20: // WhileAliveDecorator
                    if (init && DIFWhileAlive != null)
                    {
                        if (DIFWhileAlive(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (DTFWhileAlive != null)
                    {
                        result = DTFWhileAlive(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 29: // WhileTargetNotInRangeDecorator
                    if (init && DIFWhileTargetNotInRange != null)
                    {
                        if (DIFWhileTargetNotInRange(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (DTFWhileTargetNotInRange != null)
                    {
                        result = DTFWhileTargetNotInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 26: // WhileTargetInRangeDecorator
                    if (init && DIFWhileTargetInRange != null)
                    {
                        if (DIFWhileTargetInRange(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (DTFWhileTargetInRange != null)
                    {
                        result = DTFWhileTargetInRange(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                case 24: // WhileNotCreativeDecorator
                    if (init && DIFWhileNotCreative != null)
                    {
                        if (DIFWhileNotCreative(sender) == (Behave.Runtime.BehaveResult)2)
                        {
                            result = (Behave.Runtime.BehaveResult)2;
                            break;
                        }
                    }
                    if (DTFWhileNotCreative != null)
                    {
                        result = DTFWhileNotCreative(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                    break;
                // An id with no case is logged and reported as 2; a decorator node that receives 2
                // from TickAgent resets itself and returns 1 to its parent.
                default:
                    Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = (Behave.Runtime.BehaveResult)2;
                    break;
            }
            // Cleared after every dispatch so the Active... properties describe only a call that
            // is in progress.
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0;
            return result;
        }

        /// <summary>
        /// Runs the reset delegate bound for id; when one is bound the method returns right after
        /// it and the agent's own Reset is not called for that id. An id with no bound delegate, or
        /// with no case at all, falls through to sender.ActiveAgent.Reset without any error being
        /// logged.
        /// </summary>
        public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
        {
            activeID = id;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            switch(id)
            {
                case 13: // StopAction
                    if (ARFStop != null)
                    {
                        ARFStop(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 11: // StartAnimationAction
                    if (ARFStartAnimation != null)
                    {
                        ARFStartAnimation(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 15: // WaitAction
                    if (ARFWait != null)
                    {
                        ARFWait(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 16: // WalkRandomDirAction
                    if (ARFWalkRandomDir != null)
                    {
                        ARFWalkRandomDir(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 9: // SeekTargetAction
                    if (ARFSeekTarget != null)
                    {
                        ARFSeekTarget(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 5: // DieEffectAction
                    if (ARFDieEffect != null)
                    {
                        ARFDieEffect(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 8: // NotifyDeathAction
                    if (ARFNotifyDeath != null)
                    {
                        ARFNotifyDeath(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 4: // DestroyAction
                    if (ARFDestroy != null)
                    {
                        ARFDestroy(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 2: // AttackAction
                    if (ARFAttack != null)
                    {
                        ARFAttack(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 7: // LookAtTargetAction
                    if (ARFLookAtTarget != null)
                    {
                        ARFLookAtTarget(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 3: // AttackMechRocketAction
                    if (ARFAttackMechRocket != null)
                    {
                        ARFAttackMechRocket(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 18: // DurationDecorator
                    if (DRFDuration != null)
                    {
                        DRFDuration(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 20: // WhileAliveDecorator
                    if (DRFWhileAlive != null)
                    {
                        DRFWhileAlive(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 29: // WhileTargetNotInRangeDecorator
                    if (DRFWhileTargetNotInRange != null)
                    {
                        DRFWhileTargetNotInRange(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 26: // WhileTargetInRangeDecorator
                    if (DRFWhileTargetInRange != null)
                    {
                        DRFWhileTargetInRange(sender);
                        activeID = -1;
                        return;
                    }
                    break;
                case 24: // WhileNotCreativeDecorator
                    if (DRFWhileNotCreative != null)
                    {
                        DRFWhileNotCreative(sender);
                        activeID = -1;
                        return;
                    }
                    break;
            }
            // Fallback for unbound and unknown ids, the reset counterpart of TickAgent's call to
            // the agent's Tick.
            sender.ActiveAgent.Reset(sender);
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0;
        }

        /// <summary>
        /// Stores the init delegate for a handler id and returns true; an id with no case returns
        /// false and changes nothing. Storing null empties the slot, so TickAgent then skips the
        /// init step for that id.
        /// </summary>
        public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
        {
            switch (id)
            {
                case 13:
                    AIFStop = init;
                    break;
                case 11:
                    AIFStartAnimation = init;
                    break;
                case 15:
                    AIFWait = init;
                    break;
                case 16:
                    AIFWalkRandomDir = init;
                    break;
                case 9:
                    AIFSeekTarget = init;
                    break;
                case 5:
                    AIFDieEffect = init;
                    break;
                case 8:
                    AIFNotifyDeath = init;
                    break;
                case 4:
                    AIFDestroy = init;
                    break;
                case 2:
                    AIFAttack = init;
                    break;
                case 7:
                    AIFLookAtTarget = init;
                    break;
                case 3:
                    AIFAttackMechRocket = init;
                    break;
                case 18:
                    DIFDuration = init;
                    break;
                case 20:
                    DIFWhileAlive = init;
                    break;
                case 29:
                    DIFWhileTargetNotInRange = init;
                    break;
                case 26:
                    DIFWhileTargetInRange = init;
                    break;
                case 24:
                    DIFWhileNotCreative = init;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the per-tick delegate for a handler id, returning false for an id with no case.
        /// Storing null makes TickAgent hand that id to sender.ActiveAgent.Tick.
        /// </summary>
        public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
        {
            switch (id)
            {
                case 13:
                    ATFStop = tick;
                    break;
                case 11:
                    ATFStartAnimation = tick;
                    break;
                case 15:
                    ATFWait = tick;
                    break;
                case 16:
                    ATFWalkRandomDir = tick;
                    break;
                case 9:
                    ATFSeekTarget = tick;
                    break;
                case 5:
                    ATFDieEffect = tick;
                    break;
                case 8:
                    ATFNotifyDeath = tick;
                    break;
                case 4:
                    ATFDestroy = tick;
                    break;
                case 2:
                    ATFAttack = tick;
                    break;
                case 7:
                    ATFLookAtTarget = tick;
                    break;
                case 3:
                    ATFAttackMechRocket = tick;
                    break;
                case 18:
                    DTFDuration = tick;
                    break;
                case 20:
                    DTFWhileAlive = tick;
                    break;
                case 29:
                    DTFWhileTargetNotInRange = tick;
                    break;
                case 26:
                    DTFWhileTargetInRange = tick;
                    break;
                case 24:
                    DTFWhileNotCreative = tick;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the reset delegate for a handler id, returning false for an id with no case.
        /// Storing null makes ResetAgent hand that id to sender.ActiveAgent.Reset.
        /// </summary>
        public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
        {
            switch (id)
            {
                case 13:
                    ARFStop = reset;
                    break;
                case 11:
                    ARFStartAnimation = reset;
                    break;
                case 15:
                    ARFWait = reset;
                    break;
                case 16:
                    ARFWalkRandomDir = reset;
                    break;
                case 9:
                    ARFSeekTarget = reset;
                    break;
                case 5:
                    ARFDieEffect = reset;
                    break;
                case 8:
                    ARFNotifyDeath = reset;
                    break;
                case 4:
                    ARFDestroy = reset;
                    break;
                case 2:
                    ARFAttack = reset;
                    break;
                case 7:
                    ARFLookAtTarget = reset;
                    break;
                case 3:
                    ARFAttackMechRocket = reset;
                    break;
                case 18:
                    DRFDuration = reset;
                    break;
                case 20:
                    DRFWhileAlive = reset;
                    break;
                case 29:
                    DRFWhileTargetNotInRange = reset;
                    break;
                case 26:
                    DRFWhileTargetInRange = reset;
                    break;
                case 24:
                    DRFWhileNotCreative = reset;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the base Tree to bind handlers found on target, giving each handler name together
        /// with the id the dispatch switches use for it. A null target binds nothing and leaves
        /// every slot as it was.
        /// </summary>
        public override void ReflectForwards(object target)
        {
            if (target != null)
            {
                base.ReflectForwards(target, 13, "StopAction");
                base.ReflectForwards(target, 11, "StartAnimationAction");
                base.ReflectForwards(target, 15, "WaitAction");
                base.ReflectForwards(target, 16, "WalkRandomDirAction");
                base.ReflectForwards(target, 9, "SeekTargetAction");
                base.ReflectForwards(target, 5, "DieEffectAction");
                base.ReflectForwards(target, 8, "NotifyDeathAction");
                base.ReflectForwards(target, 4, "DestroyAction");
                base.ReflectForwards(target, 2, "AttackAction");
                base.ReflectForwards(target, 7, "LookAtTargetAction");
                base.ReflectForwards(target, 3, "AttackMechRocketAction");
                base.ReflectForwards(target, 18, "DurationDecorator");
                base.ReflectForwards(target, 20, "WhileAliveDecorator");
                base.ReflectForwards(target, 29, "WhileTargetNotInRangeDecorator");
                base.ReflectForwards(target, 26, "WhileTargetInRangeDecorator");
                base.ReflectForwards(target, 24, "WhileNotCreativeDecorator");
            }
        }

        /// <summary>
        /// Hands each of the 48 forward slots, three per handler, to Resources.ClearDelegate
        /// together with target; the slots are passed by ref, so the call can change the fields
        /// themselves.
        /// </summary>
        public override void ResetForwards(object target)
        {
            Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget, target);
            Behave.Runtime.Resources.ClearDelegate(ref AIFAttackMechRocket, target);
            Behave.Runtime.Resources.ClearDelegate(ref ATFAttackMechRocket, target);
            Behave.Runtime.Resources.ClearDelegate(ref ARFAttackMechRocket, target);
            Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
            Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
            Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
            Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
            Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
            Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
            Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
            Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
            Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
            Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
            Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
            Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
            Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
            Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
            Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        }


        


        // Sequence(0)
        private int idx0;
        /// <summary>
        /// idx0 is the position of the root sequence among its two children; rst0 is raised
        /// whenever the root is ticked and lowered by Reset0, so a reset of a root that has not run
        /// since its last reset does nothing.
        /// </summary>
        private bool rst0;
        /// <summary>
        /// Root sequence: child 0 is decorator node 1, child 1 is reference node 10. A child result
        /// of 1 moves to the next child but returns 0, so that child is first ticked on the next
        /// Tick call; 1 from the last child, or 2 from any child, resets the sequence and is
        /// returned. Trace: node 1 returns 1, idx0 becomes 1, 0 is returned; next call node 10
        /// returns 1, idx0 becomes 2, the sequence resets and returns 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
        {
            rst0 = true;
            SetActiveComponent(0);
            Behave.Runtime.BehaveResult tickResult;
            // idx0 is put back to 0 as soon as it reaches 2, so this default branch only covers an
            // index outside the two children, resetting and reporting 1.
            switch (idx0)
            {
                case 0:
                    tickResult = Tick1(sender);
                    break;
                case 1:
                    tickResult = Tick10(sender);
                    break;
                default:
                    Reset0(sender);
                    return (Behave.Runtime.BehaveResult)1;
            }
            switch (tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    ++idx0;
                    if (idx0 >= 2)
                    {
                        Reset0(sender);
                        return (Behave.Runtime.BehaveResult)1;
                    }
                    if ((idx0-1) == (1)) return Tick0(sender);
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset0(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        /// <summary>
        /// Rewinds the root: the index goes back to 0 and both children are reset, each skipping
        /// its own work if it has not run since its last reset; rst0 is lowered last.
        /// </summary>
        private void Reset0(Behave.Runtime.Tree sender)
        {
            if (!rst0) return;
            idx0 = 0;
            Reset1(sender);
            Reset10(sender);
            rst0 = false;
        }

        // Decorator WhileAliveDecorator(1)
        private bool rst1;
        /// <summary>
        /// Decorator node 1 (handler 20, float 0) around sequence 12. Handler result 1 ticks the
        /// child and, once the child ends with 1 or 2, resets this node and returns the child's
        /// result. Handler result 2 resets the node and returns 1. Any other handler result also
        /// ticks the child, but a finished child is only reset while this node keeps returning 0.
        /// init1 drops to false whenever the node returns 0.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
        {
            rst1 = true;
            SetActiveComponent(1);
            Behave.Runtime.BehaveResult result = sender.TickAgent(20, init1, sender, string.Empty, 0);
            // Assigned on sender before the child is ticked, so decorators further down overwrite
            // it with their own ids within the same tick.
            sender.LastTickedDecorator = 20;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick12(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset1(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset1(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init1 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    // A handler result of 2 is turned into 1 for the parent, so the root sequence
                    // moves on to reference node 10 instead of ending with 2.
                    Reset1(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    // Here the child finishing does not end the node: the child is reset so it
                    // starts again from its first step on the next tick, while node 1 returns 0.
                    switch(Tick12(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset12(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init1 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Acts only if node 1 ran since its last reset: restores init1 so the next tick is an init
        /// call, passes the reset to handler 20 through ResetAgent with the same float used when
        /// ticking, then rewinds sequence 12.
        /// </summary>
        private void Reset1(Behave.Runtime.Tree sender)
        {
            if (!rst1) return;
            init1 = true;
            sender.ResetAgent(20, sender, string.Empty, 0);
            Reset12(sender);
            rst1 = false;
        }

        // Sequence(2)
        private int idx2;
        /// <summary>
        /// Position and run flag of sequence 2, which follow the same rules as idx0 and rst0.
        /// </summary>
        private bool rst2;
        /// <summary>
        /// Sequence 2, the child of decorator 11: decorator 3 first, then decorator 5. It steps
        /// like the root, moving to decorator 5 on the tick after decorator 3 returns 1, and ends
        /// with 1 after decorator 5 returns 1 or with 2 when either child returns 2.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
        {
            rst2 = true;
            SetActiveComponent(2);
            Behave.Runtime.BehaveResult tickResult;
            switch (idx2)
            {
                case 0:
                    tickResult = Tick3(sender);
                    break;
                case 1:
                    tickResult = Tick5(sender);
                    break;
                default:
                    Reset2(sender);
                    return (Behave.Runtime.BehaveResult)1;
            }
            switch (tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    ++idx2;
                    if (idx2 >= 2)
                    {
                        Reset2(sender);
                        return (Behave.Runtime.BehaveResult)1;
                    }
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset2(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        /// <summary>
        /// Resetting sequence 2 rewinds both decorators, which also resets the handler state behind
        /// them through ResetAgent.
        /// </summary>
        private void Reset2(Behave.Runtime.Tree sender)
        {
            if (!rst2) return;
            idx2 = 0;
            Reset3(sender);
            Reset5(sender);
            rst2 = false;
        }

        // Decorator WhileTargetNotInRangeDecorator(3)
        private bool rst3;
        /// <summary>
        /// Decorator node 3 (handler 29, float 30) around reference node 4, with the same result
        /// handling as node 1. Sequence 2 pairs it with node 5, which passes handler 26 the same
        /// float 30.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
        {
            rst3 = true;
            SetActiveComponent(3);
            Behave.Runtime.BehaveResult result = sender.TickAgent(29, init3, sender, string.Empty, 30);
            sender.LastTickedDecorator = 29;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick4(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset3(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset3(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init3 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset3(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick4(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset4(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init3 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init3 and resets handler 29 with float 30, the same pair Tick3 passes, before
        /// rewinding reference node 4; a change to one float needs the matching change in the
        /// other.
        /// </summary>
        private void Reset3(Behave.Runtime.Tree sender)
        {
            if (!rst3) return;
            init3 = true;
            sender.ResetAgent(29, sender, string.Empty, 30);
            Reset4(sender);
            rst3 = false;
        }

        // Reference(4)
        private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
        {
            // Reference node 4 runs ref4 with sender's agent and data and passes sender down. A
            // result of 1 or 2 resets ref4 and is returned, so ref4 starts fresh on its next
            // activation; any other result is reported as 0.
            rst4 = true;
            SetActiveComponent(4);
            Behave.Runtime.BehaveResult tickResult = ref4.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
            switch(tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    Reset4(sender);
                    return (Behave.Runtime.BehaveResult)1;
                case (Behave.Runtime.BehaveResult)2:
                    Reset4(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        /// <summary>
        /// Raised by Tick4 and checked and lowered by Reset4, like the other run flags.
        /// </summary>
        private bool rst4;

        /// <summary>
        /// Resets ref4 at most once per activation, using sender's agent and data at the time of
        /// the reset.
        /// </summary>
        private void Reset4(Behave.Runtime.Tree sender)
        {
            if (!rst4) return;
            ref4.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
            rst4 = false;
        }

        // Decorator WhileTargetInRangeDecorator(5)
        private bool rst5;
        /// <summary>
        /// Decorator node 5 (handler 26, float 30) around sequence 18; sequence 2 ticks it only
        /// after decorator 3 has returned 1. Result handling matches node 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
        {
            rst5 = true;
            SetActiveComponent(5);
            Behave.Runtime.BehaveResult result = sender.TickAgent(26, init5, sender, string.Empty, 30);
            sender.LastTickedDecorator = 26;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick18(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset5(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset5(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init5 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset5(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick18(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset18(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init5 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init5, resets handler 26 with float 30 and rewinds sequence 18 together with
        /// everything nested under it.
        /// </summary>
        private void Reset5(Behave.Runtime.Tree sender)
        {
            if (!rst5) return;
            init5 = true;
            sender.ResetAgent(26, sender, string.Empty, 30);
            Reset18(sender);
            rst5 = false;
        }

        // Decorator WhileTargetNotInRangeDecorator(6)
        private bool rst6;
        /// <summary>
        /// Decorator node 6 (handler 29, float 25) around reference node 7; it is the first child
        /// of sequence 18 and is paired there with node 19, which passes float 25 to handler 26.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
        {
            rst6 = true;
            SetActiveComponent(6);
            Behave.Runtime.BehaveResult result = sender.TickAgent(29, init6, sender, string.Empty, 25);
            sender.LastTickedDecorator = 29;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick7(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset6(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset6(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init6 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset6(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick7(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset7(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init6 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init6, resets handler 29 with the float 25 that Tick6 uses, then resets
        /// reference node 7.
        /// </summary>
        private void Reset6(Behave.Runtime.Tree sender)
        {
            if (!rst6) return;
            init6 = true;
            sender.ResetAgent(29, sender, string.Empty, 25);
            Reset7(sender);
            rst6 = false;
        }

        // Reference(7)
        private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
        {
            // Reference node 7 runs ref7 with sender's agent and data; the same reset-on-finish
            // and 0-otherwise rules as reference node 4 apply.
            rst7 = true;
            SetActiveComponent(7);
            Behave.Runtime.BehaveResult tickResult = ref7.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
            switch(tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    Reset7(sender);
                    return (Behave.Runtime.BehaveResult)1;
                case (Behave.Runtime.BehaveResult)2:
                    Reset7(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        private bool rst7;

        private void Reset7(Behave.Runtime.Tree sender)
        {
            if (!rst7) return;
            // Resets ref7 only if node 7 ran since its last reset.
            ref7.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
            rst7 = false;
        }

        // Reference(8)
        private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
        {
            // Reference node 8 runs ref8, a separate instance of the same class as ref7, so the
            // two nodes keep independent progress.
            rst8 = true;
            SetActiveComponent(8);
            Behave.Runtime.BehaveResult tickResult = ref8.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
            switch(tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    Reset8(sender);
                    return (Behave.Runtime.BehaveResult)1;
                case (Behave.Runtime.BehaveResult)2:
                    Reset8(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        private bool rst8;

        private void Reset8(Behave.Runtime.Tree sender)
        {
            if (!rst8) return;
            // Resets ref8 only if node 8 ran since its last reset.
            ref8.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
            rst8 = false;
        }

        // Decorator WhileTargetInRangeDecorator(9)
        private bool rst9;
        /// <summary>
        /// Decorator node 9 (handler 26, float 15) around sequence 14; it is the second child of
        /// sequence 21, after node 20 which passes float 15 to handler 29. Result handling matches
        /// node 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
        {
            rst9 = true;
            SetActiveComponent(9);
            Behave.Runtime.BehaveResult result = sender.TickAgent(26, init9, sender, string.Empty, 15);
            sender.LastTickedDecorator = 26;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick14(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset9(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset9(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init9 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset9(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick14(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset14(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init9 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init9, resets handler 26 with float 15 and rewinds sequence 14.
        /// </summary>
        private void Reset9(Behave.Runtime.Tree sender)
        {
            if (!rst9) return;
            init9 = true;
            sender.ResetAgent(26, sender, string.Empty, 15);
            Reset14(sender);
            rst9 = false;
        }

        // Reference(10)
        private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
        {
            // Reference node 10 runs ref10 as the second child of the root; its result 1 completes
            // the root sequence and its result 2 ends it with 2.
            rst10 = true;
            SetActiveComponent(10);
            Behave.Runtime.BehaveResult tickResult = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
            switch(tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    Reset10(sender);
                    return (Behave.Runtime.BehaveResult)1;
                case (Behave.Runtime.BehaveResult)2:
                    Reset10(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        private bool rst10;

        private void Reset10(Behave.Runtime.Tree sender)
        {
            if (!rst10) return;
            // Resets ref10 only if node 10 ran since its last reset.
            ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
            rst10 = false;
        }

        // Decorator WhileNotCreativeDecorator(11)
        private bool rst11;
        /// <summary>
        /// Decorator node 11 (handler 24, float 0) around sequence 2, the first child of sequence
        /// 12. When handler 24 returns 2 the node resets and reports 1, so sequence 12 moves on to
        /// reference node 13.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
        {
            rst11 = true;
            SetActiveComponent(11);
            Behave.Runtime.BehaveResult result = sender.TickAgent(24, init11, sender, string.Empty, 0);
            sender.LastTickedDecorator = 24;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick2(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset11(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset11(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init11 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset11(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick2(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset2(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init11 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init11, resets handler 24 and rewinds sequence 2, which reaches every node from
        /// 3 to 22 nested under it.
        /// </summary>
        private void Reset11(Behave.Runtime.Tree sender)
        {
            if (!rst11) return;
            init11 = true;
            sender.ResetAgent(24, sender, string.Empty, 0);
            Reset2(sender);
            rst11 = false;
        }

        // Sequence(12)
        private int idx12;
        /// <summary>
        /// Position and run flag of sequence 12, with the same rules as idx0 and rst0.
        /// </summary>
        private bool rst12;
        /// <summary>
        /// Sequence 12, the child of decorator 1: decorator 11 first, then reference node 13. It
        /// moves to node 13 on the tick after node 11 returns 1 and ends with 1 after node 13
        /// returns 1, or with 2 when either child returns 2.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
        {
            rst12 = true;
            SetActiveComponent(12);
            Behave.Runtime.BehaveResult tickResult;
            switch (idx12)
            {
                case 0:
                    tickResult = Tick11(sender);
                    break;
                case 1:
                    tickResult = Tick13(sender);
                    break;
                default:
                    Reset12(sender);
                    return (Behave.Runtime.BehaveResult)1;
            }
            switch (tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    ++idx12;
                    if (idx12 >= 2)
                    {
                        Reset12(sender);
                        return (Behave.Runtime.BehaveResult)1;
                    }
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset12(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        /// <summary>
        /// Rewinds sequence 12 and both of its children; decorator 1 calls this both when it resets
        /// itself and when sequence 12 finishes while decorator 1 stays active.
        /// </summary>
        private void Reset12(Behave.Runtime.Tree sender)
        {
            if (!rst12) return;
            idx12 = 0;
            Reset11(sender);
            Reset13(sender);
            rst12 = false;
        }

        // Reference(13)
        private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
        {
            // Reference node 13 runs ref13, a second instance of the class used by ref4, with its
            // own independent state.
            rst13 = true;
            SetActiveComponent(13);
            Behave.Runtime.BehaveResult tickResult = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
            switch(tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    Reset13(sender);
                    return (Behave.Runtime.BehaveResult)1;
                case (Behave.Runtime.BehaveResult)2:
                    Reset13(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        private bool rst13;

        private void Reset13(Behave.Runtime.Tree sender)
        {
            if (!rst13) return;
            // Resets ref13 only if node 13 ran since its last reset.
            ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
            rst13 = false;
        }

        // Sequence(14)
        private int idx14;
        /// <summary>
        /// Position and run flag of sequence 14, with the same rules as idx0 and rst0.
        /// </summary>
        private bool rst14;
        /// <summary>
        /// Sequence 14, the child of decorator 9: decorator 15 first, then decorator 16, both with
        /// float 9. It moves to node 16 on the tick after node 15 returns 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
        {
            rst14 = true;
            SetActiveComponent(14);
            Behave.Runtime.BehaveResult tickResult;
            switch (idx14)
            {
                case 0:
                    tickResult = Tick15(sender);
                    break;
                case 1:
                    tickResult = Tick16(sender);
                    break;
                default:
                    Reset14(sender);
                    return (Behave.Runtime.BehaveResult)1;
            }
            switch (tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    ++idx14;
                    if (idx14 >= 2)
                    {
                        Reset14(sender);
                        return (Behave.Runtime.BehaveResult)1;
                    }
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset14(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        /// <summary>
        /// Rewinds sequence 14, resetting decorators 15 and 16 and the reference nodes under them.
        /// </summary>
        private void Reset14(Behave.Runtime.Tree sender)
        {
            if (!rst14) return;
            idx14 = 0;
            Reset15(sender);
            Reset16(sender);
            rst14 = false;
        }

        // Decorator WhileTargetNotInRangeDecorator(15)
        private bool rst15;
        /// <summary>
        /// Decorator node 15 (handler 29, float 9) around reference node 8; result handling matches
        /// node 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
        {
            rst15 = true;
            SetActiveComponent(15);
            Behave.Runtime.BehaveResult result = sender.TickAgent(29, init15, sender, string.Empty, 9);
            sender.LastTickedDecorator = 29;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick8(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset15(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset15(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init15 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset15(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick8(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset8(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init15 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init15, resets handler 29 with float 9 and resets reference node 8.
        /// </summary>
        private void Reset15(Behave.Runtime.Tree sender)
        {
            if (!rst15) return;
            init15 = true;
            sender.ResetAgent(29, sender, string.Empty, 9);
            Reset8(sender);
            rst15 = false;
        }

        // Decorator WhileTargetInRangeDecorator(16)
        private bool rst16;
        /// <summary>
        /// Decorator node 16 (handler 26, float 9) around reference node 17; result handling
        /// matches node 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
        {
            rst16 = true;
            SetActiveComponent(16);
            Behave.Runtime.BehaveResult result = sender.TickAgent(26, init16, sender, string.Empty, 9);
            sender.LastTickedDecorator = 26;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick17(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset16(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset16(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init16 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset16(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick17(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset17(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init16 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init16, resets handler 26 with float 9 and resets reference node 17.
        /// </summary>
        private void Reset16(Behave.Runtime.Tree sender)
        {
            if (!rst16) return;
            init16 = true;
            sender.ResetAgent(26, sender, string.Empty, 9);
            Reset17(sender);
            rst16 = false;
        }

        // Reference(17)
        private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
        {
            // Reference node 17 runs ref17 with sender's agent and data; the same reset-on-finish
            // rules as the other reference nodes apply.
            rst17 = true;
            SetActiveComponent(17);
            Behave.Runtime.BehaveResult tickResult = ref17.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
            switch(tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    Reset17(sender);
                    return (Behave.Runtime.BehaveResult)1;
                case (Behave.Runtime.BehaveResult)2:
                    Reset17(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        private bool rst17;

        private void Reset17(Behave.Runtime.Tree sender)
        {
            if (!rst17) return;
            // Resets ref17 only if node 17 ran since its last reset.
            ref17.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
            rst17 = false;
        }

        // Sequence(18)
        private int idx18;
        /// <summary>
        /// Position and run flag of sequence 18, with the same rules as idx0 and rst0.
        /// </summary>
        private bool rst18;
        /// <summary>
        /// Sequence 18, the child of decorator 5: decorator 6 first, then decorator 19, both with
        /// float 25. It ends with 1 only after decorator 19 returns 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
        {
            rst18 = true;
            SetActiveComponent(18);
            Behave.Runtime.BehaveResult tickResult;
            switch (idx18)
            {
                case 0:
                    tickResult = Tick6(sender);
                    break;
                case 1:
                    tickResult = Tick19(sender);
                    break;
                default:
                    Reset18(sender);
                    return (Behave.Runtime.BehaveResult)1;
            }
            switch (tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    ++idx18;
                    if (idx18 >= 2)
                    {
                        Reset18(sender);
                        return (Behave.Runtime.BehaveResult)1;
                    }
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset18(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        /// <summary>
        /// Rewinds sequence 18, resetting decorators 6 and 19 and everything nested in them.
        /// </summary>
        private void Reset18(Behave.Runtime.Tree sender)
        {
            if (!rst18) return;
            idx18 = 0;
            Reset6(sender);
            Reset19(sender);
            rst18 = false;
        }

        // Decorator WhileTargetInRangeDecorator(19)
        private bool rst19;
        /// <summary>
        /// Decorator node 19 (handler 26, float 25) around sequence 21; result handling matches
        /// node 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
        {
            rst19 = true;
            SetActiveComponent(19);
            Behave.Runtime.BehaveResult result = sender.TickAgent(26, init19, sender, string.Empty, 25);
            sender.LastTickedDecorator = 26;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick21(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset19(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset19(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init19 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset19(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick21(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset21(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init19 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init19, resets handler 26 with float 25 and rewinds sequence 21.
        /// </summary>
        private void Reset19(Behave.Runtime.Tree sender)
        {
            if (!rst19) return;
            init19 = true;
            sender.ResetAgent(26, sender, string.Empty, 25);
            Reset21(sender);
            rst19 = false;
        }

        // Decorator WhileTargetNotInRangeDecorator(20)
        private bool rst20;
        /// <summary>
        /// Decorator node 20 (handler 29, float 15) around reference node 22, the first child of
        /// sequence 21; result handling matches node 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender)
        {
            rst20 = true;
            SetActiveComponent(20);
            Behave.Runtime.BehaveResult result = sender.TickAgent(29, init20, sender, string.Empty, 15);
            sender.LastTickedDecorator = 29;
            switch(result)
            {
                case (Behave.Runtime.BehaveResult)1:
                    switch(Tick22(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset20(sender);
                            return (Behave.Runtime.BehaveResult)1;
                        case (Behave.Runtime.BehaveResult)2:
                            Reset20(sender);
                            return (Behave.Runtime.BehaveResult)2;
                    }
                    init20 = false;
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset20(sender);
                    return (Behave.Runtime.BehaveResult)1;
                default:
                    switch(Tick22(sender))
                    {
                        case (Behave.Runtime.BehaveResult)1:
                            Reset22(sender);
                            break;
                        case (Behave.Runtime.BehaveResult)2:
                            goto case (Behave.Runtime.BehaveResult)1;
                    }
                    init20 = false;
                    return (Behave.Runtime.BehaveResult)0;
            }
        }

        /// <summary>
        /// Restores init20, resets handler 29 with float 15 and resets reference node 22.
        /// </summary>
        private void Reset20(Behave.Runtime.Tree sender)
        {
            if (!rst20) return;
            init20 = true;
            sender.ResetAgent(29, sender, string.Empty, 15);
            Reset22(sender);
            rst20 = false;
        }

        // Sequence(21)
        private int idx21;
        /// <summary>
        /// Position and run flag of sequence 21, with the same rules as idx0 and rst0.
        /// </summary>
        private bool rst21;
        /// <summary>
        /// Sequence 21, the child of decorator 19: decorator 20 first, then decorator 9, both with
        /// float 15. Decorator 9 contains sequence 14, so nodes 8 and 17 only run once decorator 20
        /// has returned 1.
        /// </summary>
        private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender)
        {
            rst21 = true;
            SetActiveComponent(21);
            Behave.Runtime.BehaveResult tickResult;
            switch (idx21)
            {
                case 0:
                    tickResult = Tick20(sender);
                    break;
                case 1:
                    tickResult = Tick9(sender);
                    break;
                default:
                    Reset21(sender);
                    return (Behave.Runtime.BehaveResult)1;
            }
            switch (tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    ++idx21;
                    if (idx21 >= 2)
                    {
                        Reset21(sender);
                        return (Behave.Runtime.BehaveResult)1;
                    }
                    return (Behave.Runtime.BehaveResult)0;
                case (Behave.Runtime.BehaveResult)2:
                    Reset21(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        /// <summary>
        /// Rewinds sequence 21, resetting decorators 20 and 9 and the nodes nested in them.
        /// </summary>
        private void Reset21(Behave.Runtime.Tree sender)
        {
            if (!rst21) return;
            idx21 = 0;
            Reset20(sender);
            Reset9(sender);
            rst21 = false;
        }

        // Reference(22)
        private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender)
        {
            // Reference node 22 runs ref22 with sender's agent and data; the same reset-on-finish
            // rules as the other reference nodes apply.
            rst22 = true;
            SetActiveComponent(22);
            Behave.Runtime.BehaveResult tickResult = ref22.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
            switch(tickResult)
            {
                case (Behave.Runtime.BehaveResult)1:
                    Reset22(sender);
                    return (Behave.Runtime.BehaveResult)1;
                case (Behave.Runtime.BehaveResult)2:
                    Reset22(sender);
                    return (Behave.Runtime.BehaveResult)2;
            }
            return (Behave.Runtime.BehaveResult)0;
        }

        private bool rst22;

        private void Reset22(Behave.Runtime.Tree sender)
        {
            if (!rst22) return;
            // Resets ref22 only if node 22 ran since its last reset.
            ref22.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
            rst22 = false;
        }
    }
