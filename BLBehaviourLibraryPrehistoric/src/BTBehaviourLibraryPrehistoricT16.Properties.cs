/*
 * Exposes the tree's runtime state to the Behave runtime through overridden properties and drives
 * the tree from outside. Tick publishes the agent, the data and the time, runs the root component,
 * and then clears them. Reset is deferred when it arrives during a tick. SetActiveComponent keeps
 * ActiveComponent and ActiveReferenceTree in step as components run.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricT16 : Tree
{
  public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
  public override bool TickActive { get { return tickActive; } }
  public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
  public override float Frequency { get { return 3f; } }
  public override int ActiveID { get { return activeID; } }
  public override string ActiveStringParameter { get { return activeStringParameter; } }
  public override float ActiveFloatParameter { get { return activeFloatParameter; } }
  public override IAgent ActiveAgent { get { return activeAgent; } }
  public override object ActiveData { get { return activeData; } }
  public override int LastTicked { get { return lastTicked; } }
  /// <summary>
  /// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
  /// LastTicked holds the id of whichever one was set most recently.
  /// </summary>
  public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
  public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
  public override float LastTickTime { get { return lastTickTime; } }
  public override string Name { get { return @"FLYING/EldriarAttack";} }
  public override string ToString() { return Name; }
  public override int ActiveComponent { get { return activeComponent; } }
  public override bool TickInit { get { return init; } }
  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
  public override int DataSize { get { return 189; } }
  public override bool DebugAvailable { get { return false; } }
  public override byte[] AssetData { get { return null; } }
  public override bool Plugged { get { return true; } set { } }

  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    switch (id)
    {
      case 17: activeReferenceTree = ref17; break;
      default: activeReferenceTree = null; break;
    }
  }

  // Ticking and reset methods
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    // While tickActive is set, Reset only records a request, so components still on the call stack
    // are not rewound.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Resources.Time;
    BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A reset requested during the tick runs here, after the agent and data are cleared, with the
    // same arguments Tick received.
    if (resetRequest) Reset(agent, sender, data);
    return result;
  }

  public override void Reset(IAgent agent, Tree sender, object data)
  {
    // Example: agent code calls Reset from inside an action, so resetRequest is set, and Tick
    // performs the reset after Tick0 returns.
    if (tickActive)
    {
      resetRequest = true;
      return;
    }
    resetRequest = false;
    activeAgent = agent;
    activeData = data;
    Reset0(sender);
    activeData = null;
    activeAgent = null;
    lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  }
}
