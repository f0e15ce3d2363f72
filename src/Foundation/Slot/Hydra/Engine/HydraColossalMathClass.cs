namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The math base of the Colossal games: the HD one's two reel sets and bonus symbols, and the
	/// clump symbol that a stop's placeholder shows (the stop's own symbol unless a game says).
	/// </summary>
	public abstract class HydraColossalMathClass : RENNOTIA.Foundation.Slot.Hydra.ColossalHD.HydraColossalMathClassHD
	{
		protected virtual int GetClumpSymbol(int iSymbolIndex, int iReelId)
		{
			return iSymbolIndex;
		}
	}
}
