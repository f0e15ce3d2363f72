/*
 * Builds and places the game-specific sprites, texts and dashboard buttons, and runs the per-frame
 * and state-driven logic that shows, hides and fades them. The Init methods run after their base
 * versions and leave most overlays at fade 0 or invisible. TransitionOutOfFreeSpins,
 * UpdateTransitionOutOfFreeSpinMode and UpdateGame later queue fades and timed actions on those
 * same sprites. Several sprites are shared between methods: the cascade symbol sprites are placed
 * one way at startup and moved onto the symbol grid when free spins end. The credits-won text's
 * action queue is the gate that UpdateTransitionOutOfFreeSpinMode waits on before leaving free
 * spins.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
    /// <summary>
    /// Implementation of a Reel game filled with logic, AS tricks and refined effects
    /// </summary>
    public partial class CrystalForestSlotGame : OBDERELFiveReelSlotGame
    {
        /// <summary>
        /// Creates every overlay sprite this game adds to the base set. Many placements have a
        /// default used in the usingJPSCFormat layout and an override applied afterwards for the
        /// other layout, so the order of SetMidPosition and SetScale calls within a block matters.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            //Top three regular symbols size
            for (int x = 0; x < 5; ++x)
            {
                // Fills 5 reels by 3 rows of both cascade arrays; array row y always corresponds
                // to symbol row y + 1, so rows 1 to 3 are covered and row 0 is not.
                for (int y = 0; y < 3; ++y)
                {
                    // The live cascade sprites start fully visible on tile 0; their positions and
                    // real tiles are assigned in the loop that follows.
                    m_pCascadeSymbolSprite[x, y] = new PhantomSprite(m_pStaticSymbolTilemap);
                    m_pCascadeSymbolSprite[x, y].SetFadeLevel(1.0f);
                    m_pCascadeSymbolSprite[x, y].SetCurrentTile(0);
                    //Store symbol information as semi-static
                    m_pSavedCascadeSymbolSprite[x, y] = new PhantomSprite(m_pStaticSymbolTilemap);
                    // The saved copies start invisible at fade 0 but already sit at their grid
                    // positions for rows 1 to 3, e.g. saved [2,0] sits at GetSymbolMidPosition(2,
                    // 1).
                    m_pSavedCascadeSymbolSprite[x, y].SetFadeLevel(0.0f);
                    m_pSavedCascadeSymbolSprite[x, y].SetCurrentTile(0);

                    //middle of row 1,2,3 
                    m_pSavedCascadeSymbolSprite[x, y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y + 1, m_eSlotType));
                }
            }
            // Places the live cascade sprites in a column above reel x, reusing the x of row 0 and
            // fixed y values 0.25 apart, so [x,0] sits at -0.65 and [x,2] at -0.15.
            // UpdateTransitionOutOfFreeSpinMode later moves them onto the real grid positions.
            for (int x = 0; x < 5; ++x)
            {
                m_pCascadeSymbolSprite[x, 0].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, 0, m_eSlotType).x, -0.65f);
                m_pCascadeSymbolSprite[x, 1].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, 0, m_eSlotType).x, -0.40f);
                m_pCascadeSymbolSprite[x, 2].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, 0, m_eSlotType).x, -0.15f);

                // Each sprite shows the tile of the row one below its array index, matching the
                // row offset used by the saved copies.
                m_pCascadeSymbolSprite[x, 0].SetCurrentTile(GetCascadeSymbolTile(x, 1));
                m_pCascadeSymbolSprite[x, 1].SetCurrentTile(GetCascadeSymbolTile(x, 2));
                m_pCascadeSymbolSprite[x, 2].SetCurrentTile(GetCascadeSymbolTile(x, 3));
            }
            #region Bonus Meter Crystals - THEY ARE SEPARATE FROM THE 'TRANSITIONBUTTONSPRITE'.  they are part of meter stuff

            //*** Bonus Meter Tile Sprites

            m_pBonusMeterTilesSprite[0] = new PhantomSprite(m_pBonusMeterCrystal1Tilemap);		//Crystal 1
            // Indices 0 to 2 hold the three crystal tilemaps and 3 to 7 the free-play count
            // tilemaps, so code that picks a meter tile must use this index order.
            m_pBonusMeterTilesSprite[1] = new PhantomSprite(m_pBonusMeterCrystal2Tilemap);		//Crystal 2
            m_pBonusMeterTilesSprite[2] = new PhantomSprite(m_pBonusMeterCrystal3Tilemap);		//Crystal 3
            m_pBonusMeterTilesSprite[3] = new PhantomSprite(m_pBonusMeter7FreeplaysTilemap);		//FreeCount7
            m_pBonusMeterTilesSprite[4] = new PhantomSprite(m_pBonusMeter10FreeplaysTilemap);	//FreeCount10
            m_pBonusMeterTilesSprite[5] = new PhantomSprite(m_pBonusMeter15FreeplaysTilemap);	//FreeCount15
            m_pBonusMeterTilesSprite[6] = new PhantomSprite(m_pBonusMeter25FreeplaysTilemap);	//FreeCount25
            m_pBonusMeterTilesSprite[7] = new PhantomSprite(m_pBonusMeter50FreeplaysTilemap);	//FreeCount50

            //Set all tilemaps to invisible.
            for (int i = 0; i < 8; i++)
            {
                // All eight meter tiles start hidden; the usingJPSCFormat layout also enlarges
                // them to 1.3 times.
                m_pBonusMeterTilesSprite[i].SetFadeLevel(0);
                if (usingJPSCFormat)
                    m_pBonusMeterTilesSprite[i].SetScale(1.3f);
            }

            // y3 is given in 1/720 units and divided by 720 below, e.g. 219.5 / 720 is about 0.305
            // and 550.5 / 720 is about 0.765.
            float y3;
            if (usingJPSCFormat)
                y3 = 219.5f;
            else
                y3 = 550.5f;

            // Every meter tile shares one mid position, so at any moment only the one with a
            // non-zero fade is seen.
            for (int i = 0; i < 8; i++)
                m_pBonusMeterTilesSprite[i].SetMidPosition(0.521875f, y3 / 720.0f);
            #endregion Bonus Meter Crystals - THEY ARE SEPARATE FROM THE 'TRANSITIONBUTTONSPRITE'.  they are part of meter stuff

            #region Bonus Meter Plays Left Text
            //*** Free Spin 'Plays Left' part of bonus meter Sprites
            m_pPlaysLeftTextSprite = new PhantomSprite(String.Empty, m_pPlaysLeftFontSCALED);
            // The plays-left label sprite is hidden until something raises its fade;
            // TransitionOutOfFreeSpins fades it from 1 to 0.
            m_pFreeSpinPlaysRemainSprite = new PhantomSprite(m_pFreeSpinPlaysRemainingTilemap);

            m_pFreeSpinPlaysRemainSprite.SetMidPosition(0.51953125f, 0.73333335f);
            m_pFreeSpinPlaysRemainSprite.SetFadeLevel(0);

            m_pPlaysLeftTextSprite.SetMidPosition(0.5601562f, 0.73333335f);
            // The positions set just above are the usingJPSCFormat layout; the other layout
            // overwrites both, keeping the same 0.040625 horizontal gap between the label and its
            // count text.
            if (!usingJPSCFormat)
            {
                m_pFreeSpinPlaysRemainSprite.SetMidPosition(0.72265625f, 0.775f);
                m_pPlaysLeftTextSprite.SetMidPosition(0.7632812f, 0.775f);
            }
            #endregion

            #region Bonus transition texts
            // Trigger text starts empty and hidden, to be filled and faded in by the bonus flow.
            m_pBonusTriggerFontSprite = new PhantomSprite(String.Empty, m_pBonusTriggerFont);
            m_pBonusTriggerFontSprite.SetFadeLevel(0);
            m_pBonusTriggerFontSprite.SetMidPosition(0.5f, 0.26944444f);

            // Scale 2 holds only until TransitionOutOfFreeSpins, which resets it to 0.5 before
            // showing the won amount.
            m_pBonusCreditsWonFontSprite = new PhantomSprite(String.Empty, m_pBonusCreditsWonFont);
            m_pBonusCreditsWonFontSprite.SetFadeLevel(0);
            m_pBonusCreditsWonFontSprite.SetScale(2f);
            m_pBonusCreditsWonFontSprite.SetMidPosition(0.5f, 0.375f);

            // Overrides the default y of 0.375 for the non-usingJPSCFormat layout.
            if (!usingJPSCFormat)
                m_pBonusCreditsWonFontSprite.SetMidPosition(0.5f, 0.33888888f);
            #endregion

            #region New bonus transition textures
            // The two layouts differ in both position and non-uniform scale, with 0.9 by 0.833
            // versus 1.4 by 1.8.
            m_pTransitionBackgroundSprite = new PhantomSprite(m_pTransitionButtonTilemap);
            if (usingJPSCFormat)
            {
                m_pTransitionBackgroundSprite.SetMidPosition(0.5f, 0.3888889f);
                m_pTransitionBackgroundSprite.SetXScale(.9f);
                m_pTransitionBackgroundSprite.SetYScale(0.8333333f);
            }
            else
            {
                m_pTransitionBackgroundSprite.SetMidPosition(0.5f, 0.43333334f);
                m_pTransitionBackgroundSprite.SetXScale(1.4f);
                m_pTransitionBackgroundSprite.SetYScale(1.8f);
            }
            // Starts hidden. UpdateGame tests for this sprite's fade level being exactly 1 to run
            // the orb pulse, so the orb stays off until the background is fully faded in.
            m_pTransitionBackgroundSprite.SetFadeLevel(0);
            // The three particle-system button sprites share one mid position and start invisible;
            // TransitionOutOfFreeSpins shows the credits-won one.
            m_pTransitionButtonSprite = new PhantomSprite(m_pStartBonusParticleSystem);
            m_pTransitionButtonSprite.SetMidPosition(0.5f, 0.39583334f);
            m_pTransitionButtonSprite.SetVisible(false);

            m_pCreditsWonButtonSprite = new PhantomSprite(m_pCreditsWonParticleSystem);
            m_pCreditsWonButtonSprite.SetMidPosition(0.5f, 0.39583334f);
            m_pCreditsWonButtonSprite.SetVisible(false);

            m_pMoreCreditsWonButtonSprite = new PhantomSprite(m_pMoreFreePlaysParticleSystem);
            m_pMoreCreditsWonButtonSprite.SetMidPosition(0.5f, 0.39583334f);
            m_pMoreCreditsWonButtonSprite.SetVisible(false);
            #endregion

            #region BONUS GAME ANIMATIONS

            // One animation sprite per reel column, each from its own tilemap; the five are then
            // given hand-set positions and full fade.
            for (int i = 0; i < 5; i++)
            {
                pSprite_CrystalAnimations[i] = new PhantomSprite(m_pCrystalsAnimTilemap[i]);
            }

            pSprite_CrystalAnimations[0].SetMidPosition(0.265625f, 0.10694444f);
            pSprite_CrystalAnimations[1].SetMidPosition(0.38828126f, 0.103472225f);
            pSprite_CrystalAnimations[2].SetMidPosition(0.5011718f, 0.1027778f);
            pSprite_CrystalAnimations[3].SetMidPosition(0.62578124f, 0.10972222f);
            pSprite_CrystalAnimations[4].SetMidPosition(0.7390625f, 0.10902778f);
            pSprite_CrystalAnimations[0].SetFadeLevel(1f);
            pSprite_CrystalAnimations[1].SetFadeLevel(1f);
            pSprite_CrystalAnimations[2].SetFadeLevel(1f);
            pSprite_CrystalAnimations[3].SetFadeLevel(1f);
            pSprite_CrystalAnimations[4].SetFadeLevel(1f);

            #endregion

            #region BONUS GAME ANIMATION PARTICLE SYSTEMS
            // Positioned relative to crystal animation 2, shifted left by 0.75/192 and up by
            // 71/720, which gives about (0.4972656, 0.2013889) from that sprite's (0.5011718,
            // 0.1027778). Moving crystal 2 therefore requires this effect sprite to follow it.
            m_pCrystalFxSprite = new PhantomSprite(m_pCrystalFxTilemap);
            m_pCrystalFxSprite.SetMidPosition(pSprite_CrystalAnimations[2].GetMidPosition().x - (0.75f / 192.0f),
                                              pSprite_CrystalAnimations[2].GetMidPosition().y + (71.0f / 720.0f));
            m_pCrystalFxSprite.SetScale(.75f);
            m_pCrystalFxSprite.SetFadeLevel(0f);
            #endregion

            #region BONUS GAME LOGO AND FRAMES
            //LOGO
            pSprite_CF_LOGO = new PhantomSprite(m_pGameLogoTexture);
            // Logo and the four frame sprites are shown at full fade from the start; the frames
            // share one y of 0.69722223.
            pSprite_CF_LOGO.SetMidPosition(0.3203125f, 0.7708333f);
            pSprite_CF_LOGO.SetFadeLevel(1);

            //FRAMES
            pSprite_BonusFrame.SetMidPosition(0.72578126f, 0.69722223f);
            pSprite_BonusFrame.SetFadeLevel(1);
            pSprite_TotalBetFrame.SetMidPosition(0.3984375f, 0.69722223f);
            pSprite_TotalBetFrame.SetFadeLevel(1);
            pSprite_WinFrame.SetMidPosition(0.71484375f, 0.69722223f);
            pSprite_WinFrame.SetFadeLevel(1);
            pSprite_CreditsFrame.SetMidPosition(0.265625f, 0.69722223f);
            pSprite_CreditsFrame.SetFadeLevel(1);
            #endregion
            
            #region BONUS TRANSITION SPARKLES

            // White box starts hidden, with separate X and Y scale.
            pSprite_WhiteBox = new PhantomSprite(pTexture_WhiteBox);
            pSprite_WhiteBox.SetFadeLevel(0f);
            pSprite_WhiteBox.SetMidPosition(.500f, 0.44f);
            pSprite_WhiteBox.SetXScale(.66f);
            pSprite_WhiteBox.SetYScale(.89f);

            #endregion
            #region BONUS TRANSITION BG SKITTLES AKA CYLENDERS AKA LIGHTS/BRIGHTS
            // Left and right sprites mirror each other about x = 0.5 (0.20703125 and 0.79296875)
            // at the same y.
            pSprite_skittlesL = new PhantomSprite(pTexture_skittlesL);
            pSprite_skittlesL.SetFadeLevel(1f);
            pSprite_skittlesL.SetMidPosition(0.20703125f, 0.4027778f);

            pSprite_skittlesR = new PhantomSprite(pTexture_skittlesR);
            pSprite_skittlesR.SetFadeLevel(1f);
            pSprite_skittlesR.SetMidPosition(0.79296875f, 0.4027778f);

            pSprite_StartBonus_PartSys = new PhantomSprite(partSys_StartBonus);
            pSprite_StartBonus_PartSys.SetFadeLevel(1f);
            pSprite_StartBonus_PartSys.SetMidPosition(0.5f, 0.5f);
            #endregion
            #region BONUS TRANSITION ANIMATION ORB
            // The orb starts at fade 0 and is pulsed only by UpdateGame. The non-usingJPSCFormat
            // block overwrites both its position and its scales.
            pSprite_alphaOrb = new PhantomSprite(new PhantomTexture(t2d_alphaOrb, 0.2f, 256f / 720f));
            pSprite_alphaOrb.SetFadeLevel(0f);
            pSprite_alphaOrb.SetXScale(1f);
            pSprite_alphaOrb.SetYScale(0.95f);
            pSprite_alphaOrb.SetMidPosition(0.5046875f, 0.51805556f);
            if (!usingJPSCFormat)
            {
                pSprite_alphaOrb.SetMidPosition(0.5023438f, 0.5902778f);
                pSprite_alphaOrb.SetXScale(1.12f);
                pSprite_alphaOrb.SetYScale(1.07f);
            }
            #endregion

            #region CASCADE EXPLOSION, ANIMATED OVERLAY SPRITES
            // One overlay per reel and row over a 5 by 4 grid that includes row 0, unlike the 5 by
            // 3 cascade arrays. Each starts hidden, and UpdateGame hides it again whenever its
            // queued actions finish.
            for (int x = 0; x < 5; ++x)
            {
                for (int y = 0; y < 4; y++)
                {
                    pSprite_RegExplosionOverlay[x, y] = new PhantomSprite(m_pHiRegularPayTilemap);
                    pSprite_RegExplosionOverlay[x, y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y, m_eSlotType));
                    pSprite_RegExplosionOverlay[x, y].SetFadeLevel(0f);
                }
            }
            #endregion

            #region 'LINES PLAYED' TEXT-ONLY SPRITE
            // replaces the legwork previously done by the 'Creditsperlineminusbutton and plusbutton
            pSprite_LinesPlayedNoArrows = new PhantomSprite(new PhantomTexture(t2d_LinesPlayedNoArrows,
                0.2125f, 76f / 720f,
                new PhantomRect(0.234375f, 0.203125f, 0.53125f, 0.59375f)));
            // Shown at full fade as soon as it is created.
            pSprite_LinesPlayedNoArrows.SetMidPosition(0.39609376f, 0.9458333f);
            pSprite_LinesPlayedNoArrows.SetFadeLevel(1f);
            #endregion
        }
        /// <summary>
        /// Recreates the center message and the three meter texts with this game's fonts. It runs
        /// after the base version, so these assignments replace any texts the base set up.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            // bigWinText is moved only in the usingJPSCFormat layout; otherwise it keeps the
            // position set by the base.
            if (usingJPSCFormat)
                bigWinText.SetAnchorPosition(0.50039065f, 0.13333334f);
            // text sprite used for the center message
            obderelMessageCenterText = new PhantomText(m_pCrystalForestMessageFont);
            obderelMessageCenterText.SetAnchorPosition(0.23828125f, 0.6888889f);
            obderelMessageCenterText.SetMiddleAligned();
            obderelMessageCenterText.SetCenterAligned();

            // text sprites used for the obderel (dashboard) info fields
            creditsText = new PhantomText(pFont_MeterFontsUpdated);
            // Credits, bet and win texts share one font and are centered both horizontally and
            // vertically on their anchors, which are not set here.
            creditsText.SetCenterAligned();
            creditsText.SetMiddleAligned();

            betText = new PhantomText(pFont_MeterFontsUpdated);
            betText.SetCenterAligned();
            betText.SetMiddleAligned();

            winText = new PhantomText(pFont_MeterFontsUpdated);
            winText.SetCenterAligned();
            winText.SetMiddleAligned();
        }

        /// <summary>
        /// Constructs every dashboard button, wires each one that is given a handler, and assigns
        /// sounds and keybinds. Positions come either from literal rects or from the
        /// SlotUtilityFunctions rect getters for m_eSlotType.
        /// </summary>
        public override void InitButtons()
        {
            #region OBDEREL BUTTONS
            sd = new OBDERELBigDashboardButton(
                obderelAtlas,					// OBDERELAtlas for OBDERELBigDashboardButton
                new PhantomPoint(0.33046874f, 0.77708334f),		// button mid-position
                new PhantomRect(0.305859f, 0.75069445f, 0.0515625f, 0.06388889f),		// rectangle on texture for enabled button
                new PhantomRect(0.2783203f, 0.30371094f, 0.05859375f, 0.03515625f)); 	// texture for label

            // Handlers are assigned as delegates, so each button calls back into this game
            // instance.
            sd.buttonEventHandler = new OBDERELBigDashboardButton.HandleButtonEvent(HandleDenomButton);
            sd.SetLabelOffset(new PhantomRect(0f, 0.025f, 0, 0));
            sd.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            sd.SetKeybind(KeyCode.I);


            // These locals are reused: each GetOBDEREL... call overwrites them. Every button must
            // therefore be constructed before the next call.
            PhantomRect pEnabledRect, pDisabledRect, pPressedRect;
            PhantomRect pEnabledLabelRect, pDisabledLabelRect;

            // The collect, minus and plus getters fill four rects. The max-bet, play and
            // repeat-bet getters further down also fill pPressedRect, and their buttons use the
            // constructor that takes it.
            SlotUtilityFunctions.GetOBDERELCollectButtonRects(out pEnabledRect, out pDisabledRect,
                                                          out pEnabledLabelRect, out pDisabledLabelRect, m_eSlotType);

            collectButton = new PhantomButton(pEnabledRect, pDisabledRect, obderelAtlas,		// OBDERELAtlas for texture dimensions
                                              pEnabledLabelRect, pDisabledLabelRect);

            collectButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleCashOutButtonEvent);
            collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            collectButton.SetKeybind(KeyCode.C);

            SlotUtilityFunctions.GetOBDERELCreditsPerLineMinusButtonRects(out pEnabledRect, out pDisabledRect,
                                                                      out pEnabledLabelRect, out pDisabledLabelRect, m_eSlotType);

            // The minus button gets no keybind, while plus is bound to N.
            creditsPerLineMinusButton = new PhantomButton(pEnabledRect, pDisabledRect, obderelAtlas,		// OBDERELAtlas for texture dimensions
                                                          pEnabledLabelRect, pDisabledLabelRect);

            creditsPerLineMinusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleBetPerLineMinusButtonEvent);
            creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            SlotUtilityFunctions.GetOBDERELCreditsPerLinePlusButtonRects(out pEnabledRect, out pDisabledRect,
                                                                     out pEnabledLabelRect, out pDisabledLabelRect, m_eSlotType);

            creditsPerLinePlusButton = new PhantomButton(pEnabledRect, pDisabledRect, obderelAtlas,		// OBDERELAtlas for texture dimensions
                                                         pEnabledLabelRect, pDisabledLabelRect);

            creditsPerLinePlusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleBetPerLineButtonEvent);
            creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            creditsPerLinePlusButton.SetKeybind(KeyCode.N);

            // The small bet buttons get a handler but no event sounds or keybind.
            decreaseBetButton = new OBDERELSmallDashboardButton(
                obderelAtlas,					// OBDERELAtlas for OBDERELSmallDashboardButton
                new PhantomPoint(0.5328125f, 0.8055556f),		// button mid-position
                new PhantomRect(0.528125f, 0.7916667f, 0.01015625f, 0.027777778f),				// rectangle on texture for enabled button
                new PhantomRect(0.29492188f, 0.34765625f, 0.0126953125f, 0.01953125f) );		// texture for label

            decreaseBetButton.buttonEventHandler = new OBDERELSmallDashboardButton.HandleButtonEvent(HandleDecreaseBetButton);

            increaseBetButton = new OBDERELSmallDashboardButton(
                obderelAtlas,					// OBDERELAtlas for OBDERELSmallDashboardButton
                new PhantomPoint(0.61640626f, 0.8055556f),		// button mid-position
                new PhantomRect(0.6117188f, 0.7888889f, 0.01015625f, 0.027777778f),				// rectangle on texture for enabled button
                new PhantomRect(0.2783203f, 0.34765625f, 0.0126953125f, 0.01953125f) );		// texture for label

            increaseBetButton.buttonEventHandler = new OBDERELSmallDashboardButton.HandleButtonEvent(HandleIncreaseBetButton);

            menuButton = new OBDERELBigDashboardButton(
                obderelAtlas,					// OBDERELAtlas for texture dimensions
                new PhantomPoint(0.25546876f, 0.77708334f),	// button mid-position
                new PhantomRect(0.23085937f, 0.75069445f, 0.0515625f, 0.06388889f),		// rectangle on texture for enabled button
                new PhantomRect(0.27734375f, 0.25390625f, 0.064453125f, 0.044921875f) );	// texture for label

            menuButton.buttonEventHandler = new OBDERELBigDashboardButton.HandleButtonEvent(HandleMenuButton);
            menuButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            menuButton.SetKeybind(KeyCode.Period);
            SlotUtilityFunctions.GetOBDERELMaxBetButtonRects(out pEnabledRect, out pDisabledRect, out pPressedRect,
                                                         out pEnabledLabelRect, out pDisabledLabelRect, m_eSlotType);

            obderelMaxBetButton = new PhantomButton(pEnabledRect, pDisabledRect, obderelAtlas,		// OBDERELAtlas for texture dimensions
                                                pPressedRect, pEnabledLabelRect, pDisabledLabelRect);

            // Max-bet, play and repeat-bet share one handler and the Space key. For
            // m_iMaxRepeatPlayState values 0, 1 and 2, SetCaseButtonsEnabled leaves just one of
            // the three enabled and visible.
            obderelMaxBetButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
            obderelMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            obderelMaxBetButton.SetKeybind(KeyCode.Space);

            SlotUtilityFunctions.GetOBDERELPlayButtonRects(out pEnabledRect, out pDisabledRect, out pPressedRect,
                                                       out pEnabledLabelRect, out pDisabledLabelRect, m_eSlotType);

            obderelPlayButton = new PhantomButton(pEnabledRect, pDisabledRect, obderelAtlas,		// OBDERELAtlas for texture dimensions
                                              pPressedRect, pEnabledLabelRect, pDisabledLabelRect);

            obderelPlayButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
            obderelPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            obderelPlayButton.SetKeybind(KeyCode.Space);

            SlotUtilityFunctions.GetOBDERELRepeatBetButtonRects(out pEnabledRect, out pDisabledRect, out pPressedRect,
                                                            out pEnabledLabelRect, out pDisabledLabelRect, m_eSlotType);

            obderelRepeatBetButton = new PhantomButton(pEnabledRect, pDisabledRect, obderelAtlas,		// OBDERELAtlas for texture dimensions
                                                   pPressedRect, pEnabledLabelRect, pDisabledLabelRect);

            obderelRepeatBetButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
            obderelRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            obderelRepeatBetButton.SetKeybind(KeyCode.Space);

            // Uses the same rect for both of its rect arguments and null for all four textures.
            winAreaCreditsOrCashToggleButton =
                new PhantomButton(winAreaCashCreditsToggleRect, winAreaCashCreditsToggleRect, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null);

            winAreaCreditsOrCashToggleButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleCreditsOrCashButtonEvent);

            //Button mid points
            PhantomPoint buttonHelp = new PhantomPoint(0.240625f, 0.80277777f);
            // These points replace the positions given in the constructors below, through the
            // SetMidPosition calls at the end.
            PhantomPoint buttonBet = new PhantomPoint(0.7265625f, 0.7638889f);
            PhantomPoint buttonDenom = new PhantomPoint(0.30546874f, 0.7888889f);

            button_helpCF = new PhantomButton(new PhantomRect(0.0325f, 0.88166666f, 0.13125f, 0.09833334f),
                new PhantomRect(0.0325f, 0.88166666f, 0.13125f, 0.09833334f),
                m_pHelpPageButtonTexture[0], m_pHelpPageButtonTexture[1], m_pHelpPageButtonTexture[2], m_pHelpPageButtonTexture[3]);

            button_maxBetCF = new PhantomButton(new PhantomRect(0.0325f, 0.88166666f, 0.13125f, 0.09833334f),
                new PhantomRect(0.0325f, 0.88166666f, 0.13125f, 0.09833334f),
                m_pMaxBetButtonTexture[0], m_pMaxBetButtonTexture[1], m_pMaxBetButtonTexture[2], m_pMaxBetButtonTexture[3]);

            button_maxBetCF.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleMaxBetButtonEvent);

            button_denomCF = new PhantomButton(new PhantomRect(0.5f, 0.88166666f, 0.075f, 0.09833334f),
                new PhantomRect(0.5f, 0.88166666f, 0.075f, 0.09833334f),
                m_pChangeDenomButtonTexture[0], m_pChangeDenomButtonTexture[1], m_pChangeDenomButtonTexture[2], m_pChangeDenomButtonTexture[3]);
            // Help and max-bet are built from identical rects, so only these mid positions
            // separate them on screen.
            button_helpCF.SetMidPosition(buttonHelp);
            button_maxBetCF.SetMidPosition(buttonBet);
            button_denomCF.SetMidPosition(buttonDenom);
            #endregion
        }

        /// <summary>
        /// Updates the dashboard buttons each frame and then the reel plate buttons. The repeat-bet
        /// button is updated only while drawDenom is set and denomFixedAtOneCent is not.
        /// </summary>
        public override void UpdateButtons()
        {
            collectButton.Update();
            creditsPerLinePlusButton.Update();
            obderelMaxBetButton.Update();
            if (drawDenom && !denomFixedAtOneCent)
                obderelRepeatBetButton.Update();
            obderelPlayButton.Update();
            creditsPerLineMinusButton.Update();

            UpdateReelPlateButtons();
        }

        /// <summary>
        /// Shows one of max-bet, play or repeat-bet according to m_iMaxRepeatPlayState (0, 1 and 2
        /// respectively), giving it bEnabled and hiding and disabling the other two. Any other
        /// state value leaves all three unchanged.
        /// </summary>
        protected override void SetCaseButtonsEnabled(bool bEnabled)
        {
            if (m_iMaxRepeatPlayState == 0)
            {
                obderelMaxBetButton.SetEnabled(bEnabled);
                obderelMaxBetButton.SetVisible(true);

                obderelRepeatBetButton.SetEnabled(false);
                obderelRepeatBetButton.SetVisible(false);

                obderelPlayButton.SetEnabled(false);
                obderelPlayButton.SetVisible(false);
            }
            else if (m_iMaxRepeatPlayState == 1)
            {
                obderelMaxBetButton.SetEnabled(false);
                obderelMaxBetButton.SetVisible(false);

                obderelRepeatBetButton.SetEnabled(false);
                obderelRepeatBetButton.SetVisible(false);

                obderelPlayButton.SetEnabled(bEnabled);
                obderelPlayButton.SetVisible(true);
            }
            else if (m_iMaxRepeatPlayState == 2)
            {
                obderelMaxBetButton.SetEnabled(false);
                obderelMaxBetButton.SetVisible(false);

                obderelRepeatBetButton.SetEnabled(bEnabled);
                obderelRepeatBetButton.SetVisible(true);

                obderelPlayButton.SetEnabled(false);
                obderelPlayButton.SetVisible(false);
            }

            // These three ignore bEnabled and follow only bInputDisabled, so they can be enabled
            // while the case buttons are disabled.
            collectButton.SetEnabled(!bInputDisabled);
            creditsPerLineMinusButton.SetEnabled(!bInputDisabled);
            creditsPerLinePlusButton.SetEnabled(!bInputDisabled);
        }

        /// <summary>
        /// Starts the exit from free spins: fades the plays-left count out over 1000 ms and, unless
        /// insta spins are on, shows the total won, plays the tally sound and schedules the exit
        /// fade. The base transition runs last, after these actions are queued.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            m_pFreeSpinPlaysRemainSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 1000.0f);

            #region Credits Won

            // The amount shown is m_i64FreeSpinWinAmount, formatted for the current denomination
            // and for the credits or cash setting taken from CONFIG_usingCredits.
            m_pBonusCreditsWonFontSprite.SetScale(0.5f);
            m_pBonusCreditsWonFontSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount,
                                                                                  m_eCurrentDenomination,
                                                                                  !CONFIG_usingCredits,
                                                                                  false,
                                                                                  CONFIG_usingCredits,
                                                                                  m_iBetPerLine));

            // With insta spins on, the text gets its new string but stays at its current fade, and
            // none of the timed actions below are queued.
            if (!bInstaSpinsEnabled)
            {
                m_pBonusCreditsWonFontSprite.SetFadeLevel(1.0f);
                // The 3000 ms dummy action keeps ActionsComplete false for that time, which holds
                // UpdateTransitionOutOfFreeSpinMode back until the amount has been on screen for 3
                // seconds.
                m_pBonusCreditsWonFontSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000.0f);

                m_pCreditsWonButtonSprite.SetVisible(true);
                m_pCreditsWonButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                cf_end_tallyPhantomSample.Play();

                m_pTransitionOutBonusSprite.SetVisible(true);
                // The exit sprite fades from 1 to 0 over 1000 ms, starting 3000 ms from now,
                // matching the end of the dummy action above.
                m_pTransitionOutBonusSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000.0f, 1.0f, 0.0f, 1000.0f);

            }
            #endregion

            base.TransitionOutOfFreeSpins();
        }

        /// <summary>
        /// Polled while leaving free spins. Once both the wait since m_fStateUpdateTimer and the
        /// credits-won text's action queue are done, it hides the text, ends free-spin mode,
        /// broadcasts the result and restores the base-game reels.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            // Example: with insta spins on, the branch can run 10 ms after the state timer,
            // provided the text has no actions left from earlier; otherwise it needs more than
            // 3000 ms.
            float wait = 3000f;
            if (bInstaSpinsEnabled)
                wait = 10f;

            // Both conditions are needed, because the timer alone would not wait for a dummy
            // action queued later than m_fStateUpdateTimer.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > wait
                && m_pBonusCreditsWonFontSprite.ActionsComplete())
            {
                // The broadcast below still reads m_i64FreeSpinWinAmount, and the pending payout
                // fields are zeroed only after it has been sent.
                m_pBonusCreditsWonFontSprite.SetFadeLevel(0f);
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination,
                                                                          bDreamWorld, m_iLastFreeSpinsID));
                ClearWinningLines();
                InitReelProbs();
                RestoreSavedReels();
                SetReelsToFadeIn(1000.0f);

                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;
                StopFreeSpinMusic();

                #region Restore Semistatic Cascades
                // Moves the live cascade sprites from the column positions set in
                // InitPhantomSprites onto grid rows 1 to 3, shows them and reloads their tiles
                // from the restored reels.
                for (int xTemp = 0; xTemp < 5; ++xTemp)
                {
                    for (int yTemp = 0; yTemp < 3; ++yTemp)
                    {
                        m_pCascadeSymbolSprite[xTemp, yTemp].SetFadeLevel(1);
                        m_pCascadeSymbolSprite[xTemp, yTemp].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(xTemp, yTemp + 1, m_eSlotType));
                        m_pCascadeSymbolSprite[xTemp, yTemp].SetCurrentTile(GetCascadeSymbolTile(xTemp, yTemp + 1));
                    }
                }
                #endregion
                // The flag is cleared before CheckPayoutStatus runs, in this order.
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Draws paychart 1 to 5 for m_iCurrentPaychartIndex 0 to 4, each centered at (0.5, 0.43);
        /// any other index draws nothing.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (m_iCurrentPaychartIndex == 0)
            {
                payglass1Drawable.DrawMidXY(0.5f, 0.43f, null);
                return;
            }
            if (m_iCurrentPaychartIndex == 1)
            {
                payglass2Drawable.DrawMidXY(0.5f, 0.43f, null);
                return;
            }
            if (m_iCurrentPaychartIndex == 2)
            {
                payglass3Drawable.DrawMidXY(0.5f, 0.43f, null);
                return;
            }
            if (m_iCurrentPaychartIndex == 3)
            {
                payglass4Drawable.DrawMidXY(0.5f, 0.43f, null);
                return;
            }
            if (m_iCurrentPaychartIndex == 4)
            {
                payglass5Drawable.DrawMidXY(0.5f, 0.43f, null);
                return;
            }
        }

        /// <summary>
        /// Sets every symbol to idle, then animates only the symbols of the winning line at
        /// m_iCurrentWinningLineIndex. If that index is outside currentWinningLines, everything
        /// stays idle, and with insta spins on nothing is changed at all.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            if (bInstaSpinsEnabled)
                return;
            SetAllSymbolsState(SymbolStates.IDLE);
            if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
            {
                WinningLineInfo info = currentWinningLines[m_iCurrentWinningLineIndex];
                if (info.winningLineType == WinningLineTypes.STANDARD_PAYLINE)
                {
                    // For a standard payline, reel i is checked against the row the payline shape
                    // gives for position i. So a winningSymbolCount of 3 examines reels 0, 1 and 2
                    // only.
                    for (int i = 0; i < info.winningSymbolCount; i++)
                    {
                        int paylineIndex = SlotUtilityFunctions.GetPaylineShape(info.paylineIndex, m_eSlotType).paylineIndexes[i];
                        // A symbol animates if it matches the winning type or is wild, so wilds
                        // that completed the line are highlighted too.
                        if (info.IsWinningSymbolType(slotReels[i].GetReelSymbol(paylineIndex)) || SymbolIsWild(slotReels[i].GetReelSymbol(paylineIndex)))
                        {
                            slotReels[i].SetSymbolToAnimate(paylineIndex);
                        }
                    }
                }
                else if (info.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // For specific-symbol wins, each listed reel and row animates regardless of
                    // symbol type.
                    for (int i = 0; i < info.symbolsOfInterest.Size(); i++)
                    {
                        SlotSymbolPosition position = info.symbolsOfInterest[i];
                        slotReels[position.reel].SetSymbolToAnimate(position.row);
                    }
                }
            }
        }

        /// <summary>
        /// Runs base logic, then hides finished explosion overlays and, during the bonus, pulses
        /// the orb while the transition background is fully shown.
        /// </summary>
        public override void UpdateGame()
        {
            base.UpdateGame();
            for (int reel = 0; reel < 5; reel++)
            {
                for (int row = 0; row < 4; row++)
                {
                    // Any overlay whose queued actions have finished is forced back to fade 0 on
                    // every frame, so an overlay stays visible only while it has actions pending.
                    if (pSprite_RegExplosionOverlay[reel, row].ActionsComplete())
                        pSprite_RegExplosionOverlay[reel, row].SetFadeLevel(0f);
                }
            }
            //Bonus logo orb-ish thing for bonus transition
            if (m_eGameState == GameStates.DOING_BONUS && m_pTransitionBackgroundSprite.GetFadeLevel() == 1)
            {
                // When the orb's queue is empty, a new 1 second pulse is queued: fade 0 to 0.4
                // over 500 ms, then 0.4 to 0 over the next 500 ms. Since the orb's queue empties
                // after each pulse, it repeats for as long as both conditions hold.
                float time = PhantomUtil.PhantomGetTimeMS();
                if (pSprite_alphaOrb.ActionsComplete())
                {
                    pSprite_alphaOrb.SetVisible(true);
                    pSprite_alphaOrb.QueueFade(time, 0, 0.4f, 500f);
                    time += 500;
                    pSprite_alphaOrb.QueueFade(time, 0.4f, 0f, 500f);
                }
            }
            else if (m_pTransitionBackgroundSprite.GetFadeLevel() < 1)
                pSprite_alphaOrb.SetFadeLevel(0f);
        }

        /// <summary>
        /// Adds no drawing of its own beyond base.Draw.
        /// </summary>
        public override void Draw()
        {
            base.Draw();
        }
    }
}
