/*
 * Runs one behaviour tree for a pet agent. Tick walks a fixed hierarchy of sequence and decorator
 * components, Tick0 to Tick22, and each of them calls back into the sender tree's TickAgent with a
 * numeric id. TickAgent routes that id to delegates bound through the Set*Forward methods or
 * ReflectForwards, and falls back to the sender's active agent when none is bound. Two branches
 * hand control to separate subtree instances held in ref9 and ref18. Progress between calls lives
 * in per-component idx, init and rst fields, which Reset clears by walking the same hierarchy; a
 * Reset requested while Tick is running is deferred until Tick returns.
 */
using System;
using Behave.Runtime;
using Core = Behave.Runtime.Core;

/// <summary>
/// This class was generated form a source tree, please see the Behave! documentation for additional information on how to use this class.
/// <summary>
public class BTBehaviourLibraryPetsT120 : Tree
{

   /// <summary>
   /// Float argument of the TickAgent or ResetAgent call in progress, exposed through
   /// ActiveFloatParameter; TickAgent sets it back to 0 before returning.
   /// </summary>
   private float activeFloatParameter = 0;
   /// <summary>
   /// Agent and data passed to the current Tick or Reset call; both are set back to null before
   /// those methods return, so ActiveAgent and ActiveData are null between calls.
   /// </summary>
   private IAgent activeAgent = null;
   private object activeData = null;
   /// <summary>
   /// Subtree exposed through ActiveReferenceTree; SetActiveComponent points it at ref9 or ref18
   /// when those components are entered and at null for any other component.
   /// </summary>
   private Tree activeReferenceTree = null;
   /// <summary>
   /// Time read from Resources.Time at the start of the latest Tick call, before any component
   /// runs.
   /// </summary>
   private float lastTickTime = 0;

   /// <summary>
   /// Integer form of whichever of LastTickedAction or LastTickedDecorator was assigned most
   /// recently.
   /// </summary>
   private int lastTicked = 0;
   /// <summary>
   /// Number of the component most recently entered, set by SetActiveComponent; it stays -1 until
   /// the first Tick.
   /// </summary>
   private int activeComponent = -1;
   /// <summary>
   /// Id of the TickAgent or ResetAgent call in progress, or -1 when none is running.
   /// </summary>
   private int activeID = -1;
   private string activeStringParameter = string.Empty;
   /// <summary>
   /// True only while Tick is executing; Reset checks it and, if set, only records resetRequest so
   /// that Tick can perform the reset once its walk is over.
   /// </summary>
   private bool tickActive = false;
   private bool resetRequest = false;

   /// <summary>
   /// Context, last action and last decorator are stored as library enums but exposed as integers;
   /// Reset returns all three to Unknown.
   /// </summary>
   private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
   private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
   /// <summary>
   /// Init flag of the most recent TickAgent call, exposed through TickInit; nothing clears it when
   /// that call returns.
   /// </summary>
   private bool init  = true;

   /// <summary>
   /// Each id dispatched by TickAgent owns three optional delegates. The AIF one is consulted only
   /// on a starting call, the ATF one replaces the agent's Tick, and the ARF one replaces the
   /// agent's Reset. A null delegate makes TickAgent or ResetAgent fall back to sender.ActiveAgent.
   /// </summary>
   private TickForward AIFStop = null;
   private TickForward ATFStop = null;
   private ResetForward ARFStop = null;

   private TickForward AIFStartAnimation = null;
   private TickForward ATFStartAnimation = null;
   private ResetForward ARFStartAnimation = null;

   private TickForward AIFWait = null;
   private TickForward ATFWait = null;
   private ResetForward ARFWait = null;

   private TickForward AIFWalkRandomDir = null;
   private TickForward ATFWalkRandomDir = null;
   private ResetForward ARFWalkRandomDir = null;

   private TickForward AIFFlyRandomDir = null;
   private TickForward ATFFlyRandomDir = null;
   private ResetForward ARFFlyRandomDir = null;

   private TickForward AIFFlyRandomDirHorisontal = null;
   private TickForward ATFFlyRandomDirHorisontal = null;
   private ResetForward ARFFlyRandomDirHorisontal = null;

   private TickForward AIFStopFlying = null;
   private TickForward ATFStopFlying = null;
   private ResetForward ARFStopFlying = null;

   private TickForward AIFFacePlayer = null;
   private TickForward ATFFacePlayer = null;
   private ResetForward ARFFacePlayer = null;

   private TickForward AIFJump = null;
   private TickForward ATFJump = null;
   private ResetForward ARFJump = null;

   private TickForward AIFFly = null;
   private TickForward ATFFly = null;
   private ResetForward ARFFly = null;

   /// <summary>
   /// Decorator forwards follow the same three-delegate pattern as the action forwards above, with
   /// the D prefix in place of A.
   /// </summary>
   private TickForward DIFDuration = null;
   private TickForward DTFDuration = null;
   private ResetForward DRFDuration = null;

   private TickForward DIFIfGrounded = null;
   private TickForward DTFIfGrounded = null;
   private ResetForward DRFIfGrounded = null;

   private TickForward DIFWhilePlayerInRange = null;
   private TickForward DTFWhilePlayerInRange = null;
   private ResetForward DRFWhilePlayerInRange = null;

   private TickForward DIFWhilePlayerNotInRange = null;
   private TickForward DTFWhilePlayerNotInRange = null;
   private ResetForward DRFWhilePlayerNotInRange = null;

   private TickForward DIFIfRandom = null;
   private TickForward DTFIfRandom = null;
   private ResetForward DRFIfRandom = null;

   private TickForward DIFIfNotFlying = null;
   private TickForward DTFIfNotFlying = null;
   private ResetForward DRFIfNotFlying = null;

   private TickForward DIFIfFlying = null;
   private TickForward DTFIfFlying = null;
   private ResetForward DRFIfFlying = null;

   /// <summary>
   /// Each idx field holds the child index a sequence component has reached. Each rst field is set
   /// when its component is ticked and cleared by its Reset method, and that method does nothing
   /// while the flag is false, so components that never ran are never reset.
   /// </summary>
   private int idx0 = 0;
   private bool rst0 = false;
   private bool rst1 = false;
   private int idx2 = 0;
   private bool rst2 = false;
   private bool rst3 = false;
   private int idx4 = 0;
   private bool rst4 = false;
   private bool rst5 = false;
   private bool rst6 = false;
   private bool rst7 = false;
   private bool rst8 = false;
   private bool rst9 = false;
   private bool rst10 = false;
   private int idx11 = 0;
   private bool rst11 = false;
   private bool rst12 = false;
   private int idx13 = 0;
   private bool rst13 = false;
   private bool rst14 = false;
   private bool rst15 = false;
   private bool rst16 = false;
   private bool rst17 = false;
   private bool rst18 = false;
   private bool rst19 = false;
   private int idx20 = 0;
   private bool rst20 = false;
   private bool rst21 = false;
   private bool rst22 = false;

