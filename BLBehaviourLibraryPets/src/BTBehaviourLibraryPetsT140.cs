/// <summary>
/// Runs a fixed sequence of steps for an agent as a behaviour tree, named "SPIDER/SpiderDeath". The
/// steps are a Stop action, then a priority choice between two StartAnimation actions, then
/// DieEffect, NotifyDeath, PetLoseExperience, Wait and Destroy. Tick reports Running until the
/// Destroy step succeeds, and a Failure in any step resets the whole sequence. Each leaf step calls
/// TickAgent and ResetAgent on the sender tree with an action id. TickAgent routes that id to
/// delegates installed through SetInitForward, SetTickForward and SetResetForward (or by
/// ReflectForwards from the constructor), and otherwise falls back to the agent's own Tick and
/// Reset. Progress is kept in idx0, idx2 and the per-node init and rst flags, which the ResetN
/// methods restore, and a Reset requested while Tick is running is held until Tick returns.
/// </summary>
public class BTBehaviourLibraryPetsT140 : Behave.Runtime.Tree
{
   /// <summary>
   /// Index of the node most recently entered by a TickN method: 0 is the root sequence and 9 is
   /// the Destroy leaf. It stays -1 until the first tick and is not cleared afterwards.
   /// </summary>
   int activeComponent = -1;
   /// <summary>
   /// Action id currently being handled by TickAgent or ResetAgent; both methods set it back to -1
   /// before returning.
   /// </summary>
   int activeID = -1;
      /// <summary>
      /// The string and float parameters hold the values of the current TickAgent call, such as
      /// "death1" for node 3 or 5 for the Wait node. They read empty and 0 once the call returns.
      /// </summary>
      string activeStringParameter = string.Empty;
      float activeFloatParameter;
      /// <summary>
      /// Agent and data are set only while Tick or Reset is running and are null between calls.
      /// </summary>
      Behave.Runtime.IAgent activeAgent;
      object activeData;
   // (No component names defined)
   BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
      Behave.Runtime.Tree activeReferenceTree;
	  /// <summary>
	  /// Writing LastTickedAction also copies the value into lastTicked, so lastTicked holds
	  /// whichever of the action or decorator value was set most recently.
	  /// </summary>
	  BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
   BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
   float lastTickTime;
      int lastTicked;
      /// <summary>
      /// tickActive is true only while Tick is on the stack, and a Reset arriving then is deferred
      /// through resetRequest. init keeps the init flag from the latest TickAgent call and is
      /// reported by TickInit.
      /// </summary>
      bool tickActive, resetRequest, init = true;
      /// <summary>
      /// There is one fresh-start flag per node, numbered like TickN. It is true before a node's
      /// first tick, false while that node returns Running, and set true again by ResetN.
      /// </summary>
      bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true, init9 = true;
   
   /// <summary>
   /// Each action has three slots: an init forward run only on a fresh start, a tick forward run on
   /// every tick, and a reset forward run on reset. A null slot makes TickAgent or ResetAgent fall
   /// back to the agent.
   /// </summary>
   Behave.Runtime.TickForward AIFStop;
   Behave.Runtime.TickForward ATFStop;
   Behave.Runtime.ResetForward ARFStop;
   
   Behave.Runtime.TickForward AIFStartAnimation;
   Behave.Runtime.TickForward ATFStartAnimation;
   Behave.Runtime.ResetForward ARFStartAnimation;
   
   Behave.Runtime.TickForward AIFWait;
   Behave.Runtime.TickForward ATFWait;
   Behave.Runtime.ResetForward ARFWait;
   
   Behave.Runtime.TickForward AIFDieEffect;
   Behave.Runtime.TickForward ATFDieEffect;
   Behave.Runtime.ResetForward ARFDieEffect;
   
   Behave.Runtime.TickForward AIFNotifyDeath;
   Behave.Runtime.TickForward ATFNotifyDeath;
   Behave.Runtime.ResetForward ARFNotifyDeath;
   
   Behave.Runtime.TickForward AIFPetLoseExperience;
   Behave.Runtime.TickForward ATFPetLoseExperience;
   Behave.Runtime.ResetForward ARFPetLoseExperience;
   
