/*
 * Exposes fixed tree metadata to the runtime: the action enum type, name, data size 66, frequency
 * 3 and always-plugged state, plus the current init flag, reference tree and active component.
 */
using Behave.Runtime;
using System;

public partial class BTBehaviourLibraryPetsT73
{
    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    public override string ToString()
    {
        return Name;
    }
    
    public override bool TickInit
    {
        get { return init; }
    }

    public override int DataSize
    {
        get { return 66; }
    }

    public override float Frequency
    {
        get { return 3.000000f; }
    }

    public override string Name
    {
        get { return "FLYING/DragonFollowPlayer"; }
    }
    
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override bool Plugged
    {
        get { return true; }
        // Assignments are ignored; Plugged always reads true.
        set { }
    }
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }
}
