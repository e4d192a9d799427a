// Stand-in for the MiniJSON helper shipped with Unity IAP (UnityEngine.Purchasing.MiniJSON): it
// hands the work on to System.Text.Json and returns MiniJSON's shapes (Dictionary<string, object>,
// List<object>, string, long, double, bool, null).
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine.Purchasing.MiniJSON
{
	public static class Json
	{
		public static object Deserialize (string json)
		{
			if (json == null) return null;
			try
			{
				using (JsonDocument document = JsonDocument.Parse (json)) return ToObject (document.RootElement);
			}
			catch (JsonException) { return null; }
		}

		public static string Serialize (object value) { return JsonSerializer.Serialize (value); }

		static object ToObject (JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> table = new Dictionary<string, object> ();
					foreach (JsonProperty property in element.EnumerateObject ()) table[property.Name] = ToObject (property.Value);
					return table;
				case JsonValueKind.Array:
					List<object> list = new List<object> ();
					foreach (JsonElement item in element.EnumerateArray ()) list.Add (ToObject (item));
					return list;
				case JsonValueKind.String: return element.GetString ();
				case JsonValueKind.Number:
					long whole;
					if (element.TryGetInt64 (out whole)) return whole;
					return element.GetDouble ();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
