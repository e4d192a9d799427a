/*
 * Runs a behaviour tree named "MATI/Wander". On each Tick the agent's priority selection picks one
 * of two action sequences, and the tree steps through that sequence, returning Running until it
 * ends. Each TickN/ResetN pair keeps its own progress fields (rstN, idxN, initN) across ticks, so
 * a sequence resumes at the child where it stopped. Leaf nodes reach the agent through TickAgent
 * and ResetAgent. These call forward delegates registered by the Set*Forward methods or
 * ReflectForwards, and fall back to the agent's own Tick and Reset when none is set. A Reset
 * requested while a tick is under way is held in resetRequest and carried out once the tick
 * returns.
 */
namespace Behave.Runtime {
	using System;
	using BLBehaviourLibraryDragonLord = global::BLBehaviourLibraryDragonLord;
	/// <summary>
	/// Ids used here are 18 Stop, 17 StartAnimation, 21 Wait and 11 FlyRandomDir for actions, and
	/// 24 for the Duration decorator. The same ids key the switches in TickAgent, ResetAgent, the
	/// three Set*Forward methods and ReflectForwards, so a new id must be added to all of them.
	/// </summary>
	public class BTBehaviourLibraryDragonLordT20 : global::Behave.Runtime.Tree {
		/// <summary>
		/// Holds the evaluator number last entered through SetActiveComponent, or -1 before any
		/// tick.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Id of the action being dispatched inside TickAgent or ResetAgent; it goes back to -1
		/// when that call finishes.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter;
		/// <summary>
		/// activeAgent and activeData hold values only while Tick or Reset runs, and both are set
		/// back to null before those methods return.
		/// </summary>
		private global::Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private global::Behave.Runtime.Tree activeReferenceTree;
		private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		/// <summary>
		/// Set from Resources.Time at the start of each Tick, before any node runs.
		/// </summary>
		private float lastTickTime;
		/// <summary>
		/// Mirrors whichever of LastTickedAction or LastTickedDecorator was set most recently.
		/// </summary>
		private int lastTicked;
		/// <summary>
		/// True only for the span of Tick; while it is set, Reset records a request instead of
		/// unwinding nodes.
		/// </summary>
		private bool tickActive;
		private bool resetRequest;
		/// <summary>
		/// Keeps the init flag of the latest TickAgent call for TickInit; unlike the other per-call
		/// fields it is not cleared afterwards.
		/// </summary>
		private bool init = false;
		/// <summary>
		/// While initN is true, the next tick of node N passes init to TickAgent so the action's
		/// init forward runs. A leaf sets it false while its action is Running and true again once
		/// the action finishes or is reset.
		/// </summary>
		private bool init1 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init5 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init9 = true;
		private bool init10 = true;
		/// <summary>
		/// Forwards come in threes per id: AIF/DIF for init, ATF/DTF for tick and ARF/DRF for
		/// reset. A null slot makes TickAgent or ResetAgent fall back to the agent.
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
		private TickForward AIFFlyRandomDir;
		private TickForward ATFFlyRandomDir;
		private ResetForward ARFFlyRandomDir;
		private TickForward DIFDuration;
		private TickForward DTFDuration;
		private ResetForward DRFDuration;
		/// <summary>
		/// Core.Init runs before base.Init(agent). With reflectAgent true, the agent is also handed
		/// to ReflectForwards so its forwards are bound at once.
		/// </summary>
		internal BTBehaviourLibraryDragonLordT20(global::Behave.Runtime.IAgent agent, bool reflectAgent) {
			Behave.Runtime.Core.Init();
			base.Init(agent);
			if (reflectAgent) {
				ReflectForwards(agent);
			}
		}
		internal BTBehaviourLibraryDragonLordT20(global::Behave.Runtime.IAgent agent) : this(agent, true) { }
		/// <summary>
		/// Initialises only the runtime: no agent is bound and every forward slot stays null until
		/// set.
		/// </summary>
		internal BTBehaviourLibraryDragonLordT20() {
			Behave.Runtime.Core.Init();
		}
		public override System.Type LibraryActions { get {
			return typeof(BLBehaviourLibraryDragonLord.ActionType);
		} }
		public override bool TickActive { get {
			return this.tickActive;
		} }
		public override int ActiveContext { get {
			return (int)this.activeContext;
		} set {
			this.activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
		} }
		public override float Frequency { get {
			return 3F;
		} }
		public override int ActiveID { get {
			return this.activeID;
		} }
		public override string ActiveStringParameter { get {
			return this.activeStringParameter;
		} }
		public override float ActiveFloatParameter { get {
			return this.activeFloatParameter;
		} }
		public override global::Behave.Runtime.IAgent ActiveAgent { get {
			return this.activeAgent;
		} }
		public override object ActiveData { get {
			return this.activeData;
		} }
		public override int LastTicked { get {
			return this.lastTicked;
		} }
		/// <summary>
		/// The setter writes lastTicked as well, so LastTicked follows the most recent action.
		/// </summary>
		public override int LastTickedAction { get {
			return (int)this.lastTickedAction;
		} set {
			this.lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			this.lastTicked = (int)lastTickedAction;
		} }
		public override int LastTickedDecorator { get {
			return (int)this.lastTickedDecorator;
		} set {
			this.lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			this.lastTicked = (int)lastTickedDecorator;
		} }
		public override float LastTickTime { get {
			return this.lastTickTime;
		} }
		public override string Name { get {
			return "MATI/Wander";
		} }
		public override string ToString() {
			return this.Name;
		}
		public override int ActiveComponent { get {
			return this.activeComponent;
		} }
		public override bool TickInit { get {
			return this.init;
		} }
		public override global::Behave.Runtime.Tree ActiveReferenceTree { get {
			return this.activeReferenceTree;
		} }
		public override int DataSize { get {
			return 77;
		} }
		public override bool DebugAvailable { get {
			return false;
		} }
		public override byte[] AssetData { get {
			return null;
		} }
		/// <summary>
		/// Always reports true; assigned values are ignored.
		/// </summary>
		public override bool Plugged { get {
			return true;
		} set {
		} }
		/// <summary>
		/// The switch has only a default branch, so every id clears activeReferenceTree.
		/// </summary>
		private void SetActiveComponent(int id) {
			this.activeComponent = id;
			switch (id) {
				default: this.activeReferenceTree = null; break;
			}
		}
		/// <summary>
		/// activeAgent must be stored before Tick0, because the TickAgent fallback reads
		/// sender.ActiveAgent. Setting tickActive first makes any Reset issued during the walk wait
		/// until the walk is done.
		/// </summary>
		public override BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data) {
			this.tickActive = true;
			this.activeAgent = agent;
			this.activeData = data;
			this.lastTickTime = Resources.Time;
			BehaveResult result = Tick0(sender);
			this.activeData = null;
			this.activeAgent = null;
			this.tickActive = false;
			// The deferred reset runs here, after tickActive is false, so Reset0 never unwinds
			// nodes that are still mid-call.
			if (this.resetRequest) {
				this.Reset(agent, sender, data);
			}
			return result;
		}
		/// <summary>
		/// Unwinds only the nodes whose rst flag shows they were ticked since their last reset,
		/// then clears the last-ticked markers and the context.
		/// </summary>
		public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data) {
			if (this.tickActive) {
				this.resetRequest = true;
				return;
			}
			this.resetRequest = false;
			this.activeAgent = agent;
			this.activeData = data;
			Reset0(sender);
			this.activeData = null;
			this.activeAgent = null;
			this.lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
			this.lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
			this.activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		}
		/// <summary>
		/// For each known id, a Failure from the init forward (asked only when init is true) ends
		/// the call with Failure and skips the tick forward. Otherwise the tick forward, or the
		/// agent's own Tick, gives the result. Example: id 17 with init true and an init forward
		/// returning Success still runs ATFStartAnimation in the same call.
		/// </summary>
		public override global::Behave.Runtime.BehaveResult TickAgent(int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
			BehaveResult result = BehaveResult.Success;
			this.activeID = id;
			this.init = init;
			this.activeStringParameter = stringParameter;
			this.activeFloatParameter = floatParameter;
			switch (id) {
				case 17: 
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				}
				else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
				case 18: 
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null) {
					result = ATFStop(sender);
				}
				else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
				case 21: 
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				}
				else if (ATFWait != null) {
					result = ATFWait(sender);
				}
				else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
				case 11: 
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDir != null) {
					result = ATFFlyRandomDir(sender);
				}
				else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
				case 24: 
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				}
				else if (DTFDuration != null) {
					result = DTFDuration(sender);
				}
				else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
				// An id outside the five handled cases is logged and answered with Failure rather
				// than thrown.
				default: 
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
				
			}
			// Clears the per-call id and parameters so they are only visible during the dispatch.
			this.activeID = -1;
			this.activeStringParameter = string.Empty;
			this.activeFloatParameter = 0F;
			return result;
		}
		/// <summary>
		/// When a reset forward exists, only activeID is cleared on the early return.
		/// activeStringParameter and activeFloatParameter then keep this call's values until the
		/// next call overwrites them. Ids without a forward, including unknown ones, go to the
		/// agent's Reset.
		/// </summary>
		public override void ResetAgent(int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
			this.activeID = id;
			this.activeStringParameter = stringParameter;
			this.activeFloatParameter = floatParameter;
			switch (id) {
				case 17: 
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				break;
				
				case 18: 
				if (ARFStop != null) {
					ARFStop(sender);
					this.activeID = -1;
					return;
				}
				break;
				
				case 21: 
				if (ARFWait != null) {
					ARFWait(sender);
					this.activeID = -1;
					return;
				}
				break;
				
				case 11: 
				if (ARFFlyRandomDir != null) {
					ARFFlyRandomDir(sender);
					this.activeID = -1;
					return;
				}
				break;
				
				case 24: 
				if (DRFDuration != null) {
					DRFDuration(sender);
					this.activeID = -1;
					return;
				}
				break;
				
			}
			sender.ActiveAgent.Reset(sender);
			this.activeID = -1;
			this.activeStringParameter = string.Empty;
			this.activeFloatParameter = 0F;
		}
		/// <summary>
		/// Returns false for an id not used by this tree and changes nothing. Passing null empties
		/// the slot, so dispatch falls back to the agent. SetTickForward and SetResetForward follow
		/// the same rule.
		/// </summary>
		public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init) {
			switch (id) {
				case 17: 
				AIFStartAnimation = init;
				break;
				
				case 18: 
				AIFStop = init;
				break;
				
				case 21: 
				AIFWait = init;
				break;
				
				case 11: 
				AIFFlyRandomDir = init;
				break;
				
				case 24: 
				DIFDuration = init;
				break;
				
				default: return false;
				
			}
			return true;
		}
		public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick) {
			switch (id) {
				case 17: 
				ATFStartAnimation = tick;
				break;
				
				case 18: 
				ATFStop = tick;
				break;
				
				case 21: 
				ATFWait = tick;
				break;
				
				case 11: 
				ATFFlyRandomDir = tick;
				break;
				
				case 24: 
				DTFDuration = tick;
				break;
				
				default: return false;
				
			}
			return true;
		}
		public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset) {
			switch (id) {
				case 17: 
				ARFStartAnimation = reset;
				break;
				
				case 18: 
				ARFStop = reset;
				break;
				
				case 21: 
				ARFWait = reset;
				break;
				
				case 11: 
				ARFFlyRandomDir = reset;
				break;
				
				case 24: 
				DRFDuration = reset;
				break;
				
				default: return false;
				
			}
			return true;
		}
		/// <summary>
		/// A null target is ignored; for each of the five ids, the base class is asked to bind
		/// forwards on target under the given name.
		/// </summary>
		public override void ReflectForwards(object target) {
			if (target == null) {
				return;
			}
			base.ReflectForwards(target, 18, "StopAction");
			base.ReflectForwards(target, 17, "StartAnimationAction");
			base.ReflectForwards(target, 21, "WaitAction");
			base.ReflectForwards(target, 11, "FlyRandomDirAction");
			base.ReflectForwards(target, 24, "DurationDecorator");
		}
		/// <summary>
		/// Passes each of the 15 forward fields by reference, together with target, to
		/// Resources.ClearDelegate.
		/// </summary>
		public override void ResetForwards(object target) {
			Resources.ClearDelegate<TickForward>(ref AIFStop, target);
			Resources.ClearDelegate<TickForward>(ref ATFStop, target);
			Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
			Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref AIFWait, target);
			Resources.ClearDelegate<TickForward>(ref ATFWait, target);
			Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
			Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
			Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
			Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
			Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		}
		#region Evaluators
		private bool rst0 = false;
		/// <summary>
		/// Root evaluator: any finished result resets the whole tree, so the next Tick starts again
		/// with a fresh priority selection.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick0(global::Behave.Runtime.Tree sender) {
			// Setting rstN on entry is what lets the matching ResetN do work; ResetN clears it
			// again.
			rst0 = true;
			SetActiveComponent(0);
			switch (Tick1(sender)) {
				case BehaveResult.Success: {
					Reset0(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure: {
					Reset0(sender);
					return BehaveResult.Failure;
				}
			}
			return BehaveResult.Running;
		}
		private void Reset0(global::Behave.Runtime.Tree sender) {
			if (!rst0) {
				return;
			}
			Reset1(sender);
			rst0 = false;
		}
		private bool rst1 = false;
		private int idx1 = 0;
		/// <summary>
		/// Priority selector that commits to one branch and keeps ticking it until that branch
		/// finishes.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick1(global::Behave.Runtime.Tree sender) {
			rst1 = true;
			this.SetActiveComponent(1);
			// The selection runs only on the first tick after a reset. While the chosen branch is
			// Running, init1 stays false and idx1 keeps pointing at it.
			if (init1) {
				switch ((BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1, 0, 1, 0, 1, 0, 2 })) {
					case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1: {
						this.idx1 = 2;
						break;
					}
					case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2: {
						this.idx1 = 6;
						break;
					}
					// Unknown, or any value besides the two outputs, fails without ticking either
					// branch.
					case BLBehaviourLibraryDragonLord.PriorityType.Unknown: {
						return BehaveResult.Failure;
					}
					default: {
						return BehaveResult.Failure;
					}
				}
			}
			BehaveResult result = BehaveResult.Failure;
			switch (this.idx1) {
				case 2: {
					result = Tick2(sender);
					break;
				}
				case 6: {
					result = Tick6(sender);
					break;
				}
			}
			switch (result) {
				case BehaveResult.Success: {
					Reset1(sender);
					return BehaveResult.Success;
				}
				case BehaveResult.Failure: {
					Reset1(sender);
					return BehaveResult.Failure;
				}
				case BehaveResult.Running: {
					init1 = false;
					return BehaveResult.Running;
				}
			}
			return BehaveResult.Failure;
		}
		/// <summary>
		/// Resets both branches; the rst guards make the branch that was never ticked a no-op.
		/// </summary>
		private void Reset1(global::Behave.Runtime.Tree sender) {
			if (!rst1) {
				return;
			}
			init1 = true;
			idx1 = 0;
			Reset2(sender);
			Reset6(sender);
			rst1 = false;
		}
		private bool rst2 = false;
		private int idx2 = 0;
		/// <summary>
		/// Sequence of Stop, StartAnimation("Fly") and Wait(1F); idx2 is the child to resume at. An
		/// index past the last child counts as finished.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick2(global::Behave.Runtime.Tree sender) {
			rst2 = true;
			this.SetActiveComponent(2);
			BehaveResult result;
			switch (this.idx2) {
				case 0: {
					result = Tick3(sender);
					break;
				}
				case 1: {
					result = Tick4(sender);
					break;
				}
				case 2: {
					result = Tick5(sender);
					break;
				}
				default: {
					Reset2(sender);
					return BehaveResult.Success;
				}
			}
			// Example: Stop succeeds, idx2 becomes 1, and Running is returned, so StartAnimation
			// waits for the next Tick. StartAnimation succeeds, idx2 becomes 2 and idx2 - 1 is 1,
			// so Tick2 recurses and Wait gets its first tick in the same Tick. Wait succeeds, idx2
			// reaches 3 and the sequence ends with Success.
			switch (result) {
				case BehaveResult.Success: {
					idx2++;
					if (idx2 >= 3) {
						Reset2(sender);
						return BehaveResult.Success;
					}
					else if (idx2 - 1 == 1) {
						return Tick2(sender);
					}
					return BehaveResult.Running;
				}
				// Any child failure fails the whole sequence, and Reset2 rewinds idx2 to the first
				// child.
				case BehaveResult.Failure: {
					Reset2(sender);
					return BehaveResult.Failure;
				}
			}
			return BehaveResult.Running;
		}
		private void Reset2(global::Behave.Runtime.Tree sender) {
			if (!rst2) {
				return;
			}
			idx2 = 0;
			Reset3(sender);
			Reset4(sender);
			Reset5(sender);
			rst2 = false;
		}
		private bool rst3 = false;
		/// <summary>
		/// Leaf pattern shared by Tick3, 4, 5, 7, 9 and 10. The node passes its init flag, records
		/// LastTickedAction, and resets itself as soon as the action finishes, so re-entry starts
		/// with init again.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick3(global::Behave.Runtime.Tree sender) {
			rst3 = true;
			this.SetActiveComponent(3);
			Behave.Runtime.BehaveResult result = sender.TickAgent(18, init3, sender, string.Empty, 0F);
			sender.LastTickedAction = 18;
			init3 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset3(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure) {
				Reset3(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		/// <summary>
		/// ResetAgent reaches the agent only if this leaf was ticked since its last reset.
		/// </summary>
		private void Reset3(global::Behave.Runtime.Tree sender) {
			if (!rst3) {
				return;
			}
			init3 = true;
			sender.ResetAgent(18, sender, string.Empty, 0F);
			rst3 = false;
		}
		private bool rst4 = false;
		private global::Behave.Runtime.BehaveResult Tick4(global::Behave.Runtime.Tree sender) {
			rst4 = true;
			this.SetActiveComponent(4);
			// "Fly" travels as the string parameter and is readable through ActiveStringParameter
			// only during the dispatch; Reset4 passes the same value.
			Behave.Runtime.BehaveResult result = sender.TickAgent(17, init4, sender, @"Fly", 0F);
			sender.LastTickedAction = 17;
			init4 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset4(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure) {
				Reset4(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		private void Reset4(global::Behave.Runtime.Tree sender) {
			if (!rst4) {
				return;
			}
			init4 = true;
			sender.ResetAgent(17, sender, @"Fly", 0F);
			rst4 = false;
		}
		private bool rst5 = false;
		private global::Behave.Runtime.BehaveResult Tick5(global::Behave.Runtime.Tree sender) {
			rst5 = true;
			this.SetActiveComponent(5);
			// Wait gets 1F as its float parameter, both here and in Reset5.
			Behave.Runtime.BehaveResult result = sender.TickAgent(21, init5, sender, string.Empty, 1F);
			sender.LastTickedAction = 21;
			init5 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset5(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure) {
				Reset5(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		private void Reset5(global::Behave.Runtime.Tree sender) {
			if (!rst5) {
				return;
			}
			init5 = true;
			sender.ResetAgent(21, sender, string.Empty, 1F);
			rst5 = false;
		}
		private bool rst6 = false;
		private int idx6 = 0;
		/// <summary>
		/// Sequence of StartAnimation("Fly"), the Duration decorator around FlyRandomDir, and Stop.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick6(global::Behave.Runtime.Tree sender) {
			rst6 = true;
			this.SetActiveComponent(6);
			BehaveResult result;
			switch (this.idx6) {
				case 0: {
					result = Tick7(sender);
					break;
				}
				case 1: {
					result = Tick8(sender);
					break;
				}
				case 2: {
					result = Tick10(sender);
					break;
				}
				default: {
					Reset6(sender);
					return BehaveResult.Success;
				}
			}
			// Example: StartAnimation succeeds, idx6 becomes 1 and idx6 - 1 is 0, so Tick6
			// recurses and the decorator is ticked in the same Tick. The decorator branch
			// succeeds, idx6 becomes 2 and Running is returned, so Stop starts on the next Tick.
			// Stop succeeds and idx6 reaches 3, giving Success.
			switch (result) {
				case BehaveResult.Success: {
					idx6++;
					if (idx6 >= 3) {
						Reset6(sender);
						return BehaveResult.Success;
					}
					else if (idx6 - 1 == 0) {
						return Tick6(sender);
					}
					return BehaveResult.Running;
				}
				case BehaveResult.Failure: {
					Reset6(sender);
					return BehaveResult.Failure;
				}
			}
			return BehaveResult.Running;
		}
		private void Reset6(global::Behave.Runtime.Tree sender) {
			if (!rst6) {
				return;
			}
			idx6 = 0;
			Reset7(sender);
			Reset8(sender);
			Reset10(sender);
			rst6 = false;
		}
		private bool rst7 = false;
		private global::Behave.Runtime.BehaveResult Tick7(global::Behave.Runtime.Tree sender) {
			rst7 = true;
			this.SetActiveComponent(7);
			Behave.Runtime.BehaveResult result = sender.TickAgent(17, init7, sender, @"Fly", 0F);
			sender.LastTickedAction = 17;
			init7 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset7(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure) {
				Reset7(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		private void Reset7(global::Behave.Runtime.Tree sender) {
			if (!rst7) {
				return;
			}
			init7 = true;
			sender.ResetAgent(17, sender, @"Fly", 0F);
			rst7 = false;
		}
		private bool rst8 = false;
		/// <summary>
		/// Decorator node: TickAgent(24) is ticked every time with 1.5F, and its result decides how
		/// FlyRandomDir is handled. init8 stays false after the first tick, so the init forward
		/// runs once per run of this node.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick8(global::Behave.Runtime.Tree sender) {
			rst8 = true;
			this.SetActiveComponent(8);
			Behave.Runtime.BehaveResult result = sender.TickAgent(24, init8, sender, string.Empty, 1.5F);
			sender.LastTickedDecorator = 24;
			switch (result) {
				// On decorator Success, the child is ticked and a finished child ends this node
				// with the child's result.
				case BehaveResult.Success: {
					switch (Tick9(sender)) {
						case BehaveResult.Success: {
							Reset8(sender);
							return BehaveResult.Success;
						}
						case BehaveResult.Failure: {
							Reset8(sender);
							return BehaveResult.Failure;
						}
					}
					init8 = false;
					return BehaveResult.Running;
				}
				// A failing decorator ends this node with Success without ticking the child, which
				// lets Tick6 move on to Stop.
				case BehaveResult.Failure: {
					Reset8(sender);
					return BehaveResult.Success;
				}
				// While the decorator is Running, a child that finishes is reset on its own and
				// the node stays Running. Example: FlyRandomDir succeeds on a tick, Reset9 sets
				// init9 true, and the next tick starts it afresh while the decorator keeps going.
				default: {
					switch (Tick9(sender)) {
						case BehaveResult.Success:
						case BehaveResult.Failure: {
							Reset9(sender);
							break;
						}
					}
					init8 = false;
					return BehaveResult.Running;
				}
			}
		}
		/// <summary>
		/// Resets the decorator through ResetAgent(24), then the child.
		/// </summary>
		private void Reset8(global::Behave.Runtime.Tree sender) {
			if (!rst8) {
				return;
			}
			init8 = true;
			sender.ResetAgent(24, sender, string.Empty, 1.5F);
			Reset9(sender);
			rst8 = false;
		}
		private bool rst9 = false;
		private global::Behave.Runtime.BehaveResult Tick9(global::Behave.Runtime.Tree sender) {
			rst9 = true;
			this.SetActiveComponent(9);
			// FlyRandomDir gets 0.2F as its float parameter, both here and in Reset9.
			Behave.Runtime.BehaveResult result = sender.TickAgent(11, init9, sender, string.Empty, 0.2F);
			sender.LastTickedAction = 11;
			init9 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset9(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure) {
				Reset9(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		private void Reset9(global::Behave.Runtime.Tree sender) {
			if (!rst9) {
				return;
			}
			init9 = true;
			sender.ResetAgent(11, sender, string.Empty, 0.2F);
			rst9 = false;
		}
		private bool rst10 = false;
		/// <summary>
		/// Second Stop leaf, dispatched with the same id as Tick3 but with its own init10 and rst10
		/// flags, so the two never share progress.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick10(global::Behave.Runtime.Tree sender) {
			rst10 = true;
			this.SetActiveComponent(10);
			Behave.Runtime.BehaveResult result = sender.TickAgent(18, init10, sender, string.Empty, 0F);
			sender.LastTickedAction = 18;
			init10 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset10(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure) {
				Reset10(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		private void Reset10(global::Behave.Runtime.Tree sender) {
			if (!rst10) {
				return;
			}
			init10 = true;
			sender.ResetAgent(18, sender, string.Empty, 0F);
			rst10 = false;
		}
		#endregion
	}
}
