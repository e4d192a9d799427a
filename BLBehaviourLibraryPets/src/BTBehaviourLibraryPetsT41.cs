/*
 * Runs one fixed behaviour tree for an agent. Tick enters a three-step root sequence whose
 * branches nest sequences, decorator nodes and eleven embedded subtree instances. Each action or
 * decorator leaf is resolved by its id through the sender tree's TickAgent and ResetAgent. Those
 * two methods route the id to init, tick and reset delegates held in per-id fields, which
 * SetInitForward, SetTickForward, SetResetForward, ReflectForwards and ResetForwards fill or
 * clear. When a slot is empty they fall back to the sender's active agent. Per-node rst, init and
 * idx fields persist between ticks so running nodes resume, and a Reset called during a tick waits
 * until the walk ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Combines two roles: a dispatch table of delegate slots keyed by integer id, and the node state
/// of one tree. The slots are the ones TickAgent and ResetAgent consult. The node state consists of
/// the private TickN and ResetN method pairs and their rst, init and idx fields. The public
/// overrides mostly expose the "active" fields, which hold values only while a call is in progress.
/// </summary>
public class BTBehaviourLibraryPetsT41 : Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, readable through
    /// ActiveFloatParameter. TickAgent puts it back to 0 on the way out, so it only means something
    /// while a forward is running.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent of the current Tick or Reset call. Both methods set it before walking the nodes and
    /// set it back to null afterwards, so ActiveAgent is null between calls.
    /// </summary>
    private IAgent activeAgent;
    /// <summary>
    /// Data object of the current Tick or Reset call, with the same lifetime as activeAgent: it is
    /// null outside a call.
    /// </summary>
    private object activeData;
    /// <summary>
    /// Embedded subtree of the node most recently entered, or null when that node is not a subtree
    /// node. SetActiveComponent is its only writer, and it keeps this field in step with
    /// activeComponent.
    /// </summary>
    private Tree activeReferenceTree;
    
    /// <summary>
    /// Id of the node most recently entered. It stays -1 until the first Tick and is not cleared
    /// afterwards, so after a tick it still names the last node reached.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the TickAgent or ResetAgent call in progress, or -1 when no such call is running.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String argument of the TickAgent or ResetAgent call in progress. Tick1 passes the literal
    /// "false" here, and every decorator node passes an empty string.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Stored as the library's enum but read and written as an int through ActiveContext. Reset
    /// puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    
    /// <summary>
    /// Written only through the LastTickedAction setter, which the action node calls on the sender
    /// after each tick. Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    /// <summary>
    /// Written only through the LastTickedDecorator setter, which every decorator node calls on the
    /// sender after asking TickAgent for its result.
    /// </summary>
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    
    /// <summary>
    /// Value of Resources.Time captured at the start of each Tick, before any node runs. Nodes
    /// evaluated later in the same walk therefore see the same timestamp.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by both last-ticked setters, so it holds whichever action or decorator id was written
    /// most recently, without telling which kind it was.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only between the start of Tick and the return of Tick0. Reset reads it to decide
    /// whether to run now or postpone itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true. Tick checks it after the walk and runs
    /// the postponed reset then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the TickAgent call in progress, exposed as TickInit. Unlike activeID it is not
    /// cleared when the call returns, so it keeps the value from the last dispatch.
    /// </summary>
    private bool init;
    
    /// <summary>
    /// Each action id owns three slots of this shape. The AIF slot runs only when the node is
    /// initialising, and a Failure from it fails the node. The ATF slot replaces the agent's own
    /// tick. The ARF slot replaces the agent's own reset. A null slot makes TickAgent or ResetAgent
    /// fall back to sender.ActiveAgent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    
    private TickForward AIFFacePlayer;
    private TickForward ATFFacePlayer;
    private ResetForward ARFFacePlayer;
    
    private TickForward AIFJump;
    private TickForward ATFJump;
    private ResetForward ARFJump;
    
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    
    private TickForward AIFDragonSeekPlayer;
    private TickForward ATFDragonSeekPlayer;
    private ResetForward ARFDragonSeekPlayer;
    
    private TickForward AIFSeekPlayer;
    private TickForward ATFSeekPlayer;
    private ResetForward ARFSeekPlayer;
    
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    
    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;
    
    private TickForward AIFTeleportToPlayer;
    private TickForward ATFTeleportToPlayer;
    private ResetForward ARFTeleportToPlayer;
    
    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;
    
    private TickForward AIFPetLoseExperience;
    private TickForward ATFPetLoseExperience;
    private ResetForward ARFPetLoseExperience;
    
    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;
    
    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;
    
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    
    private TickForward AIFLanding;
    private TickForward ATFLanding;
    private ResetForward ARFLanding;
    
    private TickForward AIFGlow;
    private TickForward ATFGlow;
    private ResetForward ARFGlow;
    
    /// <summary>
    /// Slots for id 9, the only action id the root sequence's first node, Tick1, sends. It always
    /// sends it with the string parameter "false" and a float of 0.
    /// </summary>
    private TickForward AIFEnableBreath;
    private TickForward ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    
    private TickForward AIFAttackWizard;
    private TickForward ATFAttackWizard;
    private ResetForward ARFAttackWizard;
    
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    
    /// <summary>
    /// Decorator ids use the same three-slot layout, with D in place of A. TickAgent gives a
    /// decorator no special handling. The calling node reads the returned Success, Failure or
    /// Running to decide whether its child runs.
    /// </summary>
    private TickForward DIFWhilePlayerInRange;
    private TickForward DTFWhilePlayerInRange;
    private ResetForward DRFWhilePlayerInRange;
    
    private TickForward DIFWhilePlayerNotInRange;
    private TickForward DTFWhilePlayerNotInRange;
    private ResetForward DRFWhilePlayerNotInRange;
    
    private TickForward DIFIfNotFlying;
    private TickForward DTFIfNotFlying;
    private ResetForward DRFIfNotFlying;
    
    private TickForward DIFIfFlying;
    private TickForward DTFIfFlying;
    private ResetForward DRFIfFlying;
    
    private TickForward DIFIfNotGrounded;
    private TickForward DTFIfNotGrounded;
    private ResetForward DRFIfNotGrounded;
    
    private TickForward DIFIfGrounded;
    private TickForward DTFIfGrounded;
    private ResetForward DRFIfGrounded;
    
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    
    private TickForward DIFIfTargetHigh;
    private TickForward DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;
    
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    
    private TickForward DIFIfPlayerHigh;
    private TickForward DTFIfPlayerHigh;
    private ResetForward DRFIfPlayerHigh;
    
    /// <summary>
    /// Slots for id 51, which Tick6 sends with a float of 35 before deciding whether to enter the
    /// ref7 subtree.
    /// </summary>
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    
    /// <summary>
    /// Slots for id 48, which Tick8 sends with a float of 35 to guard the Tick9 sequence.
    /// </summary>
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    
    /// <summary>
    /// Slots for id 49. Two separate nodes, Tick12 and Tick21, send this id, each with its own init
    /// flag, so both share these delegates but not their state.
    /// </summary>
    private TickForward DIFWhileTargetIsLoot;
    private TickForward DTFWhileTargetIsLoot;
    private ResetForward DRFWhileTargetIsLoot;
    
    private TickForward DIFWhileTargetIsMob;
    private TickForward DTFWhileTargetIsMob;
    private ResetForward DRFWhileTargetIsMob;
    
    /// <summary>
    /// Slots for id 40, which Tick2 sends to guard the middle branch of the root sequence.
    /// </summary>
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;
    
    /// <summary>
    /// Calls Core.Init, then binds the agent through base.Init. When reflectAgent is true it also
    /// passes the agent object to ReflectForwards, so the id-to-name table there is applied to the
    /// agent itself.
    /// </summary>
    internal BTBehaviourLibraryPetsT41(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        
        base.Init(agent);
        
        if (reflectAgent == true) { ReflectForwards(agent); }
    }

    /// <summary>
    /// One-argument form: same as above with reflectAgent fixed to true.
    /// </summary>
    internal BTBehaviourLibraryPetsT41(IAgent agent) : this(agent, true) { }
    
    /// <summary>
    /// Calls only Core.Init, binding no agent and reflecting no forwards. This tree creates each of
    /// its own embedded subtrees through the parameterless constructor of that subtree's type.
    /// </summary>
    internal BTBehaviourLibraryPetsT41()
    {
        Core.Init();
    }
    
    /// <summary>
    /// Exposes the enum type whose values name the action ids, rather than a list of ids.
    /// </summary>
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    
    public override bool TickActive { get { return tickActive; } }
    
    /// <summary>
    /// Any int is accepted by the setter, because a C# cast from int to an enum does not check the
    /// value against the declared members.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    
    /// <summary>
    /// Fixed value of 3, the same for every instance, with no backing field.
    /// </summary>
    public override float Frequency { get { return 3f; } }
    
    /// <summary>
    /// Returns -1 unless read from inside a forward that TickAgent or ResetAgent is running.
    /// </summary>
    public override int ActiveID { get { return activeID; } }
    
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    
    public override IAgent ActiveAgent { get { return activeAgent; } }
    
    public override object ActiveData { get { return activeData; } }
    
    /// <summary>
    /// Mixed id of the last action or decorator recorded; see the two setters below for how it is
    /// written.
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// Setting this also copies the id into lastTicked. For example, Tick1 sets 9 after each tick
    /// of its action, so LastTicked reads 9 until a decorator node writes its own id.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }

    /// <summary>
    /// Same double write as LastTickedAction. If a walk reaches Tick1 and later Tick2, lastTicked
    /// ends at 40, because the decorator write comes last.
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    
    public override float LastTickTime { get { return lastTickTime; } }
    
    /// <summary>
    /// Fixed name string; ToString below returns this same value.
    /// </summary>
    public override string Name { get { return "ELDRIAR/Behaviour"; } }
    
    public override string ToString() { return this.Name; }

    /// <summary>
    /// Id of the last node entered during a walk, as recorded by SetActiveComponent. It is -1
    /// before the first Tick.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }
    
    /// <summary>
    /// Init flag passed to the most recent TickAgent call. It stays at that value after the call
    /// returns.
    /// </summary>
    public override bool TickInit { get { return init; } }
    
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    
    /// <summary>
    /// Fixed constant with no backing field; nothing in this class reads it.
    /// </summary>
    public override int DataSize { get { return 4112; } }

    public override bool DebugAvailable { get { return false; } }

    /// <summary>
    /// No asset bytes are carried; the getter returns null every time.
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Reports true on every read. The setter discards the value it is given, so assigning false
    /// has no effect.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }
    
    /// <summary>
    /// Records the id of the node being entered. For the eleven ids whose node is an embedded
    /// subtree, it also points activeReferenceTree at that instance; every other id clears it to
    /// null. For example, Tick7 passes 7 and selects ref7, while Tick6 passes 6 and gets null.
    /// Every TickN calls this first, so nested calls overwrite the value on the way down.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 24: activeReferenceTree = ref24; break;
            case 26: activeReferenceTree = ref26; break;
            case 27: activeReferenceTree = ref27; break;
            case 33: activeReferenceTree = ref33; break;
            case 35: activeReferenceTree = ref35; break;
            case 36: activeReferenceTree = ref36; break;
            case 37: activeReferenceTree = ref37; break;
            case 15: activeReferenceTree = ref15; break;
            case 17: activeReferenceTree = ref17; break;
            case 19: activeReferenceTree = ref19; break;
            case 7: activeReferenceTree = ref7; break;
            // Covers sequence and decorator node ids such as 0, 3 or 6, which have no subtree of
            // their own.
            default: activeReferenceTree = null; break;
        }
    }
    
    /// <summary>
    /// Evaluates the whole tree once for the given agent and data and returns the root's result.
    /// Running means a node is mid-way, and the next call resumes it.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Set before Tick0 runs. Any Reset that reaches this tree during the walk then only
        // records resetRequest instead of clearing node state that is still in use.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Captured once per Tick, so every node in this walk reports the same LastTickTime.
        lastTickTime = Resources.Time;
        BehaveResult treeResult = Tick0(sender);
        // Cleared right after the walk so ActiveAgent and ActiveData read null between calls.
        activeData = null;
        activeAgent = null;
        // Cleared before the postponed reset runs. Otherwise the Reset below would see tickActive
        // still true, postpone itself again and never take effect.
        tickActive = false;
        
        // A reset requested mid-walk runs now with the same agent, sender and data. The result
        // computed before the reset is still the value returned.
        if (resetRequest == true)
        {
            Reset(agent, sender, data);
        }
        
        return treeResult;
    }
    
    /// <summary>
    /// Clears all node state so the next Tick starts from the root's first child. Called while a
    /// Tick is running, it only leaves a request for Tick to carry out later.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Postpones the reset rather than resetting indexes and init flags that the running walk
        // still depends on.
        if (tickActive == true)
        {
            resetRequest = true;
            return;
        }
        
        // Clears the request first, so a Reset called directly, outside a tick, also cancels any
        // request left over.
        resetRequest = false;
        activeAgent = agent;
        // Agent and data are stored only while Reset0 runs, so they are readable through
        // ActiveAgent and ActiveData during the node resets.
        activeData = data;
        
        // Does nothing if the root has not been ticked since its last reset, because Reset0 checks
        // rst0 first.
        Reset0(sender);
        
        activeData = null;
        activeAgent = null;
        
        // After the nodes are reset, LastTickedAction, LastTickedDecorator and ActiveContext read
        // Unknown until the next tick writes them again.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator id. It stores the id, the init flag and both parameters
    /// so forwards can read them through ActiveID, TickInit, ActiveStringParameter and
    /// ActiveFloatParameter. It then runs the matching forwards and clears the id and parameters
    /// again; the init flag stays. The nodes call this on sender, not on this instance.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

            // Every case follows one rule. Take id 46 as an example. If init is true and the init
            // forward is set and returns Failure, the node fails without ticking. Otherwise the
            // tick forward's result is returned, or, with no tick forward, the sender's active
            // agent ticks. An init forward that returns Success or Running does not end the call,
            // so the tick step still runs in the same call.
            switch (id)
            {
                case 25: 
                    if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFStop != null) { result = ATFStop(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 23: 
                    if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 11: 
                    if (init == true && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFFacePlayer != null) { result = ATFFacePlayer(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 16: 
                    if (init == true && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFJump != null) { result = ATFJump(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 12: 
                    if (init == true && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFFly != null) { result = ATFFly(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 8: 
                    if (init == true && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFDragonSeekTarget != null) { result = ATFDragonSeekTarget(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 22: 
                    if (init == true && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 7: 
                    if (init == true && AIFDragonSeekPlayer != null && AIFDragonSeekPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFDragonSeekPlayer != null) { result = ATFDragonSeekPlayer(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 21: 
                    if (init == true && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFSeekPlayer != null) { result = ATFSeekPlayer(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 29: 
                    if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFWait != null) { result = ATFWait(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 6: 
                    if (init == true && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFDieEffect != null) { result = ATFDieEffect(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 27: 
                    if (init == true && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFTeleportToPlayer != null) { result = ATFTeleportToPlayer(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 19: 
                    if (init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 20: 
                    if (init == true && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFPetLoseExperience != null) { result = ATFPetLoseExperience(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 5: 
                    if (init == true && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFDestroy != null) { result = ATFDestroy(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 26: 
                    if (init == true && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFStopFlying != null) { result = ATFStopFlying(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 30: 
                    if (init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 13: 
                    if (init == true && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFFlyRandomDir != null) { result = ATFFlyRandomDir(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 14: 
                    if (init == true && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFFlyRandomDirHorisontal != null) { result = ATFFlyRandomDirHorisontal(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 17: 
                    if (init == true && AIFLanding != null && AIFLanding(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFLanding != null) { result = ATFLanding(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 15: 
                    if (init == true && AIFGlow != null && AIFGlow(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFGlow != null) { result = ATFGlow(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 9, which Tick1 sends. On the first visit init1 is true, so the init forward
                // runs before the tick forward. Once Tick1 has seen Running, init1 is false and
                // only the tick step runs.
                case 9: 
                    if (init == true && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFEnableBreath != null) { result = ATFEnableBreath(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 4: 
                    if (init == true && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFAttackWizard != null) { result = ATFAttackWizard(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 10: 
                    if (init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 1: 
                    if (init == true && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (ATFAttack != null) { result = ATFAttack(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 46 is reached from two nodes: Tick4 passes a float of 35 and Tick30 passes
                // 45. Both use these same forwards, and the forwards can tell the callers apart
                // only by ActiveFloatParameter.
                case 46: 
                    if (init == true && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhilePlayerInRange != null) { result = DTFWhilePlayerInRange(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 47, sent by Tick28 with a float of 35, guards the second half of the Tick3
                // sequence.
                case 47: 
                    if (init == true && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhilePlayerNotInRange != null) { result = DTFWhilePlayerNotInRange(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 35 is sent by three nodes, Tick14, Tick23 and Tick32. Each guards a different
                // embedded subtree but uses the same forwards.
                case 35: 
                    if (init == true && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFIfNotFlying != null) { result = DTFIfNotFlying(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 33 is likewise shared by Tick16, Tick25 and Tick34, each of which guards the
                // subtree that follows its matching id-35 node.
                case 33: 
                    if (init == true && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFIfFlying != null) { result = DTFIfFlying(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 36: 
                    if (init == true && DIFIfNotGrounded != null && DIFIfNotGrounded(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFIfNotGrounded != null) { result = DTFIfNotGrounded(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 34: 
                    if (init == true && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFIfGrounded != null) { result = DTFIfGrounded(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 32: 
                    if (init == true && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFDuration != null) { result = DTFDuration(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 39: 
                    if (init == true && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFIfTargetHigh != null) { result = DTFIfTargetHigh(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 43: 
                    if (init == true && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 45: 
                    if (init == true && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 37: 
                    if (init == true && DIFIfPlayerHigh != null && DIFIfPlayerHigh(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFIfPlayerHigh != null) { result = DTFIfPlayerHigh(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 51: 
                    if (init == true && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                case 48: 
                    if (init == true && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 44, sent by Tick10 with a float of 0, guards the Tick11 sequence.
                case 44: 
                    if (init == true && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 49 is sent by both Tick12 and Tick21. Each node keeps its own init flag, so
                // the value of init here depends on which of the two is calling.
                case 49: 
                    if (init == true && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileTargetIsLoot != null) { result = DTFWhileTargetIsLoot(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 50, sent by Tick18, guards the ref19 subtree.
                case 50: 
                    if (init == true && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileTargetIsMob != null) { result = DTFWhileTargetIsMob(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Id 40, sent by Tick2, guards the whole middle branch of the root.
                case 40: 
                    if (init == true && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
                    else if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                    break;
                
                // Any id without a case ends up here. For example, an id of 2 logs "Tree
                // evaluation error: Invalid ID: 2" and returns Failure, which the calling node
                // treats like any other failure.
                default:
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                    break;
            }

        // Id and parameters are cleared on every path, including the error path. The init field is
        // not cleared and keeps the value just passed.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        
        return result;
    }
    
    /// <summary>
    /// Resets one action or decorator id. It stores the id and parameters for the forward to read,
    /// then either runs the id's reset forward or asks the sender's active agent to reset. The node
    /// Reset methods call this on sender with the same parameters they used when ticking.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

            // When the id has a reset forward, that forward runs alone and the method returns at
            // once with activeID back at -1. On that path the agent's own Reset is not called.
            switch (id)
            {
                case 25: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
                
                case 23: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
                
                case 11: if (ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; } break;
                
                case 16: if (ARFJump != null) { ARFJump(sender); activeID = -1; return; } break;
                
                case 12: if (ARFFly != null) { ARFFly(sender); activeID = -1; return; } break;
                
                case 8: if (ARFDragonSeekTarget != null) { ARFDragonSeekTarget(sender); activeID = -1; return; } break;
                
                case 22: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
                
                case 7: if (ARFDragonSeekPlayer != null) { ARFDragonSeekPlayer(sender); activeID = -1; return; } break;
                
                case 21: if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; } break;
                
                case 29: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
                
                case 6: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
                
                case 27: if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; } break;
                
                case 19: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
                
                case 20: if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; } break;
                
                case 5: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
                
                case 26: if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; } break;
                
                case 30: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
                
                case 13: if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
                
                case 14: if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; } break;
                
                case 17: if (ARFLanding != null) { ARFLanding(sender); activeID = -1; return; } break;
                
                case 15: if (ARFGlow != null) { ARFGlow(sender); activeID = -1; return; } break;
                
                case 9: if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; } break;
                
                case 4: if (ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; } break;
                
                case 10: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
                
                case 1: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
                
                case 46: if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; } break;
                
                case 47: if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; } break;
                
                case 35: if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; } break;
                
                case 33: if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; } break;
                
                case 36: if (DRFIfNotGrounded != null) { DRFIfNotGrounded(sender); activeID = -1; return; } break;
                
                case 34: if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; } break;
                
                case 32: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
                
                case 39: if (DRFIfTargetHigh != null) { DRFIfTargetHigh(sender); activeID = -1; return; } break;
                
                case 43: if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
                
                case 45: if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
                
                case 37: if (DRFIfPlayerHigh != null) { DRFIfPlayerHigh(sender); activeID = -1; return; } break;
                
                case 51: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
                
                case 48: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
                
                case 44: if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
                
                case 49: if (DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; } break;
                
                case 50: if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; } break;
                
                case 40: if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
                
            }

        // Reached when the id has no reset forward or has no case at all. Unlike TickAgent, an
        // unknown id here is not logged and still resets the sender's active agent.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores a delegate in the init slot for the id and returns true; ids without a slot return
    /// false and store nothing. Passing null empties the slot, after which TickAgent skips the init
    /// step for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 25: AIFStop = init; break;
            
            case 23: AIFStartAnimation = init; break;
            
            case 11: AIFFacePlayer = init; break;
            
            case 16: AIFJump = init; break;
            
            case 12: AIFFly = init; break;
            
            case 8: AIFDragonSeekTarget = init; break;
            
            case 22: AIFSeekTarget = init; break;
            
            case 7: AIFDragonSeekPlayer = init; break;
            
            case 21: AIFSeekPlayer = init; break;
            
            case 29: AIFWait = init; break;
            
            case 6: AIFDieEffect = init; break;
            
            case 27: AIFTeleportToPlayer = init; break;
            
            case 19: AIFNotifyDeath = init; break;
            
            case 20: AIFPetLoseExperience = init; break;
            
            case 5: AIFDestroy = init; break;
            
            case 26: AIFStopFlying = init; break;
            
            case 30: AIFWalkRandomDir = init; break;
            
            case 13: AIFFlyRandomDir = init; break;
            
            case 14: AIFFlyRandomDirHorisontal = init; break;
            
            case 17: AIFLanding = init; break;
            
            case 15: AIFGlow = init; break;
            
            case 9: AIFEnableBreath = init; break;
            
            case 4: AIFAttackWizard = init; break;
            
            case 10: AIFEvadeTarget = init; break;
            
            case 1: AIFAttack = init; break;
            
            case 46: DIFWhilePlayerInRange = init; break;
            
            case 47: DIFWhilePlayerNotInRange = init; break;
            
            case 35: DIFIfNotFlying = init; break;
            
            case 33: DIFIfFlying = init; break;
            
            case 36: DIFIfNotGrounded = init; break;
            
            case 34: DIFIfGrounded = init; break;
            
            case 32: DIFDuration = init; break;
            
            case 39: DIFIfTargetHigh = init; break;
            
            case 43: DIFWhileHealth = init; break;
            
            case 45: DIFWhileNotHealth = init; break;
            
            case 37: DIFIfPlayerHigh = init; break;
            
            case 51: DIFWhileTargetNotInRange = init; break;
            
            case 48: DIFWhileTargetInRange = init; break;
            
            case 44: DIFWhileNotCreative = init; break;
            
            case 49: DIFWhileTargetIsLoot = init; break;
            
            case 50: DIFWhileTargetIsMob = init; break;
            
            case 40: DIFWhileAlive = init; break;
            // False tells the caller the id has no init slot in this tree, so the delegate was not
            // kept.
            default: return false;
        }
        return true;
    }
    
    /// <summary>
    /// Stores a delegate in the tick slot for the id and returns true, or returns false for an id
    /// without a slot. While a slot is null, TickAgent uses sender.ActiveAgent.Tick for that id
    /// instead.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 25: ATFStop = tick; break;
            
            case 23: ATFStartAnimation = tick; break;
            
            case 11: ATFFacePlayer = tick; break;
            
            case 16: ATFJump = tick; break;
            
            case 12: ATFFly = tick; break;
            
            case 8: ATFDragonSeekTarget = tick; break;
            
            case 22: ATFSeekTarget = tick; break;
            
            case 7: ATFDragonSeekPlayer = tick; break;
            
            case 21: ATFSeekPlayer = tick; break;
            
            case 29: ATFWait = tick; break;
            
            case 6: ATFDieEffect = tick; break;
            
            case 27: ATFTeleportToPlayer = tick; break;
            
            case 19: ATFNotifyDeath = tick; break;
            
            case 20: ATFPetLoseExperience = tick; break;
            
            case 5: ATFDestroy = tick; break;
            
            case 26: ATFStopFlying = tick; break;
            
            case 30: ATFWalkRandomDir = tick; break;
            
            case 13: ATFFlyRandomDir = tick; break;
            
            case 14: ATFFlyRandomDirHorisontal = tick; break;
            
            case 17: ATFLanding = tick; break;
            
            case 15: ATFGlow = tick; break;
            
            case 9: ATFEnableBreath = tick; break;
            
            case 4: ATFAttackWizard = tick; break;
            
            case 10: ATFEvadeTarget = tick; break;
            
            case 1: ATFAttack = tick; break;
            
            case 46: DTFWhilePlayerInRange = tick; break;
            
            case 47: DTFWhilePlayerNotInRange = tick; break;
            
            case 35: DTFIfNotFlying = tick; break;
            
            case 33: DTFIfFlying = tick; break;
            
            case 36: DTFIfNotGrounded = tick; break;
            
            case 34: DTFIfGrounded = tick; break;
            
            case 32: DTFDuration = tick; break;
            
            case 39: DTFIfTargetHigh = tick; break;
            
            case 43: DTFWhileHealth = tick; break;
            
            case 45: DTFWhileNotHealth = tick; break;
            
            case 37: DTFIfPlayerHigh = tick; break;
            
            case 51: DTFWhileTargetNotInRange = tick; break;
            
            case 48: DTFWhileTargetInRange = tick; break;
            
            case 44: DTFWhileNotCreative = tick; break;
            
            case 49: DTFWhileTargetIsLoot = tick; break;
            
            case 50: DTFWhileTargetIsMob = tick; break;
            
            case 40: DTFWhileAlive = tick; break;
            default: return false;
        }
        return true;
    }
    
    /// <summary>
    /// Stores a delegate in the reset slot for the id and returns true, or returns false for an id
    /// without a slot. While a slot is null, ResetAgent uses sender.ActiveAgent.Reset for that id.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 25: ARFStop = reset; break;
            
            case 23: ARFStartAnimation = reset; break;
            
            case 11: ARFFacePlayer = reset; break;
            
            case 16: ARFJump = reset; break;
            
            case 12: ARFFly = reset; break;
            
            case 8: ARFDragonSeekTarget = reset; break;
            
            case 22: ARFSeekTarget = reset; break;
            
            case 7: ARFDragonSeekPlayer = reset; break;
            
            case 21: ARFSeekPlayer = reset; break;
            
            case 29: ARFWait = reset; break;
            
            case 6: ARFDieEffect = reset; break;
            
            case 27: ARFTeleportToPlayer = reset; break;
            
            case 19: ARFNotifyDeath = reset; break;
            
            case 20: ARFPetLoseExperience = reset; break;
            
            case 5: ARFDestroy = reset; break;
            
            case 26: ARFStopFlying = reset; break;
            
            case 30: ARFWalkRandomDir = reset; break;
            
            case 13: ARFFlyRandomDir = reset; break;
            
            case 14: ARFFlyRandomDirHorisontal = reset; break;
            
            case 17: ARFLanding = reset; break;
            
            case 15: ARFGlow = reset; break;
            
            case 9: ARFEnableBreath = reset; break;
            
            case 4: ARFAttackWizard = reset; break;
            
            case 10: ARFEvadeTarget = reset; break;
            
            case 1: ARFAttack = reset; break;
            
            case 46: DRFWhilePlayerInRange = reset; break;
            
            case 47: DRFWhilePlayerNotInRange = reset; break;
            
            case 35: DRFIfNotFlying = reset; break;
            
            case 33: DRFIfFlying = reset; break;
            
            case 36: DRFIfNotGrounded = reset; break;
            
            case 34: DRFIfGrounded = reset; break;
            
            case 32: DRFDuration = reset; break;
            
            case 39: DRFIfTargetHigh = reset; break;
            
            case 43: DRFWhileHealth = reset; break;
            
            case 45: DRFWhileNotHealth = reset; break;
            
            case 37: DRFIfPlayerHigh = reset; break;
            
            case 51: DRFWhileTargetNotInRange = reset; break;
            
            case 48: DRFWhileTargetInRange = reset; break;
            
            case 44: DRFWhileNotCreative = reset; break;
            
            case 49: DRFWhileTargetIsLoot = reset; break;
            
            case 50: DRFWhileTargetIsMob = reset; break;
            
            case 40: DRFWhileAlive = reset; break;
            default: return false;
        }
        return true;
    }
    
    /// <summary>
    /// For a non-null target, calls the base ReflectForwards once per id, pairing each id with a
    /// fixed name ending in Action or Decorator. The id list matches the cases in the Set*Forward
    /// methods, 25 action ids and 17 decorator ids. A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            // Each pair must match the id used in TickAgent and the Set*Forward switches. Here 25
            // goes with the Stop name, just as case 25 uses the Stop slots.
            base.ReflectForwards(target, 25, "StopAction");
            
            base.ReflectForwards(target, 23, "StartAnimationAction");
            
            base.ReflectForwards(target, 11, "FacePlayerAction");
            
            base.ReflectForwards(target, 16, "JumpAction");
            
            base.ReflectForwards(target, 12, "FlyAction");
            
            base.ReflectForwards(target, 8, "DragonSeekTargetAction");
            
            base.ReflectForwards(target, 22, "SeekTargetAction");
            
            base.ReflectForwards(target, 7, "DragonSeekPlayerAction");
            
            base.ReflectForwards(target, 21, "SeekPlayerAction");
            
            base.ReflectForwards(target, 29, "WaitAction");
            
            base.ReflectForwards(target, 6, "DieEffectAction");
            
            base.ReflectForwards(target, 27, "TeleportToPlayerAction");
            
            base.ReflectForwards(target, 19, "NotifyDeathAction");
            
            base.ReflectForwards(target, 20, "PetLoseExperienceAction");
            
            base.ReflectForwards(target, 5, "DestroyAction");
            
            base.ReflectForwards(target, 26, "StopFlyingAction");
            
            base.ReflectForwards(target, 30, "WalkRandomDirAction");
            
            base.ReflectForwards(target, 13, "FlyRandomDirAction");
            
            base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
            
            base.ReflectForwards(target, 17, "LandingAction");
            
            base.ReflectForwards(target, 15, "GlowAction");
            
            base.ReflectForwards(target, 9, "EnableBreathAction");
            
            base.ReflectForwards(target, 4, "AttackWizardAction");
            
            base.ReflectForwards(target, 10, "EvadeTargetAction");
            
            base.ReflectForwards(target, 1, "AttackAction");
            
            // From this point the names end in Decorator and the ids are the decorator ids,
            // starting with 46 for WhilePlayerInRange.
            base.ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
            
            base.ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
            
            base.ReflectForwards(target, 35, "IfNotFlyingDecorator");
            
            base.ReflectForwards(target, 33, "IfFlyingDecorator");
            
            base.ReflectForwards(target, 36, "IfNotGroundedDecorator");
            
            base.ReflectForwards(target, 34, "IfGroundedDecorator");
            
            base.ReflectForwards(target, 32, "DurationDecorator");
            
            base.ReflectForwards(target, 39, "IfTargetHighDecorator");
            
            base.ReflectForwards(target, 43, "WhileHealthDecorator");
            
            base.ReflectForwards(target, 45, "WhileNotHealthDecorator");
            
            base.ReflectForwards(target, 37, "IfPlayerHighDecorator");
            
            base.ReflectForwards(target, 51, "WhileTargetNotInRangeDecorator");
            
            base.ReflectForwards(target, 48, "WhileTargetInRangeDecorator");
            
            base.ReflectForwards(target, 44, "WhileNotCreativeDecorator");
            
            base.ReflectForwards(target, 49, "WhileTargetIsLootDecorator");
            
            base.ReflectForwards(target, 50, "WhileTargetIsMobDecorator");
            
            base.ReflectForwards(target, 40, "WhileAliveDecorator");
        }
    }
    
    /// <summary>
    /// Passes each of the 126 delegate fields, three for each of the 42 ids, to
    /// Resources.ClearDelegate together with the target. The fields go by reference, so the helper
    /// can overwrite the field itself rather than a copy.
    /// </summary>
    public override void ResetForwards(object target)
    {
        // Order is init, tick, reset for each id, in the same id order as ReflectForwards.
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        
        Resources.ClearDelegate(ref AIFFacePlayer, target);
        Resources.ClearDelegate(ref ATFFacePlayer, target);
        Resources.ClearDelegate(ref ARFFacePlayer, target);
        
        Resources.ClearDelegate(ref AIFJump, target);
        Resources.ClearDelegate(ref ATFJump, target);
        Resources.ClearDelegate(ref ARFJump, target);
        
        Resources.ClearDelegate(ref AIFFly, target);
        Resources.ClearDelegate(ref ATFFly, target);
        Resources.ClearDelegate(ref ARFFly, target);
        
        Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        
        Resources.ClearDelegate(ref AIFDragonSeekPlayer, target);
        Resources.ClearDelegate(ref ATFDragonSeekPlayer, target);
        Resources.ClearDelegate(ref ARFDragonSeekPlayer, target);
        
        Resources.ClearDelegate(ref AIFSeekPlayer, target);
        Resources.ClearDelegate(ref ATFSeekPlayer, target);
        Resources.ClearDelegate(ref ARFSeekPlayer, target);
        
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        
        Resources.ClearDelegate(ref AIFDieEffect, target);
        Resources.ClearDelegate(ref ATFDieEffect, target);
        Resources.ClearDelegate(ref ARFDieEffect, target);
        
        Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
        Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
        Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
        
        Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Resources.ClearDelegate(ref ARFNotifyDeath, target);
        
        Resources.ClearDelegate(ref AIFPetLoseExperience, target);
        Resources.ClearDelegate(ref ATFPetLoseExperience, target);
        Resources.ClearDelegate(ref ARFPetLoseExperience, target);
        
        Resources.ClearDelegate(ref AIFDestroy, target);
        Resources.ClearDelegate(ref ATFDestroy, target);
        Resources.ClearDelegate(ref ARFDestroy, target);
        
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        
        Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        
        Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        
        Resources.ClearDelegate(ref AIFLanding, target);
        Resources.ClearDelegate(ref ATFLanding, target);
        Resources.ClearDelegate(ref ARFLanding, target);
        
        Resources.ClearDelegate(ref AIFGlow, target);
        Resources.ClearDelegate(ref ATFGlow, target);
        Resources.ClearDelegate(ref ARFGlow, target);
        
        Resources.ClearDelegate(ref AIFEnableBreath, target);
        Resources.ClearDelegate(ref ATFEnableBreath, target);
        Resources.ClearDelegate(ref ARFEnableBreath, target);
        
        Resources.ClearDelegate(ref AIFAttackWizard, target);
        Resources.ClearDelegate(ref ATFAttackWizard, target);
        Resources.ClearDelegate(ref ARFAttackWizard, target);
        
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        
        Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
        Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
        Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
        
        Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
        Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
        Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
        
        Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Resources.ClearDelegate(ref DTFIfNotFlying, target);
        Resources.ClearDelegate(ref DRFIfNotFlying, target);
        
        Resources.ClearDelegate(ref DIFIfFlying, target);
        Resources.ClearDelegate(ref DTFIfFlying, target);
        Resources.ClearDelegate(ref DRFIfFlying, target);
        
        Resources.ClearDelegate(ref DIFIfNotGrounded, target);
        Resources.ClearDelegate(ref DTFIfNotGrounded, target);
        Resources.ClearDelegate(ref DRFIfNotGrounded, target);
        
        Resources.ClearDelegate(ref DIFIfGrounded, target);
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
        
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        
        Resources.ClearDelegate(ref DIFIfTargetHigh, target);
        Resources.ClearDelegate(ref DTFIfTargetHigh, target);
        Resources.ClearDelegate(ref DRFIfTargetHigh, target);
        
        Resources.ClearDelegate(ref DIFWhileHealth, target);
        Resources.ClearDelegate(ref DTFWhileHealth, target);
        Resources.ClearDelegate(ref DRFWhileHealth, target);
        
        Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        
        Resources.ClearDelegate(ref DIFIfPlayerHigh, target);
        Resources.ClearDelegate(ref DTFIfPlayerHigh, target);
        Resources.ClearDelegate(ref DRFIfPlayerHigh, target);
        
        Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        
        Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        
        Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        
        Resources.ClearDelegate(ref DIFWhileTargetIsLoot, target);
        Resources.ClearDelegate(ref DTFWhileTargetIsLoot, target);
        Resources.ClearDelegate(ref DRFWhileTargetIsLoot, target);
        
        Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
        Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
        Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
        
        Resources.ClearDelegate(ref DIFWhileAlive, target);
        Resources.ClearDelegate(ref DTFWhileAlive, target);
        Resources.ClearDelegate(ref DRFWhileAlive, target);
    }
    
    /// <summary>
    /// Root sequence over three children: the id-9 action (Tick1), the id-40 decorator branch
    /// (Tick2) and the ref37 subtree (Tick37). idx0 remembers which child is current, so a Running
    /// child is resumed on the next Tick rather than restarted.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the root as dirty so Reset0 knows there is state to undo.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        // Only the child at idx0 is ticked in a given call; earlier children are not re-checked.
        switch (idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            case 2: result = Tick37(sender); break;
            // idx0 goes back to 0 whenever it reaches 3, so this branch only catches an index that
            // is already out of range. It treats that case as a finished, successful run.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // A successful child advances idx0. After the third child the root resets itself and
            // succeeds; otherwise it returns Running so the next child starts on the following
            // Tick. For example, Tick1 succeeds, idx0 becomes 1 and Running is returned; the next
            // Tick runs Tick2.
            case BehaveResult.Success: idx0++; if (idx0 >= 3) { Reset0(sender); return BehaveResult.Success; } else if (idx0 - 1 == 2) { return Tick0(sender); } else { return BehaveResult.Running; }
            // Any child failing fails the whole root and resets it, so the next Tick starts again
            // from Tick1.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
        }
        // A Running child leaves idx0 unchanged, so the same child resumes next time.
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Puts idx0 back to 0 and resets all three children whether or not they ran. Each child checks
    /// its own rst flag, so children that never ran do nothing.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (rst0 == false) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset37(sender);
        // Cleared last, after the children are reset, so a repeated Reset0 before the next tick
        // returns early.
        rst0 = false;
    }
    
    /// <summary>
    /// rst0 records whether the root has run since its last reset; idx0 is the position in the root
    /// sequence, from 0 to 2.
    /// </summary>
    private bool rst0 = false;
    private int idx0 = 0;
    
    /// <summary>
    /// Leaf node for action id 9. It asks the sender to tick the action and maps the answer
    /// straight through, resetting itself whenever the action finishes.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Dispatched through sender with the string "false" and a float of 0, so the forward or
        // agent receives those values as its parameters.
        BehaveResult result = sender.TickAgent(9, init1, sender, "false", 0);

        // Recorded on the sender after the call, so LastTicked there reads 9 once this node has
        // run.
        sender.LastTickedAction = 9;
        // init1 becomes false only while the action is Running. The next call then skips the init
        // forward and only continues the action.
        init1 = (result != BehaveResult.Running);
        // A finished action is reset at once, which also sets init1 back to true for its next run.
        if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the action through sender.ResetAgent with the same "false" string and 0 float used
    /// when ticking, and re-arms init1.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (rst1 == false) { return; }
        init1 = true;
        sender.ResetAgent(9, sender, "false", 0);
        rst1 = false;
    }
    
    private bool rst1 = false;
    /// <summary>
    /// Starts true so the first dispatch of id 9 runs its init forward.
    /// </summary>
    private bool init1 = true;
    
    /// <summary>
    /// Decorator node for id 40 guarding the Tick3 sequence. Every decorator node in this tree
    /// follows this pattern. On Success the child is ticked and its result returned. On Failure the
    /// child is skipped and the node reports Success. On Running the child is ticked but the node
    /// always reports Running.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // init2 is true on the first visit after a reset, so TickAgent may run the id-40 init
        // forward first.
        BehaveResult result = sender.TickAgent(40, init2, sender, string.Empty, 0);

        // Recorded after the dispatch, so LastTicked reads 40 even if the child then ticks further
        // nodes.
        sender.LastTickedDecorator = 40;
        switch (result)
        {
            // Decorator passed: the child's Success or Failure becomes this node's result and
            // resets the branch. A Running child clears init2, so the decorator's init forward is
            // not re-run while the child continues.
            case BehaveResult.Success: switch (Tick3(sender)) { case BehaveResult.Success: Reset2(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure; default: init2 = false; return BehaveResult.Running; }
            // A failing decorator skips its child but counts as passed. For example, if id 40
            // returns Failure on the first visit, Reset2 runs and Success is returned; Tick0 then
            // sets idx0 to 2, and the next Tick runs Tick37.
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
            // Decorator still running: the child is ticked anyway. If the child finishes, only the
            // child is reset and its result is dropped, so it restarts next tick while the
            // decorator keeps reporting Running.
            default: switch (Tick3(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset3(sender); break; } init2 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator through sender.ResetAgent, then the child subtree, and re-arms init2.
    /// The decorator is reset before its child.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (rst2 == false) { return; }
        init2 = true;
        sender.ResetAgent(40, sender, string.Empty, 0);
        Reset3(sender);
        rst2 = false;
    }
    
    /// <summary>
    /// rst2 marks the node as ticked since its last reset; init2 is the init flag sent with id 40.
    /// </summary>
    private bool rst2 = false;
    private bool init2 = true;
    
    /// <summary>
    /// Two-step sequence: the Tick4 branch, then the Tick28 branch. As in the root, a success
    /// returns Running, and the second step starts on a later tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result;
        switch (idx3)
        {
            case 0: result = Tick4(sender); break;
            case 1: result = Tick28(sender); break;
            default: Reset3(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // Example: Tick4 succeeds, idx3 becomes 1 and Running is returned; when Tick28 later
            // succeeds, idx3 reaches 2, the sequence resets and it reports Success to the id-40
            // decorator.
            case BehaveResult.Success: idx3++; if (idx3 >= 2) { Reset3(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            // A failure from either branch fails the sequence and sets idx3 back to 0 through
            // Reset3.
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx3 back to 0 and resets both branches; each branch returns early if it never ran.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (rst3 == false) { return; }
        idx3 = 0;
        Reset4(sender);
        Reset28(sender);
        rst3 = false;
    }
    
    private bool rst3 = false;
    private int idx3 = 0;
    
    /// <summary>
    /// Decorator node for id 46 with a float of 35, guarding the Tick5 sequence. It follows the
    /// same decorator pattern as Tick2: failure skips the child and reports Success.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // The float 35 reaches the forward as ActiveFloatParameter; Tick30 sends the same id with
        // 45 instead.
        BehaveResult result = sender.TickAgent(46, init4, sender, string.Empty, 35f);

        sender.LastTickedDecorator = 46;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick5(sender)) { case BehaveResult.Success: Reset4(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure; default: init4 = false; return BehaveResult.Running; }
            // Skipping here lets Tick3 move on to the Tick28 branch on its next tick.
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
            default: switch (Tick5(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset5(sender); break; } init4 = false; return BehaveResult.Running;
        }
    }

    private void Reset4(Tree sender)
    {
        if (rst4 == false) { return; }
        init4 = true;
        // Reset uses the same 35 float as the tick, so a reset forward sees the parameter it was
        // ticked with.
        sender.ResetAgent(46, sender, string.Empty, 35f);
        Reset5(sender);
        rst4 = false;
    }
    
    private bool rst4 = false;
    private bool init4 = true;
    
    /// <summary>
    /// Two-step sequence: the id-51 branch (Tick6), then the id-48 branch (Tick8).
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result;
        switch (idx5)
        {
            case 0: result = Tick6(sender); break;
            case 1: result = Tick8(sender); break;
            default: Reset5(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // The first success returns Running; the second resets the sequence and reports
            // Success to the id-46 decorator.
            case BehaveResult.Success: idx5++; if (idx5 >= 2) { Reset5(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx5 back to 0 and resets both branches.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (rst5 == false) { return; }
        idx5 = 0;
        Reset6(sender);
        Reset8(sender);
        rst5 = false;
    }
    
    private bool rst5 = false;
    private int idx5 = 0;
    
    /// <summary>
    /// Decorator node for id 51 with a float of 35, guarding the ref7 subtree.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(51, init6, sender, string.Empty, 35f);

        sender.LastTickedDecorator = 51;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick7(sender)) { case BehaveResult.Success: Reset6(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure; default: init6 = false; return BehaveResult.Running; }
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Success;
            // While id 51 is Running, the ref7 subtree still ticks, and a finished run of it is
            // reset so it starts over next tick.
            default: switch (Tick7(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset7(sender); break; } init6 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 51 with the same 35 float, then the ref7 subtree, and re-arms init6.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (rst6 == false) { return; }
        init6 = true;
        sender.ResetAgent(51, sender, string.Empty, 35f);
        Reset7(sender);
        rst6 = false;
    }
    
    private bool rst6 = false;
    private bool init6 = true;
    
    /// <summary>
    /// Subtree node. It runs the embedded ref7 tree with the sender's active agent and data and
    /// passes sender itself, so that tree's leaves can dispatch through the same sender.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        // The nested Tick has its own root state, so a Running result here resumes inside ref7 on
        // the next tick.
        BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            // A finished subtree is reset at once, so the next entry into this node starts ref7
            // from its first node.
            case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the ref7 tree with the sender's agent and data, but only if this node ran since its
    /// last reset.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (rst7 == false) { return; }
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }
    
    private bool rst7 = false;
    /// <summary>
    /// Each instance of this tree owns its own ref7. It is a separate object from ref27 even though
    /// both have the same type, so the two keep separate progress.
    /// </summary>
    private BTBehaviourLibraryPetsT56 ref7 = new BTBehaviourLibraryPetsT56();
    
    /// <summary>
    /// Decorator node for id 48 with a float of 35, guarding the Tick9 sequence.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(48, init8, sender, string.Empty, 35f);

        sender.LastTickedDecorator = 48;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick9(sender)) { case BehaveResult.Success: Reset8(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure; default: init8 = false; return BehaveResult.Running; }
            // A failing id 48 skips Tick9 and reports Success, which completes the Tick5 sequence.
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
            default: switch (Tick9(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset9(sender); break; } init8 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 48 with the 35 float, then the Tick9 sequence, and re-arms init8.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (rst8 == false) { return; }
        init8 = true;
        sender.ResetAgent(48, sender, string.Empty, 35f);
        Reset9(sender);
        rst8 = false;
    }
    
    private bool rst8 = false;
    private bool init8 = true;
    
    /// <summary>
    /// Two-step sequence: the id-44 branch (Tick10), then the Tick20 sequence.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result;
        switch (idx9)
        {
            case 0: result = Tick10(sender); break;
            case 1: result = Tick20(sender); break;
            default: Reset9(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // Example: Tick10 succeeds, idx9 becomes 1 and Running is returned; on a later tick
            // Tick20 runs, and its success resets this sequence and reports Success.
            case BehaveResult.Success: idx9++; if (idx9 >= 2) { Reset9(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx9 back to 0 and resets both children.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (rst9 == false) { return; }
        idx9 = 0;
        Reset10(sender);
        Reset20(sender);
        rst9 = false;
    }
    
    private bool rst9 = false;
    private int idx9 = 0;
    
    /// <summary>
    /// Decorator node for id 44 with a float of 0, guarding the Tick11 sequence.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(44, init10, sender, string.Empty, 0);

        sender.LastTickedDecorator = 44;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick11(sender)) { case BehaveResult.Success: Reset10(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure; default: init10 = false; return BehaveResult.Running; }
            // A failing id 44 skips Tick11, so the sequence in Tick9 goes on to Tick20.
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Success;
            default: switch (Tick11(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset11(sender); break; } init10 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 44, then the Tick11 sequence, and re-arms init10.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (rst10 == false) { return; }
        init10 = true;
        sender.ResetAgent(44, sender, string.Empty, 0);
        Reset11(sender);
        rst10 = false;
    }
    
    private bool rst10 = false;
    private bool init10 = true;
    
    /// <summary>
    /// Two-step sequence: the id-49 branch (Tick12), then the id-50 branch (Tick18).
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result;
        switch (idx11)
        {
            case 0: result = Tick12(sender); break;
            case 1: result = Tick18(sender); break;
            default: Reset11(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // Both steps must succeed in turn for this sequence to report Success to the id-44
            // decorator.
            case BehaveResult.Success: idx11++; if (idx11 >= 2) { Reset11(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx11 back to 0 and resets both branches.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (rst11 == false) { return; }
        idx11 = 0;
        Reset12(sender);
        Reset18(sender);
        rst11 = false;
    }
    
    private bool rst11 = false;
    private int idx11 = 0;
    
    /// <summary>
    /// Decorator node for id 49 guarding the Tick13 sequence. Tick21 sends the same id, but each
    /// node keeps its own init flag.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent(49, init12, sender, string.Empty, 0);

        sender.LastTickedDecorator = 49;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick13(sender)) { case BehaveResult.Success: Reset12(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure; default: init12 = false; return BehaveResult.Running; }
            // If id 49 fails, Tick13 is skipped and the node counts as passed.
            case BehaveResult.Failure: Reset12(sender); return BehaveResult.Success;
            default: switch (Tick13(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset13(sender); break; } init12 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 49, then the Tick13 sequence, and re-arms init12 for the next dispatch.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (rst12 == false) { return; }
        init12 = true;
        sender.ResetAgent(49, sender, string.Empty, 0);
        Reset13(sender);
        rst12 = false;
    }
    
    private bool rst12 = false;
    private bool init12 = true;
    
    /// <summary>
    /// Two-step sequence: the id-35 branch holding ref15, then the id-33 branch holding ref17.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result;
        switch (idx13)
        {
            case 0: result = Tick14(sender); break;
            case 1: result = Tick16(sender); break;
            default: Reset13(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // After the id-35 branch succeeds, the id-33 branch runs on the next tick; when it
            // also succeeds the sequence resets and succeeds.
            case BehaveResult.Success: idx13++; if (idx13 >= 2) { Reset13(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx13 back to 0 and resets both branches.
    /// </summary>
    private void Reset13(Tree sender)
    {
        if (rst13 == false) { return; }
        idx13 = 0;
        Reset14(sender);
        Reset16(sender);
        rst13 = false;
    }
    
    private bool rst13 = false;
    private int idx13 = 0;
    
    /// <summary>
    /// Decorator node for id 35 guarding the ref15 subtree. When id 35 fails, ref15 is skipped and
    /// the node still reports Success.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent(35, init14, sender, string.Empty, 0);

        sender.LastTickedDecorator = 35;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick15(sender)) { case BehaveResult.Success: Reset14(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure; default: init14 = false; return BehaveResult.Running; }
            case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
            // A Running id 35 keeps ref15 ticking; a finished ref15 run is reset and its result is
            // not passed up.
            default: switch (Tick15(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset15(sender); break; } init14 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 35, then the ref15 subtree, and re-arms init14.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (rst14 == false) { return; }
        init14 = true;
        sender.ResetAgent(35, sender, string.Empty, 0);
        Reset15(sender);
        rst14 = false;
    }
    
    private bool rst14 = false;
    private bool init14 = true;
    
    /// <summary>
    /// Subtree node for ref15, run with the sender's agent and data and with sender passed on.
    /// </summary>
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            // A finished run resets ref15 so the next entry starts at its first node.
            case BehaveResult.Success: Reset15(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref15 only if this node ran since its last reset.
    /// </summary>
    private void Reset15(Tree sender)
    {
        if (rst15 == false) { return; }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
    
    private bool rst15 = false;
    /// <summary>
    /// Own instance, separate from ref24 although both have the same type.
    /// </summary>
    private BTBehaviourLibraryPetsT48 ref15 = new BTBehaviourLibraryPetsT48();
    
    /// <summary>
    /// Decorator node for id 33 guarding the ref17 subtree. When id 33 fails, ref17 is skipped and
    /// Success is reported.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result = sender.TickAgent(33, init16, sender, string.Empty, 0);

        sender.LastTickedDecorator = 33;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick17(sender)) { case BehaveResult.Success: Reset16(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure; default: init16 = false; return BehaveResult.Running; }
            case BehaveResult.Failure: Reset16(sender); return BehaveResult.Success;
            default: switch (Tick17(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset17(sender); break; } init16 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 33, then the ref17 subtree, and re-arms init16.
    /// </summary>
    private void Reset16(Tree sender)
    {
        if (rst16 == false) { return; }
        init16 = true;
        sender.ResetAgent(33, sender, string.Empty, 0);
        Reset17(sender);
        rst16 = false;
    }
    
    private bool rst16 = false;
    private bool init16 = true;
    
    /// <summary>
    /// Subtree node for ref17, run with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick17(Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            // Success and Failure both reset ref17 before being passed up to the id-33 decorator.
            case BehaveResult.Success: Reset17(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref17 only if this node ran since its last reset.
    /// </summary>
    private void Reset17(Tree sender)
    {
        if (rst17 == false) { return; }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }
    
    private bool rst17 = false;
    /// <summary>
    /// Own instance, separate from ref26 although both have the same type.
    /// </summary>
    private BTBehaviourLibraryPetsT49 ref17 = new BTBehaviourLibraryPetsT49();
    
    /// <summary>
    /// Decorator node for id 50 guarding the ref19 subtree; it is the second step of the Tick11
    /// sequence.
    /// </summary>
    private BehaveResult Tick18(Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = sender.TickAgent(50, init18, sender, string.Empty, 0);

        sender.LastTickedDecorator = 50;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick19(sender)) { case BehaveResult.Success: Reset18(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset18(sender); return BehaveResult.Failure; default: init18 = false; return BehaveResult.Running; }
            // If id 50 fails, ref19 is skipped, and the Tick11 sequence completes with Success.
            case BehaveResult.Failure: Reset18(sender); return BehaveResult.Success;
            default: switch (Tick19(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset19(sender); break; } init18 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 50, then the ref19 subtree, and re-arms init18.
    /// </summary>
    private void Reset18(Tree sender)
    {
        if (rst18 == false) { return; }
        init18 = true;
        sender.ResetAgent(50, sender, string.Empty, 0);
        Reset19(sender);
        rst18 = false;
    }
    
    private bool rst18 = false;
    private bool init18 = true;
    
    /// <summary>
    /// Subtree node for ref19, run with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick19(Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            // Resetting on completion means ref19 restarts the next time id 50 lets it run.
            case BehaveResult.Success: Reset19(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset19(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref19 only if this node ran since its last reset.
    /// </summary>
    private void Reset19(Tree sender)
    {
        if (rst19 == false) { return; }
        ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst19 = false;
    }
    
    private bool rst19 = false;
    /// <summary>
    /// The only instance of this subtree type in this tree.
    /// </summary>
    private BTBehaviourLibraryPetsT55 ref19 = new BTBehaviourLibraryPetsT55();
    
    /// <summary>
    /// Two-step sequence: the id-49 branch (Tick21), then the ref27 subtree (Tick27).
    /// </summary>
    private BehaveResult Tick20(Tree sender)
    {
        rst20 = true;
        SetActiveComponent(20);
        BehaveResult result;
        switch (idx20)
        {
            case 0: result = Tick21(sender); break;
            case 1: result = Tick27(sender); break;
            default: Reset20(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // ref27 starts only on the tick after the id-49 branch succeeds, including when id 49
            // fails and its branch is skipped.
            case BehaveResult.Success: idx20++; if (idx20 >= 2) { Reset20(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset20(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx20 back to 0 and resets both children.
    /// </summary>
    private void Reset20(Tree sender)
    {
        if (rst20 == false) { return; }
        idx20 = 0;
        Reset21(sender);
        Reset27(sender);
        rst20 = false;
    }
    
    private bool rst20 = false;
    private int idx20 = 0;
    
    /// <summary>
    /// Decorator node for id 49 guarding the Tick22 sequence. It has the same id as Tick12, but its
    /// init21 and rst21 state is separate.
    /// </summary>
    private BehaveResult Tick21(Tree sender)
    {
        rst21 = true;
        SetActiveComponent(21);
        BehaveResult result = sender.TickAgent(49, init21, sender, string.Empty, 0);

        sender.LastTickedDecorator = 49;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick22(sender)) { case BehaveResult.Success: Reset21(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset21(sender); return BehaveResult.Failure; default: init21 = false; return BehaveResult.Running; }
            // A failing id 49 skips Tick22 and lets the Tick20 sequence move on to ref27.
            case BehaveResult.Failure: Reset21(sender); return BehaveResult.Success;
            default: switch (Tick22(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset22(sender); break; } init21 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 49, then the Tick22 sequence, and re-arms init21.
    /// </summary>
    private void Reset21(Tree sender)
    {
        if (rst21 == false) { return; }
        init21 = true;
        sender.ResetAgent(49, sender, string.Empty, 0);
        Reset22(sender);
        rst21 = false;
    }
    
    private bool rst21 = false;
    private bool init21 = true;
    
    /// <summary>
    /// Two-step sequence with the same shape as Tick13, an id-35 branch then an id-33 branch, but
    /// over the separate instances ref24 and ref26.
    /// </summary>
    private BehaveResult Tick22(Tree sender)
    {
        rst22 = true;
        SetActiveComponent(22);
        BehaveResult result;
        switch (idx22)
        {
            case 0: result = Tick23(sender); break;
            case 1: result = Tick25(sender); break;
            default: Reset22(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // As in Tick13, the second branch starts one tick after the first succeeds.
            case BehaveResult.Success: idx22++; if (idx22 >= 2) { Reset22(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset22(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx22 back to 0 and resets both branches.
    /// </summary>
    private void Reset22(Tree sender)
    {
        if (rst22 == false) { return; }
        idx22 = 0;
        Reset23(sender);
        Reset25(sender);
        rst22 = false;
    }
    
    private bool rst22 = false;
    private int idx22 = 0;
    
    /// <summary>
    /// Decorator node for id 35 guarding ref24; failure skips ref24 and reports Success.
    /// </summary>
    private BehaveResult Tick23(Tree sender)
    {
        rst23 = true;
        SetActiveComponent(23);
        BehaveResult result = sender.TickAgent(35, init23, sender, string.Empty, 0);

        sender.LastTickedDecorator = 35;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick24(sender)) { case BehaveResult.Success: Reset23(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset23(sender); return BehaveResult.Failure; default: init23 = false; return BehaveResult.Running; }
            case BehaveResult.Failure: Reset23(sender); return BehaveResult.Success;
            default: switch (Tick24(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset24(sender); break; } init23 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 35, then ref24, and re-arms init23.
    /// </summary>
    private void Reset23(Tree sender)
    {
        if (rst23 == false) { return; }
        init23 = true;
        sender.ResetAgent(35, sender, string.Empty, 0);
        Reset24(sender);
        rst23 = false;
    }
    
    private bool rst23 = false;
    private bool init23 = true;
    
    /// <summary>
    /// Subtree node for ref24, run with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick24(Tree sender)
    {
        rst24 = true;
        SetActiveComponent(24);
        BehaveResult result = ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset24(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset24(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref24 only if this node ran since its last reset.
    /// </summary>
    private void Reset24(Tree sender)
    {
        if (rst24 == false) { return; }
        ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst24 = false;
    }
    
    private bool rst24 = false;
    /// <summary>
    /// Separate instance from ref15, so progress in one branch does not carry into the other.
    /// </summary>
    private BTBehaviourLibraryPetsT48 ref24 = new BTBehaviourLibraryPetsT48();
    
    /// <summary>
    /// Decorator node for id 33 guarding ref26; failure skips ref26 and reports Success.
    /// </summary>
    private BehaveResult Tick25(Tree sender)
    {
        rst25 = true;
        SetActiveComponent(25);
        BehaveResult result = sender.TickAgent(33, init25, sender, string.Empty, 0);

        sender.LastTickedDecorator = 33;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick26(sender)) { case BehaveResult.Success: Reset25(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset25(sender); return BehaveResult.Failure; default: init25 = false; return BehaveResult.Running; }
            case BehaveResult.Failure: Reset25(sender); return BehaveResult.Success;
            default: switch (Tick26(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset26(sender); break; } init25 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 33, then ref26, and re-arms init25.
    /// </summary>
    private void Reset25(Tree sender)
    {
        if (rst25 == false) { return; }
        init25 = true;
        sender.ResetAgent(33, sender, string.Empty, 0);
        Reset26(sender);
        rst25 = false;
    }
    
    private bool rst25 = false;
    private bool init25 = true;
    
    /// <summary>
    /// Subtree node for ref26, run with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick26(Tree sender)
    {
        rst26 = true;
        SetActiveComponent(26);
        BehaveResult result = ref26.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset26(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset26(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref26 only if this node ran since its last reset.
    /// </summary>
    private void Reset26(Tree sender)
    {
        if (rst26 == false) { return; }
        ref26.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst26 = false;
    }
    
    private bool rst26 = false;
    /// <summary>
    /// Separate instance from ref17, so the two keep independent progress.
    /// </summary>
    private BTBehaviourLibraryPetsT49 ref26 = new BTBehaviourLibraryPetsT49();
    
    /// <summary>
    /// Subtree node for ref27, not guarded by a decorator. It runs whenever the Tick20 sequence
    /// reaches its second step.
    /// </summary>
    private BehaveResult Tick27(Tree sender)
    {
        rst27 = true;
        SetActiveComponent(27);
        BehaveResult result = ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset27(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset27(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref27 only if this node ran since its last reset.
    /// </summary>
    private void Reset27(Tree sender)
    {
        if (rst27 == false) { return; }
        ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst27 = false;
    }
    
    private bool rst27 = false;
    /// <summary>
    /// Separate instance from ref7, although both have the same type.
    /// </summary>
    private BTBehaviourLibraryPetsT56 ref27 = new BTBehaviourLibraryPetsT56();
    
    /// <summary>
    /// Decorator node for id 47 with a float of 35, guarding the Tick29 sequence. It is the second
    /// step of Tick3.
    /// </summary>
    private BehaveResult Tick28(Tree sender)
    {
        rst28 = true;
        SetActiveComponent(28);
        BehaveResult result = sender.TickAgent(47, init28, sender, string.Empty, 35f);

        sender.LastTickedDecorator = 47;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick29(sender)) { case BehaveResult.Success: Reset28(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset28(sender); return BehaveResult.Failure; default: init28 = false; return BehaveResult.Running; }
            // A failing id 47 skips Tick29, and the Tick3 sequence then completes with Success.
            case BehaveResult.Failure: Reset28(sender); return BehaveResult.Success;
            default: switch (Tick29(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset29(sender); break; } init28 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 47 with the 35 float, then the Tick29 sequence, and re-arms init28.
    /// </summary>
    private void Reset28(Tree sender)
    {
        if (rst28 == false) { return; }
        init28 = true;
        sender.ResetAgent(47, sender, string.Empty, 35f);
        Reset29(sender);
        rst28 = false;
    }
    
    private bool rst28 = false;
    private bool init28 = true;
    
    /// <summary>
    /// Two-step sequence: the id-46 branch with a float of 45 (Tick30), then the ref36 subtree
    /// (Tick36).
    /// </summary>
    private BehaveResult Tick29(Tree sender)
    {
        rst29 = true;
        SetActiveComponent(29);
        BehaveResult result;
        switch (idx29)
        {
            case 0: result = Tick30(sender); break;
            case 1: result = Tick36(sender); break;
            default: Reset29(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // When both steps have succeeded, the sequence resets and reports Success to the id-47
            // decorator.
            case BehaveResult.Success: idx29++; if (idx29 >= 2) { Reset29(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset29(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx29 back to 0 and resets both children.
    /// </summary>
    private void Reset29(Tree sender)
    {
        if (rst29 == false) { return; }
        idx29 = 0;
        Reset30(sender);
        Reset36(sender);
        rst29 = false;
    }
    
    private bool rst29 = false;
    private int idx29 = 0;
    
    /// <summary>
    /// Decorator node for id 46, this time with a float of 45, guarding the Tick31 sequence. Its
    /// init30 flag is separate from Tick4's init4.
    /// </summary>
    private BehaveResult Tick30(Tree sender)
    {
        rst30 = true;
        SetActiveComponent(30);
        BehaveResult result = sender.TickAgent(46, init30, sender, string.Empty, 45f);

        sender.LastTickedDecorator = 46;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick31(sender)) { case BehaveResult.Success: Reset30(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset30(sender); return BehaveResult.Failure; default: init30 = false; return BehaveResult.Running; }
            // A failing id 46 skips Tick31 and lets the sequence move on to ref36.
            case BehaveResult.Failure: Reset30(sender); return BehaveResult.Success;
            default: switch (Tick31(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset31(sender); break; } init30 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 46 with the 45 float used here, not the 35 used by Tick4, then the Tick31
    /// sequence.
    /// </summary>
    private void Reset30(Tree sender)
    {
        if (rst30 == false) { return; }
        init30 = true;
        sender.ResetAgent(46, sender, string.Empty, 45f);
        Reset31(sender);
        rst30 = false;
    }
    
    private bool rst30 = false;
    private bool init30 = true;
    
    /// <summary>
    /// Two-step sequence: the id-35 branch holding ref33, then the id-33 branch holding ref35.
    /// </summary>
    private BehaveResult Tick31(Tree sender)
    {
        rst31 = true;
        SetActiveComponent(31);
        BehaveResult result;
        switch (idx31)
        {
            case 0: result = Tick32(sender); break;
            case 1: result = Tick34(sender); break;
            default: Reset31(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // The id-33 branch starts one tick after the id-35 branch succeeds.
            case BehaveResult.Success: idx31++; if (idx31 >= 2) { Reset31(sender); return BehaveResult.Success; } else { return BehaveResult.Running; }
            case BehaveResult.Failure: Reset31(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets idx31 back to 0 and resets both branches.
    /// </summary>
    private void Reset31(Tree sender)
    {
        if (rst31 == false) { return; }
        idx31 = 0;
        Reset32(sender);
        Reset34(sender);
        rst31 = false;
    }
    
    private bool rst31 = false;
    private int idx31 = 0;
    
    /// <summary>
    /// Decorator node for id 35 guarding ref33; failure skips ref33 and reports Success.
    /// </summary>
    private BehaveResult Tick32(Tree sender)
    {
        rst32 = true;
        SetActiveComponent(32);
        BehaveResult result = sender.TickAgent(35, init32, sender, string.Empty, 0);

        sender.LastTickedDecorator = 35;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick33(sender)) { case BehaveResult.Success: Reset32(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset32(sender); return BehaveResult.Failure; default: init32 = false; return BehaveResult.Running; }
            case BehaveResult.Failure: Reset32(sender); return BehaveResult.Success;
            default: switch (Tick33(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset33(sender); break; } init32 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 35, then ref33, and re-arms init32.
    /// </summary>
    private void Reset32(Tree sender)
    {
        if (rst32 == false) { return; }
        init32 = true;
        sender.ResetAgent(35, sender, string.Empty, 0);
        Reset33(sender);
        rst32 = false;
    }
    
    private bool rst32 = false;
    private bool init32 = true;
    
    /// <summary>
    /// Subtree node for ref33, run with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick33(Tree sender)
    {
        rst33 = true;
        SetActiveComponent(33);
        BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset33(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset33(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref33 only if this node ran since its last reset.
    /// </summary>
    private void Reset33(Tree sender)
    {
        if (rst33 == false) { return; }
        ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst33 = false;
    }
    
    private bool rst33 = false;
    private BTBehaviourLibraryPetsT53 ref33 = new BTBehaviourLibraryPetsT53();
    
    /// <summary>
    /// Decorator node for id 33 guarding ref35; failure skips ref35 and reports Success.
    /// </summary>
    private BehaveResult Tick34(Tree sender)
    {
        rst34 = true;
        SetActiveComponent(34);
        BehaveResult result = sender.TickAgent(33, init34, sender, string.Empty, 0);

        sender.LastTickedDecorator = 33;
        switch (result)
        {
            case BehaveResult.Success: switch (Tick35(sender)) { case BehaveResult.Success: Reset34(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset34(sender); return BehaveResult.Failure; default: init34 = false; return BehaveResult.Running; }
            case BehaveResult.Failure: Reset34(sender); return BehaveResult.Success;
            default: switch (Tick35(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset35(sender); break; } init34 = false; return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets id 33, then ref35, and re-arms init34.
    /// </summary>
    private void Reset34(Tree sender)
    {
        if (rst34 == false) { return; }
        init34 = true;
        sender.ResetAgent(33, sender, string.Empty, 0);
        Reset35(sender);
        rst34 = false;
    }
    
    private bool rst34 = false;
    private bool init34 = true;
    
    /// <summary>
    /// Subtree node for ref35, run with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick35(Tree sender)
    {
        rst35 = true;
        SetActiveComponent(35);
        BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset35(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset35(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref35 only if this node ran since its last reset.
    /// </summary>
    private void Reset35(Tree sender)
    {
        if (rst35 == false) { return; }
        ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst35 = false;
    }
    
    private bool rst35 = false;
    private BTBehaviourLibraryPetsT54 ref35 = new BTBehaviourLibraryPetsT54();
    
    /// <summary>
    /// Subtree node for ref36, not guarded by a decorator; it is the second step of Tick29.
    /// </summary>
    private BehaveResult Tick36(Tree sender)
    {
        rst36 = true;
        SetActiveComponent(36);
        BehaveResult result = ref36.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset36(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset36(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref36 only if this node ran since its last reset.
    /// </summary>
    private void Reset36(Tree sender)
    {
        if (rst36 == false) { return; }
        ref36.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst36 = false;
    }
    
    private bool rst36 = false;
    private BTBehaviourLibraryPetsT60 ref36 = new BTBehaviourLibraryPetsT60();
    
    /// <summary>
    /// Last child of the root sequence. Its success completes a full pass, after which Tick0 resets
    /// everything and returns Success. The next Tick then starts again with action id 9.
    /// </summary>
    private BehaveResult Tick37(Tree sender)
    {
        rst37 = true;
        SetActiveComponent(37);
        BehaveResult result = ref37.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            // On either outcome ref37 is reset before the result goes up to Tick0.
            case BehaveResult.Success: Reset37(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset37(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref37 only if this node ran since its last reset; Reset0 calls it even when the root
    /// never got this far.
    /// </summary>
    private void Reset37(Tree sender)
    {
        if (rst37 == false) { return; }
        ref37.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst37 = false;
    }
    
    private bool rst37 = false;
    private BTBehaviourLibraryPetsT50 ref37 = new BTBehaviourLibraryPetsT50();
}
