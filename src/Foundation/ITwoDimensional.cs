/*
 * Declares a view width and height, both floats.
 */
namespace RENNOTIA.Foundation {
    public interface ITwoDimensional {
        float viewWidth { get; }
        float viewHeight { get; }
    }
}
