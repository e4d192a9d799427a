/// <summary>
/// Custom code for component 3 of type Action
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
