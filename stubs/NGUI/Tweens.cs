// Stand-in for the NGUI UI kit (2.x API): tweens move their value from 'from' to 'to' over
// 'duration' seconds of game time, forward or in reverse.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;

	float mFactor;
	float mStart = -1f;
	bool mForward = true;

	public void Play (bool forward)
	{
		mForward = forward;
		mStart = Time.time + delay;
		enabled = true;
	}

	void Update ()
	{
		if (mStart < 0f || Time.time < mStart) return;
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		mFactor = Mathf.Clamp01 (mFactor + (mForward ? step : -step));
		Sample (mFactor);
		// The tween always stops and disables itself at its end in this stub; NGUI's tweens can
		// also loop or ping-pong, depending on their style.
		if (mFactor == (mForward ? 1f : 0f)) { mStart = -1f; enabled = false; }
	}

	public bool direction { get { return mForward; } }

	protected abstract void Sample (float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample (float factor) { transform.localPosition = Vector3.Lerp (from, to, factor); }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void Sample (float factor)
	{
		UIWidget widget = GetComponent<UIWidget> ();
		if (widget != null) widget.color = Color.Lerp (from, to, factor);
	}
}

// Plays the tweens of its target on each click, forward and back in turn.
public class UIButtonTween : MonoBehaviour
{
	public GameObject tweenTarget;

	bool mForward = true;

	public void OnClick ()
	{
		GameObject target = tweenTarget ?? gameObject;
		foreach (UITweener tween in target.GetComponentsInChildren<UITweener> (true)) tween.Play (mForward);
		mForward = !mForward;
	}
}

// Types out its label's text at charsPerSecond.
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 40;

	UILabel mLabel;
	string mText;
	int mOffset;
	float mNextChar;

	void Update ()
	{
		if (mLabel == null) { mLabel = GetComponent<UILabel> (); mText = mLabel.text; mOffset = 0; }
		if (mOffset >= mText.Length || mNextChar > Time.time) { if (mOffset >= mText.Length) enabled = false; return; }
		mNextChar = Time.time + 1f / Mathf.Max (1, charsPerSecond);
		mLabel.text = mText.Substring (0, ++mOffset);
	}
}

public static class NGUITools
{
	public static bool mute;

	public static GameObject AddChild (GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate (prefab);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T FindInParents<T> (GameObject go) where T : Component
	{
		for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
		{
			T found = t.GetComponent<T> ();
			if (found != null) return found;
		}
		return null;
	}

	public static bool GetActive (GameObject go) { return go != null && go.activeInHierarchy; }

	// Plays the clip on an audio source of the UI camera, unless the game is muted.
	public static AudioSource PlaySound (AudioClip clip)
	{
		if (mute || clip == null) return null;
		// NGUI plays the sound on the object that holds the scene's AudioListener; this stub uses
		// the current UI camera, or else the main camera.
		GameObject listener = UICamera.current != null ? UICamera.current.gameObject : Camera.main != null ? Camera.main.gameObject : null;
		if (listener == null) return null;
		AudioSource source = listener.GetComponent<AudioSource> () ?? listener.AddComponent<AudioSource> ();
		source.PlayOneShot (clip);
		return source;
	}
}
