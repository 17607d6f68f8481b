// Stand-in for UnityEngine.PlayerPrefs: typed values kept in a text file (one "key<TAB>type<TAB>value" line
// each), written by Save, so a save outlives the program.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>Host-only: the file that holds the preferences.</summary>
		public static string file = "playerprefs.txt";

		static Dictionary<string, string[]> values;
		static string loaded_from;

		static Dictionary<string, string[]> Values
		{
			get
			{
				// This is host-only behaviour: when file is changed, the next access drops the
				// values held in memory, including any that were not saved, and reads the new
				// file.
				if (values == null || loaded_from != file)
				{
					values = new Dictionary<string, string[]>();
					loaded_from = file;
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							string[] parts = line.Split('\t', 3);
							if (parts.Length == 3)
								values[parts[0]] = new[] { parts[1], parts[2] };
						}
				}
				return values;
			}
		}

		static string Get(string key, string type)
		{
			string[] v;
			return Values.TryGetValue(key, out v) && v[0] == type ? v[1] : null;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }

		public static void SetInt(string key, int value) { Values[key] = new[] { "int", value.ToString(CultureInfo.InvariantCulture) }; }
		public static void SetFloat(string key, float value) { Values[key] = new[] { "float", value.ToString("R", CultureInfo.InvariantCulture) }; }
		public static void SetString(string key, string value) { Values[key] = new[] { "string", value }; }

		public static int GetInt(string key)
		{
			string v = Get(key, "int");
			return v == null ? 0 : int.Parse(v, CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key)
		{
			string v = Get(key, "float");
			return v == null ? 0f : float.Parse(v, CultureInfo.InvariantCulture);
		}

		public static string GetString(string key)
		{
			return Get(key, "string") ?? string.Empty;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string[]> kv in Values)
				lines.Add(kv.Key + "\t" + kv.Value[0] + "\t" + kv.Value[1]);
			File.WriteAllLines(file, lines);
		}
	}
}
