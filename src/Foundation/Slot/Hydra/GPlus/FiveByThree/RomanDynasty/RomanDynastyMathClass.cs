/*
 * Base math model shared by the Roman Dynasty payout variants: it registers one five-entry pay
 * array per symbol id and then copies the table into the caller's array.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.RomanDynasty
{
    public abstract class RomanDynastyMathClass : HydraGPlusMathClass
    {
        protected const int NUM_REELS = 5;

        protected RomanDynastyMathClass() {}

        public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
			AddSymbolPay(1, new int[] {0, 6, 50, 500, 20000});
			AddSymbolPay(2, new int[] {0, 4, 40, 150, 500});
            AddSymbolPay(3, new int[] {0, 4, 30, 100, 400});
			AddSymbolPay(4, new int[] {0, 0, 25, 75, 300});
			AddSymbolPay(5, new int[] {0, 0, 25, 75, 300});
			AddSymbolPay(6, new int[] {0, 0, 25, 75, 300});
			AddSymbolPay(7, new int[] {0, 0, 10, 50, 200});
			AddSymbolPay(8, new int[] {0, 0, 10, 50, 200});
			AddSymbolPay(9, new int[] {0, 0, 5, 25, 125});
			// Wild (0) pays the same as symbol 1; bonus (10) is registered with all zeros, so it
			// never pays as a line symbol.
			AddSymbolPay(0, new int[] {0, 6, 50, 500, 20000});
			AddSymbolPay(10, new int[] {0, 0, 0, 0, 0});
			
            // Writes slotGameSymbolPays[j][k] for every j below MAX_SYMBOL_COUNT and k below
            // m_iNumberOfReels, so the caller's rows must be at least that long.
            for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
            {
                for (int k = 0; k < m_iNumberOfReels; k++)
                {
                    slotGameSymbolPays[j][k] = GetSymbolPay(j, k);
                }
            }
        }
    }
}
