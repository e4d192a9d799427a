/*
 * Holds the init, tick and reset handlers bound for the IfPlayerHigh decorator.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
    private Behave.Runtime.TickForward DIFIfPlayerHigh;
    private Behave.Runtime.TickForward DTFIfPlayerHigh;
    private Behave.Runtime.ResetForward DRFIfPlayerHigh;
}
