// Stand-in for the SimpleJSON library: JSON.Parse and the JSONNode members that APIClass and AchivementAPIClass use, parsed with System.Text.Json.
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			using (JsonDocument document = JsonDocument.Parse(aJSON))
				return new JSONNode(document.RootElement.Clone());
		}
	}

	/// <summary>
	/// A JSON value. A missing key or index gives an empty node: Count 0, Value "", and 0 / false /
	/// "" when converted, so chains such as node["data"]["x"] never throw.
	/// </summary>
	public class JSONNode
	{
		readonly JsonElement element;

		internal JSONNode(JsonElement element)
		{
			this.element = element;
		}

		public JSONNode this[string aKey]
		{
			get
			{
				JsonElement child;
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out child))
					return new JSONNode(child);
				return new JSONNode(default(JsonElement));
			}
		}

		public JSONNode this[int aIndex]
		{
			get
			{
				if (element.ValueKind == JsonValueKind.Array && aIndex >= 0 && aIndex < element.GetArrayLength())
					return new JSONNode(element[aIndex]);
				return new JSONNode(default(JsonElement));
			}
		}

		public int Count
		{
			get
			{
				if (element.ValueKind == JsonValueKind.Array)
					return element.GetArrayLength();
				if (element.ValueKind == JsonValueKind.Object)
					return element.EnumerateObject().Count();
				return 0;
			}
		}

		/// <summary>
		/// The text of a string, number or bool ("True" / "False", as the library gives); "" otherwise.
		/// </summary>
		public string Value
		{
			get
			{
				switch (element.ValueKind)
				{
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					return element.GetRawText();
				case JsonValueKind.True:
					return "True";
				case JsonValueKind.False:
					return "False";
				default:
					return "";
				}
			}
		}

		/// <summary>
		/// The node as JSON text ("" for a missing node).
		/// </summary>
		public override string ToString()
		{
			return element.ValueKind == JsonValueKind.Undefined ? "" : element.GetRawText();
		}

		public static implicit operator string(JSONNode d)
		{
			return ReferenceEquals(d, null) ? null : d.Value;
		}

		/// <summary>
		/// A number or numeric text, truncated; 0 otherwise.
		/// </summary>
		public static implicit operator int(JSONNode d)
		{
			double value;
			if (ReferenceEquals(d, null) || !double.TryParse(d.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return 0;
			return (int)value;
		}

		/// <summary>
		/// As the library: true/false (also as text) are themselves, any other non-empty value is true,
		/// and a missing node is false.
		/// </summary>
		public static implicit operator bool(JSONNode d)
		{
			bool value;
			if (ReferenceEquals(d, null))
				return false;
			if (bool.TryParse(d.Value, out value))
				return value;
			return d.Value != "";
		}
	}
}
