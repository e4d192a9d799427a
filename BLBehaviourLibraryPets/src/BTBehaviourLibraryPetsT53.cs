/*
 * Runs a fixed behaviour tree for one agent. The public Tick and Reset methods store the agent and
 * data, then call Tick0 or Reset0, which drive a hand-unrolled tree of private node methods
 * numbered 0 to 9. Leaf and decorator nodes call back into sender.TickAgent or sender.ResetAgent
 * with a node ID (23, 7, 37, 32, 16 or 12) plus a string and a float parameter. TickAgent sends
 * that ID to a delegate bound for it, or else to sender.ActiveAgent. Per-node state is kept in
 * idxN step counters, initN start-fresh flags and rstN needs-reset flags, and a Reset that arrives
 * during a tick waits until that tick returns.
 */
using System;
using Behave.Runtime;
using ContextType = BLBehaviourLibraryPets.ContextType;
using ActionType = BLBehaviourLibraryPets.ActionType;
using DecoratorType = BLBehaviourLibraryPets.DecoratorType;

/// <summary>
/// Tree for "ALSATO/FollowPlayer": start a run animation, seek the player, then if the player is
/// high run, seek for a while, jump and fly. Each Tick/Reset pair below is one node, numbered by
/// SetActiveComponent.
/// </summary>
public class BTBehaviourLibraryPetsT53 : Tree {
   /// <summary>
   /// Core.Init runs before Init(agent) binds the agent. When reflectAgent is true, the agent is
   /// also handed to ReflectForwards, which offers it each of the six node IDs under a name.
   /// </summary>
   internal BTBehaviourLibraryPetsT53(IAgent agent, Boolean reflectAgent) {
      Core.Init();
      this.Init(agent);
      if (reflectAgent) {
         this.ReflectForwards(agent);
      }
   }
   /// <summary>
   /// Same as the two-argument constructor with reflectAgent set to true.
   /// </summary>
   internal BTBehaviourLibraryPetsT53(IAgent agent): this(agent, true) {}
   /// <summary>
   /// These fields describe the call in progress. activeComponent is the last node number given to
   /// SetActiveComponent. activeID and the two parameters describe the TickAgent or ResetAgent call
   /// under way and go back to -1, empty and 0 when it ends.
   /// </summary>
   private Int32 activeComponent = -1;
   private Int32 activeID = -1;
   private String activeStringParameter = String.Empty;
   private Single activeFloatParameter = 0;
   private IAgent activeAgent = null;
   private Object activeData = null;
   private Tree activeReferenceTree = null;
   private ContextType activeContext = ContextType.Unknown;
   /// <summary>
   /// Set from Resources.Time at the start of every Tick.
   /// </summary>
   private Single lastTickTime = 0;
   private Int32 lastTicked = -1;
   private ActionType lastTickedAction = ActionType.Unknown;
   private DecoratorType lastTickedDecorator = DecoratorType.Unknown;
   /// <summary>
   /// tickActive is true only inside Tick. If Reset is called while it is set, Reset raises
   /// resetRequest instead of resetting, and Tick runs the reset once it has cleared its own state.
   /// </summary>
   private Boolean tickActive = false;
   private Boolean resetRequest = false;
   /// <summary>
   /// init holds the flag passed to the latest TickAgent call. Each initN is the flag a node passes
   /// to TickAgent: it becomes false while the node keeps returning Running, and true again when
   /// the node finishes or is reset.
   /// </summary>
   private Boolean init = false;
   private Boolean init1 = true;
   private Boolean init2 = true;
   private Boolean init3 = true;
   private Boolean init5 = true;
   private Boolean init6 = true;
   private Boolean init7 = true;
   private Boolean init8 = true;
   private Boolean init9 = true;
   /// <summary>
   /// Per-node callbacks, set through SetInitForward, SetTickForward, SetResetForward or
   /// ReflectForwards. AIF and DIF run on a node's first tick and can veto it by returning Failure,
   /// ATF and DTF take the place of the agent's Tick, and ARF and DRF take the place of the agent's
   /// Reset. A null field falls back to sender.ActiveAgent.
   /// </summary>
   private TickForward AIFStartAnimation;
   private TickForward ATFStartAnimation;
   private ResetForward ARFStartAnimation;
   private TickForward AIFJump;
   private TickForward ATFJump;
   private ResetForward ARFJump;
   private TickForward AIFFly;
   private TickForward ATFFly;
   private ResetForward ARFFly;
   private TickForward AIFDragonSeekPlayer;
   private TickForward ATFDragonSeekPlayer;
   private ResetForward ARFDragonSeekPlayer;
   private TickForward DIFDuration;
   private TickForward DTFDuration;
   private ResetForward DRFDuration;
   private TickForward DIFIfPlayerHigh;
   private TickForward DTFIfPlayerHigh;
   private ResetForward DRFIfPlayerHigh;
   /// <summary>
   /// Only initializes Core; no agent is bound and no forwards are reflected.
   /// </summary>
   internal BTBehaviourLibraryPetsT53() {
      Core.Init();
   }
   public override Type LibraryActions {
      get {
         return typeof(ActionType);
      }
   }
   public override Boolean TickActive {
      get {
         return tickActive;
      }
   }
   public override Int32 ActiveContext {
      get {
         return (Int32)activeContext;
      }
      set {
         activeContext = (ContextType)value;
      }
   }
   public override Single Frequency {
      get {
         return 3F;
      }
   }
   public override Int32 ActiveID {
      get {
         return activeID;
      }
   }
   public override String ActiveStringParameter {
      get {
         return activeStringParameter;
      }
   }
   public override Single ActiveFloatParameter {
      get {
         return activeFloatParameter;
      }
   }
   public override IAgent ActiveAgent {
      get {
         return activeAgent;
      }
   }
   public override Object ActiveData {
      get {
         return activeData;
      }
   }
   public override Int32 LastTicked {
      get {
         return lastTicked;
      }
   }
   public override Int32 LastTickedAction {
      get {
         return (Int32)lastTickedAction;
      }
      // Setting the last-ticked action also overwrites lastTicked with the same number.
      // LastTickedDecorator does the same, so lastTicked holds whichever of the two was set most
      // recently.
      set {
         lastTickedAction = (ActionType)value;
         lastTicked = (Int32)lastTickedAction;
      }
   }
   public override Int32 LastTickedDecorator {
      get {
         return (Int32)lastTickedDecorator;
      }
      set {
         lastTickedDecorator = (DecoratorType)value;
         lastTicked = (Int32)lastTickedDecorator;
      }
   }
   public override Single LastTickTime {
      get {
         return lastTickTime;
      }
   }
   public override String Name {
      get {
         return "ALSATO/FollowPlayer";
      }
   }
   public override String ToString() {
      return Name;
   }
   public override Int32 ActiveComponent {
      get {
         return activeComponent;
      }
   }
   public override Boolean TickInit {
      get {
         return init;
      }
   }
   public override Tree ActiveReferenceTree {
      get {
         return activeReferenceTree;
      }
   }
   public override Int32 DataSize {
      get {
         return 75;
      }
   }
   public override Boolean DebugAvailable {
      get {
         return false;
      }
   }
   public override Byte[] AssetData {
      get {
         return null;
      }
   }
   public override Boolean Plugged {
      get {
         return true;
      }
      set {}
   }
   /// <summary>
   /// Clears the reference tree each time a node becomes active; nothing in this class assigns it
   /// any other value.
   /// </summary>
   private void SetActiveComponent(Int32 id) {
      activeComponent = id;
      activeReferenceTree = null;
   }
   /// <summary>
   /// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs. Both
   /// are cleared before a deferred reset runs, and Reset then sets them again itself.
   /// </summary>
   public override BehaveResult Tick(IAgent agent, Tree sender, Object data) {
      tickActive = true;
      activeAgent = agent;
      activeData = data;
      lastTickTime = Resources.Time;
      var result = Tick0(sender);
      activeData = null;
      activeAgent = null;
      tickActive = false;
      if (resetRequest) {
         Reset(agent, sender, data);
      }
      return result;
   }
   /// <summary>
   /// Reset0 only resets nodes whose rst flag is set, so resetting a tree that has not been ticked
   /// calls no agent. Afterwards the last-ticked action, decorator and context return to Unknown.
   /// </summary>
   public override void Reset(IAgent agent, Tree sender, Object data) {
      if (tickActive) {
         resetRequest = true;
         return;
      }
      resetRequest = false;
      activeAgent = agent;
      activeData = data;
      Reset0(sender);
      activeData = null;
      activeAgent = null;
      lastTickedAction = ActionType.Unknown;
      lastTickedDecorator = DecoratorType.Unknown;
      activeContext = ContextType.Unknown;
   }
   /// <summary>
   /// Runs one node's work for the given ID. For example, with ID 16 and init true: if AIFJump is
   /// bound and returns Failure, the result is Failure and ATFJump is not called. Otherwise
   /// ATFJump's result is used if it is bound, or else sender.ActiveAgent.Tick(sender). ActiveID
   /// and the parameter properties show the ID and parameters only during this call.
   /// </summary>
   public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter) {
      var result = BehaveResult.Success;
      activeID = id;
      this.init = init;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      var iDX = id;
      switch (iDX) {
         case 16:
            if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) {
               result = BehaveResult.Failure;
            } else if (ATFJump != null) {
               result = ATFJump(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 12:
            if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) {
               result = BehaveResult.Failure;
            } else if (ATFFly != null) {
               result = ATFFly(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 7:
            if (init && AIFDragonSeekPlayer != null && AIFDragonSeekPlayer(sender) == BehaveResult.Failure) {
               result = BehaveResult.Failure;
            } else if (ATFDragonSeekPlayer != null) {
               result = ATFDragonSeekPlayer(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 32:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
               result = BehaveResult.Failure;
            } else if (DTFDuration != null) {
               result = DTFDuration(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 37:
            if (init && DIFIfPlayerHigh != null && DIFIfPlayerHigh(sender) == BehaveResult.Failure) {
               result = BehaveResult.Failure;
            } else if (DTFIfPlayerHigh != null) {
               result = DTFIfPlayerHigh(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case 23:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
               result = BehaveResult.Failure;
            } else if (ATFStartAnimation != null) {
               result = ATFStartAnimation(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         // An ID that this tree does not use logs an error and fails the node.
         default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
      }
      activeID = -1;
      activeStringParameter = String.Empty;
      activeFloatParameter = 0F;
      return result;
   }
   /// <summary>
   /// When a reset forward is bound for the ID, it takes the place of the agent's Reset and the
   /// method returns early. Otherwise, including for IDs this tree does not use,
   /// sender.ActiveAgent.Reset(sender) is called.
   /// </summary>
   public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter) {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      var iDX = id;
      switch (iDX) {
         case 16:
            if (ARFJump != null) {
               ARFJump(sender);
               activeID = -1;
               return;
            }
            break;
         case 12:
            if (ARFFly != null) {
               ARFFly(sender);
               activeID = -1;
               return;
            }
            break;
         case 7:
            if (ARFDragonSeekPlayer != null) {
               ARFDragonSeekPlayer(sender);
               activeID = -1;
               return;
            }
            break;
         case 32:
            if (DRFDuration != null) {
               DRFDuration(sender);
               activeID = -1;
               return;
            }
            break;
         case 37:
            if (DRFIfPlayerHigh != null) {
               DRFIfPlayerHigh(sender);
               activeID = -1;
               return;
            }
            break;
         case 23:
            if (ARFStartAnimation != null) {
               ARFStartAnimation(sender);
               activeID = -1;
               return;
            }
            break;
      }
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = String.Empty;
      activeFloatParameter = 0F;
   }
   /// <summary>
   /// Stores the delegate in the init-forward field for the ID and returns true. For an ID not in
   /// this tree it stores nothing and returns false. Passing null unbinds the field.
   /// </summary>
   public override Boolean SetInitForward(Int32 id, TickForward init) {
      var iDX = id;
      switch (iDX) {
         case 16:
            AIFJump = init;
            break;
         case 12:
            AIFFly = init;
            break;
         case 7:
            AIFDragonSeekPlayer = init;
            break;
         case 32:
            DIFDuration = init;
            break;
         case 37:
            DIFIfPlayerHigh = init;
            break;
         case 23:
            AIFStartAnimation = init;
            break;
         default:
            return false;
      }
      return true;
   }
   /// <summary>
   /// Uses the same ID-to-field mapping and return values as SetInitForward, for tick forwards.
   /// </summary>
   public override Boolean SetTickForward(Int32 id, TickForward tick) {
      var iDX = id;
      switch (iDX) {
         case 16:
            ATFJump = tick;
            break;
         case 12:
            ATFFly = tick;
            break;
         case 7:
            ATFDragonSeekPlayer = tick;
            break;
         case 32:
            DTFDuration = tick;
            break;
         case 37:
            DTFIfPlayerHigh = tick;
            break;
         case 23:
            ATFStartAnimation = tick;
            break;
         default:
            return false;
      }
      return true;
   }
   /// <summary>
   /// Uses the same ID-to-field mapping and return values as SetInitForward, for reset forwards.
   /// </summary>
   public override Boolean SetResetForward(Int32 id, ResetForward reset) {
      var iDX = id;
      switch (iDX) {
         case 16:
            ARFJump = reset;
            break;
         case 12:
            ARFFly = reset;
            break;
         case 7:
            ARFDragonSeekPlayer = reset;
            break;
         case 32:
            DRFDuration = reset;
            break;
         case 37:
            DRFIfPlayerHigh = reset;
            break;
         case 23:
            ARFStartAnimation = reset;
            break;
         default:
            return false;
      }
      return true;
   }
   /// <summary>
   /// Pairs each node ID with a name and passes both to the base ReflectForwards overload; a null
   /// target is ignored.
   /// </summary>
   public override void ReflectForwards(Object target) {
      if (target != null) {
         this.ReflectForwards(target, 23, "StartAnimationAction");
         this.ReflectForwards(target, 16, "JumpAction");
         this.ReflectForwards(target, 12, "FlyAction");
         this.ReflectForwards(target, 7, "DragonSeekPlayerAction");
         this.ReflectForwards(target, 32, "DurationDecorator");
         this.ReflectForwards(target, 37, "IfPlayerHighDecorator");
      }
   }
   /// <summary>
   /// Passes each of the eighteen forward fields by reference, together with target, to
   /// Resources.ClearDelegate.
   /// </summary>
   public override void ResetForwards(Object target) {
      Resources.ClearDelegate(ref AIFStartAnimation, target);
      Resources.ClearDelegate(ref ATFStartAnimation, target);
      Resources.ClearDelegate(ref ARFStartAnimation, target);
      Resources.ClearDelegate(ref AIFJump, target);
      Resources.ClearDelegate(ref ATFJump, target);
      Resources.ClearDelegate(ref ARFJump, target);
      Resources.ClearDelegate(ref AIFFly, target);
      Resources.ClearDelegate(ref ATFFly, target);
      Resources.ClearDelegate(ref ARFFly, target);
      Resources.ClearDelegate(ref AIFDragonSeekPlayer, target);
      Resources.ClearDelegate(ref ATFDragonSeekPlayer, target);
      Resources.ClearDelegate(ref ARFDragonSeekPlayer, target);
      Resources.ClearDelegate(ref DIFDuration, target);
      Resources.ClearDelegate(ref DTFDuration, target);
      Resources.ClearDelegate(ref DRFDuration, target);
      Resources.ClearDelegate(ref DIFIfPlayerHigh, target);
      Resources.ClearDelegate(ref DTFIfPlayerHigh, target);
      Resources.ClearDelegate(ref DRFIfPlayerHigh, target);
   }
   /// <summary>
   /// Step index of the root sequence: 0 is the start animation, 1 is seeking the player, 2 is the
   /// IfPlayerHigh decorator.
   /// </summary>
   private Int32 idx0 = 0;
   private Boolean rst0 = false;
   /// <summary>
   /// The root sequence ticks the child at idx0, resets everything and fails when a child fails,
   /// and stays Running while a child runs. Trace: on the first tick step 0 succeeds, idx0 becomes
   /// 1, and because the finished step was 0, Tick0 recurses so seeking starts in the same tick.
   /// When seeking succeeds idx0 becomes 2 and Running is returned, so the decorator starts on the
   /// next tick. When the decorator succeeds idx0 becomes 3, and the sequence resets and returns
   /// Success.
   /// </summary>
   private BehaveResult Tick0(Tree sender) { // SEQ
      rst0 = true;
      SetActiveComponent(0);
      switch (idx0) {
         case 0:
            var result0_0 = Tick1(sender); // STARTANIMATION
            switch (result0_0) {
               case BehaveResult.Success:
                  break;
               case BehaveResult.Failure:
                  Reset0(sender);
                  return BehaveResult.Failure;
               default:
                  return BehaveResult.Running;
            }
            break;
         case 1:
            var result0_1 = Tick2(sender); // DRAGONSEEKPLAYER
            switch (result0_1) {
               case BehaveResult.Success:
                  break;
               case BehaveResult.Failure:
                  Reset0(sender);
                  return BehaveResult.Failure;
               default:
                  return BehaveResult.Running;
            }
            break;
         case 2:
            var result0_2 = Tick3(sender); // IFPLAYERHIGH
            switch (result0_2) {
               case BehaveResult.Success:
                  break;
               case BehaveResult.Failure:
                  Reset0(sender);
                  return BehaveResult.Failure;
               default:
                  return BehaveResult.Running;
            }
            break;
         // An index past the last child ends the sequence with Success.
         default:
            Reset0(sender);
            return BehaveResult.Success;
      }
      idx0++;
      if (idx0 >= 3) { // SEQEND
         Reset0(sender);
         return BehaveResult.Success;
      }
      if (idx0-1 == 0) {
         return Tick0(sender); // #STARTANIMATION ^
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Returns at once unless Tick0 has run since the last reset. Otherwise it rewinds to step 0 and
   /// resets all three children, and each child also skips itself if it was not ticked.
   /// </summary>
   private void Reset0(Tree sender) {
      if (!rst0) {
         return;
      }
      idx0 = 0;
      Reset1(sender);
      Reset2(sender);
      Reset3(sender);
      rst0 = false;
   }
   private Boolean rst1 = false;
   /// <summary>
   /// Starts the "Run fast" animation through node ID 23. init1 is true on the first call and false
   /// while the action keeps returning Running.
   /// </summary>
   private BehaveResult Tick1(Tree sender) { // STARTANIMATION
      rst1 = true;
      SetActiveComponent(1);
      var result = sender.TickAgent(23, init1, sender, "Run fast", 0F);
      sender.LastTickedAction = 23;
      // Running clears the flag, so later ticks continue the same action instead of starting it
      // again.
      init1 = result != BehaveResult.Running;
      if (result == BehaveResult.Success) { // END STARTANIMATION &
         Reset1(sender);
         return BehaveResult.Success;
      }
      if (result == BehaveResult.Failure) { // END STARTANIMATION |
         Reset1(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Sets init1 back to true and resets ID 23 through ResetAgent, with the same parameters used
   /// when ticking.
   /// </summary>
   private void Reset1(Tree sender) {
      if (!rst1) {
         return;
      }
      init1 = true;
      sender.ResetAgent(23, sender, "Run fast", 0F);
      rst1 = false;
   }
   private Boolean rst2 = false;
   /// <summary>
   /// Seeks the player through node ID 7 with float parameter 20; init and reset work as in Tick1.
   /// </summary>
   private BehaveResult Tick2(Tree sender) { // DRAGONSEEKPLAYER
      rst2 = true;
      SetActiveComponent(2);
      var result = sender.TickAgent(7, init2, sender, String.Empty, 20F);
      sender.LastTickedAction = 7;
      init2 = result != BehaveResult.Running;
      if (result == BehaveResult.Success) { // END DRAGONSEEKPLAYER &
         Reset2(sender);
         return BehaveResult.Success;
      }
      if (result == BehaveResult.Failure) { // END DRAGONSEEKPLAYER |
         Reset2(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset2(Tree sender) {
      if (!rst2) {
         return;
      }
      init2 = true;
      sender.ResetAgent(7, sender, String.Empty, 20F);
      rst2 = false;
   }
   private Boolean rst3 = false;
   /// <summary>
   /// IfPlayerHigh decorator (ID 37) over sequence 4. On decorator Success, sequence 4 is ticked
   /// and a finished result is returned after both are reset. On decorator Failure, the decorator
   /// and sequence are reset and Success is returned, so the root sequence still completes. On any
   /// other result, sequence 4 is still ticked, reset if it finishes, and Running is returned.
   /// </summary>
   private BehaveResult Tick3(Tree sender) { // IFPLAYERHIGH
      rst3 = true;
      SetActiveComponent(3);
      var result = sender.TickAgent(37, init3, sender, String.Empty, 0F);
      sender.LastTickedDecorator = 37;
      switch (result) {
         case BehaveResult.Success:
            var result3_0 = Tick4(sender); // SEQ
            switch (result3_0) {
               case BehaveResult.Success:
                  Reset3(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset3(sender);
                  return BehaveResult.Failure;
               default:
                  // The decorator's init flag stays false only while this branch keeps running;
                  // Reset3 sets it back to true.
                  init3 = false;
                  return BehaveResult.Running;
            }
         case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Success;
      }
      var result3_1 = Tick4(sender); // SEQ
      switch (result3_1) {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset4(sender);
            break;
      }
      init3 = false;
      return BehaveResult.Running;
   }
   /// <summary>
   /// Resets the decorator through ID 37 first, then its child sequence.
   /// </summary>
   private void Reset3(Tree sender) {
      if (!rst3) {
         return;
      }
      init3 = true;
      sender.ResetAgent(37, sender, String.Empty, 0F);
      Reset4(sender);
      rst3 = false;
   }
   /// <summary>
   /// Step index of sequence 4: 0 is the "Run fast to fly" animation, 1 is the duration-limited
   /// seek, 2 is the jump, 3 is the fly.
   /// </summary>
   private Int32 idx4 = 0;
   private Boolean rst4 = false;
   /// <summary>
   /// After the animation or the jump succeeds, this sequence recurses so the next step begins in
   /// the same tick; after the duration step succeeds, it returns Running. Example: animation
   /// Success and then duration Running leave idx4 at 1 and return Running. A later duration
   /// Success sets idx4 to 2 and returns Running. On the next tick jump Success sets idx4 to 3 and
   /// fly starts at once, and fly Success sets idx4 to 4, resets the sequence and returns Success.
   /// </summary>
   private BehaveResult Tick4(Tree sender) { // SEQ
      rst4 = true;
      SetActiveComponent(4);
      switch (idx4) {
         case 0:
            var result4_0 = Tick8(sender); // STARTANIMATION
            switch (result4_0) {
               case BehaveResult.Success:
                  break;
               case BehaveResult.Failure:
                  Reset4(sender);
                  return BehaveResult.Failure;
               default:
                  return BehaveResult.Running;
            }
            break;
         case 1:
            var result4_1 = Tick7(sender); // DURATION
            switch (result4_1) {
               case BehaveResult.Success:
                  break;
               case BehaveResult.Failure:
                  Reset4(sender);
                  return BehaveResult.Failure;
               default:
                  return BehaveResult.Running;
            }
            break;
         case 2:
            var result4_2 = Tick5(sender); // JUMP
            switch (result4_2) {
               case BehaveResult.Success:
                  break;
               case BehaveResult.Failure:
                  Reset4(sender);
                  return BehaveResult.Failure;
               default:
                  return BehaveResult.Running;
            }
            break;
         case 3:
            var result4_3 = Tick6(sender); // FLY
            switch (result4_3) {
               case BehaveResult.Success:
                  break;
               case BehaveResult.Failure:
                  Reset4(sender);
                  return BehaveResult.Failure;
               default:
                  return BehaveResult.Running;
            }
            break;
         default:
            Reset4(sender);
            return BehaveResult.Success;
      }
      idx4++;
      if (idx4 >= 4) { // SEQEND
         Reset4(sender);
         return BehaveResult.Success;
      }
      if (idx4-1 == 0) {
         return Tick4(sender); // #STARTANIMATION ^
      }
      if (idx4-1 == 2) {
         return Tick4(sender); // #JUMP ^
      }
      if (idx4-1 == 3) {
         return Tick4(sender); // #FLY ^
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Resets the children in the order 8, 7, 5, 6, which matches steps 0 to 3.
   /// </summary>
   private void Reset4(Tree sender) {
      if (!rst4) {
         return;
      }
      idx4 = 0;
      Reset8(sender);
      Reset7(sender);
      Reset5(sender);
      Reset6(sender);
      rst4 = false;
   }
   private Boolean rst5 = false;
   /// <summary>
   /// Jump through node ID 16; init5 and rst5 work as init1 and rst1 do in Tick1.
   /// </summary>
   private BehaveResult Tick5(Tree sender) { // JUMP
      rst5 = true;
      SetActiveComponent(5);
      var result = sender.TickAgent(16, init5, sender, String.Empty, 0F);
      sender.LastTickedAction = 16;
      init5 = result != BehaveResult.Running;
      if (result == BehaveResult.Success) { // END JUMP &
         Reset5(sender);
         return BehaveResult.Success;
      }
      if (result == BehaveResult.Failure) { // END JUMP |
         Reset5(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset5(Tree sender) {
      if (!rst5) {
         return;
      }
      init5 = true;
      sender.ResetAgent(16, sender, String.Empty, 0F);
      rst5 = false;
   }
   private Boolean rst6 = false;
   /// <summary>
   /// Fly through node ID 12, with the same flag handling as Tick1.
   /// </summary>
   private BehaveResult Tick6(Tree sender) { // FLY
      rst6 = true;
      SetActiveComponent(6);
      var result = sender.TickAgent(12, init6, sender, String.Empty, 0F);
      sender.LastTickedAction = 12;
      init6 = result != BehaveResult.Running;
      if (result == BehaveResult.Success) { // END FLY &
         Reset6(sender);
         return BehaveResult.Success;
      }
      if (result == BehaveResult.Failure) { // END FLY |
         Reset6(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset6(Tree sender) {
      if (!rst6) {
         return;
      }
      init6 = true;
      sender.ResetAgent(12, sender, String.Empty, 0F);
      rst6 = false;
   }
   private Boolean rst7 = false;
   /// <summary>
   /// Duration decorator (ID 32, float parameter 2) over the second seek node, 9, handled in the
   /// same three ways as Tick3. Success ticks the seek and returns its finished result, Failure
   /// resets and returns Success, and any other result still ticks the seek and returns Running.
   /// </summary>
   private BehaveResult Tick7(Tree sender) { // DURATION
      rst7 = true;
      SetActiveComponent(7);
      var result = sender.TickAgent(32, init7, sender, String.Empty, 2F);
      sender.LastTickedDecorator = 32;
      switch (result) {
         case BehaveResult.Success:
            var result7_0 = Tick9(sender); // DRAGONSEEKPLAYER
            switch (result7_0) {
               case BehaveResult.Success:
                  Reset7(sender);
                  return BehaveResult.Success;
               case BehaveResult.Failure:
                  Reset7(sender);
                  return BehaveResult.Failure;
               default:
                  init7 = false;
                  return BehaveResult.Running;
            }
         case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Success;
      }
      var result7_1 = Tick9(sender); // DRAGONSEEKPLAYER
      switch (result7_1) {
         case BehaveResult.Success:
         case BehaveResult.Failure:
            Reset9(sender);
            break;
      }
      init7 = false;
      return BehaveResult.Running;
   }
   /// <summary>
   /// Resets the decorator with the same 2F parameter, then seek node 9.
   /// </summary>
   private void Reset7(Tree sender) {
      if (!rst7) {
         return;
      }
      init7 = true;
      sender.ResetAgent(32, sender, String.Empty, 2F);
      Reset9(sender);
      rst7 = false;
   }
   private Boolean rst8 = false;
   /// <summary>
   /// A second start-animation node: it uses ID 23 like node 1 but passes the "Run fast to fly"
   /// string. A forward shared by ID 23 can therefore tell the two nodes apart through
   /// ActiveStringParameter.
   /// </summary>
   private BehaveResult Tick8(Tree sender) { // STARTANIMATION
      rst8 = true;
      SetActiveComponent(8);
      var result = sender.TickAgent(23, init8, sender, "Run fast to fly", 0F);
      sender.LastTickedAction = 23;
      init8 = result != BehaveResult.Running;
      if (result == BehaveResult.Success) { // END STARTANIMATION &
         Reset8(sender);
         return BehaveResult.Success;
      }
      if (result == BehaveResult.Failure) { // END STARTANIMATION |
         Reset8(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset8(Tree sender) {
      if (!rst8) {
         return;
      }
      init8 = true;
      sender.ResetAgent(23, sender, "Run fast to fly", 0F);
      rst8 = false;
   }
   private Boolean rst9 = false;
   /// <summary>
   /// A second seek node, using ID 7 and float 20 like node 2. Its own init9 and rst9 flags keep
   /// its state separate from node 2.
   /// </summary>
   private BehaveResult Tick9(Tree sender) { // DRAGONSEEKPLAYER
      rst9 = true;
      SetActiveComponent(9);
      var result = sender.TickAgent(7, init9, sender, String.Empty, 20F);
      sender.LastTickedAction = 7;
      init9 = result != BehaveResult.Running;
      if (result == BehaveResult.Success) { // END DRAGONSEEKPLAYER &
         Reset9(sender);
         return BehaveResult.Success;
      }
      if (result == BehaveResult.Failure) { // END DRAGONSEEKPLAYER |
         Reset9(sender);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   private void Reset9(Tree sender) {
      if (!rst9) {
         return;
      }
      init9 = true;
      sender.ResetAgent(7, sender, String.Empty, 20F);
      rst9 = false;
   }
}
