// Stand-in for the Unity engine (UnityEngine.WWW, UnityEngine.Networking): HTTP requests over HttpClient that run
// in the background while the coroutine yielding them waits; a file:// URL is read from disk.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	// One request: progress runs from 0 to 1 as the body arrives; finish sees the reply before done is set,
	// and an operation waiting on it is done after that.
	class Transfer
	{
		static readonly HttpClient client = new HttpClient ();
		public volatile bool done;
		public float progress;
		public long status;
		public byte[] body = new byte [0];
		public string error;

		public Transfer (string url, string method, byte[] data, IEnumerable<KeyValuePair<string, string>> headers, Action<Transfer> finish = null, AsyncOperation operation = null)
		{
			var list = headers.ToList ();
			Task.Run (async () => {
				try {
					if (url.StartsWith ("file:")) {
						body = File.ReadAllBytes (new Uri (url).LocalPath);
						status = 200;
					} else {
						var request = new HttpRequestMessage (new HttpMethod (method), url);
						if (data != null) request.Content = new ByteArrayContent (data);
						foreach (var header in list)
							if (!header.Key.Equals ("Content-Type", StringComparison.OrdinalIgnoreCase)) request.Headers.TryAddWithoutValidation (header.Key, header.Value);
							else if (request.Content != null) request.Content.Headers.TryAddWithoutValidation (header.Key, header.Value);
						using var response = await client.SendAsync (request, HttpCompletionOption.ResponseHeadersRead);
						status = (long) response.StatusCode;
						long length = response.Content.Headers.ContentLength ?? 0;
						var stream = await response.Content.ReadAsStreamAsync ();
						var memory = new MemoryStream ();
						var buffer = new byte [65536];
						int read;
						while ((read = await stream.ReadAsync (buffer, 0, buffer.Length)) > 0) {
							memory.Write (buffer, 0, read);
							if (length > 0) progress = (float) memory.Length / length;
							if (operation != null) operation.progress = progress;
						}
						body = memory.ToArray ();
						if (status >= 400) error = status + " " + response.ReasonPhrase;
					}
				} catch (Exception e) {
					error = e.Message;
				}
				progress = 1;
				if (finish != null) finish (this);
				done = true;
				if (operation != null) { operation.progress = 1; operation.isDone = true; }
			});
		}
	}

	// A body (postData) makes it a POST, none a GET.
	public class WWW : CustomYieldInstruction
	{
		readonly Transfer transfer;

		public WWW (string url) : this (url, null, new Dictionary<string, string> ()) {}
		public WWW (string url, byte[] postData, Hashtable headers)
			: this (url, postData, (headers ?? new Hashtable ()).Keys.Cast<object> ().ToDictionary (k => k.ToString (), k => headers [k].ToString ())) {}
		public WWW (string url, byte[] postData, Dictionary<string, string> headers)
		{
			transfer = new Transfer (url, postData == null ? "GET" : "POST", postData, headers);
		}

		public override bool keepWaiting { get { return !transfer.done; } }
		public bool isDone { get { return transfer.done; } }
		public float progress { get { return transfer.progress; } }
		public string error { get { return transfer.done ? transfer.error : null; } }
		public byte[] bytes { get { return transfer.body; } }
		public string text { get { return Encoding.UTF8.GetString (transfer.body); } }
		public int size { get { return transfer.body.Length; } }
		public Texture2D texture { get { Texture2D t = new Texture2D (2, 2); t.LoadImage (bytes); return t; } }
		public void LoadImageIntoTexture (Texture2D tex) { tex.LoadImage (bytes); }
	}
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest
	{
		public const string kHttpVerbGET = "GET";
		public const string kHttpVerbPOST = "POST";
		public string url;
		public string method = kHttpVerbGET;
		public DownloadHandler downloadHandler;
		readonly Dictionary<string, string> headers = new Dictionary<string, string> ();
		Transfer transfer;

		public UnityWebRequest (string url) { this.url = url; }

		public void SetRequestHeader (string name, string value) { headers [name] = value; }

		public UnityWebRequestAsyncOperation SendWebRequest ()
		{
			var operation = new UnityWebRequestAsyncOperation { webRequest = this };
			transfer = new Transfer (url, method, method == kHttpVerbPOST ? new byte [0] : null, headers, t => {
				if (downloadHandler != null) downloadHandler.Receive (t.body, t.error == null);
			}, operation);
			return operation;
		}

		public UnityWebRequestAsyncOperation Send () { return SendWebRequest (); }

		bool isDone { get { return transfer != null && transfer.done; } }
		public bool isNetworkError { get { return isDone && transfer.status == 0; } }
		public bool isHttpError { get { return isDone && transfer.status >= 400; } }
		public string error { get { return isDone ? transfer.error : null; } }
		public long responseCode { get { return transfer == null ? 0 : transfer.status; } }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
	}

	public class DownloadHandler
	{
		internal virtual void Receive (byte[] body, bool ok) {}
	}

	// Writes the body of the reply to the file at path, an error reply's body as well.
	public class DownloadHandlerFile : DownloadHandler
	{
		readonly string path;
		/// <summary>
		/// In this stub removeFileOnAbort is stored but never read, since no request here can be
		/// aborted; in Unity it deletes the partly written file when the request is aborted.
		/// </summary>
		public bool removeFileOnAbort;
		public DownloadHandlerFile (string path) { this.path = path; }
		/// <summary>
		/// This stub writes the whole body in one go once the reply has fully arrived, holding it
		/// all in memory until then; Unity's DownloadHandlerFile writes the data to the file as it
		/// is received.
		/// </summary>
		internal override void Receive (byte[] body, bool ok) { File.WriteAllBytes (path, body); }
	}
}
