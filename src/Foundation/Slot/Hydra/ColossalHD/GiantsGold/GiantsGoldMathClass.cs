namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold
{
	/// <summary>
	/// GiantsGold's math on the Colossal HD base, read as Kiss reads its own: the main (0) and
	/// free-spin (1) strips ("Main", "Free"), the pays (pay table 0), the free spins by bonus
	/// symbol count ("FreeSpins", the same on a retrigger) and the bonus symbol's scatter pays by
	/// count, 1 to 5 like a pay table's row ("FreeSpins_TrigPay").
	/// </summary>
	public class GiantsGoldMathClass : HydraColossalMathClassHD
	{
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_BONUS = 10;
		public const int SYMBOL_COUNT = 11;

		private int[] iBonusPays = new int[0];

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}

		public override void InitValueTables()
		{
			nFreeSpins = mathLoader.GetValueTable("FreeSpins").ToArray();
			iBonusPays = mathLoader.GetValueTable("FreeSpins_TrigPay").ToArray();
		}

		protected override bool IsMainBonusSymbol(int iSymbolID)
		{
			return iSymbolID == SYMBOL_BONUS;
		}

		public override int[] GetScatterPayout(int iSymbolID)
		{
			return iBonusPays;
		}
	}
}
