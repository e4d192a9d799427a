/*
 * Runs a fixed behaviour tree named PHOENIX/PhoenixHeal. A root sequence first runs a branch gated
 * by decorator id 27 (IfNotFlying): StartAnimation with attack_3, then AttackWizard with Heal and
 * 100000. It then runs a branch gated by id 25 (IfFlying): StartAnimation with attack_fly_1, then
 * the same AttackWizard call. Each node is a TickN/ResetN pair with its own index, init and reset
 * flags, and nodes reach the agent through sender.TickAgent and sender.ResetAgent using ids 27,
 * 25, 17 and 4. TickAgent and ResetAgent route those ids to per-id delegates set through the
 * Set*Forward methods or ReflectForwards, and fall back to the sender's active agent when none is
 * set.
 */
using Behave.Runtime;
using Actions = BLBehaviourLibraryDragonLord.ActionType;
using Decorators = BLBehaviourLibraryDragonLord.DecoratorType;
using Contexts = BLBehaviourLibraryDragonLord.ContextType;

public class BTBehaviourLibraryDragonLordT34 : Tree 
{
	/// <summary>
	/// Index of the node being ticked, written by SetActiveComponent; -1 until the first node runs.
	/// </summary>
	int 				activeComponent 		= -1;
	/// <summary>
	/// Id of the TickAgent or ResetAgent call in progress; both methods set it back to -1 when they
	/// finish.
	/// </summary>
	int 				activeID 				= -1;
	string  			activeStringParameter 	= string.Empty;
	float				activeFloatParameter 	= 0.0f;
	Contexts 			activeContext 			= Contexts.Unknown;
	IAgent 				activeAgent				= null;
	object				activeData				= null;
	Actions 			lastTickedAction 		= Actions.Unknown;
	Decorators 			lastTickedDecorator 	= Decorators.Unknown;
	/// <summary>
	/// Stays null, because SetActiveComponent clears it for every id.
	/// </summary>
	Tree				activeReferenceTree		= null; 
	
	public override System.Type LibraryActions 						{ get { return typeof(Actions); } 													}
	public override bool 				TickActive 					{ get { return tickActive; 																	} }
	public override int  				ActiveContext				{ get { return (int)activeContext; 		} set{ activeContext = (Contexts)value;			} 	}
	public override float 				Frequency					{ get { return 3; 																			} }
	public override int 				ActiveID					{ get { return activeID; 																	} }
	public override string 				ActiveStringParameter		{ get { return activeStringParameter; 														} }
	public override float 				ActiveFloatParameter		{ get { return activeFloatParameter; 														} }
	public override IAgent 				ActiveAgent					{ get { return activeAgent; 																} }
	public override object 				ActiveData					{ get { return activeData; 																	} }
	public override int 				LastTicked					{ get { return lastTicked; 																	} }
	/// <summary>
	/// Setting either this or LastTickedDecorator also overwrites lastTicked, so LastTicked reports
	/// whichever kind of node was ticked most recently.
	/// </summary>
	public override int 				LastTickedAction			{ get { return (int)lastTickedAction; 	} set{ lastTickedAction 		= (Actions)value; 		lastTicked = (int)lastTickedAction; 	} }
	public override int 				LastTickedDecorator			{ get { return (int)lastTickedDecorator; } set{ lastTickedDecorator = (Decorators)value; 	lastTicked = (int)lastTickedDecorator;	} }
	public override float 				LastTickTime				{ get { return lastTickTime; 																} }
	public override string 				Name 						{ get { return "PHOENIX/PhoenixHeal"; 														} }
	public override string 				ToString() 					{ return Name; 																				}
	public override int 				ActiveComponent				{ get { return activeComponent; 															} }
	public override bool 				TickInit					{ get { return init; 																		} }
	public override Tree 				ActiveReferenceTree			{ get { return activeReferenceTree; 														} }
	public override int					DataSize					{ get { return 70; 																			} }
	public override bool				DebugAvailable				{ get { return false; 																		} }
	public override byte[]				AssetData					{ get { return null; 																		} }
	/// <summary>
	/// Always reports true; the setter discards its value.
	/// </summary>
	public override bool				Plugged						{ get { return true; 			} set{														} 	}
	
