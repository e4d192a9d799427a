using System;
using Behave.Runtime;

	/// <summary>
	/// Behaviour tree "WATER/SharkWander": a sequence of StartAnimation with "Medium Swim", then a
	/// Duration decorator with parameter 6 around WalkRandomDir with parameter 1. Decorator calls
	/// go through the same TickAgent and ResetAgent routing as actions.
	/// </summary>
	public class BTBehaviourLibraryWaterT19 : Tree {
		private float  	     activeFloatParameter;
		private IAgent 	     activeAgent        = null;
		private object 	     activeData 		= null;
		private Tree 	     activeReferenceTree = null;
		private float  	     lastTickTime 		= -1.0f;               
		private int 	     lastTicked			= (int) -1; 
		private bool         tickActive       	= false;
		private bool         resetRequest       = false;
		private bool         init               = true;				

		private TickForward  AIFStartAnimation;
		private TickForward  ATFStartAnimation;
		private ResetForward ARFStartAnimation;
		private TickForward  AIFWalkRandomDir;
		private TickForward  ATFWalkRandomDir;
		private ResetForward ARFWalkRandomDir;
		/// <summary>
		/// Forward slots for the Duration decorator. They are keyed by the DecoratorType value in
		/// the same switches as the ActionType cases, so the two enums need distinct values here.
		/// </summary>
		private TickForward  DIFDuration;
		private TickForward  DTFDuration;
		private ResetForward DRFDuration;
		

		/// <summary>
		/// Initialize a new instance of the <see cref="BTBehaviourLibraryWaterT19"/> class.
		/// </summary>
		/// <param name="agent">The agent component that forwarded actions will be reflected to. e.g.: if the root node has an action with it's ID set to 0 "MyAction", 
		/// MyAction would be reflected to "agent.MyAction(node_0_arguments...)"" Functions use camelCase while constants are in ALL_CAPPS convention by the compiler. 
		/// e.g.: while reflecting, myClass.myFunction = 1.MY_CONSTANT</param>
		/// <param name = "reflectAgent">If set to <c>true</c>, the agent is reflected for actions.</param>
		internal BTBehaviourLibraryWaterT19(IAgent agent, bool reflectAgent) {
			activeComponent = -1;
			activeID = -1;
			activeStringParameter = string.Empty;
			activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
			lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;   
			lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown; 
			init1 = true;
			init2 = true;
			// init3 belongs to WalkRandomDir, which is the Duration decorator's child.
			init3 = true;
			Core.Init();
			Init(agent);
			 
			if (reflectAgent) {
			   ReflectForwards(agent);
			}
		}

		/// <summary>
		/// Initialize a new instance of the <see cref="BTBehaviourLibraryWaterT19"/> class.
		/// </summary>
		/// <param name="agent">The agent component that forwarded actions will be reflected to. e.g.: if the root node has an action with it's ID set to 0 "MyAction", 
		/// MyAction would be reflected to "agent.MyAction(node_0_arguments...)"" Functions use camelCase while constants are in ALL_CAPPS convention by the compiler. 
		/// e.g.: while reflecting, myClass.myFunction = 1.MY_CONSTANT</param>
		internal BTBehaviourLibraryWaterT19(IAgent agent) : this(agent, true)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BTBehaviourLibraryWaterT19"/> class.
		/// </summary>
		internal BTBehaviourLibraryWaterT19() {
			 Core.Init();
		}	
 
		/// <summary>
		/// Gets the library actions type.
		/// 
		/// </summary>
		/// <value>
		/// The library actions.
		/// </value>
		public override Type LibraryActions {
			get {
				return typeof(BLBehaviourLibraryWater.ActionType);
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether this <see cref="BTBehaviourLibraryWaterT19"/> is being ticked somewhere in the execution stack.
		/// 
		/// </summary>
		/// <value>
		///   <c>true</c> if tick active; otherwise, <c>false</c>.
		/// </value>
		public override bool TickActive {
			get {
				return tickActive;
			}
		}	
		
		/// <summary>
		/// Gets or sets the active context identifier.
		/// 
		/// </summary>
		/// <value>
		/// The active context.
		/// </value>
		public override System.Int32 ActiveContext {
			get {
				return (int) activeContext;
			}
			set {
				activeContext = (BLBehaviourLibraryWater.ContextType) value;
			}
		}
		
		/// <summary>
		/// Gets the frequency. Lower ticks per second. 
		/// HEint.MaxValue can be used for timing independent trees. 0 means execution each frame
		/// </summary>
		/// <value>
		/// The frequency.
		/// </value>
		public override float Frequency {
			get {
				// Reported rate of three ticks per second, against one for the evade tree.
				return 3.000000f;
			}
		}

		/// <summary>
		/// Gets the active Agent action that is being sent by a tree node.
		/// 
		/// This variable is valid throughout the execution stage (in Tick functions)
		/// 
		/// </summary>
		/// <value>
		/// The active ID.
		/// </value>
		public override System.Int32 ActiveID {
			get {
				return activeID;
			}
		}
		
		/// <summary>
		/// Gets the string parameter assigned to the current forward.
		/// 
		/// </summary>
		/// <value>
		/// The active string parameter.
		/// </value>
		public override string ActiveStringParameter {
			get {
				return activeStringParameter;
			}
		}
		
		/// <summary>
		/// Gets the float parameter assigned to the current forward.
		/// 
		/// </summary>
		/// <value>
		/// The active float parameter.
		/// </value>
		public override System.Single ActiveFloatParameter {
			get {
				return activeFloatParameter;
			}
		}
		
		/// <summary>
		/// Gets the agent component that was sent to this tree instance while ticking<see cref="Behave.Runtime.Tick"/> . 
		/// 
		/// The variable is only valid while executing the tick function.
		/// </summary>
		/// <value>
		/// The active agent.
		/// </value>
		public override IAgent ActiveAgent {
			get {
				return activeAgent;
			}
		}
		
		/// <summary>
		/// Gets the optional data object that was sent while ticking the tree.
		/// 
		/// The object is only valid while executing the tick function.
		/// </summary>
		/// <value>
		/// The active data.
		/// </value>
		public override System.Object ActiveData {
			get {
				return activeData;
			}
		}
		
		/// <summary>
		/// Gets the last ticked component identifier. this can either be a decorator or an agent
		/// </summary>
		/// <value>
		/// The last ticked.
		/// </value>
		public override System.Int32 LastTicked {
			get {
				return lastTicked;
			}
		}
		
		/// <summary>
		/// Gets the last ticked action identifier.
		/// </summary>
		/// <value>
		/// The last ticked action.
		/// </value>
		public override System.Int32 LastTickedAction {
			get {
				return (int) lastTickedAction;
			}
			set {
				lastTickedAction = (BLBehaviourLibraryWater.ActionType) value;
				lastTicked = (int) lastTickedAction;
			}
		}
		
		/// <summary>
		/// Gets the last ticked decorator identifier.
		/// </summary>
		/// <value>
		/// The last ticked decorator.
		/// </value>
		public override System.Int32 LastTickedDecorator {
			get {
				return (int) lastTickedDecorator;
			}
			set {
				lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType) value;
				lastTicked = (int) lastTickedDecorator;
			}
		}		

		/// <summary>
		/// Gets the last tick time.
		/// </summary>
		/// <value>
		/// The last tick time.
		/// </value>
		public override float LastTickTime {
			get {
				return lastTickTime;
			}
		}

		/// <summary>
		/// Gets the name of the imported tree instance.
		/// 
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public override string Name {
			get {
				return "WATER/SharkWander";
			}
		}
		
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the name of the tree instance.
		/// </summary>
		/// <returns>
		/// The imported tree name.
		/// </returns>
		public override string ToString() {
			return this.Name;
		}	

		/// <summary>
		/// Gets the index of the latest ticked component.
		/// 
		/// This value is set by the in-lined component blocks while ticking the tree instance
		/// </summary>
		/// <value>
		/// The index of the active component.
		/// </value>
		public override int ActiveComponent {
			get {
				return activeComponent;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether an initialized has occured in the most recent iteration of the tree.
		/// </summary>
		/// <value>
		///   <c>true</c> if an initialize has occured; otherwise, <c>false</c>.
		/// </value>
		public override bool TickInit {
			get {
				return init;
			}
		}
		
		/// <summary>
		/// Gets the active subtree that was ticked, or otherwise null if there is no active sub tree
		/// 
		/// </summary>
		/// <value>
		/// The active reference tree.
		/// </value>
		public override Tree ActiveReferenceTree {
			get {
				return activeReferenceTree;
			}
		}

		/// <summary>
		/// Gets the size of the data in the tree instance.
		/// 
		/// </summary>
		/// <value>
		/// The size of the data.
		/// </value>
		public override int DataSize {
			get {
				return 51;
			}
		}

		/// <summary>
		/// Gets a value indicating whether debugging data is available for build time
		/// </summary>
		/// <value>
		///   <c>true</c> if debug available; otherwise, <c>false</c>.
		/// </value>
		public override bool DebugAvailable {
			get {
				return false;
				}	
		}

		/// <summary>
		/// Gets the asset data.
		/// </summary>
		/// <value>
		/// The asset data.
		/// </value>
		public override byte[] AssetData {
			get {
				return null;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="BTBehaviourLibraryWaterT19"/> is plugged.
		/// </summary>
		/// <value>
		///   <c>true</c> if plugged; otherwise, <c>false</c>.
		/// </value>
		public override bool Plugged {
			get {
				return true;
			}
			set {
				/*Immutable*/
			}
		}
		
		/// <summary>
		/// Sets the index of the active component in the tick stack.
		/// </summary>
		/// <param name="id">The active forward ID of the component.</param>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			switch (id) {
			default:
				activeReferenceTree = null;
				break;
			}
		}
		
		/// <summary>
		/// Ticks the behaviour library agent with an optional data object.
		/// </summary>
		/// <param name="agent">The agent that will be used on reflection of arguments.</param>
		/// <param name="data">The data object.</param>
		public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		    this.tickActive = true;	
			activeAgent 	= agent;			
			activeData      = data;
			lastTickTime    = Resources.Time;
 
			BehaveResult result = Tick0(sender);
 
			activeData 		= null;
			activeAgent 	= null;	
			this.tickActive = false;

			if (resetRequest){
				Reset(agent, sender, data);
			}
 
			return result;
		}
	
		/// <summary>
		/// Resets the specified agent.
		/// </summary>
		/// <param name="agent">The agent.</param>
		/// <param name="data">The data.</param>
		public override void Reset(IAgent agent, Tree sender, object data) {
			if (tickActive){
				this.resetRequest = true;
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
		/// Agent level action tick. Other actions are reserved for custom user code (if done - no inits effect the tree execution) and/or shared data object exchange.
		/// </summary>
		/// <param name="id">The numeric identifer of the action.</param>
		/// <param name="init">If set to <c>true</c>, initializes the tree instance (which will call the agent action init function).</param>
		/// <param name="sender">The tree instance that is calling this method.</param>
		/// <param name="stringParameter">The string parameter (drawn from action ID if exists)</param>
		/// <param name="floatParameter">The float parameter (drawn from action ID if exists)</param>
		public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) { 
			BehaveResult result = BehaveResult.Success;
			activeID 				= id;
			this .init 				= init;
			activeStringParameter 	= stringParameter;
			activeFloatParameter 	= floatParameter;
 
			switch (id) {
			case (int) BLBehaviourLibraryWater.ActionType.StartAnimation:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender); 
				} else {
			        result = sender.ActiveAgent.Tick(sender);
		        }
				break;
			case (int) BLBehaviourLibraryWater.ActionType.WalkRandomDir:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else if (ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir(sender); 
				} else {
			        result = sender.ActiveAgent.Tick(sender);
		        }
				break;
			// The decorator is routed like an action: init forward, then tick forward, then
			// ActiveAgent.Tick.
			case (int) BLBehaviourLibraryWater.DecoratorType.Duration:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else if (DTFDuration != null) {
					result = DTFDuration(sender); 
				} else {
			        result = sender.ActiveAgent.Tick(sender);
		        }
				break;
		    default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
 
			activeID 				= -1;
			activeStringParameter 	= string.Empty;	
			activeFloatParameter 	= 0.0f;	
			 
			return result;
		}
	
		/// <summary>
		/// Agent level action reset.
		/// </summary>
		/// <param name="id">The numeric identifer of the action.</param>
		/// <param name="sender">The tree instance that is calling this method.</param>
		/// <param name="stringParameter">The string parameter (drawn from action ID if exists)</param>
		/// <param name="floatParameter">The float parameter (drawn from action ID if exists)</param>
		public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
			activeID 				= id;
			activeStringParameter 	= stringParameter;
			activeFloatParameter 	= floatParameter;
			
			switch (id) {
			case (int) BLBehaviourLibraryWater.ActionType.StartAnimation:
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID 				= -1;
					return;
				}
				break;
			case (int) BLBehaviourLibraryWater.ActionType.WalkRandomDir:
				if (ARFWalkRandomDir != null) {
					ARFWalkRandomDir(sender);
					activeID 				= -1;
					return;
				}
				break;
			// Reset of the Duration decorator follows the same forward-or-agent rule as the
			// actions.
			case (int) BLBehaviourLibraryWater.DecoratorType.Duration:
				if (DRFDuration != null) {
					DRFDuration(sender);
					activeID 				= -1;
					return;
				}
				break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID 				= -1;
			activeStringParameter 	= string.Empty;
			activeFloatParameter 	= 0.0f;
		}

		/// <summary>
		/// Sets an action init reflection forward that will receive tick initalization events.
		/// </summary>
		/// <param name="id">The action identifier.</param>
		/// <param name="init">The action init forward.</param>
		/// <returns><c>true</c> if successful, otherwise <c>false</c></returns> 
		public override bool SetInitForward(int id, TickForward init) {
			switch (id) {
			case (int) BLBehaviourLibraryWater.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case (int) BLBehaviourLibraryWater.ActionType.WalkRandomDir:
				AIFWalkRandomDir = init;
				break;
			case (int) BLBehaviourLibraryWater.DecoratorType.Duration:
				DIFDuration = init;
				break;
			default:
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets an action tick reflection forward that will receive tick execution events occuring throughout the lifetime of a tick.
		/// 
		/// <para>
		/// Tick reflection only occurs if a non null <see cref="SetInitForward"/> has already been registered somewhere in the execution stack.
		/// </para>
		/// </summary>
		/// <param name="id">The action identifier.</param>
		/// <param name="tick">The action tick forward</param>
		/// <returns><c>true</c> if successful, otherwise <c>false</c></returns> 
		public override bool SetTickForward(int id, TickForward tick) {
			switch (id) {
			case (int) BLBehaviourLibraryWater.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case (int) BLBehaviourLibraryWater.ActionType.WalkRandomDir:
				ATFWalkRandomDir = tick;
				break;
			case (int) BLBehaviourLibraryWater.DecoratorType.Duration:
				DTFDuration = tick;
				break;
			default:
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets an action reset reflection forward that will receive tick reset events occuring at the moment a tick action is about to return terminate either a Success or a Failure message.
		/// </summary>
		/// <param name="id">The action identifier.</param>
		/// <param name="reset">The action reset forward.</param>
		/// <returns><c>true</c> if successful, otherwise <c>false</c></returns> 
		public override bool SetResetForward(int id, ResetForward reset) {
			switch (id) {
			case (int) BLBehaviourLibraryWater.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case (int) BLBehaviourLibraryWater.ActionType.WalkRandomDir:
				ARFWalkRandomDir = reset;
				break;
			case (int) BLBehaviourLibraryWater.DecoratorType.Duration:
				DRFDuration = reset;
				break;
			default:
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Reflects the current instance, inserting all tree forwards as referenced within the unity agent
		/// 
		/// <para>
		/// This method must be called every time a new tree instance is loaded or created from runtime from within the runtime context ( luanchLoad/runtimeLoad)
		/// </para>
		/// </summary>
		/// <param name="target">Target.</param>
		public override void ReflectForwards(object target) {
			if (target != null) {
				ReflectForwards(target, 8, "StartAnimationAction");
				ReflectForwards(target, 11, "WalkRandomDirAction");
				// Ids 8, 11 and 13 match the values Tick1, Tick3 and Tick2 pass to TickAgent.
				ReflectForwards(target, 13, "DurationDecorator");
			}
		}

		/// <summary>
		/// Resets all forwards for the current instance matching a reference target. If no reference target is matched, the function silently fails.
		/// </summary>
		/// <param name="target">Target reference for the tree instance.</param>
		public override void ResetForwards(object target) {
			Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFWalkRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFWalkRandomDir, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFWalkRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
		}
		
		#region INTERNALS_DO_NOT_EDIT 
		private int idx0 = 0x00;

		private bool rst0 = false;
		private bool rst1 = false;
		private bool rst2 = false;
		private bool rst3 = false;
		
		private BehaveResult Tick0(Tree sender) { // BT-INLINE :: BEGIN :: Pri.0 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Component: Sequence*/
			rst0 = true;

			SetActiveComponent(0);
			BehaveResult result = BehaveResult.Failure;
			switch (idx0)
			{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			default : 
			    /*should never happen*/
				Reset0(sender);
				return BehaveResult.Success;
			}
			switch (result) 
			{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 0x02) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				// Unlike the evade tree, success of the first child re-enters Tick0 at once, so
				// WalkRandomDir's decorator starts in the same tick as the animation finishes.
				if (idx0 - 1 == 0) return Tick0(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}

			/* BT-INLINE*/
 
		} // BT-INLINE :: END

		private void Reset0(Tree sender) { // BT-INLINE :: BEGIN :: Pri.1 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Reset */
			if (!rst0) return;
 
			idx0 = 0x00;	
			Reset1(sender);
			// Reset2 also resets the decorated child Reset3, so Reset0 does not call Reset3
			// directly.
			Reset2(sender);
			rst0 = false;
 
		} // BT-INLINE :: END
		
		private bool init1 = true;
		private BehaveResult Tick1(Tree sender) { // BT-INLINE :: BEGIN :: Pri.2 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Component: Agent*/
			rst1 = true;
			SetActiveComponent(0x01);

			BehaveResult result = sender.TickAgent(0x08, init1, sender, "Medium Swim", 0.000000f); /*BTLibraryWater - StartAnimation*/ /*CODE*/ 
			sender.LastTickedAction = 8;
			init1 = result == BehaveResult.Running ? false : true;
			if (result == BehaveResult.Success) {
				Reset1(sender);
				return BehaveResult.Success;
			} else if (result == BehaveResult.Failure) {
				Reset1(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
			/* BT-INLINE*/
 
		} // BT-INLINE :: END 

		private void Reset1(Tree sender) { // BT-INLINE :: BEGIN :: Pri.3 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Reset Agent*/
			if (!rst1) return;
			init1 = true;
 
			sender.ResetAgent(0x08, sender, "Medium Swim", 0.000000f); /*BTLibraryWater - StartAnimation*/ /*CODE*/  
			rst1 = false;
 
		} // BT-INLINE :: END
		
		private bool init2 = true;
		private BehaveResult Tick2(Tree sender) { // BT-INLINE :: BEGIN :: Pri.4 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Component: Duration*/
			rst2 = true;

			SetActiveComponent(0x02);
			// 6 is the Duration's float parameter; the handler reads it from ActiveFloatParameter.
			BehaveResult result = sender.TickAgent(0x0D, init2, sender, string.Empty, 6.000000f); /*BTLibraryWater - Duration*/
			// Setting LastTickedDecorator sets LastTicked to 13, overwriting the last action id
			// there.
			sender.LastTickedDecorator = 13;
			switch (result)
			{
			case BehaveResult.Success:
				// Success from the decorator lets the child run, and the child's result becomes
				// this node's result.
				BehaveResult tickResult = Tick3(sender);
				switch (tickResult) {
				case BehaveResult.Success: Reset2(sender); /* Success */ return BehaveResult.Success;
				case BehaveResult.Failure: Reset2(sender); /* Failure */ return BehaveResult.Failure;
				default:
					// init2 is cleared only while Running, so the decorator's init forward runs
					// again after Reset2.
					init2 = false;
					return BehaveResult.Running;/* Running */
				}
			case BehaveResult.Failure:
				// A decorator Failure becomes Success of this node, so the sequence finishes as
				// Success and does not fail.
				Reset2(sender); 
				return BehaveResult.Success;
			default:
				// While the decorator is Running, the child still ticks each time. A child that
				// finishes is reset alone, so it starts again on the next tick and the decorator
				// goes on.
				BehaveResult tick__result = Tick3(sender);
				switch (tick__result) {
				case BehaveResult.Success:
				case BehaveResult.Failure: Reset3(sender); break;
				}
				init2 = false;
				return BehaveResult.Running;
			}

			/* BT-INLINE*/
 
		} // BT-INLINE :: END

		private void Reset2(Tree sender) { // BT-INLINE :: BEGIN :: Pri.5 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Reset Decorator */
			if (!rst2) return;
			init2 = true;	
			// The decorator is reset before its child, so its reset handler runs while the child's
			// state is still in place.
			sender.ResetAgent(0x0D, sender, string.Empty, 6.000000f); /*BTLibraryWater - Duration*/ 
			Reset3(sender);
			rst2 = false;
 
		} // BT-INLINE :: END
		
		private bool init3 = true;
		private BehaveResult Tick3(Tree sender) { // BT-INLINE :: BEGIN :: Pri.6 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Component: Agent*/
			rst3 = true;
			SetActiveComponent(0x03);

			// WalkRandomDir gets float parameter 1 and no string.
			BehaveResult result = sender.TickAgent(0x0B, init3, sender, string.Empty, 1.000000f); /*BTLibraryWater - WalkRandomDir*/ /*CODE*/ 
			sender.LastTickedAction = 11;
			init3 = result == BehaveResult.Running ? false : true;
			if (result == BehaveResult.Success) {
				Reset3(sender);
				return BehaveResult.Success;
			} else if (result == BehaveResult.Failure) {
				Reset3(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
			/* BT-INLINE*/
 
		} // BT-INLINE :: END 

		private void Reset3(Tree sender) { // BT-INLINE :: BEGIN :: Pri.7 - False :: runtime/behaviours/WATER/SharkWander.xml
			/*Reset Agent*/
			if (!rst3) return;
			init3 = true;
 
			sender.ResetAgent(0x0B, sender, string.Empty, 1.000000f); /*BTLibraryWater - WalkRandomDir*/ /*CODE*/  
			rst3 = false;
 
		} // BT-INLINE :: END
 
		/*Private Fields*/ 
		private int  activeComponent                    = -1;
		private int  activeID                           = -1;
		private string  activeStringParameter           = string.Empty; 
		private BLBehaviourLibraryWater.ContextType  activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
		private BLBehaviourLibraryWater.ActionType  lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;   
		private BLBehaviourLibraryWater.DecoratorType  lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown; 
 
		#endregion
	}
