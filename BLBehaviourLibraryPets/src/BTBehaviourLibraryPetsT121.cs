/*
 * Runs a fixed behaviour tree for one agent: a four-step sequence that stops, starts an animation
 * with the string "walk", runs an evade action under a decorator with float 0.2, and then, under a
 * decorator with float 0.5, runs a jump and then a fly action. Tick sets the active agent and
 * data, walks the node methods from Tick0 down to Tick8, then clears them again; Reset walks the
 * matching Reset methods. The node methods never act themselves. They call TickAgent and
 * ResetAgent on the sender tree, which pick the init, tick or reset delegate stored for that id,
 * or else fall back to the active agent's own Tick or Reset. Sequence positions, init flags and
 * rst flags stay set between ticks, so a node that returns Running resumes there on the next tick.
 */
using Behave.Runtime;


/// <summary>
/// Overrides each Tree member the runtime queries. Most properties report fixed values (frequency
/// 3, data size 76, debug off, null asset data, Plugged always true) or the per-call state held in
/// the fields below.
/// </summary>
public class BTBehaviourLibraryPetsT121 :	Behave.Runtime.Tree {
   //custom variables
	#pragma warning disable
	private float activeFloatParameter = 0.0f;
	/// <summary>
	/// Set only for the span of a Tick or Reset call and put back to null afterwards, so
	/// ActiveAgent is null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent = null;
	/// <summary>
	/// Like activeAgent, this holds the caller's data only while Tick or Reset is running.
	/// </summary>
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	/// <summary>
	/// Taken from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime = 0.0f;
	/// <summary>
	/// Holds whichever id was last written through the LastTickedAction or LastTickedDecorator
	/// setter; it stays -1 until one of them runs, and Reset does not clear it.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to decide whether to defer itself.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick sees it once the walk ends and runs the
	/// reset then.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// The init argument of the most recent TickAgent call, exposed as TickInit; nothing clears it
	/// after the call.
	/// </summary>
	private bool init = false;
	#pragma warning restore
	
		//forward variables
	#pragma warning disable
	private Behave.Runtime.TickForward AIFStop = null;
	/// <summary>
	/// There are three delegates per id: the AIF and DIF delegates run only when TickAgent gets
	/// init true, the ATF and DTF delegates run on every tick, and the ARF and DRF delegates run on
	/// reset. A null delegate means the active agent's own Tick or Reset is used instead.
	/// </summary>
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFEvadeTarget = null;
	private Behave.Runtime.TickForward ATFEvadeTarget = null;
	private Behave.Runtime.ResetForward ARFEvadeTarget = null;
	private Behave.Runtime.TickForward AIFJump = null;
	private Behave.Runtime.TickForward ATFJump = null;
	private Behave.Runtime.ResetForward ARFJump = null;
	private Behave.Runtime.TickForward AIFFly = null;
	private Behave.Runtime.TickForward ATFFly = null;
	private Behave.Runtime.ResetForward ARFFly = null;
	/// <summary>
	/// The decorator ids 32 and 38 use the same three-delegate scheme as the actions above.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration = null;
	private Behave.Runtime.TickForward DTFDuration = null;
	private Behave.Runtime.ResetForward DRFDuration = null;
	private Behave.Runtime.TickForward DIFIfRandom = null;
	private Behave.Runtime.TickForward DTFIfRandom = null;
	private Behave.Runtime.ResetForward DRFIfRandom = null;

		//index variables
	private int idx0 = 0, 
		idx6 = 0;

		//reset variables
	private bool 
		rst0 = false, 
		rst1 = false, 
		rst2 = false, 
		rst3 = false, 
		rst4 = false, 
		rst5 = false, 
		rst6 = false, 
		rst7 = false, 
		rst8 = false;

		//active component variables
	#pragma warning disable
	private int activeComponent = -1; 
	/// <summary>
	/// The id of the TickAgent or ResetAgent call in progress; it is -1 at all other times.
	/// </summary>
	private int activeID = -1; 
	/// <summary>
	/// Holds the string argument of the call in progress, such as "walk" for id 23; TickAgent
	/// empties it on return.
	/// </summary>
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Changed only through the ActiveContext setter; Reset puts it back to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// The setters of LastTickedAction and LastTickedDecorator also copy the new id into
	/// lastTicked.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	#pragma warning restore

