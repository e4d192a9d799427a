using UnityEngine;

/// <summary>
/// A button that opens url when clicked.
/// </summary>
public class UIButtonLink : MonoBehaviour
{
	public string url;

	void OnClick()
	{
		if (!string.IsNullOrEmpty(url))
			Application.OpenURL(url);
	}
}
