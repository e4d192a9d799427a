/*
 * Holds the tree's state and builds the tree. The fields track the node being run and its
 * parameters, and the delegates bound per node id. For each component they also hold the sequence
 * index, the init flag and the rst flag that the component methods read. The agent constructor
 * clears the active markers, calls Init with the agent, and by default passes the agent to
 * ReflectForwards.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricT16 : Tree
{
  // Variables declarations
  private float activeFloatParameter;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  private float lastTickTime;
  private int activeComponent = -1;
  private int activeID = -1;
  private int lastTicked;
  private bool tickActive;
  private string activeStringParameter = string.Empty;
  private bool resetRequest;
  private bool init;
  private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
  private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;


  // Delegates declarations
  private TickForward AIFFly;
  private TickForward ATFFly;
  private ResetForward ARFFly;
  private TickForward AIFStop;
  private TickForward ATFStop;
  private ResetForward ARFStop;
  private TickForward AIFStartAnimation;
  private TickForward ATFStartAnimation;
  private ResetForward ARFStartAnimation;
  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;
  private TickForward AIFJump;
  private TickForward ATFJump;
  private ResetForward ARFJump;
  private TickForward AIFWait;
  private TickForward ATFWait;
  private ResetForward ARFWait;
  private TickForward AIFAttack;
  private TickForward ATFAttack;
  private ResetForward ARFAttack;
  private TickForward AIFEnableBreath;
  private TickForward ATFEnableBreath;
  private ResetForward ARFEnableBreath;
  private TickForward DIFDuration;
  private TickForward DTFDuration;
  private ResetForward DRFDuration;
  private TickForward DIFIfRandom;
  private TickForward DTFIfRandom;
  private ResetForward DRFIfRandom;


  // Data member declarations
  private int idx0; private bool rst0;
  /// <summary>
  /// initN starts true, so a leaf's first tick passes init as true to TickAgent.
  /// </summary>
  private bool init1 = true; private bool rst1;
  private bool init2 = true; private int idx2; private bool rst2;
  private int idx3; private bool rst3;
  private bool init4 = true; private bool rst4;
  private bool init5 = true; private bool rst5;
  private bool init6 = true; private bool rst6;
  private int idx7; private bool rst7;
  private bool init8 = true; private bool rst8;
  private bool init9 = true; private bool rst9;
  private bool init10 = true; private bool rst10;
  private int idx11; private bool rst11;
  private bool init12 = true; private bool rst12;
  private bool init13 = true; private bool rst13;
  private bool init14 = true; private bool rst14;
  private bool init15 = true; private bool rst15;
  private bool init16 = true; private bool rst16;
  /// <summary>
  /// Each instance of this tree creates its own nested T24 tree, so that tree's progress is not
  /// shared with other instances.
  /// </summary>
  private BTBehaviourLibraryPrehistoricT24 ref17 = new BTBehaviourLibraryPrehistoricT24(); private bool rst17;


  // Constructors
  internal BTBehaviourLibraryPrehistoricT16() : base()
  {
    // Calls Core.Init without an agent; no forwards are reflected.
    Core.Init();
  }
  
  
  internal BTBehaviourLibraryPrehistoricT16(IAgent agent, bool reflectAgent) : base()
  {
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    Core.Init();
    if (resetRequest) {} // Empty branch
    Init(agent);
    // With reflectAgent false, the delegates stay unset and TickAgent and ResetAgent fall back to
    // the agent's Tick and Reset.
    if (reflectAgent) ReflectForwards(agent);
  }
  
  
  /// <summary>
  /// Chains to the agent constructor with reflectAgent set to true.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT16(IAgent agent) : this(agent, true)
  {
  }
}
