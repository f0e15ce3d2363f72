// Stand-in for the Unity engine: UnityEvent and UnityAction (UnityEngine.Events).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events {
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    /// The listeners of an event; Invoke calls those present when it starts, in the order added.
    [Serializable]
    public abstract class UnityEventBase {
        [NonSerialized] internal List<Delegate> m_listeners = new List<Delegate>();
        internal void Add(Delegate d) { if (d != null) m_listeners.Add(d); }
        internal void Remove(Delegate d) { int i = m_listeners.LastIndexOf(d); if (i >= 0) m_listeners.RemoveAt(i); }
        internal Delegate[] Listeners { get { return m_listeners.ToArray(); } }
        public void RemoveAllListeners() { m_listeners.Clear(); }
        public int GetPersistentEventCount() { return 0; }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        public void Invoke() { foreach (UnityAction d in Listeners) d(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> d in Listeners) d(arg0); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase {
        public void AddListener(UnityAction<T0, T1> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> d in Listeners) d(arg0, arg1); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1, T2> : UnityEventBase {
        public void AddListener(UnityAction<T0, T1, T2> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1, T2> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (UnityAction<T0, T1, T2> d in Listeners) d(arg0, arg1, arg2); }
    }
}
