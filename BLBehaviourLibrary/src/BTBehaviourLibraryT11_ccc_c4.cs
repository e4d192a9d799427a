/// <summary>
/// Custom code for component 4 of type Action
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
