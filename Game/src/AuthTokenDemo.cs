/*
 * Drives a Dropbox sign-in menu built from three panels. On start, a stored token skips straight
 * to the menu. Otherwise the user authorizes in the browser and submits the code, and the
 * token-exchange callback switches panels. ShowAccountInfo fills in the greeting, the space usage
 * and a root folder listing through FolderView. Logout clears the token and resets the panels and
 * texts to the starting state.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DropboxKit;

public class AuthTokenDemo : MonoBehaviour
{
	[SerializeField]
	GameObject authPanel;
	[SerializeField]
	GameObject inputPanel;
	[SerializeField]
	GameObject menuPanel;
	[SerializeField]
	Text displayname;
	[SerializeField]
	Text space;
	[SerializeField]
	Text msgText;
	[SerializeField]
	FolderView folder;
	// Use this for initialization
	void Start ()
	{
		//验证一下是否已经授权过，直接登录
		if (DropboxAPI.HasToken ()) {
			authPanel.SetActive (false);
			inputPanel.SetActive (false);
			menuPanel.SetActive (true);
		
			ShowAccountInfo ( );

		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
	//打开验证token的网页
	public void Authorize ()
	{
		DropboxAPI.Oauth2Authorize ();//在网页验证token,等到验证码
		// Clears any error left from an earlier failed code submission.
		msgText.text = string.Empty;
	}
	//用验证码，获取access_token,获取到之后，可以去下个场景演示了。
	public void SetAuthorizationCode (InputField input)
	{
		DropboxAPI.Oauth2Token (input.text, (result) => {
            
            
            // Success is judged only by an empty error field; on failure the input panel stays
            // open so the code can be retried.
            if (String.IsNullOrEmpty (result.error)) {
				inputPanel.SetActive (false);
				menuPanel.SetActive (true);
				
				ShowAccountInfo ();
			} else {
				msgText.text = result.error_description;
				Debug.Log (result.error + " - " + result.error_description);
			}
		});
	}

    private void ShowAccountInfo ()
    {
        DropboxAPI.GetCurrentAccount ((r) => {
            if (String.IsNullOrEmpty (r.error_summary)) {
                displayname.text = String.Format ("Hello, {0}", r.name.display_name);
            }
        });
        DropboxAPI.GetSpaceUsage ((r) => {
            if (String.IsNullOrEmpty (r.error_summary)) {
                // Dividing by a float-cast allocation keeps the fraction, e.g. used 512 of 2048
                // gives 0.25, so the label reads "Used: 25% (512/2048)".
                space.text = String.Format ("Used: {0}% ({1}/{2})",
                    Mathf.RoundToInt ((r.used / (float) r.allocation.allocated) * 100),
                    r.used,
                    r.allocation.allocated
                );
            }
            
        });
        // "//" is the root path here; FolderView.SetData adds no back entry for this exact string.
        folder.GetList ("//");
    }
	//切换到上传场景
	public void ChangeUploadScene ()
	{
		SceneManager.LoadScene ("UploadFileDemo");
	}
	//切换到下载场景
	public void ChangeDownloadScene ()
	{
		SceneManager.LoadScene ("DownloadFileDemo");
	}
	
	//重置token
	public void Logout ()
	{
		// Panels and texts are reset after the token is cleared, so the UI returns to its starting
		// state.
		DropboxAPI.ClearToken ();
		authPanel.SetActive (true);
		inputPanel.SetActive (false);
		menuPanel.SetActive (false);
		displayname.text = string.Empty;
		space.text = string.Empty;
		msgText.text = string.Empty;
	}
}
