/*
 * Runs one fixed behaviour tree as a chain of private TickN/ResetN method pairs, one pair per
 * component. Sequences 0, 1, 4 and 7 step through their children with an idx counter, while leaf
 * actions and the one decorator dispatch through sender.TickAgent with fixed ids and parameters.
 * Tick stores the agent and data, walks from Tick0 down to whichever child is current, then clears
 * that state; Reset runs the ResetN chain, or waits until Tick returns if it is called mid-tick.
 * TickAgent and ResetAgent map each id to per-node init, tick and reset delegates, set through the
 * SetXForward methods or ReflectForwards. When a slot is null they fall back to the agent's own
 * Tick and Reset. Components 6 and 11 hand off to the nested tree instances held in ref6 and
 * ref11.
 */
using System;
using Behave.Runtime;
#pragma warning disable 414, 219, 168

// (tree) PREHISTORIC/HydraChase

public class BTBehaviourLibraryPrehistoricT43 : Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the component last entered through SetActiveComponent. It stays -1 until the first
	/// tick, and neither Tick nor Reset sets it back.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id of the node being dispatched by TickAgent or ResetAgent. It is -1 outside those calls.
	/// </summary>
	private int activeID = -1;
	
	private float activeFloatParameter;
	
	private string activeStringParameter = string.Empty;
	
	/// <summary>
	/// activeAgent and activeData hold values only while Tick or Reset runs. Both are set back to
	/// null before those methods return, so ActiveAgent and ActiveData read null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	
	/// <summary>
	/// Written by leaf components through the LastTickedAction and LastTickedDecorator setters.
	/// Reset returns both to Unknown.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	private Behave.Runtime.Tree activeReferenceTree;
	
	private float lastTickTime;
	
	private int lastTicked;
	
	/// <summary>
	/// Each leaf component (2, 3, 5, 8, 9, 10) has one initN flag, passed as the init argument of
	/// TickAgent. True means the next tick of that node is a fresh start. A leaf sets it to false
	/// while its node reports Running, and back to true once the node finishes or is reset.
	/// </summary>
	private bool init2 = true;

	private bool init3 = true;

	private bool init5 = true;
	
	/// <summary>
	/// Nested tree ticked by component 6. Each owning tree has its own instance, so the nested
	/// tree's sequence state belongs to this tree.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT44 ref6 = new BTBehaviourLibraryPrehistoricT44();
	
	private bool init8 = true;

	private bool init9 = true;

	private bool init10 = true;
	
	/// <summary>
	/// Nested tree ticked by component 11, held per instance like ref6.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT45 ref11 = new BTBehaviourLibraryPrehistoricT45();
	
	/// <summary>
	/// True only between the start and end of Tick. Reset checks it so that it never tears down
	/// components while Tick0 is still walking them.
	/// </summary>
	private bool tickActive;
	
	/// <summary>
	/// Set when Reset is called during a tick. Tick then performs the reset itself after Tick0
	/// returns and tickActive is false.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// The last init argument given to TickAgent, exposed as TickInit. Unlike the id and
	/// parameters, it is not cleared after dispatch.
	/// </summary>
	private bool init;
	
	// Tick
	private Behave.Runtime.TickForward AIFStop;
	/// <summary>
	/// Each node has three delegate slots. The IF slot (AIF/DIF) runs only on a fresh tick. The TF
	/// slot replaces the agent's Tick, and the RF slot replaces the agent's Reset. A null slot
	/// means TickAgent or ResetAgent falls back to sender.ActiveAgent.
	/// </summary>
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	
	private Behave.Runtime.TickForward AIFSpawnChild;
	private Behave.Runtime.TickForward ATFSpawnChild;
	private Behave.Runtime.ResetForward ARFSpawnChild;
	
	private Behave.Runtime.TickForward AIFLookAtTarget;
	private Behave.Runtime.TickForward ATFLookAtTarget;
	private Behave.Runtime.ResetForward ARFLookAtTarget;
	
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	
	// Counters
	
	private int idx0;
	
	/// <summary>
	/// TickN sets rstN to true, and ResetN does its work only when the flag is set, clearing it
	/// afterwards. As a result, resetting a parent never calls ResetAgent for children that have
	/// not been ticked since their last reset, and a second reset in a row does nothing.
	/// </summary>
	private bool rst0;
	
	/// <summary>
	/// idxN is the next child of sequence N to tick. It advances on each child success, and ResetN
	/// puts it back to 0.
	/// </summary>
	private int idx1;
	
	private bool rst1;
	
	private bool rst2;
	
	private bool rst3;
	
	private int idx4;
	
	private bool rst4;
	
	private bool rst5;
	
	private bool rst6;
	
	private int idx7;
	
	private bool rst7;
	
	private bool rst8;
	
	private bool rst9;
	
	private bool rst10;
	
	private bool rst11;
	
	/// <summary>
	/// Core.Init runs before base.Init binds the agent. When reflectAgent is true, ReflectForwards
	/// then fills the delegate slots from the agent object.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT43(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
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
	
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT43(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	
	/// <summary>
	/// Calls only Core.Init. It calls neither base.Init nor ReflectForwards, so every delegate slot
	/// stays null until set through SetInitForward, SetTickForward, SetResetForward or
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT43()
	{

		Behave.Runtime.Core.Init();
	}
	
	public override System.Type LibraryActions
	{
		get {
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
		
	}
	
	public override bool TickActive
	{
		get {
			return tickActive;
		}
		
	}
	
	public override int ActiveContext
	{
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
		
	}
	
	public override float Frequency
	{
		get {
			return 3f;
		}
		
	}
	
	public override int ActiveID
	{
		get {
			return activeID;
		}
		
	}
	
	public override string ActiveStringParameter
	{
		get {
			return activeStringParameter;
		}
		
	}
	
	public override float ActiveFloatParameter
	{
		get {
			return activeFloatParameter;
		}
		
	}
	
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get {
			return activeAgent;
		}
		
	}
	
	public override object ActiveData
	{
		get {
			return activeData;
		}
		
	}
	
	public override int LastTicked
	{
		get {
			return lastTicked;
		}
		
	}
	
	/// <summary>
	/// The setter also writes lastTicked, so LastTicked reports whichever of an action or a
	/// decorator was set most recently. For example, setting LastTickedAction to 7 and then
	/// LastTickedDecorator to 23 leaves LastTicked at 23.
	/// </summary>
	public override int LastTickedAction
	{
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
		
	}
	
	/// <summary>
	/// Mirrors LastTickedAction: this setter also overwrites the shared lastTicked value.
	/// </summary>
	public override int LastTickedDecorator
	{
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
		
	}
	
	public override float LastTickTime
	{
		get {
			return lastTickTime;
		}
		
	}
	
	public override string Name
	{
		get {
			return "PREHISTORIC/HydraChase";
		}
		
	}
	
	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get {
			return activeComponent;
		}
		
	}
	
	public override bool TickInit
	{
		get {
			return init;
		}
		
	}
	
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get {
			return activeReferenceTree;
		}
		
	}

	public override int DataSize
	{
		get {
			return 577;
		}
		
	}
	
	public override bool DebugAvailable
	{
		get {
			return false;
		}
		
	}
	
	public override byte[] AssetData
	{
		get {
			return null;
		}
		
	}
	
	/// <summary>
	/// Always reports true. The setter ignores the value it is given.
	/// </summary>
	public override bool Plugged
	{
		get {
			return true;
		}
		set {
		}
		
	}
	
	// Private set active component
	
	private void SetActiveComponent(int id)
	{
		// Only components 6 and 11 are references to nested trees. ActiveReferenceTree therefore
		// points at ref6 or ref11 while one of those is active, and is null for every other
		// component.
		this.activeComponent = id;
		int ___SWITCH0 = id;
		if (___SWITCH0 == 6)
		{
			activeReferenceTree = ref6;
		}
		else if (___SWITCH0 == 11)
		{
			activeReferenceTree = ref11;
		}
		else
		{
			// else
			activeReferenceTree = null;
		}
	}
	
	// Tick tree
	
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// The agent and data are stored before Tick0 runs because leaf and subtree components read
		// them back through sender.ActiveAgent and sender.ActiveData. This holds when this tree is
		// itself the sender.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Performs any Reset that was requested during the tick. It runs only now that tickActive
		// is false, so Reset cannot defer it again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	// Reset tree
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// A Reset arriving mid-tick, for example from a delegate called by a leaf, is only
		// recorded here and carried out at the end of Tick.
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

		// After the component chain is reset, the last-ticked values and the context go back to
		// Unknown. activeComponent keeps its last value.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	// TickAgent
	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter , float floatParameter)
	{
		// The Success default is overwritten on every path: by a dispatched node, or by Failure
		// for an unknown id.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Ids fall in two ranges. The range 12..23 holds LookAtTarget 12, SeekTarget 15,
		// SpawnChild 16, StartAnimation 17, Stop 18 and Duration 23; the range 2..7 holds Attack 2
		// and EvadeTarget 7. An id inside a range but without a case, such as 13 or 4, reaches
		// that switch's default, logs an error and fails, exactly like an id outside both ranges.
		int ___SWITCH1 = id;
		if (___SWITCH1 >= 12 && ___SWITCH1 <= 23)
		{
			switch (___SWITCH1)
			{
				// The init forward runs only when init is true. Only a Failure from it stops the
				// node; Success or Running from it is discarded, and the call then goes to the
				// tick forward or, if that slot is null, to sender.ActiveAgent.Tick. Every case
				// below repeats this pattern with its own slots.
				case 12:
				{
					// Action LookAtTarget : TickInit
					if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFLookAtTarget != null)
					{
						// with delegate
						result = ATFLookAtTarget(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				case 15:
				{
					// Action SeekTarget : TickInit
					if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFSeekTarget != null)
					{
						// with delegate
						result = ATFSeekTarget(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				case 16:
				{
					// Action SpawnChild : TickInit
					if (init && AIFSpawnChild != null && AIFSpawnChild(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFSpawnChild != null)
					{
						// with delegate
						result = ATFSpawnChild(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				case 17:
				{
					// Action StartAnimation : TickInit
					if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFStartAnimation != null)
					{
						// with delegate
						result = ATFStartAnimation(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				case 18:
				{
					// Action Stop : TickInit
					if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFStop != null)
					{
						// with delegate
						result = ATFStop(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				case 23:
				{
					// Decorator Duration : TickInit
					if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (DTFDuration != null)
					{
						result = DTFDuration(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				default:
				{
					Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				
			}
		}
		else if (___SWITCH1 >= 2 && ___SWITCH1 <= 7)
		{
			switch (___SWITCH1)
			{
				case 2:
				{
					// Action Attack : TickInit
					if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFAttack != null)
					{
						// with delegate
						result = ATFAttack(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				case 7:
				{
					// Action EvadeTarget : TickInit
					if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
					}
					else if (ATFEvadeTarget != null)
					{
						// with delegate
						result = ATFEvadeTarget(sender);
					}
					else
					{
						// without delegate
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
				
				default:
				{
					Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				
			}
		}
		else
		{
			// else
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
		}
		
		// The id and parameters are cleared once the node returns. The init flag is left set.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	// ResetAgent
	
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter , float floatParameter)
	{
		// ResetAgent uses the same id table as TickAgent. A set reset forward handles the reset on
		// its own, and every other case falls through to the agent's Reset after the switch.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int ___SWITCH2 = id;
		if (___SWITCH2 >= 12 && ___SWITCH2 <= 23)
		{
			switch (___SWITCH2)
			{
				// When the reset forward is set, the method calls it, clears activeID and returns
				// early. Without it, break leads to sender.ActiveAgent.Reset below.
				case 12:
				{
					// Action LookAtTarget : with delegate
					if (ARFLookAtTarget != null)
					{
						ARFLookAtTarget(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
				case 15:
				{
					// Action SeekTarget : with delegate
					if (ARFSeekTarget != null)
					{
						ARFSeekTarget(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
				case 16:
				{
					// Action SpawnChild : with delegate
					if (ARFSpawnChild != null)
					{
						ARFSpawnChild(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
				case 17:
				{
					// Action StartAnimation : with delegate
					if (ARFStartAnimation != null)
					{
						ARFStartAnimation(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
				case 18:
				{
					// Action Stop : with delegate
					if (ARFStop != null)
					{
						ARFStop(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
				case 23:
				{
					// Decorator Duration : with delegate
					if (DRFDuration != null)
					{
						DRFDuration(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
			}
		}
		else if (___SWITCH2 >= 2 && ___SWITCH2 <= 7)
		{
			switch (___SWITCH2)
			{
				case 2:
				{
					// Action Attack : with delegate
					if (ARFAttack != null)
					{
						ARFAttack(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
				case 7:
				{
					// Action EvadeTarget : with delegate
					if (ARFEvadeTarget != null)
					{
						ARFEvadeTarget(sender);
						activeID = -1;
						return;
					}
					break;
				}
				
			}
		}
		
		// Unknown ids also reach this fallback. Unlike TickAgent, no error is logged for them.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	// Set Init Forward
	
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Stores the delegate in the init slot for the id. It returns false and changes nothing
		// for ids without a slot, such as 1 or 13. Passing null empties the slot, which makes
		// TickAgent skip the init step.
		int ___SWITCH3 = id;
		if (___SWITCH3 >= 12 && ___SWITCH3 <= 23)
		{
			switch (___SWITCH3)
			{
				case 12:
				{
					AIFLookAtTarget = init;
					break;
				}
				
				case 15:
				{
					AIFSeekTarget = init;
					break;
				}
				
				case 16:
				{
					AIFSpawnChild = init;
					break;
				}
				
				case 17:
				{
					AIFStartAnimation = init;
					break;
				}
				
				case 18:
				{
					AIFStop = init;
					break;
				}
				
				case 23:
				{
					DIFDuration = init;
					break;
				}
				
				default:
				{
					// id not found
					return false;
				}
				
			}
		}
		else if (___SWITCH3 >= 2 && ___SWITCH3 <= 7)
		{
			switch (___SWITCH3)
			{
				case 2:
				{
					AIFAttack = init;
					break;
				}
				
				case 7:
				{
					AIFEvadeTarget = init;
					break;
				}
				
				default:
				{
					// id not found
					return false;
				}
				
			}
		}
		else
		{
			// else
			// id not found
			return false;
		}
		
		// id found
		return true;
	}
	
	// Set Tick Forward
	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Uses the same id table as SetInitForward, but writes the tick slot that TickAgent calls
		// in place of the agent's own Tick.
		int ___SWITCH4 = id;
		if (___SWITCH4 >= 12 && ___SWITCH4 <= 23)
		{
			switch (___SWITCH4)
			{
				case 12:
				{
					ATFLookAtTarget = tick;
					break;
				}
				
				case 15:
				{
					ATFSeekTarget = tick;
					break;
				}
				
				case 16:
				{
					ATFSpawnChild = tick;
					break;
				}
				
				case 17:
				{
					ATFStartAnimation = tick;
					break;
				}
				
				case 18:
				{
					ATFStop = tick;
					break;
				}
				
				case 23:
				{
					DTFDuration = tick;
					break;
				}
				
				default:
				{
					// id not found
					return false;
				}
				
			}
		}
		else if (___SWITCH4 >= 2 && ___SWITCH4 <= 7)
		{
			switch (___SWITCH4)
			{
				case 2:
				{
					ATFAttack = tick;
					break;
				}
				
				case 7:
				{
					ATFEvadeTarget = tick;
					break;
				}
				
				default:
				{
					// id not found
					return false;
				}
				
			}
		}
		else
		{
			// else
			// id not found
			return false;
		}
		
		// id found
		return true;
	}
	
	// Set Reset Forward
	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Uses the same id table again, writing the reset slot that ResetAgent calls in place of
		// the agent's Reset.
		int ___SWITCH5 = id;
		if (___SWITCH5 >= 12 && ___SWITCH5 <= 23)
		{
			switch (___SWITCH5)
			{
				case 12:
				{
					ARFLookAtTarget = reset;
					break;
				}
				
				case 15:
				{
					ARFSeekTarget = reset;
					break;
				}
				
				case 16:
				{
					ARFSpawnChild = reset;
					break;
				}
				
				case 17:
				{
					ARFStartAnimation = reset;
					break;
				}
				
				case 18:
				{
					ARFStop = reset;
					break;
				}
				
				case 23:
				{
					DRFDuration = reset;
					break;
				}
				
				default:
				{
					// id not found
					return false;
				}
				
			}
		}
		else if (___SWITCH5 >= 2 && ___SWITCH5 <= 7)
		{
			switch (___SWITCH5)
			{
				case 2:
				{
					ARFAttack = reset;
					break;
				}
				
				case 7:
				{
					ARFEvadeTarget = reset;
					break;
				}
				
				default:
				{
					// id not found
					return false;
				}
				
			}
		}
		else
		{
			// else
			// id not found
			return false;
		}
		
		// id found
		return true;
	}
	
	// Reflect Forwards
	
	public override void ReflectForwards(object target)
	{
		// A null target does nothing. Each call pairs a node id with a name for the base
		// ReflectForwards overload. The ids must match the TickAgent cases, or the slots filled
		// would never be called.
		if (target != null)
		{
			ReflectForwards(target, 18, "StopAction");
			
			ReflectForwards(target, 17, "StartAnimationAction");
			
			ReflectForwards(target, 16, "SpawnChildAction");
			
			ReflectForwards(target, 12, "LookAtTargetAction");
			
			ReflectForwards(target, 2, "AttackAction");
			
			ReflectForwards(target, 15, "SeekTargetAction");
			
			ReflectForwards(target, 7, "EvadeTargetAction");
			
			ReflectForwards(target, 23, "DurationDecorator");
			
		}
	}
	
	// Reset Forwards
	
	public override void ResetForwards(object target)
	{
		// Passes every one of the 24 slots (8 nodes times init, tick and reset) by ref, together
		// with target, to Resources.ClearDelegate, which may replace the slot's content.
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSpawnChild, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSpawnChild, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSpawnChild, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFLookAtTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFLookAtTarget, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekTarget, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
		
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Root sequence over Tick1, Tick4 and Tick7. rst0 is marked so that Reset0 knows this
		// component has state to clear.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
			case 0:
			{
				result = Tick1(sender);
				break;
			}
			
			case 1:
			{
				result = Tick4(sender);
				break;
			}
			
			case 2:
			{
				result = Tick7(sender);
				break;
			}
			
			// idx0 only leaves 0..2 if it is changed from outside, because it is reset as soon as
			// it reaches 3. This branch resets and reports Success.
			default:
			{
				// Reset
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		
		// Running matches neither case and falls through to the Running return at the end.
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// inc
				++idx0;
				// check
				if (idx0 >= 3)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// next tick
				if (idx0 - 1 == 1)
				{
					// Only after child 1 (Tick4) succeeds does the sequence continue into Tick7
					// within the same call. After child 0 (Tick1) it returns Running, and Tick4
					// first runs on the next Tick. Example: Tick1 succeeds, idx0 becomes 1, 1-1 is
					// not 1, so the result is Running; later Tick4 succeeds, idx0 becomes 2, 2-1
					// equals 1, so Tick7 is ticked at once.
					return Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			
			case Behave.Runtime.BehaveResult.Failure:
			{
				// reset
				Reset0(sender);
				// error
				return Behave.Runtime.BehaveResult.Failure;
			}
			
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Resets all three children. Each child's own rst flag decides whether it has anything to
		// undo.
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset4(sender);
			Reset7(sender);
			rst0 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		// A two-step sequence: StartAnimation with "Walk" (Tick2), then SeekTarget (Tick3). It has
		// no same-call continuation, so a Tick2 success returns Running and Tick3 first runs on
		// the following tick.
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result;
		switch (idx1)
		{
			case 0:
			{
				result = Tick2(sender);
				break;
			}
			
			case 1:
			{
				result = Tick3(sender);
				break;
			}
			
			default:
			{
				// Reset
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// inc
				++idx1;
				// check
				if (idx1 >= 2)
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Breaking here ends in Running, so the second child waits for the next tick.
				break;
			}
			
			case Behave.Runtime.BehaveResult.Failure:
			{
				// reset
				Reset1(sender);
				// error
				return Behave.Runtime.BehaveResult.Failure;
			}
			
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (rst1)
		{
			idx1 = 0;
			Reset2(sender);
			Reset3(sender);
			rst1 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The leaf dispatches through sender rather than this tree. The action id 17 and the
		// "Walk" and 0f parameters are fixed, and ResetAgent must use the same values.
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init2, sender, "Walk", 0f);
		sender.LastTickedAction = 17;
		// After Running, the next tick passes init=false so the init forward is not called again.
		// After Success or Failure the flag is true, and Reset2 sets it to true as well.
		init2 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			// reset
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			// reset
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (rst2)
		{
			init2 = true;
			// Resets the node with the same id and parameters it was ticked with, so the reset
			// slot or the agent sees the same node.
			sender.ResetAgent(17, sender, "Walk", 0f);
			rst2 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// SeekTarget (id 15) runs with an empty string and a float parameter of 3.
		Behave.Runtime.BehaveResult result = sender.TickAgent(15, init3, sender, string.Empty, 3f);
		sender.LastTickedAction = 15;
		init3 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			// reset
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			// reset
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(15, sender, string.Empty, 3f);
			rst3 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		// A two-step sequence: Stop (Tick5), then the nested ref6 tree (Tick6).
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result;
		switch (idx4)
		{
			case 0:
			{
				result = Tick5(sender);
				break;
			}
			
			case 1:
			{
				result = Tick6(sender);
				break;
			}
			
			default:
			{
				// Reset
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// inc
				++idx4;
				// check
				if (idx4 >= 2)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// next tick
				if (idx4 - 1 == 0)
				{
					// When Stop succeeds, idx4 becomes 1 and 1-1 equals 0, so Tick6 is entered in
					// the same call instead of waiting a tick.
					return Tick4(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			
			case Behave.Runtime.BehaveResult.Failure:
			{
				// reset
				Reset4(sender);
				// error
				return Behave.Runtime.BehaveResult.Failure;
			}
			
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset6(sender);
			rst4 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Stop (id 18) runs with an empty string and 0f.
		Behave.Runtime.BehaveResult result = sender.TickAgent(18, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 18;
		init5 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			// reset
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			// reset
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (rst5)
		{
			init5 = true;
			sender.ResetAgent(18, sender, string.Empty, 0f);
			rst5 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// The nested tree is ticked with the sender's agent and data, and sender is passed on, so
		// its leaves dispatch through the same sender as this tree's leaves. Running from it keeps
		// this component Running.
		Behave.Runtime.BehaveResult result2 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		Behave.Runtime.BehaveResult result = result2;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// reset
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			
			case Behave.Runtime.BehaveResult.Failure:
			{
				// reset
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (rst6)
		{
			// Resets the nested tree with the sender's current agent and data. Any deferral for a
			// mid-tick reset is handled by the nested tree's own Reset.
			ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst6 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		// A three-step sequence: StartAnimation with "Walk" (Tick8), the Duration decorator around
		// EvadeTarget (Tick9), then the nested ref11 tree (Tick11).
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result;
		switch (idx7)
		{
			case 0:
			{
				result = Tick8(sender);
				break;
			}
			
			case 1:
			{
				result = Tick9(sender);
				break;
			}
			
			case 2:
			{
				result = Tick11(sender);
				break;
			}
			
			default:
			{
				// Reset
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// inc
				++idx7;
				// check
				if (idx7 >= 3)
				{
					Reset7(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// next tick
				if (idx7 - 1 == 0)
				{
					// After child 0 succeeds (idx7 is 1), Tick9 is entered in the same call.
					return Tick7(sender);
				}
				if (idx7 - 1 == 1)
				{
					// After child 1 succeeds (idx7 is 2), Tick11 is entered in the same call as
					// well. All three children can therefore complete within one Tick when none of
					// them returns Running.
					return Tick7(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			
			case Behave.Runtime.BehaveResult.Failure:
			{
				// reset
				Reset7(sender);
				// error
				return Behave.Runtime.BehaveResult.Failure;
			}
			
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (rst7)
		{
			idx7 = 0;
			Reset8(sender);
			Reset9(sender);
			Reset11(sender);
			rst7 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Walk animation again (id 17, "Walk"), with its own init8 flag separate from init2.
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init8, sender, "Walk", 0f);
		sender.LastTickedAction = 17;
		init8 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			// reset
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			// reset
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (rst8)
		{
			init8 = true;
			sender.ResetAgent(17, sender, "Walk", 0f);
			rst8 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Ticks the Duration decorator (id 23, float 1f) before its child. Its result decides what
		// happens to EvadeTarget: Success or Running ticks the child, and Failure ends the
		// component.
		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init9, sender, string.Empty, 1f);
		sender.LastTickedDecorator = 23;
		Behave.Runtime.BehaveResult result2 = result;
		switch (result2)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// next
				result = Tick10(sender);
				switch (result)
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						// reset child
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					
					case Behave.Runtime.BehaveResult.Failure:
					{
						// reset child
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					
				}
				// The child is still running. init9 goes false so the decorator's init forward
				// does not run again until Reset9 sets it back.
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			
			// A decorator Failure ends this component with Success and resets it, which lets the
			// sequence move on to Tick11.
			case Behave.Runtime.BehaveResult.Failure:
			{
				// reset
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			
			default:
			{
				result = Tick10(sender);
				// While the decorator itself reports Running, only the child is reset when it
				// finishes, and the component stays Running. The next tick therefore restarts
				// EvadeTarget with init10 set to true.
				if (result == Behave.Runtime.BehaveResult.Success || result == Behave.Runtime.BehaveResult.Failure)
				{
					// reset child
					Reset10(sender);
				}
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			
		}
	}
	
	// Component Reset
	
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (rst9)
		{
			// Resets the decorator node with its tick parameters, then resets its child. Reset10
			// does nothing if the child was never ticked.
			init9 = true;
			sender.ResetAgent(23, sender, string.Empty, 1f);
			Reset10(sender);
			rst9 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// EvadeTarget (id 7) runs with an empty string and 0f. It is reached only through the
		// Duration decorator in Tick9.
		Behave.Runtime.BehaveResult result = sender.TickAgent(7, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 7;
		init10 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			// reset
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			// reset
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (rst10)
		{
			init10 = true;
			sender.ResetAgent(7, sender, string.Empty, 0f);
			rst10 = false;
		}
	}
	
	// Component Tick
	
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		// Ticks the nested ref11 tree exactly as Tick6 ticks ref6, using the sender's agent, data
		// and dispatch.
		Behave.Runtime.BehaveResult result2 = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		Behave.Runtime.BehaveResult result = result2;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// reset
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			
			case Behave.Runtime.BehaveResult.Failure:
			{
				// reset
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	// Component Reset
	
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (rst11)
		{
			// Resets the nested ref11 tree with the sender's current agent and data, as Reset6
			// does for ref6.
			ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst11 = false;
		}
	}
}
