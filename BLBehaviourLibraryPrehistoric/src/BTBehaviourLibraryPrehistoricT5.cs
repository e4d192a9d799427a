/*
 * Runs one fixed behaviour tree, named "FLYING/DragonAttack", one tick at a time. Tick stores the
 * agent and data, walks the numbered TickN/ResetN methods starting at Tick0, and then clears them
 * again. Tick0 runs the Stop action and then a priority node, which uses the agent's
 * SelectTopPriority to pick one of three sequences: an "Attack1" animation with attack and wait,
 * the same with "Attack2", or a breath-fire chain that ends in a referenced
 * BTBehaviourLibraryPrehistoricT11 tree. Leaves do not act here; they call sender.TickAgent and
 * sender.ResetAgent with an id, a string and a float, and TickAgent/ResetAgent route each id to
 * forward delegates registered through SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, falling back to the agent's own Tick and Reset. The idx, init and rst fields
 * carry progress between ticks, so a node that returns Running resumes at the same child on the
 * next tick, and a Reset asked for during a tick waits until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT5 : Tree
{
	/// <summary>
	/// The active* fields describe the call in progress. Forward delegates receive only the sender
	/// tree, so they read these values back through the ActiveAgent, ActiveData,
	/// ActiveStringParameter and ActiveFloatParameter properties; Tick and TickAgent set them on
	/// entry and clear them on exit.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private Object activeData;
	/// <summary>
	/// Holds ref17 while component 17 is current and null for every other component;
	/// SetActiveComponent keeps it in step.
	/// </summary>
	private Tree activeReferenceTree;

	/// <summary>
	/// Set from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was written most recently, as a
	/// plain int.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive is true only inside Tick. Reset checks it and, when it is set, records
	/// resetRequest instead of resetting mid-walk.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;

	/// <summary>
	/// Copy of the init flag from the latest TickAgent call, exposed through TickInit; unlike the
	/// id and parameters, it is not cleared after the call.
	/// </summary>
	private bool init;

	/// <summary>
	/// Each action or decorator id has three delegates. The IF delegate is an optional first-tick
	/// check, the TF delegate replaces the agent's Tick, and the RF delegate replaces the agent's
	/// Reset; when a delegate is null, TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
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
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;

	/// <summary>
	/// Child cursors of the composite nodes. idx0, idx3, idx7 and idx11 count the finished children
	/// of their sequences; idx2 holds the branch the priority node chose (3, 7 or 11), or 0 before
	/// a choice is made.
	/// </summary>
	private int idx0;
	private int idx2;
	private int idx3;
	private int idx7;
	private int idx11;

	/// <summary>
	/// rstN becomes true when component N is ticked and false when it is reset. ResetN therefore
	/// does nothing for a component that has not run since its last reset, which stops a parent's
	/// cascading reset from calling ResetAgent on leaves that never ran.
	/// </summary>
	private bool rst0;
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
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private bool rst16;
	private bool rst17;

	/// <summary>
	/// activeComponent is the id last passed to SetActiveComponent; activeID is -1 whenever no
	/// TickAgent or ResetAgent call is running.
	/// </summary>
	int activeComponent;
	int activeID;
	string activeStringParameter;
	BLBehaviourLibraryPrehistoric.ContextType activeContext;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator;

	/// <summary>
	/// Root sequence: child 0 is the Stop leaf (Tick1) and child 1 is the priority node (Tick2).
	/// When a child succeeds, idx0 advances and the method calls itself, so the next child runs in
	/// the same tick; for example, Stop returning Success sets idx0 to 1 and Tick2 runs at once.
	/// Running leaves idx0 unchanged so the same child resumes on the next Tick, while Failure, or
	/// finishing both children, resets the whole subtree.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result = BehaveResult.Success;

		switch (idx0)
			{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick2(sender);
				break;
			// An index past the last child means the sequence has already finished, so it resets
			// and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
			}

		switch (result)
			{
			case BehaveResult.Success:
				idx0++;

				if (idx0 >= 2)
					{
					Reset0(sender);
					return result;
					}
				else
					{
					// Only idx0 - 1 == 0 can occur here, meaning the first child just succeeded,
					// so control goes straight into the second child.
					switch (idx0 - 1)
						{
						case 0: return Tick0(sender);
						}

					return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset0(sender);
				return result;
			}

		// Reached only for Running; idx0 is kept so the same child resumes.
		return BehaveResult.Running;
	}

	void Reset0(Tree sender)
	{
		if (!rst0)
			{
			return;
			}

		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for the Stop action, dispatched through sender so that the tree which started the tick
	/// handles it. init1 is true on the first call and after every finish, and false while the
	/// action keeps returning Running, so TickAgent runs the init forward only at the start of an
	/// action.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init1, sender, string.Empty, 0);

		// Written on the sender rather than on this tree, so the tree that owns the tick reports
		// the action that ran last.
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;

		init1 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset1(sender);
				return result;
			case BehaveResult.Failure:
				Reset1(sender);
				return result;
			}

		return result;
	}

	/// <summary>
	/// Puts init1 back to true so the next tick starts the action afresh, and forwards the reset
	/// through the sender. The rst1 check keeps a second reset from reaching the agent.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
			{
			return;
			}

		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
		rst1 = false;
	}

	/// <summary>
	/// Priority node. On a fresh start (init2 true) it calls the agent's SelectTopPriority, passing
	/// the three outputs twice, and maps the answer to branch 3, 7 or 11. Any other answer fails at
	/// once, and Tick0's Failure path then resets this node through Reset0. While the chosen branch
	/// keeps returning Running, init2 stays false, so later ticks skip the selection and resume the
	/// same branch.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Priority
		BehaveResult result = BehaveResult.Failure;
		int priority;

		if (init2)
			{
			priority = sender.ActiveAgent.SelectTopPriority(sender, (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1,
				(int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2,
				(int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3,
				(int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1,
				(int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2,
				(int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3);

			switch ((BLBehaviourLibraryPrehistoric.PriorityType)priority)
				{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx2 = 3;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx2 = 7;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
					idx2 = 11;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
				}
			}

		// result is still Failure at this point, so each ternary always ticks its branch. If idx2
		// matches no case, result stays Failure.
		switch (idx2)
			{
			case 3:
				result = (result == BehaveResult.Failure ? result = Tick3(sender) : result);
				break;
			case 7:
				result = (result == BehaveResult.Failure ? result = Tick7(sender) : result);
				break;
			case 11:
				result = (result == BehaveResult.Failure ? result = Tick11(sender) : result);
				break;
			}

		switch (result)
			{
			case BehaveResult.Success:
				Reset2(sender);
				return result;
			case BehaveResult.Failure:
				Reset2(sender);
				return result;
			// Only Running keeps the current choice, by clearing init2; Reset2 sets it back to
			// true.
			case BehaveResult.Running:
				init2 = false;
				return result;
			}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Restores init2 and idx2 to 0 so the next tick selects again, and resets all three branches;
	/// the branches' rst flags mean only the branch that ran does any work.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2)
			{
			return;
			}

		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset7(sender);
		Reset11(sender);
		rst2 = false;
	}

	/// <summary>
	/// Three-step sequence for the first branch: StartAnimation with "Attack1", then Attack, then
	/// Wait with 0.1. As in Tick0, each success advances idx3 and recurses. Trace: with idx3 at 0,
	/// the animation succeeds (idx3 becomes 1), the attack succeeds (idx3 becomes 2), and the wait
	/// returns Running, all within one tick.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = BehaveResult.Success;

		switch (idx3)
			{
			case 0:
				result = Tick4(sender);
				break;
			case 1:
				result = Tick5(sender);
				break;
			case 2:
				result = Tick6(sender);
				break;
			default:
				Reset3(sender);
				return BehaveResult.Success;
			}

		switch (result)
			{
			case BehaveResult.Success:
				idx3++;

				if (idx3 >= 3)
					{
					Reset3(sender);
					return result;
					}
				else
					{
					// idx3 - 1 is 0 or 1 on this path, because idx3 is below 3.
					switch (idx3 - 1)
						{
						case 0: return Tick3(sender);
						case 1: return Tick3(sender);
						case 2: return Tick3(sender);
						}

					return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset3(sender);
				return result;
			}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Returns the cursor to the first step and resets the three leaves; only leaves that ran since
	/// their last reset call ResetAgent.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3)
			{
			return;
			}

		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst3 = false;
	}

	/// <summary>
	/// Same leaf pattern as Tick1. "Attack1" travels as the string parameter, and forwards can read
	/// it through ActiveStringParameter while the call lasts; Reset4 passes the same string to
	/// ResetAgent.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Unit: [Attack1]
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Attack1", 0);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;

		init4 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset4(sender);
				return result;
			case BehaveResult.Failure:
				Reset4(sender);
				return result;
			}

		return result;
	}

	void Reset4(Tree sender)
	{
		if (!rst4)
			{
			return;
			}

		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Attack1", 0);
		rst4 = false;
	}

	/// <summary>
	/// Attack leaf with an empty string and a float parameter of 0.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, init5, sender, string.Empty, 0);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Attack;

		init5 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset5(sender);
				return result;
			case BehaveResult.Failure:
				Reset5(sender);
				return result;
			}

		return result;
	}

	void Reset5(Tree sender)
	{
		if (!rst5)
			{
			return;
			}

		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, sender, string.Empty, 0);
		rst5 = false;
	}

	/// <summary>
	/// Wait leaf with a float parameter of 0.1, exposed to forwards as ActiveFloatParameter; Reset6
	/// passes the same values to ResetAgent.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 0.1f);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;

		init6 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset6(sender);
				return result;
			case BehaveResult.Failure:
				Reset6(sender);
				return result;
			}

		return result;
	}

	void Reset6(Tree sender)
	{
		if (!rst6)
			{
			return;
			}

		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
		rst6 = false;
	}

	/// <summary>
	/// Second branch, with the same shape as Tick3 but "Attack2" as the animation string. idx7 is
	/// its own cursor, so progress in one branch never moves another.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = BehaveResult.Success;

		switch (idx7)
			{
			case 0:
				result = Tick8(sender);
				break;
			case 1:
				result = Tick9(sender);
				break;
			case 2:
				result = Tick10(sender);
				break;
			default:
				Reset7(sender);
				return BehaveResult.Success;
			}

		switch (result)
			{
			case BehaveResult.Success:
				idx7++;

				if (idx7 >= 3)
					{
					Reset7(sender);
					return result;
					}
				else
					{
					switch (idx7 - 1)
						{
						case 0: return Tick7(sender);
						case 1: return Tick7(sender);
						case 2: return Tick7(sender);
						}

					return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset7(sender);
				return result;
			}

		return BehaveResult.Running;
	}

	void Reset7(Tree sender)
	{
		if (!rst7)
			{
			return;
			}

		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		rst7 = false;
	}

	/// <summary>
	/// Animation leaf of the second branch, identical to Tick4 apart from the "Attack2" string.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Unit: [Attack2]
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init8, sender, "Attack2", 0);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;

		init8 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset8(sender);
				return result;
			case BehaveResult.Failure:
				Reset8(sender);
				return result;
			}

		return result;
	}

	void Reset8(Tree sender)
	{
		if (!rst8)
			{
			return;
			}

		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Attack2", 0);
		rst8 = false;
	}

	/// <summary>
	/// Attack leaf of the second branch.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, init9, sender, string.Empty, 0);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Attack;

		init9 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset9(sender);
				return result;
			case BehaveResult.Failure:
				Reset9(sender);
				return result;
			}

		return result;
	}

	void Reset9(Tree sender)
	{
		if (!rst9)
			{
			return;
			}

		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, sender, string.Empty, 0);
		rst9 = false;
	}

	/// <summary>
	/// 0.1 wait that ends the second branch; its success lets Tick7 reach idx7 == 3 and finish.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init10, sender, string.Empty, 0.1f);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;

		init10 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset10(sender);
				return result;
			case BehaveResult.Failure:
				Reset10(sender);
				return result;
			}

		return result;
	}

	void Reset10(Tree sender)
	{
		if (!rst10)
			{
			return;
			}

		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
		rst10 = false;
	}

	/// <summary>
	/// Six-step breath branch: StartAnimation "Breath fire", Wait 0.1, EnableBreath "True", Attack,
	/// Wait 1, then the reference tree. A success recurses only while idx11 - 1 is 0 to 3. Trace:
	/// if every step succeeds at once, idx11 goes 1, 2, 3, 4, 5; at 5 no case matches and Running
	/// is returned, so the reference tree first runs on the following tick.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = BehaveResult.Success;

		switch (idx11)
			{
			case 0:
				result = Tick12(sender);
				break;
			case 1:
				result = Tick13(sender);
				break;
			case 2:
				result = Tick14(sender);
				break;
			case 3:
				result = Tick15(sender);
				break;
			case 4:
				result = Tick16(sender);
				break;
			case 5:
				result = Tick17(sender);
				break;
			default:
				Reset11(sender);
				return BehaveResult.Success;
			}

		switch (result)
			{
			case BehaveResult.Success:
				idx11++;

				if (idx11 >= 6)
					{
					Reset11(sender);
					return result;
					}
				else
					{
					switch (idx11 - 1)
						{
						case 0: return Tick11(sender);
						case 1: return Tick11(sender);
						case 2: return Tick11(sender);
						case 3: return Tick11(sender);
						}

					return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset11(sender);
				return result;
			}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets all six children, including the reference tree through Reset17.
	/// </summary>
	void Reset11(Tree sender)
	{
		if (!rst11)
			{
			return;
			}

		idx11 = 0;
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		Reset17(sender);
		rst11 = false;
	}

	/// <summary>
	/// Leaf that starts the "Breath fire" animation, the first step of the breath branch.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// Unit: [Breath fire]
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init12, sender, "Breath fire", 0);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;

		init12 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset12(sender);
				return result;
			case BehaveResult.Failure:
				Reset12(sender);
				return result;
			}

		return result;
	}

	void Reset12(Tree sender)
	{
		if (!rst12)
			{
			return;
			}

		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Breath fire", 0);
		rst12 = false;
	}

	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init13, sender, string.Empty, 0.1f);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;

		init13 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset13(sender);
				return result;
			case BehaveResult.Failure:
				Reset13(sender);
				return result;
			}

		return result;
	}

	void Reset13(Tree sender)
	{
		if (!rst13)
			{
			return;
			}

		init13 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
		rst13 = false;
	}

	/// <summary>
	/// EnableBreath leaf whose string parameter is "True".
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// Unit: [True]
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, init14, sender, "True", 0);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath;

		init14 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset14(sender);
				return result;
			case BehaveResult.Failure:
				Reset14(sender);
				return result;
			}

		return result;
	}

	void Reset14(Tree sender)
	{
		if (!rst14)
			{
			return;
			}

		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, sender, "True", 0);
		rst14 = false;
	}

	/// <summary>
	/// Attack leaf of the breath branch, run after breath is enabled.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, init15, sender, string.Empty, 0);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Attack;

		init15 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset15(sender);
				return result;
			case BehaveResult.Failure:
				Reset15(sender);
				return result;
			}

		return result;
	}

	void Reset15(Tree sender)
	{
		if (!rst15)
			{
			return;
			}

		init15 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, sender, string.Empty, 0);
		rst15 = false;
	}

	/// <summary>
	/// Wait leaf with a float parameter of 1, where the other waits use 0.1.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		// Unit: []
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init16, sender, string.Empty, 1);

		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;

		init16 = (result == BehaveResult.Running ? false : true);

		switch (result)
			{
			case BehaveResult.Success:
				Reset16(sender);
				return result;
			case BehaveResult.Failure:
				Reset16(sender);
				return result;
			}

		return result;
	}

	void Reset16(Tree sender)
	{
		if (!rst16)
			{
			return;
			}

		init16 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 1);
		rst16 = false;
	}

	/// <summary>
	/// Ticks the referenced tree with the sender's agent and data, so that tree's leaves also
	/// dispatch through the sender. Any result other than Success or Failure is reported as
	/// Running, and the reference tree is reset only when it finishes or when Reset11 cascades into
	/// Reset17.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		// Reference

		BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result)
			{
			case BehaveResult.Success:
				Reset17(sender);
				return result;
			case BehaveResult.Failure:
				Reset17(sender);
				return result;
			}

		return BehaveResult.Running;
	}

	void Reset17(Tree sender)
	{
		if (!rst17)
			{
			return;
			}

		// Also relies on the sender's active agent and data; when this tree is the sender, Reset
		// sets both before cascading down here.
		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}

	/// <summary>
	/// The field initializer creates one referenced tree per instance of this tree, using its
	/// parameterless constructor.
	/// </summary>
	BTBehaviourLibraryPrehistoricT11 ref17 = new BTBehaviourLibraryPrehistoricT11();

	/// <summary>
	/// initN is true when leaf N's next TickAgent call starts its action; the priority node uses
	/// init2 to decide whether to select a branch again.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init12 = true;
	bool init13 = true;
	bool init14 = true;
	bool init15 = true;
	bool init16 = true;

	/// <summary>
	/// Sets the "nothing active" markers (-1 ids, an empty string, Unknown enum values), calls
	/// Core.Init and Init with the agent, and, when reflectAgent is true, hands the agent to
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT5(IAgent agent, bool reflectAgent)
		{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		Core.Init();

		Init(agent);

		if (reflectAgent)
			{
			ReflectForwards(agent);
			}
		}

	/// <summary>
	/// Equivalent to the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT5(IAgent agent)
		: this(agent, true)
		{
		}


	/// <summary>
	/// Calls only Core.Init. activeComponent and activeID stay 0 and activeStringParameter stays
	/// null, instead of the -1 and empty values set by the agent constructor.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT5()
		{
		Core.Init();
		}

	public override Type LibraryActions
		{ get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }

	public override bool TickActive
		{ get { return tickActive; } }

	public override int ActiveContext
		{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
		}

	public override float Frequency
		{ get { return 3; } }

	public override int ActiveID
		{ get { return activeID; } }

	public override string ActiveStringParameter
		{ get { return activeStringParameter; } }

	public override float ActiveFloatParameter
		{ get { return activeFloatParameter; } }

	public override IAgent ActiveAgent
		{ get { return activeAgent; } }

	public override object ActiveData
		{ get { return activeData; } }

	public override int LastTicked
		{ get { return lastTicked; } }

	/// <summary>
	/// Writing LastTickedAction or LastTickedDecorator also copies the value into lastTicked, so
	/// LastTicked reports whichever of the two was written last.
	/// </summary>
	public override int LastTickedAction
		{
		get { return (int)lastTickedAction; }
		set
			{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
			}
		}
	public override int LastTickedDecorator
		{
		get { return (int)lastTickedDecorator; }
		set
			{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
			}
		}

	public override float LastTickTime
		{ get { return lastTickTime; } }

	public override string Name
		{ get { return "FLYING/DragonAttack"; } }

	public override string ToString()
		{
		return Name;
		}

	public override int ActiveComponent
		{ get { return activeComponent; } }

	public override bool TickInit
		{ get { return init; } }

	public override Tree ActiveReferenceTree
		{ get { return activeReferenceTree; } }

	public override int DataSize
		{ get { return 189; } }
	public override bool DebugAvailable
		{ get { return false; } }
	public override byte[] AssetData
	{ get { return null; } }

	public override bool Plugged
		{ get { return true; } set { } }

	/// <summary>
	/// Called at the top of every TickN so that ActiveComponent names the node being run. Only
	/// component 17, the reference node, sets ActiveReferenceTree; every other id clears it.
	/// </summary>
	void SetActiveComponent(int id)
		{
		activeComponent = id;

		switch (id)
			{
			case 17:
				activeReferenceTree = ref17;
				break;
			default:
				activeReferenceTree = null;
				break;
			}
		}

	/// <summary>
	/// Entry point for each tick. It marks the tree as ticking, stores the agent and data where
	/// forwards and ref17 read them, timestamps the tick, and walks the tree from Tick0; afterwards
	/// it clears the agent and data again.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, Object data)
		{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// tickActive is already false here, so Reset does the work instead of deferring again,
		// using the same agent and data as this tick.
		if (resetRequest)
			{
			Reset(agent, sender, data);
			}

		return result;
		}

	/// <summary>
	/// When called during a tick, for example from a forward delegate, Reset only records
	/// resetRequest and Tick carries it out after the walk. Otherwise it sets the agent and data
	/// for the span of Reset0, so when this tree is the sender, ResetAgent's fallback
	/// sender.ActiveAgent.Reset has an agent to call. It then returns the last-ticked and context
	/// values to Unknown, leaving lastTicked as it is.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, Object data)
		{
		if (tickActive)
			{
			resetRequest = true;
			return;
			}
		else
			{
			resetRequest = false;
			}

		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		}

	/// <summary>
	/// Dispatches an action or decorator id. The id, init flag and parameters are stored first, so
	/// the delegate, which receives only the sender, can read them through ActiveID, TickInit and
	/// the Active*Parameter properties. For a known id, if init is true and the init forward
	/// returns Failure, the result is Failure and nothing else runs; otherwise the tick forward
	/// runs if one is set, else sender.ActiveAgent.Tick. A non-Failure result from the init forward
	/// is discarded.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
		{
		BehaveResult result = BehaveResult.Failure;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
			{
			case 8:
				result = (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFFly != null ? ATFFly(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 18:
				result = (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFStop != null ? ATFStop(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 17:
				result = (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFStartAnimation != null ? ATFStartAnimation(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 7:
				result = (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFEvadeTarget != null ? ATFEvadeTarget(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 11:
				result = (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFJump != null ? ATFJump(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 20:
				result = (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFWait != null ? ATFWait(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 2:
				result = (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFAttack != null ? ATFAttack(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 6:
				result = (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(ATFEnableBreath != null ? ATFEnableBreath(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 23:
				result = (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(DTFDuration != null ? DTFDuration(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			case 27:
				result = (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure ? BehaveResult.Failure :
					(DTFIfRandom != null ? DTFIfRandom(sender) : sender.ActiveAgent.Tick(sender)));
				break;
			// An id with no case is logged through Resources.LogError and fails without calling
			// any delegate or the agent.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
				result = BehaveResult.Failure;
				break;
			}

		// Cleared on the way out so later readers do not see this call's id or parameters;
		// this.init keeps its value.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
		}

	/// <summary>
	/// Counterpart of TickAgent for resets. A registered reset forward for the id replaces the
	/// agent's Reset and returns early; an id with no forward, or with no case at all, falls
	/// through to sender.ActiveAgent.Reset. Unlike TickAgent, an unknown id is not logged.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
		{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
			{
			case 8:
				if (ARFFly != null)
					{
					ARFFly(sender);
					activeID = -1;
					return;
					}
				break;
			case 18:
				if (ARFStop != null)
					{
					ARFStop(sender);
					activeID = -1;
					return;
					}
				break;
			case 17:
				if (ARFStartAnimation != null)
					{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
					}
				break;
			case 7:
				if (ARFEvadeTarget != null)
					{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
					}
				break;
			case 11:
				if (ARFJump != null)
					{
					ARFJump(sender);
					activeID = -1;
					return;
					}
				break;
			case 20:
				if (ARFWait != null)
					{
					ARFWait(sender);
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
			case 6:
				if (ARFEnableBreath != null)
					{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
					}
				break;
			case 23:
				if (DRFDuration != null)
					{
					DRFDuration(sender);
					activeID = -1;
					return;
					}
				break;
			case 27:
				if (DRFIfRandom != null)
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
		activeFloatParameter = 0;
		}

	/// <summary>
	/// Stores the init delegate for one of the ten known ids and overwrites any earlier one;
	/// passing null removes it, so TickAgent skips the check. Returns false only for an id with no
	/// case, and then changes no field.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
		{
		switch (id)
			{
			case 8:
				AIFFly = init;
				break;
			case 18:
				AIFStop = init;
				break;
			case 17:
				AIFStartAnimation = init;
				break;
			case 7:
				AIFEvadeTarget = init;
				break;
			case 11:
				AIFJump = init;
				break;
			case 20:
				AIFWait = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 6:
				AIFEnableBreath = init;
				break;
			case 23:
				DIFDuration = init;
				break;
			case 27:
				DIFIfRandom = init;
				break;
			default:
				return false;
			}
		return true;
		}

	/// <summary>
	/// Same id table as SetInitForward, for the delegate that replaces the agent's Tick; with null,
	/// TickAgent calls sender.ActiveAgent.Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
		{
		switch (id)
			{
			case 8:
				ATFFly = tick;
				break;
			case 18:
				ATFStop = tick;
				break;
			case 17:
				ATFStartAnimation = tick;
				break;
			case 7:
				ATFEvadeTarget = tick;
				break;
			case 11:
				ATFJump = tick;
				break;
			case 20:
				ATFWait = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 6:
				ATFEnableBreath = tick;
				break;
			case 23:
				DTFDuration = tick;
				break;
			case 27:
				DTFIfRandom = tick;
				break;
			default:
				return false;
			}
		return true;
		}

	/// <summary>
	/// Same id table again, for the delegate ResetAgent calls in place of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
		{
		switch (id)
			{
			case 8:
				ARFFly = reset;
				break;
			case 18:
				ARFStop = reset;
				break;
			case 17:
				ARFStartAnimation = reset;
				break;
			case 7:
				ARFEvadeTarget = reset;
				break;
			case 11:
				ARFJump = reset;
				break;
			case 20:
				ARFWait = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 6:
				ARFEnableBreath = reset;
				break;
			case 23:
				DRFDuration = reset;
				break;
			case 27:
				DRFIfRandom = reset;
				break;
			default:
				return false;
			}
		return true;
		}

	/// <summary>
	/// Passes each of the ten ids, paired with its action or decorator name, to the
	/// ReflectForwards(target, id, name) overload; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
		{
		if (target != null)
			{
			ReflectForwards(target, 8, "FlyAction");
			ReflectForwards(target, 18, "StopAction");
			ReflectForwards(target, 17, "StartAnimationAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
			ReflectForwards(target, 11, "JumpAction");
			ReflectForwards(target, 20, "WaitAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 6, "EnableBreathAction");
			ReflectForwards(target, 23, "DurationDecorator");
			ReflectForwards(target, 27, "IfRandomDecorator");
			}
		}

	/// <summary>
	/// Passes every one of the thirty forward fields by reference, together with target, to
	/// Resources.ClearDelegate, covering the init, tick and reset forwards of all ten ids.
	/// </summary>
	public override void ResetForwards(object target)
		{
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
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
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		}
}
