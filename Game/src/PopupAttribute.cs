using UnityEngine;

/// <summary>
/// Shows a field in the inspector as a choice among the given values.
/// </summary>
public class PopupAttribute : PropertyAttribute
{
	public readonly object[] list;

	public PopupAttribute(params object[] list)
	{
		this.list = list;
	}
}
