using UnityEngine;

/// <summary>
/// On the jetpack model: the label that shows how many gravitons are left.
/// </summary>
public class JetpackPanel : MonoBehaviour
{
	public UILabel countLabel;
}
