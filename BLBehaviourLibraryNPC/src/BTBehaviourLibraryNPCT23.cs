/*
 * Runs a fixed behaviour tree for one agent each time Tick is called. The root priority node 0
 * asks the agent's SelectTopPriority to choose between two sequences: one stops, starts
 * "idleSword" and waits; the other picks a walk animation, walks in random directions under a
 * Duration decorator, then stops. Each node N has a TickN/ResetN pair, where rstN records that the
 * node has run since its last reset and initN tells a leaf whether this is its first tick. Leaves
 * call sender.TickAgent, which routes by id to registered forward delegates or to
 * sender.ActiveAgent. A Reset requested during a tick is held until Tick finishes.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryNPCT23  : Tree 
{

	internal BTBehaviourLibraryNPCT23(IAgent agent, bool reflectAgent) : base ()
		{
			// These assignments repeat the field initializers, so every per-node flag starts true
			// and all active state starts cleared before Init runs.
			init = true; 
			activeComponent = -1;
			activeID = -1; 
			activeStringParameter = string.Empty;
		 	activeContext = BLBehaviourLibraryNPC.ContextType.Unknown; 
		 	lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		 	lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown; 
		 	init0 = true;
		 	init2 = true;
		 	init3 = true;
		 	init4 = true;
		 	init6 = true;
		 	init7 = true;
		 	init8 = true;
		 	init9 = true;
		 	init10 = true;
		 	init11 = true;

			// Core.Init runs before the base Init(agent), and forwards are bound from the agent
			// only once both have run.
			Core.Init ();
			Init (agent); 
			// With reflectAgent set, ReflectForwards binds the agent's methods named in that
			// method as the init, tick and reset forwards.
			if (reflectAgent) 
			{ 
				ReflectForwards(agent); 			
				} 
		}
	/// <summary>
	/// Binds forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryNPCT23(IAgent agent) : this (agent, true) {}
		int activeComponent = -1;
		int activeID = -1; 
		string activeStringParameter = string.Empty;
		BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown; 
		BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown; 
		bool init0 = true;
		bool init2 = true;
		bool init3 = true;
		bool init4 = true;
		bool init6 = true;
		bool init7 = true;
		bool init8 = true;
		bool init9 = true;
		bool init10 = true;
		bool init11 = true;
		float activeFloatParameter;
		IAgent activeAgent;
		object activeData;
		Tree activeReferenceTree;
		float lastTickTime;
		int lastTicked;
		bool tickActive;
		bool resetRequest;
		bool init;
	/// <summary>
	/// Only Core.Init runs here: no agent is initialised and no forwards are bound, so every leaf
	/// falls back to sender.ActiveAgent until Set*Forward is called.
	/// </summary>
	internal BTBehaviourLibraryNPCT23()
	{
		Core.Init(); 
	}


		public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }

		public override bool TickActive { get { return tickActive; } }

		public override int ActiveContext 
		{ 
			get { return (int)activeContext;} 
			set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } 
		}

		public override float Frequency { get { return 3.00f; } }

		public override int ActiveID { get { return activeID; }  }

		public override string ActiveStringParameter { get { return activeStringParameter; }  }

		public override float ActiveFloatParameter { get { return activeFloatParameter; }  }

		public override IAgent ActiveAgent { get { return activeAgent; }  }

		public override object ActiveData { get { return activeData; }  }

		public override int LastTicked { get { return lastTicked; }  } 

		/// <summary>
		/// The setter also writes lastTicked, so LastTicked holds whichever action or decorator id
		/// was set most recently.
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
		public override int LastTickedDecorator 
		{ 
			get 
			{ 
				return (int)lastTickedDecorator;
			} 
			set 
			{ 
				// Overwrites lastTicked in the same way as LastTickedAction, so after Tick9
				// LastTicked holds the Duration id.
				lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
				lastTicked = (int)lastTickedDecorator;
			}
		}

		public override float LastTickTime { get { return lastTickTime; }  }

		public override string Name { get { return "NPC/FWarriorWander"; } }
		public override string ToString () 
		{
			return Name;
		}

		public override int ActiveComponent { get { return activeComponent; }  }

		public override bool TickInit { get { return init; } }

		public override Tree ActiveReferenceTree { get { return activeReferenceTree; }  }

		public override int DataSize { get { return 84; }  }

		public override bool DebugAvailable { get { return false; }  }

		public override byte[] AssetData { get { return null;  }  }

		public override bool Plugged 
		{ 
			get { return true;  }
			set {}
		}
		/// <summary>
		/// Every TickN calls this first with its own node number, so ActiveComponent holds the node
		/// entered most recently, the deepest one on the path taken this tick.
		/// </summary>
		void SetActiveComponent(int id)
		{
			activeComponent = id;
			activeReferenceTree = null;
		}

	/// <summary>
	/// Agent and data are held in fields only while the tree runs, so ActiveAgent and ActiveData
	/// are null outside a tick.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data) 
	{ 
		tickActive = true;
		activeAgent = agent; 
		activeData = data; 
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0 (sender);

		activeData = null; 
		activeAgent = null;

		tickActive = false;

		// A Reset called from inside the tree only sets resetRequest; it runs here, after the tick
		// state has been cleared.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Clears the tree back to its start: Reset0 cascades only into nodes whose rst flag is set,
	/// then the last-ticked and context values return to Unknown.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) 
	{ 
		// Resetting in the middle of Tick0 would clear indices that the running nodes still use,
		// so the reset is deferred to the end of Tick.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent; 
		activeData = data;
		Reset0 (sender);
		activeData = null; 
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one leaf by id. If init is true and an init forward exists, it runs first, and a
	/// Running result ends this call as Running without calling the tick forward. Otherwise the
	/// tick forward runs, or sender.ActiveAgent.Tick when none is set. Example: Wait with init
	/// true, AIFWait returns Success, then ATFWait's result is returned. The id, string and float
	/// are readable through the Active* properties only for this call.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter) 
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id; 
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
			{
				if (init && AIFStop != null)
				{
					// This break leaves the whole switch, so the tick forward waits until init is
					// false or the init forward stops returning Running.
					if (AIFStop(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else 	result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
			{
				if (init && AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else 	result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
			{
				if (init && AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else 	result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
			{
				if (init && AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else 	result = sender.ActiveAgent.Tick(sender);
			}
			break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
			{
				if (init && DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else 	result = sender.ActiveAgent.Tick(sender);
			}
			break;
			// An id with no case is logged and fails the leaf, which its parent then treats as a
			// normal failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id );
				result = BehaveResult.Failure;
				break;
		}

		// Clearing here keeps the parameters of one leaf from being seen by the next.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00f;
		return result;
	}
	/// <summary>
	/// Resets one leaf by id through its reset forward, or through sender.ActiveAgent.Reset when
	/// the id has no case or no forward. When a reset forward runs, the early return clears only
	/// activeID.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter) 
	{ 
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			default:
				break;
		}
		// Reached for unknown ids and for known ids that have no reset forward.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00f;
	}

	/// <summary>
	/// Stores an init forward for a known id and returns true; any other id is left unstored and
	/// returns false. Passing null clears the slot, and TickAgent then skips the init step.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				AIFStop = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				AIFWait = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				AIFWalkRandomDir = init;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				DIFDuration = init;
				break;
			default:
				return false;
		}
		return true;
	}

	
	/// <summary>
	/// A null tick forward makes TickAgent fall back to sender.ActiveAgent.Tick for that id.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				ATFStop = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				ATFWait = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				ATFWalkRandomDir = tick;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	

	/// <summary>
	/// A null reset forward makes ResetAgent fall back to sender.ActiveAgent.Reset for that id.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch(id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				ARFStop = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				ARFWait = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				ARFWalkRandomDir = reset;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each of the five ids with the method name looked up on target; a null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards (object target) 
	{
		if (target == null) 
		{ 
			return; 
		}
		ReflectForwards (target, (int)BLBehaviourLibraryNPC.ActionType.Stop, "StopAction"); 
		ReflectForwards (target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation, "StartAnimationAction"); 
		ReflectForwards (target, (int)BLBehaviourLibraryNPC.ActionType.Wait, "WaitAction"); 
		ReflectForwards (target, (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, "WalkRandomDirAction"); 
		ReflectForwards (target, (int)BLBehaviourLibraryNPC.DecoratorType.Duration, "DurationDecorator"); 

	}

	/// <summary>
	/// Hands each of the fifteen forward slots by ref, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards (object target) 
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
	 	Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
	 	Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
	 	Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
	 	Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
	 	Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
	 	Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	 }

	 /// <summary>
	 /// Three slots per id: the AIF/DIF slot is used by TickAgent on init ticks, the ATF/DTF slot
	 /// on every tick, and the ARF/DRF slot by ResetAgent.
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
	 TickForward DIFDuration;
	 TickForward DTFDuration;
	 ResetForward DRFDuration;

	
	/// <summary>
	/// Holds the child chosen by the root priority (1 or 5) while that child is Running; 0 means
	/// none is chosen.
	/// </summary>
	int idx0 = 0; 
	bool rst0 = false;
	/// <summary>
	/// Chooses a child only when init0 is true, then sets init0 false while the child is Running,
	/// so the same child resumes on later ticks instead of choosing again. Output1 maps to node 1
	/// and Output2 to node 5; any other output fails at once. Success or Failure resets the subtree
	/// so the next tick chooses again.
	/// </summary>
	BehaveResult Tick0 (Tree sender) 
	{
		rst0 = true;	
		SetActiveComponent (0); 
		if (init0)
		{
			switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority (sender, 0, 1, 0, 2))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
					idx0 = 5;
					break;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
			case 1:
				result = Tick1 (sender);
				break;
			case 5:
				result = Tick5 (sender);
				break;
		}
		switch (result)
		{
			case BehaveResult.Success:
				Reset0 (sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:	
				Reset0 (sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init0 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure; 
	}
	/// <summary>
	/// The rst0 guard makes resets cascade only through nodes ticked since their last reset; both
	/// children are called, and each checks its own flag.
	/// </summary>
	void Reset0 (Tree sender)
	{
		if (!rst0) 	
		{ 
			return; 
		}
		init0 = true;
		idx0 = 0;
		Reset1 (sender);
		Reset5 (sender);

		rst0 = false; 
	}
	
	/// <summary>
	/// Position in sequence 1: 0, 1 and 2 select nodes 2, 3 and 4, and 3 or more means finished.
	/// </summary>
	int idx1 = 0; 
	bool rst1 = false;
	/// <summary>
	/// Runs nodes 2, 3 and 4 in order and fails as soon as one fails.
	/// </summary>
	BehaveResult Tick1 (Tree sender) 
	{
		rst1 = true;	
		//Sequence 1:
		SetActiveComponent (1); 
		BehaveResult result;
		switch(idx1)
		{
			case 0:	
				result = Tick2 (sender); 
				break;
			case 1:	
				result = Tick3 (sender); 
				break;
			case 2:	
				result = Tick4 (sender); 
				break;
			default:
				Reset1 (sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 3)
				{
					Reset1 (sender);
					return BehaveResult.Success;
				}
				// Trace: tick A, Stop succeeds, idx1 becomes 1, Running. Tick B, the animation
				// succeeds, idx1 becomes 2, and this recursion starts Wait in the same tick. Wait
				// then runs until it succeeds and idx1 reaches 3.
				if (idx1 == 1 + 1)
				{
					return Tick1 (sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1 (sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				return BehaveResult.Running;
		}
		return BehaveResult.Failure; 
	}
	void Reset1 (Tree sender)
	{
		if (!rst1) 	
		{ 
			return; 
		}
		idx1 = 0;
		Reset2 (sender);
		Reset3 (sender);
		Reset4 (sender);

		rst1 = false; 
	}
	
	bool rst2 = false;
	/// <summary>
	/// Runs Stop as a leaf. init2 goes false while it is Running, so later calls skip the init
	/// forward; Reset2 sets it true again after Success or Failure.
	/// </summary>
	BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		// Action 13:
		SetActiveComponent (2); 
		BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.Stop, init2, sender, "", 0.00f);
		// The id is written to sender, whose LastTickedAction setter also updates LastTicked.
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		init2 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset2 (sender);	
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset2 (sender);	
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}

	void Reset2 (Tree sender)
	{
		if (!rst2) 
		{ 
			return; 
		}
		init2 = true;
		// ResetAgent reaches ARFStop only if this literal equals ActionType.Stop; any other value
		// falls to its default and to sender.ActiveAgent.Reset. The same holds for the literal ids
		// in the other Reset methods.
		sender.ResetAgent (13, sender, "", 0.00f);
		rst2 = false; 	
	}
	
	bool rst3 = false;
	BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		// Action 12:
		SetActiveComponent (3); 
		// The string "idleSword" reaches the forward through ActiveStringParameter during this
		// call.
		BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init3, sender, "idleSword", 0.00f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init3 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset3 (sender);	
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset3 (sender);	
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}

	void Reset3 (Tree sender)
	{
		if (!rst3) 
		{ 
			return; 
		}
		init3 = true;
		sender.ResetAgent (12, sender, "idleSword", 0.00f);
		rst3 = false; 	
	}
	
	bool rst4 = false;
	BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		// Action 16:
		SetActiveComponent (4); 
		// Wait gets 1.00 through ActiveFloatParameter; ResetAgent receives the same value when the
		// leaf is reset.
		BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.Wait, init4, sender, "", 1.00f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Wait;
		init4 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset4 (sender);	
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset4 (sender);	
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}

	void Reset4 (Tree sender)
	{
		if (!rst4) 
		{ 
			return; 
		}
		init4 = true;
		sender.ResetAgent (16, sender, "", 1.00f);
		rst4 = false; 	
	}
	
	int idx5 = 0; 
	bool rst5 = false;
	/// <summary>
	/// Runs nodes 6, 9 and 11 in order. Unlike Tick1, every success except the last returns
	/// Running, so each later child starts on the next tick.
	/// </summary>
	BehaveResult Tick5 (Tree sender) 
	{
		rst5 = true;	
		//Sequence 5:
		SetActiveComponent (5); 
		BehaveResult result;
		switch(idx5)
		{
			case 0:	
				result = Tick6 (sender); 
				break;
			case 1:	
				result = Tick9 (sender); 
				break;
			case 2:	
				result = Tick11 (sender); 
				break;
			default:
				Reset5 (sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx5++;
				if (idx5 >= 3)
				{
					Reset5 (sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5 (sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				return BehaveResult.Running;
		}
		return BehaveResult.Failure; 
	}
	void Reset5 (Tree sender)
	{
		if (!rst5) 	
		{ 
			return; 
		}
		idx5 = 0;
		Reset6 (sender);
		Reset9 (sender);
		Reset11 (sender);

		rst5 = false; 
	}
	
	int idx6 = 0; 
	bool rst6 = false;
	/// <summary>
	/// Chooses the walk animation: Output1 maps to node 7 ("walkSword") and Output2 to node 8
	/// ("walkSexySword"). init6 keeps the choice while that leaf is Running.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		//Priority 6: (Spent here while either rst6 or init6 is true)
		rst6 = true;
		SetActiveComponent (6); 
		if (init6)
		{
			switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority (sender, 0, 1, 8, 9))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
					idx6 = 7;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
					idx6 = 8;
					break;
				default:
				//Priorities fail if all children fail
					return BehaveResult.Failure;
			}
		}
		// idx6 stays 0 after Reset6, and 0 has no case here, so result stays Failure unless a
		// choice was made.
		BehaveResult result = BehaveResult.Failure;
		switch (idx6)
		{
			case 7:
				result = Tick7 (sender);
				break;
			case 8:
				result = Tick8 (sender);
				break;
		}
		switch (result)
		{
			case BehaveResult.Success:
				Reset6 (sender);
				return BehaveResult.Success;	
			case BehaveResult.Failure:
				Reset6 (sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init6 = false;
				return BehaveResult.Running;
 
		}
		return BehaveResult.Failure; 
	}
	void Reset6 (Tree sender)
	{
		if (!rst6) 
		{ 
			return; 
		}
		init6 = true;
		idx6 = 0;
		Reset7 (sender);
		Reset8 (sender);

		rst6 = false; 
	}
	bool rst7 = false;
	BehaveResult Tick7 (Tree sender)
	{
		rst7 = true;
		// Action 12:
		SetActiveComponent (7); 
		BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init7, sender, "walkSword", 0.00f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init7 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset7 (sender);	
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset7 (sender);	
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}

	void Reset7 (Tree sender)
	{
		if (!rst7) 
		{ 
			return; 
		}
		init7 = true;
		sender.ResetAgent (12, sender, "walkSword", 0.00f);
		rst7 = false; 	
	}
	
	bool rst8 = false;
	BehaveResult Tick8 (Tree sender)
	{
		rst8 = true;
		// Action 12:
		SetActiveComponent (8); 
		BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init8, sender, "walkSexySword", 0.00f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
		init8 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset8 (sender);	
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset8 (sender);	
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}

	void Reset8 (Tree sender)
	{
		if (!rst8) 
		{ 
			return; 
		}
		init8 = true;
		sender.ResetAgent (12, sender, "walkSexySword", 0.00f);
		rst8 = false; 	
	}
	
	bool rst9 = false;
	/// <summary>
	/// Ticks the Duration decorator with 1.50 and child node 10 under it. Decorator Success: the
	/// child's Success or Failure ends the decorator with the same result, and a Running child
	/// keeps it Running. Decorator Failure returns Success, which lets sequence 5 move on to Stop.
	/// Decorator Running: the child is ticked, and it is reset when it finishes, so a new random
	/// walk starts on the next tick.
	/// </summary>
	BehaveResult Tick9 (Tree sender)
	{
		rst9 = true;
		//Decorator (Duration) 9:
		SetActiveComponent(9);
		BehaveResult result;
		result = sender.TickAgent ((int)BLBehaviourLibraryNPC.DecoratorType.Duration, init9, sender, "", 1.50f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Duration;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick10 (sender))
				{
					 case BehaveResult.Success:	{ 
						Reset9 (sender);
						return BehaveResult.Success;}
					case BehaveResult.Failure:  	{ 
						Reset9 (sender);
						return BehaveResult.Failure;}
				}
				// init9 goes false after the first pass, so Duration's init forward runs once per
				// activation, until Reset9 sets it true again.
				init9 = false;
				return BehaveResult.Running;
			// An ended Duration counts as success for the parent; the walk it was driving is reset
			// through Reset9.
			case BehaveResult.Failure:
			{
				Reset9 (sender);
				return BehaveResult.Success;
			}
		
			default:
				switch (Tick10 (sender))
				{
					case BehaveResult.Success:
						// Only the child is reset here; the decorator keeps running, and its rst9
						// and init9 state are left as they are.
						Reset10 (sender);
						break;
					case BehaveResult.Failure:	
						Reset10 (sender);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
 
		}
	}

	void Reset9 (Tree sender)
	{
		if (!rst9) 
		{ 
			return; 
		}
		init9 = true;
		// The decorator is reset before its child, using the same 1.50 parameter it was ticked
		// with.
		sender.ResetAgent (19, sender, "", 1.50f);
		
		Reset10 (sender);


		rst9 = false; 	
	}

	bool rst10 = false;
	BehaveResult Tick10 (Tree sender)
	{
		rst10 = true;
		// Action 17:
		SetActiveComponent (10); 
		// WalkRandomDir gets 0.33 through ActiveFloatParameter.
		BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir, init10, sender, "", 0.33f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir;
		init10 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset10 (sender);	
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset10 (sender);	
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}

	void Reset10 (Tree sender)
	{
		if (!rst10) 
		{ 
			return; 
		}
		init10 = true;
		sender.ResetAgent (17, sender, "", 0.33f);
		rst10 = false; 	
	}
	
	bool rst11 = false;
	/// <summary>
	/// The last step of sequence 5; its Success completes node 5, and then node 0 resets and
	/// chooses again on the next tick.
	/// </summary>
	BehaveResult Tick11 (Tree sender)
	{
		rst11 = true;
		// Action 13:
		SetActiveComponent (11); 
		BehaveResult result = sender.TickAgent ((int)BLBehaviourLibraryNPC.ActionType.Stop, init11, sender, "", 0.00f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
		init11 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset11 (sender);	
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset11 (sender);	
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}

	void Reset11 (Tree sender)
	{
		if (!rst11) 
		{ 
			return; 
		}
		init11 = true;
		sender.ResetAgent (13, sender, "", 0.00f);
		rst11 = false; 	
	}

}
