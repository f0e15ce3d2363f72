/*
 * Abstract contract for WinterWolf math: subclasses supply base-game reel strips, free-spin reel
 * strips and the symbol paytable.
 */
using PhantomMath;

namespace RENNOTIA.Foundation.Slot.WinterWolf
{
    public abstract class WinterWolfMathClass : PhantomMathModel
    {
        public abstract void InitReelProbs( SlotReel[] slotReels );
        public abstract void InitFreeSpinReelProbs( SlotReel[] slotReels );
        public abstract void InitSymbolPays( int[,] symbolPays );
    }
}
