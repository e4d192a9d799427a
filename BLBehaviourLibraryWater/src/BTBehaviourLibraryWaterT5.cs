/*
 * Runs one fixed behaviour tree built from sequence nodes, decorator nodes and reference nodes. A
 * sequence ticks one child per call. A decorator asks the sender tree, through TickAgent, to run a
 * numbered agent step before it ticks its child. A reference node ticks a subtree instance it
 * owns. TickAgent and ResetAgent route each step id to an init, tick or reset delegate registered
 * through the Set*Forward methods, and fall back to the sender's active agent when no delegate is
 * set. Each node sets an rst flag when it is ticked, so Reset only rewinds nodes that were
 * entered, and a Reset that arrives during Tick waits until the tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Tree shape: the root sequence runs decorator 14 (float 0), then subtree ref14. Decorator 14
/// guards a sequence of two parts. The first is decorator 20 (float 15) over ref4. The second is
/// decorator 18 (float 15) over a sequence of decorator 19 (float 0) over ref8, then a further
/// sequence. That sequence is decorator 20 (float 12) over ref11, then decorator 18 (float 12) over
/// a sequence that sets context c16p0 and runs decorator 16 (float 0) over ref13, then ref17.
/// </summary>
public class BTBehaviourLibraryWaterT5: Tree
{
	/// <summary>
	/// Holds the float parameter of the step that TickAgent or ResetAgent is dispatching, so a
	/// forward delegate can read it; it returns to 0 once the dispatch ends.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Takes whichever id was last written through LastTickedAction or LastTickedDecorator, so it
	/// mixes action and decorator ids in one value.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running the root; Reset reads it to decide whether to rewind now or
	/// later.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives mid-tick; Tick checks it after the traversal and runs the reset
	/// then.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag passed to the latest TickAgent call. Nothing clears it afterwards, so TickInit
	/// keeps the last value between calls.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each step id has three delegates: one tried on the first tick after the node is entered, one
	/// for every tick, and one for reset. Fields starting with A serve the ids that ReflectForwards
	/// pairs with names ending in Action. Fields starting with D serve the ids paired with names
	/// ending in Decorator. A null field makes dispatch fall back to the sender's active agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileTargetIsBite;
	private TickForward DTFWhileTargetIsBite;
	private ResetForward DRFWhileTargetIsBite;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	
		/// <summary>
		/// Sets every tree-state field back to its starting value and gives each reference node a
		/// fresh subtree instance. It then calls Core.Init and base.Init with the agent. When
		/// reflectAgent is true, the agent is also passed to ReflectForwards, which looks up one
		/// name per step id.
		/// </summary>
		internal BTBehaviourLibraryWaterT5(IAgent agent, bool reflectAgent)
		{
			activeComponent = -1;
			activeID = -1;
			activeStringParameter = string.Empty;

			activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
			lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
			c16p0 = BLBehaviourLibraryWater.ContextType.Unknown;
			init1 = true;
			init3 = true;
			ref4 = new BTBehaviourLibraryWaterT6();
			init5 = true;
			init7 = true;
			ref8 = new BTBehaviourLibraryWaterT8();
			init10 = true;
			ref11 = new BTBehaviourLibraryWaterT6();
			init12 = true;
			ref13 = new BTBehaviourLibraryWaterT8();
			ref14 = new BTBehaviourLibraryWaterT0();
			init15 = true;
			ref17 = new BTBehaviourLibraryWaterT9();

			// Called before base.Init here, and it is also the only setup step in the
			// parameterless constructor.
			Core.Init();

			base.Init(agent);
		
			if (reflectAgent)
			{
				ReflectForwards(agent);
			}
		}

		/// <summary>
		/// Same as the two-argument constructor with reflection turned on.
		/// </summary>
		internal BTBehaviourLibraryWaterT5(IAgent agent) : this(agent, true)
		{
		}

		/// <summary>
		/// Leaves base.Init and ReflectForwards uncalled, so the tree starts with only the
		/// field-initializer state and no forward delegates.
		/// </summary>
		internal BTBehaviourLibraryWaterT5()
		{
			Core.Init();
		}

		/// <summary>
		/// Tells callers which enum describes the action ids this tree dispatches.
		/// </summary>
		public override Type LibraryActions
		{
			get
			{
				return typeof(BLBehaviourLibraryWater.ActionType);
			}
		}

		/// <summary>
		/// Exposes tickActive, which is true only between the start and end of a Tick call.
		/// </summary>
		public override bool TickActive
		{
			get
			{
				return tickActive;
			}
		}
	
		/// <summary>
		/// The setter casts any int to ContextType without a range check; Tick16 writes the value
		/// of c16p0 through this property on the sender.
		/// </summary>
		public override int ActiveContext
		{
			get
			{
				return (int)activeContext;
			}

			set
			{
				activeContext = (BLBehaviourLibraryWater.ContextType)value;
			}
		}
	
		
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
		/// The setter also overwrites lastTicked, as the decorator setter does. For example, when
		/// Tick3 writes LastTickedDecorator = 20 on this tree, LastTicked reads 20 until another
		/// setter runs.
		/// </summary>
		public override int LastTickedAction
		{
			get
			{
				return (int)lastTickedAction;
			}

			set
			{
				lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
				lastTicked = (int)lastTickedAction;
			}
		}
	
		public override int LastTickedDecorator
		{
			get
			{
				return (int)lastTickedDecorator;
			}

			set
			{
				lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
				lastTicked = (int)lastTickedDecorator;
			}
		}

		/// <summary>
		/// The Resources.Time value taken at the start of the most recent Tick.
		/// </summary>
		public override float LastTickTime
		{
			get
			{
				return lastTickTime;
			}
		}
		
		public override string Name
		{
			get
			{
				return "WATER/FishAgresiveBehaviour";
			}
		}
		
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// The id of the node most recently entered; it is -1 until the first Tick.
		/// </summary>
		public override int ActiveComponent
		{
			get
			{
				return activeComponent;
			}
		}

		/// <summary>
		/// Reports the init flag of the latest TickAgent call, which tells a forward whether this
		/// is the first tick after its node was entered or reset.
		/// </summary>
		public override bool TickInit
		{
			get
			{
				return init;
			}
		}
		
		/// <summary>
		/// Non-null only while the most recently entered node is a reference node, as set by
		/// SetActiveComponent.
		/// </summary>
		public override Tree ActiveReferenceTree
		{
			get
			{
				return activeReferenceTree;
			}
		}
		
		public override int DataSize
		{
			get
			{
				return 529;
			}
		}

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
		/// The getter returns true in every case; the setter discards the value it is given.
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
		/// Records the node id. Only nodes 4, 8, 11, 13, 14 and 17 tick a subtree, and for them the
		/// matching ref instance becomes ActiveReferenceTree; every other id sets it to null. For
		/// example, Tick8 calls SetActiveComponent(8), so ref8 becomes ActiveReferenceTree while
		/// that node is current.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
		
			switch (id)
			{
			case 8:
				activeReferenceTree = ref8;
				break;
			case 11:
				activeReferenceTree = ref11;
				break;
			case 13:
				activeReferenceTree = ref13;
				break;
			case 14:
				activeReferenceTree = ref14;
				break;
			case 17:
				activeReferenceTree = ref17;
				break;
			case 4:
				activeReferenceTree = ref4;
				break;
			default:
				activeReferenceTree = null;
				break;
			}
		}

		/// <summary>
		/// Publishes the agent and data, stamps the time and runs the root once. It then clears
		/// agent and data and carries out any deferred reset. The returned value is the root's
		/// result from before that deferred reset.
		/// </summary>
		public override BehaveResult Tick(IAgent agent, Tree sender, object data)
		{
			BehaveResult result;
			// Must be set before Tick0, so that a Reset issued from inside the traversal, for
			// example by a forward delegate, is only recorded and does not rewind nodes that are
			// still on the call stack.
			tickActive= true;
			
			activeAgent = agent;
			activeData = data;
			
			lastTickTime = Resources.Time;

			result = Tick0(sender);
			
			// Cleared so ActiveAgent and ActiveData read null between ticks.
			activeData = null;
			activeAgent = null;
			
			tickActive = false;

			// Runs after tickActive is false; otherwise Reset would only record the request again
			// and return.
			if (resetRequest)
			{
				Reset(agent, sender, data);
			}
			
			return result;
		}

		/// <summary>
		/// Inside a tick, only records the request. Outside a tick, it publishes the agent and
		/// data, rewinds every entered node through Reset0, and returns the last-ticked ids and
		/// both context values to Unknown.
		/// </summary>
		public override void Reset(IAgent agent, Tree sender, object data)
		{
			if (tickActive)
			{
				// Returning here leaves all node state untouched; the rewind happens when the
				// enclosing Tick finishes.
				resetRequest = true;
				return;
			}
			else
			{
				resetRequest = false;
			}
			
			activeAgent = agent;
			activeData = data;
			
			// Reset0 does nothing when the root has not been ticked since its last reset, so
			// calling Reset twice in a row is harmless.
			Reset0(sender);

			activeData = null;
			activeAgent = null;
			
			lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
			
			activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
			// After a reset, the context that Tick16 writes into the sender stays Unknown until a
			// caller assigns the public c16p0 again.
			c16p0 = BLBehaviourLibraryWater.ContextType.Unknown;
		}
		
		
		/// <summary>
		/// Dispatches one numbered step in three tiers. If init is true and an init delegate exists
		/// and returns Failure, the result is Failure and the tick delegate is skipped. Otherwise
		/// the tick delegate's result is used if one is set. Otherwise
		/// sender.ActiveAgent.Tick(sender) decides. For example, id 20 with init true and an init
		/// delegate returning Running still goes on to the tick delegate in the same call.
		/// </summary>
		public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
		{
			BehaveResult result = BehaveResult.Failure;

			
			// Published before the switch so a delegate can tell which step and parameter it is
			// serving. This matters because one delegate serves several nodes: id 20 arrives with
			// float 15 from Tick3 and with float 12 from Tick10.
			activeID = id;
			
			this.init = init;
				
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;

			switch (id)
			{
			case 9:
				// Only a Failure from the init delegate counts; Success or Running from it lets
				// the tick delegate run in the same call.
				if (init && AIFStop != null && AIFStop(sender)==BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// The fallback uses the sender's ActiveAgent, not this tree's activeAgent
					// field.
					result = sender.ActiveAgent.Tick(sender);
				}
			
				break;

			case 10:
				if (init && AIFWait != null && AIFWait(sender)==BehaveResult.Failure)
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

			case 8:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender)==BehaveResult.Failure)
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

			case 11:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender)==BehaveResult.Failure)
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

			case 7:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender)==BehaveResult.Failure)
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
				if (init && AIFAttack != null && AIFAttack(sender)==BehaveResult.Failure)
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

			case 4:
				if (init && AIFDieEffect != null && AIFDieEffect(sender)==BehaveResult.Failure)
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

			case 6:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender)==BehaveResult.Failure)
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

			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender)==BehaveResult.Failure)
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

			case 3:
				if (init && AIFDestroy != null && AIFDestroy(sender)==BehaveResult.Failure)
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

			case 5:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender)==BehaveResult.Failure)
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

			case 13:
				if (init && DIFDuration != null && DIFDuration(sender)==BehaveResult.Failure)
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

			case 14:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender)==BehaveResult.Failure)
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

			case 20:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender)==BehaveResult.Failure)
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

			case 18:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender)==BehaveResult.Failure)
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

			case 19:
				if (init && DIFWhileTargetIsBite != null && DIFWhileTargetIsBite(sender)==BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetIsBite != null)
				{
					result = DTFWhileTargetIsBite(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			
				break;

			case 16:
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender)==BehaveResult.Failure)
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

			// Any id outside the table is logged and treated as Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				
				break;
			}

			// Only the id and parameters are cleared here; the init flag stays as passed.
			activeID = -1;

			activeStringParameter = string.Empty;
			activeFloatParameter = 0;
		
			return result;
		}
		
		/// <summary>
		/// Runs the reset delegate for the id when one is registered. Otherwise it calls
		/// sender.ActiveAgent.Reset(sender). An id outside the table raises no error and takes the
		/// agent fallback.
		/// </summary>
		public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;

			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;

			switch (id)
			{
			case 9:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 10:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 8:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 11:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 7:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 2:
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			case 4:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 6:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case 1:
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case 3:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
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
			case 13:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			case 14:
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 18:
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 19:
				if (DRFWhileTargetIsBite != null)
				{
					DRFWhileTargetIsBite(sender);
					activeID = -1;
					return;
				}
				break;
			case 16:
				if (DRFWhileNotCreative != null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			}

			// Reached when the id has no reset delegate or is not in the table.
			sender.ActiveAgent.Reset(sender);

			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0;
		}

		/// <summary>
		/// Stores the delegate for the id and returns true, or returns false for an id outside the
		/// table. Passing null clears the slot, after which TickAgent skips the init check for that
		/// id.
		/// </summary>
		public override bool SetInitForward(int id, TickForward init)
		{
			switch (id)
			{
			case 9:
				AIFStop = init;
				break;
			case 10:
				AIFWait = init;
				break;
			case 8:
				AIFStartAnimation = init;
				break;
			case 11:
				AIFWalkRandomDir = init;
				break;
			case 7:
				AIFSeekTarget = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 4:
				AIFDieEffect = init;
				break;
			case 6:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 3:
				AIFDestroy = init;
				break;
			case 5:
				AIFEvadeTarget = init;
				break;
			case 13:
				DIFDuration = init;
				break;
			case 14:
				DIFWhileAlive = init;
				break;
			case 20:
				DIFWhileTargetNotInRange = init;
				break;
			case 18:
				DIFWhileTargetInRange = init;
				break;
			case 19:
				DIFWhileTargetIsBite = init;
				break;
			case 16:
				DIFWhileNotCreative = init;
				break;
			default:
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Same table as SetInitForward. A null tick delegate sends ticks for that id to the
		/// sender's active agent.
		/// </summary>
		public override bool SetTickForward(int id, TickForward tick)
		{
			switch (id)
			{
			case 9:
				ATFStop = tick;
				break;
			case 10:
				ATFWait = tick;
				break;
			case 8:
				ATFStartAnimation = tick;
				break;
			case 11:
				ATFWalkRandomDir = tick;
				break;
			case 7:
				ATFSeekTarget = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 4:
				ATFDieEffect = tick;
				break;
			case 6:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 3:
				ATFDestroy = tick;
				break;
			case 5:
				ATFEvadeTarget = tick;
				break;
			case 13:
				DTFDuration = tick;
				break;
			case 14:
				DTFWhileAlive = tick;
				break;
			case 20:
				DTFWhileTargetNotInRange = tick;
				break;
			case 18:
				DTFWhileTargetInRange = tick;
				break;
			case 19:
				DTFWhileTargetIsBite = tick;
				break;
			case 16:
				DTFWhileNotCreative = tick;
				break;
			default:
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Same table again. A null reset delegate sends resets for that id to
		/// sender.ActiveAgent.Reset.
		/// </summary>
		public override bool SetResetForward(int id, ResetForward reset)
		{
			switch (id)
			{
			case 9:
				ARFStop = reset;
				break;
			case 10:
				ARFWait = reset;
				break;
			case 8:
				ARFStartAnimation = reset;
				break;
			case 11:
				ARFWalkRandomDir = reset;
				break;
			case 7:
				ARFSeekTarget = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 4:
				ARFDieEffect = reset;
				break;
			case 6:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 3:
				ARFDestroy = reset;
				break;
			case 5:
				ARFEvadeTarget = reset;
				break;
			case 13:
				DRFDuration = reset;
				break;
			case 14:
				DRFWhileAlive = reset;
				break;
			case 20:
				DRFWhileTargetNotInRange = reset;
				break;
			case 18:
				DRFWhileTargetInRange = reset;
				break;
			case 19:
				DRFWhileTargetIsBite = reset;
				break;
			case 16:
				DRFWhileNotCreative = reset;
				break;
			default:
				return false;
			}
			
			return true;			
		}
		
		/// <summary>
		/// A null target is ignored. Otherwise it makes one lookup per step id, and each id is
		/// paired with a name; these are the same 17 ids the dispatch switches handle.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target == null)
			{
				return;
			}

			ReflectForwards(target, 9, "StopAction");
			ReflectForwards(target, 10, "WaitAction");
			ReflectForwards(target, 8, "StartAnimationAction");
			ReflectForwards(target, 11, "WalkRandomDirAction");
			ReflectForwards(target, 7, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 6, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 13, "DurationDecorator");
			ReflectForwards(target, 14, "WhileAliveDecorator");
			ReflectForwards(target, 20, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 18, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 19, "WhileTargetIsBiteDecorator");
			ReflectForwards(target, 16, "WhileNotCreativeDecorator");
		}
		
		/// <summary>
		/// Passes every delegate field by reference, with the target, to Resources.ClearDelegate:
		/// three fields for each of the 17 step ids, 51 calls in all.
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
			Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
			Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
			Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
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
			Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsBite, target);
			Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsBite, target);
			Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsBite, target);
			Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
			Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
			Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		}
		
		/// <summary>
		/// The node id set by SetActiveComponent; -1 means no node has been entered yet.
		/// </summary>
		private int activeComponent = -1;

		int activeID = -1;
				
		string activeStringParameter = string.Empty;
		
		BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;

		BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
		BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
		
		
		/// <summary>
		/// Public so a caller can choose the context that Tick16 pushes into the sender on each of
		/// its ticks; Reset sets it back to Unknown.
		/// </summary>
		public BLBehaviourLibraryWater.ContextType c16p0 = BLBehaviourLibraryWater.ContextType.Unknown;

		
		/// <summary>
		/// One init flag per decorator node (1, 3, 5, 7, 10, 12, 15). Each starts true, so
		/// TickAgent tries the init delegate on the node's first tick. It turns false once the
		/// decorator has ticked without finishing, and the node's Reset sets it back to true.
		/// </summary>
		bool init1 = true;
		bool init3 = true;
		
		/// <summary>
		/// Each reference node owns its own subtree instance. ref4 and ref11 are separate instances
		/// of the same type, as are ref8 and ref13, so the progress of one never affects the other.
		/// </summary>
		BTBehaviourLibraryWaterT6 ref4 = new BTBehaviourLibraryWaterT6();
		
		bool init5 = true;
		bool init7 = true;
		
		BTBehaviourLibraryWaterT8 ref8 = new BTBehaviourLibraryWaterT8();
		
		bool init10 = true;
		
		BTBehaviourLibraryWaterT6 ref11 = new BTBehaviourLibraryWaterT6();
		
		bool init12 = true;
		
		BTBehaviourLibraryWaterT8 ref13 = new BTBehaviourLibraryWaterT8();
		
		BTBehaviourLibraryWaterT0 ref14 = new BTBehaviourLibraryWaterT0();
		
		bool init15 = true;
		
		BTBehaviourLibraryWaterT9 ref17 = new BTBehaviourLibraryWaterT9();
		
		/// <summary>
		/// Root sequence. Each call ticks only the current child. A child Success advances idx0 and
		/// returns Running rather than moving on at once. For example, Tick1 succeeds, idx0 becomes
		/// 1 and Running is returned; the next Tick runs Tick14, and its Success makes idx0 2,
		/// which resets the root and returns Success. A full pass therefore takes at least two
		/// ticks.
		/// </summary>
		private BehaveResult Tick0(Tree sender)
		{
			
			rst0 = true;
			SetActiveComponent(0);
			
			
			BehaveResult result;
			
			switch (idx0)
			{
			case 0:
				result = Tick1(sender);
				break;
				
			case 1:
				result = Tick14(sender);
				break;
				
			// An index beyond the children resets the sequence and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
			}

			switch (result)
			{
			case BehaveResult.Success:
				
				++idx0;
				
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
				
			case BehaveResult.Failure:
				
				// A child Failure rewinds the whole sequence, so the next Tick starts again at the
				// first child.
				Reset0(sender);
				return BehaveResult.Failure;
				
			default:
				return BehaveResult.Running;
			}
		}
		
		/// <summary>
		/// idx0 is the root's current child; rst0 records that the root has been ticked since its
		/// last reset.
		/// </summary>
		int idx0;
		bool rst0;
		
		bool rst1;
		
		/// <summary>
		/// The rst0 guard keeps a reset from reaching nodes that were never entered. Both children
		/// are reset whatever idx0 is, since their own rst flags filter out the untouched one.
		/// </summary>
		private void Reset0(Tree sender)
		{
			
			if (!rst0)
			{
				return;
			}
			
			idx0 = 0;
			
			Reset1(sender);
			
			Reset14(sender);
			
			rst0 = false;
		}
		
		
		/// <summary>
		/// Decorator node for step 14 with float 0 guarding Tick2. The step's result decides what
		/// happens. Success ticks the child and returns the child's result once it finishes.
		/// Failure resets the node and counts as Success. Running still ticks the child but keeps
		/// the node Running.
		/// </summary>
		private BehaveResult Tick1(Tree sender)
		{
			rst1 = true;
			SetActiveComponent(1);
			
			
			// init1 is true on the first tick after entry or reset, so TickAgent tries the init
			// delegate only then.
			BehaveResult result = sender.TickAgent(14, init1, sender, string.Empty, 0);
			// Written after TickAgent returns, so during the step the previous last-ticked value
			// is still visible.
			sender.LastTickedDecorator = 14;

			switch (result)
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

				default:
					// Clearing init1 here means the next tick of this node skips the init
					// delegate.
					init1 = false;
					return BehaveResult.Running;
				}
				
			// A failed decorator step ends the node as Success, so the root advances to Tick14
			// instead of failing.
			case BehaveResult.Failure:
				
				Reset1(sender);
				return BehaveResult.Success;
				
			// While the step is Running, the child is still ticked. A child that finishes is reset
			// alone, so it restarts on the next tick while the node stays Running.
			default:
				
				switch (Tick2(sender))
				{
				
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset2(sender);
					break;
				}
				
				break;
			}

			init1 = false;
			
			return BehaveResult.Running;
		}
		

		/// <summary>
		/// Restores init1, resets step 14 through the sender with the same float used when ticking,
		/// and then rewinds the child sequence.
		/// </summary>
		private void Reset1(Tree sender)
		{
			if (!rst1)
			{
				return;
			}
			
			
			init1 = true;
			
			sender.ResetAgent(14, sender, string.Empty, 0);
			
			Reset2(sender);
			
			rst1 = false;
		}
		
		
		bool rst2;
		
		bool rst3;
		
		bool rst4;
		
		bool rst5;
		
		/// <summary>
		/// Sequence of Tick3, then Tick5, with the same one-child-per-call stepping and Failure
		/// rewind as the root.
		/// </summary>
		private BehaveResult Tick2(Tree sender)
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
				result = Tick5(sender);
				break;
				
			default:
				Reset2(sender);
				return BehaveResult.Success;
			}

			switch (result)
			{
			case BehaveResult.Success:
				
				++idx2;
				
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
		
		/// <summary>
		/// Index of Tick2's current child; Reset2 sets it back to 0.
		/// </summary>
		int idx2;
		
		private void Reset2(Tree sender)
		{
			
			if (!rst2)
			{
				return;
			}
			
			idx2 = 0;
			
			Reset3(sender);
			
			Reset5(sender);
			
			rst2 = false;
		}
		
		
		/// <summary>
		/// Decorator node for step 20 with float 15 guarding subtree ref4. If step 20 fails, this
		/// node returns Success: Tick2 moves idx2 to 1, returns Running, and runs Tick5 on the next
		/// tick.
		/// </summary>
		private BehaveResult Tick3(Tree sender)
		{
			rst3 = true;
			SetActiveComponent(3);
			
			
			// The same float 15 is passed when this node is reset, so the step's delegates see one
			// parameter for both calls.
			BehaveResult result = sender.TickAgent(20, init3, sender, string.Empty, 15);
			sender.LastTickedDecorator = 20;

			switch (result)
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
				case BehaveResult.Failure:
					Reset4(sender);
					break;
				}
				
				break;
			}

			// Reached only when the step was Running; init3 stays false until Reset3.
			init3 = false;
			
			return BehaveResult.Running;
		}
		

		private void Reset3(Tree sender)
		{
			if (!rst3)
			{
				return;
			}
			
			
			init3 = true;
			
			sender.ResetAgent(20, sender, string.Empty, 15);
			
			Reset4(sender);
			
			rst3 = false;
		}
		
		
		/// <summary>
		/// Ticks subtree ref4 with the sender's agent and data, passing sender on as the subtree's
		/// sender. Success and Failure reset the subtree before being reported; any other result is
		/// passed up as Running.
		/// </summary>
		private BehaveResult Tick4(Tree sender)
		{
			rst4 = true;
			SetActiveComponent(4);
			
			
			BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			
			switch (result)
			{
				
			case BehaveResult.Success:
				
				Reset4(sender);
				return BehaveResult.Success;
				
			case BehaveResult.Failure:
				
				Reset4(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
			}
		}
		

		/// <summary>
		/// Only rewinds ref4 if it was ticked since the last reset; the subtree is reset with the
		/// sender's current agent and data.
		/// </summary>
		private void Reset4(Tree sender)
		{
			if (!rst4)
			{
				return;
			}
			
			ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst4 = false;
		}
		
		
		/// <summary>
		/// Decorator node for step 18 with float 15 guarding sequence Tick6, with the same result
		/// rules as Tick1.
		/// </summary>
		private BehaveResult Tick5(Tree sender)
		{
			rst5 = true;
			SetActiveComponent(5);
			
			
			BehaveResult result = sender.TickAgent(18, init5, sender, string.Empty, 15);
			sender.LastTickedDecorator = 18;

			switch (result)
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
				case BehaveResult.Failure:
					Reset6(sender);
					break;
				}
				
				break;
			}

			init5 = false;
			
			return BehaveResult.Running;
		}
		

		private void Reset5(Tree sender)
		{
			if (!rst5)
			{
				return;
			}
			
			
			init5 = true;
			
			sender.ResetAgent(18, sender, string.Empty, 15);
			
			Reset6(sender);
			
			rst5 = false;
		}
		
		
		bool rst6;
		
		bool rst7;
		
		bool rst8;
		
		bool rst9;
		
		/// <summary>
		/// Sequence of Tick7, then Tick9.
		/// </summary>
		private BehaveResult Tick6(Tree sender)
		{
			
			rst6 = true;
			SetActiveComponent(6);
			
			BehaveResult result;
			
			switch (idx6)
			{
			case 0:
				result = Tick7(sender);
				break;
				
			case 1:
				result = Tick9(sender);
				break;
				
			default:
				Reset6(sender);
				return BehaveResult.Success;
			}

			switch (result)
			{
			case BehaveResult.Success:
				
				++idx6;
				
				if (idx6 >= 2)
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
				
			case BehaveResult.Failure:
				
				Reset6(sender);
				return BehaveResult.Failure;
				
			default:
				return BehaveResult.Running;
			}
		}
		
		/// <summary>
		/// Index of Tick6's current child; Reset6 sets it back to 0.
		/// </summary>
		int idx6;
		
		private void Reset6(Tree sender)
		{
			
			if (!rst6)
			{
				return;
			}
			
			idx6 = 0;
			
			Reset7(sender);
			
			Reset9(sender);
			
			rst6 = false;
		}
		
		
		/// <summary>
		/// Decorator node for step 19 with float 0 guarding subtree ref8. A failed step lets Tick6
		/// advance to Tick9.
		/// </summary>
		private BehaveResult Tick7(Tree sender)
		{
			rst7 = true;
			SetActiveComponent(7);
			
			
			BehaveResult result = sender.TickAgent(19, init7, sender, string.Empty, 0);
			sender.LastTickedDecorator = 19;

			switch (result)
			{
				
			case BehaveResult.Success:
				
				switch (Tick8(sender))
				{
				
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
				
			default:
				
				switch (Tick8(sender))
				{
				
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset8(sender);
					break;
				}
				
				break;
			}

			init7 = false;
			
			return BehaveResult.Running;
		}
		

		private void Reset7(Tree sender)
		{
			if (!rst7)
			{
				return;
			}
			
			
			init7 = true;
			
			sender.ResetAgent(19, sender, string.Empty, 0);
			
			Reset8(sender);
			
			rst7 = false;
		}
		
		
		/// <summary>
		/// Ticks subtree ref8 and reports its result; a finished result resets it first.
		/// </summary>
		private BehaveResult Tick8(Tree sender)
		{
			rst8 = true;
			SetActiveComponent(8);
			
			
			BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			
			switch (result)
			{
				
			case BehaveResult.Success:
				
				Reset8(sender);
				return BehaveResult.Success;
				
			case BehaveResult.Failure:
				
				Reset8(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
			}
		}
		

		private void Reset8(Tree sender)
		{
			if (!rst8)
			{
				return;
			}
			
			ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst8 = false;
		}
		
		
		/// <summary>
		/// Sequence of Tick10, then Tick12.
		/// </summary>
		private BehaveResult Tick9(Tree sender)
		{
			
			rst9 = true;
			SetActiveComponent(9);
			
			BehaveResult result;
			
			switch (idx9)
			{
			case 0:
				result = Tick10(sender);
				break;
				
			case 1:
				result = Tick12(sender);
				break;
				
			default:
				Reset9(sender);
				return BehaveResult.Success;
			}

			switch (result)
			{
			case BehaveResult.Success:
				
				++idx9;
				
				if (idx9 >= 2)
				{
					Reset9(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
				
			case BehaveResult.Failure:
				
				Reset9(sender);
				return BehaveResult.Failure;
				
			default:
				return BehaveResult.Running;
			}
		}
		
		int idx9;
		
		private void Reset9(Tree sender)
		{
			
			if (!rst9)
			{
				return;
			}
			
			idx9 = 0;
			
			Reset10(sender);
			
			Reset12(sender);
			
			rst9 = false;
		}
		
		
		bool rst10;
		
		bool rst11;
		
		bool rst12;
		
		bool rst13;
		
		bool rst14;
		
		bool rst15;
		
		/// <summary>
		/// Decorator node for step 20, like Tick3 but with float 12 and subtree ref11. It has its
		/// own init10 flag, because the step id is shared while each node's first-tick state is
		/// separate.
		/// </summary>
		private BehaveResult Tick10(Tree sender)
		{
			rst10 = true;
			SetActiveComponent(10);
			
			
			BehaveResult result = sender.TickAgent(20, init10, sender, string.Empty, 12);
			sender.LastTickedDecorator = 20;

			switch (result)
			{
				
			case BehaveResult.Success:
				
				switch (Tick11(sender))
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
				
				switch (Tick11(sender))
				{
				
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset11(sender);
					break;
				}
				
				break;
			}

			init10 = false;
			
			return BehaveResult.Running;
		}
		

		private void Reset10(Tree sender)
		{
			if (!rst10)
			{
				return;
			}
			
			
			init10 = true;
			
			// Reset with float 12, matching this node's tick, so a shared delegate can tell it
			// apart from Tick3's reset with float 15.
			sender.ResetAgent(20, sender, string.Empty, 12);
			
			Reset11(sender);
			
			rst10 = false;
		}
		
		
		/// <summary>
		/// Ticks subtree ref11, a separate instance of ref4's type.
		/// </summary>
		private BehaveResult Tick11(Tree sender)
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

			default:
				return BehaveResult.Running;
			}
		}
		

		private void Reset11(Tree sender)
		{
			if (!rst11)
			{
				return;
			}
			
			ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst11 = false;
		}
		
		
		/// <summary>
		/// Decorator node for step 18 with float 12 guarding sequence Tick16; Tick5 uses the same
		/// step with float 15.
		/// </summary>
		private BehaveResult Tick12(Tree sender)
		{
			rst12 = true;
			SetActiveComponent(12);
			
			
			BehaveResult result = sender.TickAgent(18, init12, sender, string.Empty, 12);
			sender.LastTickedDecorator = 18;

			switch (result)
			{
				
			case BehaveResult.Success:
				
				switch (Tick16(sender))
				{
				
				case BehaveResult.Success:
					Reset12(sender);
					return BehaveResult.Success;
					
				case BehaveResult.Failure:
					Reset12(sender);
					return BehaveResult.Failure;

				default:
					init12 = false;
					return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				
				Reset12(sender);
				return BehaveResult.Success;
				
			default:
				
				switch (Tick16(sender))
				{
				
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset16(sender);
					break;
				}
				
				break;
			}

			init12 = false;
			
			return BehaveResult.Running;
		}
		

		private void Reset12(Tree sender)
		{
			if (!rst12)
			{
				return;
			}
			
			
			init12 = true;
			
			sender.ResetAgent(18, sender, string.Empty, 12);
			
			Reset16(sender);
			
			rst12 = false;
		}
		
		
		/// <summary>
		/// Ticks subtree ref13, which is entered only through Tick15.
		/// </summary>
		private BehaveResult Tick13(Tree sender)
		{
			rst13 = true;
			SetActiveComponent(13);
			
			
			BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			
			switch (result)
			{
				
			case BehaveResult.Success:
				
				Reset13(sender);
				return BehaveResult.Success;
				
			case BehaveResult.Failure:
				
				Reset13(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
			}
		}
		

		private void Reset13(Tree sender)
		{
			if (!rst13)
			{
				return;
			}
			
			ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst13 = false;
		}
		
		
		/// <summary>
		/// Ticks subtree ref14, the root's second child, which runs only after Tick1 has reported
		/// Success.
		/// </summary>
		private BehaveResult Tick14(Tree sender)
		{
			rst14 = true;
			SetActiveComponent(14);
			
			
			BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			
			switch (result)
			{
				
			case BehaveResult.Success:
				
				Reset14(sender);
				return BehaveResult.Success;
				
			case BehaveResult.Failure:
				
				Reset14(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
			}
		}
		

		private void Reset14(Tree sender)
		{
			if (!rst14)
			{
				return;
			}
			
			ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst14 = false;
		}
		
		
		/// <summary>
		/// Decorator node for step 16 with float 0 guarding subtree ref13. A failed step counts as
		/// Success, so Tick16 moves on to Tick17.
		/// </summary>
		private BehaveResult Tick15(Tree sender)
		{
			rst15 = true;
			SetActiveComponent(15);
			
			
			BehaveResult result = sender.TickAgent(16, init15, sender, string.Empty, 0);
			sender.LastTickedDecorator = 16;

			switch (result)
			{
				
			case BehaveResult.Success:
				
				switch (Tick13(sender))
				{
				
				case BehaveResult.Success:
					Reset15(sender);
					return BehaveResult.Success;
					
				case BehaveResult.Failure:
					Reset15(sender);
					return BehaveResult.Failure;

				default:
					init15 = false;
					return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				
				Reset15(sender);
				return BehaveResult.Success;
				
			default:
				
				switch (Tick13(sender))
				{
				
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset13(sender);
					break;
				}
				
				break;
			}

			init15 = false;
			
			return BehaveResult.Running;
		}
		

		private void Reset15(Tree sender)
		{
			if (!rst15)
			{
				return;
			}
			
			
			init15 = true;
			
			sender.ResetAgent(16, sender, string.Empty, 0);
			
			Reset13(sender);
			
			rst15 = false;
		}
		
		
		bool rst16;
		
		bool rst17;
		
		/// <summary>
		/// Sequence of Tick15, then Tick17. Before ticking a child, it pushes c16p0 into the
		/// sender's ActiveContext.
		/// </summary>
		private BehaveResult Tick16(Tree sender)
		{
			
			rst16 = true;
			SetActiveComponent(16);
			
			// Written on every tick of this node, so a change to c16p0 between ticks takes effect
			// at the next tick.
			sender.ActiveContext = (int)c16p0;
			
			BehaveResult result;
			
			switch (idx16)
			{
			case 0:
				result = Tick15(sender);
				break;
				
			case 1:
				result = Tick17(sender);
				break;
				
			default:
				Reset16(sender);
				return BehaveResult.Success;
			}

			switch (result)
			{
			case BehaveResult.Success:
				
				++idx16;
				
				if (idx16 >= 2)
				{
					Reset16(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
				
			case BehaveResult.Failure:
				
				Reset16(sender);
				return BehaveResult.Failure;
				
			default:
				return BehaveResult.Running;
			}
		}
		
		/// <summary>
		/// Index of Tick16's current child; Reset16 sets it back to 0.
		/// </summary>
		int idx16;
		
		private void Reset16(Tree sender)
		{
			
			if (!rst16)
			{
				return;
			}
			
			idx16 = 0;
			
			Reset15(sender);
			
			Reset17(sender);
			
			rst16 = false;
		}
		
		
		/// <summary>
		/// Ticks subtree ref17, the last child of Tick16; its Success ends that sequence with
		/// Success.
		/// </summary>
		private BehaveResult Tick17(Tree sender)
		{
			rst17 = true;
			SetActiveComponent(17);
			
			
			BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			
			switch (result)
			{
				
			case BehaveResult.Success:
				
				Reset17(sender);
				return BehaveResult.Success;
				
			case BehaveResult.Failure:
				
				Reset17(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
			}
		}
		

		private void Reset17(Tree sender)
		{
			if (!rst17)
			{
				return;
			}
			
			ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst17 = false;
		}
}
