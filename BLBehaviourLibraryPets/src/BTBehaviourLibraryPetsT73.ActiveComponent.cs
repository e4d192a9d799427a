/*
 * Tracks the running node number and clears the active reference tree.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
   
    private int activeComponent = -1;

    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        activeReferenceTree = null;
    }
}
