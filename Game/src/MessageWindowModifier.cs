using System;
using UnityEngine;

/// <summary>
/// The shared message window. A caller shows the buttons it needs with their text and action, the
/// item display if any, and the message; closing the window hides them all again for the next
/// caller. The buttons send OnOk, OnAccept and OnCancel to this object.
/// </summary>
public class MessageWindowModifier : MonoBehaviour
{
	[Serializable]
	public class Button
	{
		public GameObject root;
		public UILabel label;
		[NonSerialized]
		public Action function;

		public bool visible
		{
			get { return root.activeSelf; }
			set { root.SetActive(value); }
		}

		public string text
		{
			get { return label.text; }
			set { label.text = value; }
		}

		public void Press()
		{
			if (function != null)
				function();
		}
	}

	[Serializable]
	public class ItemDisplay
	{
		public GameObject root;
		public UISprite icon;
		private InvGameItem shown;

		public bool visible
		{
			get { return root.activeSelf; }
			set { root.SetActive(value); }
		}

		public InvGameItem item
		{
			get { return shown; }
			set
			{
				shown = value;
				if (value != null)
				{
					icon.atlas = value.baseItem.iconAtlas;
					icon.spriteName = value.baseItem.iconName;
				}
			}
		}

		public Color color
		{
			get { return icon.color; }
			set { icon.color = value; }
		}
	}

	public Button ok = new Button();
	public Button accept = new Button();
	public Button cancel = new Button();
	public ItemDisplay itemDisplay = new ItemDisplay();
	public UILabel messageLabel;

	public string message
	{
		get { return messageLabel.text; }
		set { messageLabel.text = value; }
	}

	void OnOk()
	{
		ok.Press();
	}

	void OnAccept()
	{
		accept.Press();
	}

	void OnCancel()
	{
		cancel.Press();
	}

	void OnDisable()
	{
		foreach (Button button in new[] { ok, accept, cancel })
		{
			button.visible = false;
			button.function = null;
		}
		itemDisplay.visible = false;
		itemDisplay.item = null;
	}
}
