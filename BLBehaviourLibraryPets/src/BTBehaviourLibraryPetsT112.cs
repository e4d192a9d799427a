/*
 * Runs one fixed behaviour tree as a sequence of eight steps. The steps are a Stop action, a
 * decorator with id 35 guarding a StartAnimation given "die", and a decorator with id 33 guarding
 * a two-step sequence of StopFlying and StartAnimation given "die_air". After those come
 * DieEffect, NotifyDeath, PetLoseExperience, a Wait given float parameter 5, and Destroy. Each
 * private TickN/ResetN pair drives one node by calling sender.TickAgent or sender.ResetAgent with
 * a numeric id, and TickAgent and ResetAgent map that id to stored init, tick or reset delegates,
 * using sender.ActiveAgent when no tick or reset delegate is set. Progress between calls is kept
 * in the idx0 and idx5 child indices, the initN flags and the rstN flags. A Reset requested while
 * Tick is running is held until that tick has finished.
 */
using Behave.Runtime;

/// <summary>
/// All progress lives in instance fields, so one instance follows one run through the sequence at a
/// time.
/// </summary>
public class BTBehaviourLibraryPetsT112 : Tree
{	private int activeComponent					= -1         ;
	/// <summary>
	/// Id being dispatched inside TickAgent or ResetAgent; both methods put it back to -1 before
	/// returning.
	/// </summary>
	private int activeID                        = -1         ;
    private float activeFloatParameter          = 0          ;
    private string activeStringParameter        = string.Empty;
    /// <summary>
    /// The agent and data are set only for the length of Tick or Reset and set to null afterwards,
    /// so reading them between passes gives null.
    /// </summary>
    private IAgent activeAgent                  = null       ;
    private object activeData                   = null       ;
    private Tree activeReferenceTree            = null       ;
    /// <summary>
    /// Reset returns this to Unknown; the ActiveContext setter casts any int to ContextType without
    /// checking it.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext         = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// The LastTickedAction and LastTickedDecorator setters write these and copy the same number
	/// into lastTicked, so lastTicked holds whichever of the two was written last.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction       = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    private float lastTickTime                  = 0          ;
    private int lastTicked                      = 0          ;
	/// <summary>
	/// tickActive is true only while Tick runs. During that time Reset only raises resetRequest,
	/// and Tick performs the held reset once Tick0 has returned.
	/// </summary>
	private bool tickActive						= false      ;
	private bool resetRequest					= false      ;
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, exposed as TickInit; TickAgent does
    /// not clear it on return.
    /// </summary>
    private bool init			                = true       ;

