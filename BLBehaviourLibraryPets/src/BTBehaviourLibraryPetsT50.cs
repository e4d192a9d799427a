/*
 * Runs a fixed death sequence for a pet agent as a behaviour tree that the Behave runtime ticks
 * repeatedly. The sequence is: stop, play a "Death" animation when the IfNotFlying gate passes,
 * stop flying and play "Fly death" when the IfFlying gate passes, then DieEffect, NotifyDeath,
 * PetLoseExperience, a wait, and Destroy. Tick and Reset enter through Tick0/Reset0, which walk
 * numbered node methods; each leaf node calls back into sender.TickAgent or ResetAgent with an
 * action or decorator id. TickAgent turns that id into the init/tick/reset delegates registered
 * through the Set*Forward methods or ReflectForwards, and falls back to the sender's active agent
 * when none is set. Progress between ticks lives in the idx, init and rst fields, so an
 * interrupted sequence resumes at the same child on the next tick.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPetsT50 : Tree
{
  /// <summary>
  /// Per-call context: these fields are filled only while Tick, Reset, TickAgent or ResetAgent is
  /// running, so delegates can read them through the Active* properties, and they are cleared again
  /// before those methods return.
  /// </summary>
  private float activeFloatParameter;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  private float lastTickTime;
  private int lastTicked;
  /// <summary>
  /// tickActive is true only inside Tick. A Reset arriving during that time only sets resetRequest,
  /// and Tick performs the reset after the root has finished.
  /// </summary>
  private bool tickActive;
  private bool resetRequest;
  /// <summary>
  /// Holds the init flag passed to the most recent TickAgent call and is exposed through TickInit.
  /// Unlike the other context fields it is not cleared afterwards.
  /// </summary>
  private bool init;
  /// <summary>
  /// Each action (AIF/ATF/ARF) or decorator (DIF/DTF/DRF) has three delegates: init, tick and
  /// reset. A null delegate makes TickAgent or ResetAgent fall back to the sender's active agent.
  /// </summary>
  private TickForward AIFStop;
  private TickForward ATFStop;
  private ResetForward ARFStop;
  private TickForward AIFStartAnimation;
  private TickForward ATFStartAnimation;
  private ResetForward ARFStartAnimation;
  private TickForward AIFWait;
  private TickForward ATFWait;
  private ResetForward ARFWait;
  private TickForward AIFDieEffect;
  private TickForward ATFDieEffect;
  private ResetForward ARFDieEffect;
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
  private TickForward DIFIfNotFlying;
  private TickForward DTFIfNotFlying;
  private ResetForward DRFIfNotFlying;
  private TickForward DIFIfFlying;
  private TickForward DTFIfFlying;
  private ResetForward DRFIfFlying;
  /// <summary>
  /// idx0 is the index of the root sequence child to tick next (0 to 7), and idx5 does the same for
  /// the two-step inner sequence under the IfFlying gate. Both persist across ticks so a Running
  /// child resumes where it left off.
  /// </summary>
  private int idx0;
  /// <summary>
  /// An rst flag is set when its node is ticked and cleared by its Reset method, so a reset only
  /// reaches nodes that were actually started since the last reset.
  /// </summary>
  private bool rst0;
  private bool rst1;
  private bool rst2;
  private bool rst3;
  private bool rst4;
  private int idx5;
  private bool rst5;
  private bool rst6;
  private bool rst7;
  private bool rst8;
  private bool rst9;
  private bool rst10;
  private bool rst11;
  private bool rst12;

  /// <summary>
  /// Initialises the runtime and binds the tree to the agent. When reflectAgent is false, no
  /// forwards are wired, and every id falls back to the agent until Set*Forward or ReflectForwards
  /// is called.
  /// </summary>
  internal BTBehaviourLibraryPetsT50(IAgent agent, bool reflectAgent)
  {
    Core.Init();
    this.Init(agent);
    if (!reflectAgent)
      return;
    this.ReflectForwards((object) agent);
  }

  internal BTBehaviourLibraryPetsT50(IAgent agent)
    : this(agent, true)
  {
  }

  /// <summary>
  /// These initialisers run before any constructor body, whatever their position. A value of -1
  /// means no component or agent id is active.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  /// <summary>
  /// An init flag stays true until its node returns Running, so the next TickAgent call for that
  /// node passes init = true and runs the node's init forward exactly once per fresh start.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  private bool init3 = true;
  private bool init4 = true;
  private bool init6 = true;
  private bool init7 = true;
  private bool init8 = true;
  private bool init9 = true;
  private bool init10 = true;
  private bool init11 = true;
  private bool init12 = true;

  /// <summary>
  /// Unlike the agent constructors, this one calls neither Init nor ReflectForwards, so the tree
  /// starts with no agent and no forwards.
  /// </summary>
  internal BTBehaviourLibraryPetsT50()
  {
    Core.Init();
  }

  public override System.Type LibraryActions
  {
    get
    {
      return typeof (BLBehaviourLibraryPets.ActionType);
    }
  }

  public override bool TickActive
  {
    get
    {
      return this.tickActive;
    }
  }

  public override int ActiveContext
  {
    get
    {
      return (int) this.activeContext;
    }
    set
    {
      this.activeContext = (BLBehaviourLibraryPets.ContextType) value;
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
      return this.activeID;
    }
  }

  public override string ActiveStringParameter
  {
    get
    {
      return this.activeStringParameter;
    }
  }

  public override float ActiveFloatParameter
  {
    get
    {
      return this.activeFloatParameter;
    }
  }

  public override IAgent ActiveAgent
  {
    get
    {
      return this.activeAgent;
    }
  }

  public override object ActiveData
  {
    get
    {
      return this.activeData;
    }
  }

  public override int LastTicked
  {
    get
    {
      return this.lastTicked;
    }
  }

  public override int LastTickedAction
  {
    get
    {
      return (int) this.lastTickedAction;
    }
    // Writing the action also overwrites lastTicked, so LastTicked reports whichever of action or
    // decorator was set most recently.
    set
    {
      this.lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
      this.lastTicked = (int) this.lastTickedAction;
    }
  }

  public override int LastTickedDecorator
  {
    get
    {
      return (int) this.lastTickedDecorator;
    }
    set
    {
      this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
      this.lastTicked = (int) this.lastTickedDecorator;
    }
  }

  public override float LastTickTime
  {
    get
    {
      return this.lastTickTime;
    }
  }

  public override string Name
  {
    get
    {
      return "ELDRIAR/Death";
    }
  }

  public override string ToString()
  {
    return this.Name;
  }

  public override int ActiveComponent
  {
    get
    {
      return this.activeComponent;
    }
  }

  public override bool TickInit
  {
    get
    {
      return this.init;
    }
  }

  /// <summary>
  /// Only SetActiveComponent assigns this field, and always to null, because no node here ticks a
  /// referenced subtree.
  /// </summary>
  public override Tree ActiveReferenceTree
  {
    get
    {
      return this.activeReferenceTree;
    }
  }

  public override int DataSize
  {
    get
    {
      return 93;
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
      return (byte[]) null;
    }
  }

  /// <summary>
  /// The getter always reports true and the setter discards its value.
  /// </summary>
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

  /// <summary>
  /// Called at the start of every node tick. ActiveComponent therefore reports the node number (0
  /// to 12) of the last node entered.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    this.activeComponent = id;
    this.activeReferenceTree = (Tree) null;
  }

  /// <summary>
  /// Root entry point. It stores the agent, data and Resources.Time for the duration of the tick,
  /// runs Tick0, clears the context, and returns Tick0's result.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    this.tickActive = true;
    this.activeAgent = agent;
    this.activeData = data;
    this.lastTickTime = Resources.Time;
    BehaveResult behaveResult = this.Tick0(sender);
    this.activeData = (object) null;
    this.activeAgent = (IAgent) null;
    this.tickActive = false;
    // Performs a Reset that was requested while the tree was being ticked. Running it only now
    // keeps Reset0 from clearing indices in the middle of the Tick0 recursion.
    if (this.resetRequest)
      this.Reset(agent, sender, data);
    return behaveResult;
  }

  /// <summary>
  /// Outside a tick, this clears every started node through Reset0, which sends ResetAgent for each
  /// started leaf and decorator, then returns the last-ticked and context values to Unknown.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    if (this.tickActive)
    {
      this.resetRequest = true;
    }
    else
    {
      this.resetRequest = false;
      this.activeAgent = agent;
      this.activeData = data;
      this.Reset0(sender);
      this.activeData = (object) null;
      this.activeAgent = (IAgent) null;
      this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
      this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
      this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
  }

  /// <summary>
  /// Dispatches one leaf or decorator id to its forwards. The id, string and float parameters are
  /// visible through the Active* properties while the delegate runs, then restored to -1, empty and
  /// 0.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult behaveResult = BehaveResult.Success;
    this.activeID = id;
    this.init = init;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      case 6:
        // Each case follows the same rule. With init true, an init forward returning Failure ends
        // the call with Failure, while Success or Running from it still goes on to the tick
        // forward. The tick forward's result is returned, or the agent's Tick result if no tick
        // forward is set. For example, init true with AIFDieEffect returning Success and
        // ATFDieEffect returning Running yields Running.
        behaveResult = init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFDieEffect == null ? sender.ActiveAgent.Tick(sender) : this.ATFDieEffect(sender));
        break;
      case 5:
        behaveResult = init && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFDestroy == null ? sender.ActiveAgent.Tick(sender) : this.ATFDestroy(sender));
        break;
      case 19:
        behaveResult = init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFNotifyDeath == null ? sender.ActiveAgent.Tick(sender) : this.ATFNotifyDeath(sender));
        break;
      case 20:
        behaveResult = init && this.AIFPetLoseExperience != null && this.AIFPetLoseExperience(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFPetLoseExperience == null ? sender.ActiveAgent.Tick(sender) : this.ATFPetLoseExperience(sender));
        break;
      case 23:
        behaveResult = init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFStartAnimation == null ? sender.ActiveAgent.Tick(sender) : this.ATFStartAnimation(sender));
        break;
      case 25:
        behaveResult = init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFStop == null ? sender.ActiveAgent.Tick(sender) : this.ATFStop(sender));
        break;
      case 26:
        behaveResult = init && this.AIFStopFlying != null && this.AIFStopFlying(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFStopFlying == null ? sender.ActiveAgent.Tick(sender) : this.ATFStopFlying(sender));
        break;
      case 29:
        behaveResult = init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.ATFWait == null ? sender.ActiveAgent.Tick(sender) : this.ATFWait(sender));
        break;
      case 33:
        behaveResult = init && this.DIFIfFlying != null && this.DIFIfFlying(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.DTFIfFlying == null ? sender.ActiveAgent.Tick(sender) : this.DTFIfFlying(sender));
        break;
      case 35:
        behaveResult = init && this.DIFIfNotFlying != null && this.DIFIfNotFlying(sender) == BehaveResult.Failure ? BehaveResult.Failure : (this.DTFIfNotFlying == null ? sender.ActiveAgent.Tick(sender) : this.DTFIfNotFlying(sender));
        break;
      // Any id not listed here is logged and treated as Failure, which causes the calling node and
      // its enclosing sequence to reset.
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + (object) id, new object[0]);
        behaveResult = BehaveResult.Failure;
        break;
    }
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
    return behaveResult;
  }

  /// <summary>
  /// Calls the registered reset forward for the id and returns early. If no reset forward is set,
  /// or the id is unknown, it falls through to the agent's Reset.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    this.activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      case 6:
        if (this.ARFDieEffect != null)
        {
          this.ARFDieEffect(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 5:
        if (this.ARFDestroy != null)
        {
          this.ARFDestroy(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 19:
        if (this.ARFNotifyDeath != null)
        {
          this.ARFNotifyDeath(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 20:
        if (this.ARFPetLoseExperience != null)
        {
          this.ARFPetLoseExperience(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 23:
        if (this.ARFStartAnimation != null)
        {
          this.ARFStartAnimation(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 25:
        if (this.ARFStop != null)
        {
          this.ARFStop(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 26:
        if (this.ARFStopFlying != null)
        {
          this.ARFStopFlying(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 29:
        if (this.ARFWait != null)
        {
          this.ARFWait(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 33:
        if (this.DRFIfFlying != null)
        {
          this.DRFIfFlying(sender);
          this.activeID = -1;
          return;
        }
        break;
      case 35:
        if (this.DRFIfNotFlying != null)
        {
          this.DRFIfNotFlying(sender);
          this.activeID = -1;
          return;
        }
        break;
    }
    // Fallback reached when no reset forward was called, matching the agent fallback in TickAgent.
    sender.ActiveAgent.Reset(sender);
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// Registers the init delegate for one of the ten known ids and returns true. Any other id is
  /// rejected with false and nothing is stored; SetTickForward and SetResetForward follow the same
  /// rule.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 5:
        this.AIFDestroy = init;
        break;
      case 6:
        this.AIFDieEffect = init;
        break;
      case 19:
        this.AIFNotifyDeath = init;
        break;
      case 20:
        this.AIFPetLoseExperience = init;
        break;
      case 23:
        this.AIFStartAnimation = init;
        break;
      case 25:
        this.AIFStop = init;
        break;
      case 26:
        this.AIFStopFlying = init;
        break;
      case 29:
        this.AIFWait = init;
        break;
      case 33:
        this.DIFIfFlying = init;
        break;
      case 35:
        this.DIFIfNotFlying = init;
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
      case 5:
        this.ATFDestroy = tick;
        break;
      case 6:
        this.ATFDieEffect = tick;
        break;
      case 19:
        this.ATFNotifyDeath = tick;
        break;
      case 20:
        this.ATFPetLoseExperience = tick;
        break;
      case 23:
        this.ATFStartAnimation = tick;
        break;
      case 25:
        this.ATFStop = tick;
        break;
      case 26:
        this.ATFStopFlying = tick;
        break;
      case 29:
        this.ATFWait = tick;
        break;
      case 33:
        this.DTFIfFlying = tick;
        break;
      case 35:
        this.DTFIfNotFlying = tick;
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
      case 5:
        this.ARFDestroy = reset;
        break;
      case 6:
        this.ARFDieEffect = reset;
        break;
      case 19:
        this.ARFNotifyDeath = reset;
        break;
      case 20:
        this.ARFPetLoseExperience = reset;
        break;
      case 23:
        this.ARFStartAnimation = reset;
        break;
      case 25:
        this.ARFStop = reset;
        break;
      case 26:
        this.ARFStopFlying = reset;
        break;
      case 29:
        this.ARFWait = reset;
        break;
      case 33:
        this.DRFIfFlying = reset;
        break;
      case 35:
        this.DRFIfNotFlying = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Pairs each of the ten ids with a name string and passes them to the base overload, which
  /// resolves forwards on target. A null target leaves the existing forwards untouched.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target == null)
      return;
    this.ReflectForwards(target, 25, "StopAction");
    this.ReflectForwards(target, 23, "StartAnimationAction");
    this.ReflectForwards(target, 29, "WaitAction");
    this.ReflectForwards(target, 6, "DieEffectAction");
    this.ReflectForwards(target, 19, "NotifyDeathAction");
    this.ReflectForwards(target, 20, "PetLoseExperienceAction");
    this.ReflectForwards(target, 5, "DestroyAction");
    this.ReflectForwards(target, 26, "StopFlyingAction");
    this.ReflectForwards(target, 35, "IfNotFlyingDecorator");
    this.ReflectForwards(target, 33, "IfFlyingDecorator");
  }

  /// <summary>
  /// Passes all thirty forward fields, three per id, to Resources.ClearDelegate together with
  /// target.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFDieEffect, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFDieEffect, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFDieEffect, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFNotifyDeath, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFNotifyDeath, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFNotifyDeath, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFPetLoseExperience, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFPetLoseExperience, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFPetLoseExperience, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFDestroy, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFDestroy, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFDestroy, target);
    Resources.ClearDelegate<TickForward>(ref this.AIFStopFlying, target);
    Resources.ClearDelegate<TickForward>(ref this.ATFStopFlying, target);
    Resources.ClearDelegate<ResetForward>(ref this.ARFStopFlying, target);
    Resources.ClearDelegate<TickForward>(ref this.DIFIfNotFlying, target);
    Resources.ClearDelegate<TickForward>(ref this.DTFIfNotFlying, target);
    Resources.ClearDelegate<ResetForward>(ref this.DRFIfNotFlying, target);
    Resources.ClearDelegate<TickForward>(ref this.DIFIfFlying, target);
    Resources.ClearDelegate<TickForward>(ref this.DTFIfFlying, target);
    Resources.ClearDelegate<ResetForward>(ref this.DRFIfFlying, target);
  }

  /// <summary>
  /// Root sequence with eight children, selected by idx0. A child's Failure resets the whole
  /// sequence and fails; Running returns Running with idx0 kept; the last child's Success resets
  /// and succeeds.
  /// </summary>
  private BehaveResult Tick0(Tree sender)
  {
    this.rst0 = true;
    this.SetActiveComponent(0);
    BehaveResult behaveResult = BehaveResult.Success;
    // Child order: 0 Stop (25), 1 IfNotFlying gate (35), 2 IfFlying gate (33), 3 DieEffect (6), 4
    // NotifyDeath (19), 5 PetLoseExperience (20), 6 Wait (29), 7 Destroy (5).
    switch (this.idx0)
    {
      case 0:
        behaveResult = this.Tick1(sender);
        break;
      case 1:
        behaveResult = this.Tick2(sender);
        break;
      case 2:
        behaveResult = this.Tick4(sender);
        break;
      case 3:
        behaveResult = this.Tick8(sender);
        break;
      case 4:
        behaveResult = this.Tick9(sender);
        break;
      case 5:
        behaveResult = this.Tick10(sender);
        break;
      case 6:
        behaveResult = this.Tick11(sender);
        break;
      case 7:
        behaveResult = this.Tick12(sender);
        break;
      // Reached only if idx0 is outside 0 to 7, in which case the sequence resets and reports
      // Success.
      default:
        this.Reset0(sender);
        return BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case BehaveResult.Success:
        ++this.idx0;
        if (this.idx0 < 8)
        {
          // Only the first two children chain into the next one in the same call. If Stop
          // succeeds, idx0 becomes 1 and Tick2 runs at once. If DieEffect (idx 3) succeeds, idx0
          // becomes 4 and Running is returned, so NotifyDeath waits for the next Tick.
          switch (this.idx0 - 1)
          {
            case 0:
              return this.Tick0(sender);
            case 1:
              return this.Tick0(sender);
            default:
              return BehaveResult.Running;
          }
        }
        else
        {
          this.Reset0(sender);
          return BehaveResult.Success;
        }
      // Failure of any child abandons the rest of the sequence. Because Reset0 sets idx0 back to
      // 0, the next Tick starts again from Stop.
      case BehaveResult.Failure:
        this.Reset0(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the root and all eight children in order. Each child's own rst flag skips children
  /// never started, so ResetAgent is sent only for nodes that ran.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!this.rst0)
      return;
    this.idx0 = 0;
    this.Reset1(sender);
    this.Reset2(sender);
    this.Reset4(sender);
    this.Reset8(sender);
    this.Reset9(sender);
    this.Reset10(sender);
    this.Reset11(sender);
    this.Reset12(sender);
    this.rst0 = false;
  }

  /// <summary>
  /// Leaf for the Stop action (id 25). Like the other leaves, it records the id as the sender's
  /// last ticked action, keeps init false while Running, and resets itself on Success or Failure
  /// before returning.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    this.rst1 = true;
    this.SetActiveComponent(1);
    BehaveResult behaveResult = sender.TickAgent(25, this.init1, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 25;
    // After Running, the next call passes init = false, so the init forward is not run again while
    // the action is still in progress.
    this.init1 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset1(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset1(sender);
    return BehaveResult.Failure;
  }

  /// <summary>
  /// Restores the fresh-start state and forwards the reset to the action. This is skipped when the
  /// leaf was never ticked.
  /// </summary>
  private void Reset1(Tree sender)
  {
    if (!this.rst1)
      return;
    this.init1 = true;
    sender.ResetAgent(25, sender, string.Empty, 0.0f);
    this.rst1 = false;
  }

  /// <summary>
  /// Gate using decorator 35 (IfNotFlying) around the "Death" animation leaf. If the decorator
  /// fails, the child is skipped and Success is returned, so the root sequence moves on.
  /// </summary>
  private BehaveResult Tick2(Tree sender)
  {
    this.rst2 = true;
    this.SetActiveComponent(2);
    BehaveResult behaveResult = sender.TickAgent(35, this.init2, sender, string.Empty, 0.0f);
    sender.LastTickedDecorator = 35;
    switch (behaveResult)
    {
      // With the decorator passing, the child's Success or Failure becomes this node's result
      // after a full reset. A Running child keeps init2 false so the decorator's init forward is
      // not repeated.
      case BehaveResult.Success:
        BehaveResult num = this.Tick3(sender);
        switch (num)
        {
          case BehaveResult.Success:
            this.Reset2(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset2(sender);
            return BehaveResult.Failure;
          default:
            this.init2 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset2(sender);
        return BehaveResult.Success;
      // While the decorator itself reports Running, the child is still ticked. Only the child is
      // reset if it finishes, and this node keeps returning Running until the decorator settles.
      default:
        switch (this.Tick3(sender))
        {
          case BehaveResult.Success:
            this.Reset3(sender);
            break;
          case BehaveResult.Failure:
            this.Reset3(sender);
            break;
        }
        this.init2 = false;
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the decorator through ResetAgent and then its child leaf.
  /// </summary>
  private void Reset2(Tree sender)
  {
    if (!this.rst2)
      return;
    this.init2 = true;
    sender.ResetAgent(35, sender, string.Empty, 0.0f);
    this.Reset3(sender);
    this.rst2 = false;
  }

  /// <summary>
  /// StartAnimation (id 23) with string parameter "Death", read by its forwards through
  /// ActiveStringParameter.
  /// </summary>
  private BehaveResult Tick3(Tree sender)
  {
    this.rst3 = true;
    this.SetActiveComponent(3);
    BehaveResult behaveResult = sender.TickAgent(23, this.init3, sender, "Death", 0.0f);
    sender.LastTickedAction = 23;
    this.init3 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset3(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset3(sender);
    return BehaveResult.Failure;
  }

  private void Reset3(Tree sender)
  {
    if (!this.rst3)
      return;
    this.init3 = true;
    sender.ResetAgent(23, sender, "Death", 0.0f);
    this.rst3 = false;
  }

  /// <summary>
  /// Gate using decorator 33 (IfFlying) around the inner StopFlying / "Fly death" sequence. Its
  /// handling of Success, Failure and Running matches Tick2. For example, on a fresh tree where
  /// Stop succeeds, IfNotFlying fails, IfFlying passes, StopFlying succeeds and "Fly death" runs,
  /// Tick0 returns Running with idx0 = 2 and idx5 = 1.
  /// </summary>
  private BehaveResult Tick4(Tree sender)
  {
    this.rst4 = true;
    this.SetActiveComponent(4);
    BehaveResult behaveResult = sender.TickAgent(33, this.init4, sender, string.Empty, 0.0f);
    sender.LastTickedDecorator = 33;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        BehaveResult num = this.Tick5(sender);
        switch (num)
        {
          case BehaveResult.Success:
            this.Reset4(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset4(sender);
            return BehaveResult.Failure;
          default:
            this.init4 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset4(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick5(sender))
        {
          case BehaveResult.Success:
            this.Reset5(sender);
            break;
          case BehaveResult.Failure:
            this.Reset5(sender);
            break;
        }
        this.init4 = false;
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the decorator, then the inner sequence and both of its leaves.
  /// </summary>
  private void Reset4(Tree sender)
  {
    if (!this.rst4)
      return;
    this.init4 = true;
    sender.ResetAgent(33, sender, string.Empty, 0.0f);
    this.Reset5(sender);
    this.rst4 = false;
  }

  /// <summary>
  /// Two-step sequence: StopFlying, then the "Fly death" animation. When StopFlying succeeds, the
  /// animation is ticked in the same call.
  /// </summary>
  private BehaveResult Tick5(Tree sender)
  {
    this.rst5 = true;
    this.SetActiveComponent(5);
    BehaveResult behaveResult;
    switch (this.idx5)
    {
      case 0:
        behaveResult = this.Tick6(sender);
        break;
      case 1:
        behaveResult = this.Tick7(sender);
        break;
      default:
        this.Reset5(sender);
        return BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case BehaveResult.Success:
        ++this.idx5;
        // With only two children, this branch is reached only with idx5 = 1, which chains straight
        // into the second child.
        if (this.idx5 < 2)
        {
          switch (this.idx5 - 1)
          {
            case 0:
              return this.Tick5(sender);
            case 1:
              return this.Tick5(sender);
            default:
              return BehaveResult.Running;
          }
        }
        else
        {
          this.Reset5(sender);
          return BehaveResult.Success;
        }
      case BehaveResult.Failure:
        this.Reset5(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Returns the inner sequence to its first child and resets both leaves.
  /// </summary>
  private void Reset5(Tree sender)
  {
    if (!this.rst5)
      return;
    this.idx5 = 0;
    this.Reset6(sender);
    this.Reset7(sender);
    this.rst5 = false;
  }

  /// <summary>
  /// StopFlying action (id 26) with no parameters.
  /// </summary>
  private BehaveResult Tick6(Tree sender)
  {
    this.rst6 = true;
    this.SetActiveComponent(6);
    BehaveResult behaveResult = sender.TickAgent(26, this.init6, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 26;
    this.init6 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset6(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset6(sender);
    return BehaveResult.Failure;
  }

  private void Reset6(Tree sender)
  {
    if (!this.rst6)
      return;
    this.init6 = true;
    sender.ResetAgent(26, sender, string.Empty, 0.0f);
    this.rst6 = false;
  }

  /// <summary>
  /// Reuses StartAnimation (id 23) with string parameter "Fly death". The id matches Tick3, so both
  /// leaves share the same forwards and are told apart only by the string parameter.
  /// </summary>
  private BehaveResult Tick7(Tree sender)
  {
    this.rst7 = true;
    this.SetActiveComponent(7);
    BehaveResult behaveResult = sender.TickAgent(23, this.init7, sender, "Fly death", 0.0f);
    sender.LastTickedAction = 23;
    this.init7 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset7(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset7(sender);
    return BehaveResult.Failure;
  }

  private void Reset7(Tree sender)
  {
    if (!this.rst7)
      return;
    this.init7 = true;
    sender.ResetAgent(23, sender, "Fly death", 0.0f);
    this.rst7 = false;
  }

  /// <summary>
  /// DieEffect action (id 6). Its Success returns Running from Tick0, which defers NotifyDeath to
  /// the next tick.
  /// </summary>
  private BehaveResult Tick8(Tree sender)
  {
    this.rst8 = true;
    this.SetActiveComponent(8);
    BehaveResult behaveResult = sender.TickAgent(6, this.init8, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 6;
    this.init8 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset8(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset8(sender);
    return BehaveResult.Failure;
  }

  private void Reset8(Tree sender)
  {
    if (!this.rst8)
      return;
    this.init8 = true;
    sender.ResetAgent(6, sender, string.Empty, 0.0f);
    this.rst8 = false;
  }

  /// <summary>
  /// NotifyDeath action (id 19). It is reached only after all earlier children have succeeded, or
  /// have been skipped by a failing gate.
  /// </summary>
  private BehaveResult Tick9(Tree sender)
  {
    this.rst9 = true;
    this.SetActiveComponent(9);
    BehaveResult behaveResult = sender.TickAgent(19, this.init9, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 19;
    this.init9 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset9(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset9(sender);
    return BehaveResult.Failure;
  }

  private void Reset9(Tree sender)
  {
    if (!this.rst9)
      return;
    this.init9 = true;
    sender.ResetAgent(19, sender, string.Empty, 0.0f);
    this.rst9 = false;
  }

  /// <summary>
  /// PetLoseExperience action (id 20).
  /// </summary>
  private BehaveResult Tick10(Tree sender)
  {
    this.rst10 = true;
    this.SetActiveComponent(10);
    BehaveResult behaveResult = sender.TickAgent(20, this.init10, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 20;
    this.init10 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset10(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset10(sender);
    return BehaveResult.Failure;
  }

  private void Reset10(Tree sender)
  {
    if (!this.rst10)
      return;
    this.init10 = true;
    sender.ResetAgent(20, sender, string.Empty, 0.0f);
    this.rst10 = false;
  }

  /// <summary>
  /// Wait action (id 29). It is the only leaf given a non-zero float parameter, 5, which its
  /// forwards read through ActiveFloatParameter; the reset call passes the same value.
  /// </summary>
  private BehaveResult Tick11(Tree sender)
  {
    this.rst11 = true;
    this.SetActiveComponent(11);
    BehaveResult behaveResult = sender.TickAgent(29, this.init11, sender, string.Empty, 5f);
    sender.LastTickedAction = 29;
    this.init11 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset11(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset11(sender);
    return BehaveResult.Failure;
  }

  private void Reset11(Tree sender)
  {
    if (!this.rst11)
      return;
    this.init11 = true;
    sender.ResetAgent(29, sender, string.Empty, 5f);
    this.rst11 = false;
  }

  /// <summary>
  /// Destroy action (id 5), the last child. Its Success makes Tick0 reset the whole tree and return
  /// Success.
  /// </summary>
  private BehaveResult Tick12(Tree sender)
  {
    this.rst12 = true;
    this.SetActiveComponent(12);
    BehaveResult behaveResult = sender.TickAgent(5, this.init12, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 5;
    this.init12 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset12(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset12(sender);
    return BehaveResult.Failure;
  }

  /// <summary>
  /// Final leaf reset. It is reached both from Tick12 and from Reset0 when the whole sequence
  /// resets.
  /// </summary>
  private void Reset12(Tree sender)
  {
    if (!this.rst12)
      return;
    this.init12 = true;
    sender.ResetAgent(5, sender, string.Empty, 0.0f);
    this.rst12 = false;
  }
}
