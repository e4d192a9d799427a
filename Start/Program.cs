// The start: plays the engine's part. Points the data folder and the Dropbox and coupon hosts at local
// ones, registers the scenes (Scenes.cs), loads the menu and runs frames as standard input tells
// (Commands.cs). What the game logs and the label texts as they change go to standard output.
//   dotnet run --project Start [-- data-folder]
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Start
{
	public static class Program
	{
		public static int Main (string [] args)
		{
			Setup (args.Length > 0 ? args [0] : Path.Combine (Directory.GetCurrentDirectory (), "save"));
			UILabel.TextChanged += label => System.Console.WriteLine ("[" + label.name + "] " + label.text);
			UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu");
			Engine.Frame ();
			string line;
			// Reading stops once the game quits (Application.Quit) or at "quit" or the end of input.
			while (!Application.quitRequested && (line = System.Console.ReadLine ()) != null && Commands.Run (line)) {}
			Application.Quit ();
			return 0;
		}

		static bool hosts;

		// The data folder (persistentDataPath, PlayerPrefs), the scenes and prefabs, and the Dropbox and
		// coupon hosts: DROPBOX_SERVER / COUPON_SERVER, or else the local replacements, started here once.
		public static void Setup (string dataFolder)
		{
			Engine.Reset ();
			Engine.DataFolder = Path.GetFullPath (dataFolder);
			Directory.CreateDirectory (Engine.DataFolder);
			Scenes.Register ();
			if (hosts) return;
			hosts = true;
			if (string.IsNullOrEmpty (DropboxKit.DropboxAPI.server)) {
				var dropbox = new DropboxServer.Server (Path.Combine (Engine.DataFolder, "dropbox"), 0);
				dropbox.Start ();
				DropboxKit.DropboxAPI.server = dropbox.Url;
			}
			if (string.IsNullOrEmpty (DropboxKit.DropboxAPI.appKey)) DropboxKit.DropboxAPI.appKey = "start";
			if (Environment.GetEnvironmentVariable ("COUPON_SERVER") == null) {
				var coupons = new CouponServer.Server (new Dictionary<string, int> (), 0);
				coupons.Start ();
				Inventory.couponServer = coupons.Url;
			}
		}
	}
}
