/*
 * Holds the per-tick state that handlers read, and drives whole-tree ticks and resets. Tick
 * publishes the agent, data and time, runs node 0, then clears them. A Reset requested mid-tick is
 * only flagged and is carried out once the tick returns. Constructors initialise the runtime core
 * and may bind handlers from the agent.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
    private int activeID = -1;
    private float activeFloatParameter = 0;
    private string activeStringParameter = string.Empty;
    
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Set through LastTickedAction or LastTickedDecorator, so it holds whichever id was assigned
    /// most recently.
    /// </summary>
    private int lastTicked;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during Tick; Tick checks it after finishing and performs the reset
    /// then.
    /// </summary>
    private bool resetRequest;
    private bool init;

    public override bool TickActive
    {
        get { return tickActive; }
    }
    public override int ActiveContext 
    { 
        get { return (int)activeContext; } 
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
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
        set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
    }
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }
    
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        // Resources.Time is sampled once per tick, before any node runs.
        lastTickTime = Behave.Runtime.Resources.Time;
        var result = Tick0(sender);
        activeData = null;
        this.activeAgent = null;
        tickActive = false;
        // Handles resets requested during Tick0, after tickActive is false so Reset does not defer
        // again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // During a tick the reset is only recorded; Tick performs it once Tick0 has returned.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        this.activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        this.activeAgent = null;
        // The last-ticked records and the context return to Unknown; lastTicked itself is left
        // unchanged.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    internal BTBehaviourLibraryPetsT73(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();

        // Init(agent) runs before any binding, and handlers are bound from the agent only when
        // reflectAgent is true.
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryPetsT73()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Binds handlers from the agent by default.
    /// </summary>
    internal BTBehaviourLibraryPetsT73(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }
}
