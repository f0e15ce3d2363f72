/*
 * Shows one symbol's match progress above the reels: a symbol on a plate, a frame, and a
 * multiplier whose texture follows the match count, plus particle sprites handed in from outside.
 * The constructor only registers slot event listeners and builds the pulse modifier, so
 * AddSymbolsAndMultipliers, AddFrameForSymbols, the position setter, the sample setter and
 * AddPaylineColors must all be called before the other methods use those arrays and sprites.
 * QueueChangeSymbol picks a symbol and hides everything, IncrementMatchCount fades the symbol in
 * on the first match and brings in the multiplier from the second, and ResetMatchCount fades and
 * parks everything. Winning-line events make the multiplier pulse, and spin events clear
 * particles. With insta-spin on, queued animations become immediate sets or are skipped, and
 * Update does nothing.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.PolynesianParadise {
    public class PolynesianParadiseSymbolsAndMultipliersAboveReels {
        /// <summary>
        /// Indexed by the symbol index given to QueueChangeSymbol; entry 1 is also the initial
        /// texture.
        /// </summary>
        private PhantomTexture[] pTextures_Symbols;
        /// <summary>
        /// Indexed through GetIndexForThisMultiplier: entries 0-6 serve base play and 7-13 serve
        /// free spins, so free-spins use needs at least 14 entries.
        /// </summary>
        private PhantomTexture[] pTextures_Multipliers;

        /// <summary>
        /// Indexed by the match count before it is incremented, so entry 0 plays on the first match
        /// and entry n on match n+1.
        /// </summary>
        private PhantomSample[] pSamples_IncreaseMultipliers;

        private PhantomSprite pSprite_Symbol;
        private PhantomSprite pSprite_Multiplier;
        private PhantomSprite pSprite_Plate;
        private PhantomSprite pSprite_Frame;

        /// <summary>
        /// Indexed by the paylineIndex of the winning line being shown.
        /// </summary>
        private PhantomColor[] pPaylineColors;

        /// <summary>
        /// These four arrays are all indexed by iPosition, so each needs an entry for every slot
        /// 0-3.
        /// </summary>
        private PhantomPoint[] pPoints_SymbolMidPosition;
        private PhantomPoint[] pPoints_MultiplierMidPosition;
        private PhantomPoint[] pPoints_PlateMidPosition;
        private PhantomPoint[] pPoints_FrameMidPosition;

        /// <summary>
        /// Compared against the winning symbol's index in HandleNewWinningLine to decide whether
        /// this display belongs to the shown line.
        /// </summary>
        private int iSymbolIndex;

        private bool bFreeSpinsSymbols;

        //Holds the current 'level' of the multiplier, i.e. 2x, 3x etc.
        private int iCurrentMatchCount = 0;

        //Indicates the current position (0-3), -1 while not yet set
        private int iPosition = -1;

        //bool for determing if we need to fade mult symbol and scale it
        private bool bNeedToFadeAndScale = false;

        /// <summary>
        /// Set when a spin ends; Update clears the particle lists only once this is set and every
        /// particle has finished its actions.
        /// </summary>
        private bool bNeedToClearParticleLists = false;

        /// <summary>
        /// Particles are created by the caller and only updated, drawn and killed here.
        /// </summary>
        private PhantomArrayList<PhantomSprite> pList_MovingParticles = new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// The first entry is snapped to the symbol's position on every Update.
        /// </summary>
        private PhantomArrayList<PhantomSprite> pList_EndingParticles = new PhantomArrayList<PhantomSprite>();

        private float[] fSavedFadeInfo = new float[3];
        private float[] fSavedScaleInfo = new float[4];

        /// <summary>
        /// Gates the sine scale modifier in Update; StartPulse sets it and StopPulse clears it.
        /// </summary>
        private bool bPulsing = false;

        private PhantomSineScaleModifier pSinScaleMod;

        /// <summary>
        /// When true, every animation is applied at once instead of queued, sounds are skipped, and
        /// Update and winning-line handling return early.
        /// </summary>
        private bool bInstaSpinsEnabled;

        /// <summary>
        /// Listeners are registered here, so DeInit must be called to unregister them before the
        /// object is dropped. Sprites stay null until the Add methods run, so events must not
        /// arrive before then.
        /// </summary>
        public PolynesianParadiseSymbolsAndMultipliersAboveReels(bool bInstaSpinning) {
            bInstaSpinsEnabled = bInstaSpinning;
            AddSlotEventListeners();
            SetSinModifier();
        }

        /// <summary>
        /// The arrays are kept by reference; the symbol sprite starts on symbol texture 1 and the
        /// multiplier on multiplier texture 0, so both arrays need those entries.
        /// </summary>
        public void AddSymbolsAndMultipliers(PhantomTexture[] symbols, PhantomTexture[] multipliers) {
            pTextures_Symbols = symbols;
            pTextures_Multipliers = multipliers;

            pSprite_Symbol = new PhantomSprite();
            pSprite_Symbol.CreateFromPhantomTexture(pTextures_Symbols[1]);

            pSprite_Multiplier = new PhantomSprite();
            pSprite_Multiplier.CreateFromPhantomTexture(pTextures_Multipliers[0]);
        }

        public void AddPositionsForSymbolsAndMultipliers(PhantomPoint[] symPositions, PhantomPoint[] multPositions, PhantomPoint[] platePositions, PhantomPoint[] framePositions) {
            pPoints_SymbolMidPosition = symPositions;
            pPoints_MultiplierMidPosition = multPositions;
            pPoints_PlateMidPosition = platePositions;
            pPoints_FrameMidPosition = framePositions;
        }

        public void AddSamplesForIncrementingMultipliers(PhantomSample[] samples) {
            pSamples_IncreaseMultipliers = samples;
        }

        /// <summary>
        /// Plate and frame both start with fade level 0 and only appear once IncrementMatchCount
        /// fades the plate in or the frame is given a color.
        /// </summary>
        public void AddFrameForSymbols(PhantomTexture plate, PhantomTexture frame) {
            pSprite_Plate = new PhantomSprite();
            pSprite_Plate.CreateFromPhantomTexture(plate);
            pSprite_Plate.SetFadeLevel(0);

            pSprite_Frame = new PhantomSprite();
            pSprite_Frame.CreateFromPhantomTexture(frame);
            pSprite_Frame.SetFadeLevel(0.0f);
        }

        public void AddPaylineColors(PhantomColor[] colors) {
            pPaylineColors = colors;
        }

        //Use a sin and scale modifier to make the multipliers pulse when in winning mode
        private void SetSinModifier() {
            // The pulse swings the multiplier's scale between 0.8 and 1.2 with a period value of
            // 750; 0.8 matches the scale IncrementMatchCount gives the multiplier.
            float fDuration = 750.0f;
            float fInitialScale = 0.8f;
            float fEndingScale = 1.2f;
            pSinScaleMod = new PhantomSineScaleModifier(fDuration, fInitialScale, fEndingScale);
        }

        //If we are in free spins use fs multiplier textures
        public void SetFreeSpinsSymbol(bool freeSpins) {
            bFreeSpinsSymbols = freeSpins;
        }

        //Determines which texture to show based on our 'level' of our multiplier
        private int GetIndexForThisMultiplier() {
            // Counts 2 through 8 map to textures 0-6 in base play or 7-13 in free spins; any other
            // count (0, 1, above 8) leaves index 0, the first base texture, even in free spins.
            // Example: free spins with a count of 4 gives 9.
            int index = 0;

            if (bFreeSpinsSymbols) {
                switch (iCurrentMatchCount) {
                    case 2: index = 7; break;
                    case 3: index = 8; break;
                    case 4: index = 9; break;
                    case 5: index = 10; break;
                    case 6: index = 11; break;
                    case 7: index = 12; break;
                    case 8: index = 13; break;
                }
            } else {

                switch (iCurrentMatchCount) {
                    case 2: index = 0; break;
                    case 3: index = 1; break;
                    case 4: index = 2; break;
                    case 5: index = 3; break;
                    case 6: index = 4; break;
                    case 7: index = 5; break;
                    case 8: index = 6; break;
                }

            }

            return index;
        }

        /// <summary>
        /// The texture swaps are queued for ftime, but the fades are set at once, so every sprite
        /// is hidden immediately. The multiplier texture uses the current match count. Setting
        /// iPosition to -1 lets the next first match pick a new slot.
        /// </summary>
        public void QueueChangeSymbol(float ftime, int iSymIdx) {
            iSymbolIndex = iSymIdx;
            if (!bInstaSpinsEnabled) {
                pSprite_Symbol.QueueChangeTexture(ftime, pTextures_Symbols[iSymbolIndex]);
            } else {
                pSprite_Symbol.SetPhantomTexture(pTextures_Symbols[iSymbolIndex]);
            }

            pSprite_Symbol.SetFadeLevel(0.0f);
            if (!bInstaSpinsEnabled) {
                pSprite_Multiplier.QueueChangeTexture(ftime, pTextures_Multipliers[GetIndexForThisMultiplier()]);
            } else {
                pSprite_Multiplier.SetPhantomTexture(pTextures_Multipliers[GetIndexForThisMultiplier()]);
            }
            pSprite_Multiplier.SetFadeLevel(0.0f);
            pSprite_Plate.SetFadeLevel(0.0f);
            pSprite_Frame.SetFadeLevel(0.0f);
            iPosition = -1;
        }

        /// <summary>
        /// Sprites fade to 0 over fDuration and only then move to (-1,-1) in zero time, so they
        /// vanish before they jump.
        /// </summary>
        public void ResetMatchCount(float ftime, float fDuration) {
            iCurrentMatchCount = 0;
            if (!bInstaSpinsEnabled) {
                pSprite_Symbol.QueueFadeFromCurrent(ftime, 0, fDuration);
                pSprite_Multiplier.QueueFadeFromCurrent(ftime, 0, fDuration);
                pSprite_Plate.QueueFadeFromCurrent(ftime, 0, fDuration);
                pSprite_Frame.QueueFadeFromCurrent(ftime, 0, fDuration);
            } else {
                pSprite_Symbol.SetFadeLevel(0);
                pSprite_Multiplier.SetFadeLevel(0);
                pSprite_Plate.SetFadeLevel(0);
                pSprite_Frame.SetFadeLevel(0);
            }

            // The frame's color alpha is zeroed at once, not queued, so it stays hidden until
            // HandleNewWinningLine gives it a payline color.
            pSprite_Frame.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 0.0f));

            // Delays the moves until the fades have finished.
            ftime += fDuration;
            if (!bInstaSpinsEnabled) {
                pSprite_Symbol.QueueMoveFromCurrentPosition(ftime, new PhantomPoint(-1.0f, -1.0f), 0);
                pSprite_Multiplier.QueueMoveFromCurrentPosition(ftime, new PhantomPoint(-1.0f, -1.0f), 0);
                pSprite_Plate.QueueMoveFromCurrentPosition(ftime, new PhantomPoint(-1.0f, -1.0f), 0);
                pSprite_Frame.QueueMoveFromCurrentPosition(ftime, new PhantomPoint(-1.0f, -1.0f), 0);
            } else {
                pSprite_Symbol.SetMidPosition(new PhantomPoint(-1.0f, -1.0f));
                pSprite_Multiplier.SetMidPosition(new PhantomPoint(-1.0f, -1.0f));
                pSprite_Plate.SetMidPosition(new PhantomPoint(-1.0f, -1.0f));
                pSprite_Frame.SetMidPosition(new PhantomPoint(-1.0f, -1.0f));
            }
        }

        /// <summary>
        /// The first call (count 0 to 1) chooses the slot and fades in the symbol and plate; the
        /// frame is only placed. The second call (count 2) settles the symbol and brings the
        /// multiplier in. Every call from the second on swaps the multiplier texture for the new
        /// count, e.g. count 3 gives texture 1, or 8 in free spins.
        /// </summary>
        public void IncrementMatchCount(float ftime, float fDuration, int iHowManyDifferentSymbolsSoFar) {
            if (!bInstaSpinsEnabled) {
                pSprite_Symbol.QueuePlaySound(ftime, pSamples_IncreaseMultipliers[iCurrentMatchCount]);
            }

            ++iCurrentMatchCount;

            // Scales are reset on every call, cancelling any size left by the pulse.
            pSprite_Symbol.SetScale(1.0f);
            pSprite_Multiplier.SetScale(0.8f);
            pSprite_Plate.SetScale(1.0f);
            pSprite_Frame.SetScale(1.0f);

            //Fading up initial symbol
            if (iCurrentMatchCount < 2) {
                // SetPositionValue only assigns while iPosition is -1, so only the first match
                // after QueueChangeSymbol chooses the slot.
                SetPositionValue(iHowManyDifferentSymbolsSoFar);
                pSprite_Symbol.SetMidPosition(pPoints_SymbolMidPosition[iPosition]);
                if (!bInstaSpinsEnabled) {
                    pSprite_Symbol.QueueFade(ftime, 0.0f, 1.0f, fDuration);
                } else {
                    pSprite_Symbol.SetFadeLevel(1.0f);
                }
                pSprite_Plate.SetMidPosition(pPoints_PlateMidPosition[iPosition]);
                if (!bInstaSpinsEnabled) {
                    pSprite_Plate.QueueFade(ftime, 0.0f, 1.0f, fDuration);
                } else {
                    pSprite_Plate.SetFadeLevel(1.0f);
                }
                pSprite_Frame.SetMidPosition(pPoints_FrameMidPosition[iPosition]);
            }
            //Start multiplier travel
            else {
                if (iCurrentMatchCount == 2) {
                    //Put the symbol in it's position
                    if (!bInstaSpinsEnabled) {
                        pSprite_Symbol.QueueMoveFromCurrentPosition(ftime, pPoints_SymbolMidPosition[iPosition], fDuration);
                    } else {
                        pSprite_Symbol.SetMidPosition(pPoints_SymbolMidPosition[iPosition]);
                    }
                    pSprite_Multiplier.SetMidPosition(pPoints_MultiplierMidPosition[iPosition]);
                    if (!bInstaSpinsEnabled) {
                        // The start point is the symbol's mid position at call time, so the
                        // multiplier moves out from the symbol to its own slot while fading in.
                        pSprite_Multiplier.QueueMove(ftime, pSprite_Symbol.GetMidPosition(), pPoints_MultiplierMidPosition[iPosition], fDuration);
                        pSprite_Multiplier.QueueFadeFromCurrent(ftime, 1.0f, fDuration);
                    } else {
                        pSprite_Multiplier.SetMidPosition(pPoints_MultiplierMidPosition[iPosition]);
                        pSprite_Multiplier.SetFadeLevel(1.0f);
                    }
                }

                //change multiplier texture
                if (!bInstaSpinsEnabled) {
                    pSprite_Multiplier.QueueChangeTexture(ftime, pTextures_Multipliers[GetIndexForThisMultiplier()]);
                } else {
                    pSprite_Multiplier.SetPhantomTexture(pTextures_Multipliers[GetIndexForThisMultiplier()]);
                }
            }
        }

        private PhantomPoint GetMidPositionForFirstSymbolPlacement(int iHowManyDifferentSymbolsSoFar) {
            SetPositionValue(iHowManyDifferentSymbolsSoFar);
            return GetPositionBetweenSymbolAndMultiplier();
        }

        /// <summary>
        /// Maps 0-3 to the same slot; other values leave iPosition unchanged, and once a slot is
        /// set further calls change nothing.
        /// </summary>
        private void SetPositionValue(int iHowManyDifferentSymbolsSoFar) {
            if (iPosition < 0) {
                switch (iHowManyDifferentSymbolsSoFar) {
                    case 0: iPosition = 0; break;
                    case 1: iPosition = 1; break;
                    case 2: iPosition = 2; break;
                    case 3: iPosition = 3; break;
                }
            }
        }

        private PhantomPoint GetPositionBetweenSymbolAndMultiplier() {
            // The result takes x halfway between symbol and multiplier and y from the symbol, e.g.
            // symbol (100, 40) and multiplier (200, 60) give (150, 40).
            PhantomPoint symPosition = pPoints_SymbolMidPosition[iPosition];
            PhantomPoint multPosition = pPoints_MultiplierMidPosition[iPosition];
            PhantomPoint pos = new PhantomPoint((multPosition.x + symPosition.x) / 2.0f, symPosition.y);
            return pos;
        }

        public void ChangePositionValue(float ftime, float fDuration, int iNewPositionValue) {
        }

        public int GetPositionValue() {
            return iPosition;
        }

        public int GetSymbolIndex() {
            return iSymbolIndex;
        }

        /// <summary>
        /// Reads the array at iPosition, so it needs a first match to have set the slot.
        /// </summary>
        public PhantomPoint GetPositionForParticle() {
            PhantomPoint pos = pPoints_SymbolMidPosition[iPosition];
            return pos;
        }

        public int GetCurrentMatchValue() {
            return iCurrentMatchCount;
        }

        private void AddSlotEventListeners() {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleNewWinningLine);
        }

        private void RemoveSlotEventListeners() {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleNewWinningLine);
        }

        public void DeInit() {
            RemoveSlotEventListeners();
        }

        private void HandleSpinEnded(SlotEvent e) {
            // Clearing is deferred until Update sees every particle finished, so running effects
            // are not cut short.
            bNeedToClearParticleLists = true;
        }

        private void HandleSpinStarted(SlotEvent e) {
            // A new spin stops the pulse and clears particles at once, whether or not they have
            // finished.
            StopPulse();
            ClearParticles();
        }

        /// <summary>
        /// Nothing happens until the match count is at least 2. If the currently shown line's
        /// winning symbol is this display's symbol, the frame takes that payline's color and the
        /// pulse starts unless it is already running; otherwise the frame is hidden and the pulse
        /// stopped.
        /// </summary>
        private void HandleNewWinningLine(SlotEvent e) {
            if (bInstaSpinsEnabled) {
                return;
            }

            SlotEventShowWinningLine slotEvent = e as SlotEventShowWinningLine;
            for (int i = 0; i < slotEvent.winningLines.Size(); ++i) {
                if (iCurrentMatchCount >= 2) {
                    WinningLineInfo winLine = slotEvent.winningLines.At(slotEvent.currentShowingIndex);
                    if (winLine.GetWinningSymbol().GetIndex() == iSymbolIndex) {
                        pSprite_Frame.SetColor(pPaylineColors[slotEvent.winningLines.At(slotEvent.currentShowingIndex).paylineIndex]);
                        if (!bPulsing) {
                            StartPulse();
                        }
                        break;
                    } else {
                        pSprite_Frame.SetFadeLevel(0.0f);
                        StopPulse();
                    }
                }
            }
        }

        private void FadeAndScaleIfNotPartOfAPayline() {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            float fEndFade = 0.5f;
            float fStartScale = 1.0f;
            float fEndScale = 0.75f;
            float fDuration = 100.0f;

            QueueFade(fStartTime, fEndFade, fDuration);
            QueueScale(fStartTime, fStartScale, fEndScale, fDuration);
        }

        public void QueueFade(float ftime, float endFade, float fDuration) {
        }

        public void QueueScale(float ftime, float startScale, float endScale, float fDuration) {
        }

        /// <summary>
        /// Returns true when both lists are empty; the second list is checked only when every
        /// moving particle is done.
        /// </summary>
        private bool AreAllParticlesActionsComplete() {
            bool bComplete = true;

            for (int i = 0; i < pList_MovingParticles.Size(); ++i) {
                if (!pList_MovingParticles.At(i).ActionsComplete()) {
                    bComplete = false;
                    break;
                }
            }

            for (int i = 0; i < pList_EndingParticles.Size() && bComplete; ++i) {
                if (!pList_EndingParticles.At(i).ActionsComplete()) {
                    bComplete = false;
                    break;
                }
            }

            return bComplete;
        }

        public void AddMovingParticle(PhantomSprite particle) {
            pList_MovingParticles.Add(particle);
        }

        public void AddEndingParticle(PhantomSprite particle) {
            pList_EndingParticles.Add(particle);
        }

        private void FadeAndScaleQueuedSymbolsWithNoMatches() {
        }

        /// <summary>
        /// Each particle is told to kill its particles at the current time, then both lists drop
        /// their references and the deferred-clear flag is reset.
        /// </summary>
        private void ClearParticles() {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            bNeedToClearParticleLists = false;

            for (int i = 0; i < pList_MovingParticles.Size(); ++i) {
                pList_MovingParticles.At(i).QueueKillParticles(fStartTime);
            }

            for (int i = 0; i < pList_EndingParticles.Size(); ++i) {
                pList_EndingParticles.At(i).QueueKillParticles(fStartTime);
            }

            pList_MovingParticles.Clear();
            pList_EndingParticles.Clear();
        }

        private void StartPulse() {
            // Resetting the modifier restarts the pulse from the start of its cycle.
            bPulsing = true;
            pSinScaleMod.Reset();
        }

        private void StopPulse() {
            bPulsing = false;
        }

        /// <summary>
        /// The plate's fade is queued with the symbol's on the first match, so its queue finishing
        /// stands for the symbol finishing; it also returns true when nothing is queued.
        /// </summary>
        public bool IsThisSymbolDoneTraveling() {
            //if the plate is done with its queue then the symbol should be done
            return pSprite_Plate.ActionsComplete();
        }

        public void Update() {
            // In insta-spin mode no sprite, modifier or particle is updated, but Draw still draws
            // them.
            if (bInstaSpinsEnabled) {
                return;
            }

            if (bNeedToFadeAndScale && pSprite_Symbol.ActionsComplete()) {
            }

            if (bNeedToClearParticleLists && AreAllParticlesActionsComplete()) {
                ClearParticles();
            }

            pSprite_Plate.Update();
            pSprite_Frame.Update();
            pSprite_Symbol.Update();
            pSprite_Multiplier.Update();
            // Runs after the multiplier's own Update, so the modifier is applied last in each
            // frame.
            if (pSinScaleMod != null && bPulsing) {
                pSinScaleMod.Update(pSprite_Multiplier);
            }

            for (int i = 0; i < pList_MovingParticles.Size(); ++i) {
                pList_MovingParticles.At(i).Update();
            }

            for (int i = 0; i < pList_EndingParticles.Size(); ++i) {
                // Only the first ending particle follows the symbol, including while the symbol is
                // moving.
                if (i == 0) {
                    pList_EndingParticles.At(i).SetMidPosition(pSprite_Symbol.GetMidPosition());
                }
                pList_EndingParticles.At(i).Update();
            }
        }

        public void Draw() {
            // Draw order runs back to front: plate, frame, ending particles, symbol, multiplier,
            // then moving particles on top.
            pSprite_Plate.Draw();
            pSprite_Frame.Draw();

            for (int i = 0; i < pList_EndingParticles.Size(); ++i) {
                pList_EndingParticles.At(i).Draw();
            }

            pSprite_Symbol.Draw();
            pSprite_Multiplier.Draw();

            for (int i = 0; i < pList_MovingParticles.Size(); ++i) {
                pList_MovingParticles.At(i).Draw();
            }
        }

        /// <summary>
        /// Applies only to later calls; actions already queued on the sprites keep running.
        /// </summary>
        public void SetInstaSpinning(bool bInstaSpinning) {
            bInstaSpinsEnabled = bInstaSpinning;
        }
    }
}
