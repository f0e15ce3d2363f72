namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	/// <summary>
	/// GorillaChiefHD's slot: a main and a free-spin reel set of five reels of four rows, both on
	/// its math's "Main" strips. Each spin every reveal symbol shows the symbol that the math drew
	/// for it; three or more bonus symbols play the math's free spins, whose line pays its
	/// multiplier raises.
	/// </summary>
	public class GorillaChiefHDSlotGame : HydraReelSlotGame
	{
		// The lines over the four rows (1 at the top).
		private static readonly int[][] iPaylines = new int[][]
		{
			new int[] { 1, 1, 1, 1, 1 },
			new int[] { 2, 2, 2, 2, 2 },
			new int[] { 3, 3, 3, 3, 3 },
			new int[] { 4, 4, 4, 4, 4 },
			new int[] { 1, 2, 3, 2, 1 },
			new int[] { 4, 3, 2, 3, 4 },
			new int[] { 2, 3, 4, 3, 2 },
			new int[] { 3, 2, 1, 2, 3 }
		};

		private GorillaChiefHDAssetMap pAssetMap;
		private HydraSymbol[] pSymbols;

		private GorillaChiefHDMathModel GetMath()
		{
			return (GorillaChiefHDMathModel)mathModel;
		}

		public override string GetSlotName()
		{
			return "Gorilla Chief";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap = new GorillaChiefHDAssetMap(atlas);
			assetMapManager.Add(pAssetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_iNumberOfPaylines = iPaylines.Length;
			m_iPaylinesBetCount = iPaylines.Length;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			if (mathModel == null)
			{
				mathModel = new GorillaChiefHDMathModel();
			}
			mathModel.SetMathLoader(pAssetMap.pMathLoader);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSymbolPay[i] = new int[6];
			}
			mathModel.InitSymbolPays(iSymbolPay);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords[0] = pAssetMap.pCoords.GetRect(GorillaChiefHDSlotEnums.COORDS_ReelPlate);
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			PhantomRect rectReel = pAssetMap.pCoords.GetRect("Reel1");
			pSymbols = new HydraSymbol[GorillaChiefHDSlotEnums.SYMBOL_COUNT];
			for (int i = 0; i < pSymbols.Length; i++)
			{
				pSymbols[i] = new HydraSymbol(i, pAssetMap.pAnims_Symbols[i], rectReel.w, rectReel.h / GorillaChiefHDSlotEnums.NUM_OF_VISIBLE_ROWS);
				pSymbols[i].SetSymbolPay(iSymbolPay[i]);
			}
			pSymbols[GorillaChiefHDSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols[GorillaChiefHDSlotEnums.SYMBOL_BONUS].SetWildBehavior(false, false);
			pSymbols[GorillaChiefHDSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			InitReelSet(GorillaChiefHDSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols, iPaylines, new PhantomColor[0], mathModel.iReelProbs[GorillaChiefHDSlotEnums.REEL_SET_MAIN]);
			InitReelSet(GorillaChiefHDSlotEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols, iPaylines, new PhantomColor[0], mathModel.iReelProbs[GorillaChiefHDSlotEnums.REEL_SET_FREE]);
			SetReelSetActive(GorillaChiefHDSlotEnums.REEL_SET_MAIN);
		}

		protected override HydraSlotReel CreateSlotReel(int reelSetID, int reel, HydraSymbol[] symbols, int[] reelProbs)
		{
			return new HydraSlotReel(reel, symbols, reelProbs, GorillaChiefHDSlotEnums.NUM_OF_VISIBLE_ROWS, pAssetMap.pCoords.GetRect("Reel" + (reel + 1)));
		}

		/// <summary>
		/// The set spins and shows; the other one is hidden.
		/// </summary>
		private void SetReelSetActive(int iReelSetID)
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets[i].SetIsActive(i == iReelSetID);
				pListReelSets[i].SetIsVisible(i == iReelSetID);
				pListReelSets[i].SetDoBroadcastLineInfo(i == iReelSetID);
			}
		}

		/// <summary>
		/// The reveal symbols that landed all turn into the math's reveal symbol, and the lines
		/// are read again.
		/// </summary>
		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();
			HydraReelSet pSet = GetActiveReelSet();
			for (int i = 0; i < pSet.GetNumberOfReels(); i++)
			{
				for (int j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					if (pSet.GetSymbolImageIndex(i, j) == GorillaChiefHDSlotEnums.SYMBOL_REVEAL)
					{
						pSet.SetSymbolType(i, j, GetMath().GetRevealSymbol());
					}
				}
			}
			pSet.EvaluatePaylines();
		}

		/// <summary>
		/// Bonus symbols award free spins by their count, or more of them in free spins.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			int iBonusSymbols = GetActiveReelSet().GetTotalNumberOfSymbolsOnReels(GorillaChiefHDSlotEnums.SYMBOL_BONUS, false);
			int iFreeSpins = m_bDoingFreeSpins ? mathModel.GetNumberOfRetriggerFreeSpins(iBonusSymbols) : mathModel.GetNumberOfInitialFreeSpins(iBonusSymbols);
			if (iFreeSpins > 0)
			{
				BonusInformation freeSpinsInfo = new BonusInformation();
				freeSpinsInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
				freeSpinsInfo.iUniqueID = m_bDoingFreeSpins ? GorillaChiefHDSlotEnums.BONUS_TRANS_RETRIGGER : GorillaChiefHDSlotEnums.BONUS_TRANS_IN;
				freeSpinsInfo.iFreeSpinCount = iFreeSpins;
				AddBonusToQueue(freeSpinsInfo, theQueue);
			}
		}

		public override int GetMultiplierForPayout()
		{
			return m_bDoingFreeSpins ? GetMath().GetFreeSpinMultiplier() : base.GetMultiplierForPayout();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SetFreeSpinWinOffset();
			SetReelSetActive(GorillaChiefHDSlotEnums.REEL_SET_FREE);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SetReelSetActive(GorillaChiefHDSlotEnums.REEL_SET_MAIN);
		}
	}
}
