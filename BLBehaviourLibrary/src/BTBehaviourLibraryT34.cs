/*
 * Runs one fixed behaviour tree for an agent. The tree is built from nested sequences, decorators
 * and five referenced subtrees, and it routes decorator and action IDs to code supplied from
 * outside. Tick and Reset store the agent and data, then enter the node methods Tick0 to Tick14
 * and Reset0 to Reset14, which keep their progress between calls in the idx, rst and init fields.
 * Each decorator node calls sender.TickAgent or sender.ResetAgent with an ID. Those methods pick a
 * delegate held in a forward field, else a typed method on BABehaviourLibrary_BehaviourImpl, else
 * the agent's own Tick or Reset. A Reset that arrives while a tick is in progress is recorded and
 * carried out when that tick returns.
 */
using Behave.Runtime;

/// <summary>
/// Node layout, as the code below builds it: Tick0 is a two-step sequence of Tick1 and the subtree
/// node Tick14. Tick1 wraps decorator 43 around sequence Tick2, whose steps are decorator 49
/// (Tick3) and the subtree node Tick13. Tick3's child Tick4 is a sequence of decorator 59 with
/// parameter 20 around ref6, then decorator 54 with parameter 20 around sequence Tick8. Tick8 runs
/// decorator 47 with 0.5 around ref10, then decorator 50 with 0.5 around ref12. The number in each
/// node name is the component index passed to SetActiveComponent.
/// </summary>
public class BTBehaviourLibraryT34 : Tree {
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, read through
    /// ActiveFloatParameter. TickAgent sets it back to 0 when it finishes, and so do the fallback
    /// paths of ResetAgent.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// Agent and data passed to Tick or Reset. Each is stored at the start of that call and set
    /// back to null at its end. While this tree is its own sender, the subtree nodes read them back
    /// through sender.ActiveAgent and sender.ActiveData.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    object activeData;

    /// <summary>
    /// Subtree for the current component. SetActiveComponent points it at ref6, ref10, ref12, ref13
    /// or ref14 for components 6, 10, 12, 13 and 14, and sets it to null for every other component.
    /// </summary>
    Tree activeReferenceTree;
    /// <summary>
    /// Index of the node method most recently entered, from 0 for Tick0 to 14 for Tick14, and -1
    /// until the first tick. It is not cleared when a tick ends, so after Tick returns it names the
    /// last node visited.
    /// </summary>
    int activeComponent;
    /// <summary>
    /// ID of the TickAgent or ResetAgent call in progress, and -1 outside those calls. The string
    /// parameter below follows the same pattern with string.Empty as its idle value.
    /// </summary>
    int activeID;
    string activeStringParameter;
    /// <summary>
    /// activeContext is exposed as an int through ActiveContext and put back to Unknown by Reset.
    /// The two last-ticked fields are written through the LastTickedAction and LastTickedDecorator
    /// setters, which also copy the value into lastTicked.
    /// </summary>
    BLBehaviourLibrary.ContextType activeContext;
    BLBehaviourLibrary.ActionType lastTickedAction;
    BLBehaviourLibrary.DecoratorType lastTickedDecorator;

    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick, reported by LastTickTime.
    /// </summary>
    float lastTickTime;
    int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick is running the root. Reset checks it and, when it is set,
    /// only raises resetRequest; Tick then performs the stored reset after clearing tickActive.
    /// </summary>
    bool tickActive;
    bool resetRequest;

    /// <summary>
    /// Last init flag passed to TickAgent, reported by TickInit. Unlike activeID, it is left as it
    /// is when TickAgent returns.
    /// </summary>
    bool init;