	#pragma warning disable
	/// <summary>
	/// There is one flag per leaf or decorator node: 1, 2, 3, 4, 5, 7 and 8, with none for the
	/// sequence node 6. True means that node's next TickAgent call starts a fresh run. The node
	/// sets it false while it is Running, and its Reset method sets it true again.
	/// </summary>
	private bool init1 = true,
		init2 = true,
		init3 = true,
		init4 = true,
		init5 = true,
		init7 = true,
		init8 = true;
	#pragma warning restore

	#pragma warning restore

	/// <summary>
	///		creates a new instance of an instantiable tree
	/// </summary>
	/// <param name="agent">agent to link under this tree</param>
	internal BTBehaviourLibraryPetsT121(Behave.Runtime.IAgent agent, bool reflectAgent)
		{ Behave.Runtime.Core.Init(); if (resetRequest) { } Init(agent); if (reflectAgent) ReflectForwards(agent); }
	
	/// <summary>
	/// Binds the agent's forward methods by name by default.
	/// </summary>
	internal BTBehaviourLibraryPetsT121(Behave.Runtime.IAgent agent)
		: this(agent, true) {}

	/// <summary>
	///		creates a new instance ov an uninstantiable tree
	/// </summary>
	internal BTBehaviourLibraryPetsT121()
		{ Behave.Runtime.Core.Init(); }

	/// <summary>
	///		<c>System.Type</c> enum type of the library of actions that can be 
	///		returned during evaluation
	/// </summary>
	public override System.Type LibraryActions
		{ get { return typeof(BLBehaviourLibraryPets.ActionType); } }

	/// <summary>
	///		<c>bool</c> flag indicating if the actions in the evaluation tree
	///		are currently being ticked
	/// </summary>
	public override bool TickActive
		{ get { return tickActive; } }

