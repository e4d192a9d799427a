/*
 * Runs one fixed behaviour tree: a root sequence first runs an inner sequence (StartAnimation with
 * "Fly", then SeekTarget with 12), then ticks an embedded BTBehaviourLibraryPetsT64 tree, then
 * runs an IfGrounded decorator around StopFlying. Tick stores the agent and data, walks the nodes
 * from Tick0, and clears them again; a Reset that arrives while a tick is running is recorded and
 * performed once the tick ends. Nodes never act themselves but call TickAgent and ResetAgent on
 * the sender tree passed into Tick, which routes each action or decorator id to registered init,
 * tick and reset delegates, falling back to the sender's active agent when none is set. Delegates
 * come from the SetXForward methods or from reflection over the agent, and each node keeps an rst
 * flag so its reset only runs after it was ticked.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPetsT67 : Tree
{
  /// <summary>
  /// Per-call state published through the Active properties: Tick and Reset fill the agent and data
  /// and clear them on the way out, TickAgent and ResetAgent do the same for the float parameter,
  /// and the reference tree is set by SetActiveComponent and left as it is until the next node
  /// runs.
  /// </summary>
  private float activeFloatParameter;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;

  /// <summary>
  /// lastTickTime is taken from Resources.Time at the start of each Tick; tickActive is true only
  /// while Tick runs, and resetRequest records a Reset that arrived during that window; init keeps
  /// the init flag of the most recent TickAgent call and is exposed through TickInit.
  /// </summary>
  private float lastTickTime;
  private int lastTicked;
  private bool tickActive;
  private bool resetRequest;
  private bool init;

  /// <summary>
  /// Three delegate slots per action and decorator id: the IF slot runs only on a first tick and
  /// can veto it with Failure, the TF slot produces the tick result, and the RF slot replaces the
  /// agent's reset; a null slot makes TickAgent or ResetAgent fall back to the sender's active
  /// agent.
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
  private TickForward AIFAttack;
  private TickForward ATFAttack;
  private ResetForward ARFAttack;
  private TickForward AIFEnableBreath;
  private TickForward ATFEnableBreath;
  private ResetForward ARFEnableBreath;
  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;
  private TickForward AIFFlyRandomDir;
  private TickForward ATFFlyRandomDir;
  private ResetForward ARFFlyRandomDir;
  private TickForward AIFFlyRandomDirHorisontal;
  private TickForward ATFFlyRandomDirHorisontal;
  private ResetForward ARFFlyRandomDirHorisontal;
  private TickForward AIFSeekTarget;
  private TickForward ATFSeekTarget;
  private ResetForward ARFSeekTarget;
  private TickForward AIFStopFlying;
  private TickForward ATFStopFlying;
  private ResetForward ARFStopFlying;
  private TickForward DIFIfRandom;
  private TickForward DTFIfRandom;
  private ResetForward DRFIfRandom;
  private TickForward DIFDuration;
  private TickForward DTFDuration;
  private ResetForward DRFDuration;
  private TickForward DIFIfGrounded;
  private TickForward DTFIfGrounded;
  private ResetForward DRFIfGrounded;

  /// <summary>
  /// Field initializers have already run when this body starts; base.Init binds the agent before
  /// any forwards are looked up on it.
  /// </summary>
  internal BTBehaviourLibraryPetsT67 ( IAgent agent, bool reflectAgent )
  {
    activeComponent = -1;
    activeID = -1;

    activeStringParameter = string.Empty;

    activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    Core.Init();

    if ( resetRequest )
    { }

    base.Init( agent );

    // With reflection on, the agent object itself is scanned for handlers, so an agent exposing
    // them needs no explicit SetXForward calls.
    if ( reflectAgent )
    { ReflectForwards( agent ); }
  }

  /// <summary>
  /// Defaults to binding forwards by reflection over the agent.
  /// </summary>
  internal BTBehaviourLibraryPetsT67 ( IAgent agent ) : this( agent, true )
  { }

  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;

  private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

  /// <summary>
  /// Each initN flag is true when node N's next TickAgent call counts as a first tick; it drops to
  /// false while the child keeps returning Running and goes back to true when the child finishes or
  /// the node is reset.
  /// </summary>
  private bool init2 = true;
  private bool init3 = true;

  /// <summary>
  /// One embedded tree instance per instance of this tree, ticked and reset by node 4 and exposed
  /// through ActiveReferenceTree while node 4 is the active component.
  /// </summary>
  private BTBehaviourLibraryPetsT64 ref4 = new BTBehaviourLibraryPetsT64();

  private bool init5 = true;
  private bool init6 = true;

  /// <summary>
  /// Binds no agent and reflects nothing, so forwards stay null until set through the SetXForward
  /// methods.
  /// </summary>
  internal BTBehaviourLibraryPetsT67 ()
  {
    Core.Init();
  }

  override public Type LibraryActions
  { get { return typeof( BLBehaviourLibraryPets.ActionType ); } }

  override public bool TickActive
  { get { return tickActive; } }

  /// <summary>
  /// Any integer is cast to the context enum without a range check; Reset puts it back to Unknown.
  /// </summary>
  override public int ActiveContext
  {
    get { return (int) activeContext; }
    set { activeContext = (BLBehaviourLibraryPets.ContextType) value; }
  }

  override public float Frequency
  { get { return 3f; } }

  override public int ActiveID
  { get { return activeID; } }

  override public string ActiveStringParameter
  { get { return activeStringParameter; } }

  override public float ActiveFloatParameter
  { get { return activeFloatParameter; } }

  override public IAgent ActiveAgent
  { get { return activeAgent; } }

  override public object ActiveData
  { get { return activeData; } }

  override public int LastTicked
  { get { return lastTicked; } }

  /// <summary>
  /// Setting the action also overwrites lastTicked, so LastTicked holds whichever action or
  /// decorator id was assigned most recently.
  /// </summary>
  override public int LastTickedAction
  {
    get { return (int) lastTickedAction; }
    set {
      lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
      lastTicked = (int) lastTickedAction; }
  }

  /// <summary>
  /// Shares lastTicked with LastTickedAction; the later of the two assignments wins.
  /// </summary>
  override public int LastTickedDecorator
  {
    get { return (int) lastTickedDecorator; }
    set {
      lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
      lastTicked = (int) lastTickedDecorator; }
  }

  override public float LastTickTime
  { get { return lastTickTime; } }

  override public string Name
  { get { return @"FLYING/DragonChaseEnemyFly"; } }

  override public string ToString ()
  { return Name; }

  override public int ActiveComponent
  { get { return activeComponent; } }

  /// <summary>
  /// Reports the init flag of the most recent TickAgent call; TickAgent does not clear it
  /// afterwards.
  /// </summary>
  override public bool TickInit
  { get { return init; } }

  override public Tree ActiveReferenceTree
  { get { return activeReferenceTree; } }

  override public int DataSize
  { get { return 278; } }

  override public bool DebugAvailable
  { get { return false; } }

  override public byte[] AssetData
  { get { return null; } }

  /// <summary>
  /// Always reports plugged; assigned values are discarded.
  /// </summary>
  override public bool Plugged
  {
    get { return true; }
    set { }
  }

  /// <summary>
  /// Only component 4, the embedded tree, has a reference tree; selecting any other node clears it,
  /// so ActiveReferenceTree follows whichever node ran last.
  /// </summary>
  private void SetActiveComponent ( int id )
  {
    activeComponent = id;

    switch ( id )
    {
      case 4: activeReferenceTree = ref4; break;
      default: activeReferenceTree = null; break;
    }
  }

  /// <summary>
  /// Agent and data are set before the walk and cleared after it, and tickActive is cleared before
  /// the pending reset runs; with it still true, Reset would only set resetRequest again and
  /// return.
  /// </summary>
  override public BehaveResult Tick ( IAgent agent, Tree sender, object data )
  {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Resources.Time;

    BehaveResult result = Tick0( sender );

    activeData = null;
    activeAgent = null;
    tickActive = false;

    // A Reset requested by code running inside this tick, for example a forward delegate, is
    // carried out here with the same agent, sender and data.
    if ( resetRequest )
    { Reset( agent, sender, data ); }

    return result;
  }

  /// <summary>
  /// Reset0 cascades through every node whose rst flag is set; last ticked action, decorator and
  /// context go back to Unknown only when the reset actually runs, not when it is deferred.
  /// </summary>
  override public void Reset ( IAgent agent, Tree sender, object data )
  {
    if ( tickActive )
    {
      resetRequest = true;
      return;
    }

    resetRequest = false;
    activeAgent = agent;
    activeData = data;

    Reset0( sender );

    activeData = null;
    activeAgent = null;
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  }

  /// <summary>
  /// For each known id: when init is true and the init delegate returns Failure the result is
  /// Failure and the tick delegate is skipped; otherwise the tick delegate's result is used, or the
  /// sender's active agent is ticked if no tick delegate is set. For example, Wait with init true,
  /// an init delegate returning Success and a tick delegate returning Running yields Running.
  /// </summary>
  override public BehaveResult TickAgent ( int id, bool init, Tree sender, string stringParameter, float floatParameter )
  {
    BehaveResult result = BehaveResult.Success;

    // The id and parameters are published only for the length of the dispatch, so a delegate can
    // read values such as "Fly" or 12 through ActiveStringParameter and ActiveFloatParameter.
    activeID = id;

    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;

    switch ( id )
    {
      // All thirteen cases repeat the same init, tick, fallback pattern and differ only in their
      // delegate slots.
      case (int) BLBehaviourLibraryPets.ActionType.Attack:
        { if ( init && AIFAttack != null && AIFAttack( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFAttack != null ) result = ATFAttack( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.Stop:
        { if ( init && AIFStop != null && AIFStop( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFStop != null ) result = ATFStop( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
        { if ( init && AIFStartAnimation != null && AIFStartAnimation( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFStartAnimation != null ) result = ATFStartAnimation( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.Wait:
        { if ( init && AIFWait != null && AIFWait( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFWait != null ) result = ATFWait( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:
        { if ( init && AIFEnableBreath != null && AIFEnableBreath( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFEnableBreath != null ) result = ATFEnableBreath( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:
        { if ( init && AIFEvadeTarget != null && AIFEvadeTarget( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFEvadeTarget != null ) result = ATFEvadeTarget( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDir:
        { if ( init && AIFFlyRandomDir != null && AIFFlyRandomDir( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFFlyRandomDir != null ) result = ATFFlyRandomDir( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
        { if ( init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFFlyRandomDirHorisontal != null ) result = ATFFlyRandomDirHorisontal( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
        { if ( init && AIFSeekTarget != null && AIFSeekTarget( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFSeekTarget != null ) result = ATFSeekTarget( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.ActionType.StopFlying:
        { if ( init && AIFStopFlying != null && AIFStopFlying( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( ATFStopFlying != null ) result = ATFStopFlying( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }

      // Action and decorator ids share this switch, so all their integer values must differ; a
      // repeated case value would not compile.
      case (int) BLBehaviourLibraryPets.DecoratorType.IfRandom:
        { if ( init && DIFIfRandom != null && DIFIfRandom( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( DTFIfRandom != null ) result = DTFIfRandom( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.DecoratorType.Duration:
        { if ( init && DIFDuration != null && DIFDuration( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( DTFDuration != null ) result = DTFDuration( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }
      case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:
        { if ( init && DIFIfGrounded != null && DIFIfGrounded( sender ) == BehaveResult.Failure ) result = BehaveResult.Failure;
          else if ( DTFIfGrounded != null ) result = DTFIfGrounded( sender );
          else result = sender.ActiveAgent.Tick( sender );
          break;
        }

      default:
        // An id outside both enums is logged and reported as Failure rather than passed to the
        // agent.
        Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
        result = BehaveResult.Failure;
        break;
    }

    // Cleared after every dispatch; the init field is left holding this call's value.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;

    return result;
  }

  /// <summary>
  /// A registered reset delegate is called and the method returns at once; without one, and for
  /// unknown ids, control jumps to the default branch.
  /// </summary>
  override public void ResetAgent ( int id, Tree sender, string stringParameter, float floatParameter )
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;

    switch ( id )
    {
      case (int) BLBehaviourLibraryPets.ActionType.Attack:
        { if ( ARFAttack != null ) { ARFAttack( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.Stop:
        { if ( ARFStop != null ) { ARFStop( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
        { if ( ARFStartAnimation != null ) { ARFStartAnimation( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.Wait:
        { if ( ARFWait != null ) { ARFWait( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:
        { if ( ARFEnableBreath != null ) { ARFEnableBreath( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:
        { if ( ARFEvadeTarget != null ) { ARFEvadeTarget( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDir:
        { if ( ARFFlyRandomDir != null ) { ARFFlyRandomDir( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
        { if ( ARFFlyRandomDirHorisontal != null ) { ARFFlyRandomDirHorisontal( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
        { if ( ARFSeekTarget != null ) { ARFSeekTarget( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.ActionType.StopFlying:
        { if ( ARFStopFlying != null ) { ARFStopFlying( sender ); activeID = -1; return; }
          goto default;
        }

      case (int) BLBehaviourLibraryPets.DecoratorType.IfRandom:
        { if ( DRFIfRandom != null ) { DRFIfRandom( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.DecoratorType.Duration:
        { if ( DRFDuration != null ) { DRFDuration( sender ); activeID = -1; return; }
          goto default;
        }
      case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:
        { if ( DRFIfGrounded != null ) { DRFIfGrounded( sender ); activeID = -1; return; }
          goto default;
        }

      default:
        // Both the fallback for missing reset delegates and unknown ids reach the agent's Reset;
        // unlike TickAgent, no error is logged here.
        sender.ActiveAgent.Reset( sender );
        break;
    }

    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }

  /// <summary>
  /// Stores the delegate in the init slot of the given id and returns true; an unknown id changes
  /// nothing and returns false. Passing null empties the slot, so TickAgent skips the init check.
  /// </summary>
  override public bool SetInitForward ( int id, TickForward init )
  {
    switch ( id )
    {
      case (int) BLBehaviourLibraryPets.ActionType.Attack:
        AIFAttack = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.Stop:
        AIFStop = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
        AIFStartAnimation = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.Wait:
        AIFWait = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:
        AIFEnableBreath = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:
        AIFEvadeTarget = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDir:
        AIFFlyRandomDir = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
        AIFFlyRandomDirHorisontal = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
        AIFSeekTarget = init;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.StopFlying:
        AIFStopFlying = init;
        break;

      case (int) BLBehaviourLibraryPets.DecoratorType.IfRandom:
        DIFIfRandom = init;
        break;
      case (int) BLBehaviourLibraryPets.DecoratorType.Duration:
        DIFDuration = init;
        break;
      case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:
        DIFIfGrounded = init;
        break;

      default:
        return false;
    }

    return true;
  }

  /// <summary>
  /// Same mapping as SetInitForward but for tick slots; a null tick slot makes TickAgent tick the
  /// sender's active agent instead.
  /// </summary>
  override public bool SetTickForward ( int id, TickForward tick )
  {
    switch ( id )
    {
      case (int) BLBehaviourLibraryPets.ActionType.Attack:
        ATFAttack = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.Stop:
        ATFStop = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
        ATFStartAnimation = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.Wait:
        ATFWait = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:
        ATFEnableBreath = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:
        ATFEvadeTarget = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDir:
        ATFFlyRandomDir = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
        ATFFlyRandomDirHorisontal = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
        ATFSeekTarget = tick;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.StopFlying:
        ATFStopFlying = tick;
        break;

      case (int) BLBehaviourLibraryPets.DecoratorType.IfRandom:
        DTFIfRandom = tick;
        break;
      case (int) BLBehaviourLibraryPets.DecoratorType.Duration:
        DTFDuration = tick;
        break;
      case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:
        DTFIfGrounded = tick;
        break;

      default:
        return false;
    }

    return true;
  }

  /// <summary>
  /// Same mapping for reset slots; a null reset slot makes ResetAgent reset the sender's active
  /// agent instead.
  /// </summary>
  override public bool SetResetForward ( int id, ResetForward reset )
  {
    switch ( id )
    {
      case (int) BLBehaviourLibraryPets.ActionType.Attack:
        ARFAttack = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.Stop:
        ARFStop = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.StartAnimation:
        ARFStartAnimation = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.Wait:
        ARFWait = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.EnableBreath:
        ARFEnableBreath = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.EvadeTarget:
        ARFEvadeTarget = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDir:
        ARFFlyRandomDir = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal:
        ARFFlyRandomDirHorisontal = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.SeekTarget:
        ARFSeekTarget = reset;
        break;
      case (int) BLBehaviourLibraryPets.ActionType.StopFlying:
        ARFStopFlying = reset;
        break;

      case (int) BLBehaviourLibraryPets.DecoratorType.IfRandom:
        DRFIfRandom = reset;
        break;
      case (int) BLBehaviourLibraryPets.DecoratorType.Duration:
        DRFDuration = reset;
        break;
      case (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded:
        DRFIfGrounded = reset;
        break;

      default:
        return false;
    }

    return true;
  }

  /// <summary>
  /// A null target is ignored; otherwise each of the thirteen ids is passed with a name made of its
  /// enum member name plus Action or Decorator.
  /// </summary>
  override public void ReflectForwards ( object target )
  {
    if ( target == null ) return;

    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.Stop, "StopAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.Wait, "WaitAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.Attack, "AttackAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.EnableBreath, "EnableBreathAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.FlyRandomDir, "FlyRandomDirAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal, "FlyRandomDirHorisontalAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.ActionType.StopFlying, "StopFlyingAction" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.DecoratorType.IfRandom, "IfRandomDecorator" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator" );
    ReflectForwards( target, (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded, "IfGroundedDecorator" );
  }

  /// <summary>
  /// Hands all 39 slots, three per id, to Resources.ClearDelegate by reference together with the
  /// target, so the helper can rewrite each field in place.
  /// </summary>
  override public void ResetForwards ( object target )
  {
    Resources.ClearDelegate( ref AIFStop, target );
    Resources.ClearDelegate( ref ATFStop, target );
    Resources.ClearDelegate( ref ARFStop, target );
    Resources.ClearDelegate( ref AIFStartAnimation, target );
    Resources.ClearDelegate( ref ATFStartAnimation, target );
    Resources.ClearDelegate( ref ARFStartAnimation, target );
    Resources.ClearDelegate( ref AIFWait, target );
    Resources.ClearDelegate( ref ATFWait, target );
    Resources.ClearDelegate( ref ARFWait, target );
    Resources.ClearDelegate( ref AIFAttack, target );
    Resources.ClearDelegate( ref ATFAttack, target );
    Resources.ClearDelegate( ref ARFAttack, target );
    Resources.ClearDelegate( ref AIFEnableBreath, target );
    Resources.ClearDelegate( ref ATFEnableBreath, target );
    Resources.ClearDelegate( ref ARFEnableBreath, target );
    Resources.ClearDelegate( ref AIFEvadeTarget, target );
    Resources.ClearDelegate( ref ATFEvadeTarget, target );
    Resources.ClearDelegate( ref ARFEvadeTarget, target );
    Resources.ClearDelegate( ref AIFFlyRandomDir, target );
    Resources.ClearDelegate( ref ATFFlyRandomDir, target );
    Resources.ClearDelegate( ref ARFFlyRandomDir, target );
    Resources.ClearDelegate( ref AIFFlyRandomDirHorisontal, target );
    Resources.ClearDelegate( ref ATFFlyRandomDirHorisontal, target );
    Resources.ClearDelegate( ref ARFFlyRandomDirHorisontal, target );
    Resources.ClearDelegate( ref AIFSeekTarget, target );
    Resources.ClearDelegate( ref ATFSeekTarget, target );
    Resources.ClearDelegate( ref ARFSeekTarget, target );
    Resources.ClearDelegate( ref AIFStopFlying, target );
    Resources.ClearDelegate( ref ATFStopFlying, target );
    Resources.ClearDelegate( ref ARFStopFlying, target );
    Resources.ClearDelegate( ref DIFIfRandom, target );
    Resources.ClearDelegate( ref DTFIfRandom, target );
    Resources.ClearDelegate( ref DRFIfRandom, target );
    Resources.ClearDelegate( ref DIFDuration, target );
    Resources.ClearDelegate( ref DTFDuration, target );
    Resources.ClearDelegate( ref DRFDuration, target );
    Resources.ClearDelegate( ref DIFIfGrounded, target );
    Resources.ClearDelegate( ref DTFIfGrounded, target );
    Resources.ClearDelegate( ref DRFIfGrounded, target );
  }

  // Sequence
  private int idx0 = 0;
  /// <summary>
  /// idx0 is the index of the root sequence's current child, 0 to 2; rst0 is true once the root has
  /// been ticked since its last reset.
  /// </summary>
  private bool rst0 = false;

  /// <summary>
  /// Root sequence: the current child is ticked and a Success moves idx0 on but returns Running, so
  /// each tick advances by at most one child. For example: tick one finishes the inner sequence
  /// (idx0 becomes 1, Running), tick two finishes the embedded tree (idx0 becomes 2, Running), tick
  /// three finishes node 5 and the root reports Success after resetting.
  /// </summary>
  private BehaveResult Tick0 ( Tree sender )
  {
    rst0 = true;
    SetActiveComponent( 0 );
    BehaveResult result;


    switch ( idx0 )
    {
      case 0:
      result = Tick1( sender ); break;
      case 1:
      result = Tick4( sender ); break;
      case 2:
      result = Tick5( sender ); break;
      // An out-of-range index resets the sequence and counts as success.
      default:
      Reset0( sender ); return BehaveResult.Success;
    }

    switch ( result )
    {
      case BehaveResult.Success:
        idx0++;

        if ( idx0 >= 3 )
        {
          Reset0( sender );
          return BehaveResult.Success;
        }

        
          if ( idx0 - 1 == 2 )
          { return Tick0( sender ); }
        

        return BehaveResult.Running;
      // Any child Failure resets every started child and sends the next tick back to child 0.
      case BehaveResult.Failure:
        Reset0( sender );
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the index and cascades to all three children; each child returns at once if its own rst
  /// flag is false.
  /// </summary>
  private void Reset0 ( Tree sender )
  {
    if ( !rst0 ) return;

    idx0 = 0;

    Reset1( sender );
    Reset4( sender );
    Reset5( sender );

    rst0 = false;
  }

  // Sequence
  private int idx1 = 0;
  private bool rst1 = false;

  /// <summary>
  /// Inner sequence: StartAnimation then SeekTarget, advancing one child per tick; a Success of the
  /// first child is reported upward as Running, so the root stays on child 0 until SeekTarget also
  /// succeeds.
  /// </summary>
  private BehaveResult Tick1 ( Tree sender )
  {
    rst1 = true;
    SetActiveComponent( 1 );
    BehaveResult result;


    switch ( idx1 )
    {
      case 0:
      result = Tick2( sender ); break;
      case 1:
      result = Tick3( sender ); break;
      default:
      // An out-of-range index resets and reports success, as in Tick0.
      Reset1( sender ); return BehaveResult.Success;
    }

    switch ( result )
    {
      case BehaveResult.Success:
        idx1++;

        if ( idx1 >= 2 )
        {
          Reset1( sender );
          return BehaveResult.Success;
        }

        

        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset1( sender );
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets both actions in order; each skips its ResetAgent call if it was not ticked since its
  /// last reset.
  /// </summary>
  private void Reset1 ( Tree sender )
  {
    if ( !rst1 ) return;

    idx1 = 0;

    Reset2( sender );
    Reset3( sender );

    rst1 = false;
  }

  // Action
  private bool rst2 = false;

  /// <summary>
  /// Ticks StartAnimation with "Fly" and 0 through the sender, then records it as the sender's last
  /// ticked action.
  /// </summary>
  private BehaveResult Tick2 ( Tree sender )
  {
    rst2 = true;
    SetActiveComponent( 2 );
    BehaveResult result;

    result = sender.TickAgent( (int) BLBehaviourLibraryPets.ActionType.StartAnimation, init2, sender, "Fly", 0f );
    sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.StartAnimation;
    // Running clears init2, so later ticks skip the init delegate; Success or Failure sets it back
    // to true, and Reset2 then runs as well.
    init2 = result == BehaveResult.Running ? false : true;

    if ( result == BehaveResult.Success )
    {
      Reset2( sender );
      return BehaveResult.Success;
    }

    if ( result == BehaveResult.Failure )
    {
      Reset2( sender );
      return BehaveResult.Failure;
    }

    return BehaveResult.Running;
  }

  /// <summary>
  /// The reset uses the same id and parameters as the tick, so a reset delegate sees the values its
  /// tick delegate saw.
  /// </summary>
  private void Reset2 ( Tree sender )
  {
    if ( !rst2 ) return;

    init2 = true;
    sender.ResetAgent( (int) BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f );
    rst2 = false;
  }

  // Action
  private bool rst3 = false;

  /// <summary>
  /// Same pattern as Tick2 for SeekTarget, passing an empty string and 12 as the float parameter.
  /// </summary>
  private BehaveResult Tick3 ( Tree sender )
  {
    rst3 = true;
    SetActiveComponent( 3 );
    BehaveResult result;

    result = sender.TickAgent( (int) BLBehaviourLibraryPets.ActionType.SeekTarget, init3, sender, string.Empty, 12f );
    sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.SeekTarget;
    // Kept false only while SeekTarget reports Running, as with init2.
    init3 = result == BehaveResult.Running ? false : true;

    if ( result == BehaveResult.Success )
    {
      Reset3( sender );
      return BehaveResult.Success;
    }

    if ( result == BehaveResult.Failure )
    {
      Reset3( sender );
      return BehaveResult.Failure;
    }

    return BehaveResult.Running;
  }

  /// <summary>
  /// Restores init3 and resets SeekTarget with the same parameters used for ticking it.
  /// </summary>
  private void Reset3 ( Tree sender )
  {
    if ( !rst3 ) return;

    init3 = true;
    sender.ResetAgent( (int) BLBehaviourLibraryPets.ActionType.SeekTarget, sender, string.Empty, 12f );
    rst3 = false;
  }

  // Inplug
  private bool rst4 = false;

  /// <summary>
  /// Ticks the embedded tree with the sender's current agent and data and passes the sender on, so
  /// dispatch inside it goes to the same sender; its Success or Failure resets it, anything else is
  /// Running.
  /// </summary>
  private BehaveResult Tick4 ( Tree sender )
  {
    rst4 = true;
    SetActiveComponent( 4 );
    BehaveResult result;

    result = ( (BTBehaviourLibraryPetsT64) ref4 ).Tick( sender.ActiveAgent, sender, sender.ActiveData );

    switch ( result )
    {
      case BehaveResult.Success:
        Reset4( sender );
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset4( sender );
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the embedded tree with the sender's agent and data, which while this tree resets are
  /// the values Reset just stored.
  /// </summary>
  private void Reset4 ( Tree sender )
  {
    if ( !rst4 ) return;

    ( (BTBehaviourLibraryPetsT64) ref4 ).Reset( sender.ActiveAgent, sender, sender.ActiveData );
    rst4 = false;
  }

  // IfGrounded
  private bool rst5 = false;

  /// <summary>
  /// IfGrounded decorator around StopFlying. Decorator Success runs the child and passes its
  /// Success or Failure up; decorator Failure skips the child and reports Success; decorator
  /// Running still ticks the child but reports Running whatever the child returns.
  /// </summary>
  private BehaveResult Tick5 ( Tree sender )
  {
    rst5 = true;
    SetActiveComponent( 5 );
    BehaveResult result;

    result = sender.TickAgent( (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded, init5, sender, string.Empty, 0f );
    sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded;

    switch ( result )
    {
      case BehaveResult.Success:
        // The child result is passed through; both outcomes reset the decorator and the child
        // together.
        switch ( Tick6( sender ) )
        {
          // Success
          case BehaveResult.Success:
            Reset5( sender );
            return BehaveResult.Success;

          // Failure
          case BehaveResult.Failure:
            Reset5( sender );
            return BehaveResult.Failure;

          // Undefined
          default:
            // Keeps the decorator in its non-init state while the child is still running.
            init5 = false;
            return BehaveResult.Running;
        }

      // When the condition fails, the step counts as passed, so the root sequence still finishes
      // with Success without StopFlying running.
      case BehaveResult.Failure:
        Reset5( sender );
        return BehaveResult.Success;

      default:
        // While the decorator is running, the child is ticked as well, but its finishing never
        // ends this node.
        switch ( Tick6( sender ) )
        {
          case BehaveResult.Success:
            Reset6( sender );
            // Reset6 readies the child for a fresh init tick, then the code shares the Failure
            // branch that keeps the decorator running.
            goto case BehaveResult.Failure;

          case BehaveResult.Failure:
            init5 = false;
            return BehaveResult.Running;

          default:
            init5 = false;
            return BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Restores init5, resets the decorator through the sender and then its child; skipped entirely
  /// when the node was not ticked.
  /// </summary>
  private void Reset5 ( Tree sender )
  {
    if ( !rst5 ) return;

    init5 = true;
    sender.ResetAgent( (int) BLBehaviourLibraryPets.DecoratorType.IfGrounded, sender, string.Empty, 0f );

    Reset6( sender );

    rst5 = false;
  }

  // Action
  private bool rst6 = false;

  /// <summary>
  /// Ticks StopFlying with an empty string and 0, and records it as the sender's last ticked
  /// action.
  /// </summary>
  private BehaveResult Tick6 ( Tree sender )
  {
    rst6 = true;
    SetActiveComponent( 6 );
    BehaveResult result;

    result = sender.TickAgent( (int) BLBehaviourLibraryPets.ActionType.StopFlying, init6, sender, string.Empty, 0f );
    sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.StopFlying;
    // False only while StopFlying reports Running; any finished result resets the node.
    init6 = result == BehaveResult.Running ? false : true;

    if ( result == BehaveResult.Success )
    {
      Reset6( sender );
      return BehaveResult.Success;
    }

    if ( result == BehaveResult.Failure )
    {
      Reset6( sender );
      return BehaveResult.Failure;
    }

    return BehaveResult.Running;
  }

  /// <summary>
  /// Restores init6 and resets StopFlying through the sender; called from Tick6, Tick5 and Reset5,
  /// but guarded so it acts once per tick.
  /// </summary>
  private void Reset6 ( Tree sender )
  {
    if ( !rst6 ) return;

    init6 = true;
    sender.ResetAgent( (int) BLBehaviourLibraryPets.ActionType.StopFlying, sender, string.Empty, 0f );
    rst6 = false;
  }
}
