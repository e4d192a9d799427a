using System;
using Behave.Runtime;
using static BLBehaviourLibraryPrehistoric;

// Auto-generated, do not edit.
// Behaviour Library for Unity
// Type: Tree
// Behaviour library: BehaviourLibraryPrehistoric
// Behaviour name: HydraChooseAttack

public class BTBehaviourLibraryPrehistoricT44 : Behave.Runtime.Tree
{
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;

	internal BTBehaviourLibraryPrehistoricT44(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = ContextType.Unknown;
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		init0 = true;
		ref1 = new BTBehaviourLibraryPrehistoricT41();
		ref3 = new BTBehaviourLibraryPrehistoricT41();
		ref4 = new BTBehaviourLibraryPrehistoricT41();
		ref6 = new BTBehaviourLibraryPrehistoricT41();
		ref7 = new BTBehaviourLibraryPrehistoricT41();
		ref8 = new BTBehaviourLibraryPrehistoricT41();
		Behave.Runtime.Core.Init();
		if (resetRequest)
		{
		}

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT44(Behave.Runtime.IAgent agent) : this (agent, true)
	{}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private ContextType activeContext = ContextType.Unknown;
	private ActionType lastTickedAction = ActionType.Unknown;
	private DecoratorType lastTickedDecorator = DecoratorType.Unknown;
	private	bool init0 = true;
	private BTBehaviourLibraryPrehistoricT41 ref1 = new BTBehaviourLibraryPrehistoricT41();
	private BTBehaviourLibraryPrehistoricT41 ref3 = new BTBehaviourLibraryPrehistoricT41();
	private BTBehaviourLibraryPrehistoricT41 ref4 = new BTBehaviourLibraryPrehistoricT41();
	private BTBehaviourLibraryPrehistoricT41 ref6 = new BTBehaviourLibraryPrehistoricT41();
	private BTBehaviourLibraryPrehistoricT41 ref7 = new BTBehaviourLibraryPrehistoricT41();
	private BTBehaviourLibraryPrehistoricT41 ref8 = new BTBehaviourLibraryPrehistoricT41();

	internal BTBehaviourLibraryPrehistoricT44()
	{
		Behave.Runtime.Core.Init();
	}

	#region Public properties
	/// <inheritdoc/>
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
	}
	/// <inheritdoc/>
	public override bool TickActive
	{
		get { return tickActive; }
	}
	/// <inheritdoc/>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (ContextType)value; }
	}
	/// <inheritdoc/>
	public override float Frequency
	{
		get { return 3f; }
	}
	/// <inheritdoc/>
	public override int ActiveID
	{
		get { return activeID; }
	}
	/// <inheritdoc/>
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	/// <inheritdoc/>
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	/// <inheritdoc/>
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	/// <inheritdoc/>
	public override object ActiveData
	{
		get { return activeData; }
	}
	/// <inheritdoc/>
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	/// <inheritdoc/>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set
		{
			lastTickedAction = (ActionType)value;
			lastTicked = (int)lastTickedAction; // For backwards compatibility
		}
	}
	/// <inheritdoc/>
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (DecoratorType)value;
			lastTicked = (int)lastTickedDecorator; // For backwards compatibility
		}
	}
	/// <inheritdoc/>
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	/// <inheritdoc/>
	public override string Name
	{
		get { return "PREHISTORIC/HydraChooseAttack"; }
	}
	/// <inheritdoc/>
	public override string ToString()
	{
		return Name;
	}
	/// <inheritdoc/>
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	/// <inheritdoc/>
	public override bool TickInit
	{
		get { return init; }
	}
	/// <inheritdoc/>
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	/// <inheritdoc/>
	public override int DataSize
	{
		get { return 425; }
	}
	/// <inheritdoc/>
	public override bool DebugAvailable
	{
		get { return false; }
	}
	/// <inheritdoc/>
	public override byte[] AssetData
	{
		get { return null; }
	}
	/// <inheritdoc/>
	public override bool Plugged
	{
		get { return true; }
		set {}
	}
	#endregion

	#region Private methods
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 1: activeReferenceTree = ref1; break;
			case 3: activeReferenceTree = ref3; break;
			case 4: activeReferenceTree = ref4; break;
			case 6: activeReferenceTree = ref6; break;
			case 7: activeReferenceTree = ref7; break;
			case 8: activeReferenceTree = ref8; break;
			default: activeReferenceTree = null; break;
		}
	}
	/// <inheritdoc/>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		var result = default(Behave.Runtime.BehaveResult);

		tickActive = true;

		activeAgent = agent;
		activeData = data;
	
		lastTickTime = Behave.Runtime.Resources.Time;
		result = Tick0(sender);
	
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <inheritdoc/>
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
		
		Reset0(sender);

		activeData = null;
		activeAgent = null;

		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
	}
	/// <inheritdoc/>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
	
		switch (id)
		{
			case 17:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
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
			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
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
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return result;
	}
	/// <inheritdoc/>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 17:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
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
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <inheritdoc/>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 17:
				AIFStartAnimation = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			default:
				return false;
		}

		return true;
	}
	/// <inheritdoc/>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 17:
				ATFStartAnimation = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			default:
				return false;
		}

		return true;
	}
	/// <inheritdoc/>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 17:
				ARFStartAnimation = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			default:
				return false;
		}

		return true;
	}
	/// <inheritdoc/>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}

		base.ReflectForwards(target, 17, "StartAnimationAction");
		base.ReflectForwards(target, 2, "AttackAction");
	}
	/// <inheritdoc/>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
	}
	#endregion

	#region Generated ticks and resets
	private int idx0 = 0;
	private bool rst0 = false;
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		var result = default(Behave.Runtime.BehaveResult);
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			switch ((PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 0, 1, 2 }))
			{
				case PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case PriorityType.PriorityOutput2:
					idx0 = 2;
					break;
				case PriorityType.PriorityOutput3:
					idx0 = 5;
					break;
				case PriorityType.Unknown:
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Failure;
			}
		}
	
		result = BehaveResult.Failure;
		switch (idx0)
		{
			case 1: result = Tick1(sender); break;
			case 2: result = Tick2(sender); break;
			case 5: result = Tick5(sender); break;
		}
		
		switch (result)
		{
			case BehaveResult.Success: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
			case BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			case BehaveResult.Running: init0 = false; return Behave.Runtime.BehaveResult.Running;
		}
		return Behave.Runtime.BehaveResult.Failure;
	}
	private	void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	private bool rst1 = false;
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		var result = ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst1 = false;
	}
	
	private	int idx2 = 0;
	private bool rst2 = false;
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		var result = default(Behave.Runtime.BehaveResult);
		rst2 = true;
		SetActiveComponent(2);
	
		switch (idx2)
		{
			case 0: result = Tick3(sender); break;
			case 1: result = Tick4(sender); break;
			default: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: idx2++; if (idx2 >= 2) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}

	
	private bool rst3 = false;
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		var result = ref3.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		ref3.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst3 = false;
	}
	
	private bool rst4 = false;
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		var result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	
	private	int idx5 = 0;
	private bool rst5 = false;
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		var result = default(Behave.Runtime.BehaveResult);
		rst5 = true;
		SetActiveComponent(5);
	
		switch (idx5)
		{
			case 0: result = Tick6(sender); break;
			case 1: result = Tick7(sender); break;
			case 2: result = Tick8(sender); break;
			default: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: idx5++; if (idx5 >= 3) { Reset5(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst5 = false;
	}

	
	private bool rst6 = false;
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		var result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset6(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	
	private bool rst7 = false;
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		var result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) return;
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}
	
	private bool rst8 = false;
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		var result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset8(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset8(sender); return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private	void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	#endregion
}
