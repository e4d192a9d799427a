/*
 * Runs one behaviour tree for an agent, one step per Tick call. A top priority selector picks one
 * of three sequences, and their children are Stop, StartAnimation, Wait, RandomRotate and
 * WalkRandomDir actions or a Duration decorator. Each node pair TickN/ResetN keeps its progress in
 * idxN, initN and rstN fields. A Running result therefore resumes the same child on the next Tick,
 * and a Success or Failure resets that subtree. Leaves go through TickAgent and ResetAgent on the
 * sender. These run delegates set by SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and fall back to the active agent's Tick and Reset when none is set. A Reset
 * requested while a tick is running is held until Tick returns.
 */
using Behave.Runtime;

/// <summary>
/// The ids this tree dispatches are the ActionType values Stop, StartAnimation, Wait, WalkRandomDir
/// and RandomRotate, plus DecoratorType.Duration; the overridden properties expose the state of the
/// tick in progress to the forwards and the agent.
/// </summary>
public class BTBehaviourLibraryPrehistoricT51 : Tree
{
    /// <summary>
    /// Puts every node flag back to its start state, runs Core.Init and then the base Init(agent),
    /// and only after that binds forwards from the agent when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT51(IAgent agent, bool reflectAgent)
    : base()
        {
            // These repeat the field initializers below, so a constructed tree always starts with
            // no active component, no active id and every last-ticked value Unknown.
            activeComponent = -1;
            activeID = -1;
            activeStringParameter = string.Empty;
            activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
            lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
            
            // Only leaf and selector nodes have an init flag. The sequences 1, 7 and 12 keep their
            // progress in idx1, idx7 and idx12 instead, which is why init1, init7 and init12 do
            // not exist.
            init0 = true;
            init2 = true;
            init3 = true;
            init4 = true;
            init5 = true;
            init6 = true;
            init8 = true;
            init9 = true;
            init10 = true;
            init11 = true;
            init13 = true;
            init14 = true;
            init15 = true;
            init16 = true;
            
            Core.Init();
            Init(agent);


            // With reflectAgent false no forwards are bound, so every leaf falls back to
            // sender.ActiveAgent.Tick and Reset until forwards are set through SetInitForward,
            // SetTickForward or SetResetForward.
            if (reflectAgent) ReflectForwards(agent);
        }
        
        /// <summary>
        /// Shorthand for the main constructor that always reflects forwards from the agent.
        /// </summary>
        internal BTBehaviourLibraryPrehistoricT51(IAgent agent)
            : this(agent, true)
        {
        }
    /// <summary>
    /// activeComponent is the node number most recently entered by a TickN method, or -1 before the
    /// first tick. activeID holds the id that TickAgent or ResetAgent is dispatching and returns to
    /// -1 when they finish.
    /// </summary>
    int activeComponent      = -1;
        int activeID             = -1;
        string activeStringParameter = string.Empty;
        /// <summary>
        /// activeContext, lastTickedAction and lastTickedDecorator go back to Unknown on every
        /// Reset that is not held back by a running tick.
        /// </summary>
        BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

        /// <summary>
        /// initN is true when node N should start afresh. A leaf passes it to TickAgent as the init
        /// argument. A selector repeats its priority choice while it is true.
        /// </summary>
        bool init0 = true;
bool init2 = true;
bool init3 = true;
bool init4 = true;
bool init5 = true;
bool init6 = true;
bool init8 = true;
bool init9 = true;
bool init10 = true;
bool init11 = true;
bool init13 = true;
bool init14 = true;
bool init15 = true;
bool init16 = true;

