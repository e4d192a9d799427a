/*
 * Runs a fixed behaviour tree in which every node is a pair of private TickN/ResetN methods,
 * entered through Tick at Tick20. The root is a two-step sequence. The first step is decorator ID
 * 26 wrapping a referenced BTBehaviourLibraryNPCT10 tree. The second is decorator ID 23 wrapping a
 * priority selector that either stops, plays one of eight animations and waits, or stops, walks in
 * a random direction for a time and stops again. Leaves call TickAgent/ResetAgent on the sender,
 * which dispatch by ID to delegates set through the Set*Forward methods or ReflectForwards, else
 * to the agent. Per-node idx, init and rst fields carry progress across ticks, so Running nodes
 * resume where they stopped.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT16 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of each public Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever ID was
	/// written last, action or decorator.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while the public Tick is running Tick20; Reset checks it to defer a reset
	/// requested from inside a tick.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by Reset when it is called during a tick; Tick then performs the reset once Tick20 has
	/// returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag of the latest TickAgent call, exposed as TickInit; it is not cleared when
	/// TickAgent returns.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each ID that TickAgent dispatches has three delegates: the first of each group runs only on
	/// a node's first tick, the second on every tick, the third on reset. All stay null until a
	/// Set*Forward call or reflection assigns them.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;

	/// <summary>
	/// -1 until the first node is ticked; afterwards it keeps the number of the last node entered,
	/// even between ticks.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the ID only for the length of a TickAgent or ResetAgent call and is -1 otherwise.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// idxN is the current child of a sequence or the chosen branch of a selector. rstN turns true
	/// when node N is ticked, so ResetN only does work for nodes run since their last reset. initN
	/// stays true until node N returns Running and is passed to TickAgent as its init flag.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool init0 = true;
	private int idx1;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool init2 = true;
	private int idx3;
	private bool rst3 = false;
	private bool init3 = true;
	private bool rst4 = false;
	private bool init4 = true;
	private bool rst5 = false;
	private bool init5 = true;
	private bool rst6 = false;
	private bool init6 = true;
	private bool rst7 = false;
	private bool init7 = true;
	private bool rst8 = false;
	private bool init8 = true;
	private bool rst9 = false;
	private bool init9 = true;
	private bool rst10 = false;
	private bool init10 = true;
	private bool rst11 = false;
	private bool init11 = true;
	private bool rst12 = false;
	private bool init12 = true;
	private int idx13;
	private bool rst13 = false;
	private bool rst14 = false;
	private bool init14 = true;
	private bool rst15 = false;
	private bool init15 = true;
	private bool rst16 = false;
	private bool init16 = true;
	private bool rst17 = false;
	private bool init17 = true;
	private bool rst18 = false;
	private bool init18 = true;
	private bool rst19 = false;
	private bool init19 = true;
	/// <summary>
	/// Subtree instance owned by this tree; it keeps its own state between ticks and is reset
	/// through Reset21.
	/// </summary>
	private BTBehaviourLibraryNPCT10 ref21 = new BTBehaviourLibraryNPCT10();
	private bool rst21 = false;
	private int idx20;
	private bool rst20 = false;
	private bool rst22 = false;
	private bool init22 = true;

	/// <summary>
	/// Creates the tree without attaching an agent or binding any delegates.
	/// </summary>
	internal BTBehaviourLibraryNPCT16()
	{
		Core.Init();
	}

	/// <summary>
	/// Core.Init runs before base.Init so the agent is hooked only after the runtime is set up.
	/// </summary>
	internal BTBehaviourLibraryNPCT16(IAgent agent, bool reflectAgent)
	{
		// force initialization/hooking of hidden pool runner (prevent Unity crash when plugging agents from a new thread)
		Core.Init();

		if (resetRequest)
		{
		}

		// initial hookup of the agent to the tree
		base.Init(agent);

		// Without reflection every leaf falls back to the agent's own Tick and Reset until
		// delegates are set by hand.
		if (reflectAgent)
		{
			// reflect the decision making library
			this.ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryNPCT16(IAgent agent) 
		: this(agent, true)
	{
	}

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }

	public override bool TickActive { get { return this.tickActive; } }

	/// <summary>
	/// The setter casts any int into ContextType without a range check.
	/// </summary>
	public override int ActiveContext { get { return (int)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }

	public override float Frequency { get { return 3f; } }

	public override int ActiveID { get { return this.activeID; } }

	public override string ActiveStringParameter { get { return this.activeStringParameter; } }

	public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }

	public override IAgent ActiveAgent { get { return this.activeAgent; } }

	public override object ActiveData { get { return this.activeData; } }

	public override int LastTicked { get { return this.lastTicked; } }

	/// <summary>
	/// Writing an action also overwrites lastTicked, which the decorator setter shares.
	/// </summary>
	public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }

	public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

	public override float LastTickTime { get { return this.lastTickTime; } }

	public override string Name { get { return "NPC/AngelGoblinWander"; } }

	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return this.activeComponent; } }

	public override bool TickInit { get { return this.init; } }

	public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }

	public override int DataSize { get { return 169; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }



	/// <summary>
	/// Records which node is being ticked. Only node 21, the referenced-tree node, exposes a
	/// reference tree; every other number clears it to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
		case 21: activeReferenceTree = this.ref21; break;

		default: activeReferenceTree = null; break;
		}
	}

	/// <summary>
	/// Entry point per evaluation. It publishes agent and data for the length of one Tick20 pass,
	/// then clears them so they do not outlive the tick.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Stamped before any node runs, so every node in this pass sees the same LastTickTime.
		lastTickTime = Resources.Time;
		var result = Tick20(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called from a node during Tick20 only set resetRequest; it runs here, after
		// tickActive is false, so the tree is not reset while its own methods are on the stack.
		if (resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Resets the whole tree from the root. If called during a tick it only records the request,
	/// which Tick carries out afterwards.
	/// </summary>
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
		// Reset20 cascades through every node whose rst flag is set, calling ResetAgent for leaves
		// and Reset on the referenced tree.
		Reset20(sender);
		activeData = null;
		activeAgent = null;

		// Clears last-ticked and context state after the node resets, so a fresh run starts with
		// Unknown values.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches a leaf by ID; the ID, string and float parameters stay visible through the
	/// Active* properties only while the forward or agent call runs. For example, ID 12 with init
	/// true first runs AIFStartAnimation if set. A Failure from it ends with Failure, and any other
	/// result is discarded. ATFStartAnimation then supplies the result if set; otherwise
	/// sender.ActiveAgent.Tick does.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Failure;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch (id)
		{
		// The init-forward if has no braces, so the tick-forward check that follows runs in all
		// cases except an init Failure.
		case 13: if (init && this.AIFStop != null) if (this.AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.ATFStop != null) { result = this.ATFStop(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		case 12: if (init && this.AIFStartAnimation != null) if (this.AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.ATFStartAnimation != null) { result = this.ATFStartAnimation(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		case 4: if (init && this.AIFAttackWizard != null) if (this.AIFAttackWizard(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.ATFAttackWizard != null) { result = this.ATFAttackWizard(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		case 16: if (init && this.AIFWait != null) if (this.AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.ATFWait != null) { result = this.ATFWait(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		case 17: if (init && this.AIFWalkRandomDir != null) if (this.AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.ATFWalkRandomDir != null) { result = this.ATFWalkRandomDir(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		case 19: if (init && this.DIFDuration != null) if (this.DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.DTFDuration != null) { result = this.DTFDuration(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		case 26: if (init && this.DIFWhileNotHealth != null) if (this.DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.DTFWhileNotHealth != null) { result = this.DTFWhileNotHealth(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		case 23: if (init && this.DIFWhileHealth != null) if (this.DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } if (this.DTFWhileHealth != null) { result = this.DTFWhileHealth(sender); break; } result = sender.ActiveAgent.Tick(sender); break;
		// An ID with no case here is logged and treated as Failure.
		default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// Parameters are cleared after the call so later reads outside a dispatch see -1, empty
		// and zero.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Resets a leaf by ID. A set reset forward handles it and returns early; otherwise, and for
	/// IDs with no case, control falls through to the agent's own Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch (id)
		{
		// The early return skips the agent reset below, so a reset forward fully replaces it.
		case 13: if (this.ARFStop != null) { this.ARFStop(sender); this.activeID = -1; return; } break;
		case 12: if (this.ARFStartAnimation != null) { this.ARFStartAnimation(sender); this.activeID = -1; return; } break;
		case 4: if (this.ARFAttackWizard != null) { this.ARFAttackWizard(sender); this.activeID = -1; return; } break;
		case 16: if (this.ARFWait != null) { this.ARFWait(sender); this.activeID = -1; return; } break;
		case 17: if (this.ARFWalkRandomDir != null) { this.ARFWalkRandomDir(sender); this.activeID = -1; return; } break;
		case 19: if (this.DRFDuration != null) { this.DRFDuration(sender); this.activeID = -1; return; } break;
		case 26: if (this.DRFWhileNotHealth != null) { this.DRFWhileNotHealth(sender); this.activeID = -1; return; } break;
		case 23: if (this.DRFWhileHealth != null) { this.DRFWhileHealth(sender); this.activeID = -1; return; } break;
		}

		// default action (slow dynamic out-of-tree invocation)
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores an init delegate for a known ID and returns true; unknown IDs return false and change
	/// nothing. Passing null removes the delegate, so TickAgent skips the init step.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 13: this.AIFStop = init; break;
		case 12: this.AIFStartAnimation = init; break;
		case 4: this.AIFAttackWizard = init; break;
		case 16: this.AIFWait = init; break;
		case 17: this.AIFWalkRandomDir = init; break;
		case 19: this.DIFDuration = init; break;
		case 26: this.DIFWhileNotHealth = init; break;
		case 23: this.DIFWhileHealth = init; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the per-tick delegate for an ID; when it is null, TickAgent calls the agent's Tick
	/// instead.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 13: this.ATFStop = tick; break;
		case 12: this.ATFStartAnimation = tick; break;
		case 4: this.ATFAttackWizard = tick; break;
		case 16: this.ATFWait = tick; break;
		case 17: this.ATFWalkRandomDir = tick; break;
		case 19: this.DTFDuration = tick; break;
		case 26: this.DTFWhileNotHealth = tick; break;
		case 23: this.DTFWhileHealth = tick; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the reset delegate for an ID; when it is null, ResetAgent calls the agent's Reset
	/// instead.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 13: this.ARFStop = reset; break;
		case 12: this.ARFStartAnimation = reset; break;
		case 4: this.ARFAttackWizard = reset; break;
		case 16: this.ARFWait = reset; break;
		case 17: this.ARFWalkRandomDir = reset; break;
		case 19: this.DRFDuration = reset; break;
		case 26: this.DRFWhileNotHealth = reset; break;
		case 23: this.DRFWhileHealth = reset; break;
		default: return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each dispatched ID with a name for binding on target; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		ReflectForwards(target, 13, "StopAction");
		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 4, "AttackWizardAction");
		ReflectForwards(target, 16, "WaitAction");
		ReflectForwards(target, 17, "WalkRandomDirAction");
		ReflectForwards(target, 19, "DurationDecorator");
		ReflectForwards(target, 26, "WhileNotHealthDecorator");
		ReflectForwards(target, 23, "WhileHealthDecorator");
	}

	/// <summary>
	/// Passes all 24 forward fields by reference with target to Resources.ClearDelegate, so that
	/// call can change each field.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref this.AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref this.AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref this.ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref this.ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref this.DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref this.DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref this.DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref this.DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref this.DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref this.DRFWhileHealth, target);
	}

	/// <summary>
	/// Priority selector under decorator 23. The selector result is read only while init0 is true,
	/// so a branch that returns Running keeps being ticked without re-choosing. Output 1 picks the
	/// Tick1 sequence and output 2 picks the Tick13 sequence.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0) {
		switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1, 0, 1, 0, 2)) {
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx0 = 1; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx0 = 13; break;
		// Any other selector value fails without ticking or resetting a child.
		case BLBehaviourLibraryNPC.PriorityType.Unknown: return BehaveResult.Failure;
		default: return BehaveResult.Failure;
		} }
		BehaveResult r0 = BehaveResult.Failure;
		switch (idx0) {
		case 1: r0 = Tick1(sender); break;
		case 13: r0 = Tick13(sender); break;
		}
		switch (r0) {
		// A finished branch resets the selector, so init0 is true again and the next entry makes a
		// fresh choice.
		case BehaveResult.Success: { Reset0(sender); return BehaveResult.Success; } 
		case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
		case BehaveResult.Running: { init0 = false; return BehaveResult.Running; }
		default: return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets both branches; each ResetN returns at once if that branch never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset13(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of stop (Tick2), one animation chosen by Tick3, then a wait (Tick12). Trace: Tick2
	/// succeeds, idx1 becomes 1 and Tick1 re-enters at once to start Tick3. When Tick3 later
	/// succeeds, idx1 becomes 2 and the node returns Running, so Tick12 starts only on the next
	/// tick. Tick12's Success makes idx1 3, which resets the sequence and succeeds.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult r1;
		switch (idx1) {
		case 0: r1 = Tick2(sender); break;
		case 1: r1 = Tick3(sender); break;
		case 2: r1 = Tick12(sender); break;
		// An index past the last child ends the sequence as Success.
		default: Reset1(sender); return BehaveResult.Success;
		}
		switch (r1) {
		case BehaveResult.Success: {
			idx1++;
			if (idx1 >= 3) { Reset1(sender); return BehaveResult.Success; }
			// Only a Success from child 0 continues within the same tick; other children hand over
			// on the next tick.
			switch (idx1 - 1) {
			case 0: return Tick1(sender);
			}
			return BehaveResult.Running;
		}
		case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Clears idx1 and resets all three children.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset12(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action ID 13 (bound to StopAction). The call goes through sender, so when this tree
	/// is ticked on behalf of another tree, dispatch uses the sender's forwards.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult __result__ = sender.TickAgent(13, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 13;
		// init2 is true on the first call and after a finished run, false while the action keeps
		// returning Running.
		init2 = (__result__ != BehaveResult.Running);
		// A finished leaf resets itself, so ResetAgent runs and the next entry starts with init
		// true.
		if (__result__ == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	/// <summary>
	/// Called on completion or from a parent reset. The rst2 guard prevents ResetAgent for a leaf
	/// that never ran since its last reset.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
		rst2 = false;
	}

	/// <summary>
	/// Selects one of eight animation leaves. Output N maps to idx3 = N + 3, so output 1 gives
	/// Tick4 ("idle") and output 8 gives Tick11 ("digging"). As in Tick0, the choice is read only
	/// while init3 is true.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (init3) {
		switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 3, 4, 5, 6, 7, 0, 1, 2, 3, 4, 5, 6, 7, 0, 1, 2, 3, 4, 5, 6, 7, 0, 1, 2, 3, 4, 5, 6, 7)) {
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx3 = 4; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx3 = 5; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3: idx3 = 6; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4: idx3 = 7; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput5: idx3 = 8; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput6: idx3 = 9; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput7: idx3 = 10; break;
		case BLBehaviourLibraryNPC.PriorityType.PriorityOutput8: idx3 = 11; break;
		case BLBehaviourLibraryNPC.PriorityType.Unknown: return BehaveResult.Failure;
		default: return BehaveResult.Failure;
		} }
		// If idx3 is not 4 to 11, no child runs and r3 stays Failure.
		BehaveResult r3 = BehaveResult.Failure;
		switch (idx3) {
		case 4: r3 = Tick4(sender); break;
		case 5: r3 = Tick5(sender); break;
		case 6: r3 = Tick6(sender); break;
		case 7: r3 = Tick7(sender); break;
		case 8: r3 = Tick8(sender); break;
		case 9: r3 = Tick9(sender); break;
		case 10: r3 = Tick10(sender); break;
		case 11: r3 = Tick11(sender); break;
		}
		switch (r3) {
		case BehaveResult.Success: { Reset3(sender); return BehaveResult.Success; } 
		case BehaveResult.Failure: { Reset3(sender); return BehaveResult.Failure; }
		// Clearing init3 fixes the choice until the chosen animation finishes.
		case BehaveResult.Running: { init3 = false; return BehaveResult.Running; }
		default: return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets every animation leaf; only those with rst set call ResetAgent.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action ID 12 (bound to StartAnimationAction) with string parameter "idle"; Tick5 to
	/// Tick11 repeat this with their own strings.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult __result__ = sender.TickAgent(12, init4, sender, "idle", 0.0f);
		sender.LastTickedAction = 12;
		init4 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	/// <summary>
	/// Must pass the same string as Tick4 so the reset reaches the same animation.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(12, sender, "idle", 0.0f);
		rst4 = false;
	}

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult __result__ = sender.TickAgent(12, init5, sender, "idle_armed", 0.0f);
		sender.LastTickedAction = 12;
		init5 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(12, sender, "idle_armed", 0.0f);
		rst5 = false;
	}

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult __result__ = sender.TickAgent(12, init6, sender, "anger", 0.0f);
		sender.LastTickedAction = 12;
		init6 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(12, sender, "anger", 0.0f);
		rst6 = false;
	}

	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult __result__ = sender.TickAgent(12, init7, sender, "look_around", 0.0f);
		sender.LastTickedAction = 12;
		init7 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(12, sender, "look_around", 0.0f);
		rst7 = false;
	}

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult __result__ = sender.TickAgent(12, init8, sender, "talking", 0.0f);
		sender.LastTickedAction = 12;
		init8 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(12, sender, "talking", 0.0f);
		rst8 = false;
	}

	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult __result__ = sender.TickAgent(12, init9, sender, "tracking", 0.0f);
		sender.LastTickedAction = 12;
		init9 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(12, sender, "tracking", 0.0f);
		rst9 = false;
	}

	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult __result__ = sender.TickAgent(12, init10, sender, "streching", 0.0f);
		sender.LastTickedAction = 12;
		init10 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(12, sender, "streching", 0.0f);
		rst10 = false;
	}

	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult __result__ = sender.TickAgent(12, init11, sender, "digging", 0.0f);
		sender.LastTickedAction = 12;
		init11 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset11(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(12, sender, "digging", 0.0f);
		rst11 = false;
	}

	/// <summary>
	/// Leaf for action ID 16 (bound to WaitAction) with float parameter 2.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult __result__ = sender.TickAgent(16, init12, sender, string.Empty, 2f);
		sender.LastTickedAction = 16;
		init12 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset12(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset12(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	/// <summary>
	/// Uses the same float as Tick12 so the reset matches the wait it started.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (!rst12) return;
		init12 = true;
		sender.ResetAgent(16, sender, string.Empty, 2f);
		rst12 = false;
	}

	/// <summary>
	/// Sequence of stop (Tick14), "walk" animation (Tick15), timed random walk (Tick16), stop
	/// (Tick18). Trace: Tick14 succeeds and idx13 becomes 1, so Tick15 starts in the same tick. A
	/// Tick15 Success makes idx13 2 and returns Running. Tick16 follows next tick, then Tick18,
	/// whose Success makes idx13 4 and completes the sequence.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult r13;
		switch (idx13) {
		case 0: r13 = Tick14(sender); break;
		case 1: r13 = Tick15(sender); break;
		case 2: r13 = Tick16(sender); break;
		case 3: r13 = Tick18(sender); break;
		default: Reset13(sender); return BehaveResult.Success;
		}
		switch (r13) {
		case BehaveResult.Success: {
			idx13++;
			if (idx13 >= 4) { Reset13(sender); return BehaveResult.Success; }
			// Only a Success from child 0 continues in the same tick.
			switch (idx13 - 1) {
			case 0: return Tick13(sender);

			case 3: return Tick13(sender);
			}
			return BehaveResult.Running;
		}
		case BehaveResult.Failure: { Reset13(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Clears idx13 and resets the four children.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if (!rst13) return;
		idx13 = 0;
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		Reset18(sender);
		rst13 = false;
	}

	/// <summary>
	/// Stop action leaf at the start of the walking sequence.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult __result__ = sender.TickAgent(13, init14, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 13;
		init14 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset14(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset14(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if (!rst14) return;
		init14 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
		rst14 = false;
	}

	/// <summary>
	/// Plays the "walk" animation through action ID 12.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult __result__ = sender.TickAgent(12, init15, sender, "walk", 0.0f);
		sender.LastTickedAction = 12;
		init15 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset15(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset15(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		if (!rst15) return;
		init15 = true;
		sender.ResetAgent(12, sender, "walk", 0.0f);
		rst15 = false;
	}

	/// <summary>
	/// Decorator ID 19 (bound to DurationDecorator) with float 1.5 around the walk leaf Tick17. A
	/// Success from the decorator passes the child's result up. A Failure from the decorator ends
	/// the node with Success. While the decorator is Running, the child is ticked and restarted
	/// whenever it finishes, and the node stays Running.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult r16 = sender.TickAgent(19, init16, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 19;
		switch (r16) {
		case BehaveResult.Success: { switch (Tick17(sender)) {
			case BehaveResult.Success: { Reset16(sender); return BehaveResult.Success; } 
			case BehaveResult.Failure: { Reset16(sender); return BehaveResult.Failure; }
			default: { init16 = false; return BehaveResult.Running; }
			}
		}
		// The decorator ending counts as Success, which lets the Tick13 sequence move on to
		// Tick18.
		case BehaveResult.Failure: { Reset16(sender); return BehaveResult.Success; }
		default: { switch (Tick17(sender)) {
			case BehaveResult.Success: Reset17(sender); break;
			// Jumps to the Success case so a failed child is also reset and restarted on the next
			// tick.
			case BehaveResult.Failure: goto case BehaveResult.Success;
			} init16 = false; return BehaveResult.Running; }
		}
	}

	/// <summary>
	/// Resets the decorator with the parameters it was ticked with, then the child.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if (!rst16) return;
		init16 = true;
		sender.ResetAgent(19, sender, string.Empty, 1.5f);
		Reset17(sender);
		rst16 = false;
	}

	/// <summary>
	/// Leaf for action ID 17 (bound to WalkRandomDirAction) with float 0.3.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult __result__ = sender.TickAgent(17, init17, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 17;
		init17 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset17(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset17(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset17(Tree sender)
	{
		if (!rst17) return;
		init17 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.3f);
		rst17 = false;
	}

	/// <summary>
	/// Final stop action of the walking sequence.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult __result__ = sender.TickAgent(13, init18, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 13;
		init18 = (__result__ != BehaveResult.Running);
		if (__result__ == BehaveResult.Success) { Reset18(sender); return BehaveResult.Success; }
		if (__result__ == BehaveResult.Failure) { Reset18(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset18(Tree sender)
	{
		if (!rst18) return;
		init18 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.0f);
		rst18 = false;
	}

	/// <summary>
	/// Decorator ID 26 (bound to WhileNotHealthDecorator) with float 0.99 around the referenced
	/// subtree Tick21. It uses the same pattern as Tick16: a Failure from the decorator ends the
	/// node as Success, and while the decorator is Running the subtree is restarted each time it
	/// finishes.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult r19 = sender.TickAgent(26, init19, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 26;
		switch (r19) {
		case BehaveResult.Success: { switch (Tick21(sender)) {
			case BehaveResult.Success: { Reset19(sender); return BehaveResult.Success; } 
			case BehaveResult.Failure: { Reset19(sender); return BehaveResult.Failure; }
			default: { init19 = false; return BehaveResult.Running; }
			}
		}
		// Returning Success here is what moves the Tick20 sequence on to Tick22.
		case BehaveResult.Failure: { Reset19(sender); return BehaveResult.Success; }
		default: { switch (Tick21(sender)) {
			case BehaveResult.Success: Reset21(sender); break;
			case BehaveResult.Failure: goto case BehaveResult.Success;
			} init19 = false; return BehaveResult.Running; }
		}
	}

	/// <summary>
	/// Resets the decorator, then the referenced subtree.
	/// </summary>
	private void Reset19(Tree sender)
	{
		if (!rst19) return;
		init19 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.99f);
		Reset21(sender);
		rst19 = false;
	}

	/// <summary>
	/// Root sequence of Tick19 then Tick22, with no same-tick continuation. Trace: Tick19 succeeds,
	/// idx20 becomes 1 and Running is returned. Later ticks run Tick22 until it succeeds, idx20
	/// reaches 2, the sequence resets and returns Success. The following Tick starts again at
	/// Tick19.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult r20;
		switch (idx20) {
		case 0: r20 = Tick19(sender); break;
		case 1: r20 = Tick22(sender); break;
		default: Reset20(sender); return BehaveResult.Success;
		}
		switch (r20) {
		case BehaveResult.Success: {
			idx20++;
			if (idx20 >= 2) { Reset20(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		}
		// A Failure from either child resets the whole tree below the root.
		case BehaveResult.Failure: { Reset20(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Clears idx20 and cascades resets through both subtrees.
	/// </summary>
	private void Reset20(Tree sender)
	{
		if (!rst20) return;
		idx20 = 0;
		Reset19(sender);
		Reset22(sender);
		rst20 = false;
	}

	/// <summary>
	/// Runs the referenced subtree with the sender's agent and data. SetActiveComponent(21) exposes
	/// ref21 as ActiveReferenceTree while it runs.
	/// </summary>
	private BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		// ref21 receives the same sender, so its leaves dispatch through the sender's TickAgent.
		BehaveResult __result__ = ref21.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (__result__) {
		case BehaveResult.Success: { Reset21(sender); return BehaveResult.Success; } 
		case BehaveResult.Failure: { Reset21(sender); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// The rst21 guard avoids resetting the subtree when it has not run since the last reset.
	/// </summary>
	private void Reset21(Tree sender)
	{
		if (!rst21) return;
		ref21.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst21 = false;
	}

	/// <summary>
	/// Decorator ID 23 (bound to WhileHealthDecorator) with float 0.99 around the priority selector
	/// Tick0. It follows the Tick16 pattern, and a Failure from the decorator completes this step
	/// with Success.
	/// </summary>
	private BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);
		BehaveResult r22 = sender.TickAgent(23, init22, sender, string.Empty, 0.99f);
		sender.LastTickedDecorator = 23;
		switch (r22) {
		case BehaveResult.Success: { switch (Tick0(sender)) {
			case BehaveResult.Success: { Reset22(sender); return BehaveResult.Success; } 
			case BehaveResult.Failure: { Reset22(sender); return BehaveResult.Failure; }
			default: { init22 = false; return BehaveResult.Running; }
			}
		}
		case BehaveResult.Failure: { Reset22(sender); return BehaveResult.Success; }
		// A finished selector is reset so Tick0 makes a new choice on the next tick while the
		// decorator is still Running.
		default: { switch (Tick0(sender)) {
			case BehaveResult.Success: Reset0(sender); break;
			case BehaveResult.Failure: goto case BehaveResult.Success;
			} init22 = false; return BehaveResult.Running; }
		}
	}

	/// <summary>
	/// Resets the decorator, then the selector and both of its branches.
	/// </summary>
	private void Reset22(Tree sender)
	{
		if (!rst22) return;
		init22 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.99f);
		Reset0(sender);
		rst22 = false;
	}

}