   /// <summary>
   /// Each init field is the init argument its leaf or decorator component passes to TickAgent. It
   /// stays true until that component has returned Running and is set back to true by the matching
   /// Reset method.
   /// </summary>
   private bool init1 = true;
   private bool init3 = true;
   private bool init5 = true;
   private bool init6 = true;
   private bool init7 = true;
   private bool init8 = true;
   /// <summary>
   /// Subtree instance ticked by component 9. It is created once, with its parameterless
   /// constructor, and reused across every tick and reset of this tree.
   /// </summary>
   private BTBehaviourLibraryPetsT124 ref9 = new BTBehaviourLibraryPetsT124();
   private bool init10 = true;
   private bool init12 = true;
   private bool init14 = true;
   private bool init15 = true;
   private bool init16 = true;
   private bool init17 = true;
   /// <summary>
   /// Subtree instance ticked by component 18, held and reused the same way as ref9.
   /// </summary>
   private BTBehaviourLibraryPetsT125 ref18 = new BTBehaviourLibraryPetsT125();
   private bool init19 = true;
   private bool init21 = true;
   private bool init22 = true;

   /// <summary>
   /// Root constructor, used to create a new instance of BTBehaviourLibraryPetsT120 tree
   /// <summary>
   /// <param name="agent"> The agent that is associated with tree (this agent is passed to tree from the top)</param>
   /// <param name="reflectAgent"> If this flag is true, the agent provided will be used to try to reflect action, decorator and remap methods paired with action and trees tags</param>
   internal BTBehaviourLibraryPetsT120(IAgent agent, bool reflectAgent)
   {
      // Core.Init runs first, then the base Init with the agent. Forwards are reflected from the
      // agent only when reflectAgent is true, and only after both.
      Core.Init();
      Init(agent);

      if (reflectAgent)
         ReflectForwards(agent);
   }

   /// <summary>
   /// Root constructor, used to create a new instance of BTBehaviourLibraryPetsT120 tree
   /// <summary>
   /// <param name="agent"> The agent that is associated with tree (this agent is passed to tree from the top)</param>
   internal BTBehaviourLibraryPetsT120(IAgent agent) : this(agent, true)
   {
   }

   /// <summary>
   /// Subtree constructor, used to create a new instance of BTBehaviourLibraryPetsT120 tree
   /// <summary>
   internal BTBehaviourLibraryPetsT120()
   {
      // Only Core.Init runs here; unlike the root constructors there is no Init(agent) call and no
      // ReflectForwards, so any forwards must be bound afterwards.
      Core.Init();
   }

