/*
 * Browses Dropbox folders in a UI list. GetList fetches a folder, and SetData rebuilds one button
 * per entry plus a back entry. Folder buttons call GetList, and file buttons call GetPreview,
 * which loads a 128x128 JPEG thumbnail. currentPath is set by GetList and read by SetData to find
 * the parent, so the two must run in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DropboxKit;

public class FolderView : MonoBehaviour
{
	[SerializeField]
	GameObject itemObj;
	[SerializeField]
	Transform viewContent;
	/// <summary>
	/// Created cells are tracked here so ClearTheList can destroy them before the next listing.
	/// </summary>
	List<GameObject> items;
	FilesListFolderResultEntry backEntry;
	[SerializeField]
	RawImage imgPreview;
	[SerializeField]
	Text textPreview;
	string currentPath;

	void Awake(){
		items = new List<GameObject> ();
	}
	// Use this for initialization
	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
	}
	//从列表项获取列表
	public void GetList (FilesListFolderResultEntry entry)
	{
		GetList (entry.path_lower);
	}
	//通过路径获取列表
	public void GetList (string path)
	{
		// The old thumbnail texture is freed before the new listing arrives.
		CleanPreview ();
		currentPath = path;
		
		DropboxAPI.FilesListFolder (path, (result) => {
			if (string.IsNullOrEmpty (result.error_summary)) {
				SetData (result);
			} else {
				Debug.Log (result.error_summary);
			}
		});
	}
	//从列表项获取预览
	public void GetPreview (FilesListFolderResultEntry entry)
	{
		GetPreview (entry.path_lower);
	}
	//通过路径获取预览
	public void GetPreview (string path)
	{
		textPreview.text = string.Empty;
		
		CleanPreview ();
		
		// Progress below 1 is shown as a percentage, and the completion callback then clears the
		// text.
		DropboxAPI.FilesGetThumbnail (path, "jpeg", "w128h128", (progress) => {
			if (progress < 1)
				textPreview.text = (progress * 100f) + "%";
		}, (data) => {
			Texture2D texture = new Texture2D(1, 1);
			texture.LoadImage (data);
			imgPreview.texture = texture;
			textPreview.text = string.Empty;
		}, (error) => {
			// Errors mentioning "unsupported" are shortened for the small preview label.
			if (error.Contains ("unsupported")) {
				textPreview.text = "Unsupported";
			} else
				textPreview.text = error;
		});
	}
	//移除当前预览的图片
	public void CleanPreview ()
	{
		if (imgPreview != null && imgPreview.texture != null) {
			// Textures made at runtime with new Texture2D stay in memory until destroyed.
			Destroy (imgPreview.texture);
		}
	}
	//设置列表
	public void SetData (FilesListFolderResult result)
	{
		ClearTheList ();
		if (currentPath != "//") {
			string parPath = "//";
			string[] splitPath = currentPath.Split ('/');
			if (splitPath.Length > 2) {
				// For example, "/photos/trips" splits into three parts, so the parent is
				// "/photos". "/photos" splits into two parts, so its parent stays "//".
				parPath = currentPath.Substring (0, currentPath.LastIndexOf ('/'));
			}
			FilesListFolderResultEntry backEntry = new FilesListFolderResultEntry ();
			backEntry.tag = "folder";
			backEntry.name = "<<BACK";
			backEntry.path_lower = parPath;
			result.entries.Insert (0, backEntry);
		}
		for (int i=0; i<result.entries.Count; i++) {
			FilesListFolderResultEntry entry = result.entries [i];
			GameObject cell = Instantiate (itemObj) as GameObject;
			cell.GetComponentInChildren<Text>().text = entry.name;
			if (entry.tag.Contains ("folder")) {
				Button btn = cell.GetComponent<Button> ();
				// entry is declared inside the loop, so each button captures its own entry.
				btn.onClick.AddListener (() => {
					GetList (entry);
				});
			} else if (entry.tag.Contains ("file")) {
				Button btn = cell.GetComponent<Button> ();
				btn.onClick.AddListener (() => {
					GetPreview (entry);
				});
			}
			
			cell.transform.SetParent (viewContent);
			cell.gameObject.SetActive (true);
			items.Add (cell);
		}
	}
	//清除列表
	public void ClearTheList ()
	{
		for (int i=0; i<items.Count; i++) {
			Destroy (items [i].gameObject);
		}
		items.Clear ();
	}
}
