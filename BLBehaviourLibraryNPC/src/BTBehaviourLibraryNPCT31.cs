 /****
 This is an autom  generated file: DO NOT MODIFY OR IT WILL BE LOST.
Tree Title: NPC/HugoAgressive
 ****/
using System;
using Behave.Runtime;

/// <summary>
/// Library actor (Library-Tree)
/// </summary>
public class BTBehaviourLibraryNPCT31 : Behave.Runtime.Tree
{
	// Parameters
	private float activeFloatParameter = 0f;
	/// <summary>
	/// Holds the agent only while Tick or Reset is running. Both set it before walking the nodes
	/// and set it back to null afterwards, so ActiveAgent reads null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent = null;
	/// <summary>
	/// Has the same lifetime as activeAgent. It is the data object passed to Tick or Reset, exposed
	/// through ActiveData while that call runs, and null once the call returns.
	/// </summary>
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	/// <summary>
	/// Tick takes this time stamp from Behave.Runtime.Resources.Time at its start and exposes it
	/// through LastTickTime. Nothing clears it afterwards, so it keeps the start of the latest
	/// tick.
	/// </summary>
	private float lastTickTime = 0f;
	/// <summary>
	/// Starts at -1. Afterwards it holds the integer value last written through either
	/// LastTickedAction or LastTickedDecorator, because both setters also write here.
	/// </summary>
	private int lastTicked = -1;

	// Internals
	private bool tickActive = false;
	/// <summary>
	/// Reset sets this when it is called while a tick is in progress. Tick checks it after the node
	/// walk has finished and then runs the reset that was put off.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Mirrors the init argument of the latest TickAgent call and is exposed through TickInit. A
	/// forward can read it to tell whether it is being run for the first tick of its node.
	/// </summary>
	private bool init = true;

	// Tick and reset forwards pointing to agent methods
	private Behave.Runtime.TickForward AIFStop = null;
	/// <summary>
	/// Each behaviour has three forwards. The AIF one is tried only on a node's first tick and can
	/// stop it by returning Failure. The ATF one replaces the agent's default tick, and the ARF one
	/// replaces the agent's default reset. A null field means TickAgent or ResetAgent takes the
	/// default agent path instead.
	/// </summary>
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFWait = null;
	private Behave.Runtime.TickForward ATFWait = null;
	private Behave.Runtime.ResetForward ARFWait = null;
	private Behave.Runtime.TickForward AIFWalkRandomDir = null;
	private Behave.Runtime.TickForward ATFWalkRandomDir = null;
	private Behave.Runtime.ResetForward ARFWalkRandomDir = null;
	private Behave.Runtime.TickForward AIFAttack = null;
	private Behave.Runtime.TickForward ATFAttack = null;
	private Behave.Runtime.ResetForward ARFAttack = null;
	private Behave.Runtime.TickForward AIFSeekTarget = null;
	private Behave.Runtime.TickForward ATFSeekTarget = null;
	private Behave.Runtime.ResetForward ARFSeekTarget = null;
	private Behave.Runtime.TickForward AIFEvadeTarget = null;
	private Behave.Runtime.TickForward ATFEvadeTarget = null;
	private Behave.Runtime.ResetForward ARFEvadeTarget = null;

	// Tick and reset forwards pointing to agent methods
	private Behave.Runtime.TickForward DIFDuration = null;
	/// <summary>
	/// The decorator forwards follow the same three-part pattern as the action forwards above: DIF
	/// for the first tick, DTF for every tick and DRF for reset.
	/// </summary>
	private Behave.Runtime.TickForward DTFDuration = null;
	private Behave.Runtime.ResetForward DRFDuration = null;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange = null;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange = null;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange = null;
	private Behave.Runtime.TickForward DIFWhileNotHealth = null;
	private Behave.Runtime.TickForward DTFWhileNotHealth = null;
	private Behave.Runtime.ResetForward DRFWhileNotHealth = null;
	private Behave.Runtime.TickForward DIFWhileHealth = null;
	private Behave.Runtime.TickForward DTFWhileHealth = null;
	private Behave.Runtime.ResetForward DRFWhileHealth = null;
	private Behave.Runtime.TickForward DIFWhileTargetInRange = null;
	private Behave.Runtime.TickForward DTFWhileTargetInRange = null;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange = null;