    /// <summary>
    /// There are three delegates per node. The init delegate (AIF/DIF) is called only when the node
    /// is ticked with its init flag set, and the tick delegate (ATF/DTF) on every tick that the
    /// init delegate did not fail. The reset delegate (ARF/DRF) is called on reset. When the tick
    /// or reset delegate is null, sender.ActiveAgent is used in its place.
    /// </summary>
    private TickForward	AIFStop				    = null       ;
    private TickForward	ATFStop				    = null       ;
	private ResetForward ARFStop					= null       ;
    private TickForward	AIFStartAnimation		= null       ;
    private TickForward	ATFStartAnimation		= null       ;
	private ResetForward ARFStartAnimation			= null       ;
    private TickForward	AIFWait				    = null       ;
    private TickForward	ATFWait				    = null       ;
	private ResetForward ARFWait					= null       ;
    private TickForward	AIFDieEffect		    = null       ;
    private TickForward	ATFDieEffect		    = null       ;
	private ResetForward ARFDieEffect				= null       ;
    private TickForward	AIFNotifyDeath		    = null       ;
    private TickForward	ATFNotifyDeath		    = null       ;
	private ResetForward ARFNotifyDeath				= null       ;
    private TickForward	AIFPetLoseExperience    = null       ;
    private TickForward	ATFPetLoseExperience    = null       ;
	private ResetForward ARFPetLoseExperience		= null       ;
    private TickForward	AIFDestroy			    = null       ;
    private TickForward	ATFDestroy			    = null       ;
	private ResetForward ARFDestroy					= null       ;
    private TickForward	AIFStopFlying		    = null       ;
    private TickForward	ATFStopFlying		    = null       ;
	private ResetForward ARFStopFlying				= null       ;
    private TickForward	DIFIfNotFlying		    = null       ;
    private TickForward	DTFIfNotFlying		    = null       ;
	private ResetForward DRFIfNotFlying				= null       ;
    private TickForward	DIFIfFlying			    = null       ;
    private TickForward	DTFIfFlying			    = null       ;
	private ResetForward DRFIfFlying				= null       ;
	/// <summary>
	/// initN is passed as the init argument of TickAgent for node N. It is true after each reset,
	/// leaves clear it after a Running result, and decorators clear it after ticking their child.
	/// </summary>
	private bool init1                              = true       ;
	private bool init2                              = true       ;
	private bool init3                              = true       ;
	private bool init4                              = true       ;
	/// <summary>
	/// Index of the next step in the two-step sequence of Tick5: 0 is the leaf with id 26 and 1 the
	/// leaf passing "die_air".
	/// </summary>
	private int idx5                                = 0          ;
	private bool init6                              = true       ;
	private bool init7                              = true       ;
	private bool init8                              = true       ;
	private bool init9                              = true       ;
	private bool init10                             = true       ;
	private bool init11                             = true       ;
	private bool init12                             = true       ;
	/// <summary>
	/// Index of the root sequence's current child, 0 to 7. It is kept between ticks so a Running
	/// child is ticked again on the next pass, and Reset0 sets it back to 0.
	/// </summary>
	private int idx0                                = 0          ;
    /// <summary>
    /// rstN is set when node N is ticked and cleared by ResetN. A reset of a node that has not run
    /// since its last reset therefore returns at once and never reaches ResetAgent.
    /// </summary>
    private bool rst0 = false, rst1 = false, rst2 = false, rst3 = false, rst4 = false, rst5 = false, rst6 = false, rst7 = false, rst8 = false, rst9 = false, rst10 = false, rst11 = false, rst12 = false;

