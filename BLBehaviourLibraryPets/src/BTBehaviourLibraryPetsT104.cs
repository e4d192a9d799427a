/*
 * Runs one fixed behavior tree, named "PHOENIX/AttackFly", for an agent. Each Tick walks a
 * hard-coded set of private TickN/ResetN methods, and every leaf behavior is routed by a numeric
 * ID through the sender tree's TickAgent, which calls delegates bound per behavior or falls back
 * to the agent's own Tick. The root is a two-step sequence: behavior 25, then a priority selector
 * that asks the agent's SelectTopPriority to pick one of three branches. The branches are a
 * two-step sequence, a three-step sequence ending in decorator 38 that wraps the nested tree
 * ref10, and the nested tree ref11. Progress between ticks lives in the idx, init and rst fields,
 * so a Running child resumes where it stopped, and a Reset requested during a Tick is deferred
 * until that Tick ends.
 */
using System;

public class BTBehaviourLibraryPetsT104 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float used as a temporary parameter in certain BehaviorLibrary interfaces.
    /// </summary>
    private float activeFloatParameter;

    /// <summary>
    /// Active agent being given the tick.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;

    /// <summary>
    /// Active object data being given through the tick.
    /// </summary>
    private object activeData;

    /// <summary>
    /// The active reference tree 
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;

    /// <summary>
    /// ID of the active component.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// ID of the active agent's behavior.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// String parameter used in certain BehaviorLibrary interfaces.
    /// </summary>
    private string activeStringParameter = string.Empty;

    /// <summary>
    /// Active context (if available)
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    /// <summary>
    /// The last ticked action
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    
    /// <summary>
    /// The last ticked decorator 
    /// </summary>
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// The last ticked time
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// The last ticked ID
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// Determine whether the tree is busy being ticked.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Tree should be reset after the current tick is completed.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Init flag of the behavior currently being ticked.
    /// </summary>
    private bool init;
    
    /// <summary>
    /// Each behavior this tree can run owns three delegate slots: an init forward (AIF, or DIF for
    /// decorators) that TickAgent calls only when the init flag is true, a tick forward (ATF/DTF)
    /// called on every tick, and a reset forward (ARF/DRF) used by ResetAgent. A null tick or reset
    /// slot makes the agent's own Tick or Reset run instead.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    
    private Behave.Runtime.TickForward ATFStop;
    
    private Behave.Runtime.ResetForward ARFStop;
    
    /// <summary>
    /// True while the behavior-25 leaf in Tick1 should start fresh, so the next TickAgent call is
    /// an initializing one; Tick1 clears it while the leaf is Running and Reset1 restores it.
    /// </summary>
    private bool init1 = true;
    
    private Behave.Runtime.TickForward AIFStartAnimation;
    
    private Behave.Runtime.TickForward ATFStartAnimation;
    
    private Behave.Runtime.ResetForward ARFStartAnimation;
    
    private Behave.Runtime.TickForward AIFEvadeTarget;
    
    private Behave.Runtime.TickForward ATFEvadeTarget;
    
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    
    /// <summary>
    /// True while the priority selector in Tick2 should choose a branch; once the chosen branch is
    /// Running it becomes false, so later ticks keep idx2 instead of asking SelectTopPriority
    /// again.
    /// </summary>
    private bool init2 = true;
    
    private Behave.Runtime.TickForward AIFFlyRandomDir;
    
    private Behave.Runtime.TickForward ATFFlyRandomDir;
    
    private Behave.Runtime.ResetForward ARFFlyRandomDir;
    
    /// <summary>
    /// Init flag for behavior 23 with "attack_fly_1" in Tick4, the first step of the Tick3
    /// sequence, handled the same way as init1.
    /// </summary>
    private bool init4 = true;
    
    private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
    
    private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
    
    private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
    
    /// <summary>
    /// Init flag for behavior 1 in Tick5, the second step of the Tick3 sequence.
    /// </summary>
    private bool init5 = true;
    
    private Behave.Runtime.TickForward AIFAttackWizard;
    
    private Behave.Runtime.TickForward ATFAttackWizard;
    
    private Behave.Runtime.ResetForward ARFAttackWizard;
    
    /// <summary>
    /// Init flag for behavior 23 with "attack_fly_2" in Tick7, the first step of the Tick6
    /// sequence.
    /// </summary>
    private bool init7 = true;
    
    private Behave.Runtime.TickForward AIFAttack;
    
    private Behave.Runtime.TickForward ATFAttack;
    
    private Behave.Runtime.ResetForward ARFAttack;
    
    /// <summary>
    /// Init flag for behavior 1 in Tick8, the second step of the Tick6 sequence.
    /// </summary>
    private bool init8 = true;
    
    private Behave.Runtime.TickForward DIFDuration;
    
    private Behave.Runtime.TickForward DTFDuration;
    
    private Behave.Runtime.ResetForward DRFDuration;
    
    /// <summary>
    /// Init flag for decorator 38 in Tick9; it is cleared whenever the decorator or its wrapped
    /// child is left Running, and Reset9 restores it.
    /// </summary>
    private bool init9 = true;
    
    private Behave.Runtime.TickForward DIFIfRandom;
    
    private Behave.Runtime.TickForward DTFIfRandom;
    
    private Behave.Runtime.ResetForward DRFIfRandom;

    /// <summary>
    /// Nested tree ticked as component 10, the child of decorator 38; Tick10 ticks it and Reset10
    /// resets it, passing the outer sender along.
    /// </summary>
    private BTBehaviourLibraryPetsT122 ref10 = new BTBehaviourLibraryPetsT122();
    
    /// <summary>
    /// Nested tree ticked as component 11, the third branch of the priority selector.
    /// </summary>
    private BTBehaviourLibraryPetsT107 ref11 = new BTBehaviourLibraryPetsT107();

    /// <summary>
    /// Index of the root sequence's current child: 0 means Tick1 and 1 means Tick2. It survives
    /// between ticks so a Running child resumes, and Reset0 sets it back to 0.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Each rstN flag is set when TickN runs and cleared by ResetN. ResetN returns at once while
    /// its flag is false, so ResetAgent is never sent for a node that has not been ticked since its
    /// last reset.
    /// </summary>
    private bool rst0;

    private bool rst1;

    /// <summary>
    /// Branch chosen by the priority selector: 3, 6 or 11, naming the TickN method to call. Reset2
    /// sets it to 0, which matches no branch.
    /// </summary>
    private int idx2;

    private bool rst2;

    /// <summary>
    /// Position in the Tick3 sequence: 0 runs Tick4, 1 runs Tick5.
    /// </summary>
    private int idx3;

    private bool rst3;

    private bool rst4;

    private bool rst5;

    /// <summary>
    /// Position in the Tick6 sequence: 0 runs Tick7, 1 runs Tick8, 2 runs Tick9.
    /// </summary>
    private int idx6;

    private bool rst6;

    private bool rst7;

    private bool rst8;

    private bool rst9;

    private bool rst10;

    private bool rst11;

    /// <summary>
    /// Initializes a new instance of the <see cref="BTBehaviourLibraryPetsT104"/> class.
    /// </summary>
    /// <param name='agent'>
    /// Agent.
    /// </param>
    /// <param name='reflectAgent'>
    /// True will auto-reflect.
    /// </param>
    internal BTBehaviourLibraryPetsT104(Behave.Runtime.IAgent agent, bool reflectAgent)
        : base()
    {
        // Each constructor path starts with Core.Init; this one then passes the agent to the base
        // Init before any forwards are reflected.
        Behave.Runtime.Core.Init();

        this.Init(agent);
        // With reflectAgent true, forwards are looked up on the agent object itself. With false,
        // every slot stays null until SetInitForward, SetTickForward or SetResetForward fills it,
        // and behaviors fall back to the agent's Tick and Reset.
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BTBehaviourLibraryPetsT104"/> class.
    /// </summary>
    /// <remarks>Always true reflectAgent</remarks>
    internal BTBehaviourLibraryPetsT104(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BTBehaviourLibraryPetsT104"/> class.
    /// </summary>
    internal BTBehaviourLibraryPetsT104()
    { 
        // Skips Init and reflection, so no agent is bound here and every forward slot starts null.
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Gets the type of the actionEnumType used to lookup things like actions by name.
    /// </summary>
    /// <value>
    /// The type of the action enum.
    /// </value>
    /// <remarks>
    /// This is a type integration to get our strongly typed enum for the ActionType
    /// defined in BehaviorLibrary.
    /// </remarks>
    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    /// <summary>
    /// Gets a value indicating whether tick is active.
    /// </summary>
    /// <value>
    ///   <c>true</c> if tick active; otherwise, <c>false</c>.
    /// </value>
    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// Gets or sets the active context.
    /// </summary>
    /// <value>
    /// The active context.
    /// </value>
    public override int ActiveContext
    {
        get { return (int)this.activeContext; }
        // The int is cast to ContextType with no range check, so any value is stored as given.
        set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    /// <summary>
    /// Gets the frequency which this tree will tick. 
    /// </summary>
    /// <value>
    /// The frequency.
    /// </value>
    /// <remarks>
    /// 0.0f is instant, the faster the scalar this frequency is more often the tree calls 
    /// Behave.Runtime.Tree.Tick(Behave.Runtime.IAgent) .
    /// </remarks>
    public override float Frequency
    {
        // Fixed for every instance; nothing in this class reads it.
        get { return 3.000000f; }
    }

    /// <summary>
    /// Gets the active ID.
    /// </summary>
    /// <value>
    /// The active ID.
    /// </value>
    /// <remarks>
    /// The active ID is based on the current tick coming through.
    /// When we run ticks on a tree we are evaluating the tree,
    /// the ActiveID represents the ID of the action being ticked 
    /// at the current time.
    /// </remarks>
    public override int ActiveID
    {
        get { return activeID; }
    }

    /// <summary>
    /// Gets the active string parameter.
    /// </summary>
    /// <value>
    /// The active string parameter.
    /// </value>
    /// <remarks>
    /// String Parameters are passed around when the actions inside of the tree specify
    /// a String Parameter.
    /// </remarks>
    public override string ActiveStringParameter
    {
        get { return this.activeStringParameter; }
    }

    /// <summary>
    /// Gets the active float parameter.
    /// </summary>
    /// <value>
    /// The active float parameter.
    /// </value>
    /// <remarks>
    /// Float Parameters are passed around when the actions inside of the tree specify
    /// a Float Parameter.
    /// </remarks>
    public override float ActiveFloatParameter
    {
        get { return this.activeFloatParameter; }
    }

    /// <summary>
    /// Gets the active agent.
    /// </summary>
    /// <value>
    /// The active agent.
    /// </value>
    /// <remarks>
    /// Active agents relate to the owner of the tree we are currently
    /// evaluating.
    /// </remarks>
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    /// <summary>
    /// Gets the active data.
    /// </summary>
    /// <value>
    /// The active data.
    /// </value>
    /// <remarks>
    /// Active data is passed into the tree through the Tick function.
    /// </remarks>
    public override object ActiveData
    {
        get { return activeData; }
    }

    /// <summary>
    /// Gets the init flag of the behavior currently being ticked.
    /// </summary>
    /// <value>
    /// <c>true</c> if tick init; otherwise, <c>false</c>.
    /// </value>
    public override bool TickInit
    {
        get { return init; }
    }

    /// <summary>
    /// Gets the last time this tree was ticked for this Behave.Runtime.IAgent .
    /// </summary>
    /// <value>
    /// The last tick time.
    /// </value>
    public override float LastTickTime
    {
        get { return this.lastTickTime; }
    }

    /// <summary>
    /// Gets the last ticked ID.
    /// </summary>
    /// <value>
    /// The last ticked.
    /// </value>
    public override int LastTicked
    {
        get { return this.lastTicked; }
    }

    /// <summary>
    /// Gets or sets the last ticked action.
    /// </summary>
    /// <value>
    /// The last ticked action.
    /// </value>
    public override int LastTickedAction
    {
        get { return (int)this.lastTickedAction; }
        set 
        {
            // Actions and decorators share lastTicked, so it holds whichever of the two was set
            // most recently. Leaf methods set this on the sender right after each TickAgent call.
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)this.lastTickedAction; 
        }
    }

    /// <summary>
    /// Gets or sets the last ticked decorator.
    /// </summary>
    /// <value>
    /// The last ticked decorator.
    /// </value>
    public override int LastTickedDecorator
    {
        get { return (int)this.lastTickedDecorator; }
        set 
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)this.lastTickedDecorator;
        }
    }

    /// <summary>
    /// Return the name of this tree
    /// </summary>
    public override string Name
    {
        get { return "PHOENIX/AttackFly"; }
    }

    /// <summary>
    /// Returns the name of the tree as string
    /// </summary>
    /// <returns>The name of the tree</returns>
    public override string ToString()
    {
        // Same constant that Name returns.
        return "PHOENIX/AttackFly";
    }

    /// <summary>
    /// Get the active component of this tree
    /// </summary>
    public override int ActiveComponent
    {
        get { return this.activeComponent; }
    }

    /// <summary>
    /// Set the current active component
    /// </summary>
    /// <param name="id">ID of the component starting with 0 for the root</param>
    private void SetActiveComponent(int id)
    {
        // Only components 10 and 11, the nested-tree nodes, expose a reference tree; every other
        // ID, including 0 for the root, clears it. For example, entering Tick10 makes
        // ActiveReferenceTree return ref10 until the next SetActiveComponent call.
        activeComponent = id;
        if(id == 10)
        { 
            activeReferenceTree = ref10;
        }
        else
        {
            if(id == 11)
            { 
                activeReferenceTree = ref11;
            }
            else
            { 
                activeReferenceTree = null;
            }
        }
    }

    /// <summary>
    /// Gets the active reference tree.
    /// </summary>
    /// <value>
    /// The active reference tree.
    /// </value>
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get { return this.activeReferenceTree; }
    }

    /// <summary>
    /// Get the reflection data size of this tree
    /// </summary>
    public override int DataSize
    {
        get
        {
            // Returned as a constant; no code in this class reads it.
            return 246;
        }
    }

    /// <summary>
    /// Gets a value indicating whether debug is supported.
    /// </summary>
    /// <value>
    /// <c>true</c> if debug available; otherwise, <c>false</c>.
    /// </value>
    public override bool DebugAvailable
    {
        get 
        {
            return false;
        }
    }

    /// <summary>
    /// Gets the raw asset data.
    /// </summary>
    /// <value>
    /// The asset data.
    /// </value>
    public override byte[] AssetData
    {
	    get
	    {
		    return null;
	    }
    }

    /// <summary>
    /// Check if the tree is currently plugged to the agent
    /// </summary>
    public override bool Plugged
    { 
        get
        {
            // Always reports plugged, and the setter discards the value it is given.
            return true;
        }
        set
        {
        }
    }

    /// <returns>BehaveResult</returns>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The agent, data and time are stored for the whole traversal, so leaf calls can read them
        // through ActiveAgent and ActiveData when this tree is the sender.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;

        // Tick0 receives the caller's sender, not this tree. Leaf behaviors are therefore
        // dispatched through the sender's TickAgent and read the sender's ActiveAgent, and these
        // are this tree's own fields only when it is its own sender.
        Behave.Runtime.BehaveResult res = this.Tick0(sender);

        // Agent and data are dropped after the traversal, so ActiveAgent and ActiveData are null
        // outside a Tick.
        activeData = null;
        activeAgent = null; 
        tickActive = false; 

        // A Reset called during the traversal only set resetRequest. It runs here, once tickActive
        // is false, with the same agent, sender and data, and the result already computed is still
        // returned.
        if(resetRequest)
        {
            this.Reset(agent, sender, data);
        }

        return res;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // While a Tick is in progress the reset is only recorded, because the traversal is still
        // using the idx and init fields; Tick calls Reset again once its traversal ends.
        if(tickActive)
        {
            resetRequest = true;
            return;
        }
        
        resetRequest = false;

        // Agent and data are set for Reset0, because Reset10 and Reset11 hand the nested trees
        // sender.ActiveAgent and sender.ActiveData.
        activeAgent = agent;
        activeData = data;

        this.Reset0(sender);

        activeData = null; 
        activeAgent = null; 

        // After the node reset, the last ticked action, decorator and context go back to Unknown;
        // lastTicked itself keeps its value.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown; 
    }

    /// <summary>
    /// Allows to tick an action/decorator behavior by the defined BehaviorLibrary ID
    /// </summary>
    /// <param name="id">ID of behavior</param>
    /// <param name="init">True if initialization</param>
    /// <param name="sender">In what tree was it called</param>
    /// <returns>BehaveResult</returns>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // Failure stays the result when the init forward fails or the ID is unknown.
        Behave.Runtime.BehaveResult res = Behave.Runtime.BehaveResult.Failure;

        // The ID, init flag and parameters are stored so forwards can read them through ActiveID,
        // TickInit, ActiveStringParameter and ActiveFloatParameter during the call.
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        switch (id)
        {
            // Every case follows one pattern. When init is true the init forward runs first; a
            // Failure from it skips the tick forward and leaves res at Failure, while Success or
            // Running carries on. Then the tick forward's result is returned, or the agent's Tick
            // if no tick forward is bound. Example: Stop with init true and AIFStop returning
            // Failure gives Failure without calling ATFStop.
            case (int)BLBehaviourLibraryPets.ActionType.Stop:
                if(init && AIFStop != null)
                { 
                    if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(ATFStop != null) 
                { 
                    res = ATFStop(sender);
                } 
                else
                { 
                    // The fallback uses sender.ActiveAgent, the agent of the tree that issued the
                    // call.
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                if(init && AIFStartAnimation != null)
                { 
                    if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(ATFStartAnimation != null) 
                { 
                    res = ATFStartAnimation(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
                if(init && AIFEvadeTarget != null)
                { 
                    if(AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(ATFEvadeTarget != null) 
                { 
                    res = ATFEvadeTarget(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:
                if(init && AIFFlyRandomDir != null)
                { 
                    if(AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(ATFFlyRandomDir != null) 
                { 
                    res = ATFFlyRandomDir(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
                if(init && AIFFlyRandomDirHorisontal != null)
                { 
                    if(AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(ATFFlyRandomDirHorisontal != null) 
                { 
                    res = ATFFlyRandomDirHorisontal(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
                if(init && AIFAttackWizard != null)
                { 
                    if(AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(ATFAttackWizard != null) 
                { 
                    res = ATFAttackWizard(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack:
                if(init && AIFAttack != null)
                { 
                    if(AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(ATFAttack != null) 
                { 
                    res = ATFAttack(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            // Decorator values share this switch with action values, which the compiler accepts
            // only when they all differ.
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
                if(init && DIFDuration != null)
                { 
                    if(DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(DTFDuration != null) 
                { 
                    res = DTFDuration(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom:
                if(init && DIFIfRandom != null)
                { 
                    if(DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
                    { 
                        break;
                    }
                }
                if(DTFIfRandom != null) 
                { 
                    res = DTFIfRandom(sender);
                } 
                else
                { 
                    res = sender.ActiveAgent.Tick(sender);
                } 
                break;
            default:
                // Unknown IDs are logged and return Failure; the active fields are still cleared
                // below.
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id.ToString());
                break;
        }

        // The active ID and parameters hold only for the duration of the call, while init keeps
        // its last value.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.000000f;

        return res;
    }

    /// <summary>
    /// Allows to reset an action/decorator behavior by the defined BehaviorLibrary ID
    /// </summary>
    /// <param name="id">ID of behavior</param>
    /// <param name="sender">In what tree was it called</param>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // As in TickAgent, the ID and parameters are visible to the reset forward during the call.
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

    // IDs with no bound reset forward, unknown IDs included, leave the switch and reach the
    // agent's default Reset, with no error logged.
    switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop:
                // A bound reset forward replaces the agent's default Reset. This path returns
                // after clearing only activeID, so the string and float parameters keep the values
                // just passed in.
                if(ARFStop != null)
                { 
                    ARFStop(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                if(ARFStartAnimation != null)
                { 
                    ARFStartAnimation(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
                if(ARFEvadeTarget != null)
                { 
                    ARFEvadeTarget(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:
                if(ARFFlyRandomDir != null)
                { 
                    ARFFlyRandomDir(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
                if(ARFFlyRandomDirHorisontal != null)
                { 
                    ARFFlyRandomDirHorisontal(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
                if(ARFAttackWizard != null)
                { 
                    ARFAttackWizard(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack:
                if(ARFAttack != null)
                { 
                    ARFAttack(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
                if(DRFDuration != null)
                { 
                    DRFDuration(sender);

                    this.activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom:
                if(DRFIfRandom != null)
                { 
                    DRFIfRandom(sender);

                    this.activeID = -1;
                    return;
                }
                break;
        }

        // Invoke the default reset
        sender.ActiveAgent.Reset(sender);

        // Only the fallback path clears all three active fields.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.000000f;
    }

    /// <summary>
    /// Sets the init forward.
    /// </summary>
    /// <param name="id">ID.</param>
    /// <param name="init">Init.</param>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        // Binds the init forward for a known behavior ID and returns true; unknown IDs return
        // false and change nothing. Passing null empties the slot, after which TickAgent skips the
        // init step for that behavior.
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop:
                AIFStop = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
                AIFEvadeTarget = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:
                AIFFlyRandomDir = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
                AIFFlyRandomDirHorisontal = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
                AIFAttackWizard = init;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack:
                AIFAttack = init;
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
                DIFDuration = init;
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom:
                DIFIfRandom = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Sets the tick forward.
    /// </summary>
    /// <param name="id">ID.</param>
    /// <param name="tick">Tick.</param>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        // Same ID mapping for tick forwards; a null tick forward makes TickAgent fall back to the
        // agent's Tick.
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop:
                ATFStop = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
                ATFEvadeTarget = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:
                ATFFlyRandomDir = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
                ATFFlyRandomDirHorisontal = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
                ATFAttackWizard = tick;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack:
                ATFAttack = tick;
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
                DTFDuration = tick;
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom:
                DTFIfRandom = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Sets the reset forward.
    /// </summary>
    /// <param name="id">ID.</param>
    /// <param name="reset">Reset.</param>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        // Same ID mapping for reset forwards; a null slot makes ResetAgent use the agent's Reset.
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.Stop:
                ARFStop = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
                ARFEvadeTarget = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir:
                ARFFlyRandomDir = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
                ARFFlyRandomDirHorisontal = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.AttackWizard:
                ARFAttackWizard = reset;
                break;
            case (int)BLBehaviourLibraryPets.ActionType.Attack:
                ARFAttack = reset;
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
                DRFDuration = reset;
                break;
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom:
                DRFIfRandom = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Reflects the forwards to the target object without reflecting the Agent root for the tree.
    /// </summary>
    /// <param name="target">Target.</param>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing. Otherwise each of the nine behaviors is passed to the base
        // ReflectForwards overload with its ID and a method name made of the behavior name plus
        // Action or Decorator.
        if (target != null)
        {
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir, "FlyRandomDirAction");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal, "FlyRandomDirHorisontalAction");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.AttackWizard, "AttackWizardAction");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Attack, "AttackAction");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
        this.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfRandom, "IfRandomDecorator");
        }

    }

    /// <summary>
    /// Resets the target forwards.
    /// </summary>
    /// <param name="target">Target.</param>
    public override void ResetForwards(object target)
    {
        // Each of the 27 slots, three per behavior, is handed by reference to ClearDelegate
        // together with target, so the stored delegate can be changed in place.
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfRandom, target);
    }

    /// <summary>
    /// Root sequence. idx0 selects the child to tick, and a child's Success advances idx0 and
    /// re-enters Tick0 at once, so several children can finish in one tick. Example: idx0 is 0,
    /// Tick1 succeeds, idx0 becomes 1 and the recursive call runs Tick2; if that returns Running,
    /// the whole tick returns Running with idx0 still 1 for next time.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        this.rst0 = true;

        this.SetActiveComponent(0);
        Behave.Runtime.BehaveResult res0;
        switch(this.idx0)
        {
            case 0: res0 = this.Tick1(sender); break;
            case 1: res0 = this.Tick2(sender); break;
            // An index past the last child means the sequence already finished, so it resets and
            // reports Success.
            default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch(res0)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                ++this.idx0;
                // When the last child succeeds the sequence resets itself, so the next Tick starts
                // again from Tick1.
                if(this.idx0 >= 2)
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // Both cases re-enter Tick0, and the recursion depth is bounded by the number of
                // children.
                switch(this.idx0-1)
                {
                    case 0: return this.Tick0(sender);
                    case 1: return this.Tick0(sender);
                }
            } break;
            // Any child failure resets every child and fails the sequence.
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        // Running leaves idx0 unchanged, so the same child is ticked again next time.
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the subtree only if it was ticked since the last reset; the children are reset in
    /// order and each checks its own rst flag.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if(!this.rst0)
            return;

        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset2(sender);

        this.rst0 = false;
    }

    /// <summary>
    /// Leaf for behavior 25 with no parameters. The call goes through the sender, so the sender's
    /// forwards handle it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;

        this.SetActiveComponent(1);
        // init1 is true on the first call after a reset or after the previous run finished, so the
        // init forward fires then.
        Behave.Runtime.BehaveResult res2 = sender.TickAgent(25, this.init1, sender, string.Empty, 0.000000f);
        // Recorded after the call so the sender's LastTicked reflects the most recent leaf.
        sender.LastTickedAction = 25;
        // Only Running makes the next call a continuation; Success or Failure makes the following
        // call an init again.
        this.init1 = (res2 != Behave.Runtime.BehaveResult.Running);
        // A finished result resets the leaf, so ResetAgent runs for behavior 25 before the result
        // is returned.
        if(res2 == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(res2 == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init1 and asks the sender to reset behavior 25 with the same empty parameters used
    /// to tick it.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if(!this.rst1)
            return;

        this.init1 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.000000f);

        this.rst1 = false;
    }

    /// <summary>
    /// Priority selector. On its first tick it asks the agent for the top priority and maps the
    /// answer to a branch; while that branch runs, init2 stays false and the same branch keeps
    /// being ticked.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;

        this.SetActiveComponent(2);
        if(this.init2)
        {
            // The integer array is passed unchanged to SelectTopPriority, and the returned value
            // is cast to PriorityType. Example: PriorityOutput2 sets idx2 to 6, so Tick6 runs.
            switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 2, 1, 2, 3, 4, 5, 6}))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: this.idx2 = 3; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: this.idx2 = 6; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: this.idx2 = 11; break;
                // Unknown, or any value not mapped above, fails at once, before any branch is
                // ticked and without a reset.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
            }
        }
        Behave.Runtime.BehaveResult res3 = Behave.Runtime.BehaveResult.Failure;
        // With idx2 at 0 no case matches and res3 stays Failure.
        switch(this.idx2)
        {
            case 3: res3 = this.Tick3(sender); break;
            case 6: res3 = this.Tick6(sender); break;
            case 11: res3 = this.Tick11(sender); break;
        }

        // The branch that finishes decides the selector's result; a Failure does not move on to
        // another branch.
        switch(res3)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            case Behave.Runtime.BehaveResult.Running:
            {
                // Clearing init2 pins the current branch until a reset.
                this.init2 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }

        // Reached only for a result other than Success, Failure or Running.
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Resets all three branches, and only those whose rst flag is set do any work.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if(!this.rst2)
            return;

        this.init2 = true; this.idx2 = 0;
        this.Reset3(sender);
        this.Reset6(sender);
        this.Reset11(sender);

        this.rst2 = false;
    }

    /// <summary>
    /// Two-step sequence: behavior 23 with "attack_fly_1", then behavior 1, stepped by the same
    /// rules as Tick0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;

        this.SetActiveComponent(3);
        Behave.Runtime.BehaveResult res4;
        switch(this.idx3)
        {
            case 0: res4 = this.Tick4(sender); break;
            case 1: res4 = this.Tick5(sender); break;
            default:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch(res4)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                ++this.idx3;
                if(this.idx3 >= 2)
                {
                    this.Reset3(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // Re-entering Tick3 runs Tick5 in the same tick once Tick4 succeeds.
                switch(this.idx3-1)
                {
                    case 0: return this.Tick3(sender);
                    case 1: return this.Tick3(sender);
                }
            } break;
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.Tree sender)
    {
        if(!this.rst3)
            return;

        this.idx3 = 0;
        this.Reset4(sender);
        this.Reset5(sender);

        this.rst3 = false;
    }

    /// <summary>
    /// Same leaf pattern as Tick1 for behavior 23, but passing a string parameter that
    /// ActiveStringParameter returns during the call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;

        this.SetActiveComponent(4);
        Behave.Runtime.BehaveResult res5 = sender.TickAgent(23, this.init4, sender, "attack_fly_1", 0.000000f);
        sender.LastTickedAction = 23;
        this.init4 = (res5 != Behave.Runtime.BehaveResult.Running);
        if(res5 == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(res5 == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender)
    {
        if(!this.rst4)
            return;

        this.init4 = true;
        // The reset passes the same string as the tick, so a reset forward sees the same
        // parameters.
        sender.ResetAgent(23, sender, "attack_fly_1", 0.000000f);

        this.rst4 = false;
    }

    /// <summary>
    /// Leaf for behavior 1, the second step of the Tick3 sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        this.rst5 = true;

        this.SetActiveComponent(5);
        Behave.Runtime.BehaveResult res6 = sender.TickAgent(1, this.init5, sender, string.Empty, 0.000000f);
        sender.LastTickedAction = 1;
        this.init5 = (res6 != Behave.Runtime.BehaveResult.Running);
        if(res6 == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(res6 == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender)
    {
        if(!this.rst5)
            return;

        this.init5 = true;
        sender.ResetAgent(1, sender, string.Empty, 0.000000f);

        this.rst5 = false;
    }

    /// <summary>
    /// Three-step sequence: behavior 23 with "attack_fly_2", behavior 1, then the decorator in
    /// Tick9. Example: idx6 is 1 and Tick8 succeeds, so idx6 becomes 2 and Tick9 runs in the same
    /// tick; its Success makes idx6 3, which ends the sequence and resets it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        this.rst6 = true;

        this.SetActiveComponent(6);
        Behave.Runtime.BehaveResult res7;
        switch(this.idx6)
        {
            case 0: res7 = this.Tick7(sender); break;
            case 1: res7 = this.Tick8(sender); break;
            case 2: res7 = this.Tick9(sender); break;
            default:
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch(res7)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                ++this.idx6;
                // 3 is the number of children in this sequence.
                if(this.idx6 >= 3)
                {
                    this.Reset6(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                switch(this.idx6-1)
                {
                    case 0: return this.Tick6(sender);
                    case 1: return this.Tick6(sender);
                }
            } break;
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender)
    {
        if(!this.rst6)
            return;

        this.idx6 = 0;
        this.Reset7(sender);
        this.Reset8(sender);
        this.Reset9(sender);

        this.rst6 = false;
    }

    /// <summary>
    /// Same leaf as Tick4 with a different string parameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        this.rst7 = true;

        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult res8 = sender.TickAgent(23, this.init7, sender, "attack_fly_2", 0.000000f);
        sender.LastTickedAction = 23;
        this.init7 = (res8 != Behave.Runtime.BehaveResult.Running);
        if(res8 == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(res8 == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender)
    {
        if(!this.rst7)
            return;

        this.init7 = true;
        sender.ResetAgent(23, sender, "attack_fly_2", 0.000000f);

        this.rst7 = false;
    }

    /// <summary>
    /// Leaf for behavior 1, the second step of the Tick6 sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        this.rst8 = true;

        this.SetActiveComponent(8);
        Behave.Runtime.BehaveResult res9 = sender.TickAgent(1, this.init8, sender, string.Empty, 0.000000f);
        sender.LastTickedAction = 1;
        this.init8 = (res9 != Behave.Runtime.BehaveResult.Running);
        if(res9 == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(res9 == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender)
    {
        if(!this.rst8)
            return;

        this.init8 = true;
        sender.ResetAgent(1, sender, string.Empty, 0.000000f);

        this.rst8 = false;
    }

    /// <summary>
    /// Decorator 38 wraps the nested tree in Tick10, and the decorator's own result decides whether
    /// and how the child runs, as the cases below show.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        this.rst9 = true;

        this.SetActiveComponent(9);
        // The 0.2 float parameter is visible to the decorator's forwards through
        // ActiveFloatParameter.
        Behave.Runtime.BehaveResult res10 = sender.TickAgent(38, this.init9, sender, string.Empty, 0.200000f);
        // Stored as a decorator, which also updates LastTicked.
        sender.LastTickedDecorator = 38;
        switch(res10)
        {
            // Success lets the child run. A finished child ends the decorator with the child's
            // result, and a Running child keeps the decorator Running with init9 cleared.
            case Behave.Runtime.BehaveResult.Success:
            {
                switch(this.Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success: { this.Reset9(sender); return Behave.Runtime.BehaveResult.Success; }
                    case Behave.Runtime.BehaveResult.Failure: { this.Reset9(sender); return Behave.Runtime.BehaveResult.Failure; }
                }
                this.init9 = false; return Behave.Runtime.BehaveResult.Running;
            }
            // A decorator Failure skips the child and is reported upward as Success, so the Tick6
            // sequence still completes.
            case Behave.Runtime.BehaveResult.Failure: { this.Reset9(sender); return Behave.Runtime.BehaveResult.Success; }
            // Any other result, Running included, still ticks the child. If the child finishes,
            // only the child is reset and the decorator stays Running, so the child starts fresh
            // on the next tick.
            default:
            {
                switch(this.Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset10(sender); break;
                }
                this.init9 = false; return Behave.Runtime.BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets the decorator with the same parameters as its tick, then the nested tree.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if(!this.rst9)
            return;

        this.init9 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.200000f);
        this.Reset10(sender);

        this.rst9 = false;
    }

    /// <summary>
    /// Runs ref10 with the sender's agent and data, passing the same sender along;
    /// SetActiveComponent(10) exposes ref10 as ActiveReferenceTree meanwhile.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        this.rst10 = true;

        this.SetActiveComponent(10);
        // Needs the sender's ActiveAgent and ActiveData, which are set during a Tick or Reset
        // where the sender is this tree.
        Behave.Runtime.BehaveResult res11 = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res11)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                this.Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref10 only if it was ticked since its last reset.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if(!this.rst10)
            return;

        this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);

        this.rst10 = false;
    }

    /// <summary>
    /// Third branch of the selector: runs ref11 the same way Tick10 runs ref10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        this.rst11 = true;

        this.SetActiveComponent(11);
        Behave.Runtime.BehaveResult res12 = this.ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res12)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                this.Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset11(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Mirrors Reset10 for ref11.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender)
    {
        if(!this.rst11)
            return;

        this.ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);

        this.rst11 = false;
    }
}
