/*
 * Runs one agent through a fixed seven-step sequence: stop, play the "jump" animation, jump, fly,
 * wait with float parameter 0.2, play "attack_fly_2", then attack with string parameter
 * "PhoenixFireballs". Tick enters the root TICK_0, which uses idx0 to pick the current leaf; each
 * leaf calls TickAgent on the sender tree it was given, and TickAgent sends the action id to a
 * bound forward delegate or, failing that, to the sender's active agent. Progress is kept in idx0
 * and in the per-leaf init and rst flags between ticks. Forward delegates are bound through the
 * Set*Forward methods or ReflectForwards, and removed through ResetForwards.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryDragonLordT32 : Tree
{
    public override Type LibraryActions
    {
    	get { return typeof(BLBehaviourLibraryDragonLord.ActionType); }

    }
    /// <summary>
    /// Holds the number of the node last entered through SetActiveComponent: 0 for the root
    /// sequence, 1 to 7 for the leaves. It starts at -1 and is never set back to -1 afterwards.
    /// </summary>
    private int activeComponent=-1;

    public override bool TickActive
    { get { return tickActive;}}

    /// <summary>
    /// Cleared to Unknown by every completed Reset. Nothing else in this class reads or writes it
    /// except the ActiveContext property.
    /// </summary>
    private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
    public override int ActiveContext
    {
    	get { return (int)activeContext; }
    	set { activeContext =  (BLBehaviourLibraryDragonLord.ContextType)value;}
    }

    public override float Frequency { get { return 3f;}}

    /// <summary>
    /// activeID and the parameter fields below are set only inside TickAgent and ResetAgent, so
    /// forward delegates can read the current action's id and parameters through the public
    /// getters. Outside those calls activeID is -1.
    /// </summary>
    private int activeID = -1;
    public override int ActiveID { get { return activeID;}}
    private string activeStringParameter = string.Empty;
    public override string ActiveStringParameter { get { return activeStringParameter;}}
    private float activeFloatParameter;
    public override float ActiveFloatParameter { get { return activeFloatParameter;}}
    private IAgent activeAgent;
	public override IAgent ActiveAgent { get { return activeAgent;}}
    private object activeData;
	public override object ActiveData { get { return activeData;}}

    private int lastTicked;
    public override int LastTicked { get { return lastTicked;}}

    private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
    /// <summary>
    /// The setter also copies the id into lastTicked, so LastTicked shows whichever of an action or
    /// a decorator was set most recently. Each leaf writes its action id here after its TickAgent
    /// call returns.
    /// </summary>
    public override int LastTickedAction {get{ return (int)lastTickedAction;} set{lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;lastTicked = (int)lastTickedAction;}}
    private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
    public override int LastTickedDecorator {get{ return (int)lastTickedDecorator;} set{lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;lastTicked = (int)lastTickedDecorator;}}

    private float lastTickTime;
    public override float LastTickTime { get { return lastTickTime;}}
    public override string Name { get{return "PHOENIX/PhoenixFireballs";}}

    public override string ToString()
    {
    	return Name;
    }


	public override int ActiveComponent { get { return activeComponent; } }
	private bool tickActive;

	public override bool TickInit { get { return init; } }
	/// <summary>
	/// Set when Reset is called while a tick is still running. Tick then performs the reset once
	/// the tree walk has finished, so node state is never cleared mid-walk.
	/// </summary>
	private bool resetRequest;
	private bool init;
	private Tree activeReferenceTree;
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	/// <summary>
	/// Core.Init runs before Init(agent), and forwards are reflected from the agent only
	/// afterwards, when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT32(Behave.Runtime.IAgent agent,bool reflectAgent)
	{

		Core.Init();

		Init(agent);

		if(reflectAgent)
		ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true, so the agent's matching
	/// methods are bound as forwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT32(Behave.Runtime.IAgent agent):this(agent,true){}

	/// <summary>
	/// Only calls Core.Init. It binds no agent and no forwards.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT32(){Core.Init();}

    public override int DataSize { get { return 68; } }


        public override bool DebugAvailable { get { return false; } }

        public override byte[] AssetData { get { return null; } }

        public override bool Plugged { get { return true; } set{} }






	/// <summary>
	/// One init flag per leaf. A flag is true when that leaf's next TickAgent call starts a fresh
	/// run, so the init forward is tried. It drops to false while the action keeps returning
	/// Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;

	/// <summary>
	/// Always sets the reference tree to null, because this tree contains no reference-tree nodes.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		Tree t = null;
		activeReferenceTree = t;//change reference
	}

	/// <summary>
	/// The agent and data are exposed through ActiveAgent and ActiveData only for the duration of
	/// the walk, and are nulled before the method returns.
	/// </summary>
	public override BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		lastTickTime = Resources.Time;




		// One call can advance through several leaves, because TICK_0 re-enters itself after every
		// Success. It stops at the first leaf that returns Running or Failure.
		BehaveResult callingAsyncResult = TICK_0(sender);

		activeData = null;
		activeAgent = null;
		this.tickActive = false;

		// Runs after tickActive is false, so this deferred Reset is not deferred again.
		if(resetRequest) Reset(agent,sender,data);

		return callingAsyncResult;
	}

	/// <summary>
	/// Puts the sequence back to its first step and re-arms every leaf that was entered. If a tick
	/// is in progress, it only records the request.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent,Tree sender, object data)
	{
		if(tickActive){resetRequest = true;return;}
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;






		// Resets only nodes whose rst flag is set. A tree that was never ticked makes no
		// ResetAgent calls.
		RESET_0(sender);






		activeData = null;
		activeAgent = null;

		// The last-ticked action, decorator and context go back to Unknown only when a reset
		// actually runs, not when it is deferred.
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}

	/// <summary>
	/// Called by a leaf with one of six action ids. The result starts as Success and is overwritten
	/// by every case, so an unknown id returns Failure instead.
	/// </summary>
	public override BehaveResult TickAgent(int id,bool init,Tree sender,string stringParameter,float floatParameter)
	{
			BehaveResult result = BehaveResult.Success;
			activeID = id;this.init=init; this.activeStringParameter = stringParameter; this.activeFloatParameter = floatParameter;
			switch(id)
			{
				case 17:
				// The init forward runs only on the first tick of a run. If it returns Failure,
				// the tick forward and the agent are not called at all.
				if(init && AIFStartAnimation!=null && AIFStartAnimation(sender)== BehaveResult.Failure ){ result = BehaveResult.Failure; break;}
				// With no tick forward bound, the call falls back to the sender's active agent.
				// For example, if only the Stop tick forward is bound, id 18 uses the delegate and
				// id 10 goes to sender.ActiveAgent.Tick.
				result =  ATFStartAnimation == null ? sender.ActiveAgent.Tick(sender) : ATFStartAnimation(sender);
				break;
				case 18:
				if(init && AIFStop!=null && AIFStop(sender)== BehaveResult.Failure ){ result = BehaveResult.Failure; break;}
				result =  ATFStop == null ? sender.ActiveAgent.Tick(sender) : ATFStop(sender);
				break;
				case 21:
				if(init && AIFWait!=null && AIFWait(sender)== BehaveResult.Failure ){ result = BehaveResult.Failure; break;}
				result =  ATFWait == null ? sender.ActiveAgent.Tick(sender) : ATFWait(sender);
				break;
				case 13:
				if(init && AIFJump!=null && AIFJump(sender)== BehaveResult.Failure ){ result = BehaveResult.Failure; break;}
				result =  ATFJump == null ? sender.ActiveAgent.Tick(sender) : ATFJump(sender);
				break;
				case 10:
				if(init && AIFFly!=null && AIFFly(sender)== BehaveResult.Failure ){ result = BehaveResult.Failure; break;}
				result =  ATFFly == null ? sender.ActiveAgent.Tick(sender) : ATFFly(sender);
				break;
				case 4:
				if(init && AIFAttackWizard!=null && AIFAttackWizard(sender)== BehaveResult.Failure ){ result = BehaveResult.Failure; break;}
				result =  ATFAttackWizard == null ? sender.ActiveAgent.Tick(sender) : ATFAttackWizard(sender);
				break;
				// An id without a case logs an error and fails, which makes the calling leaf and
				// the root sequence fail too.
				default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
			// Puts the exposed parameters back to their idle values so getters read after the call
			// do not return stale ones.
			activeID = -1; activeStringParameter = string.Empty; this.activeFloatParameter = 0f;
			return result;
	}

	/// <summary>
	/// A bound reset forward replaces the agent reset for that id. The default agent reset runs
	/// only when no forward is bound, and also for any id without a case.
	/// </summary>
	public override void ResetAgent(int id,Tree sender,string stringParameter,float floatParameter)
	{
			activeID = id; this.activeStringParameter = stringParameter; this.activeFloatParameter = floatParameter;
			switch(id)
			{
				case 17:
				// Returns early, so only activeID is put back; the string and float parameters
				// keep the values passed in.
				if(ARFStartAnimation!=null){ARFStartAnimation(sender); activeID = -1; return;}
				break;
				case 18:
				if(ARFStop!=null){ARFStop(sender); activeID = -1; return;}
				break;
				case 21:
				if(ARFWait!=null){ARFWait(sender); activeID = -1; return;}
				break;
				case 13:
				if(ARFJump!=null){ARFJump(sender); activeID = -1; return;}
				break;
				case 10:
				if(ARFFly!=null){ARFFly(sender); activeID = -1; return;}
				break;
				case 4:
				if(ARFAttackWizard!=null){ARFAttackWizard(sender); activeID = -1; return;}
				break;
			}
			// Reached when no reset forward is bound for this id.
			sender.ActiveAgent.Reset(sender);
			activeID = -1; activeStringParameter = string.Empty; this.activeFloatParameter = 0f;
	}


		/// <summary>
		/// Each action has three delegate slots: AIF is tried on the first tick, ATF is called on
		/// every tick, and ARF is called on reset. A null slot means the agent handles that step.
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

		private TickForward AIFJump;
		private TickForward ATFJump;
		private ResetForward ARFJump;

		private TickForward AIFFly;
		private TickForward ATFFly;
		private ResetForward ARFFly;

		private TickForward AIFAttackWizard;
		private TickForward ATFAttackWizard;
		private ResetForward ARFAttackWizard;

		/// <summary>
		/// Each Set*Forward accepts only the six action ids this tree uses. It returns false and
		/// stores nothing for any other id. Passing null clears the slot.
		/// </summary>
		public override bool SetInitForward(int id,Behave.Runtime.TickForward init)
		{
				switch(id)
				{
					case 17:
					AIFStartAnimation = init;
					break;
					case 18:
					AIFStop = init;
					break;
					case 21:
					AIFWait = init;
					break;
					case 13:
					AIFJump = init;
					break;
					case 10:
					AIFFly = init;
					break;
					case 4:
					AIFAttackWizard = init;
					break;
					default:
					return false;
				}
				return true;
		}

		public override bool SetTickForward(int id,Behave.Runtime.TickForward tick)
		{
				switch(id)
				{
					case 17:
					ATFStartAnimation = tick;
					break;
					case 18:
					ATFStop = tick;
					break;
					case 21:
					ATFWait = tick;
					break;
					case 13:
					ATFJump = tick;
					break;
					case 10:
					ATFFly = tick;
					break;
					case 4:
					ATFAttackWizard = tick;
					break;
					default:
					return false;
				}
				return true;
		}

		public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset)
		{
				switch(id)
				{
					case 17:
					ARFStartAnimation = reset;
					break;
					case 18:
					ARFStop = reset;
					break;
					case 21:
					ARFWait = reset;
					break;
					case 13:
					ARFJump = reset;
					break;
					case 10:
					ARFFly = reset;
					break;
					case 4:
					ARFAttackWizard = reset;
					break;
					default:
					return false;
				}
				return true;
		}

		/// <summary>
		/// For a non-null target, each of the six action ids is passed to the base overload
		/// together with a method name made from the action name plus "Action".
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target!=null)
			{
				ReflectForwards(target,18,"StopAction");
				ReflectForwards(target,17,"StartAnimationAction");
				ReflectForwards(target,21,"WaitAction");
				ReflectForwards(target,13,"JumpAction");
				ReflectForwards(target,10,"FlyAction");
				ReflectForwards(target,4,"AttackWizardAction");
			}
		}

    	/// <summary>
    	/// Passes all 18 forward fields by reference to Resources.ClearDelegate, each with the same
    	/// target.
    	/// </summary>
    	public override void ResetForwards(object target)
    	{

				Resources.ClearDelegate<TickForward>(ref AIFStop,target);
				Resources.ClearDelegate<TickForward>(ref ATFStop,target);
				Resources.ClearDelegate<ResetForward>(ref ARFStop,target);
				Resources.ClearDelegate<TickForward>(ref AIFStartAnimation,target);
				Resources.ClearDelegate<TickForward>(ref ATFStartAnimation,target);
				Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation,target);
				Resources.ClearDelegate<TickForward>(ref AIFWait,target);
				Resources.ClearDelegate<TickForward>(ref ATFWait,target);
				Resources.ClearDelegate<ResetForward>(ref ARFWait,target);
				Resources.ClearDelegate<TickForward>(ref AIFJump,target);
				Resources.ClearDelegate<TickForward>(ref ATFJump,target);
				Resources.ClearDelegate<ResetForward>(ref ARFJump,target);
				Resources.ClearDelegate<TickForward>(ref AIFFly,target);
				Resources.ClearDelegate<TickForward>(ref ATFFly,target);
				Resources.ClearDelegate<ResetForward>(ref ARFFly,target);
				Resources.ClearDelegate<TickForward>(ref AIFAttackWizard,target);
				Resources.ClearDelegate<TickForward>(ref ATFAttackWizard,target);
				Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard,target);
    	}






	/// <summary>
	/// idx0 is the root sequence's current step, from 0 to 6. Step 0 maps to TICK_7, and steps 1 to
	/// 6 map to TICK_1 through TICK_6.
	/// </summary>
	private int idx0;
	/// <summary>
	/// An rst flag is set when its node is entered and cleared when it is reset, so a RESET call
	/// reaches ResetAgent only for nodes that actually ran.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;

	/// <summary>
	/// Sequence logic: Success moves to the next step within the same tick, Failure resets
	/// everything and fails, and Running keeps idx0 so the next tick resumes at the same step.
	/// </summary>
	private BehaveResult TICK_0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		// Step 0 runs the Stop leaf, which is numbered 7 and not 1.
		switch(idx0)
		{
			case 0:
				result = TICK_7(sender);
				break;
			case 1:
				result = TICK_1(sender);
				break;
			case 2:
				result = TICK_2(sender);
				break;
			case 3:
				result = TICK_3(sender);
				break;
			case 4:
				result = TICK_4(sender);
				break;
			case 5:
				result = TICK_5(sender);
				break;
			case 6:
				result = TICK_6(sender);
				break;
			// An out-of-range idx0 resets the sequence and reports Success.
			default:
				RESET_0(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				// Worked example: Stop succeeds, so idx0 becomes 1. The inner switch then
				// re-enters TICK_0, which ticks StartAnimation "jump"; if that returns Running,
				// Running is returned and idx0 stays 1.
				idx0++;
				if(idx0>=7)
				{
					RESET_0(sender);
					return BehaveResult.Success;
				}
				// For each completed step from 0 to 6, TICK_0 is called again, so the following
				// step starts in the same tick.
				switch(idx0 -1)
				{
					case 0:
						return TICK_0(sender);
					case 1:
						return TICK_0(sender);
					case 2:
						return TICK_0(sender);
					case 3:
						return TICK_0(sender);
					case 4:
						return TICK_0(sender);
					case 5:
						return TICK_0(sender);
					case 6:
						return TICK_0(sender);
					default:
						return BehaveResult.Running;
				}
			// A single failing step rewinds the whole sequence to Stop, and the next tick begins
			// again there.
			case BehaveResult.Failure:
				RESET_0(sender);
				return BehaveResult.Failure;
			// Running, or any other result, leaves idx0 and the leaf's init flag as they are,
			// ready for resumption.
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// The children are reset in the same order they run, starting with the Stop leaf.
	/// </summary>
	private void RESET_0(Tree sender)
	{
		// Skips the work when the sequence has not been entered since its last reset. This also
		// stops the completion path from resetting twice.
		if(!rst0)return;
		idx0 = 0;
		RESET_7(sender);
		RESET_1(sender);
		RESET_2(sender);
		RESET_3(sender);
		RESET_4(sender);
		RESET_5(sender);
		RESET_6(sender);
		rst0 = false;
	}

	/// <summary>
	/// Every leaf follows the same pattern: mark the leaf as entered, tick one action through the
	/// sender, then reset the leaf when it finishes, which also re-arms its init flag.
	/// </summary>
	private BehaveResult TICK_1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Action 17 with the string parameter "jump". TICK_5 uses the same action id with a
		// different string.
		BehaveResult result = sender.TickAgent(17,init1,sender,"jump",0f);
		sender.LastTickedAction = 17;
		// After Running, the next tick passes init as false, so the init forward is not called
		// again in the middle of a run.
		init1 = result != BehaveResult.Running;
		// Both Success and Failure reset the leaf. This calls ResetAgent and sets init1 back to
		// true before the result is returned.
		if(result == BehaveResult.Success)
		{
			RESET_1(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			RESET_1(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Calls the reset path only if this leaf was entered, and passes the same id and parameters
	/// that the tick used.
	/// </summary>
	private void RESET_1(Tree sender)
	{
		if(!rst1)return;

			init1 = true;
		sender.ResetAgent(17,sender,"jump",0f);

		rst1 = false;
	}

	private BehaveResult TICK_2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(13,init2,sender,string.Empty,0f);
		sender.LastTickedAction = 13;
		init2 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			RESET_2(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			RESET_2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void RESET_2(Tree sender)
	{
		if(!rst2)return;

			init2 = true;
		sender.ResetAgent(13,sender,string.Empty,0f);

		rst2 = false;
	}

	private BehaveResult TICK_3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(10,init3,sender,string.Empty,0f);
		sender.LastTickedAction = 10;
		init3 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			RESET_3(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			RESET_3(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void RESET_3(Tree sender)
	{
		if(!rst3)return;

			init3 = true;
		sender.ResetAgent(10,sender,string.Empty,0f);

		rst3 = false;
	}

	private BehaveResult TICK_4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Action 21 is the only leaf with a non-zero float parameter, 0.2, which is readable
		// through ActiveFloatParameter while the action runs.
		BehaveResult result = sender.TickAgent(21,init4,sender,string.Empty,0.2f);
		sender.LastTickedAction = 21;
		init4 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			RESET_4(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			RESET_4(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void RESET_4(Tree sender)
	{
		if(!rst4)return;

			init4 = true;
		sender.ResetAgent(21,sender,string.Empty,0.2f);

		rst4 = false;
	}

	private BehaveResult TICK_5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Reuses action 17, the same as TICK_1, but with "attack_fly_2", so the same forward
		// delegates serve both animation steps.
		BehaveResult result = sender.TickAgent(17,init5,sender,"attack_fly_2",0f);
		sender.LastTickedAction = 17;
		init5 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			RESET_5(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			RESET_5(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void RESET_5(Tree sender)
	{
		if(!rst5)return;

			init5 = true;
		sender.ResetAgent(17,sender,"attack_fly_2",0f);

		rst5 = false;
	}

	private BehaveResult TICK_6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// This is the last step. When it succeeds, idx0 reaches 7 and the whole sequence reports
		// Success.
		BehaveResult result = sender.TickAgent(4,init6,sender,"PhoenixFireballs",0f);
		sender.LastTickedAction = 4;
		init6 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			RESET_6(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			RESET_6(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void RESET_6(Tree sender)
	{
		if(!rst6)return;

			init6 = true;
		sender.ResetAgent(4,sender,"PhoenixFireballs",0f);

		rst6 = false;
	}

	/// <summary>
	/// This is the Stop leaf, which the root runs first at step 0 even though it is numbered 7.
	/// </summary>
	private BehaveResult TICK_7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(18,init7,sender,string.Empty,0f);
		sender.LastTickedAction = 18;
		init7 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			RESET_7(sender);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			RESET_7(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void RESET_7(Tree sender)
	{
		if(!rst7)return;

			init7 = true;
		sender.ResetAgent(18,sender,string.Empty,0f);

		rst7 = false;
	}
}
