// Replacement for the SimpleJSON library: JSON.Parse and the JSONNode members the scripts call,
// handing on to System.Text.Json.
using System.Linq;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string json) { return new JSONNode(JsonNode.Parse(json)); }
	}

	public class JSONNode
	{
		readonly JsonNode node;
		internal JSONNode(JsonNode node) { this.node = node; }

		// An object's children are counted and indexed in the order they were written.
		public JSONNode this[int index] { get { return new JSONNode(node is JsonObject o ? o.ElementAt(index).Value : node[index]); } }
		public JSONNode this[string key] { get { return new JSONNode(node[key]); } }
		public int Count { get { return node is JsonArray a ? a.Count : node is JsonObject o ? o.Count : 0; } }

		public static explicit operator string(JSONNode n)
		{
			return n.node is JsonValue v && v.TryGetValue(out string s) ? s : n.node?.ToJsonString();
		}
	}
}
