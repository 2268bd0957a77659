// Stand-in for the Unity engine's PlayerPrefs: kept in a JSON file under the persistent data path (the engine is not here).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> _prefs;
        private static string _file;

        private static Dictionary<string, JsonElement> Prefs
        {
            get
            {
                if (_prefs == null)
                {
                    _file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                    _prefs = File.Exists(_file)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(_file))
                        : new Dictionary<string, JsonElement>();
                }
                return _prefs;
            }
        }

        private static void Set(string key, object value)
        {
            Prefs[key] = JsonSerializer.SerializeToElement(value);
            // Each set writes the file at once here; Unity keeps changes in memory until Save is
            // called or the application quits.
            Save();
        }

        private static bool TryGet(string key, JsonValueKind kind, out JsonElement value)
        {
            return Prefs.TryGetValue(key, out value) && value.ValueKind == kind;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return TryGet(key, JsonValueKind.Number, out JsonElement e) && e.TryGetInt32(out int v) ? v : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return TryGet(key, JsonValueKind.String, out JsonElement e) ? e.GetString() : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? string.Empty);
        }

        public static void Save()
        {
            File.WriteAllText(_file ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"), JsonSerializer.Serialize(Prefs));
        }

        // Forgets the loaded values; the next call reads the file again (FrameLoop.Reset).
        internal static void Unload()
        {
            _prefs = null;
        }
    }
}
