/*
 * Sets up the slot math for a five-reel game with two reel sets, main and free spins, loading each
 * set's reel probabilities and the symbol pay table from the math loader. InitMathVars sizes the
 * reel-set array and fixes the reel count, then hands off to the base setup. Free spins are
 * awarded from the bonus symbol count.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot;


namespace RENNOTIA.Foundation.Slot.Voodoo
{
    public class VoodooMathClass : PhantomMathModel
    {


        // ~~~~~~~~~~~~~~~~
        // Constructor
        // ~~~~~~~~~~~~~~~~
        public VoodooMathClass()
            : base()
        {
		
        }








        public override void InitMathVars()
        {
            // These are set before base.InitMathVars is called, so both are in place when the base
            // setup runs.
            iReelProbs = new int[VoodooSlotEnums.REEL_SET_COUNT][][];
            m_iNumberOfReels = 5;
            
            base.InitMathVars();
        }

        public int[][] GetReelProbsForSet(int iReelSetID)
        {
            // The set ID must be REEL_SET_MAIN or REEL_SET_FREE. Any other value throws
            // IndexOutOfRangeException.
            return iReelProbs[iReelSetID];
        }


        protected override void CreateReelProbs()
        {
            iReelProbs[VoodooSlotEnums.REEL_SET_MAIN] = mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[VoodooSlotEnums.REEL_SET_FREE] = mathLoader.GetReelProbs("Free");
        }

        public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
            // ~~~~~~~~~~~~~
            // Add all necessary Pay Symbol defines here
            // ~~~~~~~~~~~~~
            int[][] payArray = mathLoader.GetSymbolPayArray(0);
            
            // Pays come from pay table 0, one row per symbol ID, so payArray needs at least
            // SYMBOL_COUNT rows.
            for (int i = 0; i < VoodooSlotEnums.SYMBOL_COUNT; ++i)
                AddSymbolPay(i, payArray[i]);
            

            // ~~~~~~~~~~~~~~~~~~~~
            // Save off the pays for performance purposes
            // ~~~~~~~~~~~~~~~~~~~~
            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                for (int j = 0; j < m_iNumberOfReels; j++)
                {
                    // Caches each symbol's pay per reel into the caller's array, which must be at
                    // least MAX_SYMBOL_COUNT by m_iNumberOfReels (5).
                    slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
                }
            }
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            // Only exactly 3 bonus symbols give 10 free spins. Counts of 4 or 5 fall through and
            // return 0.
            switch (nBonusSymbols)
            {
                case 3:
                    return 10;
            }

            return 0;
        }


    }


}
