/*
 * Declares a drawable object: its GameObject, Transform, visibility, screen size and sub-region
 * settings. Draw takes a nullable Vector2 position and a RenderTransform.
 */
using UnityEngine;

namespace RENNOTIA.Foundation {
    public interface IPhantomRenderable {
        GameObject GameObject { get; }
        Transform Transform { get; }
        bool Visible { get; set; }
        Vector2 ScreenSize { get; }
        GameRenderer.ScreenSettings.SubRegion SubRegionSettings { get; set; }
        void Draw(Vector2? pos, RenderTransform rt);
    }
}
