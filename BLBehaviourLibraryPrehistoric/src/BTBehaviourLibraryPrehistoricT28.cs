/*
 * Runs one behaviour tree for an agent, advancing it a little on each call to Tick and keeping its
 * place between calls in per-node index, init and reset fields. Tick enters Tick0, a two-step
 * sequence: first a priority selector (Tick1) that asks the agent once which branch to run and
 * then keeps it, then component 25 guarding component 19 (Tick10). Every leaf goes through
 * sender.TickAgent and sender.ResetAgent. Those call delegates bound per component id by the
 * Set*Forward methods or ReflectForwards, or fall back to the agent's own Tick and Reset. A Reset
 * requested during a tick waits until that tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// The numbered private TickN/ResetN pairs below are the tree's nodes, and N is also the value that
/// ActiveComponent reports while that node runs; the public overrides are how the outside drives
/// and inspects the tree.
/// </summary>
public class BTBehaviourLibraryPrehistoricT28 : Tree
{
    // members for active variables
	private float activeFloatParameter;
	/// <summary>
	/// Holds the agent only while Tick or Reset is running; both set it first and put it back to
	/// null before returning, so it is null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick, before any node is evaluated.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// id was set last, action or decorator.
	/// </summary>
	private int lastTicked;

	// members for active tree
	private bool tickActive, resetRequest;
	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, exposed through TickInit; unlike
	/// activeID it is not cleared when TickAgent returns.
	/// </summary>
	private bool init;

	// members for active sequence control
	private int activeComponent = -1;
	/// <summary>
	/// Component id of the TickAgent or ResetAgent call in progress, visible to delegates through
	/// ActiveID and set back to -1 afterwards.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;

	// members for persistent components

	// members for forwarding delegates

	private TickForward AIFStop;
	/// <summary>
	/// Each forwarded component id has three delegate slots: an init slot that TickAgent consults
	/// only when init is true, a tick slot that TickAgent uses otherwise, and a reset slot used by
	/// ResetAgent. An empty tick or reset slot makes those methods fall back to the sender's active
	/// agent.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	/// <summary>
	/// The decorator ids 23 and 25 use the same three-slot scheme as the actions above and go
	/// through the same TickAgent and ResetAgent paths.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;

	// members for control flow
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	/// <summary>
	/// Reset puts this and lastTickedDecorator back to Unknown once the nodes have been reset,
	/// since the leaf resets do not touch them.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	// members for sequences
	private int idx0;
	/// <summary>
	/// rstN becomes true whenever TickN runs and false when ResetN finishes, so a reset only walks
	/// into nodes ticked since their last reset and ResetAgent is not called for leaves that never
	/// started.
	/// </summary>
	private bool rst0;
	private int idx1;
	private bool rst1;
	/// <summary>
	/// While init1 is true, Tick1 asks the agent for a branch; it stays false as long as the chosen
	/// branch reports Running.
	/// </summary>
	private bool init1 = true;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	/// <summary>
	/// For a leaf, initN is the init flag passed to TickAgent and turns true again whenever the
	/// leaf finishes, so its next tick starts fresh. For a decorator node it goes false once ticked
	/// and turns true only in its ResetN.
	/// </summary>
	private bool init3 = true;
	private bool init4 = true;
	private bool rst5;
	private bool init5 = true;
	private int idx6;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool init7 = true;
	private bool init8 = true;
	private bool rst9;
	private bool init9 = true;
	private bool rst10;
	private bool rst11;
	private bool init10 = true;
	private bool init11 = true;
	private int idx12;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private bool init13 = true;
	private bool init14 = true;
	private bool rst15;
	private bool init15 = true;
	private int idx16;
	private bool rst16;
	private bool rst17;
	private bool rst18;
	private bool init17 = true;
	private bool init18 = true;
	private bool rst19;
	private bool init19 = true;
	private int idx20;
	private bool rst20;
	private bool rst21;
	private bool rst22;
	private bool init21 = true;
	private bool init22 = true;
	private bool rst23;
	private bool init23 = true;
	private int idx24;
	private bool rst24;
	private bool rst25;
	private bool rst26;
	private bool init25 = true;
	private bool init26 = true;
	private bool rst27;
	private bool init27 = true;
	private int idx28;
	private bool rst28;
	private bool rst29;
	private bool rst30;
	private bool init29 = true;
	private bool init30 = true;
	private bool rst31;
	private bool init31 = true;
	private bool rst32;

	// members for reference trees
	private BTBehaviourLibraryPrehistoricT20 ref32 = new BTBehaviourLibraryPrehistoricT20();
	
	/// <summary>
	/// Builds a tree bound to agent: puts the control fields into their starting values, creates a
	/// fresh referenced tree, runs Core.Init and base.Init(agent), and, when reflectAgent is true,
	/// binds forward delegates from the agent object through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT28( IAgent agent, bool reflectAgent)
	{
		// set tree properties
		this.activeComponent = -1;
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		this.lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		// Every node that has an init flag starts with it set, so the first tick of each leaf and
		// decorator passes init=true.
		this.init1 = true;
		this.init3 = true;
		this.init4 = true;
		this.init5 = true;
		this.init7 = true;
		this.init8 = true;
		this.init9 = true;
		this.init10 = true;
		this.init11 = true;
		this.init13 = true;
		this.init14 = true;
		this.init15 = true;
		this.init17 = true;
		this.init18 = true;
		this.init19 = true;
		this.init21 = true;
		this.init22 = true;
		this.init23 = true;
		this.init25 = true;
		this.init26 = true;
		this.init27 = true;
		this.init29 = true;
		this.init30 = true;
		this.init31 = true;

		// set reference trees

		this.ref32 = new BTBehaviourLibraryPrehistoricT20();

		// construction code starts here
		Core.Init();
		// construction code ends here

		if(this.resetRequest)
		{
			// initialising or resetting BT
		}

		// pass through to default constructor
		base.Init(agent);

		// With reflectAgent false no delegates are bound here; they can still be set later through
		// SetInitForward, SetTickForward and SetResetForward or by calling ReflectForwards
		// directly.
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT28( IAgent agent ) : this(agent, true)
        {
        }
	
	/// <summary>
	/// Runs only Core.Init, without base.Init or delegate binding; the fields keep their declared
	/// initial values, including init flags set to true and the referenced tree created by its
	/// field initializer.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT28()
	{
		// construction code starts here
		Core.Init();
		// construction code ends here
	}

	/// <summary>
	/// The enum type whose values LastTickedAction stores as ints.
	/// </summary>
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
	}

	/// <summary>
	/// True only from the start to the end of Tick; Reset reads it to decide whether it must defer.
	/// </summary>
	public override bool TickActive
	{
		get { return this.tickActive; }
	}

	/// <summary>
	/// Stored as the library's context enum; the int setter casts into it, and Reset sets it back
	/// to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)this.activeContext; }
		set { this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
	}
	
	public override float Frequency
	{
		get { return 3; }
	}

	/// <summary>
	/// Holds a component id only during a TickAgent or ResetAgent call; between calls it reads -1.
	/// </summary>
	public override int ActiveID
	{
		get { return this.activeID; }
	}

	public override string ActiveStringParameter
	{
		get { return this.activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return this.activeFloatParameter; }
	}

	public override IAgent ActiveAgent
	{
		get { return this.activeAgent; }
	}

	public override object ActiveData
	{
		get { return this.activeData; }
	}

	public override int LastTicked
	{
		get { return this.lastTicked; }
	}

	/// <summary>
	/// The setter also copies the value into lastTicked. Each leaf node sets this on sender right
	/// after its TickAgent call, so it names the leaf ticked last.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)this.lastTickedAction; }
		set { this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; this.lastTicked = (int)this.lastTickedAction; }
	}

	/// <summary>
	/// Decorator nodes set this on sender after each TickAgent call for ids 23 and 25; the setter
	/// also overwrites lastTicked.
	/// </summary>
	public override int LastTickedDecorator
	{
		get { return (int)this.lastTickedDecorator; }
		set { this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; }
	}

	public override float LastTickTime
	{
		get { return this.lastTickTime; }
	}

	/// <summary>
	/// Also what ToString returns.
	/// </summary>
	public override string Name
	{
		get { return "FLYING/EldriarWanderFly"; }
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Set to N at the start of every TickN: 0 for the root sequence, 32 while the referenced tree
	/// runs.
	/// </summary>
	public override int ActiveComponent
	{
		get { return this.activeComponent; }
	}

	/// <summary>
	/// Lets a forwarded delegate or the agent see whether the current TickAgent call is the first
	/// tick of that leaf.
	/// </summary>
	public override bool TickInit
	{
		get { return this.init; }
	}

	/// <summary>
	/// Non-null only when the node entered last was 32; SetActiveComponent clears it for any other
	/// node.
	/// </summary>
	public override Tree ActiveReferenceTree
	{
		get { return this.activeReferenceTree; }
	}

	public override int DataSize
	{
		get { return 216; }
	}

	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// Reads as true whatever was assigned; the setter discards its value.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { }
	}

	/// <summary>
	/// Records the node being evaluated and, for node 32, exposes ref32 as the active reference
	/// tree; every other id clears it. Example: when Tick1 has picked branch 32, ActiveComponent
	/// reads 32 and ActiveReferenceTree is ref32 while the referenced tree runs.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch(id)
		{
			case 32:
				this.activeReferenceTree = ref32;
				break;
			default:
				this.activeReferenceTree = null;
				break;
		}
	}
	
    /// <summary>
    /// One evaluation step: stores agent and data so nodes and delegates can read them, stamps the
    /// time, runs the root sequence once, then clears agent and data again. A Reset that arrived
    /// while Tick0 was running has only set resetRequest; it is carried out at the end, after
    /// tickActive is false, so no node is torn down mid-evaluation.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// prepare core functionality
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// Read once per tick, so every node in this pass sees the same LastTickTime.
		this.lastTickTime = Resources.Time;

		// call tree evaluation
		BehaveResult result = Tick0(sender);

		// clean up core functionality
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;

		// handle reset
		if(this.resetRequest)
		{
			// tickActive is already false here, so this Reset runs at once with the agent and data
			// of this tick instead of deferring again.
			this.Reset(agent, sender, data);
		}
		return result;
	}

    /// <summary>
    /// Returns the whole tree to its starting state through Reset0, which walks down only into
    /// nodes whose rst flag is set. Agent and data are exposed during the walk because leaf resets
    /// call ResetAgent and Reset32 reads sender.ActiveAgent and sender.ActiveData.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
		// Called during a tick, for example from a forwarded delegate, a reset only records the
		// request and returns; Tick performs it once the current pass is over.
		if(this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		else
		{
			this.resetRequest = false;
		}
				
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);

		this.activeData = null;
		this.activeAgent = null;
		this.lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf tick for component id, exposing id, init flag and the two parameters
    /// through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter for the duration
    /// of the call. On an init tick a present init delegate runs first; Success from it ends the
    /// call with Success. Otherwise the tick delegate runs, or the sender's active agent Tick when
    /// there is none. Example: TickAgent(9, true, ...) with an init delegate returning Running
    /// still calls the tick delegate in the same call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult res = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 6:
				// Only Success from the init delegate short-circuits; Running or Failure falls
				// through to the tick path below.
				if(init && AIFEnableBreath != null)
				{
					if(AIFEnableBreath(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(ATFEnableBreath != null)
				{
					res = ATFEnableBreath(sender);
				}
				else
				{
					// With no tick delegate the result comes from the agent reached through
					// sender.ActiveAgent.
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 9:
				if(init && AIFFlyRandomDir != null)
				{
					if(AIFFlyRandomDir(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(ATFFlyRandomDir != null)
				{
					res = ATFFlyRandomDir(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 10:
				if(init && AIFFlyRandomDirHorisontal != null)
				{
					if(AIFFlyRandomDirHorisontal(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(ATFFlyRandomDirHorisontal != null)
				{
					res = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 18:
				if(init && AIFStop != null)
				{
					if(AIFStop(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(ATFStop != null)
				{
					res = ATFStop(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 17:
				if(init && AIFStartAnimation != null)
				{
					if(AIFStartAnimation(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(ATFStartAnimation != null)
				{
					res = ATFStartAnimation(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 20:
				if(init && AIFWait != null)
				{
					if(AIFWait(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(ATFWait != null)
				{
					res = ATFWait(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 19:
				if(init && AIFStopFlying != null)
				{
					if(AIFStopFlying(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(ATFStopFlying != null)
				{
					res = ATFStopFlying(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 23:
				if(init && DIFDuration != null)
				{
					if(DIFDuration(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(DTFDuration != null)
				{
					res = DTFDuration(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			case 25:
				if(init && DIFIfGrounded != null)
				{
					if(DIFIfGrounded(sender) == BehaveResult.Success)
					{
						res = BehaveResult.Success;
						break;
					}
				}
				if(DTFIfGrounded != null)
				{
					res = DTFIfGrounded(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;		
			// An id with no case gets an error logged and Failure; the accepted ids are the same
			// nine handled by the Set*Forward methods and ResetAgent.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
        }
		// The parameters only mean something during the call, so ActiveID, ActiveStringParameter
		// and ActiveFloatParameter read -1, empty and 0 between leaf ticks.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
		return res;
    }

	/// <summary>
	/// Resets the leaf with component id: a present reset delegate handles it and the method
	/// returns at once; otherwise the sender's active agent Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
			case 6:
				if(ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 9:
				if(ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 10:
				if(ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 18:
				if(ARFStop != null)
				{
					ARFStop(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 17:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 20:
				if(ARFWait != null)
				{
					ARFWait(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 19:
				if(ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 23:
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					this.activeID = -1;
					return;
				}
				break;		
			case 25:
				if(DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					this.activeID = -1;
					return;
				}
				break;		
		}
		// Also reached for ids without a case above, so those ids are handed to the agent's Reset
		// rather than logged as in TickAgent.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
    }
	
    /// <summary>
    /// Stores the delegate used on init ticks of one component; ids this tree does not use return
    /// false and store nothing, so the caller can tell whether the binding took effect. Storing
    /// null empties the slot, after which TickAgent goes straight to the tick path.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
		switch(id)
		{
			case 6:
				AIFEnableBreath = init;
				break;
			case 9:
				AIFFlyRandomDir = init;
				break;
			case 10:
				AIFFlyRandomDirHorisontal = init;
				break;
			case 18:
				AIFStop = init;
				break;
			case 17:
				AIFStartAnimation = init;
				break;
			case 20:
				AIFWait = init;
				break;
			case 19:
				AIFStopFlying = init;
				break;
			case 23:
				DIFDuration = init;
				break;
			case 25:
				DIFIfGrounded = init;
				break;
			default:
				return false;
        }
		return true;
    }
	
    /// <summary>
    /// Same id set as SetInitForward; a stored delegate takes the place of the agent's Tick for
    /// that component in TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
		switch(id)
		{
			case 6:
				ATFEnableBreath = tick;
				break;
			case 9:
				ATFFlyRandomDir = tick;
				break;
			case 10:
				ATFFlyRandomDirHorisontal = tick;
				break;
			case 18:
				ATFStop = tick;
				break;
			case 17:
				ATFStartAnimation = tick;
				break;
			case 20:
				ATFWait = tick;
				break;
			case 19:
				ATFStopFlying = tick;
				break;
			case 23:
				DTFDuration = tick;
				break;
			case 25:
				DTFIfGrounded = tick;
				break;
			default:
				return false;
        }
		return true;
    }
	
    /// <summary>
    /// Same id set again; a stored delegate takes the place of the agent's Reset for that component
    /// in ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
		switch(id)
		{
			case 6:
				ARFEnableBreath = reset;
				break;
			case 9:
				ARFFlyRandomDir = reset;
				break;
			case 10:
				ARFFlyRandomDirHorisontal = reset;
				break;
			case 18:
				ARFStop = reset;
				break;
			case 17:
				ARFStartAnimation = reset;
				break;
			case 20:
				ARFWait = reset;
				break;
			case 19:
				ARFStopFlying = reset;
				break;
			case 23:
				DRFDuration = reset;
				break;
			case 25:
				DRFIfGrounded = reset;
				break;
			default:
				return false;		
        }
		return true;
    }
	
    /// <summary>
    /// Passes each of the nine component ids with a name to the base Tree's ReflectForwards for the
    /// given target; a null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
		if(target != null)
		{
			base.ReflectForwards(target, 18, "StopAction");
			base.ReflectForwards(target, 17, "StartAnimationAction");
			base.ReflectForwards(target, 20, "WaitAction");
			base.ReflectForwards(target, 6, "EnableBreathAction");
			base.ReflectForwards(target, 9, "FlyRandomDirAction");
			base.ReflectForwards(target, 19, "StopFlyingAction");
			base.ReflectForwards(target, 10, "FlyRandomDirHorisontalAction");
			base.ReflectForwards(target, 23, "DurationDecorator");
			base.ReflectForwards(target, 25, "IfGroundedDecorator");
		}
    }
	
    /// <summary>
    /// Hands all 27 delegate slots by reference to Resources.ClearDelegate together with target,
    /// covering the init, tick and reset slot of each of the nine component ids.
    /// </summary>
    public override void ResetForwards(object target)
    {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
    }
	
	/// <summary>
	/// Root sequence: child 0 is the priority selector (Tick1), child 1 is the guarded node Tick10.
	/// It does not re-enter itself after a child succeeds, so the next child starts on the
	/// following Tick. Example: Tick1 succeeds, idx0 becomes 1 and Running is returned; the next
	/// Tick runs Tick10, whose Success makes idx0 2, resets the tree and returns Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		this.rst0 = true;

		SetActiveComponent(0);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx0)
			{
				case 0 : res = Tick1(sender);
					break;
				case 1 : res = Tick10(sender);
					break;
				// An index past the last child means the sequence has already finished; it resets
				// and reports Success.
				default: this.Reset0(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx0++;
					if(this.idx0 >= 2) { this.Reset0(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				// A failing child ends the whole sequence with Failure and resets it, so the next
				// Tick starts again from child 0.
				case BehaveResult.Failure: this.Reset0(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	private void Reset0(Tree sender)
	{
		// Skips the whole reset cascade if Tick0 has not run since the last reset.
		if(!this.rst0) { return; }
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset10(sender);
		this.rst0 = false;
	}

	// Query all priority, with higher priority as a guard
	private BehaveResult Tick1(Tree sender)
	{
		// Picks a branch once and then keeps ticking it: the agent's SelectTopPriority gets a
		// fixed int array, and its PriorityType answer is mapped to the node number of a child,
		// stored in idx1. Later ticks reuse idx1 while the child reports Running; Success or
		// Failure resets the selector so the next entry asks again.
		this.rst1 = true;

		SetActiveComponent(1);

		if(this.init1)
		{
			switch((BLBehaviourLibraryPrehistoric.PriorityType)
				sender.ActiveAgent.SelectTopPriority(sender, new int[] {
				0, 1, 2, 5, 6, 7, 8, 9, 9, 10, 11, 12
			}))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: this.idx1 = 2; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: this.idx1 = 12; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: this.idx1 = 16; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput4: this.idx1 = 6; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput5: this.idx1 = 20; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput6: this.idx1 = 24; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput7: this.idx1 = 28; break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput8: this.idx1 = 32; break;
				// No usable answer makes the selector fail without resetting itself; rst1 is still
				// set, so Tick0's Failure path runs Reset0, which then runs Reset1.
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: 
				default: return BehaveResult.Failure;
			}
		}

		BehaveResult res = BehaveResult.Failure;
			switch(this.idx1)
			{
				case 2 : res = Tick2(sender);
					break;
				case 12 : res = Tick12(sender);
					break;
				case 16 : res = Tick16(sender);
					break;
				case 6 : res = Tick6(sender);
					break;
				case 20 : res = Tick20(sender);
					break;
				case 24 : res = Tick24(sender);
					break;
				case 28 : res = Tick28(sender);
					break;
				case 32 : res = Tick32(sender);
					break;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.Reset1(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					this.Reset1(sender);
					return BehaveResult.Failure;
				// Clearing init1 pins the chosen branch, so the agent is not asked again until
				// this branch ends or the tree is reset.
				case BehaveResult.Running:
					this.init1 = false;
					return BehaveResult.Running;
				default : return BehaveResult.Failure;
			}
	}

	/// <summary>
	/// Resets every branch the selector can pick; each child's own rst flag limits the work to the
	/// branch that actually ran.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!this.rst1) { return; }
		this.init1 = true;
		this.idx1 = 0;
		this.Reset2(sender);
		this.Reset12(sender);
		this.Reset16(sender);
		this.Reset6(sender);
		this.Reset20(sender);
		this.Reset24(sender);
		this.Reset28(sender);
		this.Reset32(sender);
		this.rst1 = false;
	}

	/// <summary>
	/// Two-step branch for PriorityOutput1: component 17 with "Fly" (Tick3), then component 23 with
	/// 0.3 guarding component 9 (Tick4 over Tick5).
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;

		SetActiveComponent(2);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx2)
			{
				case 0 : res = Tick3(sender);
					break;
				case 1 : res = Tick4(sender);
					break;
				default: this.Reset2(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx2++;
					if(this.idx2 >= 2) { this.Reset2(sender); return BehaveResult.Success; }
					// After a child succeeds the method calls itself, so the next child starts in
					// the same Tick. Example: Tick3 succeeds, idx2 becomes 1, idx2 - 1 is 0, and
					// the recursive call ticks Tick4 at once; when Tick4 later succeeds idx2
					// reaches 2 and the sequence resets and succeeds.
					switch(this.idx2 - 1)
					{
						case 0 : return Tick2(sender);
						case 1 : return Tick2(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset2(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	private void Reset2(Tree sender)
	{
		if(!this.rst2) { return; }
		this.idx2 = 0;
		this.Reset3(sender);
		this.Reset4(sender);
		this.rst2 = false;
	}

	/// <summary>
	/// Leaf for component 17 with string parameter "Fly"; afterwards it records 17 as the last
	/// ticked action on sender.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		this.rst3 = true;

		SetActiveComponent(3);

		BehaveResult res = sender.TickAgent(17, this.init3, sender, "Fly", 0);

		sender.LastTickedAction = 17;
		// True again as soon as the leaf finishes, so its next tick passes init=true.
		this.init3 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if(!this.rst3) { return; }
		this.init3 = true;
		// The reset uses the same id and parameters as the tick, so a reset delegate sees the same
		// ActiveStringParameter and ActiveFloatParameter as the tick delegate did.
		sender.ResetAgent(17, sender, "Fly", 0);
		this.rst3 = false;
	}

	/// <summary>
	/// Decorator node: component 23 is ticked with float parameter 0.3 and its result decides what
	/// happens to child Tick5. Success hands the outcome to the child; Failure resets the node and
	/// reports Success; any other result still ticks the child but keeps the node Running.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;

		SetActiveComponent(4);

		BehaveResult res = sender.TickAgent(23, this.init4, sender, string.Empty, 0.3f);

		sender.LastTickedDecorator = 23;

		switch(res)
		{
			case BehaveResult.Success:
				switch(this.Tick5(sender))
				{
					case BehaveResult.Success:
						this.Reset4(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset4(sender);
						return BehaveResult.Failure;
					default:
						this.init4 = false;
						return BehaveResult.Running;
				}
			// A failing decorator becomes Success, so the enclosing sequence moves on instead of
			// failing. Example: if component 23 fails here, Tick2 sees Success and finishes.
			case BehaveResult.Failure:
				this.Reset4(sender);
				return BehaveResult.Success;
		}
		// While the decorator is still running the child keeps being ticked; a child that finishes
		// is reset alone, so it restarts with init=true on the next tick while this node stays
		// Running.
		switch(this.Tick5(sender))
		{
			case BehaveResult.Success :
			case BehaveResult.Failure : this.Reset5(sender); break;
		}
		this.init4 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator through ResetAgent with its tick parameters, then its child.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!this.rst4) { return; }
		this.init4 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.3f);
		this.Reset5(sender);
		this.rst4 = false;
	}

	/// <summary>
	/// Leaf for component 9 with float parameter 0.3, the child guarded by Tick4.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;

		SetActiveComponent(5);

		BehaveResult res = sender.TickAgent(9, this.init5, sender, string.Empty, 0.3f);

		sender.LastTickedAction = 9;
		this.init5 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset5(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if(!this.rst5) { return; }
		this.init5 = true;
		sender.ResetAgent(9, sender, string.Empty, 0.3f);
		this.rst5 = false;
	}

	/// <summary>
	/// Branch for PriorityOutput4 with the same shape as Tick2: component 17 with "Gliding"
	/// (Tick7), then component 23 with 2.0 guarding component 10 (Tick8 over Tick9).
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;

		SetActiveComponent(6);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx6)
			{
				case 0 : res = Tick7(sender);
					break;
				case 1 : res = Tick8(sender);
					break;
				default: this.Reset6(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx6++;
					if(this.idx6 >= 2) { this.Reset6(sender); return BehaveResult.Success; }
					switch(this.idx6 - 1)
					{
						case 0 : return Tick6(sender);
						case 1 : return Tick6(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset6(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	private void Reset6(Tree sender)
	{
		if(!this.rst6) { return; }
		this.idx6 = 0;
		this.Reset7(sender);
		this.Reset8(sender);
		this.rst6 = false;
	}

	/// <summary>
	/// Leaf for component 17 with string parameter "Gliding".
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		this.rst7 = true;

		SetActiveComponent(7);

		BehaveResult res = sender.TickAgent(17, this.init7, sender, "Gliding", 0);

		sender.LastTickedAction = 17;
		this.init7 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset7(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if(!this.rst7) { return; }
		this.init7 = true;
		sender.ResetAgent(17, sender, "Gliding", 0);
		this.rst7 = false;
	}

	/// <summary>
	/// Decorator for component 23 with float parameter 2.0 around Tick9; the result rules are the
	/// same as in Tick4.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		this.rst8 = true;

		SetActiveComponent(8);

		BehaveResult res = sender.TickAgent(23, this.init8, sender, string.Empty, 2.0f);

		sender.LastTickedDecorator = 23;

		switch(res)
		{
			case BehaveResult.Success:
				switch(this.Tick9(sender))
				{
					case BehaveResult.Success:
						this.Reset8(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset8(sender);
						return BehaveResult.Failure;
					default:
						this.init8 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				this.Reset8(sender);
				return BehaveResult.Success;
		}
		switch(this.Tick9(sender))
		{
			case BehaveResult.Success :
			case BehaveResult.Failure : this.Reset9(sender); break;
		}
		this.init8 = false;
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if(!this.rst8) { return; }
		this.init8 = true;
		sender.ResetAgent(23, sender, string.Empty, 2.0f);
		this.Reset9(sender);
		this.rst8 = false;
	}

	// actions performed during gliding state
	private BehaveResult Tick9(Tree sender)
	{
		// Leaf for component 10 with float parameter 0.9.
		this.rst9 = true;

		SetActiveComponent(9);

		BehaveResult res = sender.TickAgent(10, this.init9, sender, string.Empty, 0.9f);

		sender.LastTickedAction = 10;
		this.init9 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset9(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if(!this.rst9) { return; }
		this.init9 = true;
		sender.ResetAgent(10, sender, string.Empty, 0.9f);
		this.rst9 = false;
	}

	// check if grounded
	private BehaveResult Tick10(Tree sender)
	{
		// Second step of the root sequence: component 25 guards component 19 in Tick11, and as in
		// the other decorators its Failure becomes Success. Example: when component 25 fails,
		// Tick11 is not ticked, Tick10 resets and succeeds, and Tick0 completes with Success.
		this.rst10 = true;

		SetActiveComponent(10);

		BehaveResult res = sender.TickAgent(25, this.init10, sender, string.Empty, 0);

		sender.LastTickedDecorator = 25;

		switch(res)
		{
			case BehaveResult.Success:
				switch(this.Tick11(sender))
				{
					case BehaveResult.Success:
						this.Reset10(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset10(sender);
						return BehaveResult.Failure;
					default:
						this.init10 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				this.Reset10(sender);
				return BehaveResult.Success;
		}
		switch(this.Tick11(sender))
		{
			case BehaveResult.Success :
			case BehaveResult.Failure : this.Reset11(sender); break;
		}
		this.init10 = false;
		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if(!this.rst10) { return; }
		this.init10 = true;
		sender.ResetAgent(25, sender, string.Empty, 0);
		this.Reset11(sender);
		this.rst10 = false;
	}

	/// <summary>
	/// Leaf for component 19 with an empty string and a 0 float parameter.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		this.rst11 = true;

		SetActiveComponent(11);

		BehaveResult res = sender.TickAgent(19, this.init11, sender, string.Empty, 0);

		sender.LastTickedAction = 19;
		this.init11 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset11(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if(!this.rst11) { return; }
		this.init11 = true;
		sender.ResetAgent(19, sender, string.Empty, 0);
		this.rst11 = false;
	}

	/// <summary>
	/// Branch for PriorityOutput2: component 17 with "Fly fast" (Tick13), then component 23 with
	/// 0.3 guarding component 9 with 0.6 (Tick14 over Tick15).
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		this.rst12 = true;

		SetActiveComponent(12);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx12)
			{
				case 0 : res = Tick13(sender);
					break;
				case 1 : res = Tick14(sender);
					break;
				default: this.Reset12(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx12++;
					if(this.idx12 >= 2) { this.Reset12(sender); return BehaveResult.Success; }
					switch(this.idx12 - 1)
					{
						case 0 : return Tick12(sender);
						case 1 : return Tick12(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset12(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	private void Reset12(Tree sender)
	{
		if(!this.rst12) { return; }
		this.idx12 = 0;
		this.Reset13(sender);
		this.Reset14(sender);
		this.rst12 = false;
	}

	/// <summary>
	/// Leaf for component 17 with string parameter "Fly fast".
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		this.rst13 = true;

		SetActiveComponent(13);

		BehaveResult res = sender.TickAgent(17, this.init13, sender, "Fly fast", 0);

		sender.LastTickedAction = 17;
		this.init13 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset13(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset13(Tree sender)
	{
		if(!this.rst13) { return; }
		this.init13 = true;
		sender.ResetAgent(17, sender, "Fly fast", 0);
		this.rst13 = false;
	}

	/// <summary>
	/// Decorator for component 23 with 0.3 around Tick15; same result rules as Tick4.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		this.rst14 = true;

		SetActiveComponent(14);

		BehaveResult res = sender.TickAgent(23, this.init14, sender, string.Empty, 0.3f);

		sender.LastTickedDecorator = 23;

		switch(res)
		{
			case BehaveResult.Success:
				switch(this.Tick15(sender))
				{
					case BehaveResult.Success:
						this.Reset14(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset14(sender);
						return BehaveResult.Failure;
					default:
						this.init14 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				this.Reset14(sender);
				return BehaveResult.Success;
		}
		switch(this.Tick15(sender))
		{
			case BehaveResult.Success :
			case BehaveResult.Failure : this.Reset15(sender); break;
		}
		this.init14 = false;
		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if(!this.rst14) { return; }
		this.init14 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.3f);
		this.Reset15(sender);
		this.rst14 = false;
	}

	/// <summary>
	/// Leaf for component 9 with float parameter 0.6; differs from Tick5 only in that value.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		this.rst15 = true;

		SetActiveComponent(15);

		BehaveResult res = sender.TickAgent(9, this.init15, sender, string.Empty, 0.6f);

		sender.LastTickedAction = 9;
		this.init15 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset15(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		if(!this.rst15) { return; }
		this.init15 = true;
		sender.ResetAgent(9, sender, string.Empty, 0.6f);
		this.rst15 = false;
	}

	/// <summary>
	/// Three-step branch for PriorityOutput3: component 18 (Tick19), component 17 with "Fly in
	/// place" (Tick17), then component 20 with 3.0 (Tick18). The run order follows idx16, not the
	/// method numbers.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		this.rst16 = true;

		SetActiveComponent(16);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx16)
			{
				case 0 : res = Tick19(sender);
					break;
				case 1 : res = Tick17(sender);
					break;
				case 2 : res = Tick18(sender);
					break;
				default: this.Reset16(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx16++;
					if(this.idx16 >= 3) { this.Reset16(sender); return BehaveResult.Success; }
					// Only idx16 - 1 of 1 or 2 re-enters at once. Example: Tick19 succeeds, idx16
					// becomes 1, idx16 - 1 is 0, no case matches and Running is returned, so
					// Tick17 starts on the next Tick; when Tick17 succeeds idx16 becomes 2, idx16
					// - 1 is 1, and Tick18 starts in the same Tick.
					switch(this.idx16 - 1)
					{
						case 1 : return Tick16(sender);
						case 2 : return Tick16(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset16(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	/// <summary>
	/// Resets the three children in the order they run.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if(!this.rst16) { return; }
		this.idx16 = 0;
		this.Reset19(sender);
		this.Reset17(sender);
		this.Reset18(sender);
		this.rst16 = false;
	}

	/// <summary>
	/// Leaf for component 17 with "Fly in place", second child of Tick16.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		this.rst17 = true;

		SetActiveComponent(17);

		BehaveResult res = sender.TickAgent(17, this.init17, sender, "Fly in place", 0);

		sender.LastTickedAction = 17;
		this.init17 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset17(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset17(Tree sender)
	{
		if(!this.rst17) { return; }
		this.init17 = true;
		sender.ResetAgent(17, sender, "Fly in place", 0);
		this.rst17 = false;
	}

	/// <summary>
	/// Leaf for component 20 with float parameter 3.0, last child of Tick16.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		this.rst18 = true;

		SetActiveComponent(18);

		BehaveResult res = sender.TickAgent(20, this.init18, sender, string.Empty, 3.0f);

		sender.LastTickedAction = 20;
		this.init18 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset18(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset18(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset18(Tree sender)
	{
		if(!this.rst18) { return; }
		this.init18 = true;
		sender.ResetAgent(20, sender, string.Empty, 3.0f);
		this.rst18 = false;
	}

	/// <summary>
	/// Leaf for component 18 with empty parameters, first child of Tick16.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		this.rst19 = true;

		SetActiveComponent(19);

		BehaveResult res = sender.TickAgent(18, this.init19, sender, string.Empty, 0);

		sender.LastTickedAction = 18;
		this.init19 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset19(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset19(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset19(Tree sender)
	{
		if(!this.rst19) { return; }
		this.init19 = true;
		sender.ResetAgent(18, sender, string.Empty, 0);
		this.rst19 = false;
	}

	/// <summary>
	/// Branch for PriorityOutput5: component 17 with "Dive" (Tick21), then component 23 with 2.0
	/// guarding component 10 with 1.2 (Tick22 over Tick23).
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		this.rst20 = true;

		SetActiveComponent(20);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx20)
			{
				case 0 : res = Tick21(sender);
					break;
				case 1 : res = Tick22(sender);
					break;
				default: this.Reset20(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx20++;
					if(this.idx20 >= 2) { this.Reset20(sender); return BehaveResult.Success; }
					switch(this.idx20 - 1)
					{
						case 0 : return Tick20(sender);
						case 1 : return Tick20(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset20(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	private void Reset20(Tree sender)
	{
		if(!this.rst20) { return; }
		this.idx20 = 0;
		this.Reset21(sender);
		this.Reset22(sender);
		this.rst20 = false;
	}

	/// <summary>
	/// Leaf for component 17 with string parameter "Dive".
	/// </summary>
	private BehaveResult Tick21(Tree sender)
	{
		this.rst21 = true;

		SetActiveComponent(21);

		BehaveResult res = sender.TickAgent(17, this.init21, sender, "Dive", 0);

		sender.LastTickedAction = 17;
		this.init21 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset21(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset21(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset21(Tree sender)
	{
		if(!this.rst21) { return; }
		this.init21 = true;
		sender.ResetAgent(17, sender, "Dive", 0);
		this.rst21 = false;
	}

	/// <summary>
	/// Decorator for component 23 with 2.0 around Tick23; same result rules as Tick4.
	/// </summary>
	private BehaveResult Tick22(Tree sender)
	{
		this.rst22 = true;

		SetActiveComponent(22);

		BehaveResult res = sender.TickAgent(23, this.init22, sender, string.Empty, 2.0f);

		sender.LastTickedDecorator = 23;

		switch(res)
		{
			case BehaveResult.Success:
				switch(this.Tick23(sender))
				{
					case BehaveResult.Success:
						this.Reset22(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset22(sender);
						return BehaveResult.Failure;
					default:
						this.init22 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				this.Reset22(sender);
				return BehaveResult.Success;
		}
		switch(this.Tick23(sender))
		{
			case BehaveResult.Success :
			case BehaveResult.Failure : this.Reset23(sender); break;
		}
		this.init22 = false;
		return BehaveResult.Running;
	}

	private void Reset22(Tree sender)
	{
		if(!this.rst22) { return; }
		this.init22 = true;
		sender.ResetAgent(23, sender, string.Empty, 2.0f);
		this.Reset23(sender);
		this.rst22 = false;
	}

	/// <summary>
	/// Leaf for component 10 with float parameter 1.2.
	/// </summary>
	private BehaveResult Tick23(Tree sender)
	{
		this.rst23 = true;

		SetActiveComponent(23);

		BehaveResult res = sender.TickAgent(10, this.init23, sender, string.Empty, 1.2f);

		sender.LastTickedAction = 10;
		this.init23 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset23(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset23(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset23(Tree sender)
	{
		if(!this.rst23) { return; }
		this.init23 = true;
		sender.ResetAgent(10, sender, string.Empty, 1.2f);
		this.rst23 = false;
	}

	/// <summary>
	/// Branch for PriorityOutput6: component 17 with "Fly" (Tick25), then component 23 with 2.0
	/// guarding component 10 with 0.3 (Tick26 over Tick27).
	/// </summary>
	private BehaveResult Tick24(Tree sender)
	{
		this.rst24 = true;

		SetActiveComponent(24);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx24)
			{
				case 0 : res = Tick25(sender);
					break;
				case 1 : res = Tick26(sender);
					break;
				default: this.Reset24(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx24++;
					if(this.idx24 >= 2) { this.Reset24(sender); return BehaveResult.Success; }
					switch(this.idx24 - 1)
					{
						case 0 : return Tick24(sender);
						case 1 : return Tick24(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset24(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	private void Reset24(Tree sender)
	{
		if(!this.rst24) { return; }
		this.idx24 = 0;
		this.Reset25(sender);
		this.Reset26(sender);
		this.rst24 = false;
	}

	/// <summary>
	/// Same id and parameters as Tick3, but with its own init and rst flags, so the two leaves keep
	/// separate state.
	/// </summary>
	private BehaveResult Tick25(Tree sender)
	{
		this.rst25 = true;

		SetActiveComponent(25);

		BehaveResult res = sender.TickAgent(17, this.init25, sender, "Fly", 0);

		sender.LastTickedAction = 17;
		this.init25 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset25(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset25(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset25(Tree sender)
	{
		if(!this.rst25) { return; }
		this.init25 = true;
		sender.ResetAgent(17, sender, "Fly", 0);
		this.rst25 = false;
	}

	/// <summary>
	/// Decorator for component 23 with 2.0 around Tick27; same result rules as Tick4.
	/// </summary>
	private BehaveResult Tick26(Tree sender)
	{
		this.rst26 = true;

		SetActiveComponent(26);

		BehaveResult res = sender.TickAgent(23, this.init26, sender, string.Empty, 2.0f);

		sender.LastTickedDecorator = 23;

		switch(res)
		{
			case BehaveResult.Success:
				switch(this.Tick27(sender))
				{
					case BehaveResult.Success:
						this.Reset26(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset26(sender);
						return BehaveResult.Failure;
					default:
						this.init26 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				this.Reset26(sender);
				return BehaveResult.Success;
		}
		switch(this.Tick27(sender))
		{
			case BehaveResult.Success :
			case BehaveResult.Failure : this.Reset27(sender); break;
		}
		this.init26 = false;
		return BehaveResult.Running;
	}

	private void Reset26(Tree sender)
	{
		if(!this.rst26) { return; }
		this.init26 = true;
		sender.ResetAgent(23, sender, string.Empty, 2.0f);
		this.Reset27(sender);
		this.rst26 = false;
	}

	/// <summary>
	/// Leaf for component 10 with float parameter 0.3.
	/// </summary>
	private BehaveResult Tick27(Tree sender)
	{
		this.rst27 = true;

		SetActiveComponent(27);

		BehaveResult res = sender.TickAgent(10, this.init27, sender, string.Empty, 0.3f);

		sender.LastTickedAction = 10;
		this.init27 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset27(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset27(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset27(Tree sender)
	{
		if(!this.rst27) { return; }
		this.init27 = true;
		sender.ResetAgent(10, sender, string.Empty, 0.3f);
		this.rst27 = false;
	}

	/// <summary>
	/// Branch for PriorityOutput7: component 17 with "Fly fast" (Tick29), then component 23 with
	/// 2.0 guarding component 10 with 0.6 (Tick30 over Tick31).
	/// </summary>
	private BehaveResult Tick28(Tree sender)
	{
		this.rst28 = true;

		SetActiveComponent(28);

		BehaveResult res = BehaveResult.Running;
			switch(this.idx28)
			{
				case 0 : res = Tick29(sender);
					break;
				case 1 : res = Tick30(sender);
					break;
				default: this.Reset28(sender); return BehaveResult.Success;
			}
			switch(res)
			{
				case BehaveResult.Success:
					this.idx28++;
					if(this.idx28 >= 2) { this.Reset28(sender); return BehaveResult.Success; }
					switch(this.idx28 - 1)
					{
						case 0 : return Tick28(sender);
						case 1 : return Tick28(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure: this.Reset28(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
	}

	private void Reset28(Tree sender)
	{
		if(!this.rst28) { return; }
		this.idx28 = 0;
		this.Reset29(sender);
		this.Reset30(sender);
		this.rst28 = false;
	}

	/// <summary>
	/// Same id and parameters as Tick13, with separate init and rst flags.
	/// </summary>
	private BehaveResult Tick29(Tree sender)
	{
		this.rst29 = true;

		SetActiveComponent(29);

		BehaveResult res = sender.TickAgent(17, this.init29, sender, "Fly fast", 0);

		sender.LastTickedAction = 17;
		this.init29 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset29(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset29(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset29(Tree sender)
	{
		if(!this.rst29) { return; }
		this.init29 = true;
		sender.ResetAgent(17, sender, "Fly fast", 0);
		this.rst29 = false;
	}

	/// <summary>
	/// Decorator for component 23 with 2.0 around Tick31; same result rules as Tick4.
	/// </summary>
	private BehaveResult Tick30(Tree sender)
	{
		this.rst30 = true;

		SetActiveComponent(30);

		BehaveResult res = sender.TickAgent(23, this.init30, sender, string.Empty, 2.0f);

		sender.LastTickedDecorator = 23;

		switch(res)
		{
			case BehaveResult.Success:
				switch(this.Tick31(sender))
				{
					case BehaveResult.Success:
						this.Reset30(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						this.Reset30(sender);
						return BehaveResult.Failure;
					default:
						this.init30 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				this.Reset30(sender);
				return BehaveResult.Success;
		}
		switch(this.Tick31(sender))
		{
			case BehaveResult.Success :
			case BehaveResult.Failure : this.Reset31(sender); break;
		}
		this.init30 = false;
		return BehaveResult.Running;
	}

	private void Reset30(Tree sender)
	{
		if(!this.rst30) { return; }
		this.init30 = true;
		sender.ResetAgent(23, sender, string.Empty, 2.0f);
		this.Reset31(sender);
		this.rst30 = false;
	}

	/// <summary>
	/// Leaf for component 10 with float parameter 0.6.
	/// </summary>
	private BehaveResult Tick31(Tree sender)
	{
		this.rst31 = true;

		SetActiveComponent(31);

		BehaveResult res = sender.TickAgent(10, this.init31, sender, string.Empty, 0.6f);

		sender.LastTickedAction = 10;
		this.init31 = (res != BehaveResult.Running);

		switch(res)
		{
			case BehaveResult.Success:
				this.Reset31(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset31(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset31(Tree sender)
	{
		if(!this.rst31) { return; }
		this.init31 = true;
		sender.ResetAgent(10, sender, string.Empty, 0.6f);
		this.rst31 = false;
	}


	// active reference tree
	private BehaveResult Tick32(Tree sender)
	{
		// Branch for PriorityOutput8: ticks the tree held in ref32, passing on the sender's active
		// agent and data; its Success or Failure is returned after resetting it, and any other
		// result reports Running.
		this.rst32 = true;

		SetActiveComponent(32);

		BehaveResult res = ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(res)
		{
			case BehaveResult.Success: this.Reset32(sender); return BehaveResult.Success;
			case BehaveResult.Failure: this.Reset32(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset32(Tree sender)
	{
		if(!this.rst32) { return; }
		// Reached only if Tick32 ran since the last reset; the referenced tree is reset with the
		// agent and data read from sender, as in Tick32.
		ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst32 = false;
	}

}
