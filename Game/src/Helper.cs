using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Blocksters.Terrain.chunk;
using UnityEngine;

/// <summary>
/// Small shared helpers: pause-aware waits, enum and colour parsing, number formatting, child
/// clearing and the camera's look ray.
/// </summary>
public static class Helper
{
	public static Block NoneBlock
	{
		get { return new Block(BlockTypes.None); }
	}

	public static Block AcidBlock
	{
		get { return new Block(BlockTypes.Acid); }
	}

	/// <summary>
	/// Waits the given seconds of unpaused play: frames while Inventory.isPaused do not count.
	/// </summary>
	public static IEnumerator WaitForSecondsWithPause(float seconds)
	{
		float waited = 0f;
		while (waited < seconds)
		{
			yield return null;
			if (!Inventory.isPaused)
			{
				waited += Time.deltaTime;
			}
		}
	}

	public static T ParseEnum<T>(string value)
	{
		return (T)Enum.Parse(typeof(T), value, true);
	}

	public static void DestroyChildren(GameObject parent)
	{
		DestroyChildren(parent, false);
	}

	/// <summary>
	/// With immediate the children are gone at once, so a list can be rebuilt in the same frame;
	/// otherwise they go at the end of the frame.
	/// </summary>
	public static void DestroyChildren(GameObject parent, bool immediate)
	{
		var children = new List<Transform>();
		foreach (Transform child in parent.transform)
		{
			children.Add(child);
		}
		foreach (Transform child in children)
		{
			if (immediate)
			{
				UnityEngine.Object.DestroyImmediate(child.gameObject);
			}
			else
			{
				UnityEngine.Object.Destroy(child.gameObject);
			}
		}
	}

	/// <summary>
	/// The ray through the centre of the main camera's view, where the crosshair is.
	/// </summary>
	public static Ray GetCameraRay()
	{
		Transform camera = Camera.main.transform;
		return new Ray(camera.position, camera.forward);
	}

	/// <summary>
	/// Example: FormatValue(2.5f, 1, true) gives "+2.5".
	/// </summary>
	public static string FormatValue(float value, int digits, bool sign)
	{
		string text = value.ToString("F" + digits, CultureInfo.InvariantCulture);
		return sign && value > 0f ? "+" + text : text;
	}

	/// <summary>
	/// The value is a fraction: FormatPercent(0.25f, 0, true) gives "+25%".
	/// </summary>
	public static string FormatPercent(float value, int digits, bool sign)
	{
		return FormatValue(value * 100f, digits, sign) + "%";
	}

	/// <summary>
	/// A colour name such as "red" (any case) or a hex code "#RRGGBB" / "#RRGGBBAA".
	/// </summary>
	public static Color ParseColor(string name)
	{
		string hex = name.TrimStart('#');
		if (name.StartsWith("#"))
		{
			uint v = uint.Parse(hex, NumberStyles.HexNumber);
			if (hex.Length == 6)
			{
				v = (v << 8) | 0xFF;
			}
			return new Color((v >> 24 & 0xFF) / 255f, (v >> 16 & 0xFF) / 255f, (v >> 8 & 0xFF) / 255f, (v & 0xFF) / 255f);
		}
		PropertyInfo named = typeof(Color).GetProperty(name.ToLowerInvariant(), BindingFlags.Public | BindingFlags.Static);
		return (Color)named.GetValue(null, null);
	}

	/// <summary>
	/// Orders like the default comparer but never reports two keys equal, so a sorted list can
	/// hold duplicate keys.
	/// </summary>
	public class DuplicateKeyComparer<TKey> : IComparer<TKey> where TKey : IComparable
	{
		public int Compare(TKey x, TKey y)
		{
			int result = x.CompareTo(y);
			return result == 0 ? 1 : result;
		}
	}
}
