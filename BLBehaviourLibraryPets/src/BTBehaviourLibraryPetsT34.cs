/*
 * Chooses one of five referenced subtrees by asking the agent for a top priority, then keeps
 * ticking that subtree until it succeeds or fails. Tick0 makes the choice only while init0 is
 * true, which is the first Tick after a reset, and stores it in idx0. While the chosen subtree
 * returns Running, init0 stays false, so later Ticks go straight back to it. Each subtree is
 * ticked with this tree's sender, agent and data. A finished subtree resets this node, so the next
 * Tick chooses again. This tree handles no action ids itself.
 */
using System;
using Behave.Runtime;

/////////////////////////////////////////////////////////////////////////////////
//
// Name: 		"ELDRIAR/Attack"
//
/////////////////////////////////////////////////////////////////////////////////

public class BTBehaviourLibraryPetsT34 : Tree
{
	//
	// Fields
	//
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;

	// Default forward

	// References
	private BTBehaviourLibraryPetsT35 ref1 = new BTBehaviourLibraryPetsT35();
	/// <summary>
	/// The subtrees are built with their parameterless constructors when this tree is created, and
	/// this tree ticks and resets them directly.
	/// </summary>
	private BTBehaviourLibraryPetsT36 ref2 = new BTBehaviourLibraryPetsT36();
	private BTBehaviourLibraryPetsT37 ref3 = new BTBehaviourLibraryPetsT37();
	private BTBehaviourLibraryPetsT42 ref4 = new BTBehaviourLibraryPetsT42();
	private BTBehaviourLibraryPetsT57 ref5 = new BTBehaviourLibraryPetsT57();

	//
	// Constructors
	//
	internal BTBehaviourLibraryPetsT34(IAgent agent, bool reflectAgent)
	{
		// Init fields
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		// init0 starts true, so the first Tick0 asks the agent for a priority.
		init0 = true;

		// Core Init
		Core.Init();

		// Tree setup
		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}
	internal BTBehaviourLibraryPetsT34(IAgent agent): this(agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init0 = true;

    internal BTBehaviourLibraryPetsT34()
    {
        Core.Init();
    }

	//
	// Implementation
	//
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3.00000f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ELDRIAR/Attack"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 61 ; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }

	/// <summary>
	/// Components 1 to 5 are the subtree nodes, so ActiveReferenceTree names the subtree being
	/// ticked; the root, component 0, gives null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 1:
			activeReferenceTree = ref1;
			break;
		case 2:
			activeReferenceTree = ref2;
			break;
		case 3:
			activeReferenceTree = ref3;
			break;
		case 4:
			activeReferenceTree = ref4;
			break;
		case 5:
			activeReferenceTree = ref5;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Tick the tree
		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset asked for while Tick0 ran is carried out here, once tickActive is false.
		if(resetRequest) Reset(agent, sender, data);
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// No action ids are handled by this tree, so every call logs the id and returns Failure.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;

		return result;
	}

	/// <summary>
	/// With no reset handlers, every call ends in the agent's Reset for sender.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
	}

	/// <summary>
	/// Returns false for every id, so no handler is stored; the tick and reset setters below behave
	/// the same way.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		default: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		default: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		default: return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
		}
	}

	public override void ResetForwards(object target)
	{
	}

	/// <summary>
	/// idx0 holds the chosen subtree, 1 to 5. It is 0 after a reset until the next choice.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;

	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		if(init0)
		{
			// The agent's answer is cast to PriorityType and mapped to a subtree index. The array
			// is passed to SelectTopPriority as given.
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 0, 1, 2, 3, 4 }))
			{
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx0 = 1; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx0 = 2; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: idx0 = 3; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput4: idx0 = 4; break;
			 case BLBehaviourLibraryPets.PriorityType.PriorityOutput5: idx0 = 5; break;
			 // Any answer other than the five outputs fails this Tick without ticking a subtree.
			 // init0 stays true, so the next Tick asks again.
			 default: return BehaveResult.Failure;
			}
		}

		BehaveResult result = BehaveResult.Failure;
		switch(idx0)
		{
		 case 1: result = Tick1(sender); break;
		 case 2: result = Tick2(sender); break;
		 case 3: result = Tick3(sender); break;
		 case 4: result = Tick4(sender); break;
		 case 5: result = Tick5(sender); break;
		}

		switch(result)
		{
		 // Either end result resets this node, which resets the ticked subtree and sets init0, so
		 // the next Tick makes a fresh choice.
		 case BehaveResult.Success: Reset0(sender); return BehaveResult.Success;
		 case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		}

		// Reached only on Running, and clearing init0 keeps the same subtree for the next Tick.
		// For example, if the agent picked PriorityOutput3 and ref3 returns Running, the next Tick
		// skips SelectTopPriority and ticks ref3 again.
		init0 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Skips all work unless Tick0 has run since the last reset. Each child reset likewise skips a
	/// subtree that was not ticked.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);

		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		// The subtree gets this tree's sender as its own sender, so its actions go to that tree,
		// together with sender's agent and data.
		BehaveResult result = ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset1(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset1(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		// Resets the subtree with sender's agent and data as they are at reset time.
		ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset2(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset2(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst2 = false;
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result = ref3.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset3(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset3(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		ref3.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset4(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset4(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst4 = false;
	}

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		if(result == BehaveResult.Success) {  Reset5(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) {  Reset5(sender); return BehaveResult.Failure; }

		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst5 = false;
	}
}
