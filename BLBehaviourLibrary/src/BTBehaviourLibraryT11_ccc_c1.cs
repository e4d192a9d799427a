/// <summary>
/// Custom code for component 1 of type Action
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
