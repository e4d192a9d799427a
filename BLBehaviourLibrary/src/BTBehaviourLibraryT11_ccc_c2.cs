/// <summary>
/// Custom code for component 2 of type Action
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
