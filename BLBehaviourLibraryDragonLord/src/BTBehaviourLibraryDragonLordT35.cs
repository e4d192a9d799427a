/*
 * Runs one fixed behaviour tree, whose root is a decorator node (id 28) over a four-step sequence
 * whose last step holds a second, three-step sequence. Each node method TickN passes a numeric
 * node id to sender.TickAgent; when sender is this tree, TickAgent looks up delegates stored per
 * id by the SetXForward methods or ReflectForwards, and falls back to the sender's active agent
 * when none is set. Per-node state lives in fields: initN flags mark a node's next tick as a first
 * tick, idx0 and idx6 hold each sequence's current child, and rstN flags record which nodes need a
 * reset. Reset walks the ResetN chain from the root down. A Reset requested while Tick is running
 * is deferred until that tick has finished.
 */
using System;
using Behave.Runtime;






/// <summary>
/// Behave Behaviour Tree Library - Implementation.
/// </summary>
	public class BTBehaviourLibraryDragonLordT35 : Behave.Runtime.Tree
	{
		/// <summary>
		/// Float argument of the node call now in TickAgent or ResetAgent; TickAgent sets it on
		/// entry and puts it back to 0 on return.
		/// </summary>
		private float activeFloatParameter;
		/// <summary>
		/// Agent and data are held only for the span of one Tick or Reset call and are set back to
		/// null afterwards, so ActiveAgent and ActiveData read null between calls.
		/// </summary>
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		/// <summary>
		/// Taken from Resources.Time at the start of each Tick.
		/// </summary>
		private float lastTickTime;
		private int lastTicked;
		/// <summary>
		/// True only while Tick is running; Reset checks it to decide whether to reset now or
		/// defer.
		/// </summary>
		private bool tickActive;
		/// <summary>
		/// Set by a Reset that arrives during a tick, and consumed at the end of Tick.
		/// </summary>
		private bool resetRequest;
		/// <summary>
		/// Copy of the init argument of the latest TickAgent call, exposed as TickInit; unlike
		/// activeID it is not cleared when the call returns.
		/// </summary>
		private bool init;
		/// <summary>
		/// Three delegates per node id. The init field (AIF/DIF) runs on a node's first tick and
		/// can fail it, the tick field (ATF/DTF) replaces the agent's tick, and the reset field
		/// (ARF/DRF) replaces the agent's reset. Ids 18, 17, 9, 13 and 10 use the A fields; ids 24
		/// and 28 use the D fields.
		/// </summary>
		private TickForward AIFStop;
		private TickForward ATFStop;
		private ResetForward ARFStop;
		private TickForward AIFStartAnimation;
		private TickForward ATFStartAnimation;
		private ResetForward ARFStartAnimation;
		private TickForward AIFEvadeTarget;
		private TickForward ATFEvadeTarget;
		private ResetForward ARFEvadeTarget;
		private TickForward AIFJump;
		private TickForward ATFJump;
		private ResetForward ARFJump;
		private TickForward AIFFly;
		private TickForward ATFFly;
		private ResetForward ARFFly;
		private TickForward DIFDuration;
		private TickForward DTFDuration;
		private ResetForward DRFDuration;
		private TickForward DIFIfRandom;
		private TickForward DTFIfRandom;
		private ResetForward DRFIfRandom;

		/// <summary>
		/// Generic Constructor
		/// </summary>
		internal BTBehaviourLibraryDragonLordT35(Behave.Runtime.IAgent agent, bool reflectAgent)
		{
			// Repeats the field initializers below, so a new instance starts in the reset state
			// with every initN flag true, meaning each node's next tick counts as a first tick.
			activeComponent = -1;

			this.activeID = -1;
			activeStringParameter = string.Empty;
			activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
			lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown; 
			lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
			init1 = true;
			init2 = true;
			init3 = true;
			init4 = true;
			init5 = true;
			init7 = true;
			init8 = true;
			init9 = true;
			init10 = true;
			
			// Core.Init is called before the base tree is initialised with the agent, and it is
			// also called by the parameterless constructor.
			Core.Init();
			if (resetRequest)
			{
			}

			base.Init(agent);
			
			// With reflectAgent true, delegates are bound from the agent through ReflectForwards.
			// With false, every forward stays null until it is set by id, so TickAgent falls back
			// to sender.ActiveAgent.
			if (reflectAgent)
				ReflectForwards(agent);
		}

		/// <summary>
		/// Shorthand that always reflects forwards from the agent.
		/// </summary>
		internal BTBehaviourLibraryDragonLordT35(Behave.Runtime.IAgent agent) : this(agent, true) { }

		private  int activeComponent = -1;
		private  int activeID = -1;
		private  string activeStringParameter = string.Empty;
		private  BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		private  BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		private  BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		private bool init1 = true;
		private bool init2 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init5 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init9 = true;
		private bool init10 = true;

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		internal BTBehaviourLibraryDragonLordT35()
		{
			Core.Init();
		}
		/// <summary>
		/// The action enum whose values the LastTickedAction property casts to and from.
		/// </summary>
		public override Type LibraryActions { get { return typeof(BLBehaviourLibraryDragonLord.ActionType); } }
		/// <summary>
		///  Tick is active and has priority control over tree resets
		/// </summary>
		public override  bool TickActive { get { return tickActive; } }
		/// <summary>
		/// The currently selected context
		/// </summary>
		public override  int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryDragonLord.ContextType)value; } }
		/// <summary>
		/// The tree tick frequency
		/// </summary>
		public override  float Frequency { get { return 3f; } }
		/// <summary>
		/// Currently ticking agent ID
		/// </summary>
		public override  int ActiveID { get { return activeID;} }
		/// <summary>
		/// Parameter for current agent being ticked
		/// </summary>
		public override  string ActiveStringParameter { get { return activeStringParameter; } }
		/// <summary>
		/// Parameter for current agent being ticked
		/// </summary>
		public override  float ActiveFloatParameter { get { return activeFloatParameter; } }
		/// <summary>
		/// Currently ticking agent
		/// </summary>
		public override  Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
		/// <summary>
		/// Data passed with the current tick
		/// </summary>
		public override  object ActiveData { get { return activeData; } }
		/// <summary>
		/// Last ticked agent in tree (next to tick)
		/// </summary>
		public override  int LastTicked { get { return lastTicked; } }
		/// <summary>
		/// Last ticked agent (action only) in tree (next to tick)
		/// </summary>
		public override  int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value; lastTicked = (int)lastTickedAction; } }
		/// <summary>
		/// Last ticked agent (decorator only) in tree (next to tick)
		/// </summary>
		public override  int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		/// <summary>
		/// Last tick time
		/// </summary>
		public override  float LastTickTime { get { return lastTickTime; } }
		/// <summary>
		/// Name of the source file path for this tree, if any
		/// </summary>
		public override  string Name { get { return "PHOENIX/PhoenixSpecialAction"; } }
		/// <summary>
		/// Name of the source file path for this tree, if any
		/// </summary>
		public override  System.String ToString() { return Name; } 
				/// <summary>
		/// Component in control
		/// </summary>
		public override  int ActiveComponent { get { return activeComponent; } }
		/// <summary>
		/// Whether this tree ticks with an initial ID. If false, it's time to reset.
		/// </summary>
		public override  bool TickInit { get { return init; } }
		/// <summary>
		/// Reference tree that is currently active
		/// </summary>
		public override  Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
		/// <summary>
		/// Size of generated code
		/// </summary>
		public override int DataSize { get { return 80; } }
		/// <summary>
		/// Whether debug data is available
		/// </summary>
		public override bool DebugAvailable { get { return false; } }
		/// <summary>
		/// No asset bytes are supplied for this tree.
		/// </summary>
		public override byte[] AssetData { get { return null; } }
		/// <summary>
		/// Always reads true; assignments are ignored.
		/// </summary>
		public override bool Plugged { get { return true; } set { } }

		


		/// <summary>
		/// Every TickN calls this with its own node number first, so ActiveComponent reports the
		/// node now ticking; it also drops any active reference tree.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id; activeReferenceTree = null;
		}

		/// <summary>
		/// The agent and data are visible through ActiveAgent and ActiveData only while Tick10
		/// runs. A Reset called from inside the traversal only sets resetRequest, so node state is
		/// not torn down halfway through a tick.
		/// </summary>
		public override BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) 
		{
			tickActive = true;
			activeAgent = agent; activeData = data; lastTickTime = Resources.Time;
			BehaveResult result = Tick10(sender);
			activeData = null; activeAgent = null; tickActive = false;

			// Checked after tickActive is false, so this Reset call takes its immediate branch
			// instead of deferring again.
			if (resetRequest)
				Reset(agent, sender, data);

			return result;
		}

		/// <summary>
		/// Outside a tick, resets the whole tree at once. During a tick, only sets resetRequest,
		/// and Tick then calls this again once the traversal ends.
		/// </summary>
		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) 
		{
			if (tickActive)
			{
				resetRequest = true;
			}
			else
			{
				resetRequest = false;
				activeAgent = agent; activeData = data;
				// Reset10 cascades through Reset0 to every node whose rst flag is set; nodes that
				// have not ticked since their last reset are skipped.
				Reset10(sender);
				activeData = null; activeAgent = null;
				lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown; 
				lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
				activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown; 
			}
		}
	

		/// <summary>
		/// Dispatches one node call by id. It stores the id and parameters first so delegates can
		/// read them through ActiveID, ActiveStringParameter and ActiveFloatParameter, and it
		/// clears them afterwards.
		/// </summary>
		public override  BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{ 			BehaveResult result = BehaveResult.Success;

			activeID = id;
			this.init = init;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;

			// Example for id 18 with init true: if AIFStop is set and returns Failure, the node
			// fails without ticking. Otherwise ATFStop runs if it is set, and if it is not,
			// sender.ActiveAgent.Tick(sender) runs. With init false the init delegate is skipped,
			// and a non-Failure init result does not stop the tick step.
			switch (id)
			{
				case 18:
							if (init && AIFStop != null && AIFStop(sender)==BehaveResult.Failure)
								result = BehaveResult.Failure;
							
							else if (ATFStop != null)
								result = ATFStop(sender);
							else
							result = sender.ActiveAgent.Tick(sender);
							 
							break;
				case 17:
							if (init && AIFStartAnimation != null && AIFStartAnimation(sender)==BehaveResult.Failure)
								result = BehaveResult.Failure;
							
							else if (ATFStartAnimation != null)
								result = ATFStartAnimation(sender);
							else
							result = sender.ActiveAgent.Tick(sender);
							 
							break;
				case 9:
							if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender)==BehaveResult.Failure)
								result = BehaveResult.Failure;
							
							else if (ATFEvadeTarget != null)
								result = ATFEvadeTarget(sender);
							else
							result = sender.ActiveAgent.Tick(sender);
							 
							break;
				case 13:
							if (init && AIFJump != null && AIFJump(sender)==BehaveResult.Failure)
								result = BehaveResult.Failure;
							
							else if (ATFJump != null)
								result = ATFJump(sender);
							else
							result = sender.ActiveAgent.Tick(sender);
							 
							break;
				case 10:
							if (init && AIFFly != null && AIFFly(sender)==BehaveResult.Failure)
								result = BehaveResult.Failure;
							
							else if (ATFFly != null)
								result = ATFFly(sender);
							else
							result = sender.ActiveAgent.Tick(sender);
							 
							break;
				case 24:
							if (init && DIFDuration != null && DIFDuration(sender)==BehaveResult.Failure)
								result = BehaveResult.Failure;
							
							else if (DTFDuration != null)
								result = DTFDuration(sender);
							else
							result = sender.ActiveAgent.Tick(sender);
							 
							break;
				case 28:
							if (init && DIFIfRandom != null && DIFIfRandom(sender)==BehaveResult.Failure)
								result = BehaveResult.Failure;
							
							else if (DTFIfRandom != null)
								result = DTFIfRandom(sender);
							else
							result = sender.ActiveAgent.Tick(sender);
							 
							break;
				// An id this tree does not define is logged and reported as Failure.
				default:
							Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
							result = BehaveResult.Failure;
							break;
			}			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// A set reset delegate handles its id alone and returns early, and the agent's Reset is
		/// not called. Ids without a delegate, including ids not listed, fall through to
		/// sender.ActiveAgent.Reset.
		/// </summary>
		public override  void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch (id)
			{
				case 18: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }  break;
				case 17: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }  break;
				case 9: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }  break;
				case 13: if (ARFJump != null) { ARFJump(sender); activeID = -1; return; }  break;
				case 10: if (ARFFly != null) { ARFFly(sender); activeID = -1; return; }  break;
				case 24: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }  break;
				case 28: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }  break;
			}

			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Stores the delegate for the given node id, replacing any earlier one; a null value makes
		/// TickAgent skip the init step for that id. Returns false for ids this tree does not use
		/// and changes nothing.
		/// </summary>
		public override  bool SetInitForward(int id, TickForward init)
		{
		    switch (id)
		    {
				case 18: { AIFStop = init; return true; }
				
				case 17: { AIFStartAnimation = init; return true; }
				
				case 9: { AIFEvadeTarget = init; return true; }
				
				case 13: { AIFJump = init; return true; }
				
				case 10: { AIFFly = init; return true; }
				
				case 24: { DIFDuration = init; return true; }
				
				case 28: { DIFIfRandom = init; return true; }
				
		        default: { return false; }
		    }
		}

		/// <summary>
		/// Same id table as SetInitForward. A non-null tick delegate takes the place of the agent's
		/// own Tick for that id.
		/// </summary>
		public override  bool SetTickForward(int id, TickForward tick)
		{
		    switch (id)
		    {
				case 18: { ATFStop = tick; return true; }
				
				case 17: { ATFStartAnimation = tick; return true; }
				
				case 9: { ATFEvadeTarget = tick; return true; }
				
				case 13: { ATFJump = tick; return true; }
				
				case 10: { ATFFly = tick; return true; }
				
				case 24: { DTFDuration = tick; return true; }
				
				case 28: { DTFIfRandom = tick; return true; }
				
		        default: { return false; }
		    }
		}

		/// <summary>
		/// Same id table. A non-null reset delegate takes the place of the agent's own Reset in
		/// ResetAgent.
		/// </summary>
		public override  bool SetResetForward(int id, ResetForward reset)
		{
		    switch (id)
		    {
				case 18: { ARFStop = reset; return true; }
				
				case 17: { ARFStartAnimation = reset; return true; }
				
				case 9: { ARFEvadeTarget = reset; return true; }
				
				case 13: { ARFJump = reset; return true; }
				
				case 10: { ARFFly = reset; return true; }
				
				case 24: { DRFDuration = reset; return true; }
				
				case 28: { DRFIfRandom = reset; return true; }
				
		        default: { return false; }
		    }
		}
		
		/// <summary>
		/// Does nothing for a null target; otherwise it passes each of the seven node ids, paired
		/// with its name, to the base overload.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
				base.ReflectForwards(target, 18, "StopAction");
				base.ReflectForwards(target, 17, "StartAnimationAction");
				base.ReflectForwards(target, 9, "EvadeTargetAction");
				base.ReflectForwards(target, 13, "JumpAction");
				base.ReflectForwards(target, 10, "FlyAction");
				base.ReflectForwards(target, 24, "DurationDecorator");
				base.ReflectForwards(target, 28, "IfRandomDecorator");
			}
		}

		/// <summary>
		/// Passes all 21 delegate fields (seven ids times init, tick and reset) by reference to
		/// Resources.ClearDelegate together with target.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Resources.ClearDelegate(ref AIFStop, target);
			Resources.ClearDelegate(ref ATFStop, target);
			Resources.ClearDelegate(ref ARFStop, target);
			Resources.ClearDelegate(ref AIFStartAnimation, target);
			Resources.ClearDelegate(ref ATFStartAnimation, target);
			Resources.ClearDelegate(ref ARFStartAnimation, target);
			Resources.ClearDelegate(ref AIFEvadeTarget, target);
			Resources.ClearDelegate(ref ATFEvadeTarget, target);
			Resources.ClearDelegate(ref ARFEvadeTarget, target);
			Resources.ClearDelegate(ref AIFJump, target);
			Resources.ClearDelegate(ref ATFJump, target);
			Resources.ClearDelegate(ref ARFJump, target);
			Resources.ClearDelegate(ref AIFFly, target);
			Resources.ClearDelegate(ref ATFFly, target);
			Resources.ClearDelegate(ref ARFFly, target);
			Resources.ClearDelegate(ref DIFDuration, target);
			Resources.ClearDelegate(ref DTFDuration, target);
			Resources.ClearDelegate(ref DRFDuration, target);
			Resources.ClearDelegate(ref DIFIfRandom, target);
			Resources.ClearDelegate(ref DTFIfRandom, target);
			Resources.ClearDelegate(ref DRFIfRandom, target);
		}

		/// <summary>
		/// Child index of the root sequence Tick0: 0 is Tick1, 1 is Tick2, 2 is Tick3 and 3 is
		/// Tick5; Reset0 sets it back to 0.
		/// </summary>
		private int idx0 = 0;
		 /// <summary>
		 /// Each rstN is set when node N ticks and cleared when ResetN runs, so a reset only
		 /// reaches nodes that have been touched since their last reset.
		 /// </summary>
		 private bool rst0 = false;
		private bool rst1 = false;
		private bool rst2 = false;
		private bool rst3 = false;
		private bool rst4 = false;
		private bool rst5 = false;
		/// <summary>
		/// Child index of the inner sequence Tick6: 0 is Tick9, 1 is Tick7 and 2 is Tick8.
		/// </summary>
		private int idx6 = 0;
		 private bool rst6 = false;
		private bool rst7 = false;
		private bool rst8 = false;
		private bool rst9 = false;
		private bool rst10 = false;

		/// <summary>
		/// Sequence node. A child's Success moves on to the next child within the same call through
		/// recursion, so several children that finish at once all run in one tick. Running keeps
		/// idx0 so the next tick resumes at that child, and Failure resets the whole sequence and
		/// fails.
		/// </summary>
		private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
		{
			rst0 = true;
			SetActiveComponent(0);
			BehaveResult result;
			switch(idx0)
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
				case 3:
					result = Tick5(sender);
					break;
				// An index past the last child resets the sequence and counts as Success.
				default:
					Reset0(sender);
					return BehaveResult.Success;
			}
			switch(result)
			{
				case BehaveResult.Success:
					// Example: Tick1 and Tick2 both succeed at once, so idx0 goes from 0 to 1 to 2
					// in one call. If Tick3 then returns Running, the call stops there and the
					// next tick starts at Tick3. When idx0 reaches 4, the sequence is done.
					idx0++;
					if(idx0 >= 4)
				  	{
						Reset0(sender);
						return BehaveResult.Success;
					}
					switch(idx0 - 1)
					{
						case 0:
							return Tick0(sender);
						case 1:
							return Tick0(sender);
						case 2:
							return Tick0(sender);
						default:
							return BehaveResult.Running;
					}

				case BehaveResult.Failure:
					Reset0(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets the children in order, each guarded by its own rst flag, then clears rst0.
		/// </summary>
		private void Reset0(Behave.Runtime.Tree sender)
		{
			if(!rst0)
				return;
			idx0 = 0;
			
			Reset1(sender);	Reset2(sender);	Reset3(sender);	Reset5(sender);
			rst0 = false;
		}

		/// <summary>
		/// Leaf pattern shared by Tick1, Tick2, Tick4, Tick7, Tick8 and Tick9. The node ticks one
		/// action id, records it as the last ticked action on sender, and resets itself once the
		/// action finishes.
		/// </summary>
		private BehaveResult Tick1(Behave.Runtime.Tree sender)
		{
			rst1 = true;
			SetActiveComponent(1);
			BehaveResult result =  sender.TickAgent(18, init1, sender, string.Empty, 0f);
			sender.LastTickedAction = 18;
			// initN is false only while the action is Running, so the next call skips the init
			// delegate; a finished action reads true again.
			init1 = (result != BehaveResult.Running);
			if (result == BehaveResult.Success)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset1(sender);
				return result;
			}
			return BehaveResult.Running;
		}
		

		/// <summary>
		/// The rst1 guard means ResetAgent for id 18 is sent only if this node has ticked since its
		/// last reset.
		/// </summary>
		private void Reset1(Behave.Runtime.Tree sender)
		{
			if (!rst1)
				return;

			init1 = true;
			sender.ResetAgent(18, sender, string.Empty, 0f);
			rst1 = false;
		}

		private BehaveResult Tick2(Behave.Runtime.Tree sender)
		{
			rst2 = true;
			SetActiveComponent(2);
			// Uses the same action id 17 as Tick9; the two calls differ only in the string
			// parameter, "walk" here and "jump" there.
			BehaveResult result =  sender.TickAgent(17, init2, sender, @"walk", 0f);
			sender.LastTickedAction = 17;
			init2 = (result != BehaveResult.Running);
			if (result == BehaveResult.Success)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset2(sender);
				return result;
			}
			return BehaveResult.Running;
		}
		

		private void Reset2(Behave.Runtime.Tree sender)
		{
			if (!rst2)
				return;

			init2 = true;
			sender.ResetAgent(17, sender, @"walk", 0f);
			rst2 = false;
		}

		/// <summary>
		/// Decorator pattern shared by Tick5 and Tick10. If the decorator returns Success, the
		/// child runs and its final result is passed up. Failure skips the child and reports
		/// Success, so the parent sequence continues. While the decorator is Running, the child
		/// still ticks, but the node reports Running.
		/// </summary>
		private BehaveResult Tick3(Behave.Runtime.Tree sender)
		{
			rst3 = true;
			SetActiveComponent(3);
			BehaveResult result =  sender.TickAgent(24, init3, sender, string.Empty, 1f);
			sender.LastTickedDecorator = 24;
			switch(result)
			{
				case BehaveResult.Success:
					switch (Tick4(sender))
					{
						case BehaveResult.Success:
							Reset3(sender);
							return BehaveResult.Success;
						case BehaveResult.Failure:
							Reset3(sender);
							return BehaveResult.Failure;
						default:
							// init3 stays false while this node is unfinished, so decorator 24
							// sees init again only after Reset3.
							init3 = false;
							return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					Reset3(sender);
					return BehaveResult.Success;
				default:
					switch (Tick4(sender))
					{
						case BehaveResult.Success:
							Reset4(sender);
							break;
						case BehaveResult.Failure:
							// A failed child takes the same path as a successful one here: only
							// the child is reset, and the node still reports Running.
							goto case BehaveResult.Success;
					}

					init3 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets the decorator and then its child; Reset4 is itself guarded by rst4.
		/// </summary>
		private void Reset3(Behave.Runtime.Tree sender)
		{
			if (!rst3)
				return;

			init3 = true;
			sender.ResetAgent(24, sender, string.Empty, 1f);
						Reset4(sender);
			rst3 = false;
		}

		/// <summary>
		/// Action id 9 with float parameter 1; it is the only child of decorator Tick3.
		/// </summary>
		private BehaveResult Tick4(Behave.Runtime.Tree sender)
		{
			rst4 = true;
			SetActiveComponent(4);
			BehaveResult result =  sender.TickAgent(9, init4, sender, string.Empty, 1f);
			sender.LastTickedAction = 9;
			init4 = (result != BehaveResult.Running);
			if (result == BehaveResult.Success)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset4(sender);
				return result;
			}
			return BehaveResult.Running;
		}
		

		private void Reset4(Behave.Runtime.Tree sender)
		{
			if (!rst4)
				return;

			init4 = true;
			sender.ResetAgent(9, sender, string.Empty, 1f);
			rst4 = false;
		}

		/// <summary>
		/// Decorator id 28 again, here with float 0.5, over the inner sequence Tick6; it follows
		/// the same result table as Tick3.
		/// </summary>
		private BehaveResult Tick5(Behave.Runtime.Tree sender)
		{
			rst5 = true;
			SetActiveComponent(5);
			BehaveResult result =  sender.TickAgent(28, init5, sender, string.Empty, 0.5f);
			sender.LastTickedDecorator = 28;
			switch(result)
			{
				case BehaveResult.Success:
					switch (Tick6(sender))
					{
						case BehaveResult.Success:
							Reset5(sender);
							return BehaveResult.Success;
						case BehaveResult.Failure:
							Reset5(sender);
							return BehaveResult.Failure;
						default:
							init5 = false;
							return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					Reset5(sender);
					return BehaveResult.Success;
				default:
					switch (Tick6(sender))
					{
						case BehaveResult.Success:
							Reset6(sender);
							break;
						case BehaveResult.Failure:
							goto case BehaveResult.Success;
					}

					init5 = false;
					return BehaveResult.Running;
			}
		}

		private void Reset5(Behave.Runtime.Tree sender)
		{
			if (!rst5)
				return;

			init5 = true;
			sender.ResetAgent(28, sender, string.Empty, 0.5f);
						Reset6(sender);
			rst5 = false;
		}

		/// <summary>
		/// Inner sequence with the same logic as Tick0 but three children; idx6 reaching 3 means
		/// all of them succeeded.
		/// </summary>
		private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
		{
			rst6 = true;
			SetActiveComponent(6);
			BehaveResult result;
			switch(idx6)
			{
				case 0:
					result = Tick9(sender);
					break;
				case 1:
					result = Tick7(sender);
					break;
				case 2:
					result = Tick8(sender);
					break;
				default:
					Reset6(sender);
					return BehaveResult.Success;
			}
			switch(result)
			{
				case BehaveResult.Success:
					idx6++;
					if(idx6 >= 3)
				  	{
						Reset6(sender);
						return BehaveResult.Success;
					}
					switch(idx6 - 1)
					{
						case 0:
							return Tick6(sender);
						case 1:
							return Tick6(sender);
						case 2:
							return Tick6(sender);
						default:
							return BehaveResult.Running;
					}

				case BehaveResult.Failure:
					Reset6(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx6 back to 0, then resets the children in their tick order: Tick9, Tick7, Tick8.
		/// </summary>
		private void Reset6(Behave.Runtime.Tree sender)
		{
			if(!rst6)
				return;
			idx6 = 0;
			
			Reset9(sender);	Reset7(sender);	Reset8(sender);
			rst6 = false;
		}

		/// <summary>
		/// Second step of the inner sequence: action id 13.
		/// </summary>
		private BehaveResult Tick7(Behave.Runtime.Tree sender)
		{
			rst7 = true;
			SetActiveComponent(7);
			BehaveResult result =  sender.TickAgent(13, init7, sender, string.Empty, 0f);
			sender.LastTickedAction = 13;
			init7 = (result != BehaveResult.Running);
			if (result == BehaveResult.Success)
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset7(sender);
				return result;
			}
			return BehaveResult.Running;
		}
		

		private void Reset7(Behave.Runtime.Tree sender)
		{
			if (!rst7)
				return;

			init7 = true;
			sender.ResetAgent(13, sender, string.Empty, 0f);
			rst7 = false;
		}

		/// <summary>
		/// Last step of the inner sequence: action id 10; its Success completes Tick6.
		/// </summary>
		private BehaveResult Tick8(Behave.Runtime.Tree sender)
		{
			rst8 = true;
			SetActiveComponent(8);
			BehaveResult result =  sender.TickAgent(10, init8, sender, string.Empty, 0f);
			sender.LastTickedAction = 10;
			init8 = (result != BehaveResult.Running);
			if (result == BehaveResult.Success)
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset8(sender);
				return result;
			}
			return BehaveResult.Running;
		}
		

		private void Reset8(Behave.Runtime.Tree sender)
		{
			if (!rst8)
				return;

			init8 = true;
			sender.ResetAgent(10, sender, string.Empty, 0f);
			rst8 = false;
		}

		/// <summary>
		/// First child of the inner sequence despite its number: action id 17 with string "jump".
		/// </summary>
		private BehaveResult Tick9(Behave.Runtime.Tree sender)
		{
			rst9 = true;
			SetActiveComponent(9);
			BehaveResult result =  sender.TickAgent(17, init9, sender, @"jump", 0f);
			sender.LastTickedAction = 17;
			init9 = (result != BehaveResult.Running);
			if (result == BehaveResult.Success)
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset9(sender);
				return result;
			}
			return BehaveResult.Running;
		}
		

		private void Reset9(Behave.Runtime.Tree sender)
		{
			if (!rst9)
				return;

			init9 = true;
			sender.ResetAgent(17, sender, @"jump", 0f);
			rst9 = false;
		}

		/// <summary>
		/// Root node, called only by Tick: decorator 28 with float 0.3 over the root sequence
		/// Tick0. If the decorator fails, the whole tree reports Success without running Tick0.
		/// </summary>
		private BehaveResult Tick10(Behave.Runtime.Tree sender)
		{
			rst10 = true;
			SetActiveComponent(10);
			BehaveResult result =  sender.TickAgent(28, init10, sender, string.Empty, 0.3f);
			sender.LastTickedDecorator = 28;
			switch(result)
			{
				case BehaveResult.Success:
					switch (Tick0(sender))
					{
						case BehaveResult.Success:
							Reset10(sender);
							return BehaveResult.Success;
						case BehaveResult.Failure:
							Reset10(sender);
							return BehaveResult.Failure;
						default:
							init10 = false;
							return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					Reset10(sender);
					return BehaveResult.Success;
				default:
					// While the decorator keeps Running, a finished sequence is reset, so it
					// restarts at Tick1 on the next tick.
					switch (Tick0(sender))
					{
						case BehaveResult.Success:
							Reset0(sender);
							break;
						case BehaveResult.Failure:
							goto case BehaveResult.Success;
					}

					init10 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Root reset, reached from Reset; it resets decorator 28 and then, through Reset0, the
		/// whole tree below it.
		/// </summary>
		private void Reset10(Behave.Runtime.Tree sender)
		{
			if (!rst10)
				return;

			init10 = true;
			sender.ResetAgent(28, sender, string.Empty, 0.3f);
						Reset0(sender);
			rst10 = false;
		}
	}
