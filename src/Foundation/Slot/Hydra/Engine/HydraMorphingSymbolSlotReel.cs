namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A symbol that stays on a strip stop for some spins, showing one symbol a spin, and is gone
	/// (active symbol -1) once its spins are used.
	/// </summary>
	public class HydraMorphingSymbol
	{
		private int[] iSymbols;
		private int iSpins;

		public HydraMorphingSymbol(int[] symbols)
		{
			iSymbols = symbols;
		}

		public void IncrementSpins()
		{
			iSpins++;
		}

		public int GetActiveSymbol()
		{
			return iSpins < iSymbols.Length ? iSymbols[iSpins] : -1;
		}

		public int GetRemainingSpinCount()
		{
			return iSpins < iSymbols.Length ? iSymbols.Length - iSpins : 0;
		}
	}

	/// <summary>
	/// A reel whose strip stops can each hold a morphing symbol.
	/// </summary>
	public class HydraMorphingSymbolSlotReel : HydraSlotReel
	{
		private HydraMorphingSymbol[] pMorphingReelStrip;

		public HydraMorphingSymbolSlotReel(int reelIndex, HydraSymbol[] symbols, int[] reelStrip, int visibleRows, PhantomRect clipRect)
			: base(reelIndex, symbols, reelStrip, visibleRows, clipRect)
		{
			pMorphingReelStrip = new HydraMorphingSymbol[reelStrip.Length];
		}

		public HydraMorphingSymbol[] GetMorphingReelStrip()
		{
			return pMorphingReelStrip;
		}

		public HydraMorphingSymbol GetMorphingSymbolOnRow(int row)
		{
			return pMorphingReelStrip[((GetReelPositionWithOffset(row) % iMaxReelStop) + iMaxReelStop) % iMaxReelStop];
		}
	}
}
