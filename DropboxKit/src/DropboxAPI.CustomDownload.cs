using System;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DropboxKit {
	public partial class DropboxAPI : MonoBehaviour {

		/// <summary>
		/// In-memory download that takes no error handler, so failures are not reported to the
		/// caller.
		/// </summary>
		public static void CustomDownload (string url, string arg, Action<float> progress, Action<byte[]> callback)
		{
			// All overloads run their coroutine on the shared instance. That instance must exist
			// before any download starts. Disabling or destroying its GameObject stops downloads
			// that are still in flight, and no callback fires for them.
			instance.StartCoroutine (instance._CustomDownload (url, arg, progress, callback));
		}

		/// <summary>
		/// File download without progress reporting. callback fires once the whole file has been
		/// written to savePath.
		/// </summary>
		public static void CustomDownload (string url, string arg, string savePath, Action callback, Action<string> errorhandle = null)
		{
			instance.StartCoroutine (instance._CustomDownload (url, arg, savePath, null, callback, errorhandle));
		}

		/// <summary>
		/// File download with per-frame progress. errorhandle is optional, and when it is omitted
		/// failures are not reported.
		/// </summary>
		public static void CustomDownload (string url, string arg, string savePath, Action<float> progress, Action callback, Action<string> errorhandle = null)
		{
			instance.StartCoroutine (instance._CustomDownload (url, arg, savePath, progress, callback, errorhandle));
		}

		/// <summary>
		/// In-memory download without progress. The bytes are passed to callback once the request
		/// completes.
		/// </summary>
		public static void CustomDownload (string url, string arg, Action<byte[]> callback, Action<string> errorhandle = null)
		{
			instance.StartCoroutine (instance._CustomDownload (url, arg, null, callback, errorhandle));
		}

		/// <summary>
		/// In-memory download with progress and an optional error handler.
		/// </summary>
		public static void CustomDownload (string url, string arg, Action<float> progress, Action<byte[]> callback, Action<string> errorhandle = null)
		{
			instance.StartCoroutine (instance._CustomDownload (url, arg, progress, callback, errorhandle));
		}

		/// <summary>
		/// Downloads url into memory. The whole body is held as a byte array, so it suits small
		/// files.
		/// </summary>
		IEnumerator _CustomDownload (string url, string arg, Action<float> progress, Action<byte[]> callback, Action<string> errorhandle = null)
		{
			Hashtable header = new Hashtable ();//HTTPヘッダ作成用ハッシュ
			// The bearer token is read when the coroutine starts. A token changed later does not
			// affect a request already built.
			header.Add ("Authorization", "Bearer " + accessToken);
			header.Add ("Content-Type", "text/plain");
			// Dropbox-API-Arg is added only when arg is non-empty. Null and "" both leave it out,
			// and the service then gets no file path.
			if (!string.IsNullOrEmpty (arg)) {//ファイルパスやフォルダパスなど
				header.Add ("Dropbox-API-Arg", arg);
			}
			// A tag alone is sent only when no namespace id is set. Values are spliced into the
			// header text without escaping, so a tag or id that contains a double quote or a
			// backslash produces invalid JSON.
			if (!string.IsNullOrEmpty (pathRootTag) && string.IsNullOrEmpty (pathRootNamespaceId)) {//属しているチームフォルダを明示的に指定
				header.Add ("Dropbox-API-Path-Root", "{\".tag\": \"" + pathRootTag + "\"}");
			} else if (!string.IsNullOrEmpty (pathRootNamespaceId) && !string.IsNullOrEmpty (pathRootNamespaceId)) {//属しているチームフォルダ以下の特定名前空間のフォルダを明示的に指定
				header.Add ("Dropbox-API-Path-Root", "{\".tag\": \"" + pathRootTag + "\", \"namespace_id\": \"" + pathRootNamespaceId + "\"}");
			}

			string bodyJsonString = "";
			byte[] data = System.Text.Encoding.Default.GetBytes (bodyJsonString);

			WWW www = new WWW (url, null, header);

			// Progress is forwarded on a separate coroutine that runs alongside the download. It
			// is started only when a progress callback was given.
			if (progress != null) StartCoroutine (ShowProgress (www, delegate (float p) {
				progress (p);
			}));
			// Suspends this coroutine until the WWW request has finished, whether it succeeded or
			// failed.
			yield return www;

			if (string.IsNullOrEmpty (www.error)) {
				string log = www.text;
				if (callback != null) callback (www.bytes);
			} else {
				// The error text includes the response body, which for this service usually
				// carries the error summary. errorhandle may be null, in which case failures are
				// silently ignored.
				string log = "[ERROR]  " + www.error + " : " + www.text;
				if (errorhandle != null) errorhandle (log);
			}
		}

		/// <summary>
		/// Downloads into the file at savePath and reports each frame until done.
		/// </summary>
		IEnumerator _CustomDownload (string url, string arg, string savePath, Action<float> progress, Action callback, Action<string> errorhandle = null)
		{
			var uwr = new UnityWebRequest (url);
			uwr.SetRequestHeader ("Authorization", "Bearer " + accessToken);//by default
			uwr.SetRequestHeader ("Content-Type", "text/plain");//by default

			// As in the in-memory variant, a null or empty arg sends no Dropbox-API-Arg header.
			if (!string.IsNullOrEmpty (arg)) {//ファイルパスやフォルダパスなど
				uwr.SetRequestHeader ("Dropbox-API-Arg", arg);
			}
			// Same path-root rule as the in-memory download: tag only when there is no namespace
			// id. Values are not escaped.
			if (!string.IsNullOrEmpty (pathRootTag) && string.IsNullOrEmpty (pathRootNamespaceId)) {//属しているチームフォルダを明示的に指定
				uwr.SetRequestHeader ("Dropbox-API-Path-Root", "{\".tag\": \"" + pathRootTag + "\"}");
			} else if (!string.IsNullOrEmpty (pathRootNamespaceId) && !string.IsNullOrEmpty (pathRootNamespaceId)) {//属しているチームフォルダ以下の特定名前空間のフォルダを明示的に指定。多分用途はない
				uwr.SetRequestHeader ("Dropbox-API-Path-Root", "{\".tag\": \"" + pathRootTag + "\", \"namespace_id\": \"" + pathRootNamespaceId + "\"}");
			}

			// The service's download endpoint expects POST, with the file selected through the
			// Dropbox-API-Arg header and an empty body. The method is set after the headers and
			// before Send, since it cannot change once the request is sent.
			uwr.method = UnityWebRequest.kHttpVerbPOST;
			// DownloadHandlerFile streams the body to a file beside savePath as it arrives instead
			// of holding the whole file in memory. That file replaces savePath only on success, so
			// an error reply never overwrites a file already there. savePath must be a writable location.
			string partPath = savePath + ".part";
			var dh = new DownloadHandlerFile (partPath);
			// When the request is aborted, the handler deletes the partly written file, so an
			// interrupted download leaves no truncated file behind.
			dh.removeFileOnAbort = true;//ダウンロード失敗時にゴミファイルを削除
			uwr.downloadHandler = dh;

			// Send the request then wait here until it returns
			var op = uwr.Send ();//ダウンロード開始
			// Polls once per frame until the request finishes. progress gets op.progress, which
			// runs from 0 to 1. The loop exits as soon as isDone is true, before reporting again,
			// so the last value a caller sees can be below 1. Callers should treat the completion
			// callback, not a progress of 1, as the end of the download.
			while (!op.isDone) {//ダウンロード完了まで待つ
				if (progress != null) progress (op.progress);
				yield return new WaitForEndOfFrame ();
			}

			// Network failures and HTTP error status codes both go to errorhandle. The message is
			// uwr.error plus the numeric response code. A network failure with no reply has
			// response code 0; the error body written beside savePath is deleted. Success moves the
			// file over savePath and calls callback with no arguments, because the data is then on
			// disk at savePath.
			if (uwr.isNetworkError || uwr.isHttpError) {
				File.Delete (partPath);
				if (errorhandle != null) errorhandle (uwr.error + " : " + uwr.responseCode);
			} else {
				File.Delete (savePath);
				File.Move (partPath, savePath);
				if (callback != null) callback ();
			}
		}

		/// <summary>
		/// Wraps a reply whose root is a JSON array in an object with one field named headName, so
		/// the reply can be read into a result class that has a list field of that name. For
		/// example, headName "entries" and json "[{...},{...}]" give {"entries":[{...},{...}]}. A
		/// reply that already starts with '{' is returned as is. Only the first character is
		/// checked, so leading whitespace before '[' leaves the text unwrapped. An empty string
		/// throws on json[0], and so does null.
		/// </summary>
		static string BatchResultPatch (string headName, string json)
		{
			if (json [0] == '[') {
				json = "{\"" + headName + "\":" + json + "}";
			}
			return json;
		}
	}


	/// <summary>
	/// Token endpoint reply. On success access_token is filled in. On failure error and
	/// error_description carry the reason. Field names must match the reply's keys exactly, since
	/// fields are mapped by name.
	/// </summary>
	[Serializable]
	public class Oauth2TokenResult {
		public string		access_token;
		public string		token_type;
		public string		uid;
		public string		account_id;
		public string		error;
		public string		error_description;
	}

	/// <summary>
	/// Reply for converting an older token. oauth2_token is filled in on success, and error_summary
	/// and error are filled in on failure.
	/// </summary>
	[Serializable]
	public class TokenFromOauth1Result {
		public string					oauth2_token;
		public string					error_summary;
		public TokenFromOauth1ResultError		error;
	}

	[Serializable]
	public class TokenFromOauth1ResultError {
		public string                   tag;
	}

	/// <summary>
	/// Token revoke reply. A successful revoke leaves the error fields empty.
	/// </summary>
	[Serializable]
	public class TokenRevokeResult {
		public string					error_summary;
		public TokenRevokeResultError		error;
	}

	[Serializable]
	public class TokenRevokeResultError {
		public string                   tag;
	}
		
	/// <summary>
	/// Empty base for replies that carry no fields the caller reads.
	/// </summary>
	[Serializable]
	public class BaseResult {
	}

	/// <summary>
	/// Count reply. file_request_count stays 0 when the reply omits it, so a failed call looks like
	/// zero requests unless error_summary is checked.
	/// </summary>
	[Serializable]
	public class FileRequestsCountResult {

		/// <summary>
		///   <para>The number of file requests owned by this user.</para>
		/// </summary>
		public int file_request_count;
		public string					error_summary;
		public FileRequestsCountResultError		error;
	}

	[Serializable]
	public class FileRequestsCountResultError {
		public string                   tag;
	}

	/// <summary>
	/// Reply for a created file request. deadline is an object holding the deadline text and the
	/// late upload flag, not a bare date.
	/// </summary>
	[Serializable]
	public class FileRequestsCreateResult {

		/// <summary>
		///   <para>The ID of the file request.</para>
		/// </summary>
		public string		id;

		/// <summary>
		///   <para>The URL of the file request.</para>
		/// </summary>
		public string		url;

		/// <summary>
		///   <para>The title of the file request.</para>
		/// </summary>
		public string		title;

		/// <summary>
		///   <para>When this file request was created.</para>
		/// </summary>
		public string		created;

		/// <summary>
		///   <para>Whether or not the file request is open. If the file request is closed, it no longer accepts new files.</para>
		/// </summary>
		public bool			is_open;

		/// <summary>
		///   <para>The number of files this file request has received.</para>
		/// </summary>
		public int			file_count;

		/// <summary>
		///   <para>The file request destination.</para>
		/// </summary>
		public string		destination;
        
		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public FileRequestsCreateResultDeadline		deadline;
		public string							error_summary;
		public FileRequestsCreateResultError		error;
	}

	[Serializable]
	public class FileRequestsCreateResultError {
		public string                   tag;
	}

	/// <summary>
	/// allow_late_uploads is an object with a tag rather than a plain bool.
	/// </summary>
	[Serializable]
	public class FileRequestsCreateResultDeadline {

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public string		                          deadline;
	    
		/// <summary>
		///   <para>If set to true, uploaded files are allowed after the deadline has passed. These files will be marked as late uploads.</para>
		/// </summary>
		public FileRequestsCreateResultAllowLateUploads      allow_late_uploads;
	}

	[Serializable]
	public class FileRequestsCreateResultAllowLateUploads {
		public string				tag;
	}

	/// <summary>
	/// file_requests starts as an empty list, so it is never null even when the reply has no such
	/// key.
	/// </summary>
	[Serializable]
	public class FileRequestsDeleteAllClosedResult {
		public string								error_summary;
		public FileRequestsGetResultError				error;
		public List<FileRequestsDeleteAllClosedResultFileRequest>	file_requests = new List<FileRequestsDeleteAllClosedResultFileRequest> ();
	}

	[Serializable]
	public class FileRequestsDeleteAllClosedResultError {
		public string                   tag;
	}

	[Serializable]
	public class FileRequestsDeleteAllClosedResultAllowLateUploads {
		public string				tag;
	}

	[Serializable]
	public class FileRequestsDeleteAllClosedResultDeadline {

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public string		                          deadline;

		/// <summary>
		///   <para>If set to true, uploaded files are allowed after the deadline has passed. These files will be marked as late uploads.</para>
		/// </summary>
		public FileRequestsDeleteAllClosedResultAllowLateUploads      allow_late_uploads;
	}

	[Serializable]
	public class FileRequestsDeleteAllClosedResultFileRequest {

		/// <summary>
		///   <para>The ID of the file request.</para>
		/// </summary>
		public string		id;

		/// <summary>
		///   <para>The URL of the file request.</para>
		/// </summary>
		public string		url;

		/// <summary>
		///   <para>The title of the file request.</para>
		/// </summary>
		public string		title;

		/// <summary>
		///   <para>When this file request was created.</para>
		/// </summary>
		public string		created;

		/// <summary>
		///   <para>Whether or not the file request is open. If the file request is closed, it no longer accepts new files.</para>
		/// </summary>
		public bool		is_open;

		/// <summary>
		///   <para>The number of files this file request has received.</para>
		/// </summary>
		public int		file_count;

		/// <summary>
		///   <para>The file request destination.</para>
		/// </summary>
		public string		destination;

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public FileRequestsDeleteAllClosedResultDeadline		deadline;
	}

	/// <summary>
	/// Reply listing the file requests that were deleted.
	/// </summary>
	[Serializable]
	public class FileRequestsDeleteResult {

		/// <summary>
		///   <para>The deleted file requests.</para>
		/// </summary>
		public List<FileRequestsDeleteResultFileRequest>		file_requests;
		public string								error_summary;
		public FileRequestsGetResultError				error;
	}

	[Serializable]
	public class FileRequestsDeleteResultError {
		public string		tag;
	}

	[Serializable]
	public class FileRequestsDeleteResultAllowLateUploads {
		public string		tag;
	}

	[Serializable]
	public class FileRequestsDeleteResultDeadline {

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public string		                      deadline;

		/// <summary>
		///   <para>If set to true, uploaded files are allowed after the deadline has passed. These files will be marked as late uploads.</para>
		/// </summary>
		public FileRequestsDeleteResultAllowLateUploads      allow_late_uploads;
	}

	[Serializable]
	public class FileRequestsDeleteResultFileRequest {

		/// <summary>
		///   <para>The ID of the file request.</para>
		/// </summary>
		public string		id;

		/// <summary>
		///   <para>The URL of the file request.</para>
		/// </summary>
		public string		url;

		/// <summary>
		///   <para>The title of the file request.</para>
		/// </summary>
		public string		title;

		/// <summary>
		///   <para>When this file request was created.</para>
		/// </summary>
		public string		created;

		/// <summary>
		///   <para>Whether or not the file request is open. If the file request is closed, it no longer accepts new files.</para>
		/// </summary>
		public bool		is_open;

		/// <summary>
		///   <para>The number of files this file request has received.</para>
		/// </summary>
		public int		file_count;

		/// <summary>
		///   <para>The file request destination.</para>
		/// </summary>
		public string		destination;

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public FileRequestsDeleteResultDeadline		deadline;
	}

	/// <summary>
	/// Single file request lookup. On failure the request fields stay default and error_summary and
	/// error are filled in.
	/// </summary>
	[Serializable]
	public class FileRequestsGetResult {

		/// <summary>
		///   <para>The ID of the file request.</para>
		/// </summary>
		public string		id;

		/// <summary>
		///   <para>The URL of the file request.</para>
		/// </summary>
		public string		url;

		/// <summary>
		///   <para>The title of the file request.</para>
		/// </summary>
		public string		title;

		/// <summary>
		///   <para>When this file request was created.</para>
		/// </summary>
		public string		created;

		/// <summary>
		///   <para>Whether or not the file request is open. If the file request is closed, it no longer accepts new files.</para>
		/// </summary>
		public bool		is_open;

		/// <summary>
		///   <para>The number of files this file request has received.</para>
		/// </summary>
		public int		file_count;

		/// <summary>
		///   <para>The file request destination.</para>
		/// </summary>
		public string		destination;

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public FileRequestsGetResultDeadline			deadline;
		public string							error_summary;
		public FileRequestsGetResultError				error;
	}

	[Serializable]
	public class FileRequestsGetResultError {
		public			string tag;
	}

	[Serializable]
	public class FileRequestsGetResultDeadline {

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public string		                       deadline;

		/// <summary>
		///   <para>If set to true, uploaded files are allowed after the deadline has passed. These files will be marked as late uploads.</para>
		/// </summary>
		public FileRequestsGetResultAllowLateUploads      allow_late_uploads;
	}

	[Serializable]
	public class FileRequestsGetResultAllowLateUploads {
		public string				tag;
	}

	/// <summary>
	/// List reply. An app limited to its own folder sees only the file requests inside that folder.
	/// </summary>
	[Serializable]
	public class FileRequestsListResult {

		/// <summary>
		///   <para>The file requests owned by this user. Apps with the app folder permission will only see file requests in their app folder.</para>
		/// </summary>
		public List<FileRequestsListResultFileRequest>		file_requests;
		public string								error_summary;
		public FileRequestsListResultError				error;
	}

	[Serializable]
	public class FileRequestsListResultAllowLateUploads {
		public string		tag;
	}

	[Serializable]
	public class FileRequestsListResultDeadline {

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public string		                       deadline;

		/// <summary>
		///   <para>If set to true, uploaded files are allowed after the deadline has passed. These files will be marked as late uploads.</para>
		/// </summary>
		public FileRequestsListResultAllowLateUploads      allow_late_uploads;
	}

	[Serializable]
	public class FileRequestsListResultFileRequest {

		/// <summary>
		///   <para>The ID of the file request.</para>
		/// </summary>
		public string		id;

		/// <summary>
		///   <para>The URL of the file request.</para>
		/// </summary>
		public string		url;

		/// <summary>
		///   <para>The title of the file request.</para>
		/// </summary>
		public string		title;

		/// <summary>
		///   <para>When this file request was created.</para>
		/// </summary>
		public string		created;

		/// <summary>
		///   <para>Whether or not the file request is open. If the file request is closed, it no longer accepts new files.</para>
		/// </summary>
		public bool		is_open;

		/// <summary>
		///   <para>The number of files this file request has received.</para>
		/// </summary>
		public int		file_count;

		/// <summary>
		///   <para>The file request destination.</para>
		/// </summary>
		public string		destination;

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public FileRequestsListResultDeadline		deadline;
	}

	[Serializable]
	public class FileRequestsListResultError {
		public string		tag;
	}

	/// <summary>
	/// Update reply. It has no structured error field, so failures show only in error_summary.
	/// </summary>
	[Serializable]
	public class FileRequestsUpdateResult {

		/// <summary>
		///   <para>The ID of the file request.</para>
		/// </summary>
		public string		id;

		/// <summary>
		///   <para>The URL of the file request.</para>
		/// </summary>
		public string		url;

		/// <summary>
		///   <para>The title of the file request.</para>
		/// </summary>
		public string		title;

		/// <summary>
		///   <para>When this file request was created.</para>
		/// </summary>
		public string		created;

		/// <summary>
		///   <para>Whether or not the file request is open. If the file request is closed, it no longer accepts new files.</para>
		/// </summary>
		public bool		is_open;

		/// <summary>
		///   <para>The number of files this file request has received.</para>
		/// </summary>
		public int		file_count;

		/// <summary>
		///   <para>The file request destination.</para>
		/// </summary>
		public string		destination;

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public FileRequestsUpdateResultDeadline			deadline;
		public string							error_summary;
	}

	[Serializable]
	public class FileRequestsUpdateResultAllowLateUploads {
		public string		tag;
	}

	[Serializable]
	public class FileRequestsUpdateResultDeadline {

		/// <summary>
		///   <para>The deadline for this file request.</para>
		/// </summary>
		public string		                       deadline;

		/// <summary>
		///   <para>If set to true, uploaded files are allowed after the deadline has passed. These files will be marked as late uploads.</para>
		/// </summary>
		public FileRequestsUpdateResultAllowLateUploads      allow_late_uploads;
	}

	/// <summary>
	/// Status of a batch copy job. tag gives the job state, and entries is filled in only once the
	/// job has finished.
	/// </summary>
	[Serializable]
	public class FilesCopyBatchCheckResult {
		public string									tag;
		public List<FilesCopyBatchCheckResultEntry>		entries;
		public string									error_summary;
		public FilesCopyBatchCheckResultError			error;
	}

	[Serializable]
	public class FilesCopyBatchCheckResultError {
		public string tag;
	}

	[Serializable]
	public class FilesCopyBatchCheckResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesCopyBatchCheckResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCopyBatchCheckResultPropertyGroup {
		public string							template_id;
		public List<FilesCopyBatchCheckResultField>	fields;
	}

	[Serializable]
	public class FilesCopyBatchCheckResultMetadata {
		 public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesCopyBatchCheckResultSharingInfo                 sharing_info;
        public List<FilesCopyBatchCheckResultPropertyGroup>         property_groups;
        public bool              has_explicit_shared_members;
        public string                                              content_hash;
	}

	[Serializable]
	public class FilesCopyBatchCheckResultEntry {
		public FilesCopyBatchCheckResultMetadata	metadata;
	}

	/// <summary>
	/// Status of a batch copy job in the v2 reply format. tag and entries are read the same way as
	/// in the v1 reply.
	/// </summary>
	[Serializable]
	public class FilesCopyBatchCheckv2Result {
		public string									tag;
		public List<FilesCopyBatchCheckv2ResultEntry>	entries;
		public string									error_summary;
		public FilesCopyBatchCheckv2ResultError			error;
	}

	[Serializable]
	public class FilesCopyBatchCheckv2ResultError {
		public string tag;
	}

	[Serializable]
	public class FilesCopyBatchCheckv2ResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesCopyBatchCheckv2ResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCopyBatchCheckv2ResultPropertyGroup {
		public string							template_id;
		public List<FilesCopyBatchCheckv2ResultField>	fields;
	}

	[Serializable]
	public class FilesCopyBatchCheckv2ResultMetadata {
		public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesCopyBatchCheckv2ResultSharingInfo               sharing_info;
        public List<FilesCopyBatchCheckv2ResultPropertyGroup>       property_groups;
		public bool              has_explicit_shared_members;
		public string                                              content_hash;
	}

	[Serializable]
	public class FilesCopyBatchCheckv2ResultEntry {
		public FilesCopyBatchCheckv2ResultMetadata  metadata;
	}

	/// <summary>
	/// Batch copy start reply. It either carries async_job_id for polling or the finished entries
	/// directly, depending on tag.
	/// </summary>
	[Serializable]
	public class FilesCopyBatchResult {
		public string								tag;
		public List<FilesCopyBatchResultEntry>		entries;
		public string								async_job_id;
		public string								error_summary;
		public FilesCopyBatchResultError			error;
	}

	[Serializable]
	public class FilesCopyBatchResultError {
		public string tag;
	}

	[Serializable]
	public class FilesCopyBatchResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesCopyBatchResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCopyBatchResultPropertyGroup {
		public string							template_id;
		public List<FilesCopyBatchResultField>	fields;
	}

	[Serializable]
	public class FilesCopyBatchResultMetadata {
		 public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesCopyBatchResultSharingInfo                 sharing_info;
        public List<FilesCopyBatchResultPropertyGroup>         property_groups;
		public bool              has_explicit_shared_members;
		public string                                              content_hash;
	}

	[Serializable]
	public class FilesCopyBatchResultEntry {
		public FilesCopyBatchResultMetadata	metadata;
	}

	/// <summary>
	/// v2 batch copy reply. Each entry has its own tag, and the metadata sits under success.
	/// </summary>
	[Serializable]
	public class FilesCopyBatchv2Result {
		public string								tag;
		public string								async_job_id;
		public List<FilesCopyBatchv2ResultEntry>	entries;
		public string								error_summary;
		public FilesCopyBatchResultError			error;
	}

	[Serializable]
	public class FilesCopyBatchv2ResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesCopyBatchv2ResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCopyBatchv2ResultPropertyGroup {
		public string							template_id;
		public List<FilesCopyBatchv2ResultField>	fields;
	}

	/// <summary>
	/// File lock details. is_lockholder tells whether the current user holds the lock.
	/// </summary>
	[Serializable]
	public class FilesCopyBatchv2ResultFileLockInfo {
		public bool   is_lockholder;
		public string lockholder_name;
		public string created;
	}

	[Serializable]
	public class FilesCopyBatchv2ResultSuccess {
		public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesCopyBatchv2ResultSharingInfo                    sharing_info;
		public bool                 is_downloadable;
        public List<FilesCopyBatchv2ResultPropertyGroup>            property_groups;
		public bool              has_explicit_shared_members;
		public string                                                   content_hash;
		public FilesCopyBatchv2ResultFileLockInfo          file_lock_info;
	}

	[Serializable]
	public class FilesCopyBatchv2ResultEntry {
		public string tag;
		public FilesCopyBatchv2ResultSuccess success;
	}

	/// <summary>
	/// Copy reference reply. copy_reference is the value to save elsewhere, and expires is its
	/// expiry time as text.
	/// </summary>
	[Serializable]
	public class FilesCopyReferenceGetResult {
		public FilesCopyReferenceGetResultMetadata	metadata;
		public string								copy_reference;
		public string								expires;
		public string								error_summary;
		public FilesCopyReferenceGetResultError		error;
	}

	[Serializable]
	public class FilesCopyReferenceGetResultError {
		public string tag;
	}

	[Serializable]
	public class FilesCopyReferenceGetResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesCopyReferenceGetResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCopyReferenceGetResultPropertyGroup {
		public string							template_id;
		public List<FilesCopyReferenceGetResultField>	fields;
	}

	[Serializable]
	public class FilesCopyReferenceGetResultMetadata {
		 public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesCopyReferenceGetResultSharingInfo               sharing_info;
        public List<FilesCopyReferenceGetResultPropertyGroup>       property_groups;
		public bool              has_explicit_shared_members;
		public string                                              content_hash;
	}

	/// <summary>
	/// Reply after saving a copy reference. metadata describes the new file.
	/// </summary>
	[Serializable]
	public class FilesCopyReferenceSaveResult {
		public FilesCopyReferenceSaveResultMetadata	metadata;
		public string								error_summary;
		public FilesCopyReferenceSaveResultError	error;
	}

	[Serializable]
	public class FilesCopyReferenceSaveResultError {
		public string tag;
	}

	[Serializable]
	public class FilesCopyReferenceSaveResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesCopyReferenceSaveResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCopyReferenceSaveResultPropertyGroup {
		public string							template_id;
		public List<FilesCopyReferenceSaveResultField>	fields;
	}

	[Serializable]
	public class FilesCopyReferenceSaveResultMetadata {
		 public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesCopyReferenceSaveResultSharingInfo              sharing_info;
        public List<FilesCopyReferenceSaveResultPropertyGroup>      property_groups;
		public bool              has_explicit_shared_members;
		public string                                              content_hash;
	}

	/// <summary>
	/// Single copy reply, with the metadata of the copied item.
	/// </summary>
	[Serializable]
	public class FilesCopyv2Result {
		public FilesCopyv2ResultMetadata	metadata;
		public string						error_summary;
		public FilesCopyv2ResultError		error;
	}

	[Serializable]
	public class FilesCopyv2ResultError {
		public string tag;
	}

	[Serializable]
	public class FilesCopyv2ResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesCopyv2ResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCopyv2ResultPropertyGroup {
		public string							template_id;
		public List<FilesCopyv2ResultField>	fields;
	}

	[Serializable]
	public class FilesCopyv2ResultMetadata {
		 public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesCopyv2ResultSharingInfo                         sharing_info;
        public List<FilesCopyv2ResultPropertyGroup>                 property_groups;
		public bool              has_explicit_shared_members;
		public string                                              content_hash;
	}

	/// <summary>
	/// Status of a batch folder creation job. Folder metadata has no size or revision fields.
	/// </summary>
	[Serializable]
	public class FilesCreateFolderBatchCheckResult {
		public string										tag;
		public List<FilesCreateFolderBatchCheckResultEntry>	entries;
		public string										error_summary;
		public FilesCreateFolderBatchCheckResultError		error;
	}

	/// <summary>
	/// Folder sharing info adds traverse_only and no_access, which file sharing info does not have.
	/// </summary>
	[Serializable]
	public class FilesCreateFolderBatchCheckResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public bool		traverse_only;
		public bool		no_access;
	}

	[Serializable]
	public class FilesCreateFolderBatchCheckResultField {
		public string name;
		public string value;
	}

	[Serializable]
	public class FilesCreateFolderBatchCheckResultPropertyGroup {
		public string							template_id;
		public List<FilesCreateFolderBatchCheckResultField>	fields;
	}

	[Serializable]
	public class FilesCreateFolderBatchCheckResultMetadata {
		public string														name;
		public string														id;
		public string														path_lower;
		public string														path_display;
		public FilesCreateFolderBatchCheckResultSharingInfo					sharing_info;
		public List<FilesCreateFolderBatchCheckResultPropertyGroup>			property_groups;
	}

	[Serializable]
	public class FilesCreateFolderBatchCheckResultEntry {
		public string                                         tag;
		public FilesCreateFolderBatchCheckResultMetadata      metadata;
	}

	[Serializable]
	public class FilesCreateFolderBatchCheckResultError {
		public string tag;
	}

	/// <summary>
	/// Batch folder creation start reply. It has either async_job_id or entries, and no structured
	/// error field.
	/// </summary>
	[Serializable]
	public class FilesCreateFolderBatchResult {
		public string											tag;
		public List<FilesCreateFolderBatchResultEntry>			entries;
		public string											async_job_id;
		public string											error_summary;
	}

	[Serializable]
	public class FilesCreateFolderBatchResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public bool		traverse_only;
		public bool		no_access;
	}

	[Serializable]
	public class FilesCreateFolderBatchResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCreateFolderBatchResultPropertyGroup {
		public string							template_id;
		public List<FilesCreateFolderBatchResultField>	fields;
	}

	[Serializable]
	public class FilesCreateFolderBatchResultMetadata {
		public string													name;
		public string													id;
		public string													path_lower;
		public string													path_display;
		public FilesCreateFolderBatchResultSharingInfo					sharing_info;
		public List<FilesCreateFolderBatchResultPropertyGroup>			property_groups;
	}

	[Serializable]
	public class FilesCreateFolderBatchResultEntry {
		public string										tag;
		public FilesCreateFolderBatchResultMetadata			metadata;
	}

	/// <summary>
	/// Single folder creation reply.
	/// </summary>
	[Serializable]
	public class FilesCreateFolderv2Result {
		public FilesCreateFolderv2ResultMetadata		metadata;
		public string									error_summary;
		public FilesCreateFolderv2ResultError			error;
	}

	[Serializable]
	public class FilesCreateFolderv2ResultError {
		public string tag;
	}

	[Serializable]
	public class FilesCreateFolderv2ResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public bool		traverse_only;
		public bool		no_access;
	}

	[Serializable]
	public class FilesCreateFolderv2ResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesCreateFolderv2ResultPropertyGroup {
		public string							template_id;
		public List<FilesCreateFolderv2ResultField>	fields;
	}

	[Serializable]
	public class FilesCreateFolderv2ResultMetadata {
		public string												name;
		public string												id;
		public string												path_lower;
		public string												path_display;
		public FilesCreateFolderv2ResultSharingInfo					sharing_info;
		public List<FilesCreateFolderv2ResultPropertyGroup>			property_groups;
	}

	/// <summary>
	/// Status of a batch delete job. Each entry carries the tag and metadata of one deleted item.
	/// </summary>
	[Serializable]
	public class FilesDeleteBatchCheckResult {
		public string										tag;
		public List<FilesDeleteBatchCheckResultEntry>		entries;
		public string										error_summary;
		public FilesDeleteBatchCheckResultError				error;
	}

	[Serializable]
	public class FilesDeleteBatchCheckResultError {
		public string tag;
	}

	[Serializable]
	public class FilesDeleteBatchCheckResultSharingInfo {
		public bool		read_only;
		public string	parent_shared_folder_id;
		public string	modified_by;
	}

	[Serializable]
	public class FilesDeleteBatchCheckResultField {
		public string	name;
		public string	value;
	}

	[Serializable]
	public class FilesDeleteBatchCheckResultPropertyGroup {
		public string							template_id;
		public List<FilesDeleteBatchCheckResultField>	fields;
	}

	[Serializable]
	public class FilesDeleteBatchCheckResultMetadata {
		 public string												tag;
		public string                                               name;
		public string                                               id;
		public string                                               client_modified;
		public string                                               server_modified;
		public string                                               rev;
		public long                                               size;
		public string                                              path_lower;
		public string                                               path_display;
		public FilesDeleteBatchCheckResultSharingInfo               sharing_info;
        public List<FilesDeleteBatchCheckResultPropertyGroup>       property_groups;
		public bool              has_explicit_shared_members;
		public string                                              content_hash;
	}

	[Serializable]
	public class FilesDeleteBatchCheckResultEntry {
		public string                                      tag;
		public FilesDeleteBatchCheckResultMetadata         metadata;
	}
}
