// Stand-in for the Unity engine (UnityEngine): float maths as the engine defines it.
using M = System.MathF;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = M.PI, Deg2Rad = M.PI / 180f, Rad2Deg = 180f / M.PI, Infinity = float.PositiveInfinity;
		const float Epsilon = float.Epsilon;
		public static float Abs (float f) => M.Abs (f);
		public static float Sqrt (float f) => M.Sqrt (f);
		public static float Pow (float f, float p) => M.Pow (f, p);
		public static float Sin (float f) => M.Sin (f);

		// Smooth 2D gradient noise in 0..1, the same value for the same point.
		public static float PerlinNoise (float x, float y)
		{
			// Gradients come from a hash of each lattice point, so the result is smooth,
			// repeatable noise but not Unity's values point for point. It is also clamped to 0..1,
			// where Unity's may stray slightly outside.
			int x0 = (int)M.Floor (x), y0 = (int)M.Floor (y);
			float fx = x - x0, fy = y - y0, u = fx * fx * (3 - 2 * fx), v = fy * fy * (3 - 2 * fy);
			float a = Lerp (Gradient (x0, y0, fx, fy), Gradient (x0 + 1, y0, fx - 1, fy), u);
			float b = Lerp (Gradient (x0, y0 + 1, fx, fy - 1), Gradient (x0 + 1, y0 + 1, fx - 1, fy - 1), u);
			return Clamp01 (Lerp (a, b, v) * 0.5f + 0.5f);
		}

		static float Gradient (int ix, int iy, float dx, float dy)
		{
			uint h = (uint)(ix * 374761393 + iy * 668265263);
			h = (h ^ (h >> 13)) * 1274126177;
			float angle = (h & 0xffff) / 65536f * 2 * M.PI;
			return M.Cos (angle) * dx + M.Sin (angle) * dy;
		}
		public static float Cos (float f) => M.Cos (f);
		internal static float Tan (float f) => M.Tan (f);
		public static float Asin (float f) => M.Asin (f);
		public static float Acos (float f) => M.Acos (f);
		public static float Atan2 (float y, float x) => M.Atan2 (y, x);
		public static float Floor (float f) => M.Floor (f);
		public static float Round (float f) => M.Round (f);
		public static int FloorToInt (float f) => (int) M.Floor (f);
		public static int CeilToInt (float f) => (int) M.Ceiling (f);
		public static int RoundToInt (float f) => (int) M.Round (f);
		public static float Sign (float f) => f >= 0 ? 1 : -1;
		public static float Min (float a, float b) => a < b ? a : b;
		public static int Min (int a, int b) => a < b ? a : b;
		public static float Max (float a, float b) => a > b ? a : b;
		public static int Max (int a, int b) => a > b ? a : b;
		public static float Max (params float[] v) { float m = v.Length > 0 ? v [0] : 0; foreach (float f in v) m = Max (m, f); return m; }
		public static float Clamp (float v, float min, float max) => v < min ? min : v > max ? max : v;
		public static int Clamp (int v, int min, int max) => v < min ? min : v > max ? max : v;
		public static float Clamp01 (float v) => Clamp (v, 0, 1);
		public static float Lerp (float a, float b, float t) => a + (b - a) * Clamp01 (t);
		public static float InverseLerp (float a, float b, float v) => a != b ? Clamp01 ((v - a) / (b - a)) : 0;
		public static float SmoothStep (float from, float to, float t) { t = Clamp01 (t); t = -2f * t * t * t + 3f * t * t; return to * t + from * (1f - t); }
		internal static float Repeat (float t, float length) => Clamp (t - Floor (t / length) * length, 0, length);
		public static bool Approximately (float a, float b) => Abs (b - a) < Max (1e-6f * Max (Abs (a), Abs (b)), Epsilon * 8);
	}
}
