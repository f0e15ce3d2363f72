/*
 * Abstract slot math base that makes each subclass supply a gem bag prize list for a given mode
 * flag.
 */
namespace RENNOTIA.Foundation.Slot.GemHunter
{
    public abstract class GemHunterMathClass : WMSHHPMathClass
    {
        public abstract PhantomArrayList<int> GetShuffledListGemBagPrizes(bool bRedHotMode);
    }
}
