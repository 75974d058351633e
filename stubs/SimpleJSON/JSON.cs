// Stand-in for the SimpleJSON library (namespace fgl.SimpleJSON): the members the game calls,
// handing the parsing and writing on to System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace fgl.SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			return new JSONNode(JsonNode.Parse(text));
		}
	}

	/// <summary>
	/// A value; a missing key reads as a node that equals null and that a setter writes into place.
	/// </summary>
	public class JSONNode
	{
		internal JsonNode node;
		readonly JsonObject _owner;
		readonly string _key;

		internal JSONNode(JsonNode node, JsonObject owner = null, string key = null)
		{
			this.node = node;
			_owner = owner;
			_key = key;
		}

		public JSONNode this[string key]
		{
			get { return new JSONNode((node as JsonObject)?[key], node as JsonObject, key); }
		}

		public int AsInt
		{
			get { return int.TryParse(this, out int value) ? value : 0; }
			set { Set(JsonValue.Create(value)); }
		}

		public float AsFloat
		{
			get { return float.TryParse(this, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0f; }
		}

		public JSONArray AsArray
		{
			// A node that is not an array gives an empty array in this stub, where SimpleJSON's
			// AsArray gives null.
			get { return new JSONArray(node as JsonArray ?? new JsonArray()); }
		}

		void Set(JsonNode value)
		{
			if (_owner != null)
			{
				_owner[_key] = value;
			}
			node = value;
		}

		public static implicit operator string(JSONNode value)
		{
			if (value?.node == null)
			{
				return null;
			}
			return value.node.GetValueKind() == JsonValueKind.String ? value.node.GetValue<string>() : value.node.ToJsonString();
		}

		public static bool operator ==(JSONNode value, object other)
		{
			return other == null ? value is null || value.node == null : ReferenceEquals(value, other);
		}

		public static bool operator !=(JSONNode value, object other)
		{
			return !(value == other);
		}

		public override bool Equals(object other)
		{
			return this == other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return node?.ToJsonString() ?? string.Empty;
		}
	}

	public class JSONArray : JSONNode, IEnumerable<JSONNode>
	{
		internal JSONArray(JsonArray array) : base(array)
		{
		}

		public int Count { get { return ((JsonArray)node).Count; } }

		public IEnumerator<JSONNode> GetEnumerator()
		{
			return ((JsonArray)node).Select(item => new JSONNode(item)).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class JSONClass : JSONNode
	{
		public JSONClass() : base(new JsonObject())
		{
		}
	}
}
