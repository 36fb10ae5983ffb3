// Stands in for the SimpleJSON library: JSON text parsed into a tree of nodes (objects, arrays and values;
// values are kept as text, as SimpleJSON does). A missing key or index reads as an empty node that equals
// null and is created in its parent when something is written to it.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SimpleJSON
{
	public class JSONNode
	{
		public virtual JSONNode this[int aIndex] { get { return new JSONLazyCreator(this, null); } set { } }
		public virtual JSONNode this[string aKey] { get { return new JSONLazyCreator(this, aKey); } set { } }
		public virtual string Value { get { return ""; } set { } }
		public virtual int Count { get { return 0; } }

		public virtual void Add(string aKey, JSONNode aItem) { }
		public void Add(JSONNode aItem) { Add("", aItem); }

		public virtual int AsInt
		{
			get { int v; return int.TryParse(Value, NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : 0; }
			set { Value = value.ToString(CultureInfo.InvariantCulture); }
		}
		public virtual float AsFloat
		{
			get { float v; return float.TryParse(Value, NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : 0f; }
			set { Value = value.ToString(CultureInfo.InvariantCulture); }
		}
		public virtual bool AsBool
		{
			get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value); }
			set { Value = value ? "true" : "false"; }
		}

		public static implicit operator JSONNode(string s) { return new JSONData(s); }
		public static implicit operator string(JSONNode d) { return d == null ? null : d.Value; }

		public static bool operator ==(JSONNode a, object b)
		{
			if (b == null && a is JSONLazyCreator) return true;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(JSONNode a, object b) { return !(a == b); }
		public override bool Equals(object obj) { return this == obj; }
		public override int GetHashCode() { return base.GetHashCode(); }

		internal static string Escape(string aText)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in aText)
			{
				switch (c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '\"': sb.Append("\\\""); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}

		public static JSONNode Parse(string aJSON)
		{
			Stack<JSONNode> stack = new Stack<JSONNode>();
			JSONNode ctx = null;
			int i = 0;
			StringBuilder token = new StringBuilder();
			string tokenName = "";
			bool quoteMode = false;
			while (i < aJSON.Length)
			{
				char c = aJSON[i];
				if (quoteMode && c != '"' && c != '\\') { token.Append(c); ++i; continue; }
				switch (c)
				{
					case '{':
					case '[':
						JSONNode node = c == '{' ? (JSONNode)new JSONClass() : new JSONArray();
						if (ctx != null) ctx.Add(tokenName.Trim(), node);
						stack.Push(node);
						ctx = node;
						tokenName = "";
						token.Length = 0;
						break;
					case '}':
					case ']':
						if (stack.Count == 0) throw new System.Exception("JSON Parse: Too many closing brackets");
						stack.Pop();
						if (token.Length > 0) ctx.Add(tokenName.Trim(), token.ToString().Trim());
						tokenName = "";
						token.Length = 0;
						if (stack.Count > 0) ctx = stack.Peek();
						break;
					case ':':
						tokenName = token.ToString();
						token.Length = 0;
						break;
					case '"':
						quoteMode = !quoteMode;
						break;
					case ',':
						if (token.Length > 0) ctx.Add(tokenName.Trim(), token.ToString().Trim());
						tokenName = "";
						token.Length = 0;
						break;
					case '\r':
					case '\n':
					case ' ':
					case '\t':
						break;
					case '\\':
						++i;
						if (quoteMode)
						{
							char e = aJSON[i];
							switch (e)
							{
								case 't': token.Append('\t'); break;
								case 'r': token.Append('\r'); break;
								case 'n': token.Append('\n'); break;
								case 'b': token.Append('\b'); break;
								case 'f': token.Append('\f'); break;
								case 'u':
									token.Append((char)int.Parse(aJSON.Substring(i + 1, 4), NumberStyles.AllowHexSpecifier));
									i += 4;
									break;
								default: token.Append(e); break;
							}
						}
						break;
					default:
						token.Append(c);
						break;
				}
				++i;
			}
			if (quoteMode) throw new System.Exception("JSON Parse: Quotation marks seems to be messed up.");
			return ctx;
		}
	}

	public class JSONArray : JSONNode
	{
		readonly List<JSONNode> m_List = new List<JSONNode>();

		public override JSONNode this[int aIndex]
		{
			get { return aIndex < 0 || aIndex >= m_List.Count ? new JSONLazyCreator(this, null) : m_List[aIndex]; }
			set { if (aIndex < 0 || aIndex >= m_List.Count) m_List.Add(value); else m_List[aIndex] = value; }
		}
		public override JSONNode this[string aKey] { get { return new JSONLazyCreator(this, null); } set { m_List.Add(value); } }
		public override int Count { get { return m_List.Count; } }
		public override void Add(string aKey, JSONNode aItem) { m_List.Add(aItem); }

		public override string ToString() { return "[ " + string.Join(", ", m_List.Select(n => n.ToString())) + " ]"; }
	}

	public class JSONClass : JSONNode
	{
		readonly Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

		public override JSONNode this[string aKey]
		{
			get { JSONNode n; return m_Dict.TryGetValue(aKey, out n) ? n : new JSONLazyCreator(this, aKey); }
			set { m_Dict[aKey] = value; }
		}
		public override JSONNode this[int aIndex]
		{
			get { return aIndex < 0 || aIndex >= m_Dict.Count ? null : m_Dict.ElementAt(aIndex).Value; }
			set { if (aIndex >= 0 && aIndex < m_Dict.Count) m_Dict[m_Dict.ElementAt(aIndex).Key] = value; }
		}
		public override int Count { get { return m_Dict.Count; } }
		public override void Add(string aKey, JSONNode aItem) { m_Dict[aKey ?? ""] = aItem; }

		public override string ToString()
		{
			return "{" + string.Join(", ", m_Dict.Select(p => "\"" + Escape(p.Key) + "\":" + p.Value.ToString())) + "}";
		}
	}

	public class JSONData : JSONNode
	{
		string m_Data;

		public JSONData(string aData) { m_Data = aData; }
		public JSONData(float aData) { AsFloat = aData; }
		public JSONData(bool aData) { AsBool = aData; }
		public JSONData(int aData) { AsInt = aData; }

		public override string Value { get { return m_Data; } set { m_Data = value; } }

		public override string ToString() { return "\"" + Escape(m_Data) + "\""; }
	}

	// Stands for a key or index that isn't there; writing to it puts a node there.
	internal class JSONLazyCreator : JSONNode
	{
		JSONNode m_Node;
		readonly string m_Key;

		public JSONLazyCreator(JSONNode aNode, string aKey) { m_Node = aNode; m_Key = aKey; }

		void Set(JSONNode aVal)
		{
			if (m_Key == null) m_Node.Add(aVal); else m_Node.Add(m_Key, aVal);
			m_Node = null;
		}

		public override JSONNode this[int aIndex]
		{
			get { return new JSONLazyCreator(this, null); }
			set { JSONArray a = new JSONArray(); a.Add(value); Set(a); }
		}
		public override JSONNode this[string aKey]
		{
			get { return new JSONLazyCreator(this, aKey); }
			set { JSONClass c = new JSONClass(); c.Add(aKey, value); Set(c); }
		}
		public override string Value { get { return ""; } set { Set(new JSONData(value)); } }

		public override void Add(string aKey, JSONNode aItem)
		{
			JSONClass c = new JSONClass();
			c.Add(aKey, aItem);
			Set(c);
		}

		public override string ToString() { return ""; }
	}

	public static class JSON
	{
		public static JSONNode Parse(string aJSON) { return JSONNode.Parse(aJSON); }
	}
}
