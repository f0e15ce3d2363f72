using System.Collections;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The base of the Hydra slot games, on the slot engine's game and its state machine (bet,
	/// spin, payout, task queue, free spins, bonuses). A Hydra game's reels are reel sets (the
	/// main game's, the free spins' ...), of which the active one spins and is evaluated; its
	/// assets come from asset maps. The init pipeline: the asset maps are created and loaded,
	/// then the pre-asset variables, coordinates, textures, sprites, math, buttons, pays,
	/// paycharts, payline renderer, celebrations, dashboard, infotexts, symbols, reel sets, cheat
	/// window and post-asset variables. A bonus step ends when the game calls CheckPayoutStatus.
	/// </summary>
	public class HydraReelSlotGame : SlotGame
	{
		public enum BONUS_ID { WHEEL_PICK_EM = 100 }

		public new const int MAX_SYMBOL_COUNT = PhantomMathModel.MAX_SYMBOL_COUNT;
		public static new bool bInstaSpinsEnabled;
		public static bool CONFIG_UsingInGameDashboard = true;
		public static bool CONFIG_ShouldRenderGameBehindPaycharts;
		public static bool CONFIG_DashboardControlsPaycharts;
		public static long CONFIG_defaultBetPerLine = 1L;

		public PhantomArrayList<HydraReelSet> pListReelSets = new PhantomArrayList<HydraReelSet>();
		protected Atlas atlas = new Atlas();
		protected HydraAssetMapManager assetMapManager = new HydraAssetMapManager();
		protected HydraBaseAssetMap assetMap_HydraBase;
		protected HydraCheatWindow pCheatWindow = new HydraCheatWindow();
		protected HydraDashboard pDashboard = new HydraDashboard();
		protected HydraPaychart m_pPaychartObject = new HydraPaychart();
		protected SlotPaylineConfiguration pPaylineConfiguration = new SlotPaylineConfiguration();
		protected HydraSlotCelebrations pSlotCelebrationManager;
		protected PhantomSample m_pSampleStoryBoardMusic;
		protected PhantomTexture reelPlateDrawable;
		protected PhantomTexture freeSpinReelPlateDrawable;
		protected PhantomSprite pSprite_ReelPlate = new PhantomSprite();
		protected PhantomArrayList<PhantomRect> pList_HydraBaseCoords = new PhantomArrayList<PhantomRect>();
		protected int[][] iSymbolPay;
		protected bool bAllowLineChanging = true;
		protected bool m_bShowAsCash;
		protected long m_iFeatureBet;
		protected long m_i64BonusWinAmount;
		protected long iFreeSpinWinOffset;
		protected float fReelStopInterval = 150f;
		protected float fFirstReelStopDelay = 600f;
		private bool bDispatchingReelLanded;
		private bool bDispatchingMultiplier;

		protected virtual void InitializeAssetMaps()
		{
			assetMap_HydraBase = new HydraBaseAssetMap(atlas);
			assetMapManager.Add(assetMap_HydraBase);
		}

		/// <summary>
		/// The asset maps are made and loaded before the rest of the init.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			InitializeAssetMaps();
			InitCoroutineQueue.Add(LoadAssetMaps());
		}

		private IEnumerator LoadAssetMaps()
		{
			assetMapManager.LoadAll();
			while (!assetMapManager.AreAllLoaded())
			{
				yield return null;
			}
			InitCoroutineQueue.EndInitCoroutine();
		}

		public override void Init()
		{
			base.Init();
			pList_HydraBaseCoords.Add(new PhantomRect(0f, 0f, 1f, 1f));
			InitCoords();
		}

		public override void InitAllOtherAssets()
		{
			InitSymbolPays();
			InitBaseGameCoords();
			InitPaychartCoords();
			InitPaycharts();
			InitPaylineRenderer();
			InitCelebrationCoords();
			InitCelebrations();
			InitDashboard();
			InitInfotexts();
			InitSymbolLists();
			InitReelSets();
			InitCheatWindow();
		}

		protected virtual void InitCoords() { }
		protected virtual void InitCheatWindow() { }
		protected new virtual void InitSymbolPays() { }
		protected virtual void InitBaseGameCoords() { }
		protected virtual void InitPaychartCoords() { }
		public virtual void InitPaycharts() { }
		public virtual void InitPaylineRenderer() { }
		protected virtual void InitCelebrationCoords() { }
		public virtual void InitCelebrations() { }
		protected virtual void InitDashboard() { }
		public virtual void InitInfotexts() { }
		protected virtual void InitSymbolLists() { }
		protected virtual void InitReelSets() { }

		/// <summary>
		/// The plainest reel set, inactive until the game shows it: a reel from CreateSlotReel for each
		/// strip, with the base stop sound and payline renderer.
		/// </summary>
		protected virtual void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet pSet = new HydraReelSet();
			pSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pSet.SetReelSetID(reelSetID);
			pSet.AttachPaylineShapes(paylines);
			pSet.AttachPaylineColors(paylineColors);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			for (int i = 0; i < 5; i++)
			{
				HydraSlotReel pReel = CreateSlotReel(reelSetID, i, symbols, reelProbs[i]);
				pReel.SetReelStopSound(assetMap_HydraBase.pSample_reelstop);
				pSet.Add(pReel);
			}
			pSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));
			pSet.Init();
			pListReelSets.Add(pSet);
		}

		/// <summary>
		/// A reel of the plainest reel set: a game that uses it gives its reels here.
		/// </summary>
		protected virtual HydraSlotReel CreateSlotReel(int reelSetID, int reel, HydraSymbol[] symbols, int[] reelProbs) { return null; }

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			pSprite_ReelPlate.CreateFromPhantomTexture(reelPlateDrawable);
			pSprite_ReelPlate.SetMidPosition(pList_HydraBaseCoords[0].Center());
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
		}

		protected virtual void HandleFinishedLoading(SlotEvent slotEvent)
		{
			StartStoryboardMusic(0f);
		}

		public virtual PhantomSample GetIntroMusic() { return null; }
		public virtual string GetEncouragementText() { return string.Empty; }
		public virtual void StartStoryboardMusic(float fFadeInTime) { }
		public virtual void StopStoryboardMusic(float fFadeOutTime) { }
		public virtual PhantomSample GetStoryboardMusicSample() { return m_pSampleStoryBoardMusic; }

		#region Reel sets
		/// <summary>
		/// The reel set that spins: the free spins' one while they last.
		/// </summary>
		public HydraReelSet GetActiveReelSet()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
				{
					return pListReelSets[i];
				}
			}
			return pListReelSets[0];
		}

		public PhantomPoint GetSymbolMidPosition(int set, int reel, int row)
		{
			return pListReelSets[set].GetSymbolMidPosition(reel, row);
		}

		public int GetNumberOfSymbolsOnReel(int set, int reel, int symbol)
		{
			return pListReelSets[set].GetNumberOfSymbolsOnReel(reel, symbol);
		}

		/// <summary>
		/// With insta spins on, the game's insta spin (InstaSpinReels) spins the reels.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			if (bInstaSpinsEnabled)
			{
				InstaSpinReels(true);
				return;
			}
			BroadcastSpinStarted();
			SpinActiveReels();
		}

		private void BroadcastSpinStarted()
		{
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));
		}

		/// <summary>
		/// Every reel of the active set spins to the math model's stop; the first stops after a
		/// while, and each landing stops the next.
		/// </summary>
		public virtual void SpinActiveReels()
		{
			mathModel.PrepareReelProbsForSpin(m_bDoingFreeSpins);
			HydraReelSet set = GetActiveReelSet();
			set.m_bInstaSpinsEnabled = bInstaSpinsEnabled;
			set.SetBetPerLine(m_iBetPerLine);
			for (int reel = 0; reel < set.GetNumberOfReels(); reel++)
			{
				set.SpinOneReel(reel, -1f, mathModel);
			}
			set.StopReel(0, bInstaSpinsEnabled ? 0f : fFirstReelStopDelay);
		}

		public void SetFirstReelSpinDuration(float fDuration)
		{
			fFirstReelStopDelay = fDuration;
		}

		public virtual void InstaSpinReels(bool bBroadcastSpinStarted)
		{
			bInstaSpinsEnabled = true;
			if (bBroadcastSpinStarted)
			{
				BroadcastSpinStarted();
			}
			SpinActiveReels();
		}

		/// <summary>
		/// A reel landed (the reel sets call this through their delegate): the game's override
		/// handles it; without one the next reel is stopped.
		/// </summary>
		public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
		{
			if (!bDispatchingReelLanded)
			{
				bDispatchingReelLanded = true;
				HandleReelLandedEvent(iReelSetID, iReelID);
				bDispatchingReelLanded = false;
				return;
			}
			if (iReelID + 1 < pListReelSets[iReelSetID].GetNumberOfReels())
			{
				pListReelSets[iReelSetID].StopReel(iReelID + 1, fReelStopInterval);
			}
		}

		/// <summary>
		/// The multiplier of line pays (the reel sets ask through their delegate): the game's
		/// override, else 1.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			if (bDispatchingMultiplier)
			{
				return 1;
			}
			bDispatchingMultiplier = true;
			int multiplier = GetMultiplierForPayout();
			bDispatchingMultiplier = false;
			return multiplier;
		}

		protected virtual bool AreAnyReelsSpinning()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].AreAnyReelsSpinning())
				{
					return true;
				}
			}
			return false;
		}

		public override void UpdateSpinningReelsState()
		{
			if (AreAnyReelsSpinning())
			{
				return;
			}
			SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			ClearWinningLines();
			ClearOverlaysAndSetSymbolTypes();
			// The symbols that the game sets once the reels have landed count in the spin's wins.
			GetActiveReelSet().EvaluatePaylines();
			CheckPayoutStatus();
		}

		/// <summary>
		/// The winning line that the payout shows is drawn by the active reel set.
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{
			if (m_iCurrentWinningLineIndex < currentWinningLines.Size())
			{
				GetActiveReelSet().ShowWinningLine(currentWinningLines[m_iCurrentWinningLineIndex]);
			}
		}

		public virtual void ClearOverlaysAndSetSymbolTypes() { }
		public virtual bool OkayToDoSkillStop() { return m_eGameState == GameStates.SPINNING_REELS; }

		public virtual void SetBetPerLine(long betPerLine)
		{
			m_iBetPerLine = betPerLine;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets[i].SetBetPerLine(betPerLine);
			}
		}

		protected new virtual void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			m_i64BonusWinAmount = 0L;
		}

		public override void PreSpinCleanUp()
		{
			ClearWinningLines();
			ResetSpinBasedVariables();
			PostSpinCleanup();
		}

		protected virtual void PostSpinCleanup()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets[i].EndPaylineCycle(false);
			}
		}
		#endregion

		#region Pays
		/// <summary>
		/// The active reel set's line wins and scatter pays become the spin's winning lines.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin = true;
			HydraReelSet set = GetActiveReelSet();
			if (bDoScatterPayouts)
			{
				SetScatterPayout();
			}
			PhantomArrayList<WinningLineInfo> lines = set.GetCurrentWinningLines();
			for (int i = 0; i < lines.Size(); i++)
			{
				if (bDoPaylinePayouts || lines[i].winningLineType == WinningLineTypes.SCATTER)
				{
					AddWinningLine(lines[i]);
				}
			}
			StartCountup();
		}

		public new virtual void SetScatterPayout()
		{
			GetActiveReelSet().SetScatterPayout(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
		}

		protected virtual void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line) { }

		public virtual string GetBonusPaidText(long credits)
		{
			return "Bonus Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100L, true, 1);
		}

		public string GetFreeSpinsPaidText(long credits)
		{
			return "Free Spins Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100L, true, 1);
		}

		/// <summary>
		/// What the active reel set as it stands would pay, lines and scatters.
		/// </summary>
		public long GetDummyTotalWinAmount()
		{
			long total = 0L;
			foreach (WinningLineInfo line in GetActiveReelSet().GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins))
			{
				total += line.creditsWon;
			}
			return total;
		}

		/// <summary>
		/// Jackpots grow with the bet per line.
		/// </summary>
		public int GetJackpotBetMultiplier()
		{
			return (int)m_iBetPerLine;
		}

		public PhantomColor GetBonusPayboxColor()
		{
			return pPaylineConfiguration.GetBonusPayboxColor();
		}

		#endregion

		#region Bonus queue and free spins
		/// <summary>
		/// Moves the spin on; called by a bonus when its step is over, which ends the bonus and
		/// pays what it won (a bonus in free spins adds to their win itself).
		/// </summary>
		public new void CheckPayoutStatus()
		{
			if (m_eGameState == GameStates.DOING_BONUS && m_CurrentBonusStack.Size() > 0)
			{
				m_iCredits += m_i64BonusWinAmount;
				m_iWinAmount += m_i64BonusWinAmount;
				m_i64BonusWinAmount = 0L;
				EndBonus();
				return;
			}
			base.CheckPayoutStatus();
		}

		/// <summary>
		/// Queues the task and, after it, the tasks that it brings.
		/// </summary>
		public new void AddBonusToQueue(BonusInformation bonus, PhantomArrayList<BonusInformation> queue)
		{
			queue.Add(bonus);
			queue.AddRange(bonus.GetTaskQueue());
		}

		public virtual void InitBonusTriggered() { }

		public override void UpdateBonusTriggeredState()
		{
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered && bOkToStartBonus())
			{
				InitBonusTriggered();
			}
			base.UpdateBonusTriggeredState();
		}

		/// <summary>
		/// The game's bonus runs until the game calls CheckPayoutStatus.
		/// </summary>
		public override void UpdateBonus() { }

		public virtual void TriggerFreeSpins() { }

		public void AdjustNumberOfFreeSpins(int count, bool bAdd)
		{
			m_iNumberOfFreeSpins = bAdd ? m_iNumberOfFreeSpins + count : count;
		}

		public void SetNumberOfFreeSpins(int count)
		{
			m_iNumberOfFreeSpins = count;
		}

		public void SetFreeSpinWinOffset()
		{
			iFreeSpinWinOffset = m_iWinAmount;
		}

		public override void UpdateFreeSpinsTriggeredState()
		{
			TriggerFreeSpins();
			m_bDoingFreeSpins = true;
			CalibrateFreeSpins();
			FadeToFreeSpinReelPlate(500f);
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// The free spins' reel set becomes the active one (the game switches the sets).
		/// </summary>
		public virtual void CalibrateFreeSpins() { }

		public virtual void CalibrateNormalSpins() { }

		protected virtual float GetTransitionOutOfFreeSpinModeDuration() { return 1000f; }

		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer < GetTransitionOutOfFreeSpinModeDuration())
			{
				return;
			}
			m_bDoingFreeSpins = false;
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
			CalibrateNormalSpins();
			FadeBackToBaseReelPlate(500f);
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			CheckPayoutStatus();
		}

		public virtual void FadeToFreeSpinReelPlate(float fDuration)
		{
			pSprite_ReelPlate.SetPhantomTexture(freeSpinReelPlateDrawable);
		}

		public virtual void FadeBackToBaseReelPlate(float fDuration)
		{
			pSprite_ReelPlate.SetPhantomTexture(reelPlateDrawable);
		}
		#endregion

		#region Paylines and paycharts
		protected virtual void EndPaylineCycling()
		{
			GetActiveReelSet().EndPaylineCycle(false);
		}

		protected virtual void HandleShowWinningLine(SlotEvent slotEvent) { }
		public virtual void HandleOpenPaycharts() { m_pPaychartObject.Open(); }
		public virtual void HandleClosePaycharts(SlotEvent slotEvent) { m_pPaychartObject.Close(); }
		#endregion

		#region Update and render
		public override void UpdateGame()
		{
			if (m_eGameState == GameStates.SPINNING_REELS)
			{
				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					pListReelSets[i].Update();
				}
				UpdateSpinningReelsState();
			}
			else
			{
				GetActiveReelSet().Update();
				base.UpdateGame();
			}
			UpdateGameObjects();
		}

		public virtual void UpdateGameObjects()
		{
			pSprite_ReelPlate.Update();
			pDashboard.Update();
			m_pPaychartObject.Update();
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.Update();
			}
		}

		public override void Draw()
		{
			if (m_eGameState == GameStates.DOING_BONUS)
			{
				RenderBonusRound();
			}
			else
			{
				RenderGameLayers();
			}
			m_pPaychartObject.Draw();
		}

		protected virtual void RenderGameLayers()
		{
			RenderReelPlateLayer();
			RenderDashboard();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
			RenderCelebrations();
		}

		public virtual void RenderReelPlateLayer() { pSprite_ReelPlate.Draw(); }
		public virtual void UpdateReelPlateLayer() { }
		public virtual void RenderPreSymbolLayer() { }
		public virtual void UpdatePreSymbolLayer() { }
		public virtual void RenderSymbolOverlayLayer() { }
		public virtual void UpdateSymbolOverlayLayer() { }
		public virtual void RenderCelebrationsOverlayLayer() { }
		public virtual void UpdateCelebrationsOverlayLayer() { }
		public virtual void RenderPaylineLayer() { }
		public virtual void RenderGameLogoAndInfoBanners() { }
		public virtual void RenderGameOverlay() { }
		public void RenderPaylineOverlayLayer() { }
		public void RenderChangeBetWarningInterface() { }
		public void UpdateSymbolsLayer() { }
		public void UpdatePaylineLayer() { }
		public void UpdatePaylineOverlayLayer() { }
		public void UpdateGameLogoAndInfoBanners() { }
		public void RenderCreditAndBetInformation() { }
		public void RenderDashboardInformationText() { }
		public void RenderSkittles() { }
		public void RenderDashboard() { pDashboard.Draw(); }

		public void RenderSymbolsLayer()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets[i].Draw();
			}
		}

		public void RenderCelebrations()
		{
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.Draw();
			}
		}
		#endregion

		public virtual void RemoveSlotEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
		}

		public virtual void OnDestroy()
		{
			RemoveSlotEventListeners();
			assetMapManager.UnloadAll();
		}
	}
}
