namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Titanic's math, from its math text: the strips of its three reel sets ("Main", "HOTO",
	/// "MIC"), the pays, and the weight and value tables its features draw from: the mystery
	/// feature of a base spin ("Mystery_Features", -1 for none), the wheel's stops ("Wheel_Stops",
	/// credit wedges worth "Wheel_Credits" a bet per line, and the terminal ones), the scattered
	/// wilds' count ("Random_Wilds"), the jackpot pick's prizes ("Jackpot_Prizes", 0 the mini and 1
	/// the maxi jackpot), the drawing pick'em's winner and prizes ("Drawing_Winner",
	/// "Drawing_Prizes"), the MIC clocks' prizes ("MIC_Prizes"), the HOTO multiplier
	/// ("HOTO_Multipliers") and the safe's and pickup's prizes ("Safe_Prizes", "Pickup_Prizes").
	/// </summary>
	public class TitanicMathModel : HydraPhantomMathModel
	{
		/// <summary>
		/// The base game's symbols that the wild features read: the 1x and 2x wilds, and the bonus
		/// (MUSIC_3) and scatter (MUSIC_4) symbols with their wild forms (DOUBLER_2_3 the bonus,
		/// DOUBLER_3_3 the scatter); LOCKED_WILD is the MIC reels' locked clock.
		/// </summary>
		public enum eSymbolType
		{
			WILD_1X = 0,
			MUSIC_3 = 11,
			MUSIC_4 = 12,
			WILD_1X_DOUBLER_2_3 = 13,
			WILD_1X_DOUBLER_3_3 = 14,
			WILD_2X = 15,
			WILD_2X_DOUBLER_2_3 = 16,
			WILD_2X_DOUBLER_3_3 = 17,
			LOCKED_WILD = 40
		}

		/// <summary>
		/// The wheel's terminal stops (the credit wedges are 0 to 5).
		/// </summary>
		public enum BonusMathResults
		{
			HOTO = 6,
			MIC = 7,
			PICKUP = 8,
			SAFE = 9
		}

		protected PhantomWeightTable pwtMysteryFeatures, pwtWheelStops, pwtRandomWilds, pwtDrawingWinner, pwtMicPrizes, pwtHotoMultipliers, pwtSafePrizes, pwtPickupPrizes;

		public TitanicMathModel()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("HOTO");
			sReelProbKeys.Add("MIC");
			sValueKeys.Add("Wheel_Credits");
			sValueKeys.Add("Jackpot_Prizes");
			sValueKeys.Add("Drawing_Prizes");
		}

		public override void InitWeightTables()
		{
			base.InitWeightTables();
			pwtMysteryFeatures = mathLoader.GetWeightTable("Mystery_Features");
			pwtWheelStops = mathLoader.GetWeightTable("Wheel_Stops");
			pwtRandomWilds = mathLoader.GetWeightTable("Random_Wilds");
			pwtDrawingWinner = mathLoader.GetWeightTable("Drawing_Winner");
			pwtMicPrizes = mathLoader.GetWeightTable("MIC_Prizes");
			pwtHotoMultipliers = mathLoader.GetWeightTable("HOTO_Multipliers");
			pwtSafePrizes = mathLoader.GetWeightTable("Safe_Prizes");
			pwtPickupPrizes = mathLoader.GetWeightTable("Pickup_Prizes");
		}

		/// <summary>
		/// The spin's mystery feature, -1 for none; the pick'ems are withheld when the wheel
		/// bonus will trigger.
		/// </summary>
		public int GetMysteryFeatureTriggeredID(bool bWillWheelBeTriggered)
		{
			int iFeature = pwtMysteryFeatures.GetRandomID();
			bool bPickem = iFeature == (int)MysteryFeatureType.JACKPOT_PICKEM || iFeature == (int)MysteryFeatureType.DRAWING_PICKEM;
			return bPickem && bWillWheelBeTriggered ? -1 : iFeature;
		}

		/// <summary>
		/// The stop of the wheel's given spin (each spin drawn on its own).
		/// </summary>
		public int GetWheelStop(int iSpin)
		{
			return pwtWheelStops.GetRandomID();
		}

		public int GetWheelCredits(int iStop)
		{
			return GetArrayListValueAt("Wheel_Credits", iStop);
		}

		public int GetNumberOfRandomWilds()
		{
			return pwtRandomWilds.GetRandomID();
		}

		/// <summary>
		/// Two different reels, at random, that turn wild.
		/// </summary>
		public bool[] GetReelsForFullReelWilds()
		{
			bool[] bReels = new bool[5];
			PhantomArrayList<int> reels = new PhantomArrayList<int>(new int[] { 0, 1, 2, 3, 4 });
			reels.Shuffle();
			bReels[reels[0]] = true;
			bReels[reels[1]] = true;
			return bReels;
		}

		public PhantomArrayList<int> GetShuffledJackpotPrizeList()
		{
			PhantomArrayList<int> prizes = new PhantomArrayList<int>();
			for (int i = 0; i < 3; i++)
			{
				prizes.Add(GetArrayListValueAt("Jackpot_Prizes", i));
			}
			prizes.Shuffle();
			return prizes;
		}

		/// <summary>
		/// The prizes of the three prize drawings, in credits a bet per line.
		/// </summary>
		public PhantomArrayList<int> SetDrawingPickPrizes()
		{
			PhantomArrayList<int> prizes = new PhantomArrayList<int>();
			for (int i = 0; i < 3; i++)
			{
				prizes.Add(GetArrayListValueAt("Drawing_Prizes", i));
			}
			return prizes;
		}

		/// <summary>
		/// The drawings that the picks reveal, in order: the winner's third match comes last,
		/// after two of each other drawing and two of its own, shuffled.
		/// </summary>
		public PhantomArrayList<int> GetOrderedDrawingPickList()
		{
			int iWinner = pwtDrawingWinner.GetRandomID();
			PhantomArrayList<int> picks = new PhantomArrayList<int>();
			for (int i = 0; i < 3; i++)
			{
				picks.Add(i);
				picks.Add(i);
			}
			picks.Shuffle();
			picks.Add(iWinner);
			return picks;
		}

		public int GetMicPrize()
		{
			return pwtMicPrizes.GetRandomID();
		}

		public int GetHotoMultiplier()
		{
			return pwtHotoMultipliers.GetRandomID();
		}

		public int GetSafePrize()
		{
			return pwtSafePrizes.GetRandomID();
		}

		public int GetPickupPrize()
		{
			return pwtPickupPrizes.GetRandomID();
		}
	}
}
