namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Hydra reel sets' part of a win: the symbols of the win and the symbol that it pays.
	/// </summary>
	public partial class WinningLineInfo
	{
		private PhantomArrayList<HydraSymbol> pSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
		private HydraSymbol pWinningSymbol;

		public PhantomArrayList<HydraSymbol> GetSymbolsInPayline() { return pSymbolsInPayline; }
		public void SetSymbolsInPayline(PhantomArrayList<HydraSymbol> symbols) { pSymbolsInPayline = symbols; }
		public void SetWinningHydraSymbol(HydraSymbol symbol) { pWinningSymbol = symbol; }
		public HydraSymbol GetWinningSymbol() { return pWinningSymbol; }
	}
}
