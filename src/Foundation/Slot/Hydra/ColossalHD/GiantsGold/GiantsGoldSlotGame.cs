using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold
{
	/// <summary>
	/// GiantsGold's slot: a main and a free-spin reel set of five reels of three rows on its math's
	/// strips, paying on 25 lines. The bonus symbol pays as a scatter, and three or more of them
	/// play the math's free spins on the free-spin set.
	/// </summary>
	public class GiantsGoldSlotGame : HydraReelSlotGame
	{
		private const int NUM_OF_REELS = 5;
		private const int NUM_OF_VISIBLE_ROWS = 3;

		private GiantsGoldAssetMap pAssetMap;
		private HydraSymbol[] pSymbols;

		public override string GetSlotName()
		{
			return "Giants Gold";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap = new GiantsGoldAssetMap(atlas);
			assetMapManager.Add(pAssetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_iNumberOfPaylines = 25;
			m_iPaylinesBetCount = 25L;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			if (mathModel == null)
			{
				mathModel = new GiantsGoldMathClass();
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
			pList_HydraBaseCoords[0] = pAssetMap.pCoords.GetRect("ReelPlate");
		}

		/// <summary>
		/// The same 25 lines over 5 reels of 3 rows as BettyBoop's.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_25Lines_BettyBoop();
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			GiantsGoldMathClass math = (GiantsGoldMathClass)mathModel;
			PhantomRect rectReel = pAssetMap.pCoords.GetRect("Reel1");
			pSymbols = new HydraSymbol[GiantsGoldMathClass.SYMBOL_COUNT];
			for (int i = 0; i < pSymbols.Length; i++)
			{
				pSymbols[i] = new HydraSymbol(i, pAssetMap.pAnims_Symbols[i], rectReel.w, rectReel.h / NUM_OF_VISIBLE_ROWS);
				pSymbols[i].SetSymbolPay(math.IsBonusSymbol(i) ? math.GetScatterPayout(i) : iSymbolPay[i]);
				pSymbols[i].SetIsScatterSymbol(math.IsBonusSymbol(i));
				pSymbols[i].SetIsBonusSymbol(math.IsBonusSymbol(i));
			}
			pSymbols[GiantsGoldMathClass.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols[GiantsGoldMathClass.SYMBOL_BONUS].SetWildBehavior(false, false);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			GiantsGoldMathClass math = (GiantsGoldMathClass)mathModel;
			for (int i = 0; i < 2; i++)
			{
				InitReelSet(i, m_iBetPerLine, pSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), math.GetReelProbsForSet(i));
			}
			SetReelSetActive(0);
		}

		protected override HydraSlotReel CreateSlotReel(int reelSetID, int reel, HydraSymbol[] symbols, int[] reelProbs)
		{
			return new HydraSlotReel(reel, symbols, reelProbs, NUM_OF_VISIBLE_ROWS, pAssetMap.pCoords.GetRect("Reel" + (reel + 1)));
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
		/// Bonus symbols award free spins by their count, or more of them in free spins.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			int iBonusSymbols = GetActiveReelSet().GetTotalNumberOfSymbolsOnReels(GiantsGoldMathClass.SYMBOL_BONUS, false);
			int iFreeSpins = m_bDoingFreeSpins ? mathModel.GetNumberOfRetriggerFreeSpins(iBonusSymbols) : mathModel.GetNumberOfInitialFreeSpins(iBonusSymbols);
			if (iFreeSpins > 0)
			{
				BonusInformation freeSpinsInfo = new BonusInformation();
				freeSpinsInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
				freeSpinsInfo.iFreeSpinCount = iFreeSpins;
				AddBonusToQueue(freeSpinsInfo, theQueue);
			}
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SetFreeSpinWinOffset();
			SetReelSetActive(1);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SetReelSetActive(0);
		}
	}
}
