// Stand-in for Unity's PlayerPrefs: saved values kept in PlayerPrefs.txt in the working
// directory, one "key<TAB>value" a line, so a later launch sees them.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            return File.Exists(FileName)
                ? File.ReadAllLines(FileName).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return int.TryParse(GetString(key), out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key)
        {
            return Load().TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Load();
            prefs[key] = value;
            // Rewrites the file on each set, unlike Unity, which keeps values in memory until Save
            // or quit.
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