   Behave.Runtime.TickForward AIFDestroy;
   Behave.Runtime.TickForward ATFDestroy;
   Behave.Runtime.ResetForward ARFDestroy;
   
   
         /// <summary>
         /// idx0 is the current child position in the root sequence, from 0 to 6, with 7 meaning
         /// finished. idx2 is the branch chosen by the selector node: 3 or 4, or 0 when nothing is
         /// chosen.
         /// </summary>
         int idx0, idx2;
            /// <summary>
            /// rstN is set when node N is ticked and cleared by ResetN. A reset therefore reaches
            /// only nodes that ran since their last reset, and ResetAgent is not called for actions
            /// that never ticked.
            /// </summary>
            bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9;
      
   
   /// <summary>
   /// Initialises the runtime core, then binds the tree to agent through base.Init, and only when
   /// reflectAgent is true passes the same agent to ReflectForwards.
   /// </summary>
   internal BTBehaviourLibraryPetsT140(Behave.Runtime.IAgent agent, bool reflectAgent)
   {
      Behave.Runtime.Core.Init();

      base.Init(agent);
      if (reflectAgent)
      {
         ReflectForwards(agent);
      }
   }
   
   /// <summary>
   /// Same as the two-argument constructor with reflectAgent set to true.
   /// </summary>
   internal BTBehaviourLibraryPetsT140(Behave.Runtime.IAgent agent) : this(agent, true)
   {
   }
   
   /// <summary>
   /// Only initialises the runtime core; base.Init and ReflectForwards are not called here.
   /// </summary>
   internal BTBehaviourLibraryPetsT140()
   {
      Behave.Runtime.Core.Init();
   }
   
   
   public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
   
   
   
   
   public override bool TickActive { get { return tickActive; } }
   
   
   
   
   /// <summary>
   /// The setter casts any int to ContextType without a range check; Reset puts the value back to
   /// Unknown.
   /// </summary>
   public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
   
   
   
   
   public override float Frequency{ get { return 3; } }
   
   
   
   
   public override int ActiveID { get { return activeID; } }
   
   
   
   
   public override string ActiveStringParameter { get { return activeStringParameter; } }
   
   
   
   
   public override float ActiveFloatParameter { get { return activeFloatParameter; } }
   
   
   
   
   public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
   
   
   
   
   public override object ActiveData { get { return activeData; } }
   
   
   
   
   public override int LastTicked { get { return lastTicked; } }
   
   
   
   
   /// <summary>
   /// Each leaf node sets this right after its TickAgent call, so it names the action ticked most
   /// recently, and LastTicked follows it.
   /// </summary>
   public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
   
   
   
   
   public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
   
   
   
   
   public override float LastTickTime { get { return lastTickTime; } }
   
   
   
   
   public override string Name { get { return "SPIDER/SpiderDeath"; } }
   
   
   
   
   public override string ToString() { return Name; }
   
   
   
   
   public override int ActiveComponent { get { return activeComponent; } }
   
   
   
   
   public override bool TickInit { get { return init; } }
   
   
   
   
   public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
   
   
   
   
   
   public override int DataSize { get { return 79; } }
   
   
   
   
   public override bool DebugAvailable { get { return false; } }
   
   
   
   
   public override byte[] AssetData { get { return null; } }
   
   
   
   
   public override bool Plugged { get { return true; } set { } }
   // Component id management
   
