namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
    /// <summary>
    /// Model for Gorilla Chief HD.
    /// </summary>
    public class GorillaChiefHDMathModel : HydraPhantomMathModel
    {
        // Probabilities
        private const string STR_CONST_MAIN = "Main";

        // Free spin keys.
        private const string STR_CONST_NUM_FREE_SPINS = "NumFreeSpins";

        // Values keys.
        private const string STR_CONST_FS_MULTIPLIER = "FSMultiplier";

        // Weights keys.
        private const string STR_CONST_REVEAL_SYMBOL = "RevealSymbol";

        // Members
        private int iRevealSymbol;

        public GorillaChiefHDMathModel()
        {
            // One key per reel set: index 0 is REEL_SET_MAIN and index 1 is REEL_SET_FREE, and
            // both read the "Main" probabilities. The order of the Add calls sets the index.
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_MAIN);
            // Main play and free spins both read the free-spin count from the same "NumFreeSpins"
            // table.
            sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
            sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
            sValueKeys.Add(STR_CONST_FS_MULTIPLIER);
            sWeightKeys.Add(STR_CONST_REVEAL_SYMBOL);
        }

        /// <summary>
        /// Reset current game reel probs and anything else that's important.
        /// </summary>
        public override void ResetReelProbs(bool bDoingFreeSpins)
        {
            // The base reset runs first, then a new reveal symbol is drawn, so each reset gives a
            // fresh pick.
            base.ResetReelProbs(bDoingFreeSpins);

            // Natural pick.
            iRevealSymbol = GetWeightTable(STR_CONST_REVEAL_SYMBOL).GetRandomID();
        }

        /// <summary>
        /// Get the reveal symbol in the next spin.
        /// </summary>
        public int GetRevealSymbol()
        {
            // Holds the value drawn at the last ResetReelProbs call, and stays the same until the
            // next reset.
            return iRevealSymbol;
        }

        /// <summary>
        /// Get multiplier for free spins.
        /// </summary>
        public int GetFreeSpinMultiplier()
        {
            // Only the first entry of the "FSMultiplier" list is used.
            return GetArrayListValueAt(STR_CONST_FS_MULTIPLIER, 0);
        }
    }
}
