using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A dot on the radar for this object. It stays registered while inactive (the radar then skips
/// it) and leaves when destroyed. A point farther than range from the player sits on the edge.
/// </summary>
public class RadarPoint : MonoBehaviour
{
	/// <summary>
	/// World distance shown at the radar's edge.
	/// </summary>
	public float range = 64f;
	/// <summary>
	/// Radar radius and dot half size, in the radar mesh's units.
	/// </summary>
	public float radius = 1f;
	public float size = 0.05f;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

	void Start()
	{
		Radar.Add(this);
	}

	void OnDestroy()
	{
		Radar.Remove(this);
	}

	/// <summary>
	/// Adds one quad, north up: world x goes to the mesh's x and world z to its y.
	/// </summary>
	public void DrawDot(List<Vector3> verts, List<Vector2> uv, List<int> tris, Transform player)
	{
		Vector3 offset = (transform.position - player.position) / range;
		Vector2 p = new Vector2(offset.x, offset.z);
		if (p.sqrMagnitude > 1f)
			p = p.normalized;
		p *= radius;

		int i = verts.Count;
		verts.Add(new Vector3(p.x - size, p.y - size, 0f));
		verts.Add(new Vector3(p.x - size, p.y + size, 0f));
		verts.Add(new Vector3(p.x + size, p.y + size, 0f));
		verts.Add(new Vector3(p.x + size, p.y - size, 0f));
		uv.Add(new Vector2(uvRect.xMin, uvRect.yMin));
		uv.Add(new Vector2(uvRect.xMin, uvRect.yMax));
		uv.Add(new Vector2(uvRect.xMax, uvRect.yMax));
		uv.Add(new Vector2(uvRect.xMax, uvRect.yMin));
		tris.Add(i);
		tris.Add(i + 1);
		tris.Add(i + 2);
		tris.Add(i);
		tris.Add(i + 2);
		tris.Add(i + 3);
	}
}
