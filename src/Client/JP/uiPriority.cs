namespace RENNOTIA.Client.JP { 
    /// <summary>
    /// Ordered from least to most visible.
    /// </summary>
    public enum uiPriority {
        None,           // Does not show anything on screen (or will be always overriden by a popup)
        Under2DGame,    // Shows up behind all popups and 3D games, but in front of 2D games
        Over2DGame,     // This goes behind all popups, but in front of 2D and 3D games
        All             // Leave the widget on EVERYTHING, even ontop of popups
    }
}