	/// <summary>
	/// Initialises the core, then Init(agent), and calls ReflectForwards on the agent only when
	/// reflectAgent is true.
	/// </summary>
	internal  BTBehaviourLibraryDragonLordT34(IAgent agent, bool reflectAgent) 	
	{
		Core.Init();
		Init(agent);
		if(reflectAgent) 
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true.
	/// </summary>
	internal  BTBehaviourLibraryDragonLordT34(IAgent agent) : this(agent, true)	
	{
	}
	/// <summary>
	/// Runs only Core.Init, so no forwards are set and TickAgent uses sender.ActiveAgent until
	/// forwards are assigned.
	/// </summary>
	internal  BTBehaviourLibraryDragonLordT34() 	
	{
		Core.Init();
	}

	/// <summary>
	/// Records the node index; the switch has no case besides default, so the reference tree is
	/// cleared for every id.
	/// </summary>
	void SetActiveComponent(int id) 
	{ 
		activeComponent = id; 
		switch(id) 
		{ 
		
			default: activeReferenceTree = null; break; 
		} 
	}

	/// <summary>
	/// Runs one pass from the root. tickActive is raised first so that a Reset arriving during
	/// Tick0 only sets resetRequest. The agent and data are exposed through ActiveAgent and
	/// ActiveData only for this pass, and the postponed reset then runs with the same agent, sender
	/// and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive 				= true;
		activeAgent				= agent;
		activeData				= data;
		lastTickTime			= Resources.Time;
		BehaveResult result 	= Tick0(sender);
		activeData				= null;
		activeAgent				= null;
		tickActive				= false;
		if(resetRequest) 
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// During a tick the reset is postponed by setting resetRequest, which Tick handles after Tick0
	/// returns. Otherwise the agent and data are exposed while Reset0 runs, then the last ticked
	/// ids and the context return to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive) 
		{
			resetRequest = true;
			return;
		}
			resetRequest = false;
		activeAgent				= agent;
		activeData				= data;
		Reset0(sender);
		activeData				= null;
		activeAgent				= null;
		lastTickedAction 		= Actions.Unknown;
		lastTickedDecorator 	= Decorators.Unknown;
		activeContext			= Contexts.Unknown;
	}

	/// <summary>
	/// Routes one node call by id. On an init call the init forward runs first, and a Failure from
	/// it ends the call; otherwise the tick forward decides the result, or sender.ActiveAgent.Tick
	/// does when no tick forward is set. An init forward that does not fail is followed by the tick
	/// forward in the same call. Example: id 4 with init true, AIFAttackWizard returning Success
	/// and ATFAttackWizard returning Running gives Running.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result		= BehaveResult.Success;		

		activeID 				= id;
		this.init				= init;
		activeStringParameter 	= stringParameter;
		activeFloatParameter	= floatParameter;
		
		switch(id) 
		{
		
		case 25:
			if(init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFIfFlying != null)
			{
				result = DTFIfFlying(sender);
			}
			else 
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 27:
			if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(DTFIfNotFlying != null)
			{
				result = DTFIfNotFlying(sender);
			}
			else 
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		
		case 17:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else 
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
			
		case 4:
			if(init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAttackWizard != null)
			{
				result = ATFAttackWizard(sender);
			}
			else 
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		
		// Any id other than 25, 27, 17 and 4 is logged and fails.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// The active id and parameters are visible only while the call runs.
		activeID 				= -1;
		activeStringParameter 	= string.Empty;
		activeFloatParameter 	= 0f;
		return result;
	}

	/// <summary>
	/// A reset forward that is set handles its id alone and returns at once. Without one, goto
	/// default hands the reset to sender.ActiveAgent.Reset, which is also where unknown ids go.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID 				= id;
		activeStringParameter 	= stringParameter;
		activeFloatParameter	= floatParameter;
		
