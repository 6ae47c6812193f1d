// Stand-in for UnityEngine.PlayerPrefs: keys and values kept in PlayerPrefs.json in
// Application.persistentDataPath (outside Saves/), so that they last between runs.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue)
        {
            return Load().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key, string defaultValue)
        {
            return Load().TryGetValue(key, out string value) ? value : defaultValue;
        }

        /// <summary>
        /// Writes the whole file on every set, while Unity keeps changes in memory until
        /// PlayerPrefs.Save or quitting writes them.
        /// </summary>
        public static void SetString(string key, string value)
        {
            Dictionary<string, string> values = Load();
            values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath(), JsonSerializer.Serialize(values));
        }

        private static Dictionary<string, string> Load()
        {
            return File.Exists(FilePath())
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath()))
                : new Dictionary<string, string>();
        }

        private static string FilePath()
        {
            return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        }
    }
}
