namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The part of the math model that reads a game's math text asset (the Hydra games and the
	/// classic ones that load their strips): the reel strips of each reel set, iReelProbs[set][reel]
	/// holding the symbol of each stop, the free spins awarded by count, and the pays.
	/// InitMathVars runs the Create and Init steps once the loader is set.
	/// </summary>
	public partial class PhantomMathModel
	{
		public int[][][] iReelProbs = new int[0][][];
		public int[][][] iReelProbsCopy;
		public int[] nFreeSpins = new int[0];
		protected MathLoader mathLoader;

		public void SetMathLoader(MathLoader loader)
		{
			mathLoader = loader;
		}

		protected void InitFromMathLoader()
		{
			CreateReelProbs();
			CreateFreeSpinReelProbs();
			InitValueTables();
			InitWeightTables();
		}

		protected virtual void CreateReelProbs() { }
		protected virtual void CreateFreeSpinReelProbs() { }
		public virtual void InitValueTables() { }
		public virtual void InitWeightTables() { }

		/// <summary>
		/// The strips of the reel set on the next spin (the same ones unless a game changes them).
		/// </summary>
		protected virtual void SetReelProbs(bool bDoingFreeSpins) { }

		public void AddSymbolPay(int symbol, int[] pays)
		{
			for (int i = 0; i < 5; i++)
			{
				symbolPays[symbol, i] = i < pays.Length ? pays[i] : 0;
			}
		}

		/// <summary>
		/// Fills the game's pay arrays, [symbol][count - 1], from the math text's first pay table.
		/// </summary>
		public virtual void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			int[][] paytable = mathLoader.GetSymbolPayArray(0);
			for (int symbol = 0; symbol < paytable.Length && symbol < MAX_SYMBOL_COUNT; symbol++)
			{
				AddSymbolPay(symbol, paytable[symbol]);
			}
			for (int symbol = 0; symbol < slotGameSymbolPays.Length && symbol < MAX_SYMBOL_COUNT; symbol++)
			{
				for (int i = 0; i < 5 && i < slotGameSymbolPays[symbol].Length; i++)
				{
					slotGameSymbolPays[symbol][i] = GetSymbolPay(symbol, i);
				}
			}
		}

		public void PrepareReelProbsForSpin(bool bDoingFreeSpins)
		{
			SetReelProbs(bDoingFreeSpins);
		}

		/// <summary>
		/// A stop of the set's reel strip, each equally likely.
		/// </summary>
		public virtual int GetNextReelStop(int iReelSetId, int iReel)
		{
			return UnityEngine.Random.Range(0, iReelProbs[iReelSetId][iReel].Length);
		}

		/// <summary>
		/// The free spins that count trigger symbols award (nFreeSpins is indexed by the count).
		/// </summary>
		public virtual int GetNumberOfInitialFreeSpins(int count)
		{
			return count >= 0 && count < nFreeSpins.Length ? nFreeSpins[count] : 0;
		}

		public virtual int GetNumberOfRetriggerFreeSpins(int count)
		{
			return GetNumberOfInitialFreeSpins(count);
		}
	}
}
