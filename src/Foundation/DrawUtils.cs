using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Holds the one GameRenderer that drawing code reaches statically, and forwards the clip-rect
    /// calls to it. SetGameRenderer must run before any other call.
    /// </summary>
    public static class DrawUtils
    {
        private static GameRenderer gameRenderer;

        public static void SetGameRenderer(GameRenderer renderer)
        {
            gameRenderer = renderer;
        }

        public static GameRenderer GetGameRenderer()
        {
            return gameRenderer;
        }

        public static void SetClipRect(PhantomRect r)
        {
            gameRenderer.SetClipRect(r);
        }

        public static PhantomRect GetClipRect()
        {
            return gameRenderer.GetClipRect();
        }

        public static void UnSetClipRect()
        {
            gameRenderer.UnSetClipRect();
        }

        public static void StartRender()
        {
            gameRenderer.StartRender();
        }

        /// <summary>
        /// Width over height of the screen drawn to.
        /// </summary>
        public static float GetAspectRatio()
        {
            return (float)Screen.width / (float)Screen.height;
        }
    }
}
