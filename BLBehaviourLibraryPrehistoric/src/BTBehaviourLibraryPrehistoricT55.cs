#if UNITY_ANDROID
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT55 : Behave.Runtime.Tree
{
    private int activeComponent = -1;
    internal BTBehaviourLibraryPrehistoricT55(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        init0 = true;
        ref1 = new BTBehaviourLibraryPrehistoricT52();
        ref3 = new BTBehaviourLibraryPrehistoricT52();
        ref4 = new BTBehaviourLibraryPrehistoricT52();
        ref6 = new BTBehaviourLibraryPrehistoricT52();
        ref7 = new BTBehaviourLibraryPrehistoricT52();
        ref8 = new BTBehaviourLibraryPrehistoricT52();
        Behave.Runtime.Core.Init();
        if (resetRequest) { }
        Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }

    internal BTBehaviourLibraryPrehistoricT55(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    internal BTBehaviourLibraryPrehistoricT55()
    {
        Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
        }
    }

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
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        {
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

    private float activeFloatParameter;

    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }

    public override Behave.Runtime.IAgent ActiveAgent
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
        get
        {
            return lastTickTime;
        }
    }

    public override string Name
    {
        get
        {
            return "PREHISTORIC/TRexChooseAttack";
        }
    }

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

    public override bool TickInit
    {
        get
        {
            return init;
        }
    }

    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    public override int DataSize
    {
        get
        {
            return 401;
        }
    }

    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }

    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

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

    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 1:
                {
                    activeReferenceTree = ref1;
                    break;
                }
            case 3:
                {
                    activeReferenceTree = ref3;
                    break;
                }
            case 4:
                {
                    activeReferenceTree = ref4;
                    break;
                }
            case 6:
                {
                    activeReferenceTree = ref6;
                    break;
                }
            case 7:
                {
                    activeReferenceTree = ref7;
                    break;
                }
            case 8:
                {
                    activeReferenceTree = ref8;
                    break;
                }

            default:
                {
                    activeReferenceTree = null;
                    break;
                }
        }
    }

    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;

    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

    private Behave.Runtime.IAgent activeAgent;

    private object activeData;

    private Behave.Runtime.Tree activeReferenceTree;

    private float lastTickTime;

    private int lastTicked;

    private bool tickActive;

    private bool resetRequest;

    private bool init;

    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest) Reset(agent, sender, data);

        return result;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive) { resetRequest = true; return; }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 17:
                {
                    if ((init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running))
                    {
                        result = BehaveResult.Running;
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
                }
            case 2:
                {
                    if ((init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running))
                    {
                        result = BehaveResult.Running;
                    }
                    else if (ATFAttack != null)
                    {
                        result = ATFAttack(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }

                    break;
                }

            default:
                {
                    Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = Behave.Runtime.BehaveResult.Failure;
                    break;
                }
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 17:
                {
                    if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                    break;
                }
            case 2:
                {
                    if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
                    break;
                }
        }

        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 17:
                {
                    AIFStartAnimation = init;
                    break;
                }
            case 2:
                {
                    AIFAttack = init;
                    break;
                }

            default:
                {
                    return false;
                }
        }

        return true;
    }

    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 17:
                {
                    ATFStartAnimation = tick;
                    break;
                }
            case 2:
                {
                    ATFAttack = tick;
                    break;
                }

            default:
                {
                    return false;
                }
        }

        return true;
    }

    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 17:
                {
                    ARFStartAnimation = reset;
                    break;
                }
            case 2:
                {
                    ARFAttack = reset;
                    break;
                }

            default:
                {
                    return false;
                }
        }

        return true;
    }

    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 17, "StartAnimationAction");
            base.ReflectForwards(target, 2, "AttackAction");
        }
    }

    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
    }

    private Behave.Runtime.TickForward AIFStartAnimation;

    private Behave.Runtime.TickForward ATFStartAnimation;

    private Behave.Runtime.ResetForward ARFStartAnimation;

    private Behave.Runtime.TickForward AIFAttack;

    private Behave.Runtime.TickForward ATFAttack;

    private Behave.Runtime.ResetForward ARFAttack;

    #region Tick Descriptions

    private int idx0 = 0;
    private bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8;
    private bool init0 = true;
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        if (init0)
        {
            BLBehaviourLibraryPrehistoric.PriorityType newIndex = (BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2);
            switch (newIndex)
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    {
                        idx0 = 1;
                        break;
                    }
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    {
                        idx0 = 2;
                        break;
                    }
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
                    {
                        idx0 = 5;
                        break;
                    }
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                    {
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                default:
                    {
                        return Behave.Runtime.BehaveResult.Failure;
                    }
            }
        }

        Behave.Runtime.BehaveResult lres = Behave.Runtime.BehaveResult.Failure;
        switch (idx0)
        {
            case 1:
                {
                    lres = Tick1(sender);
                    break;
                }
            case 2:
                {
                    lres = Tick2(sender);
                    break;
                }
            case 5:
                {
                    lres = Tick5(sender);
                    break;
                }
        }

        switch (lres)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            case Behave.Runtime.BehaveResult.Running:
                {
                    init0 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
            default:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
    }

    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0) return;
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset5(sender);
        rst0 = false;
    }

    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1) return;
        ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst1 = false;
    }

    private int idx2 = 0;
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult lres = Behave.Runtime.BehaveResult.Failure;
        switch (idx2)
        {
            case 0:
                {
                    lres = Tick3(sender);
                    break;
                }
            case 1:
                {
                    lres = Tick4(sender);
                    break;
                }
            default:
                {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
        }

        switch (lres)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    idx2++;
                    if (idx2 >= 2)
                    {
                        Reset2(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }

                    break;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2) return;
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        rst2 = false;
    }

    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = ref3.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset3(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset3(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3) return;
        ref3.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst3 = false;
    }
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4) return;
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }

    private int idx5 = 0;
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult lres = Behave.Runtime.BehaveResult.Failure;
        switch (idx5)
        {
            case 0:
                {
                    lres = Tick6(sender);
                    break;
                }
            case 1:
                {
                    lres = Tick7(sender);
                    break;
                }
            case 2:
                {
                    lres = Tick8(sender);
                    break;
                }
            default:
                {
                    Reset5(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
        }

        switch (lres)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    idx5++;
                    if (idx5 >= 3)
                    {
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }

                    break;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset5(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5) return;
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst5 = false;
    }

    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset6(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset6(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6) return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset7(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset7(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7) return;
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }

    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset8(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset8(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8) return;
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

    private BTBehaviourLibraryPrehistoricT52 ref1 = new BTBehaviourLibraryPrehistoricT52();

    private BTBehaviourLibraryPrehistoricT52 ref3 = new BTBehaviourLibraryPrehistoricT52();

    private BTBehaviourLibraryPrehistoricT52 ref4 = new BTBehaviourLibraryPrehistoricT52();

    private BTBehaviourLibraryPrehistoricT52 ref6 = new BTBehaviourLibraryPrehistoricT52();

    private BTBehaviourLibraryPrehistoricT52 ref7 = new BTBehaviourLibraryPrehistoricT52();

    private BTBehaviourLibraryPrehistoricT52 ref8 = new BTBehaviourLibraryPrehistoricT52();

    #endregion
}
#endif
