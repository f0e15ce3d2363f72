/*
 * Abstract math model that a concrete game must implement: it fills reel and free-spin reel
 * probabilities and symbol pays, and picks multipliers and revealed symbols.
 */
namespace RENNOTIA.Foundation.Slot.ExoticTreasures
{
    public abstract class ExoticTreasuresMathClass : PhantomMathModel
    {
        public abstract void InitReelProbs(SlotReel[] slotReels);
        public abstract void InitSymbolPays(int[,] symbolPays);
        public abstract int GetFreeSpinMultiplier();
        public abstract int GetSymbolToReveal();
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
    }
}
