/*
 * Runs a fixed behaviour tree, written out as code and named MOB/WormBehaviour. Tick enters Tick0
 * and walks nested sequence and decorator nodes, each one a Tick/Reset method pair numbered by its
 * node id; five of those nodes hand off to other generated trees held in the ref fields. Decorator
 * and action leaves are reached by integer id through TickAgent and ResetAgent. These call a
 * registered forward delegate when one is set, and otherwise the matching Init/Tick/Reset method
 * on a BABehaviourLibrary_BehaviourImpl agent. The idx, init and rst fields keep each node's
 * progress between ticks, so a Running branch resumes where it stopped, and Reset clears that
 * state from the top down.
 */
using Behave.Runtime;

/// <summary>
/// Node layout as coded: sequence 0 runs node 1 then node 14. Node 1 is decorator 43 over sequence
/// 2. Sequence 2 runs node 3 then node 13. Node 3 is decorator 49 over sequence 4. Sequence 4 runs
/// node 5 (decorator 59 over node 6) then node 7 (decorator 54 over sequence 8). Sequence 8 runs
/// node 9 (decorator 47 over node 10) then node 11 (decorator 50 over node 12). Nodes 6, 10, 12, 13
/// and 14 are referenced trees.
/// </summary>
public class BTBehaviourLibraryT40 : Tree
{
   /// <summary>
   /// Id of the node most recently entered through SetActiveComponent. It stays -1 until the first
   /// tick and is not cleared when a tick ends, so it still names the last node visited.
   /// </summary>
   private int activeComponent = -1;
   /// <summary>
   /// Holds the action/decorator id only while TickAgent or ResetAgent runs. Both methods put it
   /// back to -1 before they return.
   /// </summary>
   private int activeID = -1;
   /// <summary>
   /// Like activeID, these two hold the node's string and float argument only during
   /// TickAgent/ResetAgent, so agent code can read them through ActiveStringParameter and
   /// ActiveFloatParameter.
   /// </summary>
   private string activeStringParameter = string.Empty;
   private float activeFloatParameter = 0f;
   /// <summary>
   /// Set at the start of Tick and Reset and nulled again before they return. The node methods read
   /// the agent through sender, not through these fields.
   /// </summary>
   private IAgent activeAgent = null;
   private object activeData = null;
   /// <summary>
   /// Points at the referenced tree of the active node when that node is 6, 10, 12, 13 or 14; for
   /// any other node it is null.
   /// </summary>
   private Tree activeReferenceTree = null;
   private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
   /// <summary>
   /// Stamped from Resources.Time at the start of every Tick, before any node runs.
   /// </summary>
   private float lastTickTime = 0;
   /// <summary>
   /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
   /// two was assigned last.
   /// </summary>
   private int lastTicked = 0;
   private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
   private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
   /// <summary>
   /// True only while Tick0 is running. Reset checks it so that a reset asked for mid-tick does not
   /// tear down node state the running tick is still using.
   /// </summary>
   private bool tickActive = false;
   /// <summary>
   /// Set by a Reset call that arrives during a tick. Tick then performs the reset once Tick0 has
   /// returned.
   /// </summary>
   private bool resetRequest = false;
   /// <summary>
   /// The init flag from the latest TickAgent call, exposed through TickInit. Unlike activeID, it
   /// is not cleared when TickAgent returns.
   /// </summary>
   bool init  = false;
   /// <summary>
   /// Forward delegates come in one triple per action: the AIF field is set by SetInitForward, ATF
   /// by SetTickForward and ARF by SetResetForward. A null field makes TickAgent/ResetAgent fall
   /// back to the agent's own method for that id.
   /// </summary>
   private  TickForward AIFStop = null;
   private  TickForward ATFStop = null;
   private  ResetForward ARFStop = null;
   private  TickForward AIFWait = null;
   private  TickForward ATFWait = null;
   private  ResetForward ARFWait = null;
   private  TickForward AIFStartAnimation = null;
   private  TickForward ATFStartAnimation = null;
   private  ResetForward ARFStartAnimation = null;
   private  TickForward AIFWalkRandomDir = null;
   private  TickForward ATFWalkRandomDir = null;
   private  ResetForward ARFWalkRandomDir = null;
   private  TickForward AIFSeekTarget = null;
   private  TickForward ATFSeekTarget = null;
   private  ResetForward ARFSeekTarget = null;
   private  TickForward AIFAttack = null;
   private  TickForward ATFAttack = null;
   private  ResetForward ARFAttack = null;
   private  TickForward AIFEvadeTarget = null;
   private  TickForward ATFEvadeTarget = null;
   private  ResetForward ARFEvadeTarget = null;
   private  TickForward AIFDieEffect = null;
   private  TickForward ATFDieEffect = null;
   private  ResetForward ARFDieEffect = null;
   private  TickForward AIFNotifyDeath = null;
   private  TickForward ATFNotifyDeath = null;
   private  ResetForward ARFNotifyDeath = null;
   private  TickForward AIFAdjustExperience = null;
   private  TickForward ATFAdjustExperience = null;
   private  ResetForward ARFAdjustExperience = null;
   private  TickForward AIFDestroy = null;
   private  TickForward ATFDestroy = null;
   private  ResetForward ARFDestroy = null;
   /// <summary>
   /// Same triple scheme for the decorators: DIF from SetInitForward, DTF from SetTickForward, DRF
   /// from SetResetForward, each keyed by the decorator's id.
   /// </summary>
   private  TickForward DIFDuration = null;
   private  TickForward DTFDuration = null;
   private  ResetForward DRFDuration = null;
   private  TickForward DIFWhileAlive = null;
   private  TickForward DTFWhileAlive = null;
   private  ResetForward DRFWhileAlive = null;
   private  TickForward DIFWhileTargetNotInRange = null;
   private  TickForward DTFWhileTargetNotInRange = null;
   private  ResetForward DRFWhileTargetNotInRange = null;
   private  TickForward DIFWhileTargetInRange = null;
   private  TickForward DTFWhileTargetInRange = null;
   private  ResetForward DRFWhileTargetInRange = null;
   private  TickForward DIFWhileHealth = null;
   private  TickForward DTFWhileHealth = null;
   private  ResetForward DRFWhileHealth = null;
   private  TickForward DIFWhileNotHealth = null;
   private  TickForward DTFWhileNotHealth = null;
   private  ResetForward DRFWhileNotHealth = null;
   private  TickForward DIFWhileNotCreative = null;
   private  TickForward DTFWhileNotCreative = null;
   private  ResetForward DRFWhileNotCreative = null;
   /// <summary>
   /// Index of the child a sequence is currently on. idx0, idx2, idx4 and idx8 each range over 0
   /// and 1; reaching 2 means the sequence is finished, and its Reset puts the index back to 0.
   /// </summary>
   private int idx0 = 0;
   /// <summary>
   /// Each rst flag is set when its node is ticked and cleared by its Reset. A Reset that finds the
   /// flag false returns at once, so a node that has not run since its last reset does not send a
   /// second ResetAgent or referenced-tree Reset.
   /// </summary>
   private bool rst0 = false;
   /// <summary>
   /// Each init flag is passed to TickAgent as the init argument. It starts true, so the first tick
   /// after a reset runs the decorator's Init step. It turns false once the node reports Running,
   /// and only the node's Reset makes it true again.
   /// </summary>
   private bool init1 = true;
   private bool rst1 = false;
   private int idx2 = 0;
   private bool rst2 = false;
   private bool init3 = true;
   private bool rst3 = false;
   private int idx4 = 0;
   private bool rst4 = false;
   private bool init5 = true;
   private bool rst5 = false;
   /// <summary>
   /// ref6 and ref13 are separate BTBehaviourLibraryT44 instances. Each keeps its own node state,
   /// so progress in one placement does not affect the other.
   /// </summary>
   private BTBehaviourLibraryT44 ref6 = new BTBehaviourLibraryT44();
   private bool rst6 = false;
   private bool init7 = true;
   private bool rst7 = false;
   private int idx8 = 0;
   private bool rst8 = false;
   private bool init9 = true;
   private bool rst9 = false;
   private BTBehaviourLibraryT41 ref10 = new BTBehaviourLibraryT41();
   private bool rst10 = false;
   private bool init11 = true;
   private bool rst11 = false;
   private BTBehaviourLibraryT43 ref12 = new BTBehaviourLibraryT43();
   private bool rst12 = false;
   private BTBehaviourLibraryT44 ref13 = new BTBehaviourLibraryT44();
   private bool rst13 = false;
   private BTBehaviourLibraryT42 ref14 = new BTBehaviourLibraryT42();
   private bool rst14 = false;

