using System;
using Behave.Runtime;

	/// <summary>
	/// Behaviour tree "WATER/SharkEvade": a two-step sequence that first ticks StartAnimation with
	/// "Quick Swim", then EvadeTarget. Each action goes to a registered forward if one exists,
	/// otherwise to the ticking tree's ActiveAgent.
	/// </summary>
	public class BTBehaviourLibraryWaterT18 : Tree {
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
		private TickForward  AIFEvadeTarget;
		private TickForward  ATFEvadeTarget;
		private ResetForward ARFEvadeTarget;
		

		/// <summary>
		/// Initialize a new instance of the <see cref="BTBehaviourLibraryWaterT18"/> class.
		/// </summary>
		/// <param name="agent">The agent component that forwarded actions will be reflected to. e.g.: if the root node has an action with it's ID set to 0 "MyAction", 
		/// MyAction would be reflected to "agent.MyAction(node_0_arguments...)"" Functions use camelCase while constants are in ALL_CAPPS convention by the compiler. 
		/// e.g.: while reflecting, myClass.myFunction = 1.MY_CONSTANT</param>
		/// <param name = "reflectAgent">If set to <c>true</c>, the agent is reflected for actions.</param>
		internal BTBehaviourLibraryWaterT18(IAgent agent, bool reflectAgent) {
			// These fields already hold the same values from their initializers, so setting them
			// here only matters if this constructor body runs after other setup changes them.
			activeComponent = -1;
			activeID = -1;
			activeStringParameter = string.Empty;
			activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
			lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;   
			lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown; 
			init1 = true;
			init2 = true;
			// Core.Init runs before Init(agent), so the runtime core is ready before the agent is
			// bound.
			Core.Init();
			Init(agent);
			 
			// Without reflection every action falls through to sender.ActiveAgent.Tick and Reset,
			// unless forwards are later set by hand through SetInitForward, SetTickForward or
			// SetResetForward.
			if (reflectAgent) {
			   ReflectForwards(agent);
			}
		}

		/// <summary>
		/// Initialize a new instance of the <see cref="BTBehaviourLibraryWaterT18"/> class.
		/// </summary>
		/// <param name="agent">The agent component that forwarded actions will be reflected to. e.g.: if the root node has an action with it's ID set to 0 "MyAction", 
		/// MyAction would be reflected to "agent.MyAction(node_0_arguments...)"" Functions use camelCase while constants are in ALL_CAPPS convention by the compiler. 
		/// e.g.: while reflecting, myClass.myFunction = 1.MY_CONSTANT</param>
		internal BTBehaviourLibraryWaterT18(IAgent agent) : this(agent, true)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BTBehaviourLibraryWaterT18"/> class.
		/// </summary>
		internal BTBehaviourLibraryWaterT18() {
			 // This constructor binds no agent and reflects no forwards; the instance depends on
			 // forwards being set later or on an ActiveAgent that is present during Tick.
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
		/// Gets a value indicating whether this <see cref="BTBehaviourLibraryWaterT18"/> is being ticked somewhere in the execution stack.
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
				// The shark-evade tree reports one tick per second. The wander tree reports three.
				return 1.000000f;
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
				return "WATER/SharkEvade";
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
				// Fixed size reported for this tree instance; the wander tree reports a different
				// value, so this number belongs to this tree's layout alone.
				return 46;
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
		/// Gets or sets a value indicating whether this <see cref="BTBehaviourLibraryWaterT18"/> is plugged.
		/// </summary>
		/// <value>
		///   <c>true</c> if plugged; otherwise, <c>false</c>.
		/// </value>
		public override bool Plugged {
			get {
				return true;
			}
			// The setter ignores its value, so Plugged always reads true.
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
			// The tree has no subtree references, so every component id clears
			// activeReferenceTree.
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
		    // tickActive stays true for the whole of Tick0, so a Reset call made from inside an
		    // action is deferred through resetRequest and not run mid-tick.
		    this.tickActive = true;	
			activeAgent 	= agent;			
			activeData      = data;
			lastTickTime    = Resources.Time;
 
			BehaveResult result = Tick0(sender);
 
			// Agent and data are cleared after the tick, so ActiveAgent and ActiveData are null
			// outside a tick and reset call.
			activeData 		= null;
			activeAgent 	= null;	
			this.tickActive = false;

			// A reset requested during the tick runs here, after tickActive is false, with the
			// same agent, sender and data.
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
			// Inside a tick this only sets a flag; Tick then performs the reset once Tick0
			// returns.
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
			// Last-ticked ids and context go back to Unknown only after Reset0, so reset forwards
			// called from Reset0 still see the last values.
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
				// The init forward runs only on the first tick of an action. A Failure from it
				// ends the action with no tick forward call; any other result falls through to the
				// tick forward in the same call.
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender); 
				} else {
			        // With no tick forward the call goes to sender.ActiveAgent. Outside Tick that
			        // agent is null, so this path needs a live tick.
			        result = sender.ActiveAgent.Tick(sender);
		        }
				break;
			case (int) BLBehaviourLibraryWater.ActionType.EvadeTarget:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else if (ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender); 
				} else {
			        result = sender.ActiveAgent.Tick(sender);
		        }
				break;
		    default:
				// An id this tree does not know is logged and treated as Failure, so the sequence
				// fails and resets.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
 
			// Active id and parameters are cleared on every exit, so they are only meaningful
			// while this method runs.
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
				// A registered reset forward replaces the agent's Reset. This early return leaves
				// the string and float parameters set, unlike the fall-through path.
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID 				= -1;
					return;
				}
				break;
			case (int) BLBehaviourLibraryWater.ActionType.EvadeTarget:
				if (ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID 				= -1;
					return;
				}
				break;
			}
			// Ids with no reset forward, including unknown ids, reach the agent's Reset.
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
			// Returns false for ids this tree does not use. The same rule holds for the tick and
			// reset setters below.
			switch (id) {
			case (int) BLBehaviourLibraryWater.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case (int) BLBehaviourLibraryWater.ActionType.EvadeTarget:
				AIFEvadeTarget = init;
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
			case (int) BLBehaviourLibraryWater.ActionType.EvadeTarget:
				ATFEvadeTarget = tick;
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
			case (int) BLBehaviourLibraryWater.ActionType.EvadeTarget:
				ARFEvadeTarget = reset;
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
				// Ids 8 and 5 are the values Tick1 and Tick2 pass to TickAgent; changing an id
				// here without changing it there leaves that action unforwarded.
				ReflectForwards(target, 8, "StartAnimationAction");
				ReflectForwards(target, 5, "EvadeTargetAction");
			}
		}

		/// <summary>
		/// Resets all forwards for the current instance matching a reference target. If no reference target is matched, the function silently fails.
		/// </summary>
		/// <param name="target">Target reference for the tree instance.</param>
		public override void ResetForwards(object target) {
			// Each delegate is cleared only of entries bound to target, so forwards from other
			// targets stay in place.
			Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
		}
		
		#region INTERNALS_DO_NOT_EDIT 
		/// <summary>
		/// Index of the sequence child that runs next: 0 is StartAnimation and 1 is EvadeTarget.
		/// </summary>
		private int idx0 = 0x00;

		/// <summary>
		/// The rstN flags mark nodes ticked since their last reset, so ResetN does nothing for
		/// nodes that never ran.
		/// </summary>
		private bool rst0 = false;
		private bool rst1 = false;
		private bool rst2 = false;
		
		/// <summary>
		/// Sequence root. A Success from child 0 moves on to child 1 on the next tick, so one tick
		/// never runs both children.
		/// </summary>
		private BehaveResult Tick0(Tree sender) { // BT-INLINE :: BEGIN :: Pri.0 - False :: runtime/behaviours/WATER/SharkEvade.xml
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
				// Example: after both children succeed idx0 reaches 2, the sequence resets and
				// reports Success; after the first alone it reports Running.
				idx0++;
				if (idx0 >= 0x02) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				// Any child failure resets the whole sequence, so the next tick starts again from
				// StartAnimation.
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}

			/* BT-INLINE*/
 
		} // BT-INLINE :: END

		private void Reset0(Tree sender) { // BT-INLINE :: BEGIN :: Pri.1 - False :: runtime/behaviours/WATER/SharkEvade.xml
			/*Reset */
			if (!rst0) return;
 
			idx0 = 0x00;	
			// Children reset in order after idx0 is cleared. Each child reset is skipped when that
			// child's rst flag is false.
			Reset1(sender);
			Reset2(sender);
			rst0 = false;
 
		} // BT-INLINE :: END
		
		private bool init1 = true;
		private BehaveResult Tick1(Tree sender) { // BT-INLINE :: BEGIN :: Pri.2 - False :: runtime/behaviours/WATER/SharkEvade.xml
			/*Component: Agent*/
			rst1 = true;
			SetActiveComponent(0x01);

			// "Quick Swim" goes out as the string parameter, read by handlers through
			// ActiveStringParameter.
			BehaveResult result = sender.TickAgent(0x08, init1, sender, "Quick Swim", 0.000000f); /*BTLibraryWater - StartAnimation*/ /*CODE*/ 
			// Setting LastTickedAction also sets LastTicked to 8.
			sender.LastTickedAction = 8;
			// init1 stays false only while the action is Running, so the init forward fires once
			// per run of the action.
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

		private void Reset1(Tree sender) { // BT-INLINE :: BEGIN :: Pri.3 - False :: runtime/behaviours/WATER/SharkEvade.xml
			/*Reset Agent*/
			if (!rst1) return;
			// init1 is set again before the agent reset, so the next run of this action starts
			// with init.
			init1 = true;
 
			sender.ResetAgent(0x08, sender, "Quick Swim", 0.000000f); /*BTLibraryWater - StartAnimation*/ /*CODE*/  
			rst1 = false;
 
		} // BT-INLINE :: END
		
		private bool init2 = true;
		private BehaveResult Tick2(Tree sender) { // BT-INLINE :: BEGIN :: Pri.4 - False :: runtime/behaviours/WATER/SharkEvade.xml
			/*Component: Agent*/
			rst2 = true;
			SetActiveComponent(0x02);

			// EvadeTarget takes no string parameter and a zero float parameter.
			BehaveResult result = sender.TickAgent(0x05, init2, sender, string.Empty, 0.000000f); /*BTLibraryWater - EvadeTarget*/ /*CODE*/ 
			sender.LastTickedAction = 5;
			init2 = result == BehaveResult.Running ? false : true;
			if (result == BehaveResult.Success) {
				Reset2(sender);
				return BehaveResult.Success;
			} else if (result == BehaveResult.Failure) {
				Reset2(sender);
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
			/* BT-INLINE*/
 
		} // BT-INLINE :: END 

		private void Reset2(Tree sender) { // BT-INLINE :: BEGIN :: Pri.5 - False :: runtime/behaviours/WATER/SharkEvade.xml
			/*Reset Agent*/
			if (!rst2) return;
			init2 = true;
 
			sender.ResetAgent(0x05, sender, string.Empty, 0.000000f); /*BTLibraryWater - EvadeTarget*/ /*CODE*/  
			rst2 = false;
 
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