        /// <summary>
        /// activeFloatParameter is set only for the duration of TickAgent and ResetAgent calls.
        /// </summary>
        float activeFloatParameter;
        /// <summary>
        /// activeAgent and activeData are set only during Tick and the body of Reset and are nulled
        /// afterwards, so ActiveAgent and ActiveData are null outside those calls.
        /// </summary>
        IAgent activeAgent;
        object activeData;
        Tree activeReferenceTree;
        /// <summary>
        /// Taken from Resources.Time at the start of each Tick.
        /// </summary>
        float lastTickTime;
        /// <summary>
        /// Holds the int of whichever of lastTickedAction or lastTickedDecorator was assigned last
        /// through its property setter.
        /// </summary>
        int lastTicked;
        /// <summary>
        /// True only while Tick walks the tree. Reset checks it and records resetRequest instead of
        /// resetting mid-walk.
        /// </summary>
        bool tickActive;
        bool resetRequest;
        /// <summary>
        /// The init argument of the most recent TickAgent call, exposed as TickInit.
        /// </summary>
        bool init;

        /// <summary>
        /// Each id has three delegate slots. AIF and DIF run when a node starts with init true, ATF
        /// and DTF run on every tick, and ARF and DRF run on reset. A null slot makes TickAgent or
        /// ResetAgent fall back to the sender's active agent.
        /// </summary>
        TickForward AIFStop;
        TickForward ATFStop;
        ResetForward ARFStop;
        TickForward AIFStartAnimation;
        TickForward ATFStartAnimation;
        ResetForward ARFStartAnimation;
        TickForward AIFWait;
        TickForward ATFWait;
        ResetForward ARFWait;
        TickForward AIFWalkRandomDir;
        TickForward ATFWalkRandomDir;
        ResetForward ARFWalkRandomDir;
        TickForward AIFRandomRotate;
        TickForward ATFRandomRotate;
        ResetForward ARFRandomRotate;
        TickForward DIFDuration;
        TickForward DTFDuration;
        ResetForward DRFDuration;

        /// <summary>
        /// idxN is the chosen or current child of node N. Selectors 0 and 3 store the child's node
        /// number; sequences 1, 7 and 12 store the child's position, 0 to 2. rstN is true once node
        /// N has been ticked and not reset since. ResetN does nothing while it is false, so nodes
        /// that never ran are not sent ResetAgent.
        /// </summary>
        int idx0;
        bool rst0;
        int idx1;
        bool rst1;
        bool rst2;
        int idx3;
        bool rst3;
        bool rst4;
        bool rst5;
        bool rst6;
        int idx7;
        bool rst7;
        bool rst8;
        bool rst9;
        bool rst10;
        bool rst11;
        int idx12;
        bool rst12;
        bool rst13;
        bool rst14;
        bool rst15;
        bool rst16;

    /// <summary>
    /// Runs only Core.Init: no agent is initialised, no forwards are reflected, and the node flags
    /// keep their field initializer values.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT51()
    : base()
        {
            Core.Init();
        }
            
        
        public override System.Type LibraryActions
        {
            get {return typeof(BLBehaviourLibraryPrehistoric.ActionType);}
        }
        
        public override bool TickActive
        {
            get {return tickActive;}
        }
        
        /// <summary>
        /// The setter casts any int straight to ContextType without checking its range.
        /// </summary>
        public override int ActiveContext
        {
            get
            {
                return (int)activeContext;
            }
            set
            {   
                activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
            }
        }
        
        public override float Frequency
        {
            get {return 3f;}
        }
        
        public override int ActiveID
        {
            get {return activeID;}
        }
        
        public override string ActiveStringParameter
        {
            get {return activeStringParameter;}
        }
        
        public override float ActiveFloatParameter
        {
            get {return activeFloatParameter;}
        }
        
        public override IAgent ActiveAgent
        {
            get {return activeAgent;}
        }
        
        public override object ActiveData
        {
            get {return activeData;}
        }
        
        public override int LastTicked
        {
            get {return lastTicked;}
        }
        
        /// <summary>
        /// Assigning this also copies the value into lastTicked, so LastTicked reports whichever of
        /// this or LastTickedDecorator was set most recently.
        /// </summary>
        public override int LastTickedAction
        {
            get
            {
                return (int)lastTickedAction;
            }
            set
            {
                lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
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
                lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
                lastTicked = (int)lastTickedDecorator;
            }
        }
        
        public override float LastTickTime
        {
            get {return lastTickTime;}
        }
        
        public override string Name
        {
            get {return "PREHISTORIC/SnakeWander";}
        }
        
