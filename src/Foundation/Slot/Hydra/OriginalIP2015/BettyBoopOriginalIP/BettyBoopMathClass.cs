namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// BettyBoop's math: the main and free-spin reel strips, the pays and the free spins by count
	/// from the math text ("Main", "Free", pay table 0, "Free_Spins_Awarded"), the credit values of
	/// the wheel's 24 wedges ("WheelValues", and "WheelValues2x" for the doubled wheel), and the
	/// weights of the wheel's stop and the clump symbols, which a percentage class sets.
	/// </summary>
	public class BettyBoopMathClass : PhantomMathModel
	{
		public const int MAIN_REEL_SET = 0;
		public const int FREE_SPIN_REEL_SET = 1;

		protected PhantomWeightTable pwtClumpSymbolWeights = new PhantomWeightTable();
		protected PhantomWeightTable pwtWheelStops = new PhantomWeightTable();
		private int[] iWheelValues = new int[0];
		private int[] iWheelValues2x = new int[0];

		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			m_iNumberOfReels = 5;
			base.InitMathVars();
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[MAIN_REEL_SET] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[FREE_SPIN_REEL_SET] = mathLoader.GetReelProbs("Free");
		}

		public override void InitValueTables()
		{
			iWheelValues = ToArray(mathLoader.GetValueTable("WheelValues"));
			iWheelValues2x = ToArray(mathLoader.GetValueTable("WheelValues2x"));
			nFreeSpins = ToArray(mathLoader.GetValueTable("Free_Spins_Awarded"));
		}

		private static int[] ToArray(PhantomArrayList<int> values)
		{
			int[] array = new int[values.Size()];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = values[i];
			}
			return array;
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}

		public int[] GetWheelValues(bool b2x)
		{
			return b2x ? iWheelValues2x : iWheelValues;
		}

		/// <summary>
		/// The wedge that the wheel stops on, drawn by the stop weights.
		/// </summary>
		public int GetWheelStop()
		{
			return pwtWheelStops.GetRandomID();
		}

		public int GetClumpSymbol()
		{
			return pwtClumpSymbolWeights.GetRandomID();
		}
	}
}
