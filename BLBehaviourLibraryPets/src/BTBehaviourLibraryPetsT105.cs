/*
 * Runs one fixed behaviour tree for an agent through the Behave runtime: Tick enters Tick0, and
 * each private TickN and ResetN pair below stands for one node of that tree. Sequence nodes keep
 * their place in an idxN field. Decorator nodes call back into the sender through TickAgent with a
 * fixed id and float parameter. Reference nodes pass the tick to a nested tree held in a refN
 * field. TickAgent and ResetAgent route each id to init, tick and reset delegates, falling back to
 * the sender's active agent, and per-node rstN flags limit resets to nodes that ran.
 */
using Behave.Runtime;
/// <summary>
/// Component ids name the nodes. 0 is a sequence of 1 and 36, and 1 is decorator 40 over 2. 2 is a
/// sequence of 3 and 27, 3 is decorator 46 over 4, and 4 is a sequence of 5 and 7. 5 is decorator
/// 51 over reference 6, and 7 is decorator 48 over 8. The deeper parts under 8, 19, 27 and 28 are
/// traced on those methods. SetActiveComponent records which of these ids is being entered.
/// </summary>
public class BTBehaviourLibraryPetsT105 : Behave.Runtime.Tree
{
    /// <summary>
    /// Id of the node most recently entered by a TickN method, written through SetActiveComponent.
    /// It starts at -1 and keeps its last value after a tick ends, so between ticks it names the
    /// last node touched, not a node that is still running.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action or decorator id being dispatched by TickAgent or ResetAgent. Both methods put it back
    /// to -1 on the way out, so it only holds a real id while a forward or the agent fallback is
    /// running.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String and float parameters of the current dispatch. Every node in this tree passes an empty
    /// string, and the float is 0, 25 or 35 depending on the node. TickAgent returns both to empty
    /// and 0 once it has dispatched.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0f;
    /// <summary>
    /// Agent and user data of the Tick or Reset in progress. Both are set on entry and nulled
    /// before those methods return, so they read as null outside a tick or reset.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Context exposed through ActiveContext as an int. The setter casts any int without a range
    /// check, and Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Nested tree of the active component when that component is a reference node, otherwise null.
    /// SetActiveComponent keeps it in step with activeComponent.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree = null;
    /// <summary>
    /// Last action and decorator reported through the LastTickedAction and LastTickedDecorator
    /// setters. lastTicked mirrors whichever of the two was written last. Reset writes the two enum
    /// fields directly, so it returns them to Unknown but leaves lastTicked unchanged.
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Time read from Resources.Time at the start of each Tick. Reset does not change it.
    /// </summary>
    private float lastTickTime = 0f;
    private int lastTicked = 0;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it to decide whether to run at once or to
    /// leave a request in resetRequest for Tick to carry out.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit. Unlike the id and the
    /// parameters, it is not cleared when the dispatch ends.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Each decorator node N has an initN flag. While the flag is true, that node's next TickAgent
    /// call passes init true, so the id's init forward runs first. The node clears the flag once it
    /// reports Running, and its ResetN sets it back to true, so the init forward runs once per
    /// activation. Example: node 1 ticks decorator 40 with init true and returns Running. Later
    /// ticks pass false until Reset1 runs.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    /// <summary>
    /// Nested tree for reference node 6. Each refN field is its own instance, so ref6 and ref26
    /// share a type but keep separate running state. The same holds for ref14 and ref23, and for
    /// ref16 and ref25.
    /// </summary>
    private BTBehaviourLibraryPetsT120 ref6 = new BTBehaviourLibraryPetsT120();
    /// <summary>
    /// Forward delegates come in threes per id. The AIF, ATF and ARF fields hold the init, tick and
    /// reset forwards for an action, and the DIF, DTF and DRF fields do the same for a decorator.
    /// These three serve id 25, which ReflectForwards pairs with the name StopAction. A null field
    /// makes TickAgent or ResetAgent fall back to the sender's active agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop = null;
    private Behave.Runtime.TickForward ATFStop = null;
    private Behave.Runtime.ResetForward ARFStop = null;
    private bool init7 = true;
    private Behave.Runtime.TickForward AIFStartAnimation = null;
    private Behave.Runtime.TickForward ATFStartAnimation = null;
    private Behave.Runtime.ResetForward ARFStartAnimation = null;
    private bool init9 = true;
    private bool init11 = true;
    private bool init13 = true;
    /// <summary>
    /// Reference tree for node 14, which sits under decorator 35 in node 13. SetActiveComponent(14)
    /// makes it the ActiveReferenceTree while that node is being entered.
    /// </summary>
    private BTBehaviourLibraryPetsT110 ref14 = new BTBehaviourLibraryPetsT110();
    private Behave.Runtime.TickForward AIFFacePlayer = null;
    private Behave.Runtime.TickForward ATFFacePlayer = null;
    private Behave.Runtime.ResetForward ARFFacePlayer = null;
    private bool init15 = true;
    /// <summary>
    /// Reference tree for node 16, under decorator 33 in node 15. It has the same type as ref25,
    /// which plays the same role under node 24.
    /// </summary>
    private BTBehaviourLibraryPetsT111 ref16 = new BTBehaviourLibraryPetsT111();
    private Behave.Runtime.TickForward AIFJump = null;
    private Behave.Runtime.TickForward ATFJump = null;
    private Behave.Runtime.ResetForward ARFJump = null;
    private bool init17 = true;
    /// <summary>
    /// Reference tree for node 18, the only child of decorator 50 in node 17.
    /// </summary>
    private BTBehaviourLibraryPetsT119 ref18 = new BTBehaviourLibraryPetsT119();
    private Behave.Runtime.TickForward AIFFly = null;
    private Behave.Runtime.TickForward ATFFly = null;
    private Behave.Runtime.ResetForward ARFFly = null;
    private bool init20 = true;
    private Behave.Runtime.TickForward AIFDragonSeekTarget = null;
    private Behave.Runtime.TickForward ATFDragonSeekTarget = null;
    private Behave.Runtime.ResetForward ARFDragonSeekTarget = null;
    private bool init22 = true;
    /// <summary>
    /// Reference tree for node 23. It has the same type as ref14 and sits in the matching place,
    /// under decorator 35, in the second branch that starts at node 20.
    /// </summary>
    private BTBehaviourLibraryPetsT110 ref23 = new BTBehaviourLibraryPetsT110();
    private Behave.Runtime.TickForward AIFSeekTarget = null;
    private Behave.Runtime.TickForward ATFSeekTarget = null;
    private Behave.Runtime.ResetForward ARFSeekTarget = null;
    private bool init24 = true;
    private BTBehaviourLibraryPetsT111 ref25 = new BTBehaviourLibraryPetsT111();
    /// <summary>
    /// Reference tree for node 26. It has the same type as ref6 and is ticked after node 20
    /// completes within sequence 19.
    /// </summary>
    private BTBehaviourLibraryPetsT120 ref26 = new BTBehaviourLibraryPetsT120();
    private Behave.Runtime.TickForward AIFStopFlying = null;
    private Behave.Runtime.TickForward ATFStopFlying = null;
    private Behave.Runtime.ResetForward ARFStopFlying = null;
    private bool init27 = true;
    private Behave.Runtime.TickForward AIFDragonSeekPlayer = null;
    private Behave.Runtime.TickForward ATFDragonSeekPlayer = null;
    private Behave.Runtime.ResetForward ARFDragonSeekPlayer = null;
    private bool init29 = true;
    private Behave.Runtime.TickForward AIFSeekPlayer = null;
    private Behave.Runtime.TickForward ATFSeekPlayer = null;
    private Behave.Runtime.ResetForward ARFSeekPlayer = null;
    private bool init31 = true;
    /// <summary>
    /// Reference tree for node 32, under decorator 35 in node 31. It, ref34, ref35 and ref36 are
    /// each reached through exactly one TickN and one ResetN.
    /// </summary>
    private BTBehaviourLibraryPetsT117 ref32 = new BTBehaviourLibraryPetsT117();
    private Behave.Runtime.TickForward AIFWait = null;
    private Behave.Runtime.TickForward ATFWait = null;
    private Behave.Runtime.ResetForward ARFWait = null;
    private bool init33 = true;
    private BTBehaviourLibraryPetsT118 ref34 = new BTBehaviourLibraryPetsT118();
    private BTBehaviourLibraryPetsT123 ref35 = new BTBehaviourLibraryPetsT123();
    private Behave.Runtime.TickForward AIFDieEffect = null;
    private Behave.Runtime.TickForward ATFDieEffect = null;
    private Behave.Runtime.ResetForward ARFDieEffect = null;
    private Behave.Runtime.TickForward AIFTeleportToPlayer = null;
    private Behave.Runtime.TickForward ATFTeleportToPlayer = null;
    private Behave.Runtime.ResetForward ARFTeleportToPlayer = null;
    private Behave.Runtime.TickForward AIFNotifyDeath = null;
    private Behave.Runtime.TickForward ATFNotifyDeath = null;
    private Behave.Runtime.ResetForward ARFNotifyDeath = null;
    private Behave.Runtime.TickForward AIFPetLoseExperience = null;
    private Behave.Runtime.TickForward ATFPetLoseExperience = null;
    private Behave.Runtime.ResetForward ARFPetLoseExperience = null;
    private Behave.Runtime.TickForward AIFDestroy = null;
    private Behave.Runtime.TickForward ATFDestroy = null;
    private Behave.Runtime.ResetForward ARFDestroy = null;
    private Behave.Runtime.TickForward AIFWalkRandomDir = null;
    private Behave.Runtime.TickForward ATFWalkRandomDir = null;
    private Behave.Runtime.ResetForward ARFWalkRandomDir = null;
    private Behave.Runtime.TickForward AIFFlyRandomDir = null;
    private Behave.Runtime.TickForward ATFFlyRandomDir = null;
    private Behave.Runtime.ResetForward ARFFlyRandomDir = null;
    /// <summary>
    /// Reference tree for node 36, the second child of the root sequence.
    /// </summary>
    private BTBehaviourLibraryPetsT112 ref36 = new BTBehaviourLibraryPetsT112();
    private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal = null;
    private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal = null;
    private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal = null;
    private Behave.Runtime.TickForward AIFEvadeTarget = null;
    private Behave.Runtime.TickForward ATFEvadeTarget = null;
    private Behave.Runtime.ResetForward ARFEvadeTarget = null;
    private Behave.Runtime.TickForward AIFAttackWizard = null;
    private Behave.Runtime.TickForward ATFAttackWizard = null;
    private Behave.Runtime.ResetForward ARFAttackWizard = null;
    private Behave.Runtime.TickForward AIFAttack = null;
    private Behave.Runtime.TickForward ATFAttack = null;
    private Behave.Runtime.ResetForward ARFAttack = null;
    /// <summary>
    /// Decorator triples start here. This one serves id 46, which ReflectForwards pairs with
    /// WhilePlayerInRangeDecorator. TickAgent and ResetAgent treat decorator triples exactly like
    /// the action triples above.
    /// </summary>
    private Behave.Runtime.TickForward DIFWhilePlayerInRange = null;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange = null;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange = null;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange = null;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange = null;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange = null;
    private Behave.Runtime.TickForward DIFIfRandom = null;
    private Behave.Runtime.TickForward DTFIfRandom = null;
    private Behave.Runtime.ResetForward DRFIfRandom = null;
    private Behave.Runtime.TickForward DIFIfNotFlying = null;
    private Behave.Runtime.TickForward DTFIfNotFlying = null;
    private Behave.Runtime.ResetForward DRFIfNotFlying = null;
    private Behave.Runtime.TickForward DIFIfFlying = null;
    private Behave.Runtime.TickForward DTFIfFlying = null;
    private Behave.Runtime.ResetForward DRFIfFlying = null;
    private Behave.Runtime.TickForward DIFIfTargetHigh = null;
    private Behave.Runtime.TickForward DTFIfTargetHigh = null;
    private Behave.Runtime.ResetForward DRFIfTargetHigh = null;
    private Behave.Runtime.TickForward DIFIfGrounded = null;
    private Behave.Runtime.TickForward DTFIfGrounded = null;
    private Behave.Runtime.ResetForward DRFIfGrounded = null;
    private Behave.Runtime.TickForward DIFWhileHealth = null;
    private Behave.Runtime.TickForward DTFWhileHealth = null;
    private Behave.Runtime.ResetForward DRFWhileHealth = null;
    private Behave.Runtime.TickForward DIFWhileNotHealth = null;
    private Behave.Runtime.TickForward DTFWhileNotHealth = null;
    private Behave.Runtime.ResetForward DRFWhileNotHealth = null;
    private Behave.Runtime.TickForward DIFIfPlayerHigh = null;
    private Behave.Runtime.TickForward DTFIfPlayerHigh = null;
    private Behave.Runtime.ResetForward DRFIfPlayerHigh = null;
    private Behave.Runtime.TickForward DIFDuration = null;
    private Behave.Runtime.TickForward DTFDuration = null;
    private Behave.Runtime.ResetForward DRFDuration = null;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange = null;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange = null;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange = null;
    private Behave.Runtime.TickForward DIFWhileTargetInRange = null;
    private Behave.Runtime.TickForward DTFWhileTargetInRange = null;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange = null;
    private Behave.Runtime.TickForward DIFWhileNotCreative = null;
    private Behave.Runtime.TickForward DTFWhileNotCreative = null;
    private Behave.Runtime.ResetForward DRFWhileNotCreative = null;
    private Behave.Runtime.TickForward DIFWhileTargetIsLoot = null;
    private Behave.Runtime.TickForward DTFWhileTargetIsLoot = null;
    private Behave.Runtime.ResetForward DRFWhileTargetIsLoot = null;
    private Behave.Runtime.TickForward DIFWhileTargetIsMob = null;
    private Behave.Runtime.TickForward DTFWhileTargetIsMob = null;
    private Behave.Runtime.ResetForward DRFWhileTargetIsMob = null;
    /// <summary>
    /// Id 40, paired with WhileAliveDecorator, is the decorator at node 1. Its forwards are
    /// dispatched on every tick while the root sequence is still on its first child.
    /// </summary>
    private Behave.Runtime.TickForward DIFWhileAlive = null;
    private Behave.Runtime.TickForward DTFWhileAlive = null;
    private Behave.Runtime.ResetForward DRFWhileAlive = null;

