/*
 * Keeps a world's values in dictionaries for the session, behind the same calls as the file store.
 * Plain keys and named data share one dictionary, so GetData can return a value given to Save.
 * Objects are stored by reference, not serialized, so later changes to an object show through
 * GetData.
 */
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Blocksters.Terrain
{
	/// <summary>
	/// Persistence of a world that is not saved: everything stays in memory for the session.
	/// </summary>
	public class MemoryWorldPersistence : IWorldPersistence
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();
		/// <summary>
		/// Positions are compared by their three coordinates, the same rule as Vector3i's own
		/// equality.
		/// </summary>
		private readonly Dictionary<Vector3i, object> positionData = new Dictionary<Vector3i, object>(new Vector3iEqualityComparer());
		private readonly Dictionary<Vector3i, byte[]> chunkChanges = new Dictionary<Vector3i, byte[]>(new Vector3iEqualityComparer());

		public MemoryWorldPersistence(string seed)
		{
			this.seed = seed;
		}

		/// <summary>
		/// Holds the enum's zero value until it is set.
		/// </summary>
		public WorldMode Mode { get; set; }
		public string seed { get; set; }

		/// <summary>
		/// A missing key and a key holding another type both throw; after Save("t", 2f),
		/// LoadFloat("t") returns 2 but LoadString("t") throws.
		/// </summary>
		private T Value<T>(string key)
		{
			object value;
			if (!values.TryGetValue(key, out value) || !(value is T))
				throw new KeyNotFoundException("No " + typeof(T).Name + " saved as " + key);
			return (T)value;
		}

		public Vector3 Load(string key)
		{
			return Value<Vector3>(key);
		}

		public float LoadFloat(string key)
		{
			return Value<float>(key);
		}

		public string LoadString(string key)
		{
			return Value<string>(key);
		}

		public void Save(string key, Vector3 value)
		{
			values[key] = value;
		}

		public void Save(string key, string value)
		{
			values[key] = value;
		}

		public void Save(string key, float value)
		{
			values[key] = value;
		}

		public object GetData(string name)
		{
			object data;
			// Null when absent, as the file store returns for a missing file.
			return values.TryGetValue(name, out data) ? data : null;
		}

		public void SetData(string name, object data)
		{
			values[name] = data;
		}

		public object GetData(Vector3i position)
		{
			object data;
			return positionData.TryGetValue(position, out data) ? data : null;
		}

		public void SetData(Vector3i position, object data)
		{
			positionData[position] = data;
		}

		public void DeleteData(Vector3i position)
		{
			positionData.Remove(position);
		}

		public byte[] LoadChunk(Vector3i origin)
		{
			byte[] changes;
			// Null when the chunk has no saved changes.
			return chunkChanges.TryGetValue(origin, out changes) ? changes : null;
		}

		public void SaveChunk(Vector3i origin, byte[] changes)
		{
			chunkChanges[origin] = changes;
		}
	}
}
