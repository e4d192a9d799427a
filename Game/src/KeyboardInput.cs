using UnityEngine;

/// <summary>
/// A text field shown in a label: while selected it takes the typed characters that NGUI sends
/// (OnInput); backspace removes the last one and Enter is ignored.
/// </summary>
public class KeyboardInput : MonoBehaviour
{
	public UILabel label;
	public int maxChars = 32;

	private string mText = string.Empty;

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? string.Empty;
			if (label != null)
				label.text = mText;
		}
	}

	public void Init()
	{
		label = label ?? GetComponentInChildren<UILabel>();
		if (label != null && mText.Length == 0)
			mText = label.text ?? string.Empty;
	}

	void OnInput(string input)
	{
		string t = mText;
		foreach (char c in input)
		{
			if (c == '\b')
			{
				if (t.Length > 0)
					t = t.Substring(0, t.Length - 1);
			}
			else if (c != '\n' && c != '\r' && t.Length < maxChars)
			{
				t += c;
			}
		}
		text = t;
	}
}
