/*
 * Runs a wheel bonus round as a per-frame state machine kept in iBonusSubstate, and draws its own
 * sprites, sounds and two wheels. The owner calls InitWheelBonus to start a round, then calls
 * Update, UpdateWheelBonus and Draw each frame. It reads bShouldEndBonus, bShouldStartChanceBonus,
 * bShouldStartCChestBonus and BonusShouldEndBecauseOfCancelButton to learn what follows. A spin
 * takes its stop from the math model before the wheel moves, and the landed value is either a
 * multiplier on the money earned at trigger, a switch to the second wheel, or a hand-off to a card
 * minigame whose result comes back through SetMultiplierFromPickem. Most waits are timed by
 * queuing actions on pSprite_Dummy and polling ActionsComplete.
 */
using RENNOTIA.Applications.Dash;
using System;
using System.Diagnostics;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
    /// <summary>
    /// The constructor creates every sprite field once, at fade level 0, and later rounds reuse
    /// them. A round only changes fades, tiles, text and positions, so InitWheelBonus has to reset
    /// whatever state an earlier round left behind.
    /// </summary>
    public class MonopolyWheelBonus
    {
        protected MonopolyCoolNightsAssetMap pAssetMap_MCN;

        protected HydraBaseAssetMap pAssetMap_Base;

        protected MonopolyCoolNightsCelebrations pSlotCelebrationManager;

        /// <summary>
        /// When true, every queued fade, sound and animation guarded by this flag is skipped, and
        /// substate 0 spins on its own. Both wheels also get the flag through SetInstaSpinsEnabled.
        /// </summary>
        public bool bInstaSpinsEnabled;

        /// <summary>
        /// Not drawn. It carries queued sound plays and fade-outs, so sounds are scheduled on the
        /// same millisecond clock as the sprite fades.
        /// </summary>
        protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();

        /// <summary>
        /// Not drawn. Its queue of dummy actions is the timer that UpdateWheelBonus polls with
        /// ActionsComplete before it moves between most substates.
        /// </summary>
        protected PhantomSprite pSprite_Dummy = new PhantomSprite();

        protected PhantomSprite pSprite_CurrentWheelBackground = new PhantomSprite();

        protected PhantomSprite pSprite_CurrentMinigameBackground = new PhantomSprite();

        protected PhantomSprite pSprite_WheelBonus_OrigBG = new PhantomSprite();

        /// <summary>
        /// Transition image for the intro. Draw paints it after the wheel and meters, so it covers
        /// them while faded in.
        /// </summary>
        protected PhantomSprite pSprite_WheelBonusTrans = new PhantomSprite();

        protected PhantomSprite pSprite_WheelBase = new PhantomSprite();

        protected PhantomSprite pSprite_WheelTwo = new PhantomSprite();

        protected PhantomSprite pSprite_MrMonopoly = new PhantomSprite();

        protected PhantomSprite pSprite_TouchMrM = new PhantomSprite();

        protected PhantomSprite pSprite_LeftBonusMeter = new PhantomSprite();

        protected PhantomSprite pSprite_RightBonusMeter = new PhantomSprite();

        protected PhantomSprite pSprite_BonusCredits = new PhantomSprite();

        protected PhantomSprite pSprite_BonusMeterStars = new PhantomSprite();

        protected PhantomSprite pSprite_StarSilverText = new PhantomSprite();

        protected PhantomSprite pSprite_StarGoldText = new PhantomSprite();

        protected PhantomSprite pSprite_WheelPointer = new PhantomSprite();

        /// <summary>
        /// Blinked three times by FlashWheelBlinker when a spin stops.
        /// </summary>
        protected PhantomSprite pSprite_WheelBlink = new PhantomSprite();

        protected PhantomSprite pSprite_WheelShadow = new PhantomSprite();

        protected PhantomSprite pSprite_SpinMeter = new PhantomSprite();

        protected PhantomSprite pSprite_SpinMeterBills = new PhantomSprite();

        protected PhantomSprite pSprite_SpinMeterText = new PhantomSprite();

        /// <summary>
        /// A white box scaled up in the constructor and drawn last. It covers the screen while
        /// substates 4 and 5 swap to the second wheel.
        /// </summary>
        protected PhantomSprite pSprite_WhiteFlash = new PhantomSprite();

        protected PhantomSprite pSprite_CancelButton = new PhantomSprite();

        protected PhantomSprite pSprite_CardSparkle = new PhantomSprite();

        /// <summary>
        /// Shows tile 0 for a landed value of -1 and tile 2 for -3, through PlayCardSparkle.
        /// </summary>
        protected PhantomSprite pSprite_Cards = new PhantomSprite();

        /// <summary>
        /// Its tile is chosen by the tally flags in substate 3: 2 for the orange layout, 0 for
        /// brown, 1 for blue.
        /// </summary>
        protected PhantomSprite pSprite_TallyBG = new PhantomSprite();

        protected PhantomSprite pSprite_TallyBill = new PhantomSprite();

        protected PhantomSprite pSprite_TallyMultipliers = new PhantomSprite();

        protected PhantomSprite pSprite_TallyBigText = new PhantomSprite();

        protected PhantomSprite pSprite_TallyDog = new PhantomSprite();

        /// <summary>
        /// Animating dog used on the second wheel. It is started and stopped as a whole instead of
        /// by tile ranges.
        /// </summary>
        protected PhantomSprite pSprite_RespinDog = new PhantomSprite();

        protected PhantomSprite pSprite_TallyBillText = new PhantomSprite();

        /// <summary>
        /// Not drawn. DoSpinWheel queues one short action on it, and Update starts the wheel once
        /// that action completes while bPrepareToSpinWheel is set.
        /// </summary>
        protected PhantomSprite pSprite_WheelSpinTimer = new PhantomSprite();

        /// <summary>
        /// True for the first wheel. Substate 4 sets it false to move to pWheel_Two. It also
        /// decides whether cancel is offered, which wheel table FigureOutWhichTallyScreenToUse
        /// applies, and whether SpinWheel fades the respin loop.
        /// </summary>
        protected bool bUseBaseWheel = true;

        /// <summary>
        /// Value of the wedge the current spin lands on, or the multiplier set by
        /// SetMultiplierFromPickem. Substate 2 treats -1, -2 and -3 as special wedges and any other
        /// value as a multiplier. It starts at -10 before any spin.
        /// </summary>
        protected int iCurrentWheelMultiValue = -10;

        /// <summary>
        /// Wedge ID the wheel is told to stop on. It is chosen in DoSpinWheel and used by
        /// ActuallySpinWheel.
        /// </summary>
        protected int iCurrentWheelStop = -10;

        public int iCurrentCheatedWheelValue = -10;

        /// <summary>
        /// DoSpinWheel uses this wedge ID instead of the math model's stop for one spin while
        /// bCheatCurrentSpin is set.
        /// </summary>
        public int iCurrentCheatedWheelStop = -10;

        /// <summary>
        /// Declared as PhantomMathModel but cast to MonopolyCoolNightsMathClass at each use. The
        /// constructor stores an instance of that class here.
        /// </summary>
        public PhantomMathModel mathModel;

        /// <summary>
        /// Last bet per line taken from a DASH_INFO event. It multiplies the star amounts, and a
        /// value of 100 or more sets the second argument passed to the money formatter.
        /// </summary>
        protected long m_iBetPerLine;

        protected bool m_bShowAsCash;

        /// <summary>
        /// Points at pWheel_Base or pWheel_Two and is set only by SetCurrentWheelGraphics. Spins,
        /// drawing, Randomize and wedge value lookups all go through it.
        /// </summary>
        protected HydraWheel pWheel_Current;

        protected HydraWheel pWheel_Base;

        protected HydraWheel pWheel_Two;

        protected PhantomSprite pSprite_CreditText;

        protected HydraPhantomButton pButton_TouchToSpin;

        protected HydraPhantomButton pButton_Cancel;

        /// <summary>
        /// Each of these hands out indices into one of the speech sample arrays played below.
        /// </summary>
        protected RandomWithoutRepeat RWOR_SpinThatWheel;

        protected RandomWithoutRepeat RWOR_CancelSpeech;

        protected RandomWithoutRepeat RWOR_MRMSpins;

        protected RandomWithoutRepeat RWOR_WheelTally;

        protected RandomWithoutRepeat RWOR_SpinStarts;

        /// <summary>
        /// Money earned at trigger, in the pennies the formatter expects. Every multiplier is
        /// applied to it to give iFinalBonusWinAmount.
        /// </summary>
        protected long iMonopolyMoneyEarned;

        /// <summary>
        /// 0 waits for a spin, 1 spins, 2 acts on the landed value, 3 builds the tally, 4 and 5
        /// swap to the second wheel, and 6 waits to end. InitWheelBonus resets it to 0.
        /// </summary>
        public int iBonusSubstate;

        /// <summary>
        /// Raised in substate 6 once the tally or cancel wait is over. Only InitWheelBonus clears
        /// it.
        /// </summary>
        public bool bShouldEndBonus;

        public long iFinalBonusWinAmount;

        /// <summary>
        /// One-shot flag: DoSpinWheel clears it after one spin with iCurrentCheatedWheelStop.
        /// </summary>
        public bool bCheatCurrentSpin;

        /// <summary>
        /// Raised in substate 2 for value -3 (chance) or -2 (chest). After that, substate 2 does
        /// nothing until SetMultiplierFromPickem or InitWheelBonus changes the state.
        /// </summary>
        public bool bShouldStartChanceBonus;

        public bool bShouldStartCChestBonus;

        /// <summary>
        /// Set by DoSpinWheel and cleared by Update when the spin timer runs out. Substate 1
        /// ignores IsStopped while it is set, because the wheel is still at rest before it starts
        /// turning.
        /// </summary>
        public bool bPrepareToSpinWheel;

        /// <summary>
        /// Set only by SetAppropriateTallyScreenBool and read by FigureOutWhichTallyScreenToUse.
        /// InitWheelBonus does not reset them.
        /// </summary>
        protected bool bChanceTally;

        protected bool bChestTally;

        /// <summary>
        /// Splits the -1 and -3 cases over two passes of substate 2. The first pass starts the card
        /// sparkle; the second runs once pSprite_Dummy has finished it.
        /// </summary>
        protected bool bWatingOnSparkle;

        /// <summary>
        /// Each case of FigureOutWhichTallyScreenToUse sets exactly one of these three. A value
        /// with no case keeps whatever the previous tally set.
        /// </summary>
        protected bool bOrangeTally;

        protected bool bBlueTally;

        protected bool bBrownTally;

        protected bool bEndBonusBecauseOfCancel;

        /// <summary>
        /// Registers for DASH_INFO and INSERT_MONEY events, builds both wheels and selects the base
        /// one, then creates every sprite hidden at fade level 0, and builds the buttons last.
        /// mathModel must be stored before InitWheels, which reads the wheel tables from it.
        /// InitWheels must run before SetCurrentWheelGraphics, or a null wheel would be selected.
        /// </summary>
        public MonopolyWheelBonus(MonopolyCoolNightsAssetMap assetMap, HydraBaseAssetMap assetMap_Base, MonopolyCoolNightsCelebrations slotCelebrationManager, bool bInstaSpins, MonopolyCoolNightsMathClass mathModelMonopoly)
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, new SlotEventDispatcher.EventHandler(HandleDashUpdate));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSERT_MONEY, new SlotEventDispatcher.EventHandler(HandleInsertMoneyUpdate));
            this.pAssetMap_MCN = assetMap;
            this.pAssetMap_Base = assetMap_Base;
            this.pSlotCelebrationManager = slotCelebrationManager;
            this.bInstaSpinsEnabled = bInstaSpins;
            this.mathModel = mathModelMonopoly;
            this.iBonusSubstate = 0;
            this.InitWheels();
            this.SetCurrentWheelGraphics(this.bUseBaseWheel);
            this.RWOR_SpinThatWheel = new RandomWithoutRepeat(0, 4);
            this.RWOR_CancelSpeech = new RandomWithoutRepeat(0, 2);
            this.RWOR_MRMSpins = new RandomWithoutRepeat(0, 2);
            this.RWOR_WheelTally = new RandomWithoutRepeat(0, 2);
            this.RWOR_SpinStarts = new RandomWithoutRepeat(0, 3);
            // The transition, the original background and the white flash are all centred on
            // midpoint 52.
            this.pSprite_WheelBonusTrans.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_WheelBonusTransition);
            this.pSprite_WheelBonusTrans.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(52));
            this.pSprite_WheelBonusTrans.SetFadeLevel(0f);
            this.pSprite_WheelBonus_OrigBG.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_WheelBonusBG);
            this.pSprite_WheelBonus_OrigBG.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(52));
            this.pSprite_WheelBonus_OrigBG.SetFadeLevel(0f);
            this.pSprite_CreditText = new PhantomSprite();
            // Starts empty; InitWheelBonus fills it. SetDrawWithinWidth keeps the text inside the
            // width of rect 128.
            this.pSprite_CreditText.CreateFromText(string.Empty, this.pAssetMap_MCN.pFont_WheelBonusMeterFont);
            this.pSprite_CreditText.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(128));
            this.pSprite_CreditText.SetDrawWithinWidth(this.pAssetMap_MCN.coordLoader_MCN.GetRect(128).w);
            this.pSprite_CreditText.SetScale(1.25f);
            this.pSprite_CreditText.SetFadeLevel(0f);
            this.pSprite_MrMonopoly.CreateFromTileMap(this.pAssetMap_MCN.pTileMap_MrMonopoly);
            this.pSprite_MrMonopoly.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(56));
            this.pSprite_MrMonopoly.SetFadeLevel(0f);
            this.pSprite_TouchMrM.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_TouchMrM);
            this.pSprite_TouchMrM.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(62));
            this.pSprite_TouchMrM.SetFadeLevel(0f);
            this.pSprite_LeftBonusMeter.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_LeftWheelBonusMeter);
            this.pSprite_LeftBonusMeter.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(126));
            this.pSprite_LeftBonusMeter.SetFadeLevel(0f);
            this.pSprite_RightBonusMeter.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_RightWheelBonusMeter);
            this.pSprite_RightBonusMeter.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(127));
            this.pSprite_RightBonusMeter.SetFadeLevel(0f);
            this.pSprite_BonusCredits.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_BonusCredits);
            this.pSprite_BonusCredits.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(129));
            this.pSprite_BonusCredits.SetFadeLevel(0f);
            this.pSprite_BonusMeterStars.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_BonusMeterStars);
            this.pSprite_BonusMeterStars.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(130));
            this.pSprite_BonusMeterStars.SetFadeLevel(0f);
            this.pSprite_WheelPointer.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_WheelPointer);
            this.pSprite_WheelPointer.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(54));
            this.pSprite_WheelPointer.SetFadeLevel(0f);
            this.pSprite_WheelBlink.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_WheelBlink);
            this.pSprite_WheelBlink.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(55));
            this.pSprite_WheelBlink.SetFadeLevel(0f);
            this.pSprite_WheelShadow.SetFadeLevel(0f);
            this.pSprite_SpinMeter.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_SpinMeter);
            this.pSprite_SpinMeter.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(57));
            this.pSprite_SpinMeter.SetFadeLevel(0f);
            this.pSprite_SpinMeterBills.CreateFromTileMap(this.pAssetMap_MCN.pTileMap_SpinMeterBills);
            this.pSprite_SpinMeterBills.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(58));
            this.pSprite_SpinMeterBills.SetFadeLevel(0f);
            this.pSprite_SpinMeterBills.SetCurrentTile(0);
            this.pSprite_SpinMeterText.CreateFromText(string.Empty, this.pAssetMap_MCN.pFont_SpinMeterBillFont);
            this.pSprite_SpinMeterText.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(60));
            this.pSprite_SpinMeterText.SetDrawWithinWidth(this.pAssetMap_MCN.coordLoader_MCN.GetRect(60).w);
            this.pSprite_SpinMeterText.SetFadeLevel(0f);
            this.pSprite_SpinMeterText.SetScale(0.75f);
            this.pSprite_TallyBG.CreateFromTileMap(this.pAssetMap_MCN.pTileMap_TallyScreens);
            this.pSprite_TallyBG.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(20));
            this.pSprite_TallyBG.SetFadeLevel(0f);
            // Starts on tile 2, the same tile substate 3 uses for the orange layout.
            this.pSprite_TallyBG.SetCurrentTile(2);
            this.pSprite_TallyBill.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_TallyBill);
            this.pSprite_TallyBill.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(23));
            this.pSprite_TallyBill.SetFadeLevel(0f);
            this.pSprite_TallyMultipliers.CreateFromTileMap(this.pAssetMap_MCN.pTileMap_TallyMultipliers);
            this.pSprite_TallyMultipliers.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(22));
            this.pSprite_TallyMultipliers.SetFadeLevel(0f);
            this.pSprite_TallyMultipliers.SetCurrentTile(0);
            this.pSprite_TallyDog.CreateFromTileMap(this.pAssetMap_MCN.pTileMap_Dog);
            this.pSprite_TallyDog.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(26));
            this.pSprite_TallyDog.SetFadeLevel(0f);
            this.pSprite_RespinDog.CreateFromAnimatingTileMap(this.pAssetMap_MCN.pAnimTileMap_Dog);
            this.pSprite_RespinDog.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(133));
            this.pSprite_RespinDog.SetFadeLevel(0f);
            this.pSprite_TallyBigText.CreateFromText(string.Empty, this.pAssetMap_MCN.pFont_FSTallyFont);
            this.pSprite_TallyBigText.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(33));
            this.pSprite_TallyBigText.SetScale(1f);
            this.pSprite_TallyBigText.SetDrawWithinWidth(this.pAssetMap_MCN.coordLoader_MCN.GetRect(33).w);
            this.pSprite_TallyBigText.SetFadeLevel(0f);
            this.pSprite_TallyBillText.CreateFromText(string.Empty, this.pAssetMap_MCN.pFont_BonusTallyBillFont);
            this.pSprite_TallyBillText.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(24));
            this.pSprite_TallyBillText.SetDrawWithinWidth(this.pAssetMap_MCN.coordLoader_MCN.GetRect(24).w);
            this.pSprite_TallyBillText.SetFadeLevel(0f);
            this.pSprite_WhiteFlash.CreateFromPhantomTexture(this.pAssetMap_Base.pTexture_whiteBox);
            this.pSprite_WhiteFlash.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(52));
            this.pSprite_WhiteFlash.SetScale(20f);
            this.pSprite_WhiteFlash.SetFadeLevel(0f);
            this.pSprite_CancelButton.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_Cancel);
            // Placed at the centre of the named CancelButton rect, which also gives the cancel
            // button its hit area in InitButtons.
            this.pSprite_CancelButton.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetRect("CancelButton").Center());
            this.pSprite_CancelButton.SetFadeLevel(0f);
            this.pSprite_StarSilverText.CreateFromText(string.Empty, this.pAssetMap_MCN.pFont_BonusMinorStarFont);
            this.pSprite_StarSilverText.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(131));
            this.pSprite_StarSilverText.SetDrawWithinWidth(this.pAssetMap_MCN.coordLoader_MCN.GetRect(28).w);
            this.pSprite_StarSilverText.SetFadeLevel(0f);
            this.pSprite_StarGoldText.CreateFromText(string.Empty, this.pAssetMap_MCN.pFont_BonusMajorStarFont);
            this.pSprite_StarGoldText.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(132));
            this.pSprite_StarGoldText.SetDrawWithinWidth(this.pAssetMap_MCN.coordLoader_MCN.GetRect(30).w);
            this.pSprite_StarGoldText.SetFadeLevel(0f);
            this.pSprite_CardSparkle.CreateFromTileMap(this.pAssetMap_MCN.pTileMap_BonusCardSparkle);
            this.pSprite_CardSparkle.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(65));
            this.pSprite_CardSparkle.SetFadeLevel(0f);
            this.pSprite_Cards.CreateFromTileMap(this.pAssetMap_MCN.pTileMap_BonusCards);
            this.pSprite_Cards.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(63));
            this.pSprite_Cards.SetFadeLevel(0f);
            // Called last, after every sprite exists.
            this.InitButtons();
        }

        /// <summary>
        /// Overridable. Builds both buttons disabled; substate 0 enables them. Touch-to-spin covers
        /// rect 56, where pSprite_MrMonopoly sits, and calls SpinWheel. Cancel covers the named
        /// CancelButton rect and calls Handle_CancelButton.
        /// </summary>
        public virtual void InitButtons()
        {
            this.pButton_TouchToSpin = new HydraPhantomButton(this.pAssetMap_MCN.coordLoader_MCN.GetRect(56), this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(56), null, null, null, null);
            this.pButton_TouchToSpin.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(56));
            this.pButton_TouchToSpin.SetEventSounds(null, null, null);
            this.pButton_TouchToSpin.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.SpinWheel);
            this.pButton_TouchToSpin.SetEnabled(false);
            this.pButton_Cancel = new HydraPhantomButton(this.pAssetMap_MCN.coordLoader_MCN.GetRect("CancelButton"), this.pAssetMap_MCN.coordLoader_MCN.GetRect("CancelButton").Center(), null, null, null, null);
            this.pButton_Cancel.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.Handle_CancelButton);
            this.pButton_Cancel.SetEnabled(false);
        }

        /// <summary>
        /// Starts a round. Stores the trigger money, fills the credit text, queues the intro unless
        /// insta spins are on, and resets the flags and substate an earlier round may have left
        /// set. Call it before UpdateWheelBonus in each round.
        /// </summary>
        public void InitWheelBonus(long monopolyMoneyEarnedOnTrigger, long totalCredits)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            this.iMonopolyMoneyEarned = monopolyMoneyEarnedOnTrigger;
            // Moved back here because substate 3 moves this sprite to midpoint 21 for the tally.
            this.pSprite_MrMonopoly.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(56));
            // Formats totalCredits as abbreviated money. The second argument is true once the bet
            // per line reaches 100.
            this.pSprite_CreditText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(totalCredits, this.m_iBetPerLine >= 100L, true, 1));
            if (!this.bInstaSpinsEnabled)
            {
                this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_MBMW_ACTIVATED_LIVE_Mix2, true);
                // Timeline from time T: the transition fades in over 800 ms and the intro speech
                // starts at T+250. At T+800 every wheel asset pops in under the fully faded-in
                // transition. At T+2500 the transition fades out over 250 ms while
                // pSprite_MrMonopoly plays tiles 0 to 7.
                this.pSprite_WheelBonusTrans.QueueFade(fTime, 0f, 1f, 800f);
                this.pSprite_SoundDummy.QueuePlaySound(fTime + 250f, this.pAssetMap_MCN.pSamples_SPIN_THAT_WHEEL[this.RWOR_SpinThatWheel.GetNextIndex()], false);
                this.pWheel_Current.GetControlSprite().QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_WheelBonus_OrigBG.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_WheelBase.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_TouchMrM.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_MrMonopoly.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_LeftBonusMeter.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_RightBonusMeter.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_CreditText.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_BonusCredits.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_BonusMeterStars.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_WheelPointer.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_WheelShadow.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_SpinMeter.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_SpinMeterBills.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_SpinMeterText.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_CancelButton.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_StarSilverText.QueueFade(fTime + 800f, 0f, 1f, 10f);
                this.pSprite_StarGoldText.QueueFade(fTime + 800f, 0f, 1f, 10f);
                // Advancing fTime here makes the closing pSprite_Dummy action start at T+2500, so
                // substate 0 enables the buttons only after the intro. With insta spins, fTime
                // stays at T.
                fTime += 2500f;
                this.pSprite_WheelBonusTrans.QueueFade(fTime, 1f, 0f, 250f);
                this.pSprite_MrMonopoly.QueueTileMapAnimation(fTime, 0, 7, 16f);
            }
            this.bShouldEndBonus = false;
            // Every round starts on the base wheel, even if the last one ended on pWheel_Two.
            this.bUseBaseWheel = true;
            this.SetCurrentWheelGraphics(this.bUseBaseWheel);
            this.bShouldStartCChestBonus = false;
            this.bShouldStartChanceBonus = false;
            this.bEndBonusBecauseOfCancel = false;
            // Called after pWheel_Current is selected again, so the base wheel is the one
            // randomized.
            this.pWheel_Current.Randomize();
            this.iBonusSubstate = 0;
            // Substate 0 waits for this 1 ms action before it enables the buttons.
            this.pSprite_Dummy.QueueDummyAction(fTime, 1f);
        }

        /// <summary>
        /// Called once per frame. Each branch handles one value of iBonusSubstate, and most wait
        /// for pSprite_Dummy to finish what an earlier branch queued. Only one branch runs per
        /// call, so a new substate takes effect on the next frame.
        /// </summary>
        public void UpdateWheelBonus()
        {
            if (this.iBonusSubstate == 0)
            {
                // With insta spins, the spin starts on the first pass. SpinWheel moves the state
                // to 1, so it is not repeated on later frames.
                if (this.bInstaSpinsEnabled)
                {
                    ButtonEvent e = new ButtonEvent();
                    this.SpinWheel(e);
                }
                else if (this.pSprite_Dummy.ActionsComplete())
                {
                    this.pButton_TouchToSpin.SetEnabled(true);
                    // Re-enabled on each pass. Cancel is offered only while bUseBaseWheel is true,
                    // so the spin on pWheel_Two cannot be cancelled.
                    this.pButton_Cancel.SetEnabled(this.bUseBaseWheel);
                }
            }
            else if (this.iBonusSubstate == 1)
            {
                // The bPrepareToSpinWheel check keeps this from firing during the delay before
                // ActuallySpinWheel, while the wheel is still at rest.
                if (this.pWheel_Current.IsStopped() && !this.bPrepareToSpinWheel)
                {
                    this.iBonusSubstate = 2;
                    float fTime = PhantomUtil.PhantomGetTimeMS();
                    // A 200 landing broadcasts a special slot event with ID 2 and increment 1.
                    if (this.iCurrentWheelMultiValue == 200)
                    {
                        UnityEngine.Debug.Log("Achievement #25, Hit 200X on the Super Monopoly Money Wheel. ID = 2; Inc = 1");
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(2, 1));
                    }
                    this.FlashWheelBlinker(fTime);
                    if (!this.bInstaSpinsEnabled)
                    {
                        // Stops the spin loops started in SpinWheel, then holds 1500 ms before
                        // substate 2 reads the result.
                        this.pSprite_SoundDummy.QueueFadeOutSound(fTime, 500f, this.pAssetMap_MCN.pSample_MBMW_SPIN_LONGER_THAN_65_SEC, false);
                        this.pSprite_SoundDummy.QueueFadeOutSound(fTime, 500f, this.pAssetMap_MCN.pSample_HP_RATCHET_EVEN, false);
                        this.pSprite_SoundDummy.QueueFadeOutSound(fTime, 500f, this.pAssetMap_MCN.pSample_HP_ROULETTE_WHEEL_EVEN, false);
                        this.pSprite_SoundDummy.QueueFadeOutSound(fTime, 500f, this.pAssetMap_MCN.pSample_BEEP_5, false);
                        this.pSprite_Dummy.QueueDummyAction(fTime, 1500f);
                    }
                }
            }
            else if (this.iBonusSubstate == 2)
            {
                if (this.pSprite_Dummy.ActionsComplete())
                {
                    float fTime = PhantomUtil.PhantomGetTimeMS();
                    // Once either minigame flag is raised, this branch stays idle until
                    // SetMultiplierFromPickem or InitWheelBonus changes the state.
                    if (!this.bShouldStartChanceBonus && !this.bShouldStartCChestBonus)
                    {
                        // Value -1 shows card tile 0, then moves to substate 4, which swaps in
                        // pWheel_Two. The 1000 ms hold is queued only when insta spins are off.
                        if (this.iCurrentWheelMultiValue == -1)
                        {
                            if (!this.bWatingOnSparkle)
                            {
                                this.bWatingOnSparkle = true;
                                // PlayCardSparkle queues the end of its effect on pSprite_Dummy,
                                // so the else branch runs only after the sparkle has finished,
                                // even with insta spins.
                                this.PlayCardSparkle(0);
                            }
                            else if (this.bWatingOnSparkle)
                            {
                                this.bWatingOnSparkle = false;
                                this.iBonusSubstate = 4;
                                if (!this.bInstaSpinsEnabled)
                                {
                                    this.pSprite_Dummy.QueueDummyAction(fTime, 1000f);
                                }
                            }
                        }
                        else if (this.iCurrentWheelMultiValue == -2)
                        {
                            // Value -2 raises the chest minigame flag at once, with no card
                            // sparkle.
                            this.bShouldStartCChestBonus = true;
                        }
                        else if (this.iCurrentWheelMultiValue == -3)
                        {
                            // Value -3 shows card tile 2, waits for the sparkle, then raises the
                            // chance minigame flag.
                            if (!this.bWatingOnSparkle)
                            {
                                this.bWatingOnSparkle = true;
                                this.PlayCardSparkle(2);
                            }
                            else if (this.bWatingOnSparkle)
                            {
                                this.bWatingOnSparkle = false;
                                this.bShouldStartChanceBonus = true;
                            }
                        }
                        else
                        {
                            // Any other value is a multiplier on the trigger money. For example, a
                            // wedge of 25 with 4000 earned gives 100000.
                            this.iFinalBonusWinAmount = (long)this.iCurrentWheelMultiValue * this.iMonopolyMoneyEarned;
                            this.iBonusSubstate = 3;
                        }
                    }
                }
            }
            else if (this.iBonusSubstate == 3)
            {
                // One-shot pass: sets up the whole tally and moves straight to substate 6.
                // Substate 6 waits on the pSprite_Dummy action queued 6000 ms ahead; with insta
                // spins no wait is queued, so the round ends on the next pass.
                float fTime = PhantomUtil.PhantomGetTimeMS();
                this.FadeOutWheelAssetsForRegularTally();
                // Moves pSprite_MrMonopoly to the tally position; InitWheelBonus moves it back.
                this.pSprite_MrMonopoly.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(21));
                this.pSprite_TallyBillText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.iMonopolyMoneyEarned, this.m_iBetPerLine >= 100L, true, 1));
                // A multiplier missing from SetTallyMultiplierTile's table yields tile -1.
                this.pSprite_TallyMultipliers.SetCurrentTile(this.SetTallyMultiplierTile(this.iCurrentWheelMultiValue));
                this.pSprite_TallyBigText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.iFinalBonusWinAmount, this.m_iBetPerLine >= 100L, true, 1));
                if (!this.bInstaSpinsEnabled)
                {
                    this.pSprite_TallyBG.QueueFade(fTime, 0f, 1f, 100f);
                    this.pSprite_TallyBill.QueueFade(fTime, 0f, 1f, 100f);
                    this.pSprite_TallyMultipliers.QueueFade(fTime, 0f, 1f, 100f);
                    this.pSprite_TallyBigText.QueueFade(fTime, 0f, 1f, 100f);
                    this.pSprite_TallyBillText.QueueFade(fTime, 0f, 1f, 100f);
                    this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSamples_WheelTallySpeech[this.RWOR_WheelTally.GetNextIndex()], false);
                }
                // Runs even with insta spins, so the three tally flags stay current.
                this.FigureOutWhichTallyScreenToUse();
                if (!this.bInstaSpinsEnabled)
                {
                    // Resets the respin dog, which substate 5 may have started for the second
                    // wheel.
                    this.pSprite_RespinDog.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(133));
                    this.pSprite_RespinDog.SetFadeLevel(0f);
                    this.pSprite_RespinDog.QueueStopAnimation(fTime);
                    this.pButton_TouchToSpin.SetEnabled(false);
                    // The orange layout keeps pSprite_MrMonopoly and adds the dog. Brown hides
                    // pSprite_MrMonopoly and shows no dog. Blue shows the dog without
                    // pSprite_MrMonopoly.
                    if (this.bOrangeTally && !this.bBlueTally && !this.bBrownTally)
                    {
                        this.pSprite_TallyBG.SetCurrentTile(2);
                        this.pSprite_TallyDog.ClearActionsQueue();
                        this.pSprite_TallyDog.QueueFade(fTime, 0f, 1f, 100f);
                        this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_DOG_BARK_1, false);
                    }
                    else if (!this.bOrangeTally && !this.bBlueTally && this.bBrownTally)
                    {
                        this.pSprite_TallyBG.SetCurrentTile(0);
                        this.pSprite_TallyDog.ClearActionsQueue();
                        this.pSprite_MrMonopoly.ClearActionsQueue();
                        this.pSprite_MrMonopoly.SetFadeLevel(0f);
                    }
                    else if (!this.bOrangeTally && this.bBlueTally && !this.bBrownTally)
                    {
                        this.pSprite_TallyBG.SetCurrentTile(1);
                        this.pSprite_TallyDog.ClearActionsQueue();
                        this.pSprite_TallyDog.QueueFade(fTime, 0f, 1f, 100f);
                        this.pSprite_MrMonopoly.ClearActionsQueue();
                        this.pSprite_MrMonopoly.SetFadeLevel(0f);
                        this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_DOG_BARK_1, false);
                    }
                    // Both animations are queued in every layout; a sprite left at fade level 0
                    // above plays unseen.
                    this.pSprite_TallyDog.QueueTileMapAnimation(fTime, 0, 40, 16f, 4, 27, 14, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
                    this.pSprite_MrMonopoly.QueueTileMapAnimation(fTime, 22, 59, 16f);
                    // The tally stays up for 6000 ms before it fades out.
                    fTime += 6000f;
                    this.pSprite_TallyBG.QueueFade(fTime, 1f, 0f, 100f);
                    this.pSprite_TallyBill.QueueFade(fTime, 1f, 0f, 100f);
                    this.pSprite_TallyMultipliers.QueueFade(fTime, 1f, 0f, 100f);
                    // Only layouts that faded in the dog or kept pSprite_MrMonopoly fade them back
                    // out. The orange layout clears pSprite_MrMonopoly's queue before queuing its
                    // fade.
                    if (this.bOrangeTally && !this.bBlueTally && !this.bBrownTally)
                    {
                        this.pSprite_TallyDog.QueueFade(fTime, 1f, 0f, 100f);
                        this.pSprite_MrMonopoly.ClearActionsQueue();
                        this.pSprite_MrMonopoly.QueueFade(fTime, 1f, 0f, 100f);
                    }
                    else if (!this.bOrangeTally && this.bBlueTally && !this.bBrownTally)
                    {
                        this.pSprite_TallyDog.QueueFade(fTime, 1f, 0f, 100f);
                    }
                    this.pSprite_TallyBigText.QueueFade(fTime, 1f, 0f, 100f);
                    this.pSprite_TallyBillText.QueueFade(fTime, 1f, 0f, 100f);
                    // Substate 6 waits on this 10 ms action, so bShouldEndBonus is raised about
                    // 6010 ms after the tally appears.
                    this.pSprite_Dummy.QueueDummyAction(fTime, 10f);
                }
                this.iBonusSubstate = 6;
            }
            else if (this.iBonusSubstate == 6)
            {
                // Reached from the tally and directly from Handle_CancelButton.
                if (this.pSprite_Dummy.ActionsComplete())
                {
                    this.bShouldEndBonus = true;
                }
            }
            else if (this.iBonusSubstate == 4 && this.pSprite_Dummy.ActionsComplete())
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                // Cleared here; the wheel object itself is swapped in substate 5, while the white
                // flash covers the screen.
                this.bUseBaseWheel = false;
                if (!this.bInstaSpinsEnabled)
                {
                    // The flash fades in over 250 ms and the dummy waits the same 250 ms, so the
                    // swap in substate 5 happens with the screen covered.
                    this.pSprite_WhiteFlash.QueueFade(fTime, 0f, 1f, 250f);
                    this.pSprite_Dummy.QueueDummyAction(fTime, 250f);
                }
                this.iBonusSubstate = 5;
            }
            else if (this.iBonusSubstate == 5 && this.pSprite_Dummy.ActionsComplete())
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                // Selects pWheel_Two, because bUseBaseWheel was cleared in substate 4.
                this.SetCurrentWheelGraphics(this.bUseBaseWheel);
                if (!this.bInstaSpinsEnabled)
                {
                    // Shows pWheel_Two and fades the flash out. Starts the respin loop that
                    // SpinWheel fades when the second spin begins, and plays the tally dog from
                    // the respin position.
                    this.pWheel_Current.GetControlSprite().QueueFade(fTime, 0f, 1f, 10f);
                    this.pSprite_WhiteFlash.QueueFade(fTime, 1f, 0f, 250f);
                    this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_GO_2X_RESPIN_LOOP_LIVE, true);
                    this.pSprite_TallyDog.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(133));
                    this.pSprite_TallyDog.QueueFade(fTime + 250f, 0f, 1f, 10f);
                    this.pSprite_SoundDummy.QueuePlaySound(fTime + 250f, this.pAssetMap_MCN.pSample_DOG_BARK_1, false);
                    this.pSprite_TallyDog.QueueTileMapAnimation(fTime + 250f, 0, 40, 16f);
                    // At 2562.5 ms after the swap, the tally dog hands over to the animating
                    // respin dog. 10 ms later the tally dog moves back to its tally position 26.
                    fTime += 2562.5f;
                    this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_en_US_WHEEL_2X_SPIN_COMBO_1a, false);
                    this.pSprite_TallyDog.QueueFade(fTime, 1f, 0f, 10f);
                    this.pSprite_RespinDog.QueueFade(fTime, 0f, 1f, 10f);
                    this.pSprite_RespinDog.QueueStartAnimation(fTime);
                    this.pSprite_TallyDog.QueueMove(fTime + 10f, this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(26), 0f);
                }
                // Goes back to substate 0 to wait for the second spin. No pSprite_Dummy wait is
                // left queued, so the buttons come on at once, and cancel stays off.
                this.pButton_TouchToSpin.SetEnabled(true);
                this.iBonusSubstate = 0;
            }
        }

        /// <summary>
        /// Shows card tile targetFrame under a single pass of the sparkle animation, and queues the
        /// end of the effect on pSprite_Dummy for substate 2 to poll. For a 20-tile sparkle from T:
        /// the sparkle shows at T, the cards fade in from T+250 to T+500, the sparkle hides at
        /// T+1250, the cards fade out from T+2250 to T+2750, and a 1 ms action at T+2750 ends the
        /// wait.
        /// </summary>
        private void PlayCardSparkle(int targetFrame)
        {
            int numberOfTiles = this.pSprite_CardSparkle.GetNumberOfTiles();
            float fTime = PhantomUtil.PhantomGetTimeMS();
            this.pSprite_Cards.SetCurrentTile(targetFrame);
            this.pSprite_CardSparkle.QueueFade(fTime, 0f, 1f, 0f);
            this.pSprite_Cards.QueueFade(fTime + 250f, 0f, 1f, 250f);
            this.pSprite_CardSparkle.QueueTileMapAnimation(fTime, 0, numberOfTiles - 1, 16f);
            // 62.5 ms per tile is 1000 divided by the rate of 16 passed to the animation, so the
            // sparkle hides when its last tile has played.
            fTime += 62.5f * (float)numberOfTiles;
            this.pSprite_CardSparkle.QueueFade(fTime, 1f, 0f, 0f);
            fTime += 1000f;
            this.pSprite_Cards.QueueFade(fTime, 1f, 0f, 500f);
            fTime += 500f;
            this.pSprite_Dummy.QueueDummyAction(fTime, 1f);
        }

        /// <summary>
        /// Maps each of the 15 multipliers the tally can show to its tile in
        /// pSprite_TallyMultipliers, in ascending order: 1 is tile 0 and 200 is tile 14. For
        /// example, 7 gives 5. Any other value, including -1 to -3, gives -1. It only returns the
        /// tile; the caller sets it.
        /// </summary>
        private int SetTallyMultiplierTile(int wheelValue)
        {
            switch (wheelValue)
            {
                case 1:
                    return 0;
                case 2:
                    return 1;
                case 3:
                    return 2;
                case 4:
                    return 3;
                case 5:
                    return 4;
                case 7:
                    return 5;
                case 10:
                    return 6;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 20:
                    return 9;
                case 25:
                    return 10;
                case 30:
                    return 11;
                case 50:
                    return 12;
                case 100:
                    return 13;
                case 200:
                    return 14;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Hides the wheel screen with 10 ms fades; the tally and cancel both use it. The two
        /// wheels fade from their current level, since only one of them is shown; the other sprites
        /// fade from 1. pSprite_MrMonopoly is left alone, because the tally reuses it. Does nothing
        /// with insta spins.
        /// </summary>
        private void FadeOutWheelAssetsForRegularTally()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!this.bInstaSpinsEnabled)
            {
                this.pWheel_Two.GetControlSprite().QueueFade(fTime, this.pWheel_Two.GetControlSprite().GetFadeLevel(), 0f, 10f);
                this.pWheel_Base.GetControlSprite().QueueFade(fTime, this.pWheel_Base.GetControlSprite().GetFadeLevel(), 0f, 10f);
                this.pSprite_WheelBonus_OrigBG.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_TouchMrM.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_RightBonusMeter.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_LeftBonusMeter.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_BonusCredits.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_BonusMeterStars.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_CreditText.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_WheelShadow.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_WheelBlink.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_WheelPointer.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_SpinMeter.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_SpinMeterBills.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_SpinMeterText.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_CancelButton.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_StarSilverText.QueueFade(fTime, 1f, 0f, 10f);
                this.pSprite_StarGoldText.QueueFade(fTime, 1f, 0f, 10f);
            }
        }

        /// <summary>
        /// Splits both wheels into 24 wedges of 15 degrees each, with the same angles and IDs; the
        /// wheels differ only in texture and value table. The first wedge added runs from 352.5 to
        /// 7.5 degrees (367.5 wrapped by GetWedgeEnd) and gets ID 23. Wedge j then runs from 7.5 +
        /// 15j to 22.5 + 15j, so ID 0 covers 7.5–22.5 and ID 22 covers 337.5–352.5. Each value
        /// table must hold at least 24 entries.
        /// </summary>
        private void InitWheels()
        {
            int i = 24;
            float wedgeDegrees = 360f / i;
            float halfWedgeDegrees = wedgeDegrees * 0.5f;
            float wedgeStart = 360f - halfWedgeDegrees;
            float wedgeEnd;
            // false gives the base wheel's table and true the second wheel's, matching the
            // !bUseBaseWheel argument in DoSpinWheel.
            int[] wheelValues = (this.mathModel as MonopolyCoolNightsMathClass).GetWheelValues(false);
            int[] wheelValues2 = (this.mathModel as MonopolyCoolNightsMathClass).GetWheelValues(true);
            this.pSprite_WheelBase.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_WheelBase);
            this.pSprite_WheelBase.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(53));
            this.pSprite_WheelBase.SetFadeLevel(0f);
            this.pSprite_WheelTwo.CreateFromPhantomTexture(this.pAssetMap_MCN.pTexture_WheelTwo);
            this.pSprite_WheelTwo.SetMidPosition(this.pAssetMap_MCN.coordLoader_MCN.GetMidPoint(53));
            this.pSprite_WheelTwo.SetFadeLevel(0f);
            this.pWheel_Base = new HydraWheel();
            this.pWheel_Base.AttachControlSprite(this.pSprite_WheelBase);
            // Both wheels share the stop sound and the insta-spin setting.
            this.pWheel_Base.SetSpinStoppedSound(this.pAssetMap_MCN.pSample_MBMW_SPIN_END);
            this.pWheel_Base.SetInstaSpinsEnabled(this.bInstaSpinsEnabled);
            this.pWheel_Two = new HydraWheel();
            this.pWheel_Two.AttachControlSprite(this.pSprite_WheelTwo);
            this.pWheel_Two.SetSpinStoppedSound(this.pAssetMap_MCN.pSample_MBMW_SPIN_END);
            this.pWheel_Two.SetInstaSpinsEnabled(this.bInstaSpinsEnabled);
            wedgeEnd = this.GetWedgeEnd(wedgeStart, wedgeDegrees);
            this.pWheel_Base.AddWedge(new HydraWheelWedge(wedgeStart, wedgeEnd, i - 1, wheelValues[i - 1]));
            this.pWheel_Two.AddWedge(new HydraWheelWedge(wedgeStart, wedgeEnd, i - 1, wheelValues2[i - 1]));
            wedgeStart = wedgeEnd;
            for (int j = 0; j < i - 1; j++)
            {
                wedgeEnd = this.GetWedgeEnd(wedgeStart, wedgeDegrees);
                this.pWheel_Base.AddWedge(new HydraWheelWedge(wedgeStart, wedgeEnd, j, wheelValues[j]));
                this.pWheel_Two.AddWedge(new HydraWheelWedge(wedgeStart, wedgeEnd, j, wheelValues2[j]));
                wedgeStart = wedgeEnd;
            }
        }

        /// <summary>
        /// Wraps an end past 360 back into range. An end of exactly 360 stays 360, not 0. With
        /// 15-degree wedges starting at 352.5, no end lands on 360.
        /// </summary>
        private float GetWedgeEnd(float fStart, float fWidth)
        {
            float result = fStart + fWidth;
            if (result > 360f)
            {
                result -= 360f;
            }
            return result;
        }

        /// <summary>
        /// Only selects which wheel object is spun, drawn and queried; callers handle the fades.
        /// </summary>
        private void SetCurrentWheelGraphics(bool bUseBase)
        {
            this.pWheel_Current = ((!bUseBase) ? this.pWheel_Two : this.pWheel_Base);
        }

        /// <summary>
        /// Handler for the touch-to-spin button; substate 0 also calls it directly with insta
        /// spins. It disables cancel and picks the stop through DoSpinWheel. It then schedules the
        /// spin sounds from the same moment: the loops at +2400 ms, just before the wheel starts at
        /// +2500, and the spin-start speech at +3000.
        /// </summary>
        private void SpinWheel(ButtonEvent e)
        {
            this.pButton_Cancel.SetEnabled(false);
            this.DoSpinWheel(-1);
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!this.bInstaSpinsEnabled)
            {
                for (int i = 0; i < 5; i++)
                {
                    // Cuts off whichever intro speech is still playing; the loop covers five
                    // entries of pSamples_SPIN_THAT_WHEEL.
                    this.pAssetMap_MCN.pSamples_SPIN_THAT_WHEEL[i].SetFadeOut(100f);
                }
                this.pSprite_SoundDummy.QueuePlaySound(fTime + 3000f, this.pAssetMap_MCN.pSamples_WheelSpinStarts[this.RWOR_SpinStarts.GetNextIndex()], false);
                fTime += 2400f;
                this.pSprite_SoundDummy.QueueFadeOutSound(fTime, 1000f, this.pAssetMap_MCN.pSample_MBMW_ACTIVATED_LIVE_Mix2, false);
                if (!this.bUseBaseWheel)
                {
                    // Fades out the respin loop that substate 5 started for the second wheel.
                    this.pSprite_SoundDummy.QueueFadeOutSound(fTime, 500f, this.pAssetMap_MCN.pSample_GO_2X_RESPIN_LOOP_LIVE, false);
                }
                this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_CROWD_MEDIUM_1, false);
                this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_MBMW_SPIN_LONGER_THAN_65_SEC, false);
                this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_HP_RATCHET_EVEN, true);
                this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_HP_ROULETTE_WHEEL_EVEN, true);
                this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSample_BEEP_5, true);
                this.pSprite_CancelButton.QueueFade(fTime, this.pSprite_CancelButton.GetFadeLevel(), 0f, 250f);
                // Holds pSprite_Dummy until about 4400 ms after the press. The 1500 ms wait queued
                // when the wheel stops goes onto the same sprite.
                this.pSprite_Dummy.QueueDummyAction(fTime, 2000f);
            }
        }

        /// <summary>
        /// Ends the round without a win. Stops the intro sounds, hides the wheel screen and
        /// pSprite_MrMonopoly, disables both buttons and jumps to substate 6. The cancel button is
        /// enabled only after pSprite_Dummy has finished, so substate 6 raises bShouldEndBonus on
        /// the next UpdateWheelBonus. Owners tell this case from a tally through
        /// BonusShouldEndBecauseOfCancelButton.
        /// </summary>
        private void Handle_CancelButton(ButtonEvent be)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            for (int i = 0; i < 5; i++)
            {
                this.pAssetMap_MCN.pSamples_SPIN_THAT_WHEEL[i].SetFadeOut(100f);
            }
            this.pSprite_SoundDummy.QueueFadeOutSound(fTime, 500f, this.pAssetMap_MCN.pSample_MBMW_ACTIVATED_LIVE_Mix2, false);
            this.bEndBonusBecauseOfCancel = true;
            this.pButton_Cancel.SetEnabled(false);
            this.pButton_TouchToSpin.SetEnabled(false);
            this.FadeOutWheelAssetsForRegularTally();
            this.pSprite_MrMonopoly.QueueFade(PhantomUtil.PhantomGetTimeMS(), this.pSprite_MrMonopoly.GetFadeLevel(), 0f, 0f);
            this.iBonusSubstate = 6;
            this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSamples_CancelSpeeches[this.RWOR_CancelSpeech.GetNextIndex()], false);
        }

        public bool BonusShouldEndBecauseOfCancelButton()
        {
            return this.bEndBonusBecauseOfCancel;
        }

        /// <summary>
        /// Queues three 100 ms fade-ins, each followed by a 100 ms fade-out, back to back over 600
        /// ms from fTime. Skipped with insta spins.
        /// </summary>
        private void FlashWheelBlinker(float fTime)
        {
            if (!this.bInstaSpinsEnabled)
            {
                this.pSprite_WheelBlink.QueueFade(fTime, 0f, 1f, 100f);
                this.pSprite_WheelBlink.QueueFade(fTime + 100f, 1f, 0f, 100f);
                this.pSprite_WheelBlink.QueueFade(fTime + 200f, 0f, 1f, 100f);
                this.pSprite_WheelBlink.QueueFade(fTime + 300f, 1f, 0f, 100f);
                this.pSprite_WheelBlink.QueueFade(fTime + 400f, 0f, 1f, 100f);
                this.pSprite_WheelBlink.QueueFade(fTime + 500f, 1f, 0f, 100f);
            }
        }

        /// <summary>
        /// Chooses the landing wedge and arms the delayed spin. Normally the stop comes from the
        /// math model's GetWheelStop. With bCheatCurrentSpin set, it uses iCurrentCheatedWheelStop
        /// once and clears the flag. Either way the value is read from pWheel_Current's wedge with
        /// that ID, so the result is fixed before the wheel moves.
        /// </summary>
        private void DoSpinWheel(int iWheelIndex)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            this.pButton_TouchToSpin.SetEnabled(false);
            int[] wheelValues = (this.mathModel as MonopolyCoolNightsMathClass).GetWheelValues(!this.bUseBaseWheel);
            if (!this.bCheatCurrentSpin)
            {
                int wheelStop = (this.mathModel as MonopolyCoolNightsMathClass).GetWheelStop();
                this.iCurrentWheelStop = wheelStop;
                this.iCurrentWheelMultiValue = this.pWheel_Current.GetWedgeValueAtID(this.iCurrentWheelStop);
            }
            else
            {
                this.bCheatCurrentSpin = false;
                this.iCurrentWheelStop = this.iCurrentCheatedWheelStop;
                this.iCurrentWheelMultiValue = this.pWheel_Current.GetWedgeValueAtID(this.iCurrentWheelStop);
            }
            // Update starts the spin when pSprite_WheelSpinTimer finishes. The action queued at
            // +2500 ms puts the start after the spin speech and after pSprite_MrMonopoly's tiles 8
            // to 59 begin at +2000.
            this.bPrepareToSpinWheel = true;
            this.iBonusSubstate = 1;
            if (!this.bInstaSpinsEnabled)
            {
                this.pSprite_SoundDummy.QueuePlaySound(fTime, this.pAssetMap_MCN.pSamples_MrMonopolySpins[this.RWOR_MRMSpins.GetNextIndex()], false);
                fTime += 2000f;
                this.pSprite_MrMonopoly.QueueTileMapAnimation(fTime, 8, 59, 16f);
                fTime += 500f;
                this.pSprite_WheelSpinTimer.QueueDummyAction(fTime, 1f);
            }
        }

        /// <summary>
        /// Turns pWheel_Current to the wedge chosen in DoSpinWheel. In this class only Update calls
        /// it.
        /// </summary>
        protected void ActuallySpinWheel()
        {
            this.pWheel_Current.SpinToWedgeID(this.iCurrentWheelStop, true);
        }

        /// <summary>
        /// Runs every frame in every substate. Advances the timing sprites that are not drawn and
        /// the buttons, starts a pending spin, and refreshes both star texts. Each star amount is a
        /// progressive level from the math model (1 for silver, 2 for gold) times the bet per line;
        /// for example, 500 at a bet of 25 gives 12500.
        /// </summary>
        public void Update()
        {
            this.pSprite_SoundDummy.Update();
            this.pSprite_Dummy.Update();
            this.pSprite_WheelSpinTimer.Update();
            this.pButton_TouchToSpin.Update();
            this.pButton_Cancel.Update();
            // Checking both conditions means a finished timer starts the wheel only once per
            // DoSpinWheel.
            if (this.pSprite_WheelSpinTimer.ActionsComplete() && this.bPrepareToSpinWheel)
            {
                this.bPrepareToSpinWheel = false;
                this.ActuallySpinWheel();
            }
            this.pSprite_StarSilverText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies((this.mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount(1) * this.m_iBetPerLine, this.m_iBetPerLine >= 100L, true, 1));
            this.pSprite_StarGoldText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies((this.mathModel as MonopolyCoolNightsMathClass).GetProgressiveWinAmmount(2) * this.m_iBetPerLine, this.m_iBetPerLine >= 100L, true, 1));
        }

        /// <summary>
        /// Updates and draws the visible sprites back to front, so later ones cover earlier ones.
        /// The order is background, wheel, blinker, pointer, spin meter, tally, dogs,
        /// pSprite_MrMonopoly, side meters, star and credit texts, cancel sprite, transition,
        /// cards, sparkle, and the white flash on top.
        /// </summary>
        public void Draw()
        {
            this.pSprite_WheelBonus_OrigBG.Update();
            this.pSprite_WheelBonus_OrigBG.Draw();
            this.pSprite_TouchMrM.Update();
            this.pSprite_TouchMrM.Draw();
            this.pSprite_WheelShadow.Update();
            this.pWheel_Current.Update();
            this.pWheel_Current.Draw();
            this.pSprite_WheelBlink.Update();
            this.pSprite_WheelBlink.Draw();
            this.pSprite_WheelPointer.Update();
            this.pSprite_WheelPointer.Draw();
            this.pSprite_SpinMeter.Update();
            this.pSprite_SpinMeter.Draw();
            this.pSprite_SpinMeterBills.Update();
            this.pSprite_SpinMeterBills.Draw();
            // Refreshed on each draw, so the spin meter always shows the current trigger money.
            this.pSprite_SpinMeterText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.iMonopolyMoneyEarned, this.m_iBetPerLine >= 100L, true, 1));
            this.pSprite_SpinMeterText.Update();
            this.pSprite_SpinMeterText.Draw();
            this.pSprite_TallyBG.Update();
            this.pSprite_TallyBG.Draw();
            this.pSprite_TallyBill.Update();
            this.pSprite_TallyBill.Draw();
            this.pSprite_TallyBillText.Update();
            this.pSprite_TallyBillText.Draw();
            this.pSprite_TallyMultipliers.Update();
            this.pSprite_TallyMultipliers.Draw();
            this.pSprite_TallyBigText.Update();
            this.pSprite_TallyBigText.Draw();
            this.pSprite_TallyDog.Update();
            this.pSprite_TallyDog.Draw();
            this.pSprite_RespinDog.Update();
            this.pSprite_RespinDog.Draw();
            this.pSprite_MrMonopoly.Update();
            this.pSprite_MrMonopoly.Draw();
            this.pSprite_RightBonusMeter.Update();
            this.pSprite_RightBonusMeter.Draw();
            this.pSprite_LeftBonusMeter.Update();
            this.pSprite_LeftBonusMeter.Draw();
            this.pSprite_BonusCredits.Update();
            this.pSprite_BonusCredits.Draw();
            this.pSprite_BonusMeterStars.Update();
            this.pSprite_BonusMeterStars.Draw();
            this.pSprite_StarSilverText.Update();
            this.pSprite_StarSilverText.Draw();
            this.pSprite_StarGoldText.Update();
            this.pSprite_StarGoldText.Draw();
            this.pSprite_CreditText.Update();
            this.pSprite_CreditText.Draw();
            this.pSprite_CancelButton.Update();
            this.pSprite_CancelButton.Draw();
            this.pSprite_WheelBonusTrans.Update();
            this.pSprite_WheelBonusTrans.Draw();
            this.pSprite_Cards.Update();
            this.pSprite_Cards.Draw();
            this.pSprite_CardSparkle.Update();
            this.pSprite_CardSparkle.Draw();
            this.pSprite_WhiteFlash.Update();
            this.pSprite_WhiteFlash.Draw();
        }

        /// <summary>
        /// Tells the tally which table to use: chest, chance, or neither for a plain wheel result.
        /// Call it before substate 3 runs, because FigureOutWhichTallyScreenToUse reads these flags
        /// there.
        /// </summary>
        public void SetAppropriateTallyScreenBool(bool bIsChance, bool bIsCChest)
        {
            this.bChanceTally = bIsChance;
            this.bChestTally = bIsCChest;
        }

        /// <summary>
        /// Sets one of bBrownTally, bBlueTally and bOrangeTally from iCurrentWheelMultiValue. It
        /// uses separate tables for the base wheel, the second wheel, a chest result and a chance
        /// result; for example, 50 is orange on the base wheel but blue on the second wheel. A
        /// value with no case, or both source flags set, leaves the three flags unchanged.
        /// </summary>
        public void FigureOutWhichTallyScreenToUse()
        {
            if (!this.bChestTally && !this.bChanceTally)
            {
                if (this.bUseBaseWheel)
                {
                    switch (this.iCurrentWheelMultiValue)
                    {
                        case 1:
                            this.bBrownTally = true;
                            this.bBlueTally = false;
                            this.bOrangeTally = false;
                            break;
                        case 2:
                            this.bBrownTally = true;
                            this.bBlueTally = false;
                            this.bOrangeTally = false;
                            break;
                        case 3:
                            this.bBrownTally = true;
                            this.bBlueTally = false;
                            this.bOrangeTally = false;
                            break;
                        case 5:
                            this.bBrownTally = true;
                            this.bBlueTally = false;
                            this.bOrangeTally = false;
                            break;
                        case 7:
                            this.bBrownTally = false;
                            this.bBlueTally = true;
                            this.bOrangeTally = false;
                            break;
                        case 10:
                            this.bBrownTally = false;
                            this.bBlueTally = true;
                            this.bOrangeTally = false;
                            break;
                        case 15:
                            this.bBrownTally = false;
                            this.bBlueTally = true;
                            this.bOrangeTally = false;
                            break;
                        case 25:
                            this.bBrownTally = false;
                            this.bBlueTally = true;
                            this.bOrangeTally = false;
                            break;
                        case 50:
                            this.bBrownTally = false;
                            this.bBlueTally = false;
                            this.bOrangeTally = true;
                            break;
                        case 100:
                            this.bBrownTally = false;
                            this.bBlueTally = false;
                            this.bOrangeTally = true;
                            break;
                    }
                }
                else
                {
                    switch (this.iCurrentWheelMultiValue)
                    {
                        case 10:
                            this.bBrownTally = true;
                            this.bBlueTally = false;
                            this.bOrangeTally = false;
                            break;
                        case 14:
                            this.bBrownTally = true;
                            this.bBlueTally = false;
                            this.bOrangeTally = false;
                            break;
                        case 20:
                            this.bBrownTally = false;
                            this.bBlueTally = true;
                            this.bOrangeTally = false;
                            break;
                        case 30:
                            this.bBrownTally = false;
                            this.bBlueTally = true;
                            this.bOrangeTally = false;
                            break;
                        case 50:
                            this.bBrownTally = false;
                            this.bBlueTally = true;
                            this.bOrangeTally = false;
                            break;
                        case 100:
                            this.bBrownTally = false;
                            this.bBlueTally = false;
                            this.bOrangeTally = true;
                            break;
                        case 200:
                            this.bBrownTally = false;
                            this.bBlueTally = false;
                            this.bOrangeTally = true;
                            break;
                    }
                }
            }
            else if (this.bChestTally && !this.bChanceTally)
            {
                // In the chest table, 4 is brown and 20 is blue, and 25 and 30 move up to orange.
                switch (this.iCurrentWheelMultiValue)
                {
                    case 1:
                        this.bBrownTally = true;
                        this.bBlueTally = false;
                        this.bOrangeTally = false;
                        break;
                    case 2:
                        this.bBrownTally = true;
                        this.bBlueTally = false;
                        this.bOrangeTally = false;
                        break;
                    case 3:
                        this.bBrownTally = true;
                        this.bBlueTally = false;
                        this.bOrangeTally = false;
                        break;
                    case 4:
                        this.bBrownTally = true;
                        this.bBlueTally = false;
                        this.bOrangeTally = false;
                        break;
                    case 5:
                        this.bBrownTally = true;
                        this.bBlueTally = false;
                        this.bOrangeTally = false;
                        break;
                    case 10:
                        this.bBrownTally = false;
                        this.bBlueTally = true;
                        this.bOrangeTally = false;
                        break;
                    case 15:
                        this.bBrownTally = false;
                        this.bBlueTally = true;
                        this.bOrangeTally = false;
                        break;
                    case 20:
                        this.bBrownTally = false;
                        this.bBlueTally = true;
                        this.bOrangeTally = false;
                        break;
                    case 25:
                        this.bBrownTally = false;
                        this.bBlueTally = false;
                        this.bOrangeTally = true;
                        break;
                    case 30:
                        this.bBrownTally = false;
                        this.bBlueTally = false;
                        this.bOrangeTally = true;
                        break;
                    case 50:
                        this.bBrownTally = false;
                        this.bBlueTally = false;
                        this.bOrangeTally = true;
                        break;
                    case 100:
                        this.bBrownTally = false;
                        this.bBlueTally = false;
                        this.bOrangeTally = true;
                        break;
                }
            }
            else if (this.bChanceTally && !this.bChestTally)
            {
                // The chance table covers only 5, 10, 20 and 200.
                switch (this.iCurrentWheelMultiValue)
                {
                    case 5:
                        this.bBrownTally = true;
                        this.bBlueTally = false;
                        this.bOrangeTally = false;
                        break;
                    case 10:
                        this.bBrownTally = false;
                        this.bBlueTally = true;
                        this.bOrangeTally = false;
                        break;
                    case 20:
                        this.bBrownTally = false;
                        this.bBlueTally = true;
                        this.bOrangeTally = false;
                        break;
                    case 200:
                        this.bBrownTally = false;
                        this.bBlueTally = false;
                        this.bOrangeTally = true;
                        break;
                }
            }
        }

        /// <summary>
        /// False after a -1 landing has moved to pWheel_Two, until the next InitWheelBonus.
        /// </summary>
        public bool GetShouldUseBaseWheel()
        {
            return this.bUseBaseWheel;
        }

        public long GetMonopolyMoneyEarned()
        {
            return this.iMonopolyMoneyEarned;
        }

        /// <summary>
        /// Relies on DASH_INFO events being SlotEventDashInfo instances. Any other type makes the
        /// as cast yield null, and reading betPerLine then throws.
        /// </summary>
        protected void HandleDashUpdate(SlotEvent e)
        {
            SlotEventDashInfo slotEventDashInfo = e as SlotEventDashInfo;
            this.m_iBetPerLine = slotEventDashInfo.betPerLine;
        }

        /// <summary>
        /// Stores the show-as-cash flag from INSERT_MONEY events, with the same cast rule as
        /// HandleDashUpdate.
        /// </summary>
        protected void HandleInsertMoneyUpdate(SlotEvent e)
        {
            SlotEventInsertMoney slotEventInsertMoney = e as SlotEventInsertMoney;
            this.m_bShowAsCash = slotEventInsertMoney.bShowCash;
        }

        /// <summary>
        /// Entry point after a minigame: applies its multiplier to the trigger money and jumps to
        /// substate 3, so the tally runs on the next UpdateWheelBonus. For example, 20 with 4000
        /// earned gives 80000. The minigame flags stay raised; substate 3 does not read them.
        /// </summary>
        public void SetMultiplierFromPickem(int iMultiplier)
        {
            this.iFinalBonusWinAmount = (long)iMultiplier * this.iMonopolyMoneyEarned;
            this.iCurrentWheelMultiValue = iMultiplier;
            this.iBonusSubstate = 3;
        }

        /// <summary>
        /// Removes the constructor's two registrations. The delegates are rebuilt from the same
        /// methods on this instance, which .NET delegate equality treats as equal to the ones
        /// added.
        /// </summary>
        public void OnDestroy()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, new SlotEventDispatcher.EventHandler(this.HandleDashUpdate));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSERT_MONEY, new SlotEventDispatcher.EventHandler(this.HandleInsertMoneyUpdate));
        }
    }
}
