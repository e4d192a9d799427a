/*
 * Runs the tree named "MECH/Death" as a fixed sequence of six actions, each addressed by an action
 * ID: Stop, StartAnimation with the string "Die", DieEffect, NotifyDeath, Wait with float
 * parameter 5, then Destroy. Tick stores the agent and data, and Tick0 walks the sequence through
 * the index idx0. Each TickN step calls TickAgent on the sender tree, and TickAgent sends each
 * action ID to a delegate that was registered by ID, or to the agent's own Tick. A step that
 * returns Running resumes on the next Tick, and a Failure resets the whole sequence. A Reset
 * requested during a Tick is deferred until that Tick ends, and the rst flags keep resets to steps
 * that have run since their last reset.
 */
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT22 : Tree{

		#region ParameterVariables
			/// <summary>
			/// Float parameter of the action that TickAgent or ResetAgent is handling now;
			/// TickAgent sets it back to 0 when it returns.
			/// </summary>
			private float activeFloatParameter;
		#endregion
		
		#region BehaveContextVariables
			/// <summary>
			/// Set only while Tick or Reset is running and set back to null afterwards, so
			/// ActiveAgent is null between calls.
			/// </summary>
			private IAgent activeAgent;
			#pragma warning disable 0219
			private object activeData;
			#pragma warning restore
			
			private Tree activeReferenceTree;
			
			/// <summary>
			/// Taken from Resources.Time at the start of every Tick, before any step runs.
			/// </summary>
			private float lastTickTime;
			/// <summary>
			/// Both the LastTickedAction and LastTickedDecorator setters write this, so it holds
			/// the int value of whichever was set most recently.
			/// </summary>
			private int lastTicked;
			
			/// <summary>
			/// True only for the duration of Tick; Reset reads it to decide whether to defer.
			/// </summary>
			private bool tickActive;
			/// <summary>
			/// Set by a Reset that arrives while tickActive is true; Tick checks it after
			/// evaluation and performs the reset then.
			/// </summary>
			private bool resetRequest;
			/// <summary>
			/// Mirrors the init argument of the latest TickAgent call and is exposed as TickInit.
			/// </summary>
			private bool init;
   	#endregion
    
    	#region ActionForwards
				/// <summary>
				/// Each action has three delegate slots: the AIF one is called only when a step
				/// starts, the ATF one on every tick, and the ARF one on reset. A null slot makes
				/// TickAgent or ResetAgent fall back to the agent itself.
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
				private TickForward AIFDieEffect;
				private TickForward ATFDieEffect;
				private ResetForward ARFDieEffect;
				private TickForward AIFNotifyDeath;
				private TickForward ATFNotifyDeath;
				private ResetForward ARFNotifyDeath;
				private TickForward AIFDestroy;
				private TickForward ATFDestroy;
				private ResetForward ARFDestroy;
   	#endregion

		#region Evaluables
			/// <summary>
			/// Position of the current step in the sequence (0 to 5). It persists between Ticks so
			/// that a Running step is resumed, not restarted.
			/// </summary>
			private int idx0;
		#endregion
		
		#region SubtreeReset
			/// <summary>
			/// rstN is set when step N (rst0 for the whole sequence) is ticked and cleared when it
			/// is reset, so ResetN does nothing for a step that has not run since its last reset.
			/// </summary>
			private bool rst0;
			private bool rst1;
			private bool rst2;
			private bool rst3;
			private bool rst4;
			private bool rst5;
			private bool rst6;
		#endregion

        #region ConstructorMethods
        	/// <summary>
        	/// Returns every per-tick field to its idle value, binds the agent through base.Init,
        	/// and when reflectAgent is true looks up action delegates on the agent.
        	/// </summary>
        	internal BTBehaviourLibraryFantasyT22(IAgent agent, bool reflectAgent){
				activeComponent = -1;
				activeID = -1;
				activeStringParameter = string.Empty;
				activeContext= BLBehaviourLibraryFantasy.ContextType.Unknown;
				lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
				lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
				init1 = true;
				init2 = true;
				init3 = true;
				init4 = true;
				init5 = true;
				init6 = true;
				Core.Init();
				base.Init(agent);
				// With reflectAgent false every forward stays null until a Set...Forward call, so
				// each action falls back to the agent's Tick and Reset.
				if (reflectAgent){
					ReflectForwards(agent);
				}
			}

        	internal BTBehaviourLibraryFantasyT22(IAgent agent) : this(agent, true){
			}
					/// <summary>
					/// initN is true while step N's next tick is a fresh start; it becomes false
					/// only after that step returns Running.
					/// </summary>
					private int activeComponent = -1;
					private int activeID = -1;
					private string activeStringParameter = string.Empty;
					private BLBehaviourLibraryFantasy.ContextType activeContext= BLBehaviourLibraryFantasy.ContextType.Unknown;
					private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
					private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
					private bool init1 = true;
					private bool init2 = true;
					private bool init3 = true;
					private bool init4 = true;
					private bool init5 = true;
					private bool init6 = true;
			/// <summary>
			/// Calls only Core.Init; unlike the other constructors it does not run base.Init, so no
			/// agent is bound.
			/// </summary>
			internal BTBehaviourLibraryFantasyT22(){Core.Init();}
	    #endregion
	    
        #region ExternalAccesProperties (used in interface)
            public override System.Type LibraryActions{
               get{return typeof(BLBehaviourLibraryFantasy.ActionType);}
            }
            
            public override bool TickActive{
               get{return tickActive;}
            }

            public override int ActiveContext{
                get{return (int)activeContext;}
                set{activeContext=(BLBehaviourLibraryFantasy.ContextType)(value);}
            }
            /// <summary>
            /// The fixed value 10 is reported to the runtime here.
            /// </summary>
            public override float Frequency{
                get{return 10;}
            }
            public override int ActiveID{
                get {return activeID;}
            }
            
            public override string ActiveStringParameter{
                get {return activeStringParameter;}
            }

            public override float ActiveFloatParameter{
                get {return activeFloatParameter;}
            }
			public override IAgent ActiveAgent{
                get {return activeAgent;}
            }
            public override object ActiveData{
                get {return activeData;}
            }
            
            public override int LastTicked{
                get{return lastTicked;}
            }
            
            public override int LastTickedAction{
                get{return (int)(lastTickedAction);}
                // Writes the action field and also the shared lastTicked field.
                set{
                    lastTickedAction=(BLBehaviourLibraryFantasy.ActionType)value;
                    lastTicked = (int)(lastTickedAction);
                }
            }
            public override int LastTickedDecorator{
                get{return (int)(lastTickedDecorator);}
                set{
                    lastTickedDecorator=(BLBehaviourLibraryFantasy.DecoratorType)value;
                    lastTicked = (int)(lastTickedDecorator);
                }
            }

            public override float LastTickTime{
                get {return lastTickTime;}
            }
        #endregion
		
        #region Properties
            public override string Name{
                get {return "MECH/Death";}
            }
            public override string ToString() {return Name;}
            public override int ActiveComponent
            {
                get{return activeComponent;}
            }
            public override bool TickInit{
                get {return init;}
            }
            public override Tree ActiveReferenceTree{
                get {return activeReferenceTree;}
            }
            public override int DataSize{
                get {return 66;}
            }
            public override bool DebugAvailable{
                get{return false;}
            }
            public override byte[] AssetData{get{return null;}}
                  /// <summary>
                  /// The setter discards its value, so Plugged always reads true.
                  /// </summary>
                  public override bool Plugged
                  {
                     get { return true; }
                     set { }
                  }

			/// <summary>
			/// Only the default case exists, so every component ID stores the ID and leaves
			/// activeReferenceTree null.
			/// </summary>
			private void SetActiveComponent(int id){
				activeComponent = id; int hack = id;switch (hack){
					default:
						activeReferenceTree = null;
						break;
				}
		    }
		#endregion

        #region TickForwards
	            /// <summary>
	            /// Evaluates one pass of the sequence. The agent and data are reachable through
	            /// ActiveAgent and ActiveData only during Tick0.
	            /// </summary>
	            public override BehaveResult Tick(IAgent agent, Tree sender, object data){
					tickActive = true;
					activeAgent = agent;
					activeData = data;
	                lastTickTime = Resources.Time;
	                BehaveResult result = Tick0(sender);
					activeData = null;
					activeAgent = null;
					tickActive = false;
	                // A Reset called by a step during Tick0 was only recorded; it runs here, after
	                // tickActive is false again, so the reset cannot change the sequence state
	                // while Tick0 is still using it.
	                if(resetRequest){
	                    Reset(agent,sender,data);
	                }
					return result;
				}
			/// <summary>
			/// Clears idx0 and every step that has run through Reset0, then returns the last ticked
			/// action, decorator and context to Unknown. lastTicked keeps its value.
			/// </summary>
			public override void Reset(IAgent agent, Tree sender, object data){
				if(tickActive){
					resetRequest = true;
					return;
				}
				resetRequest = false;
				activeAgent = agent;
				activeData = data;
				Reset0(sender);
				activeData = null;
				activeAgent = null;
				lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
				lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
				activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
			}

			/// <summary>
			/// Runs one action by ID. For example, for ID 13 with init true: if AIFStop is set and
			/// returns Failure, the result is Failure and ATFStop is not called. Otherwise the
			/// result of ATFStop is returned, or the result of the agent's Tick when ATFStop is
			/// null.
			/// </summary>
			public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter){
				BehaveResult result = BehaveResult.Success;
			    activeID = id;
				this.init = init;
				activeStringParameter = stringParameter;
				activeFloatParameter = floatParameter;
				int hack = id;switch(hack){
					case 13:
						// A start delegate that returns Success or Running does not end the call;
						// the tick delegate or the agent Tick still runs in the same call.
						if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure){
							result= BehaveResult.Failure;
						} else if(ATFStop!=null){
							result = ATFStop(sender);
						}else{
							result = sender.ActiveAgent.Tick(sender);
						}
						break;
					case 11:
						if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure){
							result= BehaveResult.Failure;
						} else if(ATFStartAnimation!=null){
							result = ATFStartAnimation(sender);
						}else{
							result = sender.ActiveAgent.Tick(sender);
						}
						break;
					case 15:
						if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure){
							result= BehaveResult.Failure;
						} else if(ATFWait!=null){
							result = ATFWait(sender);
						}else{
							result = sender.ActiveAgent.Tick(sender);
						}
						break;
					case 5:
						if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure){
							result= BehaveResult.Failure;
						} else if(ATFDieEffect!=null){
							result = ATFDieEffect(sender);
						}else{
							result = sender.ActiveAgent.Tick(sender);
						}
						break;
					case 8:
						if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure){
							result= BehaveResult.Failure;
						} else if(ATFNotifyDeath!=null){
							result = ATFNotifyDeath(sender);
						}else{
							result = sender.ActiveAgent.Tick(sender);
						}
						break;
					case 4:
						if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure){
							result= BehaveResult.Failure;
						} else if(ATFDestroy!=null){
							result = ATFDestroy(sender);
						}else{
							result = sender.ActiveAgent.Tick(sender);
						}
						break;
					// Any ID other than the six actions logs an error and counts as Failure.
					default:
						Resources.LogError("Tree evaluation error: Invalid ID: "+id);
						result = BehaveResult.Failure;
						break;
				}
				// Clears the per-call values so the Active... properties read as idle between
				// calls.
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0;
				return result;
			}
			/// <summary>
			/// Resets one action by ID. A registered ARF delegate replaces the agent's Reset
			/// entirely, and any other ID goes to the agent.
			/// </summary>
			public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter){
				activeID = id;
				activeStringParameter = stringParameter;
				activeFloatParameter = floatParameter;
				int hack = id;switch (hack){
					case 13:
						if(ARFStop !=null){
							ARFStop(sender);
							// On this path only activeID is cleared; the string and float
							// parameters keep the values from this call.
							activeID= -1;
							return;
						}
						break;
					case 11:
						if(ARFStartAnimation !=null){
							ARFStartAnimation(sender);
							activeID= -1;
							return;
						}
						break;
					case 15:
						if(ARFWait !=null){
							ARFWait(sender);
							activeID= -1;
							return;
						}
						break;
					case 5:
						if(ARFDieEffect !=null){
							ARFDieEffect(sender);
							activeID= -1;
							return;
						}
						break;
					case 8:
						if(ARFNotifyDeath !=null){
							ARFNotifyDeath(sender);
							activeID= -1;
							return;
						}
						break;
					case 4:
						if(ARFDestroy !=null){
							ARFDestroy(sender);
							activeID= -1;
							return;
						}
						break;
				}
				// Reached when the ID has no reset delegate or is not one of the six actions.
				sender.ActiveAgent.Reset(sender);
				activeID = -1;
				activeStringParameter = string.Empty;
				activeFloatParameter = 0;
			}
			
		#endregion

		#region AccessForwards
			/// <summary>
			/// Stores a start delegate for one action and returns false, changing nothing, for an
			/// unknown ID. Passing null removes the delegate.
			/// </summary>
			public override bool SetInitForward(int id, TickForward init){
				int hack = id;switch (hack){
					case 13:
						AIFStop = init;
						break;
					case 11:
						AIFStartAnimation = init;
						break;
					case 15:
						AIFWait = init;
						break;
					case 5:
						AIFDieEffect = init;
						break;
					case 8:
						AIFNotifyDeath = init;
						break;
					case 4:
						AIFDestroy = init;
						break;
					default:
						return false;	
				}
				return true;
			}
			/// <summary>
			/// Same mapping as SetInitForward, for the per-tick delegates.
			/// </summary>
			public override bool SetTickForward(int id, TickForward tick){
				int hack = id;switch (hack){
					case 13:
						ATFStop = tick;
						break;
					case 11:
						ATFStartAnimation = tick;
						break;
					case 15:
						ATFWait = tick;
						break;
					case 5:
						ATFDieEffect = tick;
						break;
					case 8:
						ATFNotifyDeath = tick;
						break;
					case 4:
						ATFDestroy = tick;
						break;
					default:
						return false;	
				}
				return true;
			}
			/// <summary>
			/// Same mapping again, for the reset delegates that ResetAgent uses.
			/// </summary>
			public override bool SetResetForward(int id, ResetForward reset){
				int hack = id;switch (hack){
					case 13:
						ARFStop = reset;
						break;
					case 11:
						ARFStartAnimation = reset;
						break;
					case 15:
						ARFWait = reset;
						break;
					case 5:
						ARFDieEffect = reset;
						break;
					case 8:
						ARFNotifyDeath = reset;
						break;
					case 4:
						ARFDestroy = reset;
						break;
					default:
						return false;	
				}
				return true;
			}
			#pragma warning restore
			#pragma warning disable 0219
			/// <summary>
			/// Passes base.ReflectForwards each action ID with its action name. A null target
			/// registers nothing.
			/// </summary>
			public override void ReflectForwards(object target){
				if(target != null){
						base.ReflectForwards(target, 13, "StopAction");
						base.ReflectForwards(target, 11, "StartAnimationAction");
						base.ReflectForwards(target, 15, "WaitAction");
						base.ReflectForwards(target, 5, "DieEffectAction");
						base.ReflectForwards(target, 8, "NotifyDeathAction");
						base.ReflectForwards(target, 4, "DestroyAction");
				}
			}
			/// <summary>
			/// Calls Resources.ClearDelegate on each of the eighteen delegate fields, passing the
			/// field by reference together with target.
			/// </summary>
			public override void ResetForwards(object target){
						Resources.ClearDelegate<TickForward>(ref AIFStop, target);
						Resources.ClearDelegate<TickForward>(ref ATFStop, target);
						Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
						Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
						Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
						Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
						Resources.ClearDelegate<TickForward>(ref AIFWait, target);
						Resources.ClearDelegate<TickForward>(ref ATFWait, target);
						Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
						Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
						Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
						Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
						Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
						Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
						Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
						Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
						Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
						Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
			}
		#endregion
		#region Evaluation
			/// <summary>
			/// Sequence node. Trace from idx0 = 0 when every step succeeds: Stop succeeds, idx0
			/// becomes 1, and Tick0 recurses into StartAnimation. That succeeds, idx0 becomes 2,
			/// and Tick0 recurses into DieEffect. That succeeds, idx0 becomes 3, and the call
			/// returns Running. The next three Ticks run NotifyDeath, Wait and Destroy, one each.
			/// After Destroy, idx0 is 6, the sequence resets and the Tick returns Success.
			/// </summary>
			private BehaveResult Tick0(Tree sender){
				rst0=true;
				SetActiveComponent(0);
				BehaveResult result;
				switch(idx0){
					case 0:
						result = Tick1(sender);
						break;
					case 1:
						result = Tick2(sender);
						break;
					case 2:
						result = Tick3(sender);
						break;
					case 3:
						result = Tick4(sender);
						break;
					case 4:
						result = Tick5(sender);
						break;
					case 5:
						result = Tick6(sender);
						break;
					// An index outside 0 to 5 resets the sequence and reports Success.
					default:
						Reset0(sender);
						return BehaveResult.Success;
				}
				switch (result){
		            case BehaveResult.Success:
	                    idx0++;
						// Passing the last step ends the sequence; Reset0 sets idx0 back to 0 so
						// the next Tick starts over at Stop.
						if(idx0>5){
							Reset0(sender);
							return BehaveResult.Success;
						}
						// Only the first two steps chain into the next step within the same Tick;
						// the later steps each wait for a new Tick.
						if(idx0 == 1 || idx0 == 2){return Tick0(sender);}
						return BehaveResult.Running;
		            case BehaveResult.Failure:
	                    // Any failing step resets every step that has run and fails the whole
	                    // sequence.
	                    Reset0(sender);
		                return BehaveResult.Failure;
		            // Running, and any other result, keeps idx0 where it is so the same step is
		            // ticked again next time.
		            default:
		                return BehaveResult.Running;
		         }
			}
			/// <summary>
			/// Sets idx0 to 0 and resets each step; each ResetN skips its step unless its rst flag
			/// is set.
			/// </summary>
			private void Reset0(Tree sender){
			    if(!rst0){return;}
			    idx0=0;
			    Reset1(sender);
				Reset2(sender);
				Reset3(sender);
				Reset4(sender);
				Reset5(sender);
				Reset6(sender);
				rst0=false;
				return;
			}
			/// <summary>
			/// Leaf for action 13. The call goes to TickAgent on sender, so sender's forwards and
			/// agent are used. Success and Failure both reset the step before the result is
			/// returned.
			/// </summary>
			private BehaveResult Tick1(Tree sender){
				rst1=true;
				SetActiveComponent(1);
				BehaveResult result = sender.TickAgent(13, init1, sender, string.Empty, 0);
				sender.LastTickedAction = 13; 
				// After Running the next tick passes init false, so the start delegate is not
				// called again while the action continues.
				init1 = !(result==BehaveResult.Running);
				if(result == BehaveResult.Success){Reset1(sender); return BehaveResult.Success;}
				if(result == BehaveResult.Failure){Reset1(sender); return BehaveResult.Failure;}
				return BehaveResult.Running;
			}
			private void Reset1(Tree sender){
				if(!rst1){return;}
				// Restores the fresh-start flag so the step's next tick calls the start delegate
				// again.
				init1 = true;
				sender.ResetAgent(13, sender, string.Empty, 0);
				rst1=false;
				return;
			}
			private BehaveResult Tick2(Tree sender){
				rst2=true;
				SetActiveComponent(2);
				// Action 11 receives the string parameter "Die", and Reset2 passes the same string
				// on reset.
				BehaveResult result = sender.TickAgent(11, init2, sender, "Die", 0);
				sender.LastTickedAction = 11; 
				init2 = !(result==BehaveResult.Running);
				if(result == BehaveResult.Success){Reset2(sender); return BehaveResult.Success;}
				if(result == BehaveResult.Failure){Reset2(sender); return BehaveResult.Failure;}
				return BehaveResult.Running;
			}
			private void Reset2(Tree sender){
				if(!rst2){return;}
				init2 = true;
				sender.ResetAgent(11, sender, "Die", 0);
				rst2=false;
				return;
			}
			private BehaveResult Tick3(Tree sender){
				rst3=true;
				SetActiveComponent(3);
				// Leaf for action 5, ticked with no string or float parameter.
				BehaveResult result = sender.TickAgent(5, init3, sender, string.Empty, 0);
				sender.LastTickedAction = 5; 
				init3 = !(result==BehaveResult.Running);
				if(result == BehaveResult.Success){Reset3(sender); return BehaveResult.Success;}
				if(result == BehaveResult.Failure){Reset3(sender); return BehaveResult.Failure;}
				return BehaveResult.Running;
			}
			private void Reset3(Tree sender){
				if(!rst3){return;}
				init3 = true;
				sender.ResetAgent(5, sender, string.Empty, 0);
				rst3=false;
				return;
			}
			private BehaveResult Tick4(Tree sender){
				rst4=true;
				SetActiveComponent(4);
				// Leaf for action 8. It is the first step after Tick0 has returned Running, so it
				// starts on a separate Tick.
				BehaveResult result = sender.TickAgent(8, init4, sender, string.Empty, 0);
				sender.LastTickedAction = 8; 
				init4 = !(result==BehaveResult.Running);
				if(result == BehaveResult.Success){Reset4(sender); return BehaveResult.Success;}
				if(result == BehaveResult.Failure){Reset4(sender); return BehaveResult.Failure;}
				return BehaveResult.Running;
			}
			private void Reset4(Tree sender){
				if(!rst4){return;}
				init4 = true;
				sender.ResetAgent(8, sender, string.Empty, 0);
				rst4=false;
				return;
			}
			private BehaveResult Tick5(Tree sender){
				rst5=true;
				SetActiveComponent(5);
				// Action 15 receives 5 as its float parameter, and Reset5 passes the same 5 on
				// reset.
				BehaveResult result = sender.TickAgent(15, init5, sender, string.Empty, 5);
				sender.LastTickedAction = 15; 
				init5 = !(result==BehaveResult.Running);
				if(result == BehaveResult.Success){Reset5(sender); return BehaveResult.Success;}
				if(result == BehaveResult.Failure){Reset5(sender); return BehaveResult.Failure;}
				return BehaveResult.Running;
			}
			private void Reset5(Tree sender){
				if(!rst5){return;}
				init5 = true;
				sender.ResetAgent(15, sender, string.Empty, 5);
				rst5=false;
				return;
			}
			private BehaveResult Tick6(Tree sender){
				rst6=true;
				SetActiveComponent(6);
				// Action 4 is the final step. Its Success makes idx0 pass 5, which completes and
				// resets the whole sequence.
				BehaveResult result = sender.TickAgent(4, init6, sender, string.Empty, 0);
				sender.LastTickedAction = 4; 
				init6 = !(result==BehaveResult.Running);
				if(result == BehaveResult.Success){Reset6(sender); return BehaveResult.Success;}
				if(result == BehaveResult.Failure){Reset6(sender); return BehaveResult.Failure;}
				return BehaveResult.Running;
			}
			private void Reset6(Tree sender){
				if(!rst6){return;}
				init6 = true;
				// Reset6 is also the last reset that Reset0 performs, so it runs after every
				// earlier step has been reset.
				sender.ResetAgent(4, sender, string.Empty, 0);
				rst6=false;
				return;
			}
		#endregion
}
