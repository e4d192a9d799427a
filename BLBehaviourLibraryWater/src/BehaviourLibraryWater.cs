/*
 * Maps water creature tree kinds to behaviour tree classes and back, and defines one of those
 * trees as a fixed six-step sequence. InstantiateTree builds a tree for an agent from a TreeType,
 * and Type recovers the TreeType from an instance. IsAction and IsDecorator classify raw component
 * ids by the numbering of ActionType and DecoratorType. BTBehaviourLibraryWaterT0 advances its
 * steps through Tick0, one step per tick; each step sends an action id to the sender's TickAgent,
 * which prefers delegates registered through the Set...Forward methods and otherwise ticks the
 * agent. A Reset requested while a Tick is running is deferred until that Tick has cleared its
 * state.
 */
using System;
using Behave.Runtime;

// The purpose of this class is to provide easy access to all of the tree classes.
public class BLBehaviourLibraryWater
{
    /// <summary>
    /// The pairing with tree classes is by member name in both InstantiateTree and Type, so
    /// WATER_Death pairs with T0 and WATER_WaterDinoBehaviour with T23; a new member needs a case
    /// in both methods or it maps to null and Unknown.
    /// </summary>
    public enum TreeType
    {
        WATER_Death,
        WATER_DuckBehaviour,
        WATER_DuckChase,
        WATER_DuckEvade,
        WATER_DuckWander,
        WATER_FishAgresiveBehaviour,
        WATER_FishAgressiveWander,
        WATER_FishBehaviour,
        WATER_FishChase,
        WATER_FishEvade,
        WATER_FishWander,
        WATER_MegalodonBehaviour,
        WATER_NoAnimation,
        WATER_NoAnimationChase,
        WATER_NoAnimationEvade,
        WATER_NoAnimationWander,
        WATER_SharkBehaviour,
        WATER_SharkChase,
        WATER_SharkEvade,
        WATER_SharkWander,
        WATER_Tentaclon,
        WATER_TentaclonChase,
        WATER_TentaclonWander,
        WATER_WaterDinoBehaviour,
        Unknown
    }
    
    /// <summary>
    /// Values start at 1, so Attack is 2, Stop is 9, Wait is 10 and Unknown is 12; these numbers
    /// are the action ids the trees pass to TickAgent and ResetAgent.
    /// </summary>
    public enum ActionType
    {
        AdjustExperience = 1,
        Attack,
        Destroy,
        DieEffect,
        EvadeTarget,
        NotifyDeath,
        SeekTarget,
        StartAnimation,
        Stop,
        Wait,
        WalkRandomDir,
        Unknown
    }
    
    /// <summary>
    /// Numbering continues after ActionType at 13, so action and decorator ids do not overlap;
    /// WhileTargetNotInRange is 20 and Unknown is 21.
    /// </summary>
    public enum DecoratorType
    {
        Duration = 13,
        WhileAlive,
        WhileHealth,
        WhileNotCreative,
        WhileNotHealth,
        WhileTargetInRange,
        WhileTargetIsBite,
        WhileTargetNotInRange,
        Unknown
    }

    /// <summary>
    /// PriorityOutput1 is 0, PriorityOutput2 is 1 and Unknown is 2.
    /// </summary>
    public enum PriorityType
    {
        PriorityOutput1 = 0,
        PriorityOutput2,
        Unknown
    }

    /// <summary>
    /// Unknown is the only member and has the value 1; trees store their active context as this
    /// type, and Reset returns it to Unknown.
    /// </summary>
    public enum ContextType
    {
        Unknown = 1
    }

