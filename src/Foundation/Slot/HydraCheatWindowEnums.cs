namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Each group numbers from zero without gaps, so its values can index arrays sized by that
    /// group's COUNT.
    /// </summary>
    public class HydraCheatWindowEnums
    {
        // Windows enums

        /** Base cheat window */
        public const int CHEAT_BaseWindow = 0;
        /** The cheat window used to display symbol stops */
        public const int CHEAT_HistoryWindow = 1;
        /** The cheat window for the base window toggle button to show reel stops */
        public const int CHEAT_ShowReelStopToggle = 2;
        /** Cheat window that shows the toggle for the free spin cheat */
        public const int CHEAT_FreeSpinPauseToggle = 3;
        /** Cheat window that lets you repeat the last spin. */
        public const int CHEAT_RepeatLastSpin = 4;

        /// <summary>
        /// One past the last window index (4 + 1). A window added without raising this falls
        /// outside arrays sized by the count.
        /// </summary>
        public const int CHEAT_COUNT = 5;

        // Buttons enums

        public const int BUTTON_RepeatLastSpin = 0;
        public const int BUTTON_ShowReelStops = 1;
        public const int BUTTON_FreeSpinPause = 2;
        public const int BUTTON_ShowSpinHistory = 3;
        public const int BUTTON_EnableSpinHistory = 4;
        public const int BUTTON_StartFreeSpins = 5;

        public const int BUTTON_COUNT = 6;

        // Rect enums

        /** Button in upper left corner */
        public const int RECT_ButtonUpperLeft = 0;
        /** Button in the upper right corner */
        public const int RECT_ButtonUpperRight = 1;
        /** Specification for window in a Mid position. */
        public const int RECT_WindowMid = 2;
        /** The location of the history window */
        public const int RECT_HistoryWindowMid = 3;
        public const int RECT_HistoryTextLineOne = 4;
        /** Location for the button that invokes the cheat window */
        public const int RECT_ActivateWindowButton = 5;
        /** Location of the button that hides all the cheat windows and buttons. */
        public const int RECT_HideCheatsButton = 6;

        public const int RECT_SlotCheatUpperLeft = 7;
        public const int RECT_SlotCheatUpperRight = 8;

        public const int RECT_ButtonDistance = 9;
        public const int RECT_HistoryDistance = 10;

        /// <summary>
        /// Must stay one past the highest RECT_ index (10 + 1 = 11) so an array sized by it holds
        /// every rect. Raise it when adding one.
        /// </summary>
        public const int RECT_COUNT = 11;
    }
}
