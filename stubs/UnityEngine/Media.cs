// Stand-in for the Unity engine: drawing, audio and animation types that hold their values and draw or play nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public enum CameraClearFlags { Skybox = 1, SolidColor, Depth, Nothing }

    public sealed class Camera : Behaviour {
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool isOrthoGraphic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
    }
}

namespace UnityEngine {
    public sealed class Shader : Object {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object {
        public Material(Shader shader) { this.shader = shader; name = shader ? shader.name : ""; }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class Mesh : Object {
        Vector3[] m_vertices = new Vector3[0];
        public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = (Vector3[])value.Clone(); } }
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get; set; } = new int[0];
        public int vertexCount { get { return m_vertices.Length; } }
        public void Clear() { m_vertices = new Vector3[0]; uv = new Vector2[0]; colors32 = new Color32[0]; triangles = new int[0]; }
    }

    public class Renderer : Component {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
    }

    public struct LayerMask {
        /// Layer names are not known to the stand-in: like Unity for a name with no layer, it answers -1.
        public static int NameToLayer(string layerName) { return -1; }
    }

    /// Holds the clip and flags; a clip plays for its length (a placeholder clip has none) or until Stop when looping.
    public sealed class AudioSource : Behaviour {
        double m_start = double.NaN;
        [field: SerializeField] public AudioClip clip { get; set; }
        [field: SerializeField] public float volume { get; set; } = 1f;
        [field: SerializeField] public bool mute { get; set; }
        [field: SerializeField] public bool loop { get; set; }
        [field: SerializeField] public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get { return !double.IsNaN(m_start) && clip && (loop || Time.s_time - m_start < clip.length); } }
        public float time { get { return double.IsNaN(m_start) ? 0f : (float)(Time.s_time - m_start); } }
        public void Play() { m_start = Time.s_time; }
        public void Stop() { m_start = double.NaN; }
        public void Pause() { Stop(); }
        void Awake() { if (playOnAwake && clip) Play(); }
    }

    public sealed class AudioListener : Behaviour {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public struct AnimatorStateInfo {
        internal string m_name;
        public bool IsName(string name) { return m_name == name || m_name != null && m_name.EndsWith("." + name); }
        public int shortNameHash { get { return Animator.StringToHash(m_name ?? ""); } }
        public float normalizedTime { get; internal set; }
    }

    /// Holds the parameters and the state set by Play. The only transitions are the saved "Trigger>State" jumps
    /// (from a prefab): such a trigger enters its state at once; other triggers stay set until reset. Enabling the
    /// animator enters its saved default state, if any. A state's saved clip plays while the animator is enabled:
    /// at each event's time in the state, the event's method is sent to the animator's object (SendMessage); a
    /// looping clip repeats its events every length.
    public sealed class Animator : Behaviour {
        readonly Dictionary<int, object> m_params = new Dictionary<int, object>();
        [SerializeField] string[] m_Transitions = new string[0];
        [SerializeField] string m_DefaultState;
        [SerializeField] Clip[] m_Clips = new Clip[0];
        string m_state;
        float m_time;
        public float speed { get; set; } = 1f;

        [Serializable] sealed class Clip { public string state; public float length; public bool loop; public ClipEvent[] events = new ClipEvent[0]; }
        [Serializable] sealed class ClipEvent { public float time; public string functionName; }

        void OnEnable() { if (!string.IsNullOrEmpty(m_DefaultState)) Enter(m_DefaultState); }
        void Enter(string state) {
            m_state = state;
            m_time = 0;
            if (m_Clips.Length > 0 && !World.Animators.Contains(this)) World.Animators.Add(this);
        }

        /// One frame of the state's clip: sends the events whose times it passes, until one of them changes the state.
        internal void Advance() {
            var clip = Array.Find(m_Clips, c => c.state == m_state);
            if (clip == null) return;
            float from = m_time, to = m_time += Time.deltaTime * speed;
            int last = clip.loop && clip.length > 0 ? (int)(to / clip.length) : 0;
            for (int n = clip.loop && clip.length > 0 ? (int)(from / clip.length) : 0; n <= last; n++)
                foreach (var e in clip.events) {
                    float t = e.time + n * clip.length;
                    if (t < from || t >= to) continue;
                    gameObject.SendMessage(e.functionName);
                    if (m_time != to || !m_on) return;
                }
        }

        /// A stable hash of the name (FNV-1a).
        public static int StringToHash(string name) {
            unchecked {
                int h = (int)2166136261;
                foreach (var c in name) h = (h ^ c) * 16777619;
                return h;
            }
        }
        T Get<T>(int id) { return m_params.TryGetValue(id, out var v) && v is T t ? t : default(T); }
        public void SetTrigger(string name) {
            var jump = Array.Find(m_Transitions, t => t.StartsWith(name + ">", StringComparison.Ordinal));
            if (jump == null) m_params[StringToHash(name)] = true;
            else Enter(jump.Substring(name.Length + 1));
        }
        public void SetBool(string name, bool value) { m_params[StringToHash(name)] = value; }
        public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
        public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
        public void SetInteger(int id, int value) { m_params[id] = value; }
        public void SetFloat(string name, float value) { m_params[StringToHash(name)] = value; }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) { Enter(stateName); }
        public void StopPlayback() { }
        public bool IsInTransition(int layerIndex) { return false; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { m_name = m_state }; }
    }
}
