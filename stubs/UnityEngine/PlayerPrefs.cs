// Stand-in for the Unity engine's PlayerPrefs: keeps its keys in PlayerPrefs.txt in the working
// directory, one "key=value" line each, read at first use and written on each change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string path = "PlayerPrefs.txt";
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values
        {
            get {
                if (values == null) {
                    values = new Dictionary<string, string>();
                    if (File.Exists(path)) {
                        foreach (string line in File.ReadAllLines(path)) {
                            string[] pair = line.Split('=', 2);
                            if (pair.Length == 2) {
                                values[pair[0].Trim()] = pair[1].Trim();
                            }
                        }
                    }
                }
                return values;
            }
        }

        private static void Save()
        {
            File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        /// <summary>
        /// Each change is written to the file at once here, whereas Unity keeps changes in memory
        /// and writes them to disk on PlayerPrefs.Save or when the application quits.
        /// </summary>
        private static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static int GetInt(string key)
        {
            int value;
            int.TryParse(Values.GetValueOrDefault(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static float GetFloat(string key)
        {
            float value;
            float.TryParse(Values.GetValueOrDefault(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
    }
}
