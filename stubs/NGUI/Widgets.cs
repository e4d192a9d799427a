// Stand-in for the NGUI UI kit (2.x API): widgets keep what is set on them and draw nothing.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;

	public Transform cachedTransform { get { return transform; } }
}

public class UILabel : UIWidget
{
	// Lets a host (the start program) see label texts as they change.
	public static event Action<UILabel> TextChanged;

	string mText = "";
	public Color effectColor = Color.black;
	public UIFont font;
	public int lineWidth;

	public string text
	{
		get { return mText; }
		set
		{
			if (mText == value) return;
			mText = value ?? "";
			if (TextChanged != null) TextChanged (this);
		}
	}
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public UIAtlas atlas;
	public string spriteName;
	public float fillAmount = 1f;

	public virtual Type type { get { return Type.Simple; } }
}

public class UISlicedSprite : UISprite
{
	public override Type type { get { return Type.Sliced; } }
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIAtlas : MonoBehaviour {}

public class UIPanel : MonoBehaviour {}

public class UIFont : MonoBehaviour
{
	// Wraps text into lines of at most lineWidth characters; a glyph is one unit wide here.
	public string WrapText (string text, float lineWidth, int maxLines, bool encoding)
	{
		int width = Mathf.Max (1, Mathf.FloorToInt (lineWidth));
		System.Text.StringBuilder wrapped = new System.Text.StringBuilder ();
		foreach (string line in text.Split ('\n'))
		{
			if (wrapped.Length > 0) wrapped.Append ('\n');
			int column = 0;
			foreach (string word in line.Split (' '))
			{
				if (column > 0 && column + 1 + word.Length > width) { wrapped.Append ('\n'); column = 0; }
				else if (column > 0) { wrapped.Append (' '); column++; }
				wrapped.Append (word);
				column += word.Length;
			}
		}
		return wrapped.ToString ();
	}
}

public class UITable : MonoBehaviour
{
	public bool repositionNow;

	// Lays the children out top to bottom, sorted by name, one unit apart.
	public void Reposition ()
	{
		repositionNow = false;
		System.Collections.Generic.List<Transform> children = new System.Collections.Generic.List<Transform> ();
		for (int i = 0; i < transform.childCount; i++)
			if (transform.GetChild (i).gameObject.activeSelf) children.Add (transform.GetChild (i));
		children.Sort ((a, b) => string.CompareOrdinal (a.name, b.name));
		for (int i = 0; i < children.Count; i++)
			children[i].localPosition = new Vector3 (0f, -i, 0f);
	}

	void LateUpdate () { if (repositionNow) Reposition (); }
}

public class UIDraggablePanel : MonoBehaviour
{
	public void Start () {}
}
