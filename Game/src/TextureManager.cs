/*
 * Builds a radio-button list of texture packs from the subfolders of a themes folder and applies
 * the pack the user picks. Init scans the folder and then starts _Init, which lays out one prefab
 * entry per pack. Each entry's radio event calls OnRadio, which runs _ChangeTheme.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static Helper;
using System.IO;
using System;

public class TextureManager : MonoBehaviour
{
	public GameObject panel;
	public Transform parent;
	public GameObject prefab;
	public int padding = 30;
	public int cpacing = 30;
	public int colums = 1;
	public GameObject themeAction;

	GameObject eventReceiver;
	string functionName;
	string value;

	string path;

	public List<string> packNames;

	GameObject themeManager;

	string packPath;

	public void Init ()
	{
		themeManager = GameObject.Find ("ThemeManager");

		if (Application.platform != RuntimePlatform.Android)
			path = Environment.GetFolderPath (Environment.SpecialFolder.MyDocuments) + "/Block Story/Themes";
		else
			path = "/sdcard/BlockStory/Themes";

		if (!Directory.Exists (path)) {
			Directory.CreateDirectory (path);
		}

		// Creating Default means the list always has at least one pack.
		if (!Directory.Exists (path + "/Default")) {
			Directory.CreateDirectory (path + "/Default");
		}

		DirectoryInfo di = new DirectoryInfo (path);
		DirectoryInfo[] dirs = di.GetDirectories ();

		packNames = new List<string> ();

		foreach (DirectoryInfo subDir in dirs) {
			packNames.Add (subDir.Name);
			Debug.Log ("Adding texture pack name " + subDir.Name);
		}
		
		StartCoroutine (_Init ());
	}

	IEnumerator _Init ()
	{
		Helper.DestroyChildren (parent.gameObject, false);

		yield return new WaitForEndOfFrame ();

		int v_position = 0;
		int h_position = 0;
		int item = 1;

		foreach (string packName in packNames) {
			GameObject t_clone = (GameObject)Instantiate (prefab);

			UILabel label = t_clone.GetComponentInChildren<UILabel> ();
			label.text = packName;

			UICheckbox check = t_clone.GetComponentInChildren<UICheckbox> ();
			check.radioButtonRoot = transform;

			UIRadioEvent ev = t_clone.GetComponentInChildren<UIRadioEvent> ();
			ev.eventReceiver = gameObject;
			ev.functionName = "OnRadio";
			ev.value = packName;

			t_clone.transform.parent = parent;
			t_clone.transform.localPosition = new Vector3 (h_position, -v_position, 0);
			t_clone.transform.localScale = new Vector3 (1, 1, 1);
			t_clone.transform.localRotation = Quaternion.identity;

			// Lays entries out in rows of colums. With colums 2 and cpacing 30, entries go to x 0
			// and x 30, then the row ends: y drops by padding and the next entry starts at x 0.
			// With colums below 1, every entry stays at (0, 0).
			if (colums > item) {
				h_position += cpacing;
			} else if (colums == item) {
				h_position = 0;
				v_position += padding;
				item = 0;
			}

			item++;
		}
	}

	void OnRadio (string packName)
	{
		StartCoroutine (_ChangeTheme (packName));
	}

	IEnumerator _ChangeTheme (string packName)
	{
		// Does nothing if Init found no ThemeManager object.
		if (themeManager != null) {
			yield return new WaitForEndOfFrame ();

			// The panel is hidden while ChangeTexture is broadcast to the ThemeManager's children,
			// with a frame end between each step. It is shown again before the pack name is passed
			// to ThemeManager.SetTheme.
			panel.SetActive (false);

			yield return new WaitForEndOfFrame ();

			themeManager.BroadcastMessage ("ChangeTexture", packName);

			yield return new WaitForEndOfFrame ();

			panel.SetActive (true);

			ThemeManager.SetTheme (packName);
		}
	}
}
