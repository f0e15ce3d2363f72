/*
 * Runs a bonus round in which the player picks one of three cards to reveal a multiplier.
 * InitBonus loads a prize list from the math model, shuffles it and fades the screen in.
 * UpdateBonus then steps iBonusSubstate through 1, 2, 3 and 5, and each step waits until the timed
 * actions queued on pSprite_Dummy are complete. A card click, or an automatic pick when
 * insta-spins are on, reveals the multiplier and computes the payout. RenderBonus must run every
 * frame, because it updates and draws all the sprites, including the two dummy sprites whose
 * queues UpdateBonus polls. Callers read the outcome through DoingTally, DoingRespin and
 * GetMultiplierPick, and bet and cash settings arrive through slot events that the constructor
 * registers and OnDestroy removes.
 */
using UnityEngine;

//=====================================================
// MonopolyChanceBonus
//
// Bonus rounds that has you pick a multiplier from 3 different prizes
//
//=====================================================

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
    /// <summary>
    /// Holds the sprites, buttons and flags for one pick round; the same instance is reused for
    /// each trigger, with InitBonus resetting tiles and card positions.
    /// </summary>
    public class MonopolyChanceBonus
    {
        /// <summary>
        /// Asset maps supply every texture, tile map, font, sound sample and layout coordinate used
        /// below.
        /// </summary>
        protected MonopolyCoolNightsAssetMap pAssetMap_MCN;
        protected HydraBaseAssetMap pAssetMap_Base;
        protected MonopolyCoolNightsCelebrations pSlotCelebrationManager;

        /// <summary>
        /// When true, InitBonus skips the fade-ins and card drops, and UpdateBonus makes the pick
        /// itself.
        /// </summary>
        public bool bInstaSpinsEnabled;
        public PhantomMathModel mathModel;

        /// <summary>
        /// Last bet per line received from a DASH_INFO event; it stays 0 until the first event
        /// arrives, and it chooses one formatting flag for the meter texts.
        /// </summary>
        protected long m_iBetPerLine;
        protected bool m_bShowAsCash;

        /// <summary>
        /// Never drawn as an image; the sound dummy sequences timed sound playback and fades, and
        /// pSprite_Dummy carries the dummy timer actions that gate each substate change.
        /// </summary>
        protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();
        protected PhantomSprite pSprite_Dummy = new PhantomSprite();

        protected PhantomSprite pSprite_PickemBG = new PhantomSprite();
        protected PhantomSprite pSprite_LeftBonusMeter = new PhantomSprite();
        protected PhantomSprite pSprite_RightBonusMeter = new PhantomSprite();
        protected PhantomSprite pSprite_BonusCredits = new PhantomSprite();
        protected PhantomSprite pSprite_BonusMeterStars = new PhantomSprite();
        protected PhantomSprite pSprite_StarSilverText = new PhantomSprite();
        protected PhantomSprite pSprite_StarGoldText = new PhantomSprite();
        protected PhantomSprite pSprite_CardBG = new PhantomSprite();
        protected PhantomSprite pSprite_PickAChanceCard = new PhantomSprite();
        protected PhantomSprite pSprite_CreditText = new PhantomSprite();

        /// <summary>
        /// Chooses which 200x announcement sample plays; it is built over the range 0 to 4 and
        /// indexes pSamples_Chance200xAnounce.
        /// </summary>
        protected RandomWithoutRepeat RWOR_Chance200XSpeeches;

        /// <summary>
        /// Index i in both arrays belongs to the same card; the card rects are also the click areas
        /// of the buttons.
        /// </summary>
        protected PhantomRect[] pRect_CardLocations = new PhantomRect[3];
        protected PhantomRect[] pRect_PrizeLocations = new PhantomRect[3];

        protected HydraPhantomButtonPalette pPalette_PrizeButtons;
        /// <summary>
        /// Each of these lists holds three entries, one per card position, in the same order as
        /// pRect_CardLocations.
        /// </summary>
        protected PhantomArrayList<HydraPhantomButton> pList_PrizeButtons;
        protected PhantomArrayList<PhantomSprite> pList_CardSprites;
        protected PhantomArrayList<PhantomSprite> pList_PrizeSprites;
        /// <summary>
        /// Copies of the prize tiles, placed slightly offset and faded to 0.6; they are drawn only
        /// while bCheatChancePickem is set.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_CheatSprites;

        /// <summary>
        /// Round step: 1 = waiting to deal the cards, 2 = waiting for a pick, 3 = pick revealed, 5
        /// = finished; step 4 is never used.
        /// </summary>
        public int iBonusSubstate;
        /// <summary>
        /// Set to true at step 5; nothing in this class clears it.
        /// </summary>
        public bool bShouldEndBonus;
        public bool bCheatChancePickem;

        /// <summary>
        /// Prize values from the math model, in the same order as the cards after shuffling; -1
        /// means a spin-again result and maps to multiplier 1.
        /// </summary>
        protected PhantomArrayList<int> pList_PrizeValues;
        protected long iMonopolyMoneyEarned;
        /// <summary>
        /// iMultiplierPicked times iMonopolyMoneyEarned, set on each pick.
        /// </summary>
        protected long iFinalPayoutResult;
        /// <summary>
        /// Remains -1 until the first pick; afterwards it keeps the last pick's value, because
        /// InitBonus does not reset it.
        /// </summary>
        protected int iMultiplierPicked = -1;
        /// <summary>
        /// Index of the card that was clicked; UpdateBonus and TurnPrizesNotPickedGrey use it to
        /// skip the picked card.
        /// </summary>
        protected int iCurrentButtonPicked = -1;

        protected bool bDoingChanceBonus;
        protected bool bDoneRespinWheel;
        protected bool bShowTally;
        /// <summary>
        /// Set when the pick reveals multiplier 1; InitBonus does not clear it, so only
        /// SetDoingRespin resets it between rounds.
        /// </summary>
        protected bool bShouldDoRespin;

        /// <summary>
        /// Resting positions of the card sprites recorded at creation; InitBonus moves the cards
        /// back here, so each drop starts from the same place.
        /// </summary>
        protected PhantomPoint[] pPoint_CardsAtStart = new PhantomPoint[3];

        public MonopolyChanceBonus(MonopolyCoolNightsAssetMap assetMap, HydraBaseAssetMap assetMap_Base, MonopolyCoolNightsCelebrations slotCelebrationManager,
             bool bInstaSpins, MonopolyCoolNightsMathClass mathModelMonopoly)
        {
            // These subscriptions stay active until OnDestroy removes them.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashUpdate);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSERT_MONEY, HandleInsertMoneyUpdate);

            // The no-repeat picker's range starts at 0 and ends at 4 when it is created.
            RWOR_Chance200XSpeeches = new RandomWithoutRepeat(0, 4);

            bDoingChanceBonus = false;

            pAssetMap_MCN = assetMap;
            pAssetMap_Base = assetMap_Base;
            pSlotCelebrationManager = slotCelebrationManager;

            bInstaSpinsEnabled = bInstaSpins;

            mathModel = mathModelMonopoly;

            //Setup Chance Pick Bonus Sprites
            pSprite_PickemBG.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_ChanceBG);
            // Every pick-screen sprite starts fully faded out (level 0), and InitBonus fades it
            // in.
            pSprite_PickemBG.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(73));
            pSprite_PickemBG.SetFadeLevel(0);

            pSprite_LeftBonusMeter.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_LeftWheelBonusMeter);
            pSprite_LeftBonusMeter.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(126));
            pSprite_LeftBonusMeter.SetFadeLevel(0);

            pSprite_RightBonusMeter.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_RightWheelBonusMeter);
            pSprite_RightBonusMeter.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(127));
            pSprite_RightBonusMeter.SetFadeLevel(0);

            pSprite_BonusCredits.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_BonusCredits);
            pSprite_BonusCredits.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(129));
            pSprite_BonusCredits.SetFadeLevel(0);

            pSprite_BonusMeterStars.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_BonusMeterStars);
            pSprite_BonusMeterStars.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(130));
            pSprite_BonusMeterStars.SetFadeLevel(0);

            pSprite_CardBG.CreateFromAnimatingTileMap(pAssetMap_MCN.pAnimTilemap_ChanceCardBG);
            pSprite_CardBG.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(74));
            pSprite_CardBG.SetFadeLevel(0);

            pSprite_PickAChanceCard.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_PickAChanceCard);
            pSprite_PickAChanceCard.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(75));
            pSprite_PickAChanceCard.SetFadeLevel(0);

            // The three meter texts start empty; InitBonus fills them with the credit and
            // progressive amounts.
            pSprite_CreditText.CreateFromText(string.Empty, pAssetMap_MCN.pFont_WheelBonusMeterFont);
            pSprite_CreditText.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(128));
            // The silver and gold texts below take their width limit from different layout rects
            // than their own positions.
            pSprite_CreditText.SetDrawWithinWidth(pAssetMap_MCN.coordLoader_MCN.GetRect(128).w);
            pSprite_CreditText.SetScale(1.5f);
            pSprite_CreditText.SetFadeLevel(0);

            pSprite_StarSilverText.CreateFromText(string.Empty, pAssetMap_MCN.pFont_BonusMinorStarFont);
            pSprite_StarSilverText.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(131));
            pSprite_StarSilverText.SetDrawWithinWidth(pAssetMap_MCN.coordLoader_MCN.GetRect(28).w);
            pSprite_StarSilverText.SetFadeLevel(0);

            pSprite_StarGoldText.CreateFromText(string.Empty, pAssetMap_MCN.pFont_BonusMajorStarFont);
            pSprite_StarGoldText.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(132));
            pSprite_StarGoldText.SetDrawWithinWidth(pAssetMap_MCN.coordLoader_MCN.GetRect(30).w);
            pSprite_StarGoldText.SetFadeLevel(0);

            // Card and prize rects are loaded separately, and the prize rect IDs run in the
            // opposite order to the card rect IDs.
            pRect_CardLocations[0] = pAssetMap_MCN.coordLoader_MCN.GetRect(79);
            pRect_CardLocations[1] = pAssetMap_MCN.coordLoader_MCN.GetRect(80);
            pRect_CardLocations[2] = pAssetMap_MCN.coordLoader_MCN.GetRect(81);
            pRect_PrizeLocations[0] = pAssetMap_MCN.coordLoader_MCN.GetRect(78);
            pRect_PrizeLocations[1] = pAssetMap_MCN.coordLoader_MCN.GetRect(77);
            pRect_PrizeLocations[2] = pAssetMap_MCN.coordLoader_MCN.GetRect(76);

            // Buttons and prize sprites must be built after the rect arrays are filled, because
            // both loops read pRect_CardLocations and pRect_PrizeLocations.
            CreateButtons();
            CreatePrizeSprites();
        }

        //----------------------------------------
        // Setup 
        //----------------------------------------
        protected void CreateButtons()
        {
            //Prize Button Setup
            pList_PrizeButtons = new PhantomArrayList<HydraPhantomButton>();
            pPalette_PrizeButtons = new HydraPhantomButtonPalette();
            for (int i = 0; i < pRect_CardLocations.Length; ++i)
            {
                // Creates one click button per card rect, centred on that rect, with no images.
                HydraPhantomButton pb = new HydraPhantomButton(pRect_CardLocations[i], pRect_CardLocations[i].Center(), null, null, null, null);
                // All three buttons share HandlePickClick, and the event ID set on the next line
                // tells it which card was pressed.
                pb.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandlePickClick);
                pb.SetEventID(i);
                pList_PrizeButtons.Add(pb);
                pPalette_PrizeButtons.AddButton(pb, false);
            }

            // The palette stays inactive until step 2 of UpdateBonus, so clicks during the intro
            // cannot reach HandlePickClick.
            pPalette_PrizeButtons.SetActive(false);
        }

        protected void CreatePrizeSprites()
        {
            //Create The Prize Sprites
            pList_PrizeSprites = new PhantomArrayList<PhantomSprite>();
            pList_CheatSprites = new PhantomArrayList<PhantomSprite>();
            pList_CardSprites = new PhantomArrayList<PhantomSprite>();

            for (int i = 0; i < pRect_CardLocations.Length; ++i)
            {
                PhantomSprite pSprite_Card = new PhantomSprite();
                // The prize sprite and the cheat sprite use the same prize tile map, so one tile
                // index shows the same prize on both.
                pSprite_Card.CreateFromTileMap(pAssetMap_MCN.pTileMap_ChanceCardPrizes);
                pSprite_Card.SetMidPosition(pRect_PrizeLocations[i].Center());
                pSprite_Card.SetFadeLevel(0);
                pSprite_Card.SetCurrentTile(0);
                pList_PrizeSprites.Add(pSprite_Card);

                PhantomSprite pSprite_Cheat = new PhantomSprite();
                pSprite_Cheat.CreateFromTileMap(pAssetMap_MCN.pTileMap_ChanceCardPrizes);
                pSprite_Cheat.SetMidPosition(pRect_PrizeLocations[i].Center().x, pRect_PrizeLocations[i].Center().y + 0.20833333f);
                pSprite_Cheat.SetFadeLevel(0);
                pSprite_Cheat.SetCurrentTile(0);
                pList_CheatSprites.Add(pSprite_Cheat);

                //Add to Start for Patching Up Old Errors
                PhantomSprite pSprite_Pick = new PhantomSprite();
                pSprite_Pick.CreateFromTileMap(pAssetMap_MCN.pTileMap_ChanceCardPick);
                // Card sprites start above their final rect centre; UpdateBonus later moves them
                // down with DropCardsIntoPlace.
                pSprite_Pick.SetMidPosition(new PhantomPoint(pRect_CardLocations[i].Center().x, pRect_CardLocations[i].Center().y - 0.9722222f));
                pSprite_Pick.SetFadeLevel(0);
                pSprite_Pick.SetCurrentTile(0);
                pList_CardSprites.Add(pSprite_Pick);

                // Records this starting point so InitBonus can put the card back before each new
                // round.
                pPoint_CardsAtStart[i] = pSprite_Pick.GetMidPosition();
            }
        }

        //----------------------------------------
        // Init/Pick Logic
        //----------------------------------------
        public void InitBonus(bool bHasDoneRespinWheel, long iMonopolyMoneyOnTrigger, long totalCredits, long minorProgressiveCredits, long majorProgressiveCredits)
        {
            // One timestamp anchors every sound and fade queued in this call, so they all start
            // together.
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Money at the time of the trigger; it becomes the base that the picked multiplier
            // scales.
            iMonopolyMoneyEarned = iMonopolyMoneyOnTrigger;
            bDoneRespinWheel = bHasDoneRespinWheel;
            bDoingChanceBonus = true;

            // Starts the looped music together with the instruction voice; HandlePickClick and
            // step 3 fade the loop out later.
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSample_CHANCE_MUSIC_LOOP_LIVE_EQ, true);
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSample_en_US_CHANCE_INSTRUCTION_1a, false);

            // Resets all three card positions to the tile-0 prize and card art, and puts the cards
            // back at their start points, before the new prizes are set.
            for (int i = 0; i < pList_PrizeSprites.Size(); ++i)
            {
                pList_PrizeSprites.At(i).SetCurrentTile(0); //#0spr = blue chance
                pList_CheatSprites.At(i).SetCurrentTile(0); //#0spr = blue chance
                pList_CardSprites.At(i).SetCurrentTile(0); //#0spr = blue chance Card with curve part
                pList_CardSprites.At(i).SetMidPosition(pPoint_CardsAtStart[i]);
            }

            // In insta-spins mode none of the following animation, text or fade steps run, and the
            // screen stays faded out.
            if (!bInstaSpinsEnabled) { pSprite_CardBG.QueueStartAnimation(fTime); }
            // Each amount is formatted with one flag that becomes true when the last bet per line
            // is at least 100, for example 100 or more.
            if (!bInstaSpinsEnabled) { pSprite_CreditText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(totalCredits, (m_iBetPerLine >= 100) ? true : false, true, 1)); }
            if (!bInstaSpinsEnabled) { pSprite_StarSilverText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(minorProgressiveCredits, (m_iBetPerLine >= 100) ? true : false, true, 1)); }
            if (!bInstaSpinsEnabled) { pSprite_StarGoldText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(majorProgressiveCredits, (m_iBetPerLine >= 100) ? true : false, true, 1)); }

            if (!bInstaSpinsEnabled) { pSprite_PickemBG.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_LeftBonusMeter.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_RightBonusMeter.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_BonusCredits.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_BonusMeterStars.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_CardBG.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_PickAChanceCard.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_CreditText.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_StarSilverText.QueueFade(fTime, 0.0f, 1.0f, 250); }
            if (!bInstaSpinsEnabled) { pSprite_StarGoldText.QueueFade(fTime, 0.0f, 1.0f, 250); }

            // Asks the math model for the chance prize list, passing whether the respin wheel has
            // already been done.
            pList_PrizeValues = (mathModel as MonopolyCoolNightsMathClass).GetCommunityChestOrChancePrizeList(true, bDoneRespinWheel);
            // The loop bound is checked again on each pass, so the number of shuffles ends up
            // between 1500 and 2000.
            for (int i = 0; i < Random.Range(1500, 2000); i++) //Random amount of times down to not seem like we're cheating at picking prizes
                pList_PrizeValues.Shuffle();

            // Tiles must be set after shuffling, so that each sprite shows the value now at its
            // index.
            CalculateSetCurrentTileFromPrizeValues();

            // Step 1 lasts until the 500 ms dummy action queued below finishes; in insta-spins
            // mode no action is queued.
            iBonusSubstate = 1;

            // This 500 ms wait gives the background fade time to run before the cards drop.
            if (!bInstaSpinsEnabled) { pSprite_Dummy.QueueDummyAction(fTime, 500); }
        }

        /// <summary>
        /// Maps each prize value to a tile on both the prize and cheat sprites: -1 to 0, 5 to 1, 10
        /// to 2, 20 to 3, 200 to 4, and any other value to -1.
        /// </summary>
        protected void CalculateSetCurrentTileFromPrizeValues()
        {
            for (int i = 0; i < pList_PrizeValues.Size(); ++i)
            {
                switch (pList_PrizeValues.At(i))
                {
                    case -1:
                        pList_PrizeSprites.At(i).SetCurrentTile(0);
                        pList_CheatSprites.At(i).SetCurrentTile(0);
                        break;
                    case 5:
                        pList_PrizeSprites.At(i).SetCurrentTile(1);
                        pList_CheatSprites.At(i).SetCurrentTile(1);
                        break;
                    case 10:
                        pList_PrizeSprites.At(i).SetCurrentTile(2);
                        pList_CheatSprites.At(i).SetCurrentTile(2);
                        break;
                    case 20:
                        pList_PrizeSprites.At(i).SetCurrentTile(3);
                        pList_CheatSprites.At(i).SetCurrentTile(3);
                        break;
                    case 200:
                        pList_PrizeSprites.At(i).SetCurrentTile(4);
                        pList_CheatSprites.At(i).SetCurrentTile(4);
                        break;
                    default:
                        pList_PrizeSprites.At(i).SetCurrentTile(-1);
                        pList_CheatSprites.At(i).SetCurrentTile(-1);
                        break;
                }
            }
        }

        /// <summary>
        /// For an unpicked card, switches its prize sprite to the grey version of the same prize;
        /// each grey tile is five above the colour tile (for example, 10 goes from tile 2 to tile
        /// 7).
        /// </summary>
        protected void TurnPrizesNotPickedGrey(int iSpriteOfInterest)
        {
            // The picked card is skipped and keeps its colour tile.
            if (iSpriteOfInterest != iCurrentButtonPicked)
            {
                switch (pList_PrizeValues.At(iSpriteOfInterest))
                {
                    case -1:
                        pList_PrizeSprites.At(iSpriteOfInterest).SetCurrentTile(5);
                        break;
                    case 5:
                        pList_PrizeSprites.At(iSpriteOfInterest).SetCurrentTile(6);
                        break;
                    case 10:
                        pList_PrizeSprites.At(iSpriteOfInterest).SetCurrentTile(7);
                        break;
                    case 20:
                        pList_PrizeSprites.At(iSpriteOfInterest).SetCurrentTile(8);
                        break;
                    case 200:
                        pList_PrizeSprites.At(iSpriteOfInterest).SetCurrentTile(9);
                        break;
                    default:
                        pList_PrizeSprites.At(iSpriteOfInterest).SetCurrentTile(-1);
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the multiplier from the picked sprite's tile rather than from the prize value:
        /// tiles 0 to 4 give 1, 5, 10, 20 and 200, and any other tile, including -1, gives 1.
        /// </summary>
        protected void SetMultiplierFromSpriteTile()
        {
            switch (pList_PrizeSprites.At(iCurrentButtonPicked).GetCurrentTile())
            {
                case 0:
                    iMultiplierPicked = 1;
                    break;
                case 1:
                    iMultiplierPicked = 5;
                    break;
                case 2:
                    iMultiplierPicked = 10;
                    break;
                case 3:
                    iMultiplierPicked = 20;
                    break;
                case 4:
                    iMultiplierPicked = 200;
                    break;
                default:
                    iMultiplierPicked = 1;
                    break;
            }
        }

        /// <summary>
        /// Maps a wheel value to a tally tile index and returns -1 for values not listed; no shown
        /// code calls it.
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
                    return 5;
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
        /// Handles a card pick by revealing the prize, setting the multiplier, respin flag and
        /// payout, and moving to step 3.
        /// </summary>
        protected void HandlePickClick(ButtonEvent be)
        {
            // Clicks are ignored outside step 2, so a second click after a pick cannot pick again.
            if (iBonusSubstate == 2)
            {
                int iClicked = be.eventID;
                iCurrentButtonPicked = iClicked;

                float fTime = PhantomUtil.PhantomGetTimeMS();

                // Plays the picked card's tile-map animation while the other two cards switch
                // straight to tile 17.
                pList_CardSprites.At(iClicked).QueueTileMapAnimation(fTime, 0, 16, 16);
                pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSample_PICK_SOUND_1, false);
                // With a zero fade time the music loop stops at once, and the reveal-and-tally
                // track starts in its place.
                pSprite_SoundDummy.QueueFadeOutSound(fTime, 0, pAssetMap_MCN.pSample_CHANCE_MUSIC_LOOP_LIVE_EQ, false);
                pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ, false);
                // The reveal track starts fading 10 ms later, over 9000 ms.
                pSprite_SoundDummy.QueueFadeOutSound(fTime + 10, 9000, pAssetMap_MCN.pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ, false);
                pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSample_CARD_REVEALS_2, false);

                for (int i = 0; i < pList_CardSprites.Size(); ++i)
                    if (i != iClicked)
                        pList_CardSprites.At(i).SetCurrentTile(17);

                // The prize is revealed 875 ms after the click, and every reaction sound below is
                // timed from this later point.
                fTime += 875;
                pList_PrizeSprites.At(iClicked).QueueFade(fTime, 0f, 1f, 10);

                // Must run before the checks below, because they and the payout read
                // iMultiplierPicked.
                SetMultiplierFromSpriteTile();

                // A multiplier of 1 only comes from tile 0, which means a -1 prize or any tile the
                // map does not list; that result is treated as a respin instead of a tally.
                if (iMultiplierPicked == 1)
                    bShouldDoRespin = true;

                // Chooses the voice reaction by multiplier; it plays 500 ms after the reveal,
                // which is 1375 ms after the click.
                switch (iMultiplierPicked)
                {
                    case 1:
                        pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSample_en_US_CHANCE_2X_SPIN_AGAIN_1a, false);
                        break;
                    case 5:
                        pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSample_en_US_CHANCE_LO_REACTION_1a, false);
                        break;
                    case 10:
                        pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSample_en_US_CHANCE_MED_REACTION_1a, false);
                        break;
                    case 20:
                        pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSample_en_US_CHANCE_HI_REACTION_1a, false);
                        break;
                    case 200:
                        // Takes the next 200x announcement from the no-repeat picker, so the same
                        // sample does not play twice in a row.
                        pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSamples_Chance200xAnounce[RWOR_Chance200XSpeeches.GetNextIndex()], false);
                        break;
                    default:
                        pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSample_en_US_CHANCE_200X_REACTION_1b, false);
                        break;
                }

                // Example: a revealed 20 with 500 money earned gives 20 × 500 = 10000; a respin
                // result gives 1 × 500 = 500.
                iFinalPayoutResult = iMultiplierPicked * iMonopolyMoneyEarned;

                // Step 3 waits until 1500 ms after the reveal, about 2375 ms after the click, even
                // in insta-spins mode.
                pSprite_Dummy.QueueDummyAction(fTime, 1500);

                iBonusSubstate = 3;
            }
        }

        /// <summary>
        /// Moves one card from where it is now to its rect centre over 350 ms, then bounces it a
        /// little past the centre and back in two 85 ms moves.
        /// </summary>
        protected void DropCardsIntoPlace(float fTime, int iCardIndex)
        {
            if (!bInstaSpinsEnabled)
            {
                PhantomPoint pStart = pList_CardSprites.At(iCardIndex).GetMidPosition();
                PhantomPoint pEnd = pRect_CardLocations[iCardIndex].Center();
                // The bounce point moves only on the y axis; x stays the same as the end point.
                PhantomPoint pOver = new PhantomPoint(pEnd.x, pEnd.y - 0.2361111f);
                // All three moves are queued from fTime, and each one starts when the previous one
                // ends (350 ms, then 85 ms, then 85 ms).
                pList_CardSprites.At(iCardIndex).QueueMove(fTime, pStart, pEnd, 350);
                pList_CardSprites.At(iCardIndex).QueueMove(fTime + 350, pEnd, pOver, 85);
                pList_CardSprites.At(iCardIndex).QueueMove(fTime + 435, pOver, pEnd, 85);
            }
        }

        //----------------------------------------
        // Update/Render
        //----------------------------------------
        public void UpdateBonus()
        {
            // Each branch runs only once its dummy timer has finished; a branch that changes
            // iBonusSubstate does so during the same update.
            if (iBonusSubstate == 1 && pSprite_Dummy.ActionsComplete())
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                if (!bInstaSpinsEnabled)
                {
                    // Cards fade in over 10 ms, all at the same start time.
                    for (int i = 0; i < pList_CardSprites.Size(); ++i)
                        pList_CardSprites.At(i).QueueFade(fTime, 0f, 1f, 10);

                    // Each card starts its drop 50 ms after the one before it: the first at +50
                    // ms, the second at +100 ms and the third at +150 ms.
                    for (int i = 0; i < pList_CardSprites.Size(); ++i)
                    {
                        fTime += 50;
                        DropCardsIntoPlace(fTime, i);
                    }

                    // The cheat copies fade to 0.6 opacity 1000 ms after the last card starts
                    // dropping; they appear only if bCheatChancePickem is set when RenderBonus
                    // runs.
                    for (int i = 0; i < pList_CheatSprites.Size(); ++i)
                        pList_CheatSprites.At(i).QueueFade(fTime + 1000, 0f, 0.6f, 250);

                    // Holds step 2 for 1500 ms so the cards finish dropping before the buttons
                    // become active.
                    pSprite_Dummy.QueueDummyAction(fTime, 1500);
                }

                // In insta-spins mode nothing was queued, so the next update can move on to the
                // pick.
                iBonusSubstate = 2;
            }
            else if (iBonusSubstate == 2 && pSprite_Dummy.ActionsComplete())
            {
                // Buttons are activated again on every update while step 2 lasts; step 2 ends only
                // when HandlePickClick runs.
                pPalette_PrizeButtons.SetActive(true);

                if (bInstaSpinsEnabled)
                {
                    // Builds a fake button event so the automatic pick takes the same path as a
                    // real click.
                    ButtonEvent be = new ButtonEvent();
                    be.eventID = Random.Range(0, 2);
                    HandlePickClick(be);
                }
            }
            else if (iBonusSubstate == 3 && pSprite_Dummy.ActionsComplete())
            {
                // After the reveal wait, shows the two prizes that were not picked in grey and
                // fades out the music.
                float fTime = PhantomUtil.PhantomGetTimeMS();

                if (!bInstaSpinsEnabled)
                {
                    // Unpicked prize sprites are given their grey tile before they fade in over 10
                    // ms, so they never appear in colour.
                    for (int i = 0; i < pList_PrizeSprites.Size(); ++i)
                        if (i != iCurrentButtonPicked)
                        {
                            TurnPrizesNotPickedGrey(i);
                            pList_PrizeSprites.At(i).QueueFade(fTime, 0f, 1f, 10);
                        }

                    // A further 2500 ms wait holds the full reveal on screen before the round
                    // ends.
                    pSprite_Dummy.QueueDummyAction(fTime, 2500);
                    pSprite_SoundDummy.QueueFadeOutSound(fTime, 5000, pAssetMap_MCN.pSample_CHANCE_MUSIC_LOOP_LIVE_EQ, false);
                }

                // Moves straight from 3 to 5; value 4 is never set.
                iBonusSubstate = 5;
            }
            else if (iBonusSubstate == 5 && pSprite_Dummy.ActionsComplete())
            {
                float m_fTime = PhantomUtil.PhantomGetTimeMS();

                // Step 5 repeats these assignments on every update, since nothing in this class
                // moves the round past 5.
                bShouldEndBonus = true;

                // A respin result leaves bShowTally false, so DoingTally reports a tally only for
                // a real multiplier.
                if (!bShouldDoRespin)
                    bShowTally = true;
            }

        }

        /// <summary>
        /// Updates the dummy sprites whose queued actions UpdateBonus polls, then updates and draws
        /// the background, the cards, the prizes, the optional cheat copies and finally the meter
        /// texts.
        /// </summary>
        public void RenderBonus()
        {
            // If this method is not called, the queued timers and sounds are never updated, and
            // UpdateBonus cannot move past a step.
            pSprite_Dummy.Update();
            pSprite_SoundDummy.Update();

            pSprite_PickemBG.Update();
            pSprite_PickemBG.Draw();
            pSprite_RightBonusMeter.Update();
            pSprite_RightBonusMeter.Draw();
            pSprite_LeftBonusMeter.Update();
            pSprite_LeftBonusMeter.Draw();
            pSprite_BonusCredits.Update();
            pSprite_BonusCredits.Draw();
            pSprite_BonusMeterStars.Update();
            pSprite_BonusMeterStars.Draw();
            pSprite_CardBG.Update();
            pSprite_CardBG.Draw();
            pSprite_PickAChanceCard.Update();
            pSprite_PickAChanceCard.Draw();

            pPalette_PrizeButtons.Update();

            // Card sprites are updated and drawn before prize sprites, and both are drawn every
            // frame; while their fade level is 0, they are not visible.
            for (int i = 0; i < pList_CardSprites.Size(); ++i)
            {
                pList_CardSprites.At(i).Update();
                pList_CardSprites.At(i).Draw();
            }

            for (int i = 0; i < pList_PrizeSprites.Size(); ++i)
            {
                pList_PrizeSprites.At(i).Update();
                pList_PrizeSprites.At(i).Draw();
            }

            // Cheat copies are updated and drawn only while the flag is set, so their queued fade
            // is processed only during those frames.
            if (bCheatChancePickem)
            {
                for (int i = 0; i < pList_CheatSprites.Size(); ++i)
                {
                    pList_CheatSprites.At(i).Update();
                    pList_CheatSprites.At(i).Draw();
                }
            }

            pSprite_CreditText.Update();
            pSprite_CreditText.Draw();
            pSprite_StarGoldText.Update();
            pSprite_StarGoldText.Draw();
            pSprite_StarSilverText.Update();
            pSprite_StarSilverText.Draw();
        }

        //----------------------------------------
        // Bool GetSets
        //----------------------------------------
        public bool DoingChanceBonus()
        {
            return bDoingChanceBonus;
        }

        /// <summary>
        /// Clears only the active and tally flags; the substate, bShouldEndBonus and
        /// bShouldDoRespin keep their values.
        /// </summary>
        public void EndBonus()
        {
            bDoingChanceBonus = false;
            bShowTally = false;
        }

        public bool DoingTally()
        {
            return bShowTally;
        }

        /// <summary>
        /// True after a multiplier-1 pick until SetDoingRespin(false) is called.
        /// </summary>
        public bool DoingRespin()
        {
            return bShouldDoRespin;
        }

        public void SetDoingRespin(bool bSet)
        {
            bShouldDoRespin = bSet;
        }

        /// <summary>
        /// Returns -1 before the first pick; after that it returns the last pick's multiplier (1,
        /// 5, 10, 20 or 200).
        /// </summary>
        public int GetMultiplierPick()
        {
            return iMultiplierPicked;
        }

        /// <summary>
        /// Hides every pick-screen sprite at once by setting its fade level to 0 with no animation.
        /// </summary>
        public void FadeOutPickemAssets()
        {
            // Does nothing in insta-spins mode.
            if (!bInstaSpinsEnabled)
            {
                pSprite_PickemBG.SetFadeLevel(0.0f);
                pSprite_LeftBonusMeter.SetFadeLevel(0.0f);
                pSprite_RightBonusMeter.SetFadeLevel(0.0f);
                pSprite_BonusCredits.SetFadeLevel(0.0f);
                pSprite_BonusMeterStars.SetFadeLevel(0.0f);
                pSprite_CardBG.SetFadeLevel(0.0f);
                pSprite_PickAChanceCard.SetFadeLevel(0.0f);
                pSprite_CreditText.SetFadeLevel(0.0f);
                pSprite_StarSilverText.SetFadeLevel(0.0f);
                pSprite_StarGoldText.SetFadeLevel(0.0f);

                for (int i = 0; i < pList_PrizeSprites.Size(); ++i)
                    pList_PrizeSprites.At(i).SetFadeLevel(0);
                for (int i = 0; i < pList_CardSprites.Size(); ++i)
                    pList_CardSprites.At(i).SetFadeLevel(0);
                for (int i = 0; i < pList_CheatSprites.Size(); ++i)
                    pList_CheatSprites.At(i).SetFadeLevel(0);
            }
        }

        //----------------------------------------
        // Event Handlers
        //----------------------------------------
        protected void HandleDashUpdate(SlotEvent e)
        {
            // Casts the event to the dash-info type and stores its bet per line for the meter text
            // formatting in InitBonus.
            SlotEventDashInfo slotEvent = e as SlotEventDashInfo;

            m_iBetPerLine = slotEvent.betPerLine;
        }

        protected void HandleInsertMoneyUpdate(SlotEvent e)
        {
            // Stores the show-cash flag from insert-money events.
            SlotEventInsertMoney slotEvent = e as SlotEventInsertMoney;

            m_bShowAsCash = slotEvent.bShowCash;
        }

        /// <summary>
        /// Must be called when the bonus is discarded, so the dispatcher no longer calls the two
        /// handlers.
        /// </summary>
        public void OnDestroy()
        {
            // Remove event listeners
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashUpdate);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSERT_MONEY, HandleInsertMoneyUpdate);
        }

        // End of MonopolyChanceBonus
    }
}
