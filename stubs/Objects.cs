// Stand-in for the Unity engine's object model: Object, GameObject, Component, MonoBehaviour,
// Transform and RectTransform, with the members that the game's scripts call (shared/ENGINE-API.md).
// The lifecycle, Instantiate and Destroy are carried out by Runtime.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = "";
        internal bool destroyed;

        public string name
        {
            get { return this is Component c && c.owner is not null ? c.owner.name : m_Name; }
            set { if (this is Component c && c.owner is not null) c.owner.name = value; else m_Name = value; }
        }

        public static void Destroy(Object obj) { Runtime.Destroy(obj, false); }

        public static void DestroyImmediate(Object obj) { Runtime.Destroy(obj, true); }

        public static T Instantiate<T>(T original) where T : Object { return Runtime.Instantiate(original); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Runtime.Instantiate(original);
            Transform t = copy is GameObject go ? go.transform : (copy as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }

        static bool IsNull(Object o) { return o is null || o.destroyed; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return other is Object o ? this == o : other is null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            Runtime.Register(this);
            // Every object gets a RectTransform here. In Unity, new GameObject gets a plain
            // Transform, and a RectTransform comes only with UI components.
            Runtime.Attach(this, new RectTransform());
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return activeSelfFlag; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfFlag && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        [Obsolete("GameObject.active is obsolete. Use GameObject.SetActive(), GameObject.activeSelf or GameObject.activeInHierarchy.")]
        public bool active { get { return activeInHierarchy; } }

        public void SetActive(bool value) { Runtime.SetActive(this, value); }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            Runtime.Attach(this, c);
            Runtime.WakeAdded(c);
            return c;
        }

        public static GameObject Find(string name) { return Runtime.Find(name); }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }

        public Transform transform { get { return owner?.transform; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started, enabledState;

        public Coroutine StartCoroutine(IEnumerator routine) { return Runtime.StartCoroutine(this, routine); }
    }

    /// <summary>What StartCoroutine hands back.</summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;
        internal bool endOfFrame;
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        [SerializeField] Vector3 m_LocalPosition;
        [SerializeField] Vector3 m_LocalScale = Vector3.one;
        [SerializeField] Quaternion m_Rotation;

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }

        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        /// <summary>
        /// This returns the stored value as it is, with no parent's rotation folded in. In Unity,
        /// rotation is the world rotation, so a child turns with its parent.
        /// </summary>
        public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value; } }

        Vector3 lossyScale
        {
            get
            {
                Vector3 p = parentTransform is null ? Vector3.one : parentTransform.lossyScale;
                return new Vector3(p.x * m_LocalScale.x, p.y * m_LocalScale.y, p.z * m_LocalScale.z);
            }
        }

        // World position, without rotation: the parent's position plus the local offset scaled by
        // the parent's scale.
        public Vector3 position
        {
            get { return parentTransform is null ? m_LocalPosition : parentTransform.position + Scale(m_LocalPosition, parentTransform.lossyScale); }
            set { m_LocalPosition = parentTransform is null ? value : Unscale(value - parentTransform.position, parentTransform.lossyScale, m_LocalPosition); }
        }

        static Vector3 Scale(Vector3 v, Vector3 s) { return new Vector3(v.x * s.x, v.y * s.y, v.z * s.z); }

        static Vector3 Unscale(Vector3 v, Vector3 s, Vector3 keep)
        {
            return new Vector3(s.x == 0 ? keep.x : v.x / s.x, s.y == 0 ? keep.y : v.y / s.y, s.z == 0 ? keep.z : v.z / s.z);
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        /// <summary>Keeps the world position and scale, as Unity's SetParent(parent) does.</summary>
        public void SetParent(Transform newParent)
        {
            if (ReferenceEquals(newParent, parentTransform)) return;
            Vector3 world = position, scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            Runtime.Reparent(this, newParent);
            Vector3 ps = newParent is null ? Vector3.one : newParent.lossyScale;
            m_LocalScale = Unscale(scale, ps, m_LocalScale);
            position = world;
            Runtime.ActivationChanged(gameObject, wasActive);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.Find(c => c.gameObject.name == part && !c.destroyed);
                if (t is null) return null;
            }
            return t;
        }

        public void Translate(Vector3 translation) { position = position + translation; }

        /// <summary>
        /// This adds the angles to the stored quaternion's x, y and z fields and passes the sums to
        /// Quaternion.Euler. Unity instead turns the transform by the given Euler angles on top of
        /// its current rotation.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            m_Rotation = Quaternion.Euler(m_Rotation.x + eulers.x, m_Rotation.y + eulers.y, m_Rotation.z + eulers.z);
        }

        public IEnumerator GetEnumerator()
        {
            // Walks by index over the live list, as Unity's transform enumerator does.
            for (int i = 0; i < children.Count; i++) yield return children[i];
        }
    }

    public class RectTransform : Transform
    {
        [SerializeField] Vector2 m_AnchoredPosition;

        /// <summary>
        /// This is kept apart from localPosition and position. In Unity, setting anchoredPosition
        /// moves the transform itself.
        /// </summary>
        public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; } }
    }
}
