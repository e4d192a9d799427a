using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.Purchasing.MiniJSON;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using com.quavarex.i18n;
using UnityEngine;

public sealed class CharPrefs
{
	static CharPrefs prefs = null;
	public static CharPrefs Current()
	{
		if (prefs == null)
			prefs = new CharPrefs("Default");
		
		return prefs;
	}

	public static void Load(String charName)
	{
		prefs = new CharPrefs(charName);
	}

	public static void Create(String charName)
	{
		if(File.Exists(GetPath(charName)))
			throw new Exception(T.UI("Character: [FF0000]{0}[-], already exists!", charName));

		prefs = new CharPrefs(charName);
		prefs.Save();
	}

	public static void DeleteCharacter(String charName)
	{
		File.Delete(GetPath(charName));
	}

	public static IEnumerable<String> GetCharacters()
	{
		String dir = GetFolder();
		if(!Directory.Exists(dir))
		{
			return new List<String>();
		}

		string[] files = Directory.GetFiles(dir, "*.chr");
		if(files.Length > 0)
			return files
				.Select(Path.GetFileNameWithoutExtension);

		return new List<String>();
	}
	
	private string charName;
	
	private Dictionary<String,object> values = new Dictionary<String,object>(StringComparer.Ordinal);
	
	
	private CharPrefs(String charName) 
	{
		this.charName = charName;
		var path = GetPath(charName);
		Debug.Log("Loading profile "+path);
		if(File.Exists(path))
		{
			string text = File.ReadAllText(path);
			values = (Dictionary<String,object>) Json.Deserialize(text);
		}
	}
	
	public static String GetDocumentsFolder()
	{
		
		#if UNITY_IOS
		return Application.persistentDataPath;
		#else
		return Application.persistentDataPath;
		#endif
	}
	
	public static String GetFolder()
	{
		var documents = CharPrefs.GetDocumentsFolder();
		var folder = Path.Combine(documents, "characters");
		if(!Directory.Exists(folder))
			Directory.CreateDirectory(folder);
		return folder;
	}

	public static String GetPath(String charName)
	{
		var folder = CharPrefs.GetFolder();
		var filePath = Path.Combine(folder, charName+".chr");
		return filePath;
	}

	public static String GetRemotePath(String charPath)
	{
		return "/characters/"+charPath+".chr";
	}

	public static String GetDropBoxUploadPath(String charPath)
	{
		return "characters/"+charPath+".chr";
	}

	public static String GetDropBoxDownloadPath(String charPath)
	{
		return "/characters/"+charPath+".chr";
	}
	
	public void Save()
	{
		var path = GetPath(charName);
		var dir = Path.GetDirectoryName(path);
		try
		{			
			var txtPath = path+".tmp";
			File.WriteAllText(txtPath, Json.Serialize(values));		


			
			if (File.Exists(path))
			    File.Replace(txtPath, path, path +".bak");
			else
			   File.Move(txtPath, path);
		}
		catch (Exception e) {
			Debug.LogException(e);
			Analytics.LogError("Failed to save character", e.ToString(), GetType().Name);
		}
	}
	private String KeyMode(String key)
	{
		switch(TerrainLoader.Mode)
		{
		case WorldMode.HardCore:
			return key + "_hardcore";
		case WorldMode.Normal:
			return key;
		case WorldMode.Creative:
			return key + "_creative";
		case WorldMode.Survival:
			return key + "_survival";
		default:
			return key;
		}
	}
	
	public void SetInt(String key, int value)
	{
		key = KeyMode(key);
		values[key] = value;
	}
	
	public int GetInt(String key, int defaultValue)
	{
		key = KeyMode(key);
		object value;
		
		if (values.TryGetValue(key, out value)) {
			if (value.GetType () == typeof(System.Int64))
			{
				Int64 val2 = (Int64)value;
				return (int)val2;
			}
			else
				return (int)value;
		}
		else if (PlayerPrefs.HasKey (key)) 
		{
			int val = PlayerPrefs.GetInt (key);
			values[key] = val;
			
			PlayerPrefs.DeleteKey (key); 
			Save ();
			return val;
		}
		else
			return defaultValue;
	}

	public int GetInt(String key)
	{
		return GetInt(key,0);
	}
	
	public void SetFloat(String key, float value)
	{
		key = KeyMode(key);
		values[key] = value;
	}
	
	public float GetFloat(String key, float defaultValue)
	{
		key = KeyMode(key);
		object value;
		if (values.TryGetValue(key, out value)) 
		{
			if(value == null)
				Debug.Log("null for key "+key);
			else
			{
				if (value.GetType () == typeof(System.Double))
				{
					Double val2 = (Double)value;
					return (float)val2;
				}
				else
					return Convert.ToSingle(value);
			}
		}

		if (PlayerPrefs.HasKey (key)) 
		{
			float val = PlayerPrefs.GetFloat (key);
			values[key] = val;
			
			PlayerPrefs.DeleteKey (key); 
			Save ();
			return val;

		}
		return defaultValue;
	}

	public float GetFloat(String key)
	{
		return GetFloat(key,0.0f);
	}
	
	public void SetString(String key, String value)
	{
		key = KeyMode(key);
		values[key] = value;
	}
	
	public String GetString(String key, String defaultValue)
	{
		key = KeyMode(key);
		object value;
		if (values.TryGetValue(key, out value)) 
			return (string) value;

		if (PlayerPrefs.HasKey (key)) 
		{
			string val = PlayerPrefs.GetString (key);
			values[key] = val;
						
			PlayerPrefs.DeleteKey (key); 
			Save ();
			return val;
		}

		return defaultValue;
	}

	public String GetString(String key)
	{
		String def = String.Empty;
		return GetString(key,def);
	}

	
	public bool HasKey(String key)
	{
		key = KeyMode(key);
		return values.ContainsKey(key)  || PlayerPrefs.HasKey(key);
	}

	public void DeleteKey(String key)
	{
		key = KeyMode(key);
		values.Remove(key);

		PlayerPrefs.DeleteKey(key);
	}

	public void Reset()
	{
		Dictionary<string, object> tempValues = new Dictionary<string, object>(values);
		var mode = TerrainLoader.Mode;
		foreach (var value in tempValues) {
			if(mode == WorldMode.Creative && value.Key.EndsWith("_creative"))
			{
				values.Remove(value.Key);
			}
			if(mode == WorldMode.HardCore && value.Key.EndsWith("_hardcore"))
			{
				values.Remove(value.Key);
			}
			if(mode == WorldMode.Survival && value.Key.EndsWith("_survival"))
			{
				values.Remove(value.Key);
			}
			if(mode == WorldMode.Normal
			   && !(value.Key.EndsWith("_hardcore") || value.Key.EndsWith("_survival") || value.Key.EndsWith("_creative")))
			{
				values.Remove(value.Key);
			}
		}		
		
		Save();
	}
	
	
}
