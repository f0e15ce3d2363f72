/*
 * Runs three bonus rounds of this five-reel slot, chosen by GetCurrentBonusID: 1 is a reel respin,
 * 3 is the free-spin intro, and 2 raises a prize meter each time symbol 11 lands. InitBonus sets
 * up state and queues timed sprite and sound actions against the PhantomUtil millisecond clock.
 * UpdateBonus polls once per frame and moves the round on when reels stop, timers pass or action
 * queues drain. Bonus 1 ends by queuing a bonus with unique ID 3, whose update resets the prize
 * ladder and turns on free spins. Bonus 2 then reads and advances that ladder through
 * m_iRemainingGirls and the m_iBonus* prize fields.
 */
namespace RENNOTIA.Foundation.Slot.BrazilianBeauty {
    public partial class BrazilianBeautySlotGame : OBDERELFiveReelSlotGame {

        /// <summary>
        /// Calls the base setup first, then adds the branch for the current bonus ID. Bonus 1 can
        /// return early on the instant-spin path, so code placed after its block does not always
        /// run.
        /// </summary>
        public override void InitBonus() {
            base.InitBonus();

            // Symbol 11 bonus: each reel holding symbol 11 plays a landing sequence. Every second
            // landing banks the current prize and moves the ladder up one level.
            if (GetCurrentBonusID() == 2) {
                // Hides the overlay and flash sprites at once, so the fades queued below always
                // start from fully transparent.
                m_pBonusBeautySprite.SetFadeLevel(0);
                m_pBonusGirlWhiteSprite.SetFadeLevel(0);

                m_pBonusMiddleWhiteSprite.SetFadeLevel(0);
                m_pBonusSideWhiteSprite.SetFadeLevel(0);
                m_pOrangeGlowSprite.SetFadeLevel(0);

                // Shared timeline cursor. Each reel with symbol 11 pushes it 5000 ms on, and a
                // prize award adds another 5000, so sequences for several reels play one after
                // another instead of overlapping.
                float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

                for (int r = 0; r < 5; ++r)
                {
                    // Only one row per reel is taken from GetSymbolRowOnReel, so the sequence is
                    // built once per reel, however many symbol 11s it holds.
                    if (GetNumberOfSymbolsOnReel(r, 11, false) > 0)
                    {
                        int iRow = GetSymbolRowOnReel(r, 11);
                        long iPayout = 0;

                        PhantomPoint pCharPosition = SlotUtilityFunctions.GetSymbolMidPosition(r, iRow, m_eSlotType);
                        // Lifts the character a little above the symbol's midpoint. Positions here
                        // are written as ratios such as 326/640.
                        pCharPosition.y += -4.25f / 60f;
                        if (!bInstaSpinsEnabled)
                        {
                            m_pBonusBeautySprite.QueueMove(fCurrentTime, pCharPosition, 33.3f);
                            m_pBonusBeautySprite.QueueFade(fCurrentTime + 33.3f, 0f, 1f, 33.3f);
                            m_pBonusBeautySprite.QueueStartAnimation(fCurrentTime + 66.6f);
                            m_pBonusBeautySprite.QueuePlaySound(fCurrentTime + 66.6f, m_pSampleGirlStop);

                            // Shifts the cursor back 500 ms, so every offset up to the matching +=
                            // 500 fires 500 ms earlier than written. For example, the heart that
                            // reads +2300 starts 1800 ms after the landing.
                            fCurrentTime -= 500;

                            m_pGlowHeartSprite.QueueFade(fCurrentTime + (2300f), 0f, 1f, 33.3f);
                            m_pGlowHeartSprite.QueueStartAnimation(fCurrentTime + (2300f));

                            // The heart flies from the character to the meter over 1687.5 ms. 2300
                            // + 1687.5 = 3987.5, which is why the heart fade-out, the explosion
                            // and the meter effect all start at +3987.5.
                            m_pGlowHeartSprite.QueueSkewedParabola(fCurrentTime + (2300f), pCharPosition,
                                                                                           new PhantomPoint(326f / 640f, 88f / 720f),
                                                                                           0.25f,
                                                                                           1687.5f);


                            m_pGlowHeartSprite.QueueFade(fCurrentTime + (3987.5f), 1f, 0f, 33.3f);

                            pExplosion.QueueStartAnimation(fCurrentTime + (3987.5f));
                            m_pMeterEffectSprite.QueueFade(fCurrentTime + (3987.5f), 0f, 1f, 3000f / 60f);
                            m_pMeterEffectSprite.QueueStartAnimation(fCurrentTime + (3987.5f));
                            m_pMeterEffectSprite.QueueFade(fCurrentTime + (5487.5f), 1f, 0f, 3000f / 60f);

                            m_pBonusGirlWhiteSprite.QueueFade(fCurrentTime + (3987.5f), 1f, 0f, 6000f / 60f);


                            // White flashes chained in sequence. The middle flash fades in at
                            // 3987.5 for 100 ms, fades out from 4087.5, and the side flash takes
                            // over at that same moment.
                            m_pBonusMiddleWhiteSprite.QueueFade(fCurrentTime + (3987.5f), 0f, 1f, 6000f / 60f);
                            m_pBonusMiddleWhiteSprite.QueueFade(fCurrentTime + (4087.5f), 1f, 0f, 166.6f);

                            m_pBonusSideWhiteSprite.QueueFade(fCurrentTime + (4087.5f), 0f, 1f, 66.6f);
                            m_pBonusSideWhiteSprite.QueueFade(fCurrentTime + (4154f), 1f, 0f, 6000f / 60f);

                            m_pOrangeGlowSprite.QueueFade(fCurrentTime + (4120.8f), 1f, 0f, 133.3f);


                            // Restores the cursor, so the offsets below and in the switch are
                            // measured from the landing time again.
                            fCurrentTime += 500;

                            m_pBeautyLandSprite[r].QueueStopAnimation(fCurrentTime + 66.6f);
                            m_pBeautyLandSprite[r].QueueFade(fCurrentTime + 33.3f, 1f, 0f, 33.3f);

                            m_pBonusBeautySprite.QueueFade(fCurrentTime + 2533.3f, 1f, 0f, 33.3f);

                            // Keeps the beauty sprite busy for 5000 ms. UpdateBonus waits for this
                            // sprite's action queue to finish before calling CheckPayoutStatus, so
                            // these dummy actions set how long the round stays open.
                            m_pBonusBeautySprite.QueueDummyAction(fCurrentTime, 5000);
                        }

                        // A two-step counter. Value 2 only plays the first-landing effects and
                        // drops to 1. Value 1 pays the prize and resets to 2. Any other value
                        // queues nothing here and only moves the cursor on.
                        switch (m_iRemainingGirls)
                        {
                            // First landing of the pair: the swirl grows to 1.7x while it fades,
                            // and the pulse meter starts.
                            case 2:
                                if(!bInstaSpinsEnabled)
                                {
                                    m_pRemainingGirlCountSprite.QueuePlaySound(fCurrentTime + (4200), m_pSampleGirlLand);

                                    m_pBonusSwirlSprite.QueueFade(fCurrentTime + 4200f, 1f, 0f, 1000f);
                                    m_pBonusSwirlSprite.QueueScale(fCurrentTime + (4200f), 1f, 1.7f, 1000f); 

                                    m_pRemainingGirlCountSprite.QueueTileMapAnimation(fCurrentTime + (4200f), 0, BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 24);
                                    m_pBonusPulseMeterSprite.QueueFade(fCurrentTime + 4200f, 0f, 1f, 6000f / 60f);
                                    m_pBonusPulseMeterSprite.QueueStartAnimation(fCurrentTime + 4200f);
                                }


                                m_iRemainingGirls--;
                                break;
                            // Second landing: the pulse meter and the count sprite fade out, and
                            // the prize bar appears and pays.
                            case 1:
                                if (!bInstaSpinsEnabled)
                                {
                                    m_pRemainingGirlCountSprite.QueuePlaySound(fCurrentTime + (4200f), m_pSampleGirlLand2);

                                    m_pBonusPulseMeterSprite.QueueFade(fCurrentTime + (4200f), 1f, 0f, 100f);
                                    m_pBonusPulseMeterSprite.QueueStopAnimation(fCurrentTime + (4300));

                                    m_pRemainingGirlCountSprite.QueueFade(fCurrentTime + (4200f), 1f, 0f, 100f);

                                    m_pBonusPrizeBarSprite[0].QueueFade(fCurrentTime + (4200f), 0f, 1f, 100f);
                                    // Prize bar 0 scales in over 4200–4700, and bar 1 flashes over
                                    // 4700–5200. Bar 0 scales out at 8700 and has faded by 9200.
                                    m_pBonusPrizeBarSprite[0].QueueScale(fCurrentTime + 4200, 0, 1, 500);

                                    m_pBonusPrizeBarSprite[1].QueueFade(fCurrentTime + 4700f, 0f, 1f, 250);
                                    m_pBonusPrizeBarSprite[1].QueueFade(fCurrentTime + 4950, 1f, 0f, 250);

                                    m_pBonusPrizeBarSprite[0].QueueScale(fCurrentTime + 4700 + 4000.0f, 1, 0, 500);
                                    m_pBonusPrizeBarSprite[0].QueueFade(fCurrentTime + 4700 + 4400, 1f, 0f, 100);

                                    // Four gems leave from the current prize text, spaced 500 ms
                                    // apart, toward a random x between 0.1 and 0.7. For example,
                                    // gem 3 starts at +6200, fades at +8200 and stops at +8300,
                                    // which is 2100 ms of flight.
                                    for (int step = 0; step < 4; ++step)
                                    {
                                        m_pGemAnimSprite[step].SetMidPosition(m_pCurrentPrizeTextSprite.GetMidPosition());
                                        m_pGemAnimSprite[step].QueueFade(fCurrentTime + 4700f + step * 500f, 0, 1, 100);
                                        m_pGemAnimSprite[step].QueueStartAnimation(fCurrentTime + 4700f + step * 500f);
                                        m_pGemAnimSprite[step].QueueSkewedParabola(fCurrentTime + 4700f + step * 500f, new PhantomPoint((UnityEngine.Random.Range((float)(0.1f), (float)(0.7f))), 98.0f/90.0f), -0.33f, 2100);
                                        m_pGemAnimSprite[step].QueueFade(fCurrentTime + 6700f + step * 500f, 1, 0, 100);
                                        m_pGemAnimSprite[step].QueueStopAnimation(fCurrentTime + 6800f + step * 500f);
                                    }
                                }

                                // Banks the old prize as iPayout and promotes the next prize to
                                // current. For example, right after a reset (current 0, next 2x
                                // total bet) the first award makes current 2x.
                                iPayout = m_iBonusCurrentPrizeValue;
                                m_iBonusCurrentPrizeValue = m_iBonusNextPrizeValue;

                                if (!bInstaSpinsEnabled)
                                {
                                    m_pCurrentPrizeTextSprite.QueuePlaySound(fCurrentTime + (4700), m_pSamplePMBangup);
                                    // Counts the displayed prize up in 101 steps of 13 ms, each
                                    // showing old + (new − old) × step/100. Step 100 lands at
                                    // +6000, the same moment as the exact final text. For example,
                                    // going from 0 to 40 credits, step 50 shows 20.
                                    for (int step = 0; step <= 100; ++step)
                                    {
                                        m_pCurrentPrizeTextSprite.QueueChangeText(fCurrentTime + (4700) + step * (13),
                                                                                  PhantomSlotUtil.GetCreditsString(iPayout + (int)(((m_iBonusCurrentPrizeValue - iPayout) * (step * 0.01f))), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                                    }

                                    m_pCurrentPrizeTextSprite.QueueChangeText(fCurrentTime + (6000),
                                                                              PhantomSlotUtil.GetCreditsString(m_iBonusCurrentPrizeValue, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                                }
                                else
                                {
                                    // With instant spins every step and the final value are queued
                                    // at the present moment, so the text goes straight to the new
                                    // prize.
                                    for (int step = 0; step <= 100; ++step)
                                    {
                                        m_pCurrentPrizeTextSprite.QueueChangeText((PhantomUtil.PhantomGetTimeMS()),
                                                                                  PhantomSlotUtil.GetCreditsString(iPayout + (int)(((m_iBonusCurrentPrizeValue - iPayout) * (step * 0.01f))), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                                    }

                                    m_pCurrentPrizeTextSprite.QueueChangeText((PhantomUtil.PhantomGetTimeMS()),
                                                                              PhantomSlotUtil.GetCreditsString(m_iBonusCurrentPrizeValue, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                                }


                                // Sets the next prize from the ladder level as a multiple of total
                                // bet (bet per line × paylines). Levels 0–9 give 2, 5, 10, 20, 30,
                                // 40, 50, 100, 200 and 300. Above 9 it grows by 10 per level, so
                                // level 12 gives 330. A negative level leaves the value unchanged.
                                long iCount = m_iBonusNextPrizeLevel;

                                if (iCount >= 0 && iCount <= 9)
                                {
                                    switch (iCount)
                                    {
                                        case 0:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 2;
                                            break;
                                        case 1:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 5;
                                            break;
                                        case 2:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 10;
                                            break;
                                        case 3:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 20;
                                            break;
                                        case 4:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 30;
                                            break;
                                        case 5:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 40;
                                            break;
                                        case 6:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 50;
                                            break;
                                        case 7:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 100;
                                            break;
                                        case 8:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 200;
                                            break;
                                        case 9:
                                            m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 300;
                                            break;
                                    }
                                }
                                else if(iCount > 9) 
                                {
                                    m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * (300 + 10 * (iCount - 9));
                                }

                               
                                // This text change is queued at the present moment rather than on
                                // the cursor. The fade at +4700 below is what makes it visible.
                                m_pNextPrizeTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iBonusNextPrizeValue, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                                // The level moves up after use, so after a reset to level 1 the
                                // first award sets next to 5x, and the level becomes 2.
                                m_iBonusNextPrizeLevel++;

                                if (!bInstaSpinsEnabled)
                                {
                                    m_pNextPrizeTextSprite.QueueFade(fCurrentTime + (4700f), 0f, 1f, 6000f / 60f);
                                    m_pNextPrizeTextSprite.QueueFade(fCurrentTime + (8600), 1f, 0f, 6000f / 60f);
                                    // The music fade is queued only while the level, after the
                                    // increment above, is 7 or lower.
                                    if (m_iBonusNextPrizeLevel <= 7)
                                    {
                                        m_pRemainingGirlCountSprite.QueueFadeOutSound(fCurrentTime + (4700f), 250, m_pSampleFreeSpinMusic, false);
                                    }

                                    m_pRemainingGirlCountSprite.QueueTileMapAnimation(fCurrentTime + (4300), 0, 0, 24);
                                    m_pRemainingGirlCountSprite.QueueFade(fCurrentTime + (6500f), 0f, 1f, 6000f / 60f);
                                }
                                // Re-arms the pair counter, so the next symbol 11 landing starts a
                                // new pair.
                                m_iRemainingGirls = 2;

                                if (!bInstaSpinsEnabled)
                                {
                                    m_pBonusBeautySprite.QueueDummyAction(fCurrentTime, 5000);

                                    // An award adds another 5000 ms on top of the per-reel step
                                    // below, because its animations run to about +9200.
                                    fCurrentTime += 5000;
                                }
                                break;
                        }

                        fCurrentTime += 5000;
                    }
                }
            }
            // Respin bonus: reels with no bonus symbol are spun again, and the result decides the
            // free-spin award.
            if (GetCurrentBonusID() == 1)
            {
                // Marks the respin as running. PaidForSpin then reports false, so this spin is not
                // treated as paid.
                m_bDoingRespinBonus = true;

                //do respin symbol checking/positioning/removing, drawing the things off screen, drawing the top bar, drawing the respin symbols
                int iRespinCount = 0;

                // Instant path: does the whole respin and free-spin setup at once with no
                // animation, then returns.
                if (bInstaSpinsEnabled)
                {
                    for (int r = 0; r < m_iNumberOfReels; ++r)
                    {
                        // A reel is respun only if it holds no bonus symbol. Reels that already
                        // have one are kept.
                        if (GetNumberOfSymbolsOnReel(r, GetBonusSymbol(), false) == 0)
                        {
                            bRespinThisReel[r] = true;
                            iRespinCount++;
                        }
                        else
                            bRespinThisReel[r] = false;
                    }

                    // Saves the current reels before the respin changes their positions. The saved
                    // reels are faded out later by SetSavedReelsToFadeOut.
                    SetSavedReels();

                    if (iRespinCount > 0)
                    {
                        InitRespinReelProbs();

                        PreSpinCleanUp();

                        for (int p = 0; p < 5; ++p)
                        {
                            if (bRespinThisReel[p] == true)
                            {
                                // Jumps each respun reel to a random stop, from 0 up to but not
                                // including the stop count, and fires its landed event at once
                                // instead of spinning it.
                                slotReels[p].SetReelPosition(UnityEngine.Random.Range(0, slotReels[p].GetNumberOfStops()));
                                HandleReelLandedEvent(p, 0);
                            }
                        }

                    }

                    // Counts qualifying reels: every kept reel, plus each respun reel that landed
                    // the RS sun god symbol. For example, two kept reels plus one respun reel with
                    // the sun god make 3.
                    int fheartReels = 0;
                    for (int p = 0; p < 5; ++p)
                    {
                        if (bRespinThisReel[p] == false)
                        {
                            fheartReels++;
                        }

                        if (bRespinThisReel[p] == true && GetNumberOfSymbolsOnReel(p, BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, false) > 0)
                        {
                            fheartReels++;
                        }
                    }

                    // A count of three, four or five picks one of three constants for the award.
                    // Any other count leaves zero free spins.
                    m_iNumberFreeSpinsWon = 0;
                    switch (fheartReels)
                    {
                        case 3:
                            m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_WILD;
                            break;
                        case 4:
                            m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE;
                            break;
                        case 5:
                            m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD;
                            break;
                    }

                    m_iRemainingGirls = 2;

                    // Resets the prize ladder to its start: current 0, next 2x total bet, level 1.
                    // UpdateBonus sets the same values on the animated path.
                    m_iBonusCurrentPrizeValue = 0;
                    m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 2;
                    m_iBonusNextPrizeLevel = 1;


                    m_bDoingFreeSpins = true;

                    InitFreeSpinReelProbs();

                    SetSavedReelsToFadeOut(3000f / 60f);
                    SetReelsToFadeIn(3000f / 60f);

                    // Queues the free-spin round with the award count. It highlights every cell
                    // showing image index 9 or the RS sun god symbol, with rows taken as 1-based.
                    BonusInformation informationx = new BonusInformation();

                    informationx.bNeedsToShowPaylineInfo = true;
                    informationx.fTimeToShowTriggered = 0;
                    informationx.fTimeToTransitionOutOf = 10;
                    informationx.eTaskType = BonusRoundTasks.FREE_SPINS;
                    informationx.iUniqueID = 0;
                    informationx.iFreeSpinCount = m_iNumberFreeSpinsWon;
                    informationx.m_bUsePayoutTaskQueue = true;
                    informationx.bAddPaylinePayoutsEvent = true;
                    informationx.bAddScatterPayoutsEvent = true;

                    informationx.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    informationx.line.AddWinningSymbol(GetBonusSymbol());
                    informationx.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    for (int r = 0; r < 5; ++r)
                    {
                        for (int r2 = 1; r2 < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++r2)
                        {
                            if (GetSymbolImageIndex(r, r2) == 9 || GetSymbolImageIndex(r, r2) == BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD)
                            {
                                informationx.line.AddSymbolOfInterest(r, r2);

                            }
                        }
                    }

                    AddBonusToQueue(informationx, GetRelevantTaskQueue());

                    // Queues a payout task after the free-spin task so that payline and scatter
                    // wins are still added.
                    BonusInformation informationy = new BonusInformation();

                    informationy.eTaskType = BonusRoundTasks.PAYOUT;
                    informationy.bAddPaylinePayoutsEvent = true;
                    informationy.bAddScatterPayoutsEvent = true;

                    AddBonusToQueue(informationy, GetRelevantTaskQueue());

                    // Clears the respin flag here because this path never reaches UpdateBonus's
                    // respin handling.
                    m_bDoingRespinBonus = false;

                    CheckPayoutStatus();
                    return;
                }


                // If the entry title bar is showing, it is swapped for the exit bar, which plays
                // and then fades out after 1000 ms.
                if (m_pTitleBarEnterSprite.GetFadeLevel() > 0)
                {
                    m_pTitleBarEnterSprite.SetFadeLevel(0);
                    m_pTitleBarExitSprite.SetFadeLevel(1);
                    m_pTitleBarExitSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    m_pTitleBarExitSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (1000), 1f, 0f, 33.3f);
                }

                // The trigger banner plays its tiles forward from +1000, backward from +2575, and
                // fades out at about +2917.
                m_pRespinTriggerSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (1000), 0, 1, 33.3f);
                m_pRespinTriggerSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (1000), m_pSampleRespinTrigger2);
                m_pRespinTriggerSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (1000), 0, 5, 16);
                m_pRespinTriggerSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (2575), 0, 5, 16);
                m_pRespinTriggerSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (2916.7f), 1, 0, 33.3f);

                for (int r = 0; r < 5; r++) //reels
                {
                    bRespinThisReel[r] = false; //set up respins, false means no respin

                    for (int r2 = 0; r2 < 3; r2++)//rows
                    {
                        // Resets each overlay cell to tile 0 first, so any image index not listed
                        // below shows tile 0.
                        m_pRespinOverlay[r, r2].SetCurrentTile(0);
                        // Maps the symbol image index to an overlay tile. Indices 0–6 keep the
                        // same number, while 7, 8, 9 and 10 jump to 37, 38, 67 and 39. Rows are
                        // read as r2 + 1 because symbol rows are 1-based.
                        switch (GetSymbolImageIndex(r, r2 + 1))
                        {
                            case 0:
                                m_pRespinOverlay[r, r2].SetCurrentTile(0);
                                break;
                            case 1:
                                m_pRespinOverlay[r, r2].SetCurrentTile(1);
                                break;
                            case 2:
                                m_pRespinOverlay[r, r2].SetCurrentTile(2);
                                break;
                            case 3:
                                m_pRespinOverlay[r, r2].SetCurrentTile(3);
                                break;
                            case 4:
                                m_pRespinOverlay[r, r2].SetCurrentTile(4);
                                break;
                            case 5:
                                m_pRespinOverlay[r, r2].SetCurrentTile(5);
                                break;
                            case 6:
                                m_pRespinOverlay[r, r2].SetCurrentTile(6);
                                break;
                            case 7:
                                m_pRespinOverlay[r, r2].SetCurrentTile(37);
                                break;
                            case 8:
                                m_pRespinOverlay[r, r2].SetCurrentTile(38);
                                break;
                            case 9:
                                m_pRespinOverlay[r, r2].SetCurrentTile(67);
                                // Index 9 also starts the shared flame tilemap once and places
                                // this reel's flame sprite 40/800 above the symbol's midpoint. The
                                // flames stay until bonus 3's setup stops them.
                                if (!m_pSunGodFlameAnimTilemap.IsAnimating())
                                {
                                    m_pSunGodFlameAnimTilemap.StartAnimating();
                                }
                                m_pSunGodFlameSprite[r].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(r, r2 + 1, m_eSlotType).x,
                                                                       SlotUtilityFunctions.GetSymbolMidPosition(r, r2 + 1, m_eSlotType).y - (40.0f/800.0f));
                                m_pSunGodFlameSprite[r].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 1, 250);
                                break;
                            case 10:
                                m_pRespinOverlay[r, r2].SetCurrentTile(39);
                                break;
                        }
                        m_pRespinOverlay[r, r2].SetFadeLevel(1);
                    }

                    if (GetNumberOfSymbolsOnReel(r, GetBonusSymbol(), false) == 0)
                    {
                        bRespinThisReel[r] = true; //set it to true
                        iRespinCount++;

                        // Fire plays on each reel that will respin, from +2950 until it fades at
                        // +5000.
                        m_pRespinFireSprite[r].QueueFade(PhantomUtil.PhantomGetTimeMS() + (2950), 0, 1, 33.3f);
                        m_pRespinFireSprite[r].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + (3000));
                        m_pRespinFireSprite[r].QueueFade(PhantomUtil.PhantomGetTimeMS() + (5000), 1, 0, 33.3f);
                    }
                }

                pRespinOverlayRectControl.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (3000f),
                    m_pSampleRespinFlames);

