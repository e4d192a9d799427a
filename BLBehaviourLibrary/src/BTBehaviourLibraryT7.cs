using System;
using Behave.Runtime;

public class BTBehaviourLibraryT7 : Tree
{
	private		int			activeComponent		= -1,
						activeID		= -1;
	private		float			activeFloatParameter;
	private		string			activeStringParameter	= string.Empty;
	private		IAgent			activeAgent;
	private		object			activeData;
	private		Tree			activeReferenceTree;
	private		float			lastTickTime;
	private		int			lastTicked;
	private		BLBehaviourLibrary.ContextType		activeContext		= BLBehaviourLibrary.ContextType.Unknown;
	private		BLBehaviourLibrary.ActionType		lastTickedAction	= BLBehaviourLibrary.ActionType.Unknown;
	private		BLBehaviourLibrary.DecoratorType		lastTickedDecorator	= BLBehaviourLibrary.DecoratorType.Unknown;
	private		bool			tickActive,
						resetRequest,
						init;
	private		bool			init0			= true;
	private		bool			init2			= true;
	private		bool			init3			= true;
	private		bool			init4			= true;
	private		bool			init6			= true;
	private		bool			init7			= true;
	private		bool			init8			= true;
	private		bool			init10			= true;
	private		bool			init11			= true;
	private		bool			init12			= true;
	private		bool			init13			= true;
	private		bool			init14			= true;
	private		bool			init15			= true;
	private		bool			init16			= true;
	private		bool			init18			= true;
	private		bool			init19			= true;
	private		bool			init20			= true;
	private		bool			init21			= true;
	private		bool			init22			= true;
	private		TickForward		AIFStop,
						ATFStop;
	private		ResetForward		ARFStop;
	private		TickForward		AIFWait,
						ATFWait;
	private		ResetForward		ARFWait;
	private		TickForward		AIFStartAnimation,
						ATFStartAnimation;
	private		ResetForward		ARFStartAnimation;
	private		TickForward		AIFWalkRandomDir,
						ATFWalkRandomDir;
	private		ResetForward		ARFWalkRandomDir;
	private		TickForward		DIFDuration,
						DTFDuration;
	private		ResetForward		DRFDuration;
	private		int			idx0;
	private		bool			rst0;
	private		int			idx1;
	private		bool			rst1;
	private		bool			rst2;
	private		bool			rst3;
	private		bool			rst4;
	private		int			idx5;
	private		bool			rst5;
	private		bool			rst6;
	private		bool			rst7;
	private		bool			rst8;
	private		int			idx9;
	private		bool			rst9;
	private		bool			rst10;
	private		int			idx11;
	private		bool			rst11;
	private		bool			rst12;
	private		bool			rst13;
	private		bool			rst14;
	private		bool			rst15;
	private		bool			rst16;
	private		int			idx17;
	private		bool			rst17;
	private		bool			rst18;
	private		bool			rst19;
	private		bool			rst20;
	private		bool			rst21;
	private		bool			rst22;

	internal BTBehaviourLibraryT7(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		if (resetRequest)
		{
		}

		Init(agent);

		if (reflectAgent)
			ReflectForwards(agent);
	}

	internal BTBehaviourLibraryT7(IAgent agent)
		: this(agent, true)
	{
	}

	internal BTBehaviourLibraryT7(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{
	}

	internal BTBehaviourLibraryT7()
	{
		Core.Init();
	}

	//-----------------------------------------------------------------------------

	public override Type		LibraryActions	{ get { return typeof(BLBehaviourLibrary.ActionType); } }
	public override bool		TickActive	{ get { return tickActive; } }
	public override int		ActiveContext	{ get { return (int) activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType) value; } }
	public override float		Frequency	{ get { return 3.000000f; } }
	public override int		ActiveID	{ get { return activeID; } }
	public override string		ActiveStringParameter	{ get { return activeStringParameter; } }
	public override float		ActiveFloatParameter	{ get { return activeFloatParameter; } }
	public override IAgent		ActiveAgent	{ get { return activeAgent; } }
	public override object		ActiveData	{ get { return activeData; } }
	public override int		LastTicked	{ get { return lastTicked; } }
	public override int		LastTickedAction{ get { return (int) lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType) value; lastTicked = (int)lastTickedAction; } }
	public override int		LastTickedDecorator{ get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value; lastTicked = (int)lastTickedDecorator; } }
	public override float		LastTickTime	{ get { return lastTickTime; } }
	public override string		Name		{ get { return "HORSE/Wander"; } }

	public override string		ToString()	{ return Name; }

	public override int		ActiveComponent	{ get { return activeComponent; } }
	public override bool		TickInit	{ get { return init; } }

	public override Tree		ActiveReferenceTree	{ get { return activeReferenceTree; } }
	public override int		DataSize		{ get { return 112; } }
	public override bool		DebugAvailable		{ get { return false; } }
