using UnityEngine;

/// <summary>
/// Base of the look scripts (mouse, touch, controller, MOGA). A subclass reports how far the view
/// moved; UpdateInput smooths it, turns the player about y and tilts this transform (the camera)
/// about x, held between minimumY and maximumY.
/// </summary>
public abstract class InputLook : MonoBehaviour
{
	/// <summary>
	/// Turned left and right; the parent of this transform when not set.
	/// </summary>
	public Transform player;
	public float minimumY = -89f;
	public float maximumY = 89f;

	/// <summary>
	/// -1 inverts looking up and down.
	/// </summary>
	public int yfactor = 1;
	public MouseSmoother smoother = new MouseSmoother();

	/// <summary>
	/// When set, looking around sways the active hand tools.
	/// </summary>
	public bool toolsEffect = true;
	public HandTools[] tools = new HandTools[0];

	protected abstract Vector2 GetDelta(out bool update, out float deltaTime);

	void Awake()
	{
		player = player ?? transform.parent ?? transform;
	}

	protected void UpdateInput()
	{
		bool update;
		float deltaTime;
		Vector2 delta = GetDelta(out update, out deltaTime);
		if (!update || deltaTime <= 0f)
			return;

		Vector2 look = smoother.UpdateMouseLook(delta);

		player.Rotate(0f, look.x, 0f);
		// The pitch is read back from the transform, as several look scripts may share the camera.
		Vector3 angles = transform.localEulerAngles;
		float pitch = angles.x > 180f ? angles.x - 360f : angles.x;
		pitch = Mathf.Clamp(pitch - look.y * yfactor, minimumY, maximumY);
		transform.localEulerAngles = new Vector3(pitch, player == transform ? angles.y : 0f, 0f);

		if (toolsEffect)
		{
			foreach (HandTools tool in tools)
			{
				if (tool != null && tool.gameObject.activeInHierarchy)
				{
					tool.AddForce(Vector3.zero, new Vector3(0f, -look.x * tool.RotationLookSway.y, -look.x * tool.RotationLookSway.z) * 0.025f);
				}
			}
		}
	}
}
