/*
 * Runs a generated behaviour tree as a Tree subclass: the root Tick drives a two-child sequence
 * built from private TickN and ResetN method pairs, and each pair keeps its own idx, init and rst
 * fields between ticks. Leaf and decorator nodes call sender.TickAgent and sender.ResetAgent with
 * a numeric ID plus a string and a float parameter. TickAgent routes each ID to an init, tick or
 * reset delegate bound through the SetXForward methods or ReflectForwards, and falls back to the
 * agent's own Tick or Reset when none is bound. Two plugin trees, held in ref30 and ref33, are
 * ticked in place. A Reset that arrives while a tick is running is deferred until that tick
 * returns, and most nodes reset their own state when they return Success or Failure.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT62 : Tree
{
    // Private variables
    private int activeComponent = -1;
    /// <summary>
    /// activeComponent, declared just above, names the node whose TickN last called
    /// SetActiveComponent. activeID is the action or decorator ID that TickAgent or ResetAgent is
    /// dispatching; both methods set it back to -1 when the dispatch ends, so -1 means no dispatch
    /// is under way.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String parameter of the node being dispatched, readable through ActiveStringParameter while
    /// the call runs; TickAgent sets it back to empty before returning.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Float parameter sent with the dispatch, for example 0.3 from the Duration decorator in node
    /// 4 or 3 from the Wait action in node 13; TickAgent sets it back to 0 before returning.
    /// </summary>
    private float activeFloatParameter = 0;

    /// <summary>
    /// Written only through the ActiveContext setter, which casts any int without checking that it
    /// is a defined ContextType; Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Leaf nodes assign LastTickedAction on sender right after each TickAgent call, and decorator
    /// nodes assign LastTickedDecorator. When sender is this tree, these two fields therefore
    /// record the most recent action ID and the most recent decorator ID.
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Hold the root Tick or Reset arguments and are nulled when those calls return, so ActiveAgent
    /// and ActiveData are non-null only during a root tick or reset; plugin nodes 30 and 33 read
    /// them back through sender.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Points at ref30 or ref33 while one of those plugin nodes is the active component;
    /// SetActiveComponent sets it to null for every other node.
    /// </summary>
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Holds Resources.Time as sampled at the start of the most recent root Tick, exposed through
    /// LastTickTime.
    /// </summary>
    private float lastTickTime = 0f;
    /// <summary>
    /// Shared by both LastTicked setters, so it holds whichever action or decorator ID was assigned
    /// last. If node 31's decorator fails, no child runs after it, and the value stays 36 even
    /// though 36 is a decorator ID.
    /// </summary>
    private int lastTicked = 0;

    /// <summary>
    /// Set at the start of the root Tick and cleared after Tick0 returns; Reset reads it to decide
    /// whether to run now or to defer.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true; the root Tick checks it after
    /// finishing and performs the reset then.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// The init flag of the most recent TickAgent call, exposed through TickInit; unlike activeID,
    /// it is not cleared when TickAgent returns.
    /// </summary>
    private bool init = false;

    // Forwards
    private TickForward AIFStop;
    /// <summary>
    /// Each of the 13 dispatchable IDs has three delegate slots. The IF slot runs only on a call
    /// whose init flag is true and can veto the tick by returning Failure. The TF slot produces the
    /// result in place of the agent's Tick, and the RF slot replaces the agent's Reset. Slots
    /// starting with A serve the ten action IDs and those starting with D serve the three decorator
    /// IDs. A null slot makes TickAgent or ResetAgent fall back to the agent.
    /// </summary>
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
    private TickForward AIFLanding;
    private TickForward ATFLanding;
    private ResetForward ARFLanding;
    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    /// <summary>
    /// Slots for decorator ID 32. Decorator nodes 4, 8, 16, 20, 24 and 28 all dispatch through
    /// these same three delegates, so one handler serves all six nodes, which pass a float of
    /// either 0.3 or 2.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    /// <summary>
    /// Slots for ID 36, dispatched only by node 31 at the head of the root sequence.
    /// </summary>
    private TickForward DIFIfNotGrounded;
    private TickForward DTFIfNotGrounded;
    private ResetForward DRFIfNotGrounded;
    /// <summary>
    /// Slots for ID 34, dispatched only by node 32, the second child of the root sequence.
    /// </summary>
    private TickForward DIFIfGrounded;
    private TickForward DTFIfGrounded;
    private ResetForward DRFIfGrounded;

    // Active components and nodes
    private bool init1 = true;
    /// <summary>
    /// Node state. An initN flag is true when node N's next TickAgent call will be its first since
    /// its last reset. An idxN field tracks a composite's current child, and an rstN flag marks a
    /// node as touched since its last reset. init1, just above, belongs to the priority selector
    /// and is true when Tick1 must choose a branch.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    private bool init3 = true;
    private bool init4 = true;
    /// <summary>
    /// Unlike the other idx fields, idx1 stores the node ID of the chosen child (2, 6, 10, 14, 18,
    /// 22, 26 or 30) rather than a position; 0 means no branch has been chosen since the last
    /// Reset1.
    /// </summary>
    private int idx1 = 0;
    private bool rst1 = false;
    private int idx2 = 0;
    private bool rst2 = false;
    private bool init5 = true;
    private bool init7 = true;
    private bool init8 = true;
    private int idx6 = 0;
    private bool init9 = true;
    private int idx10 = 0;
    private bool init11 = true;
    private bool init12 = true;
    private bool init13 = true;
    private int idx14 = 0;
    private bool init15 = true;
    private bool init16 = true;
    private bool init17 = true;
    private int idx18 = 0;
    private bool init19 = true;
    private bool init20 = true;
    private bool init21 = true;
    private int idx22 = 0;
    private bool init23 = true;
    private bool init24 = true;
    private bool init25 = true;
    private int idx26 = 0;
    private bool init27 = true;
    private bool init28 = true;
    private bool init29 = true;
    /// <summary>
    /// Each instance of this tree builds its own plugin tree for node 30 at field initialisation.
    /// Tick30 ticks it when the priority selector picks its eighth output, and Reset30 resets it.
    /// </summary>
    private BTBehaviourLibraryPetsT45 ref30 = new BTBehaviourLibraryPetsT45(); // plugin 30
    private bool init31 = true;
    private bool init32 = true;
    /// <summary>
    /// Plugin tree for node 33, ticked by Tick33 beneath the grounded decorator of node 32 and
    /// reset through Reset33.
    /// </summary>
    private BTBehaviourLibraryPetsT59 ref33 = new BTBehaviourLibraryPetsT59(); // plugin 33
    /// <summary>
    /// Each flag is set at the start of its node's TickN and cleared at the end of its ResetN.
    /// While a flag is false, its ResetN returns at once, so a reset cascade calls ResetAgent or a
    /// plugin Reset only for nodes that actually ran.
    /// </summary>
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;
    private bool rst10 = false;
    private bool rst11 = false;
    private bool rst12 = false;
    private bool rst13 = false;
    private bool rst14 = false;
    private bool rst15 = false;
    private bool rst16 = false;
    private bool rst17 = false;
    private bool rst18 = false;
    private bool rst19 = false;
    private bool rst20 = false;
    private bool rst21 = false;
    private bool rst22 = false;
    private bool rst23 = false;
    private bool rst24 = false;
    private bool rst25 = false;
    private bool rst26 = false;
    private bool rst27 = false;
    private bool rst28 = false;
    private bool rst29 = false;
    private bool rst30 = false;
    private bool rst31 = false;
    private bool rst32 = false;
    private bool rst33 = false;

    // Constructor
    internal BTBehaviourLibraryPetsT62(IAgent agent, bool reflectAgent)
    {
        // Init
        Core.Init();

        // Init information
        base.Init(agent);

        // Reflect forwards      
        if (reflectAgent == true)
        {
            // With reflectAgent true, the agent itself is handed to ReflectForwards, which pairs
            // each of the 13 IDs with a named member. With false, no forward is bound here, so
            // every ID falls back to the agent's Tick and Reset unless the SetXForward methods are
            // called later.
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Convenience overload that always binds forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT62(IAgent agent) : this(agent, true) { }

    // Parameterless constructor for profiling purposes
    internal BTBehaviourLibraryPetsT62()
    {
        // Only the runtime core is initialised: base.Init is not called and no forwards are bound.
        Behave.Runtime.Core.Init();
    }

    // Properties
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    /// <summary>
    /// Lets delegates and plugins see whether a root tick of this tree is in progress; Reset reads
    /// the same field to defer itself.
    /// </summary>
    public override bool TickActive
    {
        get
        {
            return tickActive;
        }
    }
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            // No range check is made, so any int becomes a ContextType, including values that
            // match no named member.
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }


    }
    public override float Frequency
    {
        get
        {
            // A constant 3 for this tree; nothing in this class reads it, so the tick rate is
            // applied, if at all, by whoever drives the tree.
            return 3f;
        }
    }
    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }
    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }
    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }
    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }
    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }
    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            // Writing an action ID also overwrites lastTicked, so LastTicked then reports that
            // action; the decorator setter below does the same for decorators.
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
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            // Shares lastTicked with the action setter, so the two setters overwrite each other's
            // entry there while keeping their own typed fields.
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }
    public override string Name
    {
        get
        {
            return "ALSATO/WanderFly";
        }
    }
    /// <summary>
    /// Returns the same fixed name as Name, so logging the tree prints that name.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }
    /// <summary>
    /// Reports the init flag of the most recent TickAgent call, which stays set after that call
    /// ends.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }
    /// <summary>
    /// Non-null only while node 30 or node 33 is the active component.
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    // Features
    public override int DataSize { get { return 303; } }
    public override bool DebugAvailable { get { return false; } }
    /// <summary>
    /// Returns null; this tree carries no asset bytes.
    /// </summary>
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Reads true whatever is assigned; the setter discards its value.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    // Helper function to set active component
    private void SetActiveComponent(int id) {
        // Called first thing in every TickN, so ActiveComponent names the node being run. No
        // ResetN calls it, so during a reset cascade ActiveComponent still names the last ticked
        // node.
        this.activeComponent = id;
		// Cleared first, so that only the two plugin cases below leave a reference tree set.
		activeReferenceTree = null;
        
		switch(id)
		{
			case 30:
				activeReferenceTree = ref30;
				break;
			case 33:
				activeReferenceTree = ref33;
				break;
			default:
				break;
		}
    }
    
    // Tick root
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // flag tick is active
        tickActive = true;

        // Initialize variables for the tick
        activeAgent = agent;
        // The agent and data are stored on the tree because plugin nodes read them back through
        // sender.ActiveAgent and sender.ActiveData rather than receiving them as arguments.
        activeData = data;
        // Sampled before any node runs, so every delegate called during this tick sees the same
        // LastTickTime.
        lastTickTime = Resources.Time;
        // sender, not this, is passed down. Every leaf and decorator node dispatches through
        // sender.TickAgent, so the IDs are resolved by whichever tree the caller passes as sender.
        BehaveResult result = Tick0(sender);
        // Cleared straight after the tick, so no reference to the agent or data outlives it.
        activeData = null;
        activeAgent = null;

        // Set as ticked
        tickActive = false;

        // Check for reset request
        if (resetRequest == true)
        {
            // tickActive is cleared before this call because Reset defers while that flag is true;
            // in the other order, the request would just be recorded again and never carried out.
            // The result returned below is the one computed before the reset.
            Reset(agent, sender, data);
        }

        return result;
    }

    // Reset root
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A Reset arriving during a tick, for example from a delegate that TickAgent invoked, only
        // sets resetRequest. The root Tick then performs the reset after Tick0 returns, using that
        // tick's agent, sender and data.
        if (tickActive == true)
        {
            resetRequest = true;
            return;
        }

        // Reset local variables
        resetRequest = false;
        // The agent and data are held for the cascade because Reset30 and Reset33 pass
        // sender.ActiveAgent and sender.ActiveData to their plugin trees.
        activeAgent = agent;
        activeData = data;
        // Reset0 starts the cascade. Each ResetN returns at once unless its rst flag is set, so
        // only nodes touched since their last reset call ResetAgent.
        Reset0(sender);
        activeData = null;
        activeAgent = null;

        // Reset other variables
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    }
    
    // Tick agent
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Temporary Variables
        BehaveResult result = BehaveResult.Running; activeID = id;
        // The ID, init flag and parameters are published on the tree before dispatch, so the
        // chosen delegate can read them through ActiveID, TickInit, ActiveStringParameter and
        // ActiveFloatParameter.
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Every case follows one pattern, shown here for ID 25. With init true and AIFStop
        // returning Failure, the result is Failure and ATFStop is not called. If AIFStop returns
        // Success or Running, that value is discarded and ATFStop, when set, supplies the result.
        // With no ATFStop, the agent's generic Tick(sender) decides. On calls where init is false,
        // the init delegate is skipped entirely.
        switch (id)
        {
            case 25: // BehaveActionType.Stop
                        if (init)
                        {
                            if (AIFStop != null)
                            {
                                if (AIFStop(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFStop != null)
                        {
                            result = ATFStop(sender);
                            break;
                        }
                        // Fallback when no tick forward is bound; whatever the agent's generic
                        // Tick returns becomes this call's result.
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            // StartAnimation is dispatched by nodes 3, 7, 12, 15, 19, 23 and 27 with strings such
            // as "Fly", "Fly fast", "Fly in place", "Gliding" and "Dive", so a handler can tell
            // those nodes apart through ActiveStringParameter.
            case 23: // BehaveActionType.StartAnimation
                        if (init)
                        {
                            if (AIFStartAnimation != null)
                            {
                                if (AIFStartAnimation(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFStartAnimation != null)
                        {
                            result = ATFStartAnimation(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;


            // Wait is dispatched by node 13 with an empty string and a float of 3.
            case 29: // BehaveActionType.Wait
                        if (init)
                        {
                            if (AIFWait != null)
                            {
                                if (AIFWait(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFWait != null)
                        {
                            result = ATFWait(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            case 15: // BehaveActionType.Glow
                        if (init)
                        {
                            if (AIFGlow != null)
                            {
                                if (AIFGlow(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFGlow != null)
                        {
                            result = ATFGlow(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            case 9: // BehaveActionType.EnableBreath
                        if (init)
                        {
                            if (AIFEnableBreath != null)
                            {
                                if (AIFEnableBreath(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFEnableBreath != null)
                        {
                            result = ATFEnableBreath(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            case 4: // BehaveActionType.AttackWizard
                        if (init)
                        {
                            if (AIFAttackWizard != null)
                            {
                                if (AIFAttackWizard(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFAttackWizard != null)
                        {
                            result = ATFAttackWizard(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            case 17: // BehaveActionType.Landing
                        if (init)
                        {
                            if (AIFLanding != null)
                            {
                                if (AIFLanding(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFLanding != null)
                        {
                            result = ATFLanding(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            case 26: // BehaveActionType.StopFlying
                        if (init)
                        {
                            if (AIFStopFlying != null)
                            {
                                if (AIFStopFlying(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFStopFlying != null)
                        {
                            result = ATFStopFlying(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            // FlyRandomDir is dispatched by node 5 with 0.3 and by node 9 with 0.6.
            case 13: // BehaveActionType.FlyRandomDir
                        if (init)
                        {
                            if (AIFFlyRandomDir != null)
                            {
                                if (AIFFlyRandomDir(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFFlyRandomDir != null)
                        {
                            result = ATFFlyRandomDir(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            // FlyRandomDirHorisontal is dispatched by nodes 17, 21, 25 and 29 with floats of 0.9,
            // 1.2, 0.3 and 0.6 respectively.
            case 14: // BehaveActionType.FlyRandomDirHorisontal
                        if (init)
                        {
                            if (AIFFlyRandomDirHorisontal != null)
                            {
                                if (AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (ATFFlyRandomDirHorisontal != null)
                        {
                            result = ATFFlyRandomDirHorisontal(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            // Duration is dispatched by decorator nodes 4 and 8 with 0.3 and by nodes 16, 20, 24
            // and 28 with 2. Those nodes treat Success as permission to tick their child, Failure
            // as their own Success, and anything else as still running.
            case 32: // BehaveDecoratorType.Duration
                        if (init)
                        {
                            if (DIFDuration != null)
                            {
                                if (DIFDuration(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (DTFDuration != null)
                        {
                            result = DTFDuration(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            // ID 36 serves node 31, whose child is the whole priority selector; a Failure here
            // makes node 31 succeed without running the selector.
            case 36: // BehaveDecoratorType.NotGrounded
                        if (init)
                        {
                            if (DIFIfNotGrounded != null)
                            {
                                if (DIFIfNotGrounded(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (DTFIfNotGrounded != null)
                        {
                            result = DTFIfNotGrounded(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            // ID 34 serves node 32 in front of plugin 33; as with 36, a Failure here makes node 32
            // succeed without ticking the plugin.
            case 34: // BehaveDecoratorType.Grounded
                        if (init)
                        {
                            if (DIFIfGrounded != null)
                            {
                                if (DIFIfGrounded(sender) == BehaveResult.Failure)
                                {
                                    result = BehaveResult.Failure;
                                    break;
                                }
                            }
                        }
                        if (DTFIfGrounded != null)
                        {
                            result = DTFIfGrounded(sender);
                            break;
                        }
                        result = sender.ActiveAgent.Tick(sender);
                        break;

            default:
                        // Any ID outside the 13 cases is logged and fails. The parameters are
                        // still cleared below, because every case, this one included, leaves the
                        // switch by break.
                        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                        result = BehaveResult.Failure;
                        break;
        }

        // Reset active ID
        activeID = -1; this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;

        // Return result
        return result;
    }

    // Reset agent
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // The ID and parameters are published before dispatch, so a reset forward can read which
        // ID is being reset and with which parameters.
        activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        // Check ID
        switch (id)
        {
            case 25: // BehaveActionType.Stop
			        // A bound reset forward fully replaces the agent's Reset for that ID: it runs,
			        // activeID goes back to -1, and the method returns without reaching the
			        // fallback below.
			        if (ARFStop != null)
			        {
                        ARFStop(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 23: // BehaveActionType.StartAnimation
			        if (ARFStartAnimation != null)
			        {
                        ARFStartAnimation(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 29: // BehaveActionType.Wait
			        if (ARFWait != null)
			        {
                        ARFWait(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 15: // BehaveActionType.Glow
			        if (ARFGlow != null)
			        {
                        ARFGlow(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 9: // BehaveActionType.EnableBreath
			        if (ARFEnableBreath != null)
			        {
                        ARFEnableBreath(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 4: // BehaveActionType.AttackWizard
			        if (ARFAttackWizard != null)
			        {
                        ARFAttackWizard(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 17: // BehaveActionType.Landing
			        if (ARFLanding != null)
			        {
                        ARFLanding(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 26: // BehaveActionType.StopFlying
			        if (ARFStopFlying != null)
			        {
                        ARFStopFlying(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 13: // BehaveActionType.FlyRandomDir
			        if (ARFFlyRandomDir != null)
			        {
                        ARFFlyRandomDir(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 14: // BehaveActionType.FlyRandomDirHorisontal
			        if (ARFFlyRandomDirHorisontal != null)
			        {
                        ARFFlyRandomDirHorisontal(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 32: // BehaveDecoratorType.Duration
			        if (DRFDuration != null)
			        {
                        DRFDuration(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 36: // BehaveDecoratorType.NotGrounded
			        if (DRFIfNotGrounded != null)
			        {
                        DRFIfNotGrounded(sender);
				        activeID = -1;
				        return;
                    }
                    break;

            case 34: // BehaveDecoratorType.Grounded
			        if (DRFIfGrounded != null)
			        {
                        DRFIfGrounded(sender);
				        activeID = -1;
				        return;
                    }
                    break;

        }

        // Reached when the ID has no bound reset forward or matches no case. Unlike TickAgent, an
        // unknown ID here is not logged but passed to the agent's generic Reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1; this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }
    
    // Set init
    public override bool SetInitForward(int id, TickForward init)
    {
        // Check for active node
        switch (id)
        {
            // Stores the delegate in the init slot for the ID, replacing any earlier one. Passing
            // null clears the slot, so TickAgent then skips the init step for that ID.
            case 25: // Stop
                    AIFStop = init;
                    break;

            case 23: // StartAnimation
                    AIFStartAnimation = init;
                    break;

            case 29: // Wait
                    AIFWait = init;
                    break;

            case 15: // Glow
                    AIFGlow = init;
                    break;

            case 9: // EnableBreath
                    AIFEnableBreath = init;
                    break;

            case 4: // AttackWizard
                    AIFAttackWizard = init;
                    break;

            case 17: // Landing
                    AIFLanding = init;
                    break;

            case 26: // StopFlying
                    AIFStopFlying = init;
                    break;

            case 13: // FlyRandomDir
                    AIFFlyRandomDir = init;
                    break;

            case 14: // FlyRandomDirHorisontal
                    AIFFlyRandomDirHorisontal = init;
                    break;

            case 32: // Duration
                    DIFDuration = init;
                    break;

            case 36: // NotGrounded
                    DIFIfNotGrounded = init;
                    break;

            case 34: // Grounded
                    DIFIfGrounded = init;
                    break;


            default:
                // IDs outside the 13 cases change nothing and return false, telling the caller
                // this tree has no slot for them.
                return false;
        }

        // Success
        return true;
    }
    
    // Set active forward
    public override bool SetTickForward(int id, TickForward tick)
    {        // Check for active node
        switch (id)
        {
            // Binds the tick slot; once it is set, TickAgent returns this delegate's result for
            // the ID instead of consulting the agent.
            case 25: // Stop
                    ATFStop = tick;
                    break;

            case 23: // StartAnimation
                    ATFStartAnimation = tick;
                    break;

            case 29: // Wait
                    ATFWait = tick;
                    break;

            case 15: // Glow
                    ATFGlow = tick;
                    break;

            case 9: // EnableBreath
                    ATFEnableBreath = tick;
                    break;

            case 4: // AttackWizard
                    ATFAttackWizard = tick;
                    break;

            case 17: // Landing
                    ATFLanding = tick;
                    break;

            case 26: // StopFlying
                    ATFStopFlying = tick;
                    break;

            case 13: // FlyRandomDir
                    ATFFlyRandomDir = tick;
                    break;

            case 14: // FlyRandomDirHorisontal
                    ATFFlyRandomDirHorisontal = tick;
                    break;

            case 32: // Duration
                    DTFDuration = tick;
                    break;

            case 36: // NotGrounded
                    DTFIfNotGrounded = tick;
                    break;

            case 34: // Grounded
                    DTFIfGrounded = tick;
                    break;


            // As with the init slots, an unknown ID is rejected with false and no slot changes.
            default:
                return false;
        }

        // Success
        return true;
    }
    
    // Set reset
    public override bool SetResetForward(int id, ResetForward reset)
    {        // Check for active node
        switch (id)
        {
            // Binds the reset slot; once it is set, ResetAgent calls it instead of the agent's
            // Reset for this ID.
            case 25: // Stop
                    ARFStop = reset;
                    break;

            case 23: // StartAnimation
                    ARFStartAnimation = reset;
                    break;

            case 29: // Wait
                    ARFWait = reset;
                    break;

            case 15: // Glow
                    ARFGlow = reset;
                    break;

            case 9: // EnableBreath
                    ARFEnableBreath = reset;
                    break;

            case 4: // AttackWizard
                    ARFAttackWizard = reset;
                    break;

            case 17: // Landing
                    ARFLanding = reset;
                    break;

            case 26: // StopFlying
                    ARFStopFlying = reset;
                    break;

            case 13: // FlyRandomDir
                    ARFFlyRandomDir = reset;
                    break;

            case 14: // FlyRandomDirHorisontal
                    ARFFlyRandomDirHorisontal = reset;
                    break;

            case 32: // Duration
                    DRFDuration = reset;
                    break;

            case 36: // NotGrounded
                    DRFIfNotGrounded = reset;
                    break;

            case 34: // Grounded
                    DRFIfGrounded = reset;
                    break;


            // Unknown IDs return false and leave every reset slot as it was.
            default:
                return false;
        }

        // Success
        return true;
    }
    
    // Reflect forwards
    public override void ReflectForwards(object target)
    {        if (target != null) {
            // Each ID is paired with a member name formed from the node name plus Action or
            // Decorator; IDs 36 and 34 use IfNotGroundedDecorator and IfGroundedDecorator. The
            // binding itself happens in the base class, and a null target does nothing.
            base.ReflectForwards(target, 25, "StopAction"); // Stop
            base.ReflectForwards(target, 23, "StartAnimationAction"); // StartAnimation
            base.ReflectForwards(target, 29, "WaitAction"); // Wait
            base.ReflectForwards(target, 15, "GlowAction"); // Glow
            base.ReflectForwards(target, 9, "EnableBreathAction"); // EnableBreath
            base.ReflectForwards(target, 4, "AttackWizardAction"); // AttackWizard
            base.ReflectForwards(target, 17, "LandingAction"); // Landing
            base.ReflectForwards(target, 26, "StopFlyingAction"); // StopFlying
            base.ReflectForwards(target, 13, "FlyRandomDirAction"); // FlyRandomDir
            base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction"); // FlyRandomDirHorisontal
            base.ReflectForwards(target, 32, "DurationDecorator"); // Duration
            base.ReflectForwards(target, 36, "IfNotGroundedDecorator"); // NotGrounded
            base.ReflectForwards(target, 34, "IfGroundedDecorator"); // Grounded
        }

    }
        
    // Reset forwards
    public override void ResetForwards(object target)
    {
        // Reset all forwards
        Resources.ClearDelegate(ref AIFStop, target); // Stop
        // All 39 slots, three for each of the 13 IDs, are passed to Resources.ClearDelegate
        // together with the target. Adding an ID to this tree means adding its three slots here as
        // well as to the three SetXForward switches, ReflectForwards, TickAgent and ResetAgent.
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target); // StartAnimation
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target); // Wait
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFGlow, target); // Glow
        Resources.ClearDelegate(ref ATFGlow, target);
        Resources.ClearDelegate(ref ARFGlow, target);
        Resources.ClearDelegate(ref AIFEnableBreath, target); // EnableBreath
        Resources.ClearDelegate(ref ATFEnableBreath, target);
        Resources.ClearDelegate(ref ARFEnableBreath, target);
        Resources.ClearDelegate(ref AIFAttackWizard, target); // AttackWizard
        Resources.ClearDelegate(ref ATFAttackWizard, target);
        Resources.ClearDelegate(ref ARFAttackWizard, target);
        Resources.ClearDelegate(ref AIFLanding, target); // Landing
        Resources.ClearDelegate(ref ATFLanding, target);
        Resources.ClearDelegate(ref ARFLanding, target);
        Resources.ClearDelegate(ref AIFStopFlying, target); // StopFlying
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref AIFFlyRandomDir, target); // FlyRandomDir
        Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target); // FlyRandomDirHorisontal
        Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref DIFDuration, target); // Duration
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFIfNotGrounded, target); // NotGrounded
        Resources.ClearDelegate(ref DTFIfNotGrounded, target);
        Resources.ClearDelegate(ref DRFIfNotGrounded, target);
        Resources.ClearDelegate(ref DIFIfGrounded, target); // Grounded
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
    }
    
    // Sequence
    //
    // idx0
    //
    // id = 0
    // 
    private BehaveResult Tick0(Tree sender)
    {
        // rst0 is set before any child runs, so that a later Reset0, whether reached from inside
        // this tick or from the root Reset, actually resets the sequence.
        rst0 = true; SetActiveComponent(0);

        // Tick current child
        BehaveResult result;
        
        // idx0 picks the child: 0 is node 31 (not-grounded decorator, then the priority selector)
        // and 1 is node 32 (grounded decorator, then plugin 33). Any other value resets the
        // sequence and reports Success.
        switch (idx0)
        {
            case 0:
                result = Tick31(sender);
                break;
            case 1:
                result = Tick32(sender);
                break;
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // Unlike sequence 2, for instance, this sequence returns Running after a child
                // succeeds instead of ticking the next child in the same call. Worked example: on
                // tick 1, node 31 succeeds, idx0 becomes 1, and Running is returned; on tick 2,
                // node 32 succeeds, idx0 becomes 2, Reset0 runs, and the root reports Success.
                idx0++;

                // Check for last node
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else
                    return BehaveResult.Running;

            case BehaveResult.Failure:
                // A failure from either child ends the sequence and resets both children, so the
                // next root tick starts again at node 31.
                Reset0(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                // idx0 is left unchanged, so the same child is ticked again on the next root tick.
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset0(Tree sender)
    {
        // Check if node is active
        if (rst0 == false)
        {
            // Nothing to undo when the sequence has not been ticked since its last reset; this
            // guard also keeps repeated resets from reaching ResetAgent again.
            return;
        }
        // idx0 is rewound, then both children are reset; only those whose rst flag is set do any
        // work.
        idx0 = 0;
        Reset31(sender);
        Reset32(sender);
        // Clear flag
        rst0 = false;
    }
    
    // RandomSelector
    //
    // idx1
    //
    // id = 1
    // 
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true; SetActiveComponent(1);
        // A branch is chosen only on the first tick after a reset. While a branch keeps running,
        // init1 is false and later ticks go straight back to the same child.
        if (init1 == true)
        {
            // The agent's SelectTopPriority receives the fixed integer array shown and returns a
            // PriorityType, which is mapped to a child node ID; outputs 1 to 8 map to nodes 2 to
            // 30 in steps of 4.
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 0, 1, 2, 3, 4, 5, 6, 7, 0, 1, 2, 3, 4, 5, 6, 7, 7, 8, 9, 10 }))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                    idx1 = 2; // Original 
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                    idx1 = 6; // Dash 
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
                    idx1 = 10; // Land 
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput4:
                    idx1 = 14; // Glide 
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput5:
                    idx1 = 18; // Dive 
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput6:
                    idx1 = 22; // Land 
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput7:
                    idx1 = 26; // Land 
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput8:
                    idx1 = 30; // FlyRandom / Normal 
                    break;
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                    // Unknown, and any value not listed, fails at once without ticking a child or
                    // calling Reset1, so init1 stays true and the next tick asks the agent again.
                    return BehaveResult.Failure;

                default:
                    return BehaveResult.Failure;
            }
        }

        // Tick current child
        BehaveResult result = BehaveResult.Failure;
        // idx1 now holds the chosen child's node ID; a value matching no case leaves result at
        // Failure.
        switch (idx1)
        {
            case 2:
                result = Tick2(sender);
                break;

            case 6:
                result = Tick6(sender);
                break;

            case 10:
                result = Tick10(sender);
                break;

            case 14:
                result = Tick14(sender);
                break;

            case 18:
                result = Tick18(sender);
                break;

            case 22:
                result = Tick22(sender);
                break;

            case 26:
                result = Tick26(sender);
                break;

            case 30:
                result = Tick30(sender);
                break;

        }
        
         // Return result
        switch (result)
        {
            case BehaveResult.Success:
                // Reset children
                Reset1(sender);

                // Return value
                return BehaveResult.Success;

            case BehaveResult.Failure:// Reset children
                // A failed branch resets the selector, so the next activation asks for a fresh
                // priority rather than retrying the same branch.
                Reset1(sender);

                // Return value
                return BehaveResult.Failure;

            case BehaveResult.Running: // or running
                // init1 is cleared only here, which pins the selector to the chosen branch until
                // that branch finishes or Reset1 runs.
                init1 = false;
                return BehaveResult.Running;

            default: // or skipped
                // Any other result, such as Skipped, is reported as Failure without a reset, so
                // init1 and idx1 keep their values.
                return BehaveResult.Failure;
        }
    }

    // Start tree resetter
    private void Reset1(Tree sender)
    {
        // Check if node is active
        if (rst1 == false)
        {
            return;
        }
        // Setting init1 makes the next Tick1 ask the agent for a new priority. All eight branches
        // are reset, but only the one that ran has its rst flag set.
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset6(sender);
        Reset10(sender);
        Reset14(sender);
        Reset18(sender);
        Reset22(sender);
        Reset26(sender);
        Reset30(sender);
        // Clear flag
        rst1 = false;
    }
    
    // Name
    //
    // idx2
    //
    // id = 2
    // 
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true; SetActiveComponent(2);

        // Tick current child
        BehaveResult result;
        
        // Child 0 is node 3 (StartAnimation "Fly"); child 1 is decorator node 4 (Duration 0.3
        // around FlyRandomDir 0.3).
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick4(sender);
                break;
            default:
                Reset2(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx2++;

                // Check for last node
                if (idx2 >= 2)
                {
                    Reset2(sender);
                    return BehaveResult.Success;
                }
                else
                switch (idx2-1)
                {
                    // After node 3 succeeds, idx2 is 1, so idx2-1 is 0 and Tick2 calls itself to
                    // start node 4 in the same tick instead of waiting for the next one.
                    case 0:
                        return Tick2(sender); // Clean return
                    case 1:
                        return Tick2(sender); // Clean return
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                // A failing child aborts the branch and resets both children; Tick1 then sees
                // Failure and resets itself too.
                Reset2(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset2(Tree sender)
    {
        // Check if node is active
        if (rst2 == false)
        {
            return;
        }
        // idx2 is rewound so the next activation of this branch starts again with the "Fly"
        // animation.
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        // Clear flag
        rst2 = false;
    }

    // ID = 3
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true; SetActiveComponent(3);
        
        // StartAnimation (ID 23) with "Fly"; init3 decides whether the init delegate for 23 runs
        // on this call.
        BehaveResult result = sender.TickAgent(23, init3, sender, "Fly", 0);
        // Recorded on sender, so LastTicked and LastTickedAction name this action once the call
        // returns.
        sender.LastTickedAction = 23;
        // init3 stays false while the action runs, so the init delegate runs once per activation;
        // Success or Failure makes it true again.
        init3 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset3(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset3(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset3(Tree sender)
    {
        // Check if node is active
        if (rst3 == false)
        {
            return;
        }
        // init3 is restored before ResetAgent, so the next activation begins with an init tick.
        init3 = true;
    // The reset carries the same string and float as the tick, so a reset handler sees matching
    // parameters.
    sender.ResetAgent(23, sender, "Fly", 0);
        // Clear flag
        rst3 = false;
    }

    // ID = 4
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true; SetActiveComponent(4);
        
        // Duration decorator (ID 32) with a float of 0.3, guarding FlyRandomDir node 5.
        BehaveResult result = sender.TickAgent(32, init4, sender, string.Empty, 0.3f);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                // On decorator Success, node 5 is ticked in the same call, and its outcome becomes
                // this node's outcome.
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset4(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset4(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        // While the child is still running, init4 is cleared, so later ticks pass
                        // init false for ID 32.
                        init4 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset4(sender);
                    // A failing decorator becomes Success for the parent sequence, after the
                    // decorator and its child have been reset.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // For any other decorator result, such as Running, node 5 still runs. When it
                // succeeds or fails, only the child is reset and the decorator stays Running, so
                // node 5 restarts with an init tick on the next call while the decorator keeps
                // going.
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset5(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            // A child Failure takes the same path as a child Success: the child is
                            // reset and the decorator continues.
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init4 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset4(Tree sender)
    {
        // Check if node is active
        if (rst4 == false)
        {
            return;
        }
        // init4 is restored and ID 32 is reset with the same 0.3, then node 5 is reset through its
        // own guard.
        init4 = true;
    sender.ResetAgent(32, sender, string.Empty, 0.3f);
        Reset5(sender);
        // Clear flag
        rst4 = false;
    }

    // ID = 5
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true; SetActiveComponent(5);
        
        // FlyRandomDir (ID 13) with an empty string and a float of 0.3.
        BehaveResult result = sender.TickAgent(13, init5, sender, string.Empty, 0.3f);
        sender.LastTickedAction = 13;
        // Same init rule as node 3: the flag is false only while the action reports Running.
        init5 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset5(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset5(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset5(Tree sender)
    {
        // Check if node is active
        if (rst5 == false)
        {
            return;
        }
        init5 = true;
    // The reset repeats the tick's float of 0.3, so both calls for this node carry the same
    // parameters.
    sender.ResetAgent(13, sender, string.Empty, 0.3f);
        // Clear flag
        rst5 = false;
    }
    
    // Name
    //
    // idx6
    //
    // id = 6
    // 
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true; SetActiveComponent(6);

        // Tick current child
        BehaveResult result;
        
        // Child 0 is node 7 (StartAnimation "Fly fast"); child 1 is node 8 (Duration 0.3 around
        // FlyRandomDir 0.6).
        switch (idx6)
        {
            case 0:
                result = Tick7(sender);
                break;
            case 1:
                result = Tick8(sender);
                break;
            default:
                Reset6(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx6++;

                // Check for last node
                if (idx6 >= 2)
                {
                    Reset6(sender);
                    return BehaveResult.Success;
                }
                else
                switch (idx6-1)
                {
                    // As in Tick2, node 8 starts in the same tick in which node 7 succeeds.
                    case 0:
                        return Tick6(sender); // Clean return
                    case 1:
                        return Tick6(sender); // Clean return
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                // A failing child resets both children, so the branch restarts at "Fly fast" the
                // next time it is chosen.
                Reset6(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset6(Tree sender)
    {
        // Check if node is active
        if (rst6 == false)
        {
            return;
        }
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        // Clear flag
        rst6 = false;
    }

    // ID = 7
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true; SetActiveComponent(7);
        
        // Same leaf shape as node 3, but with the string "Fly fast".
        BehaveResult result = sender.TickAgent(23, init7, sender, "Fly fast", 0);
        sender.LastTickedAction = 23;
        init7 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset7(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset7(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset7(Tree sender)
    {
        // Check if node is active
        if (rst7 == false)
        {
            return;
        }
        init7 = true;
    // The reset for ID 23 carries "Fly fast", the same string the tick used.
    sender.ResetAgent(23, sender, "Fly fast", 0);
        // Clear flag
        rst7 = false;
    }

    // ID = 8
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true; SetActiveComponent(8);
        
        // Duration 0.3 again, this time guarding node 9.
        BehaveResult result = sender.TickAgent(32, init8, sender, string.Empty, 0.3f);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick9(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset8(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset8(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        init8 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset8(sender);
                    // A failure of this decorator counts as Success for sequence 6, which then
                    // completes.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // While the decorator runs, node 9 is reset and restarted each time it finishes.
                switch (Tick9(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset9(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init8 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset8(Tree sender)
    {
        // Check if node is active
        if (rst8 == false)
        {
            return;
        }
        init8 = true;
    sender.ResetAgent(32, sender, string.Empty, 0.3f);
        Reset9(sender);
        // Clear flag
        rst8 = false;
    }

    // ID = 9
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true; SetActiveComponent(9);
        
        // FlyRandomDir with 0.6, double the 0.3 used by node 5.
        BehaveResult result = sender.TickAgent(13, init9, sender, string.Empty, 0.6f);
        sender.LastTickedAction = 13;
        init9 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset9(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset9(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset9(Tree sender)
    {
        // Check if node is active
        if (rst9 == false)
        {
            return;
        }
        init9 = true;
    sender.ResetAgent(13, sender, string.Empty, 0.6f);
        // Clear flag
        rst9 = false;
    }
    
    // Name
    //
    // idx10
    //
    // id = 10
    // 
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true; SetActiveComponent(10);

        // Tick current child
        BehaveResult result;
        
        // Three children: node 11 (Stop), node 12 (StartAnimation "Fly in place") and node 13
        // (Wait 3).
        switch (idx10)
        {
            case 0:
                result = Tick11(sender);
                break;
            case 1:
                result = Tick12(sender);
                break;
            case 2:
                result = Tick13(sender);
                break;
            default:
                Reset10(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx10++;

                // Check for last node
                if (idx10 >= 3)
                {
                    // Reached when node 13 succeeds, completing the whole branch.
                    Reset10(sender);
                    return BehaveResult.Success;
                }
                else
                switch (idx10-1)
                {
                    // Only cases 1 and 2 recurse. After node 11 succeeds, idx10 is 1 and idx10-1
                    // is 0, which has no case, so Running is returned and node 12 starts on the
                    // next tick. After node 12 succeeds, idx10 is 2 and idx10-1 is 1, so node 13
                    // starts in the same call.
                    case 1:
                        return Tick10(sender); // Clean return
                    case 2:
                        return Tick10(sender); // Clean return
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                // Any failing step resets the branch, so its next activation begins again with
                // Stop.
                Reset10(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset10(Tree sender)
    {
        // Check if node is active
        if (rst10 == false)
        {
            return;
        }
        // All three children are reset; each one acts only if its own rst flag is set.
        idx10 = 0;
        Reset11(sender);
        Reset12(sender);
        Reset13(sender);
        // Clear flag
        rst10 = false;
    }

    // ID = 11
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true; SetActiveComponent(11);
        
        // Stop (ID 25) with an empty string and a float of 0.
        BehaveResult result = sender.TickAgent(25, init11, sender, string.Empty, 0);
        sender.LastTickedAction = 25;
        init11 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset11(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset11(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset11(Tree sender)
    {
        // Check if node is active
        if (rst11 == false)
        {
            return;
        }
        init11 = true;
    sender.ResetAgent(25, sender, string.Empty, 0);
        // Clear flag
        rst11 = false;
    }

    // ID = 12
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true; SetActiveComponent(12);
        
        // StartAnimation with "Fly in place", following the Stop of node 11.
        BehaveResult result = sender.TickAgent(23, init12, sender, "Fly in place", 0);
        sender.LastTickedAction = 23;
        init12 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset12(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset12(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset12(Tree sender)
    {
        // Check if node is active
        if (rst12 == false)
        {
            return;
        }
        init12 = true;
    sender.ResetAgent(23, sender, "Fly in place", 0);
        // Clear flag
        rst12 = false;
    }

    // ID = 13
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true; SetActiveComponent(13);
        
        // Wait (ID 29) with a float of 3; the node stays Running for as long as the Wait handler
        // reports Running.
        BehaveResult result = sender.TickAgent(29, init13, sender, string.Empty, 3);
        sender.LastTickedAction = 29;
        init13 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset13(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset13(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset13(Tree sender)
    {
        // Check if node is active
        if (rst13 == false)
        {
            return;
        }
        init13 = true;
    // The reset for ID 29 repeats the float of 3.
    sender.ResetAgent(29, sender, string.Empty, 3);
        // Clear flag
        rst13 = false;
    }
    
    // Name
    //
    // idx14
    //
    // id = 14
    // 
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true; SetActiveComponent(14);

        // Tick current child
        BehaveResult result;
        
        // Child 0 is node 15 (StartAnimation "Gliding"); child 1 is node 16 (Duration 2 around
        // FlyRandomDirHorisontal 0.9).
        switch (idx14)
        {
            case 0:
                result = Tick15(sender);
                break;
            case 1:
                result = Tick16(sender);
                break;
            default:
                Reset14(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx14++;

                // Check for last node
                if (idx14 >= 2)
                {
                    Reset14(sender);
                    return BehaveResult.Success;
                }
                else
                switch (idx14-1)
                {
                    // Node 16 starts in the same tick in which node 15 succeeds.
                    case 0:
                        return Tick14(sender); // Clean return
                    case 1:
                        return Tick14(sender); // Clean return
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset14(Tree sender)
    {
        // Check if node is active
        if (rst14 == false)
        {
            return;
        }
        idx14 = 0;
        Reset15(sender);
        Reset16(sender);
        // Clear flag
        rst14 = false;
    }

    // ID = 15
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true; SetActiveComponent(15);
        
        // StartAnimation with "Gliding".
        BehaveResult result = sender.TickAgent(23, init15, sender, "Gliding", 0);
        sender.LastTickedAction = 23;
        init15 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset15(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset15(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset15(Tree sender)
    {
        // Check if node is active
        if (rst15 == false)
        {
            return;
        }
        init15 = true;
    sender.ResetAgent(23, sender, "Gliding", 0);
        // Clear flag
        rst15 = false;
    }

    // ID = 16
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true; SetActiveComponent(16);
        
        // Duration with a float of 2, the value shared by decorators 16, 20, 24 and 28.
        BehaveResult result = sender.TickAgent(32, init16, sender, string.Empty, 2);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick17(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset16(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset16(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        init16 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset16(sender);
                    // A failure of the decorator counts as Success for sequence 14.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // While the decorator runs, node 17 is restarted each time it finishes.
                switch (Tick17(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset17(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init16 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset16(Tree sender)
    {
        // Check if node is active
        if (rst16 == false)
        {
            return;
        }
        init16 = true;
    sender.ResetAgent(32, sender, string.Empty, 2);
        Reset17(sender);
        // Clear flag
        rst16 = false;
    }

    // ID = 17
    private BehaveResult Tick17(Tree sender)
    {
        rst17 = true; SetActiveComponent(17);
        
        // FlyRandomDirHorisontal (ID 14) with a float of 0.9.
        BehaveResult result = sender.TickAgent(14, init17, sender, string.Empty, 0.9f);
        sender.LastTickedAction = 14;
        init17 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset17(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset17(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset17(Tree sender)
    {
        // Check if node is active
        if (rst17 == false)
        {
            return;
        }
        init17 = true;
    // The reset for ID 14 repeats 0.9.
    sender.ResetAgent(14, sender, string.Empty, 0.9f);
        // Clear flag
        rst17 = false;
    }
    
    // Name
    //
    // idx18
    //
    // id = 18
    // 
    private BehaveResult Tick18(Tree sender)
    {
        rst18 = true; SetActiveComponent(18);

        // Tick current child
        BehaveResult result;
        
        // Child 0 is node 19 (StartAnimation "Dive"); child 1 is node 20 (Duration 2 around
        // FlyRandomDirHorisontal 1.2).
        switch (idx18)
        {
            case 0:
                result = Tick19(sender);
                break;
            case 1:
                result = Tick20(sender);
                break;
            default:
                Reset18(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx18++;

                // Check for last node
                if (idx18 >= 2)
                {
                    Reset18(sender);
                    return BehaveResult.Success;
                }
                else
                switch (idx18-1)
                {
                    // Node 20 starts in the same tick in which node 19 succeeds.
                    case 0:
                        return Tick18(sender); // Clean return
                    case 1:
                        return Tick18(sender); // Clean return
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset18(Tree sender)
    {
        // Check if node is active
        if (rst18 == false)
        {
            return;
        }
        idx18 = 0;
        Reset19(sender);
        Reset20(sender);
        // Clear flag
        rst18 = false;
    }

    // ID = 19
    private BehaveResult Tick19(Tree sender)
    {
        rst19 = true; SetActiveComponent(19);
        
        // StartAnimation with "Dive".
        BehaveResult result = sender.TickAgent(23, init19, sender, "Dive", 0);
        sender.LastTickedAction = 23;
        init19 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset19(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset19(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset19(Tree sender)
    {
        // Check if node is active
        if (rst19 == false)
        {
            return;
        }
        init19 = true;
    sender.ResetAgent(23, sender, "Dive", 0);
        // Clear flag
        rst19 = false;
    }

    // ID = 20
    private BehaveResult Tick20(Tree sender)
    {
        rst20 = true; SetActiveComponent(20);
        
        // Duration 2 guarding node 21.
        BehaveResult result = sender.TickAgent(32, init20, sender, string.Empty, 2);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick21(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset20(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset20(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        init20 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset20(sender);
                    // A failure of the decorator counts as Success for sequence 18.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // While the decorator runs, node 21 is restarted each time it finishes.
                switch (Tick21(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset21(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init20 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset20(Tree sender)
    {
        // Check if node is active
        if (rst20 == false)
        {
            return;
        }
        init20 = true;
    sender.ResetAgent(32, sender, string.Empty, 2);
        Reset21(sender);
        // Clear flag
        rst20 = false;
    }

    // ID = 21
    private BehaveResult Tick21(Tree sender)
    {
        rst21 = true; SetActiveComponent(21);
        
        // FlyRandomDirHorisontal with 1.2, the largest of the four values used by nodes 17, 21, 25
        // and 29.
        BehaveResult result = sender.TickAgent(14, init21, sender, string.Empty, 1.2f);
        sender.LastTickedAction = 14;
        init21 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset21(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset21(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset21(Tree sender)
    {
        // Check if node is active
        if (rst21 == false)
        {
            return;
        }
        init21 = true;
    sender.ResetAgent(14, sender, string.Empty, 1.2f);
        // Clear flag
        rst21 = false;
    }
    
    // Name
    //
    // idx22
    //
    // id = 22
    // 
    private BehaveResult Tick22(Tree sender)
    {
        rst22 = true; SetActiveComponent(22);

        // Tick current child
        BehaveResult result;
        
        // Child 0 is node 23 (StartAnimation "Fly"); child 1 is node 24 (Duration 2 around
        // FlyRandomDirHorisontal 0.3).
        switch (idx22)
        {
            case 0:
                result = Tick23(sender);
                break;
            case 1:
                result = Tick24(sender);
                break;
            default:
                Reset22(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx22++;

                // Check for last node
                if (idx22 >= 2)
                {
                    Reset22(sender);
                    return BehaveResult.Success;
                }
                else
                switch (idx22-1)
                {
                    // Node 24 starts in the same tick in which node 23 succeeds.
                    case 0:
                        return Tick22(sender); // Clean return
                    case 1:
                        return Tick22(sender); // Clean return
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset22(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset22(Tree sender)
    {
        // Check if node is active
        if (rst22 == false)
        {
            return;
        }
        idx22 = 0;
        Reset23(sender);
        Reset24(sender);
        // Clear flag
        rst22 = false;
    }

    // ID = 23
    private BehaveResult Tick23(Tree sender)
    {
        rst23 = true; SetActiveComponent(23);
        
        // Same ID and string as node 3, but nodes 3 and 23 keep separate init and rst flags, so
        // they run and reset independently.
        BehaveResult result = sender.TickAgent(23, init23, sender, "Fly", 0);
        sender.LastTickedAction = 23;
        init23 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset23(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset23(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset23(Tree sender)
    {
        // Check if node is active
        if (rst23 == false)
        {
            return;
        }
        init23 = true;
    sender.ResetAgent(23, sender, "Fly", 0);
        // Clear flag
        rst23 = false;
    }

    // ID = 24
    private BehaveResult Tick24(Tree sender)
    {
        rst24 = true; SetActiveComponent(24);
        
        // Duration 2 guarding node 25.
        BehaveResult result = sender.TickAgent(32, init24, sender, string.Empty, 2);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick25(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset24(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset24(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        init24 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset24(sender);
                    // A failure of the decorator counts as Success for sequence 22.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // While the decorator runs, node 25 is restarted each time it finishes.
                switch (Tick25(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset25(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init24 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset24(Tree sender)
    {
        // Check if node is active
        if (rst24 == false)
        {
            return;
        }
        init24 = true;
    sender.ResetAgent(32, sender, string.Empty, 2);
        Reset25(sender);
        // Clear flag
        rst24 = false;
    }

    // ID = 25
    private BehaveResult Tick25(Tree sender)
    {
        rst25 = true; SetActiveComponent(25);
        
        // FlyRandomDirHorisontal with 0.3.
        BehaveResult result = sender.TickAgent(14, init25, sender, string.Empty, 0.3f);
        sender.LastTickedAction = 14;
        init25 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset25(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset25(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset25(Tree sender)
    {
        // Check if node is active
        if (rst25 == false)
        {
            return;
        }
        init25 = true;
    sender.ResetAgent(14, sender, string.Empty, 0.3f);
        // Clear flag
        rst25 = false;
    }
    
    // Name
    //
    // idx26
    //
    // id = 26
    // 
    private BehaveResult Tick26(Tree sender)
    {
        rst26 = true; SetActiveComponent(26);

        // Tick current child
        BehaveResult result;
        
        // Child 0 is node 27 (StartAnimation "Fly fast"); child 1 is node 28 (Duration 2 around
        // FlyRandomDirHorisontal 0.6).
        switch (idx26)
        {
            case 0:
                result = Tick27(sender);
                break;
            case 1:
                result = Tick28(sender);
                break;
            default:
                Reset26(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx26++;

                // Check for last node
                if (idx26 >= 2)
                {
                    Reset26(sender);
                    return BehaveResult.Success;
                }
                else
                switch (idx26-1)
                {
                    // Node 28 starts in the same tick in which node 27 succeeds.
                    case 0:
                        return Tick26(sender); // Clean return
                    case 1:
                        return Tick26(sender); // Clean return
                }
                return BehaveResult.Running;

            case BehaveResult.Failure:
                Reset26(sender);
                return BehaveResult.Failure;

            default: // Running or Skipped
                return BehaveResult.Running;
        }
    }

    // Start tree resetter
    private void Reset26(Tree sender)
    {
        // Check if node is active
        if (rst26 == false)
        {
            return;
        }
        idx26 = 0;
        Reset27(sender);
        Reset28(sender);
        // Clear flag
        rst26 = false;
    }

    // ID = 27
    private BehaveResult Tick27(Tree sender)
    {
        rst27 = true; SetActiveComponent(27);
        
        // Same ID and string as node 7, with its own init and rst flags.
        BehaveResult result = sender.TickAgent(23, init27, sender, "Fly fast", 0);
        sender.LastTickedAction = 23;
        init27 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset27(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset27(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset27(Tree sender)
    {
        // Check if node is active
        if (rst27 == false)
        {
            return;
        }
        init27 = true;
    sender.ResetAgent(23, sender, "Fly fast", 0);
        // Clear flag
        rst27 = false;
    }

    // ID = 28
    private BehaveResult Tick28(Tree sender)
    {
        rst28 = true; SetActiveComponent(28);
        
        // Duration 2 guarding node 29.
        BehaveResult result = sender.TickAgent(32, init28, sender, string.Empty, 2);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick29(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset28(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset28(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        init28 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset28(sender);
                    // A failure of the decorator counts as Success for sequence 26.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // While the decorator runs, node 29 is restarted each time it finishes.
                switch (Tick29(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset29(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init28 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset28(Tree sender)
    {
        // Check if node is active
        if (rst28 == false)
        {
            return;
        }
        init28 = true;
    sender.ResetAgent(32, sender, string.Empty, 2);
        Reset29(sender);
        // Clear flag
        rst28 = false;
    }

    // ID = 29
    private BehaveResult Tick29(Tree sender)
    {
        rst29 = true; SetActiveComponent(29);
        
        // FlyRandomDirHorisontal with 0.6.
        BehaveResult result = sender.TickAgent(14, init29, sender, string.Empty, 0.6f);
        sender.LastTickedAction = 14;
        init29 = (result != BehaveResult.Running);
        
        // Return for children
        switch (result)
        {
            case BehaveResult.Success:
                 // Reset children
                Reset29(sender);

                // Return success
                return BehaveResult.Success;
         
            case BehaveResult.Failure:
				
                 // Reset children
                Reset29(sender);

					// Return failure
					return BehaveResult.Failure;
				

            default: // or Running result
                return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset29(Tree sender)
    {
        // Check if node is active
        if (rst29 == false)
        {
            return;
        }
        init29 = true;
    sender.ResetAgent(14, sender, string.Empty, 0.6f);
        // Clear flag
        rst29 = false;
    }

    // ID = 30
    private BehaveResult Tick30(Tree sender)
    {
        // The plugin node has no init flag of its own; it marks itself active so that Reset30 will
        // reach ref30.
        rst30 = true; 
        // Makes ActiveReferenceTree point at ref30 while the plugin is ticked.
        SetActiveComponent(30);

        // Tick active component
        BehaveResult result = ref30.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        // Return for children
        switch (result)
        {
            // When the plugin finishes either way, Reset30 resets it so its next activation starts
            // fresh; Running is passed up unchanged.
            case BehaveResult.Success:
                    // Reset children
                    Reset30(sender);

                    // Return success
                    return BehaveResult.Success;

            case BehaveResult.Failure:
				
                    // Reset children
                    Reset30(sender);

                    // Return failure
                    return BehaveResult.Failure;
				

            default: // or Running result
                 return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset30(Tree sender)
    {
        // Check if node is active
        if (rst30 == false)
        {
            // Only a plugin ticked since its last reset is reset, and that reset passes sender's
            // agent and data, as the tick did.
            return;
        }

        // Clear component
        ref30.Reset(sender.ActiveAgent, sender, sender.ActiveData);

        // Clear flag
        rst30 = false;
    }
    
    // IfNotGroundedDecorator
    //
    // ID = 31
    private BehaveResult Tick31(Tree sender)
    {
        // Root child 0: the not-grounded decorator (ID 36, float 0) guarding the priority
        // selector.
        rst31 = true; SetActiveComponent(31);
        
        BehaveResult result = sender.TickAgent(36, init31, sender, string.Empty, 0);
        sender.LastTickedDecorator = 36;
        switch (result)
        {
            case BehaveResult.Success:
                // On decorator Success, the selector runs in the same call, and its result decides
                // this node's result.
                switch (Tick1(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset31(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset31(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        // init31 is cleared, so later ID 36 calls pass init false while the
                        // selector runs.
                        init31 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset31(sender);
                    // When the decorator fails, the selector is skipped and Success is reported,
                    // so the root sequence moves on to node 32 on the next root tick.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // While the decorator reports Running, the selector is ticked. If its branch
                // finishes, Reset1 sets init1 again, so the next tick asks the agent for a new
                // priority, and this node stays Running.
                switch (Tick1(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset1(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init31 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset31(Tree sender)
    {
        // Check if node is active
        if (rst31 == false)
        {
            return;
        }
        // init31 is restored, then ID 36 is reset, and then the selector together with whichever
        // branch ran.
        init31 = true;
    sender.ResetAgent(36, sender, string.Empty, 0);
        Reset1(sender);
        // Clear flag
        rst31 = false;
    }
    
    // IfGroundedDecorator
    //
    // ID = 32
    private BehaveResult Tick32(Tree sender)
    {
        // Root child 1: the grounded decorator (ID 34, float 0) guarding plugin 33.
        rst32 = true; SetActiveComponent(32);
        
        BehaveResult result = sender.TickAgent(34, init32, sender, string.Empty, 0);
        sender.LastTickedDecorator = 34;
        switch (result)
        {
            case BehaveResult.Success:
                // On decorator Success, plugin 33 is ticked in the same call, and its result
                // decides this node's result.
                switch (Tick33(sender))
                {
                    case BehaveResult.Success:
                        // Reset children
                        Reset32(sender);

                        // Return success
                        return BehaveResult.Success;
                    
                    case BehaveResult.Failure:
						
                        // Reset children
                        Reset32(sender);
						
							// Return failure
							return BehaveResult.Failure;
						

                    default: // or Running result
                        init32 = false;
                        return BehaveResult.Running;
                }
                break;
            
            case BehaveResult.Failure:
                    // Reset children
                    Reset32(sender);
                    // If the grounded decorator fails, the plugin is skipped and Success is
                    // reported, which completes the root sequence.
                    return BehaveResult.Success; // Successful behaviour to out fail node
            
            default:
                // While the decorator reports Running, the plugin is ticked and is reset each time
                // it finishes, so it starts over on the next call.
                switch (Tick33(sender))
                {
                    case BehaveResult.Success:
                            // Reset children
                            Reset33(sender);
                            break; // Continue regularly
                    
                    case BehaveResult.Failure:
                            goto case BehaveResult.Success; // Continue regularly
                }
                    
                    init32 = false;
                    return BehaveResult.Running;
        }
        
    }

    // Reset tree
    private void Reset32(Tree sender)
    {
        // Check if node is active
        if (rst32 == false)
        {
            return;
        }
        // init32 is restored, then ID 34 is reset before the plugin below it.
        init32 = true;
    sender.ResetAgent(34, sender, string.Empty, 0);
        Reset33(sender);
        // Clear flag
        rst32 = false;
    }

    // Plugin reference
    //
    // ID = 33
    private BehaveResult Tick33(Tree sender)
    {
        // Ticked with sender's agent and data, exactly as node 30 is.
        rst33 = true; 
        // Makes ActiveReferenceTree point at ref33 while the plugin is ticked.
        SetActiveComponent(33);

        // Tick active component
        BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        // Return for children
        switch (result)
        {
            // A finished plugin is reset at once; a Running result is passed up unchanged.
            case BehaveResult.Success:
                    // Reset children
                    Reset33(sender);

                    // Return success
                    return BehaveResult.Success;

            case BehaveResult.Failure:
					
                    // Reset children
                    Reset33(sender);

				// Return failure
                    return BehaveResult.Failure;
				

            default: // or Running result
                 return BehaveResult.Running;
        }
    }

    // Reset tree
    private void Reset33(Tree sender)
    {
        // Check if node is active
        if (rst33 == false)
        {
            // Only a plugin ticked since its last reset is reset.
            return;
        }

        // Clear component
        ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);

        // Clear flag
        rst33 = false;
    }
    
}
