// Part 009 (DropboxKit) against the local Dropbox stand-in (stubs/DropboxServer), driven by the engine's frame loop.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using DropboxKit;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class DropboxTests : IDisposable
{
	/// <summary>
	/// One temporary folder per test holds both the engine's data and the local server's storage,
	/// so Dispose removes everything with one delete.
	/// </summary>
	readonly string folder = Path.Combine (Path.GetTempPath (), "dropbox-tests-" + Guid.NewGuid ().ToString ("N"));
	readonly DropboxServer.Server server;

	public DropboxTests ()
	{
		Engine.Reset ();
		Engine.DataFolder = Path.Combine (folder, "engine");
		server = new DropboxServer.Server (Path.Combine (folder, "server"));
		server.Start ();
		DropboxAPI.server = server.Url;
		DropboxAPI.appKey = "test-app";
		// Sign in as the scripts do: the authorize page shows a code, Oauth2Token turns it into the kept token.
		DropboxAPI.Oauth2Authorize ();
		// Fetches the authorize page that Oauth2Authorize opened, which is the last URL the engine
		// recorded, and the next line scrapes the code from its code element.
		string page = new HttpClient ().GetStringAsync (Application.openedURLs.Last ()).Result;
		string code = Regex.Match (page, "<code[^>]*>(\\w+)</code>").Groups [1].Value;
		// A null or empty error means the code was exchanged; HasToken then confirms the token was
		// kept.
		Assert.True (string.IsNullOrEmpty (Wait<Oauth2TokenResult> (done => DropboxAPI.Oauth2Token (code, done)).error));
		Assert.True (DropboxAPI.HasToken ());
	}

	public void Dispose ()
	{
		server.Stop ();
		Directory.Delete (folder, true);
	}

	/// <summary>
	/// Turns a callback API into a blocking call. It pumps engine frames with a 2 ms sleep between
	/// them until the callback stores a non-null result or 2500 frames pass, then fails the test if
	/// nothing came. T must be a class so that null can mean no answer yet.
	/// </summary>
	static T Wait<T> (Action<Action<T>> call) where T : class
	{
		T got = null;
		call (r => got = r);
		for (int i = 0; got == null && i < 2500; i++) {
			Engine.Frame ();
			System.Threading.Thread.Sleep (2);
		}
		Assert.NotNull (got);
		return got;
	}

	[Fact]
	public void FilesRoundTrip ()
	{
		byte[] data = { 0, 1, 2, 128, 250, 255 };
		Assert.Null (Wait<FilesUploadResult> (done => DropboxAPI.FilesUpload ("/Saves/World.zip", data, null, done, null)).error_summary);
		Assert.Null (Wait<FilesUploadResult> (done => DropboxAPI.FilesUpload ("/saves/hero.chr", Encoding.UTF8.GetBytes ("hero"), null, done, null)).error_summary);
		// The three paths differ only in case, so the listing must treat them as one folder and
		// return both files under the names they were uploaded with.
		var list = Wait<FilesListFolderResult> (done => DropboxAPI.FilesListFolder ("/SAVES", done));
		Assert.Equal (new [] { "hero.chr", "World.zip" }, list.entries.Select (e => e.name).OrderBy (n => n).ToArray ());

		string saved = Path.Combine (folder, "world.zip");
		// With a save path, the download goes to disk and the parameterless callback signals
		// success. Errors come as text through the last callback, so Wait receives either "saved"
		// or the error message.
		Assert.Equal ("saved", Wait<string> (done => DropboxAPI.FilesDownload ("/saves/world.zip", saved, null, () => done ("saved"), done)));
		Assert.Equal (data, File.ReadAllBytes (saved));

		Assert.Contains (server.Url + "/s/", Wait<string> (done => DropboxAPI.SharingCreateSharedLinkWithSettings ("/saves/hero.chr", done)));
		Assert.Null (Wait<SharingAddFileMemberResult> (done => DropboxAPI.SharingAddFileMember ("/saves/hero.chr", new [] { "ann@example.com" }, "", true, "viewer", done)).error_summary);
		Assert.Equal ("World.zip", Wait<FilesDeletev2Result> (done => DropboxAPI.FilesDeletev2 ("/saves/world.zip", done)).metadata.name);
		// After the delete, the download must fail with Dropbox's path/not_found error instead of
		// reaching the bytes callback.
		Assert.Contains ("path/not_found", Wait<string> (done => DropboxAPI.FilesDownload ("/saves/world.zip", null, bytes => done ("downloaded"), done)));
	}

	[Fact]
	public void FailedDownloadKeepsTheFileAtSavePath ()
	{
		string saved = Path.Combine (folder, "hero.chr");
		File.WriteAllText (saved, "hero");
		// Nothing was uploaded, so the server answers with status 409. The file already at the
		// save path must stay as it was.
		Assert.Contains ("409", Wait<string> (done => DropboxAPI.FilesDownload ("/saves/hero.chr", saved, null, () => done ("saved"), done)));
		Assert.Equal ("hero", File.ReadAllText (saved));
		// GetFiles lists only files directly in the folder, so the engine and server subfolders do
		// not count; any file left beside the save path would fail this.
		Assert.Equal (new [] { saved }, Directory.GetFiles (folder));
	}

	[Fact]
	public void SpaceUsageOfAFullAccount ()
	{
		Assert.Null (Wait<FilesUploadResult> (done => DropboxAPI.FilesUpload ("/saves/big.zip", new byte [] { 1 }, null, done, null)).error_summary);
		// Grows the server's stored copy to 2147483648 bytes, one past int.MaxValue, without
		// uploading it, so used must come back in a long without overflowing.
		using (FileStream big = File.OpenWrite (Directory.GetFiles (Path.Combine (folder, "server", "files"), "big.zip", SearchOption.AllDirectories).Single ()))
			big.SetLength (2147483648L);
		Assert.Equal (2147483648L, Wait<GetSpaceUsageResult> (done => DropboxAPI.GetSpaceUsage (done)).used);
	}

	[Fact]
	public void RevisionsOfAFileAbove2GiB ()
	{
		// 3221225472 is 3 GiB, beyond the int range, so the parse has to keep size as a long.
		var reply = JsonUtility.FromJson<FilesListRevisionsResult> ("{\"is_deleted\": false, \"entries\": [{\"name\": \"big.zip\", \"rev\": \"a1c10ce0dd78\", \"size\": 3221225472}]}");
		Assert.Equal (3221225472L, reply.entries.Single ().size);
	}

	[Fact]
	public void PaperDocRoundTrip ()
	{
		var update = Wait<DocsUpdateResult> (done => DropboxAPI.DocsUpdate (Encoding.UTF8.GetBytes ("# Plans\nbuild a tower"), "doc1", "overwrite_all", 0, "markdown", done));
		// The title is taken from the markdown's first heading, "# Plans".
		Assert.Equal ("Plans", update.title);
		Assert.Null (Wait<DocsSharingPolicySetResult> (done => DropboxAPI.DocsSharingPolicySet ("doc1", "people_with_link_can_view_and_comment", "invite_only", done)).error_summary);
		var policy = Wait<DocsSharingPolicyGetResult> (done => DropboxAPI.DocsSharingPolicyGet ("doc1", done));
		Assert.Equal ("people_with_link_can_view_and_comment", policy.public_sharing_policy.tag);
		Assert.Equal ("invite_only", policy.team_sharing_policy.tag);
		Assert.Null (Wait<DocsUsersAddResult> (done => DropboxAPI.DocsUsersAdd ("doc1", "ann@example.com", "edit", "", true, done)).error_summary);
	}
}