	/// <summary>
	/// Child index of the root sequence. It is 0 while the first child is running and 1 while the
	/// second is, and Reset0 puts it back to 0 once the sequence ends, whether it succeeded or
	/// failed.
	/// </summary>
	int idx0 = 0;

	/// <summary>
	/// Tick N sets its rstN flag and ResetN clears it. A reset therefore only walks into nodes that
	/// ran since the previous reset, and decorators that never ran get no ResetAgent call.
	/// </summary>
	bool rst0 = false;

	bool rst1 = false;

	bool rst2 = false;

	bool rst3 = false;

	/// <summary>
	/// Child index of the nested sequence under the second root decorator. It follows the same
	/// rules as idx0, and Reset4 clears it.
	/// </summary>
	int idx4 = 0;

	bool rst4 = false;

	bool rst5 = false;

	bool rst6 = false;

	bool rst7 = false;

	bool rst8 = false;

// Code behind contructor
internal BTBehaviourLibraryNPCT31(Behave.Runtime.IAgent agent, bool reflectAgent)
{
	// The body puts the active state back to its idle values (-1 ids, empty string, Unknown enums)
	// and marks all four decorators as not yet started. It then creates the three referenced trees
	// and only afterwards initialises the runtime core and the base tree.
	activeComponent = -1;
	activeID = -1;
	activeStringParameter = string.Empty;
	activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	init1 = true;
	ref2 = new BTBehaviourLibraryNPCT37();
	init3 = true;
	init5 = true;
	ref6 = new BTBehaviourLibraryNPCT33();
	init7 = true;
	ref8 = new BTBehaviourLibraryNPCT35();
		// Setup 
		Behave.Runtime.Core.Init();

		if(resetRequest)	
		{
		} 

		// Init tree based on agent
		base.Init(agent);
		// When reflectAgent is true, the agent itself is searched for forward methods straight
		// away. With false, every forward field stays null until SetInitForward, SetTickForward,
		// SetResetForward or ReflectForwards fills it.
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
}

	/// <summary>
	/// Shorthand for the main constructor that always reflects the agent's forwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT31(Behave.Runtime.IAgent agent) : this(agent, true)
	{}

	/// <summary>
	/// These initialisers hold the same idle values the constructor writes. activeComponent and
	/// activeID read -1 whenever no node or agent call has set them.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// initN stays true until decorator N first returns Running, and TickAgent receives it as its
	/// init argument. The decorator's init forward therefore runs once per activation, and ResetN
	/// sets the flag back to true for the next one.
	/// </summary>
	private bool init1 = true;
	
	/// <summary>
	/// Referenced subtrees: ref2 sits under the first root decorator, and ref6 and ref8 under the
	/// two decorators of the nested sequence. Each is ticked and reset with the agent and data read
	/// from the sender passed down the walk.
	/// </summary>
	private BTBehaviourLibraryNPCT37 ref2 = new BTBehaviourLibraryNPCT37();
	private bool init3 = true;
	private bool init5 = true;
	
	private BTBehaviourLibraryNPCT33 ref6 = new BTBehaviourLibraryNPCT33();
	private bool init7 = true;
	
	private BTBehaviourLibraryNPCT35 ref8 = new BTBehaviourLibraryNPCT35();
	/// <summary>
	/// Unlike the agent constructors, this one only initialises the runtime core. It calls neither
	/// base.Init nor any forward reflection.
	/// </summary>
	internal BTBehaviourLibraryNPCT31() : base()
	{
		Behave.Runtime.Core.Init();
	}

	// The associated library type
	public override System.Type LibraryActions
	{
		// Tells the runtime which enum the action ids of this library come from.
		get {return typeof(BLBehaviourLibraryNPC.ActionType);}
	}

	public override bool TickActive 
	{
		// True only between the start and end of Tick. Reset reads it to decide whether to run now
		// or put itself off.
		get{return tickActive;}
	}
	
	public override int ActiveContext
	{
		// The context is stored as the library's ContextType enum. The int is cast in both
		// directions with no range check.
		get{return (int)activeContext;}
		set{activeContext = (BLBehaviourLibraryNPC.ContextType)value;}
	}
	
	public override float Frequency
	{
		// This tree always reports a fixed frequency of 5.
		get {return 5f;}
	}

