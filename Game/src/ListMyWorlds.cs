/*
 * Lists local world directories under the documents "worlds" folder. On click, it zips the chosen
 * one into a temporary archive, asks Dropbox to delete the remote copy, and uploads the archive
 * from the delete callback. The static path helpers are shared with the download list, which uses
 * the same local folder and the "/worlds/<name>.zip" remote path. The temporary zip is removed
 * after the upload reports either success or error.
 */
using UnityEngine;
using System;
using System.IO;
using DropboxKit;
using com.quavarex.i18n;

public class ListMyWorlds : MonoBehaviour {
	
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
		Debug.Log ("Listing local worlds");
		Clear ();
		string localPath = GetFolder ();

		// Each subdirectory is one world; the row label is the directory's last path segment,
		// which UploadWorld turns back into a full path.
		foreach (string dir in Directory.GetDirectories(localPath)) {
			var line = (GameObject)Instantiate (template);
			line.transform.parent = table.transform;
			line.transform.localScale = Vector3.one;
			line.transform.localPosition = Vector3.zero;
			var label = line.GetComponentInChildren<UILabel> ();
			label.text = Path.GetFileName(dir);
		}
		
		table.repositionNow = true;
	}

	public void OnClickItem(GameObject go) {
		UploadWorld(go.GetComponentInChildren<UILabel>().text);
	}

	private void UploadWorld(string worldName) {
		Debug.Log ("Uploading world " + worldName);

		string worldPath = GetPath(worldName);
		string tmpPath = Path.Combine(Application.persistentDataPath, "tmp");
		Directory.CreateDirectory (tmpPath);

		string zipPath = Path.Combine(tmpPath, worldName + ".zip");

		Debug.Log ("Compressing directory " + zipPath, this);

		// A NotSupportedException from zipping is only logged, and the delete and upload still go
		// ahead afterwards.
		try {
			menuActions.Confirm(T.UI("Compressing world {0}", worldName), delegate {});
			Zipper.ZipFolder(zipPath, worldPath);
		} catch (NotSupportedException e) {
			Debug.LogError(e, this);
		}

		string worldDropBoxPath = GetDropBoxDownloadPath (worldName);
		// Upload runs inside the delete callback whatever the result, so the new archive is sent
		// only after the delete request has answered.
		DropboxAPI.FilesDeletev2 (worldDropBoxPath, delegate(FilesDeletev2Result result) {
			menuActions.Confirm(T.UI("Searching for remote world {0}", worldName), delegate {});
			if (result == null) {
				Upload(zipPath, worldName);
			} else {
				Upload(zipPath, worldName);
			}
		});
	}

	private void Upload(string zipPath, string worldName) {
		string worldDropBoxUploadPath = GetDropBoxUploadPath (worldName);
		var bytes = File.ReadAllBytes (zipPath);
		DropboxAPI.FilesUpload (worldDropBoxUploadPath, bytes, delegate(float progress) {
			var pc = Mathf.RoundToInt(progress * 100.0f);
			if (pc < 99) { // hapens only once after success is triggured
				menuActions.Confirm(T.UI("Uploading world {0} - {1}%", worldName, pc.ToString()), delegate {});
			}
		}, delegate(FilesUploadResult result) {
			if (string.IsNullOrEmpty(result.error_summary)) {
				menuActions.Confirm(T.UI("Successfully uploaded world {0}", worldName), delegate {});
				File.Delete(zipPath);
			} else {
				menuActions.ShowError(T.UI("Failed to upload world {0}, {1}", worldName, result.error_summary));
				File.Delete(zipPath);
			}
		}, null);
	}

	/// <summary>
	/// Creates the worlds folder on first use, so callers such as Refresh can enumerate it without
	/// checking that it exists.
	/// </summary>
	public static string GetFolder() {
		string documentsPath = CharPrefs.GetDocumentsFolder ();
		string localPath = Path.Combine(documentsPath, "worlds");
		if (!Directory.Exists (localPath)) {
			Directory.CreateDirectory (localPath);
		}
		Debug.Log ("World path: " + localPath);
		return localPath;
	}

	public static string GetPath(string worldName) {
		string localPath = Path.Combine(GetFolder(), worldName);
		Debug.Log ("World path: " + localPath);
		return localPath;
	}

	/// <summary>
	/// Upload paths have no leading slash, while download paths do; "Castle" gives
	/// "worlds/Castle.zip" here and "/worlds/Castle.zip" below.
	/// </summary>
	public static string GetDropBoxUploadPath(string worldPath) {
		return "worlds/" + worldPath + ".zip";
	}

	public static string GetDropBoxDownloadPath(string worldPath) {
		return "/worlds/" + worldPath + ".zip";
	}
}