    /// <summary>
    /// Builds a new tree for the agent through each class's one-argument constructor; for T0 that
    /// constructor also reflects forwards from the agent. TreeType.Unknown, or any integer cast to
    /// TreeType with no matching member, falls through the switch, so callers must handle a null
    /// result.
    /// </summary>
    public static Tree InstantiateTree(BLBehaviourLibraryWater.TreeType treeType, IAgent agent)
    {
        switch (treeType)
        {
            case BLBehaviourLibraryWater.TreeType.WATER_Death:
                return new BTBehaviourLibraryWaterT0(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_DuckBehaviour:
                return new BTBehaviourLibraryWaterT1(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_DuckChase:
                return new BTBehaviourLibraryWaterT2(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_DuckEvade:
                return new BTBehaviourLibraryWaterT3(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_DuckWander:
                return new BTBehaviourLibraryWaterT4(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_FishAgresiveBehaviour:
                return new BTBehaviourLibraryWaterT5(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_FishAgressiveWander:
                return new BTBehaviourLibraryWaterT6(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_FishBehaviour:
                return new BTBehaviourLibraryWaterT7(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_FishChase:
                return new BTBehaviourLibraryWaterT8(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_FishEvade:
                return new BTBehaviourLibraryWaterT9(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_FishWander:
                return new BTBehaviourLibraryWaterT10(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_MegalodonBehaviour:
                return new BTBehaviourLibraryWaterT11(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_NoAnimation:
                return new BTBehaviourLibraryWaterT12(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_NoAnimationChase:
                return new BTBehaviourLibraryWaterT13(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_NoAnimationEvade:
                return new BTBehaviourLibraryWaterT14(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_NoAnimationWander:
                return new BTBehaviourLibraryWaterT15(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_SharkBehaviour:
                return new BTBehaviourLibraryWaterT16(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_SharkChase:
                return new BTBehaviourLibraryWaterT17(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_SharkEvade:
                return new BTBehaviourLibraryWaterT18(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_SharkWander:
                return new BTBehaviourLibraryWaterT19(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_Tentaclon:
                return new BTBehaviourLibraryWaterT20(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_TentaclonChase:
                return new BTBehaviourLibraryWaterT21(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_TentaclonWander:
                return new BTBehaviourLibraryWaterT22(agent);
            case BLBehaviourLibraryWater.TreeType.WATER_WaterDinoBehaviour:
                return new BTBehaviourLibraryWaterT23(agent);
		}
		// Reached for TreeType.Unknown or an unmatched cast value.
		return null;
    }
    
    /// <summary>
    /// Inverse of InstantiateTree: tests the runtime class with is, one class at a time, and
    /// returns the first match. A null tree fails every test, as does a tree from another library,
    /// and both yield Unknown.
    /// </summary>
    public static BLBehaviourLibraryWater.TreeType Type(Tree tree)
    {
    	if(tree is BTBehaviourLibraryWaterT0)
    		return BLBehaviourLibraryWater.TreeType.WATER_Death;
        if(tree is BTBehaviourLibraryWaterT1)
    		return BLBehaviourLibraryWater.TreeType.WATER_DuckBehaviour;
        if(tree is BTBehaviourLibraryWaterT2)
    		return BLBehaviourLibraryWater.TreeType.WATER_DuckChase;
        if(tree is BTBehaviourLibraryWaterT3)
    		return BLBehaviourLibraryWater.TreeType.WATER_DuckEvade;
        if(tree is BTBehaviourLibraryWaterT4)
    		return BLBehaviourLibraryWater.TreeType.WATER_DuckWander;
        if(tree is BTBehaviourLibraryWaterT5)
    		return BLBehaviourLibraryWater.TreeType.WATER_FishAgresiveBehaviour;
        if(tree is BTBehaviourLibraryWaterT6)
    		return BLBehaviourLibraryWater.TreeType.WATER_FishAgressiveWander;
        if(tree is BTBehaviourLibraryWaterT7)
    		return BLBehaviourLibraryWater.TreeType.WATER_FishBehaviour;
        if(tree is BTBehaviourLibraryWaterT8)
    		return BLBehaviourLibraryWater.TreeType.WATER_FishChase;
        if(tree is BTBehaviourLibraryWaterT9)
    		return BLBehaviourLibraryWater.TreeType.WATER_FishEvade;
        if(tree is BTBehaviourLibraryWaterT10)
    		return BLBehaviourLibraryWater.TreeType.WATER_FishWander;
        if(tree is BTBehaviourLibraryWaterT11)
    		return BLBehaviourLibraryWater.TreeType.WATER_MegalodonBehaviour;
        if(tree is BTBehaviourLibraryWaterT12)
    		return BLBehaviourLibraryWater.TreeType.WATER_NoAnimation;
        if(tree is BTBehaviourLibraryWaterT13)
    		return BLBehaviourLibraryWater.TreeType.WATER_NoAnimationChase;
        if(tree is BTBehaviourLibraryWaterT14)
    		return BLBehaviourLibraryWater.TreeType.WATER_NoAnimationEvade;
        if(tree is BTBehaviourLibraryWaterT15)
    		return BLBehaviourLibraryWater.TreeType.WATER_NoAnimationWander;
        if(tree is BTBehaviourLibraryWaterT16)
    		return BLBehaviourLibraryWater.TreeType.WATER_SharkBehaviour;
        if(tree is BTBehaviourLibraryWaterT17)
    		return BLBehaviourLibraryWater.TreeType.WATER_SharkChase;
        if(tree is BTBehaviourLibraryWaterT18)
    		return BLBehaviourLibraryWater.TreeType.WATER_SharkEvade;
        if(tree is BTBehaviourLibraryWaterT19)
    		return BLBehaviourLibraryWater.TreeType.WATER_SharkWander;
        if(tree is BTBehaviourLibraryWaterT20)
    		return BLBehaviourLibraryWater.TreeType.WATER_Tentaclon;
        if(tree is BTBehaviourLibraryWaterT21)
    		return BLBehaviourLibraryWater.TreeType.WATER_TentaclonChase;
        if(tree is BTBehaviourLibraryWaterT22)
    		return BLBehaviourLibraryWater.TreeType.WATER_TentaclonWander;
        if(tree is BTBehaviourLibraryWaterT23)
    		return BLBehaviourLibraryWater.TreeType.WATER_WaterDinoBehaviour;
        return BLBehaviourLibraryWater.TreeType.Unknown;
    }

    /// <summary>
    /// Inclusive range check against ActionType, from AdjustExperience at 1 to Unknown at 12; 0 and
    /// 13 both give false.
    /// </summary>
    public static bool IsAction(int id)
    {
        return (id >= 1 && id <= 12);
    }
    
    /// <summary>
    /// Inclusive range check against DecoratorType, from Duration at 13 to Unknown at 21; no id
    /// passes both this and IsAction.
    /// </summary>
    public static bool IsDecorator(int id)
    {
        return (id >= 13 && id <= 21);
    }
}

/// <summary>
/// Tree named WATER/Death. Its sequence ticks Stop, DieEffect, NotifyDeath, AdjustExperience, Wait
/// with a float parameter of 0.5, then Destroy. TickAgent and ResetAgent handle exactly these six
/// action ids. Each action has three forward fields, and each step keeps its own reset and init
/// flags, so a reset touches only what has run.
/// </summary>
public class BTBehaviourLibraryWaterT0 : Tree
{
    /// <summary>
    /// Index of the last component entered by a tick: 0 for the sequence and 1 to 6 for its steps.
    /// It is -1 until the first tick and is not set back afterwards.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action id being dispatched by TickAgent or ResetAgent, returned to -1 when that call
    /// finishes.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String and float parameters of the TickAgent call in progress, readable by forwards through
    /// ActiveStringParameter and ActiveFloatParameter.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress; both are null between those calls.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Stays null in this tree, because SetActiveComponent has no case that refers to another tree.
    /// </summary>
    private Tree activeReferenceTree = null;
    BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;

    /// <summary>
    /// Resources.Time at the start of the latest Tick.
    /// </summary>
    private float lastTickTime = 0;
    /// <summary>
    /// Id of whichever was set last, the action or the decorator, through the LastTickedAction or
    /// LastTickedDecorator setters.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// True only while Tick is evaluating; Reset reads it to decide whether to defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a Tick; Tick then performs that reset after its own state is
    /// cleared.
    /// </summary>
    private bool resetRequest = false;

    /// <summary>
    /// Reset returns both of these to Unknown, but it leaves lastTicked unchanged.
    /// </summary>
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;

    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit; it keeps that value after
    /// the call ends.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Per-step init flags for steps 1 to 6. True means the next TickAgent call for that step is a
    /// fresh start, so its init forward runs. A step clears its flag while its action returns
    /// Running, and sets it again on completion or reset.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init5 = true;
    bool init6 = true;

    /// <summary>
    /// For each action, AIF is the init forward, ATF the tick forward and ARF the reset forward.
    /// Any of them may be null, and then the sender's agent is ticked or reset instead.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;
    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;
    private TickForward AIFAdjustExperience;
    private TickForward ATFAdjustExperience;
    private ResetForward ARFAdjustExperience;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;


    /// <summary>
    /// Core.Init runs before Init(agent). When reflectAgent is true, the agent is then passed to
    /// ReflectForwards so its matching members become this tree's forwards.
    /// </summary>
    internal BTBehaviourLibraryWaterT0(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if(resetRequest) { }

        Init(agent);

        if (reflectAgent)
            ReflectForwards(agent);
    }
        
    /// <summary>
    /// Path used by InstantiateTree: reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryWaterT0(IAgent agent) : this(agent, true)
    {
        
    }
    
    /// <summary>
    /// Calls only Core.Init. It neither runs Init nor binds any forwards.
    /// </summary>
    internal BTBehaviourLibraryWaterT0()
    {
        Core.Init();
    }
    
    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryWater.ActionType); }
    }
    
    public override bool TickActive
    {
        get { return tickActive; }
    }

    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryWater.ContextType)value; }
    }
    
    public override float Frequency
    {
        get { return 1; }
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

    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        // Setting the action also overwrites lastTicked, so LastTicked follows the most recent of
        // the two setters. An integer with no ActionType member is stored as is by the cast.
        set { lastTickedAction = (BLBehaviourLibraryWater.ActionType)value; lastTicked = (int)lastTickedAction; }
    }

    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        // Same pairing as LastTickedAction: this setter also overwrites lastTicked.
        set { lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }
    
    public override string Name
    {
        get { return "WATER/Death"; }
    }

    public override string ToString()
    {
        return Name;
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
        get { return 66; }
    }   

    public override bool DebugAvailable 
        {
        get { return false; }
        }

    public override byte[] AssetData
        {
        get { return null; }
        }
    
    /// <summary>
    /// Always reports true; assignments are ignored.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Records the component being entered. The only branch clears activeReferenceTree, because no
    /// component of this tree refers to a subtree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Makes agent and data visible through ActiveAgent and ActiveData only while Tick0 runs, then
    /// clears them. A Reset called from inside the tick, for instance by a forward, only sets
    /// resetRequest. That reset runs here once tickActive is false, so the sequence is never reset
    /// in the middle of its own evaluation. The result of Tick0 is still returned after such a
    /// deferred reset.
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
        
        // Uses the same agent, sender and data as the tick that requested it.
        if (resetRequest)
            Reset(agent, sender, data);
        
        return result;
    }
    
    /// <summary>
    /// While a tick is under way, this only records the request (see Tick). Otherwise it resets the
    /// sequence and, through it, any step that has not reset itself. It then forgets the last
    /// ticked action and decorator and returns the context to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
			return;
		}
		
        // Cleared first, so a request recorded during the last tick is satisfied by this call.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action id for a step. With init true, a registered init forward runs first,
    /// and a Failure from it ends the call as Failure. On Success or Running from it, or with no
    /// init forward, the tick forward decides the result; with no tick forward, the sender's
    /// ActiveAgent is ticked. For example, Wait on a fresh start with AIFWait returning Running and
    /// ATFWait returning Success yields Success.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int) BLBehaviourLibraryWater.ActionType.Stop:
                // The && chain skips the init forward once init is false, so the init forward runs
                // only on the first tick of each run of the action.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (int) BLBehaviourLibraryWater.ActionType.DieEffect:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFDieEffect != null)
                    result = ATFDieEffect(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (int) BLBehaviourLibraryWater.ActionType.NotifyDeath:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFNotifyDeath != null)
                    result = ATFNotifyDeath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (int) BLBehaviourLibraryWater.ActionType.AdjustExperience:
                if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFAdjustExperience != null)
                    result = ATFAdjustExperience(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Wait:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Destroy:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFDestroy != null)
                    result = ATFDestroy(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // Any id other than the six actions of this tree is logged and fails, whatever
            // forwards exist.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        
        // Cleared after dispatch, so outside a TickAgent call ActiveID is -1 and the parameters
        // are empty and zero.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        
        return result;
    }

    /// <summary>
    /// Runs the reset forward for the id if one is set, then returns early after clearing only
    /// activeID, so the string and float parameters keep the values passed in. Without a forward,
    /// and for any id this tree does not handle, the sender's ActiveAgent is reset and all three
    /// fields are cleared.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
            case (int) BLBehaviourLibraryWater.ActionType.Stop:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int) BLBehaviourLibraryWater.ActionType.DieEffect:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int) BLBehaviourLibraryWater.ActionType.NotifyDeath:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int) BLBehaviourLibraryWater.ActionType.AdjustExperience:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Wait:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Destroy:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Shared fallback for a missing reset forward and an unhandled id alike. Unlike TickAgent,
        // it logs nothing.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the delegate in the matching AIF field and returns true. Ids outside the six actions
    /// return false and store nothing. Passing null removes the forward, and TickAgent then skips
    /// the init step for that action.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case (int) BLBehaviourLibraryWater.ActionType.Stop:
                AIFStop = init;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.DieEffect:
                AIFDieEffect = init;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.NotifyDeath:
                AIFNotifyDeath = init;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.AdjustExperience:
                AIFAdjustExperience = init;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Wait:
                AIFWait = init;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Destroy:
                AIFDestroy = init;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same pattern for tick forwards. A null delegate makes TickAgent fall back to ticking the
    /// sender's agent for that action.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int) BLBehaviourLibraryWater.ActionType.Stop:
                ATFStop = tick;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.DieEffect:
                ATFDieEffect = tick;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.NotifyDeath:
                ATFNotifyDeath = tick;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.AdjustExperience:
                ATFAdjustExperience = tick;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Wait:
                ATFWait = tick;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Destroy:
                ATFDestroy = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same pattern for reset forwards. A null delegate makes ResetAgent fall back to resetting the
    /// sender's agent for that action.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int) BLBehaviourLibraryWater.ActionType.Stop:
                ARFStop = reset;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.DieEffect:
                ARFDieEffect = reset;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.NotifyDeath:
                ARFNotifyDeath = reset;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.AdjustExperience:
                ARFAdjustExperience = reset;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Wait:
                ARFWait = reset;
                break;
            case (int) BLBehaviourLibraryWater.ActionType.Destroy:
                ARFDestroy = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Does nothing for a null target. Otherwise it passes each of the six action ids to the base
    /// ReflectForwards with a member name formed from the action name and Action, such as
    /// StopAction.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target == null)
            return;
        base.ReflectForwards(target, (int) BLBehaviourLibraryWater.ActionType.Stop, "StopAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryWater.ActionType.DieEffect, "DieEffectAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryWater.ActionType.NotifyDeath, "NotifyDeathAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryWater.ActionType.AdjustExperience, "AdjustExperienceAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryWater.ActionType.Wait, "WaitAction");
        base.ReflectForwards(target, (int) BLBehaviourLibraryWater.ActionType.Destroy, "DestroyAction");
    }
    
    /// <summary>
    /// Hands each of the eighteen forward fields, the init, tick and reset forward of all six
    /// actions, by reference to Resources.ClearDelegate along with the target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
    }
    
    #region Component-Local Member Variables
    /// <summary>
    /// Position in the sequence, 0 to 5 for steps 1 to 6; Reset0 sets it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// True once Tick0 has run since the last Reset0; Reset0 returns at once while it is false.
    /// </summary>
    private bool rst0;
    #endregion

    #region Private Tick Functions
    /// <summary>
    /// Ticks only the current step on each call. A step's Success moves idx0 on and returns
    /// Running. So even if every action succeeds at once, the sequence needs six ticks, and only
    /// the sixth, after resetting, returns Success. A Failure from any step resets the whole
    /// sequence and fails. Running leaves idx0 in place, so the same step resumes on the next tick.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            case 2:
                result = Tick3(sender);
                break;
            case 3:
                result = Tick4(sender);
                break;
            case 4:
                result = Tick5(sender);
                break;
            case 5:
                result = Tick6(sender);
                break;
            // Reached only if idx0 lies outside 0 to 5; it is treated as a finished sequence.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx0++;
                // After step 6 succeeds, idx0 is 6; the sequence resets so the next tick starts
                // again at Stop.
                if (idx0 >= 6)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Steps reset in order, and each child reset is guarded by its own flag. Steps that finished
    /// have already reset themselves, so in practice only a step left Running reaches ResetAgent
    /// from here.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        rst0 = false;
    }
    #endregion

    #region Component-Local Member Variables
    private bool rst1;
    #endregion

    #region Private Tick Functions
    /// <summary>
    /// Step 1 ticks Stop, action id 9, with no parameters, and records it as the sender's last
    /// ticked action. Success and Failure both reset the step before being returned, so ResetAgent
    /// for Stop is called even after a success.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(9, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = 9;
        // Running gives false, so later ticks of the same run skip the init forward; Success or
        // Failure gives true for the next run.
        init1 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Acts only if Tick1 has run since its last reset: it rearms init1 and asks the sender to
    /// reset Stop.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
            return;
        init1 = true;
        sender.ResetAgent(9, sender, string.Empty, 0f);
        rst1 = false;
    }
    #endregion

    #region Component-Local Member Variables
    private bool rst2;
    #endregion

    #region Private Tick Functions
    /// <summary>
    /// Step 2 ticks DieEffect, action id 4, with the same flag handling as step 1.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(4, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 4;
        // False only while DieEffect keeps returning Running.
        init2 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded like Reset1; it rearms init2 and resets DieEffect through the sender.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
            return;
        init2 = true;
        sender.ResetAgent(4, sender, string.Empty, 0f);
        rst2 = false;
    }
    #endregion

    #region Component-Local Member Variables
    private bool rst3;
    #endregion

    #region Private Tick Functions
    /// <summary>
    /// Step 3 ticks NotifyDeath, action id 6. It is reached only after DieEffect has succeeded on
    /// an earlier tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(6, init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 6;
        init3 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded like Reset1; it rearms init3 and resets NotifyDeath through the sender.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent(6, sender, string.Empty, 0f);
        rst3 = false;
    }
    #endregion

    #region Component-Local Member Variables
    private bool rst4;
    #endregion

    #region Private Tick Functions
    /// <summary>
    /// Step 4 ticks AdjustExperience, action id 1, with no parameters.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(1, init4, sender, string.Empty, 0f);
        sender.LastTickedAction = 1;
        init4 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success:
                Reset4(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded like Reset1; it rearms init4 and resets AdjustExperience through the sender.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
            return;
        init4 = true;
        sender.ResetAgent(1, sender, string.Empty, 0f);
        rst4 = false;
    }
    #endregion

    #region Component-Local Member Variables
    private bool rst5;
    #endregion

    #region Private Tick Functions
    /// <summary>
    /// Step 5 ticks Wait, action id 10. It is the only step with a parameter: 0.5 reaches the
    /// action through ActiveFloatParameter during TickAgent.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // With no forwards bound, this float is still set on the tree, but the agent's Tick only
        // receives the sender.
        BehaveResult result = sender.TickAgent(10, init5, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 10;
        init5 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Passes the same 0.5 to ResetAgent, so a reset forward for Wait sees the value used when
    /// ticking.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5)
            return;
        init5 = true;
        sender.ResetAgent(10, sender, string.Empty, 0.5f);
        rst5 = false;
    }
    #endregion

    #region Component-Local Member Variables
    private bool rst6;
    #endregion

    #region Private Tick Functions
    /// <summary>
    /// Step 6 and last ticks Destroy, action id 3; its Success brings idx0 to 6, and Tick0 then
    /// reports the whole sequence as succeeded.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(3, init6, sender, string.Empty, 0f);
        sender.LastTickedAction = 3;
        init6 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success:
                Reset6(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded like Reset1; it rearms init6 and resets Destroy through the sender.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6)
            return;
        init6 = true;
        sender.ResetAgent(3, sender, string.Empty, 0f);
        rst6 = false;
    }
    #endregion
}
