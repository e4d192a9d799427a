using UnityEngine;

/// <summary>
/// The game's cursor state. Locked means the mouse steers the view (play); unlocked frees it for
/// the windows. While the cursor is hidden (keyboard or controller use), Position is the spot last
/// set with SetPosition instead of the mouse.
/// </summary>
public class UICustomCursor : MonoBehaviour
{
	public static UICustomCursor current;

	public bool Locked { get; set; }
	public bool Visible { get; set; }

	private Vector2 position;

	public Vector2 Position
	{
		get { return Visible ? (Vector2)Input.mousePosition : position; }
	}

	void Awake()
	{
		current = this;
		Visible = true;
	}

	/// <summary>
	/// True when the object under the cursor, or the fall-through object when there is none, belongs
	/// to panel.
	/// </summary>
	public static bool IsOver(UIPanel panel)
	{
		GameObject hovered = UICamera.hoveredObject ?? UICamera.fallThrough;
		return hovered != null && NGUITools.FindInParents<UIPanel>(hovered) == panel;
	}

	/// <summary>
	/// Puts the hidden cursor on the screen point of go.
	/// </summary>
	public static void SetPosition(GameObject go)
	{
		current.position = UICamera.currentCamera.WorldToScreenPoint(go.transform.position);
	}
}
