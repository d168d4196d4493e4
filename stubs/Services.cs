// Stand-in for the Unity engine's services that the game's scripts call: PlayerPrefs (a real
// key-value store), Resources (text assets from the build output's Resources folder), TextAsset,
// Random, Time, the coroutine waits, Application, AsyncOperation, SceneManager and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue) { return store.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }

        public static void SetInt(string key, int value) { store[key] = value; }

        public static float GetFloat(string key) { return store.TryGetValue(key, out object v) && v is float f ? f : 0f; }

        public static void SetFloat(string key, float value) { store[key] = value; }

        public static string GetString(string key) { return store.TryGetValue(key, out object v) && v is string s ? s : ""; }

        public static void SetString(string key, string value) { store[key] = value; }

        public static void DeleteKey(string key) { store.Remove(key); }

        public static void DeleteAll() { store.Clear(); }

        // The file holds a line per key: its type (i, f or s), the key and the value, tab-separated,
        // with tabs, newlines and backslashes escaped.
        internal static void Load(string path)
        {
            store.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), value = Unescape(p[2]);
                store[key] = p[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture)
                    : p[0] == "f" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
            }
        }

        internal static void Save(string path)
        {
            File.WriteAllLines(path, store.Select(e => (e.Value is int ? "i" : e.Value is float ? "f" : "s") + "\t"
                + Escape(e.Key) + "\t" + Escape(Convert.ToString(e.Value, CultureInfo.InvariantCulture))));
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

        static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }
    }

    public class TextAsset : Object
    {
        readonly string content;

        internal TextAsset(string content) { this.content = content; }

        public string text { get { return content; } }

        public override string ToString() { return content; }
    }

    public static class Resources
    {
        static readonly string[] textExtensions = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };

        /// <summary>A text asset from the build output's Resources folder; no art ships, so anything else is null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return null;
            string file = textExtensions.Select(e => Path.Combine(AppContext.BaseDirectory, "Resources", path + e)).FirstOrDefault(File.Exists);
            return file is null ? null : new TextAsset(File.ReadAllText(file));
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random();

        /// <summary>The maximum is exclusive; Range(a, a) gives a.</summary>
        public static int Range(int min, int max) { return min >= max ? min : generator.Next(min, max); }

        /// <summary>The maximum is inclusive.</summary>
        public static float Range(float min, float max) { return min + (max - min) * (generator.Next(0, (1 << 24) + 1) / (float)(1 << 24)); }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// Only eleven of Unity's languages are listed, so the numeric values of these members differ
    /// from Unity's own numbering.
    /// </summary>
    public enum SystemLanguage
    {
        Chinese, English, French, German, Japanese, Korean, Russian, Spanish, ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                // Every Chinese culture gives ChineseSimplified here, and any language outside
                // these eight gives Unknown. Unity tells traditional Chinese apart and names many
                // more languages.
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "en": return SystemLanguage.English;
                    case "zh": return SystemLanguage.ChineseSimplified;
                    case "ja": return SystemLanguage.Japanese;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "ko": return SystemLanguage.Korean;
                    case "ru": return SystemLanguage.Russian;
                    case "es": return SystemLanguage.Spanish;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>
        /// Gives the process's working directory, where Unity gives the game's data folder.
        /// </summary>
        public static string dataPath { get { return Directory.GetCurrentDirectory(); } }

        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(int index) { Runtime.RequestScene(index); }
    }

    public class AsyncOperation
    {
        internal int sceneIndex;

        public bool allowSceneActivation { get; set; } = true;

        /// <summary>The scene is read at once, so it stands at 0.9 while activation is held.</summary>
        public float progress { get { return allowSceneActivation ? 1f : 0.9f; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }

        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }

        /// <summary>
        /// Internal here, though Debug.LogException is public in Unity.
        /// </summary>
        internal static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Runtime.RequestScene(Array.IndexOf(Runtime.sceneNames, sceneName)); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            int index = Array.IndexOf(Runtime.sceneNames, sceneName);
            if (index < 0) { Debug.LogError("Scene '" + sceneName + "' couldn't be loaded."); return null; }
            var op = new AsyncOperation { sceneIndex = index };
            Runtime.asyncLoads.Add(op);
            return op;
        }
    }
}
