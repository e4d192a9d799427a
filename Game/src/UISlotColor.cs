using UnityEngine;

/// <summary>
/// Tints a slot's background while it is pressed or selected.
/// </summary>
public class UISlotColor : MonoBehaviour
{
	public UIWidget target;
	public Color normal = Color.white;
	public Color pressed = new Color(1f, 0.85f, 0.3f);

	public void OnPress(bool isPressed)
	{
		target = target ?? GetComponent<UIWidget>();
		if (target != null)
			target.color = isPressed ? pressed : normal;
	}
}
