/*
 * Stand-ins for JsonFx (JsonWriter, JsonReader) and SimpleJSON (JSONNode), handing on to
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JsonFx.Json
{
	public static class JsonWriter
	{
		public static string Serialize(object value) { return JsonConvert.SerializeObject(value); }
	}

	public static class JsonReader
	{
		public static T Deserialize<T>(string value) { return JsonConvert.DeserializeObject<T>(value); }
	}
}

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JToken token;

		JSONNode(JToken token) { this.token = token; }

		public static JSONNode Parse(string aJSON) { return new JSONNode(JToken.Parse(aJSON)); }

		/// <summary>
		/// A missing key wraps null, so Value gives null here; SimpleJSON gives an empty string.
		/// </summary>
		public JSONNode this[string key] { get { return new JSONNode(token[key]); } }
		public JSONNode this[int index] { get { return new JSONNode(token[index]); } }
		public string Value { get { return token is JValue v ? System.Convert.ToString(v.Value) : token?.ToString(); } }
		public override string ToString() { return token?.ToString(Formatting.None); }
	}
}

