/*
 * Wraps Dropbox Paper document endpoints and some sharing endpoints as Unity coroutines. Each one
 * sends an authenticated POST to apiHost and hands the reply to a callback the caller supplies.
 * Every endpoint has a static entry point that starts a private coroutine on the shared instance,
 * and most have a second overload that turns the raw reply into a typed result object. The
 * coroutine builds the JSON body or argument header by string concatenation and waits for the WWW
 * request. It then passes on either the response text or a string marked "[ERROR]" that holds the
 * error and the body. The typed overloads rename ".tag" keys, put marked strings into
 * error_summary and parse everything else with JsonUtility.
 */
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
		 * Docs
		 */

		// ---- public


		// docs/folder_users/list
		public static void DocsFolderUsersList(string doc_id, Action<DocsFolderUsersListResult> result)
		{
			// This endpoint has only the typed overload. The lambda turns the raw reply from
			// _DocsFolderUsersList into a DocsFolderUsersListResult before calling result.
			// StartCoroutine runs the coroutine up to its first yield straight away, so the
			// request is built from accessToken and apiHost as they are at call time.
			instance.StartCoroutine(instance._DocsFolderUsersList(doc_id, (callback) =>
			{
				// JsonUtility matches JSON keys to field names, and no C# field can be named
				// ".tag", so the key is renamed to "tag" before parsing. Replace acts on every
				// occurrence in the whole text, including any inside string values.
				callback = callback.Replace(".tag", "tag");
				// The coroutine puts "[ERROR]" at the start of failure text, but Contains matches
				// the marker anywhere, so any reply text that holds it takes this branch.
				if(callback.Contains("[ERROR]"))
				{
					// The failure result carries the whole marked string, such as "[ERROR]
					// <error> : <body>", in error_summary, and every other field keeps its default
					// value.
					DocsFolderUsersListResult rr = new DocsFolderUsersListResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsFolderUsersListResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Requests the first page of users for doc_id, with at most 100 entries per reply. Later
		/// pages go through DocsFolderUsersListContinue with a cursor.
		/// </summary>
		IEnumerator _DocsFolderUsersList(string doc_id, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			// doc_id is spliced into the JSON text without escaping, so it must hold no double
			// quote or backslash, or the body is no longer valid JSON.
			string json = "{\"doc_id\": \"" + doc_id + "\",\"limit\": 100}";
			// Encoding.Default is the platform's default encoding, which is not necessarily UTF-8,
			// so non-ASCII text in the values may be sent with different bytes on different
			// platforms.
			byte[] body = Encoding.Default.GetBytes(json);
			// Giving WWW a body makes it send a POST. The headers table supplies the bearer token
			// and the JSON content type.
			WWW www = new WWW(apiHost + "/2/paper/docs/folder_users/list", body, headers);
			// Yielding the WWW suspends the coroutine until the request finishes, so the callback
			// runs on a later frame and never during the static call itself.
			yield return www;
			// A null or empty error means the request succeeded, and the body is passed on
			// unchanged.
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				// Failure text is "[ERROR]", two spaces, the WWW error, " : ", then any body the
				// server returned. This lets the typed overloads detect the marker while still
				// keeping the server's explanation.
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/folder_users/list/continue
		public static void DocsFolderUsersListContinue(string doc_id, string cursor, Action<string> callback)
		{
			// This overload passes the raw reply string straight through. callback may be null, in
			// which case the request is still sent and its reply is dropped.
			instance.StartCoroutine(instance._DocsFolderUsersListContinue(doc_id, cursor, callback));
		}
		public static void DocsFolderUsersListContinue(string doc_id, string cursor, Action<DocsFolderUsersListContinueResult> result)
		{
			// Follows the same rename, marker check and parse steps as DocsFolderUsersList,
			// producing a DocsFolderUsersListContinueResult.
			instance.StartCoroutine(instance._DocsFolderUsersListContinue(doc_id, cursor, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsFolderUsersListContinueResult rr = new DocsFolderUsersListContinueResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsFolderUsersListContinueResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Sends doc_id and cursor as given. Unlike the first-page request, no limit is sent here.
		/// </summary>
		IEnumerator _DocsFolderUsersListContinue(string doc_id, string cursor, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			// Both values are quoted as JSON strings without escaping, so an empty cursor is sent
			// as "" rather than left out.
			string json = "{\"doc_id\": \"" + doc_id + "\",\"cursor\": \"" + cursor + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/folder_users/list/continue", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/get_folder_info
		public static void DocsGetFolderInfo(string doc_id, Action<string> callback)
		{
			// Raw-text overload. The caller gets either the server's JSON or the "[ERROR]" string
			// and must tell them apart itself.
			instance.StartCoroutine(instance._DocsGetFolderInfo(doc_id, callback));
		}
		public static void DocsGetFolderInfo(string doc_id, Action<DocsGetFolderInfoResult> result)
		{
			// The typed result is parsed straight from the renamed reply, and a marked failure
			// ends up only in error_summary.
			instance.StartCoroutine(instance._DocsGetFolderInfo(doc_id, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsGetFolderInfoResult rr = new DocsGetFolderInfoResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsGetFolderInfoResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Sends only doc_id and returns the reply of the get_folder_info endpoint for that
		/// document.
		/// </summary>
		IEnumerator _DocsGetFolderInfo(string doc_id, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"doc_id\": \"" + doc_id + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/get_folder_info", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/list
		public static void DocsList(string filter_by, string sort_by, string sort_order, Action<string> callback)
		{
			// Raw-text overload of the document listing. The three strings are not checked here
			// and go straight into the request.
			instance.StartCoroutine(instance._DocsList( filter_by, sort_by, sort_order, callback));
		}
		public static void DocsList(string filter_by, string sort_by, string sort_order, Action<DocsListResult> result)
		{
			// Parses the first page of the document listing into a DocsListResult, using the same
			// error convention as the other typed overloads.
			instance.StartCoroutine(instance._DocsList( filter_by, sort_by, sort_order, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsListResult rr = new DocsListResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsListResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Lists documents with a fixed page size of 100. Further pages come from DocsListContinue.
		/// </summary>
		IEnumerator _DocsList( string filter_by, string sort_by, string sort_order, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			// For example, the arguments ("a", "b", "c") produce {"filter_by": "a","sort_by":
			// "b","sort_order": "c","limit": 100}. All three values are always sent, so null
			// becomes an empty quoted string.
			string json = "{\"filter_by\": \"" + filter_by + "\",\"sort_by\": \"" + sort_by + "\",\"sort_order\": \"" + sort_order + "\",\"limit\": 100}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/list", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/list/continue
		public static void DocsListContinue(string cursor, Action<string> callback)
		{
			// Raw-text overload. Only a cursor is needed, because no document id is part of this
			// request.
			instance.StartCoroutine(instance._DocsListContinue(cursor, callback));
		}
		public static void DocsListContinue(string cursor, Action<DocsListContinueResult> result)
		{
			// Parses the continuation page into a DocsListContinueResult.
			instance.StartCoroutine(instance._DocsListContinue( cursor, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsListContinueResult rr = new DocsListContinueResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsListContinueResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Fetches the next page of the document listing from cursor alone.
		/// </summary>
		IEnumerator _DocsListContinue(string cursor, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"cursor\": \"" + cursor + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/list/continue", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/permanently_delete
		public static void DocsPermanentlyDelete(string doc_id, Action<string> callback)
		{
			// Raw-text overload. The delete request is issued as soon as this is called, and
			// nothing here asks for confirmation.
			instance.StartCoroutine(instance._DocsPermanentlyDelete(doc_id, callback));
		}
		public static void DocsPermanentlyDelete(string doc_id, Action<DocsPermanentlyDeleteResult> result)
		{
			// On success the reply is parsed into a DocsPermanentlyDeleteResult. A failed delete
			// shows up as error_summary holding the marked string.
			instance.StartCoroutine(instance._DocsPermanentlyDelete(doc_id, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsPermanentlyDeleteResult rr = new DocsPermanentlyDeleteResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsPermanentlyDeleteResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Sends doc_id alone to the permanently_delete endpoint.
		/// </summary>
		IEnumerator _DocsPermanentlyDelete(string doc_id, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"doc_id\": \"" + doc_id + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/permanently_delete", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/sharing_policy/get
		public static void DocsSharingPolicyGet(string doc_id, Action<string> callback)
		{
			// Raw-text overload for reading a document's sharing policy.
			instance.StartCoroutine(instance._DocsSharingPolicyGet(doc_id, callback));
		}
		public static void DocsSharingPolicyGet(string doc_id, Action<DocsSharingPolicyGetResult> result)
		{
			// Parses the policy reply into a DocsSharingPolicyGetResult after the ".tag" rename,
			// so tagged values land in fields named tag.
			instance.StartCoroutine(instance._DocsSharingPolicyGet(doc_id, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsSharingPolicyGetResult rr = new DocsSharingPolicyGetResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsSharingPolicyGetResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Reads the sharing policy for doc_id. The body has the same single-key shape as
		/// get_folder_info and permanently_delete.
		/// </summary>
		IEnumerator _DocsSharingPolicyGet(string doc_id, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"doc_id\": \"" + doc_id + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/sharing_policy/get", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/sharing_policy/set
		public static void DocsSharingPolicySet(string doc_id, string public_sharing_policy, string team_sharing_policy, Action<string> callback)
		{
			// Raw-text overload. Both policy strings are always sent, even when one of them is
			// empty.
			instance.StartCoroutine(instance._DocsSharingPolicySet(doc_id, public_sharing_policy, team_sharing_policy, callback));
		}
		public static void DocsSharingPolicySet(string doc_id, string public_sharing_policy, string team_sharing_policy, Action<DocsSharingPolicySetResult> result)
		{
			// Parses the reply of the set request into a DocsSharingPolicySetResult.
			instance.StartCoroutine(instance._DocsSharingPolicySet(doc_id, public_sharing_policy, team_sharing_policy, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsSharingPolicySetResult rr = new DocsSharingPolicySetResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsSharingPolicySetResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Writes both policies in one nested object, so one cannot be changed without also sending
		/// the other.
		/// </summary>
		IEnumerator _DocsSharingPolicySet(string doc_id, string public_sharing_policy, string team_sharing_policy, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			// For example, doc_id "d" with policies "p" and "t" produces {"doc_id":
			// "d","sharing_policy": {"public_sharing_policy": "p","team_sharing_policy": "t"}}.
			string json = "{\"doc_id\": \"" + doc_id + "\",\"sharing_policy\": {\"public_sharing_policy\": \"" + public_sharing_policy + "\",\"team_sharing_policy\": \"" + team_sharing_policy + "\"}}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/sharing_policy/set", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/update
		public static void DocsUpdate(byte[] bytes, string doc_id, string doc_update_policy, int revision, string import_format, Action<string> callback)
		{
			// Raw-text overload for replacing a document's content with bytes.
			instance.StartCoroutine(instance._DocsUpdate(bytes, doc_id, doc_update_policy, revision, import_format, callback));
		}
		public static void DocsUpdate(byte[] bytes, string doc_id, string doc_update_policy, int revision, string import_format, Action<DocsUpdateResult> result)
		{
			// Parses the update reply into a DocsUpdateResult.
			instance.StartCoroutine(instance._DocsUpdate( bytes, doc_id, doc_update_policy, revision, import_format, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsUpdateResult rr = new DocsUpdateResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsUpdateResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Unlike the other coroutines, the arguments travel as JSON in the Dropbox-API-Arg header
		/// and the body is the raw content with an octet-stream type.
		/// </summary>
		IEnumerator _DocsUpdate(byte[] bytes, string doc_id, string doc_update_policy, int revision, string import_format, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			// revision is concatenated without quotes, so it becomes a JSON number: revision 3
			// gives "revision": 3. The three string fields are quoted and not escaped, so they
			// must hold no double quotes.
			headers["Dropbox-API-Arg"] = "{\"doc_id\": \"" + doc_id + "\",\"doc_update_policy\": \"" + doc_update_policy + "\",\"revision\": " + revision + ",\"import_format\": \"" + import_format + "\"}";
			headers["Content-Type"] = "application/octet-stream";
			// bytes is posted exactly as given, with no encoding step.
			WWW www = new WWW(apiHost + "/2/paper/docs/update", bytes, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/users/add
		public static void DocsUsersAdd(string doc_id, string email, string permission_level, string custom_message, bool quiet, Action<string> callback)
		{
			// Raw-text overload for adding one member by email address.
			instance.StartCoroutine(instance._DocsUsersAdd(doc_id, email, permission_level, custom_message, quiet, callback));
		}
		public static void DocsUsersAdd(string doc_id, string email, string permission_level, string custom_message, bool quiet, Action<DocsUsersAddResult> result)
		{
			// Only this Docs overload and SharingAddFileMember pass the reply through
			// BatchResultPatch with the key "entries" before JsonUtility parses it.
			instance.StartCoroutine(instance._DocsUsersAdd(doc_id, email, permission_level, custom_message, quiet, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsUsersAddResult rr = new DocsUsersAddResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsUsersAddResult>(BatchResultPatch("entries", callback)) );
					}
				}
			}));
		}
		/// <summary>
		/// Adds a single member with one permission level. The members array in the body always
		/// holds exactly one entry.
		/// </summary>
		IEnumerator _DocsUsersAdd(string doc_id, string email, string permission_level, string custom_message, bool quiet, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			// The ".tag" key written here is the outgoing form, because the rename to "tag"
			// applies only to replies. bool.ToString gives "True" or "False", and ToLower turns
			// these into the JSON literals true and false.
			string json = "{\"doc_id\": \"" + doc_id + "\",\"members\": [{\"member\": {\".tag\": \"email\",\"email\": \"" + email + "\"},\"permission_level\": \"" + permission_level + "\"}],\"custom_message\": \"" + custom_message + "\",\"quiet\": " + quiet.ToString().ToLower() + "}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/users/add", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/users/list
		public static void DocsUserList(string doc_id, string filter_by, Action<string> callback)
		{
			// Raw-text overload for listing a document's users.
			instance.StartCoroutine(instance._DocsUserList(doc_id, filter_by, callback));
		}
		public static void DocsUserList(string doc_id, string filter_by, Action<DocsUserListResult> result)
		{
			// Parses the first page of users into a DocsUserListResult.
			instance.StartCoroutine(instance._DocsUserList(doc_id, filter_by, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsUserListResult rr = new DocsUserListResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsUserListResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Requests up to 100 users per page for doc_id, filtered by filter_by as given. Later
		/// pages come from DocsUserListContinue.
		/// </summary>
		IEnumerator _DocsUserList(string doc_id, string filter_by, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"doc_id\": \"" + doc_id + "\",\"limit\": 100,\"filter_by\": \"" + filter_by + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/users/list", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/users/list/continue
		public static void DocsUserListContinue(string doc_id, string cursor, Action<string> callback)
		{
			// Raw-text overload for the next page of users.
			instance.StartCoroutine(instance._DocsUserListContinue(doc_id, cursor, callback));
		}
		public static void DocsUserListContinue(string doc_id, string cursor, Action<DocsUserListContinueResult> result)
		{
			// Parses the continuation page into a DocsUserListContinueResult.
			instance.StartCoroutine(instance._DocsUserListContinue(doc_id, cursor, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsUserListContinueResult rr = new DocsUserListContinueResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsUserListContinueResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Sends doc_id together with cursor. The body has the same shape as the folder-users
		/// continuation but goes to a different endpoint.
		/// </summary>
		IEnumerator _DocsUserListContinue(string doc_id, string cursor, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"doc_id\": \"" + doc_id + "\",\"cursor\": \"" + cursor + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/users/list/continue", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// docs/users/remove
		public static void DocsUsersRemove(string doc_id, string email, Action<string> callback)
		{
			// Raw-text overload for removing one member by email.
			instance.StartCoroutine(instance._DocsUsersRemove(doc_id, email, callback));
		}
		public static void DocsUsersRemove(string doc_id, string email, Action<DocsUsersRemoveResult> result)
		{
			// Parses the removal reply into a DocsUsersRemoveResult.
			instance.StartCoroutine(instance._DocsUsersRemove( doc_id, email, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					DocsUsersRemoveResult rr = new DocsUsersRemoveResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<DocsUsersRemoveResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Removes the member identified by email. The member object uses the same tagged email
		/// shape as DocsUsersAdd, but holds a single object rather than an array.
		/// </summary>
		IEnumerator _DocsUsersRemove(string doc_id, string email, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"doc_id\": \"" + doc_id + "\",\"member\": {\".tag\": \"email\",\"email\": \"" + email + "\"}}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/paper/docs/users/remove", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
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

		// ---- public

		// sharing/add_file_member
		public static void SharingAddFileMember(string file, string[] members, string custom_message, bool quiet, string access_level, Action<string> callback)
		{
			// Raw-text overload. members is a list of email addresses that all receive the same
			// access_level.
			instance.StartCoroutine(instance._SharingAddFileMember(file, members, custom_message, quiet, access_level, callback));
		}
		public static void SharingAddFileMember(string file, string[] members, string custom_message, bool quiet, string access_level, Action<SharingAddFileMemberResult> result)
		{
			// Parses the reply through BatchResultPatch with the key "entries", as DocsUsersAdd
			// does.
			instance.StartCoroutine(instance._SharingAddFileMember(file, members, custom_message, quiet, access_level, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					SharingAddFileMemberResult rr = new SharingAddFileMemberResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else result( JsonUtility.FromJson<SharingAddFileMemberResult>(BatchResultPatch("entries", callback)) );
				}
			}));
		}
		/// <summary>
		/// Builds a members array from email addresses, then appends the shared options.
		/// </summary>
		IEnumerator _SharingAddFileMember(string file, string[] members, string custom_message, bool quiet, string access_level, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"file\": \"" + file + "\",\"members\": [";
			// Example: members {"a","b"} yields [{".tag": "email","email": "a"},{".tag":
			// "email","email": "b"}]. Only the last iteration writes "}]", so members must hold at
			// least one entry for the array to be closed.
			for(int i = 0; i<members.Length; i++)
			{
				json += "{\".tag\": \"email\",\"email\": \"" + members[i] + "\"";
				if(i+1 >= members.Length)
					json += "}]";
				else
					json += "},";
			}
			// access_level applies to every member, and add_message_as_comment is always sent as
			// false.
			json += ",\"custom_message\": \"" + custom_message + "\",\"quiet\": " + quiet.ToString().ToLower() + ",\"access_level\": \"" + access_level + "\",\"add_message_as_comment\": false}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/sharing/add_file_member", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// add_folder_member
		public static void SharingAddFolderMember(string shared_folder_id, string[] members, string custom_message, bool quiet, string[] access_level, Action<string> callback)
		{
			// Raw-text overload. access_level is matched to members by position rather than
			// shared.
			instance.StartCoroutine(instance._SharingAddFolderMember(shared_folder_id, members, custom_message, quiet, access_level, callback));
		}
		public static void SharingAddFolderMember(string shared_folder_id, string[] members, string custom_message, bool quiet, string[] access_level, Action<SharingAddFolderMemberResult> result)
		{
			// This typed overload parses the reply directly, without BatchResultPatch.
			instance.StartCoroutine(instance._SharingAddFolderMember(shared_folder_id, members, custom_message, quiet, access_level, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					SharingAddFolderMemberResult rr = new SharingAddFolderMemberResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else result( JsonUtility.FromJson<SharingAddFolderMemberResult>(callback) );
				}
			}));
		}
		/// <summary>
		/// Builds one member object per email address, each with its own access level taken from
		/// the parallel array.
		/// </summary>
		IEnumerator _SharingAddFolderMember(string shared_folder_id, string[] members, string custom_message, bool quiet, string[] access_level, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"shared_folder_id\": \"" + shared_folder_id + "\",\"members\": [";
			for(int i = 0; i<members.Length; i++)
			{
				json += "{\"member\": {\".tag\": \"email\",\"email\": \"" + members[i] + "\"},";
				// A null access_level array, or one shorter than members, gives "" for the missing
				// positions. For example, members {"a","b"} with {"editor"} sends "editor" for a
				// and "" for b. Extra access levels are ignored.
				string level = (access_level != null && i < access_level.Length) ? access_level[i] : "";
				json += "\"access_level\": \"" + level + "\"";
				if(i+1 >= members.Length)
					json += "}]";
				else
					json += "},";
			}
			// The closing "}]" from the loop comes before these options, so members must not be
			// empty here either.
			json += ",\"custom_message\": \"" + custom_message + "\",\"quiet\": " + quiet.ToString().ToLower() + "}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/sharing/add_folder_member", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}

		// sharing/check_job_status
		public static void SharingCheckJobStatus(string async_job_id, Action<string> callback)
		{
			// Raw-text overload for checking an asynchronous sharing job.
			instance.StartCoroutine(instance._SharingCheckJobStatus(async_job_id, callback));
		}

		public static void SharingCheckJobStatus(string async_job_id, Action<SharingCheckJobStatusResult> result)
		{
			// Parses the job status into a SharingCheckJobStatusResult. A failed request sets only
			// error_summary.
			instance.StartCoroutine(instance._SharingCheckJobStatus(async_job_id, (callback) =>
			{
				callback = callback.Replace(".tag", "tag");
				if(callback.Contains("[ERROR]"))
				{
					SharingCheckJobStatusResult rr = new SharingCheckJobStatusResult();
					rr.error_summary = callback;
					result(rr);
				}
				else
				{
					if(callback==null) result(null);
					else
					{
						result( JsonUtility.FromJson<SharingCheckJobStatusResult>(callback) );
					}
				}
			}));
		}
		/// <summary>
		/// Makes one status request for async_job_id. Polling until the job finishes has to be
		/// driven by the caller, who calls this again.
		/// </summary>
		IEnumerator _SharingCheckJobStatus(string async_job_id, Action<string> callback)
		{
			Hashtable headers = new Hashtable();
			headers["Authorization"] 	= "Bearer " + accessToken;
			headers["Content-Type"] = "application/json";
			string json = "{\"async_job_id\": \"" + async_job_id + "\"}";
			byte[] body = Encoding.Default.GetBytes(json);
			WWW www = new WWW(apiHost + "/2/sharing/check_job_status", body, headers);
			yield return www;
			if(string.IsNullOrEmpty(www.error))
			{
				string fromDropbox = www.text;
				if(callback!=null) callback(fromDropbox);
			}
			else
			{
				string fromDropbox = "[ERROR]  " + www.error + " : " + www.text;
				if(callback!=null) callback(fromDropbox);
			}
		}
	}
}
