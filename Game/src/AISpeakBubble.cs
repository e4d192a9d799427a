/*
 * Shows text on a label with a typewriter effect, then destroys the whole bubble object after a
 * delay that waits through pauses, or as soon as it is disabled.
 */
using System.Collections;
using UnityEngine;

public class AISpeakBubble : MonoBehaviour
{
	public UILabel lable;

	public void OnSpeak(string text, float time, int typeSpeed)
	{
		// Each call adds another TypewriterEffect component to the label.
		var e = lable.gameObject.AddComponent<TypewriterEffect>();
		e.charsPerSecond = typeSpeed;
		lable.text = text;
		StartCoroutine(DestroyTimed(time));
	}

	IEnumerator DestroyTimed(float time)
	{
		yield return StartCoroutine(Helper.WaitForSecondsWithPause(time));
		Destroy(gameObject);
	}

	void OnDisable()
	{
		if(gameObject!=null)
			Destroy(gameObject);
	}
}
