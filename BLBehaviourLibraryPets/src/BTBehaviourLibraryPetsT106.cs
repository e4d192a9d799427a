/*
 * Plays two actions in order for one agent: action 23 with the string "attack_1", then action 4
 * with "OnyxBlast". The second starts only after the first succeeds. Tick exposes the agent and
 * data and then drives the sequence through Tick0. Tick0 picks Tick1 or Tick2 from the cursor
 * idx0. Those call back into the sender tree's TickAgent, which runs the bound init and tick
 * delegates for the ID, or else the agent's own Tick. Reset rewinds the sequence through Reset0,
 * and each rst flag limits resetting to parts ticked since their last reset.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPetsT106 : Tree {
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	/// <summary>
	/// Sets the tracking fields to their idle values and initialises the runtime core and the base
	/// tree for the agent. It binds action delegates from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT106(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest) {}
	Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT106(IAgent agent) : this(agent, true) {
	}
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;
	internal BTBehaviourLibraryPetsT106() {
		Behave.Runtime.Core.Init();
	}
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting this also overwrites lastTicked, so LastTicked reports whichever of action or
	/// decorator was set most recently.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "PHOENIX/Blast"; } }
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 46; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	/// <summary>
	/// Every ID falls to the default branch, so the active reference tree is always cleared.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
		default:
			activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only while this call runs.
	/// tickActive makes a Reset issued during the tick wait, and that deferred reset runs here once
	/// the tick state is cleared.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult ret = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return ret;
	}
	/// <summary>
	/// While a tick is running, this only records the request. Otherwise it rewinds the sequence
	/// and sets the last ticked action, decorator and context back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// IDs 23 and 4 are handled; any other ID logs an error and fails. On the first tick of a run,
	/// the init delegate runs first, and only a Failure from it ends the call. Otherwise the result
	/// is the tick delegate's, or the sender's ActiveAgent.Tick when no tick delegate is bound.
	/// Example: init is true, the init delegate returns Success and the tick delegate returns
	/// Running, so the result is Running.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult ret = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case 23:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender ) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null) {
				ret = ATFStartAnimation(sender );
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 4:
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender ) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if (ATFAttackWizard != null) {
				ret = ATFAttackWizard(sender );
			}
			else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			ret = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return ret;
	}
	/// <summary>
	/// When a reset delegate is bound for ID 23 or 4, it is called and the method returns early,
	/// clearing only activeID. Otherwise, and for unknown IDs, the sender's ActiveAgent.Reset is
	/// used.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case 23:
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender );
				activeID = -1;
				return;
			}
			break;
		case 4:
			if (ARFAttackWizard != null) {
				ARFAttackWizard(sender );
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
	/// For IDs other than 23 and 4 this stores nothing and returns false; the tick and reset
	/// setters below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
		case 23:
			AIFStartAnimation = init;
			break;
		case 4:
			AIFAttackWizard = init;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
		case 23:
			ATFStartAnimation = tick;
			break;
		case 4:
			ATFAttackWizard = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case 23:
			ARFStartAnimation = reset;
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
	/// A null target is ignored. Otherwise each action ID is paired with its name for the base
	/// overload.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) {
			return;
		}
		ReflectForwards(target, 23, "StartAnimationAction");
		ReflectForwards(target, 4, "AttackWizardAction");
	}
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
	}
	/// <summary>
	/// idx0 is the sequence cursor: 0 runs step one, 1 runs step two, and 2 or more means finished.
	/// rst0 marks that Tick0 ran since the last Reset0.
	/// </summary>
	private int idx0;
	private bool rst0;
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult ret;
		switch(idx0) {
		case 0: ret = Tick1(sender); break;
		case 1: ret = Tick2(sender); break;
		default: return Success0(sender);
		}
		// A success advances the cursor and re-enters Tick0 at once, so the next step starts in
		// the same tick. Example: step one succeeds, idx0 becomes 1 and step two returns Running,
		// so Running is returned with idx0 still 1. When step two later succeeds, idx0 reaches 2
		// and Success0 rewinds it to 0.
		switch(ret) {
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2) {
				return Success0(sender);
			}
			switch(idx0-1) {
			case 0: return Tick0(sender );
			case 1: return Tick0(sender );
			}
			break;
		// A failing step fails the whole sequence and rewinds it, so the next tick starts again
		// from step one.
		case BehaveResult.Failure:
			return Failure0(sender);
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// This does nothing unless Tick0 ran since the last reset, so children are not reset twice.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	private BehaveResult Success0(Tree sender) {
		Reset0(sender);
		return BehaveResult.Success;
	}
	private BehaveResult Failure0(Tree sender) {
		Reset0(sender);
		return BehaveResult.Failure;
	}
	private bool rst1;
	/// <summary>
	/// init1 is true only on the first tick of a run. It turns false while the action returns
	/// Running and becomes true again once the action finishes or is reset.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult ret = sender.TickAgent(23, init1, sender, "attack_1", 0f);
		sender.LastTickedAction = 23;
		init1 = ret != BehaveResult.Running;
		switch(ret) {
		case BehaveResult.Success:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		case BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// This acts only if Tick1 ran since its last reset. Restoring init1 makes the next run call
	/// the init delegate again.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(23, sender, "attack_1", 0f);
		rst1 = false;
	}
	private bool rst2;
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult ret = sender.TickAgent(4, init2, sender, "OnyxBlast", 0f);
		sender.LastTickedAction = 4;
		init2 = ret != BehaveResult.Running;
		switch(ret) {
		case BehaveResult.Success:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// This resets action 4 and restores init2, but only when Tick2 ran since its last reset.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(4, sender, "OnyxBlast", 0f);
		rst2 = false;
	}
}
