namespace RENNOTIA.Foundation.Slot {
    /// <summary>
    /// A reel strip and where it stopped. The rows shown are the symbols after the stop. A spin
    /// starts at a time, runs for its duration (milliseconds) and lands on the stop it was given.
    /// </summary>
    public class SlotReel {
        public int[] iReelStrip;
        public int iFinalReelStop;
        public bool bAlwaysAdjustWhenStopping;
        public bool bDoingReelSlowDown;

        private bool bSpinning;
        private float fLandTime;
        // Rows 0 to 5: the row above, up to four rows shown and the row below.
        private SymbolStates[] symbolStates = new SymbolStates[6];

        /// <summary>
        /// The symbol position places after the final stop, wrapping round the strip.
        /// </summary>
        public int GetReelSymbol(int position) {
            return iReelStrip[(iFinalReelStop + position) % iReelStrip.Length];
        }

        /// <summary>
        /// Takes the first length symbols of strip; the stop is kept on the new strip.
        /// </summary>
        public void InitReelStrip(int[] strip, int length) {
            iReelStrip = new int[length];
            System.Array.Copy(strip, iReelStrip, length);
            iFinalReelStop %= length;
        }

        public int GetNumberOfStops() {
            return iReelStrip.Length;
        }

        public void SetReelPosition(int stop) {
            iFinalReelStop = stop % iReelStrip.Length;
            bSpinning = false;
        }

        public void SpinReel(float startTimeMS, float durationMS, int stop, ReelSpinDirections direction) {
            iFinalReelStop = stop % iReelStrip.Length;
            fLandTime = startTimeMS + durationMS;
            bSpinning = true;
            SetAllSymbolsState(SymbolStates.IDLE);
        }

        public bool IsSpinning() {
            return bSpinning;
        }

        /// <summary>
        /// True in the update where the reel lands.
        /// </summary>
        public bool Update(float nowMS) {
            if (bSpinning && nowMS >= fLandTime) {
                bSpinning = false;
                return true;
            }
            return false;
        }

        public void SetAllSymbolsState(SymbolStates state) {
            for (int row = 0; row < symbolStates.Length; row++) {
                symbolStates[row] = state;
            }
        }

        public void SetSymbolToAnimate(int row) {
            symbolStates[row] = SymbolStates.ANIMATING;
        }

        public void SetSymbolInvisible(int row) {
            symbolStates[row] = SymbolStates.INVISIBLE;
        }

        public SymbolStates GetSymbolState(int row) {
            return symbolStates[row];
        }

        /// <summary>
        /// A copy of the strip and its stop, as saved reels keep them.
        /// </summary>
        public SlotReel Clone() {
            SlotReel reel = new SlotReel();
            reel.iReelStrip = (int[])iReelStrip.Clone();
            reel.iFinalReelStop = iFinalReelStop;
            return reel;
        }
    }
}
