// Stand-in for MiniJSON (outside code no registry here serves): hands on to System.Text.Json and returns
// what MiniJSON's callers expect: Dictionary<string, object>, List<object>, string, long or double, bool, null.
using System.Collections.Generic;
using System.Text.Json;

namespace MiniJSON {
	public static class Json {
		/// <summary>
		/// The value the JSON text holds; null when the text is not JSON.
		/// </summary>
		public static object Deserialize(string json) {
			try {
				using (JsonDocument document = JsonDocument.Parse(json)) {
					return ToObject(document.RootElement);
				}
			} catch (JsonException) {
				return null;
			}
		}

		static object ToObject(JsonElement element) {
			switch (element.ValueKind) {
			case JsonValueKind.Object:
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				foreach (JsonProperty property in element.EnumerateObject())
					dictionary[property.Name] = ToObject(property.Value);
				return dictionary;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach (JsonElement item in element.EnumerateArray())
					list.Add(ToObject(item));
				return list;
			case JsonValueKind.String:
				return element.GetString();
			case JsonValueKind.Number:
				long number;
				if (element.TryGetInt64(out number))
					return number;
				return element.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}
	}
}
