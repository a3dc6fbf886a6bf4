// Stand-in for the Unity engine's PlayerPrefs: ints and strings kept in PlayerPrefs.txt in the
// working folder, so a later run sees what an earlier one saved.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!System.IO.File.Exists(FileName)) return values;
				foreach (string line in System.IO.File.ReadAllLines(FileName))
				{
					string[] part = line.Split('\t');
					values[Uri.UnescapeDataString(part[1])] = part[0] == "i" ? int.Parse(part[2]) : Uri.UnescapeDataString(part[2]);
				}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

		public static string GetString(string key) => Values.TryGetValue(key, out object v) && v is string s ? s : "";

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetString(string key, string value) => Set(key, value);

		public static void DeleteAll()
		{
			values = new Dictionary<string, object>();
			System.IO.File.Delete(FileName);
		}

		/// <summary>
		/// Each set rewrites PlayerPrefs.txt at once, whereas Unity keeps changes in memory and
		/// writes them to disk on PlayerPrefs.Save or when the application quits.
		/// </summary>
		static void Set(string key, object value)
		{
			Values[key] = value;
			System.IO.File.WriteAllLines(FileName, values.Select(p =>
				(p.Value is int ? "i\t" : "s\t") + Uri.EscapeDataString(p.Key) + "\t" + (p.Value is string s ? Uri.EscapeDataString(s) : p.Value)));
		}
	}
}
