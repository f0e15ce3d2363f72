/*
 * Builds bonus entries for the slot game, queues them, and hands each bonus, free-spin and
 * mystery-feature step to its own handler. Helper methods fill BonusInformation records, attach a
 * winning line built from bonus symbols on the base reel set, and append the records to a queue
 * the caller supplies. InitBonus and UpdateBonus then dispatch on the current bonus ID. Free spins
 * swap the active, visible reel set between index 0 and iCurrentReelSet, which the HOTO and MIC
 * setup methods set to 1 or 2 before calibration reads it. Wheel prep reads wheel stops until it
 * reaches a terminal prize, and the drawing pick'em is a substate machine whose exit and enter
 * calls see the old substate before it is replaced.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
    using UnityEngine;

    public partial class TitanicSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Queues a plain BONUS entry with ID 105. It shows no payline, no free-spins text and no
        /// payout task queue, and both timing fields are zero. Unlike the wheel cashout, safe and
        /// pickup entries, it adds no symbols to its winning line and attaches no line to a reel
        /// set.
        /// </summary>
        private void AddHotoExpandingSymbolsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = false;
            theInfo.bNeedToShowFreeSpinsRemainText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 105;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// Same settings as the expanding-symbols entry. Only the unique ID differs (106), so the
        /// two can be told apart once queued.
        /// </summary>
        private void AddHotoTallyAndTransOutBonusesToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = false;
            theInfo.bNeedToShowFreeSpinsRemainText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 106;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// Another plain BONUS entry, with ID 110, no winning-line data and zero timings.
        /// </summary>
        private void AddMicTallyAndTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = false;
            theInfo.bNeedToShowFreeSpinsRemainText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 110;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// bNeedsToShowPaylineInfo is set to true before AddBonusSymbolsToBonusInfoWinningLine
        /// runs, because that helper attaches the line to the reel set only when this flag is
        /// already set. Setting the flag after the call would leave the line filled but never added
        /// to the reel set.
        /// </summary>
        private void AddWheelCashoutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = true;
            theInfo.bNeedToShowFreeSpinsRemainText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 115;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;
            // Marks the line as a BONUS win, so the symbols found below are shown as a bonus
            // trigger and not as a normal payline.
            theInfo.line.winningLineType = WinningLineTypes.BONUS;

            // Reel set 0 is passed explicitly, so the bonus symbols always come from the base
            // reels, whichever set iCurrentReelSet currently names.
            AddBonusSymbolsToBonusInfoWinningLine(theInfo, 0);

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// Same construction as the wheel cashout entry with ID 114: flag first, then the bonus
        /// symbols of reel set 0 are gathered and the line is attached.
        /// </summary>
        private void AddSafeBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = true;
            theInfo.bNeedToShowFreeSpinsRemainText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 114;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;
            theInfo.line.winningLineType = WinningLineTypes.BONUS;

            AddBonusSymbolsToBonusInfoWinningLine(theInfo, 0);

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// Same construction as the safe entry, with ID 113.
        /// </summary>
        private void AddPickupBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = true;
            theInfo.bNeedToShowFreeSpinsRemainText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 113;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;
            theInfo.line.winningLineType = WinningLineTypes.BONUS;

            AddBonusSymbolsToBonusInfoWinningLine(theInfo, 0);

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// Builds two entries. The plain MIC entry (ID 109) is nested inside the task queue of a
        /// FREE_SPINS trigger entry (ID 108), and only the trigger entry goes into the caller's
        /// queue.
        /// </summary>
        private void AddMicBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = false;
            theInfo.bNeedToShowFreeSpinsRemainText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 109;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;

            // The trigger entry shows the payline and the triggered text, and it runs its own
            // payout task queue. That queue is where the plain MIC entry is placed below.
            BonusInformation TriggerText = new BonusInformation();
            TriggerText.bHideHUDItems = false;
            TriggerText.bNeedsToShowPaylineInfo = true;
            TriggerText.bNeedToShowTriggeredText = true;
            TriggerText.eTaskType = BonusRoundTasks.FREE_SPINS;
            TriggerText.iUniqueID = 108;
            TriggerText.fTimeToShowTriggered = 0;
            TriggerText.fTimeToTransitionOutOf = 0;
            TriggerText.m_bUsePayoutTaskQueue = true;
            // The trigger carries nMicSpins as its free-spin count.
            // SetupMICFreeSpinsReelplateAndSounds also applies the same value through
            // SetNumberOfFreeSpins.
            TriggerText.iFreeSpinCount = nMicSpins;

            TriggerText.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            // Because bNeedsToShowPaylineInfo is true on the trigger, this call also attaches its
            // line to reel set 0. That happens before the setup below switches iCurrentReelSet to
            // 2.
            AddBonusSymbolsToBonusInfoWinningLine(TriggerText, 0);

            // Order of nesting: theInfo goes into TriggerText.m_TaskQueue and TriggerText goes
            // into theQueue. Swapping the two targets would put the MIC entry at top level and
            // leave the trigger's sub-queue empty.
            AddBonusToQueue(theInfo, TriggerText.m_TaskQueue);
            AddBonusToQueue(TriggerText, theQueue);

            // Runs last, so the reel plate, sounds, reel set index 2 and free-spin count are ready
            // before the queued entries are processed.
            SetupMICFreeSpinsReelplateAndSounds();
        }

        private void AddClockAwardBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            // Payline info is shown only when WillAtLeastOneClockThisSpinAwardCredits finds a
            // qualifying clock. The same flag decides below whether the line is attached.
            theInfo.bNeedsToShowPaylineInfo = WillAtLeastOneClockThisSpinAwardCredits();
            theInfo.bNeedToShowTriggeredText = true;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 111;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;
            theInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            // Unlike the other helpers, this attaches the line to the current reel set, not to set
            // 0, and adds no symbols to it here.
            if (theInfo.bNeedsToShowPaylineInfo)
            {
                HydraReelSet currentReelSet = pListReelSets.At(iCurrentReelSet);
                currentReelSet.AddWinningLine(theInfo.line);
            }

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// A SPECIFIC_SYMBOLS entry with ID 112. Payline info and triggered text are both off, and
        /// the line is never attached to a reel set.
        /// </summary>
        private void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation theInfo = new BonusInformation();
            theInfo.bHideHUDItems = false;
            theInfo.bNeedsToShowPaylineInfo = false;
            theInfo.bNeedToShowTriggeredText = false;
            theInfo.eTaskType = BonusRoundTasks.BONUS;
            theInfo.iUniqueID = 112;
            theInfo.m_bUsePayoutTaskQueue = false;
            theInfo.fTimeToShowTriggered = 0;
            theInfo.fTimeToTransitionOutOf = 0;
            theInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddBonusToQueue(theInfo, theQueue);
        }

        /// <summary>
        /// Returns true as soon as any clock position this spin has, on its reel, a prize in
        /// iMicPrizes other than CASH_PRIZE_1 and CASH_PRIZE_2. With an empty clock list it returns
        /// false. Example: clocks on reels 1 and 3 where iMicPrizes[1] is CASH_PRIZE_1 and
        /// iMicPrizes[3] is some other value give true; if both reels hold CASH_PRIZE_2 the result
        /// is false.
        /// </summary>
        private bool WillAtLeastOneClockThisSpinAwardCredits()
        {
            bool bShouldShowText = false;
            SlotSymbolPosition SymbolPos;

            for (int i = 0; i < pList_ClockPositionsThisSpin.Size(); i++)
            {
                SymbolPos = pList_ClockPositionsThisSpin.At(i);

                // The prize is looked up by reel only, so two clocks on the same reel test the
                // same entry of iMicPrizes.
                if (iMicPrizes[SymbolPos.reel] != (int)MicSymbolPay.CASH_PRIZE_1
                    && iMicPrizes[SymbolPos.reel] != (int)MicSymbolPay.CASH_PRIZE_2)
                {
                    bShouldShowText = true;
                }
            }
            return bShouldShowText;
        }

        /// <summary>
        /// Creates a fresh reel-plate sprite from the HOTO texture and centres it on the REELPLATE
        /// coordinate. Its fade starts at 0, so the plate is invisible until a later fade raises
        /// it.
        /// </summary>
        private void SetupHotoFreeSpinsReelplateAndSounds()
        {
            spriteFreeSpinReelPlate = new PhantomSprite();
            spriteFreeSpinReelPlate.CreateFromPhantomTexture(pAssetMap_Titanic.pTexture_HOTOReelPlate);

            spriteFreeSpinReelPlate.SetMidPosition(pAssetMap_Titanic.pCoords.GetMidPoint((int)ProIdx.REELPLATE));

            spriteFreeSpinReelPlate.SetFadeLevel(0);

            // The free-spin loop and credit samples are set up only when insta spins are off. In
            // insta mode the celebration manager keeps whatever samples it already had.
            if (bInstaSpinsEnabled == false)
            {
                pSlotCelebrationManager.InitFreeSpinSamples(
                    pAssetMap_Sounds.pSample_TI_HOTO_FGLoop,
                    pAssetMap_Sounds.pSample_TI_HOTO_CreditSync,
                    pAssetMap_Sounds.pSample_TI_HOTO_CreditStop);
            }

            // CalibrateFreeSpins activates the set named by iCurrentReelSet, so this value must be
            // assigned before free spins are calibrated.
            iCurrentReelSet = 1;
        }

        /// <summary>
        /// MIC counterpart of the HOTO setup. It uses the MIC reel-plate texture and samples,
        /// selects reel set 2, and also sets the free-spin count.
        /// </summary>
        private void SetupMICFreeSpinsReelplateAndSounds()
        {
            spriteFreeSpinReelPlate = new PhantomSprite();
            spriteFreeSpinReelPlate.CreateFromPhantomTexture(pAssetMap_Titanic.pTexture_MICReelPlate);

            spriteFreeSpinReelPlate.SetMidPosition(pAssetMap_Titanic.pCoords.GetMidPoint((int)ProIdx.REELPLATE));
            spriteFreeSpinReelPlate.SetFadeLevel(0);

            if (bInstaSpinsEnabled == false)
            {
                pSlotCelebrationManager.InitFreeSpinSamples(
                    pAssetMap_Sounds.pSample_TI_MIC_FGLoop,
                    pAssetMap_Sounds.pSample_TI_MIC_CreditSync,
                    pAssetMap_Sounds.pSample_TI_MIC_CreditStop);
            }

            iCurrentReelSet = 2;

            // TriggerFreeSpins saves and restores m_iNumberOfFreeSpins around its base call, so
            // the count set here survives that call.
            SetNumberOfFreeSpins(nMicSpins);
        }

        /// <summary>
        /// Scans every visible cell of the given reel set. Each bonus symbol found is recorded on
        /// the entry's winning line, which is then optionally attached to that reel set.
        /// </summary>
        private void AddBonusSymbolsToBonusInfoWinningLine(BonusInformation bonusInfo, int iReelSetID)
        {
            int x;
            int y;

            HydraReelSet pCurrentReelSet = pListReelSets.At(iReelSetID);

            PhantomArrayList<HydraSymbol> bonusSymbols = new PhantomArrayList<HydraSymbol>();

            for (x = 0; x < pCurrentReelSet.GetNumberOfReels(); ++x)
            {
                // Rows are counted from 1 up to and including the number of visible rows, so a
                // reel with 3 visible rows is read at rows 1, 2 and 3.
                for (y = 1; y <= pCurrentReelSet.GetNumberOfVisibleRowsForReel(x); ++y)
                {
                    HydraSymbol pSymbol = pCurrentReelSet.GetHydraSymbolImage(x, y);

                    if (pSymbol.IsBonusSymbol() == true)
                    {
                        //Add to the info line
                        bonusInfo.line.AddSymbolOfInterest(x, y);
                        // Called for each match, so the line's winning symbol ends up being the
                        // last bonus symbol found in reel-then-row order.
                        bonusInfo.line.SetWinningHydraSymbol(pSymbol);
                        bonusSymbols.Add(pSymbol);
                    }
                }
            }

            // The count equals the number of bonus symbols found. When none are on screen it is 0
            // and the payline list is empty, but the line is still attached if the flag is set.
            bonusInfo.line.winningSymbolCount = bonusSymbols.Size();
            bonusInfo.line.SetSymbolsInPayline(bonusSymbols);

            // Callers must set bNeedsToShowPaylineInfo before calling this method, because the
            // attach decision is made here and only here.
            if (bonusInfo.bNeedsToShowPaylineInfo)
            {
                pCurrentReelSet.AddWinningLine(bonusInfo.line);
            }
        }

        /// <summary>
        /// Only the two pick'em features, jackpot and drawing, get their bonus line attached to the
        /// reel set. Every other feature value, including unknown ones, returns false.
        /// </summary>
        private bool ShouldMysteryFeatureBonusLineBeAttachedToReelset(int iFeature)
        {
            bool bShouldAttachBonusToReelset = false;

            switch (iFeature)
            {
                case (int)MysteryFeatureType.JACKPOT_PICKEM:
                case (int)MysteryFeatureType.DRAWING_PICKEM:
                    bShouldAttachBonusToReelset = true;
                    break;
                default:
                    bShouldAttachBonusToReelset = false;
                    break;
            }
            return bShouldAttachBonusToReelset;
        }

        /// <summary>
        /// Maps the two pick'em features to their bonus IDs. Any other value, including non-pick'em
        /// features, falls back to the jackpot pick bonus ID.
        /// </summary>
        private int GetBonusIdFromMysteryFeature(int iFeature)
        {
            switch (iFeature)
            {
                case (int)MysteryFeatureType.JACKPOT_PICKEM:
                    return (int)TitanicBonusId.MYSTERY_FEATURE_JACKPOT_PICK;
                case (int)MysteryFeatureType.DRAWING_PICKEM:
                    return (int)TitanicBonusId.MYSTERY_FEATURE_DRAW_PICK;

                default:
                    return (int)TitanicBonusId.MYSTERY_FEATURE_JACKPOT_PICK;
            }
        }

        #region BonusInherited

        /// <summary>
        /// Overriding to include mic celebration...
        /// </summary>
        protected override void EndPaylineCycling()
        {
            // The base cycling end runs first. During MIC spins the five-of-a-kind fade and the
            // locked-wild stop are then layered on top of it.
            base.EndPaylineCycling();

            if (DoingMicSpins())
            {
                FadeOutFiveOfAKindNow();
                StopWildOverlayAnimations();
            }
        }

        /// <summary>
        /// Stops the five-of-a-kind sound and fades its sprite out from wherever its fade level is
        /// now.
        /// </summary>
        private void FadeOutFiveOfAKindNow()
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            // Both action queues are cleared first, so any actions still pending on these sprites
            // cannot run after the stop and the fade.
            pSprite_Sounds.ClearActionsQueue();
            pSprite_Sounds.QueueStopSound(fStartTime, pAssetMap_Sounds.pSample_TI_BG_5aK);
            pSprite_FoaK.ClearActionsQueue();
            // The fade starts at the current fade level, not at 1, so a half-faded sprite does not
            // jump back to full before fading. It reaches 0 after 500.
            pSprite_FoaK.QueueFade(fStartTime, pSprite_FoaK.GetFadeLevel(), 0.0f, 500.0f);
        }

        /// <summary>
        /// Clears and stops the animation of every locked-wild overlay in the jagged reel-by-row
        /// array. Each sub-array's own length is used, so reels with different row counts are all
        /// covered.
        /// </summary>
        private void StopWildOverlayAnimations()
        {
            int x;
            int y;

            float startTime = PhantomUtil.PhantomGetTimeMS();

            for (x = 0; x < pSprites_LockWildsOnPaylines.Length; x++)
            {
                for (y = 0; y < pSprites_LockWildsOnPaylines[x].Length; y++)
                {
                    pSprites_LockWildsOnPaylines[x][y].ClearActionsQueue();
                    pSprites_LockWildsOnPaylines[x][y].QueueStopAnimation(startTime);
                }
            }
        }

        /// <summary>
        /// Unlike StopWildOverlayAnimations, this does not queue anything. Each overlay is cleared
        /// and set straight back to tile 0 and fade 0.
        /// </summary>
        private void ResetWildOverlayAnimations()
        {
            int x;
            int y;

            float startTime = PhantomUtil.PhantomGetTimeMS();

            for (x = 0; x < pSprites_LockWildsOnPaylines.Length; x++)
            {
                for (y = 0; y < pSprites_LockWildsOnPaylines[x].Length; y++)
                {
                    pSprites_LockWildsOnPaylines[x][y].ClearActionsQueue();
                    pSprites_LockWildsOnPaylines[x][y].SetCurrentTile(0);
                    pSprites_LockWildsOnPaylines[x][y].SetFadeLevel(0);
                }
            }
        }

        public override void CalibrateFreeSpins()
        {
            // The base set 0 is disabled and hidden and stops broadcasting line info. The chosen
            // free-spin set is then randomized and enabled. If iCurrentReelSet were still 0, set 0
            // would be switched off and then straight back on.
            base.CalibrateFreeSpins();

            pListReelSets.At(0).SetIsActive(false);
            pListReelSets.At(0).SetIsVisible(false);
            pListReelSets.At(0).SetDoBroadcastLineInfo(false);

            // Randomizing before making the set visible means its first shown frame already holds
            // fresh symbols.
            pListReelSets.At(iCurrentReelSet).RandomizeReels();
            pListReelSets.At(iCurrentReelSet).SetIsActive(true);
            pListReelSets.At(iCurrentReelSet).SetIsVisible(true);
            pListReelSets.At(iCurrentReelSet).SetDoBroadcastLineInfo(true);

        }

        public override void TriggerFreeSpins()
        {
            // The count is captured before the base call and written back afterwards, so any
            // change the base call makes to m_iNumberOfFreeSpins is undone. Example: after
            // SetNumberOfFreeSpins(nMicSpins), the MIC count is what remains.
            int iTempNumFreeSpins = m_iNumberOfFreeSpins;

            base.TriggerFreeSpins();

            SetNumberOfFreeSpins(iTempNumFreeSpins);

        }

        public override void CalibrateNormalSpins()
        {
            // The reverse of CalibrateFreeSpins: the free-spin set is disabled and set 0 is
            // enabled.
            base.CalibrateNormalSpins();

            pListReelSets.At(iCurrentReelSet).SetIsActive(false);
            pListReelSets.At(iCurrentReelSet).SetIsVisible(false);
            pListReelSets.At(iCurrentReelSet).SetDoBroadcastLineInfo(false);

            pListReelSets.At(0).SetIsActive(true);
            pListReelSets.At(0).SetIsVisible(true);
            pListReelSets.At(0).SetDoBroadcastLineInfo(true);

            // Reset last, because the three lines above still need iCurrentReelSet to find the
            // free-spin set they switch off.
            iCurrentReelSet = 0;
        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            // Insta spins shorten the transition out of free spins to 5 instead of 500.
            return bInstaSpinsEnabled ? 5 : 500;
        }

        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            line.creditsWon = m_i64FreeSpinWinAmount + (m_iBetPerLine * i64BaseCreditsForFreeSpins) + i64WheelBonusAward;
            line.text = GetFreeSpinsPaidText(line.creditsWon);
        }
        #endregion

        #region BonusImplementsAbstract
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
        }

        /// <summary>
        /// Base initialisation runs first, then the bonus-specific init for the current ID. IDs not
        /// listed here, such as HOTO_FREE_SPINS and MIC_FREE_SPINS, get only the base handling. A
        /// new bonus ID must be added both here and in UpdateBonus.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            switch (GetCurrentBonusID())
            {
                case (int)TitanicBonusId.MYSTERY_FEATURE_JACKPOT_PICK:
                    InitMysteryFeatureJackpotPickemBonus();
                    break;
                case (int)TitanicBonusId.MYSTERY_FEATURE_DRAW_PICK:
                    InitMysteryFeatureDrawingPickemBonus();
                    break;
                case (int)TitanicBonusId.WHEEL:
                    InitWheelBonus();
                    break;
                case (int)TitanicBonusId.SAFE:
                    InitSafeBonus();
                    break;
                case (int)TitanicBonusId.PICKUP:
                    InitPickupBonus();
                    break;
                case (int)TitanicBonusId.WHEEL_CASHOUT:
                    InitWheelCashoutBonus();
                    break;

                case (int)TitanicBonusId.HOTO:
                    InitHotoPickBonus();
                    break;

                case (int)TitanicBonusId.HOTO_SYMBOL_TRANSFORM:
                    InitHotoExpandingSymbolBonus();
                    break;

                case (int)TitanicBonusId.HOTO_TALLY:
                    InitHotoTallyBonus();
                    break;

                case (int)TitanicBonusId.MIC:
                    InitMicWaitToStartBonus();
                    break;

                case (int)TitanicBonusId.MIC_CLOCKS:
                    InitClockLandingsBonus();
                    break;

                case (int)TitanicBonusId.MIC_TALLY:
                    InitMicTallyBonus();
                    break;

                case (int)TitanicBonusId.FIVE_OF_A_KIND:
                    InitFiveOfAKindBonus();
                    break;
            }
        }

        /// <summary>
        /// Per-frame counterpart of InitBonus, using the same ID-to-handler table. An ID without a
        /// case gets only base.UpdateBonus.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            switch (GetCurrentBonusID())
            {
                case (int)TitanicBonusId.MYSTERY_FEATURE_JACKPOT_PICK:
                    UpdateMysteryFeatureJackpotPickemBonus();
                    break;
                case (int)TitanicBonusId.MYSTERY_FEATURE_DRAW_PICK:
                    UpdateMysteryFeatureDrawingPickemBonus();
                    break;
                case (int)TitanicBonusId.WHEEL:
                    UpdateWheelBonus();
                    break;
                case (int)TitanicBonusId.SAFE:
                    UpdateSafeBonus();
                    break;
                case (int)TitanicBonusId.PICKUP:
                    UpdatePickupBonus();
                    break;
                case (int)TitanicBonusId.WHEEL_CASHOUT:
                    UpdateWheelCashoutBonus();
                    break;

                case (int)TitanicBonusId.HOTO:
                    UpdateHotoPickBonus();
                    break;

                case (int)TitanicBonusId.HOTO_SYMBOL_TRANSFORM:
                    UpdateHotoExpandingSymbolBonus();
                    break;

                case (int)TitanicBonusId.HOTO_TALLY:
                   UpdateHotoTallyBonus();
                    break;

                case (int)TitanicBonusId.MIC:
                    UpdateMicWaitToStartBonus();
                    break;

                case (int)TitanicBonusId.MIC_CLOCKS:
                    UpdateClockLandingsBonus();
                    break;

                case (int)TitanicBonusId.MIC_TALLY:
                    UpdateMicTallyBonus();
                    break;

                case (int)TitanicBonusId.FIVE_OF_A_KIND:
                    UpdateFiveOfAKindBonus();
                    break;
            }
        }
        #endregion

        #region mysteryFeatures

        /// <summary>
        /// For all non-wheel spins, this function will be
        /// called in order to figure out what our current
        /// mystery feature will be and then will call 
        /// DoSpecificMysteryFeaturePrepWork.
        /// 
        /// It is only called once, at the top of the spin.
        /// </summary>
        private void DoMysteryFeaturePrepWork()
        {
            // Whether the base reels will trigger the wheel is computed once and passed to both
            // the cheat pick and the math pick, so the two use the same input.
            bool bBaseReelTriggersWheelBonus = WillWheelBonusOccurThisSpin();

            iCurrentMysteryFeature = GetCheatingMysteryFeatureIndex(bBaseReelTriggersWheelBonus);

            // A result of -1 from the cheat lookup means no cheat is active, and the feature is
            // then drawn from the math.
            if (iCurrentMysteryFeature == -1)
            {
                iCurrentMysteryFeature = GetMysteryFeatureIndex(bBaseReelTriggersWheelBonus);
            }
            DoSpecificMysteryFeaturePrepWork(iCurrentMysteryFeature);
        }

        /// <summary>
        /// Contains our prep function calls
        /// </summary>
        /// <param name="iFeature">which feature will be occurring this spin.</param>
        private void DoSpecificMysteryFeaturePrepWork(int iFeature)
        {
            // Only the wild-reels and scattered-wilds features have prep work. The pick'em
            // features and any other value pass through without action.
            switch (iFeature)
            {
                case (int)MysteryFeatureType.MYSTERY_WILD_REELS:
                    DoWildReelsPrepWork();
                    break;
                case (int)MysteryFeatureType.SCATTERED_WILDS:
                    DoScatteredWildsPrepWork();
                    break;
            }
        }

        /// <summary>
        /// There's an animation for every mystery feature
        /// appearing on the backdrop panel and moving out
        /// of view again - this function queues the actions
        /// to make said animation happen.
        /// </summary>
        /// <param name="iTile">Which tile in the sprite to show.</param>
        /// <param name="fFadeStartTime">The time to start the fade, in millis.</param>
        /// <param name="fMoveStartTime">The time to start the movement in millis.</param>
        /// <param name="bannerSprite">The banner sprite to animate.</param>
        /// <param name="fStartFade">Start fade level</param>
        /// <param name="fEndFade">End fade level</param>
        /// <param name="startPos">Start position</param>
        /// <param name="endPos">End position</param>
        /// <param name="fFadeDuration">n milliseconds - fade duration</param>
        /// <param name="fMoveDuration">n milliseconds - move duration</param>
        private void QueueMysteryFeatureBannerAction(int iTile, float fFadeStartTime, float fMoveStartTime,
                                                    PhantomSprite bannerSprite,
                                                    float fStartFade, float fEndFade,
                                                    PhantomPoint startPos, PhantomPoint endPos,
                                                    float fFadeDuration, float fMoveDuration)
        {

            // On insta spins the whole banner action is skipped, including the tile change, so the
            // banner keeps its previous tile and position.
            if (bInstaSpinsEnabled == false)
            {
                bannerSprite.SetCurrentTile(iTile);

                bannerSprite.QueueFade(fFadeStartTime, fStartFade, fEndFade, fFadeDuration);
                bannerSprite.QueueMove(fMoveStartTime, startPos, endPos, fMoveDuration);
            }
        }

        private bool IsSpinDelaying()
        {
            return false;
        }

        /// <summary>
        /// Overriding to animate the locked wilds on the shown payline...
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            // Only during MIC spins is the line currently shown checked for locked wilds, and then
            // animated if it has any.
            if (DoingMicSpins())
            {
                SlotEventShowWinningLine showWinningLineEvent = e as SlotEventShowWinningLine;

                if (showWinningLineEvent != null)
                {
                    // The event carries the full list of winning lines plus the index of the one
                    // being shown, and only that one line is examined.
                    WinningLineInfo payline = showWinningLineEvent.winningLines.At(showWinningLineEvent.currentShowingIndex);

                    if (IsThereAtLeastOneLockedWildInPayline(payline))
                    {
                        ShowLockedWildPaylineAnimation(payline);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the winning part of the payline and starts the locked-wild overlay at each cell
        /// that holds a locked wild.
        /// </summary>
        private void ShowLockedWildPaylineAnimation(WinningLineInfo payline)
        {
            int[] paylineShape = pPaylineConfiguration.GetPaylineShapes()[payline.paylineIndex];
            int x, y;
            float queueTime = PhantomUtil.PhantomGetTimeMS();

            for (x = 0; x < payline.winningSymbolCount; x++)
            {
                // The payline shape gives one row per reel. Example: shape {1,0,2,...} with 3
                // winning symbols checks cells [0][1], [1][0] and [2][2]. Reels past the winning
                // count are not checked.
                y = paylineShape[x];
                if (isALockedWild[x][y])
                {
                    pSprites_LockWildsOnPaylines[x][y].QueueStartAnimation(queueTime);
                }
            }
        }

        /// <summary>
        /// Gives frame 8 for the bottom row and frame 7 for every other row.
        /// </summary>
        private int GetStartFrameForLockedOverlay(int iRow)
        {
            switch (iRow)
            {
                case (int)VerticalReelPosition.BOTTOM:
                    return 8;
                default:
                    return 7;
            }
        }

        /// <summary>
        /// Returns false when the line has no symbol list, and true at the first symbol whose index
        /// is LOCKED_WILD.
        /// </summary>
        private bool IsThereAtLeastOneLockedWildInPayline(WinningLineInfo payline)
        {
            int i;
            PhantomArrayList<HydraSymbol> symbols = payline.GetSymbolsInPayline();

            if (symbols == null)
            {
                return false;
            }

            for (i = 0; i < symbols.Size(); i++)
            {
                HydraSymbol symbol = symbols.At(i);

                if (symbol.GetIndex() == (int)TitanicMathModel.eSymbolType.LOCKED_WILD)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Called once the payout has finished; restarts the storyboard music.
        /// </summary>
        /// <param name="e">The payout finished event.</param>
        private void HandlePayoutFinished(SlotEvent e)
        {
            StartStoryboardMusic(1000.0f);
        }

        /// <summary>
        /// This function will send the infotext to the text
        /// field indicated - used to set the infotext sprite 
        /// location
        /// </summary>
        float SwitchInfotext(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            // Sets the sprite tile and returns fStartTime minus itself, so the returned time
            // offset is always zero.
            float m_fTimeOffset = fStartTime;

            pSprite.SetCurrentTile(iIndex);

            return (fStartTime - m_fTimeOffset);
        }

        /// <summary>
        /// Has the same signature as SwitchInfotext but leaves the sprite untouched, and also
        /// returns a zero offset.
        /// </summary>
        float DoNothing(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            float m_fTimeOffset = fStartTime;

            return (fStartTime - m_fTimeOffset);
        }

        /// <summary>
        /// Cleans up the mystery features, depending on what 
        /// just finished.
        /// </summary>
        private void CleanUpMysteryFeatures()
        {
            // Dispatches cleanup on iCurrentMysteryFeature, so it must run before that field is
            // changed for the next spin. Features other than wild reels and scattered wilds have
            // no cleanup here.
            switch (iCurrentMysteryFeature)
            {
                case (int)MysteryFeatureType.MYSTERY_WILD_REELS:
                    DoWildReelsCleanup();
                    break;
                case (int)MysteryFeatureType.SCATTERED_WILDS:
                    DoScatteredWildsCleanup();
                    break;
            }
        }

        /// <summary>
        /// The Wild Reels cleanup call. 
        /// </summary>
        private void DoWildReelsCleanup()
        {
            int i;

            //Slide the banner ofscreen and fade out the reelplate...
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled == false)
            {
                // The reel plate fades from its current level to 0 over 250, so a plate that is
                // still partly faded in does not flash to full first.
                pSprite_M_FullReelWildsReelplate.QueueFade(fStartTime, pSprite_M_FullReelWildsReelplate.GetFadeLevel(),
                                                            0.0f, 250.0f);

                for (i = 0; i < pSprites_M_FullReelWildsOverlaysPassing.Length; i++)
                {
                    // Fades with a zero duration hide each passing and landing overlay at once
                    // when fStartTime is reached.
                    pSprites_M_FullReelWildsOverlaysPassing[i].QueueFade(fStartTime, 1.0f, 0.0f, 0.0f);
                    pSprites_M_FullReelWildsOverlaysLanding[i].QueueFade(fStartTime, 1.0f, 0.0f, 0.0f);
                }
            }

            // This call sits outside the insta check, so the base infotext is re-enabled even on
            // insta spins. The banner move itself is skipped inside the called method when insta
            // spins are on.
            MoveMysteryFeatureBannerOffscreenAndRestoreInfotext();
        }

        /// <summary>
        /// The scattered Wilds cleanup call. 
        /// </summary>
        private void DoScatteredWildsCleanup()
        {
            // The scattered-wilds overlay fades out over 700. The black overlay fades from half
            // level over three times that, 2100, so the backdrop is still dimming out after the
            // wilds overlay has gone.
            float fOverlayFadeInDuration = 700.0f;
            //Slide the banner ofscreen and fade out the reelplate...
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled == false)
            {
                pSprite_M_BlackOverlay.QueueFade(fStartTime, fBackdropOverlayFadeHalf, 0, fOverlayFadeInDuration * 3.0f);
                pSprite_ScatteredWildsOverlay.QueueFade(fStartTime, fOverlayFadeMax, 0.0f, fOverlayFadeInDuration);

                // The overlay's animation is stopped at 700 after the start, which is the moment
                // its fade reaches 0.
                fStartTime += fOverlayFadeInDuration;
                pSprite_ScatteredWildsOverlay.QueueStopAnimation(fStartTime);

                MoveMysteryFeatureBannerOffscreenAndRestoreInfotext();
            }
        }

        /// <summary>
        /// Called to make the mystery feature do 2 things:
        /// 1) enable/change the "real" symbols on each relevant reel.  For
        ///    example, for the "Wild Reels" feature, change all the non-wild
        ///    symbols on the reels to symbols with upgraded pointing texture.
        ///    This will also have the effect of enabling or disabling reels
        ///    from line checking.
        /// 
        /// 2) reset any animating or fading-in/fading-out overlays
        /// </summary>
        private void DoMysteryFeatureClearOverlaysAndSetSymbolTypes()
        {
            // Runs both steps per feature. For wild reels the symbol types are replaced before the
            // overlays animate off, so the real symbols are in place when the overlays disappear.
            switch (iCurrentMysteryFeature)
            {
                case (int)MysteryFeatureType.MYSTERY_WILD_REELS:
                    SetWildReelSymbols();
                    AnimateWildReelOverlaysOffReels();
                    break;
                case (int)MysteryFeatureType.SCATTERED_WILDS:
                    SetScatteredWildsSymbols();
                    break;
            }
        }

        /// <summary>
        /// This function will move the mystery feature banner offscreen to the right,
        /// setting the current tile for the banner to that banner's "out" tile and 
        /// restoring the infotext to its base game settings (turning it on)
        /// </summary>
        private void MoveMysteryFeatureBannerOffscreenAndRestoreInfotext()
        {
            // The banner moves from its on-screen point to the offscreen target over 500 starting
            // now. Its fade to 0 is queued to start at the end of the move with zero duration, so
            // it vanishes when it arrives.
            float fMoveAndFadeDuration = 500.0f;
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            //1) move the banner offscreen...
            //2) set the infotext back to its normal position...
            if (bInstaSpinsEnabled == false)
            {
                // The fade start time is fStartTime plus 500 and the move start is fStartTime,
                // which is the opposite order from the entry slide in DoWildReelsPrepWork.
                QueueMysteryFeatureBannerAction(0, fStartTime + fMoveAndFadeDuration, fStartTime,
                                                pSprite_M_MysteryFeatureBanner, 1.0f, 0.0f,
                                                pAssetMap_Titanic.pCoords.GetMidPoint(OK_M_MysteryFeatureBanner),
                                                pAssetMap_Titanic.pCoords.GetMidPoint(OK_M_BannerOffscreen_target), 0.0f, fMoveAndFadeDuration);
            }

            // The base infotext is switched back on at the same moment the banner disappears, 500
            // after the start.
            QueueSetBaseInfotextEnabled(fStartTime + fMoveAndFadeDuration, true);
        }

        /// <summary>
        /// This function checks to see if we should be awarding the wheel bonus after
        /// this spin's symbols have stopped. 
        /// </summary>
        /// <returns>True if the wheel bonus should trigger this spin, after this base spin finishes.</returns>
        private bool DidBaseReelSetTriggerWheelBonus()
        {
            // True only for exactly 3 bonus symbols while the base reel set 0 is active. Four
            // landed symbols, or any count during free spins, return false.
            return (nBonusSymbolsLanded == 3) && (iCurrentReelSet == 0);
        }

        private bool DoesCurrentMysteryFeatureTriggerAPrePayBonus(int iFeature)
        {
            // Same pair of features that ShouldMysteryFeatureBonusLineBeAttachedToReelset accepts.
            return (iFeature == (int)MysteryFeatureType.JACKPOT_PICKEM
                   || iFeature == (int)MysteryFeatureType.DRAWING_PICKEM);
        }

        /// <summary>
        /// This function will, if it's time to prep for the wheel bonus for this spin,
        /// a) check to see if we're cheating and replace the intended results of the
        /// wheel spin if we are
        /// b) set up the list of wheel bonus prizes, so we can accurately aniamte the 
        /// wheel's movement for that spin.
        /// </summary>
        /// <returns>The ID of the wheel bonus resulting from the spin.</returns>
        private int DoWheelBonusPrepWork()
        {
            // Rebuilds the wheel prize list on each call. Starting iPrize at -1 gives the first
            // loop test a value to check before any stop has been read.
            pList_WheelBonusPrizes.Clear();
            int iReelExternalIndex = 0;
            int iPrize = -1;
            TitanicMathModel mm = mathModel as TitanicMathModel;

            // Reads stops 0, 1, 2 and so on until one is a terminal prize (HOTO, MIC, PICKUP,
            // SAFE) or nine prizes are stored. Example: stops credit, credit, MIC give three
            // entries ending in MIC, which maps to MIC_FREE_SPINS. With no terminal prize in nine
            // stops, the last one maps to WHEEL_CASHOUT.
            while (DidWheelPrizeResultInASpin(iPrize) && pList_WheelBonusPrizes.Size() < 9)
            {
                iPrize = mm.GetWheelStop(iReelExternalIndex++);
                pList_WheelBonusPrizes.Add(iPrize);
            }

            // A cheat replaces the math list entirely. The three resets follow SetWheelCheatPrize
            // because it reads the cheat flags and the spin count that they clear.
            if (IsCheatingAWheelBonus())
            {
                SetWheelCheatPrize();
                ResetAllWheelCheats();
                ResetSpinCountCheat();
            }

            // The bonus is chosen from the final entry only. Earlier entries are the intermediate
            // wheel results.
            return GetWheelBonusIdFromPrize(pList_WheelBonusPrizes.Last());
        }

        private void ResetSpinCountCheat()
        {
            // Brings the extra-spin cheat back to 0 and updates its label. This also tidies up the
            // -1 that the post-decrement loop in SetWheelCheatPrize leaves behind.
            nCheatSpins = 0;
            pCheatWindow.SetCheatText(iCheatExtraSpinsIndex, "Wheel Spins - 0");
    
        }

        private bool IsCheatingAWheelBonus()
        {
            // True when any one of the four wheel cheat flags is set.
            return (bIsCheatingWheelHoto 
                || bIsCheatingWheelMIC 
                || bIsCheatingWheelPickUp 
                || bIsCheatingWheelSafe);
        }

        private void SetWheelCheatPrize()
        {
            pList_WheelBonusPrizes.Clear();

            // Post-decrement adds exactly nCheatSpins random entries. Example: 3 adds three
            // entries and leaves nCheatSpins at -1.
            while (nCheatSpins-- > 0)
            {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so every
                // index into iWheelCreditIndices can be drawn and none past its end.
                pList_WheelBonusPrizes.Add(iWheelCreditIndices[UnityEngine.Random.Range(0, iWheelCreditIndices.Length)]);
            }

            // A final entry is appended only while fewer than nine are stored. When several cheat
            // flags are set, the order safe, pick-up, MIC, HOTO decides which one is used. With
            // nine or more cheat spins, no final entry is added.
            if (pList_WheelBonusPrizes.Size() < 9)
            {
                //Add the rarest slice, which is the one we're cheating...
                if (bIsCheatingWheelSafe)
                {
                    pList_WheelBonusPrizes.Add((int)TitanicMathModel.BonusMathResults.SAFE);
                }
                else if (bIsCheatingWheelPickUp)
                {
                    pList_WheelBonusPrizes.Add(nMicSpins);
                }
                else if (bIsCheatingWheelMIC)
                {
                    pList_WheelBonusPrizes.Add((int) TitanicMathModel.BonusMathResults.MIC);
                }
                else if (bIsCheatingWheelHoto)
                {
                    pList_WheelBonusPrizes.Add((int)TitanicMathModel.BonusMathResults.HOTO);
                }
            }
        }
        /// <summary>
        /// Maps the final wheel prize to the bonus it starts.
        /// </summary>
        /// <param name="iPrizeId">The final wheel prize.</param>
        /// <returns>The ID of the bonus to start.</returns>
        private int GetWheelBonusIdFromPrize(int iPrizeId)
        {
            // The four terminal results map to their own bonus IDs. Every other prize value,
            // meaning any non-terminal wheel stop, becomes WHEEL_CASHOUT.
            switch (iPrizeId)
            {
                case (int)TitanicMathModel.BonusMathResults.HOTO:
                    return (int)TitanicBonusId.HOTO_FREE_SPINS;

                case (int)TitanicMathModel.BonusMathResults.MIC:
                    return (int)TitanicBonusId.MIC_FREE_SPINS;

                case (int)TitanicMathModel.BonusMathResults.PICKUP:
                    return (int)TitanicBonusId.PICKUP;

                case (int)TitanicMathModel.BonusMathResults.SAFE:
                    return (int)TitanicBonusId.SAFE;

                default:
                    return (int)TitanicBonusId.WHEEL_CASHOUT;
            }
        }
        /// <summary>
        /// This function can be called to see if an assigned wheel bonus prize 
        /// results in another spin of the wheel or not.
        /// 
        /// This means it checks to see that our assigned wheel prize award value
        /// is none of HOTO, MIC, PICKUP or SAFE.
        /// </summary>
        /// <param name="iPrize">The assigned wheel prize.</param>
        /// <returns>True if the wheel spins again after the assigned wheel prize.</returns>
        private bool DidWheelPrizeResultInASpin(int iPrize)
        {
            // The fourth terminal value compared is the PICKUP enum value.
            return (iPrize != (int)TitanicMathModel.BonusMathResults.HOTO
                   && iPrize != (int)TitanicMathModel.BonusMathResults.MIC
                   && iPrize != (int)TitanicMathModel.BonusMathResults.PICKUP
                   && iPrize != (int)TitanicMathModel.BonusMathResults.SAFE);
        }

        #region WildReels

        /// <summary>
        /// Wild Reels Prep work. 
        /// </summary>
        private void DoWildReelsPrepWork()
        {
            // Stops reel 0 of the base set after fMysteryWildReelsFirstSpinStopDelay. This call
            // does not check for insta spins.
            pListReelSets.At(0).StopReel(0, fMysteryWildReelsFirstSpinStopDelay);

            // All feature effects are timed from now plus fMysteryWildReelsEffectsStartDelay, so
            // the infotext, reel plate and banner change together.
            float fStartTime = PhantomUtil.PhantomGetTimeMS() + fMysteryWildReelsEffectsStartDelay;

            CoordLoader cl = pAssetMap_Titanic.pCoords;

            QueueSetBaseInfotextEnabled(fStartTime, false);

            //Fade in the reelplate
            pSprite_M_FullReelWildsReelplate.QueueFade(fStartTime, 0.0f, 0.8f, fMysteryWildReelsReelplateFadeDuration);

            //move the banner
            QueueMysteryFeatureBannerAction(0, fStartTime, fStartTime, pSprite_M_MysteryFeatureBanner,
                                            0.0f, 1.0f,
                                            cl.GetMidPoint(OK_M_BannerOffscreen_target), cl.GetMidPoint(OK_M_MysteryFeatureBanner),
                                            0.0f, 500.0f);

            // iMysteryWildReels must be filled before SetupWildReelPassAndLandEffects, which reads
            // it to know where the overlays land.
            iMysteryWildReels = GetReelsForWildReelsMysteryFeature();

            if (bInstaSpinsEnabled == false)
            {
                // Only the visual pass and land effects depend on insta spins. The chosen wild
                // reels are stored either way, because SetWildReelSymbols uses them later.
                SetupWildReelPassAndLandEffects();
            }
        }

        /// <summary>
        /// This function prepares the spin for the Wild Reel overlays to 
        /// pass across the screen (the effect of the mystery wheels "spinning")
        /// and for the final overlays of the wild reels to land at the end,
        /// stopping the wild passes.
        /// </summary>
        private void SetupWildReelPassAndLandEffects()
        {
            int i;
            int j;
            // The first pass starts after both the effects delay and the first-pass delay, so the
            // passes begin after the plate and banner have started.
            float fTimeCounter = PhantomUtil.PhantomGetTimeMS() + fMysteryWildReelsEffectsStartDelay + fMysteryWildReelsFirstWildPassDelay;
            int PASSES = 2;

            int iReelID;
            PhantomArrayList<int> pListOfReels = new PhantomArrayList<int>();
            HydraReelSet pReelSetToUse = pListReelSets.At(0);

            for (i = 0; i < pReelSetToUse.GetNumberOfReels(); i++)
            {
                pListOfReels.PushBack(i);
            }

            // The list of reel indices 0 to n-1 is shuffled 20 times, which gives a random order
            // for the passing overlays.
            for (i = 0; i < 20; i++)
            {
                pListOfReels.Shuffle();
            }

            //Reset the passing overlays, just in case they're not
            //like we left them.
            for (i = 0; i < pSprites_M_FullReelWildsOverlaysPassing.Length; i++)
            {
                pSprites_M_FullReelWildsOverlaysPassing[i].SetCurrentTile(0);
            }

            // A single running clock orders every pass, landing and sound. Each step below adds to
            // it, so later effects always follow earlier ones.
            float fSpriteStartTime = fTimeCounter;

            //First do two passes of each reel in a random order
            for (i = 0; i < PASSES; i++)
            {
                for (j = 0; j < pListOfReels.Size(); j++)
                {
                    iReelID = pListOfReels.At(j);

                    pSprites_M_FullReelWildsOverlaysPassing[iReelID].QueueFade(fSpriteStartTime, 0.0f, 1.0f, 0.0f);
                    pSprites_M_FullReelWildsOverlaysPassing[iReelID].QueueStartAnimation(fSpriteStartTime);

                    // Example: 5 reels, 2 passes and a 100 gap give passes at t, t+100 and so on
                    // up to t+900, with each reel passed once per round. The clock ends at t+1000.
                    fSpriteStartTime += fTimeBetweenWildReelOverlayPasses;
                }
            }

            // Another land gap is added after the last pass. With a 400 gap in the example above,
            // the first landing is at t+1400.
            fSpriteStartTime += fTimeAfterPassesUntilWildReelOverlaysLand;

            //After all the passing, fade each Wild overlay in over each of the reels
            //that we're targeting for this mystery feature
            for (i = 0; i < iMysteryWildReels.Length; i++)
            {
                iReelID = iMysteryWildReels[i];

                pSprites_M_FullReelWildsOverlaysLanding[iReelID].QueueFade(fSpriteStartTime, 0.0f, 1.0f, 0.0f);
                pSprites_M_FullReelWildsOverlaysLanding[iReelID].QueueStartAnimation(fSpriteStartTime);

                // The full overlay and the hit sound for a reel come 250 after that reel's landing
                // animation, for example at t+1650 for the first landing.
                float fOverlayFadeTime = (fSpriteStartTime + 250);

                //Clear the passes
                pSprites_M_FullReelWildsOverlays[iReelID].QueueFade(fOverlayFadeTime, 0.0f, 1.0f, 0.0f);
                pSprites_M_FullReelWildsOverlays[iReelID].QueueStartAnimation(fOverlayFadeTime);
    
                pSprite_Sounds.QueuePlaySound(fOverlayFadeTime, pAssetMap_Sounds.pSample_TI_MysteryWildReels_Hit);

                // Each later wild reel lands one more land gap after the previous one, so in the
                // example the second landing is at t+1800.
                fSpriteStartTime += fTimeAfterPassesUntilWildReelOverlaysLand;
            }
        }

        /// <summary>
        /// This function is called to ensure the math's symbols on
        /// a wild reel are the ones that appear with points 
        /// (ie, An Engine symbol remains an engine symbol, but uses
        /// the Engine animation with pointing texture)
        /// </summary>
        private void SetWildReelSymbols()
        {
            int iIteratedReel;
            int x;
            int y;
            int iIndex;
            HydraReelSet pReelSetToUse = pListReelSets.At(0);

            for (x = 0; x < iMysteryWildReels.Length; x++)
            {
                // For each chosen wild reel, rows 1 up to and including that reel's visible row
                // count are rewritten on the base reel set.
                for (iIteratedReel = iMysteryWildReels[x], y = 1;
                    y <= pReelSetToUse.GetNumberOfVisibleRowsForReel(iIteratedReel);
                    ++y)
                {
                    iIndex = pReelSetToUse.GetSymbolImageIndex(iIteratedReel, y);
                    // Each cell's new index comes from the 1x mapping. MUSIC_3 and MUSIC_4 become
                    // their doubler wilds and every other symbol becomes WILD_1X.
                    iIndex = GetAppropriate1xWildIndexForSymbol(iIndex);
                    pReelSetToUse.SetSymbolType(iIteratedReel, y, iIndex);
                }
            }
        }

        /// <summary>
        /// Determines which index the given symbol should be changed to when a 1x wild is activated.
        /// </summary>
        /// <param name="iSymbolIndex">The index of the symbol to check changed values for.</param>
        /// <returns>The index of the symbol to change to.</returns>
        private int GetAppropriate1xWildIndexForSymbol(int iSymbolIndex)
        {
            // WILD_1X is the default, so any symbol not listed in the switch, including one that
            // is already wild, maps to it.
            int iToReturn = (int)TitanicMathModel.eSymbolType.WILD_1X;
            switch (iSymbolIndex)
            {
                case (int)TitanicMathModel.eSymbolType.MUSIC_3:
                    iToReturn = (int)TitanicMathModel.eSymbolType.WILD_1X_DOUBLER_2_3;
                    break;
                case (int)TitanicMathModel.eSymbolType.MUSIC_4:
                    iToReturn = (int)TitanicMathModel.eSymbolType.WILD_1X_DOUBLER_3_3;
                    break;
            }
            return iToReturn;
        }

        /// <summary>
        /// Determines which index the given symbol should be changed to when a 2x wild is activated.
        /// </summary>
        /// <param name="iSymbolIndex">The index of the symbol to check changed values for.</param>
        /// <returns>The index of the symbol to change to.</returns>
        private int GetAppropriate2xWildIndexForSymbol(int iSymbolIndex)
        {
            // 2x counterpart of the 1x mapping: MUSIC_3 and MUSIC_4 get their 2x doubler wilds and
            // every other symbol gets WILD_2X.
            int iToReturn = (int)TitanicMathModel.eSymbolType.WILD_2X;
            switch (iSymbolIndex)
            {
                case (int)TitanicMathModel.eSymbolType.MUSIC_3:
                    iToReturn = (int)TitanicMathModel.eSymbolType.WILD_2X_DOUBLER_2_3;
                    break;
                case (int)TitanicMathModel.eSymbolType.MUSIC_4:
                    iToReturn = (int)TitanicMathModel.eSymbolType.WILD_2X_DOUBLER_3_3;
                    break;
            }
            return iToReturn;
        }

        /// <summary>
        /// This function fades the overlays out when the reels stop.
        /// </summary>
        private void AnimateWildReelOverlaysOffReels()
        {
            int i;
            float fStartMove = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled == false)
            {
                // Runs over every full-reel overlay, not only the reels chosen this spin.
                for (i = 0; i < pSprites_M_FullReelWildsOverlays.Length; i++)
                {
                    PhantomPoint overlayPos = pSprites_M_FullReelWildsOverlays[i].GetMidPosition();
                    PhantomPoint bouncedPos = overlayPos.Clone();

                    float fMoveEnd;

                    // Each overlay is nudged one unit down over fWildReelOverlayMoveDuration, then
                    // hidden.
                    bouncedPos.y += 1;

                    pSprites_M_FullReelWildsOverlays[i].QueueMove(fStartMove, overlayPos, bouncedPos, fWildReelOverlayMoveDuration);
                    fMoveEnd = fStartMove + fWildReelOverlayMoveDuration;

                    //Now fade out the current current overlay...
                    pSprites_M_FullReelWildsOverlays[i].QueueFade(fMoveEnd, 1.0f, 0.0f, 0.0f);

                    // A zero-duration move puts the overlay back at its original point right after
                    // it is hidden, so the next use starts from the same place.
                    pSprites_M_FullReelWildsOverlays[i].QueueMove(fMoveEnd, bouncedPos, overlayPos, 0.0f);
                }
            }
        }

        #endregion
        #endregion
        #region DrawingPickemState
        /// <summary>
        /// Called whenever this mystery feature is transitioning from itself to a substate of itself.
        /// </summary>
        /// <param name="iSubstateToBecome">The substate to begin in.</param>
        private void SwitchToDrawingSubstate(int iSubstateToBecome)
        {
            // A single timestamp is shared by the exit and enter calls, so both schedule their
            // effects from the same moment.
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            // Exit and enter both run before iBonusSubstate is overwritten, so each still receives
            // the substate being left. Assigning it first would pass the new substate to both.
            ExitCurrentDrawingSubstate(iSubstateToBecome, iBonusSubstate, fCurrentTime);
            EnterNewDrawingSubstate(iSubstateToBecome, iBonusSubstate, fCurrentTime);

            iBonusSubstate = iSubstateToBecome;

            // On insta spins the wait-for-pick substate picks for itself. This runs after the
            // enter call, so it sees the button states that call left.
            if (bInstaSpinsEnabled && iBonusSubstate == (int)DrawingPickemStates.R7._2_WAIT_FOR_PICK)
            {
                int iEnabledPickemToPop;
                do
                {
                    // Indices 0 to nDrawingPickemCount - 1 are drawn again until one whose button
                    // is enabled comes up, and that pick'em is then clicked automatically.
                    iEnabledPickemToPop = UnityEngine.Random.Range(0, nDrawingPickemCount);
                } while (!pList_PickemObjects.At(iEnabledPickemToPop).GetButtonEnabled());
                pList_PickemObjects.At(iEnabledPickemToPop).Handle_AutomatedClick();
            }
        }

        /// <summary>
        /// Calls the ExitState of whatever substate we're currently in.
        /// </summary>
        /// <param name="iSubstateToBecome">The substate we're transitioning to.</param>
        /// <param name="iPreviousSubstate">The substate we're currently ine.</param>
        /// <param name="fTime">The time this request occurred</param>
        private void ExitCurrentDrawingSubstate(int iSubstateToBecome, int iPreviousSubstate, float fTime)
        {
            // Dispatches on the substate being left. Values with no case do nothing.
            switch (iPreviousSubstate)
            {
                case (int)DrawingPickemStates.INTRO_MOVIE:
                    ExitDrawingIntroMovieState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._1_SETUP:
                    ExitDrawingSetupState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._2_WAIT_FOR_PICK:
                    ExitDrawingWaitForPickState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._3_REVEAL_PICK:
                    ExitDrawingRevealPickState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._4_EVALUATE_PICK:
                    ExitDrawingEvaluatePickState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._5_HIGHLIGHT_WIN:
                    ExitDrawingHighlightWinState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._6_TALLY_SUMMARY:
                    ExitDrawingTallyState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._7_EXIT:
                    ExitDrawingExitState(iSubstateToBecome, fTime);
                    break;
            }
        }

        /// <summary>
        /// Calls the EnterState of whatever substate we're transitioning to.
        /// </summary>
        /// <param name="iSubstateToBecome">The substate we're transitioning to.</param>
        /// <param name="iPreviousSubstate">The substate we're currently in.</param>
        /// <param name="fTime">The time this request occurred.</param>
        private void EnterNewDrawingSubstate(int iSubstateToBecome, int iPreviousSubstate, float fTime)
        {
            // Dispatches on the substate being entered. Most enter handlers receive the previous
            // substate, while the intro movie handler is passed iSubstateToBecome.
            switch (iSubstateToBecome)
            {
                case (int)DrawingPickemStates.INTRO_MOVIE:
                    EnterDrawingIntroMovieState(iSubstateToBecome, fTime);
                    break;
                case (int)DrawingPickemStates.R7._1_SETUP:
                    EnterDrawingSetupState(iPreviousSubstate, fTime);
                    break;
                case (int)DrawingPickemStates.R7._2_WAIT_FOR_PICK:
                    EnterDrawingWaitForPickState(iPreviousSubstate, fTime);
                    break;
                case (int)DrawingPickemStates.R7._3_REVEAL_PICK:
                    EnterDrawingRevealPickState(iPreviousSubstate, fTime);
                    break;
                case (int)DrawingPickemStates.R7._4_EVALUATE_PICK:
                    EnterDrawingEvaluatePickState(iPreviousSubstate, fTime);
                    break;
                case (int)DrawingPickemStates.R7._5_HIGHLIGHT_WIN:
                    EnterDrawingHighlightWinState(iPreviousSubstate, fTime);
                    break;
                case (int)DrawingPickemStates.R7._6_TALLY_SUMMARY:
                    EnterDrawingTallyState(iPreviousSubstate, fTime);
                    break;
                case (int)DrawingPickemStates.R7._7_EXIT:
                    EnterDrawingExitState(iPreviousSubstate, fTime);
                    break;
            }
        }

        #endregion
    }
}
