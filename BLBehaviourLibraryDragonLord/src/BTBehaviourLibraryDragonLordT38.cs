/*
 * Runs one fixed behaviour tree, compiled into code, for an agent that is ticked over and over.
 * Tick enters Tick0, a three-step sequence of decorator-guarded branches. The first two branches
 * run the sub-trees ref2 and ref4 under decorators 27 and 25. The third runs, under decorator 28,
 * a sequence of actions 17, 13 and 10. Every action and decorator id goes through the sender's
 * TickAgent and ResetAgent, which call the init, tick and reset forwards bound by ReflectForwards
 * or SetXForward, or else fall back to the agent itself. Progress persists between ticks in the
 * idx and init fields, and the rst flags make each Reset only undo nodes that were actually
 * entered.
 */
using System;
using System.Runtime;
using Behave.Runtime;
public class BTBehaviourLibraryDragonLordT38 : Behave.Runtime.Tree
{
	/// <summary>
	/// Holds the float argument of the leaf call now running inside TickAgent or ResetAgent, so a
	/// forward can read it back through ActiveFloatParameter; TickAgent sets it back to 0 before
	/// returning.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Set only for the length of a Tick or Reset call and nulled again afterwards, so ActiveAgent
	/// is null between ticks.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Chosen by SetActiveComponent: ref2 or ref4 while component 2 or 4 is the one being entered,
	/// null for every other component.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Shared by both LastTickedAction and LastTickedDecorator setters, so it holds whichever of
	/// the two was written most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it so that a reset asked for mid-tick is
	/// put off instead of tearing down nodes still on the call stack.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by Reset when it is called during a tick; Tick checks it after Tick0 returns and then
	/// runs the real Reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag of the TickAgent call now running, exposed as TickInit so a forward can tell a
	/// first tick from a continued one.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action id owns three delegates: an init forward (AIF), called only on a node's first
	/// tick; a tick forward (ATF), called every tick; and a reset forward (ARF). A null delegate
	/// means TickAgent or ResetAgent falls back to the sender's agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDir;
	private Behave.Runtime.TickForward ATFFlyRandomDir;
	private Behave.Runtime.ResetForward ARFFlyRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward AIFStopFlying;
	private Behave.Runtime.TickForward ATFStopFlying;
	private Behave.Runtime.ResetForward ARFStopFlying;
	private Behave.Runtime.TickForward AIFAttackWizard;
	private Behave.Runtime.TickForward ATFAttackWizard;
	private Behave.Runtime.ResetForward ARFAttackWizard;
	private Behave.Runtime.TickForward AIFJump;
	private Behave.Runtime.TickForward ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFFly;
	private Behave.Runtime.TickForward ATFFly;
	private Behave.Runtime.ResetForward ARFFly;
	/// <summary>
	/// Decorator counterparts of the action forwards above, again one init, tick and reset delegate
	/// per decorator id, with the same null fallback.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFIfGrounded;
	private Behave.Runtime.TickForward DTFIfGrounded;
	private Behave.Runtime.ResetForward DRFIfGrounded;
	private Behave.Runtime.TickForward DIFIfNotFlying;
	private Behave.Runtime.TickForward DTFIfNotFlying;
	private Behave.Runtime.ResetForward DRFIfNotFlying;
	private Behave.Runtime.TickForward DIFIfFlying;
	private Behave.Runtime.TickForward DTFIfFlying;
	private Behave.Runtime.ResetForward DRFIfFlying;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	/// <summary>
	/// Tells the runtime which enum the action ids of this library come from; TickAgent and
	/// LastTickedAction cast ids to and from that enum.
	/// </summary>
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryDragonLord.ActionType);
		}
	}
	public override bool TickActive {
		get {
			return tickActive;
		}
	}
	/// <summary>
	/// Stored as the library's context enum but exposed as int; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryDragonLord.ContextType)value;
		}
	}
	/// <summary>
	/// A constant 3, reported to the runtime as-is; nothing else in this class reads it.
	/// </summary>
	public override float Frequency {
		get {
			return 3;
		}
	}
	public override int ActiveID {
		get {
			return activeID;
		}
	}
	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}
	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}
	public override Behave.Runtime.IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}
	public override object ActiveData {
		get {
			return activeData;
		}
	}
	public override int LastTicked {
		get {
			return lastTicked;
		}
	}
	/// <summary>
	/// The getter casts the stored enum; the setter also copies the id into lastTicked, so
	/// LastTicked follows the latest action as well as the latest decorator.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryDragonLord.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Same pattern as LastTickedAction: writing a decorator id also overwrites lastTicked.
	/// </summary>
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryDragonLord.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	/// <summary>
	/// A fixed tree name; ToString returns this same string.
	/// </summary>
	public override string Name {
		get {
			return "PHOENIX/PhoenixTargetNotInRange";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	public override bool TickInit {
		get {
			return init;
		}
	}
	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	/// <summary>
	/// A constant size reported to the runtime; the tree itself never reads it.
	/// </summary>
	public override int DataSize {
		get {
			return 462;
		}
	}
	public override bool DebugAvailable {
		get {
			return false;
		}
	}
	public override byte[] AssetData {
		get {
			return null;
		}
	}
	/// <summary>
	/// Always reports true; the setter discards whatever value it is given.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}
	/// <summary>
	/// -1 until the first tick calls SetActiveComponent; after that it keeps the index of the last
	/// node entered, even between ticks.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 whenever no TickAgent or ResetAgent call is in progress.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryDragonLord.ContextType activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	private BLBehaviourLibraryDragonLord.ActionType lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
	private BLBehaviourLibraryDragonLord.DecoratorType lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
	/// <summary>
	/// init1, init3, init5, init7, init8 and init9 start true, so the first TickAgent call for each
	/// node passes init=true. A node sets its flag to false while it keeps running, and its Reset
	/// sets it back to true.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Each instance of this tree builds its own sub-tree instances, so the sequence progress
	/// inside ref2 and ref4 is per instance and not shared with other agents.
	/// </summary>
	private BTBehaviourLibraryDragonLordT39 ref2 = new BTBehaviourLibraryDragonLordT39();
	private bool init3 = true;
	private BTBehaviourLibraryDragonLordT40 ref4 = new BTBehaviourLibraryDragonLordT40();
	private bool init5 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	/// <summary>
	/// Called at the start of every TickN so ActiveComponent and ActiveReferenceTree name the node
	/// being entered; only ids 2 and 4 map to a sub-tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id) {
		
		case 2:
			activeReferenceTree = ref2;
			return;
		case 4:
			activeReferenceTree = ref4;
			return;
		default:
			activeReferenceTree = null;
			return;
		}
	}
	/// <summary>
	/// Builds the tree with no agent; no forwards are bound, so every leaf falls back to the
	/// agent's own Tick and Reset until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT38() : base()
	{
		Core.Init();
	}
	internal BTBehaviourLibraryDragonLordT38(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Runs Core.Init, then Init(agent); with reflectAgent true it also calls ReflectForwards so
	/// the agent's matching methods can become forwards. The one-argument constructor always passes
	/// true.
	/// </summary>
	internal BTBehaviourLibraryDragonLordT38(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		Core.Init();
		if (this.resetRequest) {
		}
		this.Init(agent);
		if (reflectAgent) {
			this.ReflectForwards(agent);
		}
	}
	/// <summary>
	/// One tick of the whole tree. It publishes the agent and data for nested calls to read, runs
	/// Tick0, then clears them. The result is Running until the top sequence finishes or fails.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Stamps the tick with Resources.Time so LastTickTime reports when the tree last ran.
		lastTickTime = Resources.Time;
		// Tick0 gets the caller's sender, not this; leaf ids and ActiveAgent are read from that
		// sender all the way down, including inside ref2 and ref4.
		Behave.Runtime.BehaveResult result = this.Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Runs after tickActive is cleared, so the deferred Reset really executes instead of
		// deferring itself again.
		if (this.resetRequest) {
			this.Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Undoes all node state. If called from inside a tick (say, by a forward), it only sets
	/// resetRequest and Tick finishes the reset after Tick0 unwinds. Otherwise it runs Reset0 with
	/// agent and data published, then clears the last-ticked markers and the context.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		this.Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Cleared after Reset0, because Reset0 calls ResetAgent on leaves, and ResetAgent never
		// writes these markers.
		lastTickedAction = BLBehaviourLibraryDragonLord.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryDragonLord.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryDragonLord.ContextType.Unknown;
	}
	/// <summary>
	/// Runs one action or decorator by id. The id, init flag, string and float are stored first so
	/// the forward can read them through the Active properties. For example, id 17 with init=true:
	/// if AIFStartAnimation is bound and returns Failure, the result is Failure. Otherwise
	/// ATFStartAnimation runs if bound, or else sender.ActiveAgent.Tick. The same pattern repeats
	/// for each id.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		case 18:
			// An init forward returning Success or Running does not end the call; control falls
			// through to the tick forward in the same call. When init is false, the init forward
			// is skipped entirely.
			if ((System.Object)AIFStop != null && (init && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFStop != null) {
				result = ATFStop(sender);
			}
			else {
				// With no tick forward bound, the agent's own Tick decides the result for this id.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 17:
			if ((System.Object)AIFStartAnimation != null && (init && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFStartAnimation != null) {
				result = ATFStartAnimation(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 21:
			if ((System.Object)AIFWait != null && (init && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFWait != null) {
				result = ATFWait(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 22:
			if ((System.Object)AIFWalkRandomDir != null && (init && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFWalkRandomDir != null) {
				result = ATFWalkRandomDir(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			if ((System.Object)AIFFlyRandomDir != null && (init && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFFlyRandomDir != null) {
				result = ATFFlyRandomDir(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if ((System.Object)AIFFlyRandomDirHorisontal != null && (init && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFFlyRandomDirHorisontal != null) {
				result = ATFFlyRandomDirHorisontal(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19:
			if ((System.Object)AIFStopFlying != null && (init && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFStopFlying != null) {
				result = ATFStopFlying(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 4:
			if ((System.Object)AIFAttackWizard != null && (init && AIFAttackWizard(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFAttackWizard != null) {
				result = ATFAttackWizard(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 13:
			if ((System.Object)AIFJump != null && (init && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFJump != null) {
				result = ATFJump(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 10:
			if ((System.Object)AIFFly != null && (init && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)ATFFly != null) {
				result = ATFFly(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if ((System.Object)DIFDuration != null && (init && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)DTFDuration != null) {
				result = DTFDuration(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33:
			if ((System.Object)DIFWhileNotHealth != null && (init && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)DTFWhileNotHealth != null) {
				result = DTFWhileNotHealth(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 31:
			if ((System.Object)DIFWhileHealth != null && (init && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)DTFWhileHealth != null) {
				result = DTFWhileHealth(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			if ((System.Object)DIFIfGrounded != null && (init && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)DTFIfGrounded != null) {
				result = DTFIfGrounded(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27:
			if ((System.Object)DIFIfNotFlying != null && (init && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)DTFIfNotFlying != null) {
				result = DTFIfNotFlying(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25:
			if ((System.Object)DIFIfFlying != null && (init && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)DTFIfFlying != null) {
				result = DTFIfFlying(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28:
			if ((System.Object)DIFIfRandom != null && (init && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if ((System.Object)DTFIfRandom != null) {
				result = DTFIfRandom(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Any id outside the seventeen known ones is logged and reported as Failure.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// The per-call state is cleared on every path, so ActiveID is -1 again once the leaf
		// returns.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// Resets one action or decorator by id. If its reset forward is bound, only that forward runs;
	/// otherwise, or for an unknown id, the call falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		case 18:
			// The early return skips the clearing at the end, so on this path only activeID goes
			// back to -1 while the string and float parameters keep the values set above.
			if ((System.Object)ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if ((System.Object)ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 21:
			if ((System.Object)ARFWait != null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 22:
			if ((System.Object)ARFWalkRandomDir != null) {
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if ((System.Object)ARFFlyRandomDir != null) {
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if ((System.Object)ARFFlyRandomDirHorisontal != null) {
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if ((System.Object)ARFStopFlying != null) {
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 4:
			if ((System.Object)ARFAttackWizard != null) {
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
		case 13:
			if ((System.Object)ARFJump != null) {
				ARFJump(sender);
				activeID = -1;
				return;
			}
			break;
		case 10:
			if ((System.Object)ARFFly != null) {
				ARFFly(sender);
				activeID = -1;
				return;
			}
			break;
		case 24:
			if ((System.Object)DRFDuration != null) {
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 33:
			if ((System.Object)DRFWhileNotHealth != null) {
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 31:
			if ((System.Object)DRFWhileHealth != null) {
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if ((System.Object)DRFIfGrounded != null) {
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		case 27:
			if ((System.Object)DRFIfNotFlying != null) {
				DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if ((System.Object)DRFIfFlying != null) {
				DRFIfFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 28:
			if ((System.Object)DRFIfRandom != null) {
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when no reset forward is bound for the id, including any id not listed above.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Binds or replaces the init forward for one id and returns true; an unknown id changes
	/// nothing and returns false. Passing null unbinds the forward, because TickAgent checks each
	/// delegate for null.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id) {
		
		case 18:
			AIFStop = init;
			return true;
		case 17:
			AIFStartAnimation = init;
			return true;
		case 21:
			AIFWait = init;
			return true;
		case 22:
			AIFWalkRandomDir = init;
			return true;
		case 11:
			AIFFlyRandomDir = init;
			return true;
		case 12:
			AIFFlyRandomDirHorisontal = init;
			return true;
		case 19:
			AIFStopFlying = init;
			return true;
		case 4:
			AIFAttackWizard = init;
			return true;
		case 13:
			AIFJump = init;
			return true;
		case 10:
			AIFFly = init;
			return true;
		case 24:
			DIFDuration = init;
			return true;
		case 33:
			DIFWhileNotHealth = init;
			return true;
		case 31:
			DIFWhileHealth = init;
			return true;
		case 26:
			DIFIfGrounded = init;
			return true;
		case 27:
			DIFIfNotFlying = init;
			return true;
		case 25:
			DIFIfFlying = init;
			return true;
		case 28:
			DIFIfRandom = init;
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Tick-forward counterpart of SetInitForward, with the same seventeen ids and the same true or
	/// false result.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id) {
		
		case 18:
			ATFStop = tick;
			return true;
		case 17:
			ATFStartAnimation = tick;
			return true;
		case 21:
			ATFWait = tick;
			return true;
		case 22:
			ATFWalkRandomDir = tick;
			return true;
		case 11:
			ATFFlyRandomDir = tick;
			return true;
		case 12:
			ATFFlyRandomDirHorisontal = tick;
			return true;
		case 19:
			ATFStopFlying = tick;
			return true;
		case 4:
			ATFAttackWizard = tick;
			return true;
		case 13:
			ATFJump = tick;
			return true;
		case 10:
			ATFFly = tick;
			return true;
		case 24:
			DTFDuration = tick;
			return true;
		case 33:
			DTFWhileNotHealth = tick;
			return true;
		case 31:
			DTFWhileHealth = tick;
			return true;
		case 26:
			DTFIfGrounded = tick;
			return true;
		case 27:
			DTFIfNotFlying = tick;
			return true;
		case 25:
			DTFIfFlying = tick;
			return true;
		case 28:
			DTFIfRandom = tick;
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Reset-forward counterpart of SetInitForward, with the same ids and return values.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id) {
		
		case 18:
			ARFStop = reset;
			return true;
		case 17:
			ARFStartAnimation = reset;
			return true;
		case 21:
			ARFWait = reset;
			return true;
		case 22:
			ARFWalkRandomDir = reset;
			return true;
		case 11:
			ARFFlyRandomDir = reset;
			return true;
		case 12:
			ARFFlyRandomDirHorisontal = reset;
			return true;
		case 19:
			ARFStopFlying = reset;
			return true;
		case 4:
			ARFAttackWizard = reset;
			return true;
		case 13:
			ARFJump = reset;
			return true;
		case 10:
			ARFFly = reset;
			return true;
		case 24:
			DRFDuration = reset;
			return true;
		case 33:
			DRFWhileNotHealth = reset;
			return true;
		case 31:
			DRFWhileHealth = reset;
			return true;
		case 26:
			DRFIfGrounded = reset;
			return true;
		case 27:
			DRFIfNotFlying = reset;
			return true;
		case 25:
			DRFIfFlying = reset;
			return true;
		case 28:
			DRFIfRandom = reset;
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Pairs each of the seventeen ids with its action or decorator name and hands both to the base
	/// overload for target; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null) {
			this.ReflectForwards(target, 18, "StopAction");
			this.ReflectForwards(target, 17, "StartAnimationAction");
			this.ReflectForwards(target, 21, "WaitAction");
			this.ReflectForwards(target, 22, "WalkRandomDirAction");
			this.ReflectForwards(target, 11, "FlyRandomDirAction");
			this.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
			this.ReflectForwards(target, 19, "StopFlyingAction");
			this.ReflectForwards(target, 4, "AttackWizardAction");
			this.ReflectForwards(target, 13, "JumpAction");
			this.ReflectForwards(target, 10, "FlyAction");
			this.ReflectForwards(target, 24, "DurationDecorator");
			this.ReflectForwards(target, 33, "WhileNotHealthDecorator");
			this.ReflectForwards(target, 31, "WhileHealthDecorator");
			this.ReflectForwards(target, 26, "IfGroundedDecorator");
			this.ReflectForwards(target, 27, "IfNotFlyingDecorator");
			this.ReflectForwards(target, 25, "IfFlyingDecorator");
			this.ReflectForwards(target, 28, "IfRandomDecorator");
		}
	}
	/// <summary>
	/// Passes each of the 51 forward fields, three per id, by reference to Resources.ClearDelegate
	/// together with target.
	/// </summary>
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
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
		Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Resources.ClearDelegate(ref DIFIfFlying, target);
		Resources.ClearDelegate(ref DTFIfFlying, target);
		Resources.ClearDelegate(ref DRFIfFlying, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
	}
	/// <summary>
	/// idx0 is the position in the top sequence (0 to 2) kept between ticks; each rstN is set when
	/// node N is entered and cleared by ResetN, so a reset only touches nodes that ran.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	/// <summary>
	/// Top sequence over Tick1, Tick3 and Tick5. A child's success moves idx0 on but returns
	/// Running, so each child gets its own tick. A failure anywhere resets everything and fails the
	/// tree.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0) {
		case 0:
			switch (Tick1(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					// For example, on tick 1 Tick1 succeeds and idx0 becomes 1, so the result is
					// Running; on tick 2 Tick3 succeeds and idx0 becomes 2; on tick 3 Tick5
					// succeeds, idx0 reaches 3, Reset0 runs and the tree returns Success.
					++idx0;
					if (idx0 >= 3) {
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					else {
						return Behave.Runtime.BehaveResult.Running;
					}
				// Resetting on failure puts idx0 back to 0, so the next tick starts again at
				// Tick1.
				case Behave.Runtime.BehaveResult.Failure:
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
			}
		case 1:
			switch (Tick3(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx0;
					if (idx0 >= 3) {
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					else {
						return Behave.Runtime.BehaveResult.Running;
					}
				case Behave.Runtime.BehaveResult.Failure:
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
			}
		case 2:
			switch (Tick5(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx0;
					if (idx0 >= 3) {
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					else {
						return Behave.Runtime.BehaveResult.Running;
					}
				case Behave.Runtime.BehaveResult.Failure:
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
			}
		}
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	/// <summary>
	/// Guarded by rst0 so that repeated resets do no work. It puts the sequence back to its first
	/// child and resets the three branches in order.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (rst0) {
			idx0 = 0;
			Reset1(sender);
			Reset3(sender);
			Reset5(sender);
			rst0 = false;
		}
	}
	/// <summary>
	/// Guard for decorator 27 around sub-tree ref2. On Success the sub-tree's result passes up. On
	/// Failure the branch is skipped and counts as Success, so the sequence moves on. On Running
	/// the sub-tree is ticked but the branch reports Running whatever the sub-tree returns.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true on the first tick of this branch, so the decorator's init forward runs
		// then and not while the branch keeps running.
		switch (sender.TickAgent(27, init1, sender, string.Empty, 0))
		{
			case Behave.Runtime.BehaveResult.Success:
				// Recorded on all three paths, so LastTickedDecorator shows 27 whatever the
				// decorator returned.
				sender.LastTickedDecorator = 27;
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init1 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				sender.LastTickedDecorator = 27;
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			// A decorator still running keeps the branch open: a finished sub-tree is reset with
			// Reset2 and will start over on the next tick, while Reset1 is not called.
			default:
				sender.LastTickedDecorator = 27;
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset2(sender);
						init1 = false;
						return Behave.Runtime.BehaveResult.Running;
					case Behave.Runtime.BehaveResult.Failure:
						Reset2(sender);
						init1 = false;
						return Behave.Runtime.BehaveResult.Running;
					default:
						init1 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
		}
	}
	/// <summary>
	/// Resets decorator 27 through ResetAgent, then the sub-tree, and re-arms init1 so the next
	/// entry counts as a first tick.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (rst1) {
			init1 = true;
			sender.ResetAgent(27, sender, string.Empty, 0);
			Reset2(sender);
			rst1 = false;
		}
	}
	/// <summary>
	/// Ticks ref2 with the sender's agent and data and resets it once it finishes; Running passes
	/// straight up.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		switch (ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// ref2 is reset with the sender's agent and data, the same ones it was ticked with.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (rst2) {
			ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst2 = false;
		}
	}
	/// <summary>
	/// Same shape as Tick1 but guards ref4 with decorator 25: a decorator failure skips the branch
	/// as Success, and a running decorator keeps the branch at Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		switch (sender.TickAgent(25, init3, sender, string.Empty, 0))
		{
			case Behave.Runtime.BehaveResult.Success:
				sender.LastTickedDecorator = 25;
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init3 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				sender.LastTickedDecorator = 25;
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				sender.LastTickedDecorator = 25;
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset4(sender);
						init3 = false;
						return Behave.Runtime.BehaveResult.Running;
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						init3 = false;
						return Behave.Runtime.BehaveResult.Running;
					default:
						init3 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
		}
	}
	/// <summary>
	/// Resets decorator 25 through ResetAgent, then ref4, and re-arms init3.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (rst3) {
			init3 = true;
			sender.ResetAgent(25, sender, string.Empty, 0);
			Reset4(sender);
			rst3 = false;
		}
	}
	/// <summary>
	/// Ticks ref4 the same way Tick2 ticks ref2, resetting it on Success or Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		switch (ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (rst4) {
			ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst4 = false;
		}
	}
	/// <summary>
	/// Guard for decorator 28 around the action sequence in Tick6, with 0.2 as its float argument.
	/// The same outcome rules as Tick1 apply: a failed decorator skips the branch as Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// The 0.2 reaches the decorator's forwards through ActiveFloatParameter while this call
		// runs.
		switch (sender.TickAgent(28, init5, sender, string.Empty, 0.2f))
		{
			case Behave.Runtime.BehaveResult.Success:
				sender.LastTickedDecorator = 28;
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init5 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				sender.LastTickedDecorator = 28;
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				sender.LastTickedDecorator = 28;
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset6(sender);
						init5 = false;
						return Behave.Runtime.BehaveResult.Running;
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						init5 = false;
						return Behave.Runtime.BehaveResult.Running;
					default:
						init5 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
		}
	}
	/// <summary>
	/// Passes the same 0.2 to ResetAgent that the tick passed, then resets the action sequence.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (rst5) {
			init5 = true;
			sender.ResetAgent(28, sender, string.Empty, 0.2f);
			Reset6(sender);
			rst5 = false;
		}
	}
	/// <summary>
	/// idx6 is the position in the inner action sequence (0 to 2), kept between ticks.
	/// </summary>
	private int idx6 = 0;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	/// <summary>
	/// Inner sequence that runs Tick9 (action 17), then Tick7 (action 13), then Tick8 (action 10).
	/// A failure resets the sequence and fails it; finishing all three returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		switch (idx6) {
		case 0:
			switch (Tick9(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx6;
					if (idx6 >= 3) {
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					else {
						// After Tick9 succeeds, idx6 is 1 and this branch re-enters Tick6 at once,
						// so Tick7 starts in the same tick. After Tick7 succeeds, idx6 is 2 and
						// the call returns Running, so Tick8 waits for the next tick.
						if (idx6 - 1 == 0) {
							return Tick6(sender);
						}
						if (idx6 - 1 == 2) {
							return Tick6(sender);
						}
						return Behave.Runtime.BehaveResult.Running;
					}
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
			}
		case 1:
			switch (Tick7(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx6;
					if (idx6 >= 3) {
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					else {
						if (idx6 - 1 == 0) {
							return Tick6(sender);
						}
						if (idx6 - 1 == 2) {
							return Tick6(sender);
						}
						return Behave.Runtime.BehaveResult.Running;
					}
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
			}
		case 2:
			switch (Tick8(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx6;
					if (idx6 >= 3) {
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					else {
						if (idx6 - 1 == 0) {
							return Tick6(sender);
						}
						if (idx6 - 1 == 2) {
							return Tick6(sender);
						}
						return Behave.Runtime.BehaveResult.Running;
					}
				case Behave.Runtime.BehaveResult.Failure:
					Reset6(sender);
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Running;
			}
		}
		Reset6(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	/// <summary>
	/// Resets the three actions in sequence order, Tick9's first, and puts idx6 back to 0.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (rst6) {
			idx6 = 0;
			Reset9(sender);
			Reset7(sender);
			Reset8(sender);
			rst6 = false;
		}
	}
	/// <summary>
	/// Leaf for action 13. Its result passes straight up, and it is reset once it ends in Success
	/// or Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(13, init7, sender, string.Empty, 0);
		sender.LastTickedAction = 13;
		// The next call is a first tick again unless the action is still running, so a repeat run
		// after completion re-runs the init forward.
		init7 = !(result == Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Re-arms init7 and calls ResetAgent for action 13, but only if this leaf was entered since
	/// the last reset.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (rst7) {
			init7 = true;
			sender.ResetAgent(13, sender, string.Empty, 0);
			rst7 = false;
		}
	}
	/// <summary>
	/// Leaf for action 10, the same as Tick7: a running action keeps init8 false, and a finished
	/// one is reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = sender.TickAgent(10, init8, sender, string.Empty, 0);
		sender.LastTickedAction = 10;
		init8 = !(result == Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Re-arms init8 and resets action 10 through ResetAgent when rst8 shows it ran.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (rst8) {
			init8 = true;
			sender.ResetAgent(10, sender, string.Empty, 0);
			rst8 = false;
		}
	}
	/// <summary>
	/// Leaf for action 17 with "jump" as its string argument, readable by the forward through
	/// ActiveStringParameter during the call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init9, sender, "jump", 0);
		sender.LastTickedAction = 17;
		init9 = !(result == Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Sends the same "jump" argument to ResetAgent that the tick used, so the reset forward sees
	/// matching parameters.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (rst9) {
			init9 = true;
			sender.ResetAgent(17, sender, "jump", 0);
			rst9 = false;
		}
	}
}
