/*
 * Runs a fixed behaviour tree with two decorated branches in turn. First, an IfNotGrounded
 * decorator (id 36) guards a sequence: StartAnimation with "Fly fast" (id 23), then SeekPlayer
 * with 20 (id 21). Second, an IfGrounded decorator (id 34) guards the nested tree ref6. Tick
 * stores the agent and data for the current pass and walks the TickN node methods. Each leaf or
 * decorator is dispatched through sender.TickAgent by its id to bound forward delegates, or else
 * to the agent's own Tick and Reset. The idx, init and rst fields keep each node's progress, so a
 * Running branch resumes on the next Tick and ResetN clears only nodes ticked since their last
 * reset.
 */
#pragma warning disable

public class BTBehaviourLibraryPetsT54 :  Behave.Runtime.Tree 
{
  #region Storage
  /// <summary>
  /// Id of the node most recently entered through SetActiveComponent, from 0 to 6; -1 until the
  /// first tick.
  /// </summary>
  int activeComponent = (int)-1;
  /// <summary>
  /// Leaf id being dispatched by TickAgent or ResetAgent, set back to -1 once that dispatch ends.
  /// </summary>
  int activeID = (int)-1;
  string activeStringParameter = string.Empty;
  BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  /// <summary>
  /// These two back LastTickedAction and LastTickedDecorator; both setters also copy their value
  /// into lastTicked.
  /// </summary>
  BLBehaviourLibraryPets.ActionType  lastTickedAction = 	 BLBehaviourLibraryPets.ActionType.Unknown;
  BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = 	 BLBehaviourLibraryPets.DecoratorType.Unknown;
  float activeFloatParameter = 0f;
  Behave.Runtime.IAgent activeAgent = null;
  object activeData = null;
  Behave.Runtime.Tree activeReferenceTree = null;
  float lastTickTime;
  int lastTicked;
  /// <summary>
  /// tickActive is true only while Tick runs, which makes Reset defer itself through resetRequest;
  /// init holds the init flag of the latest TickAgent call and is exposed as TickInit.
  /// </summary>
  bool tickActive = false, resetRequest = false, init = false;
  
  /// <summary>
  /// Per-node init flags passed to TickAgent; true marks the next dispatch for that node as a fresh
  /// start, the only case in which its init-forward delegate is consulted.
  /// </summary>
  bool init2 = true;
  bool init3 = true;
  bool init4 = true;
  bool init5 = true;
  /// <summary>
  /// Nested tree ticked as component 6 and reported by ActiveReferenceTree once component 6 has
  /// been entered.
  /// </summary>
  BTBehaviourLibraryPetsT59  ref6 =  new  BTBehaviourLibraryPetsT59 ();

  #endregion  // Storage
  #region Construction
  /// <summary>
  /// Runs Core.Init, then the base Init with the agent, and binds forward delegates from the agent
  /// only when reflectAgent is true; without them every leaf falls back to the agent's own Tick and
  /// Reset.
  /// </summary>
  internal BTBehaviourLibraryPetsT54 (Behave.Runtime.IAgent agent, bool reflectAgent)
  {
    Behave.Runtime.Core.Init ();

    if (resetRequest) { }   // Prevents unused warning

    Init (agent);
    if (reflectAgent) ReflectForwards (agent);
  }

  /// <summary>
  /// Shorthand that always reflects the agent's forwards.
  /// </summary>
  internal BTBehaviourLibraryPetsT54 (Behave.Runtime.IAgent agent) : this (agent, true) { }

  /// <summary>
  /// Calls only Core.Init, so neither Init nor ReflectForwards runs for trees built this way.
  /// </summary>
  internal BTBehaviourLibraryPetsT54 () { Behave.Runtime.Core.Init (); }
  #endregion  // Construction
  #region Overrides

  public override System.Type LibraryActions { get { return typeof (BLBehaviourLibraryPets.ActionType); } }
  public override  bool TickActive { get { return tickActive; } }
  public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
  public override  float Frequency { get { return 3f; } }
  public override  int ActiveID { get { return activeID; } }
  public override  string ActiveStringParameter { get { return activeStringParameter; } }
  public override  float ActiveFloatParameter { get { return activeFloatParameter; } }
  public override  Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
  public override  object ActiveData { get { return activeData; } }
  public override int LastTicked { get { return lastTicked; } }
  /// <summary>
  /// Because both setters write lastTicked, LastTicked reports whichever of action or decorator was
  /// assigned last.
  /// </summary>
  public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
  public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
  public override float LastTickTime { get { return lastTickTime; } }
  public override string Name { get { return "ALSATO/FollowPlayerFly"; } }
  public override string ToString () { return Name; }
  public override int ActiveComponent { get { return activeComponent; } }
  public override bool TickInit { get { return init; } }
  public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
  public override int DataSize { get { return 136; } }
  public override bool DebugAvailable { get { return false; } }
  public override byte[] AssetData { get { return null; } }
  public override bool Plugged { get { return true; } set { } }

