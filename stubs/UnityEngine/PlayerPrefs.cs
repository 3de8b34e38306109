// Stand-in for the Unity engine's PlayerPrefs: ints and strings kept in memory, written by Save to a file
// under Application.persistentDataPath and read back at the next start.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private class Values
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }

        private static Values _values;

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        private static Values Stored
        {
            get
            {
                if (_values == null)
                    _values = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Values>(File.ReadAllText(FilePath)) : new Values();
                return _values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Stored.ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Stored.strings.Remove(key);
            Stored.ints[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Stored.strings.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Stored.ints.Remove(key);
            Stored.strings[key] = value;
        }

        public static void DeleteAll()
        {
            _values = new Values();
        }

        public static void Save()
        {
            // Unity also writes prefs on quit; this stub writes only here, so values set without
            // Save are gone at the next run.
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Stored));
        }
    }
}
