namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A classic five-reel game of the OBDEREL cabinet whose own code is no more than its
	/// controller: it plays its math model's reel strips and pays on the engine's 25 lines. A
	/// controller that sets no math model leaves the game on the plainest data.
	/// </summary>
	public class ClassicSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// A map of the strips' symbol codes to symbol images: each code listed its own image, in
		/// the order listed.
		/// </summary>
		protected static int[] MapSymbols(params int[] codes)
		{
			int[] map = new int[248];
			for (int i = 0; i < codes.Length; i++)
			{
				map[codes[i]] = i;
			}
			return map;
		}

		public override void InitPreAssetVariables()
		{
			m_iNumberOfPaylines = 25;
			m_iPaylinesBetCount = 25L;
		}

		public override void InitMathModel()
		{
			if (mathModel == null)
			{
				mathModel = new WMSWIAMathClass();
			}
		}

		public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
		}

		/// <summary>
		/// The pay table and the symbol ranks; a game on a math class of its own adds its pays.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			if (mathModel is WMSWIAMathClass)
			{
				((WMSWIAMathClass)mathModel).InitSymbolPays(symbolPays);
			}
			for (int i = 0; i < iSymbolRank.Length; i++)
			{
				iSymbolRank[i] = i;
			}
		}

		public override void InitReelProbs()
		{
			((WMSWIAMathClass)mathModel).InitReelProbs(slotReels);
		}

		public override void InitFreeSpinReelProbs()
		{
			((WMSWIAMathClass)mathModel).InitFreeSpinReelProbs(slotReels);
		}
	}
}