   /// Creates a new instance of the library.
   internal BTBehaviourLibraryT40(IAgent agent, bool reflectAgent)
   {
      // Core.Init is called first in every constructor, before Init or reflection touch the agent.
      Core.Init();
      // Hands the agent to the base Tree before any forwards are gathered from it.
      Init(agent);
      // With reflectAgent true, forward delegates are pulled from the agent by name through
      // ReflectForwards.
      if (reflectAgent)
         ReflectForwards(agent);
   }
   /// <summary>
   /// A plain IAgent gets reflection, because TickAgent can only reach named Init/Tick/Reset
   /// methods directly when the agent is a BABehaviourLibrary_BehaviourImpl.
   /// </summary>
   internal BTBehaviourLibraryT40(IAgent agent) : this(agent, true) {}
   /// <summary>
   /// A BABehaviourLibrary_BehaviourImpl agent skips reflection. TickAgent and ResetAgent reach its
   /// methods through the cast on sender.ActiveAgent, even with every forward delegate null.
   /// </summary>
   internal BTBehaviourLibraryT40(BABehaviourLibrary_BehaviourImpl agent) : this((IAgent)agent, false) {}
   /// <summary>
   /// Builds a tree with no agent and no forwards; Init is not called here.
   /// </summary>
   internal BTBehaviourLibraryT40()
   {
      Core.Init();}
   /// <summary>
   /// Tells the base Tree which enum numbers this library's actions.
   /// </summary>
   public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); }}
   // Library accessor
   public override bool TickActive { get { return tickActive; } }
   /// <summary>
   /// Stored as the library's ContextType enum. Tick4 assigns 1 through this setter, and Reset
   /// returns it to Unknown.
   /// </summary>
   public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
   public override float Frequency { get { return 5f; } }
   public override int ActiveID { get { return activeID; } }
   public override string ActiveStringParameter { get { return activeStringParameter; } }
   public override float ActiveFloatParameter { get { return activeFloatParameter; } }
   public override IAgent ActiveAgent { get { return activeAgent; } }
   public override object ActiveData { get { return activeData; } }
   public override int LastTicked { get { return lastTicked; } }
   /// <summary>
   /// Besides storing the action id, the setter copies it into lastTicked. The decorator setter
   /// below does the same, so LastTicked reports whichever was set most recently.
   /// </summary>
   public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
   public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
   public override float LastTickTime { get { return lastTickTime; } }
   public override string Name { get { return "MOB/WormBehaviour"; } }
   public override string ToString() { return Name; }
   public override int ActiveComponent { get { return activeComponent; } }
   public override bool TickInit { get { return init; } }
   /// <summary>
   /// Records which node is executing, and for reference nodes also which subtree, so
   /// ActiveComponent and ActiveReferenceTree can be queried while it runs. For example,
   /// SetActiveComponent(10) sets activeReferenceTree to ref10, and SetActiveComponent(9) sets it
   /// to null.
   /// </summary>
   private void SetActiveComponent(int id)
   {
      activeComponent = id;
      switch (id)
      {
         default: activeReferenceTree = null; break;
         case 10: activeReferenceTree = ref10; break;
         case 6: activeReferenceTree = ref6; break;
         case 14: activeReferenceTree = ref14; break;
         case 13: activeReferenceTree = ref13; break;
         case 12: activeReferenceTree = ref12; break;
      }
   }
   /// <summary>
   /// Non-null only while the most recently entered node is a reference node.
   /// </summary>
   public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
   public override int DataSize { get { return 477; } }
   public override bool DebugAvailable { get { return false; } }
   public override byte[] AssetData { get { return null; } }
   /// <summary>
   /// Always reports true; values assigned are discarded.
   /// </summary>
   public override bool Plugged { get { return true; } set { } }
   /// <summary>
   /// Entry point for one tick. It publishes the agent, data and time, runs the root sequence
   /// through Tick0, withdraws the agent and data, and only then carries out any Reset that was
   /// requested during the tick. The result is whatever Tick0 returned.
   /// </summary>
   public override BehaveResult Tick(IAgent agent, Tree sender, object data)
   {
      tickActive = true;
      activeAgent = agent;
      activeData = data;
      // Taken before Tick0, so every node in this tick sees the same timestamp.
      lastTickTime = Resources.Time;
      BehaveResult result = Tick0(sender);
      // Cleared after Tick0 so the fields do not keep the agent and data alive between ticks.
      activeData = null;
      activeAgent = null;
      tickActive = false;
      // Any reset requested mid-tick runs here, after tickActive has returned to false, so the
      // call does not defer itself again.
      if (resetRequest)
         Reset(agent, sender, data);
      return result;
   }
   /// <summary>
   /// Clears all node state through Reset0 and returns context and last-ticked markers to Unknown.
   /// If it is called while a tick is running, it only records the request, and Tick replays it
   /// with the same agent and data once Tick0 returns.
   /// </summary>
   public override void Reset(IAgent agent, Tree sender, object data)
   {
      // A reset during a tick would clear the idx/init/rst fields of nodes that are still on the
      // call stack, so it is postponed instead.
      if (tickActive) { resetRequest = true; return; } 
      resetRequest = false;
      activeAgent = agent;
      activeData = data;
      // Reset0 cascades only into nodes whose rst flag is set, so untouched branches cost nothing.
      Reset0(sender);
      activeData = null;
      activeAgent = null;
      // Cleared after the node resets, so the markers that any ResetAgent calls leave behind do
      // not survive the reset.
      lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
      activeContext = BLBehaviourLibrary.ContextType.Unknown;
   }

   /// <summary>
   /// Runs one action or decorator step chosen by id, with the string and float arguments visible
   /// through ActiveStringParameter/ActiveFloatParameter meanwhile. When init is true, the init
   /// forward runs first if one is set, otherwise the agent's Init method if the agent is a
   /// BABehaviourLibrary_BehaviourImpl. A Failure from that step ends the call with Failure. The
   /// tick step then runs in order of preference: tick forward, the agent's Tick method, then the
   /// generic sender.ActiveAgent.Tick.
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
         // An unknown id is logged and reported as Failure, so the calling node treats it like a
         // decorator that refused.
         default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
         // Each case has the same shape. A break nested inside the if blocks leaves the whole
         // switch, so only the first of the three tick routes that applies is used. If init is
         // true, AIFStop is null and the agent is not a BABehaviourLibrary_BehaviourImpl, no init
         // step runs at all.
         case 29: if (init) { if (AIFStop != null) { if (AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStopAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFStop != null) { result = ATFStop(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStopAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 27: if (init) { if (AIFStartAnimation != null) { if (AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 24: if (init) { if (AIFSeekTarget != null) { if (AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitSeekTargetAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickSeekTargetAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         // Decorator cases follow the action pattern exactly, with the DIF/DTF delegates in place
         // of AIF/ATF. This tree's own nodes call TickAgent only with decorator ids 43, 49, 59,
         // 54, 47 and 50.
         case 54: if (init) { if (DIFWhileTargetInRange != null) { if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetInRangeDecorator(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 47: if (init) { if (DIFWhileHealth != null) { if (DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileHealthDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileHealthDecorator(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 50: if (init) { if (DIFWhileNotHealth != null) { if (DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileNotHealthDecorator(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 49: if (init) { if (DIFWhileNotCreative != null) { if (DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileNotCreativeDecorator(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 34: if (init) { if (AIFWait != null) { if (AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWaitAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFWait != null) { result = ATFWait(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWaitAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 35: if (init) { if (AIFWalkRandomDir != null) { if (AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWalkRandomDirAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWalkRandomDirAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 11: if (init) { if (AIFEvadeTarget != null) { if (AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitEvadeTargetAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickEvadeTargetAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 8: if (init) { if (AIFDieEffect != null) { if (AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDieEffectAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFDieEffect != null) { result = ATFDieEffect(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDieEffectAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 7: if (init) { if (AIFDestroy != null) { if (AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDestroyAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFDestroy != null) { result = ATFDestroy(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDestroyAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 37: if (init) { if (DIFDuration != null) { if (DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDurationDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (DTFDuration != null) { result = DTFDuration(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDurationDecorator(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 3: if (init) { if (AIFAttack != null) { if (AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAttackAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFAttack != null) { result = ATFAttack(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAttackAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 19: if (init) { if (AIFNotifyDeath != null) { if (AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitNotifyDeathAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickNotifyDeathAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 1: if (init) { if (AIFAdjustExperience != null) { if (AIFAdjustExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAdjustExperienceAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAdjustExperienceAction(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 43: if (init) { if (DIFWhileAlive != null) { if (DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileAliveDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileAliveDecorator(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
         case 59: if (init) { if (DIFWhileTargetNotInRange != null) { if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } else { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } } } } if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); break; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetNotInRangeDecorator(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
      }
      // Reached on every path, because every case leaves by break. The id and parameters are
      // cleared before the result returns to the node.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
      return result;
   }
   /// <summary>
   /// Resets the action or decorator with the given id. If a reset forward is registered, it alone
   /// handles the reset and the method returns at once after clearing activeID. Otherwise the
   /// agent's own Reset method runs when the agent is a BABehaviourLibrary_BehaviourImpl, followed
   /// by the generic sender.ActiveAgent.Reset.
   /// </summary>
   public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch (id)
      {
         // Unknown ids are not logged here; they fall straight through to the generic agent reset
         // below.
         default: break;
         // The return inside the forward branch skips both the generic agent reset and the
         // clearing of the string and float parameters at the end of the method.
         case 29: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStopAction(sender); } break;
         case 27: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender); } break;
         case 24: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetSeekTargetAction(sender); } break;
         case 54: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetInRangeDecorator(sender); } break;
         case 47: if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileHealthDecorator(sender); } break;
         case 50: if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileNotHealthDecorator(sender); } break;
         case 49: if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileNotCreativeDecorator(sender); } break;
         case 34: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWaitAction(sender); } break;
         case 35: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWalkRandomDirAction(sender); } break;
         case 11: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetEvadeTargetAction(sender); } break;
         case 8: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDieEffectAction(sender); } break;
         case 7: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDestroyAction(sender); } break;
         case 37: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDurationDecorator(sender); } break;
         case 3: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAttackAction(sender); } break;
         case 19: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetNotifyDeathAction(sender); } break;
         case 1: if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAdjustExperienceAction(sender); } break;
         case 43: if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileAliveDecorator(sender); } break;
         case 59: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null) { (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetNotInRangeDecorator(sender); } break;
      }
      // Reached only when no reset forward handled the id, including the default case.
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
   }

   /// <summary>
   /// Installs or, with null, removes the init delegate for one id. It returns false for ids this
   /// library does not know, leaving every field untouched, and true otherwise. After null is
   /// installed, TickAgent falls back to the agent's Init method.
   /// </summary>
   public override bool SetInitForward(int id, TickForward init)
   {
      switch (id) {
         // Unrecognised ids return here; the true at the end covers only ids that matched a case.
         default: return false;
         case 29:AIFStop = init; break;
         case 27:AIFStartAnimation = init; break;
         case 24:AIFSeekTarget = init; break;
         case 54:DIFWhileTargetInRange = init; break;
         case 47:DIFWhileHealth = init; break;
         case 50:DIFWhileNotHealth = init; break;
         case 49:DIFWhileNotCreative = init; break;
         case 34:AIFWait = init; break;
         case 35:AIFWalkRandomDir = init; break;
         case 11:AIFEvadeTarget = init; break;
         case 8:AIFDieEffect = init; break;
         case 7:AIFDestroy = init; break;
         case 37:DIFDuration = init; break;
         case 3:AIFAttack = init; break;
         case 19:AIFNotifyDeath = init; break;
         case 1:AIFAdjustExperience = init; break;
         case 43:DIFWhileAlive = init; break;
         case 59:DIFWhileTargetNotInRange = init; break;
      }
      return true;
   }
   /// <summary>
   /// Same contract as SetInitForward, for the tick-step delegates (ATF/DTF fields): false for
   /// unknown ids, true after storing, and null restores the fallback.
   /// </summary>
   public override bool SetTickForward(int id, TickForward tick)
   {
      switch (id) {
         default: return false;
         case 29:ATFStop = tick; break;
         case 27:ATFStartAnimation = tick; break;
         case 24:ATFSeekTarget = tick; break;
         case 54:DTFWhileTargetInRange = tick; break;
         case 47:DTFWhileHealth = tick; break;
         case 50:DTFWhileNotHealth = tick; break;
         case 49:DTFWhileNotCreative = tick; break;
         case 34:ATFWait = tick; break;
         case 35:ATFWalkRandomDir = tick; break;
         case 11:ATFEvadeTarget = tick; break;
         case 8:ATFDieEffect = tick; break;
         case 7:ATFDestroy = tick; break;
         case 37:DTFDuration = tick; break;
         case 3:ATFAttack = tick; break;
         case 19:ATFNotifyDeath = tick; break;
         case 1:ATFAdjustExperience = tick; break;
         case 43:DTFWhileAlive = tick; break;
         case 59:DTFWhileTargetNotInRange = tick; break;
      }
      return true;
   }
   /// <summary>
   /// Same contract again, for the reset delegates (ARF/DRF fields) that ResetAgent checks before
   /// the agent's own reset.
   /// </summary>
   public override bool SetResetForward(int id, ResetForward reset)
   {
      switch (id) {
         default: return false;
         case 29:ARFStop = reset; break;
         case 27:ARFStartAnimation = reset; break;
         case 24:ARFSeekTarget = reset; break;
         case 54:DRFWhileTargetInRange = reset; break;
         case 47:DRFWhileHealth = reset; break;
         case 50:DRFWhileNotHealth = reset; break;
         case 49:DRFWhileNotCreative = reset; break;
         case 34:ARFWait = reset; break;
         case 35:ARFWalkRandomDir = reset; break;
         case 11:ARFEvadeTarget = reset; break;
         case 8:ARFDieEffect = reset; break;
         case 7:ARFDestroy = reset; break;
         case 37:DRFDuration = reset; break;
         case 3:ARFAttack = reset; break;
         case 19:ARFNotifyDeath = reset; break;
         case 1:ARFAdjustExperience = reset; break;
         case 43:DRFWhileAlive = reset; break;
         case 59:DRFWhileTargetNotInRange = reset; break;
      }
      return true;
   }

   /// <summary>
   /// Passes each of the 18 ids handled by TickAgent to the base implementation, together with the
   /// name stem that the agent's Init/Tick/Reset methods carry for that id. A null target does
   /// nothing.
   /// </summary>
   public override void ReflectForwards(object target)
   {
      // Nothing to reflect from; existing forwards are left as they are.
      if (target == null)
         return;
      base.ReflectForwards(target, 29, "StopAction");
      base.ReflectForwards(target, 34, "WaitAction");
      base.ReflectForwards(target, 27, "StartAnimationAction");
      base.ReflectForwards(target, 35, "WalkRandomDirAction");
      base.ReflectForwards(target, 24, "SeekTargetAction");
      base.ReflectForwards(target, 3, "AttackAction");
      base.ReflectForwards(target, 11, "EvadeTargetAction");
      base.ReflectForwards(target, 8, "DieEffectAction");
      base.ReflectForwards(target, 19, "NotifyDeathAction");
      base.ReflectForwards(target, 1, "AdjustExperienceAction");
      base.ReflectForwards(target, 7, "DestroyAction");
      base.ReflectForwards(target, 37, "DurationDecorator");
      base.ReflectForwards(target, 43, "WhileAliveDecorator");
      base.ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
      base.ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
      base.ReflectForwards(target, 47, "WhileHealthDecorator");
      base.ReflectForwards(target, 50, "WhileNotHealthDecorator");
      base.ReflectForwards(target, 49, "WhileNotCreativeDecorator");
   }

   /// <summary>
   /// Runs Resources.ClearDelegate over all 54 forward fields, passing each by ref with the target.
   /// A cleared field then falls back to the agent-method path in TickAgent/ResetAgent.
   /// </summary>
   public override void ResetForwards(object target)
   {
      Resources.ClearDelegate<TickForward>(ref AIFStop, target);
      Resources.ClearDelegate<TickForward>(ref ATFStop, target);
      Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
      Resources.ClearDelegate<TickForward>(ref AIFWait, target);
      Resources.ClearDelegate<TickForward>(ref ATFWait, target);
      Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
      Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
      Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
      Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
      Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
      Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
      Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
      Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
      Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
      Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
      Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
      Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
      Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
      Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
      Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
      Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
      Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
      Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
      Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
      Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
      Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
      Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
      Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
      Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
      Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
      Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
      Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
      Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
      Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
      Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
      Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
      Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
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
      Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
      Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
      Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
   }

   /// <summary>
   /// Root sequence: child 0 is Tick1 and child 1 is Tick14. A child's Success advances idx0 but
   /// returns Running, so the next child only runs on the following tick. Trace: tick 1 — Tick1
   /// succeeds, idx0 becomes 1, Running. Tick 2 — Tick14 succeeds, idx0 becomes 2, so Reset0 runs
   /// and the root reports Success. A Failure from either child resets the sequence at once and
   /// propagates.
   /// </summary>
   private BehaveResult Tick0(Tree sender)
   {
      // Set before any child runs, so a Reset0 issued by a child's failure, or by the out-of-range
      // guard, actually cascades.
      rst0 = true;
      SetActiveComponent(0);
      BehaveResult result0;
      switch (idx0)
      {
         // Guard for an index outside 0..1: the sequence resets and reports Success rather than
         // ticking a child.
         default: Reset0(sender); return BehaveResult.Success;
         case 0: result0 = Tick1(sender); break;
         case 1: result0 = Tick14(sender); break;
      }
      switch (result0)
      {
         // For example, with idx0 at 0 a child Success gives idx0 1, which is below 2, so the
         // result is Running and the index is kept for the next tick.
         case BehaveResult.Success: idx0 +=1; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else {return BehaveResult.Running;}
         case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   /// <summary>
   /// Rewinds the sequence to its first child and resets both children. Each child's own rst check
   /// keeps this from resetting a child that never ran.
   /// </summary>
   private void Reset0(Tree sender)
   {
      // Skips the whole subtree when the sequence has not been ticked since its last reset.
      if (!rst0) return;
      idx0 = 0;
      Reset1(sender);
      Reset14(sender);
      rst0 = false;
   }

   /// <summary>
   /// Decorator node for id 43 over sequence 2. The decorator step runs before the child on every
   /// tick. If it returns Success, the child's Success or Failure becomes the node's result. If it
   /// returns Failure, the node resets and reports Success without ticking the child. Any other
   /// result still ticks the child; a finished child is reset alone so it starts fresh next tick,
   /// and the node stays Running.
   /// </summary>
   private BehaveResult Tick1(Tree sender)
   {
      rst1 = true;
      SetActiveComponent(1);
      BehaveResult result1 = sender.TickAgent(43, init1, sender, string.Empty, 0);
      // Recorded on sender after the decorator step returns, so LastTicked reflects this decorator
      // even when the child is about to run.
      sender.LastTickedDecorator = 43;
      switch (result1)
      {
         case BehaveResult.Success: switch (Tick2(sender)) {
             case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
             case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
             default: init1 = false; return BehaveResult.Running;
         }
         // A refusing decorator counts as Success for the parent, so sequence 0 moves on to Tick14
         // rather than failing.
         case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
         // In this branch the child's outcome is discarded. Only the child is reset, the decorator
         // keeps its state, and init1 turns false so the next tick does not rerun the Init step.
         default: switch (Tick2(sender)) {
             case BehaveResult.Success: Reset2(sender); break;
             case BehaveResult.Failure: Reset2(sender); break;
         } init1 = false; return BehaveResult.Running;
      }
   }
   /// <summary>
   /// Restores init1 so the next tick reruns the decorator's Init step, resets decorator 43 through
   /// sender, then resets the child sequence.
   /// </summary>
   private void Reset1(Tree sender)
   {
      if (!rst1) return;
      init1 = true;
      sender.ResetAgent(43, sender, string.Empty, 0);
      Reset2(sender);
      rst1 = false;
   }

   /// <summary>
   /// Sequence of Tick3 then Tick13. Like Tick0, it advances one child per tick, reports Success
   /// after the second child succeeds, and resets itself on either outcome.
   /// </summary>
   private BehaveResult Tick2(Tree sender)
   {
      rst2 = true;
      SetActiveComponent(2);
      BehaveResult result2;
      switch (idx2)
      {
         default: Reset2(sender); return BehaveResult.Success;
         case 0: result2 = Tick3(sender); break;
         case 1: result2 = Tick13(sender); break;
      }
      switch (result2)
      {
         case BehaveResult.Success: idx2 +=1; if (idx2 >= 2) { Reset2(sender); return BehaveResult.Success; } else {return BehaveResult.Running;}
         case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   private void Reset2(Tree sender)
   {
      if (!rst2) return;
      idx2 = 0;
      Reset3(sender);
      Reset13(sender);
      rst2 = false;
   }

   /// <summary>
   /// Decorator node for id 49 over sequence 4, with the same branching as Tick1. A Failure from
   /// the decorator makes the node report Success, so sequence 2 then proceeds to Tick13 on a later
   /// tick.
   /// </summary>
   private BehaveResult Tick3(Tree sender)
   {
      rst3 = true;
      SetActiveComponent(3);
      BehaveResult result3 = sender.TickAgent(49, init3, sender, string.Empty, 0);
      sender.LastTickedDecorator = 49;
      switch (result3)
      {
         case BehaveResult.Success: switch (Tick4(sender)) {
             case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
             case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
             default: init3 = false; return BehaveResult.Running;
         }
         case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
         default: switch (Tick4(sender)) {
             case BehaveResult.Success: Reset4(sender); break;
             case BehaveResult.Failure: Reset4(sender); break;
         } init3 = false; return BehaveResult.Running;
      }
   }
   private void Reset3(Tree sender)
   {
      if (!rst3) return;
      init3 = true;
      sender.ResetAgent(49, sender, string.Empty, 0);
      Reset4(sender);
      rst3 = false;
   }

   /// <summary>
   /// Sequence of Tick5 then Tick7, with the same advance-one-child-per-tick rule as Tick0.
   /// </summary>
   private BehaveResult Tick4(Tree sender)
   {
      rst4 = true;
      SetActiveComponent(4);
      // Sets sender's context to 1 on every tick of this sequence. The value stays until something
      // else assigns it or Reset returns it to Unknown.
      sender.ActiveContext = 1;
      BehaveResult result4;
      switch (idx4)
      {
         default: Reset4(sender); return BehaveResult.Success;
         case 0: result4 = Tick5(sender); break;
         case 1: result4 = Tick7(sender); break;
      }
      switch (result4)
      {
         case BehaveResult.Success: idx4 +=1; if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; } else {return BehaveResult.Running;}
         case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   private void Reset4(Tree sender)
   {
      if (!rst4) return;
      idx4 = 0;
      Reset5(sender);
      Reset7(sender);
      rst4 = false;
   }

   /// <summary>
   /// Decorator node for id 59 over reference node 6, passing 10 as the float parameter; the agent
   /// sees it through ActiveFloatParameter during the call. Trace: if the decorator returns
   /// Failure, Reset5 resets it and ref6, and the node returns Success. Sequence 4 then sets idx4
   /// to 1 and runs Tick7 on the next tick.
   /// </summary>
   private BehaveResult Tick5(Tree sender)
   {
      rst5 = true;
      SetActiveComponent(5);
      BehaveResult result5 = sender.TickAgent(59, init5, sender, string.Empty, 10);
      sender.LastTickedDecorator = 59;
      switch (result5)
      {
         case BehaveResult.Success: switch (Tick6(sender)) {
             case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
             case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
             default: init5 = false; return BehaveResult.Running;
         }
         case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
         default: switch (Tick6(sender)) {
             case BehaveResult.Success: Reset6(sender); break;
             case BehaveResult.Failure: Reset6(sender); break;
         } init5 = false; return BehaveResult.Running;
      }
   }
   private void Reset5(Tree sender)
   {
      if (!rst5) return;
      init5 = true;
      sender.ResetAgent(59, sender, string.Empty, 10);
      Reset6(sender);
      rst5 = false;
   }

   /// <summary>
   /// Reference node: runs one tick of the BTBehaviourLibraryT44 held in ref6, passing sender's
   /// agent and data and sender itself. That tree therefore dispatches its own leaves through the
   /// same sender.
   /// </summary>
   private BehaveResult Tick6(Tree sender)
   {
      rst6 = true;
      SetActiveComponent(6);
      // ActiveAgent and ActiveData are read from sender, so they must already be set by the
      // sender's Tick; after Tick returns they are null.
      BehaveResult result6 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result6)
      {
         case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
         case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   /// <summary>
   /// Resets ref6 with the same agent and data source used to tick it, but only if it was ticked
   /// since the last reset.
   /// </summary>
   private void Reset6(Tree sender)
   {
      if (!rst6) return;
      ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst6 = false;
   }

   /// <summary>
   /// Decorator node for id 54 over sequence 8, also passing 10 as the float parameter, with the
   /// same branching as Tick1.
   /// </summary>
   private BehaveResult Tick7(Tree sender)
   {
      rst7 = true;
      SetActiveComponent(7);
      BehaveResult result7 = sender.TickAgent(54, init7, sender, string.Empty, 10);
      sender.LastTickedDecorator = 54;
      switch (result7)
      {
         case BehaveResult.Success: switch (Tick8(sender)) {
             case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
             case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
             default: init7 = false; return BehaveResult.Running;
         }
         case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
         default: switch (Tick8(sender)) {
             case BehaveResult.Success: Reset8(sender); break;
             case BehaveResult.Failure: Reset8(sender); break;
         } init7 = false; return BehaveResult.Running;
      }
   }
   private void Reset7(Tree sender)
   {
      if (!rst7) return;
      init7 = true;
      sender.ResetAgent(54, sender, string.Empty, 10);
      Reset8(sender);
      rst7 = false;
   }

   /// <summary>
   /// Sequence of Tick9 then Tick11. As elsewhere, a Failure from either resets both and
   /// propagates, and Success after the second child completes the sequence.
   /// </summary>
   private BehaveResult Tick8(Tree sender)
   {
      rst8 = true;
      SetActiveComponent(8);
      BehaveResult result8;
      switch (idx8)
      {
         default: Reset8(sender); return BehaveResult.Success;
         case 0: result8 = Tick9(sender); break;
         case 1: result8 = Tick11(sender); break;
      }
      switch (result8)
      {
         case BehaveResult.Success: idx8 +=1; if (idx8 >= 2) { Reset8(sender); return BehaveResult.Success; } else {return BehaveResult.Running;}
         case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   private void Reset8(Tree sender)
   {
      if (!rst8) return;
      idx8 = 0;
      Reset9(sender);
      Reset11(sender);
      rst8 = false;
   }

   /// <summary>
   /// Decorator node for id 47 over reference node 10, passing 0.33 as the float parameter; a
   /// decorator Failure turns into Success for sequence 8.
   /// </summary>
   private BehaveResult Tick9(Tree sender)
   {
      rst9 = true;
      SetActiveComponent(9);
      BehaveResult result9 = sender.TickAgent(47, init9, sender, string.Empty, 0.33f);
      sender.LastTickedDecorator = 47;
      switch (result9)
      {
         case BehaveResult.Success: switch (Tick10(sender)) {
             case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
             case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
             default: init9 = false; return BehaveResult.Running;
         }
         case BehaveResult.Failure: Reset9(sender); return BehaveResult.Success;
         default: switch (Tick10(sender)) {
             case BehaveResult.Success: Reset10(sender); break;
             case BehaveResult.Failure: Reset10(sender); break;
         } init9 = false; return BehaveResult.Running;
      }
   }
   private void Reset9(Tree sender)
   {
      if (!rst9) return;
      init9 = true;
      sender.ResetAgent(47, sender, string.Empty, 0.33f);
      Reset10(sender);
      rst9 = false;
   }

   /// <summary>
   /// Reference node for BTBehaviourLibraryT41 in ref10. Its Success or Failure resets it before
   /// being passed up, and Running leaves its state to resume next tick.
   /// </summary>
   private BehaveResult Tick10(Tree sender)
   {
      rst10 = true;
      SetActiveComponent(10);
      BehaveResult result10 = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result10)
      {
         case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
         case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   private void Reset10(Tree sender)
   {
      if (!rst10) return;
      ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst10 = false;
   }

   /// <summary>
   /// Decorator node for id 50 over reference node 12, passing 0.33 as the float parameter, with
   /// the same branching as Tick9.
   /// </summary>
   private BehaveResult Tick11(Tree sender)
   {
      rst11 = true;
      SetActiveComponent(11);
      BehaveResult result11 = sender.TickAgent(50, init11, sender, string.Empty, 0.33f);
      sender.LastTickedDecorator = 50;
      switch (result11)
      {
         case BehaveResult.Success: switch (Tick12(sender)) {
             case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
             case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
             default: init11 = false; return BehaveResult.Running;
         }
         case BehaveResult.Failure: Reset11(sender); return BehaveResult.Success;
         default: switch (Tick12(sender)) {
             case BehaveResult.Success: Reset12(sender); break;
             case BehaveResult.Failure: Reset12(sender); break;
         } init11 = false; return BehaveResult.Running;
      }
   }
   private void Reset11(Tree sender)
   {
      if (!rst11) return;
      init11 = true;
      sender.ResetAgent(50, sender, string.Empty, 0.33f);
      Reset12(sender);
      rst11 = false;
   }

   /// <summary>
   /// Reference node for BTBehaviourLibraryT43 in ref12. It is reset on completion, so a later
   /// entry starts that tree from its beginning.
   /// </summary>
   private BehaveResult Tick12(Tree sender)
   {
      rst12 = true;
      SetActiveComponent(12);
      BehaveResult result12 = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result12)
      {
         case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
         case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   private void Reset12(Tree sender)
   {
      if (!rst12) return;
      ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst12 = false;
   }

   /// <summary>
   /// Reference node for the second BTBehaviourLibraryT44 instance. It is reached only after node 3
   /// reports Success, and it is the final child of sequence 2.
   /// </summary>
   private BehaveResult Tick13(Tree sender)
   {
      rst13 = true;
      SetActiveComponent(13);
      BehaveResult result13 = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result13)
      {
         case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
         case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   private void Reset13(Tree sender)
   {
      if (!rst13) return;
      ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst13 = false;
   }

   /// <summary>
   /// Reference node for BTBehaviourLibraryT42. It is the second child of the root sequence, so it
   /// runs only after node 1 has reported Success on an earlier tick.
   /// </summary>
   private BehaveResult Tick14(Tree sender)
   {
      rst14 = true;
      SetActiveComponent(14);
      BehaveResult result14 = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
      switch (result14)
      {
         case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
         case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
         default: return BehaveResult.Running;
      }
   }
   /// <summary>
   /// Last link of the reset cascade from Reset0; it resets ref14 only if Tick14 ran since the
   /// previous reset.
   /// </summary>
   private void Reset14(Tree sender)
   {
      if (!rst14) return;
      ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
      rst14 = false;
   }
}
