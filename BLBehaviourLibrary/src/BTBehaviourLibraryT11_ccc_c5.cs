/// <summary>
/// Custom code for component 5 of type Action
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