	void SetActiveComponent(int id)
   	{
		// Every TickN calls this first with its own N, so ActiveComponent names the deepest node
		// entered on the current tick. The reference tree is cleared on each node entry.
		activeComponent = id;
		activeReferenceTree = null;
    }
	
	
		public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			// Agent, data and the tick time are exposed for the duration of Tick0, so forwards and
			// the agent can read them through the Active properties.
			tickActive = true;
         activeAgent = agent;
         activeData = data;
         lastTickTime = Behave.Runtime.Resources.Time;
         // The root result is passed back unchanged; Running means the caller should call Tick
         // again later.
         Behave.Runtime.BehaveResult result = Tick0(sender);
         activeData = null;
         activeAgent = null;
         tickActive = false;
         // A Reset made by a forward or the agent during Tick0 only set resetRequest. It is
         // carried out here, after tickActive is false, so the node state is not reset underneath
         // the TickN methods that are still running.
         if (resetRequest)
         {
            Reset(agent, sender, data);
         }
         return result;
      }
   
   	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			// While Tick is running, the request is only recorded and the reset happens at the end
			// of Tick.
			if (tickActive)
         {
            resetRequest = true;
            return;
         }
         resetRequest = false;
         activeAgent = agent;
         activeData = data;
         // Reset0 does nothing unless the root was ticked since its last reset, but the
         // last-ticked values and the context are cleared on every call.
         Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
         lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   }
	
   // Agent management
   public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
   {
      // Success is only a starting value; every case and the default overwrite it.
      Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
      
      activeID = id;
      // This field is not restored after the switch, so TickInit keeps reporting the flag from the
      // latest call.
      this.init = init;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch (id)
      {
         
         
         case /* Stop( String animation ) */ 25:
            {
               // The init forward runs only on a fresh start. If it returns Running, the tick
               // forward is skipped on this call; the calling leaf then stores init as false, so
               // the next call goes straight to the tick forward. A Success or Failure from the
               // init forward is dropped, and the tick forward runs in the same call.
               if (init)
               {
                  if (AIFStop != null)
                  {
                     if (AIFStop(sender) == Behave.Runtime.BehaveResult.Running)
                     {
                        result = Behave.Runtime.BehaveResult.Running;
                        break;
                     }
                  }
               }
               if (ATFStop != null)
               {
                  result = ATFStop(sender);
               }
               else
               {
                  // With no tick forward the agent's own Tick decides the result. All seven cases
                  // follow this pattern and differ only in their delegate fields.
                  result = sender.ActiveAgent.Tick(sender);
               }
            } break;
         // This id is used by both selector branches, nodes 3 and 4, which differ only in the
         // string parameter they pass, "death1" or "death2".
         case /* StartAnimation( String animation ) */ 23:
            {
               if (init)
               {
                  if (AIFStartAnimation != null)
                  {
                     if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running)
                     {
                        result = Behave.Runtime.BehaveResult.Running;
                        break;
                     }
                  }
               }
               if (ATFStartAnimation != null)
               {
                  result = ATFStartAnimation(sender);
               }
               else
               {
                  result = sender.ActiveAgent.Tick(sender);
               }
            } break;
         // Node 8 passes 5 as the float parameter, which a forward can read through
         // ActiveFloatParameter during this call.
         case /* Wait( int time ) */ 29:
            {
               if (init)
               {
                  if (AIFWait != null)
                  {
                     if (AIFWait(sender) == Behave.Runtime.BehaveResult.Running)
                     {
                        result = Behave.Runtime.BehaveResult.Running;
                        break;
                     }
                  }
               }
               if (ATFWait != null)
               {
                  result = ATFWait(sender);
               }
               else
               {
                  result = sender.ActiveAgent.Tick(sender);
               }
            } break;
         case /* DieEffect( ) */ 6:
            {
               if (init)
               {
                  if (AIFDieEffect != null)
                  {
                     if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Running)
                     {
                        result = Behave.Runtime.BehaveResult.Running;
                        break;
                     }
                  }
               }
               if (ATFDieEffect != null)
               {
                  result = ATFDieEffect(sender);
               }
               else
               {
                  result = sender.ActiveAgent.Tick(sender);
               }
            } break;
         case /* NotifyDeath( Animal animal ) */ 19:
            {
               if (init)
               {
                  if (AIFNotifyDeath != null)
                  {
                     if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Running)
                     {
                        result = Behave.Runtime.BehaveResult.Running;
                        break;
                     }
                  }
               }
               if (ATFNotifyDeath != null)
               {
                  result = ATFNotifyDeath(sender);
               }
               else
               {
                  result = sender.ActiveAgent.Tick(sender);
               }
            } break;
         case /* PetLoseExperience( ) */ 20:
            {
               if (init)
               {
                  if (AIFPetLoseExperience != null)
                  {
                     if (AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Running)
                     {
                        result = Behave.Runtime.BehaveResult.Running;
                        break;
                     }
                  }
               }
               if (ATFPetLoseExperience != null)
               {
                  result = ATFPetLoseExperience(sender);
               }
               else
               {
                  result = sender.ActiveAgent.Tick(sender);
               }
            } break;
         // Destroy is the last child of the root sequence, so its success completes the tree.
         case /* Destroy( ) */ 5:
            {
               if (init)
               {
                  if (AIFDestroy != null)
                  {
                     if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Running)
                     {
                        result = Behave.Runtime.BehaveResult.Running;
                        break;
                     }
                  }
               }
               if (ATFDestroy != null)
               {
                  result = ATFDestroy(sender);
               }
               else
               {
                  result = sender.ActiveAgent.Tick(sender);
               }
            } break;
         default:
            // An id that is not one of the seven actions is logged and reported as Failure.
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = Behave.Runtime.BehaveResult.Failure;
            break;
      };
      // The per-call fields are cleared so that ActiveID, ActiveStringParameter and
      // ActiveFloatParameter read -1, empty and 0 outside a call.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
      
      
      return result;
   }
   
   public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch (id)
      {
         
         
         case /* Stop( String animation ) */ 25:
            {
               // When a reset forward is set, it handles the reset alone and the agent's Reset is
               // skipped. This early return leaves the string and float parameters holding the
               // values passed in.
               if (ARFStop != null)
               {
                  ARFStop(sender);
                  activeID = -1;
                  return;
               }
            } break;
         case /* StartAnimation( String animation ) */ 23:
            {
               if (ARFStartAnimation != null)
               {
                  ARFStartAnimation(sender);
                  activeID = -1;
                  return;
               }
            } break;
         case /* Wait( int time ) */ 29:
            {
               if (ARFWait != null)
               {
                  ARFWait(sender);
                  activeID = -1;
                  return;
               }
            } break;
         case /* DieEffect( ) */ 6:
            {
               if (ARFDieEffect != null)
               {
                  ARFDieEffect(sender);
                  activeID = -1;
                  return;
               }
            } break;
         case /* NotifyDeath( Animal animal ) */ 19:
            {
               if (ARFNotifyDeath != null)
               {
                  ARFNotifyDeath(sender);
                  activeID = -1;
                  return;
               }
            } break;
         case /* PetLoseExperience( ) */ 20:
            {
               if (ARFPetLoseExperience != null)
               {
                  ARFPetLoseExperience(sender);
                  activeID = -1;
                  return;
               }
            } break;
         case /* Destroy( ) */ 5:
            {
               if (ARFDestroy != null)
               {
                  ARFDestroy(sender);
                  activeID = -1;
                  return;
               }
            } break;
         default:
            // Unknown ids are not logged here; like actions without a reset forward, they reach
            // the agent's Reset below.
            break;
      };
      // Reached for any id whose reset forward is null, including unknown ids.
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
   }
   
   // Forward management
   public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
   {
      // Stores the delegate in the slot for id and replaces any earlier one; passing null restores
      // the fallback to the agent. Returns false only for ids that are not among the seven
      // actions.
      switch (id)
      {
         
         
         case /* Stop( String animation ) */ 25: AIFStop = init; break;
         case /* StartAnimation( String animation ) */ 23: AIFStartAnimation = init; break;
         case /* Wait( int time ) */ 29: AIFWait = init; break;
         case /* DieEffect( ) */ 6: AIFDieEffect = init; break;
         case /* NotifyDeath( Animal animal ) */ 19: AIFNotifyDeath = init; break;
         case /* PetLoseExperience( ) */ 20: AIFPetLoseExperience = init; break;
         case /* Destroy( ) */ 5: AIFDestroy = init; break;
         default: return false;
      };
      return true;
   }
   
   public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
   {
      switch (id)
      {
         
         
         case /* Stop( String animation ) */ 25: ATFStop = tick; break;
         case /* StartAnimation( String animation ) */ 23: ATFStartAnimation = tick; break;
         case /* Wait( int time ) */ 29: ATFWait = tick; break;
         case /* DieEffect( ) */ 6: ATFDieEffect = tick; break;
         case /* NotifyDeath( Animal animal ) */ 19: ATFNotifyDeath = tick; break;
         case /* PetLoseExperience( ) */ 20: ATFPetLoseExperience = tick; break;
         case /* Destroy( ) */ 5: ATFDestroy = tick; break;
         default: return false;
      };
      return true;
   }
   
   public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
   {
      switch (id)
      {
         
         
         case /* Stop( String animation ) */ 25: ARFStop = reset; break;
         case /* StartAnimation( String animation ) */ 23: ARFStartAnimation = reset; break;
         case /* Wait( int time ) */ 29: ARFWait = reset; break;
         case /* DieEffect( ) */ 6: ARFDieEffect = reset; break;
         case /* NotifyDeath( Animal animal ) */ 19: ARFNotifyDeath = reset; break;
         case /* PetLoseExperience( ) */ 20: ARFPetLoseExperience = reset; break;
         case /* Destroy( ) */ 5: ARFDestroy = reset; break;
         default: return false;
      };
      return true;
   }
   
   public override void ReflectForwards(object target) {
      // A null target is ignored. Otherwise each of the seven action ids is passed with its name
      // string to base.ReflectForwards.
      if (target != null)
      {
         base.ReflectForwards(target, 25/* Stop( String animation ) */, "StopAction");
         base.ReflectForwards(target, 23/* StartAnimation( String animation ) */, "StartAnimationAction");
         base.ReflectForwards(target, 29/* Wait( int time ) */, "WaitAction");
         base.ReflectForwards(target, 6/* DieEffect( ) */, "DieEffectAction");
         base.ReflectForwards(target, 19/* NotifyDeath( Animal animal ) */, "NotifyDeathAction");
         base.ReflectForwards(target, 20/* PetLoseExperience( ) */, "PetLoseExperienceAction");
         base.ReflectForwards(target, 5/* Destroy( ) */, "DestroyAction");
      }
   }
   
   public override void ResetForwards(object target) {
      // Each of the 21 forward slots, three per action, is passed by reference with target to
      // Resources.ClearDelegate.
      Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
      Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
      Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
      Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
      Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
      Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
      Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
      Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
      Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
      Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
      Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
      Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
      Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
      Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
      Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
      Behave.Runtime.Resources.ClearDelegate(ref AIFPetLoseExperience, target);
      Behave.Runtime.Resources.ClearDelegate(ref ATFPetLoseExperience, target);
      Behave.Runtime.Resources.ClearDelegate(ref ARFPetLoseExperience, target);
      Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
      Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
      Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
   }
      
      
      
      
   Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
   {rst0 = true;
SetActiveComponent(0);
      Behave.Runtime.BehaveResult result;
      // idx0 maps to children as follows: 0 is Tick1, 1 is Tick2, and 2 to 6 are Tick5 to Tick9.
      // Tick3 and Tick4 are reached only through the selector in Tick2.
      switch (idx0)
      {
         
         
           case 0:
            {
               result = Tick1(sender);
            }
            break;
         
         
           case 1:
            {
               result = Tick2(sender);
            }
            break;
         
         
           case 2:
            {
               result = Tick5(sender);
            }
            break;
         
         
           case 3:
            {
               result = Tick6(sender);
            }
            break;
         
         
           case 4:
            {
               result = Tick7(sender);
            }
            break;
         
         
           case 5:
            {
               result = Tick8(sender);
            }
            break;
         
         
           case 6:
            {
               result = Tick9(sender);
            }
            break;
         default:
           {
            // An idx0 outside 0 to 6 resets the sequence and reports Success.
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
           }
      }
      switch (result)
      {
         case Behave.Runtime.BehaveResult.Success:
           {
            idx0++;
            // Once the seventh child has succeeded, idx0 is 7; the sequence resets so that the
            // next Tick starts again at Stop, and it reports Success.
            if (idx0 >= 7)
            {
               Reset0(sender);
               return Behave.Runtime.BehaveResult.Success;
            }
            // Only after Stop succeeds (idx0 now 1) does the sequence continue within the same
            // call. After any other child it returns Running and moves on at the next Tick. If
            // every action succeeds at once, the first Tick does Stop and the animation, and later
            // Ticks do DieEffect, NotifyDeath, PetLoseExperience, Wait and Destroy, so Success
            // comes on the sixth Tick.
            if (idx0 - 1 == 0)
            {
               return Tick0(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
           }
         case Behave.Runtime.BehaveResult.Failure:
           {
              // Failure of any child ends the sequence: Reset0 resets every child ticked so far
              // and sets idx0 to 0.
              Reset0(sender);
              return Behave.Runtime.BehaveResult.Failure;
           }
         default:
            // Running leaves idx0 unchanged, so the same child is resumed on the next Tick.
            return Behave.Runtime.BehaveResult.Running;
      };
   }
   void Reset0(Behave.Runtime.Tree sender)
   {if (!rst0) return;
idx0 = 0;
   Reset1(sender);
   Reset2(sender);
   Reset5(sender);
   Reset6(sender);
   Reset7(sender);
   Reset8(sender);
   Reset9(sender);
   rst0 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
   {rst1 = true;
SetActiveComponent(1);
      // init1 is true on a fresh start and false after a Running result. The same leaf pattern is
      // used by Tick3 to Tick9, each with its own action id, parameters and flags.
      Behave.Runtime.BehaveResult result = sender.TickAgent(25/* Stop( String animation ) */, init1, sender, string.Empty, 0);
      sender.LastTickedAction = 25/* Stop( String animation ) */;
      // For example, a first call that returns Running sets init1 to false, so the next call asks
      // the action to continue instead of starting over.
      init1 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         // Reset1 also calls ResetAgent, so the reset forward (or the agent's Reset) runs after
         // every completed action, not only when the sequence is aborted.
         Reset1(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset1(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset1(Behave.Runtime.Tree sender)
   {if (!rst1) return;
// The init flag is restored before ResetAgent, and the call repeats the same id and parameters
// that the tick used.
init1 = true;sender.ResetAgent(25/* Stop( String animation ) */, sender, string.Empty, 0);
   rst1 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
   {rst2 = true;
SetActiveComponent(2);
      // A branch is chosen only on a fresh start; while the chosen branch keeps running, the
      // choice stays in idx2.
      if(init2)
      {
      // SelectTopPriority receives this integer array as written, and its answer is cast to
      // PriorityType.
      switch ((BLBehaviourLibraryPets.PriorityType) sender.ActiveAgent.SelectTopPriority(
         sender,
                        new int[]
             
            {
                              0,
                              1,
                              0,
                              1,
      }))
      {
            
            // PriorityOutput1 selects node 3, which plays "death1", and PriorityOutput2 selects
            // node 4, which plays "death2".
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
            {
               idx2 = 3;
               break;
            }
            
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
            {
               idx2 = 4;
               break;
            }
         case BLBehaviourLibraryPets.PriorityType.Unknown:
            
            {
               // Unknown, or any other value, returns Failure at once without ticking a branch.
               // The root's Reset0 then clears this node through Reset2, because rst2 is already
               // set.
               return Behave.Runtime.BehaveResult.Failure;
            }
         default:
            return Behave.Runtime.BehaveResult.Failure;
      }}
      // Failure is the result if idx2 is neither 3 nor 4.
      Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
      switch (idx2)
      {
            
            
            case 3:
               {
                  result = Tick3(sender);
                  break;
               }
            
            
            case 4:
               {
                  result = Tick4(sender);
                  break;
               }
      }
      switch (result)
      {
         case Behave.Runtime.BehaveResult.Success:
            {
               Reset2(sender);
               return Behave.Runtime.BehaveResult.Success;
            }
         case Behave.Runtime.BehaveResult.Failure:
            {
               Reset2(sender);
               return Behave.Runtime.BehaveResult.Failure;
            }
         case Behave.Runtime.BehaveResult.Running:
            {
               // Clearing init2 makes the next tick skip the selection and resume the same branch.
               init2 = false;
               return Behave.Runtime.BehaveResult.Running;
            }
         default:
            return Behave.Runtime.BehaveResult.Failure;
      }
   }
   void Reset2(Behave.Runtime.Tree sender)
   {if (!rst2) return;
// This restores the fresh-start state, clears the branch choice and resets both branches, and each
// branch's own guard limits the reset to whichever branch ran.
init2 = true;
      idx2 = 0;
         Reset3(sender);
   Reset4(sender);
   rst2 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
   {rst3 = true;
SetActiveComponent(3);
      // This branch passes "death1" as the string parameter, and Reset3 passes the same value.
      Behave.Runtime.BehaveResult result = sender.TickAgent(23/* StartAnimation( String animation ) */, init3, sender, "death1", 0);
      sender.LastTickedAction = 23/* StartAnimation( String animation ) */;
      init3 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         Reset3(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset3(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset3(Behave.Runtime.Tree sender)
   {if (!rst3) return;
init3 = true;sender.ResetAgent(23/* StartAnimation( String animation ) */, sender, "death1", 0);
   rst3 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
   {rst4 = true;
SetActiveComponent(4);
      // This branch differs from Tick3 only in passing "death2".
      Behave.Runtime.BehaveResult result = sender.TickAgent(23/* StartAnimation( String animation ) */, init4, sender, "death2", 0);
      sender.LastTickedAction = 23/* StartAnimation( String animation ) */;
      init4 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         Reset4(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset4(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset4(Behave.Runtime.Tree sender)
   {if (!rst4) return;
init4 = true;sender.ResetAgent(23/* StartAnimation( String animation ) */, sender, "death2", 0);
   rst4 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
   {rst5 = true;
SetActiveComponent(5);
      // DieEffect runs as the third child of the root sequence, one Tick after Stop and the
      // animation have finished.
      Behave.Runtime.BehaveResult result = sender.TickAgent(6/* DieEffect( ) */, init5, sender, string.Empty, 0);
      sender.LastTickedAction = 6/* DieEffect( ) */;
      init5 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         Reset5(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset5(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset5(Behave.Runtime.Tree sender)
   {if (!rst5) return;
init5 = true;sender.ResetAgent(6/* DieEffect( ) */, sender, string.Empty, 0);
   rst5 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
   {rst6 = true;
SetActiveComponent(6);
      // NotifyDeath is ticked with an empty string and 0, so a forward sees no parameters for it.
      Behave.Runtime.BehaveResult result = sender.TickAgent(19/* NotifyDeath( Animal animal ) */, init6, sender, string.Empty, 0);
      sender.LastTickedAction = 19/* NotifyDeath( Animal animal ) */;
      init6 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         Reset6(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset6(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset6(Behave.Runtime.Tree sender)
   {if (!rst6) return;
init6 = true;sender.ResetAgent(19/* NotifyDeath( Animal animal ) */, sender, string.Empty, 0);
   rst6 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
   {rst7 = true;
SetActiveComponent(7);
      // A Failure here stops the sequence before Wait and Destroy, and the next Tick begins again
      // at Stop.
      Behave.Runtime.BehaveResult result = sender.TickAgent(20/* PetLoseExperience( ) */, init7, sender, string.Empty, 0);
      sender.LastTickedAction = 20/* PetLoseExperience( ) */;
      init7 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         Reset7(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset7(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset7(Behave.Runtime.Tree sender)
   {if (!rst7) return;
init7 = true;sender.ResetAgent(20/* PetLoseExperience( ) */, sender, string.Empty, 0);
   rst7 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
   {rst8 = true;
SetActiveComponent(8);
      // The value 5 goes out as the float parameter both here and in Reset8, so the tick forward
      // and the reset forward receive the same value.
      Behave.Runtime.BehaveResult result = sender.TickAgent(29/* Wait( int time ) */, init8, sender, string.Empty, 5);
      sender.LastTickedAction = 29/* Wait( int time ) */;
      init8 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         Reset8(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset8(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset8(Behave.Runtime.Tree sender)
   {if (!rst8) return;
init8 = true;sender.ResetAgent(29/* Wait( int time ) */, sender, string.Empty, 5);
   rst8 = false;
   }
      
      
   Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
   {rst9 = true;
SetActiveComponent(9);
      // Success here makes idx0 reach 7 in Tick0, which resets the whole tree and reports Success.
      Behave.Runtime.BehaveResult result = sender.TickAgent(5/* Destroy( ) */, init9, sender, string.Empty, 0);
      sender.LastTickedAction = 5/* Destroy( ) */;
      init9 = !(result == Behave.Runtime.BehaveResult.Running);
      if (result == Behave.Runtime.BehaveResult.Success)
      {
         Reset9(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (result == Behave.Runtime.BehaveResult.Failure)
      {
         Reset9(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return result;
   }
   void Reset9(Behave.Runtime.Tree sender)
   {if (!rst9) return;
// Like the other leaf resets, this runs after the action's own Success or Failure as well as when
// the root sequence is reset.
init9 = true;sender.ResetAgent(5/* Destroy( ) */, sender, string.Empty, 0);
   rst9 = false;
   }
      
}
