/*
 * Runs one fixed behaviour tree for an NPC, written out as plain code. Tick enters Tick0, and each
 * numbered TickN/ResetN pair is one node of the tree. The idx fields hold a sequence's current
 * child, the initN fields mark a node's first tick, and the rstN fields mark nodes that need
 * resetting. Actions and decorator conditions are not evaluated here: nodes pass a numeric id to
 * sender.TickAgent and sender.ResetAgent. Those dispatch each id to a bound forward delegate, or
 * to the sender's active agent when none is bound. Six nodes instead tick subtree objects held in
 * ref fields, and a Reset asked for during a Tick waits until that Tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Unity behaviour class "NPC/ShipVikingBehaviour"
/// Implementation of the tree root behaviour
/// </summary>
public class BTBehaviourLibraryNPCT55 : Tree
{
    
    /// <summary>
    /// Number of the node most recently entered through SetActiveComponent. It starts at -1 and is
    /// not cleared when a tick ends, so after a tick it still names the last node entered.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent, exposed through ActiveID so a forward can
    /// tell which action or decorator it is serving. It is -1 between dispatches.
    /// </summary>
    private int activeID = -1;
    
    /// <summary>
    /// Float and string arguments of the current TickAgent or ResetAgent call. TickAgent puts them
    /// back to 0 and String.Empty once its dispatch returns.
    /// </summary>
    private float activeFloatParameter = 0;
    private string activeStringParameter = String.Empty;
    
    /// <summary>
    /// Context number stored through ActiveContext. Reset sets it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    
    /// <summary>
    /// Agent and data passed to Tick or Reset. They are set only for the length of that call and
    /// are null at all other times.
    /// </summary>
    private IAgent activeAgent;
    private System.Object activeData;
    /// <summary>
    /// Subtree object matching activeComponent, or null when the last node entered does not tick a
    /// subtree. SetActiveComponent keeps it in step.
    /// </summary>
    private Tree activeReferenceTree;
    
    /// <summary>
    /// Last action and decorator ids written through the LastTickedAction and LastTickedDecorator
    /// setters. Reset sets both back to Unknown.
    /// </summary>
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    
    /// <summary>
    /// Time taken from Resources.Time at the start of each Tick, exposed through LastTickTime.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Last id written by either setter, so it holds whichever of an action or a decorator was
    /// recorded most recently.
    /// </summary>
    private int lastTicked;
	
    /// <summary>
    /// True only while Tick is running the tree. Reset reads it to decide whether to run now or
    /// wait.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a Tick. Tick checks it after the tree returns and then runs
    /// the reset it deferred.
    /// </summary>
    private bool resetRequest = false;
    
    /// <summary>
    /// Init flag of the TickAgent call in progress, exposed through TickInit so a forward can tell
    /// whether this is the first tick of its node's activation.
    /// </summary>
    private bool init = false;
    
    /// <summary>
    /// Forward slots come in threes for each dispatched id: init, tick and reset. The slots start
    /// with A for action ids and with D for decorator ids. A null slot means the sender's agent
    /// handles that phase instead.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;
    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;
    TickForward AIFDieEffect;
    TickForward ATFDieEffect;
    ResetForward ARFDieEffect;
    TickForward AIFNotifyDeath;
    TickForward ATFNotifyDeath;
    ResetForward ARFNotifyDeath;
    TickForward AIFAdjustExperience;
    TickForward ATFAdjustExperience;
    ResetForward ARFAdjustExperience;
    TickForward AIFDestroy;
    TickForward ATFDestroy;
    ResetForward ARFDestroy;
    TickForward AIFAttackWizard;
    TickForward ATFAttackWizard;
    ResetForward ARFAttackWizard;
    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;
    TickForward AIFAnimateWizard;
    TickForward ATFAnimateWizard;
    ResetForward ARFAnimateWizard;
    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;
    TickForward AIFAttack;
    TickForward ATFAttack;
    ResetForward ARFAttack;
    TickForward AIFSendMessage;
    TickForward ATFSendMessage;
    ResetForward ARFSendMessage;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    TickForward DIFWhileTargetNotInRange;
    TickForward DTFWhileTargetNotInRange;
    ResetForward DRFWhileTargetNotInRange;
    TickForward DIFWhileNotHealth;
    TickForward DTFWhileNotHealth;
    ResetForward DRFWhileNotHealth;
    TickForward DIFWhileHealth;
    TickForward DTFWhileHealth;
    ResetForward DRFWhileHealth;
    TickForward DIFWhileTargetInRange;
    TickForward DTFWhileTargetInRange;
    ResetForward DRFWhileTargetInRange;
    TickForward DIFWhileAlive;
    TickForward DTFWhileAlive;
    ResetForward DRFWhileAlive;
    TickForward DIFWhileNotCreative;
    TickForward DTFWhileNotCreative;
    ResetForward DRFWhileNotCreative;
    TickForward DIFWhileTargetIsPlayer;
    TickForward DTFWhileTargetIsPlayer;
    ResetForward DRFWhileTargetIsPlayer;
    TickForward DIFWhileNotAngry;
    TickForward DTFWhileNotAngry;
    ResetForward DRFWhileNotAngry;
    TickForward DIFWhileAngry;
    TickForward DTFWhileAngry;
    ResetForward DRFWhileAngry;
    TickForward DIFWhileTargetIsMob;
    TickForward DTFWhileTargetIsMob;
    ResetForward DRFWhileTargetIsMob;
    
    /// <summary>
    /// Calls Core.Init, then Init(agent). When reflectAgent is true it then hands the agent to
    /// ReflectForwards, which pairs every id with its name for binding.
    /// </summary>
    internal BTBehaviourLibraryNPCT55(IAgent agent, bool reflectAgent) 
    {
		Core.Init();
		if (resetRequest) 
        {
		}
		
		Init(agent);
		
		if (reflectAgent) 
        {
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true, so the agent is always
	/// reflected.
	/// </summary>
	internal BTBehaviourLibraryNPCT55(IAgent agent) : this(agent, true) 
    { 
    }
    
    /// <summary>
    /// Only calls Core.Init. It skips Init and ReflectForwards, so no forwards are bound until a
    /// Set*Forward method or ReflectForwards is called.
    /// </summary>
    internal BTBehaviourLibraryNPCT55() 
    {
		Core.Init();
	}
	
	/// <summary>
	/// Enum type whose values this tree uses as action ids.
	/// </summary>
	public override Type LibraryActions 
    {
        get 
        {
			return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
	
	public override bool TickActive 
    {
        get 
        {
			return tickActive;
        }
    }
	
	/// <summary>
	/// The setter casts any int to ContextType without checking it against the enum's defined
	/// values.
	/// </summary>
	public override int ActiveContext 
    {
        get 
        {
			return (int)activeContext;
        }
        set 
        {
			activeContext = (BLBehaviourLibraryNPC.ContextType) value;
        }
    }
	
	/// <summary>
	/// Fixed value of 3 reported to callers of Frequency.
	/// </summary>
	public override float Frequency 
    {
        get 
        {
			return 3;
        }
    }	
	
	public override int ActiveID 
    {
        get 
        {
			return activeID;
        }
    }
    
    public override string ActiveStringParameter 
    {
        get 
        {
			return activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter 
    {
        get 
        {
			return activeFloatParameter;
        }
    }
	
	public override IAgent ActiveAgent 
    {
        get 
        {
			return activeAgent;
        }
    }	
	
	public override System.Object ActiveData 
    {
        get 
        {
			return activeData;
        }
    }
	
	public override int LastTicked 
    {
        get 
        {
			return lastTicked;
        }
    }
	
	/// <summary>
	/// The setter also writes lastTicked, so LastTicked reports the last id written by either
	/// setter. In this tree the action ids (1 to 13, 16 and 17) and the decorator ids (19 and 21 to
	/// 30) do not overlap, so the number alone tells which kind it was.
	/// </summary>
	public override int LastTickedAction 
    {
        get 
        {
			return (int)lastTickedAction;
        }
        set 
        {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
        }
    }
	
	/// <summary>
	/// Every decorator node calls this setter on sender right after its TickAgent call returns.
	/// During that call the property still holds the previous value.
	/// </summary>
	public override int LastTickedDecorator 
    {
        get 
        {
			return (int)lastTickedDecorator;
        }
        set 
        {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
        }
    }
	
	public override float LastTickTime 
    {
        get 
        {
			return lastTickTime;
        }
    }
    
    /// <summary>
    /// Name string of the tree; ToString returns it as well.
    /// </summary>
    public override string Name 
    {
        get 
        {
			return "NPC/ShipVikingBehaviour";
        }
    }
	
	public override string ToString() 
    {
		return Name;
	}
    
    public override int ActiveComponent 
    {
        get 
        {
			return activeComponent;
        }
    }
    
    public override bool TickInit 
    {
        get 
        {
			return init;
        }
    }
    
    public override Tree ActiveReferenceTree 
    {
        get 
        {
			return activeReferenceTree;
        }
    }
    
    /// <summary>
    /// Fixed value of 1305 reported through DataSize.
    /// </summary>
    public override int DataSize 
    {
        get 
        {
			return 1305;
        }
    }
    
    public override bool DebugAvailable 
    {
        get 
        {
			return false;
        }
    }
    
    /// <summary>
    /// No asset bytes are provided, and DebugAvailable above reports false.
    /// </summary>
    public override byte[] AssetData 
    {
        get 
        {
			return null;
        }
    }
    
    /// <summary>
    /// Always reports true. The setter discards any value assigned to it.
    /// </summary>
    public override bool Plugged 
    {
        get 
        {
			return true;
        } 
    set 
    {
			
        }
    }
    
    /// <summary>
    /// One init flag for each node that calls TickAgent (nodes 1, 3, 5, 7, 9, 11, 13, 14 and 16).
    /// True means that node's next TickAgent call is the first of a fresh activation. Each is set
    /// false once the node returns Running and set true again by its Reset.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init7 = true;
    private bool init9 = true;

    /// <summary>
    /// Subtree objects, one for each reference node (10, 12, 15, 17, 18 and 19). Nodes 15 and 17
    /// hold separate instances of the same class, as do nodes 10 and 18, so each node's subtree
    /// keeps its own progress.
    /// </summary>
    private BTBehaviourLibraryNPCT58 ref10 = new BTBehaviourLibraryNPCT58();
    
    private bool init11 = true;

    private BTBehaviourLibraryNPCT50 ref12 = new BTBehaviourLibraryNPCT50();

    private bool init13 = true;
    private bool init14 = true;

    private BTBehaviourLibraryNPCT53 ref15 = new BTBehaviourLibraryNPCT53();

    private bool init16 = true;

    private BTBehaviourLibraryNPCT53 ref17 = new BTBehaviourLibraryNPCT53();

    private BTBehaviourLibraryNPCT58 ref18 = new BTBehaviourLibraryNPCT58();

    private BTBehaviourLibraryNPCT48 ref19 = new BTBehaviourLibraryNPCT48();

    /// <summary>
    /// Records the node number and points activeReferenceTree at the subtree for nodes 10, 12, 15,
    /// 17, 18 and 19. Every other id sets it to null. For example, entering node 11 right after
    /// node 10 ends with activeReferenceTree null.
    /// </summary>
    private void SetActiveComponent(int id) 
    {
        activeComponent = id;
        
        switch(id) 
        {
            case 10:
                activeReferenceTree = ref10;
                break;
            case 12:
                activeReferenceTree = ref12;
                break;
            case 15:
                activeReferenceTree = ref15;
                break;
            case 17:
                activeReferenceTree = ref17;
                break;
            case 18:
                activeReferenceTree = ref18;
                break;
            case 19:
                activeReferenceTree = ref19;
                break;
            
            default: 
                activeReferenceTree = null;
                break;
        }
    }
    
    /// <summary>
    /// Publishes agent and data, stamps the time and runs the root node. It clears agent and data
    /// again and then runs any Reset asked for during the run. The result returned is the tree's
    /// result from before that deferred reset.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
		// Set before running the tree so any Reset reached from inside Tick0, including one made
		// by a forward, is only recorded rather than run mid-tick.
		tickActive = true;
        
        activeAgent = agent;
        activeData = data;
		
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
        
        activeData = null;
        activeAgent = null;
        
        tickActive = false;
		// tickActive is already false here, so this Reset call runs immediately with the same
		// agent, sender and data this tick used.
		if (resetRequest) 
        {
			Reset(agent, sender, data);
        }
		return result;
    }
	
    /// <summary>
    /// When called during a Tick, it only sets resetRequest and returns. Otherwise it publishes
    /// agent and data, resets every node that was ticked, and puts the last-ticked ids and the
    /// context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, System.Object data)
    {
		if (tickActive) 
        {
			resetRequest = true;
			return;
			
		} 
        else 
        {	
			// Cleared first, so a deferred request is consumed by this run and Tick will not
			// repeat it.
			resetRequest = false;
			
			activeAgent = agent;
			activeData = data;
			
			// Reset0 cascades down the tree, but the rst flags make each node skip its reset
			// unless it was ticked since its last reset.
			Reset0(sender);
			
			activeData = null;
			activeAgent = null;
			
			lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
			
			activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		}
    }
    
    /// <summary>
    /// Sets activeID, init and the parameters so a forward can read them, then dispatches by id. An
    /// init forward runs first only when init is true. If it returns Running, that is the result.
    /// Otherwise the tick forward decides, or sender.ActiveAgent.Tick when no tick forward is
    /// bound.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Every case and the default overwrite this value, so it never reaches the caller
		// unchanged.
		BehaveResult result = BehaveResult.Success;
		
        activeID = id;
		this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
		switch(id) 
        {
			case 13:
				// If AIFStop returns Success or Failure, that result is dropped and ATFStop runs
				// in the same call. For example, init true with AIFStop returning Success gives
				// whatever ATFStop returns. The same rule applies in every case below.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFStop != null) 
                {
					result = ATFStop(sender);
				} 
                else 
                {
					// Uses the agent of the sender tree passed in, not the agent given to this
					// tree's own Tick call.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 12:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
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
			
			case 16:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFWait != null) 
                {
					result = ATFWait(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 17:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFWalkRandomDir != null) 
                {
					result = ATFWalkRandomDir(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 8:
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFLookAtTarget != null) 
                {
					result = ATFLookAtTarget(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFDieEffect != null) 
                {
					result = ATFDieEffect(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 9:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFNotifyDeath != null) 
                {
					result = ATFNotifyDeath(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFAdjustExperience != null) 
                {
					result = ATFAdjustExperience(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFDestroy != null) 
                {
					result = ATFDestroy(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 4:
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFAttackWizard != null) 
                {
					result = ATFAttackWizard(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 10:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFSeekTarget != null) 
                {
					result = ATFSeekTarget(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 2:
				if (init && AIFAnimateWizard != null && AIFAnimateWizard(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFAnimateWizard != null) 
                {
					result = ATFAnimateWizard(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 7:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFEvadeTarget != null) 
                {
					result = ATFEvadeTarget(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 3:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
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
			
			case 11:
				if (init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (ATFSendMessage != null) 
                {
					result = ATFSendMessage(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			// Decorator ids follow the same three-step rule as the action ids above, using the
			// D-prefixed slots.
			case 19:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFDuration != null) 
                {
					result = DTFDuration(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 30:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileTargetNotInRange != null) 
                {
					result = DTFWhileTargetNotInRange(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 26:
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileNotHealth != null) 
                {
					result = DTFWhileNotHealth(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 23:
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileHealth != null) 
                {
					result = DTFWhileHealth(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 27:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileTargetInRange != null) 
                {
					result = DTFWhileTargetInRange(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 21:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileAlive != null) 
                {
					result = DTFWhileAlive(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 25:
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileNotCreative != null) 
                {
					result = DTFWhileNotCreative(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 29:
				if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileTargetIsPlayer != null) 
                {
					result = DTFWhileTargetIsPlayer(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 24:
				if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileNotAngry != null) 
                {
					result = DTFWhileNotAngry(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 22:
				if (init && DIFWhileAngry != null && DIFWhileAngry(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileAngry != null) 
                {
					result = DTFWhileAngry(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			case 28:
				if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Running) 
                {
					result = BehaveResult.Running;
				} 
                else if (DTFWhileTargetIsMob != null) 
                {
					result = DTFWhileTargetIsMob(sender);
				} 
                else 
                {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			
			// An id not in the table logs an error naming it and returns Failure without calling
			// any forward or the agent.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		
		// Clears the dispatch state so ActiveID reads -1 and the parameters read empty and 0
		// outside a dispatch.
		activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0;
			
		return result;
    }
    
    /// <summary>
    /// Sets the dispatch state, then calls the reset forward for the id if one is bound. Otherwise
    /// it resets the sender's active agent. The early return clears only activeID, leaving the
    /// string and float parameters set until the next dispatch overwrites them.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
		switch(id) 
        {
			// In each case, a bound reset forward replaces the agent reset entirely.
			case 13:
				if (ARFStop != null) 
                {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 12:
				if (ARFStartAnimation != null) 
                {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 16:
				if (ARFWait != null) 
                {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 17:
				if (ARFWalkRandomDir != null) 
                {
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 8:
				if (ARFLookAtTarget != null) 
                {
					ARFLookAtTarget(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 6:
				if (ARFDieEffect != null) 
                {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 9:
				if (ARFNotifyDeath != null) 
                {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 1:
				if (ARFAdjustExperience != null) 
                {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 5:
				if (ARFDestroy != null) 
                {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 4:
				if (ARFAttackWizard != null) 
                {
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 10:
				if (ARFSeekTarget != null) 
                {
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 2:
				if (ARFAnimateWizard != null) 
                {
					ARFAnimateWizard(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 7:
				if (ARFEvadeTarget != null) 
                {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 3:
				if (ARFAttack != null) 
                {
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 11:
				if (ARFSendMessage != null) 
                {
					ARFSendMessage(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 19:
				if (DRFDuration != null) 
                {
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 30:
				if (DRFWhileTargetNotInRange != null) 
                {
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 26:
				if (DRFWhileNotHealth != null) 
                {
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 23:
				if (DRFWhileHealth != null) 
                {
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 27:
				if (DRFWhileTargetInRange != null) 
                {
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 21:
				if (DRFWhileAlive != null) 
                {
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 25:
				if (DRFWhileNotCreative != null) 
                {
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 29:
				if (DRFWhileTargetIsPlayer != null) 
                {
					DRFWhileTargetIsPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 24:
				if (DRFWhileNotAngry != null) 
                {
					DRFWhileNotAngry(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 22:
				if (DRFWhileAngry != null) 
                {
					DRFWhileAngry(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 28:
				if (DRFWhileTargetIsMob != null) 
                {
					DRFWhileTargetIsMob(sender);
					activeID = -1;
					return;
				}
				break;
		}
			
		// Reached when the id has no bound reset forward, and also for any id outside the table,
		// because this switch has no default case.
		sender.ActiveAgent.Reset(sender);
			
		activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0;
	}
		
    /// <summary>
    /// Stores init into the init slot for the id, replacing any earlier delegate; passing null
    /// unbinds it. Returns false and stores nothing for an id outside the table, for example 14 or
    /// 20.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) 
    {
		switch(id) 
        {
			case 13:
				AIFStop = init;
				break;
			
			case 12:
				AIFStartAnimation = init;
				break;
			
			case 16:
				AIFWait = init;
				break;
			
			case 17:
				AIFWalkRandomDir = init;
				break;
			
			case 8:
				AIFLookAtTarget = init;
				break;
			
			case 6:
				AIFDieEffect = init;
				break;
			
			case 9:
				AIFNotifyDeath = init;
				break;
			
			case 1:
				AIFAdjustExperience = init;
				break;
			
			case 5:
				AIFDestroy = init;
				break;
			
			case 4:
				AIFAttackWizard = init;
				break;
			
			case 10:
				AIFSeekTarget = init;
				break;
			
			case 2:
				AIFAnimateWizard = init;
				break;
			
			case 7:
				AIFEvadeTarget = init;
				break;
			
			case 3:
				AIFAttack = init;
				break;
			
			case 11:
				AIFSendMessage = init;
				break;
			
			case 19:
				DIFDuration = init;
				break;
			
			case 30:
				DIFWhileTargetNotInRange = init;
				break;
			
			case 26:
				DIFWhileNotHealth = init;
				break;
			
			case 23:
				DIFWhileHealth = init;
				break;
			
			case 27:
				DIFWhileTargetInRange = init;
				break;
			
			case 21:
				DIFWhileAlive = init;
				break;
			
			case 25:
				DIFWhileNotCreative = init;
				break;
			
			case 29:
				DIFWhileTargetIsPlayer = init;
				break;
			
			case 24:
				DIFWhileNotAngry = init;
				break;
			
			case 22:
				DIFWhileAngry = init;
				break;
			
			case 28:
				DIFWhileTargetIsMob = init;
				break;
			
			default:
				return false;
		}
		return true;
    }
	
    /// <summary>
    /// Same id table as SetInitForward, but fills the tick slots that TickAgent uses after the init
    /// step.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) 
    {
		switch(id) 
        {
			case 13:
				ATFStop = tick;
				break;
			
			case 12:
				ATFStartAnimation = tick;
				break;
			
			case 16:
				ATFWait = tick;
				break;
			
			case 17:
				ATFWalkRandomDir = tick;
				break;
			
			case 8:
				ATFLookAtTarget = tick;
				break;
			
			case 6:
				ATFDieEffect = tick;
				break;
			
			case 9:
				ATFNotifyDeath = tick;
				break;
			
			case 1:
				ATFAdjustExperience = tick;
				break;
			
			case 5:
				ATFDestroy = tick;
				break;
			
			case 4:
				ATFAttackWizard = tick;
				break;
			
			case 10:
				ATFSeekTarget = tick;
				break;
			
			case 2:
				ATFAnimateWizard = tick;
				break;
			
			case 7:
				ATFEvadeTarget = tick;
				break;
			
			case 3:
				ATFAttack = tick;
				break;
			
			case 11:
				ATFSendMessage = tick;
				break;
			
			case 19:
				DTFDuration = tick;
				break;
			
			case 30:
				DTFWhileTargetNotInRange = tick;
				break;
			
			case 26:
				DTFWhileNotHealth = tick;
				break;
			
			case 23:
				DTFWhileHealth = tick;
				break;
			
			case 27:
				DTFWhileTargetInRange = tick;
				break;
			
			case 21:
				DTFWhileAlive = tick;
				break;
			
			case 25:
				DTFWhileNotCreative = tick;
				break;
			
			case 29:
				DTFWhileTargetIsPlayer = tick;
				break;
			
			case 24:
				DTFWhileNotAngry = tick;
				break;
			
			case 22:
				DTFWhileAngry = tick;
				break;
			
			case 28:
				DTFWhileTargetIsMob = tick;
				break;
			
			default:
				return false;
		}
		return true;
    }
	
	/// <summary>
	/// Same id table again, filling the reset slots that ResetAgent checks before falling back to
	/// the agent.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) 
    {
		switch(id) 
        {
			case 13:
				ARFStop = reset;
				break;
			
			case 12:
				ARFStartAnimation = reset;
				break;
			
			case 16:
				ARFWait = reset;
				break;
			
			case 17:
				ARFWalkRandomDir = reset;
				break;
			
			case 8:
				ARFLookAtTarget = reset;
				break;
			
			case 6:
				ARFDieEffect = reset;
				break;
			
			case 9:
				ARFNotifyDeath = reset;
				break;
			
			case 1:
				ARFAdjustExperience = reset;
				break;
			
			case 5:
				ARFDestroy = reset;
				break;
			
			case 4:
				ARFAttackWizard = reset;
				break;
			
			case 10:
				ARFSeekTarget = reset;
				break;
			
			case 2:
				ARFAnimateWizard = reset;
				break;
			
			case 7:
				ARFEvadeTarget = reset;
				break;
			
			case 3:
				ARFAttack = reset;
				break;
			
			case 11:
				ARFSendMessage = reset;
				break;
			
			case 19:
				DRFDuration = reset;
				break;
			
			case 30:
				DRFWhileTargetNotInRange = reset;
				break;
			
			case 26:
				DRFWhileNotHealth = reset;
				break;
			
			case 23:
				DRFWhileHealth = reset;
				break;
			
			case 27:
				DRFWhileTargetInRange = reset;
				break;
			
			case 21:
				DRFWhileAlive = reset;
				break;
			
			case 25:
				DRFWhileNotCreative = reset;
				break;
			
			case 29:
				DRFWhileTargetIsPlayer = reset;
				break;
			
			case 24:
				DRFWhileNotAngry = reset;
				break;
			
			case 22:
				DRFWhileAngry = reset;
				break;
			
			case 28:
				DRFWhileTargetIsMob = reset;
				break;
			
			default:
				return false;
		}
		return true;
    }
    
    /// <summary>
    /// Returns at once for a null target. Otherwise it calls the three-argument overload once for
    /// each of the 26 ids with that id's name. Names for action ids end in Action and names for
    /// decorator ids end in Decorator.
    /// </summary>
    public override void ReflectForwards(object target)
    {
		if (target == null) 
        {
			return;
		}

		ReflectForwards(target, 13, "StopAction");
		ReflectForwards(target, 12, "StartAnimationAction");
		ReflectForwards(target, 16, "WaitAction");
		ReflectForwards(target, 17, "WalkRandomDirAction");
		ReflectForwards(target, 8, "LookAtTargetAction");
		ReflectForwards(target, 6, "DieEffectAction");
		ReflectForwards(target, 9, "NotifyDeathAction");
		ReflectForwards(target, 1, "AdjustExperienceAction");
		ReflectForwards(target, 5, "DestroyAction");
		ReflectForwards(target, 4, "AttackWizardAction");
		ReflectForwards(target, 10, "SeekTargetAction");
		ReflectForwards(target, 2, "AnimateWizardAction");
		ReflectForwards(target, 7, "EvadeTargetAction");
		ReflectForwards(target, 3, "AttackAction");
		ReflectForwards(target, 11, "SendMessageAction");
		ReflectForwards(target, 19, "DurationDecorator");
		ReflectForwards(target, 30, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 26, "WhileNotHealthDecorator");
		ReflectForwards(target, 23, "WhileHealthDecorator");
		ReflectForwards(target, 27, "WhileTargetInRangeDecorator");
		ReflectForwards(target, 21, "WhileAliveDecorator");
		ReflectForwards(target, 25, "WhileNotCreativeDecorator");
		ReflectForwards(target, 29, "WhileTargetIsPlayerDecorator");
		ReflectForwards(target, 24, "WhileNotAngryDecorator");
		ReflectForwards(target, 22, "WhileAngryDecorator");
		ReflectForwards(target, 28, "WhileTargetIsMobDecorator");
	}
    
    /// <summary>
    /// Passes all 78 forward slots by ref, together with target, to Resources.ClearDelegate. The
    /// by-ref form lets that call replace the field itself.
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
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAnimateWizard, target);
		Resources.ClearDelegate(ref ATFAnimateWizard, target);
		Resources.ClearDelegate(ref ARFAnimateWizard, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFSendMessage, target);
		Resources.ClearDelegate(ref ATFSendMessage, target);
		Resources.ClearDelegate(ref ARFSendMessage, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DIFWhileNotAngry, target);
		Resources.ClearDelegate(ref DTFWhileNotAngry, target);
		Resources.ClearDelegate(ref DRFWhileNotAngry, target);
		Resources.ClearDelegate(ref DIFWhileAngry, target);
		Resources.ClearDelegate(ref DTFWhileAngry, target);
		Resources.ClearDelegate(ref DRFWhileAngry, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
	}
	
	/// <summary>
	/// The idx fields hold the current child position of the sequence nodes 0, 2, 4, 6 and 8. An
	/// rst field turns true when its node ticks and false when its Reset runs, so a ResetN for a
	/// node not ticked since its last reset does nothing.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	bool rst1 = false;
	int idx2 = 0;
	bool rst2 = false;
	bool rst3 = false;
	int idx4 = 0;
	bool rst4 = false;
	bool rst5 = false;
	int idx6 = 0;
	bool rst6 = false;
	bool rst7 = false;
	int idx8 = 0;
	bool rst8 = false;
	bool rst9 = false;
	bool rst10 = false;
	bool rst11 = false;
	bool rst12 = false;
	bool rst13 = false;
	bool rst14 = false;
	bool rst15 = false;
	bool rst16 = false;
	bool rst17 = false;
	bool rst18 = false;
	bool rst19 = false;
	/// <summary>
	/// Root sequence of Tick1 then Tick19, moving on by at most one child per call. For example,
	/// Tick1 succeeding sets idx0 to 1 and returns Running. The next call ticks Tick19, and if that
	/// succeeds idx0 reaches 2, the node resets and the whole tree returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0) 
        {
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick19(sender);
				break;
			default: 
				Reset0(sender);
				return BehaveResult.Success;
		}
		

		// Failure from either child resets the root and fails the tree. Running passes straight up
		// and keeps idx0 where it is.
		switch(result) 
        {
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the child index and both children. Each child checks its own rst flag, so only
	/// children that actually ran are reset.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
			return ;

		idx0 = 0;
		Reset1(sender);
		Reset19(sender);
		rst0 = false;
	}
	/// <summary>
	/// Decorator node for id 21 wrapping Tick2. On Success it ticks the child and passes the
	/// child's Success or Failure up after resetting. On Failure it resets and reports Success to
	/// its parent. On Running it ticks the child but keeps itself running.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true only on the first tick since the node's last reset, so the decorator's
		// init forward runs once per activation.
		BehaveResult decoratorResult = sender.TickAgent(21, init1, sender, String.Empty, 0);
		sender.LastTickedDecorator = 21;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick2(sender);
				switch(result) 
                {
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;

					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
						
					default:
						init1 = false;
						return BehaveResult.Running;
				}
				
			// A failing decorator does not fail the parent sequence. For example, Failure here
			// makes Tick0 count Tick1 as done and move on to Tick19 on its next call.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// While the decorator reports Running, a child that finishes is reset on its own, so
			// it starts over on the next tick. The decorator node itself keeps returning Running
			// and is not reset.
			default:
				BehaveResult result1 = Tick2(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset2(sender);
						break;

					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init1 and resets decorator 21 through sender.ResetAgent before its child, so the
	/// decorator's reset is dispatched even when the child never ran.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
			return ;

		init1 = true;
		sender.ResetAgent(21, sender, String.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// Sequence of Tick3 then Tick18, built the same way as Tick0. It moves to the next child only
	/// on the call after a success.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2) 
        {
			case 0:
				result = Tick3(sender);
				break;
			case 1:
				result = Tick18(sender);
				break;
			default: 
				Reset2(sender);
				return BehaveResult.Success;
		}
		

		switch(result) 
        {
			case BehaveResult.Success:
				idx2++;
				if(idx2 >= 2)
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if (!rst2)
			return ;

		idx2 = 0;
		Reset3(sender);
		Reset18(sender);
		rst2 = false;
	}
	/// <summary>
	/// Decorator node for id 25 wrapping Tick4, with the same three branches as Tick1. Failure here
	/// reports Success, so Tick2 then goes on to Tick18.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult decoratorResult = sender.TickAgent(25, init3, sender, String.Empty, 0);
		sender.LastTickedDecorator = 25;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick4(sender);
				switch(result) 
                {
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;

					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
						
					default:
						init3 = false;
						return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result1 = Tick4(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset4(sender);
						break;

					case BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init3, resets decorator 25, then resets the Tick4 sequence.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3)
			return ;

		init3 = true;
		sender.ResetAgent(25, sender, String.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Sequence of Tick5 then Tick16. Unlike the other sequences, it moves on within the same call.
	/// For example, Tick5 succeeding sets idx4 to 1, and the recursive Tick4 call ticks Tick16 at
	/// once. If that also succeeds, idx4 becomes 2 and the node returns Success.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch(idx4) 
        {
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick16(sender);
				break;
			default: 
				Reset4(sender);
				return BehaveResult.Success;
		}
		

		switch(result) 
        {
			case BehaveResult.Success:
				idx4++;
				if(idx4 >= 2)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				// Both cases recurse, so any success that does not end the sequence goes straight
				// on to the next child. The recursion is at most one level deep, because idx4 only
				// grows.
				switch(idx4 - 1) 
                {
					case 0:
						return Tick4(sender);
					case 1:
						return Tick4(sender);
				}
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets idx4 back to 0 so the next activation starts at Tick5, then resets both children.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4)
			return ;

		idx4 = 0;
		Reset5(sender);
		Reset16(sender);
		rst4 = false;
	}
	/// <summary>
	/// Decorator node for id 29 wrapping the three-step sequence Tick6. It follows the same branch
	/// rules as Tick1, including reporting Success when the decorator fails.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult decoratorResult = sender.TickAgent(29, init5, sender, String.Empty, 0);
		sender.LastTickedDecorator = 29;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick6(sender);
				switch(result) 
                {
					case BehaveResult.Success:
						Reset5(sender);
						return BehaveResult.Success;

					case BehaveResult.Failure:
						Reset5(sender);
						return BehaveResult.Failure;
						
					default:
						init5 = false;
						return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result1 = Tick6(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset6(sender);
						break;

					case BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init5, resets decorator 29, then resets the Tick6 sequence.
	/// </summary>
	void Reset5(Tree sender)
	{
		if (!rst5)
			return ;

		init5 = true;
		sender.ResetAgent(29, sender, String.Empty, 0);
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// Sequence of Tick7, Tick13 and Tick14, moving on one child per call. For example, three
	/// successes over three calls take idx6 through 1 and 2 to 3. At 3 the node resets and returns
	/// Success; a failure at any step resets it and returns Failure.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result;
		switch(idx6) 
        {
			case 0:
				result = Tick7(sender);
				break;
			case 1:
				result = Tick13(sender);
				break;
			case 2:
				result = Tick14(sender);
				break;
			default: 
				Reset6(sender);
				return BehaveResult.Success;
		}
		

		switch(result) 
        {
			case BehaveResult.Success:
				idx6++;
				if(idx6 >= 3)
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets idx6 and all three children. Tick13 is an action node, so its reset goes through
	/// ResetAgent for action 11.
	/// </summary>
	void Reset6(Tree sender)
	{
		if (!rst6)
			return ;

		idx6 = 0;
		Reset7(sender);
		Reset13(sender);
		Reset14(sender);
		rst6 = false;
	}
	/// <summary>
	/// Decorator node for id 24 wrapping the Tick8 sequence, with the same branch rules as Tick1.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult decoratorResult = sender.TickAgent(24, init7, sender, String.Empty, 0);
		sender.LastTickedDecorator = 24;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick8(sender);
				switch(result) 
                {
					case BehaveResult.Success:
						Reset7(sender);
						return BehaveResult.Success;

					case BehaveResult.Failure:
						Reset7(sender);
						return BehaveResult.Failure;
						
					default:
						init7 = false;
						return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result1 = Tick8(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset8(sender);
						break;

					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init7, resets decorator 24, then resets the Tick8 sequence.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (!rst7)
			return ;

		init7 = true;
		sender.ResetAgent(24, sender, String.Empty, 0);
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// Sequence of Tick9 then Tick11, moving on one child per call in the same way as Tick0.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result;
		switch(idx8) 
        {
			case 0:
				result = Tick9(sender);
				break;
			case 1:
				result = Tick11(sender);
				break;
			default: 
				Reset8(sender);
				return BehaveResult.Success;
		}
		

		switch(result) 
        {
			case BehaveResult.Success:
				idx8++;
				if(idx8 >= 2)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets idx8 back to 0 and resets both decorator children.
	/// </summary>
	void Reset8(Tree sender)
	{
		if (!rst8)
			return ;

		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}
	/// <summary>
	/// Decorator node for id 30 with float parameter 4, wrapping the subtree at node 10. Reset9
	/// passes the same 4 to ResetAgent, so the decorator sees the same parameter in both phases.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult decoratorResult = sender.TickAgent(30, init9, sender, String.Empty, 4);
		sender.LastTickedDecorator = 30;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick10(sender);
				switch(result) 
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
				
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result1 = Tick10(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset10(sender);
						break;

					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init9, resets decorator 30, then resets the node 10 subtree.
	/// </summary>
	void Reset9(Tree sender)
	{
		if (!rst9)
			return ;

		init9 = true;
		sender.ResetAgent(30, sender, String.Empty, 4);
		Reset10(sender);
		rst9 = false;
	}
	/// <summary>
	/// Ticks ref10 with the sender's ActiveAgent and ActiveData, the values the sender publishes
	/// during its own Tick. Success or Failure resets the subtree, so the next entry starts it
	/// over. Running passes up unchanged.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result) 
        {
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Calls Reset on ref10 only if node 10 ticked since its last reset.
	/// </summary>
	void Reset10(Tree sender)
	{
		if (!rst10)
			return ;

		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	/// <summary>
	/// Decorator node for id 27 with float parameter 4, wrapping the subtree at node 12. It follows
	/// the same branch rules as Tick1.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult decoratorResult = sender.TickAgent(27, init11, sender, String.Empty, 4);
		sender.LastTickedDecorator = 27;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick12(sender);
				switch(result) 
                {
					case BehaveResult.Success:
						Reset11(sender);
						return BehaveResult.Success;

					case BehaveResult.Failure:
						Reset11(sender);
						return BehaveResult.Failure;
						
					default:
						init11 = false;
						return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result1 = Tick12(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset12(sender);
						break;

					case BehaveResult.Failure:
						Reset12(sender);
						break;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init11, then resets decorator 27 with the same parameter 4 it was ticked with.
	/// </summary>
	void Reset11(Tree sender)
	{
		if (!rst11)
			return ;

		init11 = true;
		sender.ResetAgent(27, sender, String.Empty, 4);
		Reset12(sender);
		rst11 = false;
	}
	/// <summary>
	/// Same pattern as Tick10, but for the ref12 subtree.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result) 
        {
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset12(Tree sender)
	{
		if (!rst12)
			return ;

		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}
	/// <summary>
	/// Action node for id 11 with string parameter "ChangeNameColor". It is the only node here that
	/// dispatches an action directly rather than a decorator.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent(11, init13, sender, "ChangeNameColor", 0);
		sender.LastTickedAction = 11;;
		// True after Success or Failure and false while Running. So the next call after the action
		// completes counts as a first tick again, even before Reset13 runs.
		init13 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) 
        {
			Reset13(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure) 
        {
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Passes the same string as the tick, so a reset forward or the agent sees the same parameter
	/// the action ran with.
	/// </summary>
	void Reset13(Tree sender)
	{
		if (!rst13)
			return ;

		init13 = true;
		sender.ResetAgent(11, sender, "ChangeNameColor", 0);
		rst13 = false;
	}
	/// <summary>
	/// Decorator node for id 22 wrapping the subtree at node 15, the last step of the Tick6
	/// sequence.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult decoratorResult = sender.TickAgent(22, init14, sender, String.Empty, 0);
		sender.LastTickedDecorator = 22;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick15(sender);
				switch(result) 
                {
					case BehaveResult.Success:
						Reset14(sender);
						return BehaveResult.Success;

					case BehaveResult.Failure:
						Reset14(sender);
						return BehaveResult.Failure;
						
					default:
						init14 = false;
						return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result1 = Tick15(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset15(sender);
						break;

					case BehaveResult.Failure:
						Reset15(sender);
						break;
				}
				init14 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init14, resets decorator 22, then resets the node 15 subtree.
	/// </summary>
	void Reset14(Tree sender)
	{
		if (!rst14)
			return ;

		init14 = true;
		sender.ResetAgent(22, sender, String.Empty, 0);
		Reset15(sender);
		rst14 = false;
	}
	/// <summary>
	/// Same pattern as Tick10, but for ref15.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result) 
        {
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref15 only if node 15 ticked since its last reset.
	/// </summary>
	void Reset15(Tree sender)
	{
		if (!rst15)
			return ;

		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}
	/// <summary>
	/// Decorator node for id 28 wrapping the subtree at node 17. It is reached only after Tick5
	/// succeeds, and Tick5 also reports Success when decorator 29 fails.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult decoratorResult = sender.TickAgent(28, init16, sender, String.Empty, 0);
		sender.LastTickedDecorator = 28;;
		switch (decoratorResult)
		{
			case BehaveResult.Success:
				BehaveResult result = Tick17(sender);
				switch(result) 
                {
					case BehaveResult.Success:
						Reset16(sender);
						return BehaveResult.Success;

					case BehaveResult.Failure:
						Reset16(sender);
						return BehaveResult.Failure;
						
					default:
						init16 = false;
						return BehaveResult.Running;
				}
				
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result1 = Tick17(sender);
				switch(result1) 
                {
					case BehaveResult.Success:
						Reset17(sender);
						break;

					case BehaveResult.Failure:
						Reset17(sender);
						break;
				}
				init16 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init16, resets decorator 28, then resets the node 17 subtree.
	/// </summary>
	void Reset16(Tree sender)
	{
		if (!rst16)
			return ;

		init16 = true;
		sender.ResetAgent(28, sender, String.Empty, 0);
		Reset17(sender);
		rst16 = false;
	}
	/// <summary>
	/// Same pattern as Tick10, but for ref17, an instance separate from ref15.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result) 
        {
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref17 only if node 17 ticked since its last reset.
	/// </summary>
	void Reset17(Tree sender)
	{
		if (!rst17)
			return ;

		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}
	/// <summary>
	/// Second child of Tick2, ticking ref18. It runs only after Tick3 returns Success, which also
	/// happens when decorator 25 fails.
	/// </summary>
	BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result) 
        {
			case BehaveResult.Success:
				Reset18(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset18(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref18 only if node 18 ticked since its last reset.
	/// </summary>
	void Reset18(Tree sender)
	{
		if (!rst18)
			return ;

		ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}
	/// <summary>
	/// Second child of the root, ticking ref19. It runs only after Tick1 returns Success, which
	/// also happens when decorator 21 fails. Its Success completes the whole tree.
	/// </summary>
	BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result) 
        {
			case BehaveResult.Success:
				Reset19(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset19(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref19 only if node 19 ticked since its last reset.
	/// </summary>
	void Reset19(Tree sender)
	{
		if (!rst19)
			return ;

		ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst19 = false;
	}
}
