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
	/// A reel whose strip stops can each hold a morphing symbol, which shows in place of the strip's.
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

		/// <summary>
		/// A stop that holds a morphing symbol shows its symbol for this spin.
		/// </summary>
		public override int GetSymbolIDAtReelStop(int stop)
		{
			// The base constructor shows the first stop before the morphing strip exists.
			HydraMorphingSymbol morph = pMorphingReelStrip == null ? null : pMorphingReelStrip[((stop % iMaxReelStop) + iMaxReelStop) % iMaxReelStop];
			return morph != null ? morph.GetActiveSymbol() : base.GetSymbolIDAtReelStop(stop);
		}
	}
}
