// Stand-in for the Unity engine: UnityEvent and UnityAction (UnityEngine.Events).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events {
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    /// A call saved with the event (in a prefab): the method by name on the target, or on the first component of a
    /// target GameObject that has it, with the saved argument, else the event's own arguments.
    [Serializable]
    public sealed class PersistentCall {
        public Object target;
        public string method;
        public object argument;

        internal void Invoke(object[] args) {
            if (argument != null) args = new[] { argument };
            foreach (var t in target is GameObject g ? g.m_components.ToArray() : new[] { target }) {
                var m = t ? World.FindMethod(t.GetType(), method, args.Length) ?? World.FindMethod(t.GetType(), method, 0) : null;
                if (m == null) continue;
                var p = m.GetParameters();
                try {
                    m.Invoke(t, p.Length == 0 ? null : new[] { Arg(args[0], p[0].ParameterType) });
                } catch (TargetInvocationException e) {
                    Debug.LogException(e.InnerException);
                }
                return;
            }
            Debug.LogError("No method " + method + " on " + target);
        }

        static object Arg(object v, Type t) {
            if (v is GameObject g && t != typeof(GameObject) && t != typeof(Object)) return g.GetComponent(t);
            return v == null || t.IsInstanceOfType(v) ? v : t.IsEnum ? Enum.Parse(t, v.ToString()) : Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// The listeners of an event; Invoke calls the saved calls, then the listeners present when it starts, in the order added.
    [Serializable]
    public abstract class UnityEventBase {
        [NonSerialized] internal List<Delegate> m_listeners = new List<Delegate>();
        [SerializeField] internal List<PersistentCall> m_Calls = new List<PersistentCall>();
        internal void Add(Delegate d) { if (d != null) m_listeners.Add(d); }
        /// <summary>
        /// A listener added more than once loses only its last-added copy per call here, while
        /// Unity's RemoveListener removes every copy at once.
        /// </summary>
        internal void Remove(Delegate d) { int i = m_listeners.LastIndexOf(d); if (i >= 0) m_listeners.RemoveAt(i); }
        internal Delegate[] Listeners { get { return m_listeners.ToArray(); } }
        internal void Saved(params object[] args) { foreach (var c in m_Calls.ToArray()) c.Invoke(args); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        public void Invoke() { Saved(); foreach (UnityAction d in Listeners) d(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { Saved(arg0); foreach (UnityAction<T0> d in Listeners) d(arg0); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase {
        public void AddListener(UnityAction<T0, T1> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1) { Saved(arg0, arg1); foreach (UnityAction<T0, T1> d in Listeners) d(arg0, arg1); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1, T2> : UnityEventBase {
        public void AddListener(UnityAction<T0, T1, T2> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1, T2> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { Saved(arg0, arg1, arg2); foreach (UnityAction<T0, T1, T2> d in Listeners) d(arg0, arg1, arg2); }
    }
}
