/*
 * Runs a pick-one gift box bonus: ten chests sit on fixed coordinate rects, each hiding a prize
 * code that converts to a number of extra streaks. The caller supplies the prize codes with
 * ImportGiftBoxPrizeValues, starts a round with InitBonus, then calls UpdateBonus and RenderBonus
 * every frame. UpdateBonus moves iBonusSubstate from 0 (intro) to 1 (waiting for a pick), then 4
 * (counting streaks up), 6 (teardown) and 7 (finished). Each step waits until
 * pSprite_StreakDummy's queued timing actions complete. HandlePickClick, fired by a chest button
 * or by a random pick in insta mode, moves 1 to 4. The public flags bShouldAppendMeter and
 * bShouldEndBonus signal the caller.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive {
    using System;

    using UnityEngine;

    public class SpinStreakGiftBoxPickem {
        protected HydraSpinStreakProgressiveAssetMap pAssetMap_SSP;
        protected HydraBaseAssetMap pAssetMap_Base;
        protected HydraSpinStreakProgressiveCelebrations pSlotCelebrationManager;

        protected HydraPhantomButtonPalette pPalette_PrizeButtons;

        /// <summary>
        /// Never drawn; serves only as a timeline, so sounds can be queued at absolute millisecond
        /// times and play when RenderBonus updates it.
        /// </summary>
        protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();
        /// <summary>
        /// Never drawn; its queued dummy actions act as the timer every UpdateBonus branch waits
        /// on, so no state advances until its queue reports complete.
        /// </summary>
        protected PhantomSprite pSprite_StreakDummy = new PhantomSprite();
        protected PhantomSprite pSprite_GiftBoxPanel = new PhantomSprite();
        protected PhantomSprite pSprite_GiftBoxInfo = new PhantomSprite();
        protected PhantomSprite pSprite_CashMeter = new PhantomSprite();
        protected PhantomSprite pSprite_WinMeter = new PhantomSprite();
        protected PhantomSprite pSprite_CashMeterText = new PhantomSprite();
        protected PhantomSprite pSprite_WinMeterText = new PhantomSprite();
        protected PhantomArrayList<HydraPhantomButton> pList_PrizeButtons;
        protected PhantomArrayList<PhantomSprite> pList_ChestSprites;
        protected PhantomArrayList<PhantomSprite> pList_PrizeSprites;
        protected PhantomArrayList<PhantomSprite> pList_PrizeGreySprites;
        protected PhantomArrayList<PhantomSprite> pList_CheatSprites;
        protected PhantomArrayList<PhantomSprite> pList_StreakSprites;
        /// <summary>
        /// Prize codes indexed like the buttons; index i here belongs to chest, button and text
        /// sprite i.
        /// </summary>
        protected PhantomArrayList<int> pList_PrizesValues = new PhantomArrayList<int>();
        /// <summary>
        /// Ten rects each; CreateButtons and CreatePrizeSprites take their loop counts from
        /// pRect_PrizeLocations.Length.
        /// </summary>
        protected PhantomRect[] pRect_PrizeLocations = new PhantomRect[10];
        protected PhantomRect[] pRect_ChestLocations = new PhantomRect[10];
        protected PhantomRect[] pRect_StreakLocations = new PhantomRect[10];
        protected PhantomPoint pPoint_PanalStart;

        /// <summary>
        /// Values used: 0 intro, 1 waiting for a pick, 4 counting streaks, 5 short pause back to 4,
        /// 6 teardown, 7 finished.
        /// </summary>
        public int iBonusSubstate;
        protected int iCurrentButtonPicked = -1;
        /// <summary>
        /// Stays -99 until InitBonus or a pick overwrites it, so GetFinalPrizeValue returns -99
        /// before any pick.
        /// </summary>
        protected int iFinalStreaksWon = -99;
        protected int iStreaksAtStart = -99;
        protected int iCurrentStreaks = -99;
        /// <summary>
        /// Set true on each counting step in substate 4 and false once the count reaches its
        /// target.
        /// </summary>
        public bool bShouldAppendMeter;
        public bool bShouldEndBonus;

        /// <summary>
        /// When true, all sounds, fades and timing delays are skipped and the pick is made at
        /// random.
        /// </summary>
        protected bool bInstaSpinsEnabled;
        protected bool m_bDoingFreeSpins ;

        protected long iCredits;

        /// <summary>
        /// Only gates drawing of the cheat text sprites in RenderBonus; their text is still filled
        /// in either way.
        /// </summary>
        public bool bCheatPickem;

        /// <summary>
        /// Registers the free-spins listeners that OnDestroy removes, builds every sprite from the
        /// asset maps, then creates buttons and prize sprites, which read the rect arrays filled
        /// just above.
        /// </summary>
        public SpinStreakGiftBoxPickem(HydraSpinStreakProgressiveAssetMap assetMap, HydraBaseAssetMap assetMap_Base, HydraSpinStreakProgressiveCelebrations slotCelebrationManager, bool bInstaSpins) {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_TRIGGERED, this.HandleFSStartedUpdate);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, this.HandleFSEndedUpdate);
            this.iBonusSubstate = 0;
            this.pAssetMap_SSP = assetMap;
            this.pAssetMap_Base = assetMap_Base;
            this.pSlotCelebrationManager = slotCelebrationManager;
            this.bInstaSpinsEnabled = bInstaSpins ;

            //Define Panel Start Position.
            this.pPoint_PanalStart = new PhantomPoint(pAssetMap_SSP.coordLoader_SSP.GetMidPoint(55).x,
                    pAssetMap_SSP.coordLoader_SSP.GetMidPoint(55).y + 1.3888888888889f);

            //Gift Box Panel
            this.pSprite_GiftBoxPanel.CreateFromPhantomTexture(this.pAssetMap_SSP.pTexture_GiftBoxPanel);
            // Start position is point 55 shifted by 1.3888888888889f in y; InitBonus moves the
            // panel from here to point 55, and substate 6 puts it back here for the next round.
            this.pSprite_GiftBoxPanel.SetMidPosition(this.pPoint_PanalStart);
            this.pSprite_GiftBoxPanel.SetFadeLevel(1f);

            this.pSprite_GiftBoxInfo.CreateFromPhantomTexture(this.pAssetMap_SSP.pTexture_GiftBoxInfo_01);
            this.pSprite_GiftBoxInfo.SetMidPosition(this.pAssetMap_SSP.coordLoader_SSP.GetMidPoint(76));
            // The info panel, both meters and both meter texts start invisible and are faded in by
            // InitBonus.
            this.pSprite_GiftBoxInfo.SetFadeLevel(0f);

            this.pSprite_CashMeter.CreateFromPhantomTexture(this.pAssetMap_SSP.pTexture_GiftBoxCashMeter);
            this.pSprite_CashMeter.SetMidPosition(this.pAssetMap_SSP.coordLoader_SSP.GetMidPoint(135));
            this.pSprite_CashMeter.SetFadeLevel(0f);

            this.pSprite_WinMeter.CreateFromPhantomTexture(this.pAssetMap_SSP.pTexture_GiftBoxWinMeter);
            this.pSprite_WinMeter.SetMidPosition(this.pAssetMap_SSP.coordLoader_SSP.GetMidPoint(134));
            this.pSprite_WinMeter.SetFadeLevel(0f);

            this.pSprite_CashMeterText.CreateFromText(string.Empty, this.pAssetMap_SSP.pFont_MessageBarFont);
            this.pSprite_CashMeterText.SetMidPosition(this.pAssetMap_SSP.coordLoader_SSP.GetMidPoint(139));
            // The text width is clamped to the width of rect 139, so a long money string stays
            // within the meter.
            this.pSprite_CashMeterText.SetDrawWithinWidth(this.pAssetMap_SSP.coordLoader_SSP.GetRect(139).w);
            this.pSprite_CashMeterText.SetFadeLevel(0f);

            this.pSprite_WinMeterText.CreateFromText(string.Empty, this.pAssetMap_SSP.pFont_MessageBarFont);
            this.pSprite_WinMeterText.SetMidPosition(this.pAssetMap_SSP.coordLoader_SSP.GetMidPoint(138));
            this.pSprite_WinMeterText.SetDrawWithinWidth(this.pAssetMap_SSP.coordLoader_SSP.GetRect(138).w);
            this.pSprite_WinMeterText.SetFadeLevel(0f);

            // Coordinates 56 through 65 are the ten pick positions.
            this.pRect_PrizeLocations[0] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(56);
            this.pRect_PrizeLocations[1] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(57);
            this.pRect_PrizeLocations[2] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(58);
            this.pRect_PrizeLocations[3] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(59);
            this.pRect_PrizeLocations[4] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(60);
            this.pRect_PrizeLocations[5] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(61);
            this.pRect_PrizeLocations[6] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(62);
            this.pRect_PrizeLocations[7] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(63);
            this.pRect_PrizeLocations[8] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(64);
            this.pRect_PrizeLocations[9] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(65);

            // Uses the same rects as the prizes, and the buttons are built on these, so click
            // area, chest art and prize text share one spot.
            this.pRect_ChestLocations[0] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(56);
            this.pRect_ChestLocations[1] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(57);
            this.pRect_ChestLocations[2] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(58);
            this.pRect_ChestLocations[3] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(59);
            this.pRect_ChestLocations[4] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(60);
            this.pRect_ChestLocations[5] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(61);
            this.pRect_ChestLocations[6] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(62);
            this.pRect_ChestLocations[7] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(63);
            this.pRect_ChestLocations[8] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(64);
            this.pRect_ChestLocations[9] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(65);

            // Streak icons use their own rects, 66 through 75.
            this.pRect_StreakLocations[0] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(66);
            this.pRect_StreakLocations[1] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(67);
            this.pRect_StreakLocations[2] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(68);
            this.pRect_StreakLocations[3] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(69);
            this.pRect_StreakLocations[4] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(70);
            this.pRect_StreakLocations[5] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(71);
            this.pRect_StreakLocations[6] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(72);
            this.pRect_StreakLocations[7] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(73);
            this.pRect_StreakLocations[8] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(74);
            this.pRect_StreakLocations[9] = this.pAssetMap_SSP.coordLoader_SSP.GetRect(75);

            this.CreateButtons();
            this.CreatePrizeSprites();
        }

        /// <summary>
        /// Builds one button per chest rect, with the chest centre as anchor and no textures, so
        /// the chest sprites supply the visible art.
        /// </summary>
        protected void CreateButtons() {
            this.pList_PrizeButtons = new PhantomArrayList<HydraPhantomButton>();
            this.pPalette_PrizeButtons = new HydraPhantomButtonPalette();

            for (int i = 0; i < this.pRect_PrizeLocations.Length; i++) {
                HydraPhantomButton currButton =
                    new HydraPhantomButton(this.pRect_ChestLocations[i],
                                       this.pRect_ChestLocations[i].Center(),
                                       null, null,
                                       null, null);

                currButton.buttonEventHandler = this.HandlePickClick;
                // The event id is the chest index, which HandlePickClick uses directly as the
                // index into every list.
                currButton.SetEventID(i);

                this.pList_PrizeButtons.Add(currButton);
                this.pPalette_PrizeButtons.AddButton(currButton, false);
            }
            // Buttons stay inactive until UpdateBonus finishes the intro in substate 0, so clicks
            // during the intro do nothing.
            this.pPalette_PrizeButtons.SetActive(false);

        }

        /// <summary>
        /// Builds five parallel lists of ten sprites, all invisible at first. It is called from the
        /// constructor and again from InitBonus, because teardown in substate 6 clears these lists.
        /// </summary>
        protected void CreatePrizeSprites() {
            this.pList_PrizeSprites = new PhantomArrayList<PhantomSprite>();
            this.pList_CheatSprites = new PhantomArrayList<PhantomSprite>();
            this.pList_ChestSprites = new PhantomArrayList<PhantomSprite>();
            this.pList_StreakSprites = new PhantomArrayList<PhantomSprite>();
            this.pList_PrizeGreySprites = new PhantomArrayList<PhantomSprite>();

            for (int i = 0; i < this.pRect_PrizeLocations.Length; i++) {
                PhantomSprite prizeS = new PhantomSprite();
                prizeS.CreateFromText(string.Empty, this.pAssetMap_SSP.pFont_GiftBoxFont);
                // Normal and grey prize texts share a spot 0.0555555555556f below the rect centre,
                // so the grey one can stand in for the bright one on unpicked chests.
                prizeS.SetMidPosition(this.pRect_PrizeLocations[i].Center().x,
                                         this.pRect_PrizeLocations[i].Center().y - 0.0555555555556f);
                prizeS.SetFadeLevel(0);
                this.pList_PrizeSprites.Add(prizeS);

                PhantomSprite prizeGreyS = new PhantomSprite();
                prizeGreyS.CreateFromText(string.Empty, this.pAssetMap_SSP.pFont_GiftBoxFontGrey);
                prizeGreyS.SetMidPosition(this.pRect_PrizeLocations[i].Center().x,
                                         this.pRect_PrizeLocations[i].Center().y - 0.0555555555556f);
                prizeGreyS.SetFadeLevel(0);
                this.pList_PrizeGreySprites.Add(prizeGreyS);

                PhantomSprite cheatS = new PhantomSprite();
                cheatS.CreateFromText(string.Empty, this.pAssetMap_SSP.pFont_GiftBoxFont);
                // The cheat text sits 0.11111111111f above centre, away from the prize text it
                // duplicates.
                cheatS.SetMidPosition(this.pRect_PrizeLocations[i].Center().x,
                                         this.pRect_PrizeLocations[i].Center().y + 0.11111111111f);
                cheatS.SetFadeLevel(0.0f);
                cheatS.SetCurrentTile(0);
                this.pList_CheatSprites.Add(cheatS);

                PhantomSprite chestS = new PhantomSprite();
                chestS.CreateFromTileMap(this.pAssetMap_SSP.pTileMap_GemBox);
                chestS.SetMidPosition(this.pRect_ChestLocations[i].Center());
                chestS.SetFadeLevel(0);
                chestS.SetCurrentTile(0);
                this.pList_ChestSprites.Add(chestS);

                PhantomSprite streakS = new PhantomSprite();
                streakS.CreateFromTileMap(this.pAssetMap_SSP.pTileMap_Streaks);
                streakS.SetMidPosition(this.pRect_StreakLocations[i].Center());
                streakS.SetFadeLevel(0.0f);
                streakS.SetCurrentTile(2);
                // Scale 0 and fade 0 keep the streak icon hidden until HandlePickClick reveals it.
                streakS.SetScale(0.0f);
                this.pList_StreakSprites.Add(streakS);
            }
        }

        /// <summary>
        /// Reorders the imported prize codes so their placement differs each round.
        /// </summary>
        protected void ShufflePrizes() {
            // The loop bound is a new Random.Range(1500, 2000) draw on every check of the
            // condition, not a single fixed count.
            for (int i = 0; i < UnityEngine.Random.Range(1500, 2000); i++) {
                this.pList_PrizesValues.Shuffle();
            }
        }

        /// <summary>
        /// Shows the streak count each chest would award, not the raw prize code. It reads entries
        /// 0 through 9, so ten prize codes and iStreaksAtStart must already be set.
        /// </summary>
        protected void SetupPrizeTextSprites() {
            for (int i = 0; i < 10; i++) {
                this.pList_PrizeSprites.At(i).SetText(this.CalculateNumberOfStreaksBasedOnPrize(pList_PrizesValues.At(i)).ToString());
                this.pList_CheatSprites.At(i).SetText(this.CalculateNumberOfStreaksBasedOnPrize(pList_PrizesValues.At(i)).ToString());
                this.pList_PrizeGreySprites.At(i).SetText(this.CalculateNumberOfStreaksBasedOnPrize(pList_PrizesValues.At(i)).ToString());
            }
        }

        /// <summary>
        /// Starts a round. Prize codes must have been imported first, because they are shuffled and
        /// turned into text here. Without insta mode it queues a timeline from the current time t:
        /// sounds at t, t+500, t+700 and t+800; panel slide and fades at t+700; chests every 200 ms
        /// from t+900 to t+2700; cheat fade at t+2700; voice at t+2900; and the dummy gate at
        /// t+3200.
        /// </summary>
        public void InitBonus(int iStreaksOnStart, long iCreditsOnStart, long iBetPerLine) {

            float currentTime = PhantomUtil.PhantomGetTimeMS();

            this.iBonusSubstate = 0; //Init.
            // Rebuilds the sprite lists, since substate 6 of the previous round emptied them.
            this.CreatePrizeSprites();
            // iStreaksAtStart has to be set before SetupPrizeTextSprites, which subtracts it when
            // computing each chest's streak count.
            this.iStreaksAtStart = iStreaksOnStart;
            this.iCurrentStreaks = iStreaksOnStart;
            this.iCredits = iCreditsOnStart;
            this.pSprite_CashMeterText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.iCredits, (iBetPerLine >= 100),true, 1));
            this.ShufflePrizes();
            this.SetupPrizeTextSprites();

            // In insta mode none of this is queued and the panel and meters stay invisible.
            if (!bInstaSpinsEnabled) {

                //Play Open Sounds.
                this.pSprite_SoundDummy.QueuePlaySound(currentTime, this.pAssetMap_SSP.pSample_SSP_GIFT_BOX_TRIGGERED, false);
                this.pSprite_SoundDummy.QueuePlaySound(currentTime + 800, this.pAssetMap_SSP.pSample_SSP_GIFT_BOX_OVERLAY, false);
                currentTime += 500;
                this.pSprite_SoundDummy.QueuePlaySound(currentTime, this.pAssetMap_SSP.pSample_en_US_ALL_SYMBOLS_HELD, false);
                currentTime += 200;
                this.pSprite_SoundDummy.QueuePlaySound(currentTime, this.pAssetMap_SSP.pSample_SSP_GIFT_BOX_PICKING_LOOP, true);


                //Fade Panel in.
                this.pSprite_GiftBoxPanel.ClearActionsQueue();
                // Slides the panel from its offset start to point 55 over 250 ms, starting at the
                // same moment as the fades below.
                this.pSprite_GiftBoxPanel.QueueMove(currentTime, pPoint_PanalStart,
                                                    this.pAssetMap_SSP.coordLoader_SSP.GetMidPoint(55),
                                                    250f,
                                                    PhantomSpriteInterpolationCurveTypes.NONE,
                                                    0f, 0f);

                this.pSprite_GiftBoxPanel.QueueFade(currentTime, 0.0f, 1.0f, 10.0f);
                this.pSprite_CashMeter.QueueFade(currentTime, 0.0f, 1.0f, 500.0f);
                this.pSprite_WinMeter.QueueFade(currentTime, 0.0f, 1.0f, 500.0f);
                this.pSprite_CashMeterText.QueueFade(currentTime, 0.0f, 1.0f, 500.0f);
                this.pSprite_WinMeterText.QueueFade(currentTime, 0.0f, 1.0f, 500.0f);
                this.pSprite_GiftBoxInfo.QueueFade(currentTime, 0.0f, 1.0f, 500.0f);
            }

            //Fade in Chest sprite one by one. ( 200ms per chest ).
            for (int i = 0; (i < this.pList_ChestSprites.Size()); i++) {
                // Adds 200 ms before each chest, so with ten chests the last one starts 2000 ms
                // after the panel. In insta mode the time still advances, but FadeInChest queues
                // nothing.
                currentTime += 200;
                this.FadeInChest(currentTime, i);
            }

            if (!bInstaSpinsEnabled) {
                for (int i = 0; (i < this.pList_CheatSprites.Size()); i++) {
                    // Cheat texts fade only to half opacity, and only appear if bCheatPickem is
                    // set.
                    this.pList_CheatSprites.At(i).QueueFade(currentTime, 0.0f, 0.5f, 250);
                }
                this.pSprite_SoundDummy.QueuePlaySound(currentTime + 200, this.pAssetMap_SSP.pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1, false);
                currentTime += 500;
                // This 10 ms dummy action ends the wait for substate 0. In insta mode nothing is
                // queued, so UpdateBonus can leave substate 0 without delay.
                this.pSprite_StreakDummy.QueueDummyAction(currentTime, 10.0f);
            }
        }

        /// <summary>
        /// Fades chest iChestIndex in over 250 ms at fTime while playing tiles 0 to 3; in insta
        /// mode the chest is left invisible.
        /// </summary>
        protected void FadeInChest(float fTime, int iChestIndex) {
            if (!bInstaSpinsEnabled) {

                this.pList_ChestSprites.At(iChestIndex).QueueFade(fTime, 0.0f, 1.0f, 250);
                this.pList_ChestSprites.At(iChestIndex).QueueTileMapAnimation(fTime, 0, 3, 16);
            }
        }

        /// <summary>
        /// Resolves a pick. Only substate 1 accepts it, and the palette is switched off at the end,
        /// so later clicks are ignored. Outside insta mode it opens the picked chest and shows its
        /// prize and streak icon at once. Two seconds later it reveals the other chests in grey,
        /// then queues a 1000 ms dummy action, so substate 4 waits about three seconds.
        /// </summary>
        protected void HandlePickClick(ButtonEvent be) {

            if (this.iBonusSubstate == 1) {

                int buttonNumber = be.eventID;
                float currentTime = PhantomUtil.PhantomGetTimeMS();
                this.iCurrentButtonPicked = buttonNumber;

                if (!bInstaSpinsEnabled) {

                    //Disable Picking Loop.
                    this.pAssetMap_SSP.pSample_SSP_GIFT_BOX_PICKING_LOOP.SetFadeOut(1000);

                    //Enable Respins Loop.
                    this.pSprite_SoundDummy.QueuePlaySound(currentTime, this.pAssetMap_SSP.pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX, true);

                    //Queue Chest Animation.
                    this.pList_ChestSprites.At(buttonNumber).QueueTileMapAnimation(currentTime, 3, 14, 16);
                    this.pList_PrizeSprites.At(buttonNumber).QueueFade(currentTime, 0.0f, 1.0f, 250.0f);
                    // Prize code 1 gets streak tile 0 when picked and tile 1 when unpicked; every
                    // other code gets tile 2 or 3.
                    if (pList_PrizesValues.At(buttonNumber) != 1) {
                        this.pList_StreakSprites.At(buttonNumber).SetCurrentTile(2);
                    }
                    else {
                        this.pList_StreakSprites.At(buttonNumber).SetCurrentTile(0);
                    }

                    this.pList_StreakSprites.At(buttonNumber).QueueFade(currentTime, 0.0f, 1.0f, 250.0f);
                    this.pList_StreakSprites.At(buttonNumber).QueueScale(currentTime, 0.0f, 1.0f, 250.0f);
                    this.pSprite_SoundDummy.QueuePlaySound(currentTime, this.pAssetMap_SSP.pSample_SSP_GIFT_BOX_PICK, false);

                    //After 2s, other chests show what they were.
                    currentTime += 2000;
                    // Unpicked chests jump to the final tile 15 and show their grey streak count,
                    // set directly rather than faded for the streak icons.
                    for (int i = 0; i < this.pList_ChestSprites.Size(); i++) {
                        if (i != buttonNumber) {
                            this.pList_ChestSprites.At(i).QueueTileMapAnimation(currentTime, 15, 15, 16);
                            this.pList_PrizeGreySprites.At(i).QueueFade(currentTime, 0.0f, 1.0f, 50.0f);
                            this.pList_StreakSprites.At(i).SetScale(1);
                            this.pList_StreakSprites.At(i).SetFadeLevel(1.0f);
                            if (pList_PrizesValues.At(i) != 1) {
                                this.pList_StreakSprites.At(i).SetCurrentTile(3);
                            }
                            else {
                                this.pList_StreakSprites.At(i).SetCurrentTile(1);
                            }
                        }

                    }
                    this.pSprite_StreakDummy.QueueDummyAction(currentTime, 1000.0f);
                }
                //Get final number of streaks based on selected gem type.
                this.iFinalStreaksWon = this.CalculateNumberOfStreaksBasedOnPrize(pList_PrizesValues.At(buttonNumber));
                // The streak count was stored above before the substate changes, so substate 4 has
                // its target ready.
                this.pPalette_PrizeButtons.SetActive(false);
                this.iBonusSubstate = 4;
            }

        }

        /// <summary>
        /// Returns the extra streaks from the picked chest, already converted by
        /// CalculateNumberOfStreaksBasedOnPrize.
        /// </summary>
        public int GetFinalPrizeValue() {
            return this.iFinalStreaksWon;
        }

        /// <summary>
        /// The win meter text is set only from outside; this class never writes it itself.
        /// </summary>
        public void SetWinMeterText(string iCreditsString) {
            this.pSprite_WinMeterText.SetText(iCreditsString);
        }

        /// <summary>
        /// Advances the state machine once per call. Every branch first requires
        /// pSprite_StreakDummy to have no pending actions, so the delays queued in each step set
        /// the pace.
        /// </summary>
        public void UpdateBonus() {
            //Open Panel Sequence Done.
            if (this.iBonusSubstate == 0 && this.pSprite_StreakDummy.ActionsComplete()) {
                // Intro finished: buttons go live. In insta mode a pick is made at once, so the
                // state moves straight from 1 to 4 within this call.
                this.pPalette_PrizeButtons.SetActive(true);
                this.iBonusSubstate = 1;

                if (bInstaSpinsEnabled) {
                    ButtonEvent randomBe = new ButtonEvent();
                    // UnityEngine.Random.Range with int arguments excludes the upper bound, giving
                    // chest indices 0 through 9.
                    randomBe.eventID = UnityEngine.Random.Range(0, 10);
                    HandlePickClick(randomBe);
                }
            }           //Pick Chest State, Wait Here Until SpinStreakManager Hope To See a ButtonPress.
            else if (this.iBonusSubstate == 1 && this.pSprite_StreakDummy.ActionsComplete()) {
                //Look at the above function this.HandlePickClick() for the remaining coded functionality for this.iBonusSubstate == 1.
            }
            //Chest Picked By the User has been Revealed & 1 Second Elapsed.
            else if (this.iBonusSubstate == 4 && this.pSprite_StreakDummy.ActionsComplete()) {

                // Counts up one streak per pass until it reaches start plus won. For example, with
                // 3 starting streaks and 4 won, passes raise the count 3 to 7 in four steps, each
                // raising bShouldAppendMeter, and the fifth pass ends the count. Outside insta
                // mode each step waits 1000 ms; in insta mode a step can happen on every call.
                if (this.iCurrentStreaks < this.iFinalStreaksWon + this.iStreaksAtStart) {
                    this.iCurrentStreaks++;
                    float currentTime = PhantomUtil.PhantomGetTimeMS();

                    //Send Trigger for 'DING'.
                    this.bShouldAppendMeter = true;

                    if (!bInstaSpinsEnabled) {
                        //Send Trigger for 'DING'.
                        this.pSprite_StreakDummy.QueueDummyAction(currentTime, 1000.0f);
                    }
                }
                else if (this.iCurrentStreaks == this.iFinalStreaksWon + this.iStreaksAtStart) {
                    // Target reached: stop signalling meter steps and go to teardown after a short
                    // 10 ms hold.
                    this.bShouldAppendMeter = false;
                    float currentTime = PhantomUtil.PhantomGetTimeMS();

                    if (!bInstaSpinsEnabled) {
                        //Play Inidcations of 'ENDS In 0'
                        this.pSprite_StreakDummy.QueueDummyAction(currentTime, 10.0f);
                    }

                    this.iBonusSubstate = 6;
                }
            }

            else if (this.iBonusSubstate == 5 && this.pSprite_StreakDummy.ActionsComplete()) {
                //Wait 100ms to Acheive increment Delay.
                float currentTime = PhantomUtil.PhantomGetTimeMS();

                // A 100 ms hold, skipped in insta mode, then back to counting.
                if (!bInstaSpinsEnabled) {
                    this.pSprite_StreakDummy.QueueDummyAction(currentTime, 100.0f);
                }
                this.iBonusSubstate = 4;
            }
            else if (this.iBonusSubstate == 6 && this.pSprite_StreakDummy.ActionsComplete()) {
                //Kill Respins Loop.
                if (!bInstaSpinsEnabled) {
                    // Teardown: stop the respins loop and empty every sprite list and the prize
                    // codes. RenderBonus then draws no chests, and the next InitBonus needs fresh
                    // imported codes.
                    this.pAssetMap_SSP.pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX.SetFadeOut(1000);
                }
                this.pList_CheatSprites.Clear();
                this.pList_ChestSprites.Clear();
                this.pList_PrizeSprites.Clear();
                this.pList_PrizesValues.Clear();
                this.pList_StreakSprites.Clear();
                this.pList_PrizeGreySprites.Clear();

                //Reset All Sprites.
                this.pSprite_GiftBoxPanel.SetFadeLevel(0);
                this.pSprite_GiftBoxInfo.SetFadeLevel(0);
                this.pSprite_CashMeter.SetFadeLevel(0);
                this.pSprite_WinMeter.SetFadeLevel(0);
                this.pSprite_CashMeterText.SetFadeLevel(0);
                this.pSprite_WinMeterText.SetFadeLevel(0);
                // Hiding the panel and returning it to its start point lets the next InitBonus
                // slide it in again.
                this.pSprite_GiftBoxPanel.SetMidPosition(this.pPoint_PanalStart);
                this.iBonusSubstate = 7;
            }
            else if (this.iBonusSubstate == 7 && this.pSprite_StreakDummy.ActionsComplete()) {
                 // Signals the caller that the round is over; this class never sets the flag back
                 // to false.
                 this.bShouldEndBonus = true;
            }
        }

        /// <summary>
        /// Must run every frame, since the Update calls here drive the queued sounds, fades and
        /// dummy actions that UpdateBonus waits on. Draw order sets layering: panel and meters
        /// first, then chests, then grey and normal prize text, then the cheat text, with streak
        /// icons drawn last.
        /// </summary>
        public void RenderBonus() {
            
            //Update Sprites + Actions.
            this.pSprite_SoundDummy.Update();
            this.pSprite_StreakDummy.Update();
            this.pPalette_PrizeButtons.Update();
            this.pSprite_GiftBoxPanel.Update();
            this.pSprite_GiftBoxPanel.Draw();
            this.pSprite_GiftBoxInfo.Update();
            this.pSprite_GiftBoxInfo.Draw();
            this.pSprite_WinMeter.Update();
            this.pSprite_WinMeter.Draw();
            this.pSprite_CashMeter.Update();
            this.pSprite_CashMeter.Draw();
            this.pSprite_CashMeterText.Update();
            this.pSprite_CashMeterText.Draw();
            this.pSprite_WinMeterText.Update();
            this.pSprite_WinMeterText.Draw();

            //Render. ORDER HERE MATTERS! Ugly but could work.
            for (int i = 0; i < this.pList_ChestSprites.Size(); i++) {
                // After teardown these lists are empty, so the loops draw nothing until InitBonus
                // rebuilds them.
                this.pList_ChestSprites.At(i).Update();
                this.pList_ChestSprites.At(i).Draw();
            }
            for (int i = 0; i < this.pList_PrizeGreySprites.Size(); i++) {
                this.pList_PrizeGreySprites.At(i).Update();
                this.pList_PrizeGreySprites.At(i).Draw();
            }
            for (int i = 0; i < this.pList_PrizeSprites.Size(); i++) {
                this.pList_PrizeSprites.At(i).Update();
                this.pList_PrizeSprites.At(i).Draw();
            }

            // Cheat sprites are updated only while the flag is set, so their queued fade advances
            // only while they are shown.
            if (this.bCheatPickem) {
                for (int i = 0; i < this.pList_CheatSprites.Size(); i++) {
                    this.pList_CheatSprites.At(i).Update();
                    this.pList_CheatSprites.At(i).Draw();
                }
            }
            for (int i = 0; i < this.pList_StreakSprites.Size(); i++) {
                this.pList_StreakSprites.At(i).Update();
                this.pList_StreakSprites.At(i).Draw();
            }

        }

        /// <summary>
        /// Takes the list reference itself; it is shuffled in place, read for all ten chests, and
        /// emptied in substate 6.
        /// </summary>
        public void ImportGiftBoxPrizeValues(PhantomArrayList<int> prizeList) {
            this.pList_PrizesValues = prizeList;
        }

        /// <summary>
        /// Only records whether free spins are running; the cast event is not used further.
        /// </summary>
        protected void HandleFSStartedUpdate(SlotEvent e)
        {
            SlotEventFreeSpinsTriggered fsTriggeredEvent = e as SlotEventFreeSpinsTriggered;
            this.m_bDoingFreeSpins = true;
        }

        protected void HandleFSEndedUpdate(SlotEvent e)
        {
            SlotEventFreeSpinsEnded fsTriggeredEvent = e as SlotEventFreeSpinsEnded;
            this.m_bDoingFreeSpins = false;
        }


        /// <summary>
        /// Removes the two listeners added by the constructor; call it when the bonus object is
        /// discarded so the dispatcher stops calling it.
        /// </summary>
        public void OnDestroy()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_TRIGGERED, this.HandleFSStartedUpdate);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, this.HandleFSEndedUpdate);
        }

        /// <summary>
        /// Converts a prize code to extra streaks as the code's threshold minus the starting
        /// streaks, floored at zero. For example, code 3 with 3 starting streaks gives 7 - 3 = 4,
        /// and code 4 with 8 starting streaks gives 5 - 8, clamped to 0.
        /// </summary>
        protected virtual int CalculateNumberOfStreaksBasedOnPrize(int iPrizeVal) {
            int streaks = 0;
            
            int val = this.GetStreakThresholdForPrizeValue(iPrizeVal);
            streaks = val - this.iStreaksAtStart;

            if (streaks < 0) {
                streaks = 0;
            }
            return streaks;
        }

        /// <summary>
        /// Maps prize codes to total-streak thresholds: 1 to 10, 2 to 9, 3 to 7, 4 to 5, and any
        /// other code to 0. It is virtual, so a subclass can supply its own table.
        /// </summary>
        protected virtual int GetStreakThresholdForPrizeValue(int iPrizeVal) {
            int val = 0;
            switch (iPrizeVal) {
            case 1:
                val = 10;
                break;
            case 2:
                val = 9;
                break;
            case 3:
                val = 7;
                break;
            case 4:
                val = 5;
                break;
            }

            return val;
        }
    }
}
