using Behave.Runtime;

//////////////////////////////////////////////////////
// THIS IS AN AUTO-GENERATED FILE, PLEASE DO NOT EDIT
//////////////////////////////////////////////////////

// ReSharper disable DoNotCallOverridableMethodsInConstructor
// ReSharper disable PossibleNullReferenceException
// ReSharper disable RedundantIfElseBlock

public class BTBehaviourLibraryNPCT96 : Tree
{
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	
	// Roots
	internal BTBehaviourLibraryNPCT96(IAgent agent, bool reflectAgent)
	{
		// init variables
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		
		// setup library
		Core.Init();
		if (resetRequest){}
		
		// setup tree
		Init(agent);
		if (reflectAgent){ ReflectForwards(agent); }
	}
	
	internal BTBehaviourLibraryNPCT96(IAgent agent) : this (agent, true){}
	
	// Constructors
	internal BTBehaviourLibraryNPCT96()
	{
		Core.Init();
	}
	
	// Properties: auto
	public override System.Type LibraryActions{get{ return typeof(BLBehaviourLibraryNPC.ActionType); }}
	public override bool TickActive { get{ return tickActive; } }
	public override int ActiveContext { get{ return (int)activeContext; } set{ activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	public override float Frequency{ get{ return 1.0f; } }
	public override int ActiveID{ get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction { 
		get { return (int)lastTickedAction; } 
		set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } 
	}
	public override int LastTickedDecorator { 
		get { return (int)lastTickedDecorator; } 
		set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } 
	}
	public override float LastTickTime { get{ return lastTickTime; } }
	
	// Properties: manual
	public override string Name{ get { return "NPC/WizardHunt"; } }
	public override string ToString(){ return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get{ return init; } }
	public override Tree ActiveReferenceTree { get{ return activeReferenceTree; } }
	public override int DataSize { get { return 70; } }

	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	
	private void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// setup for tick
		tickActive = true;
		activeAgent = agent; activeData = data;
		lastTickTime = Resources.Time;
		
		// tick entry and run tree
		BehaveResult result = Tick0(sender);
		
		// cleanup for tick
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest){Reset(agent, sender, data);}
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// reset delay
		if (tickActive){resetRequest = true; return;}
		resetRequest = false;
		
		// reset tree
		activeAgent = agent; activeData = data;
		Reset0(sender); activeData = null; activeAgent = null;
		
