// Stand-in for the BestHTTP library: BestHTTP.JSON.Json (objects as Dictionary<string,object>, arrays as List<object>, numbers as double).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BestHTTP.JSON
{
	public static class Json
	{
		// Gives null when the text is not JSON.
		public static object Decode(string json) { return Decode(json, false); }

		internal static object Decode(string json, bool integersAsLong)
		{
			if (json == null) return null;
			try
			{
				var p = new Parser(json, integersAsLong);
				object v = p.Value();
				return p.Next() == '\0' ? v : null;
			}
			catch (Exception) { return null; }
		}

		public static string Encode(object obj)
		{
			var sb = new StringBuilder();
			Write(sb, obj);
			return sb.ToString();
		}

		static void Write(StringBuilder sb, object o)
		{
			bool first = true;
			switch (o)
			{
				case null: sb.Append("null"); break;
				case string s: Quote(sb, s); break;
				case bool b: sb.Append(b ? "true" : "false"); break;
				case sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal:
					sb.Append(Convert.ToString(o, CultureInfo.InvariantCulture)); break;
				case IDictionary d:
					sb.Append('{');
					foreach (DictionaryEntry e in d)
					{
						if (!first) sb.Append(',');
						first = false;
						Quote(sb, e.Key.ToString());
						sb.Append(':');
						Write(sb, e.Value);
					}
					sb.Append('}');
					break;
				case IEnumerable l:
					sb.Append('[');
					foreach (object e in l)
					{
						if (!first) sb.Append(',');
						first = false;
						Write(sb, e);
					}
					sb.Append(']');
					break;
				default: Quote(sb, o.ToString()); break;
			}
		}

		static void Quote(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		sealed class Parser
		{
			readonly string m_s;
			readonly bool m_longs;
			int m_i;

			internal Parser(string s, bool longs) { m_s = s; m_longs = longs; }

			internal char Next()
			{
				while (m_i < m_s.Length && char.IsWhiteSpace(m_s[m_i])) m_i++;
				return m_i < m_s.Length ? m_s[m_i] : '\0';
			}

			bool More(char end)
			{
				char c = Next();
				m_i++;
				if (c == ',') return true;
				if (c == end) return false;
				throw new FormatException();
			}

			bool Word(string w)
			{
				if (string.CompareOrdinal(m_s, m_i, w, 0, w.Length) != 0) return false;
				m_i += w.Length;
				return true;
			}

			internal object Value()
			{
				char c = Next();
				if (c == '{')
				{
					m_i++;
					var d = new Dictionary<string, object>();
					if (Next() == '}') { m_i++; return d; }
					do
					{
						if (Next() != '"') throw new FormatException();
						string key = Str();
						if (Next() != ':') throw new FormatException();
						m_i++;
						d[key] = Value();
					} while (More('}'));
					return d;
				}
				if (c == '[')
				{
					m_i++;
					var l = new List<object>();
					if (Next() == ']') { m_i++; return l; }
					do l.Add(Value()); while (More(']'));
					return l;
				}
				if (c == '"') return Str();
				if (Word("true")) return true;
				if (Word("false")) return false;
				if (Word("null")) return null;
				int start = m_i;
				while (m_i < m_s.Length && "+-0123456789.eE".IndexOf(m_s[m_i]) >= 0) m_i++;
				string t = m_s.Substring(start, m_i - start);
				long n;
				if (m_longs && long.TryParse(t, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n)) return n;
				return double.Parse(t, NumberStyles.Float, CultureInfo.InvariantCulture);
			}

			string Str()
			{
				m_i++;
				var sb = new StringBuilder();
				while (true)
				{
					char c = m_s[m_i++];
					if (c == '"') return sb.ToString();
					if (c != '\\') { sb.Append(c); continue; }
					c = m_s[m_i++];
					switch (c)
					{
						case 'n': sb.Append('\n'); break;
						case 'r': sb.Append('\r'); break;
						case 't': sb.Append('\t'); break;
						case 'b': sb.Append('\b'); break;
						case 'f': sb.Append('\f'); break;
						case 'u': sb.Append((char)Convert.ToInt32(m_s.Substring(m_i, 4), 16)); m_i += 4; break;
						default: sb.Append(c); break;
					}
				}
			}
		}
	}
}