  /// <summary>
  /// Records the node being ticked; only component 6 maps to a reference tree, and every other id
  /// clears activeReferenceTree.
  /// </summary>
  void SetActiveComponent (int id)
  {
    activeComponent = id;
    switch (id)
    {
      case 6: activeReferenceTree = ref6; break;
      default: activeReferenceTree = null; break;
    }
  }

  /// <summary>
  /// Agent and data are held only for the duration of Tick0 and cleared afterwards. Nodes read them
  /// back through sender.ActiveAgent and sender.ActiveData.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    tickActive = true; activeAgent = agent; activeData = data; lastTickTime = Behave.Runtime.Resources.Time;
    var result = Tick0 (sender);
    activeData = null; activeAgent = null; tickActive = false;
    // A Reset called from inside Tick0, for example by a forward delegate, only set resetRequest;
    // it is carried out here, after tickActive is false, so it cannot tear down nodes mid-walk.
    if (resetRequest) Reset (agent, sender, data);
    return result;
  }

  /// <summary>
  /// While a tick is running this only flags the request; otherwise it resets the whole node chain
  /// from the root and then forgets the last ticked action, decorator and context.
  /// </summary>
  public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if (tickActive) { resetRequest = true; return; }
    resetRequest = false; activeAgent = agent; activeData = data;
    Reset0 (sender);
    activeData = null; activeAgent = null;
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  }

  /// <summary>
  /// Dispatches one leaf or decorator by id and returns its result. The string and float parameters
  /// are exposed through ActiveStringParameter and ActiveFloatParameter only during the call.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    var result = Behave.Runtime.BehaveResult.Success;
    activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
    switch (id)
    {
      // The chain has three steps. On an init tick, a bound init delegate that returns Failure
      // fails the leaf at once. Otherwise a bound tick delegate decides the result. With neither,
      // the agent's own Tick does. Example: init true and AIFStop returns Success, so ATFStop, if
      // set, supplies the result; with init false, AIFStop is never called.
      case 25: if (init && AIFStop != null && AIFStop (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (ATFStop != null) result = ATFStop (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      case 23: if (init && AIFStartAnimation != null && AIFStartAnimation (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (ATFStartAnimation != null) result = ATFStartAnimation (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      case 17: if (init && AIFLanding != null && AIFLanding (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (ATFLanding != null) result = ATFLanding (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      case 26: if (init && AIFStopFlying != null && AIFStopFlying (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (ATFStopFlying != null) result = ATFStopFlying (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      case 21: if (init && AIFSeekPlayer != null && AIFSeekPlayer (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (ATFSeekPlayer != null) result = ATFSeekPlayer (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      case 32: if (init && DIFDuration != null && DIFDuration (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (DTFDuration != null) result = DTFDuration (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      case 36: if (init && DIFIfNotGrounded != null && DIFIfNotGrounded (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (DTFIfNotGrounded != null) result = DTFIfNotGrounded (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      case 34: if (init && DIFIfGrounded != null && DIFIfGrounded (sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
               else if (DTFIfGrounded != null) result = DTFIfGrounded (sender);
               else result = sender.ActiveAgent.Tick (sender); break;
      // Unknown ids are logged and fail, which makes the calling node fail its branch.
      default: Behave.Runtime.Resources.LogError ("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
    }
    // Clears the per-dispatch values so they read as empty between dispatches.
    activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
    return result;
  }

  /// <summary>
  /// Resets one leaf by id. A bound reset delegate takes the place of the agent's Reset; that
  /// early-return path clears only activeID.
  /// </summary>
  public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
    switch (id)
    {
      case 25: if (ARFStop != null) { ARFStop (sender); activeID = -1; return; } break;
      case 23: if (ARFStartAnimation != null) { ARFStartAnimation (sender); activeID = -1; return; } break;
      case 17: if (ARFLanding != null) { ARFLanding (sender); activeID = -1; return; } break;
      case 26: if (ARFStopFlying != null) { ARFStopFlying (sender); activeID = -1; return; } break;
      case 21: if (ARFSeekPlayer != null) { ARFSeekPlayer (sender); activeID = -1; return; } break;
      case 32: if (DRFDuration != null) { DRFDuration (sender); activeID = -1; return; } break;
      case 36: if (DRFIfNotGrounded != null) { DRFIfNotGrounded (sender); activeID = -1; return; } break;
      case 34: if (DRFIfGrounded != null) { DRFIfGrounded (sender); activeID = -1; return; } break;
      // Ids 33 and 35, like any id without a case, have no delegate and go straight to the agent's
      // Reset.
      case 33:
      case 35: break;
    }
    sender.ActiveAgent.Reset (sender);
    activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
  }

  /// <summary>
  /// Binds an init delegate for a known leaf id and returns true; an unknown id binds nothing and
  /// returns false. The tick and reset setters below follow the same rule.
  /// </summary>
  public override bool SetInitForward (int id, Behave.Runtime.TickForward init)
  {
    switch (id)
    {
      case 25: AIFStop = init; break;
      case 23: AIFStartAnimation = init; break;
      case 17: AIFLanding = init; break;
      case 26: AIFStopFlying = init; break;
      case 21: AIFSeekPlayer = init; break;
      case 32: DIFDuration = init; break;
      case 36: DIFIfNotGrounded = init; break;
      case 34: DIFIfGrounded = init; break;
      default: return false;
    }
    return true;
  }

  public override bool SetTickForward (int id, Behave.Runtime.TickForward tick)
  {
    switch (id)
    {
      case 25: ATFStop = tick; break;
      case 23: ATFStartAnimation = tick; break;
      case 17: ATFLanding = tick; break;
      case 26: ATFStopFlying = tick; break;
      case 21: ATFSeekPlayer = tick; break;
      case 32: DTFDuration = tick; break;
      case 36: DTFIfNotGrounded = tick; break;
      case 34: DTFIfGrounded = tick; break;
      default: return false;
    }
    return true;
  }

  public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset)
  {
    switch (id)
    {
      case 25: ARFStop = reset; break;
      case 23: ARFStartAnimation = reset; break;
      case 17: ARFLanding = reset; break;
      case 26: ARFStopFlying = reset; break;
      case 21: ARFSeekPlayer = reset; break;
      case 32: DRFDuration = reset; break;
      case 36: DRFIfNotGrounded = reset; break;
      case 34: DRFIfGrounded = reset; break;
      default: return false;
    }
    return true;
  }

  /// <summary>
  /// Passes each of the eight leaf ids with its name to the base ReflectForwards; a null target
  /// does nothing.
  /// </summary>
  public override  void ReflectForwards (object target)
  {
    if (target != null)
    {
      base.ReflectForwards (target, 25, "StopAction"); 
      base.ReflectForwards (target, 23, "StartAnimationAction"); 
      base.ReflectForwards (target, 17, "LandingAction"); 
      base.ReflectForwards (target, 26, "StopFlyingAction"); 
      base.ReflectForwards (target, 21, "SeekPlayerAction"); 
      base.ReflectForwards (target, 32, "DurationDecorator"); 
      base.ReflectForwards (target, 36, "IfNotGroundedDecorator"); 
      base.ReflectForwards (target, 34, "IfGroundedDecorator"); 
    }
  }

  /// <summary>
  /// Hands each of the 24 forward fields by reference to Resources.ClearDelegate together with
  /// target.
  /// </summary>
  public override  void ResetForwards (object target)
  {
    Behave.Runtime.Resources.ClearDelegate (ref AIFStop, target);
    Behave.Runtime.Resources.ClearDelegate (ref ATFStop, target);
    Behave.Runtime.Resources.ClearDelegate (ref ARFStop, target);
    Behave.Runtime.Resources.ClearDelegate (ref AIFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate (ref ATFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate (ref ARFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate (ref AIFLanding, target);
    Behave.Runtime.Resources.ClearDelegate (ref ATFLanding, target);
    Behave.Runtime.Resources.ClearDelegate (ref ARFLanding, target);
    Behave.Runtime.Resources.ClearDelegate (ref AIFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate (ref ATFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate (ref ARFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate (ref AIFSeekPlayer, target);
    Behave.Runtime.Resources.ClearDelegate (ref ATFSeekPlayer, target);
    Behave.Runtime.Resources.ClearDelegate (ref ARFSeekPlayer, target);
    Behave.Runtime.Resources.ClearDelegate (ref DIFDuration, target);
    Behave.Runtime.Resources.ClearDelegate (ref DTFDuration, target);
    Behave.Runtime.Resources.ClearDelegate (ref DRFDuration, target);
    Behave.Runtime.Resources.ClearDelegate (ref DIFIfNotGrounded, target);
    Behave.Runtime.Resources.ClearDelegate (ref DTFIfNotGrounded, target);
    Behave.Runtime.Resources.ClearDelegate (ref DRFIfNotGrounded, target);
    Behave.Runtime.Resources.ClearDelegate (ref DIFIfGrounded, target);
    Behave.Runtime.Resources.ClearDelegate (ref DTFIfGrounded, target);
    Behave.Runtime.Resources.ClearDelegate (ref DRFIfGrounded, target);
  }

  #endregion // Overrides
  /// <summary>
  /// Each leaf id has three delegates: the IF field is consulted only on init ticks, the TF field
  /// replaces the agent's Tick and the RF field replaces the agent's Reset. A null field means fall
  /// back to the agent.
  /// </summary>
  Behave.Runtime.TickForward AIFStop = null;
  Behave.Runtime.TickForward ATFStop = null;
  Behave.Runtime.ResetForward ARFStop = null;
  Behave.Runtime.TickForward AIFStartAnimation = null;
  Behave.Runtime.TickForward ATFStartAnimation = null;
  Behave.Runtime.ResetForward ARFStartAnimation = null;
  Behave.Runtime.TickForward AIFLanding = null;
  Behave.Runtime.TickForward ATFLanding = null;
  Behave.Runtime.ResetForward ARFLanding = null;
  Behave.Runtime.TickForward AIFStopFlying = null;
  Behave.Runtime.TickForward ATFStopFlying = null;
  Behave.Runtime.ResetForward ARFStopFlying = null;
  Behave.Runtime.TickForward AIFSeekPlayer = null;
  Behave.Runtime.TickForward ATFSeekPlayer = null;
  Behave.Runtime.ResetForward ARFSeekPlayer = null;
  Behave.Runtime.TickForward DIFDuration = null;
  Behave.Runtime.TickForward DTFDuration = null;
  Behave.Runtime.ResetForward DRFDuration = null;
  Behave.Runtime.TickForward DIFIfNotGrounded = null;
  Behave.Runtime.TickForward DTFIfNotGrounded = null;
  Behave.Runtime.ResetForward DRFIfNotGrounded = null;
  Behave.Runtime.TickForward DIFIfGrounded = null;
  Behave.Runtime.TickForward DTFIfGrounded = null;
  Behave.Runtime.ResetForward DRFIfGrounded = null;

  // indexers for component id=0 Priority
  int idx0 = 0;
  /// <summary>
  /// rst0 records that component 0 was ticked since its last reset, so Reset0 does its work once
  /// and then returns early.
  /// </summary>
  bool rst0 = false;
  /// <summary>
  /// Steps through two children with idx0 as the resume point. Success advances to the next child,
  /// any Failure resets and fails, and Running returns Running with idx0 kept. Trace: Tick5 Success
  /// makes idx0 1 and jumps to Tick4 in the same pass; Tick4 Running returns Running; the next call
  /// starts at case 1; Tick4 Success makes idx0 2, which resets and returns Success.
  /// </summary>
  Behave.Runtime.BehaveResult Tick0 (Behave.Runtime.Tree sender)
  {
    rst0 = true; SetActiveComponent(0);
    switch (idx0)
    {
      case 0: switch (Tick5 (sender))
              {
                case Behave.Runtime.BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0 (sender); return Behave.Runtime.BehaveResult.Success; }
                  else goto next0;
                case Behave.Runtime.BehaveResult.Failure: Reset0 (sender); return Behave.Runtime.BehaveResult.Failure;
              }
              break;
      // Reached either directly on a resumed tick when idx0 is 1, or through goto right after the
      // first child succeeds.
      case 1: next0: switch (Tick4 (sender))
              {
                case Behave.Runtime.BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0 (sender); return Behave.Runtime.BehaveResult.Success; }
                  break;
                case Behave.Runtime.BehaveResult.Failure: Reset0 (sender); return Behave.Runtime.BehaveResult.Failure;
              }
              break;
      // An index of 2 or more resets the node and reports Success.
      default: Reset0 (sender); return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets both children even if only one was ticked; their own rst flags make the untouched one
  /// return immediately.
  /// </summary>
  void Reset0 (Behave.Runtime.Tree sender)
  {
    if (!rst0) return; rst0 = false;
    idx0 = 0;
    Reset5 (sender);
    Reset4 (sender);
  }

  // indexers for component id=1 Sequence
  int idx1 = 0;
  bool rst1 = false;
  /// <summary>
  /// Same stepping as Tick0 over the StartAnimation leaf and then the SeekPlayer leaf; a Running
  /// leaf holds idx1 so the sequence resumes at that leaf.
  /// </summary>
  Behave.Runtime.BehaveResult Tick1 (Behave.Runtime.Tree sender)
  {
    rst1 = true; SetActiveComponent(1);
    switch (idx1)
    {
      case 0: switch (Tick2 (sender))
              {
                case Behave.Runtime.BehaveResult.Success: idx1++; if (idx1 >= 2) { Reset1 (sender); return Behave.Runtime.BehaveResult.Success; }
                  else goto next1;
                case Behave.Runtime.BehaveResult.Failure: Reset1 (sender); return Behave.Runtime.BehaveResult.Failure;
              }
              break;
      case 1: next1: switch (Tick3 (sender))
              {
                case Behave.Runtime.BehaveResult.Success: idx1++; if (idx1 >= 2) { Reset1 (sender); return Behave.Runtime.BehaveResult.Success; }
                  break;
                case Behave.Runtime.BehaveResult.Failure: Reset1 (sender); return Behave.Runtime.BehaveResult.Failure;
              }
              break;
      default: Reset1 (sender); return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  void Reset1 (Behave.Runtime.Tree sender)
  {
    if (!rst1) return; rst1 = false;
    idx1 = 0;
    Reset2 (sender);
    Reset3 (sender);
  }

  // indexers for component id=2 SequencerShort
  bool rst2 = false;
  /// <summary>
  /// Calls TickAgent on sender rather than on this tree, so whichever tree started the tick
  /// dispatches id 23 with its own forwards.
  /// </summary>
  Behave.Runtime.BehaveResult Tick2 (Behave.Runtime.Tree sender)
  {
    rst2 = true; SetActiveComponent(2);
    var result = sender.TickAgent (23, init2, sender, "Fly fast", 0);
    sender.LastTickedAction = (int)23;
    // A Running result makes the next dispatch a continuation (init false). Success or Failure
    // leaves init2 true, and Reset2 sets it true again as well.
    init2 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) { Reset2 (sender); return Behave.Runtime.BehaveResult.Success; }
    if (result == Behave.Runtime.BehaveResult.Failure) { Reset2 (sender); return Behave.Runtime.BehaveResult.Failure; }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Restores the fresh-start flag and lets sender reset id 23 with the same parameters used to
  /// tick it.
  /// </summary>
  void Reset2 (Behave.Runtime.Tree sender)
  {
    if (!rst2) return; rst2 = false;
    init2 = true;
    sender.ResetAgent (23, sender, "Fly fast", 0);
  }

  // indexers for component id=3 SequencerShort
  bool rst3 = false;
  /// <summary>
  /// Same pattern as Tick2 for id 21, passing 20 as the float parameter and an empty string.
  /// </summary>
  Behave.Runtime.BehaveResult Tick3 (Behave.Runtime.Tree sender)
  {
    rst3 = true; SetActiveComponent(3);
    var result = sender.TickAgent (21, init3, sender, string.Empty, 20f);
    sender.LastTickedAction = (int)21;
    init3 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) { Reset3 (sender); return Behave.Runtime.BehaveResult.Success; }
    if (result == Behave.Runtime.BehaveResult.Failure) { Reset3 (sender); return Behave.Runtime.BehaveResult.Failure; }
    return Behave.Runtime.BehaveResult.Running;
  }

  void Reset3 (Behave.Runtime.Tree sender)
  {
    if (!rst3) return; rst3 = false;
    init3 = true;
    sender.ResetAgent (21, sender, string.Empty, 20f);
  }

  // indexers for component id=4 IfGrounded
  bool rst4 = false;
  /// <summary>
  /// Decorator node: sender dispatches id 34 first. On Success, child Tick6 runs and its finished
  /// result is returned after resetting this node. A child that keeps running leaves init4 false
  /// and returns Running.
  /// </summary>
  Behave.Runtime.BehaveResult Tick4 (Behave.Runtime.Tree sender)
  {
    rst4 = true; SetActiveComponent(4);
    var result = sender.TickAgent (34, init4, sender, string.Empty, 0f);
    sender.LastTickedDecorator = (int)34;
    if (result == Behave.Runtime.BehaveResult.Success)
    { 
       switch (Tick6 (sender))
       {
        case Behave.Runtime.BehaveResult.Success: Reset4 (sender); return Behave.Runtime.BehaveResult.Success; 
        case Behave.Runtime.BehaveResult.Failure: Reset4 (sender); return Behave.Runtime.BehaveResult.Failure; 
      }
      init4 = false; return Behave.Runtime.BehaveResult.Running; 
    }
    // A failing condition skips the child and counts as Success, so Tick0 can still finish when id
    // 34 fails.
    if (result == Behave.Runtime.BehaveResult.Failure) { Reset4 (sender); return Behave.Runtime.BehaveResult.Success; }
    // When id 34 itself returns Running, the child is still ticked. A finished child is reset to
    // run again, yet the node keeps reporting Running and init4 stays false.
    switch (Tick6 (sender))
    {
      case Behave.Runtime.BehaveResult.Success: Reset6 (sender); break;
      case Behave.Runtime.BehaveResult.Failure: Reset6 (sender); break;
    }
    init4 = false; return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Restores the decorator's fresh-start flag, resets id 34 through sender, then resets the child
  /// tree.
  /// </summary>
  void Reset4 (Behave.Runtime.Tree sender)
  {
    if (!rst4) return; rst4 = false;
    init4 = true;
    sender.ResetAgent (34, sender, string.Empty, 0f);
    Reset6 (sender);
  }

  // indexers for component id=5 IfNotGrounded
  bool rst5 = false;
  /// <summary>
  /// Decorator over the sequence Tick1, with the same rules as Tick4 for id 36. If id 36 fails,
  /// Tick5 returns Success and Tick0 moves on to the IfGrounded branch in the same pass.
  /// </summary>
  Behave.Runtime.BehaveResult Tick5 (Behave.Runtime.Tree sender)
  {
    rst5 = true; SetActiveComponent(5);
    var result = sender.TickAgent (36, init5, sender, string.Empty, 0f);
    sender.LastTickedDecorator = (int)36;
    if (result == Behave.Runtime.BehaveResult.Success)
    { 
       switch (Tick1 (sender))
       {
        case Behave.Runtime.BehaveResult.Success: Reset5 (sender); return Behave.Runtime.BehaveResult.Success; 
        case Behave.Runtime.BehaveResult.Failure: Reset5 (sender); return Behave.Runtime.BehaveResult.Failure; 
      }
      init5 = false; return Behave.Runtime.BehaveResult.Running; 
    }
    // Failure of the condition becomes Success after resetting this decorator and the sequence
    // under it.
    if (result == Behave.Runtime.BehaveResult.Failure) { Reset5 (sender); return Behave.Runtime.BehaveResult.Success; }
    // Condition still Running: the sequence is ticked, and only the sequence is reset when it
    // finishes, so the decorator's init5 stays false.
    switch (Tick1 (sender))
    {
      case Behave.Runtime.BehaveResult.Success: Reset1 (sender); break;
      case Behave.Runtime.BehaveResult.Failure: Reset1 (sender); break;
    }
    init5 = false; return Behave.Runtime.BehaveResult.Running;
  }

  void Reset5 (Behave.Runtime.Tree sender)
  {
    if (!rst5) return; rst5 = false;
    init5 = true;
    sender.ResetAgent (36, sender, string.Empty, 0f);
    Reset1 (sender);
  }

  // indexers for component id=6 AudioFlySFXEmmiter
  bool rst6 = false;
  /// <summary>
  /// Runs the nested tree with the agent and data taken from sender, so leaves inside ref6 see the
  /// same agent as this tree's own leaves.
  /// </summary>
  Behave.Runtime.BehaveResult Tick6 (Behave.Runtime.Tree sender)
  {
    rst6 = true; SetActiveComponent(6);
    var result = ref6.Tick (sender.ActiveAgent, sender, sender.ActiveData);
    switch (result)
    {
      case Behave.Runtime.BehaveResult.Success: Reset6 (sender); return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure: Reset6 (sender); return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Passes sender's current agent and data to ref6.Reset; when reached from the outer Reset, those
  /// are the values Reset set before calling Reset0.
  /// </summary>
  void Reset6 (Behave.Runtime.Tree sender)
  {
    if (!rst6) return; rst6 = false;
    ref6.Reset (sender.ActiveAgent, sender, sender.ActiveData);
  }

}
#pragma warning restore
