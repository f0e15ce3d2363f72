/*
 * Supplies this game's math from mathLoader: the free-spin award counts, two reveal-symbol weight
 * tables, and reel probabilities in slot 0 for the base game and slot 1 for free spins. Retriggers
 * award the same count as the initial trigger. A reveal symbol is drawn from table 1 during free
 * spins and table 0 otherwise, so InitWeightTables must run before any draw.
 */
using UnityEngine;
using System.Security;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround.JackpotCanyon
{
	public class JackpotCanyonMathModel : HydraWrapAroundMathModel
	{
		private PhantomWeightTable[] pwtRevealSymbol;
		
		public JackpotCanyonMathModel() : base()
		{
		}
		
		public override void InitValueTables()
		{
			int i;
			PhantomArrayList<int> list = mathLoader.GetValueTable("Free_Spins_Awarded");
			nFreeSpins = new int[list.Size()];
			// Copies each value across, so nFreeSpins has the same length and order as the loaded
			// table.
			for(i = 0; i < list.Size(); i++) {
				nFreeSpins[i] = list.At(i);
			}
		}
		
		public override void InitWeightTables()
		{
			pwtRevealSymbol = new PhantomWeightTable[2];
			pwtRevealSymbol[0] = mathLoader.GetWeightTable("CLUMP_Symbol_Swap_BG");
			pwtRevealSymbol[1] = mathLoader.GetWeightTable("CLUMP_Symbol_Swap_FS");
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols) 
		{
			//in jackpot canyon initial and spins are always identical
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}
		
		/// <summary>
		/// Returns a random ID from the weighted table chosen by mode. It does not map that ID to a
		/// symbol.
		/// </summary>
		public override int GetRevealSymbolIndex(bool bDoingFreeSpins)
		{
			int bonusTableID = bDoingFreeSpins ? 1 : 0;
			return pwtRevealSymbol[bonusTableID].GetRandomID();
		}
	}//End of class
} //End of namespace
