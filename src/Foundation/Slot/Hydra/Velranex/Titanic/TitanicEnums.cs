namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Titanic's bonuses, by the ids its queue writes (102 the wheel, 103 the HOTO pick and 104 its
	/// free spins, 108 the MIC free spins and 109 their start, 113 pickup, 114 safe ...).
	/// </summary>
	public enum TitanicBonusId
	{
		MYSTERY_FEATURE_JACKPOT_PICK = 100,
		MYSTERY_FEATURE_DRAW_PICK = 101,
		WHEEL = 102,
		HOTO = 103,
		HOTO_FREE_SPINS = 104,
		HOTO_SYMBOL_TRANSFORM = 105,
		HOTO_TALLY = 106,
		MIC_FREE_SPINS = 108,
		MIC = 109,
		MIC_TALLY = 110,
		MIC_CLOCKS = 111,
		FIVE_OF_A_KIND = 112,
		PICKUP = 113,
		SAFE = 114,
		WHEEL_CASHOUT = 115
	}

	/// <summary>
	/// The mystery features of a base spin: 1 and 2 happen while the reels spin, the pick'ems 0 and
	/// 3 after them.
	/// </summary>
	public enum MysteryFeatureType
	{
		JACKPOT_PICKEM,
		MYSTERY_WILD_REELS,
		SCATTERED_WILDS,
		DRAWING_PICKEM
	}

	/// <summary>
	/// The same features under their cheat names.
	/// </summary>
	public enum EMysteryFeature
	{
		MYSTERY_JACKPOT = MysteryFeatureType.JACKPOT_PICKEM,
		SELECT_REEL_WILDS = MysteryFeatureType.MYSTERY_WILD_REELS,
		RANDOM_GOLD_BONUS_WILDS = MysteryFeatureType.SCATTERED_WILDS,
		DRAWING = MysteryFeatureType.DRAWING_PICKEM
	}

	/// <summary>
	/// The substates of the drawing pick'em, in their order: the intro, then the numbered round of
	/// picks (setup, wait for a pick, reveal it, evaluate it, highlight the win, tally, exit).
	/// </summary>
	public static class DrawingPickemStates
	{
		public const int INTRO_MOVIE = 0;

		public static class R7
		{
			public const int _1_SETUP = 1;
			public const int _2_WAIT_FOR_PICK = 2;
			public const int _3_REVEAL_PICK = 3;
			public const int _4_EVALUATE_PICK = 4;
			public const int _5_HIGHLIGHT_WIN = 5;
			public const int _6_TALLY_SUMMARY = 6;
			public const int _7_EXIT = 7;
		}
	}

	/// <summary>
	/// The two small prizes of a MIC clock, the ones its cheat cycles through (a clock's prize is
	/// in credits a bet per line).
	/// </summary>
	public enum MicSymbolPay
	{
		CASH_PRIZE_1 = 4,
		CASH_PRIZE_2 = 5
	}

	/// <summary>
	/// Places in the coordinate file of the rectangles named by use.
	/// </summary>
	public enum ProIdx
	{
		REELPLATE = 0,
		BIG_WIN_GRAPHIC = 1
	}

	/// <summary>
	/// The visible rows of a reel, 1 at the top.
	/// </summary>
	public enum VerticalReelPosition
	{
		TOP = 1,
		MIDDLE = 2,
		BOTTOM = 3
	}
}