    /// <summary>
    /// Three delegate slots for each of the 19 routed IDs. Slots whose names start with AI or DI
    /// run on the init step of TickAgent, AT or DT run on every tick, and AR or DR run in
    /// ResetAgent. All start null, and while a slot is null TickAgent and ResetAgent fall back to
    /// the agent. The Set*Forward methods assign them, and ResetForwards passes each one to
    /// Resources.ClearDelegate.
    /// </summary>
    Behave.Runtime.TickForward AIFStop = null;
    Behave.Runtime.TickForward ATFStop = null;
    Behave.Runtime.ResetForward ARFStop = null;
    Behave.Runtime.TickForward AIFWait = null;
    Behave.Runtime.TickForward ATFWait = null;
    Behave.Runtime.ResetForward ARFWait = null;
    Behave.Runtime.TickForward AIFStartAnimation = null;
    Behave.Runtime.TickForward ATFStartAnimation = null;
    Behave.Runtime.ResetForward ARFStartAnimation = null;
    Behave.Runtime.TickForward AIFRandomRotate = null;
    Behave.Runtime.TickForward ATFRandomRotate = null;
    Behave.Runtime.ResetForward ARFRandomRotate = null;
    Behave.Runtime.TickForward AIFWalkRandomDir = null;
    Behave.Runtime.TickForward ATFWalkRandomDir = null;
    Behave.Runtime.ResetForward ARFWalkRandomDir = null;
    Behave.Runtime.TickForward AIFSeekTarget = null;
    Behave.Runtime.TickForward ATFSeekTarget = null;
    Behave.Runtime.ResetForward ARFSeekTarget = null;
    Behave.Runtime.TickForward AIFAttack = null;
    Behave.Runtime.TickForward ATFAttack = null;
    Behave.Runtime.ResetForward ARFAttack = null;
    Behave.Runtime.TickForward AIFEvadeTarget = null;
    Behave.Runtime.TickForward ATFEvadeTarget = null;
    Behave.Runtime.ResetForward ARFEvadeTarget = null;
    Behave.Runtime.TickForward AIFDieEffect = null;
    Behave.Runtime.TickForward ATFDieEffect = null;
    Behave.Runtime.ResetForward ARFDieEffect = null;
    Behave.Runtime.TickForward AIFNotifyDeath = null;
    Behave.Runtime.TickForward ATFNotifyDeath = null;
    Behave.Runtime.ResetForward ARFNotifyDeath = null;
    Behave.Runtime.TickForward AIFAdjustExperience = null;
    Behave.Runtime.TickForward ATFAdjustExperience = null;
    Behave.Runtime.ResetForward ARFAdjustExperience = null;
    Behave.Runtime.TickForward AIFDestroy = null;
    Behave.Runtime.TickForward ATFDestroy = null;
    Behave.Runtime.ResetForward ARFDestroy = null;
    /// <summary>
    /// The D-prefixed slots belong to IDs 37, 43, 59, 54, 47, 50 and 49, which TickAgent routes to
    /// the agent's *Decorator methods. Of these, this class's own nodes tick 43, 49, 59, 54, 47 and
    /// 50.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration = null;
    Behave.Runtime.TickForward DTFDuration = null;
    Behave.Runtime.ResetForward DRFDuration = null;
    Behave.Runtime.TickForward DIFWhileAlive = null;
    Behave.Runtime.TickForward DTFWhileAlive = null;
    Behave.Runtime.ResetForward DRFWhileAlive = null;
    Behave.Runtime.TickForward DIFWhileTargetNotInRange = null;
    Behave.Runtime.TickForward DTFWhileTargetNotInRange = null;
    Behave.Runtime.ResetForward DRFWhileTargetNotInRange = null;
    Behave.Runtime.TickForward DIFWhileTargetInRange = null;
    Behave.Runtime.TickForward DTFWhileTargetInRange = null;
    Behave.Runtime.ResetForward DRFWhileTargetInRange = null;
    Behave.Runtime.TickForward DIFWhileHealth = null;
    Behave.Runtime.TickForward DTFWhileHealth = null;
    Behave.Runtime.ResetForward DRFWhileHealth = null;
    Behave.Runtime.TickForward DIFWhileNotHealth = null;
    Behave.Runtime.TickForward DTFWhileNotHealth = null;
    Behave.Runtime.ResetForward DRFWhileNotHealth = null;
    Behave.Runtime.TickForward DIFWhileNotCreative = null;
    Behave.Runtime.TickForward DTFWhileNotCreative = null;
    Behave.Runtime.ResetForward DRFWhileNotCreative = null;

    /// <summary>
    /// Step positions of the sequences Tick0, Tick2, Tick4 and Tick8. A value of 0 runs the first
    /// step and 1 runs the second; any other value makes the sequence reset itself and report
    /// Success.
    /// </summary>
    int idx0;
    /// <summary>
    /// Each rstN is set when TickN runs and cleared by ResetN. As a result, resetting a node that
    /// has not run since its last reset does nothing: no ResetAgent call is made and no subtree
    /// reset is forwarded.
    /// </summary>
    bool rst0;
    bool rst1;
    int idx2;
    bool rst2;
    bool rst3;
    int idx4;
    bool rst4;
    bool rst5;
    bool rst6;
    bool rst7;
    int idx8;
    bool rst8;
    bool rst9;
    bool rst10;
    bool rst11;
    bool rst12;
    bool rst13;
    bool rst14;

    /// <summary>
    /// Each initN stays true until decorator node N has returned Running once. It is passed as the
    /// init argument of TickAgent, so the decorator's init handler runs only on the first tick
    /// after construction or after ResetN sets the flag back to true.
    /// </summary>
    bool init1 = true;
    bool init3 = true;
    bool init5 = true;
    /// <summary>
    /// One subtree instance per node, each built with its parameterless constructor. Tick6 and
    /// Reset6 drive this one with the sender, agent and data of the current call.
    /// </summary>
    BTBehaviourLibraryT38 ref6 = new BTBehaviourLibraryT38();
    bool init7 = true;
    bool init9 = true;
    /// <summary>
    /// Subtree driven by Tick10 and Reset10, under decorator 47.
    /// </summary>
    BTBehaviourLibraryT35 ref10 = new BTBehaviourLibraryT35();
    bool init11 = true;
    /// <summary>
    /// Subtree driven by Tick12 and Reset12, under decorator 50.
    /// </summary>
    BTBehaviourLibraryT37 ref12 = new BTBehaviourLibraryT37();
    /// <summary>
    /// A second BTBehaviourLibraryT38 instance, used by Tick13. It keeps its own progress, apart
    /// from ref6.
    /// </summary>
    BTBehaviourLibraryT38 ref13 = new BTBehaviourLibraryT38();
    /// <summary>
    /// Subtree driven by Tick14, the last step of the root sequence.
    /// </summary>
    BTBehaviourLibraryT36 ref14 = new BTBehaviourLibraryT36();

    /// <summary>
    /// Constructor used with a given agent. It fills the active fields with their idle values (-1,
    /// empty, Unknown), then calls Core.Init and base.Init(agent). When reflectAgent is true, it
    /// also passes the agent to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryT34 (Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

        Core.Init();
        if (resetRequest) {}

        base.Init(agent);