        public override string ToString()
        {
            return Name;
        }

        public override int ActiveComponent
        {
            get {return activeComponent;}
        }
        
        public override bool TickInit
        {
            get {return init;}
        }
        
        public override Tree ActiveReferenceTree
        {
            get {return activeReferenceTree;}
        }
        
        /// <summary>
        /// A constant 100 for every instance.
        /// </summary>
        public override int DataSize
        {
            get {return 100;}
        }
        
        public override bool DebugAvailable
        {
            get {return false;}
        }
        
        public override byte[] AssetData
        {
            get {return null;}
        }
        
        /// <summary>
        /// Always reports true; the setter ignores the value it is given.
        /// </summary>
        public override bool Plugged
        {
            get {return true;}
            set { }
        }

        
        /// <summary>
        /// Called at the top of every TickN, so after a tick activeComponent names the last node
        /// entered, which is the deepest node on the active path. It also clears
        /// activeReferenceTree each time.
        /// </summary>
        void SetActiveComponent(int id)
        {
            activeComponent = id;
            activeReferenceTree = null;
        }
        
            /// <summary>
            /// Sets the per-tick state, runs the root Tick0 once and clears that state again. It
            /// then carries out any Reset requested during the walk. Example: a tick forward calls
            /// Reset mid-tick, so Reset only sets resetRequest. Tick0 then finishes, and Reset runs
            /// before the already computed result is returned.
            /// </summary>
            public override BehaveResult Tick(IAgent agent, Tree sender, object data)
            {
                tickActive = true;
                    activeAgent = agent;
                    activeData = data;
                    lastTickTime = Resources.Time;
                    
                    BehaveResult result = Tick0(sender);

                    activeData = null;
                    activeAgent = null;
                tickActive = false;
                
                // The held reset uses the same agent, sender and data as the tick, and runs with
                // tickActive already false, so it is not deferred again.
                if (resetRequest) Reset(agent, sender, data);
                
                return result;
            }
            
            /// <summary>
            /// Resets the whole tree from the root down. Only nodes whose rstN is set do work, and
            /// each leaf among them calls sender.ResetAgent. Inside a tick this only records
            /// resetRequest, and Tick repeats the call once the walk ends.
            /// </summary>
            public override void Reset(IAgent agent, Tree sender, object data)
            {
                if (tickActive)
                {
                    resetRequest = true;
                    return;
                }
                resetRequest = false;

                    activeAgent = agent;
                    activeData = data;
                    Reset0(sender);

                    activeData = null;
                    activeAgent = null;


                // Last ticked action, decorator and context return to Unknown after the node
                // resets; lastTicked itself keeps its value.
                lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
                lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
                activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
            }
            
