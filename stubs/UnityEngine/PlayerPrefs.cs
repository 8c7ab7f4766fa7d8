// Stand-in for UnityEngine.PlayerPrefs: a key/value text file (env PLAYERPREFS_FILE, default playerprefs.txt), written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// One line per key: "name<TAB>type<TAB>value" with type i or s; \n, \t and \\ escaped in strings.
		static Dictionary<string, KeyValuePair<char, string>> data;
		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }
		internal static void Forget() { data = null; }

		static Dictionary<string, KeyValuePair<char, string>> Data
		{
			get
			{
				if (data != null) return data;
				data = new Dictionary<string, KeyValuePair<char, string>>();
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath))
					{
						var p = line.Split('\t');
						if (p.Length == 3 && p[1].Length == 1) data[Unescape(p[0])] = new KeyValuePair<char, string>(p[1][0], Unescape(p[2]));
					}
				return data;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t"); }
		static string Unescape(string s)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c);
			}
			return sb.ToString();
		}
		/// <summary>
		/// Every set rewrites the whole file here, where Unity keeps changes in memory until Save
		/// or quit.
		/// </summary>
		static void Set(string key, char type, string value) { Data[key] = new KeyValuePair<char, string>(type, value); Save(); }
		static string Get(string key, char type)
		{
			KeyValuePair<char, string> v;
			return Data.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
		}

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { var s = Get(key, 'i'); return s == null ? defaultValue : int.Parse(s, CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static void Save()
		{
			File.WriteAllLines(FilePath, Data.Select(kv => Escape(kv.Key) + "\t" + kv.Value.Key + "\t" + Escape(kv.Value.Value)));
		}
	}
}
