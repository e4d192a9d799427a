/*
 * Drives one agent through three actions in order: Stop, StartAnimation with "anger", and
 * AttackWizard with "Heal" and 300. Tick runs Tick0, which uses idx0 to choose Tick1, Tick2 or
 * Tick3. Each of these routes through sender.TickAgent to a registered forward delegate or to the
 * agent's own Tick. Success on an earlier step moves idx0 on and reports Running, Success on the
 * last step reports Success, and Failure anywhere resets everything. resetRequest holds back a
 * Reset issued mid-tick until Tick has unwound.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT11 : Tree 
{
  /// <summary>
  /// Clears the tick context and arms all three steps for a first tick before initializing with the
  /// agent; with reflectAgent true, forward delegates are then bound from that agent.
  /// </summary>
  internal BTBehaviourLibraryNPCT11(IAgent agent, bool reflectAgent)
  {
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    init1 = true;
    init2 = true;
    init3 = true;
    Core.Init();
    if (resetRequest) {}
    base.Init(agent);
    if(reflectAgent)
    {
      ReflectForwards(agent);
    }
  }
  /// <summary>
  /// Agent-only form; passes true, so forwards are reflected from the agent.
  /// </summary>
  internal BTBehaviourLibraryNPCT11(IAgent agent) : this(agent,true) {}
	
  // Librarian
  /// <summary>
  /// Bypasses BTBehaviourLibraryNPC type checking
  /// </summary>
  internal BTBehaviourLibraryNPCT11()
  {
    // Runs only Core.Init: no agent, no reflected forwards, and declared field defaults.
    Core.Init();
  }

  public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }
  
  // TreeRunnable Implementation
  
  public override bool TickActive { get { return tickActive; } }
  #region Sync Variables
  #region active context
  /// <summary>
  /// Set by SetActiveComponent to 0 for the sequence or 1 to 3 for a step; -1 before any tick.
  /// </summary>
  private int activeComponent = -1;
  /// <summary>
  /// Id of the action inside a TickAgent or ResetAgent call; -1 outside them.
  /// </summary>
  private int activeID = -1;
  private string activeStringParameter = String.Empty;
  private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  private float activeFloatParameter = 0.0f;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree = null;
  #endregion
  #region last tick context
  private float lastTickTime = 0;
  /// <summary>
  /// Holds whichever id the LastTickedAction or LastTickedDecorator setter stored most recently, or
  /// -1.
  /// </summary>
  private int lastTicked = -1;
  
  private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
  private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
  #endregion
  #region certificates
  /// <summary>
  /// Confirmation that tree structure is in use
  /// </summary>
  private bool tickActive = false;
  /// <summary>
  /// Requested tree structure reset (due to tickActive)
  /// </summary>
  private bool resetRequest = false;
  #endregion
  #endregion
  #region Active Context Information
  // Context
  /// <summary>
  /// Active tick component
  /// </summary>
  public override int ActiveContext {
    get { return (int)activeContext; }
    // The int is cast to ContextType without checking that it is a defined member.
    set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
  }
  #region Tick
  /// <summary>
  /// Frequency that this behaviour will execute periodically
  /// </summary>
  public override float Frequency { get { return 3.0f; }}
  
  /// <summary>
  /// Last active ID
  /// </summary>
  public override int ActiveID { get { return activeID; } }
  /// <summary>
  /// Last active string parameter
  /// </summary>
  public override string ActiveStringParameter { get { return activeStringParameter; } }
  /// <summary>
  /// Last active float parameter
  /// </summary>
  public override float ActiveFloatParameter { get { return activeFloatParameter; }	}
  /// <summary>
  /// Active agent for the tick
  /// </summary>
  public override IAgent ActiveAgent { get { return activeAgent; } }
  /// <summary>
  /// Active data for the tick
  /// </summary>
  public override object ActiveData { get { return activeData; } }
  /// <summary>
  /// Last tick id (action or decorator) known to have been executed
  /// </summary>
  public override int LastTicked { get { return lastTicked; } }
  /// <summary>
  /// Last action id and logic
  /// </summary>
  public override int LastTickedAction {
    get { return (int)lastTickedAction; }
    // Writing the action also overwrites lastTicked, which the decorator setter shares.
    set { 
      lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
      lastTicked = (int)lastTickedAction;
    }
  }
  /// <summary>
  /// Last decorator id and logic
  /// </summary>
  public override int LastTickedDecorator {
    get { return (int)lastTickedDecorator; }
    set { 
      lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
      lastTicked = (int)lastTickedDecorator;
    }
  }
  /// <summary>
  /// Last tick time
  /// </summary>
  public override float LastTickTime { get { return lastTickTime; } }
  #endregion

  public override string Name {
    get {
      return "NPC/AngelGoblinHeal300";
    }
  }
  
  public override string ToString() { return Name; }

  /// <summary>
  /// Active tick component
  /// </summary>
  public override int ActiveComponent { get { return activeComponent; } }
  /// <summary>
  /// Behaviour is currently being initialized
  /// </summary>
  public override bool TickInit { get { return init; } }
  /// <summary>
  /// Next tick initializes behaviour when true
  /// </summary>
  private bool init = true;
  #region references 
  /// <summary>
  /// Active tree reference
  /// </summary>
  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
  #endregion
  #endregion
  #region Syncronization Variables
  #region component 1 (BehaviourLibraryNPC )
  public override int DataSize { get { return 51; } }
  public override bool DebugAvailable { get { return false; } }
  public override byte[] AssetData { get { return null; } }
  #endregion
  #region Library Flags
  public override bool Plugged { get { return true; } set { } }
  #endregion
  #region Children
  #endregion
  #region Data Flow
  #endregion
  #endregion
  /// <summary>
  /// Also clears activeReferenceTree for the component now active.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    activeReferenceTree = null;
  }
  /// <summary>
  /// One evaluation pass. ActiveAgent and ActiveData are non-null only while Tick0 runs. tickActive
  /// drops before resetRequest is read, so a deferred Reset can run below.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    // Time of this pass, exposed through LastTickTime.
    lastTickTime = Resources.Time;
    BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // Carries out a Reset that was only recorded while Tick0 was running, using this call's agent,
    // sender and data.
    if (resetRequest)
    {
      Reset(agent,sender,data);
    }
    return result;
  }
  /// <summary>
  /// Called mid-tick, it only records the request for Tick to replay. Otherwise Reset0 runs with
  /// agent and data briefly exposed, then the last action, decorator and context return to Unknown;
  /// lastTicked keeps its value.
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
    lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  }
  // agent forwards
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    // Runs the action with this id. If init is true, the AIF delegate may return Failure to stop
    // it, and any other result from it is ignored. Next, an ATF delegate supplies the result, or
    // else the sender's active agent ticks. TickInit keeps this call's init value after return.
    BehaveResult result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case (int)BLBehaviourLibraryNPC.ActionType.Stop:
        // Because of short-circuit order, AIFStop runs only when init is true and the delegate is
        // set; a step still Running passes init false and skips it.
        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
          break;
        } 
        if (ATFStop != null)
        {
          result = ATFStop(sender);
          break;
        }
        // With no tick forward registered, the agent exposed by sender ticks itself.
        result = sender.ActiveAgent.Tick(sender);
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
          break;
        } 
        if (ATFStartAnimation != null)
        {
          result = ATFStartAnimation(sender);
          break;
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
      if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
      {
        result = BehaveResult.Failure;
        break;
      } 
      if (ATFAttackWizard != null)
      {
        result = ATFAttackWizard(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      // Any id other than the three actions is logged and yields Failure.
      default:
      Resources.LogError("Tree evaluation error: Invalid ID: " + id);
      result = BehaveResult.Failure;
      break;
    }
    // reset request
    activeID = -1;
    // The parameters go back to their empty defaults after the call; the init value is kept.
    activeStringParameter = String.Empty;
    activeFloatParameter = 0.0f;
    return result;
  }
  /// <summary>
  /// Exposes the id and parameters, then resets the action through its ARF delegate; with no
  /// delegate, or with an id outside the three, it uses the sender's active agent.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    // component context for forwards
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    // reset action
    switch (id)
    {
      case (int)BLBehaviourLibraryNPC.ActionType.Stop:
        // When this delegate is set it replaces the agent's Reset, and the early return clears
        // only activeID.
        if (ARFStop != null)
        {
          ARFStop(sender);
          activeID=-1;
          return;
        }
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          activeID=-1;
          return;
        }
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
        if (ARFAttackWizard != null)
        {
          ARFAttackWizard(sender);
          activeID=-1;
          return;
        }
        break;
    }
    // default
    sender.ActiveAgent.Reset(sender);
    // reset request
    activeID = -1;
    activeStringParameter = String.Empty;
    activeFloatParameter = 0.0f;
  }
  // forward initialization
  public override bool SetInitForward(int id, TickForward init)
  {
    // Records the first-tick delegate for a known action id, overwriting any earlier one; null
    // disables that check. Returns false for unknown ids.
    switch (id)
    {
      case (int)BLBehaviourLibraryNPC.ActionType.Stop:
        AIFStop = init;
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
        AIFStartAnimation = init;
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
        AIFAttackWizard = init;
        break;
      default:
        return false;
    }
    return true;
  }
  // forward tick
  public override bool SetTickForward(int id, TickForward tick)
  {
    // Records the delegate TickAgent prefers over the agent's Tick; unknown ids return false.
    switch (id)
    {
      case (int)BLBehaviourLibraryNPC.ActionType.Stop:
        ATFStop = tick;
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
        ATFStartAnimation = tick;
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
        ATFAttackWizard = tick;
        break;
      default:
        return false;
    }
    return true;
  }
  // forward reset
  public override bool SetResetForward(int id, ResetForward reset)
  {
    // Records the delegate ResetAgent prefers over the agent's Reset; unknown ids return false.
    switch (id)
    {
      case (int)BLBehaviourLibraryNPC.ActionType.Stop:
        ARFStop = reset;
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
        ARFStartAnimation = reset;
        break;
      case (int)BLBehaviourLibraryNPC.ActionType.AttackWizard:
        ARFAttackWizard = reset;
        break;
      default:
        return false;
    }
    return true;
  }
  /// <summary>
  /// Nothing happens for a null target; otherwise the base ReflectForwards receives each action id
  /// with its own name string.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target == null) { return; }
    base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Stop,"StopAction");
    base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation,"StartAnimationAction");
    base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.AttackWizard,"AttackWizardAction");
  }
  /// <summary>
  /// Hands all nine forward fields, three per action, to Resources.ClearDelegate by reference along
  /// with target.
  /// </summary>
  public override void ResetForwards(object target)
  {
    {
      Resources.ClearDelegate(ref AIFStop, target);
      Resources.ClearDelegate(ref ATFStop, target);
      Resources.ClearDelegate(ref ARFStop, target);
    }
    {
      Resources.ClearDelegate(ref AIFStartAnimation, target);
      Resources.ClearDelegate(ref ATFStartAnimation, target);
      Resources.ClearDelegate(ref ARFStartAnimation, target);
    }
    {
      Resources.ClearDelegate(ref AIFAttackWizard, target);
      Resources.ClearDelegate(ref ATFAttackWizard, target);
      Resources.ClearDelegate(ref ARFAttackWizard, target);
    }
  }
  // branch evaluation
  private BehaveResult Tick0(Tree sender)
  {
    // rst0 goes up so Reset0 knows the sequence has state to clear.
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult result = BehaveResult.Success;
    // Example: when idx0 is 2, Stop and StartAnimation have both succeeded, so AttackWizard is
    // ticked.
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
      // If idx0 is ever outside 0 to 2, the sequence is reset and Success is returned without
      // ticking a step.
      default:
        Reset0(sender);
        return BehaveResult.Success;
    }
    switch (result)
    {
      case BehaveResult.Success:
        // next interval
        idx0++;
        // Example: a third Success takes idx0 to 3, which resets the sequence and returns Success;
        // with idx0 at 1 or 2, Running is returned instead.
        if (idx0 >= 3) 
        {
          // last
          Reset0(sender);
          return BehaveResult.Success;
        }
        return BehaveResult.Running;
      // One failing step fails the whole sequence and resets idx0 and every step that was touched.
      case BehaveResult.Failure:
        Reset0(sender);
        return BehaveResult.Failure;
    }
    // A Running step leaves idx0 unchanged, so the same step resumes on the next pass.
    return BehaveResult.Running;
  }
  /// <summary>
  /// Does nothing unless Tick0 ran since the last reset; otherwise idx0 returns to 0, and steps 1,
  /// 2 and 3 each get their own guarded reset.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!rst0) { return; }
    idx0 = 0;
    Reset1(sender);
    Reset2(sender);
    Reset3(sender);
    rst0 = false;
  }
  // action tick (BehaviourLibraryNPC)
  private BehaveResult Tick1(Tree sender)
  {
    // Arms rst1, then runs Stop with an empty string and 0 through sender and records Stop as the
    // sender's last ticked action.
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop,init1,sender,string.Empty,0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
    // Example: Running leaves init1 false, so the next tick skips AIFStop; a finished result sets
    // it to true before Reset1 runs.
    init1 = result != BehaveResult.Running;
    if (result == BehaveResult.Success)
    {
      // An immediate reset clears rst1, so Reset0 later skips step 1 instead of resetting it
      // twice.
      Reset1(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset1(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  // action reset (BehaviourLibraryNPC)
  private void Reset1(Tree sender)
  {
    // Returns early if step 1 has nothing to reset; otherwise re-arms init1 and resets Stop with
    // the same arguments it was ticked with.
    if (!rst1) { return; }
    init1 = true;
    sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop,sender,string.Empty,0.0f);
    rst1 = false;
  }
  // action tick (BehaviourLibraryNPC)
  private BehaveResult Tick2(Tree sender)
  {
    // Second step: StartAnimation with "anger" and 0, following step 1's pattern.
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation,init2,sender,"anger",0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
    // init2 stays false only while the animation step reports Running.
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
  // action reset (BehaviourLibraryNPC)
  private void Reset2(Tree sender)
  {
    // Guarded by rst2; re-arms init2 and resets StartAnimation with "anger" and 0.
    if (!rst2) { return; }
    init2 = true;
    sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation,sender,"anger",0.0f);
    rst2 = false;
  }
  // action tick (BehaviourLibraryNPC)
  private BehaveResult Tick3(Tree sender)
  {
    // Last step: AttackWizard with "Heal" and 300; its Success finishes the sequence in Tick0.
    rst3 = true;
    SetActiveComponent(3);
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.AttackWizard,init3,sender,"Heal",300.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.AttackWizard;
    init3 = result != BehaveResult.Running;
    if (result == BehaveResult.Success)
    {
      Reset3(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset3(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  // action reset (BehaviourLibraryNPC)
  private void Reset3(Tree sender)
  {
    // Guarded by rst3; re-arms init3 and resets AttackWizard with "Heal" and 300, matching the
    // tick call.
    if (!rst3) { return; }
    init3 = true;
    sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.AttackWizard,sender,"Heal",300.0f);
    rst3 = false;
  }
  // first tick forward (agents)
  private TickForward AIFStop;
  /// <summary>
  /// AIF delegates are checked only on a step's first tick and can only turn it into Failure.
  /// </summary>
  private TickForward AIFStartAnimation;
  private TickForward AIFAttackWizard;
  // tick forward (agents)
  private TickForward ATFStop;
  /// <summary>
  /// When present, ATF delegates return the action's result on every tick instead of the agent.
  /// </summary>
  private TickForward ATFStartAnimation;
  private TickForward ATFAttackWizard;
  // reset forward (agents)
  private ResetForward ARFStop;
  /// <summary>
  /// When present, ARF delegates take over the action's reset from the agent.
  /// </summary>
  private ResetForward ARFStartAnimation;
  private ResetForward ARFAttackWizard;
  // branch indexers
  private int idx0 = 0;
  // evaluation flags
  private bool rst0 = false;
  /// <summary>
  /// Each rst flag is true from a level's tick until its reset, which keeps resets from being
  /// forwarded twice.
  /// </summary>
  private bool rst1 = false;
  private bool rst2 = false;
  private bool rst3 = false;
  // action init flags
  private bool init1 = true;
  /// <summary>
  /// Each init flag is false only while its step is Running; true means the next tick starts the
  /// action again.
  /// </summary>
  private bool init2 = true;
  private bool init3 = true;
}