            /// <summary>
            /// Dispatches one leaf tick by id. With init true, the init forward runs first, and a
            /// Failure from it ends the tick as Failure. Otherwise the tick forward runs in the
            /// same call, and without one sender.ActiveAgent.Tick decides. Example: init true,
            /// AIFWait returns Success and ATFWait returns Running, so Wait yields Running. The
            /// Wait node then stores init false, and the next call runs only ATFWait.
            /// </summary>
            public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
            {
                BehaveResult result = BehaveResult.Success;
                // Forwards can read activeID, TickInit and the string and float parameters through
                // the properties while they run. Id, string and float are restored at the end, but
                // TickInit keeps this call's value.
                activeID = id; this.init = init;
                
                activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
                
                // Action and decorator ids share one switch, so the language requires their int
                // values to be distinct.
                switch (id)
                {
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: 
                    
                        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                        }
                        else if (ATFStop != null)
                        {
                            result = ATFStop(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                        break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: 
                    
                        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                        }
                        else if (ATFStartAnimation != null)
                        {
                            result = ATFStartAnimation(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                        break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: 
                    
                        if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                        }
                        else if (ATFWait != null)
                        {
                            result = ATFWait(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                        break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: 
                    
                        if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                        }
                        else if (ATFWalkRandomDir != null)
                        {
                            result = ATFWalkRandomDir(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                        break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: 
                    
                        if (init && AIFRandomRotate != null && AIFRandomRotate(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                        }
                        else if (ATFRandomRotate != null)
                        {
                            result = ATFRandomRotate(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                        break;
                    case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: 
                    
                        if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                        }
                        else if (DTFDuration != null)
                        {
                            result = DTFDuration(sender);
                        }
                        else
                        {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                        break;
                    // An id that is neither a listed action nor Duration is logged and treated as
                    // Failure.
                    default:
                        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                        result = BehaveResult.Failure;
                        break;
                }
                
                activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
                
                return result;
            }
            
            /// <summary>
            /// When a reset forward is registered for the id, only that forward runs and activeID
            /// is cleared. Otherwise, including ids not handled here, the reset goes to
            /// sender.ActiveAgent.Reset.
            /// </summary>
            public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
            {
                activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
                
                switch (id)
                {
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
                        if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
                        if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
                        if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
                        if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate:
                        if (ARFRandomRotate != null) { ARFRandomRotate(sender); activeID = -1; return; } break;
                    case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
                        if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
                }
                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty; activeFloatParameter = 0;
            }
            
            /// <summary>
            /// Stores or replaces the init forward for an id, and passing null clears the slot. For
            /// an id this tree does not handle it stores nothing and returns false.
            /// </summary>
            public override bool SetInitForward(int id, TickForward init)
            {
                
                switch(id)
                {
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: AIFStop = init; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: AIFStartAnimation = init; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: AIFWait = init; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: AIFWalkRandomDir = init; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: AIFRandomRotate = init; break;
                    case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DIFDuration = init; break;
                    default: return false;
                }
                return true;
            }
            
            /// <summary>
            /// Same contract as SetInitForward for the per-tick slots.
            /// </summary>
            public override bool SetTickForward(int id, TickForward tick)
            {
                
                switch(id)
                {
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ATFStop = tick; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ATFStartAnimation = tick; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ATFWait = tick; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ATFWalkRandomDir = tick; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: ATFRandomRotate = tick; break;
                    case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DTFDuration = tick; break;
                    default: return false;
                }
                return true;
            }
            
            /// <summary>
            /// Same contract as SetInitForward for the reset slots that ResetAgent consults.
            /// </summary>
            public override bool SetResetForward(int id, ResetForward reset)
            {
                
                switch(id)
                {
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop: ARFStop = reset; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: ARFStartAnimation = reset; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait: ARFWait = reset; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir: ARFWalkRandomDir = reset; break;
                    case (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate: ARFRandomRotate = reset; break;
                    case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: DRFDuration = reset; break;
                    default: return false;
                }
                return true;
            }
            
            /// <summary>
            /// For a non-null target, passes each id to the base ReflectForwards together with a
            /// name string ending in Action or Decorator. A null target binds nothing.
            /// </summary>
            public override void ReflectForwards(object target)
            {
                if (target != null)
                {
                    base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
                    base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
                    base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
                    base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, "WalkRandomDirAction");
                    base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, "RandomRotateAction");
                    base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
                }
            }
            
            /// <summary>
            /// Passes all eighteen delegate slots by ref, each with target, to
            /// Resources.ClearDelegate.
            /// </summary>
            public override void ResetForwards(object target)
            {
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
                
                Resources.ClearDelegate(ref AIFRandomRotate, target);
                Resources.ClearDelegate(ref ATFRandomRotate, target);
                Resources.ClearDelegate(ref ARFRandomRotate, target);
                
                Resources.ClearDelegate(ref DIFDuration, target);
                Resources.ClearDelegate(ref DTFDuration, target);
                Resources.ClearDelegate(ref DRFDuration, target);
                
            }
        /// <summary>
        /// Root priority selector. On a fresh start it asks sender.ActiveAgent.SelectTopPriority,
        /// passing a fixed int array. PriorityOutput1, 2 and 3 map to the sequences at nodes 1, 7
        /// and 12, and Unknown or any other answer fails at once. While the chosen child is
        /// Running, init0 stays false, so the choice holds and no other child is ticked. Success or
        /// Failure resets the subtree and is passed up.
        /// </summary>
        private BehaveResult Tick0(Tree sender)
        {
            // Set before the child runs, so Reset0 does its work even when the child finishes on
            // this very tick.
            rst0 = true;
            SetActiveComponent(0);
            
            if (init0)
            {
                switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 0, 1, 2 }))
                {
                    case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx0 = 1; break;
                    case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx0 = 7; break;
                    case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx0 = 12; break;
                    case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return BehaveResult.Failure;
                    default: return BehaveResult.Failure;
                }
            }
            
            // Failure is kept only if idx0 matches none of 1, 7 or 12.
            BehaveResult result = BehaveResult.Failure;
            
            switch (idx0)
            {
                case 1: result = Tick1(sender); break;
                
                case 7: result = Tick7(sender); break;
                
                case 12: result = Tick12(sender); break;
                
            }
            
            switch (result)
            {
                case BehaveResult.Success:
                    Reset0(sender);
                    return BehaveResult.Success;
                
                case BehaveResult.Failure:
                    Reset0(sender);
                    return BehaveResult.Failure;
                
                // Only Running clears init0, which keeps the current selection for the next tick
                // instead of asking for priority again.
                case BehaveResult.Running:
                    init0 = false;
                    return BehaveResult.Running;
                
                default: return BehaveResult.Failure;
            }
        }
        
        /// <summary>
        /// Returns the selector to its start and resets all three children, not just the chosen
        /// one. Each child's own rst flag keeps children that never ran from calling ResetAgent.
        /// </summary>
        private void Reset0(Tree sender)
        {
            if (!rst0) return;
            init0 = true;
            
            idx0 = 0;
            Reset1(sender);
            Reset7(sender);
            Reset12(sender);
            rst0 = false;
        }

        /// <summary>
        /// Sequence of Stop, selector 3 and Wait that advances at most one child per tick. A
        /// child's Success bumps idx1 and returns Running, so the next child starts on the next
        /// Tick. Example: if each child succeeds on its first tick, three Ticks give Running,
        /// Running, then idx1 reaches 3 and the sequence resets and reports Success.
        /// </summary>
        private BehaveResult Tick1(Tree sender)
        {
            rst1 = true;
            SetActiveComponent(1);
            
            BehaveResult result;
            
            switch (idx1)
            {
                case 0: result = Tick2(sender); break;
                case 1: result = Tick3(sender); break;
                case 2: result = Tick6(sender); break;
                
                // Reached only if idx1 is already 3 or more; it is handled like a finished
                // sequence.
                default:
                    Reset1(sender);
                    return BehaveResult.Success;
            }
            
            switch (result)
            {
                case BehaveResult.Success:
                    idx1++;
                    if (idx1 >= 3)
                    {
                        Reset1(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                
                // A Failure of any child ends the whole sequence, and the reset sends it back to
                // Stop for the next run.
                case BehaveResult.Failure:
                    Reset1(sender);
                    return BehaveResult.Failure;
                
                // Running, or any other result, leaves idx1 as it is, so the same child resumes on
                // the next tick.
                default: return BehaveResult.Running;
            }
        }
        
        /// <summary>
        /// Clearing idx1 is what restarts the sequence at Stop; each child reset does work only if
        /// that child ran.
        /// </summary>
        private void Reset1(Tree sender)
        {
            if (!rst1) return;
            
            idx1 = 0;
            Reset2(sender);
            Reset3(sender);
            Reset6(sender);
            rst1 = false;
        }

        /// <summary>
        /// Leaf that ticks Stop with an empty string and 0. init2 becomes true again whenever the
        /// action finishes, so the init forward fires on the first tick of each new run.
        /// </summary>
        private BehaveResult Tick2(Tree sender)
        {
            rst2 = true;
            SetActiveComponent(2);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init2, sender, string.Empty, 0f);
            // Written after TickAgent returns, so during the forward call LastTickedAction still
            // shows the previous leaf.
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
            // Together with the reset below, init2 is false only between two ticks of a Stop that
            // is still Running.
            init2 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset2(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset2(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        /// <summary>
        /// Passes the same id and parameters as the tick, so a reset forward sees the node's own
        /// arguments.
        /// </summary>
        private void Reset2(Tree sender)
        {
            if (!rst2) return;
            init2 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
            rst2 = false;
        }

        /// <summary>
        /// Selector between StartAnimation Roar (node 4) and StartAnimation Stand (node 5). It
        /// chooses once per run from SelectTopPriority with its own fixed array, and otherwise
        /// follows the same rules as Tick0.
        /// </summary>
        private BehaveResult Tick3(Tree sender)
        {
            rst3 = true;
            SetActiveComponent(3);
            
            if (init3)
            {
                switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
                {
                    case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx3 = 4; break;
                    case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx3 = 5; break;
                    case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return BehaveResult.Failure;
                    default: return BehaveResult.Failure;
                }
            }
            
            BehaveResult result = BehaveResult.Failure;
            
            switch (idx3)
            {
                case 4: result = Tick4(sender); break;
                
                case 5: result = Tick5(sender); break;
                
            }
            
            switch (result)
            {
                case BehaveResult.Success:
                    Reset3(sender);
                    return BehaveResult.Success;
                
                case BehaveResult.Failure:
                    Reset3(sender);
                    return BehaveResult.Failure;
                
                case BehaveResult.Running:
                    init3 = false;
                    return BehaveResult.Running;
                
                default: return BehaveResult.Failure;
            }
        }
        
        /// <summary>
        /// Resets both animation leaves; the one that never ran returns early on its rst flag.
        /// </summary>
        private void Reset3(Tree sender)
        {
            if (!rst3) return;
            init3 = true;
            
            idx3 = 0;
            Reset4(sender);
            Reset5(sender);
            rst3 = false;
        }

        /// <summary>
        /// Leaf that ticks StartAnimation with string parameter Roar and float 0.
        /// </summary>
        private BehaveResult Tick4(Tree sender)
        {
            rst4 = true;
            SetActiveComponent(4);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Roar", 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
            init4 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset4(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset4(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset4(Tree sender)
        {
            if (!rst4) return;
            init4 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Roar", 0f);
            rst4 = false;
        }

        /// <summary>
        /// Same action id as node 4, so both nodes use the same forwards; only the string parameter
        /// Stand tells the calls apart.
        /// </summary>
        private BehaveResult Tick5(Tree sender)
        {
            rst5 = true;
            SetActiveComponent(5);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init5, sender, "Stand", 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
            init5 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset5(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset5(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset5(Tree sender)
        {
            if (!rst5) return;
            init5 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0f);
            rst5 = false;
        }

        /// <summary>
        /// Leaf that ticks Wait with an empty string and float parameter 0.3. How that number is
        /// used is up to the Wait forward or the agent.
        /// </summary>
        private BehaveResult Tick6(Tree sender)
        {
            rst6 = true;
            SetActiveComponent(6);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 0.3f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
            init6 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset6(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset6(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset6(Tree sender)
        {
            if (!rst6) return;
            init6 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.3f);
            rst6 = false;
        }

        /// <summary>
        /// Sequence of Stop, StartAnimation Stand, then Duration over RandomRotate, stepping one
        /// child per tick under the same rules as Tick1.
        /// </summary>
        private BehaveResult Tick7(Tree sender)
        {
            rst7 = true;
            SetActiveComponent(7);
            
            BehaveResult result;
            
            switch (idx7)
            {
                case 0: result = Tick8(sender); break;
                case 1: result = Tick9(sender); break;
                case 2: result = Tick10(sender); break;
                
                default:
                    Reset7(sender);
                    return BehaveResult.Success;
            }
            
            switch (result)
            {
                case BehaveResult.Success:
                    idx7++;
                    if (idx7 >= 3)
                    {
                        Reset7(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                
                case BehaveResult.Failure:
                    Reset7(sender);
                    return BehaveResult.Failure;
                
                default: return BehaveResult.Running;
            }
        }
        
        /// <summary>
        /// Clearing idx7 restarts this sequence at node 8 on its next run.
        /// </summary>
        private void Reset7(Tree sender)
        {
            if (!rst7) return;
            
            idx7 = 0;
            Reset8(sender);
            Reset9(sender);
            Reset10(sender);
            rst7 = false;
        }

        /// <summary>
        /// Leaf that ticks Stop with an empty string and 0. It keeps its own init8 and rst8,
        /// separate from node 2 although both use the same id.
        /// </summary>
        private BehaveResult Tick8(Tree sender)
        {
            rst8 = true;
            SetActiveComponent(8);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init8, sender, string.Empty, 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
            init8 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset8(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset8(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset8(Tree sender)
        {
            if (!rst8) return;
            init8 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
            rst8 = false;
        }

        /// <summary>
        /// StartAnimation with string Stand, the second step of sequence 7.
        /// </summary>
        private BehaveResult Tick9(Tree sender)
        {
            rst9 = true;
            SetActiveComponent(9);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init9, sender, "Stand", 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
            init9 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset9(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset9(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset9(Tree sender)
        {
            if (!rst9) return;
            init9 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0f);
            rst9 = false;
        }

        /// <summary>
        /// Duration decorator with float 1 around RandomRotate (node 11). Decorator Success ticks
        /// the child and passes on its finish. Decorator Running also ticks the child, but restarts
        /// it if it finishes, so the node stays Running. Decorator Failure ends the node as Success
        /// without ticking the child. Example: decorator Running and RandomRotate Success, so node
        /// 11 is reset and node 10 returns Running; the next tick starts RandomRotate with init11
        /// true.
        /// </summary>
        private BehaveResult Tick10(Tree sender)
        {
            rst10 = true;
            SetActiveComponent(10);
            
            // init10 is true on the first tick of a run and becomes false only on the Running
            // branches below; the decorator's result never sets it directly.
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init10, sender, string.Empty, 1f);
            sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
            switch (result)
            {
                case BehaveResult.Success:
                    switch (Tick11(sender))
                    {
                        case BehaveResult.Success:
                            Reset10(sender);
                            return BehaveResult.Success;
                        
                        case BehaveResult.Failure:
                            Reset10(sender);
                            return BehaveResult.Failure;
                        
                        default:
                            init10 = false;
                            return BehaveResult.Running;
                    }
                
                // The decorator's Failure is reported upward as Success, so sequence 7 counts this
                // step as done.
                case BehaveResult.Failure:
                    Reset10(sender);
                    return BehaveResult.Success;
                
                // Running, and any other decorator result, ticks the child anyway; a finished
                // child is reset alone so that it starts over while the decorator continues.
                default:
                    switch (Tick11(sender))
                    {
                        case BehaveResult.Success : 
                        case BehaveResult.Failure : 
                        Reset11(sender);
                        break;
                        
                    }
                    init10 = false;
                    return BehaveResult.Running;
            }
        }
        
        /// <summary>
        /// Resets the decorator through ResetAgent with its float 1, then the RandomRotate child.
        /// </summary>
        private void Reset10(Tree sender)
        {
            if (!rst10) return;
            init10 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1f);
            Reset11(sender);
            rst10 = false;
        }

        /// <summary>
        /// Leaf that ticks RandomRotate with an empty string and 0. It is reached only through
        /// Tick10.
        /// </summary>
        private BehaveResult Tick11(Tree sender)
        {
            rst11 = true;
            SetActiveComponent(11);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, init11, sender, string.Empty, 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate;
            init11 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset11(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset11(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset11(Tree sender)
        {
            if (!rst11) return;
            init11 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, sender, string.Empty, 0f);
            rst11 = false;
        }

        /// <summary>
        /// Sequence of StartAnimation Move, Duration 1.5 over WalkRandomDir, then Stop, stepping
        /// one child per tick under the same rules as Tick1.
        /// </summary>
        private BehaveResult Tick12(Tree sender)
        {
            rst12 = true;
            SetActiveComponent(12);
            
            BehaveResult result;
            
            switch (idx12)
            {
                case 0: result = Tick13(sender); break;
                case 1: result = Tick14(sender); break;
                // Position 2 maps to node 16 because node 15 is the decorated child of node 14,
                // not a step of this sequence.
                case 2: result = Tick16(sender); break;
                
                default:
                    Reset12(sender);
                    return BehaveResult.Success;
            }
            
            switch (result)
            {
                case BehaveResult.Success:
                    idx12++;
                    if (idx12 >= 3)
                    {
                        Reset12(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                
                case BehaveResult.Failure:
                    Reset12(sender);
                    return BehaveResult.Failure;
                
                default: return BehaveResult.Running;
            }
        }
        
        /// <summary>
        /// Clearing idx12 restarts this sequence at node 13; the reset of node 14 also covers node
        /// 15.
        /// </summary>
        private void Reset12(Tree sender)
        {
            if (!rst12) return;
            
            idx12 = 0;
            Reset13(sender);
            Reset14(sender);
            Reset16(sender);
            rst12 = false;
        }

        /// <summary>
        /// Leaf that ticks StartAnimation with string Move, the first step of sequence 12.
        /// </summary>
        private BehaveResult Tick13(Tree sender)
        {
            rst13 = true;
            SetActiveComponent(13);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init13, sender, "Move", 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
            init13 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset13(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset13(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset13(Tree sender)
        {
            if (!rst13) return;
            init13 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Move", 0f);
            rst13 = false;
        }

        /// <summary>
        /// Same pattern as Tick10, with float 1.5 around WalkRandomDir (node 15). A Failure of the
        /// decorator again counts as Success, so the sequence goes on to Stop.
        /// </summary>
        private BehaveResult Tick14(Tree sender)
        {
            rst14 = true;
            SetActiveComponent(14);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init14, sender, string.Empty, 1.5f);
            sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
            switch (result)
            {
                case BehaveResult.Success:
                    switch (Tick15(sender))
                    {
                        case BehaveResult.Success:
                            Reset14(sender);
                            return BehaveResult.Success;
                        
                        case BehaveResult.Failure:
                            Reset14(sender);
                            return BehaveResult.Failure;
                        
                        default:
                            init14 = false;
                            return BehaveResult.Running;
                    }
                
                case BehaveResult.Failure:
                    Reset14(sender);
                    return BehaveResult.Success;
                
                default:
                    switch (Tick15(sender))
                    {
                        case BehaveResult.Success : 
                        case BehaveResult.Failure : 
                        Reset15(sender);
                        break;
                        
                    }
                    init14 = false;
                    return BehaveResult.Running;
            }
        }
        
        /// <summary>
        /// Resets the decorator with its float 1.5, then the WalkRandomDir child.
        /// </summary>
        private void Reset14(Tree sender)
        {
            if (!rst14) return;
            init14 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1.5f);
            Reset15(sender);
            rst14 = false;
        }

        /// <summary>
        /// Leaf that ticks WalkRandomDir with an empty string and float 0.5. It is reached only
        /// through Tick14.
        /// </summary>
        private BehaveResult Tick15(Tree sender)
        {
            rst15 = true;
            SetActiveComponent(15);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, init15, sender, string.Empty, 0.5f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir;
            init15 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset15(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset15(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        private void Reset15(Tree sender)
        {
            if (!rst15) return;
            init15 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, sender, string.Empty, 0.5f);
            rst15 = false;
        }

        /// <summary>
        /// Final Stop of sequence 12. Its Success makes node 12 reset and report Success to the
        /// root, which resets in turn and asks for a new priority on the next Tick.
        /// </summary>
        private BehaveResult Tick16(Tree sender)
        {
            rst16 = true;
            SetActiveComponent(16);
            
            BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init16, sender, string.Empty, 0f);
            sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
            init16 = result != BehaveResult.Running;
            
            if (result == BehaveResult.Success)
            {
                Reset16(sender);
                return BehaveResult.Success;
            }
            if (result == BehaveResult.Failure)
            {
                Reset16(sender);
                return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        
        /// <summary>
        /// Last of the leaf resets; like the others it calls ResetAgent only if node 16 was ticked
        /// since its last reset.
        /// </summary>
        private void Reset16(Tree sender)
        {
            if (!rst16) return;
            init16 = true;
            sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
            rst16 = false;
        }
}
