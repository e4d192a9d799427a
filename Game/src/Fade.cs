using System.Collections;
using UnityEngine;

/// <summary>
/// A full-screen colour over the view, on its own object tagged "Fade". It fades in, then either
/// stays until FadeBack is called or fades back by itself after a hold; a prefab shown with it
/// (for example the sleep or crash overlay) goes away with it.
/// </summary>
public class Fade : MonoBehaviour
{
	GUITexture screen;

	/// <summary>
	/// Stays until FadeBack.
	/// </summary>
	public static void DoFade(Color color, float fadeLength, GameObject prefab)
	{
		Create<Fade>(color, fadeLength, -1f, 0f, prefab);
	}

	public static void DoFade(Color color, float fadeLength, float stayLength, float fadeBackLength)
	{
		Create<Fade>(color, fadeLength, stayLength, fadeBackLength, null);
	}

	public static void DoFade(Color color, float fadeLength, float stayLength, float fadeBackLength, GameObject prefab)
	{
		Create<Fade>(color, fadeLength, stayLength, fadeBackLength, prefab);
	}

	/// <summary>
	/// A negative stayLength keeps the colour until FadeBack is called.
	/// </summary>
	protected static void Create<T>(Color color, float fadeLength, float stayLength, float fadeBackLength, GameObject prefab) where T : Fade
	{
		// A 1x1 texture of the colour stretched over the screen, as LevelLoadFade does.
		var texture = new Texture2D(1, 1);
		texture.SetPixel(0, 0, color);
		texture.Apply();

		var go = new GameObject("Fade");
		go.tag = "Fade";
		go.layer = 24;
		go.transform.position = new Vector3(0.5f, 0.5f, 1000f);
		T fade = go.AddComponent<T>();
		fade.screen = go.AddComponent<GUITexture>();
		fade.screen.texture = texture;
		fade.screen.color = new Color(color.r, color.g, color.b, 0f);

		if (prefab != null)
		{
			var shown = (GameObject)Instantiate(prefab);
			shown.transform.parent = go.transform;
		}

		fade.StartCoroutine(fade.Run(fadeLength, stayLength, fadeBackLength));
	}

	IEnumerator Run(float fadeLength, float stayLength, float fadeBackLength)
	{
		yield return StartCoroutine(To(1f, fadeLength));
		if (stayLength < 0f)
		{
			yield break;
		}
		yield return new WaitForSeconds(stayLength);
		FadeBack(fadeBackLength);
	}

	/// <summary>
	/// Fades the colour out over the given seconds, then removes the fade and what it shows.
	/// </summary>
	public void FadeBack(float fadeBackLength)
	{
		StopAllCoroutines();
		StartCoroutine(Back(fadeBackLength));
	}

	IEnumerator Back(float fadeBackLength)
	{
		yield return StartCoroutine(To(0f, fadeBackLength));
		Destroy(gameObject);
	}

	IEnumerator To(float alpha, float length)
	{
		Color col = screen.color;
		float from = col.a;
		for (float time = 0f; time < length; time += Time.deltaTime)
		{
			col.a = Mathf.Lerp(from, alpha, time / length);
			screen.color = col;
			yield return null;
		}
		col.a = alpha;
		screen.color = col;
	}
}
