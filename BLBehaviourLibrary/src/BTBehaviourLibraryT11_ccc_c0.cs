/// <summary>
/// Custom code for component 0 of type Sequence
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
