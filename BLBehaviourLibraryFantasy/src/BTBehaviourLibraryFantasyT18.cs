/*
 * Implements a behaviour tree named FANTASY/VisitorsNeutral. Each Tick advances it one step
 * through nested sequences, decorators, one action and six embedded subtrees, and Reset rewinds
 * it. Every node is a private TickN/ResetN pair. Sequences keep a cursor field, and decorators and
 * the action keep an init flag. Every node sets an rst flag when ticked, so its reset does work
 * only when the node has run since its last reset. Leaf work happens elsewhere: nodes call
 * TickAgent and ResetAgent on the sender tree. Those methods route an id to the delegates
 * installed by the Set*Forward methods or ReflectForwards, or else to the agent. A Reset that
 * arrives during a Tick is deferred until that Tick finishes.
 */
using System;
using Behave.Runtime;
/// <summary>
/// All progress lives in instance fields: node cursors, init and reset flags, and the embedded
/// subtree instances. Two agents sharing one instance would therefore share one position in the
/// tree.
/// </summary>
public class BTBehaviourLibraryFantasyT18 : Tree
{
   /// <summary>
   /// Number of the node passed to SetActiveComponent most recently. It is -1 until the first tick,
   /// and it keeps the last node's number after Tick returns because nothing clears it.
   /// </summary>
   private int activeComponent = -1;
   /// <summary>
   /// Id being dispatched by TickAgent or ResetAgent. It is set at entry and put back to -1 when
   /// the call ends, so it reads -1 between calls.
   /// </summary>
   private int activeID = -1;
   /// <summary>
   /// String and float parameters of the current TickAgent or ResetAgent call. They can be read
   /// through ActiveStringParameter and ActiveFloatParameter while a forward delegate or the agent
   /// runs, and TickAgent resets them to empty and 0 on exit.
   /// </summary>
   private string activeStringParameter = string.Empty;
   private float activeFloatParameter;
   /// <summary>
   /// Agent and data of the Tick or Reset in progress. Both fields are null outside those calls,
   /// because each of those methods clears them before returning.
   /// </summary>
   private IAgent activeAgent;
   private object activeData;
   /// <summary>
   /// Embedded subtree of the node now ticking, or null when that node ticks none.
   /// SetActiveComponent chooses it.
   /// </summary>
   private Tree activeReferenceTree;
   /// <summary>
   /// Value of Resources.Time taken at the start of the most recent Tick.
   /// </summary>
   private float lastTickTime;
   /// <summary>
   /// Both the LastTickedAction and LastTickedDecorator setters write here, so this field holds
   /// whichever kind of id was written last.
   /// </summary>
   private int lastTicked;
   /// <summary>
   /// Set from outside through ActiveContext; Reset returns it to Unknown.
   /// </summary>
   private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
   private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
   private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
   /// <summary>
   /// True only while Tick is running. Reset checks it and postpones itself instead of rewinding
   /// nodes that are still on the call stack.
   /// </summary>
   private bool tickActive;
   /// <summary>
   /// Set when Reset is called during a Tick. Tick checks it after the pass and then performs the
   /// postponed reset.
   /// </summary>
   private bool resetRequest;
   /// <summary>
   /// Init flag of the latest TickAgent call, exposed as TickInit. It is not cleared when the call
   /// ends.
   /// </summary>
   private bool init;
   /// <summary>
   /// Each dispatch id has three optional delegates: an init forward, a tick forward and a reset
   /// forward. The init forward runs only when a node passes init true, and its Failure ends the
   /// call. The tick forward supplies the result, and ResetAgent uses the reset forward. A null
   /// slot falls back to the agent on the sender tree.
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
   private TickForward AIFWalkRandomDir;
   private TickForward ATFWalkRandomDir;
   private ResetForward ARFWalkRandomDir;
   private TickForward AIFDieEffect;
   private TickForward ATFDieEffect;
   private ResetForward ARFDieEffect;
   private TickForward AIFNotifyDeath;
   private TickForward ATFNotifyDeath;
   private ResetForward ARFNotifyDeath;
   private TickForward AIFDestroy;
   private TickForward ATFDestroy;
   private ResetForward ARFDestroy;
   private TickForward AIFAdjustExperience;
   private TickForward ATFAdjustExperience;
   private ResetForward ARFAdjustExperience;
   private TickForward AIFStartAnimationOnce;
   private TickForward ATFStartAnimationOnce;
   private ResetForward ARFStartAnimationOnce;
   private TickForward AIFTeleportToTarget;
   private TickForward ATFTeleportToTarget;
   private ResetForward ARFTeleportToTarget;
   private TickForward AIFLookAtTarget;
   private TickForward ATFLookAtTarget;
   private ResetForward ARFLookAtTarget;
   private TickForward AIFSeekTarget;
   private TickForward ATFSeekTarget;
   private ResetForward ARFSeekTarget;
   private TickForward AIFAttack;
   private TickForward ATFAttack;
   private ResetForward ARFAttack;
   private TickForward AIFEvadeTarget;
   private TickForward ATFEvadeTarget;
   private ResetForward ARFEvadeTarget;
   private TickForward AIFSendMessage;
   private TickForward ATFSendMessage;
   private ResetForward ARFSendMessage;
   /// <summary>
   /// Decorator slots follow the same three-delegate pattern as the action slots above, keyed by
   /// decorator ids.
   /// </summary>
   private TickForward DIFDuration;
   private TickForward DTFDuration;
   private ResetForward DRFDuration;
   private TickForward DIFWhileTargetNotInRange;
   private TickForward DTFWhileTargetNotInRange;
   private ResetForward DRFWhileTargetNotInRange;
   private TickForward DIFWhileTargetInRange;
   private TickForward DTFWhileTargetInRange;
   private ResetForward DRFWhileTargetInRange;
   private TickForward DIFWhileHealth;
   private TickForward DTFWhileHealth;
   private ResetForward DRFWhileHealth;
   private TickForward DIFWhileNotHealth;
   private TickForward DTFWhileNotHealth;
   private ResetForward DRFWhileNotHealth;
   private TickForward DIFWhileAlive;
   private TickForward DTFWhileAlive;
   private ResetForward DRFWhileAlive;
   private TickForward DIFWhileNotCreative;
   private TickForward DTFWhileNotCreative;
   private ResetForward DRFWhileNotCreative;
   private TickForward DIFWhileTargetIsPlayer;
   private TickForward DTFWhileTargetIsPlayer;
   private ResetForward DRFWhileTargetIsPlayer;
   private TickForward DIFWhileNotAngry;
   private TickForward DTFWhileNotAngry;
   private ResetForward DRFWhileNotAngry;
   private TickForward DIFWhileTargetIsMob;
   private TickForward DTFWhileTargetIsMob;
   private ResetForward DRFWhileTargetIsMob;
   private TickForward DIFWhileAngry;
   private TickForward DTFWhileAngry;
   private ResetForward DRFWhileAngry;
   /// <summary>
   /// Cursor of the root sequence: 0 runs Tick1 and 1 runs Tick5. Reset0 puts it back to 0.
   /// </summary>
   private int idx0;
   /// <summary>
   /// Each rstN flag is set when node N ticks and cleared by ResetN. A reset of a node that has not
   /// run since its last reset therefore does nothing, and that node's agent reset is never sent
   /// twice in a row.
   /// </summary>
   private bool rst0;
   /// <summary>
   /// Each initN flag starts true and is passed to TickAgent as the init argument. It turns false
   /// once the node returns Running and goes back to true in ResetN, so init forwards fire on the
   /// first tick after each reset.
   /// </summary>
   private bool init1 = true;
   private bool rst1;
   /// <summary>
   /// Cursor of the sequence in Tick2: 0 runs Tick3 and 1 runs Tick4.
   /// </summary>
   private int idx2;
   private bool rst2;
   private bool init3 = true;
   private bool rst3;
   /// <summary>
   /// Embedded subtree ticked by Tick4. ref9 is a second, separate instance of the same type, so
   /// the two keep separate progress.
   /// </summary>
   private BTBehaviourLibraryFantasyT19 ref4 = new BTBehaviourLibraryFantasyT19();
   private bool rst4;
   /// <summary>
   /// Embedded subtree ticked by Tick5, the second step of the root sequence.
   /// </summary>
   private BTBehaviourLibraryFantasyT16 ref5 = new BTBehaviourLibraryFantasyT16();
   private bool rst5;
   private bool init6 = true;
   private bool rst6;
   /// <summary>
   /// Cursor of the three-step sequence in Tick7: 0 runs Tick6, 1 runs Tick10 and 2 runs Tick8.
   /// </summary>
   private int idx7;
   private bool rst7;
   private bool init8 = true;
   private bool rst8;
   private BTBehaviourLibraryFantasyT19 ref9 = new BTBehaviourLibraryFantasyT19();
   private bool rst9;
   private bool init10 = true;
   private bool rst10;
   /// <summary>
   /// Embedded subtree ticked by Tick11 under decorator 27. ref19 is another instance of the same
   /// type, used under decorator 21.
   /// </summary>
   private BTBehaviourLibraryFantasyT13 ref11 = new BTBehaviourLibraryFantasyT13();
   private bool rst11;
   /// <summary>
   /// Cursor of the sequence in Tick12: 0 runs Tick14 and 1 runs Tick13.
   /// </summary>
   private int idx12;
   private bool rst12;
   private bool init13 = true;
   private bool rst13;
   private bool init14 = true;
   private bool rst14;
   private bool init15 = true;
   private bool rst15;
   private bool init16 = true;
   private bool rst16;
   /// <summary>
   /// Cursor of the sequence in Tick17: 0 runs Tick15 and 1 runs Tick16.
   /// </summary>
   private int idx17;
   private bool rst17;
   /// <summary>
   /// Embedded subtree ticked by Tick18 under decorator 26.
   /// </summary>
   private BTBehaviourLibraryFantasyT17 ref18 = new BTBehaviourLibraryFantasyT17();
   private bool rst18;
   private BTBehaviourLibraryFantasyT13 ref19 = new BTBehaviourLibraryFantasyT13();
   private bool rst19;
   /// <summary>
   /// Builds a tree bound to one agent. Core.Init runs first, then the base Init receives the
   /// agent. When reflectAgent is true, the agent's handlers are then bound to the forward slots
   /// through ReflectForwards.
   /// </summary>
   internal BTBehaviourLibraryFantasyT18 (IAgent agent, bool reflectAgent)
   {
      Core.Init();
      if (resetRequest)
         return;
      Init(agent);
      // With reflectAgent false, every slot stays null until a Set*Forward method fills it, so
      // each id falls back to the agent's own Tick and Reset.
      if ( reflectAgent) 
         ReflectForwards(agent);
   }
   /// <summary>
   /// Shorthand that always reflects the agent's handlers into the slots.
   /// </summary>
   internal BTBehaviourLibraryFantasyT18 (IAgent agent) :  this (agent, true)
   {
   }
   /// <summary>
   /// Only runs Core.Init. No agent reaches Init and no forwards are bound, so all slots start
   /// null.
   /// </summary>
   internal BTBehaviourLibraryFantasyT18 ()
   {
      Core.Init();
   }
   /// <summary>
   /// Exposes the library's action enum type; LastTickedAction converts to and from that same enum.
   /// </summary>
   public override Type LibraryActions
   {
      get
      {
         return typeof (BLBehaviourLibraryFantasy.ActionType);
      }
   }
   public override bool TickActive
   {
      get
      {
         return tickActive;
      }
   }
   /// <summary>
   /// Casts between int and the library's context enum without a range check, so any int is stored
   /// as given.
   /// </summary>
   public override int ActiveContext
   {
      get
      {
         return (int)activeContext;
      }
      set
      {
         activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
      }
   }
   /// <summary>
   /// Constant frequency value; nothing in this class reads it.
   /// </summary>
   public override float Frequency
   {
      get
      {
         return 5f;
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
   public override float ActiveFloatParameter
   {
      get
      {
         return activeFloatParameter;
      }
   }
   public override IAgent ActiveAgent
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
   /// <summary>
   /// The setter converts to the action enum and also copies the value into lastTicked. Tick10
   /// writes 10 here on the sender after each call of its action.
   /// </summary>
   public override int LastTickedAction
   {
      get
      {
         return (int)lastTickedAction;
      }
      set
      {
         lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
         lastTicked = (int)lastTickedAction;
      }
   }
   /// <summary>
   /// Same pattern as LastTickedAction, for decorators. Every decorator node below writes its id
   /// here on the sender after each TickAgent call, whatever that call returned.
   /// </summary>
   public override int LastTickedDecorator
   {
      get
      {
         return (int)lastTickedDecorator;
      }
      set
      {
         lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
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
   /// <summary>
   /// Fixed tree name; ToString returns it as well.
   /// </summary>
   public override string Name
   {
      get
      {
         return "FANTASY/VisitorsNeutral";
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
   /// <summary>
   /// Reflects the init argument of the latest TickAgent call, so a forward delegate can tell a
   /// first tick after reset from a continuing one.
   /// </summary>
   public override bool TickInit
   {
      get
      {
         return init;
      }
   }
   public override Tree ActiveReferenceTree
   {
      get
      {
         return activeReferenceTree;
      }
   }
   /// <summary>
   /// Constant returned as the tree's data size; nothing in this class uses it.
   /// </summary>
   public override int DataSize
   {
      get
      {
         return 1150;
      }
   }
   /// <summary>
   /// Debugging is reported as unavailable, and AssetData returns null.
   /// </summary>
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
   /// <summary>
   /// Always reports true; the setter ignores its value.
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
   /// Records which node is ticking. Node numbers match the TickN methods. Only nodes 4, 5, 9, 11,
   /// 18 and 19 tick embedded trees, so only they set activeReferenceTree, and every other number
   /// clears it to null. For example, Tick9 calls SetActiveComponent(9), so ActiveReferenceTree
   /// returns ref9 while that subtree runs and until another node ticks.
   /// </summary>
   private void SetActiveComponent (int id)
   {
      activeComponent = id;
      switch (id)
      {
         case 4:
            activeReferenceTree = ref4;
            break;
         case 5:
            activeReferenceTree = ref5;
            break;
         case 9:
            activeReferenceTree = ref9;
            break;
         case 11:
            activeReferenceTree = ref11;
            break;
         case 18:
            activeReferenceTree = ref18;
            break;
         case 19:
            activeReferenceTree = ref19;
            break;
         default:
            activeReferenceTree = null;
            break;
      }
   }
   /// <summary>
   /// Runs one step of the tree. tickActive and the agent and data fields are held for the whole
   /// pass, so a Reset during the pass is postponed and ActiveAgent and ActiveData stay readable.
   /// The root's result is returned after these fields are cleared.
   /// </summary>
   public override BehaveResult Tick (IAgent agent, Tree sender, object data)
   {
      tickActive = true;
      activeAgent = agent;
      activeData = data;
      lastTickTime = Resources.Time;
      // The pass starts at the root sequence with the caller's sender. Every leaf call inside,
      // including those of embedded trees, goes through sender.TickAgent, so this tree's own slots
      // are used only when sender is this tree.
      BehaveResult result = Tick0(sender);
      activeData = null;
      activeAgent = null;
      tickActive = false;
      // A Reset that arrived during the pass was only flagged. It runs here, after tickActive is
      // false, and the returned result still describes the pass that just ended.
      if (resetRequest)
         Reset(agent, sender, data);
      return result;
   }
   /// <summary>
   /// Rewinds every node that has run since its last reset. Called during Tick, it only sets
   /// resetRequest and returns, and Tick calls it again once the pass ends.
   /// </summary>
   public override void Reset (IAgent agent, Tree sender, object data)
   {
      if (tickActive)
      {
         resetRequest = true;
         return;
      }
      // Clearing the flag first ensures a postponed reset is performed once and not repeated by a
      // later Tick.
      resetRequest = false;
      activeAgent = agent;
      activeData = data;
      // Reset0 walks down through every node. The rst flags skip branches that never ran, so agent
      // resets are sent only for nodes that ticked.
      Reset0(sender);
      activeData = null;
      activeAgent = null;
      // The last ticked ids and the context go back to Unknown; lastTicked itself keeps its value.
      lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
      activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
   }
   /// <summary>
   /// Routes one leaf call by id. When init is true and the id has an init forward, a Failure from
   /// it is returned at once. Otherwise the init forward's result is discarded, and the tick
   /// forward produces the result, or the agent's Tick on the sender if there is no tick forward.
   /// Example: id 20 with init true and an init forward that returns Success then calls
   /// DTFWhileAlive if it is set.
   /// </summary>
   public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
   {
      BehaveResult result = BehaveResult.Success;
      activeID = id;
      // The init flag is kept in a field so forwards can read it through TickInit during the call.
      this.init = init;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      // Ids 1, 2 and 4 to 16 are actions, and 18 and 20 to 29 are decorators. Any other id, such
      // as 0, 3, 17 or 19, takes the default branch.
      switch (id)
      {
         // Every case follows the same pattern: the optional init forward, then the tick forward,
         // then the agent's own Tick on the sender as the fallback.
         case 13:
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFStop != null)
            {
               result = ATFStop(sender);
            }
            else
            {
               // Without a tick forward, the agent decides the result. On this class, ActiveAgent
               // is non-null only during Tick and Reset, so this fallback depends on being reached
               // from inside one of them.
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 11:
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
         case 15:
            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFWait != null)
            {
               result = ATFWait(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 16:
            if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFWalkRandomDir != null)
            {
               result = ATFWalkRandomDir(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 5:
            if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFDieEffect != null)
            {
               result = ATFDieEffect(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 8:
            if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFNotifyDeath != null)
            {
               result = ATFNotifyDeath(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 4:
            if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFDestroy != null)
            {
               result = ATFDestroy(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 1:
            if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFAdjustExperience != null)
            {
               result = ATFAdjustExperience(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 12:
            if (init && AIFStartAnimationOnce != null && AIFStartAnimationOnce(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFStartAnimationOnce != null)
            {
               result = ATFStartAnimationOnce(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 14:
            if (init && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFTeleportToTarget != null)
            {
               result = ATFTeleportToTarget(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 7:
            if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFLookAtTarget != null)
            {
               result = ATFLookAtTarget(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 9:
            if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFSeekTarget != null)
            {
               result = ATFSeekTarget(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 2:
            if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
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
         case 6:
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
         case 10:
            if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (ATFSendMessage != null)
            {
               result = ATFSendMessage(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         // Decorator ids start here with the same pattern. In the decorator nodes, their result
         // decides whether the child runs.
         case 18:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFDuration != null)
            {
               result = DTFDuration(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 29:
            if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileTargetNotInRange != null)
            {
               result = DTFWhileTargetNotInRange(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 26:
            if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileTargetInRange != null)
            {
               result = DTFWhileTargetInRange(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 22:
            if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileHealth != null)
            {
               result = DTFWhileHealth(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 25:
            if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileNotHealth != null)
            {
               result = DTFWhileNotHealth(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 20:
            if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileAlive != null)
            {
               result = DTFWhileAlive(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 24:
            if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileNotCreative != null)
            {
               result = DTFWhileNotCreative(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 28:
            if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileTargetIsPlayer != null)
            {
               result = DTFWhileTargetIsPlayer(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 23:
            if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileNotAngry != null)
            {
               result = DTFWhileNotAngry(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 27:
            if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileTargetIsMob != null)
            {
               result = DTFWhileTargetIsMob(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 21:
            if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Failure)
            {
               result = BehaveResult.Failure;
            }
            else if (DTFWhileAngry != null)
            {
               result = DTFWhileAngry(sender);
            }
            else
            {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         // Unknown ids are logged and reported as Failure.
         default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
      }
      // Per-call state is cleared, so ActiveID and the parameters read -1, empty and 0 between
      // calls; init is left as it was.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
      return result;
   }
   /// <summary>
   /// Reset counterpart of TickAgent. A registered reset forward for the id is called in place of
   /// the agent's Reset. Otherwise, including for any id without a case,
   /// sender.ActiveAgent.Reset(sender) runs.
   /// </summary>
   public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch (id)
      {
         case 13:
            if (ARFStop != null)
            {
               ARFStop(sender);
               // This early exit sets only activeID back to -1, so the string and float parameters
               // set above remain until the next call overwrites them.
               activeID =  -1;
               return;
            }
            break;
         case 11:
            if (ARFStartAnimation != null)
            {
               ARFStartAnimation(sender);
               activeID =  -1;
               return;
            }
            break;
         case 15:
            if (ARFWait != null)
            {
               ARFWait(sender);
               activeID =  -1;
               return;
            }
            break;
         case 16:
            if (ARFWalkRandomDir != null)
            {
               ARFWalkRandomDir(sender);
               activeID =  -1;
               return;
            }
            break;
         case 5:
            if (ARFDieEffect != null)
            {
               ARFDieEffect(sender);
               activeID =  -1;
               return;
            }
            break;
         case 8:
            if (ARFNotifyDeath != null)
            {
               ARFNotifyDeath(sender);
               activeID =  -1;
               return;
            }
            break;
         case 4:
            if (ARFDestroy != null)
            {
               ARFDestroy(sender);
               activeID =  -1;
               return;
            }
            break;
         case 1:
            if (ARFAdjustExperience != null)
            {
               ARFAdjustExperience(sender);
               activeID =  -1;
               return;
            }
            break;
         case 12:
            if (ARFStartAnimationOnce != null)
            {
               ARFStartAnimationOnce(sender);
               activeID =  -1;
               return;
            }
            break;
         case 14:
            if (ARFTeleportToTarget != null)
            {
               ARFTeleportToTarget(sender);
               activeID =  -1;
               return;
            }
            break;
         case 7:
            if (ARFLookAtTarget != null)
            {
               ARFLookAtTarget(sender);
               activeID =  -1;
               return;
            }
            break;
         case 9:
            if (ARFSeekTarget != null)
            {
               ARFSeekTarget(sender);
               activeID =  -1;
               return;
            }
            break;
         case 2:
            if (ARFAttack != null)
            {
               ARFAttack(sender);
               activeID =  -1;
               return;
            }
            break;
         case 6:
            if (ARFEvadeTarget != null)
            {
               ARFEvadeTarget(sender);
               activeID =  -1;
               return;
            }
            break;
         case 10:
            if (ARFSendMessage != null)
            {
               ARFSendMessage(sender);
               activeID =  -1;
               return;
            }
            break;
         case 18:
            if (DRFDuration != null)
            {
               DRFDuration(sender);
               activeID =  -1;
               return;
            }
            break;
         case 29:
            if (DRFWhileTargetNotInRange != null)
            {
               DRFWhileTargetNotInRange(sender);
               activeID =  -1;
               return;
            }
            break;
         case 26:
            if (DRFWhileTargetInRange != null)
            {
               DRFWhileTargetInRange(sender);
               activeID =  -1;
               return;
            }
            break;
         case 22:
            if (DRFWhileHealth != null)
            {
               DRFWhileHealth(sender);
               activeID =  -1;
               return;
            }
            break;
         case 25:
            if (DRFWhileNotHealth != null)
            {
               DRFWhileNotHealth(sender);
               activeID =  -1;
               return;
            }
            break;
         case 20:
            if (DRFWhileAlive != null)
            {
               DRFWhileAlive(sender);
               activeID =  -1;
               return;
            }
            break;
         case 24:
            if (DRFWhileNotCreative != null)
            {
               DRFWhileNotCreative(sender);
               activeID =  -1;
               return;
            }
            break;
         case 28:
            if (DRFWhileTargetIsPlayer != null)
            {
               DRFWhileTargetIsPlayer(sender);
               activeID =  -1;
               return;
            }
            break;
         case 23:
            if (DRFWhileNotAngry != null)
            {
               DRFWhileNotAngry(sender);
               activeID =  -1;
               return;
            }
            break;
         case 27:
            if (DRFWhileTargetIsMob != null)
            {
               DRFWhileTargetIsMob(sender);
               activeID =  -1;
               return;
            }
            break;
         case 21:
            if (DRFWhileAngry != null)
            {
               DRFWhileAngry(sender);
               activeID =  -1;
               return;
            }
            break;
      }
      // Fallback for ids without a reset forward, including ids that match no case.
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
   }
   /// <summary>
   /// Stores the delegate in the init slot for the id and returns true, or returns false for an id
   /// that has no slot. Passing null empties the slot, which restores the fallback for that id. Ids
   /// match those in TickAgent.
   /// </summary>
   public override bool SetInitForward (int id, TickForward init)
   {
      switch (id)
      {
         case 13:
            AIFStop = init;
            return true;
         case 11:
            AIFStartAnimation = init;
            return true;
         case 15:
            AIFWait = init;
            return true;
         case 16:
            AIFWalkRandomDir = init;
            return true;
         case 5:
            AIFDieEffect = init;
            return true;
         case 8:
            AIFNotifyDeath = init;
            return true;
         case 4:
            AIFDestroy = init;
            return true;
         case 1:
            AIFAdjustExperience = init;
            return true;
         case 12:
            AIFStartAnimationOnce = init;
            return true;
         case 14:
            AIFTeleportToTarget = init;
            return true;
         case 7:
            AIFLookAtTarget = init;
            return true;
         case 9:
            AIFSeekTarget = init;
            return true;
         case 2:
            AIFAttack = init;
            return true;
         case 6:
            AIFEvadeTarget = init;
            return true;
         case 10:
            AIFSendMessage = init;
            return true;
         case 18:
            DIFDuration = init;
            return true;
         case 29:
            DIFWhileTargetNotInRange = init;
            return true;
         case 26:
            DIFWhileTargetInRange = init;
            return true;
         case 22:
            DIFWhileHealth = init;
            return true;
         case 25:
            DIFWhileNotHealth = init;
            return true;
         case 20:
            DIFWhileAlive = init;
            return true;
         case 24:
            DIFWhileNotCreative = init;
            return true;
         case 28:
            DIFWhileTargetIsPlayer = init;
            return true;
         case 23:
            DIFWhileNotAngry = init;
            return true;
         case 27:
            DIFWhileTargetIsMob = init;
            return true;
         case 21:
            DIFWhileAngry = init;
            return true;
         default:
            return false;
      }
   }
   /// <summary>
   /// Same id table as SetInitForward, for the tick forward that supplies TickAgent's result.
   /// </summary>
   public override bool SetTickForward (int id, TickForward tick)
   {
      switch (id)
      {
         case 13:
            ATFStop = tick;
            return true;
         case 11:
            ATFStartAnimation = tick;
            return true;
         case 15:
            ATFWait = tick;
            return true;
         case 16:
            ATFWalkRandomDir = tick;
            return true;
         case 5:
            ATFDieEffect = tick;
            return true;
         case 8:
            ATFNotifyDeath = tick;
            return true;
         case 4:
            ATFDestroy = tick;
            return true;
         case 1:
            ATFAdjustExperience = tick;
            return true;
         case 12:
            ATFStartAnimationOnce = tick;
            return true;
         case 14:
            ATFTeleportToTarget = tick;
            return true;
         case 7:
            ATFLookAtTarget = tick;
            return true;
         case 9:
            ATFSeekTarget = tick;
            return true;
         case 2:
            ATFAttack = tick;
            return true;
         case 6:
            ATFEvadeTarget = tick;
            return true;
         case 10:
            ATFSendMessage = tick;
            return true;
         case 18:
            DTFDuration = tick;
            return true;
         case 29:
            DTFWhileTargetNotInRange = tick;
            return true;
         case 26:
            DTFWhileTargetInRange = tick;
            return true;
         case 22:
            DTFWhileHealth = tick;
            return true;
         case 25:
            DTFWhileNotHealth = tick;
            return true;
         case 20:
            DTFWhileAlive = tick;
            return true;
         case 24:
            DTFWhileNotCreative = tick;
            return true;
         case 28:
            DTFWhileTargetIsPlayer = tick;
            return true;
         case 23:
            DTFWhileNotAngry = tick;
            return true;
         case 27:
            DTFWhileTargetIsMob = tick;
            return true;
         case 21:
            DTFWhileAngry = tick;
            return true;
         default:
            return false;
      }
   }
   /// <summary>
   /// Same id table, for the reset forward that ResetAgent calls instead of the agent's Reset.
   /// </summary>
   public override bool SetResetForward (int id, ResetForward reset)
   {
      switch (id)
      {
         case 13:
            ARFStop = reset;
            return true;
         case 11:
            ARFStartAnimation = reset;
            return true;
         case 15:
            ARFWait = reset;
            return true;
         case 16:
            ARFWalkRandomDir = reset;
            return true;
         case 5:
            ARFDieEffect = reset;
            return true;
         case 8:
            ARFNotifyDeath = reset;
            return true;
         case 4:
            ARFDestroy = reset;
            return true;
         case 1:
            ARFAdjustExperience = reset;
            return true;
         case 12:
            ARFStartAnimationOnce = reset;
            return true;
         case 14:
            ARFTeleportToTarget = reset;
            return true;
         case 7:
            ARFLookAtTarget = reset;
            return true;
         case 9:
            ARFSeekTarget = reset;
            return true;
         case 2:
            ARFAttack = reset;
            return true;
         case 6:
            ARFEvadeTarget = reset;
            return true;
         case 10:
            ARFSendMessage = reset;
            return true;
         case 18:
            DRFDuration = reset;
            return true;
         case 29:
            DRFWhileTargetNotInRange = reset;
            return true;
         case 26:
            DRFWhileTargetInRange = reset;
            return true;
         case 22:
            DRFWhileHealth = reset;
            return true;
         case 25:
            DRFWhileNotHealth = reset;
            return true;
         case 20:
            DRFWhileAlive = reset;
            return true;
         case 24:
            DRFWhileNotCreative = reset;
            return true;
         case 28:
            DRFWhileTargetIsPlayer = reset;
            return true;
         case 23:
            DRFWhileNotAngry = reset;
            return true;
         case 27:
            DRFWhileTargetIsMob = reset;
            return true;
         case 21:
            DRFWhileAngry = reset;
            return true;
         default:
            return false;
      }
   }
   /// <summary>
   /// Passes each id, with its handler name, to the base ReflectForwards overload; a null target
   /// does nothing. Each name pairs an id with its action or decorator. For example, id 10 goes
   /// with SendMessageAction, and id 10 is the one Tick10 dispatches.
   /// </summary>
   public override void ReflectForwards (object target)
   {
      if ( target == null) 
         return;
      base.ReflectForwards(target, 13, "StopAction");
      base.ReflectForwards(target, 11, "StartAnimationAction");
      base.ReflectForwards(target, 15, "WaitAction");
      base.ReflectForwards(target, 16, "WalkRandomDirAction");
      base.ReflectForwards(target, 5, "DieEffectAction");
      base.ReflectForwards(target, 8, "NotifyDeathAction");
      base.ReflectForwards(target, 4, "DestroyAction");
      base.ReflectForwards(target, 1, "AdjustExperienceAction");
      base.ReflectForwards(target, 12, "StartAnimationOnceAction");
      base.ReflectForwards(target, 14, "TeleportToTargetAction");
      base.ReflectForwards(target, 7, "LookAtTargetAction");
      base.ReflectForwards(target, 9, "SeekTargetAction");
      base.ReflectForwards(target, 2, "AttackAction");
      base.ReflectForwards(target, 6, "EvadeTargetAction");
      base.ReflectForwards(target, 10, "SendMessageAction");
      base.ReflectForwards(target, 18, "DurationDecorator");
      base.ReflectForwards(target, 29, "WhileTargetNotInRangeDecorator");
      base.ReflectForwards(target, 26, "WhileTargetInRangeDecorator");
      base.ReflectForwards(target, 22, "WhileHealthDecorator");
      base.ReflectForwards(target, 25, "WhileNotHealthDecorator");
      base.ReflectForwards(target, 20, "WhileAliveDecorator");
      base.ReflectForwards(target, 24, "WhileNotCreativeDecorator");
      base.ReflectForwards(target, 28, "WhileTargetIsPlayerDecorator");
      base.ReflectForwards(target, 23, "WhileNotAngryDecorator");
      base.ReflectForwards(target, 27, "WhileTargetIsMobDecorator");
      base.ReflectForwards(target, 21, "WhileAngryDecorator");
   }
   /// <summary>
   /// Hands every slot of every id by reference to Resources.ClearDelegate, together with the
   /// target, covering all three slots per id.
   /// </summary>
   public override void ResetForwards (object target)
   {
      Resources.ClearDelegate<TickForward>(ref AIFStop, target);
      Resources.ClearDelegate<TickForward>(ref ATFStop, target);
      Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
      Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
      Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
      Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
      Resources.ClearDelegate<TickForward>(ref AIFWait, target);
      Resources.ClearDelegate<TickForward>(ref ATFWait, target);
      Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
      Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
      Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
      Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
      Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
      Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
      Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
      Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
      Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
      Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
      Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
      Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
      Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
      Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
      Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
      Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
      Resources.ClearDelegate<TickForward>(ref AIFStartAnimationOnce, target);
      Resources.ClearDelegate<TickForward>(ref ATFStartAnimationOnce, target);
      Resources.ClearDelegate<ResetForward>(ref ARFStartAnimationOnce, target);
      Resources.ClearDelegate<TickForward>(ref AIFTeleportToTarget, target);
      Resources.ClearDelegate<TickForward>(ref ATFTeleportToTarget, target);
      Resources.ClearDelegate<ResetForward>(ref ARFTeleportToTarget, target);
      Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
      Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
      Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
      Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
      Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
      Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
      Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
      Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
      Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
      Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
      Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
      Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
      Resources.ClearDelegate<TickForward>(ref AIFSendMessage, target);
      Resources.ClearDelegate<TickForward>(ref ATFSendMessage, target);
      Resources.ClearDelegate<ResetForward>(ref ARFSendMessage, target);
      Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
      Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
      Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsPlayer, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsPlayer, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsPlayer, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileNotAngry, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileNotAngry, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileNotAngry, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileAngry, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileAngry, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileAngry, target);
   }
   /// <summary>
   /// Root sequence: Tick1, then Tick5. One child runs per call, and a child's Success moves the
   /// cursor and returns Running, so the next child starts on the next Tick. Trace: with idx0 at 0,
   /// Tick1 succeeds, idx0 becomes 1 and Running is returned. On the next Tick, Tick5 succeeds,
   /// idx0 becomes 2 and reaches the limit, so Reset0 runs and Success is returned.
   /// </summary>
   private BehaveResult Tick0 (Tree sender)
   {
      // Marks the node as ticked, so Reset0 will act on it.
      rst0 = true;
      SetActiveComponent(0);
      BehaveResult result;
      switch (idx0)
      {
         case 0:
            result = Tick1(sender);
            break;
         case 1:
            result = Tick5(sender);
            break;
         // A cursor past the last child only resets the sequence and reports Success.
         default:
            Reset0(sender);
            return BehaveResult.Success;
      }
      switch (result)
      {
         case BehaveResult.Success:
            idx0++;
            if (idx0 >= 2)
            {
               Reset0(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;
         // Any child Failure rewinds the whole sequence, so the next Tick starts again from Tick1.
         case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
      }
      // Running leaves the cursor where it is, so the same child resumes on the next call.
      return BehaveResult.Running;
   }
   /// <summary>
   /// Rewinds the cursor and both children; Reset1 and Reset5 do nothing unless their node ran.
   /// </summary>
   private void Reset0 (Tree sender)
   {
      if (!rst0)
         return;
      idx0 = 0;
      Reset1(sender);
      Reset5(sender);
      rst0 = false;
   }
   /// <summary>
   /// Decorator node for id 20 around Tick2. If the decorator succeeds, the child runs and its end
   /// result is passed on. If the decorator fails, the node resets and reports Success, so this
   /// branch ends without failing the root. If the decorator is Running, the child also runs, but
   /// it restarts whenever it finishes and the node keeps returning Running.
   /// </summary>
   private BehaveResult Tick1 (Tree sender)
   {
      rst1 = true;
      SetActiveComponent(1);
      // The decorator is ticked through the sender with init1, which is true on the first tick
      // after a reset.
      BehaveResult baseResult = sender.TickAgent(20, init1, sender, string.Empty, 0);
      // Recorded on the sender after the call, whatever the result.
      sender.LastTickedDecorator = 20;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick2(sender))
            {
               case BehaveResult.Success:
                  Reset1(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset1(sender);
                  return BehaveResult.Failure;
            }
            // The child is still running, so later ticks pass init false and the decorator's init
            // forward is not repeated.
            init1 = false;
            return BehaveResult.Running;
         // Failure of the decorator becomes Success of the node; Reset1 first sends the id 20
         // agent reset and rewinds the child.
         case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;
      }
      // Reached for a result that is neither Success nor Failure, such as Running. The child
      // ticks, and if it ends either way only the child is reset. The child then starts over on
      // the next tick while the decorator keeps its own state and init stays false.
      switch (Tick2(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset2(sender);
            break;
      }
      init1 = false;
      return BehaveResult.Running;
   }
   /// <summary>
   /// Restores the init flag, sends the agent reset for id 20 and rewinds the child, but only if
   /// this node ticked since its last reset.
   /// </summary>
   private void Reset1 (Tree sender)
   {
      if (!rst1)
         return;
      init1 = true;
      // ResetAgent goes through the sender, the same tree TickAgent was called on.
      sender.ResetAgent(20, sender, string.Empty, 0);
      Reset2(sender);
      rst1 = false;
   }
   /// <summary>
   /// Sequence under decorator 20: Tick3, then Tick4 on a later tick. A Failure from either child
   /// resets the sequence and is passed up.
   /// </summary>
   private BehaveResult Tick2 (Tree sender)
   {
      rst2 = true;
      SetActiveComponent(2);
      BehaveResult result;
      switch (idx2)
      {
         case 0:
            result = Tick3(sender);
            break;
         case 1:
            result = Tick4(sender);
            break;
         default:
            Reset2(sender);
            return BehaveResult.Success;
      }
      switch (result)
      {
         case BehaveResult.Success:
            idx2++;
            // A cursor value of 2 means both children have succeeded, so the sequence resets and
            // succeeds.
            if (idx2 >= 2)
            {
               Reset2(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Rewinds the cursor and both children of Tick2, in the order they tick.
   /// </summary>
   private void Reset2 (Tree sender)
   {
      if (!rst2)
         return;
      idx2 = 0;
      Reset3(sender);
      Reset4(sender);
      rst2 = false;
   }
   /// <summary>
   /// Decorator node for id 24 around Tick12, following Tick1's rules: decorator Failure yields
   /// Success, and decorator Running loops the child.
   /// </summary>
   private BehaveResult Tick3 (Tree sender)
   {
      rst3 = true;
      SetActiveComponent(3);
      BehaveResult baseResult = sender.TickAgent(24, init3, sender, string.Empty, 0);
      sender.LastTickedDecorator = 24;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick12(sender))
            {
               case BehaveResult.Success:
                  Reset3(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset3(sender);
                  return BehaveResult.Failure;
            }
            init3 = false;
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Success;
      }
      // The decorator is still Running, so the child restarts through Reset12 whenever it ends.
      switch (Tick12(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset12(sender);
            break;
      }
      init3 = false;
      return BehaveResult.Running;
   }
   private void Reset3 (Tree sender)
   {
      if (!rst3)
         return;
      init3 = true;
      sender.ResetAgent(24, sender, string.Empty, 0);
      Reset12(sender);
      rst3 = false;
   }
   /// <summary>
   /// Runs the embedded tree ref4 with this pass's sender, agent and data, so its leaf calls are
   /// routed through the same sender. Its Success or Failure resets it for the next run, and
   /// Running is passed up.
   /// </summary>
   private BehaveResult Tick4 (Tree sender)
   {
      rst4 = true;
      SetActiveComponent(4);
      // The sender's ActiveAgent and ActiveData are used instead of this tree's fields, so the
      // subtree sees what the sender's Tick stored.
      BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result)
      {
         case BehaveResult.Success:
            Reset4(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Resets ref4 only if Tick4 ran since the last reset, using the sender's current agent and
   /// data.
   /// </summary>
   private void Reset4 (Tree sender)
   {
      if (!rst4)
         return;
      ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst4 = false;
   }
   /// <summary>
   /// Second step of the root: the embedded tree ref5, reached once the Tick1 branch has ended with
   /// Success.
   /// </summary>
   private BehaveResult Tick5 (Tree sender)
   {
      rst5 = true;
      SetActiveComponent(5);
      BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result)
      {
         case BehaveResult.Success:
            Reset5(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset5 (Tree sender)
   {
      if (!rst5)
         return;
      ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst5 = false;
   }
   /// <summary>
   /// Decorator node for id 23 around the two-step sequence Tick17, with the same decorator rules
   /// as Tick1.
   /// </summary>
   private BehaveResult Tick6 (Tree sender)
   {
      rst6 = true;
      SetActiveComponent(6);
      BehaveResult baseResult = sender.TickAgent(23, init6, sender, string.Empty, 0);
      sender.LastTickedDecorator = 23;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick17(sender))
            {
               case BehaveResult.Success:
                  Reset6(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset6(sender);
                  return BehaveResult.Failure;
            }
            init6 = false;
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Success;
      }
      switch (Tick17(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset17(sender);
            break;
      }
      init6 = false;
      return BehaveResult.Running;
   }
   /// <summary>
   /// Sends the agent reset for id 23, then rewinds Tick17 and, through it, Tick15 and Tick16.
   /// </summary>
   private void Reset6 (Tree sender)
   {
      if (!rst6)
         return;
      init6 = true;
      sender.ResetAgent(23, sender, string.Empty, 0);
      Reset17(sender);
      rst6 = false;
   }
   /// <summary>
   /// Three-step sequence: Tick6, Tick10, then Tick8, one step per tick. Example: if all three
   /// succeed, it takes three calls, with idx7 going to 1, then 2, then 3. At 3 the limit is met,
   /// so the sequence resets and returns Success.
   /// </summary>
   private BehaveResult Tick7 (Tree sender)
   {
      rst7 = true;
      SetActiveComponent(7);
      BehaveResult result;
      switch (idx7)
      {
         case 0:
            result = Tick6(sender);
            break;
         case 1:
            result = Tick10(sender);
            break;
         case 2:
            result = Tick8(sender);
            break;
         default:
            Reset7(sender);
            return BehaveResult.Success;
      }
      switch (result)
      {
         case BehaveResult.Success:
            // Unlike the other sequences here, the limit is 3 because this node has three
            // children.
            idx7++;
            if (idx7 >= 3)
            {
               Reset7(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Resets the children in the order they tick; each one is skipped if it did not run.
   /// </summary>
   private void Reset7 (Tree sender)
   {
      if (!rst7)
         return;
      idx7 = 0;
      Reset6(sender);
      Reset10(sender);
      Reset8(sender);
      rst7 = false;
   }
   /// <summary>
   /// Decorator node for id 21 around embedded tree ref19 through Tick19, with the same decorator
   /// rules as Tick1. It is the last step of Tick7.
   /// </summary>
   private BehaveResult Tick8 (Tree sender)
   {
      rst8 = true;
      SetActiveComponent(8);
      BehaveResult baseResult = sender.TickAgent(21, init8, sender, string.Empty, 0);
      sender.LastTickedDecorator = 21;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick19(sender))
            {
               case BehaveResult.Success:
                  Reset8(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset8(sender);
                  return BehaveResult.Failure;
            }
            init8 = false;
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Success;
      }
      switch (Tick19(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset19(sender);
            break;
      }
      init8 = false;
      return BehaveResult.Running;
   }
   private void Reset8 (Tree sender)
   {
      if (!rst8)
         return;
      init8 = true;
      sender.ResetAgent(21, sender, string.Empty, 0);
      Reset19(sender);
      rst8 = false;
   }
   /// <summary>
   /// Embedded tree ref9 under decorator 29; Success or Failure resets it for a fresh start.
   /// </summary>
   private BehaveResult Tick9 (Tree sender)
   {
      rst9 = true;
      SetActiveComponent(9);
      BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result)
      {
         case BehaveResult.Success:
            Reset9(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset9(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset9 (Tree sender)
   {
      if (!rst9)
         return;
      ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst9 = false;
   }
   /// <summary>
   /// Action node for id 10, passing the string parameter ChangeNameColor and float 0. On a sender
   /// of this class, the handler can read that string through ActiveStringParameter during the
   /// call. Success and Failure reset the node, and Running is passed up.
   /// </summary>
   private BehaveResult Tick10 (Tree sender)
   {
      rst10 = true;
      SetActiveComponent(10);
      BehaveResult baseResult = sender.TickAgent(10, init10, sender, "ChangeNameColor", 0);
      sender.LastTickedAction = 10;
      // init10 stays false only while the action is running. Any end result sets it back to true,
      // so the next start sends init true even before Reset10 runs.
      init10 = !(baseResult == BehaveResult.Running);
      if (baseResult == BehaveResult.Success)
      {
         Reset10(sender);
         return BehaveResult.Success;
      }
      if (baseResult == BehaveResult.Failure)
      {
         Reset10(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset10 (Tree sender)
   {
      if (!rst10)
         return;
      init10 = true;
      // The reset call carries the same string parameter that was used for ticking.
      sender.ResetAgent(10, sender, "ChangeNameColor", 0);
      rst10 = false;
   }
   /// <summary>
   /// Embedded tree ref11 under decorator 27.
   /// </summary>
   private BehaveResult Tick11 (Tree sender)
   {
      rst11 = true;
      SetActiveComponent(11);
      BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result)
      {
         case BehaveResult.Success:
            Reset11(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset11 (Tree sender)
   {
      if (!rst11)
         return;
      ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst11 = false;
   }
   /// <summary>
   /// Sequence under decorator 24: Tick14, then Tick13 on a later tick.
   /// </summary>
   private BehaveResult Tick12 (Tree sender)
   {
      rst12 = true;
      SetActiveComponent(12);
      BehaveResult result;
      switch (idx12)
      {
         case 0:
            result = Tick14(sender);
            break;
         case 1:
            result = Tick13(sender);
            break;
         default:
            Reset12(sender);
            return BehaveResult.Success;
      }
      switch (result)
      {
         case BehaveResult.Success:
            // The limit of 2 matches the two children, Tick14 and Tick13.
            idx12++;
            if (idx12 >= 2)
            {
               Reset12(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset12(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset12 (Tree sender)
   {
      if (!rst12)
         return;
      idx12 = 0;
      Reset14(sender);
      Reset13(sender);
      rst12 = false;
   }
   /// <summary>
   /// Decorator node for id 27 around Tick11, with the same decorator rules as Tick1. As the second
   /// step of Tick12, it runs only after Tick14 has succeeded.
   /// </summary>
   private BehaveResult Tick13 (Tree sender)
   {
      rst13 = true;
      SetActiveComponent(13);
      BehaveResult baseResult = sender.TickAgent(27, init13, sender, string.Empty, 0);
      sender.LastTickedDecorator = 27;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick11(sender))
            {
               case BehaveResult.Success:
                  Reset13(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset13(sender);
                  return BehaveResult.Failure;
            }
            init13 = false;
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset13(sender);
            return BehaveResult.Success;
      }
      switch (Tick11(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset11(sender);
            break;
      }
      init13 = false;
      return BehaveResult.Running;
   }
   private void Reset13 (Tree sender)
   {
      if (!rst13)
         return;
      init13 = true;
      sender.ResetAgent(27, sender, string.Empty, 0);
      Reset11(sender);
      rst13 = false;
   }
   /// <summary>
   /// Decorator node for id 28 around the sequence Tick7. Its Failure counts as Success, which lets
   /// Tick12 move on to Tick13.
   /// </summary>
   private BehaveResult Tick14 (Tree sender)
   {
      rst14 = true;
      SetActiveComponent(14);
      BehaveResult baseResult = sender.TickAgent(28, init14, sender, string.Empty, 0);
      sender.LastTickedDecorator = 28;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick7(sender))
            {
               case BehaveResult.Success:
                  Reset14(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset14(sender);
                  return BehaveResult.Failure;
            }
            init14 = false;
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset14(sender);
            return BehaveResult.Success;
      }
      switch (Tick7(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset7(sender);
            break;
      }
      init14 = false;
      return BehaveResult.Running;
   }
   private void Reset14 (Tree sender)
   {
      if (!rst14)
         return;
      init14 = true;
      sender.ResetAgent(28, sender, string.Empty, 0);
      Reset7(sender);
      rst14 = false;
   }
   /// <summary>
   /// Decorator node for id 29 around Tick9, passing 3 as the float parameter. When the sender is
   /// this class, that value reads back as ActiveFloatParameter during the call.
   /// </summary>
   private BehaveResult Tick15 (Tree sender)
   {
      rst15 = true;
      SetActiveComponent(15);
      BehaveResult baseResult = sender.TickAgent(29, init15, sender, string.Empty, 3);
      sender.LastTickedDecorator = 29;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick9(sender))
            {
               case BehaveResult.Success:
                  Reset15(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset15(sender);
                  return BehaveResult.Failure;
            }
            init15 = false;
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset15(sender);
            return BehaveResult.Success;
      }
      switch (Tick9(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset9(sender);
            break;
      }
      init15 = false;
      return BehaveResult.Running;
   }
   private void Reset15 (Tree sender)
   {
      if (!rst15)
         return;
      init15 = true;
      // The reset call carries the same float parameter, 3.
      sender.ResetAgent(29, sender, string.Empty, 3);
      Reset9(sender);
      rst15 = false;
   }
   /// <summary>
   /// Decorator node for id 26 around Tick18, also passing float parameter 3, with the same
   /// decorator rules as Tick1.
   /// </summary>
   private BehaveResult Tick16 (Tree sender)
   {
      rst16 = true;
      SetActiveComponent(16);
      BehaveResult baseResult = sender.TickAgent(26, init16, sender, string.Empty, 3);
      sender.LastTickedDecorator = 26;
      switch (baseResult)
      {
         case BehaveResult.Success:
            switch (Tick18(sender))
            {
               case BehaveResult.Success:
                  Reset16(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset16(sender);
                  return BehaveResult.Failure;
            }
            init16 = false;
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset16(sender);
            return BehaveResult.Success;
      }
      switch (Tick18(sender))
      {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset18(sender);
            break;
      }
      init16 = false;
      return BehaveResult.Running;
   }
   private void Reset16 (Tree sender)
   {
      if (!rst16)
         return;
      init16 = true;
      sender.ResetAgent(26, sender, string.Empty, 3);
      Reset18(sender);
      rst16 = false;
   }
   /// <summary>
   /// Sequence under decorator 23: Tick15, then Tick16 on a later tick. The cursor reaching 2
   /// resets the sequence and reports Success.
   /// </summary>
   private BehaveResult Tick17 (Tree sender)
   {
      rst17 = true;
      SetActiveComponent(17);
      BehaveResult result;
      switch (idx17)
      {
         case 0:
            result = Tick15(sender);
            break;
         case 1:
            result = Tick16(sender);
            break;
         default:
            Reset17(sender);
            return BehaveResult.Success;
      }
      switch (result)
      {
         case BehaveResult.Success:
            idx17++;
            if (idx17 >= 2)
            {
               Reset17(sender);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;
         case BehaveResult.Failure:
            Reset17(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Rewinds the cursor, then resets Tick15 and Tick16, each only if it ran.
   /// </summary>
   private void Reset17 (Tree sender)
   {
      if (!rst17)
         return;
      idx17 = 0;
      Reset15(sender);
      Reset16(sender);
      rst17 = false;
   }
   /// <summary>
   /// Embedded tree ref18 under decorator 26; Success or Failure resets it.
   /// </summary>
   private BehaveResult Tick18 (Tree sender)
   {
      rst18 = true;
      SetActiveComponent(18);
      BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result)
      {
         case BehaveResult.Success:
            Reset18(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset18(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset18 (Tree sender)
   {
      if (!rst18)
         return;
      ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst18 = false;
   }
   /// <summary>
   /// Embedded tree ref19 under decorator 21; Success or Failure resets it, and Running is passed
   /// up.
   /// </summary>
   private BehaveResult Tick19 (Tree sender)
   {
      rst19 = true;
      SetActiveComponent(19);
      BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result)
      {
         case BehaveResult.Success:
            Reset19(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset19(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Resets ref19 with the sender's current agent and data, only if Tick19 ran since the last
   /// reset.
   /// </summary>
   private void Reset19 (Tree sender)
   {
      if (!rst19)
         return;
      ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst19 = false;
   }
}
