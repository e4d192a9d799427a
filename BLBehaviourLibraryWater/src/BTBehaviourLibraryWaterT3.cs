/*
 * A behaviour tree that runs two agent actions in order: action 8 with the string parameter
 * "swim", then action 5 with an empty string. A public Tick sets the shared agent, data and time,
 * steps the sequence through Tick0, then clears that state again. Each child calls back into
 * sender.TickAgent, which runs the init, tick and reset delegates stored by the Set*Forward
 * methods or ReflectForwards, or falls back to sender.ActiveAgent when none is set. A Reset that
 * arrives during a tick is held in resetRequest and carried out once that tick ends.
 */
using Behave.Runtime;
using System;

/// <summary>
/// BLBehaviourLibraryWater behaviour library.
/// </summary>
public class BTBehaviourLibraryWaterT3 : Tree
{
   #region Data

   /// <summary>
   /// The parameter fields hold values only while TickAgent or ResetAgent runs. Agent and data are
   /// set only while Tick or Reset runs. The tick time keeps the Resources.Time of the most recent
   /// Tick.
   /// </summary>
   private float activeFloatParameter;
   private IAgent activeAgent;
   private object activeData;
   private Tree activeReferenceTree;
   private float lastTickTime;
   private int lastTicked;

   // Control data
   private bool tickActive;
   /// <summary>
   /// Set by Reset when it is called while tickActive is true. Tick checks it after clearing
   /// tickActive and runs the held reset then.
   /// </summary>
   private bool resetRequest;
   /// <summary>
   /// Holds the init flag from the last TickAgent call, which TickInit reports. TickAgent does not
   /// clear it afterwards.
   /// </summary>
   private bool init;
   //--
   private int activeComponent = -1;
   /// <summary>
   /// The value -1 means no action is active. TickAgent and ResetAgent set it back to -1 before
   /// they return.
   /// </summary>
   private int activeID = -1;
   private string activeStringParameter = string.Empty;
   private BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
   private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
   private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
   //--
   // Forward holders
   TickForward AIFStartAnimation;
   /// <summary>
   /// Together with the field above, these six delegates hold one init, tick and reset forward for
   /// each action. An init forward runs only on init ticks, and a Failure from it ends the tick. A
   /// tick or reset forward replaces the agent's own Tick or Reset.
   /// </summary>
   TickForward ATFStartAnimation;
   ResetForward ARFStartAnimation;
   TickForward AIFEvadeTarget;
   TickForward ATFEvadeTarget;
   ResetForward ARFEvadeTarget;

      /// <summary>
      /// One init flag per child action. True means the next TickAgent call starts a new run.
      /// </summary>
      bool init1 = true;
      bool init2 = true;
   #endregion
   #region Constructor

   /// <summary>
   /// Chains to the two-argument constructor with reflectAgent true, so the agent's methods are
   /// bound as forwards.
   /// </summary>
   internal BTBehaviourLibraryWaterT3(IAgent agent) : this(agent, true)
   {

   }

   internal BTBehaviourLibraryWaterT3()
   {
      Core.Init();
   }

   internal BTBehaviourLibraryWaterT3(IAgent agent, bool reflectAgent)
   {
      Core.Init();
      if (resetRequest)
      {
      }
      Init(agent);
      if (reflectAgent)
      {
         // Reflect forwards in the intrfaced
         ReflectForwards(agent);
      }
   }

   #endregion
   #region Tree interface

   public override string Name
   {
      get { return "WATER/DuckEvade"; }
   }

   public override Type LibraryActions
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
      get { return 1f; }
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

   /// <summary>
   /// The setter also writes lastTicked, so LastTicked reports whichever action or decorator value
   /// was set last, as a plain int.
   /// </summary>
   public override int LastTickedAction
   {
      get { return (int)lastTickedAction; }
      set
      {
         lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
         lastTicked = (int)lastTickedAction;
      }
   }

