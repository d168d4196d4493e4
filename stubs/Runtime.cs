// Stand-in for the part of the Unity engine that runs a scene: the objects' registry, the
// lifecycle messages (Awake, OnEnable, Start, Update, OnDisable), Instantiate's copy of
// serialized fields, deferred Destroy, coroutines, the frame and the scene requests that the
// host carries out. Internal: only the host (and the tests through it) drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Runtime
    {
        /// <summary>
        /// Every frame advances Time.time and Time.deltaTime by this fixed 0.1 seconds. Unity
        /// measures the real time between frames.
        /// </summary>
        internal const float Step = 0.1f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> asyncLoads = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static int frameCount;
        /// <summary>True while the host wires a scene: nothing wakes until Wake.</summary>
        internal static bool loading;
        internal static int? pendingScene;
        internal static string[] sceneNames = new string[0];
        /// <summary>The script execution order: lower wakes first.</summary>
        internal static Func<Type, int> executionOrder = t => 0;

        internal static void Register(GameObject go) { roots.Add(go); }

        internal static void Attach(GameObject go, Component c)
        {
            c.owner = go;
            go.components.Add(c);
            if (c is MonoBehaviour mb) behaviours.Add(mb);
        }

        internal static void WakeAdded(Component c)
        {
            // While loading is set, a behaviour added to an active object gets no Awake or
            // OnEnable until Wake. Unity sends both at once from AddComponent on an active object.
            if (!loading && c is MonoBehaviour mb && c.gameObject.activeInHierarchy) Enable(mb);
        }

        internal static void Reparent(Transform t, Transform newParent)
        {
            if (t.parentTransform is null) roots.Remove(t.gameObject); else t.parentTransform.children.Remove(t);
            t.parentTransform = newParent;
            if (newParent is null) roots.Add(t.gameObject); else newParent.children.Add(t);
        }

        /// <summary>A name with '/' is a path, as Unity reads it: "A/B" is a B under an A, "/A" a root A.</summary>
        internal static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject root in roots.ToList())
            {
                GameObject found = FindIn(root.transform, path);
                if (found is not null) return found;
            }
            return null;
        }

        static GameObject FindIn(Transform t, string[] path)
        {
            if (t.destroyed || !t.gameObject.activeSelfFlag) return null;
            if (OnPath(t, path)) return t.gameObject;
            foreach (Transform c in t.children.ToList())
            {
                GameObject found = FindIn(c, path);
                if (found is not null) return found;
            }
            return null;
        }

        static bool OnPath(Transform t, string[] path)
        {
            for (int i = path.Length - 1; i >= 0; i--, t = t.parentTransform)
            {
                if (i == 0 && path.Length > 1 && path[0] == "") return t is null;
                if (t is null || t.gameObject.name != path[i]) return false;
            }
            return true;
        }

        // ---- activation ----

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.activeSelfFlag == value) return;
            bool was = go.activeInHierarchy;
            go.activeSelfFlag = value;
            ActivationChanged(go, was);
        }

        internal static void ActivationChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (was == now || loading) return;
            foreach (MonoBehaviour mb in Subtree(go).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (now && mb.gameObject.activeInHierarchy) Enable(mb);
                else if (!now) Disable(mb);
            }
        }

        /// <summary>The object and its descendants that are active themselves, parents first.</summary>
        static List<GameObject> Subtree(GameObject go)
        {
            var list = new List<GameObject> { go };
            for (int i = 0; i < list.Count; i++)
                foreach (Transform c in list[i].transform.children)
                    if (c.gameObject.activeSelfFlag) list.Add(c.gameObject);
            return list;
        }

        static void Enable(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.enabledState) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
                if (!mb.gameObject.activeInHierarchy) return;
            }
            mb.enabledState = true;
            Call(mb, "OnEnable");
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.enabledState) return;
            mb.enabledState = false;
            coroutines.RemoveAll(co => co.owner == (object)mb);
            Call(mb, "OnDisable");
        }

        /// <summary>Wakes a wired scene: every active behaviour, in the script execution order.</summary>
        internal static void Wake()
        {
            loading = false;
            var all = roots.ToList().Where(r => r.activeSelfFlag).SelectMany(Subtree)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour mb in all.OrderBy(mb => executionOrder(mb.GetType())).ToList())
                if (mb.gameObject.activeInHierarchy) Enable(mb);
        }

        static void Call(MonoBehaviour mb, string message)
        {
            Type type = mb.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo m))
            {
                for (Type t = type; m is null && t != typeof(MonoBehaviour) && t is not null; t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                messages[(type, message)] = m;
            }
            if (m is null) return;
            try
            {
                if (m.Invoke(mb, null) is IEnumerator routine) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        // ---- Instantiate ----

        internal static T Instantiate<T>(T original) where T : Object
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src is null || src.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(src, null, map);
            copy.name = src.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component c) CopyFields(c, pair.Value, c.GetType(), typeof(Component), map);
            if (!loading && copy.activeSelfFlag) ActivationChanged(copy, false);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { layer = src.layer };
            go.activeSelfFlag = src.activeSelfFlag;
            if (parent is not null) Reparent(go.transform, parent);
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.components.Skip(1).Where(c => !c.destroyed))
            {
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(go, nc);
                map[c] = nc;
            }
            foreach (Transform child in src.transform.children.Where(c => !c.destroyed))
                CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>Copies the serialized fields (public or [SerializeField]) declared from type up to stop.</summary>
        static void CopyFields(object from, object to, Type type, Type stop, Dictionary<Object, Object> map)
        {
            for (Type t = type; t != stop && t is not null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && Serializable(f.FieldType, true))
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static bool Serializable(Type t, bool allowList)
        {
            // Any value type passes here. Unity copies a custom struct only when it is marked
            // [Serializable].
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)) return true;
            if (allowList && t.IsArray && t.GetArrayRank() == 1) return Serializable(t.GetElementType(), false);
            if (allowList && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0], false);
            return PlainSerializable(t);
        }

        static bool PlainSerializable(Type t)
        {
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                // A null stays null, also for a field of a [Serializable] class type. Unity's copy
                // holds a new default instance there, since its serializer never keeps such a
                // field null.
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object m) ? m : o;
                case Array a:
                    Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                    return na;
                case IList l:
                    var nl = (IList)Activator.CreateInstance(l.GetType());
                    foreach (object e in l) nl.Add(CopyValue(e, map));
                    return nl;
            }
            if (!PlainSerializable(value.GetType())) return value;
            object copy = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, copy, value.GetType(), typeof(object), map);
            return copy;
        }

        // ---- Destroy ----

        internal static void Destroy(Object obj, bool immediate)
        {
            if (obj is null || obj.destroyed) return;
            if (immediate) DoDestroy(obj); else destroyQueue.Add(obj);
        }

        /// <summary>
        /// No OnDestroy message is ever sent here. Unity calls OnDestroy on each destroyed
        /// behaviour that had been awoken.
        /// </summary>
        static void DoDestroy(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour mb in Subtree(go).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList()) Disable(mb);
                Reparent(go.transform, null);
                roots.Remove(go);
                MarkDestroyed(go);
            }
            else if (obj is Transform)
                Debug.LogError("Destroying the transform component is not allowed.");
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) { Disable(mb); behaviours.Remove(mb); }
                c.gameObject?.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb) { behaviours.Remove(mb); coroutines.RemoveAll(co => co.owner == (object)mb); }
            }
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (mb.gameObject is null || !mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, routine = routine };
            coroutines.Add(co);
            Resume(co);
            return co;
        }

        static void Resume(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) { coroutines.Remove(co); return; }
            co.endOfFrame = co.routine.Current is WaitForEndOfFrame;
            co.resumeFrame = frameCount + 1;
            // Any other yielded value, such as a nested IEnumerator, a Coroutine or an
            // AsyncOperation, only waits one frame. Unity waits until that operation finishes.
            co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        static bool Alive(Coroutine co)
        {
            return coroutines.Contains(co) && !co.owner.destroyed && co.owner.gameObject.activeInHierarchy;
        }

        // ---- the frame ----

        /// <summary>One frame: time, Start, Update, coroutines, end of frame, deferred destroys, scene loads.</summary>
        internal static void Frame()
        {
            frameCount++;
            Time.deltaTime = Step;
            Time.time += Step;
            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour mb in behaviours.ToList())
                    if (!mb.started && mb.enabledState && !mb.destroyed && mb.gameObject.activeInHierarchy)
                    {
                        mb.started = any = true;
                        Call(mb, "Start");
                    }
            }
            // Only Update is sent each frame. LateUpdate, FixedUpdate and OnGUI never run here,
            // unlike in Unity.
            foreach (MonoBehaviour mb in behaviours.ToList())
                if (mb.started && mb.enabledState && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "Update");
            foreach (Coroutine co in coroutines.ToList())
                if (!co.endOfFrame && frameCount >= co.resumeFrame && Time.time >= co.resumeAt && Alive(co)) Resume(co);
            foreach (Coroutine co in coroutines.ToList())
                if (co.endOfFrame && Alive(co)) Resume(co);
            List<Object> queue = destroyQueue.ToList();
            destroyQueue.Clear();
            queue.ForEach(DoDestroy);
            foreach (AsyncOperation op in asyncLoads.ToList())
                if (op.allowSceneActivation) { asyncLoads.Remove(op); pendingScene = op.sceneIndex; }
        }

        internal static void RequestScene(int index)
        {
            if (index < 0 || index >= sceneNames.Length) Debug.LogError("Scene with build index " + index + " couldn't be loaded.");
            else pendingScene = index;
        }

        /// <summary>Drops the current scene's objects, as a scene load does.</summary>
        internal static void Unload()
        {
            // The old scene's behaviours are marked destroyed without OnDisable. A Unity scene
            // load sends OnDisable and OnDestroy to the outgoing scene's active behaviours.
            foreach (GameObject root in roots.ToList()) MarkDestroyed(root);
            roots.Clear();
            behaviours.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            asyncLoads.Clear();
            pendingScene = null;
        }
    }
}