		// reset variables
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	} 
	
	// Internal actions
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// pre-tick setup
		BehaveResult tickResult = BehaveResult.Success;
		activeID = id; this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		// internal agent tick switch
		switch(id)
		{
			case 12: // START ANIMATION
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure){ tickResult = BehaveResult.Failure; }
				else if (ATFStartAnimation != null){ tickResult = ATFStartAnimation(sender); }
				else{ tickResult = sender.ActiveAgent.Tick(sender); }
				break;
			case 13: // STOP
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure){ tickResult = BehaveResult.Failure; }
				else if (ATFStop != null){ tickResult = ATFStop(sender); }
				else{ tickResult = sender.ActiveAgent.Tick(sender); }
				break;
			case 16: // WAIT
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure){ tickResult = BehaveResult.Failure; }
				else if (ATFWait != null){ tickResult = ATFWait(sender); }
				else{ tickResult = sender.ActiveAgent.Tick(sender); }
				break;
			case 4: // ACTION - Global Attack Wizard
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure){ tickResult = BehaveResult.Failure; }
				else if (ATFAttackWizard != null){ tickResult = ATFAttackWizard(sender); }
				else{ tickResult = sender.ActiveAgent.Tick(sender); }
				break;
			default:
				//default -> "Invalid ID"
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				tickResult = BehaveResult.Failure; break;
		}
		
		// post-tick cleanup
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return tickResult;
	}
	
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// pre-reset setup
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		// internal agent reset switch
		switch(id)
		{
			case 12: // START ANIMATION
				if (ARFStartAnimation != null){ ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 13: // STOP
				if (ARFStop != null){ ARFStop(sender); activeID = -1; return; }
				break;
			case 16: // WAIT
				if (ARFWait != null){ ARFWait(sender); activeID = -1; return; }
				break;
			case 4: // ACTION - Global Attack Wizard
				if (ARFAttackWizard != null){ ARFAttackWizard(sender); activeID = -1; return; }
				break;
		}
		
		// default -> parse done
		sender.ActiveAgent.Reset(sender);
		
		// post-reset cleanup
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
		
	// Tree links
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 12: AIFStartAnimation = init; break;
			case 13: AIFStop = init; break;
			case 16: AIFWait = init; break;
			case 4: AIFAttackWizard = init; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 12: ATFStartAnimation = tick; break;
			case 13: ATFStop = tick; break;
			case 16: ATFWait = tick; break;
			case 4: ATFAttackWizard = tick; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 12: ARFStartAnimation = reset; break;
			case 13: ARFStop = reset; break;
			case 16: ARFWait = reset; break;
			case 4: ARFAttackWizard = reset; break;
			default: return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StopAction");
			ReflectForwards(target, 12, "StartAnimationAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 4, "AttackWizardAction");
		}
	}
	
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
	}
	
	// Internal tree
	private int idx0 = 0;
	private bool rst0 = false;
	private bool rst1 = false;
	private int idx2 = 0;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		
		// tick selector
		BehaveResult result;
		switch(idx0)
		{
		case 0: result = Tick1(sender); break;
		case 1: result = Tick2(sender); break;
		case 2: result = Tick7(sender); break;
		case 3: result = Tick8(sender); break;
		default: Reset0(sender); return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx0 += 1;
			if (idx0 >= 4){ Reset0(sender); return BehaveResult.Success; }
			if (idx0 == 1){ return Tick0(sender); }
			if (idx0 == 3){ return Tick0(sender); }
			if (idx0 == 4){ return Tick0(sender); }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset0(Tree sender)
	{
		if (!rst0){ return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset7(sender);
		Reset8(sender);
		rst0 = false;
	}
	
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(13, init1, sender, "", 0);
		sender.LastTickedAction = 13;
		init1 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset1(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset1(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1){ return; }
		init1 = true;
		sender.ResetAgent(13, sender, "", 0);
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if (init2)
		{
			int pri = sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 3, 4, 1, 2, 3, 17, 18, 19, 20, 4);
			switch ((BLBehaviourLibraryNPC.PriorityType)pri)
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx2 = 3; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx2 = 4; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3: idx2 = 5; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4: idx2 = 6; break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput5: idx2 = 9; break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch(idx2)
		{
		case 3: result = Tick3(sender); break;
		case 4: result = Tick4(sender); break;
		case 5: result = Tick5(sender); break;
		case 6: result = Tick6(sender); break;
		case 9: result = Tick9(sender); break;
		}
		switch(result)
		{
		case BehaveResult.Success:
			Reset2(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender); return BehaveResult.Failure;
		case BehaveResult.Running:
			init2 = false;return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2){ return; }
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset9(sender);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(12, init3, sender, "SpellCastA", 0);
		sender.LastTickedAction = 12;
		init3 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset3(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender)
	{
		if (!rst3){ return; }
		init3 = true;
		sender.ResetAgent(12, sender, "SpellCastA", 0);
		rst3 = false;
	}
	
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(12, init4, sender, "SpellCastB", 0);
		sender.LastTickedAction = 12;
		init4 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset4(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4){ return; }
		init4 = true;
		sender.ResetAgent(12, sender, "SpellCastB", 0);
		rst4 = false;
	}
	
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(12, init5, sender, "SpellCastC", 0);
		sender.LastTickedAction = 12;
		init5 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset5(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset5(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5){ return; }
		init5 = true;
		sender.ResetAgent(12, sender, "SpellCastC", 0);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(12, init6, sender, "SpellCastD", 0);
		sender.LastTickedAction = 12;
		init6 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset6(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if (!rst6){ return; }
		init6 = true;
		sender.ResetAgent(12, sender, "SpellCastD", 0);
		rst6 = false;
	}
	
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(4, init7, sender, "Fireball", 0);
		sender.LastTickedAction = 4;
		init7 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset7(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7){ return; }
		init7 = true;
		sender.ResetAgent(4, sender, "Fireball", 0);
		rst7 = false;
	}
	
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(16, init8, sender, "", 0.5f);
		sender.LastTickedAction = 16;
		init8 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset8(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset8(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if (!rst8){ return; }
		init8 = true;
		sender.ResetAgent(16, sender, "", 0.5f);
		rst8 = false;
	}
	
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(12, init9, sender, "FireBallSpell", 0);
		sender.LastTickedAction = 12;
		init9 = !(result == BehaveResult.Running);
		switch(result)
		{
		case BehaveResult.Success:
			Reset9(sender); return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if (!rst9){ return; }
		init9 = true;
		sender.ResetAgent(12, sender, "FireBallSpell", 0);
		rst9 = false;
	}
}
