/*
 * Holds the LuauLoot math shared by its payout variants. It registers the pay table and copies it
 * into the caller's array. On each free spin it rebuilds the free-spin reel probabilities: it
 * draws one reel pair from a weight table, zeroes both of those reels and copies the rest from the
 * "Free" master table. A subclass must create pwtDoubleFullReelWilds in InitWeightTables before
 * the first free spin. Base-game spins go straight to the parent class.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.LuauLoot
{
	public abstract class LuauLootMathClass : HydraGPlusMathClass
	{
        protected const int NUM_REELS = 5;
        
        /// <summary>
        /// Maps each DFRW_ pair ID to a weight. It stays null here and is built by subclasses.
        /// </summary>
        protected PhantomWeightTable pwtDoubleFullReelWilds;

        protected LuauLootMathClass()
        {

        }


		public override void InitSymbolPays(int[][] slotGameSymbolPays) 
		{

            // Each array has five entries and the first two are zero, so only the third to fifth
            // positions pay. Bonus pays nothing at any position.
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_WILD, new int[] { 0, 0, 100, 750, 2500 });		    /* Wild      */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_SURFER, new int[] { 0, 0, 50, 250, 750 });           /* Surfer    */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_HULAGIRL, new int[] { 0, 0, 50, 250, 750 });         /* HulaGirl  */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_LEI, new int[] { 0, 0, 25, 100, 500 });              /* Lei       */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_PARROTS, new int[] { 0, 0, 25, 100, 400 });          /* Parrots   */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_TIKI, new int[] { 0, 0, 25, 75, 250 });              /* Tiki      */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_COCONUT, new int[] { 0, 0, 5, 25, 125 });            /* Coconut   */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_SHELL, new int[] { 0, 0, 5, 25, 100 });              /* Shell     */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_MANGO, new int[] { 0, 0, 5, 20, 100 });              /* Mango     */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_PINEAPPLE, new int[] { 0, 0, 5, 20, 100 });          /* Pineapple */
            AddSymbolPay((int)LuauLootSlotEnums.SYMBOL_BONUS, new int[] { 0, 0, 0, 0, 0 });                 /* Bonus     */

			// Fills the caller's table for every symbol ID below MAX_SYMBOL_COUNT and every reel
			// below m_iNumberOfReels, so slotGameSymbolPays must already have at least those
			// dimensions.
			for( int i = 0; i < MAX_SYMBOL_COUNT; i++ )
			{
				for( int j = 0; j < m_iNumberOfReels; j++ )
				{
					slotGameSymbolPays[i][j] = this.GetSymbolPay(i,j);
				}
			}
		}

        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
            if (bDoingFreeSpins)
            {
                // Every entry of the FREE_SPIN table within the master table's dimensions is
                // rewritten below, either to zero or to the master value, so the result depends on
                // this spin's draw.
                int[][] iMasterProbs = mathLoader.GetReelProbs("Free");

                int i;
                int j;
                // Example: drawing DFRW_TWO_FIVE gives first reel 1 and second reel 4
                // (zero-based). Reels 1 and 4 are zeroed, and reels 0, 2 and 3 keep the master
                // values.
                int iWildReelConfig = pwtDoubleFullReelWilds.GetRandomID();
                int iFirstWildReel = GetFirstWildReel(iWildReelConfig);
                int iSecondWildReel = GetSecondWildReel(iWildReelConfig);

                for (i = 0; i < iMasterProbs.Length; i++)
                {
                    for (j = 0; j < iMasterProbs[i].Length; j++)
                    {
                        // For an unknown ID both helpers return -1, which no index matches, so
                        // every reel then copies the master table unchanged.
                        if (i == iFirstWildReel || i == iSecondWildReel)
                        {
                            iReelProbs[(int)RESULT_REELPROBS.FREE_SPIN][i][j] = 0;
                        }
                        else
                        {
                            iReelProbs[(int)RESULT_REELPROBS.FREE_SPIN][i][j] = iMasterProbs[i][j];
                        }
                    }
                }
            }
            else
            {
                base.SetReelProbs(bDoingFreeSpins);
            }
        }

        /// <summary>
        /// Converts a pair ID to the zero-based index of its lower reel; for example,
        /// DFRW_THREE_FIVE gives 2.
        /// </summary>
        protected int GetFirstWildReel(int iWildConfig)
        {
            switch (iWildConfig)
            {
                case (int)LuauLootSlotEnums.DFRW_ONE_TWO:
                case (int)LuauLootSlotEnums.DFRW_ONE_THREE:
                case (int)LuauLootSlotEnums.DFRW_ONE_FOUR:
                case (int)LuauLootSlotEnums.DFRW_ONE_FIVE:
                    return 0;
                case (int)LuauLootSlotEnums.DFRW_TWO_THREE:
                case (int)LuauLootSlotEnums.DFRW_TWO_FOUR:
                case (int)LuauLootSlotEnums.DFRW_TWO_FIVE:
                    return 1;
                case (int)LuauLootSlotEnums.DFRW_THREE_FOUR:
                case (int)LuauLootSlotEnums.DFRW_THREE_FIVE:
                    return 2;
                case (int)LuauLootSlotEnums.DFRW_FOUR_FIVE:
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the higher reel of the pair, zero-based; every pair ending in five gives 4.
        /// </summary>
        protected int GetSecondWildReel(int iWildConfig)
        {
            switch (iWildConfig)
            {
                case (int)LuauLootSlotEnums.DFRW_ONE_TWO:
                    return 1;
                case (int)LuauLootSlotEnums.DFRW_ONE_THREE:
                case (int)LuauLootSlotEnums.DFRW_TWO_THREE:
                    return 2;
                case (int)LuauLootSlotEnums.DFRW_ONE_FOUR:
                case (int)LuauLootSlotEnums.DFRW_TWO_FOUR:
                case (int)LuauLootSlotEnums.DFRW_THREE_FOUR:
                    return 3;
                case (int)LuauLootSlotEnums.DFRW_ONE_FIVE:
                case (int)LuauLootSlotEnums.DFRW_TWO_FIVE:
                case (int)LuauLootSlotEnums.DFRW_THREE_FIVE:
                case (int)LuauLootSlotEnums.DFRW_FOUR_FIVE:
                    return 4;
                default:
                    return -1;
            }
        }
    }
}
