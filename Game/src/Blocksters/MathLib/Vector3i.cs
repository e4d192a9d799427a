using System;
using System.Collections.Generic;
using UnityEngine;

namespace Blocksters.MathLib
{
	/// <summary>
	/// Integer position of a block (voxel) in the world.
	/// </summary>
	[Serializable]
	public struct Vector3i
	{
		public int X;
		public int Y;
		public int Z;

		public Vector3i(int x, int y, int z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>
		/// The block holding a world point: each coordinate is floored, so -0.5 gives -1.
		/// </summary>
		public static Vector3i Floor(Vector3 v)
		{
			return new Vector3i(Mathf.FloorToInt(v.x), Mathf.FloorToInt(v.y), Mathf.FloorToInt(v.z));
		}

		public int LengthSquared()
		{
			return X * X + Y * Y + Z * Z;
		}

		public static Vector3i operator +(Vector3i a, Vector3i b)
		{
			return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		}

		public static Vector3i operator -(Vector3i a, Vector3i b)
		{
			return new Vector3i(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		}

		public static bool operator ==(Vector3i a, Vector3i b)
		{
			return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
		}

		public static bool operator !=(Vector3i a, Vector3i b)
		{
			return !(a == b);
		}

		public static explicit operator Vector3(Vector3i v)
		{
			return new Vector3(v.X, v.Y, v.Z);
		}

		/// <summary>
		/// A world point converts to the block holding it, as Floor does.
		/// </summary>
		public static implicit operator Vector3i(Vector3 v)
		{
			return Floor(v);
		}

		public override bool Equals(object obj)
		{
			return obj is Vector3i && this == (Vector3i)obj;
		}

		public override int GetHashCode()
		{
			return (X * 73856093) ^ (Y * 19349663) ^ (Z * 83492791);
		}

		public override string ToString()
		{
			return "(" + X + ", " + Y + ", " + Z + ")";
		}
	}

	public class Vector3iEqualityComparer : IEqualityComparer<Vector3i>
	{
		public bool Equals(Vector3i a, Vector3i b)
		{
			return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
		}

		public int GetHashCode(Vector3i v)
		{
			return v.GetHashCode();
		}
	}
}
