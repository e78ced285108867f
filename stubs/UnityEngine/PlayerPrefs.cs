// Stand-in for Unity's PlayerPrefs: keeps the values in memory and saves them to a plain file
// (path from the PLAYERPREFS environment variable, else ./playerprefs.txt) that the next start reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		static string Path { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "playerprefs.txt"; } }

		// One line a key: the key, a tab, "int" or "string", a tab, the value.
		internal static IEnumerable<string> Lines ()
		{
			return values.OrderBy (v => v.Key, StringComparer.Ordinal).Select (v => v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value);
		}

		internal static void Load ()
		{
			values.Clear ();
			if (!File.Exists (Path))
				return;
			foreach (string line in File.ReadAllLines (Path)) {
				string[] f = line.Split ('\t');
				values[f[0]] = f[1] == "int" ? int.Parse (f[2]) : (object)f[2];
			}
		}

		public static void Save ()
		{
			File.WriteAllLines (Path, Lines ());
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key ?? "");
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue (key ?? "", out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values[key ?? ""] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object v;
			return values.TryGetValue (key ?? "", out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values[key ?? ""] = value;
		}
	}
}
