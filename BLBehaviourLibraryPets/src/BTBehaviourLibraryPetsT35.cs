/*
 * Runs a fixed four-step sequence for one agent: a Stop action, a StartAnimation action with the
 * string "Attack1", an Attack action, and a Wait action with float parameter 1. Tick stores the
 * agent and data, and Tick0 then steps through the children in order, resuming at the child that
 * last returned Running. Each child asks sender.TickAgent to dispatch its action id. TickAgent and
 * ResetAgent route each id to an init, tick or reset delegate set through the Set*Forward methods
 * or ReflectForwards, and fall back to the agent on the sending tree when none is set. A Reset
 * asked for during a Tick is held and run once that Tick finishes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT35 : Tree
{
/// <summary>
/// Index of the child node being ticked (0 is the sequence itself, 1 to 4 its actions); -1 until
/// the first Tick.
/// </summary>
int activeComponent = -1;
/// <summary>
/// Action id currently being dispatched by TickAgent or ResetAgent; set back to -1 when dispatch
/// ends.
/// </summary>
int activeID = -1;
string activeStringParameter = string.Empty;
float activeFloatParameter;
IAgent activeAgent = null;
object activeData = null;
Tree activeReferenceTree = null;
BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
float lastTickTime = 0;
int lastTicked = -1;

/// <summary>
/// True only while Tick is running; Reset checks it to defer itself instead of resetting nodes
/// mid-tick.
/// </summary>
bool tickActive = false;
/// <summary>
/// Set by a Reset that arrived during a Tick, so that Tick can run the reset after Tick0 returns.
/// </summary>
bool resetRequest = false;
bool init = false;

/// <summary>
/// Per-child flags passed as TickAgent's init argument: true until the child's action returns
/// Running, so the init delegate runs only on the first tick of each run of the action.
/// </summary>
bool init1 = true;
bool init2 = true;
bool init3 = true;
bool init4 = true;

/// <summary>
/// Per-action delegates: AIF* run on an action's first tick, ATF* on every tick, ARF* on reset; a
/// null delegate falls back to the sender's agent.
/// </summary>
TickForward AIFStop = null;
TickForward ATFStop = null;
ResetForward ARFStop = null;
TickForward AIFStartAnimation = null;
TickForward ATFStartAnimation = null;
ResetForward ARFStartAnimation = null;
TickForward AIFWait = null;
TickForward ATFWait = null;
ResetForward ARFWait = null;
TickForward AIFAttack = null;
TickForward ATFAttack = null;
ResetForward ARFAttack = null;


	/// <summary>
	/// Core.Init runs before base.Init so the runtime is set up before the agent is bound; with
	/// reflectAgent true the agent's delegates are wired right away.
	/// </summary>
	internal BTBehaviourLibraryPetsT35(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if (resetRequest)
		{
		}
		base.Init( agent );
		
		if(reflectAgent)ReflectForwards(agent);
	}

	internal BTBehaviourLibraryPetsT35(IAgent agent):this(agent, true)
	{
	}


	/// <summary>
	/// Builds the tree with no agent and no delegates bound; only Core.Init runs.
	/// </summary>
	internal BTBehaviourLibraryPetsT35()
	{
		Core.Init();
	}


	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 3.000000f;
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

	public override object ActiveData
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

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			// Setting the last action also overwrites lastTicked, so LastTicked reports whichever
			// of action or decorator was set most recently.
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			// Shares lastTicked with LastTickedAction; the latest setter call wins.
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

	public override string Name
	{
		get
		{
			return "ELDRIAR/Attack1";
		}
	}

	public override string ToString()
	{
		return (Name);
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

	public override int DataSize
	{
		get
		{
			return (56);
		}
	}

	public override bool DebugAvailable
	{
		get
		{
			return (false);
		}
	}

	public override byte[] AssetData
	{
		get
		{
			return (null);
		}
	}

	public override bool Plugged
	{
		get
		{
			return (true);
		}
		set
		{

		}
	}

/// <summary>
/// Records which node is being ticked and drops any referenced tree, since none of this tree's
/// nodes reference another tree.
/// </summary>
void SetActiveComponent(int id)
{
	activeComponent = id;

	activeReferenceTree = null;

}

	/// <summary>
	/// Agent and data are only held for the duration of Tick0 and cleared after, so the Active*
	/// properties read null outside a tick.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called from inside Tick0 (for example by a delegate) only set resetRequest; it
		// runs here once tickActive is false, with the same agent, sender and data.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return (result);
	}


	/// <summary>
	/// While a tick is running, the reset is deferred rather than run, so node state is not cleared
	/// under Tick0.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
			return;
		}


		resetRequest = false;
		activeAgent = agent;
		activeData = data;



			// Reset0 does nothing unless Tick0 has run since the last reset, so calling Reset
			// twice is harmless.
			Reset0(sender);


		activeData = null;
		activeAgent = null;
		// lastTicked itself is not cleared here, so LastTicked still reports the last value after
		// a reset.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

		return;
	}

	/// <summary>
	/// Stores the id and parameters so the delegate or agent can read them through ActiveID,
	/// ActiveStringParameter and ActiveFloatParameter during the call; they are cleared before
	/// returning.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult tickResult = BehaveResult.Running;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		 switch(id) 
		 {
			//action-tick:

			case ((int)BLBehaviourLibraryPets.ActionType.Stop):
			{
				// On an init tick a Failure from the init delegate ends the action at once; any
				// other init result falls through so the tick delegate or agent is also ticked in
				// the same call.
				if(init && AIFStop!=null && AIFStop(sender)==BehaveResult.Failure) 
				{
					tickResult = BehaveResult.Failure;
				}
				else
				if (ATFStop!=null)
				{
					tickResult = ATFStop(sender);
				}
				else
				{
					// With no tick delegate bound, the agent of the sending tree ticks the action
					// itself.
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}


			case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
			{
				if(init && AIFStartAnimation!=null && AIFStartAnimation(sender)==BehaveResult.Failure) 
				{
					tickResult = BehaveResult.Failure;
				}
				else
				if (ATFStartAnimation!=null)
				{
					tickResult = ATFStartAnimation(sender);
				}
				else
				{
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}


			case ((int)BLBehaviourLibraryPets.ActionType.Wait):
			{
				if(init && AIFWait!=null && AIFWait(sender)==BehaveResult.Failure) 
				{
					tickResult = BehaveResult.Failure;
				}
				else
				if (ATFWait!=null)
				{
					tickResult = ATFWait(sender);
				}
				else
				{
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}


			case ((int)BLBehaviourLibraryPets.ActionType.Attack):
			{
				if(init && AIFAttack!=null && AIFAttack(sender)==BehaveResult.Failure) 
				{
					tickResult = BehaveResult.Failure;
				}
				else
				if (ATFAttack!=null)
				{
					tickResult = ATFAttack(sender);
				}
				else
				{
					tickResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}


			// Ids outside the four actions log an error and fail the calling node.
			default: 
			{
				Resources.LogError("Tree evaluation error: Invalid ID: "+id);
                tickResult = BehaveResult.Failure;
				break;
			}
		 };

		 // this.init is left as set; only the id and the parameters are cleared.
		 activeID = -1;
		 activeStringParameter = string.Empty;
		 activeFloatParameter = 0;
		return (tickResult);
	}

	/// <summary>
	/// Unlike TickAgent, unknown ids are not an error here: they skip the switch and fall through
	/// to the agent reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		
		
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		 switch(id) 
		 {
			//action-reset:
			case ((int)BLBehaviourLibraryPets.ActionType.Stop):
			{
				if(ARFStop!=null) 
				{
					// This early return clears only activeID; the string and float parameters keep
					// the values set above.
					ARFStop(sender); //all corresponding variables are set within this function call
					activeID = -1;
					return;
				}
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
			{
				if(ARFStartAnimation!=null) 
				{
					ARFStartAnimation(sender); //all corresponding variables are set within this function call
					activeID = -1;
					return;
				}
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Wait):
			{
				if(ARFWait!=null) 
				{
					ARFWait(sender); //all corresponding variables are set within this function call
					activeID = -1;
					return;
				}
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Attack):
			{
				if(ARFAttack!=null) 
				{
					ARFAttack(sender); //all corresponding variables are set within this function call
					activeID = -1;
					return;
				}
				break;
			}
		 };

		


		 // Reached when no reset delegate is bound for the id or the id matches no action.
		 sender.ActiveAgent.Reset( sender );
		 activeID = -1;
		 activeStringParameter = string.Empty;
		 activeFloatParameter = 0;

	}

	/// <summary>
	/// Returns false and stores nothing for an id that is not one of the four actions; passing null
	/// clears the delegate.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id) 
		 {
			case ((int)BLBehaviourLibraryPets.ActionType.Stop):
			{
				AIFStop = init;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
			{
				AIFStartAnimation = init;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Wait):
			{
				AIFWait = init;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Attack):
			{
				AIFAttack = init;
				break;
			}
		 default: return false;
		 }
		 	return (true);
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id) 
		 {
			case ((int)BLBehaviourLibraryPets.ActionType.Stop):
			{
				ATFStop = tick;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
			{
				ATFStartAnimation = tick;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Wait):
			{
				ATFWait = tick;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Attack):
			{
				ATFAttack = tick;
				break;
			}
		 default: return false;
		 }
		 	return (true);
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id) 
		 {
			case ((int)BLBehaviourLibraryPets.ActionType.Stop):
			{
				ARFStop = reset;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.StartAnimation):
			{
				ARFStartAnimation = reset;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Wait):
			{
				ARFWait = reset;
				break;
			}
			case ((int)BLBehaviourLibraryPets.ActionType.Attack):
			{
				ARFAttack = reset;
				break;
			}
		 default: return false;
		 }
		 	return (true);
	}

	/// <summary>
	/// A null target is ignored; otherwise each action id is passed to the base overload with its
	/// name string, one call per action.
	/// </summary>
	public override void ReflectForwards(object target)
	{
	if(target==null) return;
	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Attack, "AttackAction");
	}

	/// <summary>
	/// Clears all twelve delegates through Resources.ClearDelegate, each with the same target.
	/// </summary>
	public override void ResetForwards(object target)
	{
	Resources.ClearDelegate(ref AIFStop,target);
	Resources.ClearDelegate(ref ATFStop,target);
	Resources.ClearDelegate(ref ARFStop,target);
	Resources.ClearDelegate(ref AIFStartAnimation,target);
	Resources.ClearDelegate(ref ATFStartAnimation,target);
	Resources.ClearDelegate(ref ARFStartAnimation,target);
	Resources.ClearDelegate(ref AIFWait,target);
	Resources.ClearDelegate(ref ATFWait,target);
	Resources.ClearDelegate(ref ARFWait,target);
	Resources.ClearDelegate(ref AIFAttack,target);
	Resources.ClearDelegate(ref ATFAttack,target);
	Resources.ClearDelegate(ref ARFAttack,target);
	}
//--------------------------
//end of autogenerated code.
//--------------------------


int idx0 = 0;

/// <summary>
/// Per-node flags set when a node is ticked and cleared when it is reset, so each Reset* only runs
/// for nodes touched since the last reset.
/// </summary>
bool rst0 = false;
bool rst1 = false;
bool rst2 = false;
bool rst3 = false;
bool rst4 = false;

	/// <summary>
	/// Sequence node: idx0 is the child to tick. On Success it advances and, if children remain,
	/// calls itself to tick the next child in the same frame; Running keeps idx0 so the next Tick
	/// resumes there; Failure resets all children and fails. Example: Stop succeeds, idx0 becomes
	/// 1, StartAnimation returns Running, so Tick returns Running and the next Tick starts at
	/// StartAnimation.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		switch(idx0)
		{
			case 0: 
				switch(Tick1(sender))
				{
					case BehaveResult.Success:
						idx0 = NIdx0(idx0);
						// After the fourth child succeeds NIdx0 yields 4, so the sequence resets
						// to idx0 0 and reports Success.
						if(idx0>=4) {Reset0(sender); return(BehaveResult.Success);}
						if(idx0==0) return(Tick0(sender));
						if(idx0==1) return(Tick0(sender));
						if(idx0==2) return(Tick0(sender));
						if(idx0==3) return(Tick0(sender));
						return(BehaveResult.Running);
					case BehaveResult.Failure: Reset0(sender); return(BehaveResult.Failure);
					default: return(BehaveResult.Running);
				}
			case 1: 
				switch(Tick2(sender))
				{
					case BehaveResult.Success:
						idx0 = NIdx0(idx0);
						if(idx0>=4) {Reset0(sender); return(BehaveResult.Success);}
						if(idx0==0) return(Tick0(sender));
						if(idx0==1) return(Tick0(sender));
						if(idx0==2) return(Tick0(sender));
						if(idx0==3) return(Tick0(sender));
						return(BehaveResult.Running);
					case BehaveResult.Failure: Reset0(sender); return(BehaveResult.Failure);
					default: return(BehaveResult.Running);
				}
			case 2: 
				switch(Tick3(sender))
				{
					case BehaveResult.Success:
						idx0 = NIdx0(idx0);
						if(idx0>=4) {Reset0(sender); return(BehaveResult.Success);}
						if(idx0==0) return(Tick0(sender));
						if(idx0==1) return(Tick0(sender));
						if(idx0==2) return(Tick0(sender));
						if(idx0==3) return(Tick0(sender));
						return(BehaveResult.Running);
					case BehaveResult.Failure: Reset0(sender); return(BehaveResult.Failure);
					default: return(BehaveResult.Running);
				}
			case 3: 
				switch(Tick4(sender))
				{
					case BehaveResult.Success:
						idx0 = NIdx0(idx0);
						if(idx0>=4) {Reset0(sender); return(BehaveResult.Success);}
						if(idx0==0) return(Tick0(sender));
						if(idx0==1) return(Tick0(sender));
						if(idx0==2) return(Tick0(sender));
						if(idx0==3) return(Tick0(sender));
						return(BehaveResult.Running);
					case BehaveResult.Failure: Reset0(sender); return(BehaveResult.Failure);
					default: return(BehaveResult.Running);
				}
		}
		// Only reached if idx0 is outside 0 to 3; the sequence then resets and counts as done.
		Reset0(sender);
		return(BehaveResult.Success);
	
	}

	/// <summary>
	/// Resets idx0 before the children so the next Tick0 starts from Stop; each child's own flag
	/// decides whether it sends ResetAgent.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;

		 Reset1(sender);
		 Reset2(sender);
		 Reset3(sender);
		 Reset4(sender);
		rst0 = false;
	
	}

	/// <summary>
	/// Runs the Stop action through the sender; the init flag goes false while the action is
	/// Running and back to true when it ends.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		//action-node:
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init1, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
		// Running keeps init1 false so later ticks of this run skip the init delegate; any other
		// result makes the next run start with init again.
		init1 = !(result == BehaveResult.Running);
		switch (result)
		{
			// Success and Failure both reset the child, which sends ResetAgent for Stop and sets
			// init1 back to true.
			case BehaveResult.Success: Reset1(sender); return(BehaveResult.Success);
			case BehaveResult.Failure: Reset1(sender); return(BehaveResult.Failure);
			default: return(BehaveResult.Running);
		}
	}

	/// <summary>
	/// Only sends ResetAgent if Tick1 ran since the last reset, so an action that never started is
	/// never reset.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		//action-node:
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init2, sender, "Attack1", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init2 = !(result == BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success: Reset2(sender); return(BehaveResult.Success);
			case BehaveResult.Failure: Reset2(sender); return(BehaveResult.Failure);
			default: return(BehaveResult.Running);
		}
	}

	void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Attack1", 0);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		//action-node:
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Attack, init3, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Attack;
		init3 = !(result == BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success: Reset3(sender); return(BehaveResult.Success);
			case BehaveResult.Failure: Reset3(sender); return(BehaveResult.Failure);
			default: return(BehaveResult.Running);
		}
	}

	void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Attack, sender, string.Empty, 0);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		//action-node:
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init4, sender, string.Empty, 1);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
		init4 = !(result == BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success: Reset4(sender); return(BehaveResult.Success);
			case BehaveResult.Failure: Reset4(sender); return(BehaveResult.Failure);
			default: return(BehaveResult.Running);
		}
	}

	void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 1);
		rst4 = false;
	}

  /// <summary>
  /// Maps a child index to the next one: 0 to 3 become 1 to 4, and 4 means past the last child. Any
  /// other input gives -1.
  /// </summary>
  int NIdx0(int v) 
  {
     switch(v)
    {
			case 0: return 1; 
			case 1: return 2; 
			case 2: return 3; 
			case 3: return 4; 
    }
    return -1;
  }

};
