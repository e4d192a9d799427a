/*
 * Lists character files in the remote "/characters" folder as clickable rows and downloads the
 * clicked one to its local character path. The list is rebuilt on enable and whenever the login
 * component raises LoginEvent, and it is emptied on LogoutEvent; both handlers are removed on
 * disable. The isRefreshing flag blocks a second listing request while one is pending, and the
 * success or failure handler clears it.
 */
using System.IO;
using UnityEngine;
using DropboxKit;
using com.quavarex.i18n;

public class ListAvailableChars : MonoBehaviour {
	
	public MenuActions menuActions;
	public DropboxLogin dropboxLogin;
	public GameObject template;
	public UITable table;

	private bool isRefreshing = false;

	private void OnEnable() {
		isRefreshing = false;
		Refresh ();
		dropboxLogin.LoginEvent += Refresh;
		dropboxLogin.LogoutEvent += Clear;
	}

	private void OnDisable() {
		isRefreshing = false;
		dropboxLogin.LoginEvent -= Refresh;
		dropboxLogin.LogoutEvent -= Clear;
	}

	private void Refresh() {
		Clear ();
		// Without a token, or while a listing is still in flight, the rows are only cleared and
		// the table is laid out again.
		if (DropboxAPI.HasToken() && !isRefreshing) {
			isRefreshing = true;
			DropboxAPI.FilesListFolder("/characters", delegate(FilesListFolderResult result) {
				if (string.IsNullOrEmpty(result.error_summary)) {
					Success(result);
				} else {
					Failure(result.error_summary);
				}
			});
		} else {
			table.repositionNow = true;
		}
	}

	private void Clear() {
		Helper.DestroyChildren (gameObject, true);
	}

	private void Success(FilesListFolderResult result) {
		Debug.Log ("Retrieved characters metadata");
		foreach (FilesListFolderResultEntry metadata in result.entries) {
			var line = (GameObject)Instantiate (template);
			line.transform.parent = table.transform;
			line.transform.localScale = Vector3.one;
			line.transform.localPosition = Vector3.zero;
			var label = line.GetComponentInChildren<UILabel> ();
			// The row label is the entry's file name without extension, and OnClickItem later
			// reads it back as the character name to download.
			label.text = Path.GetFileNameWithoutExtension(metadata.path_display);
		}
		table.repositionNow = true;
		isRefreshing = false;
	}

	private void Failure(string error) {
		Clear ();
		menuActions.ShowError (error);
		isRefreshing = false;
	}

	public void OnClickItem(GameObject go) {
		DownloadChar(go.GetComponentInChildren<UILabel>().text);
	}

	public void DownloadChar(string charName) {
		Debug.Log ("Downloading char " + charName);
		string charPath = CharPrefs.GetPath (charName);
		string charDropBoxPath = CharPrefs.GetDropBoxDownloadPath (charName);
		string localPath = CharPrefs.GetFolder ();
		// Progress and success both reuse the confirm dialog with an empty action to show status;
		// a progress of 0.456 is shown as 46%.
		DropboxAPI.FilesDownload (charDropBoxPath, charPath, delegate(float progress) {
			var pc = Mathf.RoundToInt(progress * 100.0f);
			menuActions.Confirm(T.UI("Downloading character {0} - {1}%", charName, pc.ToString()), delegate {});
		}, delegate {
			menuActions.Confirm(T.UI("Successfully downloaded character {0}", charName), delegate {});
		}, delegate(string error) {
			menuActions.ShowError(T.UI("Failed to download character {0}, {1}", charName, error));
		});
	}
}
