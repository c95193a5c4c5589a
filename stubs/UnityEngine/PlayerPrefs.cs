// Stand-in for the Unity engine (UnityEngine): PlayerPrefs kept in a JSON file.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>Ints and strings (what the game keeps); every Set writes the file through.</summary>
    public static class PlayerPrefs
    {
        private sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        private static string s_filePath = "PlayerPrefs.prefs";
        private static Store s_store;

        /// <summary>Stand-in only: the file the prefs live in (read lazily on first use).</summary>
        public static string FilePath
        {
            get => s_filePath;
            set { s_filePath = value; s_store = null; }
        }

        private static Store Data
        {
            get
            {
                if (s_store == null)
                {
                    s_store = File.Exists(s_filePath)
                        ? JsonSerializer.Deserialize<Store>(File.ReadAllText(s_filePath)) ?? new Store()
                        : new Store();
                }
                return s_store;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Data.Ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Data.Strings.TryGetValue(key, out string v) ? v : defaultValue;

        /// <summary>A key holds one type: setting it as an int drops its string, and back.</summary>
        public static void SetInt(string key, int value)
        {
            Data.Strings.Remove(key);
            Data.Ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Data.Ints.Remove(key);
            Data.Strings[key] = value ?? "";
            Save();
        }

        public static void DeleteAll()
        {
            s_store = new Store();
            Save();
        }

        public static void Save()
        {
            File.WriteAllText(s_filePath, JsonSerializer.Serialize(Data));
        }
    }
}
