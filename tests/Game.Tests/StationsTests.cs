// Stations, chests, the store book, diamonds, coupons and notifications (jobs 8, 9, 20, 27), driven by the
// start program's input lines.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection ("Engine")]
public class StationsTests : System.IDisposable
{
	readonly List<string> notices = new List<string> ();

	public StationsTests ()
	{
		Start.Program.Setup (Path.Combine (Path.GetTempPath (), "stations-tests-" + Path.GetRandomFileName ()));
		TerrainLoader.GlobalPersistence = null;
		Notify.message.Clear ();
		UILabel.TextChanged += Shown;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu");
		Engine.Frame ();
		Run ("type \"Profile Name\" Ann", "click Create", "frames 60", "touch 400 300");
	}

	public void Dispose () { UILabel.TextChanged -= Shown; }

	void Shown (UILabel label) { if (label.name == "Notification") notices.Add (label.text); }

	// Runs input lines as the start reads them; returns the errors the game logged meanwhile.
	static string Run (params string [] lines)
	{
		StringWriter errors = new StringWriter ();
		TextWriter console = System.Console.Error;
		System.Console.SetError (errors);
		try { foreach (string line in lines) Start.Commands.Run (line); }
		finally { System.Console.SetError (console); }
		return StartTests.LessNoReceiver (errors.ToString ());
	}

	static InventoryCollector Collector => GameObject.FindWithTag ("Inventory").GetComponent<InventoryCollector> ();

	[Fact]
	public void TheStoreBookSellsItemsForDiamondsAndRefusesWhenShort ()
	{
		DiamondManager.Award (2);
		Assert.Equal ("", Run ("click \"Store Book\"", "frames 2", "click \"Store Weapons\"", "click \"Buy Iron Sword\"",
			"click \"Store Blocks\"", "click \"Buy Spider Spawner\"", "click \"Buy Stone\"", "frames 600"));
		Assert.Equal (0, DiamondManager.amount);
		Assert.Equal (1, Collector.Count ("Iron Sword"));
		Assert.Equal (250, Collector.CurrentDurability ("Iron Sword", 0));
		Assert.Equal (1, Collector.Count ("Spawner", (int) Blocksters.Terrain.chunk.MOBTypes.Spider));
		Assert.Equal (0, Collector.Count ("Stone"));
		Assert.Contains ("Purchase successful!", notices);
		Assert.Equal ("Not enough Diamonds", notices [notices.Count - 1]);
	}

	[Fact]
	public void QueuedNotificationsShowOneAfterAnother ()
	{
		Run ("frames 300");
		notices.Clear ();
		Notify.Notification ("First", Color.white);
		Notify.Notification ("Second", Color.white);
		Run ("frames 30");
		Assert.Equal (new [] { "First" }, notices.ToArray ());
		Run ("frames 300");
		Assert.Equal (new [] { "First", "Second" }, notices.ToArray ());
	}
}
