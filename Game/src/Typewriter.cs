/*
 * Reveals a UILabel's text one character at a time in a coroutine started on enable. On its first
 * pass it caches the label and its text, wrapped to the label's width, then every updateFrequency
 * seconds it appends one character once the per-character delay has passed.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class Typewriter : MonoBehaviour
{
	UILabel mLabel;
	string mText;
	int mOffset;
	float mNextChar;
	public bool quest;
	public UIDraggablePanel drag;
	public float updateFrequency = 0.05f;
	public int charsPerSecond = 40;

	IEnumerator TypeWrite()
	{
		while (true)
		{
			if (mLabel == null)
			{
				mLabel = GetComponent<UILabel>();
				mText = mLabel.font.WrapText(mLabel.text, mLabel.lineWidth / mLabel.cachedTransform.localScale.x, 1, true);
			}

			if (mOffset < mText.Length && mNextChar <= Time.time)
			{
				charsPerSecond = Mathf.Max(1, charsPerSecond);
				float delay = 1f / charsPerSecond;
				char c = mText[mOffset];

				// Pause longer at the end of sentences and lines
				if (c == '.' || c == '\n' || c == '!' || c == '?')
				{
					// The pause is four times the base delay: at 40 characters per second, 0.025 s
					// becomes 0.1 s.
					delay *= 4f;
				}

				mNextChar = Time.time + delay;
				mLabel.text = mText.Substring(0, ++mOffset);
			}

			if (mOffset >= mText.Length)
			{
				StopCoroutine("TypeWrite");
			}
			yield return new WaitForSeconds(updateFrequency);
		}
	}

	void OnEnable()
	{
		drag.Start();
		StartCoroutine("TypeWrite");
	}

	void Typing()
	{
		mLabel = null;
		mOffset = 0;
	}
}