    /// <summary>
    /// Builds the tree without an agent. Only the runtime is initialised, and base.Init is not
    /// called. Every forward stays null until SetInitForward, SetTickForward, SetResetForward or
    /// ReflectForwards fills it.
    /// </summary>
    internal BTBehaviourLibraryPetsT105 ()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Initialises the runtime first, then binds the agent through base.Init. Only after that, and
    /// only if reflectAgent is set, does it hand the agent to ReflectForwards. A false flag leaves
    /// every forward null.
    /// </summary>
    internal BTBehaviourLibraryPetsT105 (Behave.Runtime.IAgent agent, bool reflectAgent)
    {	
        Behave.Runtime.Core.Init ();
    	
    	base.Init(agent);
    		if(reflectAgent)
    			ReflectForwards(agent);
    }

    /// <summary>
    /// Shorthand for the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryPetsT105 (Behave.Runtime.IAgent agent) : this (agent, true)
    {
    }

    /// <summary>
    /// Tells the runtime which enum the action ids of this tree belong to.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    public override bool TickActive { get { return tickActive; } }

    /// <summary>
    /// Stored as the library's context enum. Any int is accepted and cast as it is.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

    /// <summary>
    /// Fixed at 3 for this tree; no instance state changes it.
    /// </summary>
    public override float Frequency { get { return (float)3; } }

    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// Last action or decorator id written through the two setters below. Example: setting
    /// LastTickedAction to 25 and then LastTickedDecorator to 40 leaves LastTicked at 40.
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// Writing an action also overwrites lastTicked, so action and decorator reports share one
    /// slot.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            // Set last ticked
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            // Set last ticked
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime { get { return lastTickTime; } }

    /// <summary>
    /// Fixed tree name, also used as the ToString result.
    /// </summary>
    public override string Name { get { return "PHOENIX/Behaviour"; } }

    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// Reports the init flag passed to the latest TickAgent call. Code running inside a dispatch
    /// can use it to tell a node's first tick from later ones.
    /// </summary>
    public override bool TickInit { get { return init; } }

    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    /// <summary>
    /// Constant size value for this tree; nothing in this class reads it.
    /// </summary>
    public override int DataSize { get { return 2516; } }

    public override bool DebugAvailable { get { return false; } }

