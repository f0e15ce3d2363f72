using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	/// <summary>
	/// MonopolyCoolNights' slot: five reels of three rows on 25 lines. Three or more bonus symbols
	/// start the wheel bonus (WHEEL_PICK_EM) with the Monopoly money that they earn. The wheel
	/// multiplies the money; its Chance wedge plays the Chance round, whose card multiplies it or
	/// spins the second wheel; the wheel's cancel button opens the cash-out panel, which takes five
	/// times the money or goes back to the wheel. The bonus pays its win when it ends.
	/// </summary>
	public class MonopolyCoolNightsSlotGame : HydraReelSlotGame
	{
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_BONUS = 10;
		public const int SYMBOL_COUNT = 11;
		private const int BONUS_STEP_WHEEL = 0;
		private const int BONUS_STEP_CHANCE = 1;
		private const int BONUS_STEP_CASHOUT = 2;

		protected MonopolyCoolNightsAssetMap pAssetMap_MCN;
		protected MonopolyWheelBonus pWheelBonus;
		protected MonopolyChanceBonus pChanceBonus;
		protected MonopolyCashoutInterface pCashoutInterface;
		protected HydraSymbol[] pSymbols_Main;
		private int iBonusStep;
		private long i64MonopolyMoney;

		public override string GetSlotName()
		{
			return "Monopoly Cool Nights";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_MCN = new MonopolyCoolNightsAssetMap(atlas);
			assetMapManager.Add(pAssetMap_MCN);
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
			mathModel.SetMathLoader(pAssetMap_MCN.pMathLoader);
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
			pList_HydraBaseCoords[0] = pAssetMap_MCN.coordLoader_MCN.GetRect("BaseReelPlate");
		}

		/// <summary>
		/// The same 25 lines over 5 reels of 3 rows as BettyBoop's.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_25Lines_BettyBoop();
		}

		public override void InitCelebrations()
		{
			pSlotCelebrationManager = new MonopolyCoolNightsCelebrations(m_bShowAsCash);
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			PhantomRect rectReel = pAssetMap_MCN.coordLoader_MCN.GetRect("Reel1");
			pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, pAssetMap_MCN.pAnims_StaticSymbols[i], rectReel.w, rectReel.h / 3.0f);
				pSymbols_Main[i].SetSymbolPay(iSymbolPay[i]);
			}
			pSymbols_Main[SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols_Main[SYMBOL_BONUS].SetWildBehavior(false, false);
			pSymbols_Main[SYMBOL_BONUS].SetIsBonusSymbol(true);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), mathModel.iReelProbs[0]);
			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);
		}

		protected override HydraSlotReel CreateSlotReel(int reelSetID, int reel, HydraSymbol[] symbols, int[] reelProbs)
		{
			return new HydraSlotReel(reel, symbols, reelProbs, 3, pAssetMap_MCN.coordLoader_MCN.GetRect("Reel" + (reel + 1)));
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			MonopolyCoolNightsMathClass pMath = mathModel as MonopolyCoolNightsMathClass;
			MonopolyCoolNightsCelebrations pCelebrations = pSlotCelebrationManager as MonopolyCoolNightsCelebrations;
			pWheelBonus = new MonopolyWheelBonus(pAssetMap_MCN, assetMap_HydraBase, pCelebrations, bInstaSpinsEnabled, pMath);
			pChanceBonus = new MonopolyChanceBonus(pAssetMap_MCN, assetMap_HydraBase, pCelebrations, bInstaSpinsEnabled, pMath);
			pCashoutInterface = new MonopolyCashoutInterface(pAssetMap_MCN);
		}

		/// <summary>
		/// Three or more bonus symbols on the reels start the wheel bonus with the Monopoly money
		/// that they earn, a credit bet per line each.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			int iBonusSymbols = GetActiveReelSet().GetTotalNumberOfSymbolsOnReels(SYMBOL_BONUS, false);
			if (iBonusSymbols >= 3)
			{
				i64MonopolyMoney = (mathModel as MonopolyCoolNightsMathClass).GetMonopolyMoney(iBonusSymbols) * m_iBetPerLine;
				BonusInformation bonusInfo = new BonusInformation();
				bonusInfo.eTaskType = BonusRoundTasks.BONUS;
				bonusInfo.iUniqueID = (int)BONUS_ID.WHEEL_PICK_EM;
				bonusInfo.bHideHUDItems = true;
				AddBonusToQueue(bonusInfo, theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();
			pWheelBonus.SetAppropriateTallyScreenBool(false, false);
			pWheelBonus.InitWheelBonus(i64MonopolyMoney, m_iCredits);
			iBonusStep = BONUS_STEP_WHEEL;
		}

		/// <summary>
		/// Runs the wheel until it ends, asks for the Chance round or was cancelled; the Chance
		/// round's card gives the wheel its multiplier or its second wheel; the cash-out panel pays
		/// five times the money or goes back to the wheel.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (iBonusStep == BONUS_STEP_WHEEL)
			{
				pWheelBonus.UpdateWheelBonus();
				pWheelBonus.Update();
				if (pWheelBonus.bShouldStartChanceBonus)
				{
					pWheelBonus.bShouldStartChanceBonus = false;
					MonopolyCoolNightsMathClass pMath = mathModel as MonopolyCoolNightsMathClass;
					pChanceBonus.InitBonus(!pWheelBonus.GetShouldUseBaseWheel(), i64MonopolyMoney, m_iCredits, pMath.GetProgressiveWinAmmount(1) * m_iBetPerLine, pMath.GetProgressiveWinAmmount(2) * m_iBetPerLine);
					iBonusStep = BONUS_STEP_CHANCE;
				}
				else if (pWheelBonus.bShouldEndBonus && pWheelBonus.BonusShouldEndBecauseOfCancelButton())
				{
					pCashoutInterface.InitInterface(i64MonopolyMoney, m_iBetPerLine);
					iBonusStep = BONUS_STEP_CASHOUT;
				}
				else if (pWheelBonus.bShouldEndBonus)
				{
					EndWheelBonus(pWheelBonus.iFinalBonusWinAmount);
				}
			}
			else if (iBonusStep == BONUS_STEP_CHANCE)
			{
				pChanceBonus.UpdateBonus();
				if (pChanceBonus.bShouldEndBonus)
				{
					pChanceBonus.bShouldEndBonus = false;
					pChanceBonus.FadeOutPickemAssets();
					if (pChanceBonus.DoingRespin())
					{
						pChanceBonus.SetDoingRespin(false);
						pWheelBonus.iBonusSubstate = 4;
					}
					else
					{
						pWheelBonus.SetAppropriateTallyScreenBool(true, false);
						pWheelBonus.SetMultiplierFromPickem(pChanceBonus.GetMultiplierPick());
					}
					pChanceBonus.EndBonus();
					iBonusStep = BONUS_STEP_WHEEL;
				}
			}
			else
			{
				pCashoutInterface.Update();
				if (pCashoutInterface.GetCashoutState() == 2)
				{
					EndWheelBonus(i64MonopolyMoney * 5);
				}
				else if (pCashoutInterface.GetCashoutState() != 0)
				{
					InitBonus();
				}
			}
		}

		private void EndWheelBonus(long i64Win)
		{
			m_i64BonusWinAmount = i64Win;
			CheckPayoutStatus();
		}

		public override void RenderBonusRound()
		{
			RenderGameLayers();
			if (iBonusStep == BONUS_STEP_CHANCE)
			{
				pChanceBonus.RenderBonus();
			}
			else if (iBonusStep == BONUS_STEP_CASHOUT)
			{
				pCashoutInterface.Draw();
			}
			else
			{
				pWheelBonus.Draw();
			}
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			if (pWheelBonus != null)
			{
				pWheelBonus.OnDestroy();
				pChanceBonus.OnDestroy();
			}
		}
	}
}
