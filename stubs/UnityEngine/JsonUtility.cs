// Stand-in for the Unity engine (UnityEngine.JsonUtility): reads JSON into the public fields of a class,
// as the engine does; properties are left alone and keys that match no field are skipped.
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions {
			IncludeFields = true,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { info => {
				for (int i = info.Properties.Count - 1; i >= 0; i--)
					if (info.Properties [i].AttributeProvider is System.Reflection.PropertyInfo) info.Properties.RemoveAt (i);
			} } }
		};

		public static T FromJson<T> (string json)
		{
			if (json.TrimStart ().StartsWith ("[")) throw new System.ArgumentException ("JSON must represent an object type.");
			return JsonSerializer.Deserialize<T> (json, options);
		}
	}
}
