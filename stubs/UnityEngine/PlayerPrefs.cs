// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Saved settings, kept in PlayerPrefs.txt in the working folder, one key=value a line,
    /// written on every change.
    /// </summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return int.TryParse(GetString(key, null), out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            // Each set rewrites the whole file at once, unlike Unity, which holds changes in
            // memory until Save or a normal quit.
            Save();
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(FileName, lines);
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (s_values == null)
                {
                    s_values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                    {
                        foreach (string line in File.ReadAllLines(FileName))
                        {
                            int equals = line.IndexOf('=');
                            if (equals > 0)
                                s_values[line.Substring(0, equals)] = line.Substring(equals + 1);
                        }
                    }
                }
                return s_values;
            }
        }

        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, string> s_values;
    }
}
