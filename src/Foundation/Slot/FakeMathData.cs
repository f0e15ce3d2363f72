using UnityEngine;

namespace RENNOTIA.Foundation.Slot{
	/// <summary>
	/// Placeholder reel and pay data for building and testing without real math tables.
	/// </summary>
	public static class FakeMathData{
		#region FAKE_REEL
		public static int[][] GetFakeReelProbs(int iNumberOfReels, int iNumOfStops, int iSymbolCount)
		{
			int reelIndex;
			int stopIndex;
			int[][] iReelSymProbs = new int[iNumberOfReels][];

			// One generator is shared by all reels, so the no-repeat draw carries over from reel
			// to reel rather than restarting per reel.
			RandomWithoutRepeat noRep = new RandomWithoutRepeat(0, iSymbolCount);

			//For each reel
			for (reelIndex = 0; reelIndex<iReelSymProbs.Length; reelIndex++)
			{
				// Size the reel by the larger of the stop count and the symbol count
				if(iNumOfStops > iSymbolCount)
				{
					iReelSymProbs[reelIndex] = new int[iNumOfStops];
				}
				else
				{
					iReelSymProbs[reelIndex] = new int[iSymbolCount];
				}
				//for each symbol position on this reel
				for (stopIndex=0; stopIndex<iReelSymProbs[reelIndex].Length; stopIndex++)
				{
					//determine the symbol type that goes at this position on the reel
					iReelSymProbs[reelIndex][stopIndex] = noRep.GetNextIndex();
				}
			}
			// Every reel has the same length, max(iNumOfStops, iSymbolCount); with 5 stops and 8
			// symbols each reel holds 8 entries.
			return iReelSymProbs;
		}
		#endregion
		
		#region FAKE_BONUS_PAYVALUE
		/// <summary>
		/// iSymbolType is ignored, so every symbol gets the same five-entry table.
		/// </summary>
		public static int[] GetFakeHydraPay(int iSymbolType)
		{
			int[] iPay = new int[]{ 0, 0, 10, 20, 100 }; //Payvalue for syms don't matter for fake generated.
			// A new array is built per call, so callers may change it freely.
			return iPay;
		}
		#endregion
	}
}