    /// <summary>
    /// This tree has no debug data and no asset bytes; both answers are fixed.
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Always reports true, and the setter ignores what it is given.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records the node being entered and picks its nested tree. Only the eleven reference ids 6,
    /// 14, 16, 18, 23, 25, 26, 32, 34, 35 and 36 have one. Every other id, such as 13 for a
    /// decorator node or 12 for a sequence, sets ActiveReferenceTree to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch(id)
        {
            case 14:
            {activeReferenceTree = ref14; break;}
            case 16:
            {activeReferenceTree = ref16; break;}
            case 18:
            {activeReferenceTree = ref18; break;}
            case 23:
            {activeReferenceTree = ref23; break;}
            case 25:
            {activeReferenceTree = ref25; break;}
            case 26:
            {activeReferenceTree = ref26; break;}
            case 32:
            {activeReferenceTree = ref32; break;}
            case 34:
            {activeReferenceTree = ref34; break;}
            case 35:
            {activeReferenceTree = ref35; break;}
            case 36:
            {activeReferenceTree = ref36; break;}
            case 6:
            {activeReferenceTree = ref6; break;}
            default:
            {activeReferenceTree = null; break;}
        }
    }

    /// <summary>
    /// Entry point for one tick. It stamps the time and exposes agent and data for the duration of
    /// Tick0, then clears them. Code called during the tick can read them through ActiveAgent and
    /// ActiveData, and nothing can read them afterwards.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Raised before Tick0, so a Reset that arrives from inside the tick is postponed and does
        // not tear down nodes that are partway through returning.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // The sender, not necessarily this tree, is what every node calls TickAgent on and reads
        // ActiveAgent and ActiveData from.
        Behave.Runtime.BehaveResult result = Tick0 (sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset requested during Tick0 runs here, after tickActive is false, with the same
        // agent, sender and data. The tick's result is still returned unchanged, even though the
        // nodes behind it have now been reset.
        if(resetRequest)
            Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Resets every node that has run since the last reset, then clears the reported action,
    /// decorator and context.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // When called while Tick0 is on the stack, the reset is only recorded. Tick performs it
        // once Tick0 has returned.
        if(tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 walks down the tree and stops at any node whose rstN flag is false. Nodes that
        // never ran therefore get no ResetAgent call and no nested Reset.
        Reset0 (sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator id to its forwards. With init true, the init forward runs
    /// first, and a Failure from it is returned at once without running the tick forward. Otherwise
    /// the result comes from the tick forward, or from the sender's active agent Tick when no tick
    /// forward is bound. An init forward that returns Success or Running does not decide the
    /// result.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult agentRes = Behave.Runtime.BehaveResult.Success;
        // The parameters are published before any forward runs, so a forward can read them through
        // ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
            // Id 25, paired with StopAction. Every case below repeats this shape with its own
            // triple. The break inside the inner if leaves the whole switch, which skips the tick
            // forward.
            case 25:
            {
                if(init && AIFStop != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFStop(sender);
                    // Example: an init forward that returns Failure on a node's first tick makes
                    // the whole call return Failure. The same init forward returning Running is
                    // ignored, and the tick forward decides.
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFStop != null)
                    agentRes = ATFStop(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 23:
            {
                if(init && AIFStartAnimation != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFStartAnimation(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFStartAnimation != null)
                    agentRes = ATFStartAnimation(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 11:
            {
                if(init && AIFFacePlayer != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFFacePlayer(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFFacePlayer != null)
                    agentRes = ATFFacePlayer(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 16:
            {
                if(init && AIFJump != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFJump(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFJump != null)
                    agentRes = ATFJump(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 12:
            {
                if(init && AIFFly != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFFly(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFFly != null)
                    agentRes = ATFFly(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 8:
            {
                if(init && AIFDragonSeekTarget != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFDragonSeekTarget(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFDragonSeekTarget != null)
                    agentRes = ATFDragonSeekTarget(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 22:
            {
                if(init && AIFSeekTarget != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFSeekTarget(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFSeekTarget != null)
                    agentRes = ATFSeekTarget(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 26:
            {
                if(init && AIFStopFlying != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFStopFlying(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFStopFlying != null)
                    agentRes = ATFStopFlying(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 7:
            {
                if(init && AIFDragonSeekPlayer != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFDragonSeekPlayer(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFDragonSeekPlayer != null)
                    agentRes = ATFDragonSeekPlayer(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 21:
            {
                if(init && AIFSeekPlayer != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFSeekPlayer(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFSeekPlayer != null)
                    agentRes = ATFSeekPlayer(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 29:
            {
                if(init && AIFWait != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFWait(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFWait != null)
                    agentRes = ATFWait(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 6:
            {
                if(init && AIFDieEffect != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFDieEffect(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFDieEffect != null)
                    agentRes = ATFDieEffect(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 27:
            {
                if(init && AIFTeleportToPlayer != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFTeleportToPlayer(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFTeleportToPlayer != null)
                    agentRes = ATFTeleportToPlayer(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 19:
            {
                if(init && AIFNotifyDeath != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFNotifyDeath(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFNotifyDeath != null)
                    agentRes = ATFNotifyDeath(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 20:
            {
                if(init && AIFPetLoseExperience != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFPetLoseExperience(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFPetLoseExperience != null)
                    agentRes = ATFPetLoseExperience(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 5:
            {
                if(init && AIFDestroy != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFDestroy(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFDestroy != null)
                    agentRes = ATFDestroy(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 30:
            {
                if(init && AIFWalkRandomDir != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFWalkRandomDir(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFWalkRandomDir != null)
                    agentRes = ATFWalkRandomDir(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 13:
            {
                if(init && AIFFlyRandomDir != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFFlyRandomDir(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFFlyRandomDir != null)
                    agentRes = ATFFlyRandomDir(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 14:
            {
                if(init && AIFFlyRandomDirHorisontal != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFFlyRandomDirHorisontal(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFFlyRandomDirHorisontal != null)
                    agentRes = ATFFlyRandomDirHorisontal(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 10:
            {
                if(init && AIFEvadeTarget != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFEvadeTarget(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFEvadeTarget != null)
                    agentRes = ATFEvadeTarget(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 4:
            {
                if(init && AIFAttackWizard != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFAttackWizard(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFAttackWizard != null)
                    agentRes = ATFAttackWizard(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 1:
            {
                if(init && AIFAttack != null)
                {
                    Behave.Runtime.BehaveResult ars = AIFAttack(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(ATFAttack != null)
                    agentRes = ATFAttack(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Decorator ids start here; this one is id 46. Node 3 dispatches it with float 25 and
            // node 29 with float 35, so the two calls differ in ActiveFloatParameter. The calling
            // node reads the result: Success ticks its child, Failure ends the node as Success,
            // and anything else ticks the child while the decorator keeps running.
            case 46:
            {
                if(init && DIFWhilePlayerInRange != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhilePlayerInRange(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhilePlayerInRange != null)
                    agentRes = DTFWhilePlayerInRange(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 47 is dispatched only by node 27, with float 25.
            case 47:
            {
                if(init && DIFWhilePlayerNotInRange != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhilePlayerNotInRange(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhilePlayerNotInRange != null)
                    agentRes = DTFWhilePlayerNotInRange(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 38:
            {
                if(init && DIFIfRandom != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFIfRandom(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFIfRandom != null)
                    agentRes = DTFIfRandom(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 35 is dispatched by three nodes, 13, 22 and 31, all with an empty string and 0,
            // so the same forwards serve each of them. Each node keeps its own init flag.
            case 35:
            {
                if(init && DIFIfNotFlying != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFIfNotFlying(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFIfNotFlying != null)
                    agentRes = DTFIfNotFlying(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 33 is dispatched by nodes 15, 24 and 33, again with an empty string and 0 and
            // with separate init flags.
            case 33:
            {
                if(init && DIFIfFlying != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFIfFlying(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFIfFlying != null)
                    agentRes = DTFIfFlying(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 39:
            {
                if(init && DIFIfTargetHigh != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFIfTargetHigh(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFIfTargetHigh != null)
                    agentRes = DTFIfTargetHigh(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 34:
            {
                if(init && DIFIfGrounded != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFIfGrounded(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFIfGrounded != null)
                    agentRes = DTFIfGrounded(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 43:
            {
                if(init && DIFWhileHealth != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileHealth(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileHealth != null)
                    agentRes = DTFWhileHealth(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 45:
            {
                if(init && DIFWhileNotHealth != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileNotHealth(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileNotHealth != null)
                    agentRes = DTFWhileNotHealth(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 37:
            {
                if(init && DIFIfPlayerHigh != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFIfPlayerHigh(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFIfPlayerHigh != null)
                    agentRes = DTFIfPlayerHigh(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 32:
            {
                if(init && DIFDuration != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFDuration(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFDuration != null)
                    agentRes = DTFDuration(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 51 is dispatched only by node 5, with float 25.
            case 51:
            {
                if(init && DIFWhileTargetNotInRange != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileTargetNotInRange(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileTargetNotInRange != null)
                    agentRes = DTFWhileTargetNotInRange(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 48 is dispatched only by node 7, with float 25.
            case 48:
            {
                if(init && DIFWhileTargetInRange != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileTargetInRange(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileTargetInRange != null)
                    agentRes = DTFWhileTargetInRange(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 44 is dispatched only by node 9, with float 0.
            case 44:
            {
                if(init && DIFWhileNotCreative != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileNotCreative(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileNotCreative != null)
                    agentRes = DTFWhileNotCreative(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 49 is dispatched by nodes 11 and 20, both with float 0.
            case 49:
            {
                if(init && DIFWhileTargetIsLoot != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileTargetIsLoot(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileTargetIsLoot != null)
                    agentRes = DTFWhileTargetIsLoot(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 50 is dispatched only by node 17, with float 0.
            case 50:
            {
                if(init && DIFWhileTargetIsMob != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileTargetIsMob(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileTargetIsMob != null)
                    agentRes = DTFWhileTargetIsMob(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 40 is dispatched only by node 1, with float 0.
            case 40:
            {
                if(init && DIFWhileAlive != null)
                {
                    Behave.Runtime.BehaveResult ars = DIFWhileAlive(sender);
                    if(ars == Behave.Runtime.BehaveResult.Failure)
                    {
                        agentRes = ars;
                        break;
                    }
                }
                if(DTFWhileAlive != null)
                    agentRes = DTFWhileAlive(sender);
                else
                    agentRes = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Ids with no case log an error and return Failure. Every id this tree's nodes pass
            // has a case, so this branch is reached only when another caller passes an unknown id.
            // If a decorator node received this Failure, it would report Success.
            default:
            {
                Behave.Runtime.Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
                agentRes = Behave.Runtime.BehaveResult.Failure;
                break;
            }
        }
        // Cleared after every dispatch, including the init-Failure paths that break out early, so
        // the next call starts from -1, an empty string and 0.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return agentRes;
    }

    /// <summary>
    /// Mirrors TickAgent for resets. A bound reset forward handles the id and the method returns at
    /// once. Otherwise the sender's active agent Reset is called. Ids with no case get no error
    /// here and also fall through to the agent.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 25: {
                // On this early-return path only activeID is reset. ActiveStringParameter and
                // ActiveFloatParameter keep the values passed in until the next dispatch writes
                // them.
                if(ARFStop != null) {
                    ARFStop (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 23: {
                if(ARFStartAnimation != null) {
                    ARFStartAnimation (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 11: {
                if(ARFFacePlayer != null) {
                    ARFFacePlayer (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 16: {
                if(ARFJump != null) {
                    ARFJump (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 12: {
                if(ARFFly != null) {
                    ARFFly (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 8: {
                if(ARFDragonSeekTarget != null) {
                    ARFDragonSeekTarget (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 22: {
                if(ARFSeekTarget != null) {
                    ARFSeekTarget (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 26: {
                if(ARFStopFlying != null) {
                    ARFStopFlying (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 7: {
                if(ARFDragonSeekPlayer != null) {
                    ARFDragonSeekPlayer (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 21: {
                if(ARFSeekPlayer != null) {
                    ARFSeekPlayer (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 29: {
                if(ARFWait != null) {
                    ARFWait (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 6: {
                if(ARFDieEffect != null) {
                    ARFDieEffect (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 27: {
                if(ARFTeleportToPlayer != null) {
                    ARFTeleportToPlayer (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 19: {
                if(ARFNotifyDeath != null) {
                    ARFNotifyDeath (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 20: {
                if(ARFPetLoseExperience != null) {
                    ARFPetLoseExperience (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 5: {
                if(ARFDestroy != null) {
                    ARFDestroy (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 30: {
                if(ARFWalkRandomDir != null) {
                    ARFWalkRandomDir (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 13: {
                if(ARFFlyRandomDir != null) {
                    ARFFlyRandomDir (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 14: {
                if(ARFFlyRandomDirHorisontal != null) {
                    ARFFlyRandomDirHorisontal (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 10: {
                if(ARFEvadeTarget != null) {
                    ARFEvadeTarget (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 4: {
                if(ARFAttackWizard != null) {
                    ARFAttackWizard (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 1: {
                if(ARFAttack != null) {
                    ARFAttack (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 46: {
                if(DRFWhilePlayerInRange != null) {
                    DRFWhilePlayerInRange (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 47: {
                if(DRFWhilePlayerNotInRange != null) {
                    DRFWhilePlayerNotInRange (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 38: {
                if(DRFIfRandom != null) {
                    DRFIfRandom (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 35: {
                if(DRFIfNotFlying != null) {
                    DRFIfNotFlying (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 33: {
                if(DRFIfFlying != null) {
                    DRFIfFlying (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 39: {
                if(DRFIfTargetHigh != null) {
                    DRFIfTargetHigh (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 34: {
                if(DRFIfGrounded != null) {
                    DRFIfGrounded (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 43: {
                if(DRFWhileHealth != null) {
                    DRFWhileHealth (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 45: {
                if(DRFWhileNotHealth != null) {
                    DRFWhileNotHealth (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 37: {
                if(DRFIfPlayerHigh != null) {
                    DRFIfPlayerHigh (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 32: {
                if(DRFDuration != null) {
                    DRFDuration (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 51: {
                if(DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 48: {
                if(DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 44: {
                if(DRFWhileNotCreative != null) {
                    DRFWhileNotCreative (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 49: {
                if(DRFWhileTargetIsLoot != null) {
                    DRFWhileTargetIsLoot (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 50: {
                if(DRFWhileTargetIsMob != null) {
                    DRFWhileTargetIsMob (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 40: {
                if(DRFWhileAlive != null) {
                    DRFWhileAlive (sender);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        // Reached when the id has no bound reset forward or no case at all. The three published
        // values are all cleared only on this path.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores or replaces the init forward for an id and returns true. Passing null removes it, so
    /// TickAgent skips the init step for that id. Unknown ids store nothing and return false; for
    /// example, id 2 or 3 appears in no case.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id) {
            case 25: {
                AIFStop = init;
                break;
            }
            case 23: {
                AIFStartAnimation = init;
                break;
            }
            case 11: {
                AIFFacePlayer = init;
                break;
            }
            case 16: {
                AIFJump = init;
                break;
            }
            case 12: {
                AIFFly = init;
                break;
            }
            case 8: {
                AIFDragonSeekTarget = init;
                break;
            }
            case 22: {
                AIFSeekTarget = init;
                break;
            }
            case 26: {
                AIFStopFlying = init;
                break;
            }
            case 7: {
                AIFDragonSeekPlayer = init;
                break;
            }
            case 21: {
                AIFSeekPlayer = init;
                break;
            }
            case 29: {
                AIFWait = init;
                break;
            }
            case 6: {
                AIFDieEffect = init;
                break;
            }
            case 27: {
                AIFTeleportToPlayer = init;
                break;
            }
            case 19: {
                AIFNotifyDeath = init;
                break;
            }
            case 20: {
                AIFPetLoseExperience = init;
                break;
            }
            case 5: {
                AIFDestroy = init;
                break;
            }
            case 30: {
                AIFWalkRandomDir = init;
                break;
            }
            case 13: {
                AIFFlyRandomDir = init;
                break;
            }
            case 14: {
                AIFFlyRandomDirHorisontal = init;
                break;
            }
            case 10: {
                AIFEvadeTarget = init;
                break;
            }
            case 4: {
                AIFAttackWizard = init;
                break;
            }
            case 1: {
                AIFAttack = init;
                break;
            }
            case 46: {
                DIFWhilePlayerInRange = init;
                break;
            }
            case 47: {
                DIFWhilePlayerNotInRange = init;
                break;
            }
            case 38: {
                DIFIfRandom = init;
                break;
            }
            case 35: {
                DIFIfNotFlying = init;
                break;
            }
            case 33: {
                DIFIfFlying = init;
                break;
            }
            case 39: {
                DIFIfTargetHigh = init;
                break;
            }
            case 34: {
                DIFIfGrounded = init;
                break;
            }
            case 43: {
                DIFWhileHealth = init;
                break;
            }
            case 45: {
                DIFWhileNotHealth = init;
                break;
            }
            case 37: {
                DIFIfPlayerHigh = init;
                break;
            }
            case 32: {
                DIFDuration = init;
                break;
            }
            case 51: {
                DIFWhileTargetNotInRange = init;
                break;
            }
            case 48: {
                DIFWhileTargetInRange = init;
                break;
            }
            case 44: {
                DIFWhileNotCreative = init;
                break;
            }
            case 49: {
                DIFWhileTargetIsLoot = init;
                break;
            }
            case 50: {
                DIFWhileTargetIsMob = init;
                break;
            }
            case 40: {
                DIFWhileAlive = init;
                break;
            }
            // False tells the caller that this tree has no forward slot for the id.
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same id table as SetInitForward but writes the tick forward. A null tick forward
    /// sends that id's ticks to the sender's active agent.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id) {
            case 25: {
                ATFStop = tick;
                break;
            }
            case 23: {
                ATFStartAnimation = tick;
                break;
            }
            case 11: {
                ATFFacePlayer = tick;
                break;
            }
            case 16: {
                ATFJump = tick;
                break;
            }
            case 12: {
                ATFFly = tick;
                break;
            }
            case 8: {
                ATFDragonSeekTarget = tick;
                break;
            }
            case 22: {
                ATFSeekTarget = tick;
                break;
            }
            case 26: {
                ATFStopFlying = tick;
                break;
            }
            case 7: {
                ATFDragonSeekPlayer = tick;
                break;
            }
            case 21: {
                ATFSeekPlayer = tick;
                break;
            }
            case 29: {
                ATFWait = tick;
                break;
            }
            case 6: {
                ATFDieEffect = tick;
                break;
            }
            case 27: {
                ATFTeleportToPlayer = tick;
                break;
            }
            case 19: {
                ATFNotifyDeath = tick;
                break;
            }
            case 20: {
                ATFPetLoseExperience = tick;
                break;
            }
            case 5: {
                ATFDestroy = tick;
                break;
            }
            case 30: {
                ATFWalkRandomDir = tick;
                break;
            }
            case 13: {
                ATFFlyRandomDir = tick;
                break;
            }
            case 14: {
                ATFFlyRandomDirHorisontal = tick;
                break;
            }
            case 10: {
                ATFEvadeTarget = tick;
                break;
            }
            case 4: {
                ATFAttackWizard = tick;
                break;
            }
            case 1: {
                ATFAttack = tick;
                break;
            }
            case 46: {
                DTFWhilePlayerInRange = tick;
                break;
            }
            case 47: {
                DTFWhilePlayerNotInRange = tick;
                break;
            }
            case 38: {
                DTFIfRandom = tick;
                break;
            }
            case 35: {
                DTFIfNotFlying = tick;
                break;
            }
            case 33: {
                DTFIfFlying = tick;
                break;
            }
            case 39: {
                DTFIfTargetHigh = tick;
                break;
            }
            case 34: {
                DTFIfGrounded = tick;
                break;
            }
            case 43: {
                DTFWhileHealth = tick;
                break;
            }
            case 45: {
                DTFWhileNotHealth = tick;
                break;
            }
            case 37: {
                DTFIfPlayerHigh = tick;
                break;
            }
            case 32: {
                DTFDuration = tick;
                break;
            }
            case 51: {
                DTFWhileTargetNotInRange = tick;
                break;
            }
            case 48: {
                DTFWhileTargetInRange = tick;
                break;
            }
            case 44: {
                DTFWhileNotCreative = tick;
                break;
            }
            case 49: {
                DTFWhileTargetIsLoot = tick;
                break;
            }
            case 50: {
                DTFWhileTargetIsMob = tick;
                break;
            }
            case 40: {
                DTFWhileAlive = tick;
                break;
            }
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same id table again, for reset forwards. A null here sends ResetAgent for that id
    /// to the sender's active agent.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id) {
            case 25: {
                ARFStop = reset;
                break;
            }
            case 23: {
                ARFStartAnimation = reset;
                break;
            }
            case 11: {
                ARFFacePlayer = reset;
                break;
            }
            case 16: {
                ARFJump = reset;
                break;
            }
            case 12: {
                ARFFly = reset;
                break;
            }
            case 8: {
                ARFDragonSeekTarget = reset;
                break;
            }
            case 22: {
                ARFSeekTarget = reset;
                break;
            }
            case 26: {
                ARFStopFlying = reset;
                break;
            }
            case 7: {
                ARFDragonSeekPlayer = reset;
                break;
            }
            case 21: {
                ARFSeekPlayer = reset;
                break;
            }
            case 29: {
                ARFWait = reset;
                break;
            }
            case 6: {
                ARFDieEffect = reset;
                break;
            }
            case 27: {
                ARFTeleportToPlayer = reset;
                break;
            }
            case 19: {
                ARFNotifyDeath = reset;
                break;
            }
            case 20: {
                ARFPetLoseExperience = reset;
                break;
            }
            case 5: {
                ARFDestroy = reset;
                break;
            }
            case 30: {
                ARFWalkRandomDir = reset;
                break;
            }
            case 13: {
                ARFFlyRandomDir = reset;
                break;
            }
            case 14: {
                ARFFlyRandomDirHorisontal = reset;
                break;
            }
            case 10: {
                ARFEvadeTarget = reset;
                break;
            }
            case 4: {
                ARFAttackWizard = reset;
                break;
            }
            case 1: {
                ARFAttack = reset;
                break;
            }
            case 46: {
                DRFWhilePlayerInRange = reset;
                break;
            }
            case 47: {
                DRFWhilePlayerNotInRange = reset;
                break;
            }
            case 38: {
                DRFIfRandom = reset;
                break;
            }
            case 35: {
                DRFIfNotFlying = reset;
                break;
            }
            case 33: {
                DRFIfFlying = reset;
                break;
            }
            case 39: {
                DRFIfTargetHigh = reset;
                break;
            }
            case 34: {
                DRFIfGrounded = reset;
                break;
            }
            case 43: {
                DRFWhileHealth = reset;
                break;
            }
            case 45: {
                DRFWhileNotHealth = reset;
                break;
            }
            case 37: {
                DRFIfPlayerHigh = reset;
                break;
            }
            case 32: {
                DRFDuration = reset;
                break;
            }
            case 51: {
                DRFWhileTargetNotInRange = reset;
                break;
            }
            case 48: {
                DRFWhileTargetInRange = reset;
                break;
            }
            case 44: {
                DRFWhileNotCreative = reset;
                break;
            }
            case 49: {
                DRFWhileTargetIsLoot = reset;
                break;
            }
            case 50: {
                DRFWhileTargetIsMob = reset;
                break;
            }
            case 40: {
                DRFWhileAlive = reset;
                break;
            }
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Hands each of the 39 ids and its method name to the base Tree's ReflectForwards: 22 action
    /// names, then 17 decorator names. These strings are the only place in this class that pairs an
    /// id with a name. A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target != null)
        {
            base.ReflectForwards(target, 25, "StopAction");
            base.ReflectForwards(target, 23, "StartAnimationAction");
            base.ReflectForwards(target, 11, "FacePlayerAction");
            base.ReflectForwards(target, 16, "JumpAction");
            base.ReflectForwards(target, 12, "FlyAction");
            base.ReflectForwards(target, 8, "DragonSeekTargetAction");
            base.ReflectForwards(target, 22, "SeekTargetAction");
            base.ReflectForwards(target, 26, "StopFlyingAction");
            base.ReflectForwards(target, 7, "DragonSeekPlayerAction");
            base.ReflectForwards(target, 21, "SeekPlayerAction");
            base.ReflectForwards(target, 29, "WaitAction");
            base.ReflectForwards(target, 6, "DieEffectAction");
            base.ReflectForwards(target, 27, "TeleportToPlayerAction");
            base.ReflectForwards(target, 19, "NotifyDeathAction");
            base.ReflectForwards(target, 20, "PetLoseExperienceAction");
            base.ReflectForwards(target, 5, "DestroyAction");
            base.ReflectForwards(target, 30, "WalkRandomDirAction");
            base.ReflectForwards(target, 13, "FlyRandomDirAction");
            base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
            base.ReflectForwards(target, 10, "EvadeTargetAction");
            base.ReflectForwards(target, 4, "AttackWizardAction");
            base.ReflectForwards(target, 1, "AttackAction");
            base.ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
            base.ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
            base.ReflectForwards(target, 38, "IfRandomDecorator");
            base.ReflectForwards(target, 35, "IfNotFlyingDecorator");
            base.ReflectForwards(target, 33, "IfFlyingDecorator");
            base.ReflectForwards(target, 39, "IfTargetHighDecorator");
            base.ReflectForwards(target, 34, "IfGroundedDecorator");
            base.ReflectForwards(target, 43, "WhileHealthDecorator");
            base.ReflectForwards(target, 45, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 37, "IfPlayerHighDecorator");
            base.ReflectForwards(target, 32, "DurationDecorator");
            base.ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 44, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
            base.ReflectForwards(target, 50, "WhileTargetIsMobDecorator");
            base.ReflectForwards(target, 40, "WhileAliveDecorator");
        }
    }

    /// <summary>
    /// Passes every one of the 117 forward fields by reference, with target, to
    /// Resources.ClearDelegate, so the helper can rewrite each field in place. It covers the same
    /// 39 ids as the Set...Forward methods, three fields each.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfTargetHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfPlayerHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfPlayerHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfPlayerHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
    }

    /// <summary>
    /// Per-node state sits beside the methods that use it. idxN is the child position of sequence
    /// node N. rstN is raised when node N is ticked and lowered by ResetN, so resets skip nodes
    /// that have not run since their last reset. All start at their idle values, 0 and false.
    /// </summary>
    int idx0 = 0;
    bool rst0 = false;
    bool rst1 = false;
    bool rst3 = false;
    bool rst5 = false;
    bool rst6 = false;

    /// <summary>
    /// Root sequence over node 1 and node 36. Each call ticks only the child at idx0. A Success
    /// moves idx0 on and returns Running, so the second child waits for the next Tick. Example:
    /// Tick1 succeeds with idx0 at 0, idx0 becomes 1 and Running is returned. A later Tick36
    /// Success makes idx0 2, the whole sequence resets and Success is returned.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx0)
        {
            case 0 :
                r0 = Tick1(sender);
                break;
            case 1 :
                r0 = Tick36(sender);
                break;
            // Reached only if idx0 is already past the last child; the sequence resets and counts
            // as done.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                // Reaching 2 means both children have succeeded, so the root resets itself and
                // reports Success to Tick.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    if (idx0 - 1 == 1)
                        return Tick0(sender);
                }

                // After node 1 succeeds the root reports Running, leaving node 36 for the next
                // Tick.
                return Behave.Runtime.BehaveResult.Running;
            // A Failure from either child resets the whole sequence, idx0 included, and the next
            // Tick starts again at node 1.
            case Behave.Runtime.BehaveResult.Failure :
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            // Running bubbles up and leaves idx0 where it is, so the same child is ticked again
            // next time.
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both children in order, node 1's subtree before node 36, and restarts the sequence at
    /// its first child. The rst0 guard makes a second Reset with no tick in between do nothing.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset36(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node for id 40 (WhileAliveDecorator in ReflectForwards), guarding sequence node 2.
    /// The decorator is dispatched through the sender on every call, before the child, so its
    /// result on each tick decides what happens to the child on that tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult res = sender.TickAgent(40, init1, sender, string.Empty, 0f);
        // Written after TickAgent returns, so the sender's LastTickedDecorator, and with it
        // LastTicked, end up as 40 after this node's dispatch.
        sender.LastTickedDecorator = 40;
        switch (res)
        {
            // The decorator passed, so the child is ticked. A finished child finishes this node
            // with the same result. A running child keeps the node running and clears init1.
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init1 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator is reported upward as Success after this node is reset, so the
            // root moves on to node 36 and does not fail. Example: decorator 40 fails on a tick,
            // Reset1 runs, Tick1 returns Success and idx0 becomes 1.
            case Behave.Runtime.BehaveResult.Failure :
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            // The decorator is still running, and the child is ticked anyway. If the child
            // completes, only the child's subtree is reset and Running is still returned, so the
            // child starts over on the next tick while decorator 40 stays active and is not
            // initialised again.
            default :
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator before its child. init1 goes back to true, and id 40's reset forward or
    /// the agent is called with the same empty string and 0 used when ticking. Then node 2 is
    /// reset. The rst1 guard keeps ResetAgent(40) from firing for a node that has not run.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
            return;
        init1 = true;
        sender.ResetAgent(40, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// State for sequence node 2 and for decorator node 27, its second child.
    /// </summary>
    int idx2 = 0;
    bool rst2 = false;
    bool rst27 = false;

    /// <summary>
    /// Sequence of node 3 then node 27, one child per tick. Both children are decorator nodes that
    /// turn a failing decorator into Success, so a refused first child hands over to node 27 on the
    /// next tick. Example: with idx2 at 0, decorator 46 fails, Tick3 returns Success, idx2 becomes
    /// 1 and Running is returned.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx2)
        {
            case 0 :
                r0 = Tick3(sender);
                break;
            case 1 :
                r0 = Tick27(sender);
                break;
            default:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            // Failure reaches here only when a decorator passed or kept running and the subtree
            // under it failed. The sequence restarts at node 3, and node 1 then fails as well.
            case Behave.Runtime.BehaveResult.Failure :
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 3 and resets both branches. Node 27's ResetN is called even if only node 3
    /// ran, but its own rst27 guard makes that call do nothing in that case.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
            return;
        idx2 = 0;
        Reset3(sender);
        Reset27(sender);
        rst2 = false;
    }

    /// <summary>
    /// Decorator id 46, paired by name with WhilePlayerInRangeDecorator, with float 25, guarding
    /// sequence node 4. It follows the same rules as node 1: Success runs the child, Failure
    /// resolves as Success, and Running keeps ticking the child.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Float 25 is what separates this dispatch from node 29's, which sends the same id 46 with
        // 35.
        Behave.Runtime.BehaveResult res = sender.TickAgent(46, init3, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 46;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init3 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Only node 4's subtree is restarted when it finishes under a running decorator. init3
            // stays false, so id 46's init forward is not called for this node again until Reset3.
            default :
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init3 back to true, ResetAgent(46) with the same float 25 used when ticking, then sequence
    /// node 4 and everything under it.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent(46, sender, string.Empty, 25f);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// State for sequence node 4 and for decorator node 7, its second child.
    /// </summary>
    int idx4 = 0;
    bool rst4 = false;
    bool rst7 = false;

    /// <summary>
    /// Sequence of node 5 then node 7: decorator 51 over reference 6, then decorator 48 over the
    /// larger subtree at node 8, both with float 25. One child advances per tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx4)
        {
            case 0 :
                r0 = Tick5(sender);
                break;
            case 1 :
                r0 = Tick7(sender);
                break;
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx4++;
                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            // A Failure from either child resets idx4 to 0, so the next visit starts again with
            // decorator 51.
            case Behave.Runtime.BehaveResult.Failure :
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 5 and resets node 5's branch before node 7's; each is guarded by its own
    /// rst flag.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
            return;
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }

    /// <summary>
    /// Decorator id 51 (WhileTargetNotInRangeDecorator) with float 25, guarding reference node 6.
    /// When the decorator fails this node reports Success, which moves node 4 on to node 7 on the
    /// next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult res = sender.TickAgent(51, init5, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 51;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init5 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            // The decorator is running: ref6 is ticked, and if the nested tree finishes it is
            // reset through Reset6 while this node keeps returning Running.
            default :
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init5 back to true, ResetAgent(51) with float 25, then the nested tree ref6 through Reset6.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
            return;
        init5 = true;
        sender.ResetAgent(51, sender, string.Empty, 25f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Reference node: ticks the nested tree ref6 with the sender's active agent and data and
    /// passes the sender along. A finished nested tree is reset right away, so its next visit
    /// starts fresh. Running, and any other result, come back as Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult res = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref6 only if it was ticked since the last reset. The agent and data come from the
    /// sender at the time of the reset, not from the tick that started the nested tree.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6)
            return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    /// <summary>
    /// Decorator id 48 (WhileTargetInRangeDecorator) with float 25, guarding sequence node 8. As
    /// the second child of node 4, it is reached only after node 5 has returned Success, including
    /// when decorator 51 refused.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult res = sender.TickAgent(48, init7, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 48;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init7 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init7 back to true, ResetAgent(48) with float 25, then sequence node 8 and both of its
    /// branches.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7)
            return;
        init7 = true;
        sender.ResetAgent(48, sender, string.Empty, 25f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// State for sequence node 8 and for its children, decorator node 9 and sequence node 19.
    /// </summary>
    int idx8 = 0;
    bool rst8 = false;
    bool rst9 = false;
    bool rst19 = false;

    /// <summary>
    /// Sequence of node 9, under decorator 44, and node 19, a sequence that opens with decorator
    /// 49. One child advances per tick, and a Failure from either child resets the pair.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx8)
        {
            case 0 :
                r0 = Tick9(sender);
                break;
            case 1 :
                r0 = Tick19(sender);
                break;
            default:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx8++;
                if (idx8 >= 2)
                {
                    Reset8(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure :
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 9 and resets node 9's branch before node 19's.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8)
            return;
        idx8 = 0;
        Reset9(sender);
        Reset19(sender);
        rst8 = false;
    }

    /// <summary>
    /// Decorator id 44 (WhileNotCreativeDecorator), float 0, guarding sequence node 10. A refusal
    /// reports Success, so node 8 moves on to node 19 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult res = sender.TickAgent(44, init9, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 44;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init9 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset10(sender);
                        break;
                }
                init9 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init9 back to true, ResetAgent(44) with float 0, then sequence node 10.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9)
            return;
        init9 = true;
        sender.ResetAgent(44, sender, string.Empty, 0f);
        Reset10(sender);
        rst9 = false;
    }

    /// <summary>
    /// State for sequence node 10 and for its children, decorator nodes 11 and 17.
    /// </summary>
    int idx10 = 0;
    bool rst10 = false;
    bool rst11 = false;
    bool rst17 = false;

    /// <summary>
    /// Sequence of node 11 (decorator 49 over sequence 12) and node 17 (decorator 50 over reference
    /// 18).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx10)
        {
            case 0 :
                r0 = Tick11(sender);
                break;
            case 1 :
                r0 = Tick17(sender);
                break;
            default:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx10++;
                if (idx10 >= 2)
                {
                    Reset10(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure :
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 11 and resets both decorator branches, node 11 before node 17.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if (!rst10)
            return;
        idx10 = 0;
        Reset11(sender);
        Reset17(sender);
        rst10 = false;
    }

    /// <summary>
    /// Decorator id 49 (WhileTargetIsLootDecorator), float 0, guarding sequence node 12. Node 20
    /// dispatches the same id with the same parameters but keeps its own init20 flag, so each node
    /// gets its own init call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult res = sender.TickAgent(49, init11, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick12(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init11 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick12(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset12(sender);
                        break;
                }
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init11 back to true, ResetAgent(49) with float 0, then sequence node 12.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender)
    {
        if (!rst11)
            return;
        init11 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        Reset12(sender);
        rst11 = false;
    }

    /// <summary>
    /// State for sequence node 12 and for decorator nodes 13 and 15 with their reference children
    /// 14 and 16.
    /// </summary>
    int idx12 = 0;
    bool rst12 = false;
    bool rst13 = false;
    bool rst14 = false;
    bool rst15 = false;

    /// <summary>
    /// Sequence of node 13 and node 15: decorator 35 over reference 14, then decorator 33 over
    /// reference 16. Example: with idx12 at 0, decorator 35 fails and node 13 returns Success, so
    /// idx12 becomes 1. On the next tick decorator 33 is asked, and if it passes, ref16 runs.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx12)
        {
            case 0 :
                r0 = Tick13(sender);
                break;
            case 1 :
                r0 = Tick15(sender);
                break;
            default:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx12++;
                if (idx12 >= 2)
                {
                    Reset12(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure :
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 13 and resets both guarded reference branches.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender)
    {
        if (!rst12)
            return;
        idx12 = 0;
        Reset13(sender);
        Reset15(sender);
        rst12 = false;
    }

    /// <summary>
    /// Decorator id 35 (IfNotFlyingDecorator), float 0, guarding ref14. Nodes 22 and 31 dispatch
    /// the same id, and each node's initN flag is separate.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult res = sender.TickAgent(35, init13, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 35;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick14(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset13(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset13(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init13 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick14(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset14(sender);
                        break;
                }
                init13 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init13 back to true, ResetAgent(35) with float 0, then the nested tree ref14.
    /// </summary>
    private void Reset13(Behave.Runtime.Tree sender)
    {
        if (!rst13)
            return;
        init13 = true;
        sender.ResetAgent(35, sender, string.Empty, 0f);
        Reset14(sender);
        rst13 = false;
    }

    /// <summary>
    /// Reference node for ref14. Like node 6, a finished result resets the nested tree and is
    /// passed up unchanged.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        Behave.Runtime.BehaveResult res = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref14 with the sender's current agent and data, and only if node 14 has run since its
    /// last reset.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender)
    {
        if (!rst14)
            return;
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }

    /// <summary>
    /// Flag for reference node 16, declared beside the decorator node that ticks it.
    /// </summary>
    bool rst16 = false;

    /// <summary>
    /// Decorator id 33 (IfFlyingDecorator), float 0, guarding ref16. Nodes 24 and 33 dispatch the
    /// same id.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult res = sender.TickAgent(33, init15, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 33;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick16(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset15(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset15(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init15 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick16(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset16(sender);
                        break;
                }
                init15 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init15 back to true, ResetAgent(33) with float 0, then the nested tree ref16.
    /// </summary>
    private void Reset15(Behave.Runtime.Tree sender)
    {
        if (!rst15)
            return;
        init15 = true;
        sender.ResetAgent(33, sender, string.Empty, 0f);
        Reset16(sender);
        rst15 = false;
    }

    /// <summary>
    /// Reference node for ref16; a finished result resets the nested tree and is passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        Behave.Runtime.BehaveResult res = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset16(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset16(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref16 only if node 16 has run since its last reset.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender)
    {
        if (!rst16)
            return;
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }

    bool rst18 = false;

    /// <summary>
    /// Decorator id 50 (WhileTargetIsMobDecorator), float 0, guarding ref18. As node 10's second
    /// child, it is reached only once node 11 has returned Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult res = sender.TickAgent(50, init17, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 50;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick18(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset17(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset17(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init17 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick18(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset18(sender);
                        break;
                }
                init17 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init17 back to true, ResetAgent(50) with float 0, then the nested tree ref18.
    /// </summary>
    private void Reset17(Behave.Runtime.Tree sender)
    {
        if (!rst17)
            return;
        init17 = true;
        sender.ResetAgent(50, sender, string.Empty, 0f);
        Reset18(sender);
        rst17 = false;
    }

    /// <summary>
    /// Reference node for ref18; a finished result resets the nested tree and is passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        Behave.Runtime.BehaveResult res = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref18 only if node 18 has run since its last reset.
    /// </summary>
    private void Reset18(Behave.Runtime.Tree sender)
    {
        if (!rst18)
            return;
        ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst18 = false;
    }

    /// <summary>
    /// State for sequence node 19 and for its children, decorator node 20 and reference node 26.
    /// </summary>
    int idx19 = 0;
    bool rst20 = false;
    bool rst26 = false;

    /// <summary>
    /// Sequence of node 20 then reference 26. Node 20 repeats the decorator 49, 35 and 33
    /// arrangement of nodes 11 to 16 with its own reference trees ref23 and ref25. ref26 runs only
    /// after that branch has returned Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx19)
        {
            case 0 :
                r0 = Tick20(sender);
                break;
            case 1 :
                r0 = Tick26(sender);
                break;
            default:
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx19++;
                if (idx19 >= 2)
                {
                    Reset19(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure :
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 20 and resets that branch before reference node 26.
    /// </summary>
    private void Reset19(Behave.Runtime.Tree sender)
    {
        if (!rst19)
            return;
        idx19 = 0;
        Reset20(sender);
        Reset26(sender);
        rst19 = false;
    }

    /// <summary>
    /// Decorator id 49 again, float 0, with its own init20 flag, guarding sequence node 21.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender)
    {
        rst20 = true;
        SetActiveComponent(20);
        Behave.Runtime.BehaveResult res = sender.TickAgent(49, init20, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 49;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick21(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset20(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset20(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init20 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset20(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick21(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset21(sender);
                        break;
                }
                init20 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init20 back to true, ResetAgent(49) with float 0, then sequence node 21.
    /// </summary>
    private void Reset20(Behave.Runtime.Tree sender)
    {
        if (!rst20)
            return;
        init20 = true;
        sender.ResetAgent(49, sender, string.Empty, 0f);
        Reset21(sender);
        rst20 = false;
    }

    /// <summary>
    /// State for sequence node 21 and for decorator nodes 22 and 24 with their reference children
    /// 23 and 25.
    /// </summary>
    int idx21 = 0;
    bool rst21 = false;
    bool rst22 = false;
    bool rst23 = false;
    bool rst24 = false;

    /// <summary>
    /// Sequence of node 22 (decorator 35 over ref23) and node 24 (decorator 33 over ref25),
    /// advanced one child per tick like node 12.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender)
    {
        rst21 = true;
        SetActiveComponent(21);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx21)
        {
            case 0 :
                r0 = Tick22(sender);
                break;
            case 1 :
                r0 = Tick24(sender);
                break;
            default:
                Reset21(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx21++;
                if (idx21 >= 2)
                {
                    Reset21(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure :
                Reset21(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 22 and resets both guarded reference branches.
    /// </summary>
    private void Reset21(Behave.Runtime.Tree sender)
    {
        if (!rst21)
            return;
        idx21 = 0;
        Reset22(sender);
        Reset24(sender);
        rst21 = false;
    }

    /// <summary>
    /// Decorator id 35, float 0, guarding ref23. It has the same id and parameters as node 13 but
    /// its own init22 flag.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender)
    {
        rst22 = true;
        SetActiveComponent(22);
        Behave.Runtime.BehaveResult res = sender.TickAgent(35, init22, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 35;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick23(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset22(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset22(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init22 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset22(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick23(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset23(sender);
                        break;
                }
                init22 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init22 back to true, ResetAgent(35) with float 0, then the nested tree ref23.
    /// </summary>
    private void Reset22(Behave.Runtime.Tree sender)
    {
        if (!rst22)
            return;
        init22 = true;
        sender.ResetAgent(35, sender, string.Empty, 0f);
        Reset23(sender);
        rst22 = false;
    }

    /// <summary>
    /// Reference node for ref23; a finished result resets the nested tree and is passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender)
    {
        rst23 = true;
        SetActiveComponent(23);
        Behave.Runtime.BehaveResult res = ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref23 only if node 23 has run since its last reset.
    /// </summary>
    private void Reset23(Behave.Runtime.Tree sender)
    {
        if (!rst23)
            return;
        ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst23 = false;
    }

    /// <summary>
    /// Flag for reference node 25, declared beside the decorator node that ticks it.
    /// </summary>
    bool rst25 = false;

    /// <summary>
    /// Decorator id 33, float 0, guarding ref25. It has the same id and parameters as node 15 but
    /// its own init24 flag.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender)
    {
        rst24 = true;
        SetActiveComponent(24);
        Behave.Runtime.BehaveResult res = sender.TickAgent(33, init24, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 33;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick25(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset24(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset24(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init24 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick25(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset25(sender);
                        break;
                }
                init24 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init24 back to true, ResetAgent(33) with float 0, then the nested tree ref25.
    /// </summary>
    private void Reset24(Behave.Runtime.Tree sender)
    {
        if (!rst24)
            return;
        init24 = true;
        sender.ResetAgent(33, sender, string.Empty, 0f);
        Reset25(sender);
        rst24 = false;
    }

    /// <summary>
    /// Reference node for ref25; a finished result resets the nested tree and is passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender)
    {
        rst25 = true;
        SetActiveComponent(25);
        Behave.Runtime.BehaveResult res = ref25.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref25 only if node 25 has run since its last reset.
    /// </summary>
    private void Reset25(Behave.Runtime.Tree sender)
    {
        if (!rst25)
            return;
        ref25.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst25 = false;
    }

    /// <summary>
    /// Reference node for ref26, the second child of node 19. It is ticked only after node 20 has
    /// returned Success, which includes the case where decorator 49 refused.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender)
    {
        rst26 = true;
        SetActiveComponent(26);
        Behave.Runtime.BehaveResult res = ref26.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset26(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset26(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref26 only if node 26 has run since its last reset.
    /// </summary>
    private void Reset26(Behave.Runtime.Tree sender)
    {
        if (!rst26)
            return;
        ref26.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst26 = false;
    }

    /// <summary>
    /// Decorator id 47 (WhilePlayerNotInRangeDecorator), float 25, guarding sequence node 28. It is
    /// node 2's second child, so it runs only once node 3 has returned Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender)
    {
        rst27 = true;
        SetActiveComponent(27);
        Behave.Runtime.BehaveResult res = sender.TickAgent(47, init27, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 47;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick28(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset27(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset27(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init27 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // When decorator 47 refuses, this node reports Success, which completes sequence 2 and
            // lets node 1 report Success to the root.
            case Behave.Runtime.BehaveResult.Failure :
                Reset27(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick28(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset28(sender);
                        break;
                }
                init27 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init27 back to true, ResetAgent(47) with float 25, then sequence node 28.
    /// </summary>
    private void Reset27(Behave.Runtime.Tree sender)
    {
        if (!rst27)
            return;
        init27 = true;
        sender.ResetAgent(47, sender, string.Empty, 25f);
        Reset28(sender);
        rst27 = false;
    }

    /// <summary>
    /// State for sequence node 28 and for its children, decorator node 29 and reference node 35.
    /// </summary>
    int idx28 = 0;
    bool rst28 = false;
    bool rst29 = false;
    bool rst35 = false;

    /// <summary>
    /// Sequence of node 29 (decorator 46 with float 35 over sequence 30) and reference node 35.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender)
    {
        rst28 = true;
        SetActiveComponent(28);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx28)
        {
            case 0 :
                r0 = Tick29(sender);
                break;
            case 1 :
                r0 = Tick35(sender);
                break;
            default:
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx28++;
                if (idx28 >= 2)
                {
                    Reset28(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure :
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 29 and resets that branch before reference node 35.
    /// </summary>
    private void Reset28(Behave.Runtime.Tree sender)
    {
        if (!rst28)
            return;
        idx28 = 0;
        Reset29(sender);
        Reset35(sender);
        rst28 = false;
    }

    /// <summary>
    /// Decorator id 46 again, this time with float 35 instead of node 3's 25. Its init29 and rst29
    /// flags are separate from node 3's.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender)
    {
        rst29 = true;
        SetActiveComponent(29);
        Behave.Runtime.BehaveResult res = sender.TickAgent(46, init29, sender, string.Empty, 35f);
        sender.LastTickedDecorator = 46;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick30(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset29(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset29(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init29 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset29(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick30(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset30(sender);
                        break;
                }
                init29 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets with the same float 35 it ticked with, so the reset forward for id 46 sees the same
    /// parameters as this node's ticks.
    /// </summary>
    private void Reset29(Behave.Runtime.Tree sender)
    {
        if (!rst29)
            return;
        init29 = true;
        sender.ResetAgent(46, sender, string.Empty, 35f);
        Reset30(sender);
        rst29 = false;
    }

    /// <summary>
    /// State for sequence node 30 and for decorator nodes 31 and 33 with their reference children
    /// 32 and 34.
    /// </summary>
    int idx30 = 0;
    bool rst30 = false;
    bool rst31 = false;
    bool rst32 = false;
    bool rst33 = false;
    bool rst34 = false;

    /// <summary>
    /// Sequence of node 31 (decorator 35 over ref32) and node 33 (decorator 33 over ref34).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender)
    {
        rst30 = true;
        SetActiveComponent(30);
        Behave.Runtime.BehaveResult r0 = Behave.Runtime.BehaveResult.Running;
        switch (idx30)
        {
            case 0 :
                r0 = Tick31(sender);
                break;
            case 1 :
                r0 = Tick33(sender);
                break;
            default:
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r0)
        {
            case Behave.Runtime.BehaveResult.Success :
                idx30++;
                if (idx30 >= 2)
                {
                    Reset30(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure :
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default :
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at node 31 and resets both guarded reference branches.
    /// </summary>
    private void Reset30(Behave.Runtime.Tree sender)
    {
        if (!rst30)
            return;
        idx30 = 0;
        Reset31(sender);
        Reset33(sender);
        rst30 = false;
    }

    /// <summary>
    /// Decorator id 35, float 0, guarding ref32. It has the same id and parameters as nodes 13 and
    /// 22 but its own init31 flag.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender)
    {
        rst31 = true;
        SetActiveComponent(31);
        Behave.Runtime.BehaveResult res = sender.TickAgent(35, init31, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 35;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick32(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset31(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset31(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init31 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset31(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick32(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset32(sender);
                        break;
                }
                init31 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init31 back to true, ResetAgent(35) with float 0, then the nested tree ref32.
    /// </summary>
    private void Reset31(Behave.Runtime.Tree sender)
    {
        if (!rst31)
            return;
        init31 = true;
        sender.ResetAgent(35, sender, string.Empty, 0f);
        Reset32(sender);
        rst31 = false;
    }

    /// <summary>
    /// Reference node for ref32; a finished result resets the nested tree and is passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender)
    {
        rst32 = true;
        SetActiveComponent(32);
        Behave.Runtime.BehaveResult res = ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset32(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset32(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref32 only if node 32 has run since its last reset.
    /// </summary>
    private void Reset32(Behave.Runtime.Tree sender)
    {
        if (!rst32)
            return;
        ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst32 = false;
    }

    /// <summary>
    /// Node 33 dispatches decorator id 33 with float 0, guarding ref34. The component id and the
    /// decorator id are separate numberings that match here.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender)
    {
        rst33 = true;
        SetActiveComponent(33);
        Behave.Runtime.BehaveResult res = sender.TickAgent(33, init33, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 33;
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                switch (Tick34(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                        Reset33(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset33(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default :
                        init33 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure :
                Reset33(sender);
                return Behave.Runtime.BehaveResult.Success;
            default :
                switch (Tick34(sender))
                {
                    case Behave.Runtime.BehaveResult.Success :
                    case Behave.Runtime.BehaveResult.Failure :
                        Reset34(sender);
                        break;
                }
                init33 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// init33 back to true, ResetAgent(33) with float 0, then the nested tree ref34.
    /// </summary>
    private void Reset33(Behave.Runtime.Tree sender)
    {
        if (!rst33)
            return;
        init33 = true;
        sender.ResetAgent(33, sender, string.Empty, 0f);
        Reset34(sender);
        rst33 = false;
    }

    /// <summary>
    /// Reference node for ref34; a finished result resets the nested tree and is passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender)
    {
        rst34 = true;
        SetActiveComponent(34);
        Behave.Runtime.BehaveResult res = ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset34(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset34(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref34 only if node 34 has run since its last reset.
    /// </summary>
    private void Reset34(Behave.Runtime.Tree sender)
    {
        if (!rst34)
            return;
        ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst34 = false;
    }

    /// <summary>
    /// Reference node for ref35, the second child of node 28. It is reached after node 29 returns
    /// Success, including when decorator 46 refused.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender)
    {
        rst35 = true;
        SetActiveComponent(35);
        Behave.Runtime.BehaveResult res = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref35 only if node 35 has run since its last reset.
    /// </summary>
    private void Reset35(Behave.Runtime.Tree sender)
    {
        if (!rst35)
            return;
        ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst35 = false;
    }

    /// <summary>
    /// Flag for reference node 36, the root's second child.
    /// </summary>
    bool rst36 = false;

    /// <summary>
    /// Second child of the root: the reference node for ref36. It is ticked only after node 1
    /// returns Success, which includes the case where decorator 40 refused. Its Success ends the
    /// whole tree's run with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick36(Behave.Runtime.Tree sender)
    {
        rst36 = true;
        SetActiveComponent(36);
        Behave.Runtime.BehaveResult res = ref36.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (res)
        {
            case Behave.Runtime.BehaveResult.Success :
                Reset36(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure :
                Reset36(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref36 only if node 36 has run since its last reset. Reset0 calls it last, after node
    /// 1's whole subtree.
    /// </summary>
    private void Reset36(Behave.Runtime.Tree sender)
    {
        if (!rst36)
            return;
        ref36.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst36 = false;
    }

}
