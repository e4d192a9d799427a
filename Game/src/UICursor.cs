using UnityEngine;

/// <summary>
/// Shows the dragged item's icon, tinted, with its name at the mouse position. Only one instance
/// is expected in the scene.
/// </summary>
[AddComponentMenu("NGUI/Examples/UI Cursor")]
public class UICursor : MonoBehaviour
{
	public UISprite sprite;
	public UILabel label;

	static UICursor mInstance;

	void Awake() { mInstance = this; }

	void OnDestroy()
	{
		if (mInstance == this) mInstance = null;
	}

	/// <summary>
	/// Follows the mouse while an icon is set; the parent is centred on the screen.
	/// </summary>
	void Update()
	{
		if (sprite.atlas != null)
		{
			Vector3 pos = Input.mousePosition;
			pos.x -= Screen.width * 0.5f;
			pos.y -= Screen.height * 0.5f;
			transform.localPosition = pos;
		}
	}

	public static void Set(UIAtlas atlas, string spriteName, string text, Color color)
	{
		if (mInstance == null) return;
		mInstance.sprite.atlas = atlas;
		mInstance.sprite.spriteName = spriteName;
		mInstance.sprite.color = color;
		mInstance.sprite.enabled = atlas != null;
		if (mInstance.label != null) mInstance.label.text = text;
		mInstance.Update();
	}

	public static void Clear()
	{
		Set(null, null, string.Empty, Color.white);
	}
}
