using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A game's math: the map from reel-strip codes to symbol images, and the pay table of each
	/// symbol image by the number of symbols in a run (1 to 5).
	/// </summary>
	public class PhantomMathModel
	{
		public const int MAX_SYMBOL_COUNT = 64;

		public int[] symbolImageIndices = new int[0];
		public int m_iNumberOfReels = 5;
		private int[,] symbolPays = new int[MAX_SYMBOL_COUNT, 5];

		public PhantomMathModel()
		{
			InitMathVars();
		}

		public virtual void InitMathVars()
		{
		}

		public void SetSymbolImageIndices(int[] indices)
		{
			symbolImageIndices = indices;
		}

		public void AddSymbolPay(int symbol, int pay1, int pay2, int pay3, int pay4, int pay5)
		{
			symbolPays[symbol, 0] = pay1;
			symbolPays[symbol, 1] = pay2;
			symbolPays[symbol, 2] = pay3;
			symbolPays[symbol, 3] = pay4;
			symbolPays[symbol, 4] = pay5;
		}

		/// <summary>
		/// The pay of column + 1 symbols in a run.
		/// </summary>
		public int GetSymbolPay(int symbol, int column)
		{
			return symbolPays[symbol, column];
		}

		public void RandomizeAllReelPositions(SlotReel[] slotReels)
		{
			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				slotReels[i].SetReelPosition(Random.Range(0, slotReels[i].GetNumberOfStops()));
			}
		}
	}
}
