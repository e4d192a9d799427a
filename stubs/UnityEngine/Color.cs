// Stand-in for the Unity engine (UnityEngine): colours, gradients and curves, computed for real.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color (1, 0, 0);
		public static Color green => new Color (0, 1, 0);
		public static Color blue => new Color (0, 0, 1);
		public static Color white => new Color (1, 1, 1);
		public static Color black => new Color (0, 0, 0);
		public static Color yellow => new Color (1, 0.92156863f, 0.015686275f);
		public static Color Lerp (Color x, Color y, float t) { t = Mathf.Clamp01 (t); return new Color (x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t); }
		public static Color operator * (Color x, Color y) => new Color (x.r * y.r, x.g * y.g, x.b * y.b, x.a * y.a);
		public static Color operator * (Color x, float d) => new Color (x.r * d, x.g * d, x.b * d, x.a * d);
		public static Color operator * (float d, Color x) => x * d;
		public static Color operator + (Color x, Color y) => new Color (x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
		/// <summary>
		/// This stub compares each channel exactly. Unity compares colours as Vector4s with a small
		/// tolerance, so colours that differ only by rounding still count as equal there.
		/// </summary>
		public static bool operator == (Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		public static bool operator != (Color x, Color y) => !(x == y);
		public override bool Equals (object o) => o is Color c && this == c;
		public override int GetHashCode () => HashCode.Combine (r, g, b, a);
		public static implicit operator Color (Color32 c) => new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		public override string ToString () => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		static byte B (float f) => (byte) Mathf.Round (Mathf.Clamp01 (f) * 255f);
		public static implicit operator Color32 (Color c) => new Color32 (B (c.r), B (c.g), B (c.b), B (c.a));
	}

	public struct GradientColorKey { public Color color; public float time; }
	public struct GradientAlphaKey { public float alpha, time; }

	public class Gradient
	{
		GradientColorKey [] colorKeys = { new GradientColorKey { color = Color.white } };
		GradientAlphaKey [] alphaKeys = { new GradientAlphaKey { alpha = 1 } };
		public void SetKeys (GradientColorKey [] colors, GradientAlphaKey [] alphas) { colorKeys = colors.OrderBy (k => k.time).ToArray (); alphaKeys = alphas.OrderBy (k => k.time).ToArray (); }
		public Color Evaluate (float time)
		{
			Color c = Blend (colorKeys.Select (k => (k.time, k.color)).ToArray (), time);
			c.a = Blend (alphaKeys.Select (k => (k.time, new Color (0, 0, 0, k.alpha))).ToArray (), time).a;
			return c;
		}
		static Color Blend ((float time, Color value) [] keys, float t)
		{
			if (keys.Length == 0) return Color.white;
			if (t <= keys [0].time) return keys [0].value;
			for (int i = 1; i < keys.Length; i++)
				if (t <= keys [i].time) return Color.Lerp (keys [i - 1].value, keys [i].value, Mathf.InverseLerp (keys [i - 1].time, keys [i].time, t));
			return keys [keys.Length - 1].value;
		}
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe (float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
	}

	// Hermite segments between keys, as the engine evaluates them.
	public class AnimationCurve
	{
		public Keyframe [] keys;
		public AnimationCurve (params Keyframe [] keys) { this.keys = keys.OrderBy (k => k.time).ToArray (); }
		public float Evaluate (float t)
		{
			if (keys.Length == 0) return 0;
			if (t <= keys [0].time) return keys [0].value;
			for (int i = 1; i < keys.Length; i++) {
				Keyframe a = keys [i - 1], b = keys [i];
				if (t > b.time) continue;
				float dt = b.time - a.time, s = dt > 0 ? (t - a.time) / dt : 0, s2 = s * s, s3 = s2 * s;
				return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
			}
			return keys [keys.Length - 1].value;
		}
	}
}
