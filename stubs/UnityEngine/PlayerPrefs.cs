// Stand-in for the Unity engine (UnityEngine): PlayerPrefs kept in a JSON file.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        private static readonly JsonSerializerOptions s_options = new JsonSerializerOptions
        {
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals
        };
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
                        ? JsonSerializer.Deserialize<Store>(File.ReadAllText(s_filePath), s_options) ?? new Store()
                        : new Store();
                }
                return s_store;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Data.Ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Data.Floats.TryGetValue(key, out float v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Data.Strings.TryGetValue(key, out string v) ? v : defaultValue;
        public static bool HasKey(string key) => Data.Ints.ContainsKey(key) || Data.Floats.ContainsKey(key) || Data.Strings.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            DeleteKey(key);
            Data.Ints[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            DeleteKey(key);
            Data.Floats[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            DeleteKey(key);
            Data.Strings[key] = value ?? "";
            Save();
        }

        public static void DeleteKey(string key)
        {
            Data.Ints.Remove(key);
            Data.Floats.Remove(key);
            Data.Strings.Remove(key);
        }

        public static void DeleteAll()
        {
            s_store = new Store();
            Save();
        }

        public static void Save()
        {
            File.WriteAllText(s_filePath, JsonSerializer.Serialize(Data, s_options));
        }
    }
}
