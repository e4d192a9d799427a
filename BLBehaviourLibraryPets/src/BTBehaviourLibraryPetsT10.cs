/*
 * Runs a behaviour tree for an agent: the tree stops, then either plays "Attack1" and attacks, or
 * plays one of four other animations, attacks, and may run the BTBehaviourLibraryPetsT17 sub-tree
 * behind a decorator with id 38. Each TickN/ResetN pair is one node, and the nodes persist their
 * progress in idx, init and rst fields between frames, so a Running node resumes where it stopped
 * on the next Tick. Leaf nodes call sender.TickAgent and sender.ResetAgent. TickAgent then uses a
 * registered forward delegate for the id, or falls back to the agent's own Tick or Reset. Reset
 * requested during Tick is deferred until the Tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT10 : Tree {
    /// <summary>
    /// Number of the node most recently entered through SetActiveComponent; -1 until the first
    /// tick, and it is not cleared when a tick ends.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator whose TickAgent or ResetAgent call is in progress; -1 between
    /// calls.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    private IAgent activeAgent = null;
    private object activeData = null;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Set from Resources.Time at the start of each public Tick, so it records when the tree was
    /// last entered, not when it finished.
    /// </summary>
    private float lastTickTime = 0;
    private int lastTicked = 0;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick0 is running inside Tick; Reset reads it to decide whether to defer.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false; //set to true if Reset is requested during Tick
    /// <summary>
    /// Copy of the init argument of the current TickAgent call, exposed through TickInit so
    /// forwards and agents can tell a first tick from a continued one.
    /// </summary>
    private bool init = true;
    /// <summary>
    /// Forward delegates come in threes per id: init (AIF/DIF), tick (ATF/DTF) and reset (ARF/DRF).
    /// A null field makes TickAgent or ResetAgent fall back to the agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    /// <summary>
    /// idxN holds the current child of composite node N. initN is true when node N must start fresh
    /// on its next tick. rstN is true once node N has been ticked, so ResetN has something to undo.
    /// </summary>
    private int idx0 = 0;
    private bool init1 = true;
    private bool rst0 = false;
    private bool rst1 = false;
    private int idx2 = 0;
    private bool init2 = true;
    private bool rst2 = false;
    private int idx3 = 0;
    private bool rst3 = false;
    private bool init4 = true;
    private bool rst4 = false;
    private bool init5 = true;
    private bool rst5 = false;
    private int idx6 = 0;
    private bool rst6 = false;
    private bool init7 = true;
    private bool rst7 = false;
    private bool init8 = true;
    private bool rst8 = false;
    private bool init9 = true;
    private bool rst9 = false;
    /// <summary>
    /// The referenced sub-tree is created once with the parameterless constructor and reused across
    /// runs; Tick10 and Reset10 drive it with this tree's sender.
    /// </summary>
    private BTBehaviourLibraryPetsT17 ref10 = new BTBehaviourLibraryPetsT17();
    private bool rst10 = false;
    private int idx11 = 0;
    private bool init11 = true;
    private bool rst11 = false;
    private bool init12 = true;
    private bool rst12 = false;
    private bool init13 = true;
    private bool rst13 = false;
    private bool init14 = true;
    private bool rst14 = false;
    
    
    /// <summary>
    /// Initialises the core only; no agent is bound and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryPetsT10() {
        Core.Init();
    }
    
    internal BTBehaviourLibraryPetsT10(IAgent agent) : this(agent, true) {
    }
    
    /// <summary>
    /// Binds the agent through base.Init and, when reflectAgent is true, looks up forwards on the
    /// agent object for every action and decorator id.
    /// </summary>
    internal BTBehaviourLibraryPetsT10(IAgent agent, bool reflectAgent) {
        Core.Init();
        if(resetRequest) {;
        }base.Init(agent);
        if(reflectAgent) {
            ReflectForwards(agent);
        }
    }
    
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    
    public override bool TickActive { get { return tickActive; } }
    
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    
    public override float Frequency { get { return 3; } }
    
    public override int ActiveID { get { return activeID; } }
    
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    
    public override IAgent ActiveAgent { get { return activeAgent; } }
    
    public override object ActiveData { get { return activeData; } }
    
    public override int LastTicked { get { return lastTicked; } }
    
    /// <summary>
    /// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
    /// LastTicked holds whichever of the two was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
    
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    
    public override float LastTickTime { get { return lastTickTime; } }
    
    public override string Name { get { return "BASILISK/BasiliskAttack"; } }
    
    public override string ToString() { return Name; }
    
    public override int ActiveComponent { get { return activeComponent; } }
    
    public override bool TickInit { get { return init; } }
    
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    
    public override int DataSize { get { return 152; } }
    
    public override bool DebugAvailable { get { return false; } }
    
    public override byte[] AssetData { get { return null; } }
    
    /// <summary>
    /// Always reports true; assignments are ignored.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }
    
    /// <summary>
    /// Records the node being entered. Only node 10 is a reference node, so ActiveReferenceTree is
    /// ref10 while that node is entered and null for every other id.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch(id) {
default: activeReferenceTree = null;break;case 10: activeReferenceTree = ref10;break;
        }
    }
    
    /// <summary>
    /// Publishes agent and data for the duration of the tick so nodes can read them through
    /// sender.ActiveAgent and sender.ActiveData, then clears them so nothing holds them between
    /// frames.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true; activeAgent = agent; activeData = data; lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null; activeAgent = null; tickActive = false;
        // A Reset called from inside Tick0 only set resetRequest. Running it here, after
        // tickActive is false, keeps node state from being torn down mid-traversal.
        if(resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// During a tick this just flags the request and returns. Otherwise it walks the node resets
    /// from the root and clears the last-ticked markers and the context. The lastTicked value
    /// itself is left as it was.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if(tickActive) { resetRequest = true; return; }
        resetRequest = false;activeAgent = agent; activeData = data;
        Reset0(sender);
        activeData = null; activeAgent = null; lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown; activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches a leaf call by id: 1, 10, 23 and 25 are actions, 32 and 38 are decorators. For
    /// each id the init forward runs first on a fresh start, then the tick forward, then the agent
    /// as fallback.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult ret = BehaveResult.Success; activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
        switch(id) {
            case 23: {
// Only a Failure from the init forward stops the call. Success or Running from it falls through,
// so the tick forward or agent still runs in the same call.
if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
ret = BehaveResult.Failure;
break;
}
if(ATFStartAnimation != null) {
ret = ATFStartAnimation(sender);
break;
}
// With no tick forward, the agent of the sender tree ticks the action, with the current id and
// parameters still readable through the Active properties.
ret = sender.ActiveAgent.Tick(sender);break;
            }case 25: {
if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
ret = BehaveResult.Failure;
break;
}
if(ATFStop != null) {
ret = ATFStop(sender);
break;
}
ret = sender.ActiveAgent.Tick(sender);break;
            }case 10: {
if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
ret = BehaveResult.Failure;
break;
}
if(ATFEvadeTarget != null) {
ret = ATFEvadeTarget(sender);
break;
}
ret = sender.ActiveAgent.Tick(sender);break;
            }case 1: {
if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
ret = BehaveResult.Failure;
break;
}
if(ATFAttack != null) {
ret = ATFAttack(sender);
break;
}
ret = sender.ActiveAgent.Tick(sender);break;
            }case 32: {
if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
ret = BehaveResult.Failure;
break;
}
if(DTFDuration != null) {
ret = DTFDuration(sender);
break;
}
ret = sender.ActiveAgent.Tick(sender);break;
            }case 38: {
if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) {
ret = BehaveResult.Failure;
break;
}
if(DTFIfRandom != null) {
ret = DTFIfRandom(sender);
break;
}
ret = sender.ActiveAgent.Tick(sender);break;
            }default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                ret = BehaveResult.Failure;
                break;
        }
        // Clearing these after the call means the Active properties only have meaning inside a
        // forward or agent callback.
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
        return ret;
    }
    
    /// <summary>
    /// Resets a leaf by id: a registered reset forward handles it and returns early. Otherwise, and
    /// also for any id not listed, the sender's agent Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
        switch(id) {
            case 23: {
// The early return clears only activeID; the string and float parameters keep their values until
// the next call overwrites them.
if(ARFStartAnimation != null) {
ARFStartAnimation(sender);
activeID = -1;
return;}break;
            }case 25: {
if(ARFStop != null) {
ARFStop(sender);
activeID = -1;
return;}break;
            }case 10: {
if(ARFEvadeTarget != null) {
ARFEvadeTarget(sender);
activeID = -1;
return;}break;
            }case 1: {
if(ARFAttack != null) {
ARFAttack(sender);
activeID = -1;
return;}break;
            }case 32: {
if(DRFDuration != null) {
DRFDuration(sender);
activeID = -1;
return;}break;
            }case 38: {
if(DRFIfRandom != null) {
DRFIfRandom(sender);
activeID = -1;
return;}break;
            }}
        // The fallback runs for listed ids without a reset forward and for unknown ids alike.
        sender.ActiveAgent.Reset(sender);
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
    }
    
    /// <summary>
    /// Stores the init forward for a known id and returns true; passing null clears it. Unknown ids
    /// return false and change nothing. SetTickForward and SetResetForward follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch(id) {
            default:
                return false;
            case 23: {
AIFStartAnimation = init;break;
            }case 25: {
AIFStop = init;break;
            }case 10: {
AIFEvadeTarget = init;break;
            }case 1: {
AIFAttack = init;break;
            }case 32: {
DIFDuration = init;break;
            }case 38: {
DIFIfRandom = init;break;
            }}
        return true;
    }
    
    public override bool SetTickForward(int id, TickForward tick) {
        switch(id) {
            default:
                return false;
            case 23: {
ATFStartAnimation = tick;break;
            }case 25: {
ATFStop = tick;break;
            }case 10: {
ATFEvadeTarget = tick;break;
            }case 1: {
ATFAttack = tick;break;
            }case 32: {
DTFDuration = tick;break;
            }case 38: {
DTFIfRandom = tick;break;
            }}
        return true;
    }
    
    public override bool SetResetForward(int id, ResetForward reset) {
        switch(id) {
            default:
                return false;
            case 23: {
ARFStartAnimation = reset;break;
            }case 25: {
ARFStop = reset;break;
            }case 10: {
ARFEvadeTarget = reset;break;
            }case 1: {
ARFAttack = reset;break;
            }case 32: {
DRFDuration = reset;break;
            }case 38: {
DRFIfRandom = reset;break;
            }}
        return true;
    }
    
    /// <summary>
    /// Registers forwards for each action and decorator by pairing its id with a name, through the
    /// inherited overload. A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if(target != null) {
            ReflectForwards(target, 25, "StopAction");
            ReflectForwards(target, 23, "StartAnimationAction");
            ReflectForwards(target, 10, "EvadeTargetAction");
            ReflectForwards(target, 1, "AttackAction");
            ReflectForwards(target, 32, "DurationDecorator");
            ReflectForwards(target, 38, "IfRandomDecorator");
        }
    }
    
    /// <summary>
    /// Hands every one of the eighteen forward fields by reference to Resources.ClearDelegate
    /// together with target.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStop, target); Resources.ClearDelegate(ref ATFStop, target); Resources.ClearDelegate(ref ARFStop, target); Resources.ClearDelegate(ref AIFStartAnimation, target); Resources.ClearDelegate(ref ATFStartAnimation, target); Resources.ClearDelegate(ref ARFStartAnimation, target); Resources.ClearDelegate(ref AIFEvadeTarget, target); Resources.ClearDelegate(ref ATFEvadeTarget, target); Resources.ClearDelegate(ref ARFEvadeTarget, target); Resources.ClearDelegate(ref AIFAttack, target); Resources.ClearDelegate(ref ATFAttack, target); Resources.ClearDelegate(ref ARFAttack, target); Resources.ClearDelegate(ref DIFDuration, target); Resources.ClearDelegate(ref DTFDuration, target); Resources.ClearDelegate(ref DRFDuration, target); Resources.ClearDelegate(ref DIFIfRandom, target); Resources.ClearDelegate(ref DTFIfRandom, target); Resources.ClearDelegate(ref DRFIfRandom, target);
    }
    
    /// <summary>
    /// Root sequence: Stop first (index 0), then the attack selector (index 1). Failure of either
    /// child resets the whole tree and fails. Success of the second sets idx0 to 2, resets and
    /// succeeds.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;SetActiveComponent(0);
        switch(idx0) {
            case 1: {
var res_2 = Tick2(sender);
if(res_2 == BehaveResult.Success) { idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
return BehaveResult.Running;
}
else if(res_2 == BehaveResult.Failure) { Reset0(sender);
return BehaveResult.Failure;
}
break;
            }case 0: {
var res_1 = Tick1(sender);
if(res_1 == BehaveResult.Success) { idx0++; if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
// Stop finishing lets the selector start in the same frame. For example, Stop returns Success,
// idx0 becomes 1, and this call re-enters with idx0 1 and ticks Tick2 at once.
return Tick0(sender);
}
else if(res_1 == BehaveResult.Failure) { Reset0(sender);
return BehaveResult.Failure;
}
break;
            }default: Reset0(sender); return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// The rst0 guard makes this a no-op when the root was not ticked since its last reset. The
    /// child resets are in turn guarded by their own flags.
    /// </summary>
    private void Reset0(Tree sender) { 
        if (rst0 == false)
            return;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;idx0 = 0;
    }
    
    /// <summary>
    /// Leaf for Stop (id 25) with no parameters. Success or failure resets the leaf and is passed
    /// up; Running keeps it active.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;SetActiveComponent(1);
        var res_1 = sender.TickAgent((int)25,init1,sender,string.Empty,(float)0);
        // init1 stays false while Stop returns Running, so the init handler fires only once per
        // run of the action.
        sender.LastTickedAction = 25; init1 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset1(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset1(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset1(Tree sender) { 
        if (rst1 == false)
            return;
        // Calls the reset path for id 25 and re-arms init1, so the next run of Stop starts with
        // init true.
        sender.ResetAgent((int)25, sender, string.Empty, (float)0); init1 = true;
        rst1 = false;
    }
    
    /// <summary>
    /// Priority selector. The branch is chosen only on a fresh start (init2) and kept in idx2 while
    /// the chosen child keeps returning Running.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;SetActiveComponent(2);
        if(init2) {
            // The agent picks the branch from the passed array. PriorityOutput1 maps to node 3 and
            // PriorityOutput2 maps to node 6. Any other result fails at once without ticking a
            // child and leaves init2 true.
            switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,0,1,0,1})) {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: {
idx2 = 3;break;
                }case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: {
idx2 = 6;break;
                }default:
                    return BehaveResult.Failure;
            }
        }
        // Only the chosen child is ticked. Its success or failure resets the selector, so the next
        // run asks the agent to choose again.
        switch(idx2) {
            case 6: {
var res_1 = Tick6(sender);
if(res_1 == BehaveResult.Success) { Reset2(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset2(sender);
return BehaveResult.Failure;
}
break;
            }case 3: {
var res_0 = Tick3(sender);
if(res_0 == BehaveResult.Success) { Reset2(sender);
return BehaveResult.Success;
}
else if(res_0 == BehaveResult.Failure) { Reset2(sender);
return BehaveResult.Failure;
}
break;
            }}
        // init2 is cleared only when a child returns Running; success or failure resets the node
        // first and returns before this line.
        init2 = false; return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets both branches; only the one that was ticked does anything, because of its rst flag.
    /// </summary>
    private void Reset2(Tree sender) { 
        if (rst2 == false)
            return;
        Reset3(sender);
        Reset6(sender);
        rst2 = false;init2 = true;idx2 = 0;
    }
    
    /// <summary>
    /// Sequence: play "Attack1" (Tick4), then Attack (Tick5).
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;SetActiveComponent(3);
        switch(idx3) {
            case 1: {
var res_1 = Tick5(sender);
if(res_1 == BehaveResult.Success) { Reset3(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset3(sender);
return BehaveResult.Failure;
}
break;
            }case 0: {
var res_0 = Tick4(sender);
if(res_0 == BehaveResult.Success) { idx3++; if(idx3 >= 2) { Reset3(sender); return BehaveResult.Success; }
// After the animation succeeds, Attack is ticked in the same frame through this re-entrant call,
// now with idx3 equal to 1.
return Tick3(sender);
}
else if(res_0 == BehaveResult.Failure) { Reset3(sender);
return BehaveResult.Failure;
}
break;
            }default: Reset3(sender); return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    
    private void Reset3(Tree sender) { 
        if (rst3 == false)
            return;
        Reset4(sender);
        Reset5(sender);
        rst3 = false;idx3 = 0;
    }
    
    /// <summary>
    /// Leaf for StartAnimation (id 23) with "Attack1" as its string parameter. The same id is
    /// reused with other strings in nodes 7, 12, 13 and 14, each with its own init flag.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;SetActiveComponent(4);
        var res_1 = sender.TickAgent((int)23,init4,sender,"Attack1",(float)0);
        sender.LastTickedAction = 23; init4 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset4(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset4(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset4(Tree sender) { 
        if (rst4 == false)
            return;
        // The reset passes the same string as the tick, so a reset forward or agent can tell which
        // animation node is being reset.
        sender.ResetAgent((int)23, sender, "Attack1", (float)0); init4 = true;
        rst4 = false;
    }
    
    /// <summary>
    /// Leaf for Attack (id 1); node 8 ticks the same action with its own init and rst flags.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;SetActiveComponent(5);
        var res_1 = sender.TickAgent((int)1,init5,sender,string.Empty,(float)0);
        sender.LastTickedAction = 1; init5 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset5(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset5(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset5(Tree sender) { 
        if (rst5 == false)
            return;
        sender.ResetAgent((int)1, sender, string.Empty, (float)0); init5 = true;
        rst5 = false;
    }
    
    /// <summary>
    /// Sequence: animation selector (Tick11), then Attack (Tick8), then the random-gated sub-tree
    /// (Tick9). Failure at any step resets and fails; success of the third resets and succeeds.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;SetActiveComponent(6);
        switch(idx6) {
            case 2: {
var res_2 = Tick9(sender);
if(res_2 == BehaveResult.Success) { Reset6(sender);
return BehaveResult.Success;
}
else if(res_2 == BehaveResult.Failure) { Reset6(sender);
return BehaveResult.Failure;
}
break;
            }case 1: {
var res_1 = Tick8(sender);
if(res_1 == BehaveResult.Success) { idx6++; if(idx6 >= 3) { Reset6(sender); return BehaveResult.Success; }
// Attack succeeding moves straight on to Tick9 in the same frame, since idx6 is now 2 and this
// call re-enters.
return Tick6(sender);
}
else if(res_1 == BehaveResult.Failure) { Reset6(sender);
return BehaveResult.Failure;
}
break;
            }case 0: {
var res_0 = Tick11(sender);
if(res_0 == BehaveResult.Success) { idx6++; if(idx6 >= 3) { Reset6(sender); return BehaveResult.Success; }
// Unlike the step after Attack, finishing the move returns Running, so Attack starts on the next
// tick rather than in the same frame.
return BehaveResult.Running;
}
else if(res_0 == BehaveResult.Failure) { Reset6(sender);
return BehaveResult.Failure;
}
break;
            }default: Reset6(sender); return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    
    private void Reset6(Tree sender) { 
        if (rst6 == false)
            return;
        // Resets all three children; each reset is a no-op unless that child was ticked.
        Reset11(sender); Reset8(sender); Reset9(sender);
        rst6 = false;idx6 = 0;
    }
    
    /// <summary>
    /// Leaf for StartAnimation (id 23) with "Attack2"; one of the four choices of node 11.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;SetActiveComponent(7);
        var res_1 = sender.TickAgent((int)23,init7,sender,"Attack2",(float)0);
        sender.LastTickedAction = 23; init7 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset7(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset7(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset7(Tree sender) { 
        if (rst7 == false)
            return;
        sender.ResetAgent((int)23, sender, "Attack2", (float)0); init7 = true;
        rst7 = false;
    }
    
    /// <summary>
    /// Second Attack leaf (id 1), used after the chosen animation in node 6.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;SetActiveComponent(8);
        var res_1 = sender.TickAgent((int)1,init8,sender,string.Empty,(float)0);
        sender.LastTickedAction = 1; init8 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset8(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset8(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset8(Tree sender) { 
        if (rst8 == false)
            return;
        sender.ResetAgent((int)1, sender, string.Empty, (float)0); init8 = true;
        rst8 = false;
    }
    
    /// <summary>
    /// Decorator id 38 with float parameter 0.5 guarding the reference sub-tree. Unlike the action
    /// leaves, init9 is cleared only when this node returns Running.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;SetActiveComponent(9);
        var res_0 = sender.TickAgent((int)38,init9,sender,string.Empty,(float)0.5);
        sender.LastTickedDecorator = 38; 
        // Decorator Success ticks the sub-tree and passes its result up. Decorator Failure skips
        // the sub-tree and reports Success, so node 6 and then the root still complete. For
        // example, Failure leads to Reset9, then Success, then Reset6, then Reset2, and the root
        // succeeds.
        switch(res_0) {
            case BehaveResult.Success: {
BehaveResult res_1 = Tick10(sender);
switch(res_1) {
    case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
    case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
    // The sub-tree is still running, so the decorator is not restarted on the next frame.
    default: init9 = false;
    return BehaveResult.Running;
}
            }case BehaveResult.Failure: Reset9(sender); return BehaveResult.Success;
            // On Running the sub-tree is ticked anyway. If it finishes, only the sub-tree is
            // reset and the decorator stays active, so the sub-tree can be ticked again on later
            // frames.
            default: {
BehaveResult res_1 = Tick10(sender);
switch(res_1) {
    case BehaveResult.Success:
    case BehaveResult.Failure: Reset10(sender); break;
}
init9 = false;
return BehaveResult.Running;
            }}
    }
    
    private void Reset9(Tree sender) { 
        if (rst9 == false)
            return;
        // Resets the decorator with the same parameters as its tick, then the sub-tree, and clears
        // the flag last.
        sender.ResetAgent((int)38, sender, string.Empty, (float)0.5); init9 = true;
        Reset10(sender);
        rst9 = false;
    }
    
    /// <summary>
    /// Reference node: runs BTBehaviourLibraryPetsT17 as a child. Success or failure resets that
    /// tree before being passed up.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;SetActiveComponent(10);
        // The outer sender, its agent and its data are handed on, so the sub-tree's leaf calls
        // reach the same TickAgent, forwards and agent as this tree's own leaves.
        var ret = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(ret) {
            case BehaveResult.Success: Reset10(sender);return BehaveResult.Success;
            case BehaveResult.Failure: Reset10(sender);return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset10(Tree sender) { 
        if (rst10 == false)
            return;
        
        // Resets the sub-tree with the sender's current agent and data. During a deferred or
        // external Reset these are whatever the sender exposes at that moment.
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    
    /// <summary>
    /// Priority selector over four animations. The agent picks once per fresh start, and the choice
    /// is held in idx11 while the animation runs.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;SetActiveComponent(11);
        if(init11) {
            // PriorityOutput1 to 4 map to "Attack2", "Whip tail", "Magic" and "Bite" (nodes 7, 12,
            // 13, 14). Any other result fails node 11 and, through node 6, the root sequence.
            switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,2,3})) {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: {
idx11 = 7;break;
                }case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: {
idx11 = 12;break;
                }case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: {
idx11 = 13;break;
                }case BLBehaviourLibraryPets.PriorityType.PriorityOutput4: {
idx11 = 14;break;
                }default:
                    return BehaveResult.Failure;
            }
        }
        switch(idx11) {
            case 14: {
var res_3 = Tick14(sender);
if(res_3 == BehaveResult.Success) { Reset11(sender);
return BehaveResult.Success;
}
else if(res_3 == BehaveResult.Failure) { Reset11(sender);
return BehaveResult.Failure;
}
break;
            }case 7: {
var res_0 = Tick7(sender);
if(res_0 == BehaveResult.Success) { Reset11(sender);
return BehaveResult.Success;
}
else if(res_0 == BehaveResult.Failure) { Reset11(sender);
return BehaveResult.Failure;
}
break;
            }case 13: {
var res_2 = Tick13(sender);
if(res_2 == BehaveResult.Success) { Reset11(sender);
return BehaveResult.Success;
}
else if(res_2 == BehaveResult.Failure) { Reset11(sender);
return BehaveResult.Failure;
}
break;
            }case 12: {
var res_1 = Tick12(sender);
if(res_1 == BehaveResult.Success) { Reset11(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset11(sender);
return BehaveResult.Failure;
}
break;
            }}
        init11 = false; return BehaveResult.Running;
    }
    
    private void Reset11(Tree sender) { 
        if (rst11 == false)
            return;
        // Resets all four animation leaves; only the one that was ticked issues a ResetAgent call.
        Reset7(sender); Reset12(sender); Reset13(sender); Reset14(sender);
        rst11 = false;init11 = true;idx11 = 0;
    }
    
    /// <summary>
    /// Leaf for StartAnimation (id 23) with "Whip tail".
    /// </summary>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;SetActiveComponent(12);
        var res_1 = sender.TickAgent((int)23,init12,sender,"Whip tail",(float)0);
        sender.LastTickedAction = 23; init12 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset12(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset12(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset12(Tree sender) { 
        if (rst12 == false)
            return;
        sender.ResetAgent((int)23, sender, "Whip tail", (float)0); init12 = true;
        rst12 = false;
    }
    
    /// <summary>
    /// Leaf for StartAnimation (id 23) with "Magic".
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;SetActiveComponent(13);
        var res_1 = sender.TickAgent((int)23,init13,sender,"Magic",(float)0);
        sender.LastTickedAction = 23; init13 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset13(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset13(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset13(Tree sender) { 
        if (rst13 == false)
            return;
        sender.ResetAgent((int)23, sender, "Magic", (float)0); init13 = true;
        rst13 = false;
    }
    
    /// <summary>
    /// Leaf for StartAnimation (id 23) with "Bite".
    /// </summary>
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;SetActiveComponent(14);
        var res_1 = sender.TickAgent((int)23,init14,sender,"Bite",(float)0);
        sender.LastTickedAction = 23; init14 = res_1 != BehaveResult.Running;
        if(res_1 == BehaveResult.Success) { Reset14(sender);
return BehaveResult.Success;
}
else if(res_1 == BehaveResult.Failure) { Reset14(sender);
return BehaveResult.Failure;
}
        return BehaveResult.Running;
    }
    
    private void Reset14(Tree sender) { 
        if (rst14 == false)
            return;
        sender.ResetAgent((int)23, sender, "Bite", (float)0); init14 = true;
        rst14 = false;
    }
}
