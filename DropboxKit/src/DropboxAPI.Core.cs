using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace DropboxKit
{
	public partial class DropboxAPI : MonoBehaviour
	{
		//--------------------------------------------------

		/**
		 * Settings
		 */

		// Where every call goes: empty for the real hosts, or one base URL (e.g. "http://127.0.0.1:8765", the
		// local server in stubs/DropboxServer) that then stands for the api, content and oauth2 hosts alike.
		public static string server = Environment.GetEnvironmentVariable("DROPBOX_SERVER");
		// The app's key and secret from the developer console. None is built in.
		public static string appKey = Environment.GetEnvironmentVariable("DROPBOX_APP_KEY");
		public static string appSecret = Environment.GetEnvironmentVariable("DROPBOX_APP_SECRET");
		// Team accounts: the root the paths of downloads are read from (Dropbox-API-Path-Root).
		public static string pathRootTag;
		public static string pathRootNamespaceId;

		static string apiHost { get { return string.IsNullOrEmpty(server) ? "https://api.dropboxapi.com" : server.TrimEnd('/'); } }
		static string contentHost { get { return string.IsNullOrEmpty(server) ? "https://content.dropboxapi.com" : server.TrimEnd('/'); } }
		static string webHost { get { return string.IsNullOrEmpty(server) ? "https://www.dropbox.com" : server.TrimEnd('/'); } }

		static DropboxAPI shared;
		// The object the calls run their coroutines on; made on first use when no scene holds one.
		public static DropboxAPI instance
		{
			get
			{
				if(shared == null)
				{
					shared = new GameObject("DropboxAPI").AddComponent<DropboxAPI>();
					DontDestroyOnLoad(shared.gameObject);
				}
				return shared;
			}
		}

		void Awake()
		{
			if(shared == null) shared = this;
		}

		// The signed-in user's token, kept in PlayerPrefs so that it lasts across runs.
		const string tokenKey = "DropboxAccessToken";
		public static string accessToken
		{
			get { return PlayerPrefs.GetString(tokenKey); }
			set { PlayerPrefs.SetString(tokenKey, value); PlayerPrefs.Save(); }
		}

		public static bool HasToken()
		{
			return !string.IsNullOrEmpty(accessToken);
		}

		public static void ClearToken()
		{
			PlayerPrefs.DeleteKey(tokenKey);
			PlayerPrefs.Save();
		}

		// Reports the request's progress every frame until it is done.
		IEnumerator ShowProgress(WWW www, Action<float> progress)
		{
			while(!www.isDone)
			{
				progress(www.progress);
				yield return null;
			}
			progress(www.progress);
		}

		//--------------------------------------------------

		/**
		 * Auth
		 */

		// oauth2/authorize: the page shows a code that the user pastes into the game for Oauth2Token.
		public static void Oauth2Authorize()
		{
			Application.OpenURL(webHost + "/oauth2/authorize?response_type=code&client_id=" + Uri.EscapeDataString(appKey ?? ""));
		}

		// oauth2/token
		public static void Oauth2Token(string code, Action<string> callback)
		{
			instance.StartCoroutine(instance._Oauth2Token(code, callback));
		}
		public static void Oauth2Token(string code, Action<Oauth2TokenResult> result)
		{
			instance.StartCoroutine(instance._Oauth2Token(code, (callback) =>
			{
				// The token reply has no error_summary: a failure is told in error and error_description.
				if(callback.Contains("[ERROR]"))
				{
					Oauth2TokenResult rr = new Oauth2TokenResult();
					rr.error = callback;
					rr.error_description = callback;
					result(rr);
				}
				else result( JsonUtility.FromJson<Oauth2TokenResult>(callback) );
			}));
		}
		IEnumerator _Oauth2Token(string code, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Content-Type"] = "application/x-www-form-urlencoded";
			string form = "code=" + Uri.EscapeDataString(code ?? "") + "&grant_type=authorization_code&client_id=" + Uri.EscapeDataString(appKey ?? "") + "&client_secret=" + Uri.EscapeDataString(appSecret ?? "");
			WWW www = new WWW(apiHost + "/oauth2/token", Encoding.UTF8.GetBytes(form), headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				// Kept before the callback runs, so the calls it makes already carry the token.
				accessToken = JsonUtility.FromJson<Oauth2TokenResult>(www.text).access_token;
				if(callback!=null) callback(www.text);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		//--------------------------------------------------

		/**
		 * Users
		 */

		// users/get_current_account
		public static void GetCurrentAccount(Action<string> callback)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/users/get_current_account", "null", callback));
		}
		public static void GetCurrentAccount(Action<GetCurrentAccountResult> result)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/users/get_current_account", "null", (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					GetCurrentAccountResult rr = new GetCurrentAccountResult();
					rr.error_summary = callback;
					result(rr);
				}
				else result( JsonUtility.FromJson<GetCurrentAccountResult>(callback) );
			}));
		}

		// users/get_space_usage
		public static void GetSpaceUsage(Action<string> callback)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/users/get_space_usage", "null", callback));
		}
		public static void GetSpaceUsage(Action<GetSpaceUsageResult> result)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/users/get_space_usage", "null", (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					GetSpaceUsageResult rr = new GetSpaceUsageResult();
					rr.error_summary = callback;
					result(rr);
				}
				else result( JsonUtility.FromJson<GetSpaceUsageResult>(callback) );
			}));
		}

		//--------------------------------------------------

		/**
		 * Files
		 */

		// files/list_folder
		public static void FilesListFolder(string path, Action<string> callback)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/files/list_folder", "{\"path\": \"" + path + "\"}", callback));
		}
		public static void FilesListFolder(string path, Action<FilesListFolderResult> result)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/files/list_folder", "{\"path\": \"" + path + "\"}", (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					FilesListFolderResult rr = new FilesListFolderResult();
					rr.error_summary = callback;
					result(rr);
				}
				else result( JsonUtility.FromJson<FilesListFolderResult>(callback) );
			}));
		}

		// files/delete_v2
		public static void FilesDeletev2(string path, Action<string> callback)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/files/delete_v2", "{\"path\": \"" + path + "\"}", callback));
		}
		public static void FilesDeletev2(string path, Action<FilesDeletev2Result> result)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/files/delete_v2", "{\"path\": \"" + path + "\"}", (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					FilesDeletev2Result rr = new FilesDeletev2Result();
					rr.error_summary = callback;
					result(rr);
				}
				else result( JsonUtility.FromJson<FilesDeletev2Result>(callback) );
			}));
		}

		// files/download, into memory
		public static void FilesDownload(string path, Action<float> progress, Action<byte[]> callback, Action<string> errorhandle = null)
		{
			CustomDownload(contentHost + "/2/files/download", "{\"path\": \"" + path + "\"}", progress, callback, errorhandle);
		}
		// files/download, into the file at savePath
		public static void FilesDownload(string path, string savePath, Action<float> progress, Action callback, Action<string> errorhandle = null)
		{
			CustomDownload(contentHost + "/2/files/download", "{\"path\": \"" + path + "\"}", savePath, progress, callback, errorhandle);
		}

		// files/get_thumbnail: format "jpeg" or "png", size such as "w128h128"
		public static void FilesGetThumbnail(string path, string format, string size, Action<float> progress, Action<byte[]> callback, Action<string> errorhandle)
		{
			CustomDownload(contentHost + "/2/files/get_thumbnail", "{\"path\": \"" + path + "\",\"format\": \"" + format + "\",\"size\": \"" + size + "\"}", progress, callback, errorhandle);
		}

		// files/upload: a file already at path is replaced.
		public static void FilesUpload(string path, byte[] bytes, Action<float> progress, Action<string> callback)
		{
			instance.StartCoroutine(instance._FilesUpload(path, bytes, progress, callback));
		}
		// errorhandle, when given, also gets the "[ERROR]" text of a failed upload.
		public static void FilesUpload(string path, byte[] bytes, Action<float> progress, Action<FilesUploadResult> result, Action<string> errorhandle)
		{
			instance.StartCoroutine(instance._FilesUpload(path, bytes, progress, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					if(errorhandle!=null) errorhandle(callback);
					FilesUploadResult rr = new FilesUploadResult();
					rr.error_summary = callback;
					result(rr);
				}
				else result( JsonUtility.FromJson<FilesUploadResult>(callback) );
			}));
		}
		IEnumerator _FilesUpload(string path, byte[] bytes, Action<float> progress, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Dropbox-API-Arg"] = "{\"path\": \"" + path + "\",\"mode\": \"overwrite\"}";
			headers["Content-Type"] = "application/octet-stream";
			WWW www = new WWW(contentHost + "/2/files/upload", bytes, headers);
			if(progress!=null) StartCoroutine(ShowProgress(www, progress));
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				if(callback!=null) callback(www.text);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		//--------------------------------------------------

		/**
		 * Sharing
		 */

		// sharing/create_shared_link_with_settings: raw only, as its callers hand it a lambda that would fit both kinds.
		public static void SharingCreateSharedLinkWithSettings(string path, Action<string> callback)
		{
			instance.StartCoroutine(instance._Call(apiHost + "/2/sharing/create_shared_link_with_settings", "{\"path\": \"" + path + "\"}", callback));
		}

		// An RPC call: the JSON goes in the body, the reply or the "[ERROR]" text to callback.
		IEnumerator _Call(string url, string json, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(url, body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				if(callback!=null) callback(www.text);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}
	}
}
