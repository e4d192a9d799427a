// Stand-in for the Unity engine (UnityEngine): the transform hierarchy, computed for real.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		protected Transform () {}

		public Transform parent { get => parentValue; set => SetParent (value); }
		public void SetParent (Transform p) => SetParent (p, true);
		public void SetParent (Transform p, bool worldPositionStays)
		{
			if (p == parentValue) return;
			Vector3 pos = position; Quaternion rot = rotation;
			parentValue?.children.Remove (this);
			parentValue = p;
			p?.children.Add (this);
			// Only position and rotation are restored, so under a scaled parent the world scale
			// changes; Unity, with worldPositionStays true, also adjusts localScale to keep the
			// world scale.
			if (worldPositionStays) { position = pos; rotation = rot; }
			gameObject.RefreshTree ();
		}
		public Transform root { get { Transform t = this; while (t.parentValue != null) t = t.parentValue; return t; } }
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public IEnumerator GetEnumerator () => children.ToArray ().GetEnumerator ();
		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				t = t.children.Find (c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Vector3 position {
			get => parentValue == null ? localPosition : parentValue.TransformPoint (localPosition);
			set => localPosition = parentValue == null ? value : parentValue.InverseTransformPoint (value);
		}
		public Quaternion rotation {
			get => parentValue == null ? localRotation : parentValue.rotation * localRotation;
			set => localRotation = parentValue == null ? value : Quaternion.Inverse (parentValue.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler (value); }
		public Vector3 lossyScale => parentValue == null ? localScale : Vector3.Scale (parentValue.lossyScale, localScale);
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Matrix4x4 localToWorldMatrix => Matrix4x4.TRS (position, rotation, lossyScale);

		public Vector3 TransformPoint (Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale (localScale, p);
			return parentValue == null ? v : parentValue.TransformPoint (v);
		}
		public Vector3 InverseTransformPoint (Vector3 p)
		{
			if (parentValue != null) p = parentValue.InverseTransformPoint (p);
			Vector3 v = Quaternion.Inverse (localRotation) * (p - localPosition);
			return new Vector3 (v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
		public Vector3 TransformDirection (Vector3 d) => rotation * d;
		public Vector3 InverseTransformDirection (Vector3 d) => Quaternion.Inverse (rotation) * d;

		public void Translate (Vector3 d, Space space = Space.Self) => position += space == Space.Self ? TransformDirection (d) : d;
		public void Rotate (Vector3 euler, Space space = Space.Self)
		{
			Quaternion q = Quaternion.Euler (euler);
			if (space == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
		}
		public void Rotate (float x, float y, float z, Space space = Space.Self) => Rotate (new Vector3 (x, y, z), space);
		public void LookAt (Transform target) { if (target != null) LookAt (target.position, Vector3.up); }
		public void LookAt (Vector3 target) => LookAt (target, Vector3.up);
		public void LookAt (Vector3 target, Vector3 up) { Vector3 d = target - position; if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation (d, up); }
	}

	/// <summary>
	/// Only TRS fills this row-major array, with no element access or operators, and a default
	/// value holds null; Unity's Matrix4x4 exposes its sixteen elements and defaults to all zeros.
	/// </summary>
	public struct Matrix4x4
	{
		float [] m;
		public static Matrix4x4 TRS (Vector3 t, Quaternion r, Vector3 s)
		{
			Vector3 x = r * new Vector3 (s.x, 0, 0), y = r * new Vector3 (0, s.y, 0), z = r * new Vector3 (0, 0, s.z);
			return new Matrix4x4 { m = new [] { x.x, y.x, z.x, t.x, x.y, y.y, z.y, t.y, x.z, y.z, z.z, t.z, 0, 0, 0, 1f } };
		}
	}
}