   /// <summary>
   /// LibraryActions reports the library's action enum type. ActiveContext converts between the
   /// integer form and the library's ContextType in both directions.
   /// </summary>
   public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
   public override bool TickActive { get { return tickActive; } }
   public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }   }

   public override float Frequency { get { return 3; } }
   public override int ActiveID { get { return activeID; } }
   public override string ActiveStringParameter { get { return activeStringParameter; } }
   public override float ActiveFloatParameter { get { return activeFloatParameter; } }
   public override IAgent ActiveAgent { get { return activeAgent; } }
   public override object ActiveData { get { return activeData; } }
   public override int LastTicked { get { return lastTicked; } }
   /// <summary>
   /// Setting LastTickedAction or LastTickedDecorator also overwrites lastTicked, so LastTicked
   /// reports whichever was set last; for example, setting LastTickedDecorator to 35 makes
   /// LastTicked return 35 until the next action or decorator is assigned.
   /// </summary>
   public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }   }
   public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }   }
   public override float LastTickTime { get { return lastTickTime; } }

   /// <summary>
   /// Name is a fixed string, and ToString returns the same value.
   /// </summary>
   public override string Name { get { return "PHOENIX/PlayerInRange"; } }
   public override string ToString() { return Name; }
   public override int ActiveComponent { get { return activeComponent; } }
   /// <summary>
   /// TickInit reports the init flag of the latest TickAgent call, not of the tree as a whole.
   /// </summary>
   public override bool TickInit { get { return init; } }
   public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
   public override int DataSize { get { return 358; } }
   public override bool DebugAvailable { get { return false; } }
   public override byte[] AssetData { get { return null; } }
   /// <summary>
   /// Plugged always reports true and ignores any assigned value.
   /// </summary>
   public override bool Plugged { get { return true; } set {} }

   /// <summary>
   /// Records the component being entered and, for the two subtree components 9 and 18, exposes the
   /// matching subtree through ActiveReferenceTree. Every other id sets it to null. The value then
   /// stays in place until another component is entered, even after that subtree has returned.
   /// </summary>
   private void SetActiveComponent(int id)
   {
	   activeComponent = id;
	   switch (id)
	   {
	      case 9: activeReferenceTree = ref9; break;
	      case 18: activeReferenceTree = ref18; break;
	      default: activeReferenceTree = null; break;
	   }
   }

   /// <summary>
   /// This method is called from the outside when attempting to initialize and tick a tree. If a reset was requested while the tick was active,
   /// the reset is carried out once the tick completes
   /// <summary>
   /// <param name="agent">The agent provided to the tree and to all action instances affected by the tick</param>
   /// <returns>Returns the execution outcome, i.e. is the tree complete, inconclusive or in fail state</returns>
   public override BehaveResult Tick(IAgent agent, Tree sender, object data)
   {
      // tickActive must be set before the walk. A Reset issued from inside an action or decorator
      // during Tick0 is then deferred instead of clearing state the walk is still using.
      tickActive = true;
      activeAgent = agent;
      activeData = data;
	   lastTickTime = Resources.Time;

	   // Tick0 is the root component, and its result is the tree's result for this call.
	   BehaveResult status = Tick0(sender);

      // Agent and data are cleared and tickActive is dropped before the deferred reset runs.
      // Otherwise Reset would see tickActive still set and only record the request again.
      activeData = null;
      activeAgent = null;
      tickActive = false;

      // A reset requested during the walk runs now with the same agent, sender and data. The
      // status was computed before the reset, so the value returned still reflects the tick.
      if (resetRequest)
         Reset(agent, sender, data);

      return status;
   }

   /// <summary>
   /// This method is called from the outside to reset the instance, this method may also call the reset on all action instances asscociated with it. The reset, however
   /// will only be carried out if the TickActive flag of the instance is set to false, otherwise the reset cleanup will be called once Tick function completes execution
   /// <summary>
   /// <param name="agent">The agent provided to the tree and to all actions affected by the reset</param>
   public override void Reset(IAgent agent, Tree sender, object data)
   {
      // While a Tick is running only the request is recorded, and Tick performs the reset after
      // Tick0 returns.
      if (tickActive)
      {
         resetRequest = true;
         return;
      }

      // The request flag is cleared first, so a reset carried out here also satisfies any earlier
      // deferred request.
      resetRequest = false;
      activeAgent = agent;
      activeData = data;

      // Reset0 cascades through every component ticked since its last reset, resetting agents and
      // subtrees along the way. The agent and data are held in fields only for the length of this
      // cascade.
      Reset0(sender);


      activeData = null;
      activeAgent = null;

      // The enum state goes back to Unknown only after the component walk. lastTicked itself is
      // not cleared here, so LastTicked keeps its previous value.
      lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
      activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

   }

   /// <summary>
   /// Dispatches a component id to its forwards or to the sender's agent. For a known id, if init
   /// is true and an init forward exists and returns Failure, the result is Failure and no tick
   /// runs. Otherwise the tick forward runs if one is set, else sender.ActiveAgent.Tick(sender). An
   /// init forward that returns anything but Failure lets the tick run in the same call.
   /// </summary>
   public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
   {
    BehaveResult result = BehaveResult.Success;
    // The id and parameters are stored before dispatch so that forwards and the agent can read
    // them through ActiveID, ActiveStringParameter and ActiveFloatParameter during the call.
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch(id)
    {
        case 25:
        // Example: TickAgent(25, true, ...) with AIFStop set and returning Success, and ATFStop
        // null, falls through to sender.ActiveAgent.Tick(sender), which can read the stored
        // parameters. With init false, AIFStop is not called at all.
        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFStop != null)
        result = ATFStop(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 23:
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFStartAnimation != null)
        result = ATFStartAnimation(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 29:
        if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFWait != null)
        result = ATFWait(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 30:
        if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFWalkRandomDir != null)
        result = ATFWalkRandomDir(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 13:
        if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFFlyRandomDir != null)
        result = ATFFlyRandomDir(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 14:
        if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFFlyRandomDirHorisontal != null)
        result = ATFFlyRandomDirHorisontal(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 26:
        if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFStopFlying != null)
        result = ATFStopFlying(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 11:
        if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFFacePlayer != null)
        result = ATFFacePlayer(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 16:
        if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFJump != null)
        result = ATFJump(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 12:
        if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (ATFFly != null)
        result = ATFFly(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        // Decorator ids use the same init-then-tick dispatch as the action ids above.
        case 32:
        if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (DTFDuration != null)
        result = DTFDuration(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 34:
        if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (DTFIfGrounded != null)
        result = DTFIfGrounded(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 46:
        if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (DTFWhilePlayerInRange != null)
        result = DTFWhilePlayerInRange(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 47:
        if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (DTFWhilePlayerNotInRange != null)
        result = DTFWhilePlayerNotInRange(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 38:
        if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (DTFIfRandom != null)
        result = DTFIfRandom(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 35:
        if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (DTFIfNotFlying != null)
        result = DTFIfNotFlying(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        case 33:
        if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
        result = BehaveResult.Failure;
        else if (DTFIfFlying != null)
        result = DTFIfFlying(sender);
        else
        result = sender.ActiveAgent.Tick(sender);
        break;

        // Any id without a case is logged through Resources.LogError and reported as Failure,
        // which fails the calling component.
        default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
        break;
    }
    // Only the id and the parameters are cleared afterwards; the init field keeps this call's
    // value for TickInit.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0;
    return result;
   }

   /// <summary>
   /// Resets the action or decorator behind an id. A bound reset forward handles the reset and
   /// returns early, clearing only activeID, so the string and float parameters keep the values
   /// just passed in. Otherwise control leaves the switch and reaches
   /// sender.ActiveAgent.Reset(sender).
   /// </summary>
   public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
   {
	   activeID = id;
	   activeStringParameter = stringParameter;
	   activeFloatParameter = floatParameter;
	   switch (id)
	   {
	      case 25:

      if (ARFStop != null)
	      {
	         ARFStop(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 23:

      if (ARFStartAnimation != null)
	      {
	         ARFStartAnimation(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 29:

      if (ARFWait != null)
	      {
	         ARFWait(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 30:

      if (ARFWalkRandomDir != null)
	      {
	         ARFWalkRandomDir(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 13:

      if (ARFFlyRandomDir != null)
	      {
	         ARFFlyRandomDir(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 14:

      if (ARFFlyRandomDirHorisontal != null)
	      {
	         ARFFlyRandomDirHorisontal(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 26:

      if (ARFStopFlying != null)
	      {
	         ARFStopFlying(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 11:

      if (ARFFacePlayer != null)
	      {
	         ARFFacePlayer(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 16:

      if (ARFJump != null)
	      {
	         ARFJump(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 12:

      if (ARFFly != null)
	      {
	         ARFFly(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 32:

      if (DRFDuration != null)
	      {
	         DRFDuration(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 34:

      if (DRFIfGrounded != null)
	      {
	         DRFIfGrounded(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 46:

      if (DRFWhilePlayerInRange != null)
	      {
	         DRFWhilePlayerInRange(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 47:

      if (DRFWhilePlayerNotInRange != null)
	      {
	         DRFWhilePlayerNotInRange(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 38:

      if (DRFIfRandom != null)
	      {
	         DRFIfRandom(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 35:

      if (DRFIfNotFlying != null)
	      {
	         DRFIfNotFlying(sender);
	         activeID = -1;
	         return;
	      }

		break;

	      case 33:

      if (DRFIfFlying != null)
	      {
	         DRFIfFlying(sender);
	         activeID = -1;
	         return;
	      }

		break;

	   }
      // Reached for ids without a reset forward and for ids with no case at all, since this switch
      // has no default branch and logs nothing.
      sender.ActiveAgent.Reset(sender);

      // The parameters are cleared here, on the fallback path only.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
   }

   /// <summary>
   /// Binds the init forward for an id, or unbinds it when given null. Ids outside the table return
   /// false and store nothing. SetTickForward and SetResetForward below use the same seventeen-id
   /// table.
   /// </summary>
   public override bool SetInitForward(int id, TickForward init)
   {
      switch (id)
      {
         case 25: AIFStop = init; break;
         case 23: AIFStartAnimation = init; break;
         case 29: AIFWait = init; break;
         case 30: AIFWalkRandomDir = init; break;
         case 13: AIFFlyRandomDir = init; break;
         case 14: AIFFlyRandomDirHorisontal = init; break;
         case 26: AIFStopFlying = init; break;
         case 11: AIFFacePlayer = init; break;
         case 16: AIFJump = init; break;
         case 12: AIFFly = init; break;
         case 32: DIFDuration = init; break;
         case 34: DIFIfGrounded = init; break;
         case 46: DIFWhilePlayerInRange = init; break;
         case 47: DIFWhilePlayerNotInRange = init; break;
         case 38: DIFIfRandom = init; break;
         case 35: DIFIfNotFlying = init; break;
         case 33: DIFIfFlying = init; break;
         default: return false;
      }
      return true;
   }

   /// <summary>
   /// Same id table as SetInitForward; the delegate stored here replaces the agent's Tick inside
   /// TickAgent.
   /// </summary>
   public override bool SetTickForward(int id, TickForward tick)
   {
      switch (id)
      {
         case 25: ATFStop = tick; break;
         case 23: ATFStartAnimation = tick; break;
         case 29: ATFWait = tick; break;
         case 30: ATFWalkRandomDir = tick; break;
         case 13: ATFFlyRandomDir = tick; break;
         case 14: ATFFlyRandomDirHorisontal = tick; break;
         case 26: ATFStopFlying = tick; break;
         case 11: ATFFacePlayer = tick; break;
         case 16: ATFJump = tick; break;
         case 12: ATFFly = tick; break;
         case 32: DTFDuration = tick; break;
         case 34: DTFIfGrounded = tick; break;
         case 46: DTFWhilePlayerInRange = tick; break;
         case 47: DTFWhilePlayerNotInRange = tick; break;
         case 38: DTFIfRandom = tick; break;
         case 35: DTFIfNotFlying = tick; break;
         case 33: DTFIfFlying = tick; break;
         default: return false;
      }
      return true;
   }

   /// <summary>
   /// Same id table; the delegate stored here replaces the agent's Reset inside ResetAgent.
   /// </summary>
   public override bool SetResetForward(int id, ResetForward reset)
   {
      switch (id)
      {
         case 25: ARFStop = reset; break;
         case 23: ARFStartAnimation = reset; break;
         case 29: ARFWait = reset; break;
         case 30: ARFWalkRandomDir = reset; break;
         case 13: ARFFlyRandomDir = reset; break;
         case 14: ARFFlyRandomDirHorisontal = reset; break;
         case 26: ARFStopFlying = reset; break;
         case 11: ARFFacePlayer = reset; break;
         case 16: ARFJump = reset; break;
         case 12: ARFFly = reset; break;
         case 32: DRFDuration = reset; break;
         case 34: DRFIfGrounded = reset; break;
         case 46: DRFWhilePlayerInRange = reset; break;
         case 47: DRFWhilePlayerNotInRange = reset; break;
         case 38: DRFIfRandom = reset; break;
         case 35: DRFIfNotFlying = reset; break;
         case 33: DRFIfFlying = reset; break;
         default: return false;
      }
      return true;
   }

   /// <summary>
   /// Asks the base class to bind forwards on target for each of the seventeen ids, pairing each id
   /// with its tag name. A null target leaves every forward as it is.
   /// </summary>
   public override void ReflectForwards(object target)
   {
      if (target != null)
      {

         base.ReflectForwards(target, 25, "StopAction");
         base.ReflectForwards(target, 23, "StartAnimationAction");
         base.ReflectForwards(target, 29, "WaitAction");
         base.ReflectForwards(target, 30, "WalkRandomDirAction");
         base.ReflectForwards(target, 13, "FlyRandomDirAction");
         base.ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
         base.ReflectForwards(target, 26, "StopFlyingAction");
         base.ReflectForwards(target, 11, "FacePlayerAction");
         base.ReflectForwards(target, 16, "JumpAction");
         base.ReflectForwards(target, 12, "FlyAction");
         base.ReflectForwards(target, 32, "DurationDecorator");
         base.ReflectForwards(target, 34, "IfGroundedDecorator");
         base.ReflectForwards(target, 46, "WhilePlayerInRangeDecorator");
         base.ReflectForwards(target, 47, "WhilePlayerNotInRangeDecorator");
         base.ReflectForwards(target, 38, "IfRandomDecorator");
         base.ReflectForwards(target, 35, "IfNotFlyingDecorator");
         base.ReflectForwards(target, 33, "IfFlyingDecorator");
      }
   }

   /// <summary>
   /// Passes each of the fifty-one forward fields by reference, together with target, to
   /// Resources.ClearDelegate. The per-component state and the subtrees are not touched.
   /// </summary>
   public override void ResetForwards(object target)
   {

      Resources.ClearDelegate(ref AIFStop, target);
      Resources.ClearDelegate(ref ATFStop, target);
      Resources.ClearDelegate(ref ARFStop, target);

      Resources.ClearDelegate(ref AIFStartAnimation, target);
      Resources.ClearDelegate(ref ATFStartAnimation, target);
      Resources.ClearDelegate(ref ARFStartAnimation, target);

      Resources.ClearDelegate(ref AIFWait, target);
      Resources.ClearDelegate(ref ATFWait, target);
      Resources.ClearDelegate(ref ARFWait, target);

      Resources.ClearDelegate(ref AIFWalkRandomDir, target);
      Resources.ClearDelegate(ref ATFWalkRandomDir, target);
      Resources.ClearDelegate(ref ARFWalkRandomDir, target);

      Resources.ClearDelegate(ref AIFFlyRandomDir, target);
      Resources.ClearDelegate(ref ATFFlyRandomDir, target);
      Resources.ClearDelegate(ref ARFFlyRandomDir, target);

      Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
      Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
      Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);

      Resources.ClearDelegate(ref AIFStopFlying, target);
      Resources.ClearDelegate(ref ATFStopFlying, target);
      Resources.ClearDelegate(ref ARFStopFlying, target);

      Resources.ClearDelegate(ref AIFFacePlayer, target);
      Resources.ClearDelegate(ref ATFFacePlayer, target);
      Resources.ClearDelegate(ref ARFFacePlayer, target);

      Resources.ClearDelegate(ref AIFJump, target);
      Resources.ClearDelegate(ref ATFJump, target);
      Resources.ClearDelegate(ref ARFJump, target);

      Resources.ClearDelegate(ref AIFFly, target);
      Resources.ClearDelegate(ref ATFFly, target);
      Resources.ClearDelegate(ref ARFFly, target);

      Resources.ClearDelegate(ref DIFDuration, target);
      Resources.ClearDelegate(ref DTFDuration, target);
      Resources.ClearDelegate(ref DRFDuration, target);

      Resources.ClearDelegate(ref DIFIfGrounded, target);
      Resources.ClearDelegate(ref DTFIfGrounded, target);
      Resources.ClearDelegate(ref DRFIfGrounded, target);

      Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
      Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
      Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);

      Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
      Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
      Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);

      Resources.ClearDelegate(ref DIFIfRandom, target);
      Resources.ClearDelegate(ref DTFIfRandom, target);
      Resources.ClearDelegate(ref DRFIfRandom, target);

      Resources.ClearDelegate(ref DIFIfNotFlying, target);
      Resources.ClearDelegate(ref DTFIfNotFlying, target);
      Resources.ClearDelegate(ref DRFIfNotFlying, target);

      Resources.ClearDelegate(ref DIFIfFlying, target);
      Resources.ClearDelegate(ref DTFIfFlying, target);
      Resources.ClearDelegate(ref DRFIfFlying, target);

   }

   /// <summary>
   /// Root sequence over Tick1, Tick10 and Tick19. When a child succeeds it moves on to the next
   /// child but returns Running, so each child boundary costs one Tick call. With every child
   /// succeeding at once, calls one and two return Running and call three runs Reset0 and returns
   /// Success. A Failure from any child resets the whole root and fails.
   /// </summary>
   private BehaveResult Tick0(Tree sender)
   {
      // rst0 is raised on every entry so that Reset0 knows this component has state to clear.
      rst0 = true;
      SetActiveComponent(0);
      BehaveResult childStatus;
      switch (idx0)
      {
         case 0: childStatus = Tick1(sender); break;
         case 1: childStatus = Tick10(sender); break;
         case 2: childStatus = Tick19(sender); break;
         // An index beyond the three children resets the sequence and reports Success without
         // ticking anything.
         default: 
            Reset0(sender);
            return BehaveResult.Success;
      }
      switch (childStatus)
      {
         case BehaveResult.Success:
            idx0++;
            if (idx0 >= 3)
            {
               Reset0(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;

         case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;

         // Running leaves idx0 in place, so the same child is ticked again on the next call.
         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Resets the index, then all three child branches. Each child Reset returns at once if that
   /// child was not ticked since its last reset, so a second call does nothing.
   /// </summary>
   private void Reset0(Tree sender)
   {
      if (!rst0) return;
      idx0 = 0;
      Reset1(sender);
      Reset10(sender);
      Reset19(sender);
      rst0 = false;
   }

   /// <summary>
   /// Decorator component for id 35 guarding sequence Tick2. The decorator's TickAgent result
   /// chooses the path. Success ticks the child and passes its end result up. Failure skips the
   /// child but reports Success so the root still advances. Any other result ticks the child on
   /// each call and restarts it whenever it finishes, while this component keeps returning Running.
   /// </summary>
   private BehaveResult Tick1(Tree sender)
   {
      rst1 = true;
      SetActiveComponent(1);
      // The decorator is ticked first on every call, with init1 true only on its first call since
      // the last reset. LastTickedDecorator is set on the sender, not on this tree.
      BehaveResult cdrStatus = sender.TickAgent(35, init1, sender, string.Empty, 0); sender.LastTickedDecorator = 35;
      switch (cdrStatus)
      {
         // On decorator Success, the child's final result ends the component. Reset1 resets
         // decorator and child together, so the decorator starts fresh with init1 true the next
         // time this component runs.
         case BehaveResult.Success:
            switch (Tick2(sender))
            {
               case BehaveResult.Failure:
                  Reset1(sender);
                  return BehaveResult.Failure;

               case BehaveResult.Success:

                  Reset1(sender);
                  return BehaveResult.Success;

               default:
                  init1 = false;
                  return BehaveResult.Running;
            }

         // Failure of the decorator becomes Success of the component. For example, if id 35 fails
         // on the first Tick, Tick0 moves idx0 to 1, returns Running, and the Tick10 branch runs
         // on the next call.
         case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;

         // While the decorator keeps running, a finished child is reset with Reset2 alone, not
         // Reset1. The decorator therefore stays active with init1 false, and the child sequence
         // starts again from its first step on the next call.
         default:
            switch (Tick2(sender))
            {
               case BehaveResult.Failure:
               case BehaveResult.Success:
                  Reset2(sender);
                  break;
            }
         init1 = false;
         return BehaveResult.Running;
      }
   }

   /// <summary>
   /// init1 goes back to true, and the decorator's reset runs before its child is reset.
   /// </summary>
   private void Reset1(Tree sender)
   {
      if (!rst1) return;
      init1 = true;
      sender.ResetAgent(35, sender, string.Empty, 0);
      Reset2(sender);
      rst1 = false;

   }

   /// <summary>
   /// Sequence of the id 46 branch, Tick3, and the id 47 branch, Tick8. Like Tick0 it advances one
   /// child per call; Failure of either child resets both and fails.
   /// </summary>
   private BehaveResult Tick2(Tree sender)
   {
      rst2 = true;
      SetActiveComponent(2);
      BehaveResult childStatus;
      switch (idx2)
      {
         case 0: childStatus = Tick3(sender); break;
         case 1: childStatus = Tick8(sender); break;
         default: 
            Reset2(sender);
            return BehaveResult.Success;
      }
      switch (childStatus)
      {
         case BehaveResult.Success:
            idx2++;
            if (idx2 >= 2)
            {
               Reset2(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;

         case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset2(Tree sender)
   {
      if (!rst2) return;
      idx2 = 0;
      Reset3(sender);
      Reset8(sender);
      rst2 = false;
   }

   /// <summary>
   /// Decorator component for id 46, called with float parameter 6 and guarding sequence Tick4. It
   /// follows the same three-way result handling as Tick1.
   /// </summary>
   private BehaveResult Tick3(Tree sender)
   {
      rst3 = true;
      SetActiveComponent(3);
      // The same float value 6 is passed again in Reset3, so the decorator sees identical
      // parameters on tick and on reset.
      BehaveResult cdrStatus = sender.TickAgent(46, init3, sender, string.Empty, 6); sender.LastTickedDecorator = 46;
      switch (cdrStatus)
      {
         case BehaveResult.Success:
            switch (Tick4(sender))
            {
               case BehaveResult.Failure:
                  Reset3(sender);
                  return BehaveResult.Failure;

               case BehaveResult.Success:

                  Reset3(sender);
                  return BehaveResult.Success;

               default:
                  init3 = false;
                  return BehaveResult.Running;
            }

         case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Success;

         default:
            switch (Tick4(sender))
            {
               case BehaveResult.Failure:
               case BehaveResult.Success:
                  Reset4(sender);
                  break;
            }
         init3 = false;
         return BehaveResult.Running;
      }
   }

   private void Reset3(Tree sender)
   {
      if (!rst3) return;
      init3 = true;
      sender.ResetAgent(46, sender, string.Empty, 6);
      Reset4(sender);
      rst3 = false;

   }

   /// <summary>
   /// Sequence of Tick5, Tick6 and Tick7 that, unlike Tick0 and Tick2, re-enters itself after a
   /// child succeeds, so several steps can finish in one call. Example: if ids 25, 23 and 11 all
   /// return Success at once, one call runs all three, idx4 reaches 3, Reset4 runs, and Success is
   /// returned.
   /// </summary>
   private BehaveResult Tick4(Tree sender)
   {
      rst4 = true;
      SetActiveComponent(4);
      BehaveResult childStatus;
      switch (idx4)
      {
         case 0: childStatus = Tick5(sender); break;
         case 1: childStatus = Tick6(sender); break;
         case 2: childStatus = Tick7(sender); break;
         default: 
            Reset4(sender);
            return BehaveResult.Success;
      }
      switch (childStatus)
      {
         case BehaveResult.Success:
            idx4++;
            if (idx4 >= 3)
            {
               Reset4(sender);
               return BehaveResult.Success;
            }
            // Recursion moves on to the next child within this same call instead of waiting for
            // the next Tick. Its depth is bounded by the three children.
            return Tick4(sender);

         case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;

         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// The index is cleared before the children, so a reset in the middle of the sequence restarts
   /// it from its first child.
   /// </summary>
   private void Reset4(Tree sender)
   {
      if (!rst4) return;
      idx4 = 0;
      Reset5(sender);
      Reset6(sender);
      Reset7(sender);
      rst4 = false;
   }

   /// <summary>
   /// Leaf component running action id 25 with no parameters. The action's result is passed
   /// straight up, and Success or Failure resets the leaf.
   /// </summary>
   private BehaveResult Tick5(Tree sender)
   {
      rst5 = true;
      SetActiveComponent(5);
      BehaveResult caStatus = sender.TickAgent(25, init5, sender, string.Empty, 0); sender.LastTickedAction = 25;
      // Only a Running result clears init5. After any finished result it stays true, so the next
      // run of this component treats the action as starting again.
      init5 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset5(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Returns early for a leaf that has not run; otherwise it restores init5 and calls ResetAgent
   /// with the same id and parameters that TickAgent received.
   /// </summary>
   private void Reset5(Tree sender)
   {
      if (!rst5) return;
      init5 = true;
      sender.ResetAgent(25, sender, string.Empty, 0);
      rst5 = false;

   }

   /// <summary>
   /// Leaf for action id 23 with the string parameter "idle", which it also passes to ResetAgent;
   /// otherwise handled exactly like Tick5.
   /// </summary>
   private BehaveResult Tick6(Tree sender)
   {
      rst6 = true;
      SetActiveComponent(6);
      BehaveResult caStatus = sender.TickAgent(23, init6, sender, "idle", 0); sender.LastTickedAction = 23;
      init6 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset6(Tree sender)
   {
      if (!rst6) return;
      init6 = true;
      sender.ResetAgent(23, sender, "idle", 0);
      rst6 = false;

   }

   /// <summary>
   /// Leaf for action id 11 with no parameters, handled like Tick5; its Success completes the Tick4
   /// sequence.
   /// </summary>
   private BehaveResult Tick7(Tree sender)
   {
      rst7 = true;
      SetActiveComponent(7);
      BehaveResult caStatus = sender.TickAgent(11, init7, sender, string.Empty, 0); sender.LastTickedAction = 11;
      init7 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset7(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset7(Tree sender)
   {
      if (!rst7) return;
      init7 = true;
      sender.ResetAgent(11, sender, string.Empty, 0);
      rst7 = false;

   }

   /// <summary>
   /// Decorator component for id 47 with float parameter 6, guarding the subtree component Tick9.
   /// It uses the same result handling as Tick1.
   /// </summary>
   private BehaveResult Tick8(Tree sender)
   {
      rst8 = true;
      SetActiveComponent(8);
      BehaveResult cdrStatus = sender.TickAgent(47, init8, sender, string.Empty, 6); sender.LastTickedDecorator = 47;
      switch (cdrStatus)
      {
         case BehaveResult.Success:
            switch (Tick9(sender))
            {
               case BehaveResult.Failure:
                  Reset8(sender);
                  return BehaveResult.Failure;

               case BehaveResult.Success:

                  Reset8(sender);
                  return BehaveResult.Success;

               default:
                  init8 = false;
                  return BehaveResult.Running;
            }

         case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Success;

         default:
            switch (Tick9(sender))
            {
               case BehaveResult.Failure:
               case BehaveResult.Success:
                  Reset9(sender);
                  break;
            }
         init8 = false;
         return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Resets the decorator through ResetAgent, then the subtree component.
   /// </summary>
   private void Reset8(Tree sender)
   {
      if (!rst8) return;
      init8 = true;
      sender.ResetAgent(47, sender, string.Empty, 6);
      Reset9(sender);
      rst8 = false;

   }

   /// <summary>
   /// Hands the call to subtree ref9, passing the sender's active agent, the sender itself and its
   /// active data. The subtree's Success or Failure resets it and is returned unchanged, and
   /// Running is passed up as Running.
   /// </summary>
   private BehaveResult Tick9(Tree sender)
   {
      rst9 = true;
      SetActiveComponent(9);
      // For a sender of this class, ActiveAgent and ActiveData are non-null only while its own
      // Tick or Reset is running.
      BehaveResult momStatus = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (momStatus)
      {
         case BehaveResult.Failure:
            Reset9(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset9(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Skipped when the subtree has not been ticked since the last reset; otherwise the subtree's
   /// own Reset is called with the sender's agent and data.
   /// </summary>
   private void Reset9(Tree sender)
   {
      if (!rst9) return;
      ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst9 = false;

   }

   /// <summary>
   /// Second root child: decorator component for id 33 guarding sequence Tick11, with the same
   /// three-way handling as Tick1. A failing decorator therefore lets the root move on to Tick19 on
   /// the next call.
   /// </summary>
   private BehaveResult Tick10(Tree sender)
   {
      rst10 = true;
      SetActiveComponent(10);
      BehaveResult cdrStatus = sender.TickAgent(33, init10, sender, string.Empty, 0); sender.LastTickedDecorator = 33;
      switch (cdrStatus)
      {
         case BehaveResult.Success:
            switch (Tick11(sender))
            {
               case BehaveResult.Failure:
                  Reset10(sender);
                  return BehaveResult.Failure;

               case BehaveResult.Success:

                  Reset10(sender);
                  return BehaveResult.Success;

               default:
                  init10 = false;
                  return BehaveResult.Running;
            }

         case BehaveResult.Failure:
            Reset10(sender);
            return BehaveResult.Success;

         default:
            switch (Tick11(sender))
            {
               case BehaveResult.Failure:
               case BehaveResult.Success:
                  Reset11(sender);
                  break;
            }
         init10 = false;
         return BehaveResult.Running;
      }
   }

   private void Reset10(Tree sender)
   {
      if (!rst10) return;
      init10 = true;
      sender.ResetAgent(33, sender, string.Empty, 0);
      Reset11(sender);
      rst10 = false;

   }

   /// <summary>
   /// Sequence of Tick12, guarded by id 46, and Tick17, guarded by id 47, advancing one child per
   /// call like Tick2.
   /// </summary>
   private BehaveResult Tick11(Tree sender)
   {
      rst11 = true;
      SetActiveComponent(11);
      BehaveResult childStatus;
      switch (idx11)
      {
         case 0: childStatus = Tick12(sender); break;
         case 1: childStatus = Tick17(sender); break;
         default: 
            Reset11(sender);
            return BehaveResult.Success;
      }
      switch (childStatus)
      {
         case BehaveResult.Success:
            idx11++;
            if (idx11 >= 2)
            {
               Reset11(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;

         case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Failure;

         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Clears the index and resets both guarded children. Each child Reset also resets its own
   /// decorator through ResetAgent.
   /// </summary>
   private void Reset11(Tree sender)
   {
      if (!rst11) return;
      idx11 = 0;
      Reset12(sender);
      Reset17(sender);
      rst11 = false;
   }

   /// <summary>
   /// Decorator component for id 46 with float parameter 6, guarding sequence Tick13. It mirrors
   /// Tick3 in the first branch but keeps its own init12 and rst12 state.
   /// </summary>
   private BehaveResult Tick12(Tree sender)
   {
      rst12 = true;
      SetActiveComponent(12);
      BehaveResult cdrStatus = sender.TickAgent(46, init12, sender, string.Empty, 6); sender.LastTickedDecorator = 46;
      switch (cdrStatus)
      {
         case BehaveResult.Success:
            switch (Tick13(sender))
            {
               case BehaveResult.Failure:
                  Reset12(sender);
                  return BehaveResult.Failure;

               case BehaveResult.Success:

                  Reset12(sender);
                  return BehaveResult.Success;

               default:
                  init12 = false;
                  return BehaveResult.Running;
            }

         case BehaveResult.Failure:
            Reset12(sender);
            return BehaveResult.Success;

         default:
            switch (Tick13(sender))
            {
               case BehaveResult.Failure:
               case BehaveResult.Success:
                  Reset13(sender);
                  break;
            }
         init12 = false;
         return BehaveResult.Running;
      }
   }

   private void Reset12(Tree sender)
   {
      if (!rst12) return;
      init12 = true;
      sender.ResetAgent(46, sender, string.Empty, 6);
      Reset13(sender);
      rst12 = false;

   }

   /// <summary>
   /// Self-re-entering sequence like Tick4, over action id 25, action id 23 with "fly", and action
   /// id 11. Steps that succeed at once all complete within one call.
   /// </summary>
   private BehaveResult Tick13(Tree sender)
   {
      rst13 = true;
      SetActiveComponent(13);
      BehaveResult childStatus;
      switch (idx13)
      {
         case 0: childStatus = Tick14(sender); break;
         case 1: childStatus = Tick15(sender); break;
         case 2: childStatus = Tick16(sender); break;
         default: 
            Reset13(sender);
            return BehaveResult.Success;
      }
      switch (childStatus)
      {
         case BehaveResult.Success:
            idx13++;
            if (idx13 >= 3)
            {
               Reset13(sender);
               return BehaveResult.Success;
            }
            return Tick13(sender);

         case BehaveResult.Failure:
            Reset13(sender);
            return BehaveResult.Failure;

         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Clears the index before resetting the three leaves, so a reset in the middle of the sequence
   /// restarts it from action id 25.
   /// </summary>
   private void Reset13(Tree sender)
   {
      if (!rst13) return;
      idx13 = 0;
      Reset14(sender);
      Reset15(sender);
      Reset16(sender);
      rst13 = false;
   }

   /// <summary>
   /// Leaf for action id 25, handled like Tick5 but with its own init14 and rst14, so the two uses
   /// of id 25 in this tree keep separate state.
   /// </summary>
   private BehaveResult Tick14(Tree sender)
   {
      rst14 = true;
      SetActiveComponent(14);
      BehaveResult caStatus = sender.TickAgent(25, init14, sender, string.Empty, 0); sender.LastTickedAction = 25;
      init14 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset14(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset14(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset14(Tree sender)
   {
      if (!rst14) return;
      init14 = true;
      sender.ResetAgent(25, sender, string.Empty, 0);
      rst14 = false;

   }

   /// <summary>
   /// Leaf for action id 23 with the string parameter "fly", passed identically to TickAgent and to
   /// ResetAgent.
   /// </summary>
   private BehaveResult Tick15(Tree sender)
   {
      rst15 = true;
      SetActiveComponent(15);
      BehaveResult caStatus = sender.TickAgent(23, init15, sender, "fly", 0); sender.LastTickedAction = 23;
      init15 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset15(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset15(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset15(Tree sender)
   {
      if (!rst15) return;
      init15 = true;
      sender.ResetAgent(23, sender, "fly", 0);
      rst15 = false;

   }

   /// <summary>
   /// Leaf for action id 11 with no parameters; its Success completes the Tick13 sequence.
   /// </summary>
   private BehaveResult Tick16(Tree sender)
   {
      rst16 = true;
      SetActiveComponent(16);
      BehaveResult caStatus = sender.TickAgent(11, init16, sender, string.Empty, 0); sender.LastTickedAction = 11;
      init16 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset16(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset16(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset16(Tree sender)
   {
      if (!rst16) return;
      init16 = true;
      sender.ResetAgent(11, sender, string.Empty, 0);
      rst16 = false;

   }

   /// <summary>
   /// Decorator component for id 47 with float parameter 6, guarding the subtree component Tick18;
   /// it mirrors Tick8.
   /// </summary>
   private BehaveResult Tick17(Tree sender)
   {
      rst17 = true;
      SetActiveComponent(17);
      BehaveResult cdrStatus = sender.TickAgent(47, init17, sender, string.Empty, 6); sender.LastTickedDecorator = 47;
      switch (cdrStatus)
      {
         case BehaveResult.Success:
            switch (Tick18(sender))
            {
               case BehaveResult.Failure:
                  Reset17(sender);
                  return BehaveResult.Failure;

               case BehaveResult.Success:

                  Reset17(sender);
                  return BehaveResult.Success;

               default:
                  init17 = false;
                  return BehaveResult.Running;
            }

         case BehaveResult.Failure:
            Reset17(sender);
            return BehaveResult.Success;

         default:
            switch (Tick18(sender))
            {
               case BehaveResult.Failure:
               case BehaveResult.Success:
                  Reset18(sender);
                  break;
            }
         init17 = false;
         return BehaveResult.Running;
      }
   }

   private void Reset17(Tree sender)
   {
      if (!rst17) return;
      init17 = true;
      sender.ResetAgent(47, sender, string.Empty, 6);
      Reset18(sender);
      rst17 = false;

   }

   /// <summary>
   /// Ticks subtree ref18 the same way Tick9 ticks ref9. SetActiveComponent(18) exposes ref18
   /// through ActiveReferenceTree until another component is entered.
   /// </summary>
   private BehaveResult Tick18(Tree sender)
   {
      rst18 = true;
      SetActiveComponent(18);
      BehaveResult momStatus = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (momStatus)
      {
         case BehaveResult.Failure:
            Reset18(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset18(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset18(Tree sender)
   {
      if (!rst18) return;
      ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst18 = false;

   }

   /// <summary>
   /// Third root child: decorator component for id 38, passed float parameter 0.2f on both tick and
   /// reset, guarding sequence Tick20. A failing decorator still reports Success, so Tick0 reaches
   /// idx0 3, runs Reset0 and succeeds.
   /// </summary>
   private BehaveResult Tick19(Tree sender)
   {
      rst19 = true;
      SetActiveComponent(19);
      BehaveResult cdrStatus = sender.TickAgent(38, init19, sender, string.Empty, 0.2f); sender.LastTickedDecorator = 38;
      switch (cdrStatus)
      {
         case BehaveResult.Success:
            switch (Tick20(sender))
            {
               case BehaveResult.Failure:
                  Reset19(sender);
                  return BehaveResult.Failure;

               case BehaveResult.Success:

                  Reset19(sender);
                  return BehaveResult.Success;

               default:
                  init19 = false;
                  return BehaveResult.Running;
            }

         // For example, with idx0 at 2 and id 38 returning Failure, Reset19 runs, this returns
         // Success, and the whole tree reports Success for that call.
         case BehaveResult.Failure:
            Reset19(sender);
            return BehaveResult.Success;

         default:
            switch (Tick20(sender))
            {
               case BehaveResult.Failure:
               case BehaveResult.Success:
                  Reset20(sender);
                  break;
            }
         init19 = false;
         return BehaveResult.Running;
      }
   }

   private void Reset19(Tree sender)
   {
      if (!rst19) return;
      init19 = true;
      sender.ResetAgent(38, sender, string.Empty, 0.2f);
      Reset20(sender);
      rst19 = false;

   }

   /// <summary>
   /// Self-re-entering sequence over action ids 16 and 12: if id 16 succeeds, id 12 is ticked in
   /// the same call, and their joint Success resets the sequence.
   /// </summary>
   private BehaveResult Tick20(Tree sender)
   {
      rst20 = true;
      SetActiveComponent(20);
      BehaveResult childStatus;
      switch (idx20)
      {
         case 0: childStatus = Tick21(sender); break;
         case 1: childStatus = Tick22(sender); break;
         default: 
            Reset20(sender);
            return BehaveResult.Success;
      }
      switch (childStatus)
      {
         case BehaveResult.Success:
            idx20++;
            if (idx20 >= 2)
            {
               Reset20(sender);
               return BehaveResult.Success;
            }
            return Tick20(sender);

         case BehaveResult.Failure:
            Reset20(sender);
            return BehaveResult.Failure;

         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Clears the index before resetting both leaves, so a later run starts again with action id 16.
   /// </summary>
   private void Reset20(Tree sender)
   {
      if (!rst20) return;
      idx20 = 0;
      Reset21(sender);
      Reset22(sender);
      rst20 = false;
   }

   /// <summary>
   /// Leaf for action id 16 with no parameters, handled like Tick5.
   /// </summary>
   private BehaveResult Tick21(Tree sender)
   {
      rst21 = true;
      SetActiveComponent(21);
      BehaveResult caStatus = sender.TickAgent(16, init21, sender, string.Empty, 0); sender.LastTickedAction = 16;
      init21 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset21(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset21(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   private void Reset21(Tree sender)
   {
      if (!rst21) return;
      init21 = true;
      sender.ResetAgent(16, sender, string.Empty, 0);
      rst21 = false;

   }

   /// <summary>
   /// Leaf for action id 12 with no parameters. Its Success completes Tick20 and, when the id 38
   /// decorator returned Success, Tick19 as well.
   /// </summary>
   private BehaveResult Tick22(Tree sender)
   {
      rst22 = true;
      SetActiveComponent(22);
      BehaveResult caStatus = sender.TickAgent(12, init22, sender, string.Empty, 0); sender.LastTickedAction = 12;
      init22 = caStatus == BehaveResult.Running ? false : true;
      switch (caStatus)
      {
         case BehaveResult.Failure:
            Reset22(sender);
            return BehaveResult.Failure;

         case BehaveResult.Success:
            Reset22(sender);
            return BehaveResult.Success;

         default:
            return BehaveResult.Running;
      }
   }

   /// <summary>
   /// Restores init22 and resets action id 12 only if this leaf ran since its last reset.
   /// </summary>
   private void Reset22(Tree sender)
   {
      if (!rst22) return;
      init22 = true;
      sender.ResetAgent(12, sender, string.Empty, 0);
      rst22 = false;

   }

}