        if (reflectAgent) ReflectForwards((object)agent);
    }

    /// <summary>
    /// Any IAgent gets its forwards reflected.
    /// </summary>
    internal BTBehaviourLibraryT34 (Behave.Runtime.IAgent agent) : this(agent, true) {}

    /// <summary>
    /// A BABehaviourLibrary_BehaviourImpl agent skips reflection. TickAgent and ResetAgent still
    /// reach its typed Init, Tick and Reset methods directly whenever no forward delegate is set
    /// for an ID.
    /// </summary>
    internal BTBehaviourLibraryT34 (BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent, false) {}

    /// <summary>
    /// Builds the tree without an agent. It sets the same idle values and calls Core.Init, but
    /// calls neither base.Init nor ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryT34 () {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

        Core.Init();
    }

    /// <summary>
    /// The enum whose values are cast into lastTickedAction.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }

    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// The setter casts any int to ContextType without a range check, so numbers outside the enum
    /// are stored as they are.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
    public override float Frequency { get { return 5f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Setting LastTickedAction or LastTickedDecorator also overwrites lastTicked with the same
    /// number, so LastTicked reports whichever was set most recently. The decorator nodes Tick1,
    /// Tick3, Tick5, Tick7, Tick9 and Tick11 set LastTickedDecorator on the sender after each
    /// TickAgent call.
    /// </summary>
    public override int LastTickedAction { get {
        return (int)lastTickedAction;
    } set {
        lastTickedAction = (BLBehaviourLibrary.ActionType)value;
        lastTicked = (int)lastTickedAction;
    } }
    public override int LastTickedDecorator { get {
        return (int)lastTickedDecorator;
    } set {
        lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
        lastTicked = (int)lastTickedDecorator;
    } }
    public override float LastTickTime { get { return lastTickTime; } }
    /// <summary>
    /// Fixed tree name, also returned by ToString.
    /// </summary>
    public override string Name { get { return "MOB/SpiderBehaviour"; } }
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 562; } }

    public override bool DebugAvailable { get { return false; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Always reads true; assignments are ignored.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }

    /// <summary>
    /// Records the component index and keeps ActiveReferenceTree pointing at the subtree that
    /// component ticks. For example, SetActiveComponent(10) at the start of Tick10 selects ref10,
    /// and the SetActiveComponent(11) in Tick11 sets it back to null.
    /// </summary>
    void SetActiveComponent (int id) {
        activeComponent = id;
        switch(id) {
            case 6: activeReferenceTree = ref6; break;
            case 10: activeReferenceTree = ref10; break;
            case 12: activeReferenceTree = ref12; break;
            case 13: activeReferenceTree = ref13; break;
            case 14: activeReferenceTree = ref14; break;
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// Entry point for one tick. It stores the agent, data and current time, runs the root sequence
    /// Tick0 with the given sender, then clears agent and data. The nodes pass this sender, not
    /// this tree, to TickAgent, ResetAgent and the subtrees, so decorator IDs go to whichever tree
    /// is passed as sender.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick ( Behave.Runtime.IAgent agent , Tree sender , object data ) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Taken before any node runs, so every handler ticked in this call sees the same
        // LastTickTime.
        lastTickTime = Behave.Runtime.Resources.Time;
        // Agent and data must be stored before Tick0, because the subtree nodes read them back
        // through sender.ActiveAgent and sender.ActiveData when sender is this tree.
        Behave.Runtime.BehaveResult result = Tick0( sender );
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset call made while Tick0 was running only set resetRequest, and it is carried out
        // here, after tickActive is false. Deferring it means node state is not cleared under the
        // running tick. The result of this tick is still returned to the caller.
        if (resetRequest) Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Clears the whole tree's progress by running Reset0 with the given agent and data in place,
    /// then sets the last-ticked action, the last-ticked decorator and the context back to Unknown.
    /// Reset0 itself does nothing if the root has not run since its last reset, but the Unknown
    /// values are written either way.
    /// </summary>
    public override void Reset ( Behave.Runtime.IAgent agent , Tree sender , object data ) {
        // During a tick only the flag is set; Tick calls Reset again once Tick0 has returned.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        // Clearing the flag first means a deferred reset runs once, even though Tick calls this
        // method with resetRequest still set.
        resetRequest = false;
        // Agent and data must be in place before Reset0, since Reset6, Reset10, Reset12, Reset13
        // and Reset14 read them back through the sender.
        activeAgent = agent;
        activeData = data;
        Reset0( sender );
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs the handler for one action or decorator ID and returns its result. Every known ID
    /// follows the same order. On an init step it calls the init delegate, or, when none is set and
    /// the sender's agent is a BABehaviourLibrary_BehaviourImpl, that agent's typed Init method; a
    /// Running result there ends the call with Running. Otherwise the tick delegate runs, else the
    /// typed Tick method, else the agent's own Tick. An unknown ID logs an error and fails.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent ( int id , bool init , Tree sender , string stringParameter , float floatParameter ) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;

        // The ID and parameters are kept in fields while the handler runs, readable through
        // ActiveID, ActiveStringParameter and ActiveFloatParameter. The finalize label sets them
        // back to -1, empty and 0. The init parameter shadows the field, so this.init is used to
        // store it for TickInit.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id) {
            // ID 34, the Wait slots and methods. Every case below repeats this exact shape with
            // its own slots and methods; only the names change.
            case 34: {
                if (init) {
                    // A set init delegate replaces the typed Init method, so the two are never
                    // both called on one init step.
                    if (AIFWait != null) {
                        // Only Running from the init step counts. Success or Failure from it falls
                        // through, and the tick handler runs in the same call. For example, if
                        // AIFWait returns Success, ATFWait then runs and its result is returned.
                        if (AIFWait(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                // The tick delegate takes priority over the agent's typed Tick method.
                if (ATFWait != null) {
                    result = ATFWait(sender);
                    goto finalize;
                }

                // Typed fallback for BABehaviourLibrary_BehaviourImpl agents. Any other agent gets
                // its generic Tick below, with the same sender.
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 29, routed to the Stop slots and the InitStopAction and TickStopAction methods.
            case 29: {
                if (init) {
                    if (AIFStop != null) {
                        if (AIFStop(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFStop != null) {
                    result = ATFStop(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 27, routed to the StartAnimation slots and methods.
            case 27: {
                if (init) {
                    if (AIFStartAnimation != null) {
                        if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFStartAnimation != null) {
                    result = ATFStartAnimation(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 22, routed to the RandomRotate slots and methods.
            case 22: {
                if (init) {
                    if (AIFRandomRotate != null) {
                        if (AIFRandomRotate(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFRandomRotate != null) {
                    result = ATFRandomRotate(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 35, routed to the WalkRandomDir slots and methods.
            case 35: {
                if (init) {
                    if (AIFWalkRandomDir != null) {
                        if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFWalkRandomDir != null) {
                    result = ATFWalkRandomDir(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 24, routed to the SeekTarget slots and methods.
            case 24: {
                if (init) {
                    if (AIFSeekTarget != null) {
                        if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFSeekTarget != null) {
                    result = ATFSeekTarget(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 3, routed to the Attack slots and methods.
            case 3: {
                if (init) {
                    if (AIFAttack != null) {
                        if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFAttack != null) {
                    result = ATFAttack(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 11, routed to the EvadeTarget slots and methods.
            case 11: {
                if (init) {
                    if (AIFEvadeTarget != null) {
                        if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFEvadeTarget != null) {
                    result = ATFEvadeTarget(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 8, routed to the DieEffect slots and methods.
            case 8: {
                if (init) {
                    if (AIFDieEffect != null) {
                        if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFDieEffect != null) {
                    result = ATFDieEffect(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 19, routed to the NotifyDeath slots and methods.
            case 19: {
                if (init) {
                    if (AIFNotifyDeath != null) {
                        if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFNotifyDeath != null) {
                    result = ATFNotifyDeath(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 1, routed to the AdjustExperience slots and methods.
            case 1: {
                if (init) {
                    if (AIFAdjustExperience != null) {
                        if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFAdjustExperience != null) {
                    result = ATFAdjustExperience(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 7, routed to the Destroy slots and methods; this is the last of the action IDs.
            case 7: {
                if (init) {
                    if (AIFDestroy != null) {
                        if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (ATFDestroy != null) {
                    result = ATFDestroy(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 37 is the first decorator case and is routed to the Duration slots and the
            // *Decorator methods. None of this class's own nodes tick it.
            case 37: {
                if (init) {
                    if (DIFDuration != null) {
                        if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (DTFDuration != null) {
                    result = DTFDuration(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 43, routed to the WhileAlive slots and methods. Tick1 ticks it with init1, an
            // empty string and 0, and Reset1 resets it.
            case 43: {
                if (init) {
                    if (DIFWhileAlive != null) {
                        if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (DTFWhileAlive != null) {
                    result = DTFWhileAlive(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 59, routed to the WhileTargetNotInRange slots and methods. Tick5 and Reset5 use
            // it with float parameter 20.
            case 59: {
                if (init) {
                    if (DIFWhileTargetNotInRange != null) {
                        if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (DTFWhileTargetNotInRange != null) {
                    result = DTFWhileTargetNotInRange(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 54, routed to the WhileTargetInRange slots and methods. Tick7 and Reset7 use it
            // with float parameter 20.
            case 54: {
                if (init) {
                    if (DIFWhileTargetInRange != null) {
                        if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (DTFWhileTargetInRange != null) {
                    result = DTFWhileTargetInRange(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 47, routed to the WhileHealth slots and methods. Tick9 and Reset9 use it with
            // float parameter 0.5.
            case 47: {
                if (init) {
                    if (DIFWhileHealth != null) {
                        if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (DTFWhileHealth != null) {
                    result = DTFWhileHealth(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 50, routed to the WhileNotHealth slots and methods. Tick11 and Reset11 use it
            // with float parameter 0.5.
            case 50: {
                if (init) {
                    if (DIFWhileNotHealth != null) {
                        if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (DTFWhileNotHealth != null) {
                    result = DTFWhileNotHealth(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // ID 49, routed to the WhileNotCreative slots and methods. Tick3 and Reset3 use it
            // with float parameter 0.
            case 49: {
                if (init) {
                    if (DIFWhileNotCreative != null) {
                        if (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == Behave.Runtime.BehaveResult.Running) {
                            result = Behave.Runtime.BehaveResult.Running;
                            goto finalize;
                        }
                    }
                }
                if (DTFWhileNotCreative != null) {
                    result = DTFWhileNotCreative(sender);
                    goto finalize;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
                    goto finalize;
                }

                result = sender.ActiveAgent.Tick(sender);
                goto finalize;
            }
            // For an unknown ID, an error naming the ID is logged and Failure is returned. The
            // decorator nodes in this class treat that like any failed decorator: they reset and
            // report Success to their parent.
            default: {
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id );
                result = Behave.Runtime.BehaveResult.Failure;
                goto finalize;
            }
        }

        // Every case jumps here, so the active ID and parameters are cleared whatever path
        // produced the result.
        finalize:
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Resets the handler for one ID. If a reset delegate is set, it is the only thing called.
    /// Otherwise a BABehaviourLibrary_BehaviourImpl agent gets its typed Reset method, and then the
    /// generic Reset is called for every agent as well. This differs from TickAgent, where the
    /// typed path replaces the generic one. An unknown ID gets only the generic Reset, and no error
    /// is logged.
    /// </summary>
    public override void ResetAgent ( int id , Tree sender , string stringParameter , float floatParameter ) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id) {
            case 34: {
                // On the delegate path only activeID is put back to -1. activeStringParameter and
                // activeFloatParameter keep this call's values until the next TickAgent or
                // ResetAgent writes them.
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }

                // The typed reset runs first, and the generic agent Reset follows on the next line
                // in all cases on this path.
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 29, the Stop reset slot and ResetStopAction; same shape as ID 34.
            case 29: {
                if (ARFStop != null) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 27, the StartAnimation reset slot and method.
            case 27: {
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 22, the RandomRotate reset slot and method.
            case 22: {
                if (ARFRandomRotate != null) {
                    ARFRandomRotate(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 35, the WalkRandomDir reset slot and method.
            case 35: {
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 24, the SeekTarget reset slot and method.
            case 24: {
                if (ARFSeekTarget != null) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 3, the Attack reset slot and method.
            case 3: {
                if (ARFAttack != null) {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 11, the EvadeTarget reset slot and method.
            case 11: {
                if (ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 8, the DieEffect reset slot and method.
            case 8: {
                if (ARFDieEffect != null) {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 19, the NotifyDeath reset slot and method.
            case 19: {
                if (ARFNotifyDeath != null) {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 1, the AdjustExperience reset slot and method.
            case 1: {
                if (ARFAdjustExperience != null) {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 7, the Destroy reset slot and method.
            case 7: {
                if (ARFDestroy != null) {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 37, the Duration decorator reset; the decorator IDs follow the same shape as the
            // actions.
            case 37: {
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 43, called from Reset1 with float 0.
            case 43: {
                if (DRFWhileAlive != null) {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 59, called from Reset5 with float 20.
            case 59: {
                if (DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 54, called from Reset7 with float 20.
            case 54: {
                if (DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 47, called from Reset9 with float 0.5.
            case 47: {
                if (DRFWhileHealth != null) {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 50, called from Reset11 with float 0.5.
            case 50: {
                if (DRFWhileNotHealth != null) {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // ID 49, called from Reset3 with float 0.
            case 49: {
                if (DRFWhileNotCreative != null) {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);

                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
            // Unknown IDs still reach the agent's generic Reset, and the active fields are cleared
            // as on the fallback paths.
            default: {
                sender.ActiveAgent.Reset(sender);
                activeID = -1;
                activeStringParameter = string.Empty;
                activeFloatParameter = 0.0f;
                return;
            }
        }
    }

    /// <summary>
    /// Stores an init delegate for a known ID and returns true. Any other ID leaves every slot
    /// untouched and returns false. Passing null empties the slot, so TickAgent goes back to the
    /// agent's typed Init method for that ID.
    /// </summary>
    public override bool SetInitForward ( int id , Behave.Runtime.TickForward init ) {
        switch (id) {
            case 34: {
                AIFWait = init;
                return true;
            }
            case 29: {
                AIFStop = init;
                return true;
            }
            case 27: {
                AIFStartAnimation = init;
                return true;
            }
            case 22: {
                AIFRandomRotate = init;
                return true;
            }
            case 35: {
                AIFWalkRandomDir = init;
                return true;
            }
            case 24: {
                AIFSeekTarget = init;
                return true;
            }
            case 3: {
                AIFAttack = init;
                return true;
            }
            case 11: {
                AIFEvadeTarget = init;
                return true;
            }
            case 8: {
                AIFDieEffect = init;
                return true;
            }
            case 19: {
                AIFNotifyDeath = init;
                return true;
            }
            case 1: {
                AIFAdjustExperience = init;
                return true;
            }
            case 7: {
                AIFDestroy = init;
                return true;
            }
            case 37: {
                DIFDuration = init;
                return true;
            }
            case 43: {
                DIFWhileAlive = init;
                return true;
            }
            case 59: {
                DIFWhileTargetNotInRange = init;
                return true;
            }
            case 54: {
                DIFWhileTargetInRange = init;
                return true;
            }
            case 47: {
                DIFWhileHealth = init;
                return true;
            }
            case 50: {
                DIFWhileNotHealth = init;
                return true;
            }
            case 49: {
                DIFWhileNotCreative = init;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same ID-to-slot mapping for tick delegates, which TickAgent calls after the init step. It
    /// returns false for IDs this class does not route.
    /// </summary>
    public override bool SetTickForward ( int id , Behave.Runtime.TickForward tick ) {
        switch (id) {
            case 34: {
                ATFWait = tick;
                return true;
            }
            case 29: {
                ATFStop = tick;
                return true;
            }
            case 27: {
                ATFStartAnimation = tick;
                return true;
            }
            case 22: {
                ATFRandomRotate = tick;
                return true;
            }
            case 35: {
                ATFWalkRandomDir = tick;
                return true;
            }
            case 24: {
                ATFSeekTarget = tick;
                return true;
            }
            case 3: {
                ATFAttack = tick;
                return true;
            }
            case 11: {
                ATFEvadeTarget = tick;
                return true;
            }
            case 8: {
                ATFDieEffect = tick;
                return true;
            }
            case 19: {
                ATFNotifyDeath = tick;
                return true;
            }
            case 1: {
                ATFAdjustExperience = tick;
                return true;
            }
            case 7: {
                ATFDestroy = tick;
                return true;
            }
            case 37: {
                DTFDuration = tick;
                return true;
            }
            case 43: {
                DTFWhileAlive = tick;
                return true;
            }
            case 59: {
                DTFWhileTargetNotInRange = tick;
                return true;
            }
            case 54: {
                DTFWhileTargetInRange = tick;
                return true;
            }
            case 47: {
                DTFWhileHealth = tick;
                return true;
            }
            case 50: {
                DTFWhileNotHealth = tick;
                return true;
            }
            case 49: {
                DTFWhileNotCreative = tick;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same ID-to-slot mapping for reset delegates, used only by ResetAgent. It returns false for
    /// IDs this class does not route.
    /// </summary>
    public override bool SetResetForward ( int id , Behave.Runtime.ResetForward reset ) {
        switch (id) {
            case 34: {
                ARFWait = reset;
                return true;
            }
            case 29: {
                ARFStop = reset;
                return true;
            }
            case 27: {
                ARFStartAnimation = reset;
                return true;
            }
            case 22: {
                ARFRandomRotate = reset;
                return true;
            }
            case 35: {
                ARFWalkRandomDir = reset;
                return true;
            }
            case 24: {
                ARFSeekTarget = reset;
                return true;
            }
            case 3: {
                ARFAttack = reset;
                return true;
            }
            case 11: {
                ARFEvadeTarget = reset;
                return true;
            }
            case 8: {
                ARFDieEffect = reset;
                return true;
            }
            case 19: {
                ARFNotifyDeath = reset;
                return true;
            }
            case 1: {
                ARFAdjustExperience = reset;
                return true;
            }
            case 7: {
                ARFDestroy = reset;
                return true;
            }
            case 37: {
                DRFDuration = reset;
                return true;
            }
            case 43: {
                DRFWhileAlive = reset;
                return true;
            }
            case 59: {
                DRFWhileTargetNotInRange = reset;
                return true;
            }
            case 54: {
                DRFWhileTargetInRange = reset;
                return true;
            }
            case 47: {
                DRFWhileHealth = reset;
                return true;
            }
            case 50: {
                DRFWhileNotHealth = reset;
                return true;
            }
            case 49: {
                DRFWhileNotCreative = reset;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// For a non-null target, passes each of the 19 routed IDs to the base ReflectForwards along
    /// with a name stem. The stem is the same one that appears in that ID's typed methods; for
    /// example, ID 29 is paired with "StopAction", as in InitStopAction, TickStopAction and
    /// ResetStopAction. A null target is ignored.
    /// </summary>
    public override void ReflectForwards ( object target ) {
        if (target != null) {
            base.ReflectForwards(target, 29, "StopAction");
            base.ReflectForwards(target, 34, "WaitAction");
            base.ReflectForwards(target, 27, "StartAnimationAction");
            base.ReflectForwards(target, 22, "RandomRotateAction");
            base.ReflectForwards(target, 35, "WalkRandomDirAction");
            base.ReflectForwards(target, 24, "SeekTargetAction");
            base.ReflectForwards(target, 3, "AttackAction");
            base.ReflectForwards(target, 11, "EvadeTargetAction");
            base.ReflectForwards(target, 8, "DieEffectAction");
            base.ReflectForwards(target, 19, "NotifyDeathAction");
            base.ReflectForwards(target, 1, "AdjustExperienceAction");
            base.ReflectForwards(target, 7, "DestroyAction");
            base.ReflectForwards(target, 37, "DurationDecorator");
            base.ReflectForwards(target, 43, "WhileAliveDecorator");
            base.ReflectForwards(target, 59, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 47, "WhileHealthDecorator");
            base.ReflectForwards(target, 50, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 49, "WhileNotCreativeDecorator");
        }
    }

    /// <summary>
    /// Passes each of the 57 delegate slots (19 IDs times init, tick and reset) by reference to
    /// Resources.ClearDelegate together with target. Passing by reference allows the field itself
    /// to be replaced.
    /// </summary>
    public override void ResetForwards ( object target ) {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFRandomRotate, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFRandomRotate, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFRandomRotate, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
    }

    /// <summary>
    /// Root sequence. It runs the step selected by idx0, Tick1 first and then Tick14. When a step
    /// succeeds, idx0 moves on and Running is returned, so the next step waits for the next Tick.
    /// Failure of either step resets the sequence and fails it. Trace: with idx0 at 0, Tick1
    /// succeeds, idx0 becomes 1 and Running is returned. On the next Tick, Tick14 succeeds, idx0
    /// becomes 2, and Reset0 runs before Success is returned.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0 ( Tree sender ) {
        // Marks the root as run, so that Reset0 is no longer a no-op.
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch (idx0) {
            case 0: {
                result = Tick1(sender);
                break;
            }
            case 1: {
                result = Tick14(sender);
                break;
            }
            // An idx0 outside 0..1 is treated as a finished sequence: it is reset and reported as
            // Success without ticking any step.
            default: {
                Reset0( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                ++idx0;
                if (idx0 >= 2) {
                    Reset0( sender );
                    return Behave.Runtime.BehaveResult.Success;
                }
                if (idx0 - 1 == 1) return Tick0(sender); // Tick instantly
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset0( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        // Running from the current step passes up unchanged and idx0 stays where it is, so the
        // same step runs again on the next tick.
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Puts the root sequence back on its first step and resets both steps, Tick1's subtree before
    /// Tick14's. It does nothing when the root has not run since its last reset.
    /// </summary>
    void Reset0 ( Tree sender ) {
        if (!rst0) return;
        idx0 = 0;
        Reset1( sender );
        Reset14( sender );
        rst0 = false;
    }

    /// <summary>
    /// Decorator node for ID 43 around sequence Tick2, and the decorator's result chooses the path.
    /// On Success the child is ticked, and the child's finish becomes this node's finish. On
    /// Failure the node resets and returns Success, so the root moves on. On Running the child is
    /// still ticked, but a finished child only restarts while the node keeps returning Running.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1 ( Tree sender ) {
        rst1 = true;
        SetActiveComponent(1);
        // init1 is true only on the first tick after construction or after Reset1, so the
        // decorator's init handler runs once per activation.
        Behave.Runtime.BehaveResult result = sender.TickAgent(43, init1, sender, string.Empty, 0.0f);
        // Recorded on the sender after the call, so the value survives the fields that TickAgent
        // clears at finalize.
        sender.LastTickedDecorator = 43;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch (Tick2(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset1( sender );
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset1( sender );
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                // Both decorator and child are still going; later ticks pass init as false.
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            // Example: if TickAgent(43) fails on the first tick, Reset1 sends ResetAgent(43) and
            // resets Tick2, then Tick1 reports Success. Tick0 advances idx0 to 1, and the next
            // Tick runs Tick14.
            case Behave.Runtime.BehaveResult.Failure: {
                Reset1( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Reached when the decorator returned Running; the child is ticked in the same call.
        switch (Tick2(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure: {
                // A child that has finished is cleared, so the next tick starts it from its first
                // step while the decorator keeps running.
                Reset2( sender );
                break;
            }
        }
        init1 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Puts the decorator back into its init state and resets its handler through the sender before
    /// resetting the child, and only if Tick1 has run since the last reset.
    /// </summary>
    void Reset1 ( Tree sender ) {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent( 43 , sender, string.Empty, 0.0f );
        Reset2( sender );
        rst1 = false;
    }

    /// <summary>
    /// Sequence of decorator node Tick3 and subtree node Tick13, with the same index handling as
    /// Tick0. Trace: Tick3 succeeds, idx2 becomes 1 and Running is returned. Next time, Tick13
    /// succeeds, idx2 becomes 2, and Reset2 runs before Success is returned. A Failure from either
    /// step resets the sequence and fails it.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2 ( Tree sender ) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result;
        switch (idx2) {
            case 0: {
                result = Tick3(sender);
                break;
            }
            case 1: {
                result = Tick13(sender);
                break;
            }
            default: {
                Reset2( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                ++idx2;
                if (idx2 >= 2) {
                    Reset2( sender );
                    return Behave.Runtime.BehaveResult.Success;
                }
                // The second step waits for the next tick rather than running in this call.
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset2( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset2 ( Tree sender ) {
        if (!rst2) return;
        idx2 = 0;
        Reset3( sender );
        Reset13( sender );
        rst2 = false;
    }

    /// <summary>
    /// Decorator node for ID 49 around sequence Tick4, handled in the same three ways as Tick1. If
    /// TickAgent(49) fails, the node resets and returns Success, so Tick2 moves on to Tick13 on the
    /// next tick.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3 ( Tree sender ) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(49, init3, sender, string.Empty, 0.0f);
        sender.LastTickedDecorator = 49;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch (Tick4(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset3( sender );
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset3( sender );
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset3( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (Tick4(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure: {
                Reset4( sender );
                break;
            }
        }
        init3 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the ID 49 handler and then the Tick4 sequence, only if Tick3 has run since the last
    /// reset.
    /// </summary>
    void Reset3 ( Tree sender ) {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent( 49 , sender, string.Empty, 0.0f );
        Reset4( sender );
        rst3 = false;
    }

    /// <summary>
    /// Sequence of decorator nodes Tick5 and Tick7. Tick5 reports Success both when its subtree
    /// succeeds and when decorator 59 fails, and either way Tick7 runs on the following tick. A
    /// Failure of either step fails Tick4, and that failure ends Tick3 with Failure.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4 ( Tree sender ) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result;
        switch (idx4) {
            case 0: {
                result = Tick5(sender);
                break;
            }
            case 1: {
                result = Tick7(sender);
                break;
            }
            default: {
                Reset4( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                ++idx4;
                if (idx4 >= 2) {
                    Reset4( sender );
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset4( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Puts the sequence back on its first step and resets both decorator nodes.
    /// </summary>
    void Reset4 ( Tree sender ) {
        if (!rst4) return;
        idx4 = 0;
        Reset5( sender );
        Reset7( sender );
        rst4 = false;
    }

    /// <summary>
    /// Decorator node for ID 59 around the subtree node Tick6. During the call, the handler can
    /// read the value 20 through ActiveFloatParameter, and Reset5 passes the same 20 to ResetAgent.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5 ( Tree sender ) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent(59, init5, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 59;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch (Tick6(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset5( sender );
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset5( sender );
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset5( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (Tick6(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure: {
                Reset6( sender );
                break;
            }
        }
        init5 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the ID 59 handler with the same parameter 20, then ref6, only if Tick5 has run since
    /// the last reset.
    /// </summary>
    void Reset5 ( Tree sender ) {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent( 59 , sender, string.Empty, 20f );
        Reset6( sender );
        rst5 = false;
    }

    /// <summary>
    /// Ticks ref6 with the sender's agent and data. Success or Failure resets ref6 and is passed up
    /// unchanged; any other result is reported as Running.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6 ( Tree sender ) {
        rst6 = true;
        SetActiveComponent(6);
        // ref6 receives the same sender that this node's parent decorator uses for its TickAgent
        // calls.
        Behave.Runtime.BehaveResult result = ref6.Tick( sender.ActiveAgent , sender , (object)sender.ActiveData );
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset6( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset6( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref6 only if Tick6 has run since the last reset, using the agent and data currently
    /// on the sender.
    /// </summary>
    void Reset6 ( Tree sender ) {
        if (!rst6) return;
        ref6.Reset( sender.ActiveAgent , sender , (object)sender.ActiveData );
        rst6 = false;
    }

    /// <summary>
    /// Decorator node for ID 54 with parameter 20 around sequence Tick8, with the same three-way
    /// handling as Tick1. Because Tick4 ticks it only after Tick5 has succeeded, a failing
    /// decorator 54 makes Tick4, and so the whole Tick4 sequence, succeed.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7 ( Tree sender ) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent(54, init7, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 54;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch (Tick8(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset7( sender );
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset7( sender );
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset7( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (Tick8(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure: {
                Reset8( sender );
                break;
            }
        }
        init7 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the ID 54 handler with parameter 20, then the Tick8 sequence.
    /// </summary>
    void Reset7 ( Tree sender ) {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent( 54 , sender, string.Empty, 20f );
        Reset8( sender );
        rst7 = false;
    }

    /// <summary>
    /// Sequence of decorator nodes Tick9 and Tick11, one finished step per tick. Trace: Tick9
    /// succeeds, idx8 becomes 1 and Running is returned; on the next tick Tick11 succeeds, idx8
    /// becomes 2, and Reset8 runs before Success is returned.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8 ( Tree sender ) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result;
        switch (idx8) {
            case 0: {
                result = Tick9(sender);
                break;
            }
            case 1: {
                result = Tick11(sender);
                break;
            }
            default: {
                Reset8( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                ++idx8;
                if (idx8 >= 2) {
                    Reset8( sender );
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset8( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset8 ( Tree sender ) {
        if (!rst8) return;
        idx8 = 0;
        Reset9( sender );
        Reset11( sender );
        rst8 = false;
    }

    /// <summary>
    /// Decorator node for ID 47 with parameter 0.5 around the subtree node Tick10. When the
    /// decorator fails, the node resets and succeeds, which lets Tick8 move on to Tick11.
    /// </summary>
    Behave.Runtime.BehaveResult Tick9 ( Tree sender ) {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult result = sender.TickAgent(47, init9, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 47;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch (Tick10(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset9( sender );
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset9( sender );
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init9 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset9( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (Tick10(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure: {
                Reset10( sender );
                break;
            }
        }
        init9 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the ID 47 handler with parameter 0.5, then ref10.
    /// </summary>
    void Reset9 ( Tree sender ) {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent( 47 , sender, string.Empty, 0.5f );
        Reset10( sender );
        rst9 = false;
    }

    /// <summary>
    /// Ticks ref10 with the sender's agent, data and the sender itself. Success or Failure resets
    /// ref10 and is passed up unchanged.
    /// </summary>
    Behave.Runtime.BehaveResult Tick10 ( Tree sender ) {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult result = ref10.Tick( sender.ActiveAgent , sender , (object)sender.ActiveData );
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset10( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset10( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset10 ( Tree sender ) {
        if (!rst10) return;
        ref10.Reset( sender.ActiveAgent , sender , (object)sender.ActiveData );
        rst10 = false;
    }

    /// <summary>
    /// Decorator node for ID 50 with parameter 0.5 around the subtree node Tick12, with the same
    /// three-way handling as Tick1.
    /// </summary>
    Behave.Runtime.BehaveResult Tick11 ( Tree sender ) {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult result = sender.TickAgent(50, init11, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 50;
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                switch (Tick12(sender)) {
                    case Behave.Runtime.BehaveResult.Success: {
                        Reset11( sender );
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure: {
                        Reset11( sender );
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset11( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (Tick12(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure: {
                Reset12( sender );
                break;
            }
        }
        init11 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the ID 50 handler with parameter 0.5, then ref12.
    /// </summary>
    void Reset11 ( Tree sender ) {
        if (!rst11) return;
        init11 = true;
        sender.ResetAgent( 50 , sender, string.Empty, 0.5f );
        Reset12( sender );
        rst11 = false;
    }

    /// <summary>
    /// Ticks ref12 with the sender's agent and data. Success or Failure resets ref12 and is passed
    /// up unchanged.
    /// </summary>
    Behave.Runtime.BehaveResult Tick12 ( Tree sender ) {
        rst12 = true;
        SetActiveComponent(12);
        Behave.Runtime.BehaveResult result = ref12.Tick( sender.ActiveAgent , sender , (object)sender.ActiveData );
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset12( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset12( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset12 ( Tree sender ) {
        if (!rst12) return;
        ref12.Reset( sender.ActiveAgent , sender , (object)sender.ActiveData );
        rst12 = false;
    }

    /// <summary>
    /// Second step of Tick2. It ticks ref13, a BTBehaviourLibraryT38 instance separate from ref6,
    /// so resetting one leaves the other's progress intact.
    /// </summary>
    Behave.Runtime.BehaveResult Tick13 ( Tree sender ) {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult result = ref13.Tick( sender.ActiveAgent , sender , (object)sender.ActiveData );
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset13( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset13( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset13 ( Tree sender ) {
        if (!rst13) return;
        ref13.Reset( sender.ActiveAgent , sender , (object)sender.ActiveData );
        rst13 = false;
    }

    /// <summary>
    /// Second step of the root sequence, reached only after Tick1 has reported Success. Its Success
    /// completes the root and resets the whole tree through Reset0, and its Failure fails the root.
    /// </summary>
    Behave.Runtime.BehaveResult Tick14 ( Tree sender ) {
        rst14 = true;
        SetActiveComponent(14);
        Behave.Runtime.BehaveResult result = ref14.Tick( sender.ActiveAgent , sender , (object)sender.ActiveData );
        switch (result) {
            case Behave.Runtime.BehaveResult.Success: {
                Reset14( sender );
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure: {
                Reset14( sender );
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Called from Reset0 after Reset1. It resets ref14 only if Tick14 has run since the last
    /// reset.
    /// </summary>
    void Reset14 ( Tree sender ) {
        if (!rst14) return;
        ref14.Reset( sender.ActiveAgent , sender , (object)sender.ActiveData );
        rst14 = false;
    }

}
