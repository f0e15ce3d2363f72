/*
 * Shared enums for assets, text wrapping, loading state and kind, MD5 start values, and sprite
 * animation actions and curves.
 */
namespace RENNOTIA.Foundation {
    public enum AssetType {
        Texture,
        Audio,
        Text,
        Wrapped,
    }

    public enum HorizontalWrapMode {
        Wrap,
        Overflow,
    }

    /// <summary>
    /// The two wrap enums differ in order: Overflow is 0 here but 1 in HorizontalWrapMode, so
    /// casting one to the other changes meaning.
    /// </summary>
    public enum VerticalWrapMode {
        Overflow,
        Truncate,
    }

    /// <summary>
    /// ILoadable.loadingState reports these values; Canceling and Canceled separate a cancel in
    /// progress from a finished one.
    /// </summary>
    public enum LoadingState {
        None,
        Loading,
        Canceling,
        Canceled,
        Loaded,
        Unloaded,
    }

    public enum LoadingType {
        None,
        LoadFromFile,
        LoadFromBundle,
    }

    /// <summary>
    /// The values are the standard MD5 initial state words in decimal; B and C exceed int.MaxValue
    /// (2147483647), which is why the enum is based on uint.
    /// </summary>
    public enum MD5InitializerConstant : uint {
        A = 1732584193u,
        B = 4023233417u,
        C = 2562383102u,
        D = 271733878u,
    }

    public enum PhantomSpriteInterpolationCurveTypes {
        NONE,
        EXPONENTIAL,
        SWAPPED_EXPONENTIAL,
    }

    /// <summary>
    /// No values are set, so members run from FADE = 0 to COLOR_SHIFT = 29, and inserting one
    /// renumbers all after it.
    /// </summary>
    public enum PhantomSpriteQueuedActionTypes {
        FADE,
        MOVE,
        TILE_MAP_ANIMATION,
        FLIP_ANIMATION_PLAYBACK,
        SET_VISIBLE,
        CROSS_FADE,
        SCALE,
        SCALE_X,
        SCALE_Y,
        ROTATE,
        ANIMATED_CLIP,
        START_ANIMATION,
        STOP_ANIMATION,
        HORIZONTAL_FLIP,
        VERTICAL_FLIP,
        SKEWED_PARABOLA,
        SKEWED_PARABOLA_HORIZONTAL,
        MOTION_BLUR,
        STATIC_BLUR,
        PLAY_SOUND,
        STOP_SOUND,
        FADE_IN_SOUND,
        FADE_OUT_SOUND,
        CHANGE_TEXT,
        CHANGE_TEXTURE,
        CHANGE_TILEMAP,
        CHANGE_ANIMATING_TILEMAP,
        DUMMY_ACTION,
        KILL_PARTICLES,
        COLOR_SHIFT,
    }

    public enum StretchMode {
        NONE,
        FILL_SCREEN,
    }
}