		switch(id) 
		{
		
		
		case 25:
			if(DRFIfFlying != null) 
			{
				DRFIfFlying(sender);
				activeID = -1;
				return;
			}
			goto default;
		case 27:
			if(DRFIfNotFlying != null) 
			{
				DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
			goto default;
		
		case 17:
			if(ARFStartAnimation != null) 
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			goto default;
		case 4:
			if(ARFAttackWizard != null) 
			{
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			goto default;
		
		default: sender.ActiveAgent.Reset(sender); break;
		}
		activeID 				= -1;
		activeStringParameter 	= string.Empty;
		activeFloatParameter 	= 0f;
	}

	/// <summary>
	/// Stores the init forward for a known id and returns true, or stores nothing and returns false
	/// for any other id. Ids 25 and 27 fill the decorator slots; 17 and 4 fill the action slots.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id) 
		{
		
		
		case 25:
			DIFIfFlying					= init;						return true;
		case 27:
			DIFIfNotFlying				= init;						return true;
		
		
		case 17:
			AIFStartAnimation			= init;						return true;
		case 4:
			AIFAttackWizard				= init;						return true;
		
		}
		return false;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, applied to the tick forwards that TickAgent calls.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id) 
		{
		
		
		case 25:
			DTFIfFlying					= tick;						return true;
		case 27:
			DTFIfNotFlying				= tick;						return true;
		
		
		case 17:
			ATFStartAnimation			= tick;						return true;
		case 4:
			ATFAttackWizard				= tick;						return true;
		
		}
		return false;
	}

	/// <summary>
	/// Same id mapping again, for the reset forwards that ResetAgent calls instead of the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id) 
		{
		case 25:
			DRFIfFlying					= reset;						return true;
		case 27:
			DRFIfNotFlying				= reset;						return true;
		
		case 17:
			ARFStartAnimation			= reset;						return true;
		case 4:
			ARFAttackWizard				= reset;						return true;
		
		}
		return false;
	}

	/// <summary>
	/// Does nothing for a null target; otherwise passes each of the four ids with its name to the
	/// three-argument ReflectForwards overload.
	/// </summary>
	public override void ReflectForwards(object target) 
	{
		if(target == null) return;
		ReflectForwards(target, 17, "StartAnimationAction");
		ReflectForwards(target, 4, "AttackWizardAction");
		ReflectForwards(target, 27, "IfNotFlyingDecorator");
		ReflectForwards(target, 25, "IfFlyingDecorator");
	}

	/// <summary>
	/// Passes all twelve forward fields by reference to Resources.ClearDelegate, together with the
	/// target.
	/// </summary>
	public override void ResetForwards(object target) 
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Resources.ClearDelegate(ref DIFIfFlying, target);
		Resources.ClearDelegate(ref DTFIfFlying, target);
		Resources.ClearDelegate(ref DRFIfFlying, target);
	}


		/// <summary>
		/// Per-id forwards: AIF/ATF/ARF serve actions 17 and 4, and DIF/DTF/DRF serve decorators 27
		/// and 25. A null init forward is skipped, while a null tick or reset forward makes
		/// TickAgent or ResetAgent use sender.ActiveAgent.
		/// </summary>
		TickForward AIFStartAnimation;
		TickForward ATFStartAnimation;
		ResetForward ARFStartAnimation;
		TickForward AIFAttackWizard;
		TickForward ATFAttackWizard;
		ResetForward ARFAttackWizard;
		TickForward DIFIfNotFlying;
		TickForward DTFIfNotFlying;
		ResetForward DRFIfNotFlying;
		TickForward DIFIfFlying;
		TickForward DTFIfFlying;
		ResetForward DRFIfFlying;
		
		/// <summary>
		/// Holds the init flag of the TickAgent call in progress; lastTickTime is taken from
		/// Resources.Time at the start of each Tick.
		/// </summary>
		bool init;
		float lastTickTime = 0;
		int lastTicked;
		bool tickActive = false;
		/// <summary>
		/// Set when Reset arrives during a tick, and cleared when the postponed Reset runs.
		/// </summary>
		bool resetRequest = false;
	// Composite Node - Sequence
	int idx0 = 0;
	/// <summary>
	/// Each rstN flag marks a node as ticked since its last reset, so ResetN returns at once for a
	/// node with nothing to undo and the agent's reset is not repeated.
	/// </summary>
	bool rst0;
	/// <summary>
	/// Root sequence over Tick1 then Tick2, resuming at idx0. On Success it advances and calls
	/// itself, so the next child starts in the same pass; on Failure it resets and fails; on
	/// Running it keeps idx0 for the next pass. Example: with idx0 at 0, a Tick1 Success makes idx0
	/// 1, then a Tick2 Success makes idx0 2, so Reset0 runs and the root succeeds.
	/// </summary>
	BehaveResult Tick0(Tree sender) 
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
			// Reached only when idx0 is out of range, which is treated as a finished sequence.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch(result) 
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return Tick0(sender);
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Rewinds idx0 and resets both children; the rst0 check makes a repeat call a no-op until
	/// Tick0 runs again.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return; 
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;

	}
	// Composite Node - Sequence
	bool init1 = true;
	bool rst1;
	/// <summary>
	/// Decorator node for id 27 around the Tick6 sequence. When the decorator succeeds, the child
	/// runs and its finished result is passed on. When it fails, the child is skipped but Success
	/// is reported, so the root moves on to the id 25 branch. Any other decorator result still
	/// ticks the child, resets only the child if it finished, and reports Running. init1 is true
	/// only on the first call after a reset.
	/// </summary>
	BehaveResult Tick1(Tree sender) 
	{
		rst1 = true;
		
		SetActiveComponent(1);
		BehaveResult tRes = sender.TickAgent(27, init1, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 27;
		switch(tRes) 
		{
			case BehaveResult.Success:
			switch(Tick6(sender))
			{
				case BehaveResult.Success:	Reset1(sender); return BehaveResult.Success;
				case BehaveResult.Failure:	Reset1(sender); return BehaveResult.Failure;
			}
			init1 = false; return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch(Tick6(sender))
		{
			case BehaveResult.Success:	Reset6(sender); break;
			case BehaveResult.Failure:	goto case BehaveResult.Success;
		}
		init1 = false;
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 so the next Tick1 passes init true, and resets decorator id 27 through
	/// sender.ResetAgent before the child sequence.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return; 
		init1 = true;
		sender.ResetAgent(27, sender, string.Empty, 0f);
		Reset6(sender);			rst1 = false;

	}
	// Composite Node - Sequence
	bool init2 = true;
	bool rst2;
	/// <summary>
	/// Mirror of Tick1, with decorator id 25 around the Tick3 sequence; a Failure from id 25 lets
	/// the root succeed without running that branch.
	/// </summary>
	BehaveResult Tick2(Tree sender) 
	{
		rst2 = true;
		
		SetActiveComponent(2);
		BehaveResult tRes = sender.TickAgent(25, init2, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 25;
		switch(tRes) 
		{
			case BehaveResult.Success:
			switch(Tick3(sender))
			{
				case BehaveResult.Success:	Reset2(sender); return BehaveResult.Success;
				case BehaveResult.Failure:	Reset2(sender); return BehaveResult.Failure;
			}
			init2 = false; return BehaveResult.Running;
			case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch(Tick3(sender))
		{
			case BehaveResult.Success:	Reset3(sender); break;
			case BehaveResult.Failure:	goto case BehaveResult.Success;
		}
		init2 = false;
		return BehaveResult.Running;
	}
	void Reset2(Tree sender)
	{
		if(!rst2) return; 
		init2 = true;
		sender.ResetAgent(25, sender, string.Empty, 0f);
		Reset3(sender);			rst2 = false;

	}
	// Composite Node - Sequence
	int idx3 = 0;
	bool rst3;
	/// <summary>
	/// Sequence running Tick5 then Tick4, with the same resume and same-pass advance rules as
	/// Tick0.
	/// </summary>
	BehaveResult Tick3(Tree sender) 
	{
		rst3 = true;
		
		SetActiveComponent(3);
		BehaveResult result;
		switch(idx3) 
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick4(sender);
				break;
			default:
				Reset3(sender);
				return BehaveResult.Success;
		}

		switch(result) 
		{
			case BehaveResult.Success:
				idx3++;
				if(idx3 >= 2)
				{
					Reset3(sender);
					return BehaveResult.Success;
				}
				return Tick3(sender);
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Tree sender)
	{
		if(!rst3) return; 
		idx3 = 0;
		Reset5(sender);
		Reset4(sender);
		rst3 = false;

	}
	// Leaf Node - Action
	bool init4 = true;
	bool rst4;
	/// <summary>
	/// Action leaf calling id 4 with Heal and 100000. init4 stays false only while the action keeps
	/// returning Running, so a new run after Success or Failure starts with init true. Both
	/// finished results also reset the leaf.
	/// </summary>
	BehaveResult Tick4(Tree sender) 
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult tRes = sender.TickAgent(4, init4, sender, "Heal", 100000f);
		sender.LastTickedAction = 4;
		init4 = (tRes == BehaveResult.Running ? false : true);
		if(tRes == BehaveResult.Success)
		{
			Reset4(sender); 
			return BehaveResult.Success;
		}
		if(tRes == BehaveResult.Failure)
		{
			Reset4(sender); 
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Tree sender)
	{
		if(!rst4) return; 
		init4 = true;
		// The reset passes the same string and float as the tick, so the reset forward or agent
		// receives the same parameters.
		sender.ResetAgent(4, sender, "Heal", 100000f);
		rst4 = false;

	}
	// Leaf Node - Action
	bool init5 = true;
	bool rst5;
	/// <summary>
	/// Action leaf calling id 17 with attack_fly_1 and 0, following the same init and reset rules
	/// as Tick4.
	/// </summary>
	BehaveResult Tick5(Tree sender) 
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult tRes = sender.TickAgent(17, init5, sender, "attack_fly_1", 0f);
		sender.LastTickedAction = 17;
		init5 = (tRes == BehaveResult.Running ? false : true);
		if(tRes == BehaveResult.Success)
		{
			Reset5(sender); 
			return BehaveResult.Success;
		}
		if(tRes == BehaveResult.Failure)
		{
			Reset5(sender); 
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{
		if(!rst5) return; 
		init5 = true;
		sender.ResetAgent(17, sender, "attack_fly_1", 0f);
		rst5 = false;

	}
	// Composite Node - Sequence
	int idx6 = 0;
	bool rst6;
	/// <summary>
	/// Sequence for the id 27 branch, running Tick7 then Tick8 under the resume rules of Tick0.
	/// </summary>
	BehaveResult Tick6(Tree sender) 
	{
		rst6 = true;
		
		SetActiveComponent(6);
		BehaveResult result;
		switch(idx6) 
		{
			case 0:
				result = Tick7(sender);
				break;
			case 1:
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
				if(idx6 >= 2)
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				return Tick6(sender);
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(Tree sender)
	{
		if(!rst6) return; 
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;

	}
	// Leaf Node - Action
	bool init7 = true;
	bool rst7;
	/// <summary>
	/// Action leaf calling id 17 with attack_3 and 0, with the same rules as Tick4.
	/// </summary>
	BehaveResult Tick7(Tree sender) 
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult tRes = sender.TickAgent(17, init7, sender, "attack_3", 0f);
		sender.LastTickedAction = 17;
		init7 = (tRes == BehaveResult.Running ? false : true);
		if(tRes == BehaveResult.Success)
		{
			Reset7(sender); 
			return BehaveResult.Success;
		}
		if(tRes == BehaveResult.Failure)
		{
			Reset7(sender); 
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Tree sender)
	{
		if(!rst7) return; 
		init7 = true;
		sender.ResetAgent(17, sender, "attack_3", 0f);
		rst7 = false;

	}
	// Leaf Node - Action
	bool init8 = true;
	bool rst8;
	/// <summary>
	/// Makes the same id 4 call as Tick4, with Heal and 100000, but keeps its own init8 and rst8
	/// state, so the two branches do not share progress.
	/// </summary>
	BehaveResult Tick8(Tree sender) 
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult tRes = sender.TickAgent(4, init8, sender, "Heal", 100000f);
		sender.LastTickedAction = 4;
		init8 = (tRes == BehaveResult.Running ? false : true);
		if(tRes == BehaveResult.Success)
		{
			Reset8(sender); 
			return BehaveResult.Success;
		}
		if(tRes == BehaveResult.Failure)
		{
			Reset8(sender); 
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Like Reset4, reports the id 4 reset with the same Heal parameters.
	/// </summary>
	void Reset8(Tree sender)
	{
		if(!rst8) return; 
		init8 = true;
		sender.ResetAgent(4, sender, "Heal", 100000f);
		rst8 = false;

	}
}
