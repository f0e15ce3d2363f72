// Stand-in for the Unity engine: Input, Screen, Application, PlayerPrefs and SystemInfo, with state the host sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
    public enum KeyCode {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
        KeypadPlus = 270, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12
    }

    /// Input as the host sets it: a key or button pressed or released counts as down/up for the next frame only.
    public static class Input {
        static readonly HashSet<KeyCode> s_keys = new HashSet<KeyCode>(), s_keysDown = new HashSet<KeyCode>(), s_keysUp = new HashSet<KeyCode>();
        static readonly HashSet<int> s_buttons = new HashSet<int>(), s_buttonsDown = new HashSet<int>(), s_buttonsUp = new HashSet<int>();
        static int s_touchCount;

        public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_keysUp.Contains(key); }
        public static bool GetMouseButtonUp(int button) { return s_buttonsUp.Contains(button); }
        public static bool GetMouseButton(int button) { return s_buttons.Contains(button); }
        /// In pixels from the bottom-left corner; the host sets it.
        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get { return s_touchCount; } }

        /// Host: presses (true) or releases (false) a key.
        public static void SetKey(KeyCode key, bool pressed) { Set(s_keys, s_keysDown, s_keysUp, key, pressed); }
        /// Host: presses (true) or releases (false) a mouse button.
        public static void SetMouseButton(int button, bool pressed) { Set(s_buttons, s_buttonsDown, s_buttonsUp, button, pressed); }
        /// Host: the number of fingers on the screen in the coming frames.
        public static void SetTouches(int count) { s_touchCount = count; }

        static void Set<T>(HashSet<T> held, HashSet<T> down, HashSet<T> up, T key, bool pressed) {
            if (pressed ? held.Add(key) : held.Remove(key)) (pressed ? down : up).Add(key);
        }
        internal static void EndFrame() { s_keysDown.Clear(); s_keysUp.Clear(); s_buttonsDown.Clear(); s_buttonsUp.Clear(); }
        internal static void Reset() { EndFrame(); s_keys.Clear(); s_buttons.Clear(); s_touchCount = 0; mousePosition = new Vector3(); }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class SleepTimeout {
        public const int NeverSleep = -1, SystemSetting = -2;
    }

    /// Screen values the host may set; 1280x720 by default.
    public static class Screen {
        /// <summary>
        /// Unity's width and height are read-only and report the actual window. Here they have
        /// setters, so the host decides the values.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 96;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, WebGLPlayer, WP8Player }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    /// Paths under EngineLoop.DataPath (created when asked for); Quit and OpenURL only log.
    public static class Application {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// This stub always answers false, while Unity answers true when running inside its editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string version { get; set; } = "1.0";
        public static string persistentDataPath { get { return Dir("persistent"); } }
        public static string temporaryCachePath { get { return Dir("cache"); } }
        public static string dataPath { get { return Dir("data"); } }
        public static string streamingAssetsPath { get { return Dir(Path.Combine("data", "StreamingAssets")); } }
        public static bool quitRequested { get; private set; }

        static string Dir(string name) {
            var path = Path.Combine(EngineLoop.DataPath, name);
            Directory.CreateDirectory(path);
            return path;
        }
        /// <summary>
        /// Unity closes the player on Quit. Here the process keeps running: besides the log, Quit
        /// only sets quitRequested, which stays true from then on.
        /// </summary>
        public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
    }

    /// Player preferences kept in memory.
    public static class PlayerPrefs {
        static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();
        public static void DeleteKey(string key) { s_values.Remove(key); }
        public static void DeleteAll() { s_values.Clear(); }
        /// <summary>
        /// Save does nothing here, so the values exist only while the process runs, unlike Unity,
        /// where Save writes the preferences to disk.
        /// </summary>
        public static void Save() { }
        public static void SetInt(string key, int value) { s_values[key] = value; }
        public static void SetFloat(string key, float value) { s_values[key] = value; }
        public static void SetString(string key, string value) { s_values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return s_values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return s_values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return s_values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
    }

    public static class SystemInfo {
        /// This machine's id: a hash of its name, the same on every run here.
        public static string deviceUniqueIdentifier { get; set; } = new Guid(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))).ToString("N");
        public static string deviceModel { get; set; } = "Stand-in";
        public static int maxTextureSize { get; set; } = 4096;
    }
}
