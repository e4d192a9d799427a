/// <summary>
/// Custom code for component 6 of type Action
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
