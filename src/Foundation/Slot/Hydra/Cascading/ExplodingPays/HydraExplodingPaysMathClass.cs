namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	public class HydraExplodingPaysMathClass : HydraCascadingMathClass
	{
		protected PhantomArrayList<int> pList_PayPerSymbol;					//!< list of pay per symbol for RENNOTIA's pay per symbol table

		public HydraExplodingPaysMathClass() {
			pList_PayPerSymbol = new PhantomArrayList<int> ();
		}

		//function to load the pay per symbol table
		protected virtual void GetPayPerSymbolArray() {

			// Replaces the empty list made in the constructor.
			pList_PayPerSymbol = mathLoader.GetValueTable ("PayTable");
			return;
		}

		//function to return the next pay per symbol value
		public virtual int GetPayPerSymbolForIndex (int iIndex) {

			int iPayPerSymbol = 0;

			if (pList_PayPerSymbol.At (iIndex) != 0) {
				iPayPerSymbol = pList_PayPerSymbol.At (iIndex);
			}

			return (pList_PayPerSymbol.At (iIndex));
		}

		public override int GetNumberOfInitialFreeSpins (int nBonusSymbols) {

			int spins = 0;
			// Only counts above seven add spins; 9 symbols give 2 extra, so 20 + 2 * 5 = 30 spins.
			int extraScatters = ((nBonusSymbols > 7) ? nBonusSymbols - 7 : 0);
			if (nBonusSymbols <= 7) {
				switch (nBonusSymbols) {
				case 4:
					spins = 8;
					break;
				case 5:
					spins = 10;
					break;
				case 6:
					spins = 15;
					break;
				case 7:
					spins = 20;
					break;
				// Fewer than four symbols, including zero or negative counts, award no free spins.
				default:
					break;
				}
			} else {
				spins = 20 + (extraScatters * 5);
			} 
			return spins;
		}
	}
}
