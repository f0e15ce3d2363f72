/*
 * Loads the "Main", "Free" and "Overlay" reel tables from mathLoader and copies them into per-mode
 * jagged arrays, where index 0 holds the base game and 1 holds free spins. SetupReelStrips either
 * allocates those arrays and fills them, or refills arrays that already exist.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.CreatureCollection
{
    public class CreatureCollection96Percent : CreatureCollectionMathClass
    {
        private int[][] GetTempBaseReelStrips()
		{
			int[][] reelStrips = mathLoader.GetReelProbs("Main");
			
			return reelStrips;
			
		}
		
		private int[][] GetTempFreeReelStrips()
		{
			int[][] reelStrips = mathLoader.GetReelProbs("Free");
			
			return reelStrips;
			
		}

        private delegate int[][] GetReelStrip();
		
		/// <summary>
		/// Id 1 picks the free-spin strips; 0 and every other id fall back to the base strips.
		/// </summary>
		private GetReelStrip GetReelStripFunctionWithID(int id)
		{
			switch(id)
			{
			case 1:
				return GetTempFreeReelStrips;
			case 0:
				return GetTempBaseReelStrips;
			default:
				return GetTempBaseReelStrips;
			}
			
		}
		
		private int[][] GetTempBaseOverlayReelStrips()
		{
			int[][] reelStrips = mathLoader.GetReelProbs("Overlay");			
			return reelStrips;
			
		}

        protected override void SetupReelStrips(bool bCreateReelStrip, bool bFreeSpins)
        {
            int[][] tmpBaseReelStrips = bFreeSpins ? GetTempFreeReelStrips() : GetTempBaseReelStrips();
            int[][] tmpOverlayReelStrips = GetTempBaseOverlayReelStrips();
            int i;
            int j;
            int isFree = bFreeSpins ? 1 : 0;

            // When false, the arrays for this mode must already be allocated with room for the
            // loaded data, since the loops below write into them directly.
            if (bCreateReelStrip)
            {
                // Outer arrays take their size from m_iNumberOfReels, but the loops run over the
                // loaded tables, so no table may hold more reels than that.
                iReelProbs[isFree] = new int[m_iNumberOfReels][];
                iOverlayReelProbs[isFree] = new int[m_iNumberOfReels][];
                iCombinedReelProbs[isFree] = new int[m_iNumberOfReels][];
            }

            for (i = 0; i < tmpBaseReelStrips.Length; i++)
            {
                if (bCreateReelStrip)
                {
                    iReelProbs[isFree][i] = new int[tmpBaseReelStrips[i].Length];
                }
                for (j = 0; j < tmpBaseReelStrips[i].Length; j++)
                {
                    iReelProbs[isFree][i][j] = tmpBaseReelStrips[i][j];
                }
            }
            // Combined arrays are only sized here, to the overlay lengths; this method never fills
            // them.
            for (i = 0; i < tmpOverlayReelStrips.Length; i++)
            {
                if (bCreateReelStrip)
                {
                    iOverlayReelProbs[isFree][i] = new int[tmpOverlayReelStrips[i].Length];
                    iCombinedReelProbs[isFree][i] = new int[tmpOverlayReelStrips[i].Length];
                }
                if (isFree == 0)
                {
                    for (j = 0; j < tmpOverlayReelStrips[i].Length; j++)
                    {
                        iOverlayReelProbs[isFree][i][j] = tmpOverlayReelStrips[i][j];
                    }
                }
                else
                {
                    // In free spins the loaded overlay values are ignored, and every slot gets 21,
                    // with each reel still sized by the "Overlay" table.
                    for (j = 0; j < tmpOverlayReelStrips[i].Length; j++)
                    {
                        iOverlayReelProbs[isFree][i][j] = 21;
                    }
                }
            }
        }
    }
}
