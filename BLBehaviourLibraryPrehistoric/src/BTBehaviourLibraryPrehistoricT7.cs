/*
 * Runs one fixed behaviour tree, named "FLYING/DragonBehaviour", on the Behave runtime, advancing
 * it one step per Tick call. Tick stores the agent and data and enters Tick0. Tick0, Tick3, Tick5
 * and Tick9 are sequences; Tick2, Tick4, Tick6, Tick8, Tick10 and Tick12 gate a child behind a
 * decorator id; Tick1 runs one action; Tick7, Tick11, Tick13, Tick14 and Tick15 tick nested trees.
 * Leaves reach game code through sender.TickAgent and sender.ResetAgent, which call the per-id
 * init, tick and reset forwards stored by the Set*Forward methods or ReflectForwards, or else the
 * agent. Progress lives in idx, init and rst fields, and each ResetN only undoes a node ticked
 * since its last reset.
 */
using System;
using Behave.Runtime;
/// <summary>
/// All node progress is held in instance fields: sequence positions, init flags and reset flags.
/// Two runs that share one instance would therefore share their sequence positions and their
/// pending resets.
/// </summary>
public class BTBehaviourLibraryPrehistoricT7 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float parameter of the leaf TickAgent is dispatching. For the calls this tree makes it is 30
	/// while decorators 34 and 33 run and 0 otherwise, and TickAgent sets it back to 0 when it
	/// returns.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// Agent and data of the current Tick or Reset call. Both are null outside those calls, and
	/// nodes read them back through sender.ActiveAgent and sender.ActiveData.
	/// </summary>
	Behave.Runtime.IAgent activeAgent;
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time taken at the start of the latest Tick.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Holds whichever id was last written through the LastTickedAction or LastTickedDecorator
	/// setter, so it can be an action id or a decorator id.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only while Tick is running Tick0. Reset checks it so that it does not unwind nodes
	/// whose TickN methods are still on the call stack.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick. Tick performs the deferred Reset once Tick0 has
	/// returned, using the same agent, sender and data.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// The init flag of the latest TickAgent call, exposed through TickInit so a tick handler can
	/// tell a node's first tick from a continuation.
	/// </summary>
	bool init;
	/// <summary>
	/// One triple of delegates per action id. SetInitForward fills the first, SetTickForward the
	/// second and SetResetForward the third. Any of them may stay null, and TickAgent and
	/// ResetAgent then fall back to the agent itself.
	/// </summary>
	Behave.Runtime.TickForward AIFFly;
	Behave.Runtime.TickForward ATFFly;
	Behave.Runtime.ResetForward ARFFly;
	Behave.Runtime.TickForward AIFJump;
	Behave.Runtime.TickForward ATFJump;
	Behave.Runtime.ResetForward ARFJump;
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.TickForward AIFDragonSeekTarget;
	Behave.Runtime.TickForward ATFDragonSeekTarget;
	Behave.Runtime.ResetForward ARFDragonSeekTarget;
	Behave.Runtime.TickForward AIFSeekTarget;
	Behave.Runtime.TickForward ATFSeekTarget;
	Behave.Runtime.ResetForward ARFSeekTarget;
	Behave.Runtime.TickForward AIFStopFlying;
	Behave.Runtime.TickForward ATFStopFlying;
	Behave.Runtime.ResetForward ARFStopFlying;
	Behave.Runtime.TickForward AIFStop;
	Behave.Runtime.TickForward ATFStop;
	Behave.Runtime.ResetForward ARFStop;
	Behave.Runtime.TickForward AIFWait;
	Behave.Runtime.TickForward ATFWait;
	Behave.Runtime.ResetForward ARFWait;
	Behave.Runtime.TickForward AIFDieEffect;
	Behave.Runtime.TickForward ATFDieEffect;
	Behave.Runtime.ResetForward ARFDieEffect;
	Behave.Runtime.TickForward AIFNotifyDeath;
	Behave.Runtime.TickForward ATFNotifyDeath;
	Behave.Runtime.ResetForward ARFNotifyDeath;
	Behave.Runtime.TickForward AIFAdjustExperience;
	Behave.Runtime.TickForward ATFAdjustExperience;
	Behave.Runtime.ResetForward ARFAdjustExperience;
	Behave.Runtime.TickForward AIFDestroy;
	Behave.Runtime.TickForward ATFDestroy;
	Behave.Runtime.ResetForward ARFDestroy;
	Behave.Runtime.TickForward AIFEnableBreath;
	Behave.Runtime.TickForward ATFEnableBreath;
	Behave.Runtime.ResetForward ARFEnableBreath;
	Behave.Runtime.TickForward AIFWalkRandomDir;
	Behave.Runtime.TickForward ATFWalkRandomDir;
	Behave.Runtime.ResetForward ARFWalkRandomDir;
	Behave.Runtime.TickForward AIFFlyRandomDir;
	Behave.Runtime.TickForward ATFFlyRandomDir;
	Behave.Runtime.ResetForward ARFFlyRandomDir;
	Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	Behave.Runtime.TickForward AIFAttack;
	Behave.Runtime.TickForward ATFAttack;
	Behave.Runtime.ResetForward ARFAttack;
	Behave.Runtime.TickForward AIFEvadeTarget;
	Behave.Runtime.TickForward ATFEvadeTarget;
	Behave.Runtime.ResetForward ARFEvadeTarget;
	/// <summary>
	/// Decorator forwards use the same triple layout and the same dispatch rules as the action
	/// forwards above.
	/// </summary>
	Behave.Runtime.TickForward DIFIfRandom;
	Behave.Runtime.TickForward DTFIfRandom;
	Behave.Runtime.ResetForward DRFIfRandom;
	Behave.Runtime.TickForward DIFIfNotFlying;
	Behave.Runtime.TickForward DTFIfNotFlying;
	Behave.Runtime.ResetForward DRFIfNotFlying;
	Behave.Runtime.TickForward DIFIfFlying;
	Behave.Runtime.TickForward DTFIfFlying;
	Behave.Runtime.ResetForward DRFIfFlying;
	Behave.Runtime.TickForward DIFIfTargetHigh;
	Behave.Runtime.TickForward DTFIfTargetHigh;
	Behave.Runtime.ResetForward DRFIfTargetHigh;
	Behave.Runtime.TickForward DIFIfGrounded;
	Behave.Runtime.TickForward DTFIfGrounded;
	Behave.Runtime.ResetForward DRFIfGrounded;
	Behave.Runtime.TickForward DIFDuration;
	Behave.Runtime.TickForward DTFDuration;
	Behave.Runtime.ResetForward DRFDuration;
	Behave.Runtime.TickForward DIFWhileAlive;
	Behave.Runtime.TickForward DTFWhileAlive;
	Behave.Runtime.ResetForward DRFWhileAlive;
	Behave.Runtime.TickForward DIFWhileNotCreative;
	Behave.Runtime.TickForward DTFWhileNotCreative;
	Behave.Runtime.ResetForward DRFWhileNotCreative;
	Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	Behave.Runtime.TickForward DIFWhileTargetInRange;
	Behave.Runtime.TickForward DTFWhileTargetInRange;
	Behave.Runtime.ResetForward DRFWhileTargetInRange;
	/// <summary>
	/// Position in the Tick0 sequence: 0 runs Tick1, 1 runs Tick2 and 2 runs Tick15. Reset0 puts it
	/// back to 0.
	/// </summary>
	int idx0;
	/// <summary>
	/// Each rst flag is set when its TickN runs and cleared by its ResetN. A reset therefore calls
	/// ResetAgent or a nested Reset only for nodes ticked since the previous reset, and repeated
	/// resets do no extra work.
	/// </summary>
	bool rst0;
	bool rst1;
	bool rst2;
	/// <summary>
	/// Position in the Tick3 sequence: 0 for Tick4 and 1 for Tick14.
	/// </summary>
	int idx3;
	bool rst3;
	bool rst4;
	/// <summary>
	/// Position in the Tick5 sequence: 0 for Tick6 and 1 for Tick8.
	/// </summary>
	int idx5;
	bool rst5;
	bool rst6;
	bool rst7;
	bool rst8;
	/// <summary>
	/// Position in the Tick9 sequence: 0 for Tick10 and 1 for Tick12.
	/// </summary>
	int idx9;
	bool rst9;
	bool rst10;
	bool rst11;
	bool rst12;
	bool rst13;
	bool rst14;
	bool rst15;
	/// <summary>
	/// Sets every field to its starting value, initialises the runtime core and binds the tree to
	/// agent through base.Init. When reflectAgent is true it also looks up handler members on agent
	/// by name through ReflectForwards. With reflectAgent false no forward is set, so TickAgent and
	/// ResetAgent fall back to the agent's own Tick and Reset for every id until the caller
	/// registers forwards through the Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT7(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.@Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.@Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.@Unknown;
		// The init flags start true so that each gated node passes init on its first TickAgent
		// call.
		init1 = true;
		init2 = true;
		init4 = true;
		init6 = true;
		// Each reference node owns a fresh nested tree. ref7 and ref14 are two instances of the
		// same type and never share progress.
		ref7 = new BTBehaviourLibraryPrehistoricT13();
		init8 = true;
		init10 = true;
		ref11 = new BTBehaviourLibraryPrehistoricT8();
		init12 = true;
		ref13 = new BTBehaviourLibraryPrehistoricT9();
		ref14 = new BTBehaviourLibraryPrehistoricT13();
		ref15 = new BTBehaviourLibraryPrehistoricT10();
		Behave.Runtime.Core.Init();
		if (resetRequest)
		{
		}
		base.Init(agent);
		if (reflectAgent)
		{
			// ReflectForwards returns at once for a null agent, which leaves every forward unset.
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent true, so handlers are always looked
	/// up on agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT7(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// These initializers give the same defaults to the parameterless constructor, which sets
	/// nothing else. The two-argument constructor assigns the same values again.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.@Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.@Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.@Unknown;
	bool init1 = true;
	bool init2 = true;
	bool init4 = true;
	bool init6 = true;
	BTBehaviourLibraryPrehistoricT13 ref7 = new BTBehaviourLibraryPrehistoricT13();
	bool init8 = true;
	bool init10 = true;
	BTBehaviourLibraryPrehistoricT8 ref11 = new BTBehaviourLibraryPrehistoricT8();
	bool init12 = true;
	BTBehaviourLibraryPrehistoricT9 ref13 = new BTBehaviourLibraryPrehistoricT9();
	BTBehaviourLibraryPrehistoricT13 ref14 = new BTBehaviourLibraryPrehistoricT13();
	BTBehaviourLibraryPrehistoricT10 ref15 = new BTBehaviourLibraryPrehistoricT10();
	/// <summary>
	/// Only the field initializers and the runtime core setup run here. base.Init and
	/// ReflectForwards are not called, so no agent is bound and no forward is set.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT7()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// The enum type whose values name this library's action ids. LastTickedAction casts to and
	/// from the same enum.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}

	/// <summary>
	/// True only while Tick is inside Tick0.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	/// <summary>
	/// Stored as a ContextType but exchanged as an int. The setter casts without a range check, and
	/// Reset puts the value back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}

		set
		{
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}

	/// <summary>
	/// Returns a fixed value; nothing in this class reads it.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3F;
		}
	}

	/// <summary>
	/// The id being dispatched by TickAgent or ResetAgent; it is -1 once either returns.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	/// <summary>
	/// Set for each dispatch: "false" while Tick1 dispatches action 6, and empty for every
	/// decorator in this tree. TickAgent clears it to empty afterwards.
	/// </summary>
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	/// <summary>
	/// For example, 30 while Tick6 or Tick8 dispatch decorators 34 and 33, and 0 otherwise.
	/// </summary>
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	/// <summary>
	/// Non-null only during Tick and Reset. Nodes pass sender.ActiveAgent on to nested trees and to
	/// the fallback calls in TickAgent and ResetAgent.
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	/// <summary>
	/// Same lifetime as ActiveAgent; nested trees receive sender.ActiveData.
	/// </summary>
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	/// <summary>
	/// For example, after Tick1 writes action 6 and Tick2 then writes decorator 29, this returns
	/// 29.
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	/// <summary>
	/// Writing this also overwrites LastTicked. The getters of LastTicked and LastTickedAction
	/// therefore agree until a decorator is written.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}

		set
		{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Writing this also overwrites LastTicked. The decorator nodes write it right after each
	/// dispatch, before they act on the result.
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}

		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Updated only by Tick, not by Reset.
	/// </summary>
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	/// <summary>
	/// ToString returns the same value.
	/// </summary>
	public override string Name
	{
		get
		{
			return "FLYING/DragonBehaviour";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// The last node number passed to SetActiveComponent. It is not restored when a child returns,
	/// so after Tick6 calls Tick7 it stays 7 until another node starts.
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	/// <summary>
	/// Returns the init flag of the most recent TickAgent call, which stays set after that call
	/// ends.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}

	/// <summary>
	/// The nested tree of the active component, or null when that component is not a reference
	/// node.
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	/// <summary>
	/// Fixed value reported to the runtime; this class does not use it.
	/// </summary>
	public override int DataSize
	{
		get
		{
			return 1372;
		}
	}

	/// <summary>
	/// This tree offers no debug data and, below, no asset bytes.
	/// </summary>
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
	/// Always reports true; the setter ignores the value it is given.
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
	/// Records which node is running. For nodes 7, 11, 13, 14 and 15 it exposes their nested tree
	/// through ActiveReferenceTree; any other id sets it to null, so no reference tree is reported
	/// while a sequence or decorator node is active.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case (7):
			{
				activeReferenceTree = ref7;
				break;
			}
			case (11):
			{
				activeReferenceTree = ref11;
				break;
			}
			case (13):
			{
				activeReferenceTree = ref13;
				break;
			}
			case (14):
			{
				activeReferenceTree = ref14;
				break;
			}
			case (15):
			{
				activeReferenceTree = ref15;
				break;
			}
			default:
			{
				activeReferenceTree = null;
				break;
			}
		}
	}

	/// <summary>
	/// Runs one step of the tree for agent. The agent and data are stored only for the length of
	/// Tick0 so that nodes and handlers can reach them, then cleared. tickActive is cleared before
	/// the deferred reset runs; otherwise Reset would only set resetRequest again and return.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Time is sampled before any node runs, so every handler in this step sees the same
		// LastTickTime.
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult __result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by a handler during Tick0 is carried out here. The result of this step
		// is still returned unchanged, even though the nodes behind it have now been reset.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return __result;
	}

	/// <summary>
	/// Unwinds every node that was ticked and forgets the last ticked action, decorator and
	/// context. Called during a tick, it only records the request. For example, a reset inside
	/// Tick1 would set idx0 to 0, and Tick0 would then raise it to 1 when Tick1 returned Success.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing when rst0 is false, that is, when the tree was not ticked since its
		// last reset.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.@Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.@Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.@Unknown;
	}

	/// <summary>
	/// Dispatches a leaf by id. When init is true and an init forward exists, that forward runs
	/// first: Failure ends the call with Failure, while Success or Running goes on to the tick
	/// forward in the same call. Without a tick forward, the agent's own Tick is used through
	/// sender.ActiveAgent. For example, for id 6 from Tick1, a Running result makes Tick1 pass init
	/// false next time, so only the tick forward runs.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult __result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		// Kept after the call so that TickInit still reports it.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Every case below follows the same pattern with its own forwards. Action ids lie between
		// 1 and 21 and decorator ids between 23 and 34, with gaps.
		switch (id)
		{
			case (8):
			{
				if (init && AIFFly != null)
				{
					// A failing init forward skips the tick step entirely for this call.
					if (AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFFly != null)
					{
						__result = ATFFly(sender);
					}
					else
					{
						// No tick forward is registered, so the agent ticks itself with sender,
						// and its result becomes the node's result.
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFFly != null)
				{
					// Continuation tick, or no init forward: only the tick step runs.
					__result = ATFFly(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (11):
			{
				if (init && AIFJump != null)
				{
					if (AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFJump != null)
					{
						__result = ATFJump(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFJump != null)
				{
					__result = ATFJump(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (17):
			{
				if (init && AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFStartAnimation != null)
					{
						__result = ATFStartAnimation(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFStartAnimation != null)
				{
					__result = ATFStartAnimation(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (5):
			{
				if (init && AIFDragonSeekTarget != null)
				{
					if (AIFDragonSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFDragonSeekTarget != null)
					{
						__result = ATFDragonSeekTarget(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFDragonSeekTarget != null)
				{
					__result = ATFDragonSeekTarget(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (15):
			{
				if (init && AIFSeekTarget != null)
				{
					if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFSeekTarget != null)
					{
						__result = ATFSeekTarget(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFSeekTarget != null)
				{
					__result = ATFSeekTarget(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (19):
			{
				if (init && AIFStopFlying != null)
				{
					if (AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFStopFlying != null)
					{
						__result = ATFStopFlying(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFStopFlying != null)
				{
					__result = ATFStopFlying(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (18):
			{
				if (init && AIFStop != null)
				{
					if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFStop != null)
					{
						__result = ATFStop(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFStop != null)
				{
					__result = ATFStop(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (20):
			{
				if (init && AIFWait != null)
				{
					if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFWait != null)
					{
						__result = ATFWait(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFWait != null)
				{
					__result = ATFWait(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (4):
			{
				if (init && AIFDieEffect != null)
				{
					if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFDieEffect != null)
					{
						__result = ATFDieEffect(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFDieEffect != null)
				{
					__result = ATFDieEffect(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (13):
			{
				if (init && AIFNotifyDeath != null)
				{
					if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFNotifyDeath != null)
					{
						__result = ATFNotifyDeath(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFNotifyDeath != null)
				{
					__result = ATFNotifyDeath(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (1):
			{
				if (init && AIFAdjustExperience != null)
				{
					if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFAdjustExperience != null)
					{
						__result = ATFAdjustExperience(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFAdjustExperience != null)
				{
					__result = ATFAdjustExperience(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (3):
			{
				if (init && AIFDestroy != null)
				{
					if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFDestroy != null)
					{
						__result = ATFDestroy(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFDestroy != null)
				{
					__result = ATFDestroy(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (6):
			{
				if (init && AIFEnableBreath != null)
				{
					if (AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFEnableBreath != null)
					{
						__result = ATFEnableBreath(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFEnableBreath != null)
				{
					__result = ATFEnableBreath(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (21):
			{
				if (init && AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFWalkRandomDir != null)
					{
						__result = ATFWalkRandomDir(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFWalkRandomDir != null)
				{
					__result = ATFWalkRandomDir(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (9):
			{
				if (init && AIFFlyRandomDir != null)
				{
					if (AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFFlyRandomDir != null)
					{
						__result = ATFFlyRandomDir(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFFlyRandomDir != null)
				{
					__result = ATFFlyRandomDir(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (10):
			{
				if (init && AIFFlyRandomDirHorisontal != null)
				{
					if (AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFFlyRandomDirHorisontal != null)
					{
						__result = ATFFlyRandomDirHorisontal(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					__result = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (2):
			{
				if (init && AIFAttack != null)
				{
					if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFAttack != null)
					{
						__result = ATFAttack(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFAttack != null)
				{
					__result = ATFAttack(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (7):
			{
				if (init && AIFEvadeTarget != null)
				{
					if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFEvadeTarget != null)
					{
						__result = ATFEvadeTarget(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (ATFEvadeTarget != null)
				{
					__result = ATFEvadeTarget(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (27):
			{
				if (init && DIFIfRandom != null)
				{
					if (DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFIfRandom != null)
					{
						__result = DTFIfRandom(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFIfRandom != null)
				{
					__result = DTFIfRandom(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (26):
			{
				if (init && DIFIfNotFlying != null)
				{
					if (DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFIfNotFlying != null)
					{
						__result = DTFIfNotFlying(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFIfNotFlying != null)
				{
					__result = DTFIfNotFlying(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (24):
			{
				if (init && DIFIfFlying != null)
				{
					if (DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFIfFlying != null)
					{
						__result = DTFIfFlying(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFIfFlying != null)
				{
					__result = DTFIfFlying(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (28):
			{
				if (init && DIFIfTargetHigh != null)
				{
					if (DIFIfTargetHigh(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFIfTargetHigh != null)
					{
						__result = DTFIfTargetHigh(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFIfTargetHigh != null)
				{
					__result = DTFIfTargetHigh(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (25):
			{
				if (init && DIFIfGrounded != null)
				{
					if (DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFIfGrounded != null)
					{
						__result = DTFIfGrounded(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFIfGrounded != null)
				{
					__result = DTFIfGrounded(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (23):
			{
				if (init && DIFDuration != null)
				{
					if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFDuration != null)
					{
						__result = DTFDuration(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFDuration != null)
				{
					__result = DTFDuration(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (29):
			{
				if (init && DIFWhileAlive != null)
				{
					if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFWhileAlive != null)
					{
						__result = DTFWhileAlive(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFWhileAlive != null)
				{
					__result = DTFWhileAlive(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (31):
			{
				if (init && DIFWhileNotCreative != null)
				{
					if (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFWhileNotCreative != null)
					{
						__result = DTFWhileNotCreative(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFWhileNotCreative != null)
				{
					__result = DTFWhileNotCreative(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (34):
			{
				if (init && DIFWhileTargetNotInRange != null)
				{
					if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFWhileTargetNotInRange != null)
					{
						__result = DTFWhileTargetNotInRange(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFWhileTargetNotInRange != null)
				{
					__result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (33):
			{
				if (init && DIFWhileTargetInRange != null)
				{
					if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						__result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFWhileTargetInRange != null)
					{
						__result = DTFWhileTargetInRange(sender);
					}
					else
					{
						__result = sender.ActiveAgent.Tick(sender);
					}
				}
				else if (DTFWhileTargetInRange != null)
				{
					__result = DTFWhileTargetInRange(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			default:
			{
				// Unknown ids are logged and count as Failure. Ids 12, 14, 16, 22, 30 and 32, and
				// anything outside 1 to 34, end up here.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
				__result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// Because these are cleared after dispatch, ActiveID, ActiveStringParameter and
		// ActiveFloatParameter only carry meaning inside a handler call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;
		return __result;
	}

	/// <summary>
	/// Resets one leaf by id. A registered reset forward handles it alone; otherwise the agent's
	/// own Reset is called with sender. Unlike TickAgent, an unknown id is not logged and also
	/// reaches the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (8):
			{
				if (ARFFly != null)
				{
					// The reset forward replaces the agent fallback; the agent's Reset is not
					// called for this id.
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (11):
			{
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (17):
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (5):
			{
				if (ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (15):
			{
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (19):
			{
				if (ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (18):
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (20):
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (4):
			{
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (13):
			{
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (1):
			{
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (3):
			{
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (6):
			{
				if (ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (21):
			{
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (9):
			{
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (10):
			{
				if (ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (2):
			{
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (7):
			{
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (27):
			{
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (26):
			{
				if (DRFIfNotFlying != null)
				{
					DRFIfNotFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (24):
			{
				if (DRFIfFlying != null)
				{
					DRFIfFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (28):
			{
				if (DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (25):
			{
				if (DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (23):
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (29):
			{
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (31):
			{
				if (DRFWhileNotCreative != null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (34):
			{
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (33):
			{
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// Reached when no reset forward is registered for the id or the id is not listed, so every
		// reset reaches either a forward or the agent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;
	}

	/// <summary>
	/// Stores an init forward for id. A false return means the id is unknown here and nothing was
	/// stored. Passing null clears the slot, and TickAgent then skips the init step for that id.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case (8):
			{
				AIFFly = init;
				break;
			}
			case (11):
			{
				AIFJump = init;
				break;
			}
			case (17):
			{
				AIFStartAnimation = init;
				break;
			}
			case (5):
			{
				AIFDragonSeekTarget = init;
				break;
			}
			case (15):
			{
				AIFSeekTarget = init;
				break;
			}
			case (19):
			{
				AIFStopFlying = init;
				break;
			}
			case (18):
			{
				AIFStop = init;
				break;
			}
			case (20):
			{
				AIFWait = init;
				break;
			}
			case (4):
			{
				AIFDieEffect = init;
				break;
			}
			case (13):
			{
				AIFNotifyDeath = init;
				break;
			}
			case (1):
			{
				AIFAdjustExperience = init;
				break;
			}
			case (3):
			{
				AIFDestroy = init;
				break;
			}
			case (6):
			{
				AIFEnableBreath = init;
				break;
			}
			case (21):
			{
				AIFWalkRandomDir = init;
				break;
			}
			case (9):
			{
				AIFFlyRandomDir = init;
				break;
			}
			case (10):
			{
				AIFFlyRandomDirHorisontal = init;
				break;
			}
			case (2):
			{
				AIFAttack = init;
				break;
			}
			case (7):
			{
				AIFEvadeTarget = init;
				break;
			}
			case (27):
			{
				DIFIfRandom = init;
				break;
			}
			case (26):
			{
				DIFIfNotFlying = init;
				break;
			}
			case (24):
			{
				DIFIfFlying = init;
				break;
			}
			case (28):
			{
				DIFIfTargetHigh = init;
				break;
			}
			case (25):
			{
				DIFIfGrounded = init;
				break;
			}
			case (23):
			{
				DIFDuration = init;
				break;
			}
			case (29):
			{
				DIFWhileAlive = init;
				break;
			}
			case (31):
			{
				DIFWhileNotCreative = init;
				break;
			}
			case (34):
			{
				DIFWhileTargetNotInRange = init;
				break;
			}
			case (33):
			{
				DIFWhileTargetInRange = init;
				break;
			}
			default:
			{
				// The id is unknown to this tree; no field changes.
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Uses the same id mapping as SetInitForward, for tick forwards. A stored null makes TickAgent
	/// fall back to the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case (8):
			{
				ATFFly = tick;
				break;
			}
			case (11):
			{
				ATFJump = tick;
				break;
			}
			case (17):
			{
				ATFStartAnimation = tick;
				break;
			}
			case (5):
			{
				ATFDragonSeekTarget = tick;
				break;
			}
			case (15):
			{
				ATFSeekTarget = tick;
				break;
			}
			case (19):
			{
				ATFStopFlying = tick;
				break;
			}
			case (18):
			{
				ATFStop = tick;
				break;
			}
			case (20):
			{
				ATFWait = tick;
				break;
			}
			case (4):
			{
				ATFDieEffect = tick;
				break;
			}
			case (13):
			{
				ATFNotifyDeath = tick;
				break;
			}
			case (1):
			{
				ATFAdjustExperience = tick;
				break;
			}
			case (3):
			{
				ATFDestroy = tick;
				break;
			}
			case (6):
			{
				ATFEnableBreath = tick;
				break;
			}
			case (21):
			{
				ATFWalkRandomDir = tick;
				break;
			}
			case (9):
			{
				ATFFlyRandomDir = tick;
				break;
			}
			case (10):
			{
				ATFFlyRandomDirHorisontal = tick;
				break;
			}
			case (2):
			{
				ATFAttack = tick;
				break;
			}
			case (7):
			{
				ATFEvadeTarget = tick;
				break;
			}
			case (27):
			{
				DTFIfRandom = tick;
				break;
			}
			case (26):
			{
				DTFIfNotFlying = tick;
				break;
			}
			case (24):
			{
				DTFIfFlying = tick;
				break;
			}
			case (28):
			{
				DTFIfTargetHigh = tick;
				break;
			}
			case (25):
			{
				DTFIfGrounded = tick;
				break;
			}
			case (23):
			{
				DTFDuration = tick;
				break;
			}
			case (29):
			{
				DTFWhileAlive = tick;
				break;
			}
			case (31):
			{
				DTFWhileNotCreative = tick;
				break;
			}
			case (34):
			{
				DTFWhileTargetNotInRange = tick;
				break;
			}
			case (33):
			{
				DTFWhileTargetInRange = tick;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Uses the same id mapping, for reset forwards. A stored null makes ResetAgent fall back to
	/// the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case (8):
			{
				ARFFly = reset;
				break;
			}
			case (11):
			{
				ARFJump = reset;
				break;
			}
			case (17):
			{
				ARFStartAnimation = reset;
				break;
			}
			case (5):
			{
				ARFDragonSeekTarget = reset;
				break;
			}
			case (15):
			{
				ARFSeekTarget = reset;
				break;
			}
			case (19):
			{
				ARFStopFlying = reset;
				break;
			}
			case (18):
			{
				ARFStop = reset;
				break;
			}
			case (20):
			{
				ARFWait = reset;
				break;
			}
			case (4):
			{
				ARFDieEffect = reset;
				break;
			}
			case (13):
			{
				ARFNotifyDeath = reset;
				break;
			}
			case (1):
			{
				ARFAdjustExperience = reset;
				break;
			}
			case (3):
			{
				ARFDestroy = reset;
				break;
			}
			case (6):
			{
				ARFEnableBreath = reset;
				break;
			}
			case (21):
			{
				ARFWalkRandomDir = reset;
				break;
			}
			case (9):
			{
				ARFFlyRandomDir = reset;
				break;
			}
			case (10):
			{
				ARFFlyRandomDirHorisontal = reset;
				break;
			}
			case (2):
			{
				ARFAttack = reset;
				break;
			}
			case (7):
			{
				ARFEvadeTarget = reset;
				break;
			}
			case (27):
			{
				DRFIfRandom = reset;
				break;
			}
			case (26):
			{
				DRFIfNotFlying = reset;
				break;
			}
			case (24):
			{
				DRFIfFlying = reset;
				break;
			}
			case (28):
			{
				DRFIfTargetHigh = reset;
				break;
			}
			case (25):
			{
				DRFIfGrounded = reset;
				break;
			}
			case (23):
			{
				DRFDuration = reset;
				break;
			}
			case (29):
			{
				DRFWhileAlive = reset;
				break;
			}
			case (31):
			{
				DRFWhileNotCreative = reset;
				break;
			}
			case (34):
			{
				DRFWhileTargetNotInRange = reset;
				break;
			}
			case (33):
			{
				DRFWhileTargetInRange = reset;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// For each of the 28 ids, passes the base class the id and a member name such as "FlyAction"
	/// or "IfRandomDecorator", so that matching members on target can be bound as forwards. A null
	/// target changes nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		// The ids here match the cases in TickAgent, ResetAgent and the Set*Forward methods; a new
		// id must be added to all of them.
		base.ReflectForwards(target, 8, "FlyAction");
		base.ReflectForwards(target, 11, "JumpAction");
		base.ReflectForwards(target, 17, "StartAnimationAction");
		base.ReflectForwards(target, 5, "DragonSeekTargetAction");
		base.ReflectForwards(target, 15, "SeekTargetAction");
		base.ReflectForwards(target, 19, "StopFlyingAction");
		base.ReflectForwards(target, 18, "StopAction");
		base.ReflectForwards(target, 20, "WaitAction");
		base.ReflectForwards(target, 4, "DieEffectAction");
		base.ReflectForwards(target, 13, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 3, "DestroyAction");
		base.ReflectForwards(target, 6, "EnableBreathAction");
		base.ReflectForwards(target, 21, "WalkRandomDirAction");
		base.ReflectForwards(target, 9, "FlyRandomDirAction");
		base.ReflectForwards(target, 10, "FlyRandomDirHorisontalAction");
		base.ReflectForwards(target, 2, "AttackAction");
		base.ReflectForwards(target, 7, "EvadeTargetAction");
		base.ReflectForwards(target, 27, "IfRandomDecorator");
		base.ReflectForwards(target, 26, "IfNotFlyingDecorator");
		base.ReflectForwards(target, 24, "IfFlyingDecorator");
		base.ReflectForwards(target, 28, "IfTargetHighDecorator");
		base.ReflectForwards(target, 25, "IfGroundedDecorator");
		base.ReflectForwards(target, 23, "DurationDecorator");
		base.ReflectForwards(target, 29, "WhileAliveDecorator");
		base.ReflectForwards(target, 31, "WhileNotCreativeDecorator");
		base.ReflectForwards(target, 34, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target, 33, "WhileTargetInRangeDecorator");
	}

	/// <summary>
	/// Passes each of the 84 forward fields by reference, together with target, to
	/// Resources.ClearDelegate, so the helper can replace the stored delegate. The fields are
	/// handled one id at a time: init, then tick, then reset.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// Root sequence of three children: Tick1, then Tick2, then Tick15. At most one child finishes
	/// per call, because a child's Success advances idx0 and returns Running. A Failure from any
	/// child resets the whole sequence and fails. For example, on the first call Tick1 succeeds,
	/// idx0 becomes 1 and Running is returned; when Tick15 later succeeds, idx0 reaches 3, Reset0
	/// runs and the tree returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		// Component 0 is not a reference node, so ActiveReferenceTree becomes null here.
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult __result;
		switch (idx0)
		{
			case (0):
			{
				__result = Tick1(sender);
				break;
			}
			case (1):
			{
				__result = Tick2(sender);
				break;
			}
			case (2):
			{
				__result = Tick15(sender);
				break;
			}
			// An out-of-range index is treated as a finished sequence: the sequence resets and
			// reports Success.
			default:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx0 = idx0 + 1;
				if (idx0 >= 3)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
				{
					if (idx0 - 1 == 2)
					{
						return Tick0(sender);
					}
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// A Running child leaves idx0 where it is, so the same child is ticked again on the next
		// call.
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Puts the sequence back on its first child and resets all three children. Each child reset
	/// does nothing unless that child was ticked since its own last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset15(sender);
		rst0 = false;
	}

	/// <summary>
	/// Runs action 6 with the string parameter "false". init1 is recomputed after each dispatch, so
	/// only the first tick after a completed or reset run sends init true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(6, init1, sender, "false", 0F);
		// Recorded after the call, so during the dispatch LastTickedAction still holds the
		// previous value.
		sender.LastTickedAction = (int)6;
		// For example, Running gives init1 false for the next tick. Success or Failure also sets
		// it to true through Reset1.
		init1 = (__result != Behave.Runtime.BehaveResult.Running);
		if (__result == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (__result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Sets the init flag back to true and lets sender reset action 6 with the same parameters it
	/// was ticked with.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(6, sender, "false", 0F);
		rst1 = false;
	}

	/// <summary>
	/// Gates Tick3 behind decorator 29. Decorator Success ticks the child and returns the child's
	/// finished result. Decorator Failure skips the child and reports Success. Any other result
	/// ticks the child anyway and restarts it whenever it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(29, init2, sender, string.Empty, 0F);
		sender.LastTickedDecorator = (int)29;
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick3(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset2(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
						
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset2(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
						
				}
				// The child is still running, so init2 goes false and the decorator's init forward
				// is not called again on the next tick.
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset2(sender);
				// If decorator 29 fails, Tick2 reports Success, so Tick0 moves on to Tick15
				// instead of failing the tree.
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				// The decorator is still Running, so the child is ticked anyway. When the child
				// finishes, only the child is reset: it starts again from its first step next
				// tick, its result is dropped, and Tick2 keeps returning Running.
				switch (Tick3(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset3(sender);
						break;
					}
						
				}
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 29 through sender before its child. init2 goes back to true so the next
	/// entry passes init again.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(29, sender, string.Empty, 0F);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Sequence of Tick4 then Tick14, one child per successful step. idx3 reaching 2 ends it with
	/// Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult __result;
		switch (idx3)
		{
			case (0):
			{
				__result = Tick4(sender);
				break;
			}
			case (1):
			{
				__result = Tick14(sender);
				break;
			}
			default:
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx3 = idx3 + 1;
				if (idx3 >= 2)
				{
					Reset3(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Tick4 has succeeded and Tick14 has not started; Tick14 first runs on the next
				// call.
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets both children; each does nothing unless it was ticked since its last reset.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		idx3 = 0;
		Reset4(sender);
		Reset14(sender);
		rst3 = false;
	}

	/// <summary>
	/// Gates Tick5 behind decorator 31 with the same rules as Tick2. Failure from the decorator
	/// becomes Success, and a Running decorator keeps restarting the child each time it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(31, init4, sender, string.Empty, 0F);
		sender.LastTickedDecorator = (int)31;
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
						
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
						
				}
				init4 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset4(sender);
				// Decorator 31 failing counts as success, so Tick3 moves on to Tick14.
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch (Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset5(sender);
						break;
					}
						
				}
				init4 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 31 first and then the Tick5 sequence below it.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(31, sender, string.Empty, 0F);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Sequence of Tick6 then Tick8. A Failure from either resets the sequence, which makes Tick4
	/// fail unless decorator 31 is still Running, in which case Tick4 restarts it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult __result;
		switch (idx5)
		{
			case (0):
			{
				__result = Tick6(sender);
				break;
			}
			case (1):
			{
				__result = Tick8(sender);
				break;
			}
			default:
			{
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx5 = idx5 + 1;
				if (idx5 >= 2)
				{
					Reset5(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		idx5 = 0;
		Reset6(sender);
		Reset8(sender);
		rst5 = false;
	}

	/// <summary>
	/// Gates the nested tree ref7 behind decorator 34, passing 30 as the float parameter on both
	/// tick and reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(34, init6, sender, string.Empty, 30F);
		sender.LastTickedDecorator = (int)34;
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
						
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
						
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset6(sender);
				// Decorator 34 failing counts as success, so Tick5 moves on to Tick8.
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch (Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset7(sender);
						break;
					}
						
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// The reset sends decorator 34 the same 30 it was ticked with, so a reset handler sees the
	/// same ActiveFloatParameter.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(34, sender, string.Empty, 30F);
		Reset7(sender);
		rst6 = false;
	}

	/// <summary>
	/// Ticks the nested tree ref7 with sender's agent, sender itself and sender's data. A Running
	/// result leaves ref7 untouched so it resumes next tick; a finished run is reset at once so
	/// that the next entry starts fresh.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult __result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref7 only if this node ticked it since its last reset.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}

	/// <summary>
	/// Gates the Tick9 sequence behind decorator 33, with 30 as the float parameter, using the same
	/// rules as the other decorator nodes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(33, init8, sender, string.Empty, 30F);
		sender.LastTickedDecorator = (int)33;
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick9(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset8(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
						
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset8(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
						
				}
				init8 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset8(sender);
				// Decorator 33 failing counts as success, which completes the Tick5 sequence.
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch (Tick9(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset9(sender);
						break;
					}
						
				}
				init8 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 33, with the same parameters, before the Tick9 sequence.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(33, sender, string.Empty, 30F);
		Reset9(sender);
		rst8 = false;
	}

	/// <summary>
	/// Sequence of Tick10 then Tick12. idx9 reaching 2 ends it with Success, and a Failure from
	/// either child resets it and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult __result;
		switch (idx9)
		{
			case (0):
			{
				__result = Tick10(sender);
				break;
			}
			case (1):
			{
				__result = Tick12(sender);
				break;
			}
			default:
			{
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx9 = idx9 + 1;
				if (idx9 >= 2)
				{
					Reset9(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets both children; each does nothing unless it was ticked since its last reset.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender)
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

	/// <summary>
	/// Gates the nested tree ref11 behind decorator 26, with the same Failure-as-Success and
	/// restart-while-Running rules as Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(26, init10, sender, string.Empty, 0F);
		sender.LastTickedDecorator = (int)26;
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick11(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset10(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
						
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset10(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
						
				}
				init10 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset10(sender);
				// Decorator 26 failing counts as success, so Tick9 moves on to Tick12.
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch (Tick11(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset11(sender);
						break;
					}
						
				}
				init10 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 26, then ref11 through Reset11.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(26, sender, string.Empty, 0F);
		Reset11(sender);
		rst10 = false;
	}

	/// <summary>
	/// Ticks the nested tree ref11 with sender's agent and data. It is reset only once it reports
	/// Success or Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult __result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref11 only if this node ticked it since its last reset.
	/// </summary>
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst11 = false;
	}

	/// <summary>
	/// Gates the nested tree ref13 behind decorator 24, using the same rules as the other decorator
	/// nodes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(24, init12, sender, string.Empty, 0F);
		sender.LastTickedDecorator = (int)24;
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick13(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset12(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
						
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset12(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
						
				}
				init12 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset12(sender);
				// Decorator 24 failing counts as success, which completes the Tick9 sequence.
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch (Tick13(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset13(sender);
						break;
					}
						
				}
				init12 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 24, then ref13 through Reset13.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(24, sender, string.Empty, 0F);
		Reset13(sender);
		rst12 = false;
	}

	/// <summary>
	/// Ticks the nested tree ref13 with sender's agent and data. A Running result passes through
	/// without a reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult __result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref13 only if this node ticked it since its last reset.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// Second step of the Tick3 sequence: ticks ref14, a separate instance of the same type as
	/// ref7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult __result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref14 only if this node ticked it since its last reset.
	/// </summary>
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}

	/// <summary>
	/// Last step of the root sequence. Its Success takes idx0 to 3, which completes the whole tree
	/// with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult __result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (__result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset15(sender);
				// A Failure here makes Tick0 reset everything and fail the whole tree.
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref15 only if this node ticked it since its last reset.
	/// </summary>
	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}
}
