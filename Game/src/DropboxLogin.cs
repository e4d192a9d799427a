/*
 * Drives the Dropbox login panel. On enable it checks for a stored token, then either fetches
 * account details or resets the UI to the logged-out state. The user starts authorization and
 * pastes a code into the input label, and SetAuthorizationCode exchanges that code for a token
 * before requesting account info. ShowAccountInfo fires two independent requests: the account
 * reply switches panels and raises LoginEvent, while the space reply only fills the usage label.
 * OnUnlink is the single reset path and raises LogoutEvent, which the list components subscribe
 * to.
 */
using UnityEngine;
using DropboxKit;
using com.quavarex.i18n;

public class DropboxLogin : MonoBehaviour {

	public delegate void LoginDelegate();
	public delegate void LogoutDelegate();

	public event LoginDelegate LoginEvent;
	public event LogoutDelegate LogoutEvent;

	public MenuActions menuActions;

	public UILabel loginLabel;
	public UILabel nameLabel;
	public UILabel spaceLabel;
	public UILabel inputLabel;

	public GameObject loginPanel;
	public GameObject dropBoxPanel;

	private void OnEnable() {
		if (DropboxAPI.HasToken()) {
			loginLabel.text = T.UI("Logging in");
			loginLabel.color = Color.green;
		
			ShowAccountInfo();
		} else {
			OnUnlink();
		}
	}

	private void LogOut() {
		DropboxAPI.ClearToken();
		OnUnlink();
	}

	public void Authorize() {
		DropboxAPI.Oauth2Authorize();
	}

	public void PastCode() {
		inputLabel.text = GUIUtility.systemCopyBuffer;
	}

	private void ShowAccountInfo() {
		DropboxAPI.GetCurrentAccount(delegate(GetCurrentAccountResult result) {
			if (string.IsNullOrEmpty(result.error_summary)) {
				Debug.Log("Got account info");
				nameLabel.text = string.Format(T.UI("Hello, {0}"), result.name.display_name);
				nameLabel.color = Color.green;
				loginPanel.SetActive(false);
				dropBoxPanel.SetActive(true);
				if (LoginEvent != null) {
					LoginEvent();
				}
			} else {
				// An account error is shown to the user, and the UI is then reset as if unlinked,
				// which also raises LogoutEvent.
				menuActions.ShowError(result.error_summary);
				OnUnlink();
			}
		});

		DropboxAPI.GetSpaceUsage(delegate(GetSpaceUsageResult result) {
			if (string.IsNullOrEmpty(result.error_summary)) {
				// Usage percent is used over allocated, times 100, rounded; e.g. 4,200,000 of
				// 5,000,000 bytes gives 84, the yellow band, and the sizes print as 4/5 Mb because
				// bytes are scaled by 0.000001.
				int p = Mathf.RoundToInt( (float) result.used / (float) result.allocation.allocated * 100.0f);
				spaceLabel.text = string.Format(T.UI("Used: {0}% ({1}/{2} Mb)"), p, Mathf.RoundToInt(result.used * 0.000001f), Mathf.RoundToInt(result.allocation.allocated * 0.000001f));
				if (p >= 90) {
					spaceLabel.color = Color.red;
				} else if (p >= 70 && p < 90) {
					spaceLabel.color = Color.yellow;
				} else {
					spaceLabel.color = Color.green;
				}
			}

		});
	}

	public void SetAuthorizationCode() {
		loginLabel.text = T.UI("Logging in");
		loginLabel.color = Color.green;
		DropboxAPI.Oauth2Token(inputLabel.text, delegate(Oauth2TokenResult result) {
			if (string.IsNullOrEmpty(result.error)) {
				ShowAccountInfo();
			} else {
				// A failed token exchange is only logged, so the login label keeps its "Logging
				// in" text.
				Debug.Log(result.error + " - "+ result.error_description);
			}
		});
	}

	private void OnUnlink() {
		Debug.Log("Unlinked app");
		loginLabel.text = T.UI("Not logged in");
		loginLabel.color = Color.red;
		nameLabel.text = T.UI("Not logged in");
		nameLabel.color = Color.red;
		spaceLabel.text = string.Empty;
		loginPanel.SetActive(true);
		dropBoxPanel.SetActive(false);
		if (LogoutEvent != null) {
			LogoutEvent();
		}
	}
}
