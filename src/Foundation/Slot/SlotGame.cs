using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The slot engine: the init chain (asset coroutines queued on InitCoroutineQueue, then the
	/// textures, sprites, texts and buttons, the math model and Init), the game-state machine
	/// driven by UpdateGame, the spin and the landing of the reels, payline and scatter
	/// evaluation, the spin's task queue (payout, free spins, bonus rounds), the payout countup,
	/// bets and credits. A game overrides what it does its own way; the rest does the general
	/// thing.
	/// </summary>
	public class SlotGame : MonoBehaviour
	{
		/// <summary>
		/// Coroutines run one after another while the slot loads; each may end early by calling
		/// EndInitCoroutine.
		/// </summary>
		public class InitQueue
		{
			private PhantomArrayList<IEnumerator> coroutines = new PhantomArrayList<IEnumerator>();
			private bool bEnded;

			public void Add(IEnumerator coroutine)
			{
				coroutines.Add(coroutine);
			}

			public void EndInitCoroutine()
			{
				bEnded = true;
			}

			public IEnumerator Run()
			{
				for (int i = 0; i < coroutines.Size(); i++)
				{
					bEnded = false;
					IEnumerator coroutine = coroutines[i];
					while (!bEnded && coroutine.MoveNext())
					{
						yield return coroutine.Current;
					}
				}
				coroutines.Clear();
			}
		}

		public static bool CONFIG_usingCredits = true;
		public static bool CONFIG_enableSkillStops = false;
		public static bool CONFIG_bShouldDisplayBetPerLineAsCredit = true;
		public static bool CONFIG_drawCaseTexture = false;
		public static bool CONFIG_useReducedGraphics = false;

		public PhantomMathModel mathModel;
		public InitQueue InitCoroutineQueue = new InitQueue();
		public bool bDoneLoadingAssets;
		public string revKeywordSubstitionIdString = string.Empty;

		public SlotReel[] slotReels;
		public SlotReel[] m_SavedReels;
		public int[,] symbolPays = new int[PhantomMathModel.MAX_SYMBOL_COUNT, 5];
		public int[] iSymbolRank = new int[PhantomMathModel.MAX_SYMBOL_COUNT];
		public int[] iCheatSymbols = new int[5];
		public bool bShouldNextSpinBeCheat;
		public bool bInstaSpinsEnabled;
		public bool bDreamWorld;
		public bool bInputDisabled;
		public bool bDoingAnticipation;
		public bool m_bShowAsCash;

		public GameStates m_eGameState = GameStates.PLACING_BETS;
		public RenderStates m_eRenderState = RenderStates.RUNNING;
		public SlotTypes m_eSlotType = SlotTypes.OBDEREL_5X3;
		public SlotMachineDenominations m_eCurrentDenomination = SlotMachineDenominations.PENNY;
		public SlotMachineDenominations[] denomValues = { SlotMachineDenominations.PENNY, SlotMachineDenominations.TWO_CENTS, SlotMachineDenominations.NICKEL, SlotMachineDenominations.DIME, SlotMachineDenominations.QUARTER, SlotMachineDenominations.DEN_50C };

		public int m_iNumberOfReels = 5;
		public int m_iNumberOfPaylines = 1;
		public long m_iPaylinesBetCount = 1;
		public long m_iBetPerLine = 1;
		public long m_iMaxBetPerLine = 1;
		public int m_iLinesPerBet = 1;
		public long[] m_iBetPerLineAmounts = { 1 };
		public long m_iCredits;
		public long m_iWinAmount;
		public long m_i64CreditsToPayout;
		public long m_i64FreeSpinWinAmount;
		public int m_iNumberOfFreeSpins;
		public int m_iNumberFreeSpinsWon;
		public int m_iLastFreeSpinsID;
		public int m_iPowerMultiplier = 1;
		public bool m_bDoingFreeSpins;
		public bool m_bDoingSkillStop;
		public bool m_bPaidOutThisSpin;
		public bool m_bNeedToCheckPayoutStatus;
		public bool m_bShownAllWinningPaylines;
		public bool m_bChangedPaylines;
		public int m_iCurrentWinningLineIndex;
		public int m_iCurrentPaychartIndex;
		public int m_iNumberOfPaycharts = 1;
		public float m_fStateUpdateTimer;
		public float m_fCreditPaidOutTimer;
		public float m_fPaylineChangedTimer;
		public float m_fPaylineCycleRate = 2000f;
		public PhantomArrayList<WinningLineInfo> currentWinningLines = new PhantomArrayList<WinningLineInfo>();
		public PhantomArrayList<BonusInformation> m_CurrentBonusStack = new PhantomArrayList<BonusInformation>();

		private PhantomArrayList<BonusInformation> m_TaskQueue = new PhantomArrayList<BonusInformation>();
		private bool m_bTaskQueueBuilt = true;
		private long m_iSpinBet;
		private long m_iCreditsAfterBet;

		/// <summary>
		/// A paid spin has ended and its win is in the credits: the bet, the credits won (free
		/// spins included) and the bet per line. The client reports the spin to its server.
		/// </summary>
		public System.Action<long, long, long> OnSpinCompleted;

		#region Lifecycle
		public virtual void Awake()
		{
		}

		/// <summary>
		/// Runs once the controller has set the math model: the variables, the queued asset
		/// coroutines, the math and Init (the reels and their strips), then the textures, sprites,
		/// texts and buttons made from the assets and the reels.
		/// </summary>
		protected virtual IEnumerator Start()
		{
			InitRevInfo();
			InitPreAssetVariables();
			SetCustomGameSettings();
			AddInitAssetBundlesMethods();
			yield return StartCoroutine(InitCoroutineQueue.Run());
			InitMathModel();
			Init();
			InitPhantomTextures();
			InitPhantomTileMaps();
			InitAnimatingTileMaps();
			InitPhantomSprites();
			InitPhantomTexts();
			InitButtons();
			InitAllOtherAssets();
			InitAnimatingTileMapsOnFocus();
			InitPhantomSpritesOnFocus();
			InitPhantomTextsOnFocus();
			InitPostAssetVariables();
			bDoneLoadingAssets = true;
			SlotEventDispatcher.Broadcast(new SlotEventFinishedLoading());
		}

		protected virtual void InitRevInfo() { }
		public virtual void InitPreAssetVariables() { }
		public virtual void AddInitAssetBundlesMethods() { }
		public virtual void InitPhantomTextures() { }
		public virtual void InitPhantomTileMaps() { }
		public virtual void InitAnimatingTileMaps() { }
		public virtual void InitPhantomSprites() { }
		public virtual void InitPhantomTexts() { }
		public virtual void InitButtons() { }
		public virtual void InitAllOtherAssets() { }
		public virtual void InitAnimatingTileMapsOnFocus() { }
		public virtual void InitPhantomSpritesOnFocus() { }
		public virtual void InitPhantomTextsOnFocus() { }
		public virtual void InitPostAssetVariables() { }
		public virtual void InitMathModel() { }

		/// <summary>
		/// A game of its own reel layout sets it up here, before the reels and the paylines are
		/// used.
		/// </summary>
		public virtual void SetCustomGameSettings() { }

		public virtual void Init()
		{
			m_eGameState = GameStates.PLACING_BETS;
			m_eRenderState = RenderStates.RUNNING;
		}

		public string GetLastRevInfo()
		{
			return revKeywordSubstitionIdString;
		}

		public virtual string GetSlotName()
		{
			return GetType().Name;
		}

		public virtual void FlushAllTextures(float fTime) { }
		public virtual void KillAllParticleSystems() { }
		#endregion

		#region Reels and math
		public virtual void InitReels()
		{
			slotReels = new SlotReel[m_iNumberOfReels];
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				slotReels[r] = new SlotReel();
			}
		}

		public virtual void InitSymbolPays()
		{
			symbolPays = new int[PhantomMathModel.MAX_SYMBOL_COUNT, m_iNumberOfReels];
			iSymbolRank = new int[PhantomMathModel.MAX_SYMBOL_COUNT];
		}

		public virtual void InitReelProbs() { }
		public virtual void InitFreeSpinReelProbs() { }

		public void SetSavedReels()
		{
			m_SavedReels = new SlotReel[m_iNumberOfReels];
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				m_SavedReels[r] = slotReels[r].Clone();
			}
		}

		public void RestoreSavedReels()
		{
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				slotReels[r].InitReelStrip(m_SavedReels[r].iReelStrip, m_SavedReels[r].iReelStrip.Length);
				slotReels[r].SetReelPosition(m_SavedReels[r].iFinalReelStop);
			}
		}

		/// <summary>
		/// The symbol shown at the reel's row, as the lines and scatters read it.
		/// </summary>
		public virtual int GetSymbolImageIndex(int reel, int row)
		{
			return slotReels[reel].GetReelSymbol(row);
		}

		public long GetSymbolPayout(int symbol, int count)
		{
			return count < 1 || symbol < 0 ? 0 : symbolPays[symbol, count - 1];
		}

		public int GetMultiplierForPayline(int payline)
		{
			return 1;
		}

		public virtual int GetMultiplierForPayout()
		{
			return 1;
		}

		public int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int count)
		{
			return 1;
		}

		public virtual bool SymbolIsWild(int symbol) { return symbol == GetWildSymbol(); }
		public virtual bool WildsCountForSymbol(int symbol) { return symbol != GetScatterSymbol(); }
		public virtual int GetWildSymbol() { return -1; }
		public virtual int GetScatterSymbol() { return -1; }
		public virtual int GetBonusSymbol() { return -1; }
		public virtual int GetFreeSpinSymbol() { return -1; }
		public virtual int GetOnReelsSpecialSymbol() { return -1; }
		public virtual int GetLastSymbol() { return -1; }
		public virtual int GetSymbolCount() { return 0; }
		public virtual int GetJackpotPaySymbol() { return -1; }

		/// <summary>
		/// Every payline that is bet, read left to right from the reels.
		/// </summary>
		public void DoPaylinePayouts()
		{
			ClearWinningLines();
			for (int payline = 0; payline < m_iPaylinesBetCount; payline++)
			{
				PhantomArrayList<int> symbols = new PhantomArrayList<int>();
				PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, m_eSlotType);
				for (int r = 0; r < m_iNumberOfReels; r++)
				{
					symbols.Add(GetSymbolImageIndex(r, shape.paylineIndexes[r]));
				}
				SetPaylinePayout(symbols, payline);
			}
		}

		/// <summary>
		/// Pays the run of the first symbol on the line (wilds stand for it).
		/// </summary>
		public virtual void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
		{
			int symbol = paylineSymbols[0];
			int count = 1;
			for (int s = 1; s < paylineSymbols.Size(); s++)
			{
				if (paylineSymbols[s] == symbol || SymbolIsWild(paylineSymbols[s]) && WildsCountForSymbol(symbol))
				{
					count++;
				}
				else if (SymbolIsWild(symbol) && WildsCountForSymbol(paylineSymbols[s]))
				{
					symbol = paylineSymbols[s];
					count++;
				}
				else
				{
					break;
				}
			}
			long credits = GetSymbolPayout(symbol, count) * m_iBetPerLine * GetMultiplierForPayline(payline) * GetMultiplierForPayout() * m_iPowerMultiplier;
			if (symbol != GetScatterSymbol() && credits > 0)
			{
				WinningLineInfo info = new WinningLineInfo();
				info.winningLineType = WinningLineTypes.STANDARD_PAYLINE;
				info.paylineIndex = payline;
				info.winningSymbolCount = count;
				info.AddWinningSymbol(symbol);
				info.creditsWon = credits;
				info.text = GetLinePayText(payline + 1, credits);
				info.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
				SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[symbol], count, m_bDoingFreeSpins, credits));
				AddWinningLine(info);
			}
		}

		/// <summary>
		/// Three or more scatter symbols anywhere on the visible rows pay the total bet times
		/// their pay.
		/// </summary>
		public void SetScatterPayout()
		{
			int scatter = GetScatterSymbol();
			if (scatter < 0)
			{
				return;
			}
			WinningLineInfo info = new WinningLineInfo();
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
				{
					if (GetSymbolImageIndex(r, row) == scatter)
					{
						info.AddSymbolOfInterest(r, row);
					}
				}
			}
			int count = info.symbolsOfInterest.Size();
			long credits = GetSymbolPayout(scatter, System.Math.Min(count, 5)) * GetTotalBetAmount();
			if (credits > 0)
			{
				info.winningLineType = WinningLineTypes.SCATTER;
				info.winningSymbolCount = count;
				info.AddWinningSymbol(scatter);
				info.creditsWon = credits;
				info.text = "SCATTER PAYS " + credits;
				info.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(count, m_bDoingFreeSpins, credits));
				AddWinningLine(info);
			}
		}

		public void AddWinningLine(WinningLineInfo info)
		{
			currentWinningLines.Add(info);
		}

		/// <summary>
		/// No lines are left to show.
		/// </summary>
		public void ClearWinningLines()
		{
			currentWinningLines.Clear();
			m_iCurrentWinningLineIndex = 0;
			m_bShownAllWinningPaylines = true;
		}

		public long GetTotalWinAmount()
		{
			long total = 0;
			for (int i = 0; i < currentWinningLines.Size(); i++)
			{
				total += currentWinningLines[i].creditsWon;
			}
			return total;
		}

		public string GetLinePayText(int line, long credits)
		{
			return "LINE " + line + " PAYS " + credits;
		}

		public int GetNumberOfSymbolsOnReel(int reel, int symbol, bool bCountWilds)
		{
			int count = 0;
			for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
			{
				int s = slotReels[reel].GetReelSymbol(row);
				if (s == symbol || bCountWilds && SymbolIsWild(s))
				{
					count++;
				}
			}
			return count;
		}

		public int GetSymbolRowOnReel(int reel, int symbol)
		{
			for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
			{
				if (slotReels[reel].GetReelSymbol(row) == symbol)
				{
					return row;
				}
			}
			return -1;
		}
		#endregion

		#region Bets
		public long GetTotalBetAmount()
		{
			return m_iBetPerLine * m_iPaylinesBetCount;
		}

		/// <summary>
		/// With bFeature, a spin's features would add their bet; none do here.
		/// </summary>
		public long GetTotalBetAmount(bool bFeature)
		{
			return GetTotalBetAmount() + (bFeature ? GetTotalFeatureBet() : 0);
		}

		public long GetTotalFeatureBet()
		{
			return 0;
		}

		public long GetMaxBetPerLine()
		{
			return m_iMaxBetPerLine;
		}

		public long GetMaxBet()
		{
			return m_iMaxBetPerLine * m_iNumberOfPaylines;
		}

		/// <summary>
		/// The bets per line the player may choose, and the one chosen (the nearest lower one
		/// when it is not among them).
		/// </summary>
		public void SetBetPerLineAmounts(long[] amounts, long betPerLine)
		{
			m_iBetPerLineAmounts = amounts;
			m_iMaxBetPerLine = amounts[amounts.Length - 1];
			m_iBetPerLine = amounts[0];
			foreach (long amount in amounts)
			{
				if (amount <= betPerLine)
				{
					m_iBetPerLine = amount;
				}
			}
		}

		private int GetBetPerLineIndex()
		{
			return System.Array.IndexOf(m_iBetPerLineAmounts, m_iBetPerLine);
		}

		/// <summary>
		/// The bet per line is the lowest of the amounts (the bar's bet buttons change only it).
		/// </summary>
		public bool IsMinBet()
		{
			return GetBetPerLineIndex() <= 0;
		}

		public bool IsMaxBet()
		{
			return m_iBetPerLine >= m_iMaxBetPerLine;
		}

		public bool OkToChangeBet()
		{
			return m_eGameState == GameStates.PLACING_BETS && !m_bDoingFreeSpins && m_eRenderState != RenderStates.SHOWING_PAYCHARTS;
		}

		public virtual void DoBetOneCredit()
		{
			int index = GetBetPerLineIndex();
			if (index < m_iBetPerLineAmounts.Length - 1)
			{
				m_iBetPerLine = m_iBetPerLineAmounts[index + 1];
				m_bChangedPaylines = true;
			}
		}

		public virtual void DoBetOneLessCredit()
		{
			int index = GetBetPerLineIndex();
			if (index > 0)
			{
				m_iBetPerLine = m_iBetPerLineAmounts[index - 1];
				m_bChangedPaylines = true;
			}
		}

		public virtual void DoBetOnePayline()
		{
			if (m_iPaylinesBetCount < m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount++;
				m_bChangedPaylines = true;
			}
		}

		public virtual void DoBetOneLessPayline()
		{
			if (m_iPaylinesBetCount > 1)
			{
				m_iPaylinesBetCount--;
				m_bChangedPaylines = true;
			}
		}

		/// <summary>
		/// Bets the most on every line and spins.
		/// </summary>
		public virtual void DoMaxBet()
		{
			m_iBetPerLine = m_iMaxBetPerLine;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			DoSpin();
		}

		/// <summary>
		/// Spins again with the bet as it stands.
		/// </summary>
		public virtual void DoPlayRepeatBet()
		{
			DoSpin();
		}

		public bool OkToFireMaxBet()
		{
			return m_eGameState == GameStates.PLACING_BETS && !bInputDisabled;
		}

		public bool OkToShowOrChangePaychart()
		{
			return (m_eGameState == GameStates.PLACING_BETS || m_eRenderState == RenderStates.SHOWING_PAYCHARTS) && !m_bDoingFreeSpins;
		}

		public void DoShowNextPaychart()
		{
			if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				m_iCurrentPaychartIndex = 0;
				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
			}
			else
			{
				m_iCurrentPaychartIndex = (m_iCurrentPaychartIndex + 1) % m_iNumberOfPaycharts;
			}
		}

		public void DoShowPreviousPaychart()
		{
			m_iCurrentPaychartIndex = (m_iCurrentPaychartIndex + m_iNumberOfPaycharts - 1) % m_iNumberOfPaycharts;
		}

		public void DoClosePaycharts()
		{
			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				m_eRenderState = RenderStates.RUNNING;
				SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
			}
		}

		/// <summary>
		/// Asks the client for more money.
		/// </summary>
		public void DoShowInsertMoney()
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestShowInsertMoneyExternal());
		}

		/// <summary>
		/// What the dashboard and the client ask of the game.
		/// </summary>
		public void FireAction(SlotActions action)
		{
			switch (action)
			{
			case SlotActions.SPIN:
				DoSpin();
				break;
			case SlotActions.MAX_BET:
				if (OkToFireMaxBet()) DoMaxBet();
				break;
			case SlotActions.PLAY_REPEAT_BET:
				if (OkToFireMaxBet()) DoPlayRepeatBet();
				break;
			case SlotActions.BET_ONE_CREDIT:
				if (OkToChangeBet()) DoBetOneCredit();
				break;
			case SlotActions.BET_ONE_LESS_CREDIT:
				if (OkToChangeBet()) DoBetOneLessCredit();
				break;
			case SlotActions.SHOW_PAYCHART:
			case SlotActions.SHOW_NEXT_PAYCHART:
				if (OkToShowOrChangePaychart()) DoShowNextPaychart();
				break;
			case SlotActions.SHOW_PREVIOUS_PAYCHART:
				if (OkToShowOrChangePaychart()) DoShowPreviousPaychart();
				break;
			case SlotActions.CLOSE_PAYCHARTS:
				DoClosePaycharts();
				break;
			}
		}
		#endregion

		#region Spin
		/// <summary>
		/// Takes the bet from the credits and spins, when the game waits for a bet. With too few
		/// credits it tells the client instead.
		/// </summary>
		public void DoSpin()
		{
			if (!bDoneLoadingAssets || m_eGameState != GameStates.PLACING_BETS || m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				return;
			}
			if (m_iCredits < GetTotalBetAmount())
			{
				SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
				return;
			}
			m_iSpinBet = GetTotalBetAmount();
			m_iCredits -= m_iSpinBet;
			m_iCreditsAfterBet = m_iCredits;
			m_iWinAmount = 0;
			m_i64FreeSpinWinAmount = 0;
			StartSpin();
		}

		private void StartSpin()
		{
			PreSpinCleanUp();
			// The spin's own state is reset here, whether or not a game's ResetSpinBasedVariables
			// calls its base.
			m_bPaidOutThisSpin = false;
			m_bNeedToCheckPayoutStatus = false;
			m_bTaskQueueBuilt = false;
			m_TaskQueue.Clear();
			m_CurrentBonusStack.Clear();
			ResetSpinBasedVariables();
			m_eGameState = GameStates.SPINNING_REELS;
			m_eRenderState = RenderStates.REELS_SPINNING;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			SetAllReelsToSpin();
		}

		public virtual void PreSpinCleanUp()
		{
			ClearWinningLines();
			SetAllSymbolsState(SymbolStates.IDLE);
		}

		public virtual void ResetSpinBasedVariables() { }

		/// <summary>
		/// Every reel spins to a random stop of its strip (the cheat stops when they are set).
		/// </summary>
		public virtual void SetAllReelsToSpin()
		{
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				int stop = bShouldNextSpinBeCheat ? iCheatSymbols[r] : Random.Range(0, slotReels[r].GetNumberOfStops());
				slotReels[r].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150f * r, GetReelSpinDuration(r), stop, ReelSpinDirections.FORWARDS);
			}
			bShouldNextSpinBeCheat = false;
			PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
		}

		public virtual float GetReelSpinDuration(int reel)
		{
			return 1000f;
		}

		/// <summary>
		/// True when the player paid for this spin (not a free spin).
		/// </summary>
		public virtual bool PaidForSpin()
		{
			return !m_bDoingFreeSpins;
		}

		public virtual void HandleReelLandedEvent(int reel, int row)
		{
			PlaySymbolLandingSound(reel, row);
		}

		/// <summary>
		/// The bonus symbols shown on the reels up to this one.
		/// </summary>
		private int CountBonusSymbolsThrough(int reel)
		{
			int count = 0;
			for (int r = 0; GetBonusSymbol() >= 0 && r <= reel; r++)
			{
				count += GetNumberOfSymbolsOnReel(r, GetBonusSymbol(), false);
			}
			return count;
		}

		/// <summary>
		/// The reels landed so far may yet make a feature: the reel still spinning is anticipated.
		/// </summary>
		public virtual void DoReelAnticipation(int reel) { }

		/// <summary>
		/// Every reel has landed: the anticipation ends.
		/// </summary>
		protected virtual void KillReelAnticipation() { }

		/// <summary>
		/// When every reel has stopped the spin's win is worked out.
		/// </summary>
		public virtual void UpdateSpinningReelsState()
		{
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				if (slotReels[r].IsSpinning())
				{
					return;
				}
			}
			if (bDoingAnticipation)
			{
				bDoingAnticipation = false;
				KillReelAnticipation();
			}
			SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			ClearWinningLines();
			CheckPayoutStatus();
		}

		public void SetAllReelsReadyToStop()
		{
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				slotReels[r].bDoingReelSlowDown = true;
			}
		}

		public void SetAllSymbolsState(SymbolStates state)
		{
			if (slotReels == null)
			{
				return;
			}
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				slotReels[r].SetAllSymbolsState(state);
			}
		}

		public virtual void SetAllWinningSymbolsToAnimate()
		{
			SetAllSymbolsState(SymbolStates.IDLE);
			if (m_iCurrentWinningLineIndex < currentWinningLines.Size())
			{
				WinningLineInfo info = currentWinningLines[m_iCurrentWinningLineIndex];
				PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(info.paylineIndex, m_eSlotType);
				for (int i = 0; info.winningLineType == WinningLineTypes.STANDARD_PAYLINE && i < info.winningSymbolCount; i++)
				{
					slotReels[i].SetSymbolToAnimate(shape.paylineIndexes[i]);
				}
			}
		}
		#endregion

		#region Task queue
		public PhantomArrayList<BonusInformation> GetRelevantTaskQueue()
		{
			return m_TaskQueue;
		}

		public void AddBonusToQueue(BonusInformation bonus, PhantomArrayList<BonusInformation> queue)
		{
			queue.Add(bonus);
		}

		protected virtual void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> queue) { }
		protected virtual void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> queue) { }

		public int GetCurrentBonusID()
		{
			return m_CurrentBonusStack.Size() > 0 ? m_CurrentBonusStack.Last().iUniqueID : -1;
		}

		public bool bOkToStartBonus()
		{
			return m_i64CreditsToPayout == 0;
		}

		/// <summary>
		/// Moves the spin on: the first time after the reels land it queues the spin's tasks (the
		/// game's pre-pay rounds, the payout, its post-pay rounds), then starts the next task. With
		/// none left the next free spin starts, free spins end, or the spin is over. Called by a
		/// bonus the game plays, it ends that bonus first.
		/// </summary>
		public void CheckPayoutStatus()
		{
			if (m_eGameState == GameStates.DOING_BONUS && m_CurrentBonusStack.Size() > 0)
			{
				EndBonus();
				return;
			}
			m_bNeedToCheckPayoutStatus = false;
			PhantomArrayList<BonusInformation> queue = GetRelevantTaskQueue();
			if (!m_bTaskQueueBuilt)
			{
				m_bTaskQueueBuilt = true;
				AddPrePayBonusRoundsToQueue(queue);
				bool bHasPayout = false;
				for (int i = 0; i < queue.Size(); i++)
				{
					bHasPayout |= queue[i].eTaskType == BonusRoundTasks.PAYOUT;
				}
				if (!bHasPayout)
				{
					BonusInformation payout = new BonusInformation();
					payout.eTaskType = BonusRoundTasks.PAYOUT;
					AddBonusToQueue(payout, queue);
				}
				AddPostPayBonusRoundsToQueue(queue);
			}
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			if (queue.Size() > 0)
			{
				BonusInformation task = queue[0];
				queue.RemoveAt(0);
				StartTask(task);
			}
			else if (m_bDoingFreeSpins && m_eGameState != GameStates.TRANSITION_OUT_OF_FREE_SPINS)
			{
				if (m_iNumberOfFreeSpins > 0)
				{
					m_iNumberOfFreeSpins--;
					ContinueFreeSpinMusic();
					StartSpin();
				}
				else
				{
					TransitionOutOfFreeSpins();
				}
			}
			else
			{
				FinishSpin();
			}
		}

		private void StartTask(BonusInformation task)
		{
			switch (task.eTaskType)
			{
			case BonusRoundTasks.PAYOUT:
				m_bNeedToCheckPayoutStatus = true;
				SetSlotToPayout(task.bAddPaylinePayoutsEvent, task.bAddScatterPayoutsEvent, task.bAddBonusOnlyPayoutEvent);
				break;
			case BonusRoundTasks.FREE_SPINS:
				m_iNumberOfFreeSpins += task.iFreeSpinCount;
				m_iNumberFreeSpinsWon = task.iFreeSpinCount;
				m_iLastFreeSpinsID = task.iUniqueID;
				if (!m_bDoingFreeSpins)
				{
					m_i64FreeSpinWinAmount = 0;
					InitFreeSpinsTriggered();
				}
				else
				{
					CheckPayoutStatus();
				}
				break;
			case BonusRoundTasks.BONUS:
				m_CurrentBonusStack.Add(task);
				m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
				break;
			default:
				CheckPayoutStatus();
				break;
			}
		}

		/// <summary>
		/// The spin and everything it won are over: the game waits for the next bet.
		/// </summary>
		private void FinishSpin()
		{
			m_eGameState = GameStates.PLACING_BETS;
			m_eRenderState = RenderStates.RUNNING;
			if (m_iSpinBet > 0)
			{
				long won = m_iCredits + m_i64CreditsToPayout - m_iCreditsAfterBet;
				long bet = m_iSpinBet;
				m_iSpinBet = 0;
				SlotEventDispatcher.Broadcast(new SlotEventFinishedPayout(0, won, bet, (int)m_eCurrentDenomination, bDreamWorld, false, true));
				if (OnSpinCompleted != null)
				{
					OnSpinCompleted(bet, won, m_iBetPerLine);
				}
			}
		}

		/// <summary>
		/// Pays the spin's lines and scatters and starts the countup.
		/// </summary>
		public virtual void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin = true;
			if (bDoPaylinePayouts)
			{
				DoPaylinePayouts();
			}
			if (bDoScatterPayouts)
			{
				SetScatterPayout();
			}
			StartCountup();
		}

		/// <summary>
		/// Hands the win to the countup, which moves it into the credits (or the free-spin win).
		/// </summary>
		public virtual void StartCountup()
		{
			long win = GetTotalWinAmount();
			SlotEventDispatcher.Broadcast(new SlotEventPayout(win, GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
			m_i64CreditsToPayout += win;
			if (win > 0)
			{
				HandleWinningSpin();
			}
			else
			{
				HandleLosingSpin();
			}
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			m_iCurrentWinningLineIndex = 0;
			m_bShownAllWinningPaylines = currentWinningLines.Size() == 0;
			m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			if (m_i64CreditsToPayout == 0 && !m_bDoingFreeSpins)
			{
				CheckPayoutStatus();
			}
		}

		public virtual bool NeedToShowFiveOfAKind()
		{
			return true;
		}

		public virtual void StartFiveOfAKindAnim() { }

		public void HandleWinningSpin()
		{
			SlotEventDispatcher.Broadcast(new SlotEventWinningSpin());
		}

		public void HandleLosingSpin()
		{
			SlotEventDispatcher.Broadcast(new SlotEventLosingSpin());
		}

		public void UpdateSessionStats(bool bPaidForSpin) { }
		public void AdjustFreeSpinStats() { }

		/// <summary>
		/// Moves the credits to pay into the credits, a step each update.
		/// </summary>
		public virtual void UpdatePayingOutState()
		{
			if (m_i64CreditsToPayout > 0)
			{
				AwardRemainingCredits();
			}
			else if (m_bNeedToCheckPayoutStatus)
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// What is left of the win goes into the credits at once.
		/// </summary>
		public virtual void AwardRemainingCredits()
		{
			m_iWinAmount += m_i64CreditsToPayout;
			m_iCredits += m_i64CreditsToPayout;
			m_i64CreditsToPayout = 0;
		}

		public virtual void UpdateFreeSpinsPayingOutState()
		{
			if (m_i64CreditsToPayout > 0)
			{
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
			else if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > GetTimeToTransitionOutOfFreeSpinsPayingOutState())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// How long (ms) a free spin's win stays shown before the next free spin.
		/// </summary>
		public float GetTimeToTransitionOutOfFreeSpinsPayingOutState()
		{
			return 2000f;
		}
		#endregion

		#region Free spins and bonus
		public virtual void InitFreeSpinsTriggered()
		{
			m_eGameState = GameStates.SHOWING_FREE_SPINS_TRIGGERED;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsTriggered());
		}

		/// <summary>
		/// Switches to the free-spin strips and plays the free spins.
		/// </summary>
		public virtual void UpdateFreeSpinsTriggeredState()
		{
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer < GetTimeToFadeReelsIntoFreeSpinMode())
			{
				return;
			}
			SetSavedReels();
			InitFreeSpinReelProbs();
			m_bDoingFreeSpins = true;
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// The free spins' win goes into the credits.
		/// </summary>
		public virtual void TransitionOutOfFreeSpins()
		{
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			m_iCredits += m_i64FreeSpinWinAmount;
		}

		/// <summary>
		/// How long (ms) the reels take to fade into the free spins, and out of them.
		/// </summary>
		public virtual float GetTimeToFadeReelsIntoFreeSpinMode() { return 0f; }
		public virtual float GetTransitionOutOfFreeSpinsDuration() { return 0f; }
		public virtual void ContinueFreeSpinMusic() { }

		public virtual void UpdateTransitionOutOfFreeSpinMode()
		{
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer < GetTransitionOutOfFreeSpinsDuration())
			{
				return;
			}
			m_bDoingFreeSpins = false;
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
			InitReelProbs();
			RestoreSavedReels();
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			CheckPayoutStatus();
		}

		public virtual void UpdateBonusTriggeredState()
		{
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered && bOkToStartBonus())
			{
				m_eGameState = GameStates.DOING_BONUS;
				m_eRenderState = RenderStates.SHOWING_BONUS;
				SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(m_CurrentBonusStack.Last().bHideHUDItems) { bonusID = GetCurrentBonusID() });
				InitBonus();
			}
		}

		public virtual void InitBonus() { }

		/// <summary>
		/// A bonus the game does not play itself (it has no UpdateBonus of its own) ends at once;
		/// the game's own ends when it calls CheckPayoutStatus.
		/// </summary>
		public virtual void UpdateBonus()
		{
			if (GetType().GetMethod("UpdateBonus").DeclaringType == typeof(SlotGame))
			{
				EndBonus();
			}
		}

		public void EndBonus()
		{
			int bonusID = GetCurrentBonusID();
			m_CurrentBonusStack.RemoveAt(m_CurrentBonusStack.Size() - 1);
			m_eRenderState = RenderStates.RUNNING;
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			SlotEventDispatcher.Broadcast(new SlotEventBonusEnded { bonusID = bonusID });
			CheckPayoutStatus();
		}

		public virtual void RenderBonusRound() { }
		public virtual void HandleBonusInput() { }
		#endregion

		#region Update
		/// <summary>
		/// One step of the game-state machine.
		/// </summary>
		public virtual void UpdateGame()
		{
			float now = PhantomUtil.PhantomGetTimeMS();
			switch (m_eGameState)
			{
			case GameStates.SPINNING_REELS:
				for (int r = 0; r < m_iNumberOfReels; r++)
				{
					if (slotReels[r].Update(now))
					{
						HandleReelLandedEvent(r, 1);
						if (r + 1 < m_iNumberOfReels && CountBonusSymbolsThrough(r) >= 2)
						{
							DoReelAnticipation(r + 1);
						}
					}
				}
				if (m_eGameState == GameStates.SPINNING_REELS)
				{
					UpdateSpinningReelsState();
				}
				break;
			case GameStates.SHOWING_PAYOUTS:
				if (m_bDoingFreeSpins)
				{
					UpdateFreeSpinsPayingOutState();
				}
				else
				{
					UpdatePayingOutState();
				}
				UpdateWinningLineCycle(now);
				break;
			case GameStates.SHOWING_FIVE_OF_A_KIND:
				if (now - m_fPaylineChangedTimer > m_fPaylineCycleRate)
				{
					StartCountup();
				}
				break;
			case GameStates.SHOWING_FREE_SPINS_TRIGGERED:
				UpdateFreeSpinsTriggeredState();
				break;
			case GameStates.SHOWING_BONUS_TRIGGERED:
				UpdateBonusTriggeredState();
				break;
			case GameStates.DOING_BONUS:
				UpdateBonus();
				break;
			case GameStates.TRANSITION_OUT_OF_FREE_SPINS:
				UpdateTransitionOutOfFreeSpinMode();
				break;
			}
			UpdateButtons();
		}

		private void UpdateWinningLineCycle(float now)
		{
			if (currentWinningLines.Size() > 0 && now - m_fPaylineChangedTimer > m_fPaylineCycleRate)
			{
				m_iCurrentWinningLineIndex = (m_iCurrentWinningLineIndex + 1) % currentWinningLines.Size();
				m_bShownAllWinningPaylines |= m_iCurrentWinningLineIndex == 0;
				m_fPaylineChangedTimer = now;
				SetAllWinningSymbolsToAnimate();
			}
		}

		public virtual void UpdateButtons() { }

		public virtual void HandleInput()
		{
			if (m_eGameState == GameStates.DOING_BONUS)
			{
				HandleBonusInput();
			}
		}

		public virtual void Draw() { }
		#endregion

		#region Sound
		public void PlaySlotSoundEffect(SoundTypes type)
		{
			PhantomSample sample = GetSlotSoundFilename(type);
			if (sample != null)
			{
				sample.Play();
			}
		}

		public virtual PhantomSample GetSlotSoundFilename(SoundTypes type) { return null; }
		public virtual void PlaySymbolLandingSound(int reel, int row) { }
		#endregion
	}
}