   public override int LastTickedDecorator
   {
      get { return (int)lastTickedDecorator; }
      set
      {
         lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
         lastTicked = (int)lastTickedDecorator;
      }
   }

   public override float LastTickTime
   {
      get { return lastTickTime; }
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

   #region Improved debug support

   public override int DataSize
   {
      get { return 46; }
   }

   public override bool DebugAvailable
   {
      get { return false; }
   }

   public override byte[] AssetData
   {
      get { return null; }
   }

   public override bool Plugged { get => true; set { } }

   #endregion

   /// <summary>
   /// Records the component index, 0 to 2 in this tree. Every id falls to the default case, so
   /// activeReferenceTree becomes null.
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
   /// tickActive stays true for the whole of Tick0. A Reset called from inside a forward therefore
   /// only sets resetRequest instead of resetting the nodes being ticked.
   /// </summary>
   public override BehaveResult Tick(IAgent agent, Tree sender, object data)
   {
      tickActive = true;
         // Transfer params to shared data
         activeAgent = agent;
         activeData = data;
         lastTickTime = Resources.Time;
         BehaveResult tickStatus = Tick0(sender);
      activeData = null;
      activeAgent = null;
      tickActive = false;
      //------------------------
      if (resetRequest)
      {
         Reset(agent, sender, data);
      }
      return tickStatus;
   }

   /// <summary>
   /// Called outside a tick, this resets the sequence and its children. It then sets the last
   /// ticked action, decorator and context back to Unknown.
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
      lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
      activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
   }

