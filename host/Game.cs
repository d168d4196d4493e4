using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the title and main scenes, runs their frames, and carries out
/// the player's typed commands (click, wait, show, prefs, quit).
/// </summary>
public class Game
{
    public const int TitleSceneIndex = 0, MainSceneIndex = 1;
    readonly string prefsFile;

    /// <summary>Starts at the title scene; PlayerPrefs are read from prefsFile when one is given.</summary>
    public Game(string prefsFile = null)
    {
        this.prefsFile = prefsFile;
        Runtime.sceneNames = new[] { "title", "main" };
        // The script execution order: InitXml wakes first, since other Awakes read its tables.
        Runtime.executionOrder = t => t == typeof(InitXml) ? -1 : 0;
        PlayerPrefs.DeleteAll();
        if (prefsFile != null) PlayerPrefs.Load(prefsFile);
        LoadScene(TitleSceneIndex);
    }

    /// <summary>The build index of the scene on show.</summary>
    public int Scene { get; private set; }

    void LoadScene(int index)
    {
        Runtime.Unload();
        Runtime.loading = true;
        Scene = index;
        SceneBuilder builder = index == TitleSceneIndex ? new TitleScene() : new MainScene();
        builder.Build();
        builder.FillUnwired();
        Runtime.Wake();
        // The new scene's first frame runs its Starts before the player can tap anything.
        Frame();
    }

    /// <summary>Runs one frame, then builds the scene that the game asked for, if any.</summary>
    public void Frame()
    {
        Runtime.Frame();
        if (Runtime.pendingScene is int next) LoadScene(next);
    }

    public void Run(TextReader input, TextWriter output)
    {
        for (string line; (line = input.ReadLine()) != null && line.Trim() != "quit";)
        {
            string result = Do(line);
            if (result.Length > 0) output.WriteLine(result);
        }
        if (prefsFile != null) PlayerPrefs.Save(prefsFile);
    }

    /// <summary>Carries out one typed command and returns what it prints.</summary>
    public string Do(string line)
    {
        List<string> words = Words(line);
        if (words.Count == 0) return "";
        switch (words[0])
        {
            case "click" when words.Count >= 3:
                return Click(words[1], words[2], words.Skip(3).ToArray());
            case "wait" when words.Count == 2 && int.TryParse(words[1], out int frames):
                for (int i = 0; i < frames; i++) Frame();
                return "";
            case "show" when words.Count == 2:
                return Show(words[1]);
            case "prefs" when words.Count <= 2:
                string prefix = words.Count == 2 ? words[1] : "";
                return string.Join("\n", PlayerPrefs.store.Where(e => e.Key.StartsWith(prefix, StringComparison.Ordinal))
                    .OrderBy(e => e.Key, StringComparer.Ordinal).Select(e => e.Key + " = " + Convert.ToString(e.Value, CultureInfo.InvariantCulture)));
            default:
                return "commands: click <object> <method> [args] | wait <frames> | show <object> | prefs [prefix] | quit";
        }
    }

    /// <summary>Words split at spaces; a word in double quotes may hold spaces.</summary>
    static List<string> Words(string line)
    {
        var words = new List<string>();
        var word = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char ch in line.Trim() + " ")
        {
            if (ch == '"') { quoted = !quoted; any = true; }
            else if (ch == ' ' && !quoted) { if (any) words.Add(word.ToString()); word.Clear(); any = false; }
            else { word.Append(ch); any = true; }
        }
        return words;
    }

    /// <summary>Calls a public method on a component of the active object, as a button's OnClick does, then runs a frame.</summary>
    string Click(string objectName, string method, string[] args)
    {
        GameObject go = GameObject.Find(objectName);
        if (go == null) return "no active object " + objectName;
        foreach (Component c in go.components.ToList())
        {
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) continue;
            if (IsPurchaseSuccess(c, m)) return method + " is a purchase's success callback: only the store calls it";
            ParameterInfo[] ps = m.GetParameters();
            var values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                values[i] = Argument(args[i], ps[i].ParameterType);
                if (values[i] == null) return "no argument " + args[i] + " of type " + ps[i].ParameterType.Name;
            }
            try { m.Invoke(c, values); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            Frame();
            return "";
        }
        return "no public method " + method + " with " + args.Length + " arguments on " + objectName;
    }

    static object Argument(string text, Type type)
    {
        var inv = CultureInfo.InvariantCulture;
        if (type == typeof(string)) return text;
        if (type == typeof(int)) return int.TryParse(text, NumberStyles.Integer, inv, out int i) ? i : null;
        if (type == typeof(float)) return float.TryParse(text, NumberStyles.Float, inv, out float f) ? f : null;
        if (type == typeof(bool)) return bool.TryParse(text, out bool b) ? b : null;
        GameObject go = GameObject.Find(text) ?? SceneBuilder.FindInScene(text);
        if (go == null) return null;
        if (type == typeof(GameObject)) return go;
        return go.components.FirstOrDefault(type.IsInstanceOfType);
    }

    static bool IsPurchaseSuccess(Component c, MethodInfo m)
    {
        return SceneBuilder.AllObjects().SelectMany(o => o.components).OfType<Billing.PurchaseButton>()
            .Any(b => b.onPurchaseComplete != null && b.onPurchaseComplete.GetInvocationList().Any(d => d.Target == (object)c && d.Method.Name == m.Name));
    }

    /// <summary>The active labels under the object, a line each: the label's object name and its text.</summary>
    string Show(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) return "no active object " + name;
        var lines = new List<string>();
        void Walk(Transform t)
        {
            if (!t.gameObject.activeSelf) return;
            Text label = t.GetComponent<Text>();
            if (label != null) lines.Add(t.name + ": " + label.text.Replace("\n", "\n  "));
            foreach (Transform child in t) Walk(child);
        }
        Walk(go.transform);
        return string.Join("\n", lines);
    }
}
