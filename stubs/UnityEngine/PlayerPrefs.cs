// Stand-in for Unity's PlayerPrefs: saved values kept in one JSON file, so progress, hints and
// the music setting survive a restart. The file is the PLAYERPREFS_FILE setting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// *host*: the file; PLAYERPREFS_FILE, or PlayerPrefs.json in the working folder.
        /// </summary>
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.json";

        private static Dictionary<string, string> values;

        /// <summary>
        /// Values are read from the file again on the next access.
        /// </summary>
        internal static void Unload()
        {
            values = null;
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                }
                return values;
            }
        }

        private static void Save()
        {
            File.WriteAllText(path, JsonSerializer.Serialize(Values));
        }

        private static void Set(string key, string typed)
        {
            Values[key] = typed;
            Save();
        }

        private static string Get(string key, char type)
        {
            return Values.TryGetValue(key, out string v) && v[0] == type ? v.Substring(2) : null;
        }

        public static void SetString(string key, string value) => Set(key, "s:" + value);

        public static void SetInt(string key, int value) => Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture));

        public static void SetFloat(string key, float value) => Set(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture));

        public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v = Get(key, 'i');
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string v = Get(key, 'f');
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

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
    }
}
