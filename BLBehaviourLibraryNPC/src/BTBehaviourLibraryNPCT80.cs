/*
 * Runs a fixed behaviour tree named "NPC/ThiefWander" for one agent at a time. It routes each leaf
 * to delegates registered per action or decorator ID, and falls back to the agent's own Tick and
 * Reset. Tick walks the tree from Tick0. Tick0 uses the agent's SelectTopPriority to choose
 * between two branches. One is a sequence of Stop, one of two idle animations, then Wait. The
 * other is a sequence of the walk animation, a Duration decorator around WalkRandomDir, then Stop.
 * Each node keeps its own init, idx and rst fields between ticks, so a Running node resumes where
 * it stopped. The matching ResetN methods clear that state top-down.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT80 : Tree
{
	//User Variables
	
	private float activeFloatParameter;//Pass your floats as active parameters into your actions and decorators
	
	//Tree variables
	private IAgent activeAgent;
	/// <summary>
	/// Holds the data object only while Tick or Reset is running; both set it to null again before
	/// returning.
	/// </summary>
	private object activeData;
	/// <summary>
	/// Set only by SetActiveComponent, which assigns null for every component ID this tree uses.
	/// </summary>
	private Tree activeReferenceTree;
	
	/// <summary>
	/// Time stamp taken from Resources.Time at the start of each Tick call, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was set most recently, as an
	/// int.
	/// </summary>
	private int lastTicked;
	
	private bool tickActive;//Tick check for Agent access scenario
	private bool resetRequest;//External requests to reset when Tick is active
	private bool init;//First tick indicator for Agent access scenario
	
	/// <summary>
	/// Delegates per action, three for each: an init one called on a node's first tick, a tick one
	/// called on every tick, and a reset one. Each may be null, in which case TickAgent and
	/// ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	
	/// <summary>
	/// The same three delegates for the Duration decorator. They are set and cleared together with
	/// the action delegates by the Set...Forward, ReflectForwards and ResetForwards methods.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	/// <summary>
	/// Child chosen by the root priority: 1 for the Tick1 branch, 7 for the Tick7 branch, 0 after a
	/// reset.
	/// </summary>
	private int idx0;//Priority : 0x73839065
	/// <summary>
	/// Each rstN flag is set when node N is ticked and cleared by ResetN, so a reset only reaches
	/// nodes ticked since their last reset.
	/// </summary>
	private bool rst0;
	
	private int idx1;//PrioritySequence : 0x5155A7CC
	private bool rst1;
	
	private bool rst2;
	
	/// <summary>
	/// Child chosen by the inner priority node: 4 plays "idle_1", 5 plays "idle_2", 0 after a
	/// reset.
	/// </summary>
	private int idx3;//PriorityRandom : 0x68821D50
	private bool rst3;
	
	private bool rst4;
	
	private bool rst5;
	
	private bool rst6;
	
	/// <summary>
	/// Position in the walk sequence: 0 walk animation, 1 Duration decorator, 2 Stop; values of 3
	/// or more end the sequence.
	/// </summary>
	private int idx7;//PrioritySequence : 0x47A2FD00
	private bool rst7;
	
	private bool rst8;
	
	private bool rst9;
	
	private bool rst10;
	
	private bool rst11;
	#region Internal
	/// <summary>
	/// Prepares a tree for the given agent and marks every node to run its first step on the next
	/// tick. When reflectAgent is true, it also asks for the agent's methods to be bound as
	/// forwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT80(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;//Nothing selected
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init0 = true;//First step of Priority : 0x73839065
		init2 = true;//First step of ActionNode : 0x460765C1
		init3 = true;//First step of Priority : 0x68821D50
		init4 = true;//First step of ActionNode : 0x753CF19E
		init5 = true;//First step of ActionNode : 0x220BFB15
		init6 = true;//First step of ActionNode : 0x3DF71A7B
		init8 = true;//First step of ActionNode : 0x03F7C7C5
		init9 = true;//First step of Decorator : 0x4F967302
		init10 = true;//First step of ActionNode : 0x5167D977
		init11 = true;//First step of ActionNode : 0x6F158B2F
		Core.Init();
		base.Init(agent);//Pass in the Agent so the Tree can track the Agent's active event
		// Skipping reflection leaves all fifteen delegates null until Set...Forward is called, so
		// every leaf falls back to the agent's Tick and Reset.
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	#endregion
	
	/// <summary>
	/// Default form that always binds forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT80(IAgent agent) : this(agent, true) {}
	
	//Active Metadata
	private int activeComponent = -1;
	private int activeID = -1;//Nothing selected
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
	//Tree Workflow
	private bool init0 = true; //First step of Priority : 0x73839065
	private bool init2 = true; //First step of ActionNode : 0x460765C1
	private bool init3 = true; //First step of Priority : 0x68821D50
	private bool init4 = true; //First step of ActionNode : 0x753CF19E
	private bool init5 = true; //First step of ActionNode : 0x220BFB15
	private bool init6 = true; //First step of ActionNode : 0x3DF71A7B
	private bool init8 = true; //First step of ActionNode : 0x03F7C7C5
	private bool init9 = true; //First step of Decorator : 0x4F967302
	private bool init10 = true; //First step of ActionNode : 0x5167D977
	private bool init11 = true; //First step of ActionNode : 0x6F158B2F
	#region Public
	/// <summary>
	/// Does not call base.Init or bind any forwards, unlike the agent constructors.
	/// </summary>
	internal BTBehaviourLibraryNPCT80()
	{
		Core.Init();//Initialize custom data type
	}
	
	#region Library Metadata
	public override System.Type LibraryActions{get{return typeof(BLBehaviourLibraryNPC.ActionType);}}
	#endregion
	
	#region Runtime
	public override bool TickActive{get{return tickActive;}}
	/// <summary>
	/// Casts freely in both directions; an int with no matching ContextType member is stored as-is.
	/// </summary>
	public override int ActiveContext{get{return (int)activeContext;}set{activeContext = (BLBehaviourLibraryNPC.ContextType)value;}}
	public override float Frequency{get{return 3f;}}
	public override int ActiveID{get{return activeID;}}
	public override string ActiveStringParameter{get{return activeStringParameter;}}
	public override float ActiveFloatParameter{get{return activeFloatParameter;}}
	public override IAgent ActiveAgent{get{return activeAgent;}}
	public override object ActiveData{get{return activeData;}}
	public override int LastTicked{get{return lastTicked;}}
	/// <summary>
	/// Writing this property also overwrites lastTicked, so LastTicked tracks the later of this
	/// setter and LastTickedDecorator.
	/// </summary>
	public override int LastTickedAction{get{return (int)lastTickedAction;}set{lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;lastTicked = (int)lastTickedAction;}}
	public override int LastTickedDecorator{get{return (int)lastTickedDecorator;}set{lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;lastTicked = (int)lastTickedDecorator;}}
	public override float LastTickTime{get{return lastTickTime;}}
	public override string Name{get{return "NPC/ThiefWander";}}
	public override string ToString(){return Name;}
	#endregion
	
	#region Debug
	public override int ActiveComponent{get{return activeComponent;}}
	public override bool TickInit{get{return init;}}
	public override Tree ActiveReferenceTree{get{return activeReferenceTree;}}
	public override int DataSize{get{return 84;}}
	#endregion
	
	#region IAsset
	public override bool DebugAvailable{get{return false;}}
	public override byte[] AssetData{get{return null;}}
	
	//IAsset Plugged Parameter
	public override bool Plugged{get{return true;} set{} }
	#endregion
	
	#region Custom Methods
	/// <summary>
	/// Records the node being ticked for debugging; IDs outside 0 to 11 change activeComponent but
	/// leave activeReferenceTree untouched.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(activeComponent)
		{
			case 0:
				activeReferenceTree = null;
				break;
			case 1:
				activeReferenceTree = null;
				break;
			case 2:
				activeReferenceTree = null;
				break;
			case 3:
				activeReferenceTree = null;
				break;
			case 4:
				activeReferenceTree = null;
				break;
			case 5:
				activeReferenceTree = null;
				break;
			case 6:
				activeReferenceTree = null;
				break;
			case 7:
				activeReferenceTree = null;
				break;
			case 8:
				activeReferenceTree = null;
				break;
			case 9:
				activeReferenceTree = null;
				break;
			case 10:
				activeReferenceTree = null;
				break;
			case 11:
				activeReferenceTree = null;
				break;
		}
	}
	#endregion
	
	#region Tree
	/// <summary>
	/// Publishes agent and data for the duration of one pass from the root. It then clears them,
	/// and only afterwards runs a reset that was requested during the pass.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;//Indicate that the Tick function is active and Action resets are expected
		activeAgent = agent;
		activeData = data;
		// Time is read once per pass, so every node in this tick sees the same LastTickTime.
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);//Start the behavior tree.
		activeData = null;
		activeAgent = null;
		tickActive = false;//Indicate that the Tick function is no longer active
		// A Reset call made from inside an action during Tick0 only set resetRequest; it is run
		// here once tickActive is false, with the same agent, sender and data.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Resets the whole tree from Reset0. Because Reset0 returns at once when rst0 is false,
	/// resetting a tree that was never ticked only clears the metadata at the end.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)//Reset request during Tick could lead to missed or double ticks
		{
			resetRequest = true;
			return;
		}
		// Cleared before Reset0, so a reset that Tick deferred runs exactly once.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);//Reset the behavior tree.
		activeData = null;
		activeAgent = null;
		// Reset0 may set these through the ResetAgent paths, so they are cleared afterwards to
		// leave the tree reading as idle.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs one leaf for the given ID, using parameters published in activeStringParameter and
	/// activeFloatParameter while it runs. Returns Failure for an ID this tree does not know.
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
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				// On a first tick, a Failure from the init delegate ends the leaf. Any other init
				// result falls through, and the tick delegate is then also called in this same
				// call. Example: an init Success followed by a tick Running returns Running.
				if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStop != null)
				{
					result =  ATFStop(sender);
				}
				else
				{
					// With no tick delegate, the agent's own Tick decides the result. This happens
					// even when an init delegate ran.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStartAnimation != null)
				{
					result =  ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFWait != null)
				{
					result =  ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFWalkRandomDir != null)
				{
					result =  ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// The Duration decorator is dispatched exactly like the actions; Tick9 decides what
			// its result means for its child.
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(DTFDuration != null)
				{
					result =  DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Reached only if a node passes an ID outside the five handled above; the error is
			// logged and the leaf fails.
			default://Action ID was not found
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Clearing these means ActiveID reads -1 and the parameters read empty and 0 outside a
		// TickAgent call.
		activeID = -1;//Tree has finished the tick request for this action ID, indicate that no action is requested
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	/// <summary>
	/// Sends a reset for one action or decorator ID either to its reset delegate or, if none is set
	/// or the ID is unknown, to the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
			// When a reset delegate handles the ID, the method returns early. In that case only
			// activeID is cleared; the string and float parameters keep their values until the
			// next tick or reset.
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;//Tree has finished the tick request for this action ID, indicate that no action is requested
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;//Tree has finished the tick request for this action ID, indicate that no action is requested
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;//Tree has finished the tick request for this action ID, indicate that no action is requested
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;//Tree has finished the tick request for this action ID, indicate that no action is requested
				return;
			}
			break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;//Tree has finished the tick request for this action ID, indicate that no action is requested
				return;
			}
			break;
		}
		// Unknown IDs also reach this call, since the switch has no default branch.
		sender.ActiveAgent.Reset(sender);//No reset forward is set for this ID
		activeID = -1;//Tree has finished the tick request for this action ID, indicate that no action is requested
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Replaces the init delegate for one ID. A null argument removes it. Returns false and stores
	/// nothing for an ID outside the five used here.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				AIFStop = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				AIFStartAnimation = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				AIFWait = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				AIFWalkRandomDir = init;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				DIFDuration = init;
				break;
			default://Action ID was not found
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Replaces the tick delegate for one ID under the same rules as SetInitForward.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				ATFStop = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				ATFStartAnimation = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				ATFWait = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				ATFWalkRandomDir = tick;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				DTFDuration = tick;
				break;
			default://Action ID was not found
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Replaces the reset delegate for one ID under the same rules as SetInitForward.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop :
				ARFStop = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation :
				ARFStartAnimation = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait :
				ARFWait = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir :
				ARFWalkRandomDir = reset;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration :
				DRFDuration = reset;
				break;
			default://Action ID was not found
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Hands each of the five IDs to the base ReflectForwards along with the target and a method
	/// name built from the ID name plus "Action" or "Decorator". A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Wait, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, "WalkRandomDirAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.Duration, "DurationDecorator");
		}
	}
	
	/// <summary>
	/// Passes all fifteen delegate fields by reference to Resources.ClearDelegate with the same
	/// target, so every forward slot is processed.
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
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	#region Ticks
	/// <summary>
	/// Root priority node. On its first step it asks the agent to choose a branch. It keeps that
	/// choice while the branch returns Running, and resets itself once the branch finishes.
	/// </summary>
	private BehaveResult Tick0(Tree sender)//Priority : 0x73839065
	{
		rst0 = true;
		SetActiveComponent(0);
		// Selection happens only while init0 is true. A Running branch sets init0 to false, so
		// later ticks resume the same branch without asking the agent again until Reset0.
		if(init0)//First step in priority
		{
			switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 2}))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1 :
					idx0 = 1;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2 :
					idx0 = 7;
					break;
				// An undecided or unexpected selection fails the root without ticking any child or
				// setting rst on a child.
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
					return BehaveResult.Failure;
				default://Missing option
					return BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx0 other than 1 or 7 fails the pass and resets the root.
		BehaveResult childResult = BehaveResult.Failure;
		switch(idx0)
		{
			case 1 :
				childResult = Tick1(sender);
				break;
			case 7 :
				childResult = Tick7(sender);
				break;
		}
		switch(childResult)
		{
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Only Running keeps the selection; both Success and Failure go through Reset0, so
				// the next tick selects afresh.
				init0 = false;
				return BehaveResult.Running;
			default://Execution error
				return BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Restores the first-step flag and selection, then resets both branches. Each branch's own rst
	/// guard makes this a no-op for the branch that was not ticked.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Sequence of Stop, the idle animation choice, and Wait 5. It advances by one child per tick
	/// and fails as soon as any child fails.
	/// </summary>
	private BehaveResult Tick1(Tree sender)//PrioritySequence : 0x5155A7CC
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult childResult;
		switch(idx1)//Sequence was resumed on a child node
		{
			case 0 :
				childResult = Tick2(sender);
				break;
			case 1 :
				childResult = Tick3(sender);
				break;
			case 2 :
				childResult = Tick6(sender);
				break;
			// idx1 is only ever 0 to 2 between calls, because reaching 3 resets it; this branch
			// covers any other value by finishing with Success.
			default://All nodes have been processed in the sequence
				Reset1(sender);
				return BehaveResult.Success;
		}
		switch(childResult)
		{
			case BehaveResult.Success:
				// After a child succeeds, the next child waits for the following tick. Example:
				// Stop succeeds on tick 1, so idx1 becomes 1 and Running is returned; the idle
				// choice runs on tick 2, and Wait runs on tick 3.
				idx1++;
				if(idx1 >= 3)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the position and all three children; children that were never ticked skip their reset
	/// through their rst flags.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset6(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// First step of the idle sequence: runs Stop with no parameters and reports Stop as the last
	/// action.
	/// </summary>
	private BehaveResult Tick2(Tree sender)//ActionNode : 0x460765C1
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		// Keeps init2 true unless Stop is still Running, so the next tick is a first tick again
		// after any finished result.
		init2 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Clears the first-step flag and sends a Stop reset with the same empty parameters used when
	/// ticking it. The rst2 guard keeps this from reaching the agent when Stop was never ticked.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0f);
		rst2 = false;
	}
	
	/// <summary>
	/// Inner priority node that asks the agent once which idle animation to play. It keeps that
	/// choice while the animation runs and resets itself when it finishes.
	/// </summary>
	private BehaveResult Tick3(Tree sender)//PriorityRandom : 0x68821D50
	{
		rst3 = true;
		SetActiveComponent(3);
		if(init3)//First step in priority
		{
			// Follows the same selection rules as Tick0: output 1 plays "idle_1", output 2 plays
			// "idle_2", and any other outcome fails this node, which makes the whole idle sequence
			// fail.
			switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 17, 18}))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1 :
					idx3 = 4;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2 :
					idx3 = 5;
					break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
					return BehaveResult.Failure;
				default://Missing option
					return BehaveResult.Failure;
			}
		}
		BehaveResult childResult = BehaveResult.Failure;
		switch(idx3)
		{
			case 4 :
				childResult = Tick4(sender);
				break;
			case 5 :
				childResult = Tick5(sender);
				break;
		}
		switch(childResult)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init3 = false;
				return BehaveResult.Running;
			default://Execution error
				return BehaveResult.Failure;
		}
	}
	
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Plays the "idle_1" animation through StartAnimation; finishing in either direction resets
	/// this leaf.
	/// </summary>
	private BehaveResult Tick4(Tree sender)//ActionNode : 0x753CF19E
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init4, sender, "idle_1", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init4 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idle_1", 0f);
		rst4 = false;
	}
	
	/// <summary>
	/// Plays the "idle_2" animation through StartAnimation, with the same first-tick and reset
	/// handling as Tick4.
	/// </summary>
	private BehaveResult Tick5(Tree sender)//ActionNode : 0x220BFB15
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init5, sender, "idle_2", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init5 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "idle_2", 0f);
		rst5 = false;
	}
	
	/// <summary>
	/// Last step of the idle sequence: runs Wait with 5 as its float parameter.
	/// </summary>
	private BehaveResult Tick6(Tree sender)//ActionNode : 0x3DF71A7B
	{
		rst6 = true;
		SetActiveComponent(6);
		// The 5 reaches the Wait handler through TickAgent's floatParameter and is visible there
		// as ActiveFloatParameter.
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Wait, init6, sender, string.Empty, 5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Wait;
		init6 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Wait, sender, string.Empty, 5f);
		rst6 = false;
	}
	
	/// <summary>
	/// Walk sequence: start the "walk" animation, run the Duration decorator with its random walk,
	/// then Stop. It fails as soon as any child fails.
	/// </summary>
	private BehaveResult Tick7(Tree sender)//PrioritySequence : 0x47A2FD00
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult childResult;
		switch(idx7)//Sequence was resumed on a child node
		{
			case 0 :
				childResult = Tick8(sender);
				break;
			case 1 :
				childResult = Tick9(sender);
				break;
			case 2 :
				childResult = Tick11(sender);
				break;
			default://All nodes have been processed in the sequence
				Reset7(sender);
				return BehaveResult.Success;
		}
		switch(childResult)
		{
			case BehaveResult.Success:
				idx7++;
				if(idx7 >= 3)
				{
					Reset7(sender);
					return BehaveResult.Success;
				}
				// When the walk animation succeeds, the decorator is ticked in the same call
				// instead of waiting a tick. Example: tick 1 sets idx7 to 1 and calls Tick7 again,
				// which runs Tick9 at once. Later steps still wait for the next tick.
				if(idx7 == 1)
				{
					return Tick7(sender);//Skip ahead and process Selectors on next pass
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the position and all three walk children; Reset9 also resets the WalkRandomDir leaf
	/// inside the decorator.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset11(sender);
		rst7 = false;
	}
	
	/// <summary>
	/// Starts the "walk" animation; its first-step flag follows the same rule as the other action
	/// leaves.
	/// </summary>
	private BehaveResult Tick8(Tree sender)//ActionNode : 0x03F7C7C5
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init8, sender, "walk", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init8 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "walk", 0f);
		rst8 = false;
	}
	
	/// <summary>
	/// Duration decorator with 1.5 as its parameter around WalkRandomDir. The decorator's own
	/// result decides whether the child's result is passed up or the child is simply restarted.
	/// </summary>
	private BehaveResult Tick9(Tree sender)//Decorator : 0x4F967302
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.Duration, init9, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Duration;
		// init9 is set to false only on Running paths, so the decorator gets a first tick again
		// only after Reset9.
		switch(childResult)
		{
			case BehaveResult.Success:
				switch(Tick10(sender))
				{
					case BehaveResult.Success:
						Reset9(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset9(sender);
						return BehaveResult.Failure;
					default:
						init9 = false;
						return BehaveResult.Running;
				}
			// A Failure from the decorator ends this node with Success and does not tick the
			// child, so the sequence moves on to Stop.
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
			// While the decorator is Running, the child is still ticked. If the child finishes in
			// either direction, only Reset10 runs, and WalkRandomDir starts over on the next tick.
			// Example: the child succeeds while Duration is Running, so init10 becomes true and
			// Running is returned.
			default:
				switch(Tick10(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator with its 1.5 parameter and then its child, in that order.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.Duration, sender, string.Empty, 1.5f);
		Reset10(sender);
		rst9 = false;
	}
	
	/// <summary>
	/// Walks in a random direction with 0.33 as its float parameter; it is reached only through
	/// Tick9.
	/// </summary>
	private BehaveResult Tick10(Tree sender)//ActionNode : 0x5167D977
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, init10, sender, string.Empty, 0.33f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir;
		init10 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, sender, string.Empty, 0.33f);
		rst10 = false;
	}
	
	/// <summary>
	/// Final step of the walk sequence: runs Stop with no parameters. Its success makes Tick7 reset
	/// and succeed.
	/// </summary>
	private BehaveResult Tick11(Tree sender)//ActionNode : 0x6F158B2F
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult childResult = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		init11 = childResult != BehaveResult.Running;
		if(childResult == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if(childResult == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sends a Stop reset for this leaf only if it was ticked since its last reset.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0f);
		rst11 = false;
	}
	#endregion
	#endregion
	
	
	#endregion
}
