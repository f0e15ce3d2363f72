namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	/// <summary>
	/// MonopolyCoolNights' math, from its math text: the main reel strips ("Main") and pays (pay
	/// table 0), the Monopoly money that the wheel bonus starts with by the count of bonus symbols
	/// ("MonopolyMoney", a credit bet per line each), the multipliers of the two wheels' 24 wedges
	/// ("WheelValues", "WheelValues2"; -1 spins the second wheel, -2 is the Community Chest round,
	/// -3 the Chance round), the weights of the wedge that the wheel stops on ("WheelStops"), the
	/// two progressives ("Progressives", a credit bet per line each) and the prizes of the card
	/// rounds ("ChancePrizes", and "ChancePrizesAfterRespin" once the second wheel has spun).
	/// </summary>
	public class MonopolyCoolNightsMathClass : PhantomMathModel
	{
		protected PhantomWeightTable pwtWheelStops = new PhantomWeightTable();
		private int[] iWheelValues = new int[0];
		private int[] iWheelValues2 = new int[0];
		private PhantomArrayList<int> pList_MonopolyMoney = new PhantomArrayList<int>();
		private PhantomArrayList<int> pList_Progressives = new PhantomArrayList<int>();

		public override void InitMathVars()
		{
			iReelProbs = new int[1][][];
			m_iNumberOfReels = 5;
			base.InitMathVars();
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}

		public override void InitValueTables()
		{
			iWheelValues = mathLoader.GetValueTable("WheelValues").ToArray();
			iWheelValues2 = mathLoader.GetValueTable("WheelValues2").ToArray();
			pList_MonopolyMoney = mathLoader.GetValueTable("MonopolyMoney");
			pList_Progressives = mathLoader.GetValueTable("Progressives");
		}

		public override void InitWeightTables()
		{
			pwtWheelStops = mathLoader.GetWeightTable("WheelStops");
		}

		public int[] GetWheelValues(bool bSecondWheel)
		{
			return bSecondWheel ? iWheelValues2 : iWheelValues;
		}

		/// <summary>
		/// The id of the wedge that the wheel stops on, drawn by the stop weights.
		/// </summary>
		public int GetWheelStop()
		{
			return pwtWheelStops.GetRandomID();
		}

		public long GetProgressiveWinAmmount(int iProgressive)
		{
			return pList_Progressives[iProgressive];
		}

		/// <summary>
		/// The Monopoly money that so many bonus symbols earn, in credits a credit bet per line.
		/// </summary>
		public long GetMonopolyMoney(int iBonusSymbols)
		{
			return pList_MonopolyMoney[System.Math.Min(iBonusSymbols, pList_MonopolyMoney.Size() - 1)];
		}

		/// <summary>
		/// A new list of a card round's prizes (the caller shuffles it): -1 spins the second
		/// wheel, the others multiply the Monopoly money.
		/// </summary>
		public virtual PhantomArrayList<int> GetCommunityChestOrChancePrizeList(bool bChance, bool bHasDoneRespinWheel)
		{
			return mathLoader.GetValueTable((bChance ? "Chance" : "CommunityChest") + (bHasDoneRespinWheel ? "PrizesAfterRespin" : "Prizes"));
		}
	}
}
