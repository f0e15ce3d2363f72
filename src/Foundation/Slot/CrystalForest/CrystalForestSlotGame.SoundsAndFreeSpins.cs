/*
 * Crystal Forest overrides of the five-reel slot base class, covering audio choices, the
 * end-of-spin flow and the switch into free spins and bonuses. A spin runs through PreSpinCleanUp,
 * then HandleReelLandedEvent as reels land, then UpdateSpinningReelsState until the reels and
 * cascade sprites settle. StartCountup then queues the win, and UpdatePayingOutState or
 * UpdateFreeSpinsPayingOutState moves m_i64CreditsToPayout into the shown totals a step at a time.
 * m_bDoingFreeSpins is the shared switch that picks loops, speeds, cycle rates and which total
 * gets credited. The 5-by-3 m_pCascadeSymbolSprite grid mirrors reel rows 1 to 3 and is retiled
 * from the reel symbols at landing and when free spins start.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
    public partial class CrystalForestSlotGame : OBDERELFiveReelSlotGame
    {
        /// <summary>
        /// Picks the credit counter loop by mode alone and never reads eType, so every counter loop
        /// type gets the base-game loop outside free spins and the bonus loop inside them.
        /// </summary>
        public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
        {
            if (!m_bDoingFreeSpins)
                return banguploopPhantomSample;
            else
                return crystal_bonus_bangup_loopPhantomSample;
        }

        /// <summary>
        /// Fades the free spin music only if the sample exists and channel 0 is playing; otherwise
        /// the call has no effect.
        /// </summary>
        public override void StopFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0)) {
                m_pSampleFreeSpinMusic.SetFadeOut(1500.0f, 100, 8);
            }
        }

        public override void StartFreeSpinMusic()
        {
            base.StartFreeSpinMusic();
        }

        public override void PlaySymbolLandingSound(int reel, int row)
        {
            base.PlaySymbolLandingSound(reel, row);
        }

        /// <summary>
        /// True for raw symbol IDs 0 through 5, for 14 and for the five CRYSTAL_FOREST_SYMBOL_FS_
        /// constants listed; every other ID returns false.
        /// </summary>
        public bool SymbolIsHighPay(int symbol)
        {
            if (symbol == 0 || symbol == 1 || symbol == 2 ||
                symbol == 3 || symbol == 4 || symbol == 5 || symbol == 14 ||
                symbol == CRYSTAL_FOREST_SYMBOL_FS_WOLF || symbol == CRYSTAL_FOREST_SYMBOL_FS_DRAGON || symbol == CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN || 
                symbol == CRYSTAL_FOREST_SYMBOL_FS_GOATBOY || symbol == CRYSTAL_FOREST_SYMBOL_FS_UNICORN)
                return true;
            else
                return false;
        }

        public override void StartCountup()
        {
            //Broadcast payout results
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            // The payout event above is sent before any credits move, so listeners get this spin's
            // total win and bet before the counter starts. The total is added to any credits
            // already queued rather than replacing them.
            long iNetWinnings = GetTotalWinAmount();
            m_i64CreditsToPayout += iNetWinnings;

            // A zero total takes the losing path; a negative total matches neither branch and runs
            // neither handler.
            if(GetTotalWinAmount() > 0)
                HandleWinningSpin();
            else if (GetTotalWinAmount() == 0)
                HandleLosingSpin();

            // Session stats are updated for base-game spins only; free spins leave them alone.
            if(!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }


            //Check for credits to payout or winning lines to show
            if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
            {
                    // Queued credits or any winning line start the payout display: line cycling
                    // restarts at index 0, and the payout timer and payline change timer are both
                    // set to now, so the first line and the first counter step are timed from this
                    // moment.
                    m_eGameState = GameStates.SHOWING_PAYOUTS;
                    m_iCurrentWinningLineIndex = 0;
                    m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                    m_bShownAllWinningPaylines = false;
                    m_bChangedPaylines = true;
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();

                    // The renderer and listeners are told that the line at index 0 is shown before
                    // the winning symbols are set animating.
                    paylineRenderer.SetLastPaylineChangedTime();
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));

                    SetAllWinningSymbolsToAnimate();
                    RestartSymbolAnimations();

                    //Start Sound
                    PlayWinningSymbolSound();

                    // The paying-out sound starts only when there are credits, so a spin with
                    // lines but nothing to pay shows its lines without that sound.
                    if (m_i64CreditsToPayout > 0)
                    {
                        PlayPayingOutSound();
                    }
            }
            else
            {
                // With nothing to pay, free spins still enter SHOWING_PAYOUTS, while the base game
                // goes straight back to PLACING_BETS and checks payout status.
                if (m_bDoingFreeSpins)
                {
                    m_eGameState = GameStates.SHOWING_PAYOUTS;
                    m_bShownAllWinningPaylines = true;
                }
                else
                {
                    m_eGameState = GameStates.PLACING_BETS;
                    m_bShownAllWinningPaylines = true;

                    // If the game does not have a credit to win, check if we exit bonus round
                    CheckPayoutStatus();
                }
            }

            // Stamped after either branch, so the next state measures its delays from the end of
            // this call.
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

            // The win animation runs only for a net win above 100; for example a win of 100 skips
            // it, and a win of 101 starts it at frame 0 on its first loop.
            if(iNetWinnings > 100)
            {
                bShowingWinAnimation = true;
                bWinAnimFirstLoop = true;
                currentWinAnimFrame = 0;
            }
        }

        public override PhantomSample GetWinningWildSoundFilename()
        {
            return crystal_wild_treeblowPhantomSample;
        }

        /// <summary>
        /// Plays the wild sound once per request. The flag is cleared only when the sound actually
        /// starts, which needs the sample to be idle and the game to be outside free spins. During
        /// free spins the flag stays set, so the request carries over to a later base-game call.
        /// </summary>
        public override void PlayWinningSymbolSound()
        {
            if (m_bNeedToPlayWinningWildSound)
            {
                if (!crystal_wild_treeblowPhantomSample.IsPlaying(0))
                {
                    if (!m_bDoingFreeSpins)
                    {
                        m_bNeedToPlayWinningWildSound = false;
                        crystal_wild_treeblowPhantomSample.Play();
                        // The volume is set right after Play, on the sample that has just started.
                        crystal_wild_treeblowPhantomSample.SetVolume(80.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 25 in the base game and 5 during free spins; reel is not read, so every reel
        /// gets the same value.
        /// </summary>
        public override float GetReelSpinDuration(int reel)
        {
            float symbolSpeed = 25.0f;

            if(m_bDoingFreeSpins == true) {
                symbolSpeed = 5.0f;
            }

            return symbolSpeed;
        }

        public override void PreSpinCleanUp ()
        {
            // The base cleanup runs first; the rest resets this game's extra audio and sprites.
            base.PreSpinCleanUp ();

            // Shuffle is applied to the reel stop sample list on every spin; HandleReelLandedEvent
            // later indexes this list by reel number.
            pArray_ReelStopSampleList.Shuffle();
            cf_antspinPhantomSample.SetFadeOut(250);

            // The payline cycle rate is 1000 in free spins and 2000 in the base game, set on each
            // spin so it follows the current mode.
            if(m_bDoingFreeSpins)
                m_fPaylineCycleRate = 1000;
            else
                m_fPaylineCycleRate = 2000;

            // If either counter loop is still running, both are stopped, because
            // GetCounterLoopSFXFilename may have started either one.
            if (banguploopPhantomSample.IsPlaying()|| crystal_bonus_bangup_loopPhantomSample.IsPlaying())
            {
                banguploopPhantomSample.Stop();
                crystal_bonus_bangup_loopPhantomSample.Stop();
            }
                

            // Without insta spins, each of the 5 reels gets its 3 cascade sprites queued to fade
            // from 1 to 0 starting 400 ms from now, and its crystal animation stopped and reset to
            // tile 0. With insta spins all of this is skipped.
            if (bInstaSpinsEnabled == false)
            {
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        m_pCascadeSymbolSprite[i, j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 400.0f, 1.0f, 0.0f, 1.0f);
                    }

                    // The queue is cleared before the stop is queued, so the stop is the only
                    // pending action on the crystal animation.
                    pSprite_CrystalAnimations[i].ClearActionsQueue();
                    pSprite_CrystalAnimations[i].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    pSprite_CrystalAnimations[i].SetCurrentTile(0);
                }
            }

            // In free spins the plays-remaining sprite replays its tile-map animation from now.
            if (m_bDoingFreeSpins)
                m_pFreeSpinPlaysRemainSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 9, 16);

            cf_4th_trigger_siren4PhantomSample.SetFadeOut(250);

            // The collapse count restarts at zero on every spin.
            iConsecutiveCollapse = 0;
        }

        public override void InitFreeSpinsTriggered ()
        {
            base.InitFreeSpinsTriggered ();

            // The free-spin win offset is set after the base class has run its own trigger setup.
            SetFreeSpinWinOffset();
        }

        public override void UpdateFreeSpinsTriggeredState ()
        {
            // Switches into free spins within a single call: symbols go idle and winning lines are
            // cleared before the saved reels and the free-spin reel probabilities are loaded.
            m_eGameState = GameStates.SHOWING_PAYOUTS;

            SetAllSymbolsState(SymbolStates.IDLE);
            ClearWinningLines();

            // Saved reels are set before the free-spin probabilities; this class's
            // InitFreeSpinReelProbs runs the base setup and then the mathModel free-spin setup on
            // slotReels.
            SetSavedReels();
            InitFreeSpinReelProbs();

            // Init this here! This allow for the replaying of the animation
            for (int i = 0; i < 5; i++)
            {
                // Sprite row j shows reel row j+1, so the cascade grid covers rows 1 to 3 of each
                // reel.
                m_pCascadeSymbolSprite[i, 0].SetCurrentTile(GetCascadeSymbolTile(i, 1));
                m_pCascadeSymbolSprite[i, 1].SetCurrentTile(GetCascadeSymbolTile(i, 2));
                m_pCascadeSymbolSprite[i, 2].SetCurrentTile(GetCascadeSymbolTile(i, 3));
            }

            // The music starts before m_bDoingFreeSpins is set, so StartFreeSpinMusic and its base
            // version still see the flag as false.
            StartFreeSpinMusic();

            // From here on, every mode check in this class takes its free-spin branch.
            m_bDoingFreeSpins = true;

            SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());

            for (int j = 0; j < 5; j++)
            {
                for (int k = 0; k < 3; k++)
                {
                    // Each cascade sprite is made fully opaque and snapped to its resting slot,
                    // undoing any fade-out that PreSpinCleanUp queued.
                    m_pCascadeSymbolSprite[j, k].SetFadeLevel(1.0f);
                    m_pCascadeSymbolSprite[j, k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(j, k+1, m_eSlotType));
                    m_pCascadeSymbolSprite[j, k].SetCurrentTile(GetCascadeSymbolTile(j, k+1));
                }
            }

            // Marking all paylines shown and stamping both timers lets the payout states time from
            // the switch into free spins.
            m_bShownAllWinningPaylines = true;
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
        }

        public override void UpdateBonusTriggeredState ()
        {
            // Bonus 1 waits an extra 2500 ms after m_fStateUpdateTimer (none with insta spins)
            // before the shared check below. At 2000 ms elapsed it returns early, and at 2600 ms
            // it falls through; exactly 2500 still returns.
            if(GetCurrentBonusID() == 1) {
                float flBonusDelay = 2500.0f;
                if(bInstaSpinsEnabled == true) {
                    flBonusDelay = 0.0f;
                }

                if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer <= flBonusDelay) {
                    return;
                }
            }

            // The bonus starts only once the time since m_fStateUpdateTimer passes
            // fTimeToShowTriggered of the last stacked bonus and bOkToStartBonus allows it.
            // Otherwise the state is left as it is and is polled again.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered && bOkToStartBonus())
            {
                m_eGameState = GameStates.DOING_BONUS;
                m_eRenderState = RenderStates.SHOWING_BONUS;

                // Listeners get the bHideHUDItems flag of the entry at index Size()-1 of the bonus
                // stack.
                SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(m_CurrentBonusStack[m_CurrentBonusStack.Size()-1].bHideHUDItems));

                ClearWinningLines();
                SetAllSymbolsState(SymbolStates.IDLE);

                // Lines and symbol states are cleared before InitBonus runs, and the timer is
                // restamped after it, so bonus timing starts once setup is done.
                InitBonus();
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// True for either the base-game wild constant or the free-spin wild constant; every other
        /// ID is not wild.
        /// </summary>
        public override bool SymbolIsWild(int symbolType)
        {
            if (symbolType == CRYSTAL_FOREST_SYMBOL_WILD || symbolType == CRYSTAL_FOREST_SYMBOL_WILD || symbolType == CRYSTAL_FOREST_SYMBOL_WILD)
                return true;
            if (symbolType == CRYSTAL_FOREST_SYMBOL_FS_WILD || symbolType == CRYSTAL_FOREST_SYMBOL_FS_WILD || symbolType == CRYSTAL_FOREST_SYMBOL_FS_WILD)
                return true;

            return false;
        }

        public override void HandleBonusInput ()
        {
            // Only bonus 1 responds. A click counts only when the transition button is visible and
            // its queued actions have finished, and only on release of the left mouse button.
            if (GetCurrentBonusID() == 1)
            {
                if (m_pTransitionButtonSprite.GetVisible() && m_pTransitionButtonSprite.ActionsComplete()) {
                    if (Input.GetMouseButtonUp (0)) {
                        // All 8 bonus meter tiles lose their pending actions and are set to fade
                        // level 0, so no queued fade can bring them back.
                        for (int i = 0; i < 8; ++i) {
                            m_pBonusMeterTilesSprite [i].ClearActionsQueue ();
                            m_pBonusMeterTilesSprite [i].SetFadeLevel (0);
                        }

                        pSprite_alphaOrb.SetVisible(false);

                        m_pTransitionButtonSprite.SetVisible (false);

                        m_pTransitionBackgroundSprite.SetFadeLevel (0);

						// Stop the bonus intro vo if it is not finished by the time you click
						crystal_introPhantomSample.Stop();

                        // The plays-remaining counter fades from 0 to 1 over 1000 ms starting
                        // 312.5 ms from now, while the trigger font fades out over 250 ms starting
                        // now. CheckPayoutStatus then moves the game on.
                        m_pFreeSpinPlaysRemainSprite.QueueFade (PhantomUtil.PhantomGetTimeMS () + 1000 * 0.3125f, 0.0f, 1.0f, 1000.0f);
                        m_pBonusTriggerFontSprite.QueueFade (PhantomUtil.PhantomGetTimeMS (), 1.0f, 0.0f, 1000 * 0.25f);
                        CheckPayoutStatus ();
                    }      
                }
            }
        }

        public override void HandleInput()
        {
            // Base input runs first; then two extra hit areas are checked, and both are ignored in
            // JPSC format or while paycharts are shown.
            base.HandleInput();

            if (rHelpPageButtonRect.Contains(PhantomUtil.GetCurrentMouseCoord()) && usingJPSCFormat == false)
            {
                if(m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
                {
                    // The help button advances the paychart only when the collect button is
                    // enabled, the game is not in free spins, the mouse is released and
                    // OkToShowOrChangePaychart agrees.
                    if (collectButton.GetEnabled() && !m_bDoingFreeSpins)
                    {
                        if (Input.GetMouseButtonUp(0) && OkToShowOrChangePaychart())
                        {
                            DoShowNextPaychart();
                        }
                    }
                }
            }

            if (rDenomButtonRect.Contains(PhantomUtil.GetCurrentMouseCoord()) && usingJPSCFormat == false)
            {
                if(m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
                {
                    // The denomination button area opens the insert-money screen on mouse release,
                    // gated by OkToFireMaxBet.
                    if(Input.GetMouseButtonUp(0) && OkToFireMaxBet())
                    {
                        DoShowInsertMoney();
                    }
                }
            }
        }

        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            // Pending actions are dropped and all three sprites are made fully opaque, cancelling
            // the fade-out PreSpinCleanUp queued for this reel.
            m_pCascadeSymbolSprite[reel, 0].ClearActionsQueue();
            m_pCascadeSymbolSprite[reel, 1].ClearActionsQueue();
            m_pCascadeSymbolSprite[reel, 2].ClearActionsQueue();

            m_pCascadeSymbolSprite [reel, 0].SetFadeLevel (1.0f);
            m_pCascadeSymbolSprite [reel, 1].SetFadeLevel (1.0f);
            m_pCascadeSymbolSprite [reel, 2].SetFadeLevel (1.0f);

            // Without insta spins, the sprites start at y = -0.65, -0.40 and -0.15, 0.25 apart and
            // in the same order as their targets, using the x of row 0. With insta spins they are
            // placed directly on rows 1 to 3.
            if (!bInstaSpinsEnabled)
            {
                m_pCascadeSymbolSprite[reel, 0].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x, -0.65f);
                m_pCascadeSymbolSprite[reel, 1].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x, -0.40f);
                m_pCascadeSymbolSprite[reel, 2].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x, -0.15f);
            }
            else
            {
                m_pCascadeSymbolSprite[reel, 0].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType));
                m_pCascadeSymbolSprite[reel, 1].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType));
                m_pCascadeSymbolSprite[reel, 2].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType));    
            }

            // Tiles are read from reel rows 1 to 3 after landing, so the sprites show the symbols
            // that just stopped; GetCascadeSymbolTile gives -1 for an ID outside its list.
            m_pCascadeSymbolSprite [reel, 0].SetCurrentTile (GetCascadeSymbolTile(reel, 1));
            m_pCascadeSymbolSprite [reel, 1].SetCurrentTile (GetCascadeSymbolTile(reel, 2));
            m_pCascadeSymbolSprite [reel, 2].SetCurrentTile (GetCascadeSymbolTile(reel, 3));

            // Sprites move into rows 1 to 3 at speed 1.35 in the base game and 1.55 in free spins;
            // insta spins skip the move because the sprites are already in place.
            if(m_bDoingFreeSpins == false)
            {
                if (!bInstaSpinsEnabled)
                {
                    m_pCascadeSymbolSprite[reel, 0].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType), 1.35f);
                    m_pCascadeSymbolSprite[reel, 1].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType), 1.35f);
                    m_pCascadeSymbolSprite[reel, 2].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType), 1.35f);
                }
            }
            else
            {
                if (!bInstaSpinsEnabled)
                {
                    m_pCascadeSymbolSprite[reel, 0].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType), 1.55f);
                    m_pCascadeSymbolSprite[reel, 1].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType), 1.55f);
                    m_pCascadeSymbolSprite[reel, 2].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType), 1.55f);
                }  
            }

            // The stop sound for this reel is queued on sprite row 0 for 500 ms after landing,
            // taken from the shuffled list by reel index.
            if (!bInstaSpinsEnabled)
            {
                m_pCascadeSymbolSprite[reel, 0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 1000.0f/2, pArray_ReelStopSampleList[reel]);
            }
        }

        public override void UpdateSpinningReelsState()
        {
            int reel, symbol;
            // AllReelsStopped becomes true while anything is still moving, meaning any reel still
            // spinning or any of the 15 cascade sprites with actions pending. The block below runs
            // only when it stays false.
            bool AllReelsStopped = false;

            // Check if any of the reels are still spinning
            for (reel = 0; reel < 5; reel++)
            {
                if (slotReels[reel].IsSpinning())
                {
                    AllReelsStopped = true;
                }

                for (symbol = 0; symbol < 3; symbol++)
                {
                    if (!m_pCascadeSymbolSprite[reel, symbol].ActionsComplete())
                        AllReelsStopped = true;
                }
            }

            // All reels have stopped spinning
            if (!AllReelsStopped)
            {
                // Once everything has settled, the message text is cleared, the spin end is
                // broadcast and the storyboard music stops. The game is set to SHOWING_PAYOUTS
                // before CheckPayoutStatus is called, so that call already sees the new state.
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
                //Broadcast spin results
                SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
                //Stop the Base Game sfx
                StopStoryboardMusic();

                m_eGameState = GameStates.SHOWING_PAYOUTS;
                ClearWinningLines();
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// Wilds substitute for every symbol except the one GetScatterSymbol returns.
        /// </summary>
        public override bool WildsCountForSymbol(int symbol)
        {
            if (symbol == GetScatterSymbol())
                return false; //scatter is not a wild
            return true;
        }


        /// <summary>
        /// Returns the reel's symbol at the given row unchanged if it is a listed ID (0 to 9, 14
        /// and the named constants), or -1 otherwise; for example ID 7 gives 7. C# rejects
        /// duplicate case labels, so the named constants differ from each other and from 0 to 9 and
        /// 14.
        /// </summary>
        public int GetCascadeSymbolTile (int reel, int row)
        {
            int symbol = -1;

            switch (slotReels[reel].GetReelSymbol(row))
            {
            case 14: symbol = 14; break;
            case CRYSTAL_FOREST_SYMBOL_FS_WOLF: symbol = CRYSTAL_FOREST_SYMBOL_FS_WOLF; break;
            case CRYSTAL_FOREST_SYMBOL_FS_DRAGON: symbol = CRYSTAL_FOREST_SYMBOL_FS_DRAGON; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN: symbol = CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN; break;
            case CRYSTAL_FOREST_SYMBOL_FS_GOATBOY: symbol = CRYSTAL_FOREST_SYMBOL_FS_GOATBOY; break;
            case CRYSTAL_FOREST_SYMBOL_FS_UNICORN: symbol = CRYSTAL_FOREST_SYMBOL_FS_UNICORN; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL: symbol = CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL: symbol = CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CANDLE: symbol = CRYSTAL_FOREST_SYMBOL_FS_CANDLE; break;
            case CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS: symbol = CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS; break;
            case CRYSTAL_FOREST_SYMBOL_FS_FROG: symbol = CRYSTAL_FOREST_SYMBOL_FS_FROG; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES: symbol = CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK: symbol = CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK; break;
            case CRYSTAL_FOREST_SYMBOL_FS_WILD: symbol = CRYSTAL_FOREST_SYMBOL_FS_WILD; break;
            case 0: symbol = 0; break;
            case 1: symbol = 1; break;
            case 2: symbol = 2; break;
            case 3: symbol = 3; break;
            case 4: symbol = 4; break;
            case 5: symbol = 5; break;
            case 6: symbol = 6; break;
            case 7: symbol = 7; break;
            case 8: symbol = 8; break;
            case 9: symbol = 9; break;
            case CRYSTAL_FOREST_SYMBOL_FROG: symbol = CRYSTAL_FOREST_SYMBOL_FROG; break;
            case CRYSTAL_FOREST_SYMBOL_SNOWFLAKES: symbol = CRYSTAL_FOREST_SYMBOL_SNOWFLAKES; break;
            case CRYSTAL_FOREST_SYMBOL_SPELLBOOK: symbol = CRYSTAL_FOREST_SYMBOL_SPELLBOOK; break;
            case CRYSTAL_FOREST_SYMBOL_WILD: symbol = CRYSTAL_FOREST_SYMBOL_WILD; break;
            }

            return symbol;
        }

        /// <summary>
        /// Same mapping as GetCascadeSymbolTile, but read from m_SavedReels, so it reflects the
        /// saved reel set instead of the live reels; unlisted IDs give -1.
        /// </summary>
        public int GetSavedCascadeSymbolTile (int reel, int row)
        {
            int symbol = -1;

            switch (m_SavedReels[reel].GetReelSymbol(row))
            {
            case 14: symbol = 14; break;
            case CRYSTAL_FOREST_SYMBOL_FS_WOLF: symbol = CRYSTAL_FOREST_SYMBOL_FS_WOLF; break;
            case CRYSTAL_FOREST_SYMBOL_FS_DRAGON: symbol = CRYSTAL_FOREST_SYMBOL_FS_DRAGON; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN: symbol = CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN; break;
            case CRYSTAL_FOREST_SYMBOL_FS_GOATBOY: symbol = CRYSTAL_FOREST_SYMBOL_FS_GOATBOY; break;
            case CRYSTAL_FOREST_SYMBOL_FS_UNICORN: symbol = CRYSTAL_FOREST_SYMBOL_FS_UNICORN; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL: symbol = CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL: symbol = CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CANDLE: symbol = CRYSTAL_FOREST_SYMBOL_FS_CANDLE; break;
            case CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS: symbol = CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS; break;
            case CRYSTAL_FOREST_SYMBOL_FS_FROG: symbol = CRYSTAL_FOREST_SYMBOL_FS_FROG; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES: symbol = CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK: symbol = CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK; break;
            case CRYSTAL_FOREST_SYMBOL_FS_WILD: symbol = CRYSTAL_FOREST_SYMBOL_FS_WILD; break;
            case 0: symbol = 0; break;
            case 1: symbol = 1; break;
            case 2: symbol = 2; break;
            case 3: symbol = 3; break;
            case 4: symbol = 4; break;
            case 5: symbol = 5; break;
            case 6: symbol = 6; break;
            case 7: symbol = 7; break;
            case 8: symbol = 8; break;
            case 9: symbol = 9; break;
            case CRYSTAL_FOREST_SYMBOL_FROG: symbol = CRYSTAL_FOREST_SYMBOL_FROG; break;
            case CRYSTAL_FOREST_SYMBOL_SNOWFLAKES: symbol = CRYSTAL_FOREST_SYMBOL_SNOWFLAKES; break;
            case CRYSTAL_FOREST_SYMBOL_SPELLBOOK: symbol = CRYSTAL_FOREST_SYMBOL_SPELLBOOK; break;
            case CRYSTAL_FOREST_SYMBOL_WILD: symbol = CRYSTAL_FOREST_SYMBOL_WILD; break;
            }

            return symbol;
        }

        /// <summary>
        /// Works the other way round: reads the sprite's current tile and returns it if it is a
        /// listed symbol ID.
        /// </summary>
        public int GetCascadeSymbol (int reel, int row)
        {
            int symbol = -1;

            switch (m_pCascadeSymbolSprite[reel, row].GetCurrentTile())
            {
            case 14: symbol = 14; break;
            case CRYSTAL_FOREST_SYMBOL_FS_WOLF: symbol = CRYSTAL_FOREST_SYMBOL_FS_WOLF; break;
            case CRYSTAL_FOREST_SYMBOL_FS_DRAGON: symbol = CRYSTAL_FOREST_SYMBOL_FS_DRAGON; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN: symbol = CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN; break;
            case CRYSTAL_FOREST_SYMBOL_FS_GOATBOY: symbol = CRYSTAL_FOREST_SYMBOL_FS_GOATBOY; break;
            case CRYSTAL_FOREST_SYMBOL_FS_UNICORN: symbol = CRYSTAL_FOREST_SYMBOL_FS_UNICORN; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL: symbol = CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL: symbol = CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL; break;
            case CRYSTAL_FOREST_SYMBOL_FS_CANDLE: symbol = CRYSTAL_FOREST_SYMBOL_FS_CANDLE; break;
            case CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS: symbol = CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS; break;
            case CRYSTAL_FOREST_SYMBOL_FS_FROG: symbol = CRYSTAL_FOREST_SYMBOL_FS_FROG; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES: symbol = CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES; break;
            case CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK: symbol = CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK; break;
            case CRYSTAL_FOREST_SYMBOL_FS_WILD: symbol = CRYSTAL_FOREST_SYMBOL_FS_WILD; break;
            case 0: symbol = 0; break;
            case 1: symbol = 1; break;
            case 2: symbol = 2; break;
            case 3: symbol = 3; break;
            case 4: symbol = 4; break;
            case 5: symbol = 5; break;
            case 6: symbol = 6; break;
            case 7: symbol = 7; break;
            case 8: symbol = 8; break;
            case 9: symbol = 9; break;
            case CRYSTAL_FOREST_SYMBOL_FROG: symbol = CRYSTAL_FOREST_SYMBOL_FROG; break;
            case CRYSTAL_FOREST_SYMBOL_SNOWFLAKES: symbol = CRYSTAL_FOREST_SYMBOL_SNOWFLAKES; break;
            case CRYSTAL_FOREST_SYMBOL_SPELLBOOK: symbol = CRYSTAL_FOREST_SYMBOL_SPELLBOOK; break;
            case CRYSTAL_FOREST_SYMBOL_WILD: symbol = CRYSTAL_FOREST_SYMBOL_WILD; break;
            }

            // Unlike the two tile lookups, an unlisted tile maps to 0 instead of -1, so this
            // method returns either a listed ID or 0.
            if (symbol == -1)
                return 0;

            return symbol;
        }

        public override void UpdatePayingOutState()
        {
            // Insta spins move all queued credits at once and zero the timers. Once the clock is
            // past 15 ms, the timed block below then runs on this same call with nothing left to
            // pay and goes straight to the finishing step.
            if(bInstaSpinsEnabled == true)
            {
                m_fCreditPaidOutTimer = 0.0f;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0.0f;
            }

            // The counter steps at most once per 15 ms, timed from m_fCreditPaidOutTimer, which is
            // restamped at the end of every timed pass.
            float flIncrementSpeed = 15.0f;
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > flIncrementSpeed)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    // The step defaults to everything left. When m_fFreeSpinsMusicFadeInDelay is
                    // positive, it is used as the counter's run time, and the step brings
                    // m_iCredits to a point on a straight line from m_iCreditCounterStartValue up
                    // to start plus m_iCreditCounterWinValue. Example: start 1000, win 400, run
                    // time 2000 ms, 500 ms in: sum is 0.25, the target is 1100, and with credits
                    // at 1060 the step is 40.
                    long increment = m_i64CreditsToPayout;

                    double sum = 0;

                    if(m_fFreeSpinsMusicFadeInDelay > 0.0f) {
                        sum = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime)/m_fFreeSpinsMusicFadeInDelay;
                    }

                    // sum is clamped to 0..1, so the target never goes past start plus win or
                    // below start.
                    if (sum > 1)
                        sum = 1.0f;
                    else if (sum < 0)
                        sum = 0.0f;

                    if(m_fFreeSpinsMusicFadeInDelay > 0.0f) {
                        increment = (long)(sum * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
                    }

                    // A step larger than what is queued pays only the remainder, leaving
                    // m_i64CreditsToPayout at 0.
                    if (m_i64CreditsToPayout >= increment)
                    {
                        m_iWinAmount += increment;
                        m_iCredits += increment;
                        m_i64CreditsToPayout -= increment;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }

                // Once nothing is queued, the coin spray, win animation and counter loop stop;
                // this block runs on every timed pass while the queue stays empty.
                if (m_i64CreditsToPayout == 0)
                {
                    //Turn off coin spray
                    pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    StopCreditCounterLoop();


                    // In free spins with lines still unshown, the state timer is restamped, so its
                    // elapsed time counts from the last pass on which lines were still unshown.
                    if (m_bDoingFreeSpins == true && m_bShownAllWinningPaylines == false)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    // CheckPayoutStatus runs here only when m_bNeedToCheckPayoutStatus is set;
                    // this method never clears that flag.
                    if (m_bNeedToCheckPayoutStatus == true)
                    {
                        CheckPayoutStatus();
                    }
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public override void UpdateFreeSpinsPayingOutState()
        {
            // Mirrors UpdatePayingOutState but credits m_i64FreeSpinWinAmount instead of
            // m_iCredits, so free-spin winnings build up in their own total while m_iWinAmount
            // still rises.
            if(bInstaSpinsEnabled == true)
            {
                m_fCreditPaidOutTimer = 0.0f;
                m_iWinAmount += m_i64CreditsToPayout;
                m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0.0f;
            }

            float flIncrementSpeed = 15.0f;
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > flIncrementSpeed)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    long increment = m_i64CreditsToPayout;

                    double sum = 0;

                    if(m_fFreeSpinsMusicFadeInDelay > 0.0f) {
                        sum = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime)/m_fFreeSpinsMusicFadeInDelay;
                    }

                    if (sum > 1)
                        sum = 1.0f;
                    else if (sum < 0)
                        sum = 0.0f;

                    if(m_fFreeSpinsMusicFadeInDelay > 0.0f) {
                        // Here the straight-line target is compared against
                        // m_i64FreeSpinWinAmount; for example start 0, win 300, halfway through
                        // and a free-spin total of 120 give a step of 30.
                        increment = (long)(sum * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount);
                    }

                    if (m_i64CreditsToPayout >= increment)
                    {
                        m_iWinAmount += increment;
                        m_i64FreeSpinWinAmount += increment;
                        m_i64CreditsToPayout -= increment;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                else
                {
                    //Turn off coin spray
                    pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    StopCreditCounterLoop();


                    // With nothing left to pay, lines still unshown keep restamping the state
                    // timer. CheckPayoutStatus therefore waits until all lines are shown and then
                    // 2000 ms more, checked on each timed pass.
                    if (m_bShownAllWinningPaylines == false)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000.0f)
                        CheckPayoutStatus();
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }

            // The free-spin paying-out music is updated on every call, outside the 15 ms gate.
            UpdateMusicFreeSpinsPayingOutState();
        }

        public override void DoPlayRepeatBet()
        {
            base.DoPlayRepeatBet();
            // After the base repeat bet, m_iMaxRepeatPlayState is set to 2 and the play button
            // particles start; DoMaxBet does the same after its base call.
            m_iMaxRepeatPlayState = 2;

            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        public override void DoMaxBet()
        {
            // Max bet is ignored while paycharts are shown, before the base class runs.
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
                return;
            
            base.DoMaxBet();
            m_iMaxRepeatPlayState = 2;

            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        public override void DoBetOneCredit()
        {
            base.DoBetOneCredit();
        }

        public override void DoBetOneLessCredit()
        {
            base.DoBetOneLessCredit();
        }

        /// <summary>
        /// The payline count cannot be changed here: both payline bet steps are empty overrides, so
        /// the base behaviour for them never runs.
        /// </summary>
        public override void DoBetOnePayline()
        {
            //do nothing
        }

        public override void DoBetOneLessPayline()
        {
            //do nothing
        }

        void SetReelProbs()
        {
            // The base reel probabilities are loaded first, and then mathModel sets up slotReels,
            // so the model's setup is applied after the base one.
            base.InitReelProbs();
            mathModel.InitReelProbs(slotReels);
        }

        void SetFreeSpinReelProbs()
        {
            // Same order for free spins: base free-spin probabilities first, then the mathModel
            // free-spin setup on slotReels.
            base.InitFreeSpinReelProbs();
            mathModel.InitFreeSpinReelProbs(slotReels);
        }

        void RandomizeReelPositions()
        {
            // Gives each of the m_iNumberOfReels reels a position drawn from
            // UnityEngine.Random.Range.
            for (int i = 0; i < m_iNumberOfReels; ++i) {
                slotReels[i].SetReelPosition(Random.Range(0, slotReels[i].GetNumberOfStops()+1));
            }
        }

        public override void InitReelProbs ()
        {
            // Both public init overrides go through the private setters above, so any caller of
            // InitReelProbs or InitFreeSpinReelProbs also gets the mathModel setup. The setters
            // call the base versions explicitly, which keeps them from looping back into these
            // overrides.
            SetReelProbs();
        }

        public override void InitFreeSpinReelProbs()
        {
            // UpdateFreeSpinsTriggeredState reaches the mathModel free-spin setup through this
            // override.
            SetFreeSpinReelProbs();
        }
    };
}