   /// <summary>
   /// Example for id 8 with init true: if the init forward returns Failure, the result is Failure
   /// and the tick forward is skipped. Otherwise the tick forward's result is used. With no tick
   /// forward, sender.ActiveAgent.Tick decides. An unknown id logs an error and fails.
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
         case 8:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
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
         case 5:
            if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFEvadeTarget != null)
            {
               result = ATFEvadeTarget(sender);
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
      // Clears the call parameters so they are only visible during the call. The init field keeps
      // its value.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
      return result;
   }

   /// <summary>
   /// When a reset forward exists, the early return clears only activeID. The string and float
   /// parameters keep their values until the next call.
   /// </summary>
   public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch (id)
      {
         case 8:
            if (ARFStartAnimation != null)
            {
               ARFStartAnimation(sender);
               activeID = -1;
               return;
            }
            break;
         case 5:
            if (ARFEvadeTarget != null)
            {
               ARFEvadeTarget(sender);
               activeID = -1;
               return;
            }
            break;
      }
      // Reached for ids without a reset forward, and also for unknown ids. Those are sent to the
      // agent's Reset without logging an error.
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
   }

   /// <summary>
   /// Returns false for any id other than 8 or 5. A null delegate is stored as it is, which empties
   /// that slot.
   /// </summary>
   public override bool SetInitForward(int id, TickForward init)
   {
      switch (id)
      {
         case 8:
            AIFStartAnimation = init;
            break;
         case 5:
            AIFEvadeTarget = init;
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
         case 8:
            ATFStartAnimation = tick;
            break;
         case 5:
            ATFEvadeTarget = tick;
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
         case 8:
            ARFStartAnimation = reset;
            break;
         case 5:
            ARFEvadeTarget = reset;
            break;
         default:
            return false;
      }
      return true;
   }

   /// <summary>
   /// A null target is ignored. Otherwise each action id is passed with its action name to the
   /// three-argument overload.
   /// </summary>
   public override void ReflectForwards(object target)
   {
      if (target == null)
      {
         return;
      }
      ReflectForwards(target, 8, "StartAnimationAction");
      ReflectForwards(target, 5, "EvadeTargetAction");
   }

   /// <summary>
   /// Passes each of the six delegate slots by reference, so the helper can update them with
   /// respect to target.
   /// </summary>
   public override void ResetForwards(object target)
   {
      Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
      Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
      Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
      Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
      Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
      Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
   }

   #endregion
   #region Tick/Reset subtree methods

   /// <summary>
   /// idx0 is the index of the current child in the sequence. rst0 records that the sequence has
   /// ticked since its last reset, so Reset0 does nothing otherwise.
   /// </summary>
   int idx0;
   bool rst0;
   BehaveResult Tick0(Tree sender)
   {
      rst0 = true;
      SetActiveComponent(0);
   // Sequence node node_8
      BehaveResult tree = BehaveResult.Failure;
      // Trace: with idx0 at 0, Tick1 returns Success, idx0 becomes 1 and the tree returns Running.
      // On the next Tick, Tick2 returns Success, idx0 reaches 2, and the sequence resets and
      // returns Success.
      switch (idx0)
      {
         case 0:
            tree = Tick1(sender);
            break;
               case 1:
            tree = Tick2(sender);
            break;
         // An index outside 0 to 1 counts as a finished sequence. The tree resets and reports
         // Success.
         default:
            Reset0(sender);
            return BehaveResult.Success;
      }
         switch (tree)
         {
            case BehaveResult.Success: 
               idx0++;
               if (idx0 >= 2)
               {
                  Reset0(sender);
                  return BehaveResult.Success;
               }
               return BehaveResult.Running;
            // A Failure from either child resets the whole sequence. The next Tick starts again at
            // action 8.
            case BehaveResult.Failure:
               Reset0(sender);
               return BehaveResult.Failure;
            default:
               return BehaveResult.Running;
         }
   }

   /// <summary>
   /// Sets the index back to the first child before resetting both children. Each child's reset
   /// only acts if that child has ticked since its own last reset.
   /// </summary>
   void Reset0(Tree sender)
   {
      if (!rst0)
      {
         return;
      }
      idx0 = 0;
      Reset1(sender);
      Reset2(sender);
      rst0 = false;
   }

   bool rst1;
   /// <summary>
   /// Ticks through sender rather than directly. When sender is this tree, the call reaches the
   /// forward dispatch in TickAgent.
   /// </summary>
   BehaveResult Tick1(Tree sender)
   {
      rst1 = true;
      SetActiveComponent(1);
   // Agent node_9
      BehaveResult agent = BehaveResult.Failure;
      agent = sender.TickAgent(8, init1, sender, "swim", 0);
      sender.LastTickedAction = 8;
      // Stays false while the action returns Running, so the init forward runs only on the first
      // tick of each run.
      init1 = agent != BehaveResult.Running;
      if (agent == BehaveResult.Success)
      {
         // Finishing the action, with either Success or Failure, also calls ResetAgent for it. The
         // action's reset therefore runs after every completed run.
         Reset1(sender);
         return BehaveResult.Success;
      }
      if (agent == BehaveResult.Failure)
      {
         Reset1(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }

   void Reset1(Tree sender)
   {
      if (!rst1)
      {
         return;
      }
      init1 = true;
   // Uses the same id and "swim" parameter as the tick, so the reset is sent to the same forward
   // or agent action.
   sender.ResetAgent(8, sender, "swim", 0);
      rst1 = false;
   }

   bool rst2;
   BehaveResult Tick2(Tree sender)
   {
      rst2 = true;
      SetActiveComponent(2);
   // Agent node_11
      BehaveResult agent = BehaveResult.Failure;
      // Works like Tick1 for action 5, with an empty string parameter, its own init2 flag and its
      // own reset guard.
      agent = sender.TickAgent(5, init2, sender, string.Empty, 0);
      sender.LastTickedAction = 5;
      init2 = agent != BehaveResult.Running;
      if (agent == BehaveResult.Success)
      {
         Reset2(sender);
         return BehaveResult.Success;
      }
      if (agent == BehaveResult.Failure)
      {
         Reset2(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }

   void Reset2(Tree sender)
   {
      if (!rst2)
      {
         return;
      }
      init2 = true;
   // Sets init2 back to true first, so the next tick of action 5 is an init tick again.
   sender.ResetAgent(5, sender, string.Empty, 0);
      rst2 = false;
   }
   #endregion
}
