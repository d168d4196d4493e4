using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wires a scene in code, as the editor would: objects, their components, and the fields that
/// point at them. A field that the scene leaves unwired is filled generically at the end.
/// </summary>
public abstract class SceneBuilder
{
    /// <summary>Prefabs sit under this inactive holder, so Find and Update pass them by.</summary>
    protected readonly GameObject prefabs = Obj("预制体", null, false);
    /// <summary>Objects whose children are the game's own list (a grid): no blank child goes in them.</summary>
    protected readonly HashSet<GameObject> grids = new HashSet<GameObject>();

    public abstract void Build();

    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>A child object holding a label with that text.</summary>
    public static Text Label(GameObject parent, string name, string text = "")
    {
        Text label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A child object holding an image, as the code loads icons into.</summary>
    public static GameObject Icon(GameObject parent, string name, bool active = true)
    {
        GameObject icon = Obj(name, parent, active);
        icon.AddComponent<Image>();
        return icon;
    }

    /// <summary>A button object whose OnClick does what the editor wired.</summary>
    public static GameObject Button(string name, GameObject parent, Action onClick)
    {
        GameObject button = Obj(name, parent);
        button.AddComponent<Tap>().onClick = onClick;
        return button;
    }

    /// <summary>A prefab: an object under the inactive holder.</summary>
    protected GameObject Prefab(string name) { return Obj(name, prefabs); }

    /// <summary>Every object of the scene, active or not, the prefabs included.</summary>
    public static IEnumerable<GameObject> AllObjects()
    {
        var stack = new Stack<Transform>(Runtime.roots.Select(r => r.transform).Reverse());
        while (stack.Count > 0)
        {
            Transform t = stack.Pop();
            yield return t.gameObject;
            for (int i = t.childCount - 1; i >= 0; i--) stack.Push(t.GetChild(i));
        }
    }

    /// <summary>An object of the scene by name, inactive ones too, but no prefab.</summary>
    public static GameObject FindInScene(string name)
    {
        return AllObjects().FirstOrDefault(o => o.name == name && o.transform.root().name != "预制体");
    }

    /// <summary>
    /// Fills each unwired object field of the game's components with a blank child named after
    /// the field, holding the field's component type; components made so are filled in turn, to
    /// a small depth. A field that the game's own code assigns is set at run time: it stays empty,
    /// as a scene leaves it.
    /// </summary>
    public void FillUnwired()
    {
        var queue = new Queue<(Component, int)>(AllObjects().SelectMany(o => o.components).Select(c => (c, 0)));
        while (queue.Count > 0)
        {
            (Component c, int depth) = queue.Dequeue();
            if (depth > 2 || c.GetType().Assembly != typeof(InitXml).Assembly) continue;
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    Type ft = f.FieldType;
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(c) == null && !f.IsInitOnly)
                    {
                        // As the editor serializes them: a string or list is never null.
                        if (ft == typeof(string)) f.SetValue(c, "");
                        else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                    }
                    bool isComponent = typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract;
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || !(isComponent || ft == typeof(GameObject))
                        || (UnityEngine.Object)f.GetValue(c) != null || assigned.Contains(f)) continue;
                    GameObject blank = Obj(f.Name, grids.Contains(c.gameObject) ? c.transform.parent?.gameObject : c.gameObject);
                    if (ft == typeof(GameObject)) { f.SetValue(c, blank); continue; }
                    Component nc = ft.IsAssignableFrom(typeof(RectTransform)) ? blank.transform : (Component)Activator.CreateInstance(ft, true);
                    if (nc != blank.transform) Runtime.Attach(blank, nc);
                    f.SetValue(c, nc);
                    queue.Enqueue((nc, depth + 1));
                }
        }
    }

    /// <summary>The fields that the game's methods store to (stfld in their code); constructors' field initializers aside.</summary>
    static readonly HashSet<FieldInfo> assigned = AssignedFields();

    static HashSet<FieldInfo> AssignedFields()
    {
        var opcodes = typeof(OpCodes).GetFields().Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);
        var fields = new HashSet<FieldInfo>();
        const BindingFlags all = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        foreach (MethodInfo m in typeof(InitXml).Assembly.GetTypes().SelectMany(t => t.GetMethods(all)))
        {
            byte[] il = m.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
            for (int i = 0; i < il.Length;)
            {
                OpCode op = opcodes[il[i] == 0xFE ? unchecked((short)(0xFE00 | il[i + 1])) : il[i]];
                i += op.Size;
                if (op == OpCodes.Stfld) fields.Add(m.Module.ResolveField(BitConverter.ToInt32(il, i)));
                i += op.OperandType switch
                {
                    OperandType.InlineNone => 0,
                    OperandType.ShortInlineBrTarget or OperandType.ShortInlineI or OperandType.ShortInlineVar => 1,
                    OperandType.InlineVar => 2,
                    OperandType.InlineI8 or OperandType.InlineR => 8,
                    OperandType.InlineSwitch => 4 + 4 * BitConverter.ToInt32(il, i),
                    _ => 4,
                };
            }
        }
        return fields;
    }
}

/// <summary>
/// A button as the editor wires it: its OnClick calls what the scene set, on any object, hidden
/// ones too, which a player's click by name can't reach.
/// </summary>
public class Tap : MonoBehaviour
{
    public Action onClick;

    public void OnClick() { onClick(); }
}

/// <summary>
/// A list that the code fills with copies of a prefab, each named "&lt;prefab&gt;(Clone)": each
/// such row is named after the label the player reads on it, so a click by name reaches it. A row
/// that the code names itself keeps its name.
/// </summary>
public class RowNames : MonoBehaviour
{
    public Func<Transform, string> label;

    void Update()
    {
        foreach (Transform row in transform)
            if (row.name.EndsWith("(Clone)")) row.name = label(row);
    }
}

static class TransformExtensions
{
    public static Transform root(this Transform t)
    {
        while (t.parent != null) t = t.parent;
        return t;
    }
}
