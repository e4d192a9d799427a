using System;
using System.Collections.Generic;
using System.IO;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;

/// <summary>
/// The saved worlds: one folder each under persistentDataPath/worlds, named after the world.
/// </summary>
public class WorldManager : MonoBehaviour
{
	/// <summary>
	/// Name of the world last loaded.
	/// </summary>
	public static string loadedWorldName;

	/// <summary>
	/// The mode Load gives a world it makes; the new world form's mode buttons send their mode here
	/// as they do to ModeDescription.
	/// </summary>
	public WorldMode newWorldMode;

	void Story() { newWorldMode = WorldMode.Story; }
	void Survival() { newWorldMode = WorldMode.Survival; }
	void Creative() { newWorldMode = WorldMode.Creative; }
	void Hardcore() { newWorldMode = WorldMode.Hardcore; }

	[Serializable]
	public class WorldDescription
	{
		public string name;
		public WorldMode mode;
		public DateTime lastAccessTime;
	}

	public static string GetFolder()
	{
		string folder = Path.Combine(Application.persistentDataPath, "worlds");
		Directory.CreateDirectory(folder);
		return folder;
	}

	public List<WorldDescription> List()
	{
		List<WorldDescription> worlds = new List<WorldDescription>();
		foreach (string dir in Directory.GetDirectories(GetFolder()))
		{
			WorldDescription desc = new WorldDescription();
			desc.name = Path.GetFileName(dir);
			desc.mode = new FileWorldPersistence(dir).Mode;
			desc.lastAccessTime = Directory.GetLastWriteTimeUtc(dir);
			worlds.Add(desc);
		}
		return worlds;
	}

	public void Delete(string name)
	{
		string dir = Path.Combine(GetFolder(), name);
		if (Directory.Exists(dir))
			Directory.Delete(dir, true);
		// A deleted world is no longer the one the next character plays.
		if (name == loadedWorldName)
		{
			loadedWorldName = null;
			TerrainLoader.GlobalPersistence = null;
		}
	}

	/// <summary>
	/// The persistence of a world, made with a new seed, generator version "2" and newWorldMode
	/// when no world has the name yet. Loading marks the world as just used.
	/// </summary>
	public IWorldPersistence Load(string name)
	{
		string dir = Path.Combine(GetFolder(), name);
		bool create = !Directory.Exists(dir);
		FileWorldPersistence persistence = new FileWorldPersistence(dir);
		if (create)
		{
			persistence.seed = DateTime.Now.Ticks.ToString();
			persistence.Save("version", "2");
			persistence.Mode = newWorldMode;
		}
		Directory.SetLastWriteTimeUtc(dir, DateTime.UtcNow);
		loadedWorldName = name;
		return persistence;
	}
}
