/*
 * Base math model for two reel sets, each holding a table of reel probabilities, with overridable
 * bonus-symbol tests.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	public abstract class HydraColossalMathClassHD : PhantomMathModel
	{
		public HydraColossalMathClassHD()
		{
			// Outer arrays hold two sets, so GetReelProbsForSet accepts 0 or 1; inner tables start
			// null.
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}

		/// <summary>
		/// True if either hook accepts the ID; both default to false.
		/// </summary>
		public bool IsBonusSymbol(int iSymbolID)
		{
			if (!IsMainBonusSymbol(iSymbolID))
			{
				return IsColossalBonusSymbol(iSymbolID);
			}
			return true;
		}

		public abstract int[] GetScatterPayout(int iSymbolID);

		protected virtual bool IsMainBonusSymbol(int iSymbolID)
		{
			return false;
		}

		protected virtual bool IsColossalBonusSymbol(int iSymbolID)
		{
			return false;
		}
	}
}
