/*
 * Drives per-update logic and drawing for a five-reel slot game with Hansel, Gretel, hunter and
 * witch features. UpdateGame handles ambient laughs, reel-spin voice samples and dashboard
 * freezing. UpdateBonus advances whichever bonus step GetCurrentBonusID reports, using sprites
 * whose queued actions serve as timers, and calls CheckPayoutStatus when a step ends; it then
 * updates the layers in a fixed order. ConfigureStuckObjectsForRespin queues the stuck-wild
 * highlights and a dummy action, and the second-chance step in UpdateBonus waits for that action
 * before it respins reels 0, 2 and 4. The render overrides draw scenery, clouds, overlays and
 * animations, using m_bDoingFreeSpins to choose between the main and free-spin reel sets.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel
{
    public partial class HanselGretelSlotGame : OriginalIPSlotGame2015
    {
        /// <summary>
        /// Runs the base update first, then clears the dashboard freeze, schedules random laughs
        /// and plays the reel-spin voice samples.
        /// </summary>
        public override void UpdateGame()
        {
            base.UpdateGame();

            float fTimer = PhantomUtil.PhantomGetTimeMS();

            // Outside free spins the freeze lifts once the bonus outro click-me sprite has
            // finished its actions, unless i_BonusSymbolsLanded is exactly 3.
            if (b_FreezingDashboard && !m_bDoingFreeSpins && pSprite_BonusOutroClickMeStart.ActionsComplete() && i_BonusSymbolsLanded != 3)
            {
                b_FreezingDashboard = false;
            }
            // During free spins the freeze lifts once the intro click-me sprite is hidden, unless
            // the current bonus ID is 4.
            if (b_FreezingDashboard && m_bDoingFreeSpins && !pSprite_BonusIntroClickMeStart.GetVisible() && GetCurrentBonusID() != 4)
            {
                b_FreezingDashboard = false;
            }

            // pSprite_SoundDummy acts as the laugh timer. A new laugh is queued only when its
            // queue is empty, so just one laugh waits at a time. This happens only in base play,
            // and only once reel 4 has stopped.
            if (pSprite_SoundDummy.ActionsComplete() && !m_bDoingFreeSpins && GetMainReelSet().GetReel(4).IsDoneSpinning())
            {
                // Start time is f_LaughWait after now, shifted by up to ±f_LaughWaitVariance; for
                // example, a wait of 5000 with a variance of 2000 gives a start between 3000 and
                // 7000 ms from now. Volume varies around i_LaughVolume the same way, and the int
                // Range overload excludes its upper bound.
                pSprite_SoundDummy.QueueFadeInSound(fTimer + f_LaughWait + UnityEngine.Random.Range(-1.0f * f_LaughWaitVariance, f_LaughWaitVariance), 50.0f, GetRandomLaugh(), false, i_LaughVolume + UnityEngine.Random.Range(-1 * i_LaughVolumeVariance, i_LaughVolumeVariance));
            }

            // Both dummies are advanced here so their queued actions, which serve as timers for
            // the bonus steps and the laughs, keep running.
            pSprite_Dummy.Update();
            pSprite_SoundDummy.Update();

            if (!m_bDoingFreeSpins)
            {
                // A Hansel sample plays while reel 1 spins with HANSEL in row 0 and no reel
                // adjustment made. The check on the current sample stops a new one from starting
                // while it still plays, and GetNextIndex of rwr_HanselWhee selects the sample to
                // start.
                if (!assetMap_HanselGretelSlotGame.pSamples_HanselWheeeeee[rwr_HanselWhee.GetCurrentIndex()].IsPlaying() && GetMainReelSet().GetReel(1).IsSpinning() && !GetMainReelSet().GetReel(1).bHasMadeReelAdjustment && GetMainReelSet().GetReel(1).GetReelSymbol(0).GetIndex() == HanselGretelSymbols.HANSEL)
                {
                    assetMap_HanselGretelSlotGame.pSamples_HanselWheeeeee[rwr_HanselWhee.GetNextIndex()].Play();
                }
                // Same rule for Gretel on reel 3 with the GRETEL symbol.
                if (!assetMap_HanselGretelSlotGame.pSamples_GretelWheeeeee[rwr_GretelWhee.GetCurrentIndex()].IsPlaying() && GetMainReelSet().GetReel(3).IsSpinning() && !GetMainReelSet().GetReel(3).bHasMadeReelAdjustment && GetMainReelSet().GetReel(3).GetReelSymbol(0).GetIndex() == HanselGretelSymbols.GRETEL)
                {
                    assetMap_HanselGretelSlotGame.pSamples_GretelWheeeeee[rwr_GretelWhee.GetNextIndex()].Play();
                }
            }
        }


        /// <summary>
        /// Marks the symbols that stay in place for the second-chance respin and schedules the
        /// respin banner. fTimerMS grows by 250 for each highlight so the borders appear one after
        /// another. Its final value also times the banner and the dummy action that UpdateBonus
        /// waits on.
        /// </summary>
        public void ConfigureStuckObjectsForRespin()
        {
            float fTimerMS = PhantomUtil.PhantomGetTimeMS();

            // Rows 1 to 4 of each of the 5 free reels are checked; row 0 is skipped.
            for (int i = 0; i < 5; i++)
            {
                for (int j = 1; j < 5; j++)
                {
                    // Symbol indices 28 through 31 inclusive get a visible stuck wild sprite whose
                    // tile index equals the symbol index.
                    if (GetFreeReelSet().GetReel(i).GetReelSymbol(j).GetIndex() <= 31 && GetFreeReelSet().GetReel(i).GetReelSymbol(j).GetIndex() >= 28)
                    {
                        pSprite_StuckFreeSpinWilds[i][j].SetVisible(true);
                        pSprite_StuckFreeSpinWilds[i][j].SetCurrentTile(GetFreeReelSet().GetReel(i).GetReelSymbol(j).GetIndex());
                        // With animations on, the border appears at the staggered time and plays
                        // its whole tile strip at 16.0; under insta-spins it jumps straight to its
                        // last tile.
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_StuckFreeSpinBorders[i][j].QueueVisible(fTimerMS, true);
                            pSprite_StuckFreeSpinBorders[i][j].QueueTileMapAnimation(fTimerMS, 0, pSprite_StuckFreeSpinBorders[i][j].GetNumberOfTiles() - 1, 16.0f);
                        }
                        else
                        {
                            pSprite_StuckFreeSpinBorders[i][j].SetVisible(true);
                            pSprite_StuckFreeSpinBorders[i][j].SetCurrentTile(pSprite_StuckFreeSpinBorders[i][j].GetNumberOfTiles() - 1);
                        }
                        // Example: three matches starting at time t show borders at t, t+250 and
                        // t+500, leaving fTimerMS at t+750.
                        fTimerMS += 250.0f;
                    }
                }
                // Reel 1 gets a full-reel border when its row 1 symbol is LOOK_RIGHT_HUNTER,
                // adding another 250 step to the stagger.
                if (i == 1)
                {
                    if (GetFreeReelSet().GetSymbolImageIndex(i, 1) == HanselGretelSymbols.LOOK_RIGHT_HUNTER)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_StuckFullReelBorders[i].QueueVisible(fTimerMS, true);
                            pSprite_StuckFullReelBorders[i].QueueTileMapAnimation(fTimerMS, 0, pSprite_StuckFullReelBorders[i].GetNumberOfTiles() - 1, 16.0f);
                        }
                        else
                        {
                            pSprite_StuckFullReelBorders[i].SetVisible(true);
                            pSprite_StuckFullReelBorders[i].SetCurrentTile(pSprite_StuckFullReelBorders[i].GetNumberOfTiles() - 1);
                        }
                        fTimerMS += 250.0f;
                    }
                }
                // Reel 3 does the same when its row 1 symbol is WITCH_NAIL_INPUT.
                if (i == 3)
                {
                    if (GetFreeReelSet().GetSymbolImageIndex(i, 1) == HanselGretelSymbols.WITCH_NAIL_INPUT)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_StuckFullReelBorders[i].QueueVisible(fTimerMS, true);
                            pSprite_StuckFullReelBorders[i].QueueTileMapAnimation(fTimerMS, 0, pSprite_StuckFullReelBorders[i].GetNumberOfTiles() - 1, 16.0f);
                        }
                        else
                        {
                            pSprite_StuckFullReelBorders[i].SetVisible(true);
                            pSprite_StuckFullReelBorders[i].SetCurrentTile(pSprite_StuckFullReelBorders[i].GetNumberOfTiles() - 1);
                        }
                        fTimerMS += 250.0f;
                    }
                }
            }
            pSprite_SecondChanceRespinParticles.SetFadeLevel(1.0f);
            if (!bInstaSpinsEnabled)
            {
                pSprite_SecondChanceRespinParticles.QueueStartAnimation(fTimerMS);
            }
            // The banner starts at scale 0 and bounces in from the time after the last highlight,
            // then fades out over 250 starting 1000 after that time.
            pSprite_SecondChanceRespin.SetFadeLevel(1.0f);
            pSprite_SecondChanceRespin.SetScale(0.0f);
            if (!bInstaSpinsEnabled)
            {
                pSprite_SecondChanceRespin.QueueScaleBounce(fTimerMS, fTimerMS + 750.0f, fTimerMS + 250.0f, 0.0f, 1.0f, 1.2f, 3);
                pSprite_SecondChanceRespin.QueueFade(fTimerMS + 1000.0f, 1.0f, 0.0f, 250.0f);
                // fTimerMS moves to the fade start, and the 10.0 dummy action queued there keeps
                // pSprite_Dummy busy, so the HANSEL_SECOND_CHANCE branch of UpdateBonus waits for
                // the bounce before spinning.
                fTimerMS += 1000.0f;

                pSprite_Dummy.QueueDummyAction(fTimerMS, 10.0f);
            }
            else
            {
                // Insta-spins skip the animation: the banner gets full scale but fade level 0, and
                // no dummy action is queued here.
                pSprite_SecondChanceRespin.SetScale(1.0f);
                pSprite_SecondChanceRespin.SetFadeLevel(0.0f);
            }
        }

        /// <summary>
        /// Advances the active bonus step. Each branch polls timer sprites and calls
        /// CheckPayoutStatus when its step is done. After the branches, the symbol-switch dummies
        /// and every layer are updated.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            int CONST_HANSEL_TYPE = 0;
            int CONST_GRETEL_TYPE = 1;
            int CONST_REEL_INDEX = 0;
            int CONST_ROW_INDEX = 1;
            int CONST_SPIN_NUM_INDEX = 2;
            int CONST_TYPE_INDEX = 2;

            float fTimerMS = PhantomUtil.PhantomGetTimeMS();

            if (GetCurrentBonusID() == (int)HanselsGretelsBonusTypes.HANSEL_SYMBOL_SWITCH)
            {
                //rando-looking animations for wild symbol triplets.
                for (int i = 0; i < pSprite_SymbolSwitchDummy.Length; i++)
                {
                    // Each entry of pSprite_SymbolSwitchDummy times one symbol change.
                    // b_SymbolSwitched[i] makes that change happen only once, even though
                    // ActionsComplete stays true on later updates.
                    if (pSprite_SymbolSwitchDummy[i].ActionsComplete() && !b_SymbolSwitched[i])
                    {
                        b_SymbolSwitched[i] = true;
                        // The symbol at the reel and row taken from pList_SymbolsToTurnWild
                        // becomes the wild returned by GetWildForSpinNum, whose argument is read
                        // from pList_WildSymbolReelPositions.
                        GetMainReelSet().SetSymbolType(pList_SymbolsToTurnWild.At(i)[CONST_REEL_INDEX], pList_SymbolsToTurnWild.At(i)[CONST_ROW_INDEX], GetWildForSpinNum(pList_WildSymbolReelPositions.At(i)[CONST_SPIN_NUM_INDEX]));

                        bool bHaveToSwitchSymbols = false;

                        // When the last pending switch of one type finishes, every symbol of that
                        // type turns wild at once. While any other switch of the same type is
                        // still running, this full change waits.
                        if (pList_SymbolsToTurnWild.At(i)[CONST_TYPE_INDEX] == CONST_HANSEL_TYPE)
                        {
                            for (int j = 0; j < pSprite_SymbolSwitchDummy.Length; j++)
                            {
                                if (!pSprite_SymbolSwitchDummy[j].ActionsComplete() && !b_SymbolSwitched[j] && pList_SymbolsToTurnWild.At(j)[CONST_TYPE_INDEX] == CONST_HANSEL_TYPE)
                                {
                                    bHaveToSwitchSymbols = true;
                                }
                            }
                            if (!bHaveToSwitchSymbols)
                            {
                                SwitchAllHanselsToSymbol(HanselGretelSymbols.HANSEL_WILD);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < pSprite_SymbolSwitchDummy.Length; j++)
                            {
                                if (!pSprite_SymbolSwitchDummy[j].ActionsComplete() && !b_SymbolSwitched[j] && pList_SymbolsToTurnWild.At(j)[CONST_TYPE_INDEX] == CONST_GRETEL_TYPE)
                                {
                                    bHaveToSwitchSymbols = true;
                                }
                            }
                            if (!bHaveToSwitchSymbols)
                            {
                                SwitchAllGretelsToSymbol(HanselGretelSymbols.GRETEL_WILD);
                            }
                        }
                    }
                }
                // pSprite_Dummy closes this step: payout status is checked once its actions are
                // done.
                if (pSprite_Dummy.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
            if (GetCurrentBonusID() == (int)HanselsGretelsBonusTypes.HANSEL_SECOND_CHANCE)
            {
                // i_SecondChanceState has two steps. In state 0 it waits for pSprite_Dummy, which
                // ConfigureStuckObjectsForRespin keeps busy; in state 1 it waits for the respun
                // reels to stop.
                if (pSprite_Dummy.ActionsComplete() && i_SecondChanceState == 0)
                {
                    i_SecondChanceState = 1;

                    // The insta-spin setting is passed to the free reel set before any reel spins.
                    GetFreeReelSet().m_bInstaSpinsEnabled = bInstaSpinsEnabled;
                    // Only reels 0, 2 and 4 spin, with increasing values 500, 1000 and 1500; reels
                    // 1 and 3 are not respun here.
                    GetFreeReelSet().SpinOneReel(0, 500.0f, mathModel);
                    GetFreeReelSet().SpinOneReel(2, 1000.0f, mathModel);
                    GetFreeReelSet().SpinOneReel(4, 1500.0f, mathModel);
                }
                // Wilds are applied from the overlays only after all three reels stop, so the
                // payout check sees the final symbols. Resetting the state to 0 lets a later
                // second chance start again.
                if (GetFreeReelSet().IsReelDoneSpinning(0) && GetFreeReelSet().IsReelDoneSpinning(2) && GetFreeReelSet().IsReelDoneSpinning(4) && i_SecondChanceState == 1)
                {
                    i_SecondChanceState = 0;
                    assetMap_HanselGretelSlotGame.pSample_SecondChance.Stop();
                    //set the wilds at this point.
                    SetWildsBasedOnOverlay();

                    CheckPayoutStatus();
                }
            }
            if (GetCurrentBonusID() == (int)HanselsGretelsBonusTypes.HANSEL_GET_PRIZE)
            {
                //lack of symbol selection, we just wait for mouse click up.
                if (pSprite_Dummy.ActionsComplete())
                {
                    // i_IntroState 0 waits for the intro click-me animation to finish, then
                    // calibrates free spins once. State 1 then waits for a mouse button release,
                    // or proceeds at once under insta-spins.
                    if (i_IntroState == 0)
                    {
                        if (pSprite_BonusIntroClickMeStart.ActionsComplete())
                        {
                            CalibrateFreeSpins();
                            i_IntroState = 1;
                        }
                    }
                    else
                    {
                        if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                        {
                            pSprite_BonusIntroClickMeStart.SetFadeLevel(0.0f);
                            pSprite_BonusIntroClickMeStart.SetVisible(false);
                            pSprite_BonusIntroClickMeEnd.SetFadeLevel(1.0f);
                            pSprite_BonusIntroClickMeEnd.SetVisible(true);
                            // With animations on, the end animation and the click sound play;
                            // under insta-spins the end sprite is hidden again straight away.
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_BonusIntroClickMeEnd.QueueStartAnimation(fTimerMS);
                                assetMap_OIPBase.pSample_ClickToStart.Play();
                            }
                            else
                            {
                                pSprite_BonusIntroClickMeEnd.SetFadeLevel(0.0f);
                                pSprite_BonusIntroClickMeEnd.SetVisible(false);
                            }
                            pSprite_BonusIntroClickMeEnd.SetCurrentTile(0);
                            assetMap_HanselGretelSlotGame.pSample_BonusIntro.SetFadeOut(500.0f);

                            // Starting the music, clearing the paylines and setting
                            // m_bDoingFreeSpins move the game into free spins before the payout
                            // check. The update and render methods read m_bDoingFreeSpins to pick
                            // the free-spin reel set, frame and effects.
                            pSlotCelebrationManager.StartFreeSpinMusic();
                            ClearWinningLines();
                            m_bShownAllWinningPaylines = true;
                            m_bDoingFreeSpins = true;
                            CheckPayoutStatus();
                        }
                    }
                }
            }
            if (GetCurrentBonusID() == (int)HanselsGretelsBonusTypes.FS_OUTRO_ANIMATION)
            {
                if (pSprite_Dummy.ActionsComplete())
                {
                    // bDoneWithOutro is checked before the click handling below, so
                    // CheckPayoutStatus runs on a later update than the click, once the 10.0 dummy
                    // action queued there has finished.
                    if (bDoneWithOutro)
                    {
                        CheckPayoutStatus();
                    }
                    if (pSprite_BonusOutroClickMeStart.ActionsComplete() && !bDoneWithOutro)
                    {
                        // The click counts only after the outro click-me animation has finished,
                        // and only once, since bDoneWithOutro is set afterwards.
                        if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                        {
                            CalibrateNormalSpins();
                            pSprite_BonusOutroClickMeStart.SetFadeLevel(0.0f);
                            pSprite_BonusOutroClickMeStart.SetVisible(false);
                            pSprite_BonusOutroClickMeEnd.SetFadeLevel(1.0f);
                            pSprite_BonusOutroClickMeEnd.SetVisible(true);
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_BonusOutroClickMeEnd.QueueStartAnimation(fTimerMS);
                                pSprite_FSOutroBKG.QueueFade(fTimerMS, 1.0f, 0.0f, 500.0f);
                                pSprite_FSOutroParticles.QueueStopAnimation(fTimerMS);
                                pSprite_FSOutroParticles.QueueKillParticles(fTimerMS);
                                pSprite_BonusOutroWinAmount.QueueFade(fTimerMS, 1.0f, 0.0f, 500.0f);
                                pSprite_Dummy.QueueDummyAction(fTimerMS, 10.0f);
                            }
                            else
                            {
                                // Under insta-spins the same sprites are hidden at once instead of
                                // fading over 500, and no dummy action is queued.
                                pSprite_BonusOutroClickMeEnd.SetFadeLevel(0.0f);
                                pSprite_BonusOutroClickMeEnd.SetVisible(false);
                                pSprite_FSOutroBKG.SetFadeLevel(0.0f);
                                pSprite_FSOutroParticles.QueueStopAnimation(fTimerMS);
                                pSprite_FSOutroParticles.QueueKillParticles(fTimerMS);
                                pSprite_BonusOutroWinAmount.SetFadeLevel(0.0f);
                            }
                            bDoneWithOutro = true;
                            // Particles and animation of every cell in the 5 by 5 wild-pay counter
                            // grid are stopped at the click time.
                            for (int i = 0; i < 5; i++)
                            {
                                for (int j = 0; j < 5; j++)
                                {
                                    pSprites_CounterWildPayFS[i][j].QueueKillParticles(fTimerMS);
                                    pSprites_CounterWildPayFS[i][j].QueueStopAnimation(fTimerMS);
                                }
                            }
                        }
                    }
                }
            }

            if (GetCurrentBonusID() == (int)HanselsGretelsBonusTypes.HANSEL_OUTRO_AS_NORMAL_SPIN)
            {
                // Shows both special reels again, clears their nudge animations and queues, and
                // resets the nudge flags before the payout check, so no nudge state carries into
                // the next spin.
                if (pSprite_Dummy.ActionsComplete())
                {
                    GetFreeReelSet().GetReel(HanselGretelSymbols.REEL_HUNTER).SetVisible();
                    pSprite_HunterNudgeAnim.ClearActionsQueue();
                    for(int i = 0; i < 5; i++)
                    {
                        pSprite_HunterReelNudgers[i].ClearActionsQueue();
                    }
                    b_HunterNudged = false;

                    GetFreeReelSet().GetReel(HanselGretelSymbols.REEL_WITCH).SetVisible();
                    pSprite_WitchNudgeAnim.ClearActionsQueue();
                    for (int i = 0; i < 5; i++)
                    {
                        pSprite_WitchReelNudgers[i].ClearActionsQueue();
                    }
                    b_WitchNudged = false;

                    pSprite_HunterNudgeAnim.ClearActionsQueue();
                    pSprite_WitchNudgeAnim.ClearActionsQueue();

                    CheckPayoutStatus();
                }
            }

            // The switch dummies are updated on each bonus update, whatever the current bonus, so
            // their timers keep running between steps.
            for (int i = 0; i < pSprite_SymbolSwitchDummy.Length; i++)
            {
                pSprite_SymbolSwitchDummy[i].Update();
            }

            //normal active things, but with our own ordering of layers.
            UpdateReelPlateLayer();
            // Layers are updated in this fixed order; UpdateReelPlateLayer itself only calls the
            // base version.
            UpdatePreSymbolLayer();
            UpdateSymbolsLayer();
            UpdateSymbolOverlayLayer();
            UpdatePaylineLayer();
            UpdatePaylineOverlayLayer();
            UpdateGameLogoAndInfoBanners();
            UpdateCelebrationsOverlayLayer();
        }

        public override void UpdateReelPlateLayer()
        {
            base.UpdateReelPlateLayer();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            
        }

        /// <summary>
        /// Draws the base-game scenery with clouds interleaved by layer, then the dashboard, then
        /// the frame for the current mode.
        /// </summary>
        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();
            //simple render of reel plate.
            int i = 0;
            int j = 0;
            if (!m_bDoingFreeSpins)
            {
                // For each scenery layer j, clouds assigned to layer j are drawn just before it. A
                // cloud of layer 1 therefore sits in front of scenery 0 and behind scenery 1.
                for (j = 0; j < pSprites_ReelPlateScenery.Length; j++)//render under far layer things
                {
                    for (i = 0; i < pSprites_Clouds.Length; i++)
                    {
                        if (i_CloudLayers[i] == j)
                        {
                            pSprites_Clouds[i].Draw();
                        }
                    }
                    pSprites_ReelPlateScenery[j].Draw();
                }
                
                // After the loop, j equals the scenery count, so clouds whose layer is that count
                // or higher are drawn in front of all scenery; with 3 scenery sprites, a cloud of
                // layer 3 is drawn here.
                for (i = 0; i < pSprites_Clouds.Length; i++)//render any clear foreground obstructions
                {
                    if (i_CloudLayers[i] >= j)
                    {
                        pSprites_Clouds[i].Draw();
                    }
                }
                pSprite_CrowAnim.Draw();
            }
            // The dashboard is drawn in both modes, between the scenery and the reel frame.
            RenderDashboard();
            if (!m_bDoingFreeSpins)
            {
                pSprite_ReelFrame.Draw();
            }
            else
            {
                pSprite_WinMeterAmbientFreeSpins.Draw();
                pSprite_ReelFrameFS.Draw();
            }
        }
        
        /// <summary>
        /// Animates the crow, the clouds and the free-spin win meter ambience that
        /// RenderPreSymbolLayer draws.
        /// </summary>
        public override void UpdatePreSymbolLayer()
        {
            base.UpdatePreSymbolLayer();
            //stuff that renders under symbols.
            int i = 0;
            PhantomPoint[] moves = new PhantomPoint[2];

            float fTimerMS = PhantomUtil.PhantomGetTimeMS();
            // The crow plays its full tile strip, then a dummy action idles 4 to 12 seconds before
            // the next play is due. Under insta-spins nothing is queued.
            if (pSprite_CrowAnim.ActionsComplete() && !bInstaSpinsEnabled)
            {
                pSprite_CrowAnim.QueueTileMapAnimation(fTimerMS, 0, pSprite_CrowAnim.GetNumberOfTiles() - 1, 16.0f);
                pSprite_CrowAnim.QueueDummyAction(fTimerMS, UnityEngine.Random.Range(4.0f * 1000.0f, 12.0f * 1000.0f));
            }

            pSprite_CrowAnim.Update();

            for (i = 0; i < pSprites_Clouds.Length; i++)
            {
                // A cloud whose move has finished gets a new random scale from 1.0 to 3.5, a path
                // from GetRandomMovesForScale and a new layer from AssignCloudLayer.
                if (pSprites_Clouds[i].ActionsComplete())
                {
                    pSprites_Clouds[i].SetScale(UnityEngine.Random.Range(1.0f, 3.5f));
                    moves = GetRandomMovesForScale(pSprites_Clouds[i].GetScale());
                    // Larger clouds are fainter: scale 1.0 gives fade 0.8 and scale 3.5 gives
                    // 0.55.
                    pSprites_Clouds[i].SetFadeLevel(0.9f - pSprites_Clouds[i].GetScale() * 0.1f);
                    // Under insta-spins no move is queued, so the cloud stays complete and is
                    // re-rolled on each update.
                    if (!bInstaSpinsEnabled)
                    {
                        // Duration is 60000 × (4 − scale), so larger clouds cross faster: scale
                        // 1.0 gives 180000 and scale 3.5 gives 30000.
                        pSprites_Clouds[i].QueueMove(fTimerMS, moves[0], moves[1], 60.0f * 1000.0f * (4.0f - pSprites_Clouds[i].GetScale()));
                    }
                    AssignCloudLayer(i);
                }
                pSprites_Clouds[i].Update();
            }

            // During free spins the win meter ambience restarts whenever its animation finishes.
            if (m_bDoingFreeSpins && pSprite_WinMeterAmbientFreeSpins.ActionsComplete())
            {
                pSprite_WinMeterAmbientFreeSpins.QueueStartAnimation(fTimerMS);
            }
            pSprite_WinMeterAmbientFreeSpins.Update();
        }
        
        /// <summary>
        /// Draws everything above the symbols: payout character overlays, spinning wild overlays,
        /// bonus landing effects, sticky and eater animations, hunter and witch reels, stuck
        /// free-spin wilds and the second-chance banner. Some pay animations are also started here
        /// when their sprites are idle.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            float timer = PhantomUtil.PhantomGetTimeMS();
            int i;
            int[] shape;
            //which stuff we are rendering. stuff for normal spins is different objects than FS, but in the same spot
            int iReelSetRender = 0;

            // iReelSetRender indexes pListReelSets; it is 1 during free spins and 0 otherwise.
            if (m_bDoingFreeSpins)
            {
                iReelSetRender = 1;
            }

            UpdateParticlesForWilds();
            
            if (m_eGameState == GameStates.SHOWING_PAYOUTS)
            {
                // Guards against an index past the list end or equal to -1 before the current
                // winning line is read, and skips SPECIFIC_SYMBOLS wins.
                if (pListReelSets[iReelSetRender].GetCurrentWinningLines().Size() > pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()
                    && pListReelSets[iReelSetRender].GetCurrentWinningLineIndex() != -1
                    && pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].winningLineType != WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // GetPaylineShape gives the row on each reel for the winning payline. When the
                    // reel 1 symbol on that row has an index from 1 to 3, the Hansel sprite is
                    // drawn clipped to reel 1.
                    if (pListReelSets[iReelSetRender].GetSymbolImageIndex(1, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[1]) >= 1
                        && pListReelSets[iReelSetRender].GetSymbolImageIndex(1, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[1]) <= 3)
                    {
                        DrawUtils.SetClipRect(pListReelSets[iReelSetRender].GetClipRectForReel(1));
                        pSprite_Hansel.Draw();
                        DrawUtils.UnSetClipRect();
                    }
                    // Gretel needs a win of more than 3 symbols, so the line reaches reel 3, plus
                    // a reel 3 symbol index from 4 to 6.
                    if (pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].winningSymbolCount > 3
                        && pListReelSets[iReelSetRender].GetSymbolImageIndex(3, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[3]) >= 4
                        && pListReelSets[iReelSetRender].GetSymbolImageIndex(3, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[3]) <= 6)
                    {
                        DrawUtils.SetClipRect(pListReelSets[iReelSetRender].GetClipRectForReel(3));
                        pSprite_Gretel.Draw();
                        DrawUtils.UnSetClipRect();
                    }

                    //payline tints for bonus line symbol overlays.
                    if (pListReelSets[iReelSetRender].GetSymbolImageIndex(1, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[1]) >= HanselGretelSymbols.LOOK_RIGHT_HUNTER && pListReelSets[iReelSetRender].GetSymbolImageIndex(1, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[1]) <= HanselGretelSymbols.LOOK_DOWN_HUNTER)
                    {
                        // The hunter pay animation restarts whenever its previous run has finished
                        // while such a line is shown; under insta-spins it shows its last tile
                        // instead.
                        if (pSprite_HunterPayAnim.ActionsComplete())
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_HunterPayAnim.QueueTileMapAnimation(timer, 0, pSprite_HunterPayAnim.GetNumberOfTiles() - 1, 16.0f);
                                pSprite_HunterPayAnimParticles.QueueStartAnimation(timer);
                            }
                            else
                            {
                                pSprite_HunterPayAnim.SetCurrentTile(pSprite_HunterPayAnim.GetNumberOfTiles() - 1);
                            }
                        }
                        // The animation is centered on reel 1 of the free reel set, but clipped to
                        // reel 1 of the reel set being rendered.
                        pSprite_HunterPayAnim.SetMidPosition(GetFreeReelSet().GetReel(1).GetClipRect().Center());
                        pSprite_HunterPayAnimParticles.SetMidPosition(GetFreeReelSet().GetReel(1).GetClipRect().Center());

                        DrawUtils.SetClipRect(pListReelSets[iReelSetRender].GetClipRectForReel(1));
                        pSprite_HunterPayAnim.Draw();
                        pSprite_HunterPayAnimParticles.Draw();
                        DrawUtils.UnSetClipRect();
                    }

                    // Same handling for witch symbols from WITCH_NAIL_INPUT to WITCH_SPIT on reel
                    // 3, again only for wins of more than 3 symbols.
                    if (pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].winningSymbolCount > 3 && pListReelSets[iReelSetRender].GetSymbolImageIndex(3, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[3]) >= HanselGretelSymbols.WITCH_NAIL_INPUT && pListReelSets[iReelSetRender].GetSymbolImageIndex(3, pListReelSets[iReelSetRender].GetPaylineShape(pListReelSets[iReelSetRender].GetCurrentWinningLines()[pListReelSets[iReelSetRender].GetCurrentWinningLineIndex()].paylineIndex)[3]) <= HanselGretelSymbols.WITCH_SPIT)
                    {
                        if (pSprite_WitchPayAnim.ActionsComplete())
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_WitchPayAnimParticles.QueueStartAnimation(timer);
                                pSprite_WitchPayAnim.QueueTileMapAnimation(timer, 0, pSprite_WitchPayAnim.GetNumberOfTiles() - 1, 16.0f);
                            }
                            else
                            {
                                pSprite_WitchPayAnim.SetCurrentTile(pSprite_WitchPayAnim.GetNumberOfTiles() - 1);
                            }
                        }
                        pSprite_WitchPayAnim.SetMidPosition(GetFreeReelSet().GetReel(3).GetClipRect().Center());
                        pSprite_WitchPayAnimParticles.SetMidPosition(GetFreeReelSet().GetReel(3).GetClipRect().Center());

                        DrawUtils.SetClipRect(pListReelSets[iReelSetRender].GetClipRectForReel(3));
                        pSprite_WitchPayAnim.Draw();
                        pSprite_WitchPayAnimParticles.Draw();
                        DrawUtils.UnSetClipRect();
                    }

                    if (GetMainReelSet().GetIsActive())
                    {
                        shape = GetMainReelSet().GetPaylineShape(GetMainReelSet().GetCurrentWinningLines().At(GetMainReelSet().GetCurrentWinningLineIndex()).paylineIndex);
                    }
                }
            }
            else if (m_eGameState == GameStates.SPINNING_REELS)
            {
                // While reels spin, a wild in row 0 of a reel that is still moving gets a pooled
                // overlay sprite set to that wild's tile. The size check allows only one overlay
                // per symbol.
                for (i = 0; i < 5; i++)
                {
                    if (!m_bDoingFreeSpins)
                    {
                        if (!GetMainReelSet().GetReel(i).IsDoneSpinning() && GetMainReelSet().GetReel(i).GetReelSymbol(0).GetOverlayPersistentAnimationSprites().Size() == 0 && IsOnReelsWild(GetMainReelSet().GetReel(i).GetReelSymbol(0).GetIndex()))
                        {
                            GetMainReelSet().GetReel(i).GetReelSymbol(0).AddOverlayPersistentAnimationSprite(pSprites_WildSpinOverlays[iCurSpinOverlays]);
                            pSprites_WildSpinOverlays[iCurSpinOverlays].SetCurrentTile(GetTileForWild(GetMainReelSet().GetReel(i).GetReelSymbol(0).GetIndex()));
                            pSprites_WildSpinOverlays[iCurSpinOverlays].SetFadeLevel(1.0f);
                            iCurSpinOverlays++;
                        }
                    }
                    else
                    {
                        if (!GetFreeReelSet().GetReel(i).IsDoneSpinning() && GetFreeReelSet().GetReel(i).GetReelSymbol(0).GetOverlayPersistentAnimationSprites().Size() == 0 && IsOnReelsWild(GetFreeReelSet().GetReel(i).GetReelSymbol(0).GetIndex()))
                        {
                            GetFreeReelSet().GetReel(i).GetReelSymbol(0).AddOverlayPersistentAnimationSprite(pSprites_WildSpinOverlays[iCurSpinOverlays]);
                            pSprites_WildSpinOverlays[iCurSpinOverlays].SetCurrentTile(GetTileForWild(GetFreeReelSet().GetReel(i).GetReelSymbol(0).GetIndex()));
                            pSprites_WildSpinOverlays[iCurSpinOverlays].SetFadeLevel(1.0f);
                            iCurSpinOverlays++;
                        }
                    }
                    // The pool index wraps to 0 at the end of pSprites_WildSpinOverlays, so
                    // overlays are reused round-robin; with 8 sprites, the ninth attachment uses
                    // sprite 0 again.
                    if (iCurSpinOverlays >= pSprites_WildSpinOverlays.Length)
                    {
                        iCurSpinOverlays = 0;
                    }
                }
            }


            //bonus symbol landing animations.
            for (i = 0; i < pSprites_BonusLandAnim.Length; i++)
            {
                // Landing effects are placed at the bonus symbol's row in the main reel set plus
                // the reel's current Y offset, so they move with the reel. The animation is drawn
                // clipped to the reel only while it runs, and its particles are drawn either way.
                if (GetNumberOfSymbolsOnReel(iReelSetRender, i, HanselGretelSymbols.BONUS) > 0)
                {
                    pSprites_BonusLandAnim[i].SetMidPosition(GetMainReelSet().GetSymbolMidPosition(i, GetMainReelSet().GetSymbolRowOnReel(i, HanselGretelSymbols.BONUS)).Add(new PhantomPoint(0.0f, GetMainReelSet().GetReel(i).fCurrentYOffset)));
                    if (!pSprites_BonusLandAnim[i].ActionsComplete())
                    {
                        DrawUtils.SetClipRect(GetMainReelSet().GetClipRectForReel(i));
                        pSprites_BonusLandAnim[i].Draw();
                        DrawUtils.UnSetClipRect();
                    }

                    pSprite_BonusLandingParticles[i].SetMidPosition(pSprites_BonusLandAnim[i].GetMidPosition());
                    pSprite_BonusLandingParticles[i].Draw();
                }
            }
            DrawWildCounters();

            PhantomPoint midPos;
            // The sticky Hansel and Gretel sprites follow rows i_HanselRow and i_GretelRow on
            // reels 1 and 3, shifted by each reel's current Y offset.
            float fHanselReelYPos = GetMainReelSet().GetReel(1).fCurrentYOffset;
            float fGretelReelYPos = GetMainReelSet().GetReel(3).fCurrentYOffset;

            //sticky Hansel/Gretel reel symbol move locations
            midPos = GetMainReelSet().GetSymbolMidPosition(1, i_HanselRow);
            pSprite_HanselLandThreeTall.SetMidPosition(midPos.x, midPos.y + fHanselReelYPos);
            pSprite_Hansel.SetMidPosition(midPos.x, midPos.y + fHanselReelYPos);

            midPos = GetMainReelSet().GetSymbolMidPosition(3, i_GretelRow);
            pSprite_GretelLandThreeTall.SetMidPosition(midPos.x, midPos.y + fGretelReelYPos);
            pSprite_Gretel.SetMidPosition(midPos.x, midPos.y + fGretelReelYPos);

            //render symbols on the BKG for a second, if its not done we have to do the clip rect thing.
            if (!m_bDoingFreeSpins)
            {
                // In base play, while the Hansel background is hidden and a symbol of index 2 is
                // on reel 1, the sticky sprite is drawn over that symbol; Gretel uses index 5 on
                // reel 3. A row of -1 means the symbol is absent.
                if (!pSprite_HanselBKG.GetVisible() && GetMainReelSet().GetSymbolRowOnReel(1, 2) != -1)
                {
                    pSprite_HanselStickyButt.SetMidPosition(GetMainReelSet().GetReel(1).GetReelSymbol(GetMainReelSet().GetSymbolRowOnReel(1, 2)).GetMidPosition());
                    pSprite_HanselStickyButt.Draw();
                }
                if (!pSprite_GretelBKG.GetVisible() && GetMainReelSet().GetSymbolRowOnReel(3, 5) != -1)
                {
                    pSprite_GretelStickyButt.SetMidPosition(GetMainReelSet().GetReel(3).GetReelSymbol(GetMainReelSet().GetSymbolRowOnReel(3, 5)).GetMidPosition());
                    pSprite_GretelStickyButt.Draw();
                }
            }

            // While the three-tall landing runs, the background is drawn at full fade at the
            // landing sprite's position, clipped to the reel. The landing sprite is clipped only
            // vertically, with x from 0.0 and width 1.0. Once the landing finishes, the background
            // is drawn unclipped.
            if (!pSprite_HanselLandThreeTall.ActionsComplete())
            {
                PhantomRect rect = pListReelSets[iReelSetRender].GetClipRectForReel(1);
                DrawUtils.SetClipRect(rect);
                pSprite_HanselBKG.SetFadeLevel(1.0f);
                pSprite_HanselBKG.SetMidPosition(pSprite_HanselLandThreeTall.GetMidPosition());
                pSprite_HanselBKG.Draw();
                DrawUtils.UnSetClipRect();

                DrawUtils.SetClipRect(new PhantomRect(0.0f, rect.y, 1.0f, rect.h));
                pSprite_HanselLandThreeTall.Draw();
                DrawUtils.UnSetClipRect();
            }
            else
            {
                pSprite_HanselBKG.Draw();
            }

            // Same sequence for Gretel on reel 3.
            if (!pSprite_GretelLandThreeTall.ActionsComplete())
            {
                PhantomRect rect = pListReelSets[iReelSetRender].GetClipRectForReel(3);
                DrawUtils.SetClipRect(pListReelSets[iReelSetRender].GetClipRectForReel(3));
                pSprite_GretelBKG.SetFadeLevel(1.0f);
                pSprite_GretelBKG.SetMidPosition(pSprite_GretelLandThreeTall.GetMidPosition());
                pSprite_GretelBKG.Draw();
                DrawUtils.UnSetClipRect();

                DrawUtils.SetClipRect(new PhantomRect(0.0f, rect.y, 1.0f, rect.h));
                pSprite_GretelLandThreeTall.Draw();
                DrawUtils.UnSetClipRect();
            }
            else
            {
                pSprite_GretelBKG.Draw();
            }

            //the things that over hang the symbols.
            for (i = 0; i < pSprite_HanselGrabbers.Length; i++)//render animations under these things.
            {
                // Grabbers are drawn over the sticky sprites; the Hansel and Gretel arrays share
                // one index, so they must be of equal length.
                pSprite_HanselGrabbers[i].Draw();
                pSprite_GretelGrabbers[i].Draw();
            }

            //hansel and gretel.
            for (i = 0; i < pSprites_GretelEater.Length; i++)
            {
                // Eater i is clipped to a rect that loses one symbol height per index while its
                // edge at -1.5h stays fixed. With height h, i=0 spans -1.5h to +1.5h around the
                // sprite, i=1 spans -1.5h to +0.5h, and i=2 spans -1.5h to -0.5h.
                PhantomPoint posGretelEater = pSprites_GretelEater[i].GetMidPosition().Add(new PhantomPoint(0.0f, -1.0f * f_SymbolHeight * 0.5f * i));
                PhantomRect recGretelEater = PhantomUtil.CreateRectFromCenterCoord(posGretelEater.x, posGretelEater.y, 1.0f, f_SymbolHeight * ((float)3.0f) - ((float)i) * f_SymbolHeight);
                DrawUtils.SetClipRect(recGretelEater);
                pSprites_GretelEater[i].Draw();
                DrawUtils.UnSetClipRect();
                
                PhantomPoint posHanselEater = pSprites_HanselEater[i].GetMidPosition().Add(new PhantomPoint(0.0f, -1.0f * f_SymbolHeight * 0.5f * i));
                PhantomRect recHanselEater = PhantomUtil.CreateRectFromCenterCoord(posHanselEater.x, posHanselEater.y, 1.0f, f_SymbolHeight * ((float)3.0f) - ((float)i) * f_SymbolHeight);
                DrawUtils.SetClipRect(recHanselEater);
                pSprites_HanselEater[i].Draw();
                DrawUtils.UnSetClipRect();
            }

            // Eat particles are drawn unclipped, after both eater arrays.
            pSprite_GretelEatParticles.Draw();
            pSprite_HanselEatParticles.Draw();
     
            //bonus reels
            DrawUtils.SetClipRect(GetFreeReelSet().GetClipRectForReel(1));
            // Hunter landing and nudge animations are drawn inside the clip rect of free reel 1.
            // Each nudger still running is drawn before the nudge animation, so the animation sits
            // on top.
            if (!pSprite_HunterLandAnim.ActionsComplete())
            {
                SetHunterSpecialAnimationPositions();
                pSprite_HunterLandAnim.Draw();
            }

            if (!pSprite_HunterNudgeAnim.ActionsComplete())
            {
                for (i = 0; i < 5; i++)
                {
                    if (!pSprite_HunterReelNudgers[i].ActionsComplete())
                    {
                        pSprite_HunterReelNudgers[i].Draw();
                    }
                }
                pSprite_HunterNudgeAnim.Draw();
            }

            DrawUtils.UnSetClipRect();

            // Same for the witch on free reel 3.
            DrawUtils.SetClipRect(GetFreeReelSet().GetClipRectForReel(3));
            if (!pSprite_WitchLandAnim.ActionsComplete())
            {
                SetWitchSpecialAnimationPositions();
                pSprite_WitchLandAnim.Draw();
            }

            if (!pSprite_WitchNudgeAnim.ActionsComplete())
            {
                for (i = 0; i < 5; i++)
                {
                    if (!pSprite_WitchReelNudgers[i].ActionsComplete())
                    {
                        pSprite_WitchReelNudgers[i].Draw();
                    }
                }
                pSprite_WitchNudgeAnim.Draw();
            }

            DrawUtils.UnSetClipRect();

            // Stuck wilds, their borders and the full-reel borders set up by
            // ConfigureStuckObjectsForRespin are drawn only during free spins, across the whole 5
            // by 5 grid including row 0.
            if(m_bDoingFreeSpins)
            {
                //this part draws the stuck wilds and their extras for FS
                for (i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        pSprite_StuckFreeSpinWilds[i][j].Draw();
                        pSprite_StuckFreeSpinBorders[i][j].Draw();
                    }
                    pSprite_StuckFullReelBorders[i].Draw();
                }
            }

            // Landing particles and wild-pay sprites for hunter, witch, Hansel and Gretel are
            // drawn for all 5 reels with no clip rect.
            for (i = 0; i < 5; i++)
            {
                pSprites_HunterLandRightParticles[i].Draw();
                pSprites_HunterLandLeftParticles[i].Draw();
                pSprites_HunterLandTopParticles[i].Draw();
                pSprites_HunterLandBotParticles[i].Draw();

                pSprites_WitchLandRightParticles[i].Draw();
                pSprites_WitchLandLeftParticles[i].Draw();
                pSprites_WitchLandTopParticles[i].Draw();
                pSprites_WitchLandBotParticles[i].Draw();
                pSprites_GretelWildPays[i].Draw();
                pSprites_HanselWildPays[i].Draw();

            }

            //after hansel and gretel
            pSprite_SecondChanceRespin.Draw();

            // The respin banner is drawn before its particles, so the particles appear above it;
            // both come last in this layer.
            pSprite_SecondChanceRespinParticles.Draw();
        }
    }
}
