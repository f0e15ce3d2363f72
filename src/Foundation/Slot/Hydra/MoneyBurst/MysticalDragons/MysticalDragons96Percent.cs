/*
 * Mystical Dragons math variant that sets the free-spin awards and the weighted full-reel wild
 * pick on top of the shared pays and reel probabilities.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.MysticalDragons
{
	public class MysticalDragons96Percent : MysticalDragonsMathClass
	{
		public MysticalDragons96Percent()
		{
			
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// One or two bonus symbols give 5 spins, three give 20, and any other count, including
			// 0 or 4, gives none.
			switch (nBonusSymbols)
			{
				case 1:
				case 2:
					return 5;
				case 3:
					return 20;
				default:
					return 0;
			}
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return 5;
		}

		public override void InitWeightTables()
		{
			pwtRandomFullReelWild = new PhantomWeightTable();
			pwtRandomFullReelWild.Add(2, 3);
			pwtRandomFullReelWild.Add(3, 3);
			pwtRandomFullReelWild.Add(4, 1);
		}

		public int GetFullReelWild()
		{
			return pwtRandomFullReelWild.GetRandomID();
		}
	}
}
