using System;
using Behave.Runtime;


// This is an auto-generated file. Do not edit manually.
// Changes made here will be overwritten on the next build.
// To make changes, edit the behaviour tree asset and rebuild to update this file.
public class BTBehaviourLibraryPetsT72 : Tree
{
  #region Init

  internal BTBehaviourLibraryPetsT72(IAgent agent, bool reflectAgent) : base()
  {
    this.activeComponent = -1;
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    this.init1 = true;
    this.init2 = true;
        
    Behave.Runtime.Core.Init();
        
    this.Init(agent);
        
    if (reflectAgent)
    {
      this.ReflectForwards(agent);
    }
  }
    
  internal BTBehaviourLibraryPetsT72(IAgent agent) : this(agent, true)
  {
  }
    
  internal BTBehaviourLibraryPetsT72() : base()
  {
    Core.Init();
  }
    
  public override Type LibraryActions
  {
    get { return typeof(BLBehaviourLibraryPets.ActionType); }
  }
    
  public override bool TickActive
  {
    get { return this.tickActive; }
  }
    
  public override int ActiveContext { get { return (int) this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPets.ContextType) value; } }
        
  public override float Frequency { get { return 3; } }
        
  public override int ActiveID { get { return this.activeID; } }
        
  public override string ActiveStringParameter { get {return this.activeStringParameter;} }
        
  public override float ActiveFloatParameter { get {return this.activeFloatParameter;} }
        
  public override IAgent ActiveAgent { get {return this.activeAgent;} }

  public override object ActiveData { get {return this.activeData;} }
        
  private int activeComponent = -1;
  public override int ActiveComponent { get {return this.activeComponent;} }

  private bool init = false;
  public override bool TickInit { get {return this.init;} }

  private Tree activeReferenceTree;
  public override Tree ActiveReferenceTree { get {return this.activeReferenceTree;} }
        
  private int activeID = -1;
    
  private string activeStringParameter = String.Empty;

  private float activeFloatParameter;

  private IAgent activeAgent;

  private object activeData;

  private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

  private float lastTickTime;
  public override float LastTickTime { get { return this.lastTickTime; } }

  private int lastTicked;
  public override int LastTicked { get { return this.lastTicked; } }

  private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  public override int LastTickedAction { get { return (int) this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; this.lastTicked = (int) this.lastTickedAction; } }
    
  private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  public override int LastTickedDecorator { get { return (int) this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; this.lastTicked = (int) this.lastTickedDecorator; } }

  public override string Name { get { return "FLYING/DragonEvadeEnemyFly"; } }
    
  public override string ToString()
  {
    return this.Name;
  }

  public override int DataSize { get { return 46; } }
  
  
  public override bool DebugAvailable { get { return false; } }
  
  public override byte[] AssetData { get { return null; } }

  public override bool Plugged { get { return true; } set { } }
  
  #endregion
    
  #region Tree Execution
  
  private bool tickActive = false;

  private bool resetRequest = false;
    
  private void SetActiveComponent(int id)
  {
    this.activeComponent = id;

    switch (id)
    {
      default:
        break;
    }
        
    this.activeReferenceTree = null;
  }
  
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    this.tickActive = true;
    this.activeAgent = agent;
    this.activeData = data;
    this.lastTickTime = Resources.Time;
    
    BehaveResult result = this.Tick0(sender);
    
    this.activeData = null;
    this.activeAgent = null;
    this.tickActive = false;
    
    if (this.resetRequest)
    {
      this.Reset(agent, sender, data);
    }
    
    return result;
  }
    
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    if (this.tickActive)
    {
      this.resetRequest = true;
      return;
    }
    
    this.resetRequest = false;
    this.activeAgent = agent;
    this.activeData = data;
    this.Reset0(sender);
    this.activeData = null;
    this.activeAgent = null;
    this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  }
    
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Success;

    // Set active agent action ID
    this.activeID = id;
    this.init = init;
        
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23: // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
        if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (this.ATFStartAnimation != null)
        {
          result = this.ATFStartAnimation(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 10: // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
        if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (this.ATFEvadeTarget != null)
        {
          result = this.ATFEvadeTarget(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
        break;
    }
    
    // Clear highlighted node
    this.activeID = -1;
    this.activeStringParameter = String.Empty;
    this.activeFloatParameter = 0f;
    return result;
  }
  
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    // Set active agent action ID
    this.activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23: // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
        if (this.ARFStartAnimation != null)
        {
          this.ARFStartAnimation(sender);
          
          this.activeID = -1; // Clear highlighted node
          return;
        }
        break;
      case 10: // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
        if (this.ARFEvadeTarget != null)
        {
          this.ARFEvadeTarget(sender);
          
          this.activeID = -1; // Clear highlighted node
          return;
        }
        break;
    }
    
    sender.ActiveAgent.Reset(sender);
        
    // Clear highlighted node
    this.activeID = -1;
    this.activeStringParameter = String.Empty;
    this.activeFloatParameter = 0f;
  }
  
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 23: // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
        this.AIFStartAnimation = init;
        break;
      case 10: // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
        this.AIFEvadeTarget = init;
        break;
      default:
        return false;
    }
    
    return true;
  }
  
  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 23: // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
        this.ATFStartAnimation = tick;
        break;
      case 10: // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
        this.ATFEvadeTarget = tick;
        break;
      default:
        return false;
    }
    
    return true;
  }
  
  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 23: // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
        this.ARFStartAnimation = reset;
        break;
      case 10: // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
        this.ARFEvadeTarget = reset;
        break;
      default:
        return false;
    }
    
    return true;
  }
  
  public override void ReflectForwards(object target)
  {
    if (target == null)
    {
      return;
    }

    // Find method delegates
    base.ReflectForwards(target, 23, "StartAnimationAction"); // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
    base.ReflectForwards(target, 10, "EvadeTargetAction"); // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
  }
  
  public override void ResetForwards(object target)
  {
    // Clear method delegates
    Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target); // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
    Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target); // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
    Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target); // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction
    Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target); // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
    Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target); // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
    Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target); // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction
  }
  
  private TickForward AIFStartAnimation; // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction

  private TickForward ATFStartAnimation; // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction

  private ResetForward ARFStartAnimation; // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction

  private TickForward AIFEvadeTarget; // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction

  private TickForward ATFEvadeTarget; // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction

  private ResetForward ARFEvadeTarget; // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction

  #region public BehaveResult Tick0()
  
  private int idx0;
  private bool rst0 = false;
  
  private BehaveResult Tick0(Tree sender)
  {
    this.rst0 = true;
    this.SetActiveComponent(0);
    
    BehaveResult activeChild;    

    switch(this.idx0)
    {
      case 0:
        activeChild = this.Tick1(sender);
        break;
      case 1:
        activeChild = this.Tick2(sender);
        break;
      default:
        this.Reset0(sender);
		return BehaveResult.Success;
    }
    
    switch (activeChild)
    {
      case BehaveResult.Success:
        this.idx0++;
        if (this.idx0 >= 2)
        {
          this.Reset0(sender);
          return BehaveResult.Success;
        }
        return (this.idx0-1) == 0 ? Tick0(sender) : BehaveResult.Running;
      case BehaveResult.Failure:
        this.Reset0(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }
  
  private void Reset0(Tree sender)
  {
    if (!this.rst0)
    {
      return;
    }
    this.idx0 = 0;

    Reset1(sender);
    Reset2(sender);
    
    this.rst0 = false;
  }
  #endregion
  #region public BehaveResult Tick1()
  private bool init1 = true;
  private bool rst1 = false;
  
  private BehaveResult Tick1(Tree sender)
  {
    this.rst1 = true;
    this.SetActiveComponent(1);
    
    BehaveResult result = sender.TickAgent(23, this.init1, sender, "Fly", 0f); // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction#0
    sender.LastTickedAction = 23;
    this.init1 = result != BehaveResult.Running ? true : false;
    
    if (result == BehaveResult.Success)
    {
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
  
  private void Reset1(Tree sender)
  {
    if (!this.rst1)
    {
      return;
    }
    
    this.init1 = true;
    sender.ResetAgent(23, sender, "Fly", 0f); // #BLB BLBehaviourLibraryPets.ActionType.StartAnimationAction -1f/0
    
    this.rst1 = false;
  }
  #endregion
  #region public BehaveResult Tick2()
  private bool init2 = true;
  private bool rst2 = false;
  
  private BehaveResult Tick2(Tree sender)
  {
    this.rst2 = true;
    this.SetActiveComponent(2);
    
    BehaveResult result = sender.TickAgent(10, this.init2, sender, String.Empty, 1f); // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction#0
    sender.LastTickedAction = 10;
    this.init2 = result != BehaveResult.Running ? true : false;
    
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
  
  private void Reset2(Tree sender)
  {
    if (!this.rst2)
    {
      return;
    }
    
    this.init2 = true;
    sender.ResetAgent(10, sender, String.Empty, 1f); // #BLB BLBehaviourLibraryPets.ActionType.EvadeTargetAction -1f/0
    
    this.rst2 = false;
  }
  #endregion
    
  #endregion
}
