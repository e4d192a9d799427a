using UnityEngine;

/// <summary>
/// On the rocket launcher's hand model: shows or hides the loaded rocket, whose position is where a
/// shot starts.
/// </summary>
public class AssignRocket : MonoBehaviour
{
	public GameObject regularRocket;

	public void EnableRocket()
	{
		regularRocket.SetActive(true);
	}

	public void DisableRocket()
	{
		regularRocket.SetActive(false);
	}
}
