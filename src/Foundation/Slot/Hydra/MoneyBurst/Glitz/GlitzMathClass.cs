/*
 * Loads weighted reel tables for three reel modes and keeps a separate element-by-element copy of
 * each, which SetReelProbs writes back into the live tables. Mode 0 takes the "Main" table, mode 1
 * "Free" and mode 2 "Main" again. Both Create methods must fill slots 0 to 2 before SetReelProbs
 * runs. Free-spin awards depend only on the bonus symbol count.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
	public class GlitzMathClass : HydraMoneyBurstMathClass
	{
	public GlitzMathClass () : base ()
	{
	}
	
	protected override void CreateReelProbs ()
	{
		base.CreateReelProbs ();	

		iReelProbs[0] = mathLoader.GetReelProbs("Main");
		// New inner arrays are filled value by value, so later writes into iReelProbs[0] leave the
		// copy unchanged.
		iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
		for(int nReel = 0; nReel < iReelProbs[0].Length; nReel++)
		{
			iReelProbsCopy[0][nReel] = new int[iReelProbs[0][nReel].Length];
			for(int nPos = 0; nPos < iReelProbs[0][nReel].Length; nPos++)
			{
				iReelProbsCopy[0][nReel][nPos] = iReelProbs[0][nReel][nPos];
			}
		}
	}
	
	protected override void CreateFreeSpinReelProbs ()
	{
		base.CreateFreeSpinReelProbs ();
				
		iReelProbs[1] = mathLoader.GetReelProbs("Free");
		iReelProbs[2] = mathLoader.GetReelProbs("Main");
		iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
		iReelProbsCopy[2] = new int[iReelProbs[2].Length][];
		for(int nReel = 0; nReel < iReelProbs[1].Length; nReel++)
		{
			iReelProbsCopy[1][nReel] = new int[iReelProbs[1][nReel].Length];
			for(int nPos = 0; nPos < iReelProbs[1][nReel].Length; nPos++)
			{
				iReelProbsCopy[1][nReel][nPos] = iReelProbs[1][nReel][nPos];
			}
		}
		
		for(int nReel = 0; nReel < iReelProbs[2].Length; nReel++)
		{
			iReelProbsCopy[2][nReel] = new int[iReelProbs[2][nReel].Length];
			for(int nPos = 0; nPos < iReelProbs[2][nReel].Length; nPos++)
			{
				iReelProbsCopy[2][nReel][nPos] = iReelProbs[2][nReel][nPos];
			}
		}				
	}
	
	protected override void SetReelProbs ( bool bDoingFreeSpins )
	{
		base.SetReelProbs ( bDoingFreeSpins );
		
		// All three modes are reset whatever bDoingFreeSpins is. The loop bounds come from
		// iReelProbs, so each copy must match its table's shape.
		for(int nReelMode = 0; nReelMode < 3; nReelMode++)
		{
			for(int nReel = 0; nReel < iReelProbs[nReelMode].Length; nReel++)
			{
				for(int iWeight = 0; iWeight < iReelProbs[nReelMode][nReel].Length; iWeight++)
				{
					iReelProbs[nReelMode][nReel][iWeight] = iReelProbsCopy[nReelMode][nReel][iWeight];
				}
			}
		}
	}
	
	public override int GetNumberOfInitialFreeSpins (int nBonusSymbols)
	{
		// One or two bonus symbols give 5 spins and three give 20. Any other count, such as 0 or
		// 4, gives none.
		switch(nBonusSymbols)
		{
		case 1: 
		case 2:	return 5;
		case 3: return 20;
		default: return 0;
		};
	}
	
	public override int GetNumberOfRetriggerFreeSpins (int nBonusSymbols)
	{
		// A retrigger adds 5 spins whatever the count.
		return 5;
	}
	}
}
