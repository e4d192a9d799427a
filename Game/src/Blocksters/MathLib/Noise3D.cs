using System;
using System.Text;

namespace Blocksters.MathLib
{
	/// <summary>
	/// Seeded pseudo random numbers (xorshift). The same seed string gives the same sequence on
	/// every run, which world generation relies on.
	/// </summary>
	public class Prng
	{
		private ulong state;

		public Prng(string seed)
		{
			// FNV-1a over the UTF-8 bytes; string.GetHashCode differs between runs.
			ulong hash = 14695981039346656037UL;
			foreach (byte b in Encoding.UTF8.GetBytes(seed ?? string.Empty))
			{
				hash ^= b;
				hash *= 1099511628211UL;
			}
			state = hash == 0 ? 0x9E3779B97F4A7C15UL : hash;
		}

		public uint Next()
		{
			state ^= state << 13;
			state ^= state >> 7;
			state ^= state << 17;
			return (uint)(state >> 32);
		}

		/// <summary>
		/// A whole number from min up to but not including max.
		/// </summary>
		public int Range(int min, int max)
		{
			return max <= min ? min : min + (int)(Next() % (uint)(max - min));
		}
	}

	/// <summary>
	/// Gradient (Perlin) noise in three dimensions; values lie roughly between -1 and 1 and the
	/// same point always gives the same value for the same generator.
	/// </summary>
	public class Noise3D
	{
		private readonly int[] perm = new int[512];

		public Noise3D(Prng prng)
		{
			int[] p = new int[256];
			for (int i = 0; i < 256; i++)
				p[i] = i;
			for (int i = 255; i > 0; i--)
			{
				int j = prng.Range(0, i + 1);
				int t = p[i]; p[i] = p[j]; p[j] = t;
			}
			for (int i = 0; i < 512; i++)
				perm[i] = p[i & 255];
		}

		public float Noise(float x, float y, float z)
		{
			int X = (int)Math.Floor(x), Y = (int)Math.Floor(y), Z = (int)Math.Floor(z);
			x -= X; y -= Y; z -= Z;
			X &= 255; Y &= 255; Z &= 255;
			float u = Fade(x), v = Fade(y), w = Fade(z);

			int A = perm[X] + Y, AA = perm[A] + Z, AB = perm[A + 1] + Z;
			int B = perm[X + 1] + Y, BA = perm[B] + Z, BB = perm[B + 1] + Z;

			return Lerp(w,
				Lerp(v, Lerp(u, Grad(perm[AA], x, y, z), Grad(perm[BA], x - 1, y, z)),
					Lerp(u, Grad(perm[AB], x, y - 1, z), Grad(perm[BB], x - 1, y - 1, z))),
				Lerp(v, Lerp(u, Grad(perm[AA + 1], x, y, z - 1), Grad(perm[BA + 1], x - 1, y, z - 1)),
					Lerp(u, Grad(perm[AB + 1], x, y - 1, z - 1), Grad(perm[BB + 1], x - 1, y - 1, z - 1))));
		}

		private static float Fade(float t)
		{
			return t * t * t * (t * (t * 6 - 15) + 10);
		}

		private static float Lerp(float t, float a, float b)
		{
			return a + t * (b - a);
		}

		private static float Grad(int hash, float x, float y, float z)
		{
			int h = hash & 15;
			float u = h < 8 ? x : y;
			float v = h < 4 ? y : (h == 12 || h == 14 ? x : z);
			return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
		}
	}
}