	/// <summary>
	///		<c>int</c> enum that indicates which context branch of the tree the 
	///		evaluation is currently active within
	/// </summary>
	public override int ActiveContext
		{ get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

	/// <summary>
	///		<c>float</c> library tick frequency
	/// </summary>
	public override float Frequency
		{ get { return 3; } }

	/// <summary>
	///		<c>int</c> flag indicating the component requesting the next agent
	///		action
	/// </summary>
	public override int ActiveID
		{ get { return activeID; } }

	/// <summary>
	///		<c>string</c> action string parameter of the current agent action
	/// </summary>
	public override string ActiveStringParameter
		{ get { return activeStringParameter; } }

	/// <summary>
	///		<c>float</c> decorator limit parameter of the current agent action
	/// </summary>
	public override float ActiveFloatParameter
		{ get { return activeFloatParameter; } }

	/// <summary>
	///		<c>IAgent</c> agent currently being ticked through the tree
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent
		{ get { return activeAgent; } }

	/// <summary>
	///		<c>object</c> data being passed through the tree by the active agent
	/// </summary>
	public override object ActiveData
		{ get { return activeData; } }

	/// <summary>
	///		<c>int</c> last ticked id by this tree
	/// </summary>
	public override int LastTicked
		{ get { return lastTicked; } }

	/// <summary>
	///		<c>int</c> last ticked id by this tree
	/// </summary>
	public override int LastTickedAction
        { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }

	/// <summary>
	///		<c>int</c> last ticked id by this tree
	/// </summary>
	public override int LastTickedDecorator
        { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

	/// <summary>
	///		<c>float</c> time the last tick was called on this tree
	/// </summary>
	public override float LastTickTime
		{ get { return lastTickTime; } }

	/// <summary>
	///		<c>string</c> container for the called tree
	/// </summary>
	public override string Name
		{ get { return "PHOENIX/SpecialAction"; } }

    /// <summary>
    /// to string for the called tree
    /// </summary>
    /// <returns>the called tree name as a string</returns>
    public override string ToString()
        { return Name; }

	/// <summary>
	///		<c>int</c> flag that declares the current active component
	/// </summary>
	public override int ActiveComponent
		{ get { return activeComponent; } }


   /// <summary>
   ///		<c>bool</c> flag that declares if this is the initial tick of the tree
   /// </summary>
   public override bool TickInit
      { get { return init; } }

   /// <summary>
   ///		<c>Behave.Runtime.Tree</c> reference to a previously established variable tree
   /// </summary>
   public override Behave.Runtime.Tree ActiveReferenceTree
      { get { return activeReferenceTree; } }

   /// <summary>
   ///		<c>int</c> data size of the saved asset file
   /// </summary>
   public override int DataSize
      { get { return 76; } }

   /// <summary>
   ///		<c>bool</c> toggle for debug features
   /// </summary>
   public override bool DebugAvailable
      { get { return false; } }

   /// <summary>
   ///		<c>byte[]</c> asset data to be loaded
   /// </summary>
   public override byte[] AssetData
      { get { return null; }  }

   /// <summary>
   ///		<c>bool</c> plugged flag to identify that this tree is currently connected within a higher one 
   /// </summary>
   public override bool Plugged
      { get { return true; } set { } }

   /// <summary>
   ///		set the next active component of the tree to the passed id
   /// </summary>
   /// <param name="id">id to set for the next active component</param>
	private void SetActiveComponent(int id)
		{ activeComponent = id; int payloadTargetPointer = id; switch (payloadTargetPointer) { default:
				this.activeReferenceTree = null;
				// No component id here refers to another tree, so every id clears
				// activeReferenceTree.
				break;
			} }

	/// <summary>
	/// Runs one evaluation pass from the root. The result is Running, Success or Failure as
	/// produced by the sequence in Tick0.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, 
		Behave.Runtime.Tree sender, object data)
	{
		// Raised before the walk, so a Reset called from inside a node is deferred instead of
		// clearing indices and flags mid-walk.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;

		// Tick0 is the root sequence; everything below it is reached through this call.
		Behave.Runtime.BehaveResult returnValue = Tick0(sender);
		// Cleared before the deferred reset runs, because Reset sets the agent and data again on
		// its own.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// tickActive is already false here, so this Reset call runs in full instead of deferring
		// again.
		if (resetRequest)
			Reset(agent, sender, data);

		return returnValue;
	}
	
	/// <summary>
	/// Resets every node the last ticks touched, unless a tick is in progress.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// During a tick, Reset only records the request and returns; Tick replays it with the same
		// agent and data once Tick0 returns.
		if (tickActive)
			{ resetRequest = true; return; } resetRequest = false;

		activeAgent = agent;
		activeData = data;
		// Reset0 only descends into nodes whose rst flag is set, so a fresh tree produces no
		// ResetAgent calls.
		Reset0(sender);
		activeData = null;
		activeAgent = null;

		// Context and last-ticked ids go back to Unknown, but lastTicked keeps its last number.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// Routes a node's request to the delegates stored for its id, and records the id, init flag
	/// and parameters while the delegate runs so it can read them back through the properties.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, 
		string stringParameter, float floatParameter)
	{
		// Success is only the starting value; every case below overwrites it.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// The ids are 25 stop, 23 start animation, 10 evade target, 12 fly, 16 jump, 32 duration
		// decorator and 38 random decorator; each case must match the id its node method passes.
		int payloadTargetPointer = id;
		switch (payloadTargetPointer)
			{
			case 25: // Payload
				// The init delegate runs only on a node's first tick of a run. If it returns
				// Success or Failure, the tick delegate still runs in this same call.
				if ((init == true) && (AIFStop != null))
				{
					Behave.Runtime.BehaveResult payloadManipulation = AIFStop(sender);
					// A Running init result skips the tick delegate. Example: Tick1 passes init1
					// true and AIFStop returns Running, so this returns Running. Tick1 then sets
					// init1 false, so on the next tick AIFStop is skipped and ATFStop runs.
					if (payloadManipulation == Behave.Runtime.BehaveResult.Running) { result = 
						Behave.Runtime.BehaveResult.Running; break; }
				}
				
				if (ATFStop != null)
					{ result = ATFStop(sender); break; }
				// With no tick delegate, the agent held by the sender ticks itself. When the
				// sender is this tree, that is the agent Tick stored.
				result = sender.ActiveAgent.Tick(sender); break;

			// The remaining cases repeat the same init, tick and fallback steps for their own
			// delegates.
			case 23: // Payload
				if ((init == true) && (AIFStartAnimation != null))
				{
					Behave.Runtime.BehaveResult payloadManipulation = AIFStartAnimation(sender);
					if (payloadManipulation == Behave.Runtime.BehaveResult.Running) { result = 
						Behave.Runtime.BehaveResult.Running; break; }
				}
				
				if (ATFStartAnimation != null)
					{ result = ATFStartAnimation(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;

			case 10: // Payload
				if ((init == true) && (AIFEvadeTarget != null))
				{
					Behave.Runtime.BehaveResult payloadManipulation = AIFEvadeTarget(sender);
					if (payloadManipulation == Behave.Runtime.BehaveResult.Running) { result = 
						Behave.Runtime.BehaveResult.Running; break; }
				}
				
				if (ATFEvadeTarget != null)
					{ result = ATFEvadeTarget(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;

			case 12: // Payload
				if ((init == true) && (AIFFly != null))
				{
					Behave.Runtime.BehaveResult payloadManipulation = AIFFly(sender);
					if (payloadManipulation == Behave.Runtime.BehaveResult.Running) { result = 
						Behave.Runtime.BehaveResult.Running; break; }
				}
				
				if (ATFFly != null)
					{ result = ATFFly(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;

			case 16: // Payload
				if ((init == true) && (AIFJump != null))
				{
					Behave.Runtime.BehaveResult payloadManipulation = AIFJump(sender);
					if (payloadManipulation == Behave.Runtime.BehaveResult.Running) { result = 
						Behave.Runtime.BehaveResult.Running; break; }
				}
				
				if (ATFJump != null)
					{ result = ATFJump(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;

			// Decorators go through the same dispatch. Tick3 and Tick5 then read the result as a
			// gate, not as an action outcome.
			case 32: // Payload
				if ((init == true) && (DIFDuration != null))
				{
					Behave.Runtime.BehaveResult payloadManipulation = DIFDuration(sender);
					if (payloadManipulation == Behave.Runtime.BehaveResult.Running) { result = 
						Behave.Runtime.BehaveResult.Running; break; }
				}
				
				if (DTFDuration != null)
					{ result = DTFDuration(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;

			case 38: // Payload
				if ((init == true) && (DIFIfRandom != null))
				{
					Behave.Runtime.BehaveResult payloadManipulation = DIFIfRandom(sender);
					if (payloadManipulation == Behave.Runtime.BehaveResult.Running) { result = 
						Behave.Runtime.BehaveResult.Running; break; }
				}
				
				if (DTFIfRandom != null)
					{ result = DTFIfRandom(sender); break; }
				result = sender.ActiveAgent.Tick(sender); break;

			default:
				// An id with no case logs an error and fails the node that asked for it.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			} 

		// Per-call values are cleared so that ActiveID reads -1 between calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;

		return result;
	}

	/// <summary>
	/// Mirrors TickAgent for resets: it runs the id's reset delegate if one is set, or else asks
	/// the sender's active agent to reset itself.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, 
		float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		int payloadTargetPointer = id;
		switch (payloadTargetPointer)
			{
			case 25: // Reset
				// The early return clears activeID only; the string and float parameters keep this
				// call's values until the next TickAgent or ResetAgent call.
				if (ARFStop != null)
					{ ARFStop(sender); activeID = -1;  return; }
				// Fallback when no reset delegate is stored for this id.
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;

			case 23: // Reset
				if (ARFStartAnimation != null)
					{ ARFStartAnimation(sender); activeID = -1;  return; }
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;

			case 10: // Reset
				if (ARFEvadeTarget != null)
					{ ARFEvadeTarget(sender); activeID = -1;  return; }
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;

			case 12: // Reset
				if (ARFFly != null)
					{ ARFFly(sender); activeID = -1;  return; }
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;

			case 16: // Reset
				if (ARFJump != null)
					{ ARFJump(sender); activeID = -1;  return; }
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;

			case 32: // Reset
				if (DRFDuration != null)
					{ DRFDuration(sender); activeID = -1;  return; }
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;

			case 38: // Reset
				if (DRFIfRandom != null)
					{ DRFIfRandom(sender); activeID = -1;  return; }
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;

			// Unlike TickAgent, an unknown id logs nothing and still resets the agent.
			default:
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0.0f;
				break;
			} 
	}

	/// <summary>
	/// Stores the init delegate for an id. It returns false and stores nothing for an id this tree
	/// lacks; passing null removes a delegate set earlier.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		int payloadTargetPointer = id;
		switch (payloadTargetPointer)
			{
			case 25: // Payload
				this.AIFStop = init;
				break;

			case 23: // Payload
				this.AIFStartAnimation = init;
				break;

			case 10: // Payload
				this.AIFEvadeTarget = init;
				break;

			case 12: // Payload
				this.AIFFly = init;
				break;

			case 16: // Payload
				this.AIFJump = init;
				break;

			case 32: // Payload
				this.DIFDuration = init;
				break;

			case 38: // Payload
				this.DIFIfRandom = init;
				break;

            default:
                return false;
			} return true;
	}

	/// <summary>
	/// Stores the per-tick delegate for an id, with the same return rule as SetInitForward.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		int payloadTargetPointer = id;
		switch (payloadTargetPointer)
			{
			case 25: // Payload
				this.ATFStop = tick;
				break;

			case 23: // Payload
				this.ATFStartAnimation = tick;
				break;

			case 10: // Payload
				this.ATFEvadeTarget = tick;
				break;

			case 12: // Payload
				this.ATFFly = tick;
				break;

			case 16: // Payload
				this.ATFJump = tick;
				break;

			case 32: // Payload
				this.DTFDuration = tick;
				break;

			case 38: // Payload
				this.DTFIfRandom = tick;
				break;

            default:
                return false;
			} return true;
	}

    /// <summary>
    /// Stores the reset delegate for an id, with the same return rule as SetInitForward.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		int payloadTargetPointer = id;
		switch (payloadTargetPointer)
			{
			case 25: // Payload
				this.ARFStop = reset;
				break;

			case 23: // Payload
				this.ARFStartAnimation = reset;
				break;

			case 10: // Payload
				this.ARFEvadeTarget = reset;
				break;

			case 12: // Payload
				this.ARFFly = reset;
				break;

			case 16: // Payload
				this.ARFJump = reset;
				break;

			case 32: // Payload
				this.DRFDuration = reset;
				break;

			case 38: // Payload
				this.DRFIfRandom = reset;
				break;

            default:
                return false;
			} return true;
	}
	
	/// <summary>
	/// Asks the base class to bind each id to the method of that name on the target. A null target
	/// is ignored, leaving every forward as it was.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		// Each id here must match the case labels above, or the bound delegates would never be
		// chosen.
		base.ReflectForwards(target, 25, "StopAction");
		base.ReflectForwards(target, 23, "StartAnimationAction");
		base.ReflectForwards(target, 10, "EvadeTargetAction");
		base.ReflectForwards(target, 16, "JumpAction");
		base.ReflectForwards(target, 12, "FlyAction");
		base.ReflectForwards(target, 32, "DurationDecorator");
		base.ReflectForwards(target, 38, "IfRandomDecorator");
	}
	
	/// <summary>
	/// Passes all 21 forward fields by reference to Resources.ClearDelegate together with the
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfRandom, target);
	}
	
	/// <summary>
	/// Root sequence over four children: stop, start animation, the duration decorator and the
	/// random decorator. idx0 is the child to tick next and persists across ticks.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// rst0 marks this node as touched so that Reset0 does real work.
		rst0 = true; SetActiveComponent(0); Behave.Runtime.BehaveResult retVal = Behave.Runtime.BehaveResult.Success; 
			switch (idx0) { 
			case 0: retVal = Tick1(sender); break; 
			case 1: retVal = Tick2(sender); break; 
			case 2: retVal = Tick3(sender); break; 
			case 3: retVal = Tick5(sender); break; 
			// An idx0 outside 0 to 3 restarts the sequence and reports Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success; }  
		switch (retVal) { 
			case Behave.Runtime.BehaveResult.Success: {
				// On success the sequence moves to the next child in the same tick by calling
				// itself again. Example: Stop succeeds, so idx0 goes from 0 to 1 and Tick2 runs.
				// If the animation returns Running, Tick0 returns Running with idx0 at 1, and the
				// next Tick resumes at Tick2 without ticking Stop again.
				this.idx0++; 
				// All four children succeeded: the sequence resets to child 0 and succeeds.
				if (idx0 >= 4) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; } 
				switch(idx0-1) { 
					case 0: return Tick0(sender); //0
					case 1: return Tick0(sender); //1
					case 2: return Tick0(sender); //2
					default: return Behave.Runtime.BehaveResult.Running; } } 
			case Behave.Runtime.BehaveResult.Failure: {
				// Any child failing resets the whole sequence, including children that already
				// succeeded, and fails the tree.
				Reset0(sender); return BehaveResult.Failure; }
			// Running leaves idx0 where it is, so the same child is ticked again next time.
			default: return Behave.Runtime.BehaveResult.Running; } 

		
	}
	
	/// <summary>
	/// It does nothing unless Tick0 ran since the last reset. It resets the four direct children in
	/// order; Reset4 and Reset6 are reached through Reset3 and Reset5.
	/// </summary>
	void Reset0(Behave.Runtime.Tree sender)
	{
		if (rst0 == false) return; idx0 = 0; this.Reset1(sender); this.Reset2(sender); this.Reset3(sender); this.Reset5(sender); rst0 = false;
	}
	
	/// <summary>
	/// Leaf for the stop action, id 25, with an empty string and 0 as parameters.
	/// </summary>
	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true; SetActiveComponent(1);
	Behave.Runtime.BehaveResult runtimeValue1 = sender.TickAgent(25, init1, sender,string.Empty, 0.0f);
	// Set on the sender, so a tree that plugs this one in records the id too.
	sender.LastTickedAction = 25;
	// Stays false while the action runs, so later ticks skip the init delegate until the action
	// completes or is reset.
	init1 = (runtimeValue1 != Behave.Runtime.BehaveResult.Running);
	switch(runtimeValue1) {
		// A finished action is reset at once, which restores init1 and calls ResetAgent before the
		// sequence moves on.
		case Behave.Runtime.BehaveResult.Success: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; } 
		case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); return Behave.Runtime.BehaveResult.Failure; } } 
		return Behave.Runtime.BehaveResult.Running; 
	}
	
	void Reset1(Behave.Runtime.Tree sender)
	{
		if (rst1 == false) return; init1 = true; 
		sender.ResetAgent(25, sender,string.Empty, 0.0f);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf for the start animation action, id 23. The action can read "walk" through
	/// ActiveStringParameter.
	/// </summary>
	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true; SetActiveComponent(2);
	Behave.Runtime.BehaveResult runtimeValue2 = sender.TickAgent(23, init2, sender,"walk", 0.0f);
	sender.LastTickedAction = 23;
	init2 = (runtimeValue2 != Behave.Runtime.BehaveResult.Running);
	switch(runtimeValue2) {
		case Behave.Runtime.BehaveResult.Success: { Reset2(sender); return Behave.Runtime.BehaveResult.Success; } 
		case Behave.Runtime.BehaveResult.Failure: { Reset2(sender); return Behave.Runtime.BehaveResult.Failure; } } 
		return Behave.Runtime.BehaveResult.Running; 
	}
	
	void Reset2(Behave.Runtime.Tree sender)
	{
		if (rst2 == false) return; init2 = true; 
		sender.ResetAgent(23, sender,"walk", 0.0f);
		rst2 = false;
	}
	
	/// <summary>
	/// Decorator node for id 32 with float 0.2, wrapping the evade leaf in Tick4. The decorator's
	/// result decides whether the child's outcome is passed up.
	/// </summary>
	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true; SetActiveComponent(3);
	Behave.Runtime.BehaveResult runtimeValue3 = sender.TickAgent(32, init3, sender, string.Empty, 0.2f);
	// The decorator id goes into LastTickedDecorator, not LastTickedAction.
	sender.LastTickedDecorator = 32;
	switch(runtimeValue3) {
		// A failing decorator resets itself and its child and reports Success, so the root
		// sequence moves on to Tick5 without running the evade action.
		case Behave.Runtime.BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; } 
		case Behave.Runtime.BehaveResult.Success: 
			BehaveResult returnValue3 = Tick4(sender); 
			switch (returnValue3) {
				case BehaveResult.Success: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; } 
				case BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Failure; } 
				// The child is still running, so the decorator is not started fresh next tick.
				default: init3 = false; return Behave.Runtime.BehaveResult.Running; } 
		// While the decorator itself is Running, the child is ticked anyway but cannot end this
		// node. Example: the decorator returns Running and the evade action succeeds, so Reset4
		// restores init4 and Tick3 returns Running; next tick the evade action starts over.
		default: { 
			switch(Tick4(sender)) { case BehaveResult.Success: { Reset4(sender); break; } case BehaveResult.Failure: { Reset4(sender); break; } }
			init3 = false;
			return Behave.Runtime.BehaveResult.Running; } }
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent first and then its child.
	/// </summary>
	void Reset3(Behave.Runtime.Tree sender)
	{
		if (rst3 == false) return; init3 = true; 
		sender.ResetAgent(32, sender, string.Empty, 0.2f);
		this.Reset4(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Leaf for the evade target action, id 10, with float parameter 1.0.
	/// </summary>
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true; SetActiveComponent(4);
	Behave.Runtime.BehaveResult runtimeValue4 = sender.TickAgent(10, init4, sender,string.Empty, 1.0f);
	sender.LastTickedAction = 10;
	init4 = (runtimeValue4 != Behave.Runtime.BehaveResult.Running);
	switch(runtimeValue4) {
		case Behave.Runtime.BehaveResult.Success: { Reset4(sender); return Behave.Runtime.BehaveResult.Success; } 
		case Behave.Runtime.BehaveResult.Failure: { Reset4(sender); return Behave.Runtime.BehaveResult.Failure; } } 
		return Behave.Runtime.BehaveResult.Running; 
	}
	
	void Reset4(Behave.Runtime.Tree sender)
	{
		if (rst4 == false) return; init4 = true; 
		sender.ResetAgent(10, sender,string.Empty, 1.0f);
		rst4 = false;
	}
	
	/// <summary>
	/// Decorator node for id 38 with float 0.5. It has the same rules as Tick3, but its child is
	/// the jump-and-fly sequence in Tick6.
	/// </summary>
	Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true; SetActiveComponent(5);
	Behave.Runtime.BehaveResult runtimeValue5 = sender.TickAgent(38, init5, sender, string.Empty, 0.5f);
	sender.LastTickedDecorator = 38;
	switch(runtimeValue5) {
		// As in Tick3, a failing decorator counts as Success for the root sequence, so Tick0
		// finishes with Success without jumping or flying.
		case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; } 
		case Behave.Runtime.BehaveResult.Success: 
			BehaveResult returnValue5 = Tick6(sender); 
			switch (returnValue5) {
				case BehaveResult.Success: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; } 
				case BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Failure; } 
				default: init5 = false; return Behave.Runtime.BehaveResult.Running; } 
		default: { 
			// With the decorator Running, a finished child sequence is reset. This sets idx6 back
			// to 0, so the next tick begins again with the jump.
			switch(Tick6(sender)) { case BehaveResult.Success: { Reset6(sender); break; } case BehaveResult.Failure: { Reset6(sender); break; } }
			init5 = false;
			return Behave.Runtime.BehaveResult.Running; } }
	}
	
	/// <summary>
	/// Resets the decorator and then the whole child sequence.
	/// </summary>
	void Reset5(Behave.Runtime.Tree sender)
	{
		if (rst5 == false) return; init5 = true; 
		sender.ResetAgent(38, sender, string.Empty, 0.5f);
		this.Reset6(sender);
		rst5 = false;
	}
	
	/// <summary>
	/// Two-child sequence, jump then fly, with the same advance, recursion and reset rules as
	/// Tick0. idx6 keeps the position across ticks.
	/// </summary>
	Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true; SetActiveComponent(6); Behave.Runtime.BehaveResult retVal = Behave.Runtime.BehaveResult.Success; 
			switch (idx6) { 
			case 0: retVal = Tick7(sender); break; 
			case 1: retVal = Tick8(sender); break; 
			// An idx6 outside 0 and 1 restarts this sequence and reports Success.
			default: Reset6(sender); return Behave.Runtime.BehaveResult.Success; }  
		switch (retVal) { 
			case Behave.Runtime.BehaveResult.Success: {
				this.idx6++; 
				// Both children succeeded: the sequence resets and succeeds, which also lets Tick5
				// succeed.
				if (idx6 >= 2) { Reset6(sender); return Behave.Runtime.BehaveResult.Success; } 
				switch(idx6-1) { 
					case 0: return Tick6(sender); //0
					case 1: return Tick6(sender); //1
					default: return Behave.Runtime.BehaveResult.Running; } } 
			case Behave.Runtime.BehaveResult.Failure: {
				Reset6(sender); return BehaveResult.Failure; }
			default: return Behave.Runtime.BehaveResult.Running; } 

		
	}
	
	/// <summary>
	/// It does nothing unless Tick6 ran since the last reset; otherwise it sets idx6 back to 0 and
	/// resets both leaves.
	/// </summary>
	void Reset6(Behave.Runtime.Tree sender)
	{
		if (rst6 == false) return; idx6 = 0; this.Reset7(sender); this.Reset8(sender); rst6 = false;
	}
	
	/// <summary>
	/// Leaf for the jump action, id 16, with no parameters.
	/// </summary>
	Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true; SetActiveComponent(7);
	Behave.Runtime.BehaveResult runtimeValue7 = sender.TickAgent(16, init7, sender,string.Empty, 0.0f);
	sender.LastTickedAction = 16;
	init7 = (runtimeValue7 != Behave.Runtime.BehaveResult.Running);
	switch(runtimeValue7) {
		case Behave.Runtime.BehaveResult.Success: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; } 
		case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Failure; } } 
		return Behave.Runtime.BehaveResult.Running; 
	}
	
	void Reset7(Behave.Runtime.Tree sender)
	{
		if (rst7 == false) return; init7 = true; 
		sender.ResetAgent(16, sender,string.Empty, 0.0f);
		rst7 = false;
	}
	
	/// <summary>
	/// Leaf for the fly action, id 12, with no parameters.
	/// </summary>
	Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true; SetActiveComponent(8);
	Behave.Runtime.BehaveResult runtimeValue8 = sender.TickAgent(12, init8, sender,string.Empty, 0.0f);
	sender.LastTickedAction = 12;
	init8 = (runtimeValue8 != Behave.Runtime.BehaveResult.Running);
	switch(runtimeValue8) {
		case Behave.Runtime.BehaveResult.Success: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; } 
		case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); return Behave.Runtime.BehaveResult.Failure; } } 
		return Behave.Runtime.BehaveResult.Running; 
	}
	
	/// <summary>
	/// Runs only if Tick8 ran since the last reset; it restores init8 and resets the fly action
	/// through the sender.
	/// </summary>
	void Reset8(Behave.Runtime.Tree sender)
	{
		if (rst8 == false) return; init8 = true; 
		sender.ResetAgent(12, sender,string.Empty, 0.0f);
		rst8 = false;
	}
	
}
