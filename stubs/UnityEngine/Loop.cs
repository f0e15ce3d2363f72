// Stand-in for the Unity engine: the frame loop, the MonoBehaviour lifecycle, coroutines, time and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
    /// The host's part: runs frames of the stand-in engine.
    public static class EngineLoop {
        static string s_resources, s_data;

        /// One frame: Start for new behaviours, Update, coroutines, animators' clips, LateUpdate, OnGUI, end-of-frame coroutines, destroys; then Time advances one step.
        public static void Frame() {
            WWW.Settle();
            World.InFrame = true;
            try {
                var list = World.Behaviours.ToArray();
                foreach (var b in list)
                    if (b.m_on && !b.m_started) {
                        b.m_started = true;
                        if (World.Call(b, "Start") is IEnumerator e) b.StartCoroutine(e);
                    }
                // FixedUpdate is never called here, while Unity calls it on its fixed timestep
                // before Update.
                foreach (var b in list) if (b.m_on && b.m_started) World.Call(b, "Update");
                World.Resume(false);
                foreach (var a in World.Animators.ToArray()) if (a.m_on) a.Advance();
                World.Animators.RemoveAll(a => a.m_destroyed);
                foreach (var b in list) if (b.m_on && b.m_started) World.Call(b, "LateUpdate");
                // OnGUI runs once per frame here, while Unity calls it once for each GUI event, at
                // least for layout and repaint every frame.
                foreach (var b in list) if (b.m_on && b.m_started) World.Call(b, "OnGUI");
                World.Resume(true);
                World.RunPending();
                Input.EndFrame();
            } finally {
                World.InFrame = false;
            }
            Time.Advance();
            if (RealTime) {
                int ahead = (int)(Time.time * 1000 - s_clock.ElapsedMilliseconds);
                if (ahead > 0) System.Threading.Thread.Sleep(ahead);
            }
        }

        static readonly System.Diagnostics.Stopwatch s_clock = System.Diagnostics.Stopwatch.StartNew();

        /// Frames at a device's pace: a frame waits until real time has caught up with Time.time, so
        /// work on other threads (downloads, decompression) takes the frames it would take there.
        public static bool RealTime { get; set; }

        /// Tells every active behaviour that the application was paused or resumed (OnApplicationPause).
        public static void ApplicationPause(bool paused) {
            foreach (var b in World.Behaviours.ToArray()) if (b.m_on) World.Call(b, "OnApplicationPause", paused);
        }

        public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }

        /// Runs frames until done() is true (checked before each frame); false when maxFrames passed first.
        public static bool RunUntil(Func<bool> done, int maxFrames) {
            for (int i = 0; i < maxFrames; i++) {
                if (done()) return true;
                Frame();
            }
            return done();
        }

        /// Destroys every object now, clears PlayerPrefs and Input state, sets Time back to 0 and seeds Random anew.
        public static void Reset() {
            foreach (var g in World.Objects.ToArray()) if (g && g.transform.parent == null) World.DestroyNow(g);
            World.Objects.Clear();
            World.Behaviours.Clear();
            World.Coroutines.Clear();
            World.Animators.Clear();
            World.Pending.Clear();
            PlayerPrefs.DeleteAll();
            Input.Reset();
            Time.Reset();
            s_clock.Restart();
            Random.InitState(System.Random.Shared.Next());
        }

        /// Folder of Resources.Load (default: Resources beside the program).
        public static string ResourcesPath {
            get { return s_resources ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
            set { s_resources = value; }
        }

        /// Root of Application.persistentDataPath, temporaryCachePath, dataPath and streamingAssetsPath.
        public static string DataPath {
            get { return s_data ?? Path.Combine(Path.GetTempPath(), "unity-standin"); }
            set { s_data = value; }
        }
    }

    /// The objects of the running scene and the lifecycle calls.
    static class World {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Animator> Animators = new List<Animator>();
        internal static readonly List<KeyValuePair<Object, double>> Pending = new List<KeyValuePair<Object, double>>();
        internal static bool InFrame;
        static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static void Register(Component c) { if (c is MonoBehaviour m) Behaviours.Add(m); }
        internal static void Schedule(Object o, float t) { Pending.Add(new KeyValuePair<Object, double>(o, Time.s_time + t)); }

        /// Finds an instance method by name and argument count on the type or any base type, private ones included.
        internal static MethodInfo FindMethod(Type type, string name, int args) {
            var key = (type, name, args);
            if (s_methods.TryGetValue(key, out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                foreach (var x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length == args) { m = x; break; }
            return s_methods[key] = m;
        }

        /// Calls a message method if the component has it; an exception is logged, as Unity does.
        internal static object Call(Object c, string name, params object[] args) {
            var m = FindMethod(c.GetType(), name, args.Length);
            if (m == null) return null;
            try {
                return m.Invoke(c, args);
            } catch (TargetInvocationException e) {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// Applies a change of activeInHierarchy to the object and its children: Awake/OnEnable or OnDisable.
        internal static void Refresh(GameObject g) {
            bool now = g.activeInHierarchy;
            if (now == g.m_applied) return;
            g.m_applied = now;
            foreach (var c in g.m_components.ToArray()) {
                if (g.m_applied != now) return;
                if (c.m_destroyed) continue;
                if (now) Wake(c); else Sync(c);
            }
            if (!now) Stop(k => k.m_owner.m_gameObject == g);
            foreach (var ch in g.m_transform.m_children.ToArray()) Refresh(ch.gameObject);
        }

        internal static void Wake(Component c) {
            if (!c.m_awoken) {
                c.m_awoken = true;
                Call(c, "Awake");
            }
            Sync(c);
        }

        /// Calls OnEnable or OnDisable when the behaviour's enabled-and-active state changed.
        internal static void Sync(Component c) {
            if (!(c is Behaviour b)) return;
            bool on = b.m_awoken && b.enabled && !b.m_dying && !b.m_destroyed && b.m_gameObject.m_applied;
            if (on == b.m_on) return;
            b.m_on = on;
            Call(b, on ? "OnEnable" : "OnDisable");
        }

        internal static void DestroyNow(Object o) {
            if (o.m_destroyed || o.m_dying) return;
            if (o is Transform) {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                return;
            }
            o.m_dying = true;
            if (o is GameObject g) {
                Refresh(g);
                Kill(g);
                var p = g.m_transform.m_parent;
                if (p != null) p.m_children.Remove(g.m_transform);
            } else if (o is Component c) {
                Sync(c);
                if (c.m_awoken) Call(c, "OnDestroy");
                Stop(k => k.m_owner == c);
                c.m_gameObject.m_components.Remove(c);
                Behaviours.Remove(c as MonoBehaviour);
                c.m_destroyed = true;
            } else o.m_destroyed = true;
        }

        static void Kill(GameObject g) {
            foreach (var c in g.m_components.ToArray()) if (c.m_awoken) Call(c, "OnDestroy");
            foreach (var ch in g.m_transform.m_children.ToArray()) Kill(ch.gameObject);
            foreach (var c in g.m_components) {
                c.m_destroyed = true;
                if (c is MonoBehaviour m) Behaviours.Remove(m);
            }
            Objects.Remove(g);
            g.m_destroyed = true;
        }

        internal static void RunPending() {
            for (int round = 0; round < 100; round++) {
                var due = Pending.FindAll(p => p.Value <= Time.s_time + 1e-6);
                if (due.Count == 0) return;
                Pending.RemoveAll(p => p.Value <= Time.s_time + 1e-6);
                foreach (var p in due) if (p.Key) DestroyNow(p.Key);
            }
        }

        /// Destroys every object not kept by DontDestroyOnLoad (a scene load).
        internal static void LoadScene() {
            foreach (var g in Objects.ToArray()) if (g && g.transform.parent == null && !g.m_keep) DestroyNow(g);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method) {
            if (routine == null || !owner) return null;
            if (!owner.gameObject.activeInHierarchy) {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_owner = owner, m_root = routine, m_method = method };
            c.m_stack.Push(routine);
            Coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(Predicate<Coroutine> which) {
            foreach (var c in Coroutines) if (which(c)) c.m_done = true;
        }

        /// Runs the coroutine until its next wait; a nested IEnumerator runs inside it.
        static void Step(Coroutine c) {
            while (!c.m_done) {
                var top = c.m_stack.Peek();
                bool more;
                try {
                    more = top.MoveNext();
                } catch (Exception e) {
                    Debug.LogException(e);
                    c.m_done = true;
                    return;
                }
                if (c.m_done) return;
                if (!more) {
                    c.m_stack.Pop();
                    if (c.m_stack.Count == 0) c.m_done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator e2) { c.m_stack.Push(e2); continue; }
                if (y is Coroutine k && k.m_done) continue;
                c.m_wait = y;
                c.m_frame = Time.s_frame + (InFrame ? 1 : 0);
                if (y is WaitForSeconds w) c.m_until = Time.s_time + w.m_seconds;
                return;
            }
        }

        static bool Ready(Coroutine c, bool endOfFrame) {
            if (endOfFrame) return c.m_wait is WaitForEndOfFrame;
            switch (c.m_wait) {
                case WaitForEndOfFrame _: return false;
                case Coroutine k: return k.m_done;
                case AsyncOperation op: return op.isDone;
                case WaitForSeconds _: return Time.s_frame >= c.m_frame && Time.s_time >= c.m_until - 1e-6;
                default: return Time.s_frame >= c.m_frame;
            }
        }

        internal static void Resume(bool endOfFrame) {
            foreach (var c in Coroutines.ToArray())
                if (!c.m_done && Ready(c, endOfFrame)) Step(c);
            Coroutines.RemoveAll(c => c.m_done);
        }
    }

    public class MonoBehaviour : Behaviour {
        /// Runs the routine up to its first yield now; the rest runs in later frames.
        public Coroutine StartCoroutine(IEnumerator routine) { return World.Start(this, routine, null); }
        public Coroutine StartCoroutine(string methodName, object value = null) {
            var m = World.FindMethod(GetType(), methodName, value == null ? 0 : 1) ?? World.FindMethod(GetType(), methodName, value == null ? 1 : 0);
            if (m == null) {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var args = m.GetParameters().Length == 0 ? new object[0] : new[] { value };
            return World.Start(this, (IEnumerator)m.Invoke(this, args), methodName);
        }
        public void StopCoroutine(IEnumerator routine) { World.Stop(c => c.m_owner == this && c.m_root == routine); }
        public void StopCoroutine(Coroutine routine) { World.Stop(c => c == routine); }
        public void StopCoroutine(string methodName) { World.Stop(c => c.m_owner == this && c.m_method == methodName); }
        public void StopAllCoroutines() { World.Stop(c => c.m_owner == this); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_root;
        internal string m_method;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal object m_wait;
        internal int m_frame;
        internal double m_until;
        internal bool m_done;
    }

    public sealed class WaitForSeconds : YieldInstruction {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// Waits while keepWaiting is true (an IEnumerator that yields null meanwhile).
    public abstract class CustomYieldInstruction : IEnumerator {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    /// A fixed step of 1/30 s per frame, so runs repeat exactly.
    public static class Time {
        const double Step = 1.0 / 30;
        internal static double s_time, s_real;
        internal static int s_frame;

        public static float time { get { return (float)s_time; } }
        public static float deltaTime { get { return (float)(Step * timeScale); } }
        /// <summary>
        /// It advances by the fixed step each frame, the same as game time but unscaled, while
        /// Unity reads it from the real clock.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)s_real; } }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get { return s_frame; } }

        internal static void Advance() { s_time += Step * timeScale; s_real += Step; s_frame++; }
        internal static void Reset() { s_time = s_real = 0; s_frame = 0; timeScale = 1f; }
    }

    /// Log to standard output (Log) and standard error (warnings, errors, exceptions).
    public static class Debug {
        /// <summary>
        /// It can be set and is false until set here, while in Unity it is read-only and true in
        /// the Editor and in development builds.
        /// </summary>
        public static bool isDebugBuild { get; set; }
        public static void Log(object message) { Console.Out.WriteLine(message); }
        /// <summary>
        /// The context is ignored here, while Unity uses it to link the message to that object in
        /// the Editor.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        /// Keeps the DontDestroyOnLoad objects and destroys the others (scenes hold nothing of their own).
        public static void LoadScene(string sceneName) { World.LoadScene(); }
    }
}
