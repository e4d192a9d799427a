/*
 * Lists archives in the remote "/worlds" folder as rows. On click, it downloads the chosen archive
 * to a temporary zip under persistent data and unpacks it into the local world folder. While the
 * object is enabled, refreshing follows the login component's LoginEvent and LogoutEvent, and
 * isRefreshing blocks overlapping listing requests until the reply is handled.
 */
using System.IO;
using UnityEngine;
using DropboxKit;
using com.quavarex.i18n;

public class ListAvailableWorlds : MonoBehaviour {
	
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
		if (DropboxAPI.HasToken() && !isRefreshing) {
			isRefreshing = true;
			DropboxAPI.FilesListFolder("/worlds", delegate(FilesListFolderResult result) {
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
			// Row labels drop the extension, so "/worlds/Castle.zip" shows as "Castle", which
			// DownloadWorld maps back to "/worlds/Castle.zip" through ListMyWorlds.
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
		DownloadWorld(go.GetComponentInChildren<UILabel>().text);
	}

	public void DownloadWorld(string worldName) {
		Debug.Log ("Downloading world " + worldName);
		string worldPath = ListMyWorlds.GetPath (worldName);

		string worldDropBoxPath = ListMyWorlds.GetDropBoxDownloadPath (worldName);
		// The download is staged in a "tmp" folder, created on demand, and named after the world,
		// e.g. tmp/Castle.zip.
		string tmpPath = Path.Combine(Application.persistentDataPath, "tmp");
		if (!Directory.Exists(tmpPath)) {
			Directory.CreateDirectory(tmpPath);
		}
		string zipPath = Path.Combine(tmpPath, worldName + ".zip");
		
		DropboxAPI.FilesDownload (worldDropBoxPath, zipPath, delegate(float progress) {
			var pc = Mathf.RoundToInt(progress * 100.0f);
			menuActions.Confirm(T.UI("Downloading world {0} - {1}%", worldName, pc.ToString()), delegate {});
		}, delegate {
			// Any existing local copy is deleted recursively before unpacking, so the world folder
			// holds only the downloaded contents; the zip is removed after extraction.
			if (Directory.Exists(worldPath)) {
				Directory.Delete(worldPath, true);
			}
			menuActions.Confirm(T.UI("Decompressing world {0}", worldName), delegate {});
			Zipper.UnzipFolder(zipPath, worldPath);
			File.Delete(zipPath);
			menuActions.Confirm(T.UI("Sucessfully downloaded world {0}", worldName), delegate {});
		}, delegate(string error) {
			menuActions.ShowError(T.UI("Failed to download world {0}, {1}", worldName, error));
		});
	}
}
