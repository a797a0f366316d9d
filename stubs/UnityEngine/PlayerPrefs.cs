// Stand-in for the Unity engine's PlayerPrefs: kept in memory and, when the host names a file, in
// that file (one "key<TAB>int|string<TAB>value" line a key), so a later start keeps the progress.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		static string ms_file;

		/// <summary>
		/// Keeps the prefs in this file from now on, starting from what it holds.
		/// </summary>
		public static void Open(string file)
		{
			ms_file = file;
			values.Clear();
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split('\t', 3);
				if (parts.Length < 3) continue;
				values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
			}
		}

		public static string[] Lines()
		{
			return values.Select(entry => entry.Key + "\t" + (entry.Value is int ? "int" : "string") + "\t" + entry.Value).ToArray();
		}

		static void Save()
		{
			if (ms_file != null) File.WriteAllLines(ms_file, Lines());
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			Save();
		}

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
	}
}
