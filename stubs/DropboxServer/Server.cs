// Stand-in for the Dropbox HTTP API v2 servers (api.dropboxapi.com, content.dropboxapi.com and the
// www.dropbox.com/oauth2 sign-in pages) on 127.0.0.1: files are kept in "<folder>/files" (paths are
// matched without regard to case, uploads overwrite), Paper docs and shared links in memory, issued
// tokens in "<folder>/tokens.txt". Sign-in is a plain stand-in: /oauth2/authorize shows a code for
// any client_id, /oauth2/token turns it into a token. Thumbnails are the image file itself.
// Run: dotnet run --project stubs/DropboxServer -- [folder] [port]   (port 0 or none: a free port)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace DropboxServer
{
	public class Server
	{
		class Fault : Exception
		{
			public readonly int status;
			public readonly JsonNode body;
			public Fault (int status, string tag, string sub = null, string text = null)
			{
				this.status = status;
				var error = Tag (tag);
				if (sub != null) error [tag] = Tag (sub);
				body = new JsonObject { ["error_summary"] = tag + "/" + (sub == null ? "" : sub + "/") + "...", ["error"] = error };
				if (text != null) body = new JsonObject { ["error"] = tag, ["error_description"] = text };
			}
		}

		class Doc
		{
			public string text = "", publicPolicy = "people_with_link_can_edit", teamPolicy = "people_in_team_can_edit";
			public int revision;
			public readonly Dictionary<string, string> members = new Dictionary<string, string> ();
		}

		public readonly string Url;
		readonly HttpListener listener = new HttpListener ();
		readonly string files, tokensFile;
		readonly HashSet<string> codes = new HashSet<string> ();
		readonly Dictionary<string, Doc> docs = new Dictionary<string, Doc> ();
		readonly Dictionary<string, string> links = new Dictionary<string, string> (); // link id -> lower path

		public Server (string folder, int port = 0)
		{
			if (port == 0) {
				var probe = new TcpListener (IPAddress.Loopback, 0);
				probe.Start ();
				port = ((IPEndPoint) probe.LocalEndpoint).Port;
				probe.Stop ();
			}
			Url = "http://127.0.0.1:" + port;
			files = Path.GetFullPath (Path.Combine (folder, "files"));
			tokensFile = Path.Combine (folder, "tokens.txt");
			Directory.CreateDirectory (files);
			listener.Prefixes.Add (Url + "/");
		}

		public void Start ()
		{
			listener.Start ();
			Task.Run (async () => {
				while (listener.IsListening) {
					HttpListenerContext context;
					try { context = await listener.GetContextAsync (); } catch (Exception) { return; }
					_ = Task.Run (() => Handle (context));
				}
			});
		}

		public void Stop () { listener.Close (); }

		public static void Main (string[] args)
		{
			var server = new Server (args.Length > 0 ? args [0] : "dropbox-data", args.Length > 1 ? int.Parse (args [1]) : 0);
			server.Start ();
			Console.WriteLine ("Dropbox stand-in listening on " + server.Url);
			Thread.Sleep (Timeout.Infinite);
		}

		void Handle (HttpListenerContext context)
		{
			var res = context.Response;
			object reply;
			int status = 200;
			try {
				var body = new MemoryStream ();
				context.Request.InputStream.CopyTo (body);
				lock (docs) reply = Serve (context.Request, res, body.ToArray ());
			} catch (Fault fault) {
				status = fault.status;
				reply = fault.body;
			} catch (Exception e) {
				status = 400;
				reply = "Error in call: " + e.Message;
			}
			byte[] bytes = reply as byte[] ?? Encoding.UTF8.GetBytes (reply is string s ? s : (reply as JsonNode)?.ToJsonString () ?? "null");
			res.StatusCode = status;
			res.ContentType = reply is byte[] ? "application/octet-stream" : reply is string ? "text/html; charset=utf-8" : "application/json";
			res.ContentLength64 = bytes.Length;
			res.OutputStream.Write (bytes, 0, bytes.Length);
			res.Close ();
		}

		object Serve (HttpListenerRequest req, HttpListenerResponse res, byte[] body)
		{
			string route = req.Url.AbsolutePath;
			if (route == "/oauth2/authorize") {
				if (string.IsNullOrEmpty (req.QueryString ["client_id"])) return "<html><body>Invalid client_id</body></html>";
				string code = Guid.NewGuid ().ToString ("N");
				codes.Add (code);
				return "<html><body><p>Enter this code into the app to finish signing in:</p><code id=\"code\">" + code + "</code></body></html>";
			}
			if (route == "/oauth2/token") {
				var form = System.Web.HttpUtility.ParseQueryString (Encoding.UTF8.GetString (body));
				if (!codes.Remove (form ["code"] ?? "")) throw new Fault (400, "invalid_grant", text: "code doesn't exist or has expired");
				string token = Guid.NewGuid ().ToString ("N");
				File.AppendAllText (tokensFile, token + "\n");
				return new JsonObject { ["access_token"] = token, ["token_type"] = "bearer", ["uid"] = "1", ["account_id"] = Account };
			}
			if (route.StartsWith ("/s/") && links.TryGetValue (route.Split ('/') [2], out string linked))
				return File.ReadAllBytes (Find (linked));
			string bearer = (req.Headers ["Authorization"] ?? "").Replace ("Bearer ", "").Trim ();
			if (bearer == "" || !File.Exists (tokensFile) || !File.ReadAllLines (tokensFile).Contains (bearer))
				throw new Fault (401, "invalid_access_token");
			// Content calls carry their argument in a header (or the arg URL parameter), RPC calls in the body.
			string argText = req.Headers ["Dropbox-API-Arg"] ?? req.QueryString ["arg"];
			JsonNode arg = JsonNode.Parse (argText ?? (body.Length > 0 ? Encoding.UTF8.GetString (body) : "null"));
			if ((route == "/2/files/upload" || route == "/2/paper/docs/update") && req.ContentType != "application/octet-stream")
				throw new InvalidOperationException ("Bad HTTP \"Content-Type\" header: \"" + req.ContentType + "\". Expecting \"application/octet-stream\".");
			string path = (string) arg? ["path"] ?? "";
			string disk = Find (path);
			bool exists = File.Exists (disk) || Directory.Exists (disk);
			switch (route) {
			case "/2/users/get_current_account":
				return new JsonObject {
					["account_id"] = Account, ["email"] = "player@localhost", ["email_verified"] = true, ["disabled"] = false,
					["name"] = new JsonObject { ["given_name"] = "Local", ["surname"] = "Player", ["familiar_name"] = "Local", ["display_name"] = "Local Player", ["abbreviated_name"] = "LP" },
					["locale"] = "en", ["is_paired"] = false, ["account_type"] = Tag ("basic"), ["country"] = "US",
					["root_info"] = new JsonObject { [".tag"] = "user", ["root_namespace_id"] = "1", ["home_namespace_id"] = "1" }
				};
			case "/2/users/get_space_usage":
				long used = Directory.EnumerateFiles (files, "*", SearchOption.AllDirectories).Sum (f => new FileInfo (f).Length);
				// Every account reports a fixed allocation of 2 GiB here, where Dropbox reports
				// the account's real allocation; only the used figure is taken from the files on
				// disk.
				return new JsonObject { ["used"] = used, ["allocation"] = new JsonObject { [".tag"] = "individual", ["allocated"] = 2147483648L } };
			case "/2/files/list_folder":
				if (!exists) throw new Fault (409, "path", "not_found");
				if (!Directory.Exists (disk)) throw new Fault (409, "path", "not_folder");
				// Only the folder's direct children are listed, and the recursive and limit fields
				// of the argument are not read, unlike Dropbox, which can list a whole tree and
				// pages its results; here every entry comes back at once with a fixed cursor and
				// has_more false.
				var entries = new JsonArray (Directory.EnumerateFileSystemEntries (disk).OrderBy (e => e).Select (e => (JsonNode) Meta (e)).ToArray ());
				return new JsonObject { ["entries"] = entries, ["cursor"] = "end", ["has_more"] = false };
			case "/2/files/upload":
				// The mode and autorename fields of the upload argument are not read, so an
				// existing file is always replaced, where Dropbox's default add mode reports a
				// conflict instead.
				if (Directory.Exists (disk)) throw new Fault (409, "path", "conflict");
				Directory.CreateDirectory (Path.GetDirectoryName (disk));
				File.WriteAllBytes (disk, body);
				return Meta (disk);
			case "/2/files/download":
			case "/2/files/get_thumbnail":
				if (!File.Exists (disk)) throw new Fault (409, "path", "not_found");
				// The format and size fields of the thumbnail argument are ignored; Dropbox scales
				// and converts the image, while this stub sends back the file's own bytes.
				if (route.EndsWith ("thumbnail") && !new [] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff" }.Contains (Path.GetExtension (disk).ToLowerInvariant ()))
					throw new Fault (409, "unsupported_extension");
				res.Headers ["Dropbox-API-Result"] = Meta (disk).ToJsonString ();
				return File.ReadAllBytes (disk);
			case "/2/files/delete_v2":
				if (!exists) throw new Fault (409, "path_lookup", "not_found");
				var deleted = Meta (disk);
				if (Directory.Exists (disk)) Directory.Delete (disk, true); else File.Delete (disk);
				return new JsonObject { ["metadata"] = deleted };
			case "/2/sharing/create_shared_link_with_settings":
				if (!exists) throw new Fault (409, "path", "not_found");
				if (links.ContainsValue (path.Trim ('/').ToLowerInvariant ())) throw new Fault (409, "shared_link_already_exists");
				string id = Guid.NewGuid ().ToString ("N").Substring (0, 12);
				links [id] = path.Trim ('/').ToLowerInvariant ();
				var link = Meta (disk);
				link ["url"] = Url + "/s/" + id + "/" + Uri.EscapeDataString (Path.GetFileName (disk));
				link ["link_permissions"] = new JsonObject { ["can_revoke"] = true, ["resolved_visibility"] = Tag ("public") };
				return link;
			case "/2/sharing/add_file_member":
				if (!File.Exists (Find ((string) arg ["file"]))) throw new Fault (409, "access_error", "invalid_file");
				return new JsonArray (arg ["members"].AsArray ().Select (m => (JsonNode) new JsonObject { ["member"] = m.DeepClone (), ["result"] = Tag ("success") }).ToArray ());
			case "/2/sharing/add_folder_member":
				throw new Fault (409, "access_error", "invalid_id"); // no folder here is a shared folder
			case "/2/sharing/check_job_status":
				throw new Fault (409, "invalid_async_job_id"); // every call here finishes at once; no job is left running
			case "/2/paper/docs/list":
			case "/2/paper/docs/list/continue":
				// Filter, sort and limit fields are not read, unlike Dropbox; every doc this stub
				// holds is listed in one page, and continue always yields none.
				var ids = route.EndsWith ("continue") ? new string [0] : docs.Keys.ToArray ();
				return new JsonObject { ["doc_ids"] = new JsonArray (ids.Select (i => (JsonNode) i).ToArray ()), ["cursor"] = Cursor (), ["has_more"] = false };
			case "/2/paper/docs/update":
				string docId = (string) arg ["doc_id"], policy = (string) arg ["doc_update_policy"];
				if (!docs.TryGetValue (docId, out Doc updated)) docs [docId] = updated = new Doc (); // the kit has no create call: update makes the doc
				else if (policy == "overwrite_all" && (int) arg ["revision"] != updated.revision) throw new Fault (409, "revision_mismatch");
				string content = Encoding.UTF8.GetString (body);
				updated.text = policy == "append" ? updated.text + content : policy == "prepend" ? content + updated.text : content;
				updated.revision++;
				return new JsonObject { ["doc_id"] = docId, ["revision"] = updated.revision, ["title"] = updated.text.Split ('\n') [0].Trim ('#', ' ', '\r') };
			}
			if (!route.StartsWith ("/2/paper/docs/")) throw new Fault (400, "unknown_route");
			string docKey = (string) arg ["doc_id"];
			if (!docs.TryGetValue (docKey ?? "", out Doc doc)) throw new Fault (409, "doc_not_found");
			switch (route) {
			case "/2/paper/docs/permanently_delete":
				docs.Remove (docKey);
				return null;
			case "/2/paper/docs/sharing_policy/get":
				return new JsonObject { ["public_sharing_policy"] = Tag (doc.publicPolicy), ["team_sharing_policy"] = Tag (doc.teamPolicy) };
			case "/2/paper/docs/sharing_policy/set":
				doc.publicPolicy = (string) arg ["sharing_policy"] ["public_sharing_policy"] ?? doc.publicPolicy;
				doc.teamPolicy = (string) arg ["sharing_policy"] ["team_sharing_policy"] ?? doc.teamPolicy;
				return new JsonObject { ["doc_id"] = docKey, ["sharing_policy"] = new JsonObject { ["public_sharing_policy"] = doc.publicPolicy, ["team_sharing_policy"] = doc.teamPolicy } };
			case "/2/paper/docs/users/add":
				foreach (var m in arg ["members"].AsArray ()) doc.members [(string) m ["member"] ["email"]] = (string) m ["permission_level"] ?? "edit";
				return new JsonArray (arg ["members"].AsArray ().Select (m => (JsonNode) new JsonObject { ["member"] = m ["member"].DeepClone (), ["result"] = Tag ("success") }).ToArray ());
			case "/2/paper/docs/users/remove":
				doc.members.Remove ((string) arg ["member"] ["email"]);
				return null;
			case "/2/paper/docs/users/list":
			case "/2/paper/docs/users/list/continue":
				// Only members added through users/add are listed, each as an email invitee; the
				// users list is always empty, unlike Dropbox, which also lists the people who
				// opened the doc.
				var invitees = route.EndsWith ("continue") ? new JsonNode [0] : doc.members.Select (m => (JsonNode) new JsonObject {
					["invitee"] = new JsonObject { [".tag"] = "email", ["email"] = m.Key }, ["permission_level"] = Tag (m.Value) }).ToArray ();
				return new JsonObject { ["invitees"] = new JsonArray (invitees), ["users"] = new JsonArray (), ["has_more"] = false, ["cursor"] = Cursor (),
					["doc_owner"] = new JsonObject { ["account_id"] = Account, ["same_team"] = false } };
			case "/2/paper/docs/folder_users/list":
			case "/2/paper/docs/folder_users/list/continue":
				// The doc's folder always has no users or invitees here, unlike Dropbox.
				return new JsonObject { ["invitees"] = new JsonArray (), ["users"] = new JsonArray (), ["cursor"] = Cursor (), ["has_more"] = false };
			case "/2/paper/docs/get_folder_info":
				// Always answers a team policy and an empty folder list, whatever the doc, where
				// Dropbox reports the folders that really hold it.
				return new JsonObject { ["folder_sharing_policy_type"] = Tag ("team"), ["folders"] = new JsonArray () };
			}
			throw new Fault (400, "unknown_route");
		}

		const string Account = "dbid:local-player";

		static JsonObject Tag (string tag) { return new JsonObject { [".tag"] = tag }; }

		static JsonObject Cursor () { return new JsonObject { ["value"] = "end", ["expiration"] = DateTime.UtcNow.AddDays (1).ToString ("yyyy-MM-ddTHH:mm:ssZ") }; }

		// The file or folder a Dropbox path names: each part matched without regard to case, missing parts as given.
		string Find (string path)
		{
			string current = files;
			foreach (string part in (path ?? "").Split ('/', StringSplitOptions.RemoveEmptyEntries)) {
				string hit = Directory.Exists (current) ? Directory.EnumerateFileSystemEntries (current).FirstOrDefault (e => string.Equals (Path.GetFileName (e), part, StringComparison.OrdinalIgnoreCase)) : null;
				current = hit ?? Path.Combine (current, part);
			}
			return current;
		}

		JsonObject Meta (string disk)
		{
			string display = "/" + Path.GetRelativePath (files, disk).Replace ('\\', '/');
			var meta = new JsonObject { [".tag"] = Directory.Exists (disk) ? "folder" : "file", ["name"] = Path.GetFileName (disk),
				["path_lower"] = display.ToLowerInvariant (), ["path_display"] = display, ["id"] = "id:" + display.ToLowerInvariant () };
			if (File.Exists (disk)) {
				var info = new FileInfo (disk);
				meta ["client_modified"] = info.LastWriteTimeUtc.ToString ("yyyy-MM-ddTHH:mm:ssZ");
				meta ["server_modified"] = info.LastWriteTimeUtc.ToString ("yyyy-MM-ddTHH:mm:ssZ");
				meta ["rev"] = info.LastWriteTimeUtc.Ticks.ToString ("x");
				meta ["size"] = info.Length;
			}
			return meta;
		}
	}
}
