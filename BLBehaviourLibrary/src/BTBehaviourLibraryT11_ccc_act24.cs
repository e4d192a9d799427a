/// <summary>
/// Custom code for action NotifyDeath
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
