/*
 * Builds the world chooser: one WorldDisplay slot per saved world, most recently accessed first,
 * plus an optional new-world button, chained for up/down key navigation. Refresh runs on every
 * enable and after a confirmed deletion, and SetFocus then selects the first slot. Clicking a
 * world loads it through MenuActions; deleting asks for confirmation first.
 */
using UnityEngine;
using System.Collections.Generic;
using com.quavarex;
using com.quavarex.i18n;
using System.Linq;

[AddComponentMenu("NGUI/Examples/UI Item Storage")]
public class UIWorldStorage : MonoBehaviour
{
	public WorldManager worldManager;

	public MenuActions menuActions;

	public List<GameObject> slots = new List<GameObject> ();
	public WorldDisplay template;
	public Transform newWorld;

	public GameObject tweenForward;
	public GameObject tweenReverse;

	public UIWidget background;
	public UIAutoButtonKey defaultKey;

	public void ClearList ()
	{
		Helper.DestroyChildren (gameObject, false);
		slots.Clear ();
	}

	void OnEnable ()
	{
		Refresh ();
		SetFocus ();
	}

	public void SetFocus ()
	{
		Debug.Log ("Setting focus to first world");
		if (!NGUITools.GetActive (gameObject))
			return;

		if (slots.Count > 0 && slots [0] != null) {
			UIAutoButtonKey btn = slots [0].GetComponentInChildren<UIAutoButtonKey> ();
			UIAutoButtonKey.currentDefault = btn;
			btn.Select ();
		}
	}

	public void Refresh ()
	{
		ClearList ();
		List<WorldManager.WorldDescription> worlds = worldManager.List ();
		// Sorts in descending order of lastAccessTime: w2 is compared to w1, so a world accessed
		// later sorts ahead; e.g. times 5, 9, 7 order as 9, 7, 5.
		worlds.Sort (delegate(WorldManager.WorldDescription w1, WorldManager.WorldDescription w2) {
			return w2.lastAccessTime.CompareTo (w1.lastAccessTime);
		});
		if (template != null) {
			Transform parent = transform;
			for (var i = 0; i < worlds.Count; i++) {
				//Create a world slot and set the label
				WorldDisplay display = Instantiate (template);
				GameObject worldGameObject = display.gameObject;
				slots.Add (worldGameObject);
				Transform t = worldGameObject.transform;
				t.parent = parent;
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;
				display.OnClick += OnClickWorld;
				display.OnDelete += OnDeleteWorld;
				display.ShowWorld (worlds [i]);
			}
		}
		// The new-world button is added last, after every world, so it ends the navigation chain.
		if (newWorld != null) {
			Transform parent = transform;
			Transform newWorldBtn = Instantiate (newWorld);
			newWorldBtn.parent = parent;
			newWorldBtn.localPosition = Vector3.zero;
			newWorldBtn.localRotation = Quaternion.identity;
			newWorldBtn.localScale = Vector3.one;
			slots.Add (newWorldBtn.gameObject);
		}
		// Slots are linked to their neighbours; null entries are skipped and leave the adjacent
		// link unset, and each slot's left key goes to defaultKey.
		for (var i = 0; i < slots.Count; i++) {
			if(slots[i] != null) {
				UIAutoButtonKey current = slots [i].GetComponent<ReferenceObject> ().GetComponent<UIAutoButtonKey> ();
				if (i > 0 && slots[i - 1]!=null) {
					current.upTarget = slots[i - 1].GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
				}
				
				if (i < slots.Count - 1 && slots[i + 1] != null) {
					current.downTarget = slots[i + 1].GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
				}
				current.leftTarget = defaultKey;
			}
		}
		// The first slot's up points to itself, and the last slot and defaultKey link to each
		// other, closing the chain at both ends.
		if(slots.First () != null) {
			UIAutoButtonKey first = slots.First().GetComponent<ReferenceObject> ().GetComponent<UIAutoButtonKey> ();
			first.upTarget = first;
		}
		if (slots.Last () != null) {
			UIAutoButtonKey last = slots.Last ().GetComponent<ReferenceObject> ().GetComponent<UIAutoButtonKey> ();
			last.downTarget = defaultKey;
			defaultKey.upTarget = last;
		}
		SendMessage ("Reposition");
	}


	void OnClickWorld (WorldManager.WorldDescription desc)
	{
		menuActions.LoadWorld (desc.name);
		// After the load starts, OnClick is also sent to this object's components; no error arises
		// if none of them handles it.
		SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	
	void OnDeleteWorld (WorldManager.WorldDescription desc)
	{
		// The [00FF00] markup colors the world name green.
		string text = string.Format (T.UI("Are You sure to delete world: [00FF00]{0}[-]? This can't be undone!!!"), desc.name);
		System.Action action = delegate {
			worldManager.Delete (desc.name);
			Refresh ();
		};
		menuActions.Confirm (text, action, delegate {
		});
	}
}
