// Stand-in for the Unity engine: assets (TextAsset, textures, sprites, clips), Resources, AssetBundle, WWW and WWWForm.
//
// Resources.Load(path) reads EngineLoop.ResourcesPath/<path>.<any extension>.
// An asset bundle file is a zip archive whose entries are the assets, named by their path in the bundle
// with an extension ("Config/slots.json", "Icons/star.png"); Load(name) matches the entry's path or file
// name, with or without the extension, ignoring case.
// The asset type follows the request: TextAsset (text, bytes), Texture2D/Texture (blank, the size read
// from a PNG header), Sprite (over such a texture), AudioClip (silent, as long as a WAV file's sound); an Object request goes by the
// extension (.png/.jpg -> Texture2D, .wav/.ogg/.mp3 -> AudioClip, anything else -> TextAsset).
// A "<Name>.prefab.json" file is a prefab, found by "Name": a GameObject (or component) request gives its
// template (see Prefab.cs for the format).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine {
    public class TextAsset : Object {
        readonly byte[] m_bytes;
        string m_text;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_text = text ?? ""; m_bytes = Encoding.UTF8.GetBytes(m_text); }
        public TextAsset(byte[] bytes) { m_bytes = bytes ?? new byte[0]; }
        public byte[] bytes { get { return m_bytes; } }
        public string text { get { return m_text ?? (m_text = Asset.Decode(m_bytes)); } }
        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type) {
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            Serializer.Fill(o);
            World.Call(o, "Awake");
            World.Call(o, "OnEnable");
            return o;
        }
    }

    public class Texture : Object {
        public int width { get; set; }
        public int height { get; set; }
    }

    /// A blank texture: holds its size and the bytes it was loaded from.
    public sealed class Texture2D : Texture {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public byte[] rawData { get; private set; }

        /// Takes the size from a PNG header (other images keep the current size).
        public bool LoadImage(byte[] data) {
            rawData = data;
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return data != null && data.Length > 0;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
        public void Apply() { }
    }

    public sealed class Sprite : Object {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture ? texture.name : "" };
        }
    }

    /// A silent clip.
    public sealed class AudioClip : Object {
        public float length { get; set; }
    }

    static class Asset {
        internal static string Decode(byte[] b) {
            return b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? Encoding.UTF8.GetString(b, 3, b.Length - 3) : Encoding.UTF8.GetString(b);
        }

        const string PrefabExtension = ".prefab.json";

        /// The path without its extension (".prefab.json" counts as one).
        internal static string Strip(string path) {
            return path.Substring(0, path.Length - (path.EndsWith(PrefabExtension, StringComparison.OrdinalIgnoreCase) ? PrefabExtension.Length : Path.GetExtension(path).Length));
        }

        /// Makes the asset of the requested type from a file's bytes, or null when the type cannot come from a file;
        /// a prefab's references to other assets go to assets(name, type), by default Resources.Load.
        internal static Object Make(string file, Type type, Func<byte[]> read, Func<string, Type, Object> assets = null) {
            if (file.EndsWith(PrefabExtension, StringComparison.OrdinalIgnoreCase) && (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))) {
                var root = Prefab.Read(Path.GetFileName(Strip(file)), Decode(read()), assets ?? Resources.Load);
                return type == typeof(Object) || type == typeof(GameObject) ? root : root.GetComponent(type);
            }
            var ext = Path.GetExtension(file).ToLowerInvariant();
            if (type == typeof(Object))
                type = ext == ".png" || ext == ".jpg" || ext == ".jpeg" ? typeof(Texture2D) : ext == ".wav" || ext == ".ogg" || ext == ".mp3" ? typeof(AudioClip) : typeof(TextAsset);
            Object made;
            if (type == typeof(TextAsset)) made = new TextAsset(read());
            else if (type == typeof(Texture2D) || type == typeof(Texture)) made = Image(read());
            else if (type == typeof(Sprite)) { var t = Image(read()); made = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f)); }
            else if (type == typeof(AudioClip)) made = Clip(read());
            else return null;
            made.name = Path.GetFileNameWithoutExtension(file);
            return made;
        }

        /// A silent clip as long as a WAV file's sound (its data over its byte rate); other formats have no length.
        internal static AudioClip Clip(byte[] data) {
            var clip = new AudioClip();
            if (data.Length > 44 && Encoding.ASCII.GetString(data, 0, 4) == "RIFF")
                clip.length = (data.Length - 44) / (float)BitConverter.ToInt32(data, 28);
            return clip;
        }

        internal static Texture2D Image(byte[] data) {
            var t = new Texture2D(2, 2);
            t.LoadImage(data);
            return t;
        }
    }

    public class AsyncOperation : YieldInstruction {
        public bool isDone { get; internal set; } = true;
        public float progress { get { return isDone ? 1f : 0f; } }
        public int priority { get; set; }
    }

    public sealed class AssetBundleRequest : AsyncOperation {
        public Object asset { get; internal set; }
    }

    public static class Resources {
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type) {
            var dir = Path.Combine(EngineLoop.ResourcesPath, Path.GetDirectoryName(path) ?? "");
            var name = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            var file = Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault(f => Path.GetFileName(Asset.Strip(f)) == name || Path.GetFileName(f) == name);
            return file == null ? null : Asset.Make(file, type, () => File.ReadAllBytes(file));
        }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
        public static void UnloadAsset(Object assetToUnload) { }
    }

    /// A bundle read from a zip archive (see the top of this file).
    public sealed class AssetBundle : Object {
        readonly Dictionary<string, byte[]> m_entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        AssetBundle(Stream stream, string name) {
            this.name = name;
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Read))
                foreach (var e in zip.Entries)
                    if (e.Name.Length > 0) {
                        var ms = new MemoryStream();
                        using (var s = e.Open()) s.CopyTo(ms);
                        m_entries[e.FullName] = ms.ToArray();
                    }
        }

        /// The bundle in the file, or null when the file is missing or not a bundle.
        public static AssetBundle CreateFromFile(string path) {
            try {
                return File.Exists(path) ? new AssetBundle(File.OpenRead(path), Path.GetFileNameWithoutExtension(path)) : null;
            } catch (InvalidDataException) {
                return null;
            }
        }
        public static AssetBundle LoadFromFile(string path) { return CreateFromFile(path); }
        internal static AssetBundle LoadFromMemory(byte[] binary) {
            try {
                return new AssetBundle(new MemoryStream(binary), "");
            } catch (InvalidDataException) {
                return null;
            }
        }

        string Find(string name) {
            if (m_entries.ContainsKey(name)) return name;
            foreach (var key in m_entries.Keys.OrderBy(k => k, StringComparer.Ordinal)) {
                var bare = Asset.Strip(key);
                if (string.Equals(bare, name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileName(key), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileName(bare), name, StringComparison.OrdinalIgnoreCase)) return key;
            }
            return null;
        }

        public bool Contains(string name) { return Find(name) != null; }
        public Object Load(string name) { return Load(name, typeof(Object)); }
        public Object Load(string name, Type type) {
            var key = Find(name);
            return key == null ? null : Asset.Make(key, type, () => m_entries[key], Referenced);
        }
        /// An asset that a prefab in this bundle names: from this bundle, else from Resources.
        Object Referenced(string name, Type type) { return Load(name, type) ?? Resources.Load(name, type); }
        public Object[] LoadAll(Type type) {
            return m_entries.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(k => Asset.Make(k, type, () => m_entries[k], Referenced)).Where(o => o != null).ToArray();
        }
        public Object[] LoadAll() { return LoadAll(typeof(Object)); }
        public AssetBundleRequest LoadAsync(string name, Type type) { return new AssetBundleRequest { asset = Load(name, type) }; }

        /// Closes the bundle: it then compares equal to null.
        public void Unload(bool unloadAllLoadedObjects) {
            m_entries.Clear();
            m_destroyed = true;
        }
    }

    /// Form fields for a POST, url-encoded; the project adds none, so its body is empty.
    public class WWWForm {
        public Dictionary<string, string> headers {
            get { return new Dictionary<string, string> { ["Content-Type"] = "application/x-www-form-urlencoded" }; }
        }
        public byte[] data { get { return new byte[0]; } }
    }

    /// An HTTP GET/POST (HttpClient) or a file:// read, run off the main thread. So that runs repeat
    /// exactly, the next frame waits for the request and isDone turns true then (never between frames).
    public class WWW : CustomYieldInstruction, IDisposable {
        static readonly HttpClient s_client = new HttpClient();
        static readonly List<WWW> s_running = new List<WWW>();
        readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        readonly Task m_task;
        bool m_done;
        byte[] m_bytes = new byte[0];
        string m_error, m_text;
        Dictionary<string, string> m_headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        AssetBundle m_bundle;

        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) {
            this.url = url;
            lock (s_running) s_running.Add(this);
            m_task = Task.Run(() => Fetch(postData, headers));
        }

        async Task Fetch(byte[] post, Dictionary<string, string> headers) {
            try {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
                    m_bytes = File.ReadAllBytes(Uri.UnescapeDataString(url.Substring(7)));
                    return;
                }
                using (var request = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, url)) {
                    if (post != null) request.Content = new ByteArrayContent(post);
                    var sent = new Dictionary<string, string>(headers ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
                    if (post != null && !sent.ContainsKey("Content-Type")) sent["Content-Type"] = "application/x-www-form-urlencoded";
                    foreach (var h in sent)
                        if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    using (var response = await s_client.SendAsync(request, m_cancel.Token)) {
                        m_bytes = await response.Content.ReadAsByteArrayAsync();
                        var got = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                            ["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase
                        };
                        foreach (var h in response.Headers.Concat(response.Content.Headers)) got[h.Key] = string.Join(", ", h.Value);
                        m_headers = got;
                        if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            } catch (Exception e) {
                m_error = m_cancel.IsCancellationRequested ? "Aborted" : e.Message;
            }
        }

        /// Main thread, start of each frame: waits for the running requests and marks them done.
        internal static void Settle() {
            WWW[] running;
            lock (s_running) { running = s_running.ToArray(); s_running.Clear(); }
            foreach (var w in running) {
                try { w.m_task.Wait(); } catch (AggregateException) { }
                w.m_done = true;
            }
        }

        public string url { get; }
        public bool isDone { get { return m_done; } }
        public override bool keepWaiting { get { return !m_done; } }
        public float progress { get { return m_done ? 1f : 0f; } }
        public string error { get { return m_done ? m_error : null; } }
        public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
        public string text { get { return m_done ? m_text ?? (m_text = Asset.Decode(m_bytes)) : ""; } }
        public Dictionary<string, string> responseHeaders { get { return m_done ? m_headers : new Dictionary<string, string>(); } }
        public Texture2D texture { get { return Asset.Image(bytes); } }
        public AudioClip audioClip { get { return m_done ? new AudioClip() : null; } }
        public AssetBundle assetBundle { get { return m_done && m_error == null ? m_bundle ?? (m_bundle = AssetBundle.LoadFromMemory(m_bytes)) : null; } }

        /// Aborts a running request.
        public void Dispose() { if (!m_done) m_cancel.Cancel(); }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
    }
}

namespace UnityEngine.Networking {
    /// Keeps the namespace that files import.
    internal static class NamespaceMarker { }
}

namespace UnityEngine.SocialPlatforms {
    /// Keeps the namespace that files import.
    internal static class NamespaceMarker { }
}
