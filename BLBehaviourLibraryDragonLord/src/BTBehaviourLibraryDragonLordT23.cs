/*
 * Runs a fixed behaviour tree named PHOENIX/ChooseAttackFly for a Behave.Runtime agent. The root
 * sequence first runs action 18, then a priority selector that asks the agent's SelectTopPriority
 * to pick one of four branches, each built from one or more separate subtree instances. Tick
 * stores the agent and data for the walk, descends through the numbered TickN methods and then
 * clears them; each TickN sets its rstN flag so the matching ResetN only rewinds branches that
 * were entered. Actions are dispatched by id through TickAgent and ResetAgent, which prefer the
 * delegates stored by the Set…Forward methods and otherwise fall back to the sender's agent. A
 * Reset that arrives while a tick is running is deferred until that tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT23 : Behave.Runtime.Tree
{
		// BEHAVIOUR TREE MEMBERS
		private float activeFloatParameter;
		/// <summary>
		/// activeAgent and activeData hold the arguments of the current Tick or Reset and are set
		/// back to null when that call returns, so ActiveAgent and ActiveData are only non-null
		/// while the tree is walking.
		/// </summary>
		private Behave.Runtime.IAgent activeAgent;
		private System.Object activeData; 
		private Behave.Runtime.Tree activeReferenceTree; 
		/// <summary>
		/// Stays -1 until the first SetActiveComponent call; afterwards it holds the number of the
		/// last node entered, and parents set it before calling children, so it ends on the deepest
		/// node reached by the latest tick.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// The action id being dispatched by TickAgent or ResetAgent; both put it back to -1 when
		/// the dispatch ends.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		/// <summary>
		/// lastTickedAction and lastTickedDecorator are also copied into lastTicked by their
		/// property setters; Reset writes both fields directly back to Unknown.
		/// </summary>
		private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		/// <summary>
		/// Stamped from Resources.Time at the start of every Tick.
		/// </summary>
		private float lastTickTime;
		private int lastTicked;
		/// <summary>
		/// tickActive is true only while Tick is inside Tick0; Reset reads it to decide whether to
		/// defer itself, and resetRequest records such a deferred reset.
		/// </summary>
		private bool tickActive;
		private bool resetRequest;
		/// <summary>
		/// The init flag of the latest TickAgent call, exposed through TickInit.
		/// </summary>
		private bool init;
		
		// FORWARD DELEGATE MEMBERS
		private Behave.Runtime.TickForward AIFStartAnimation; 
		/// <summary>
		/// Each action or decorator id has three optional slots: an init forward used only on calls
		/// flagged as init, a tick forward, and a reset forward. A null slot makes TickAgent or
		/// ResetAgent fall back to the sender's agent.
		/// </summary>
		private Behave.Runtime.TickForward ATFStartAnimation; 
		private Behave.Runtime.ResetForward ARFStartAnimation; 
		private Behave.Runtime.TickForward AIFAttack; 
		private Behave.Runtime.TickForward ATFAttack; 
		private Behave.Runtime.ResetForward ARFAttack; 
		private Behave.Runtime.TickForward AIFAttackWizard; 
		private Behave.Runtime.TickForward ATFAttackWizard; 
		private Behave.Runtime.ResetForward ARFAttackWizard; 
		private Behave.Runtime.TickForward AIFStop; 
		private Behave.Runtime.TickForward ATFStop; 
		private Behave.Runtime.ResetForward ARFStop; 
		private Behave.Runtime.TickForward AIFEvadeTarget; 
		private Behave.Runtime.TickForward ATFEvadeTarget; 
		private Behave.Runtime.ResetForward ARFEvadeTarget; 
		private Behave.Runtime.TickForward AIFFlyRandomDir; 
		private Behave.Runtime.TickForward ATFFlyRandomDir; 
		private Behave.Runtime.ResetForward ARFFlyRandomDir; 
		private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal; 
		private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal; 
		private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal; 
		private Behave.Runtime.TickForward DIFDuration; 
		private Behave.Runtime.TickForward DTFDuration; 
		private Behave.Runtime.ResetForward DRFDuration; 
		private Behave.Runtime.TickForward DIFIfRandom; 
		private Behave.Runtime.TickForward DTFIfRandom; 
		private Behave.Runtime.ResetForward DRFIfRandom; 
		
		// COMPOSITE INDICES
		private int idx0;
		/// <summary>
		/// Child cursors of sequence nodes 0, 3 and 6, plus idx1, the branch chosen by selector 1;
		/// each is zeroed by its node's Reset method.
		/// </summary>
		private int idx1;
		private int idx3;
		private int idx6;

		
		// BRANCH MEMORY
		private bool rst0;
		/// <summary>
		/// rstN is set when node N is ticked and cleared by ResetN, which returns at once while it
		/// is false, so a reset reaches the subtrees and agent calls of entered nodes only.
		/// </summary>
		private bool rst1;
		private bool rst2;
		private bool rst3;
		private bool rst4;
		private bool rst5;
		private bool rst6;
		private bool rst7;
		private bool rst8;
		private bool rst9;
		private bool rst10;
		private bool rst11;
		
		// SUBTREE MEMORY
		private bool init1 = true;
		/// <summary>
		/// Each subtree node owns its own instance, so the same tree type used at nodes 2, 4, 5, 7,
		/// 8 and 9 keeps separate running state per position.
		/// </summary>
		private BTBehaviourLibraryDragonLordT25 ref2 = new BTBehaviourLibraryDragonLordT25();
		private BTBehaviourLibraryDragonLordT25 ref4 = new BTBehaviourLibraryDragonLordT25();
		private BTBehaviourLibraryDragonLordT25 ref5 = new BTBehaviourLibraryDragonLordT25();
		private BTBehaviourLibraryDragonLordT25 ref7 = new BTBehaviourLibraryDragonLordT25();
		private BTBehaviourLibraryDragonLordT25 ref8 = new BTBehaviourLibraryDragonLordT25();
		private BTBehaviourLibraryDragonLordT25 ref9 = new BTBehaviourLibraryDragonLordT25();
		/// <summary>
		/// init10 is the init flag passed to TickAgent for action 18; it is cleared while the
		/// action is running and set back to true by Reset10.
		/// </summary>
		private bool init10 = true;
		private BTBehaviourLibraryDragonLordT28 ref11 = new BTBehaviourLibraryDragonLordT28();
		
		
		// CTOR 		
		internal BTBehaviourLibraryDragonLordT23(Behave.Runtime.IAgent agent, bool reflectAgent)
		{
			// BEHAVIOUR TREE
			Behave.Runtime.Core.Init();
			
			if(this.resetRequest)
			{
			}					
			// Init runs after Core.Init; with reflectAgent false no delegates are bound through
			// ReflectForwards here.
			this.Init(agent);
			if(reflectAgent)
			{
				this.ReflectForwards(agent);
			}													
		}
		
		/// <summary>
		/// Chains to the main constructor with reflectAgent true.
		/// </summary>
		internal BTBehaviourLibraryDragonLordT23(Behave.Runtime.IAgent agent) : this(agent, true)
		{
		}
		
		/// <summary>
		/// Only initialises the runtime core; Init is not called and no forwards are bound.
		/// </summary>
		internal BTBehaviourLibraryDragonLordT23()
		{
			// BEHAVIOUR TREE
			Behave.Runtime.Core.Init();
		}
		
		// PROPERTIES
		public override System.Type LibraryActions
		{
			get
			{
				return typeof(BLBehaviourLibraryDragonLord.ActionType);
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
		/// Stored as the library ContextType; Reset sets it back to Unknown.
		/// </summary>
		public override int ActiveContext
		{
			get
			{
				return (int)activeContext;
			}
			set
			{
				this.activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
			}
		}
		
		public override float Frequency
		{
			get
			{
				return 3f;
			}
		}
		
		public override int ActiveID
		{
			get
			{
				return this.activeID;
			}
		}
		
		public override string ActiveStringParameter
		{
			get
			{
				return this.activeStringParameter;
			}
		}
		
		public override float ActiveFloatParameter
		{
			get
			{
				return this.activeFloatParameter;
			}
		}
		
		public override Behave.Runtime.IAgent ActiveAgent
		{
			get
			{
				return this.activeAgent;
			}
		}
		
		public override object ActiveData
		{
			get
			{
				return this.activeData;
			}
		}
		
		public override int LastTicked
		{
			get
			{
				return this.lastTicked;
			}
		}
		
		/// <summary>
		/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
		/// LastTicked follows whichever was assigned most recently. Tick10 sets this on the sender
		/// after each dispatch of action 18.
		/// </summary>
		public override int LastTickedAction
		{
			get
			{
				return (int)this.lastTickedAction;
			}
			set
			{
				lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
                lastTicked = (int)lastTickedAction;
			}
		}
		
		public override int LastTickedDecorator
		{
			get
			{
				return (int)this.lastTickedDecorator;
			}
			set
			{
				lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
				lastTicked = (int)lastTickedDecorator;
			}
		}
		
		public override float LastTickTime
		{
			get
			{
				return this.lastTickTime;
			}
		}
		
		/// <summary>
		/// The tree's name, also returned by ToString.
		/// </summary>
		public override string Name
		{
			get
			{
				return "PHOENIX/ChooseAttackFly";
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
				return this.activeComponent;
			}
		}
		
		/// <summary>
		/// Reports the init flag of the most recent TickAgent call; TickAgent does not clear it
		/// afterwards, unlike the id and parameters.
		/// </summary>
		public override bool TickInit
		{
			get
			{
				return this.init;
			}
		}
		
		public override Behave.Runtime.Tree ActiveReferenceTree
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
				return 1161;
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
		/// Always reports true; the setter discards its value.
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
		
		// SET ACTIVE COMPONENT
		private void SetActiveComponent(int id)
		{
			// Every TickN calls this on entry with its own node number. Subtree nodes 2, 4, 5, 7,
			// 8, 9 and 11 also publish their instance through ActiveReferenceTree, while
			// composites, action node 10 and any other number leave it null.
			activeComponent = id;
			switch(id)
			{
				case 2: 
					activeReferenceTree = ref2;
					break;
				case 4: 
					activeReferenceTree = ref4;
					break;
				case 5: 
					activeReferenceTree = ref5;
					break;
				case 7: 
					activeReferenceTree = ref7;
					break;
				case 8: 
					activeReferenceTree = ref8;
					break;
				case 9: 
					activeReferenceTree = ref9;
					break;
				case 11: 
					activeReferenceTree = ref11;
					break;
				default: 
					activeReferenceTree = null; 
					break;
			}
		}
		
		// TICK
		public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
		{
			// The agent and data are held only for the walk through Tick0, so ActiveAgent and
			// ActiveData return them while nodes run and null afterwards.
			tickActive = true;
			activeAgent = agent;
			activeData = data;
			lastTickTime = Resources.Time;
			Behave.Runtime.BehaveResult status = Tick0(sender);
			activeData = null;
			activeAgent = null;
			tickActive = false;
			// A Reset that came in during Tick0 only set resetRequest; it is replayed here with
			// the same arguments now that tickActive is false again.
			if(resetRequest)
			{
				this.Reset(agent, sender, data);
			}
			return status;
		}
		
		// RESET
		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
		{
			// Called during a tick, the reset is only recorded, so branch state is not rewound
			// under a node that is still running; Tick performs it once Tick0 returns.
			if(tickActive)
			{
				resetRequest = true;
				return;
			}
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			// Reset0 descends through every ResetN whose rst flag is set, rewinding cursors,
			// resetting entered subtrees and sending action 18 its reset.
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			// The last-ticked markers and the context return to Unknown; because the fields are
			// written directly rather than through the setters, lastTicked keeps its old value.
			lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
		}
				
		// TICK AGENT
		public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			// Every known id follows one pattern. On an init call a non-null init forward runs
			// first, and if it answers Running that is the result. Otherwise the tick forward
			// runs, and without one the sender's agent is ticked. So an init forward that returns
			// Success or Failure is followed by the tick forward in the same call: id 18 with init
			// true, AIFStop returning Success and ATFStop set yields whatever ATFStop returns.
			Behave.Runtime.BehaveResult status = BehaveResult.Success;			
			activeID = id;
			this.init = init;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 17:
					if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(ATFStartAnimation != null) 
					{
						status = ATFStartAnimation(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 3:
					if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(ATFAttack != null) 
					{
						status = ATFAttack(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 4:
					if(init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(ATFAttackWizard != null) 
					{
						status = ATFAttackWizard(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 18:
					if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(ATFStop != null) 
					{
						status = ATFStop(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 9:
					if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(ATFEvadeTarget != null) 
					{
						status = ATFEvadeTarget(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 11:
					if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(ATFFlyRandomDir != null) 
					{
						status = ATFFlyRandomDir(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 12:
					if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(ATFFlyRandomDirHorisontal != null) 
					{
						status = ATFFlyRandomDirHorisontal(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 24:
					if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(DTFDuration != null) 
					{
						status = DTFDuration(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				case 28:
					if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Running)
					{
						status = BehaveResult.Running;
					}
					else if(DTFIfRandom != null) 
					{
						status = DTFIfRandom(sender);
					}
					else 
					{
						status = sender.ActiveAgent.Tick(sender);
					}
					break;
				default:
					// An id with no case is logged through Resources.LogError and fails the
					// calling node.
					Resources.LogError("Tree evaluation error: Invalid ID: " + id);
					status = BehaveResult.Failure;
					break;
			}
			// The id and parameters are cleared so they are visible only to the forward or agent
			// during the dispatch.
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0f;
			return status;
		}
		
		// RESET AGENT
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			// A non-null reset forward replaces the agent's Reset for its id and returns right
			// after clearing activeID. Ids without a forward, including ids with no case, reach
			// sender.ActiveAgent.Reset.
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 17:
					if(ARFStartAnimation != null)
					{
						ARFStartAnimation(sender);
						activeID = -1;
						return;
					}					
					break;
				case 3:
					if(ARFAttack != null)
					{
						ARFAttack(sender);
						activeID = -1;
						return;
					}					
					break;
				case 4:
					if(ARFAttackWizard != null)
					{
						ARFAttackWizard(sender);
						activeID = -1;
						return;
					}					
					break;
				case 18:
					if(ARFStop != null)
					{
						ARFStop(sender);
						activeID = -1;
						return;
					}					
					break;
				case 9:
					if(ARFEvadeTarget != null)
					{
						ARFEvadeTarget(sender);
						activeID = -1;
						return;
					}					
					break;
				case 11:
					if(ARFFlyRandomDir != null)
					{
						ARFFlyRandomDir(sender);
						activeID = -1;
						return;
					}					
					break;
				case 12:
					if(ARFFlyRandomDirHorisontal != null)
					{
						ARFFlyRandomDirHorisontal(sender);
						activeID = -1;
						return;
					}					
					break;
				case 24:
					if(DRFDuration != null)
					{
						DRFDuration(sender);
						activeID = -1;
						return;
					}					
					break;
				case 28:
					if(DRFIfRandom != null)
					{
						DRFIfRandom(sender);
						activeID = -1;
						return;
					}					
					break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0f;
		}
		
		// SET INIT FORWARD
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			// Stores the delegate in the id's init slot and returns true; an id this tree does not
			// handle changes nothing and returns false. Storing null empties the slot, so
			// TickAgent skips the init step for that id.
			switch(id)
			{
				case 17: 
					AIFStartAnimation = init;
					break;
				case 3: 
					AIFAttack = init;
					break;
				case 4: 
					AIFAttackWizard = init;
					break;
				case 18: 
					AIFStop = init;
					break;
				case 9: 
					AIFEvadeTarget = init;
					break;
				case 11: 
					AIFFlyRandomDir = init;
					break;
				case 12: 
					AIFFlyRandomDirHorisontal = init;
					break;
				case 24: 
					DIFDuration = init;
					break;
				case 28: 
					DIFIfRandom = init;
					break;
				default : 
					return false;
			}
			return true;
		}
		
		// SET TICK FORWARD
		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			// Uses the same id table as SetInitForward; a null tick forward makes TickAgent fall
			// back to the sender agent's Tick.
			switch(id)
			{
				case 17: 
					ATFStartAnimation = tick;
					break;
				case 3: 
					ATFAttack = tick;
					break;
				case 4: 
					ATFAttackWizard = tick;
					break;
				case 18: 
					ATFStop = tick;
					break;
				case 9: 
					ATFEvadeTarget = tick;
					break;
				case 11: 
					ATFFlyRandomDir = tick;
					break;
				case 12: 
					ATFFlyRandomDirHorisontal = tick;
					break;
				case 24: 
					DTFDuration = tick;
					break;
				case 28: 
					DTFIfRandom = tick;
					break;
				default : 
					return false;
			}
			return true;
		}
		
		// SET RESET FORWARD
		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			// Uses the same id table; a null reset forward makes ResetAgent fall back to the
			// sender agent's Reset.
			switch(id)
			{
				case 17: 
					ARFStartAnimation = reset;
					break;
				case 3: 
					ARFAttack = reset;
					break;
				case 4: 
					ARFAttackWizard = reset;
					break;
				case 18: 
					ARFStop = reset;
					break;
				case 9: 
					ARFEvadeTarget = reset;
					break;
				case 11: 
					ARFFlyRandomDir = reset;
					break;
				case 12: 
					ARFFlyRandomDirHorisontal = reset;
					break;
				case 24: 
					DRFDuration = reset;
					break;
				case 28: 
					DRFIfRandom = reset;
					break;
				default : 
					return false;
			}
			return true;
		}
		
		// REFLECT FORWARDS
		public override void ReflectForwards(object target)
		{
			// Nothing is bound for a null target. Each handled id is passed with its name to the
			// three-argument ReflectForwards overload, and the ids match those in the Set…Forward
			// switches.
			if(target == null) return;
			
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 18, "StopAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 11, "FlyRandomDirAction");
			ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 24, "DurationDecorator");
			ReflectForwards(target, 28, "IfRandomDecorator");
		}
			
		// CLEAR FORWARDS
		public override void ResetForwards(object target)
		{
			// Passes each of the 27 forward fields by reference, together with target, to
			// Resources.ClearDelegate, which can therefore replace the stored delegate.
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttackWizard, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttackWizard, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttackWizard, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDir, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDir, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDir, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom, target);
			Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom, target);
			Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom, target);
		}
		
		
		// BRANCH IMPLEMENTATIONS
		// COMPOSITE0
		
		private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
		{
			// Node 0 is a sequence over action node 10 and selector 1, with idx0 as its cursor. A
			// child's success only advances the cursor and returns Running, so the next child
			// starts on the next Tick. The sequence fails as soon as a child fails and succeeds
			// when the cursor reaches 2, resetting itself in both cases. Example: on tick one
			// action 10 succeeds, idx0 becomes 1 and the result is Running; on tick two selector 1
			// succeeds, idx0 becomes 2, Reset0 runs and the result is Success.
			rst0 = true;
			SetActiveComponent(0);
			Behave.Runtime.BehaveResult status = Behave.Runtime.BehaveResult.Failure;
			
			switch(idx0)
			{
				case 0 :
					status = Tick10(sender);
					break;
				case 1 :
					status = Tick1(sender);
					break;
				default :
					// A cursor outside 0 and 1 counts as a finished sequence.
					Reset0(sender); 
					return BehaveResult.Success;
			}
			
			switch(status) 
			{
				case BehaveResult.Success : 
					idx0++; 
					if(idx0 >= 2)
					{
						Reset0(sender);
						return BehaveResult.Success;
					}
					return BehaveResult.Running;
				case BehaveResult.Failure : 
					Reset0(sender);
					return BehaveResult.Failure;
			}
			// Running from the child leaves idx0 unchanged, so the same child is ticked again next
			// time.
			return BehaveResult.Running;
		}
		
		private void Reset0(Behave.Runtime.Tree sender)
		{
			if(!rst0)
			{
				return;
			}
			
			// Both children are reset even if only one was entered; each child's own rst flag
			// stops work on the one that was not.
			idx0 = 0; 
			Reset10(sender);
			Reset1(sender);
			rst0 = false;
		}
		
		// COMPOSITE1
		
		private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
		{
			// Node 1 is a priority selector. Only while init1 is true does it ask the sender's
			// agent SelectTopPriority to choose a branch, passing its fixed argument list
			// unchanged. The four outputs map to nodes 2, 3, 6 and 11, and Unknown or any other
			// value fails the selector without ticking a branch.
			rst1 = true;
			SetActiveComponent(1);
			if(init1)
			{
				var value = (BLBehaviourLibraryDragonLord.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 5, 2, 0, 2, 0, 1, 2, 0, 1, 2, 5, 6, 7, 8, 9);
				switch(value)
				{
					case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput1:
						idx1 = 2;
						break;
					case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2:
						idx1 = 3;
						break;
					case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput3:
						idx1 = 6;
						break;
					case BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput4:
						idx1 = 11;
						break;
					case BLBehaviourLibraryDragonLord.PriorityType.Unknown:
						return BehaveResult.Failure;
					default:
						return BehaveResult.Failure;
				}
			}
			Behave.Runtime.BehaveResult status = Behave.Runtime.BehaveResult.Failure;
			
			switch(idx1)
			{
				case 2 :
					status = Tick2(sender);
					break;
				case 3 :
					status = Tick3(sender);
					break;
				case 6 :
					status = Tick6(sender);
					break;
				case 11 :
					status = Tick11(sender);
					break;
			}
			
			switch(status) 
			{
				case BehaveResult.Success : 
					Reset1(sender); 
					return BehaveResult.Success;
				case BehaveResult.Failure : 
					Reset1(sender);
					return BehaveResult.Failure;					
				case BehaveResult.Running : 
					// Clearing init1 keeps the chosen branch across ticks until Reset1 reopens the
					// choice. Example: branch 6 returns Running, init1 becomes false, and the next
					// Tick goes straight to Tick6 without calling SelectTopPriority.
					init1 = false;
					return BehaveResult.Running;
			}
			return BehaveResult.Failure;
		}
		
		private void Reset1(Behave.Runtime.Tree sender)
		{
			if(!rst1)
			{
				return;
			}
			
			// Reopens the branch choice and resets all four branches; their rst flags decide which
			// ones actually do work.
			init1 = true;
			idx1 = 0; 
			Reset2(sender);
			Reset3(sender);
			Reset6(sender);
			Reset11(sender);
			rst1 = false;
		}
		
		// SUBTREE2
		private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
		{
			// Subtree nodes tick their own tree instance with the sender's agent and data, and
			// pass the sender on as the subtree's sender. On Success or Failure the instance is
			// reset at once so the next entry starts fresh; Running is passed up unchanged.
			rst2 = true;
			SetActiveComponent(2);
			Behave.Runtime.BehaveResult running = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			switch(running)
			{
				case BehaveResult.Success:
					Reset2(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset2(sender);
					return BehaveResult.Failure;
			}
			return running;
		}
		
		private void Reset2(Behave.Runtime.Tree sender)
		{
			if(!rst2)
			{
				return;
			}
			// Reads ActiveAgent and ActiveData from the sender at the moment of the reset.
			ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst2 = false;
		}
		
		// COMPOSITE3
		
		private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
		{
			// Node 3 is a two-step sequence over subtrees 4 and 5 that follows node 0's cursor
			// rules: when subtree 4 succeeds, node 3 returns Running and subtree 5 starts on the
			// next tick.
			rst3 = true;
			SetActiveComponent(3);
			Behave.Runtime.BehaveResult status = Behave.Runtime.BehaveResult.Failure;
			
			switch(idx3)
			{
				case 0 :
					status = Tick4(sender);
					break;
				case 1 :
					status = Tick5(sender);
					break;
				default :
					Reset3(sender); 
					return BehaveResult.Success;
			}
			
			switch(status) 
			{
				case BehaveResult.Success : 
					idx3++; 
					if(idx3 >= 2)
					{
						Reset3(sender);
						return BehaveResult.Success;
					}
					return BehaveResult.Running;
				case BehaveResult.Failure : 
					Reset3(sender);
					return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		
		private void Reset3(Behave.Runtime.Tree sender)
		{
			if(!rst3)
			{
				return;
			}
			
			// Rewinding idx3 means that after any reset the sequence starts again at subtree 4.
			idx3 = 0; 
			Reset4(sender);
			Reset5(sender);
			rst3 = false;
		}
		
		// SUBTREE4
		private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
		{
			rst4 = true;
			SetActiveComponent(4);
			Behave.Runtime.BehaveResult running = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			switch(running)
			{
				case BehaveResult.Success:
					Reset4(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset4(sender);
					return BehaveResult.Failure;
			}
			return running;
		}
		
		private void Reset4(Behave.Runtime.Tree sender)
		{
			if(!rst4)
			{
				return;
			}
			ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst4 = false;
		}
		
		// SUBTREE5
		private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
		{
			rst5 = true;
			SetActiveComponent(5);
			Behave.Runtime.BehaveResult running = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			switch(running)
			{
				case BehaveResult.Success:
					Reset5(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset5(sender);
					return BehaveResult.Failure;
			}
			return running;
		}
		
		private void Reset5(Behave.Runtime.Tree sender)
		{
			if(!rst5)
			{
				return;
			}
			ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst5 = false;
		}
		
		// COMPOSITE6
		
		private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
		{
			// Node 6 is a three-step sequence over subtrees 7, 8 and 9, so it needs at least three
			// ticks to succeed. Example: with every child succeeding at once, idx6 becomes 1, then
			// 2, then 3 over three ticks, and the third tick runs Reset6 and returns Success.
			rst6 = true;
			SetActiveComponent(6);
			Behave.Runtime.BehaveResult status = Behave.Runtime.BehaveResult.Failure;
			
			switch(idx6)
			{
				case 0 :
					status = Tick7(sender);
					break;
				case 1 :
					status = Tick8(sender);
					break;
				case 2 :
					status = Tick9(sender);
					break;
				default :
					Reset6(sender); 
					return BehaveResult.Success;
			}
			
			switch(status) 
			{
				case BehaveResult.Success : 
					idx6++; 
					if(idx6 >= 3)
					{
						Reset6(sender);
						return BehaveResult.Success;
					}
					return BehaveResult.Running;
				case BehaveResult.Failure : 
					// A failure at any step, even after 7 and 8 have succeeded, fails node 6, and
					// Reset6 rewinds idx6 to 0.
					Reset6(sender);
					return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		
		private void Reset6(Behave.Runtime.Tree sender)
		{
			if(!rst6)
			{
				return;
			}
			
			idx6 = 0; 
			Reset7(sender);
			Reset8(sender);
			Reset9(sender);
			rst6 = false;
		}
		
		// SUBTREE7
		private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
		{
			rst7 = true;
			SetActiveComponent(7);
			Behave.Runtime.BehaveResult running = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			switch(running)
			{
				case BehaveResult.Success:
					Reset7(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset7(sender);
					return BehaveResult.Failure;
			}
			return running;
		}
		
		private void Reset7(Behave.Runtime.Tree sender)
		{
			if(!rst7)
			{
				return;
			}
			ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst7 = false;
		}
		
		// SUBTREE8
		private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
		{
			rst8 = true;
			SetActiveComponent(8);
			Behave.Runtime.BehaveResult running = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			switch(running)
			{
				case BehaveResult.Success:
					Reset8(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset8(sender);
					return BehaveResult.Failure;
			}
			return running;
		}
		
		private void Reset8(Behave.Runtime.Tree sender)
		{
			if(!rst8)
			{
				return;
			}
			ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst8 = false;
		}
		
		// SUBTREE9
		private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
		{
			rst9 = true;
			SetActiveComponent(9);
			Behave.Runtime.BehaveResult running = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			switch(running)
			{
				case BehaveResult.Success:
					Reset9(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset9(sender);
					return BehaveResult.Failure;
			}
			return running;
		}
		
		private void Reset9(Behave.Runtime.Tree sender)
		{
			if(!rst9)
			{
				return;
			}
			ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst9 = false;
		}
		
		// ACTION10
		private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
		{
			// Action node 10 dispatches action id 18 through the sender's TickAgent with an empty
			// string and a zero float parameter.
			rst10 = true;
			SetActiveComponent(10);
			Behave.Runtime.BehaveResult status = sender.TickAgent(18, init10, sender, string.Empty, 0f);
			// Set on the sender after each dispatch, whatever the result, so the sender's
			// LastTicked and LastTickedAction then refer to action 18.
			sender.LastTickedAction = 18;
			// init10 is false only while the action is Running, so the init forward runs on the
			// first call and again only after a finish or a reset. Example: call one passes init
			// true and gets Running, so init10 turns false; call two passes false and gets
			// Success, and Reset10 then restores true.
			init10 = !(status == BehaveResult.Running);
			if(status == BehaveResult.Success)
			{
				Reset10(sender); 
				return BehaveResult.Success;
			}
			if(status == BehaveResult.Failure)
			{
				Reset10(sender); 
				return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		
		private void Reset10(Behave.Runtime.Tree sender)
		{
			if(!rst10)
			{
				return;
			}
			init10 = true;
			// Sent after every finish as well as on resets from above, because Tick10 calls
			// Reset10 on both Success and Failure.
			sender.ResetAgent(18, sender, string.Empty, 0f); 
		
			
			rst10 = false;
		}
		
		// SUBTREE11
		private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
		{
			// Node 11 runs a subtree type that differs from the one at the other subtree nodes,
			// but it follows the same tick-and-reset pattern.
			rst11 = true;
			SetActiveComponent(11);
			Behave.Runtime.BehaveResult running = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			switch(running)
			{
				case BehaveResult.Success:
					Reset11(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset11(sender);
					return BehaveResult.Failure;
			}
			return running;
		}
		
		private void Reset11(Behave.Runtime.Tree sender)
		{
			if(!rst11)
			{
				return;
			}
			ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			
			rst11 = false;
		}
		
}
