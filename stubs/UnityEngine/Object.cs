// Stand-in for the Unity engine: objects, game objects, components and transforms with their lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontSave = 20 }

    /// Base of everything the engine owns; a destroyed object compares equal to null.
    public class Object {
        static int s_nextId;
        [NonSerialized] internal int m_id = ++s_nextId;
        [NonSerialized] internal bool m_destroyed, m_dying;
        [SerializeField] string m_name = "";

        public virtual string name { get { return m_name; } set { m_name = value; } }
        public HideFlags hideFlags { get; set; }
        internal Object Clone() {
            var copy = (Object)MemberwiseClone();
            copy.m_id = ++s_nextId;
            return copy;
        }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }

        public static bool operator ==(Object a, Object b) {
            bool an = a is null || a.m_destroyed, bn = b is null || b.m_destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.m_destroyed; }

        /// Destroys at the end of the frame (or after t seconds).
        public static void Destroy(Object obj, float t = 0f) { if (obj) World.Schedule(obj, t); }
        public static void DestroyObject(Object obj, float t = 0f) { Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object obj) {
            var g = obj as GameObject ?? (obj as Component)?.gameObject;
            // Marks the root of the object's hierarchy, unlike Unity, which keeps only root
            // objects (or components on them) and warns for any other.
            if (g) g.transform.root.gameObject.m_keep = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        public static Object[] FindObjectsOfType(Type type) {
            var found = new List<Object>();
            foreach (var g in World.Objects)
                if (g.activeInHierarchy) {
                    if (type.IsInstanceOfType(g)) found.Add(g);
                    foreach (var c in g.m_components)
                        if (type.IsInstanceOfType(c)) found.Add(c);
                }
            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
            var copy = Instantiate(original);
            var t = (copy as GameObject)?.transform ?? (copy as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }
        public static Object Instantiate(Object original) { return Instantiate(original, null, false); }
        public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            var go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null) {
                // A copy of anything other than a game object or component is a shallow
                // MemberwiseClone, so arrays, lists and other reference fields stay shared with
                // the original. Unity's Instantiate copies the serialized data instead.
                var copy = original.Clone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var made = new List<Component>();
            var root = CloneTree(go, map, made);
            foreach (var c in made) Serializer.CopyFields(map[c], c, map);
            root.name = go.name + "(Clone)";
            if (parent != null) root.transform.SetParent(parent, worldPositionStays);
            World.Refresh(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<Component> made) {
            var g = new GameObject(src.name, false) { m_active = src.m_active, m_tag = src.m_tag, layer = src.layer, isStatic = src.isStatic, hideFlags = src.hideFlags };
            map[src] = g;
            foreach (var c in src.m_components) {
                var k = c is Transform ? (Component)c.Clone() : (Component)Activator.CreateInstance(c.GetType(), true);
                k.m_gameObject = g;
                g.m_components.Add(k);
                map[c] = k;
                if (k is Transform t) {
                    g.m_transform = t;
                    t.m_parent = null;
                    t.m_children = new List<Transform>();
                } else made.Add(c);
                World.Register(k);
            }
            foreach (var child in src.transform.m_children) {
                var t = CloneTree(child.gameObject, map, made).transform;
                t.m_parent = g.transform;
                g.transform.m_children.Add(t);
            }
            return g;
        }
    }

    /// Copies the serialized fields (public or [SerializeField], not readonly or [NonSerialized]) as Instantiate does,
    /// pointing references into the cloned hierarchy at the clones.
    static class Serializer {
        static readonly Dictionary<Type, List<FieldInfo>> s_fields = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> Fields(Type type) {
            if (s_fields.TryGetValue(type, out var list)) return list;
            list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        list.Add(f);
            return s_fields[type] = list;
        }

        /// Fields of types Unity does not serialize (multidimensional arrays among them) keep the clone's own initial value.
        public static void CopyFields(object to, object from, Dictionary<Object, Object> map) {
            foreach (var f in Fields(from.GetType())) {
                var v = Copy(f.GetValue(from), map);
                if (v != Skip) f.SetValue(to, v);
            }
            Fill(to);
        }

        /// Gives null serialized fields the values Unity's serializer gives them: "", empty arrays and lists,
        /// new instances of [Serializable] classes (such as UnityEvents), seven levels deep.
        public static void Fill(object o, int depth = 0) {
            if (depth > 7) return;
            foreach (var f in Fields(o.GetType())) {
                var t = f.FieldType;
                if (t.IsValueType || f.GetValue(o) != null) continue;
                object v = null;
                if (t == typeof(string)) v = "";
                else if (t.IsArray && t.GetArrayRank() == 1) v = Array.CreateInstance(t.GetElementType(), 0);
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(t);
                else if (Serializable(t)) {
                    v = Activator.CreateInstance(t, true);
                    Fill(v, depth + 1);
                }
                if (v != null) f.SetValue(o, v);
            }
        }

        static readonly object Skip = new object();

        static object Copy(object v, Dictionary<Object, Object> map) {
            switch (v) {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var k) ? k : o;
                case string _: case ValueType _: return v;
                case Events.UnityEventBase e: {
                    var c = Activator.CreateInstance(e.GetType(), true);
                    CopyFields(c, e, map);
                    return c;
                }
                case Array a when a.Rank == 1: {
                    var c = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) { var x = Copy(a.GetValue(i), map); c.SetValue(x == Skip ? a.GetValue(i) : x, i); }
                    return c;
                }
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>): {
                    var c = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) { var y = Copy(x, map); c.Add(y == Skip ? x : y); }
                    return c;
                }
            }
            var type = v.GetType();
            if (!Serializable(type)) return Skip;
            var copy = Activator.CreateInstance(type, true);
            CopyFields(copy, v, map);
            return copy;
        }

        /// A class of the program's own marked [Serializable], with a constructor without arguments.
        static bool Serializable(Type t) {
            return !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly
                && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }
    }

    public sealed class GameObject : Object {
        [NonSerialized] internal List<Component> m_components = new List<Component>();
        [NonSerialized] internal Transform m_transform;
        [NonSerialized] internal bool m_active = true, m_applied, m_keep;
        [NonSerialized] internal string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { World.Refresh(this); }
        public GameObject(string name, params Type[] components) : this(name) {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool withTransform) {
            this.name = name;
            World.Objects.Add(this);
            if (withTransform) {
                m_transform = new Transform { m_gameObject = this };
                m_components.Add(m_transform);
            }
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get { return m_tag; } set { m_tag = value; } }
        public int layer { get; set; }
        public bool isStatic { get; set; }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy {
            get { return !m_destroyed && !m_dying && m_active && (m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) {
            if (m_active == value) return;
            m_active = value;
            World.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type) {
            if (type == typeof(Transform)) return m_transform;
            if (type == typeof(RectTransform)) return MakeRect();
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var need in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (need != null && GetComponent(need) == null) AddComponent(need);
            var c = (Component)Activator.CreateInstance(type, true);
            Serializer.Fill(c);
            c.m_gameObject = this;
            m_components.Add(c);
            World.Register(c);
            if (m_applied) World.Wake(c);
            return c;
        }

        RectTransform MakeRect() {
            if (m_transform is RectTransform r) return r;
            var old = m_transform;
            r = new RectTransform { m_gameObject = this, m_parent = old.m_parent, m_children = old.m_children,
                localPosition = old.localPosition, localRotation = old.localRotation, localScale = old.localScale };
            if (old.m_parent != null) old.m_parent.m_children[old.m_parent.m_children.IndexOf(old)] = r;
            foreach (var ch in r.m_children) ch.m_parent = r;
            m_components[m_components.IndexOf(old)] = r;
            m_transform = r;
            old.m_destroyed = true;
            return r;
        }

        public Component GetComponent(Type type) {
            foreach (var c in m_components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component[] GetComponents(Type type) { return m_components.FindAll(type.IsInstanceOfType).ToArray(); }
        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }

        public T GetComponentInChildren<T>(bool includeInactive = false) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type, bool includeInactive = false) {
            var all = new List<Component>();
            Collect(type, includeInactive, all, true);
            return all.Count > 0 ? all[0] : null;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
            var all = new List<Component>();
            Collect(typeof(T), includeInactive, all, false);
            return all.ConvertAll(c => (T)(object)c).ToArray();
        }
        void Collect(Type type, bool includeInactive, List<Component> into, bool first) {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in m_components)
                if (type.IsInstanceOfType(c)) { into.Add(c); if (first) return; }
            foreach (var ch in m_transform.m_children) {
                ch.gameObject.Collect(type, includeInactive, into, first);
                if (first && into.Count > 0) return;
            }
        }
        public T GetComponentInParent<T>() {
            // Also searches inactive objects, unlike Unity's GetComponentInParent without
            // arguments, which returns only components on active objects.
            for (var t = m_transform; t != null; t = t.m_parent) {
                var c = t.gameObject.GetComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }


        /// Finds an active object by name, or by a path "a/b/c" from a root object.
        /// <summary>Calls the method of that name with the value on every component of this object that has one (native plugins answer this way).</summary>
        public void SendMessage(string methodName, object value) {
            // Components without such a method are skipped silently. Unity's SendMessage without
            // options requires a receiver and logs an error when none is found.
            foreach (var c in m_components.ToArray()) {
                var m = World.FindMethod(c.GetType(), methodName, 1);
                if (m != null) m.Invoke(c, new[] { value });
            }
        }
        /// <summary>Calls the method of that name without arguments on every component of this object that has one (an animation event does so); an exception is logged.</summary>
        public void SendMessage(string methodName) {
            foreach (var c in m_components.ToArray()) World.Call(c, methodName);
        }

        public static GameObject Find(string name) {
            // A leading slash is trimmed away, so "/Name" finds any active object of that name. In
            // Unity a leading slash limits the search to root objects.
            var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (var g in World.Objects.ToArray())
                if (g.name == parts[0] && g.activeInHierarchy && (parts.Length == 1 || g.m_transform.m_parent == null)) {
                    if (parts.Length == 1) return g;
                    var t = g.transform.Find(parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            return null;
        }
        /// <summary>
        /// An unknown tag gives null here, whereas Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return World.Objects.Find(g => g.m_tag == tag && g.activeInHierarchy); }
    }

    public class Component : Object {
        [NonSerialized] internal GameObject m_gameObject;
        [NonSerialized] internal bool m_awoken, m_started, m_on;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.m_transform; } }
        public override string name { get { return m_gameObject?.name; } set { if (m_gameObject != null) m_gameObject.name = value; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return m_gameObject.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component {
        [SerializeField] bool m_Enabled = true;
        public bool enabled {
            get { return m_Enabled; }
            set { if (m_Enabled == value) return; m_Enabled = value; World.Sync(this); }
        }
    }

    /// Holds the hierarchy; world positions add the parents' positions (rotation and scale are not applied to them).
    public class Transform : Component, IEnumerable {
        [NonSerialized] internal Transform m_parent;
        [NonSerialized] internal List<Transform> m_children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return m_parent; } set { SetParent(value); } }
        public Transform root { get { var t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public Vector3 position {
            get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = m_parent == null ? value : value - m_parent.position; }
        }
        public Quaternion rotation {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

        public void SetParent(Transform parent) { SetParent(parent, true); }
        public void SetParent(Transform parent, bool worldPositionStays) {
            for (var p = parent; p != null; p = p.m_parent) if (p == this) return;
            var world = position;
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = parent;
            if (parent != null) parent.m_children.Add(this);
            // Only the world position is kept. Local rotation and scale stay as they were, so
            // world rotation and scale change with the new parent, whereas Unity's
            // worldPositionStays keeps them too.
            if (worldPositionStays) position = world;
            World.Refresh(gameObject);
        }

        /// Finds a child by name, or a descendant by a path "a/b".
        public Transform Find(string name) {
            var t = this;
            foreach (var part in name.Split('/')) {
                t = t.m_children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }

        public void SetSiblingIndex(int index) {
            if (m_parent == null) return;
            var list = m_parent.m_children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
    }

    /// A transform with a rectangle: plain values; the rectangle is sizeDelta around the pivot at the world position (scale not applied).
    public sealed class RectTransform : Transform {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }

        public void GetWorldCorners(Vector3[] corners) {
            var r = rect;
            var p = position;
            corners[0] = p + new Vector3(r.xMin, r.yMin, 0);
            corners[1] = p + new Vector3(r.xMin, r.yMax, 0);
            corners[2] = p + new Vector3(r.xMax, r.yMax, 0);
            corners[3] = p + new Vector3(r.xMax, r.yMin, 0);
        }
    }

    public static class RectTransformUtility {
        /// Screen point relative to the rectangle's position (cameras are not applied).
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint) {
            var p = rect.position;
            localPoint = new Vector2(screenPoint.x - p.x, screenPoint.y - p.y);
            // Always returns true, while Unity returns false when the ray through the point misses
            // the rectangle's plane.
            return true;
        }
    }
}
