/*
 * Lists locally saved characters as rows on enable and uploads the clicked one to Dropbox as bytes
 * read from its local path. Callbacks report progress, success or the returned error summary in
 * the menu dialogs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using DropboxKit;
using com.quavarex.i18n;

public class ListMyChars : MonoBehaviour {
	
	public MenuActions menuActions;
	public GameObject template;
	public UITable table;

	private void OnEnable() {
		Refresh ();
	}

	private void Clear() {
		Helper.DestroyChildren (gameObject, false);
	}
	
	private void Refresh() {
		Debug.Log ("Listing local characters");
		Clear ();
		IEnumerable<string> names = CharPrefs.GetCharacters ();
		foreach (string name in names) {
			var line = (GameObject)Instantiate (template);
			line.transform.parent = table.transform;
			line.transform.localScale = Vector3.one;
			line.transform.localPosition = Vector3.zero;
			var label = line.GetComponentInChildren<UILabel> ();
			label.text = name;
		}
		table.repositionNow = true;
	}

	public void OnClickItem(GameObject go) {
		UploadChar(go.GetComponentInChildren<UILabel>().text);
	}

	private void UploadChar(string charName) {
		Debug.Log ("Uploading char " + charName);
		string charPath = CharPrefs.GetPath (charName);
		string charDropBoxPath = CharPrefs.GetDropBoxUploadPath (charName);
		// The whole file is read into memory before the upload call, so a missing file throws here
		// and no request is made.
		var bytes = File.ReadAllBytes (charPath);
		DropboxAPI.FilesUpload (charDropBoxPath, bytes, delegate(float progress) {
			var pc = Mathf.RoundToInt(progress * 100.0f);
			// Progress of 99% or more is not shown, which keeps a late progress report from
			// overwriting the success message.
			if (pc < 99) { // hapens only once after success is triggured
				menuActions.Confirm(T.UI("Uploading character {0} - {1}%", charName, pc.ToString()), delegate {});
			}
		}, delegate(FilesUploadResult result) {
			if (string.IsNullOrEmpty(result.error_summary)) {
				menuActions.Confirm(T.UI("Successfully uploaded character {0}", charName), delegate {});
			} else {
				menuActions.ShowError(T.UI("Failed to upload character {0}, {1}", charName, result.error_summary));
			}
		}, null);
	}
}
