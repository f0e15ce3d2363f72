// Stand-in for the Unity engine: immediate-mode GUI calls, which draw nothing and return their inputs.
namespace UnityEngine {
    public class GUIContent {
        public GUIContent(string text) { this.text = text; }
        public string text { get; set; }
    }
    public sealed class GUILayoutOption { }
    public class GUIStyle { }

    public class GUI {
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public delegate void WindowFunction(int id);
        /// <summary>
        /// The window function is never called here, while Unity calls it to draw the window's
        /// contents.
        /// </summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
        public static void DragWindow() { }
    }

    public class GUILayout {
        public static void Label(string text, params GUILayoutOption[] options) { }
        /// <summary>
        /// Never true here, while Unity returns true when the button is clicked.
        /// </summary>
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) { return selected; }
        public static int SelectionGrid(int selected, GUIContent[] content, int xCount, params GUILayoutOption[] options) { return selected; }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void FlexibleSpace() { }
        public static GUILayoutOption MinHeight(float minHeight) { return new GUILayoutOption(); }
    }
}
