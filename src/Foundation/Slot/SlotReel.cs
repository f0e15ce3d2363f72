namespace RENNOTIA.Foundation.Slot {
    /// <summary>
    /// A reel strip and where it stopped. The rows shown are the symbols after the stop.
    /// </summary>
    public class SlotReel {
        public int[] iReelStrip;
        public int iFinalReelStop;

        /// <summary>
        /// The symbol position places after the final stop, wrapping round the strip.
        /// </summary>
        public int GetReelSymbol(int position) {
            return iReelStrip[(iFinalReelStop + position) % iReelStrip.Length];
        }
    }
}