                // The overlay starts 394/720 down and slides to 0 over 1500 ms from +2950, which
                // is when the reels start spinning.
                pRespinOverlayRectControl.SetMidPosition(0, 394.0f / 720.0f);
                pRespinOverlayRectControl.QueueMove(PhantomUtil.PhantomGetTimeMS() + 2950, new PhantomPoint(0, 0), 1500);

                pRespinOverlayRectControl.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS() + (4500f),
                                                            500f,
                                                            m_pSampleRespinFlames, false);

                SetSavedReels();


                // If no reel needs a respin, nothing is spun here. The first UpdateBonus call then
                // finds no reel spinning and goes straight to scoring.
                if (iRespinCount > 0)
                {
                    pRespinOverlayRectControl.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2700,
                    m_pSampleDrumRoll,
                    true);

                    InitRespinReelProbs();

                    PreSpinCleanUp();

                    StartStoryboardMusic();

                    // Every reel is handed to SpinReel starting at +2950. Respun reels get delays
                    // of 6000, 8000, 10000 and so on, in reel order. Kept reels get 2000 + 500 ×
                    // reel index. For example, if reels 1 and 3 respin they get 6000 and 8000,
                    // while reels 0, 2 and 4 get 2000, 3000 and 4000.
                    float fDelay = 6000.0f;
                    for (int r = 0; r < 5; ++r)
                    {
                        if (bRespinThisReel[r] == true)
                        {
                            slotReels[r].SpinReel(
                                PhantomUtil.PhantomGetTimeMS() + 2950.0f, 
                                fDelay, 
                                UnityEngine.Random.Range(0, slotReels[r].GetNumberOfStops()), ReelSpinDirections.FORWARDS);
                            fDelay += 2000;
                        }
                        else
                        {
                            slotReels[r].SpinReel(
                                PhantomUtil.PhantomGetTimeMS() + 2950.0f, 
                               2000.0f + (r * 500.0f),
                                UnityEngine.Random.Range(0, slotReels[r].GetNumberOfStops()), ReelSpinDirections.FORWARDS);
                        }
                    }
                }
            }

            // Free-spin intro: sets up the announcement, slides the bars in and starts the timer
            // that UpdateBonus checks.
            if (GetCurrentBonusID() == 3)
            {
                // UpdateBonus measures every later step of this intro from this time.
                fFreeSpinSetupTimer = PhantomUtil.PhantomGetTimeMS();

                m_pPurpleStripSprite.SetFadeLevel(0);
                m_pPurpleStripSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000, 0f, 0.5f, 500f);
                m_pPurpleStripSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2000, m_pSampleBaseToFreeTransition);

                m_pFSMessageFireSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pFSMessageFireSprite.SetFadeLevel(0);
                m_pFSMessageFireSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 500f);
                m_pFSMessageFireSprite.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS() + 3000, 100, m_pSampleFreeSpinMusicIntro, true, 100);

                m_pFreeSpinAnnounceSprite.SetFadeLevel(0.0f);
                m_pFreeSpinAnnounceSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 500f);

                m_pFreeSpinNumAnnounceSprite[0].SetFadeLevel(0);
                m_pFreeSpinNumAnnounceSprite[1].SetFadeLevel(0);
                m_pFreeSpinNumAnnounceSprite[2].SetFadeLevel(0);

                // Shows the number sprite for 10, 15 or 20 spins. Any other count shows no number.
                switch (m_iNumberFreeSpinsWon)
                {
                    case 10:
                        m_pFreeSpinNumAnnounceSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 500f);
                        break;
                    case 15:
                        m_pFreeSpinNumAnnounceSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 500f);
                        break;
                    case 20:
                        m_pFreeSpinNumAnnounceSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500, 1f, 500f);
                        break;
                }

                // Both bars start at x −170/1280 and slide to x 0.5 from +7500, taking 1200/1.5 =
                // 800 ms. UpdateBonus waits for the lower bar to reach 0.5.
                m_pUpperBarSprite.SetMidPosition(-(170f / 1280f), 145f / 1440f);
                m_pUpperBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500, new PhantomPoint(0.5f, 145f / 1440f), (1200f / 1.5f));

                m_pLowerBarSprite.SetMidPosition(-(170f / 1280f), 1140.0f / 1440.0f);
                m_pLowerBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500, 
                                            new PhantomPoint(0.5f, 1140.0f / 1440.0f), (1200f / 1.5f));

                // The two layouts differ only in the y positions of the infill and the top award
                // text.
                if (CONFIG_usingJPSCFormat)
                {
                    m_pInfillSprite1.SetMidPosition(1450f / 1280f, 620f / 1440f);
                    m_pInfillSprite1.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500, new PhantomPoint(0.5f, 620f / 1440f), (1200f / 1.5f));
                    m_pInfillSprite1.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 7500, m_pSampleSlideSFX);


                    m_pTopAwardTextSprite.SetMidPosition(1450f / 1280f, 780f / 1440f);
                    m_pTopAwardTextSprite.SetFadeLevel(0);

                    // The top award shows 300x total bet, the same value as ladder level 9.
                    long CREDITS_VALUE = m_iBetPerLine * m_iPaylinesBetCount * 300;
                    m_pTopAwardTextSprite.SetText(PhantomSlotUtil.GetCreditsString(CREDITS_VALUE, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));

                    m_pTopAwardTextSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500, new PhantomPoint(0.5f, 780f / 1440f), (1200f / 1.5f));
                    m_pTopAwardTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 8300, 0f, 1f, 250);
                }
                else
                {
                    m_pInfillSprite1.SetMidPosition(1450f / 1280f, 659f / 1440f);
                    m_pInfillSprite1.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500, new PhantomPoint(0.5f, 659f / 1440f), (1200f / 1.5f));
                    m_pInfillSprite1.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 7500, m_pSampleSlideSFX);

                    m_pTopAwardTextSprite.SetMidPosition(1450f / 1280f, 866f / 1440f);
                    m_pTopAwardTextSprite.SetFadeLevel(0);

                    long CREDITS_VALUE = m_iBetPerLine * m_iPaylinesBetCount * 300;
                    m_pTopAwardTextSprite.SetText(PhantomSlotUtil.GetCreditsString(CREDITS_VALUE, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));

                    m_pTopAwardTextSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500, new PhantomPoint(0.5f, 866f / 1440f), (1200f / 1.5f));
                    m_pTopAwardTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 8300, 0f, 1f, 250);
                }
                pSplashStars.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 8300);
            }
        }

        /// <summary>
        /// Draws the reels first and each effect after them, in this order. The explosion, meter
        /// stars and swirl are updated here as well, while the splash stars are updated in
        /// UpdateBonus.
        /// </summary>
        public override void RenderBonusRound() {
            RenderReelStuff();
            pSplashStars.Draw();

            pExplosion.Update();
            pExplosion.Draw();
            pMeterStars.Update();
            pMeterStars.Draw();
            m_pBonusSwirlSprite.Update();
            m_pBonusSwirlSprite.Draw();

        }

        /// <summary>
        /// Runs once per frame and moves the round on for the current bonus ID. Each branch checks
        /// a condition again and again instead of waiting.
        /// </summary>
        public override void UpdateBonus()
        {
			base.UpdateBonus();

            if (GetCurrentBonusID() == 2)
            {
                // Restarts the free-spin music whenever it stops during bonus 2.
                if(!m_pSampleFreeSpinMusic.IsPlaying())
                    StartFreeSpinMusic();
                // Finishes bonus 2 once the beauty sprite has run out of queued actions, including
                // the 5000 ms dummy actions InitBonus added.
                if (m_pBonusBeautySprite.ActionsComplete())
                    CheckPayoutStatus();
            }

            if (GetCurrentBonusID() == 1)
            {

                // Moves the reels on every frame. The block below scores only when no reel reports
                // that it is spinning.
                UpdateSpinningReelsState();

                // Set to true when any reel is still spinning. Scoring below runs only while it
                // stays false.
                bool bAllStopped = false;
                for (int r = 0; r < 5; ++r)
                {
                    if (slotReels[r].IsSpinning() == true)
                        bAllStopped = true;
                }

                if (bAllStopped == false)
                {
                    // Same scoring as the instant path: kept reels, plus respun reels that landed
                    // the RS sun god, decide the free-spin award.
                    int fheartReels = 0;
                    for (int r = 0; r < 5; ++r)
                    {
                        if (bRespinThisReel[r] == false)
                        {
                            fheartReels++;
                        }

                        if (bRespinThisReel[r] == true && GetNumberOfSymbolsOnReel(r, BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, false) > 0)
                        {
                            fheartReels++;
                        }
                    }

                    m_iNumberFreeSpinsWon = 0;
                    switch (fheartReels)
                    {
                        case 3:
                            m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_WILD;
                            break;
                        case 4:
                            m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE;
                            break;
                        case 5:
                            m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD;
                            break;
                    }

                    m_iRemainingGirls = 2;

                    BonusInformation informationy = new BonusInformation();
                    informationy.eTaskType = BonusRoundTasks.BONUS;
                    // Queues bonus ID 3. Once it starts, InitBonus plays the free-spin intro and
                    // the ID 3 branch below completes the setup.
                    informationy.iUniqueID = 3; //this is the new free spins init
                    informationy.fTimeToShowTriggered = 0.0f;
                    informationy.bHideHUDItems = false;

                    AddBonusToQueue(informationy, GetRelevantTaskQueue());

                    CheckPayoutStatus();
                }
            }

            if (GetCurrentBonusID() == 3)
            {
                pSplashStars.Update();

                // From 5 seconds into the intro the intro music is faded out. This fade call is
                // repeated on every later frame.
                if (fFreeSpinSetupTimer + 5000 < PhantomUtil.PhantomGetTimeMS())
                {
                    m_pSampleFreeSpinMusicIntro.SetFadeOut(1000,
                                                           100,
                                                           8);
                }
                // From 10.8 seconds, the setup runs once the lower bar sits at its slide-in target
                // of x 0.5, set by the move queued in InitBonus.
                if (fFreeSpinSetupTimer + 10800 < PhantomUtil.PhantomGetTimeMS())
                {


                    if (m_pLowerBarSprite.GetMidPosition().x == 0.5f)
                    {
                        m_pBonusStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (3200 / 4), 1, 250f);
                        m_pBonusStartButtonSprite.SetCurrentTile(0);
                        // The start button fades in 800 ms later (3200/4) and begins its tile
                        // animation at the same moment.
                        m_pBonusStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (3200 / 4), 0, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 16);

                        // Slides the lower bar back off to the right and stops the intro effects.
                        // The sun god flames started by the respin overlay are hidden on every
                        // reel here.
                        m_pLowerBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1450f / 1280f, 1140.0f / 1440.0f), (1200f / 1.5f));
                        m_pLowerBarSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), m_pSampleSlideSFX);

                        pSplashStars.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                        if (m_pSunGodFlameAnimTilemap.IsAnimating())
                        {
                            m_pSunGodFlameAnimTilemap.StopAnimating();
                        }
                        for (int r = 0; r < 5; ++r)
                        {
                            m_pSunGodFlameSprite[r].SetFadeLevel(0);
                        }

                        // Resets the prize ladder that bonus 2 uses (current 0, next 2x total bet,
                        // level 1) and shows the next prize.
                        m_iBonusCurrentPrizeValue = 0;
                        m_iBonusNextPrizeValue = m_iBetPerLine * m_iPaylinesBetCount * 2;
                        m_iBonusNextPrizeLevel = 1;
                        m_pNextPrizeTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iBonusNextPrizeValue, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));

                        // Turns on free spins. PaidForSpin then reports false, and the free-spin
                        // reel probabilities and reel fades take over.
                        m_bDoingFreeSpins = true;

                        InitFreeSpinReelProbs();

                        SetSavedReelsToFadeOut(3000f / 60f);
                        SetReelsToFadeIn(3000f / 60f);
                    }
                }
            }
        }


        /// <summary>
        /// Returns false while either the free-spin flag or the respin flag is set. InitBonus and
        /// UpdateBonus set these flags, and this file clears the respin flag on the instant-spin
        /// path.
        /// </summary>
        public override bool PaidForSpin()
        {
            //a spin is only paid for when neither free spins nor the respin bonus are running
            if (m_bDoingFreeSpins == false && m_bDoingRespinBonus == false)
                return true;

            return false;
        }
    }
}