	public override int ActiveID 
	{
		// Id of the agent call in progress. TickAgent and ResetAgent set it and put it back to -1
		// when they finish, so a forward can read it only during its own run.
		get{return activeID;}
	}

	public override string ActiveStringParameter
	{
		// Like ActiveID, the string and float parameters only mean something inside an agent call.
		// TickAgent resets them to empty and 0 before it returns.
		get{return activeStringParameter;}
	}

	public override float ActiveFloatParameter
	{
		get{return activeFloatParameter;}
	}

	public override Behave.Runtime.IAgent ActiveAgent
	{
		get{return activeAgent;}
	}

	public override object ActiveData
	{
		get{return activeData;}
	}

	public override int LastTicked
	{
		get{return lastTicked;}
	}

	public override int LastTickedAction
	{
		get{return (int)lastTickedAction;}
		set
		{
			// Both last-ticked setters also overwrite lastTicked, so LastTicked reports whichever
			// of them was set last. For example, after the first decorator node sets
			// LastTickedDecorator to 30 on its sender, a sender of this class reports 30 from
			// LastTicked until the next write.
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get{return (int)lastTickedDecorator;}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime
	{
		get{return lastTickTime;}
	}

	public override string Name
	{
		// ToString returns this same fixed name.
		get{return "NPC/HugoAgressive";}
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent
	{
		// The last node id passed to SetActiveComponent, from 0 for the root sequence up to 8 for
		// the last referenced tree.
		get{return activeComponent;}
	}

	public override bool TickInit 
	{
		get  
		{
			// Reports the init flag of the most recent TickAgent call, not of the tree as a whole.
			return init;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get{return activeReferenceTree;}
	}
	
	public override int DataSize
	{
		get{return 281;}
	}
	
	public override bool DebugAvailable 
	{ 
		// No debug information and no asset bytes are provided for this tree, so AssetData is
		// null.
		get{return false;}
	}
	
	public override byte[] AssetData
	{
		get{return null;}
	}	
	
	public override bool Plugged
	{
		// Always reports plugged. Any value assigned to the setter is discarded.
		get{return true;}
		set{}
	}
	
	// Set the current active referenced tree based on component id
	private void SetActiveComponent(int id)
	{
		// Records the id of the node about to run. Ids 2, 6 and 8 point ActiveReferenceTree at the
		// matching subtree. Ids that reach the default branch, such as 0, 1, 3, 4 and 5, clear it,
		// so while a sequence or decorator node is running no referenced tree is reported as
		// active.
		activeComponent = id;
		switch(id)
		{

				case 6:
					activeReferenceTree = ref6;
					break;

				case 7:
				break;
				case 8:
					activeReferenceTree = ref8;
					break;

				case 2:
					activeReferenceTree = ref2;
					break;

			default: 
				activeReferenceTree = null;
				break;
		}
	}




	// Tick forward
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks the tree busy, publishes agent and data, stamps the time, then walks the root
		// node. The order afterwards matters: tickActive is cleared before resetRequest is
		// checked. Reset postpones itself only while tickActive is true, so the request made
		// during the walk really runs here. The walk's result is returned even when that reset
		// happens.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		 
		Behave.Runtime.BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// Trigger reset
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	// Recursive reset
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Trigger deferred reset
		if(tickActive)
		{
			// A Reset arriving during a tick only records the request and returns. Tick performs
			// it once the node walk is over, so no node is reset while it is still running on the
			// call stack.
			resetRequest = true;
			return;
		}	
		resetRequest = false;	
		// Agent and data are exposed for the length of Reset0, as Tick does, then cleared.
		// Afterwards the last-ticked markers and the context return to Unknown.
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	// Tick the underlying agent code
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Performs one action or decorator call for id, and every known id goes through the same
		// steps. If init is true and an init forward exists and returns Failure, the node fails at
		// once and nothing else runs. Otherwise the tick forward is used when present, or else the
		// agent's own Tick with sender. Example: decorator 30 on its first tick, with an init
		// forward returning Running, goes on to its tick forward or to the agent.
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each case is keyed by the library id named in its trailing comment. Action and decorator
		// ids share this one switch.
		switch(id)
		{
			case 13: // ::Behaviour::StopAction
					if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					}
					if(ATFStop != null)
					{
						r = ATFStop(sender);
					}
			 	    else
					{
			 	    	// The default path reads the agent from sender. For a sender of this
			 	    	// class, ActiveAgent is only set while that sender is inside Tick or
			 	    	// Reset.
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 12: // ::Behaviour::StartAnimationAction
					if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					}
					if(ATFStartAnimation != null)
					{
						r = ATFStartAnimation(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 16: // ::Behaviour::WaitAction
					if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					}
					if(ATFWait != null)
					{
						r = ATFWait(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 17: // ::Behaviour::WalkRandomDirAction
					if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					}
					if(ATFWalkRandomDir != null)
					{
						r = ATFWalkRandomDir(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 3: // ::Behaviour::AttackAction
					if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					}
					if(ATFAttack != null)
					{
						r = ATFAttack(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 10: // ::Behaviour::SeekTargetAction
					if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					}
					if(ATFSeekTarget != null)
					{
						r = ATFSeekTarget(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 7: // ::Behaviour::EvadeTargetAction
					if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					}
					if(ATFEvadeTarget != null)
					{
						r = ATFEvadeTarget(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;

			// Decorator ids get exactly the same treatment as actions here. How their Success,
			// Failure or Running is interpreted is left to the TickN node that made the call.
			case 19: // :: Single/Stop/DurationDecorator
					if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					} 
					if(DTFDuration != null)
					{
						r = DTFDuration(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 30: // :: Single/Stop/WhileTargetNotInRangeDecorator
					if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					} 
					if(DTFWhileTargetNotInRange != null)
					{
						r = DTFWhileTargetNotInRange(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 26: // :: Single/Stop/WhileNotHealthDecorator
					if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					} 
					if(DTFWhileNotHealth != null)
					{
						r = DTFWhileNotHealth(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 23: // :: Single/Stop/WhileHealthDecorator
					if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					} 
					if(DTFWhileHealth != null)
					{
						r = DTFWhileHealth(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;
			case 27: // :: Single/Stop/WhileTargetInRangeDecorator
					if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						r = Behave.Runtime.BehaveResult.Failure;
						break;
					} 
					if(DTFWhileTargetInRange != null)
					{
						r = DTFWhileTargetInRange(sender);
					}
			 	    else
					{
			 	    	r = sender.ActiveAgent.Tick(sender);
			 	    }
				break;

			default: 
				// An id that is not in the table logs an error and fails the node instead of
				// throwing.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				r = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// immediate action evaluation
		activeID = -1;
		// The parameters are cleared after every call, so a forward that needs them must read them
		// during its own run.
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return r;
	}
	
	// Deactivate agent inside parallel branches
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Resets one action or decorator. A registered reset forward takes over completely and
		// returns early, with activeID set back to -1. With no forward registered, or for an id
		// not in the table, control falls through to the agent's own Reset with sender.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
					case 13: // ::Behaviour::StopAction
					if(ARFStop != null) 
					{
						ARFStop(sender); 
						activeID = -1;
						return;
					}
					break;
					case 12: // ::Behaviour::StartAnimationAction
					if(ARFStartAnimation != null) 
					{
						ARFStartAnimation(sender); 
						activeID = -1;
						return;
					}
					break;
					case 16: // ::Behaviour::WaitAction
					if(ARFWait != null) 
					{
						ARFWait(sender); 
						activeID = -1;
						return;
					}
					break;
					case 17: // ::Behaviour::WalkRandomDirAction
					if(ARFWalkRandomDir != null) 
					{
						ARFWalkRandomDir(sender); 
						activeID = -1;
						return;
					}
					break;
					case 3: // ::Behaviour::AttackAction
					if(ARFAttack != null) 
					{
						ARFAttack(sender); 
						activeID = -1;
						return;
					}
					break;
					case 10: // ::Behaviour::SeekTargetAction
					if(ARFSeekTarget != null) 
					{
						ARFSeekTarget(sender); 
						activeID = -1;
						return;
					}
					break;
					case 7: // ::Behaviour::EvadeTargetAction
					if(ARFEvadeTarget != null) 
					{
						ARFEvadeTarget(sender); 
						activeID = -1;
						return;
					}
					break;

					case 19: // :: Single/Stop/DurationDecorator
					if(DRFDuration != null) 
					{
						DRFDuration(sender); 
						activeID = -1;
						return;
					}
					break;
					case 30: // :: Single/Stop/WhileTargetNotInRangeDecorator
					if(DRFWhileTargetNotInRange != null) 
					{
						DRFWhileTargetNotInRange(sender); 
						activeID = -1;
						return;
					}
					break;
					case 26: // :: Single/Stop/WhileNotHealthDecorator
					if(DRFWhileNotHealth != null) 
					{
						DRFWhileNotHealth(sender); 
						activeID = -1;
						return;
					}
					break;
					case 23: // :: Single/Stop/WhileHealthDecorator
					if(DRFWhileHealth != null) 
					{
						DRFWhileHealth(sender); 
						activeID = -1;
						return;
					}
					break;
					case 27: // :: Single/Stop/WhileTargetInRangeDecorator
					if(DRFWhileTargetInRange != null) 
					{
						DRFWhileTargetInRange(sender); 
						activeID = -1;
						return;
					}
					break;
		}
		// Default path for every id that has no reset forward, including unknown ids. It then
		// clears all three active values.
		sender.ActiveAgent.Reset(sender); // default is just deactivate agent
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	// Agent forwards
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Stores an init forward for id and returns true. An unknown id returns false and stores
		// nothing. Passing null removes the forward, after which TickAgent skips the first-tick
		// check for that id.
		switch(id)
		{
				case 13: // ::Behaviour::StopAction
					AIFStop = init;
				break;
				case 12: // ::Behaviour::StartAnimationAction
					AIFStartAnimation = init;
				break;
				case 16: // ::Behaviour::WaitAction
					AIFWait = init;
				break;
				case 17: // ::Behaviour::WalkRandomDirAction
					AIFWalkRandomDir = init;
				break;
				case 3: // ::Behaviour::AttackAction
					AIFAttack = init;
				break;
				case 10: // ::Behaviour::SeekTargetAction
					AIFSeekTarget = init;
				break;
				case 7: // ::Behaviour::EvadeTargetAction
					AIFEvadeTarget = init;
				break;

				case 19: // :: Single/Stop/DurationDecorator
					DIFDuration = init;
				break;
				case 30: // :: Single/Stop/WhileTargetNotInRangeDecorator
					DIFWhileTargetNotInRange = init;
				break;
				case 26: // :: Single/Stop/WhileNotHealthDecorator
					DIFWhileNotHealth = init;
				break;
				case 23: // :: Single/Stop/WhileHealthDecorator
					DIFWhileHealth = init;
				break;
				case 27: // :: Single/Stop/WhileTargetInRangeDecorator
					DIFWhileTargetInRange = init;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same contract as SetInitForward, for the forward run on every tick. A null here sends
	/// TickAgent to sender.ActiveAgent.Tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
				case 13: // ::Behaviour::StopAction
					ATFStop = tick;
				break;
				case 12: // ::Behaviour::StartAnimationAction
					ATFStartAnimation = tick;
				break;
				case 16: // ::Behaviour::WaitAction
					ATFWait = tick;
				break;
				case 17: // ::Behaviour::WalkRandomDirAction
					ATFWalkRandomDir = tick;
				break;
				case 3: // ::Behaviour::AttackAction
					ATFAttack = tick;
				break;
				case 10: // ::Behaviour::SeekTargetAction
					ATFSeekTarget = tick;
				break;
				case 7: // ::Behaviour::EvadeTargetAction
					ATFEvadeTarget = tick;
				break;

				case 19: // :: Single/Stop/DurationDecorator
					DTFDuration = tick;
				break;
				case 30: // :: Single/Stop/WhileTargetNotInRangeDecorator
					DTFWhileTargetNotInRange = tick;
				break;
				case 26: // :: Single/Stop/WhileNotHealthDecorator
					DTFWhileNotHealth = tick;
				break;
				case 23: // :: Single/Stop/WhileHealthDecorator
					DTFWhileHealth = tick;
				break;
				case 27: // :: Single/Stop/WhileTargetInRangeDecorator
					DTFWhileTargetInRange = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same contract again, for reset. A null here sends ResetAgent to sender.ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
				case 13: // ::Behaviour::StopAction
					ARFStop = reset;
				break;
				case 12: // ::Behaviour::StartAnimationAction
					ARFStartAnimation = reset;
				break;
				case 16: // ::Behaviour::WaitAction
					ARFWait = reset;
				break;
				case 17: // ::Behaviour::WalkRandomDirAction
					ARFWalkRandomDir = reset;
				break;
				case 3: // ::Behaviour::AttackAction
					ARFAttack = reset;
				break;
				case 10: // ::Behaviour::SeekTargetAction
					ARFSeekTarget = reset;
				break;
				case 7: // ::Behaviour::EvadeTargetAction
					ARFEvadeTarget = reset;
				break;

				case 19: // :: Single/Stop/DurationDecorator
					DRFDuration = reset;
				break;
				case 30: // :: Single/Stop/WhileTargetNotInRangeDecorator
					DRFWhileTargetNotInRange = reset;
				break;
				case 26: // :: Single/Stop/WhileNotHealthDecorator
					DRFWhileNotHealth = reset;
				break;
				case 23: // :: Single/Stop/WhileHealthDecorator
					DRFWhileHealth = reset;
				break;
				case 27: // :: Single/Stop/WhileTargetInRangeDecorator
					DRFWhileTargetInRange = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	// Use reflection to extract agent parameters
	public override void ReflectForwards(object target)
	{
		// Hands the base lookup each of the twelve behaviour ids together with its method name,
		// seven actions and five decorators. A null target does nothing.
		if(target != null)
		{
			base.ReflectForwards(target, 13, "StopAction");
			base.ReflectForwards(target, 12, "StartAnimationAction");
			base.ReflectForwards(target, 16, "WaitAction");
			base.ReflectForwards(target, 17, "WalkRandomDirAction");
			base.ReflectForwards(target, 3, "AttackAction");
			base.ReflectForwards(target, 10, "SeekTargetAction");
			base.ReflectForwards(target, 7, "EvadeTargetAction");
			base.ReflectForwards(target, 19, "DurationDecorator");
			base.ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 26, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 23, "WhileHealthDecorator");
			base.ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		}
	}
	
	// Clear agent forwards
	public override void ResetForwards(object target)
	{
		// Passes every one of the 36 forward fields by reference to Resources.ClearDelegate
		// together with target. That covers the init, tick and reset forwards of all twelve
		// behaviours.
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWalkRandomDir, target);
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
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetInRange, target);

	}

	/// <summary>
	/// Root sequence over the two decorator nodes. Only the child at idx0 is ticked per call, and a
	/// success moves on without ticking the next child in the same call. Example: Tick1 returns
	/// Success, so idx0 becomes 1 and Running is returned. On a later tick Tick3 succeeds, idx0
	/// reaches 2, Reset0 runs and Success is returned. Any child Failure resets the sequence and
	/// returns Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{		
 		rst0 = true;
 		
		SetActiveComponent(0);

		// Sequence 
		Behave.Runtime.BehaveResult r;
 		switch(idx0)
		{
				case 0: r = Tick1(sender); break;
			case 1: r = Tick3(sender); break;
			// An index past the last child counts as a finished sequence, so it resets and reports
			// Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
 		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0>=2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		// A Running child leaves idx0 unchanged, so the same child is ticked again next time.
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Resets both children and the index. Each child's own rst flag makes the call a no-op when
	/// that child did not run.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node for id 30 with float parameter 10, guarding referenced tree ref2. It calls
	/// sender.TickAgent, so the forwards consulted are those registered on the sender tree.
	/// Afterwards the decorator id is written to sender.LastTickedDecorator.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{		
 		rst1 = true;
 		
		SetActiveComponent(1);
		
		// Tick activeAgent
 		Behave.Runtime.BehaveResult result = sender.TickAgent(30, init1, sender, string.Empty, 10f);
 		sender.LastTickedDecorator = 30;
 		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    	Reset1(sender);
				   		return Behave.Runtime.BehaveResult.Success;
				   	case Behave.Runtime.BehaveResult.Failure:
				    	Reset1(sender);
				    	return Behave.Runtime.BehaveResult.Failure;
				}
				// The child is still running, so later ticks pass init as false and the init
				// forward is not run again.
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				// A failing decorator does not fail the node. It resets its branch and reports
				// Success, which lets the root sequence move on.
				return Behave.Runtime.BehaveResult.Success; 
			default:
				// While the decorator itself reports Running, the child is still ticked. If the
				// child finishes, only the child is reset, and the node stays Running without
				// passing the child's result up.
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    case Behave.Runtime.BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				break;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Restores the first-tick flag, resets decorator 30 through sender with the same parameters
	/// used for ticking, then resets ref2.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(30, sender, string.Empty, 10f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Ticks ref2 with the agent and data held by sender and with sender passed on. A finished
	/// result resets ref2 before it is returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{		
 		rst2 = true;
 		
		SetActiveComponent(2);
		
		// Referenced tree 
		Behave.Runtime.BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Resets ref2 with the same agent, data and sender arguments, but only if it was ticked since
	/// its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst2)
		{
			return;
		}
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}

	/// <summary>
	/// Decorator node for id 27 with float parameter 10. It follows the same rules as Tick1, but
	/// its child is the nested sequence Tick4 rather than a referenced tree.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{		
 		rst3 = true;
 		
		SetActiveComponent(3);
		
		// Tick activeAgent
 		Behave.Runtime.BehaveResult result = sender.TickAgent(27, init3, sender, string.Empty, 10f);
 		sender.LastTickedDecorator = 27;
 		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    	Reset3(sender);
				   		return Behave.Runtime.BehaveResult.Success;
				   	case Behave.Runtime.BehaveResult.Failure:
				    	Reset3(sender);
				    	return Behave.Runtime.BehaveResult.Failure;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success; 
			default:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				break;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Restores the first-tick flag, resets decorator 27 through sender, then resets the nested
	/// sequence.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(27, sender, string.Empty, 10f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Nested sequence over the decorators Tick5 and Tick7. It advances one child per success and
	/// finishes the same way as the root sequence, using idx4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{		
 		rst4 = true;
 		
		SetActiveComponent(4);
		
		// Sequence 
		Behave.Runtime.BehaveResult r;
 		switch(idx4)
		{
			case 0: r = Tick5(sender); break;
			case 1: r = Tick7(sender); break;
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(r)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if(idx4>=2)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Resets the nested sequence index and both decorator children, again skipping any child that
	/// did not run.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator node for id 23 with float parameter 0.1, guarding referenced tree ref6. It follows
	/// the same result rules as Tick1, so a failing decorator ends this step with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{		
 		rst5 = true;
 		
		SetActiveComponent(5);
		
		// Tick activeAgent
 		Behave.Runtime.BehaveResult result = sender.TickAgent(23, init5, sender, string.Empty, 0.1f);
 		sender.LastTickedDecorator = 23;
 		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    	Reset5(sender);
				   		return Behave.Runtime.BehaveResult.Success;
				   	case Behave.Runtime.BehaveResult.Failure:
				    	Reset5(sender);
				    	return Behave.Runtime.BehaveResult.Failure;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success; 
			default:
				switch(Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				break;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Restores the first-tick flag, resets decorator 23 through sender with 0.1, then resets ref6.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.1f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Ticks ref6 with sender's agent and data and resets it once it finishes, like Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{		
 		rst6 = true;
 		
		SetActiveComponent(6);
		
		// Referenced tree 
		Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Resets ref6 only if it ran since its last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst6)
		{
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator node for id 26 with float parameter 0.1, guarding referenced tree ref8. It follows
	/// the same result rules as the other decorator nodes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{		
 		rst7 = true;
 		
		SetActiveComponent(7);
		
		// Tick activeAgent
 		Behave.Runtime.BehaveResult result = sender.TickAgent(26, init7, sender, string.Empty, 0.1f);
 		sender.LastTickedDecorator = 26;
 		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    	Reset7(sender);
				   		return Behave.Runtime.BehaveResult.Success;
				   	case Behave.Runtime.BehaveResult.Failure:
				    	Reset7(sender);
				    	return Behave.Runtime.BehaveResult.Failure;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success; 
			default:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
				    case Behave.Runtime.BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				break;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Restores the first-tick flag, resets decorator 26 through sender with 0.1, then resets ref8.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.1f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks ref8 with sender's agent and data and resets it once it finishes, like Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{		
 		rst8 = true;
 		
		SetActiveComponent(8);
		
		// Referenced tree 
		Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;  
	}

	/// <summary>
	/// Resets ref8 only if it ran since its last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)	
	{
		// Check flag
 		if(!rst8)
		{
			return;
		}
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

}
