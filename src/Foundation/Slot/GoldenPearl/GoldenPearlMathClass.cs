using UnityEngine;

namespace RENNOTIA.Foundation.Slot.GoldenPearl
{
    /// <summary>
    /// A special math model that has references to all possible probability data sets
    /// in it so that we can choose a different set depending on the spin type.
    /// </summary>
    public abstract class GoldenPearlMathClass : PhantomMathModel
    {
        /// <summary>
        /// Each of these sets the odds on the given reels for one spin type, so the caller can
        /// switch sets per spin.
        /// </summary>
        public abstract void InitReelProbs(SlotReel[] slotReels);
        public abstract void InitNormalCascadeReelProbs(SlotReel[] slotReels);
        public abstract void InitFreeSpinCascadeReelProbs(SlotReel[] slotReels);
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);

        public abstract void InitSymbolPays(int[,] symbolPays);

        public abstract bool DoSurpriseBonus();

        /// <summary>
        /// The initial and retrigger counts are separate, so a retrigger can award a different
        /// number of free spins.
        /// </summary>
        public abstract int GetNumberOfInitialFreeSpins();

        public abstract int GetNumberOfRetriggerFreeSpins();
    }
}
