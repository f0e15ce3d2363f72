/*
 * Shared Mystical Dragons math: a fixed pay table for 13 symbol ids and reel probabilities read
 * from the math loader under Main and Free. Slot 0 of iReelProbs holds the base-game reels, while
 * free spins use slot 1 for Free and slot 2 for a second copy of Main. Subclasses add the
 * free-spin counts and the weight table.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.MysticalDragons
{
	public abstract class MysticalDragonsMathClass : HydraMoneyBurstMathClass
	{
		protected PhantomWeightTable 	pwtRandomFullReelWild;

		protected MysticalDragonsMathClass()
		{
			
		}

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			// Five pays per symbol id, the first two always 0; id 0 has the highest last entry at
			// 400.
			AddSymbolPay(0, new int[5] { 0, 0, 30, 100, 400 });
			AddSymbolPay(1, new int[5] { 0, 0, 30, 100, 200 });
			AddSymbolPay(2, new int[5] { 0, 0, 20, 75, 200 });
			AddSymbolPay(3, new int[5] { 0, 0, 20, 50, 200 });
			AddSymbolPay(4, new int[5] { 0, 0, 10, 20, 150 });
			AddSymbolPay(5, new int[5] { 0, 0, 10, 20, 100 });
			AddSymbolPay(6, new int[5] { 0, 0, 5, 20, 100 });
			AddSymbolPay(7, new int[5] { 0, 0, 5, 20, 100 });
			AddSymbolPay(8, new int[5] { 0, 0, 2, 10, 60 });
			AddSymbolPay(9, new int[5] { 0, 0, 2, 10, 50 });
			AddSymbolPay(10, new int[5] { 0, 0, 2, 10, 40 });
			AddSymbolPay(11, new int[5] { 0, 0, 2, 10, 30 });
			// Id 12 gets five zeros, so it never pays through this table.
			AddSymbolPay(12, new int[5]);

			// The caller's array needs 13 rows, each at least m_iNumberOfReels long.
			for (int i = 0; i < 13; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
				}
			}
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
			iReelProbs[2] = mathLoader.GetReelProbs("Main");
		}

		/// <summary>
		/// Copies values into the arrays built by the Create methods, which must already exist and
		/// be at least as large as the loaded tables.
		/// </summary>
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			if(bDoingFreeSpins)
			{
				int[][] aiFreeReelProbs = mathLoader.GetReelProbs("Free");
				for (int i = 0; i < aiFreeReelProbs.Length; i++)
				{
					for (int j = 0; j < aiFreeReelProbs[i].Length; j++)
					{
						iReelProbs[1][i][j] = aiFreeReelProbs[i][j];
					}
				}

				int[][] aiMainReelProbs = mathLoader.GetReelProbs("Main");
				for (int i = 0; i < aiMainReelProbs.Length; i++)
				{
					for (int j = 0; j < aiMainReelProbs[i].Length; j++)
					{
						iReelProbs[2][i][j] = aiMainReelProbs[i][j];
					}
				}
			}
			else
			{
				int[][] aiMainReelProbs = mathLoader.GetReelProbs("Main");

				for (int i = 0; i < aiMainReelProbs.Length; i++)
				{
					for (int j = 0; j < aiMainReelProbs[i].Length; j++)
					{
						iReelProbs[0][i][j] = aiMainReelProbs[i][j];
					}
				}
			}
		}
	}
}
