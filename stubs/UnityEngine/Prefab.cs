// Stand-in for the Unity engine: prefabs, read from a small JSON text format.
//
// A prefab is a file "<Name>.prefab.json", in the Resources folder or as an entry of an asset bundle.
// Resources.Load("Name") and AssetBundle.Load/LoadAsync("Name") give its template: a GameObject hierarchy
// that is not part of the running world (GameObject.Find does not see it, it gets no Awake or Update)
// until Object.Instantiate clones it into the world. A request for a component type gives that component
// of the root. The file holds one GameObject ("//" comments and trailing commas are allowed):
//   { "name": "Popup",                         default: the file's name
//     "active": true, "tag": "PopupCanvas", "layer": 5,       defaults: true, "Untagged", 0
//     "components": [ { "type": "UnityEngine.UI.Text, UnityEngine", "text": "OK" }, ... ],
//     "children": [ { ...a GameObject... }, ... ] }
// "type" is the assembly-qualified name; a Transform is always there, and an entry of type
// UnityEngine.RectTransform turns it into one. The other keys of an entry set the component's values by
// name: a field (a property's backing field for [field: SerializeField]), else a property with a setter.
// Instantiate copies serialized fields only (public or [SerializeField]), and the transform whole.
// Values: numbers, strings (enum members by name), true, false, null, arrays (for arrays and lists), and
// objects, which are structs and [Serializable] classes given field by field ({"x": 1, "y": 2} for a
// Vector2) unless they hold one of these keys:
//   {"ref": "A/B"}               the GameObject at that path below the root ("" is the root itself), or
//                                its component of the value's type; "type" may name the component type
//   {"asset": "Name"}            another asset by name (from the same bundle, else Resources)
//   {"new": "<type>", ...}       a new ScriptableObject of that type with the values given beside it
// A UnityEvent (such as a Button's "m_OnClick") keeps saved calls, e.g.
//   "m_OnClick": { "m_Calls": [ { "target": {"ref": ""}, "method": "Close" } ] }
// with an optional "argument"; Invoke calls the method on the target, or on the first component of a
// target GameObject that has it (see UnityEngine.Events.PersistentCall).
// An Animator keeps its states' clips, e.g.
//   "m_DefaultState": "Loop", "m_Clips": [ { "state": "Loop", "length": 8, "loop": true,
//     "events": [ { "time": 8, "functionName": "Done" } ] } ]
// (the default state is entered when the animator is enabled; see UnityEngine.Animator).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {
    static class Prefab {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// Builds the template of a prefab file; asset(name, type) resolves the {"asset"} values.
        internal static GameObject Read(string name, string json, Func<string, Type, Object> asset) {
            using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true })) {
                var made = new List<GameObject>();
                var values = new List<KeyValuePair<Component, JsonElement>>();
                try {
                    var root = Build(doc.RootElement, name, null, made, values);
                    foreach (var v in values)
                        foreach (var p in v.Value.EnumerateObject())
                            if (p.Name != "type") Set(v.Key, p.Name, p.Value, root, asset);
                    return root;
                } finally {
                    foreach (var g in made) {
                        World.Objects.Remove(g);
                        foreach (var c in g.m_components) World.Behaviours.Remove(c as MonoBehaviour);
                    }
                }
            }
        }

        static GameObject Build(JsonElement e, string name, Transform parent, List<GameObject> made, List<KeyValuePair<Component, JsonElement>> values) {
            var g = new GameObject(e.TryGetProperty("name", out var n) ? n.GetString() : name, true);
            made.Add(g);
            if (e.TryGetProperty("active", out var a)) g.m_active = a.GetBoolean();
            if (e.TryGetProperty("tag", out var t)) g.m_tag = t.GetString();
            if (e.TryGetProperty("layer", out var l)) g.layer = l.GetInt32();
            if (parent != null) {
                g.m_transform.m_parent = parent;
                parent.m_children.Add(g.m_transform);
            }
            if (e.TryGetProperty("components", out var cs))
                foreach (var c in cs.EnumerateArray())
                    values.Add(new KeyValuePair<Component, JsonElement>(g.AddComponent(Type.GetType(c.GetProperty("type").GetString(), true)), c));
            if (e.TryGetProperty("children", out var ch))
                foreach (var c in ch.EnumerateArray()) Build(c, "GameObject", g.m_transform, made, values);
            return g;
        }

        static void Set(object o, string name, JsonElement v, GameObject root, Func<string, Type, Object> asset) {
            FieldInfo f = null;
            for (var t = o.GetType(); t != null && f == null; t = t.BaseType) f = t.GetField(name, Any) ?? t.GetField("<" + name + ">k__BackingField", Any);
            if (f != null) {
                f.SetValue(o, Value(v, f.FieldType, root, asset));
                return;
            }
            var p = o.GetType().GetProperty(name) ?? throw new MissingMemberException(o.GetType().Name, name);
            p.SetValue(o, Value(v, p.PropertyType, root, asset));
        }

        static object Value(JsonElement v, Type type, GameObject root, Func<string, Type, Object> asset) {
            switch (v.ValueKind) {
                case JsonValueKind.Null: return null;
                case JsonValueKind.True: case JsonValueKind.False: return v.GetBoolean();
                case JsonValueKind.String:
                    return type.IsEnum ? Enum.Parse(type, v.GetString()) : type == typeof(object) ? v.GetString() : Convert.ChangeType(v.GetString(), type, CultureInfo.InvariantCulture);
                case JsonValueKind.Number:
                    return type.IsEnum ? Enum.ToObject(type, v.GetInt64()) : Convert.ChangeType(v.GetDouble(), type == typeof(object) ? typeof(double) : type, CultureInfo.InvariantCulture);
                case JsonValueKind.Array: {
                    var item = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                    foreach (var x in v.EnumerateArray()) list.Add(Value(x, item, root, asset));
                    if (!type.IsArray) return list;
                    var array = Array.CreateInstance(item, list.Count);
                    list.CopyTo(array, 0);
                    return array;
                }
            }
            var want = v.TryGetProperty("type", out var tn) ? Type.GetType(tn.GetString(), true) : type;
            if (v.TryGetProperty("ref", out var r)) {
                var g = r.GetString().Length == 0 ? root : root.transform.Find(r.GetString())?.gameObject;
                if (g == null) throw new ArgumentException("No object " + r.GetString() + " in prefab " + root.name);
                return want == typeof(GameObject) || want == typeof(Object) || want == typeof(object) ? g
                    : g.GetComponent(want) ?? throw new ArgumentException("No " + want.Name + " on " + r.GetString() + " in prefab " + root.name);
            }
            if (v.TryGetProperty("asset", out var a)) {
                var found = asset(a.GetString(), want == typeof(object) ? typeof(Object) : want);
                if (!found) Debug.LogWarning("Prefab " + root.name + ": no asset " + a.GetString());
                return found;
            }
            object o;
            if (v.TryGetProperty("new", out var so)) o = ScriptableObject.CreateInstance(Type.GetType(so.GetString(), true));
            else o = Activator.CreateInstance(want, true);
            foreach (var p in v.EnumerateObject())
                if (p.Name != "new" && p.Name != "type") Set(o, p.Name, p.Value, root, asset);
            return o;
        }
    }
}
