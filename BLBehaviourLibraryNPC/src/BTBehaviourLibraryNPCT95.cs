public class BTBehaviourLibraryNPCT95 : Behave.Runtime.Tree {
    float 	activeFloatParameter;
    Behave.Runtime.IAgent 	activeAgent;		//Keeps track of an active agent while ticking or leaving a tick call.
    object 	activeData;		//Keeps track of an active agent while ticking or leaving a tick call.
    Behave.Runtime.Tree 	activeReferenceTree;		//The actively ticked reference tree of the tree.
    float 	lastTickTime;		//Last time the tree was ticked.
    int 	lastTicked;		//Enumeration: The last ticked action or decorator ID.
    bool 	tickActive;		//Specifies if the tree tick routine is running.
    bool 	resetRequest;		//Specifies if a reset request has been received while a tick was still active.
    bool 	init;		//Specifies if the tree was just initialized.

    //Agent action forwards. Call Tree.SetTickForward() to modify these.
    Behave.Runtime.TickForward AIFStop;		//Property/callback ID 13, Stop
    Behave.Runtime.TickForward ATFStop;		//Property/callback ID 13, Stop

    Behave.Runtime.ResetForward ARFStop;		//Property/callback ID 13, Stop


    //Agent action forwards. Call Tree.SetTickForward() to modify these.
    Behave.Runtime.TickForward AIFStartAnimation;		//Property/callback ID 12, StartAnimation
    Behave.Runtime.TickForward ATFStartAnimation;		//Property/callback ID 12, StartAnimation

    Behave.Runtime.ResetForward ARFStartAnimation;		//Property/callback ID 12, StartAnimation


    //Agent action forwards. Call Tree.SetTickForward() to modify these.
    Behave.Runtime.TickForward AIFWait;		//Property/callback ID 16, Wait
    Behave.Runtime.TickForward ATFWait;		//Property/callback ID 16, Wait

    Behave.Runtime.ResetForward ARFWait;		//Property/callback ID 16, Wait


    //Agent action forwards. Call Tree.SetTickForward() to modify these.
    Behave.Runtime.TickForward AIFAttackWizard;		//Property/callback ID 4, AttackWizard
    Behave.Runtime.TickForward ATFAttackWizard;		//Property/callback ID 4, AttackWizard

    Behave.Runtime.ResetForward ARFAttackWizard;		//Property/callback ID 4, AttackWizard

    int idx0;
    bool rst0;
    bool rst1;
    bool rst2;
    bool rst3;
    bool rst4;

    internal BTBehaviourLibraryNPCT95(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

        // The init flags start true so that each action's init forward runs on its first tick.
        init1 = true;

        init2 = true;

        init3 = true;

        init4 = true;

        Behave.Runtime.Core.Init();

    if (resetRequest) { }

        base.Init(agent);

        // With reflectAgent true, agent methods named StopAction, StartAnimationAction, WaitAction
        // and AttackWizardAction are bound as forwards. The single-argument constructor always
        // enables this.
        if (reflectAgent) {
            ReflectForwards(agent);        	}
    }

    internal BTBehaviourLibraryNPCT95(Behave.Runtime.IAgent agent) : this(agent, true) {
    }

    int 	activeComponent = -1;
    int 	activeID = -1;		//Enumeration: The active ID while ticking (for example an action ID)
    string 	activeStringParameter = string.Empty;
    BLBehaviourLibraryNPC.ContextType 	activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    BLBehaviourLibraryNPC.ActionType 	lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    BLBehaviourLibraryNPC.DecoratorType 	lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    bool init1 = true;

    bool init2 = true;

    bool init3 = true;

    bool init4 = true;


    internal BTBehaviourLibraryNPCT95() {
        Behave.Runtime.Core.Init();
    }

    public override System.Type 	LibraryActions 	{get { return typeof(BLBehaviourLibraryNPC.ActionType); }}
    public override bool 	TickActive 	{get { return tickActive; }}
    public override int 	ActiveContext 	{get { return (int)activeContext; }set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }}
    /// <summary>
    /// Ticked every 3 seconds, so a Running action advances at most once per interval and a full
    /// pass needs at least four intervals.
    /// </summary>
    public override float 	Frequency 	{get { return 3f; }} //Returns the defined update frequency in seconds, with -1 = fastest, up to 0 = once. Set overrideInterval to override the partial update intervals.
    public override int 	ActiveID 	{get { return activeID; }}
    public override string 	ActiveStringParameter 	{get { return activeStringParameter; }}
    public override float 	ActiveFloatParameter 	{get { return activeFloatParameter; }}
    public override Behave.Runtime.IAgent 	ActiveAgent 	{get { return activeAgent; }}
    public override object 	ActiveData 	{get { return activeData; }}
    public override int 	LastTicked 	{get { return lastTicked; }}
    /// <summary>
    /// Setting the last ticked action also overwrites lastTicked, so LastTicked holds whichever
    /// action or decorator was set most recently.
    /// </summary>
    public override int 	LastTickedAction 	{get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }}
    public override int 	LastTickedDecorator 	{get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }}
    public override float 	LastTickTime 	{get { return lastTickTime; }}

    public override string Name { get { return "NPC/WizardHeal30"; } } //Name of the tree, including subfolders.
    public override string ToString() { return Name; } //Returns the name of the tree, including subfolders.
    public override int ActiveComponent { get { return activeComponent; }} //Returns the active node ID of the actively ticked node, only reliable when checking from the outside without reentrancy. Returns -1 if no node is actively ticked.

    //Returns true if the tree just initialized prior to this tick.
    public override bool TickInit { get { return init; } }

    public override Behave.Runtime.Tree ActiveReferenceTree { //Returns the active reference tree being actively ticked, or null if no tree is ticked.
        get { return activeReferenceTree; }
    }

    public override int DataSize { get { return 56; } } //Returns the total size in bytes of the data within this tree.
    public override bool DebugAvailable { get { return false; } } //Returns true for editor builds.
    public override byte[] AssetData { get { return null; } }  //Returns the binary data of the packaged tree.
    public override bool Plugged { //Marks the tree as referenced by another tree, will be referenced during asset collections for runtime . Set to false to ignore the tree in asset collections.
        get { return true; }
        set { }
    }

    void SetActiveComponent(int id) {
        activeComponent = id;
        switch(id) {
        }

        // Clears any reference-tree pointer on every node change, since no node in this tree ticks
        // a reference tree.
        activeReferenceTree = null;
    }

    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;

        Behave.Runtime.BehaveResult ret = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // Applies a reset requested during the tick. tickActive is already false here, so Reset
        // runs instead of deferring again.
        if(resetRequest) {
            Reset(agent, sender, data);
        }

        return ret;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // A reset that arrives while Tick0 is running is only recorded. Tick performs it after
        // Tick0 returns, so the node state is never rewound in the middle of a tick.
        if(tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;

        Reset0(sender);

        activeData = null;
        activeAgent = null;
        // Clears the last ticked action, decorator and context so stale values from a cancelled
        // run are not reported after a reset.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    //The action agent entry for defined actions ID: StopAction(13), StartAnimationAction(12), WaitAction(16), AttackWizardAction(4)
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter; activeFloatParameter = floatParameter;

        switch(id) {
        case 13: //StopAction
            // The init forward runs only on the first tick of an action (init true). If it fails,
            // the tick forward is skipped and the action fails at once. With no tick forward set,
            // the call falls through to the agent's own Tick.
            if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) 
                ret = Behave.Runtime.BehaveResult.Failure;
            else if ((object)ATFStop != null) 
                ret = ATFStop(sender);
            else ret = sender.ActiveAgent.Tick(sender);
            break;

        case 12: //StartAnimationAction
            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) 
                ret = Behave.Runtime.BehaveResult.Failure;
            else if ((object)ATFStartAnimation != null) 
                ret = ATFStartAnimation(sender);
            else ret = sender.ActiveAgent.Tick(sender);
            break;

        case 16: //WaitAction
            if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) 
                ret = Behave.Runtime.BehaveResult.Failure;
            else if ((object)ATFWait != null) 
                ret = ATFWait(sender);
            else ret = sender.ActiveAgent.Tick(sender);
            break;

        case 4: //AttackWizardAction
            if(init && AIFAttackWizard != null && AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure) 
                ret = Behave.Runtime.BehaveResult.Failure;
            else if ((object)ATFAttackWizard != null) 
                ret = ATFAttackWizard(sender);
            else ret = sender.ActiveAgent.Tick(sender);
            break;

        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            ret = Behave.Runtime.BehaveResult.Failure;
            break;
        }

        // Clears the per-call parameters so ActiveID reads -1 and the parameters read empty and 0
        // outside an action call.
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
        return ret;
    }

    //The action agent reset for defined actions ID: StopAction(13), StartAnimationAction(12), WaitAction(16), AttackWizardAction(4)
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter; activeFloatParameter = floatParameter;        switch(id) {


        case 13: //StopAction
            // A reset forward replaces the agent's own Reset for this action, and the early return
            // also leaves the string and float parameters as they were. Without one, control falls
            // through to sender.ActiveAgent.Reset below.
            if(ARFStop != null) { ARFStop(sender); activeID = -1; return; }
            break;


        case 12: //StartAnimationAction
            if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
            break;


        case 16: //WaitAction
            if(ARFWait != null) { ARFWait(sender); activeID = -1; return; }
            break;


        case 4: //AttackWizardAction
            if(ARFAttackWizard != null) { ARFAttackWizard(sender); activeID = -1; return; }
            break;
        }

        sender.ActiveAgent.Reset(sender);
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
    }

    //Sets the forward for a defined action, i.e.:
    //SetInitForward(BLBehaviourLibraryNPC.ActionType.SomeAction, BehaveInitConditionSomeAction);
    //The forward must match the initial action signature: public static BehaveResult BehaveInitConditionSomeAction(Tree sender)
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch(id) {
        case 13: //StopAction
            AIFStop = init;
            break;
        case 12: //StartAnimationAction
            AIFStartAnimation = init;
            break;
        case 16: //WaitAction
            AIFWait = init;
            break;
        case 4: //AttackWizardAction
            AIFAttackWizard = init;
            break;
        default:
            return false;
        }
        return true;
    }

    //Same as SetInitForward, but for the tick forward. The signature is similar to SetInitForward.
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch(id) {
        case 13: //StopAction
            ATFStop = tick;
            break;
        case 12: //StartAnimationAction
            ATFStartAnimation = tick;
            break;
        case 16: //WaitAction
            ATFWait = tick;
            break;
        case 4: //AttackWizardAction
            ATFAttackWizard = tick;
            break;
        default:
            return false;
        }
        return true;
    }

    //Same as SetInitForward, but for the reset forward. The signature but uses ResetForward.
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch(id) {
        case 13: //StopAction
            ARFStop = reset;
            break;
        case 12: //StartAnimationAction
            ARFStartAnimation = reset;
            break;
        case 16: //WaitAction
            ARFWait = reset;
            break;
        case 4: //AttackWizardAction
            ARFAttackWizard = reset;
            break;
        default:
            return false;
        }
        return true;
    }

    //Reflects the task forward callbacks with matching names and signatures of an agent object using reflection.
    public override void ReflectForwards(System.Object target) {
        if(target != null) {
            // Binds by method name to the matching action ID. A null target binds nothing.
            base.ReflectForwards(target, 13, "StopAction");
            base.ReflectForwards(target, 12, "StartAnimationAction");
            base.ReflectForwards(target, 16, "WaitAction");
            base.ReflectForwards(target, 4, "AttackWizardAction");
        }
    }

    //Clears all forwards linked to the specific target, or if null, removes all set forwards.
    public override void ResetForwards(System.Object target) {
        // Each forward is cleared separately. Adding an action means adding its three delegates
        // here and to each Set*Forward switch.
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttackWizard, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttackWizard, target);
    }

    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        // rst0 marks that the sequence has state to undo; Reset0 does nothing unless this was set
        // by a tick.
        rst0 = true;
        SetActiveComponent(0);

        Behave.Runtime.BehaveResult ret;
        // idx0 is the sequence cursor: 0 Stop, 1 StartAnimation, 2 Heal, 3 Wait. It keeps its
        // value between ticks, so a Running child is ticked again on the next call rather than the
        // sequence restarting.
        switch(idx0) {
        case 0: ret = Tick1(sender); break;
        case 1: ret = Tick2(sender); break;
        case 2: ret = Tick3(sender); break;
        case 3: ret = Tick4(sender); break;
           // Any idx0 outside 0..3 resets the sequence and reports Success without ticking a
           // child.
           default: Reset0(sender); return Behave.Runtime.BehaveResult.Success; 
        }

        switch(ret) {
        case Behave.Runtime.BehaveResult.Success:
            idx0 ++;
            // Reaching 4 means all four children succeeded; Reset0 rewinds idx0 to 0 and resets
            // every child, so the next tick starts again from Stop.
            if(idx0 >= 4) { 
                Reset0(sender); return Behave.Runtime.BehaveResult.Success; 
            }
            else if ((idx0 - 1) == 3) {
                  return Tick0(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure: 
            // One failing child fails the whole sequence and rewinds it, so the next tick starts
            // again at Stop.
            Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset0(Behave.Runtime.Tree sender) {    
        // Guard so repeated resets, for example from Tick after an earlier Reset, do not call the
        // agent reset forwards again for an untouched sequence.
        if(!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst0 = false;
    }

    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // The call goes through sender, so when this tree is ticked as a reference from another
        // tree, the owning tree's forwards and agent handle the action.
        Behave.Runtime.BehaveResult ret = sender.TickAgent((int)13, init1, sender, string.Empty, 0f); //StopAction: Routes to TickAgent in the tree instance.
        sender.LastTickedAction = 13;
        // The init flag stays false only while the action reports Running. Any finished result
        // sets it back to true, so the next run calls the init forward again.
        init1 = (ret == Behave.Runtime.BehaveResult.Running) ? false : true;
        if (ret == Behave.Runtime.BehaveResult.Success) { 
        Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (ret == Behave.Runtime.BehaveResult.Failure) { 
        Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset1(Behave.Runtime.Tree sender) {
        if(!rst1) return;
        init1 = true;
        // Reset receives the same parameters as the tick, so reset forwards can read them through
        // ActiveStringParameter and ActiveFloatParameter.
        sender.ResetAgent((int)13, sender, string.Empty, 0f); //StopAction: Routes to ResetAgent in the tree instance.
        rst1 = false;
    }

    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        // "MagicLightSpell" goes to the StartAnimation handler as ActiveStringParameter.
        Behave.Runtime.BehaveResult ret = sender.TickAgent((int)12, init2, sender, "MagicLightSpell", 0f); //StartAnimationAction: Routes to TickAgent in the tree instance.
        sender.LastTickedAction = 12;
        init2 = (ret == Behave.Runtime.BehaveResult.Running) ? false : true;
        if (ret == Behave.Runtime.BehaveResult.Success) { 
        Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (ret == Behave.Runtime.BehaveResult.Failure) { 
        Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset2(Behave.Runtime.Tree sender) {
        if(!rst2) return;
        init2 = true;
        sender.ResetAgent((int)12, sender, "MagicLightSpell", 0f); //StartAnimationAction: Routes to ResetAgent in the tree instance.
        rst2 = false;
    }

    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        // Action ID 4 (AttackWizard) is reused for healing. The string "Heal" and the amount 50
        // arrive as ActiveStringParameter and ActiveFloatParameter.
        Behave.Runtime.BehaveResult ret = sender.TickAgent((int)4, init3, sender, "Heal", 50f); //AttackWizardAction: Routes to TickAgent in the tree instance.
        sender.LastTickedAction = 4;
        init3 = (ret == Behave.Runtime.BehaveResult.Running) ? false : true;
        if (ret == Behave.Runtime.BehaveResult.Success) { 
        Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (ret == Behave.Runtime.BehaveResult.Failure) { 
        Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset3(Behave.Runtime.Tree sender) {
        if(!rst3) return;
        init3 = true;
        sender.ResetAgent((int)4, sender, "Heal", 50f); //AttackWizardAction: Routes to ResetAgent in the tree instance.
        rst3 = false;
    }

    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        // The float 0.5 goes to the Wait handler as ActiveFloatParameter; the tree itself keeps no
        // timer.
        Behave.Runtime.BehaveResult ret = sender.TickAgent((int)16, init4, sender, string.Empty, 0.5f); //WaitAction: Routes to TickAgent in the tree instance.
        sender.LastTickedAction = 16;
        init4 = (ret == Behave.Runtime.BehaveResult.Running) ? false : true;
        if (ret == Behave.Runtime.BehaveResult.Success) { 
        Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (ret == Behave.Runtime.BehaveResult.Failure) { 
        Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset4(Behave.Runtime.Tree sender) {
        if(!rst4) return;
        init4 = true;
        sender.ResetAgent((int)16, sender, string.Empty, 0.5f); //WaitAction: Routes to ResetAgent in the tree instance.
        rst4 = false;
    }
}