    /// <summary>
    /// Repeats the field defaults so every node starts in its init state, then calls Core.Init and
    /// the base Init with the agent. Delegate lookup on the agent happens only when reflectAgent is
    /// true.
    /// </summary>
    internal BTBehaviourLibraryPetsT112(IAgent agent, bool reflectAgent)
	{	activeComponent					= -1					;
		activeID						= -1					;
		activeStringParameter			= string.Empty			;
        activeContext					= BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction				= BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator				= BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1							= true					;
		init2							= true					;
		init3							= true					;
		init4							= true					;
		init6							= true					;
		init7							= true					;
		init8							= true					;
		init9							= true					;
		init10							= true					;
		init11							= true					;
		init12							= true					;
		Core.Init();
        Init(agent);
        if (reflectAgent) { ReflectForwards(agent); }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection on the agent turned on.
    /// </summary>
    internal BTBehaviourLibraryPetsT112(IAgent agent) : this(agent, true){ }

    /// <summary>
    /// Skips Init and ReflectForwards, so every delegate stays null until set through the
    /// Set...Forward methods or ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT112()
	{	Core.Init();
		}
    	public override System.Type LibraryActions	{ get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    	public override bool TickActive				{ get { return tickActive; } }
    	public override int ActiveContext			{ get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    	public override float Frequency				{ get { return 3; } }
    	public override int ActiveID                { get { return activeID; } }
        public override string ActiveStringParameter{ get { return activeStringParameter; } }
        public override float ActiveFloatParameter  { get { return activeFloatParameter; } }
        public override IAgent ActiveAgent          { get { return activeAgent; } }
        public override object ActiveData           { get { return activeData; } }
        public override int LastTicked              { get { return lastTicked; } }
		/// <summary>
		/// Tick1 through Tick12 write these setters on sender right after each TickAgent call, so
		/// lastTicked follows the last dispatched id.
		/// </summary>
		public override int LastTickedAction		{ get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator		{ get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
        public override float LastTickTime          { get { return lastTickTime; } }
        public override string Name             	{ get { return "PHOENIX/Death"; } }
        public override string ToString()           { return Name; }
    	public override int ActiveComponent			{ get { return activeComponent; } }
        public override bool TickInit				{ get { return init; } }
        public override Tree ActiveReferenceTree    { get { return activeReferenceTree; } }
    	public override int DataSize				{ get { return 93; } }
    	public override bool DebugAvailable			{ get { return false; } }
    	public override byte[] AssetData			{ get { return null; } }
		/// <summary>
		/// Always reports true, and writes are ignored.
		/// </summary>
		public override bool Plugged				{ get { return true; } set { } }
		
    	/// <summary>
    	/// Each TickN calls this with its own N first, so ActiveComponent names the node being
    	/// ticked; it also drops any reference tree.
    	/// </summary>
    	private void SetActiveComponent(int id)
    	{	activeComponent			= id																				;
    		activeReferenceTree		= null																				;
    	}
    /// <summary>
    /// Runs one pass of the root sequence. A Reset asked for during the pass is carried out after
    /// the pass ends and ActiveAgent and ActiveData have been cleared, using the same agent, sender
    /// and data.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive              = true                      ;
        activeAgent             = agent                     ;
        activeData              = data                      ;
        // Recorded at the start of each pass and left in place for LastTickTime.
        lastTickTime            = Resources.Time            ;
		BehaveResult result		= Tick0(sender)				;
        activeData              = null                      ;
        activeAgent             = null                      ;
        tickActive              = false                     ;
        // Resetting here rather than during the pass keeps Reset0 from zeroing idx0 and the init
        // flags while Tick0 is still using them.
        if (resetRequest) { Reset(agent, sender, data); } 
                                return result               ;
    }

    /// <summary>
    /// Sets the root sequence and every node that ran back to its start through Reset0, then clears
    /// the last ticked action, the last ticked decorator and the context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Inside a tick the reset is only recorded. Tick calls Reset again once tickActive is
        // false, and that second call clears the request.
        if (tickActive) { resetRequest = true; return; } resetRequest = false;
        activeAgent             = agent                     ;
        activeData              = data                      ;
					Reset0(sender)							;
        activeData              = null                      ;
        activeAgent             = null                      ;
        lastTickedAction		= BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator     = BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext           = BLBehaviourLibraryPets.ContextType.Unknown;

    }

    /// <summary>
    /// Dispatches one node's tick by id. For id 25 with init true and AIFStop set, AIFStop runs
    /// first. A Failure from it ends the call with Failure without calling ATFStop, while any other
    /// result moves on to ATFStop in the same call. When ATFStop is null, sender.ActiveAgent is
    /// ticked instead.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {   	BehaveResult result     = BehaveResult.Success ;
            // The id, init flag and parameters can be read through the Active... properties and
            // TickInit while a delegate runs. The id and parameters are cleared after the switch;
            // the init flag is not.
            activeID           = id                            ;
			this.init			= init							;
            activeStringParameter = stringParameter             ;
            activeFloatParameter = floatParameter               ;
            int acLocal        = id                             ;
			switch (acLocal)
			{	
				case 6:
                // Every case has this shape and differs only in the delegates for its id. Ids 35
                // and 33 use the decorator delegates.
                if (init && (AIFDieEffect != null) && (AIFDieEffect(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFDieEffect != null)                { result         = ATFDieEffect(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 25:
                if (init && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFStop != null)                { result         = ATFStop(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 23:
                if (init && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFStartAnimation != null)                { result         = ATFStartAnimation(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 5:
                if (init && (AIFDestroy != null) && (AIFDestroy(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFDestroy != null)                { result         = ATFDestroy(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 26:
                if (init && (AIFStopFlying != null) && (AIFStopFlying(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFStopFlying != null)                { result         = ATFStopFlying(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 29:
                if (init && (AIFWait != null) && (AIFWait(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFWait != null)                { result         = ATFWait(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 19:
                if (init && (AIFNotifyDeath != null) && (AIFNotifyDeath(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFNotifyDeath != null)                { result         = ATFNotifyDeath(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 20:
                if (init && (AIFPetLoseExperience != null) && (AIFPetLoseExperience(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (ATFPetLoseExperience != null)                { result         = ATFPetLoseExperience(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 35:
                if (init && (DIFIfNotFlying != null) && (DIFIfNotFlying(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (DTFIfNotFlying != null)                { result         = DTFIfNotFlying(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				case 33:
                if (init && (DIFIfFlying != null) && (DIFIfFlying(sender) == BehaveResult.Failure)) { result  = BehaveResult.Failure;	}
                else if (DTFIfFlying != null)                { result         = DTFIfFlying(sender); 				}
                else				                          { result         = sender.ActiveAgent.Tick(sender);	}
				break;
                				default:
                // An id with no case logs the id as an error and reports Failure.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; 
				break;
            }
            activeID               = -1 ;
            activeStringParameter  = string.Empty;
            activeFloatParameter   = 0;
			return result;
    }
    /// <summary>
    /// Resets one node by id. If a reset delegate exists for that id, it is called, activeID is set
    /// to -1 and the method returns immediately.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {       activeID                = id                    ;
            activeStringParameter   = stringParameter        ;
            activeFloatParameter    = floatParameter         ;
            int acLocal            = id                      ;
			switch (acLocal)
			{
				case 6:
					if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
				case 25:
					if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
				case 23:
					if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
				case 5:
					if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
				case 26:
					if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }
				break;
				case 29:
					if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
				case 19:
					if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
				case 20:
					if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; }
				break;
				case 35:
					if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; }
				break;
				case 33:
					if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; }
				break;
				
			}
			// Reached when there is no reset delegate for the id, and also for an id with no case,
			// since the switch has no default.
			sender.ActiveAgent.Reset(sender);
            activeID                    = -1 ;
            activeStringParameter       = string.Empty;
            activeFloatParameter        = 0;
	}
    /// <summary>
    /// Stores the delegate under the node's id and returns true. An id outside the ten used by this
    /// tree stores nothing and returns false. Passing null removes an earlier delegate, after which
    /// TickAgent skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
	{       int acLocal            = id                 ;
			switch(acLocal)
			{	case 6:
							AIFDieEffect	 = init; break;
				case 25:
							AIFStop	 = init; break;
				case 23:
							AIFStartAnimation	 = init; break;
				case 5:
							AIFDestroy	 = init; break;
				case 26:
							AIFStopFlying	 = init; break;
				case 29:
							AIFWait	 = init; break;
				case 19:
							AIFNotifyDeath	 = init; break;
				case 20:
							AIFPetLoseExperience	 = init; break;
				case 35:
							DIFIfNotFlying	 = init; break;
				case 33:
							DIFIfFlying	 = init; break;
				default:   return false;
			}
			return true;
	}
	/// <summary>
	/// Uses the same id table as SetInitForward; a null tick delegate makes TickAgent tick
	/// sender.ActiveAgent instead.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
    {      
            int acLocal            = id                 ;
			switch (acLocal)
			{	case 6:
							ATFDieEffect	 = tick; break;
				case 25:
							ATFStop	 = tick; break;
				case 23:
							ATFStartAnimation	 = tick; break;
				case 5:
							ATFDestroy	 = tick; break;
				case 26:
							ATFStopFlying	 = tick; break;
				case 29:
							ATFWait	 = tick; break;
				case 19:
							ATFNotifyDeath	 = tick; break;
				case 20:
							ATFPetLoseExperience	 = tick; break;
				case 35:
							DTFIfNotFlying	 = tick; break;
				case 33:
							DTFIfFlying	 = tick; break;
				default:   return false;
			}
			return true;
	}
    /// <summary>
    /// Uses the same id table again; with no reset delegate, ResetAgent calls
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {       int acLocal           = id                  ;
			switch (acLocal)
			{	case 6:
							ARFDieEffect	 = reset; break;
				case 25:
							ARFStop	 = reset; break;
				case 23:
							ARFStartAnimation	 = reset; break;
				case 5:
							ARFDestroy	 = reset; break;
				case 26:
							ARFStopFlying	 = reset; break;
				case 29:
							ARFWait	 = reset; break;
				case 19:
							ARFNotifyDeath	 = reset; break;
				case 20:
							ARFPetLoseExperience	 = reset; break;
				case 35:
							DRFIfNotFlying	 = reset; break;
				case 33:
							DRFIfFlying	 = reset; break;
				default:   return false;
			}
			return true;
	}

    /// <summary>
    /// Hands each of the ten ids to the base ReflectForwards with a name ending in Action or
    /// Decorator; a null target does nothing. The ids are the same ones the Set...Forward switches
    /// accept.
    /// </summary>
    public override void ReflectForwards(object target)
    { 
		if (target != null)
		{ 
			base.ReflectForwards(target, 6, "DieEffectAction");
			base.ReflectForwards(target, 25, "StopAction");
			base.ReflectForwards(target, 23, "StartAnimationAction");
			base.ReflectForwards(target, 5, "DestroyAction");
			base.ReflectForwards(target, 26, "StopFlyingAction");
			base.ReflectForwards(target, 29, "WaitAction");
			base.ReflectForwards(target, 19, "NotifyDeathAction");
			base.ReflectForwards(target, 20, "PetLoseExperienceAction");
			base.ReflectForwards(target, 35, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 33, "IfFlyingDecorator");
		}
	}
    /// <summary>
    /// Passes all thirty delegate fields by reference to Resources.ClearDelegate together with
    /// target, one call per field; ClearDelegate decides what is cleared.
    /// </summary>
    public override void ResetForwards(object target)
	{	Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
       	Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
       	Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
       	Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFDieEffect, target);
        Resources.ClearDelegate(ref ATFDieEffect, target);
       	Resources.ClearDelegate(ref ARFDieEffect, target);
        Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Resources.ClearDelegate(ref ATFNotifyDeath, target);
       	Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Resources.ClearDelegate(ref AIFPetLoseExperience, target);
        Resources.ClearDelegate(ref ATFPetLoseExperience, target);
       	Resources.ClearDelegate(ref ARFPetLoseExperience, target);
        Resources.ClearDelegate(ref AIFDestroy, target);
        Resources.ClearDelegate(ref ATFDestroy, target);
       	Resources.ClearDelegate(ref ARFDestroy, target);
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
       	Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Resources.ClearDelegate(ref DTFIfNotFlying, target);
       	Resources.ClearDelegate(ref DRFIfNotFlying, target);
        Resources.ClearDelegate(ref DIFIfFlying, target);
        Resources.ClearDelegate(ref DTFIfFlying, target);
       	Resources.ClearDelegate(ref DRFIfFlying, target);
		}
		/// <summary>
		/// Root sequence over eight children chosen by idx0. With idx0 at 0, if Tick1 succeeds,
		/// idx0 becomes 1 and previous is 0, so Tick0 calls itself and ticks Tick2 in the same
		/// pass; if Tick2 also succeeds, Tick4 is ticked at once as well. After Tick4 or any later
		/// child succeeds, the method returns Running and the next child starts on the next Tick.
		/// </summary>
		private BehaveResult Tick0(Tree sender)
		{	rst0					= true				;
			SetActiveComponent(0);
			BehaveResult rChild;
			switch(idx0)
			{	case 0: rChild = Tick1(sender); break;
				case 1: rChild = Tick2(sender); break;
				case 2: rChild = Tick4(sender); break;
				case 3: rChild = Tick8(sender); break;
				case 4: rChild = Tick9(sender); break;
				case 5: rChild = Tick10(sender); break;
				case 6: rChild = Tick11(sender); break;
				case 7: rChild = Tick12(sender); break;
				// An idx0 past the last child resets the sequence and reports Success.
				default:    					Reset0(sender);                  return BehaveResult.Success;
			}
			switch(rChild)
			{	case BehaveResult.Success : idx0++;
					// idx0 reaching 8 means all eight children succeeded, so the sequence resets
					// itself and the next Tick starts again at the first child.
					if (idx0 >= 8) { Reset0(sender);                   
					return BehaveResult.Success; }
					{ int previous = (idx0-1); 
					if (previous == 0) return Tick0(sender);
					if (previous == 1) return Tick0(sender);
					}	return BehaveResult.Running;
				// One failing child fails the whole sequence and resets every node that ran, so
				// the next Tick starts over at the first child.
				case BehaveResult.Failure : Reset0(sender);
					return BehaveResult.Failure;
				// Running leaves idx0 unchanged, so the same child is ticked again on the next
				// pass.
				default: return BehaveResult.Running;
			}
		}

        /// <summary>
        /// Calls the reset of each direct child in order; Reset2 and Reset4 then reach the nodes
        /// below them. Returns at once when the sequence has not run since its last reset.
        /// </summary>
        private void Reset0(Tree sender)
		{	if (!rst0) return; idx0					= 0						;
             		Reset1(sender)						;
     		Reset2(sender)						;
     		Reset4(sender)						;
     		Reset8(sender)						;
     		Reset9(sender)						;
     		Reset10(sender)						;
     		Reset11(sender)						;
     		Reset12(sender)						;
			rst0						= false				;
		}

		/// <summary>
		/// Leaf node for id 25, ticked with init1 and recorded as the last ticked action. Success
		/// or Failure resets the leaf, setting init1 back to true and calling ResetAgent for id 25,
		/// before passing the result up. Running leaves init1 false, so the init delegate is
		/// skipped on later ticks.
		/// </summary>
		private BehaveResult Tick1(Tree sender)
		{	rst1						= true				;
			SetActiveComponent(1);
			BehaveResult rTurn		= sender.TickAgent(25, init1, sender, string.Empty, 0)				 ; 
			sender.LastTickedAction	= 25												;
						init1	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset1(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset1(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        /// <summary>
        /// Guarded by rst1, so ResetAgent for id 25 is sent only once per run even though both
        /// Tick1 and Reset0 can call this.
        /// </summary>
        private void Reset1(Tree sender)
		{	if (!rst1) return; 										
			init1					= true				;
			sender.ResetAgent(25, sender, string.Empty, 0)					;
			rst1					= false				;
		}

		/// <summary>
		/// Decorator node for id 35 around Tick3. Success from id 35 lets Tick3 run, and Tick3's
		/// Success or Failure becomes the decorator's result. Failure from id 35 skips Tick3 and
		/// reports Success, so the root sequence moves on. Running from id 35 still ticks Tick3,
		/// but Tick3 finishing only resets Tick3 while the decorator keeps reporting Running.
		/// </summary>
		private BehaveResult Tick2(Tree sender)
		{	rst2						= true				;
			SetActiveComponent(2);
			BehaveResult rValue		= sender.TickAgent(35, init2, sender, string.Empty, 0)				 ;
			sender.LastTickedDecorator = 35											;
			switch (rValue)
			{	case BehaveResult.Success:
			switch(Tick3(sender))
					{	case BehaveResult.Success       : Reset2(sender); return BehaveResult.Success;
						case BehaveResult.Failure       : Reset2(sender); return BehaveResult.Failure;
						default					: break;
					} init2				= false			; 
					return BehaveResult.Running;
				// A failing condition counts as nothing to do: the branch and its child are reset
				// and the sequence sees Success.
				case BehaveResult.Failure: Reset2(sender); return BehaveResult.Success;
				default: 
			switch(Tick3(sender))
					{	case BehaveResult.Success: Reset3(sender); break;
						case BehaveResult.Failure: Reset3(sender); break; default: break;
					} init2				= false			; 
					return BehaveResult.Running;
			}
		}
        /// <summary>
        /// Resets id 35 first and then its child Tick3, each only if it ran since its last reset.
        /// </summary>
        private void Reset2(Tree sender)
		{	if (!rst2) return; 										
			init2					= true				;
			sender.ResetAgent(35, sender, string.Empty, 0)					;
			Reset3(sender)						;
			rst2					= false				;
		}

		/// <summary>
		/// Leaf for id 23 with string parameter "die". Reset3 passes the same string to ResetAgent,
		/// so a reset delegate sees the same parameter as the tick.
		/// </summary>
		private BehaveResult Tick3(Tree sender)
		{	rst3						= true				;
			SetActiveComponent(3);
			BehaveResult rTurn		= sender.TickAgent(23, init3, sender, "die", 0)				 ; 
			sender.LastTickedAction	= 23													;
						init3	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset3(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset3(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        private void Reset3(Tree sender)
		{	if (!rst3) return; 										
			init3					= true				;
			sender.ResetAgent(23, sender, "die", 0)					;
			rst3					= false				;
		}

		/// <summary>
		/// Same decorator logic as Tick2, with id 33 and the two-step sequence of Tick5 as its
		/// child. A Failure from id 33 skips both steps and reports Success.
		/// </summary>
		private BehaveResult Tick4(Tree sender)
		{	rst4						= true				;
			SetActiveComponent(4);
			BehaveResult rValue		= sender.TickAgent(33, init4, sender, string.Empty, 0)				 ;
			sender.LastTickedDecorator = 33											;
			switch (rValue)
			{	case BehaveResult.Success:
			switch(Tick5(sender))
					{	case BehaveResult.Success       : Reset4(sender); return BehaveResult.Success;
						case BehaveResult.Failure       : Reset4(sender); return BehaveResult.Failure;
						default					: break;
					} init4				= false			; 
					return BehaveResult.Running;
				case BehaveResult.Failure: Reset4(sender); return BehaveResult.Success;
				default: 
			switch(Tick5(sender))
					{	case BehaveResult.Success: Reset5(sender); break;
						case BehaveResult.Failure: Reset5(sender); break; default: break;
					} init4				= false			; 
					return BehaveResult.Running;
			}
		}
        /// <summary>
        /// Resets id 33 and then Tick5, whose own reset reaches both of its leaves.
        /// </summary>
        private void Reset4(Tree sender)
		{	if (!rst4) return; 										
			init4					= true				;
			sender.ResetAgent(33, sender, string.Empty, 0)					;
			Reset5(sender)						;
			rst4					= false				;
		}

		/// <summary>
		/// Two-step sequence. When Tick6 succeeds, idx5 becomes 1 and the method calls itself to
		/// tick Tick7 in the same pass. When Tick7 succeeds, idx5 reaches 2, the sequence resets
		/// and Success is reported.
		/// </summary>
		private BehaveResult Tick5(Tree sender)
		{	rst5						= true				;
			SetActiveComponent(5);
			BehaveResult rChild;
			switch(idx5)
			{	case 0: rChild = Tick6(sender); break;
				case 1: rChild = Tick7(sender); break;
				default:    					Reset5(sender);                  return BehaveResult.Success;
			}
			switch(rChild)
			{	case BehaveResult.Success : idx5++;
					if (idx5 >= 2) { Reset5(sender);                   
					return BehaveResult.Success; }
					{ int previous = (idx5-1); 
					if (previous == 0) return Tick5(sender);
					if (previous == 1) return Tick5(sender);
					}	return BehaveResult.Running;
				// A failure in either step sets idx5 back to 0 and resets each leaf that ran.
				case BehaveResult.Failure : Reset5(sender);
					return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
		}

        /// <summary>
        /// Returns at once unless Tick5 ran since its last reset; otherwise it sets idx5 to 0 and
        /// resets both leaves.
        /// </summary>
        private void Reset5(Tree sender)
		{	if (!rst5) return; idx5					= 0						;
             		Reset6(sender)						;
     		Reset7(sender)						;
			rst5						= false				;
		}

		/// <summary>
		/// Leaf for id 26, the first step under decorator 33, with the same init and reset handling
		/// as Tick1.
		/// </summary>
		private BehaveResult Tick6(Tree sender)
		{	rst6						= true				;
			SetActiveComponent(6);
			BehaveResult rTurn		= sender.TickAgent(26, init6, sender, string.Empty, 0)				 ; 
			sender.LastTickedAction	= 26												;
						init6	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset6(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset6(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        private void Reset6(Tree sender)
		{	if (!rst6) return; 										
			init6					= true				;
			sender.ResetAgent(26, sender, string.Empty, 0)					;
			rst6					= false				;
		}

		/// <summary>
		/// Leaf for id 23 like Tick3, so it uses the same delegates; the "die_air" string parameter
		/// is what differs from Tick3's call to TickAgent.
		/// </summary>
		private BehaveResult Tick7(Tree sender)
		{	rst7						= true				;
			SetActiveComponent(7);
			BehaveResult rTurn		= sender.TickAgent(23, init7, sender, "die_air", 0)				 ; 
			sender.LastTickedAction	= 23													;
						init7	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset7(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset7(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        private void Reset7(Tree sender)
		{	if (!rst7) return; 										
			init7					= true				;
			sender.ResetAgent(23, sender, "die_air", 0)					;
			rst7					= false				;
		}

		/// <summary>
		/// Leaf for id 6, the first child after both decorator branches. It starts on the Tick
		/// after child 2 finishes, because Tick0 returns Running at that point.
		/// </summary>
		private BehaveResult Tick8(Tree sender)
		{	rst8						= true				;
			SetActiveComponent(8);
			BehaveResult rTurn		= sender.TickAgent(6, init8, sender, string.Empty, 0)				 ; 
			sender.LastTickedAction	= 6													;
						init8	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset8(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset8(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        private void Reset8(Tree sender)
		{	if (!rst8) return; 										
			init8					= true				;
			sender.ResetAgent(6, sender, string.Empty, 0)					;
			rst8					= false				;
		}

		/// <summary>
		/// Leaf for id 19. From here on, Tick0 advances by at most one finished child per pass.
		/// </summary>
		private BehaveResult Tick9(Tree sender)
		{	rst9						= true				;
			SetActiveComponent(9);
			BehaveResult rTurn		= sender.TickAgent(19, init9, sender, string.Empty, 0)				 ; 
			sender.LastTickedAction	= 19													;
						init9	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset9(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset9(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        private void Reset9(Tree sender)
		{	if (!rst9) return; 										
			init9					= true				;
			sender.ResetAgent(19, sender, string.Empty, 0)					;
			rst9					= false				;
		}

		/// <summary>
		/// Leaf for id 20, following the same init and reset pattern as the other leaves.
		/// </summary>
		private BehaveResult Tick10(Tree sender)
		{	rst10						= true				;
			SetActiveComponent(10);
			BehaveResult rTurn		= sender.TickAgent(20, init10, sender, string.Empty, 0)				 ; 
			sender.LastTickedAction	= 20													;
						init10	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset10(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset10(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        private void Reset10(Tree sender)
		{	if (!rst10) return; 										
			init10					= true				;
			sender.ResetAgent(20, sender, string.Empty, 0)					;
			rst10					= false				;
		}

		/// <summary>
		/// Leaf for id 29 that passes 5 as the float parameter, both to TickAgent and again to
		/// ResetAgent in Reset11. Delegates read it through ActiveFloatParameter.
		/// </summary>
		private BehaveResult Tick11(Tree sender)
		{	rst11						= true				;
			SetActiveComponent(11);
			BehaveResult rTurn		= sender.TickAgent(29, init11, sender, string.Empty, 5)				 ; 
			sender.LastTickedAction	= 29													;
						init11	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset11(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset11(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        private void Reset11(Tree sender)
		{	if (!rst11) return; 										
			init11					= true				;
			sender.ResetAgent(29, sender, string.Empty, 5)					;
			rst11					= false				;
		}

		/// <summary>
		/// Last child of the root: its Success drives idx0 to 8, so Tick0 resets the whole tree and
		/// reports Success for that pass.
		/// </summary>
		private BehaveResult Tick12(Tree sender)
		{	rst12						= true				;
			SetActiveComponent(12);
			BehaveResult rTurn		= sender.TickAgent(5, init12, sender, string.Empty, 0)				 ; 
			sender.LastTickedAction	= 5													;
						init12	= !(rTurn == BehaveResult.Running)				;
			if (rTurn == BehaveResult.Success)                     { Reset12(sender); return BehaveResult.Success; }
			if (rTurn == BehaveResult.Failure)                     { Reset12(sender); return BehaveResult.Failure; }
            return BehaveResult.Running;
		}
        /// <summary>
        /// Like the other leaf resets, this does nothing unless Tick12 ran since its last reset.
        /// </summary>
        private void Reset12(Tree sender)
		{	if (!rst12) return; 										
			init12					= true				;
			sender.ResetAgent(5, sender, string.Empty, 0)					;
			rst12					= false				;
		}
}
