/*
 * Holds, per action or decorator id, up to three delegates (init, tick and reset handlers) that
 * TickAgent and ResetAgent call instead of the agent's own Tick and Reset when they are set. The
 * three setter methods each fill one slot by id. ReflectForwards hands each id with a name to the
 * base Tree so handlers can be bound from an agent object. ResetForwards passes every slot by
 * reference, with a target, to the runtime for clearing. The same twelve ids appear in every
 * switch here and in TickAgent and ResetAgent, so a new node has to be added to all of them.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCT66 : Tree
{
	/// <summary>
	/// Fields come in threes per node. AIF and DIF hold the init handler, ATF and DTF the tick
	/// handler, and ARF and DRF the reset handler. A null tick or reset slot makes TickAgent or
	/// ResetAgent fall back to the active agent, while a null init slot is simply skipped.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	/// <summary>
	/// Decorator slots; their ids 19, 30, 26, 23 and 27 are the ones ReflectForwards pairs with
	/// names ending in Decorator, while the A-prefixed slots above pair with names ending in
	/// Action.
	/// </summary>
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileTargetNotInRange;
	TickForward DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFWhileNotHealth;
	TickForward DTFWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	TickForward DIFWhileHealth;
	TickForward DTFWhileHealth;
	ResetForward DRFWhileHealth;
	TickForward DIFWhileTargetInRange;
	TickForward DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;

	/// <summary>
	/// Stores the init handler for one id and returns true. It returns false, storing nothing, when
	/// the id is not one of the twelve in the table. Passing null empties the slot, so TickAgent
	/// then skips the init step for that id.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch (id)
		{
			case 13 : { AIFStop = init; break; }
			case 12 : { AIFStartAnimation = init; break; }
			case 16 : { AIFWait = init; break; }
			case 17 : { AIFWalkRandomDir = init; break; }
			case 3 : { AIFAttack = init; break; }
			case 10 : { AIFSeekTarget = init; break; }
			case 7 : { AIFEvadeTarget = init; break; }
			case 19 : { DIFDuration = init; break; }
			case 30 : { DIFWhileTargetNotInRange = init; break; }
			case 26 : { DIFWhileNotHealth = init; break; }
			case 23 : { DIFWhileHealth = init; break; }
			case 27 : { DIFWhileTargetInRange = init; break; }
			// Unknown ids, for example 1 or 31, end up here and leave every field unchanged.
			default : return false;
		}
		return true;
	} // SetInitForward

	/// <summary>
	/// Same id table as SetInitForward, filling the tick slot that TickAgent calls in place of the
	/// agent's own Tick.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id)
		{
			case 13 : { ATFStop = tick; break; }
			case 12 : { ATFStartAnimation = tick; break; }
			case 16 : { ATFWait = tick; break; }
			case 17 : { ATFWalkRandomDir = tick; break; }
			case 3 : { ATFAttack = tick; break; }
			case 10 : { ATFSeekTarget = tick; break; }
			case 7 : { ATFEvadeTarget = tick; break; }
			case 19 : { DTFDuration = tick; break; }
			case 30 : { DTFWhileTargetNotInRange = tick; break; }
			case 26 : { DTFWhileNotHealth = tick; break; }
			case 23 : { DTFWhileHealth = tick; break; }
			case 27 : { DTFWhileTargetInRange = tick; break; }
			default : return false;
		}
		return true;
	} // SetTickForward
		
	/// <summary>
	/// Same id table again, filling the reset slot that ResetAgent calls in place of the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id)
		{
			case 13 : { ARFStop = reset; break; }
			case 12 : { ARFStartAnimation = reset; break; }
			case 16 : { ARFWait = reset; break; }
			case 17 : { ARFWalkRandomDir = reset; break; }
			case 3 : { ARFAttack = reset; break; }
			case 10 : { ARFSeekTarget = reset; break; }
			case 7 : { ARFEvadeTarget = reset; break; }
			case 19 : { DRFDuration = reset; break; }
			case 30 : { DRFWhileTargetNotInRange = reset; break; }
			case 26 : { DRFWhileNotHealth = reset; break; }
			case 23 : { DRFWhileHealth = reset; break; }
			case 27 : { DRFWhileTargetInRange = reset; break; }
			default : return false;
		}
		return true;
	} // SetResetForward

	/// <summary>
	/// Binds handlers by passing each of the twelve ids with a name to the base Tree's overload;
	/// the constructor calls this when asked to reflect the agent.
	/// </summary>
	public override void ReflectForwards (object target)
	{
		// A null target binds nothing and leaves every current slot as it is.
		if (target == null) return;
		base.ReflectForwards (target, 13, "StopAction");
		base.ReflectForwards (target, 12, "StartAnimationAction");
		base.ReflectForwards (target, 16, "WaitAction");
		base.ReflectForwards (target, 17, "WalkRandomDirAction");
		base.ReflectForwards (target, 3, "AttackAction");
		base.ReflectForwards (target, 10, "SeekTargetAction");
		base.ReflectForwards (target, 7, "EvadeTargetAction");
		base.ReflectForwards (target, 19, "DurationDecorator");
		base.ReflectForwards (target, 30, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards (target, 26, "WhileNotHealthDecorator");
		base.ReflectForwards (target, 23, "WhileHealthDecorator");
		base.ReflectForwards (target, 27, "WhileTargetInRangeDecorator");
	} // ReflectForwards
	
	/// <summary>
	/// Hands all 36 handler fields by reference, together with the target, to
	/// Resources.ClearDelegate, so that call can rewrite each field in place.
	/// </summary>
	public override void ResetForwards (object target)
	{
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DIFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DTFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref DRFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DIFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DTFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref DRFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref DRFWhileTargetInRange, target);
	} // ResetForwards
}