#if (!UNITY_3_5)
	public override byte []		AssetData		{ get { return null; } }
#endif
	public override bool Plugged
	{
		get { return true; }
		set
		{
		}
	}

	//-----------------------------------------------------------------------------

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult		result;

		result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest)
			Reset(agent, sender, data);

		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;

		Reset0(sender);

		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult		result	= BehaveResult.Failure;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case (int) BLBehaviourLibrary.ActionType.Wait	:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFWait != null)
					result = ATFWait(sender);	// Call your implemented tick function by ATF() reflection
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWaitAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case (int) BLBehaviourLibrary.ActionType.WalkRandomDir	:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFWalkRandomDir != null)
					result = ATFWalkRandomDir(sender);	// Call your implemented tick function by ATF() reflection
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWalkRandomDirAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case (int) BLBehaviourLibrary.ActionType.Stop	:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFStop != null)
					result = ATFStop(sender);	// Call your implemented tick function by ATF() reflection
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStopAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case (int) BLBehaviourLibrary.ActionType.StartAnimation	:
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);	// Call your implemented tick function by ATF() reflection
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStartAnimationAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case (int) BLBehaviourLibrary.DecoratorType.Duration	:
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
						{
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (DTFDuration != null)
					result = DTFDuration(sender);	// Call your implemented tick function by DTF() reflection
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDurationDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			default	:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		activeID = (int) BLBehaviourLibrary.ActionType.Unknown;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;

		return result;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case (int) BLBehaviourLibrary.ActionType.Wait	:
				if (ARFWait != null)
				{
					ARFWait(sender);	// Call your implemented reset function by ARF() reflection
					activeID = (int) BLBehaviourLibrary.ActionType.Unknown;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWaitAction(sender);
				break;
			case (int) BLBehaviourLibrary.ActionType.WalkRandomDir	:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);	// Call your implemented reset function by ARF() reflection
					activeID = (int) BLBehaviourLibrary.ActionType.Unknown;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWalkRandomDirAction(sender);
				break;
			case (int) BLBehaviourLibrary.ActionType.Stop	:
				if (ARFStop != null)
				{
					ARFStop(sender);	// Call your implemented reset function by ARF() reflection
					activeID = (int) BLBehaviourLibrary.ActionType.Unknown;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStopAction(sender);
				break;
			case (int) BLBehaviourLibrary.ActionType.StartAnimation	:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);	// Call your implemented reset function by ARF() reflection
					activeID = (int) BLBehaviourLibrary.ActionType.Unknown;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStartAnimationAction(sender);
				break;
			case (int) BLBehaviourLibrary.DecoratorType.Duration	:
				if (DRFDuration != null)
				{
					DRFDuration(sender);	// Call your implemented reset function by DRF() reflection
					activeID = (int) BLBehaviourLibrary.ActionType.Unknown;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDurationDecorator(sender);
				break;
		}
		sender.ActiveAgent.Reset(sender);

		activeID = (int) BLBehaviourLibrary.ActionType.Unknown;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
	}

	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int) BLBehaviourLibrary.ActionType.Wait	: AIFWait = init; break;
			case (int) BLBehaviourLibrary.ActionType.WalkRandomDir	: AIFWalkRandomDir = init; break;
			case (int) BLBehaviourLibrary.ActionType.Stop	: AIFStop = init; break;
			case (int) BLBehaviourLibrary.ActionType.StartAnimation	: AIFStartAnimation = init; break;
			case (int) BLBehaviourLibrary.DecoratorType.Duration	: DIFDuration = init; break;
			default	: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case (int) BLBehaviourLibrary.ActionType.Wait	: ATFWait = tick; break;
			case (int) BLBehaviourLibrary.ActionType.WalkRandomDir	: ATFWalkRandomDir = tick; break;
			case (int) BLBehaviourLibrary.ActionType.Stop	: ATFStop = tick; break;
			case (int) BLBehaviourLibrary.ActionType.StartAnimation	: ATFStartAnimation = tick; break;
			case (int) BLBehaviourLibrary.DecoratorType.Duration	: DTFDuration = tick; break;
			default	: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case (int) BLBehaviourLibrary.ActionType.Wait	: ARFWait = reset; break;
			case (int) BLBehaviourLibrary.ActionType.WalkRandomDir	: ARFWalkRandomDir = reset; break;
			case (int) BLBehaviourLibrary.ActionType.Stop	: ARFStop = reset; break;
			case (int) BLBehaviourLibrary.ActionType.StartAnimation	: ARFStartAnimation = reset; break;
			case (int) BLBehaviourLibrary.DecoratorType.Duration	: DRFDuration = reset; break;
			default	: return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;

		base.ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.Stop, "StopAction");
		base.ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.Wait, "WaitAction");
		base.ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction");
		base.ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator");
	}

	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	//-----------------------------------------------------------------------------

	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			switch ((BLBehaviourLibrary.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 1, 0, 2, 4 }))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				{
					idx0 = 1;
					break;
				}
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				{
					idx0 = 5;
					break;
				}
				case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				{
					idx0 = 9;
					break;
				}
				case BLBehaviourLibrary.PriorityType.PriorityOutput4:
				{
					idx0 = 17;
					break;
				}
				case BLBehaviourLibrary.PriorityType.Unknown:
				{
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Failure;
				}
			}
		}

		BehaveResult result;
		switch (idx0)
		{
			case 1:
			{
				result = Tick1(sender);
				break;
			}
			case 5:
			{
				result = Tick5(sender);
				break;
			}
			case 9:
			{
				result = Tick9(sender);
				break;
			}
			case 17:
			{
				result = Tick17(sender);
				break;
			}
			default:
			{
				result = BehaveResult.Failure;
				break;
			}
		}
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			case BehaveResult.Running:
			{
				init0 = false;
				return BehaveResult.Running;
			}
			default: 
			{
				return BehaveResult.Failure;
			}
		}
	}

	private void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		Reset9(sender);
		Reset17(sender);
		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
			case 0:
			{
				result = Tick2(sender);
				break;
			}
			case 1:
			{
				result = Tick3(sender);
				break;
			}
			case 2:
			{
				result = Tick4(sender);
				break;
			}
			default:
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
		}

		switch (result)
		{
			case BehaveResult.Success:
			{
				idx1++;
				if (idx1 >= 3)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}

	private void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Stop, init2, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Stop;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0.000000f);
		rst2 = false;
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, init3, sender, "_Stand", 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.StartAnimation;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, sender, "_Stand", 0.000000f);
		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Wait, init4, sender, string.Empty, 1.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Wait;
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		init4 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 1.000000f);
		rst4 = false;
	}

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch (idx5)
		{
			case 0:
			{
				result = Tick6(sender);
				break;
			}
			case 1:
			{
				result = Tick7(sender);
				break;
			}
			case 2:
			{
				result = Tick8(sender);
				break;
			}
			default:
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
		}

		switch (result)
		{
			case BehaveResult.Success:
			{
				idx5++;
				if (idx5 >= 3)
				{
					Reset5(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset5(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}

	private void Reset5(Tree sender)
	{
		if (!rst5)
			return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst5 = false;
	}

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Stop, init6, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Stop;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0.000000f);
		rst6 = false;
	}

	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, init7, sender, "__TailFlick", 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.StartAnimation;
		init7 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (!rst7)
			return;
		init7 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, sender, "__TailFlick", 0.000000f);
		rst7 = false;
	}

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Wait, init8, sender, string.Empty, 1.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Wait;
		init8 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (!rst8)
			return;
		init8 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 1.000000f);
		rst8 = false;
	}

	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result;
		switch (idx9)
		{
			case 0:
			{
				result = Tick10(sender);
				break;
			}
			case 1:
			{
				result = Tick11(sender);
				break;
			}
			case 2:
			{
				result = Tick16(sender);
				break;
			}
			default:
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
		}

		switch (result)
		{
			case BehaveResult.Success:
			{
				idx9++;
				if (idx9 >= 3)
				{
					Reset9(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset9(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}

	private void Reset9(Tree sender)
	{
		if (!rst9)
			return;
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);
		Reset16(sender);
		rst9 = false;
	}

	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Stop, init10, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Stop;
		init10 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if (!rst10)
			return;
		init10 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0.000000f);
		rst10 = false;
	}

	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		if (init11)
		{
			switch ((BLBehaviourLibrary.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 5, 6, 7, 8 }))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				{
					idx11 = 12;
					break;
				}
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				{
					idx11 = 13;
					break;
				}
				case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				{
					idx11 = 14;
					break;
				}
				case BLBehaviourLibrary.PriorityType.PriorityOutput4:
				{
					idx11 = 15;
					break;
				}
				case BLBehaviourLibrary.PriorityType.Unknown:
				{
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Failure;
				}
			}
		}

		BehaveResult result;
		switch (idx11)
		{
			case 12:
			{
				result = Tick12(sender);
				break;
			}
			case 13:
			{
				result = Tick13(sender);
				break;
			}
			case 14:
			{
				result = Tick14(sender);
				break;
			}
			case 15:
			{
				result = Tick15(sender);
				break;
			}
			default:
			{
				result = BehaveResult.Failure;
				break;
			}
		}
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset11(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset11(sender);
				return BehaveResult.Failure;
			}
			case BehaveResult.Running:
			{
				init11 = false;
				return BehaveResult.Running;
			}
			default: 
			{
				return BehaveResult.Failure;
			}
		}
	}

	private void Reset11(Tree sender)
	{
		if (!rst11)
			return;
		init11 = true;
		idx11 = 0;
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst11 = false;
	}

	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, init12, sender, "_EatLow", 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.StartAnimation;
		init12 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset12(Tree sender)
	{
		if (!rst12)
			return;
		init12 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, sender, "_EatLow", 0.000000f);
		rst12 = false;
	}

	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, init13, sender, "_EatLow2", 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.StartAnimation;
		init13 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset13(Tree sender)
	{
		if (!rst13)
			return;
		init13 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, sender, "_EatLow2", 0.000000f);
		rst13 = false;
	}

	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, init14, sender, "_Rear", 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.StartAnimation;
		init14 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if (!rst14)
			return;
		init14 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, sender, "_Rear", 0.000000f);
		rst14 = false;
	}

	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, init15, sender, "__Kick", 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.StartAnimation;
		init15 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset15(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		if (!rst15)
			return;
		init15 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, sender, "__Kick", 0.000000f);
		rst15 = false;
	}

	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Wait, init16, sender, string.Empty, 3.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Wait;
		init16 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset16(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset16(Tree sender)
	{
		if (!rst16)
			return;
		init16 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 3.000000f);
		rst16 = false;
	}

	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult result;
		switch (idx17)
		{
			case 0:
			{
				result = Tick18(sender);
				break;
			}
			case 1:
			{
				result = Tick19(sender);
				break;
			}
			case 2:
			{
				result = Tick20(sender);
				break;
			}
			case 3:
			{
				result = Tick22(sender);
				break;
			}
			default:
			{
				Reset17(sender);
				return BehaveResult.Success;
			}
		}

		switch (result)
		{
			case BehaveResult.Success:
			{
				idx17++;
				if (idx17 >= 4)
				{
					Reset17(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset17(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}

	private void Reset17(Tree sender)
	{
		if (!rst17)
			return;
		idx17 = 0;
		Reset18(sender);
		Reset19(sender);
		Reset20(sender);
		Reset22(sender);
		rst17 = false;
	}

	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Stop, init18, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Stop;
		init18 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset18(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset18(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset18(Tree sender)
	{
		if (!rst18)
			return;
		init18 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0.000000f);
		rst18 = false;
	}

	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, init19, sender, "_Walk", 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.StartAnimation;
		init19 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset19(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset19(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset19(Tree sender)
	{
		if (!rst19)
			return;
		init19 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.StartAnimation, sender, "_Walk", 0.000000f);
		rst19 = false;
	}

	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult res = sender.TickAgent((int) BLBehaviourLibrary.DecoratorType.Duration, init20, sender, string.Empty, 2.000000f);
		sender.LastTickedDecorator = (int) BLBehaviourLibrary.DecoratorType.Duration;
		switch (res)
		{
			case BehaveResult.Success:
			{
				switch (Tick21(sender))
				{
					case BehaveResult.Failure:
					{
						Reset20(sender);
						return BehaveResult.Failure;
					}
					case BehaveResult.Success:
					{
						Reset20(sender);
						return BehaveResult.Success;
					}
				}
				init20 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset20(sender);
				return BehaveResult.Success;
			}
		}

		switch (Tick21(sender))
		{
			case BehaveResult.Failure:
			{
				Reset21(sender);
				break;
			}
			case BehaveResult.Success:
			{
				Reset21(sender);
				break;
			}
		}
		init20 = false;
		return BehaveResult.Running;
	}

	private void Reset20(Tree sender)
	{
		if (!rst20)
			return;
		init20 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.DecoratorType.Duration, sender, string.Empty, 2.000000f);
		Reset21(sender);
		rst20 = false;
	}

	private BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.WalkRandomDir, init21, sender, string.Empty, 0.300000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.WalkRandomDir;
		init21 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset21(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset21(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset21(Tree sender)
	{
		if (!rst21)
			return;
		init21 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.WalkRandomDir, sender, string.Empty, 0.300000f);
		rst21 = false;
	}

	private BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);
		BehaveResult result = sender.TickAgent((int) BLBehaviourLibrary.ActionType.Stop, init22, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = (int) BLBehaviourLibrary.ActionType.Stop;
		init22 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset22(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset22(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset22(Tree sender)
	{
		if (!rst22)
			return;
		init22 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0.000000f);
		rst22 = false;
	}
}
