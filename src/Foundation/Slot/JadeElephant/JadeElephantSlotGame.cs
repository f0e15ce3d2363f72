    /*
     * Loads the game's art, animation frames, transition compositions and sounds from two asset
     * bundles and wraps them in the drawable and sample objects the slot game uses.
     * InitAssetBundles is a coroutine. It opens the shared bundle and yields a frame at a time
     * until the bundle is ready, then reads everything into instance fields and unloads it. It
     * repeats that pattern with the mobile bundle and finally signals InitCoroutineQueue that it
     * is done. InitPhantomTextures then turns raw Texture2D fields assigned by the coroutine into
     * reel-plate-sized PhantomTexture drawables, so it depends on those fields already being set.
     */
    using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JadeElephant
{
    public partial class JadeElephantSlotGame : ClassicSlotGame
    {
        /// <summary>
        /// Coroutine that fills this game's asset fields. It yields only while a bundle is not
        /// ready, so the caller must drive it as a coroutine for those wait loops to advance. It
        /// ends with InitCoroutineQueue.EndInitCoroutine, which is reached only after both bundles
        /// have been read and unloaded.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            // Single loop counter reused by every for-loop below; each loop resets it in its own
            // initializer.
            int i = 0;

            // Init receives the bundle file name and a version value; nothing is loaded from the
            // bundle until ReadyForLoad returns true.
            bundleShared = new PhantomAssetBundle();
            bundleShared.Init("JadeElephantSHARED.unity3d", JadeElephantSlotGameBundleVersionShared);
            // Yielding null suspends the coroutine for one frame, so this polls readiness once per
            // frame without blocking the main thread. If the bundle never becomes ready, the
            // coroutine never continues and EndInitCoroutine is never called.
            while (!(bundleShared.ReadyForLoad()))
            {
                yield return (null);
            }

            // Four symbol atlas pages; this size must match the four loop iterations below and the
            // four names in json_Symbols.
            t2d_Symbols = new Texture2D[4];

            // Raw Texture2D backgrounds; InitPhantomTextures later wraps these, along with the
            // four help screens, in reel-plate-sized PhantomTexture drawables.
            reelPlateTexture = (Texture2D)bundleShared.Load("BaseGame_BG");
            freeSpinReelPlateTexture = (Texture2D)bundleShared.Load("Free_Spins_BG");

            payglass1Texture = (Texture2D)bundleShared.Load("HelpScreen_01");
            payglass2Texture = (Texture2D)bundleShared.Load("HelpScreen_02");
            payglass3Texture = (Texture2D)bundleShared.Load("HelpScreen_03");
            payglass4Texture = (Texture2D)bundleShared.Load("HelpScreen_04");

            for (i = 0; i < 4; i++)
            {
                // Names are built from i + 1, so i = 0 loads "Symbols1" and i = 3 loads
                // "Symbols4".
                t2d_Symbols[i] = (Texture2D)(bundleShared.Load("Symbols" + (i + 1).ToString(), typeof(Texture2D)));
            }

            // Page names follow the same i + 1 rule as the loads above, so json_Symbols[k] and
            // t2d_Symbols[k] name the same page; the tile maps below receive both arrays whole.
            string[] json_Symbols = new string[4];
            for (i = 0; i < 4; i++)
            {
                json_Symbols[i] = "Symbols" + (i + 1).ToString();
            }

            // Maps each symbol index to its base-game sprite prefix. The array length comes from
            // JADE_ELEPHANT_SYMBOL_COUNT and slots 0 through 8 are filled, so that constant must
            // be at least 9.
            string[] symbolNames = new string[JADE_ELEPHANT_SYMBOL_COUNT];
            symbolNames[0] = "Symbols/Rich";
            symbolNames[1] = "Symbols/Kitty";
            symbolNames[2] = "Symbols/ForbiddenCity";
            symbolNames[3] = "Symbols/Dragon";
            symbolNames[4] = "Symbols/Ingots";
            symbolNames[5] = "Symbols/Coins";
            symbolNames[6] = "Symbols/Fan";
            symbolNames[7] = "Symbols/Elephant";
            symbolNames[8] = "Symbols/Logo";

            // Free-spin counterparts sit at the same indices as in symbolNames, so symbol k in
            // either set is the same symbol drawn with its _FS art.
            string[] symbolFSNames = new string[JADE_ELEPHANT_SYMBOL_COUNT];
            symbolFSNames[0] = "Freespin_symbols/Rich_FS";
            symbolFSNames[1] = "Freespin_symbols/Kitty_FS";
            symbolFSNames[2] = "Freespin_symbols/ForbiddenCity_FS";
            symbolFSNames[3] = "Freespin_symbols/Dragon_FS";
            symbolFSNames[4] = "Freespin_symbols/Ingots_FS";
            symbolFSNames[5] = "Freespin_symbols/Coins_FS";
            symbolFSNames[6] = "Freespin_symbols/Fan_FS";
            symbolFSNames[7] = "Freespin_symbols/Elephant_FS";
            symbolFSNames[8] = "Freespin_symbols/Logo_FS";

            // tileMapSymbols is indexed without being allocated here, so it must already hold
            // JADE_ELEPHANT_SYMBOL_COUNT slots.
            for (i = 0; i < JADE_ELEPHANT_SYMBOL_COUNT; i++)
            {
                tileMapSymbols[i] = new PhantomTileMap(bundleShared, json_Symbols, String.Empty, t2d_Symbols, symbolNames[i], SCREEN_WIDTH, SCREEN_HEIGHT);
            }

            for (i = 0; i < JADE_ELEPHANT_SYMBOL_COUNT; i++)
            {
                // Free-spin symbol tile maps use the same four pages and textures as the base set;
                // only the prefix differs.
                tileMapFSSymbols[i] = new PhantomTileMap(bundleShared, json_Symbols, String.Empty, t2d_Symbols, symbolFSNames[i], SCREEN_WIDTH, SCREEN_HEIGHT);
            }

            // Animated overlays built from the same symbol pages, each selected by a frame prefix
            // ending in an underscore.
            pTileMap_WildReelAnim = new PhantomTileMap(bundleShared, json_Symbols, String.Empty, t2d_Symbols, "Freespin_symbol_animations/WildReel_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_KittySymbolAnim = new PhantomTileMap(bundleShared, json_Symbols, String.Empty, t2d_Symbols, "Symbol_animations/KittySymbol_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_WildSymbolAnim = new PhantomTileMap(bundleShared, json_Symbols, String.Empty, t2d_Symbols, "Symbol_animations/Logo_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_RichSymbolAnim = new PhantomTileMap(bundleShared, json_Symbols, String.Empty, t2d_Symbols, "Symbol_animations/Rich_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_BonusSymbolAnim = new PhantomTileMap(bundleShared, json_Symbols, String.Empty, t2d_Symbols, "Symbol_animations/Elephant_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Both transition compositions are read from the shared bundle here, before
            // bundleShared.Unload further down.
            aeOpenTransition = new AnimatingAEComposition();
            aeOpenTransition.LoadFromFile(bundleShared, "DoorOpenTransitionAECompData");
            aeCloseTransition = new AnimatingAEComposition();
            aeCloseTransition.LoadFromFile(bundleShared, "DoorCloseTransitionAECompData");

            t2d_BonusBkgd = ((Texture2D)bundleShared.Load("Bonus_BG"));
            t2d_TallyBG = ((Texture2D)bundleShared.Load("Tally_BG"));

            // Same pairing as for the symbol pages: i = 0 loads texture "BonusAssets1" into
            // t2d_BonusAssets[0] and stores the same name in json_BonusAssets[0]. t2d_BonusAssets
            // is filled by index, so it must already have at least three slots.
            string[] json_BonusAssets = new string[3];
            for (i = 0; i < 3; i++)
            {
                t2d_BonusAssets[i] = (Texture2D)(bundleShared.Load("BonusAssets" + (i + 1).ToString(), typeof(Texture2D)));
                json_BonusAssets[i] = "BonusAssets" + (i + 1).ToString();
            }
            // A single-region texture takes one page name and the texture at that same index.
            // Every such call in this file passes matching indices, for example
            // json_BonusAssets[2] with t2d_BonusAssets[2].
            pTexture_BonusTopMeter = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "TopMeter", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_BonusTopMeterText = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "TopMeterText_Bonus", SCREEN_WIDTH, SCREEN_HEIGHT);

            pTexture_PickemCreditsTag = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "Credits", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_PickemPicksRemainingTag = new PhantomTexture(bundleShared, json_BonusAssets[2], String.Empty, t2d_BonusAssets[2], "PicksRemaining", SCREEN_WIDTH, SCREEN_HEIGHT);
            // The page index is chosen per prompt, not by slot position: slot 0 uses page index 2,
            // while slots 1 and 2 use page index 1.
            pTexture_PickemText[0] = new PhantomTexture(bundleShared, json_BonusAssets[2], String.Empty, t2d_BonusAssets[2], "SelectAnElephant", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_PickemText[1] = new PhantomTexture(bundleShared, json_BonusAssets[1], String.Empty, t2d_BonusAssets[1], "YouHave3Picks", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_PickemText[2] = new PhantomTexture(bundleShared, json_BonusAssets[1], String.Empty, t2d_BonusAssets[1], "YouHave2PicksRemaining", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_PickemText[3] = new PhantomTexture(bundleShared, json_BonusAssets[2], String.Empty, t2d_BonusAssets[2], "YouHave1PickRemaining", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_PickemText[4] = new PhantomTexture(bundleShared, json_BonusAssets[2], String.Empty, t2d_BonusAssets[2], "GoodLuck", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Three scatter pay captions fill slots 0 to 2, ordered 1x, 2x and 3x by their region
            // names.
            pTexture_ScatterPaysText[0] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "1xTotalbet", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_ScatterPaysText[1] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "2xTotalbet", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_ScatterPaysText[2] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "3xTotalbet", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Elephant states come from two pages: slot 0 from page index 0, and slots 1 to 3 from
            // page index 2.
            pTexture_Elephants[0] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "Elephant_Normal", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Elephants[1] = new PhantomTexture(bundleShared, json_BonusAssets[2], String.Empty, t2d_BonusAssets[2], "Elephant_Mousover", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Elephants[2] = new PhantomTexture(bundleShared, json_BonusAssets[2], String.Empty, t2d_BonusAssets[2], "Elephant_Click", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Elephants[3] = new PhantomTexture(bundleShared, json_BonusAssets[2], String.Empty, t2d_BonusAssets[2], "Elephant_Gray", SCREEN_WIDTH, SCREEN_HEIGHT);

            // tileMapPrizeReveals is two-dimensional: row 0 holds each prize's plain prefix and
            // row 1 the same prefix with "G" appended, in the same column. Columns are assigned
            // out of order (6, 5, 3, 4, 7, 8, 9, 0, 1, 2), so a prize's column comes from these
            // lines, not from their sequence; for example "W1_" sits at column 0 and "COIN_" at
            // column 6. The array must already be at least 2 by 10.
            tileMapPrizeReveals[0, 6] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "COIN_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 6] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "COIN_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 5] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FS10_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 5] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FS10_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 3] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FS3_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 3] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FS3_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 4] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FS5_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 4] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FS5_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 7] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "M1_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 7] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "M1_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 8] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "M2_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 8] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "M2_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 9] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "M3_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 9] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "M3_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 0] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "W1_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 0] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "W1_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 1] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "W3_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 1] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "W3_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            tileMapPrizeReveals[0, 2] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "W5_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapPrizeReveals[1, 2] = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "W5_G", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Coin feature animations, like every tile map in this method, receive the full page
            // arrays rather than a single page.
            pTileMap_CoinExplosion = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FreeSpinCoinFeature/CoinExplosion_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_CoinSpin = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FreeSpinCoinFeature/CoinSpin_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_CoinTile = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "FreeSpinCoinFeature/CoinTile_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Slot index and assignment order differ: slot 0 is "FS_TopMeter/Meterbar" although it
            // is assigned last, and slot 3 is "FS_TopMeter/2".
            pTexture_FSTopMeters[3] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "FS_TopMeter/2", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_FSTopMeters[1] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "FS_TopMeter/3Scatter", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_FSTopMeters[2] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "FS_TopMeter/3Wild", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_FSTopMeters[0] = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "FS_TopMeter/Meterbar", SCREEN_WIDTH, SCREEN_HEIGHT);

            // A single frame of the coin tile sequence, "CoinTile_10", is taken as a static
            // texture from page index 0.
            pTexture_GrayCoin = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "FreeSpinCoinFeature/CoinTile_10", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_ScatterCoinCreditsTexture = new PhantomTexture(bundleShared, json_BonusAssets[0], String.Empty, t2d_BonusAssets[0], "FreeSpinCoinFeature/CoinCreditsText", SCREEN_WIDTH, SCREEN_HEIGHT);
            // Built directly from a Texture2D rather than from a page region. It uses the reel
            // plate draw width and height for m_eSlotType and the same source rectangle that
            // InitPhantomTextures gives the reel plates.
            pTexture_TallyBG = new PhantomTexture(t2d_TallyBG, SlotUtilityFunctions.GetReelPlateDrawWidth(this.m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(this.m_eSlotType), new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));

            pTileMap_Flash = new PhantomTileMap(bundleShared, json_BonusAssets, String.Empty, t2d_BonusAssets, "Flash_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Info text pages follow the same i + 1 naming, "InfotextAndOverlays1" to
            // "InfotextAndOverlays3"; t2d_InfoTextOverlays must already have three slots.
            string[] json_InfoText = new string[3];
            for (i = 0; i < 3; i++)
            {
                t2d_InfoTextOverlays[i] = (Texture2D)(bundleShared.Load("InfotextAndOverlays" + (i + 1).ToString(), typeof(Texture2D)));
                json_InfoText[i] = "InfotextAndOverlays" + (i + 1).ToString();
            }
            pTileMap_Retrigger = new PhantomTileMap(bundleShared, json_InfoText, String.Empty, t2d_InfoTextOverlays, "Retrigger_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_InfoTextLogo = new PhantomTileMap(bundleShared, json_InfoText, String.Empty, t2d_InfoTextOverlays, "Infotext_Logo_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_InfoTextScatter = new PhantomTileMap(bundleShared, json_InfoText, String.Empty, t2d_InfoTextOverlays, "Infotext_Scatter_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_InfoTextWild = new PhantomTileMap(bundleShared, json_InfoText, String.Empty, t2d_InfoTextOverlays, "Infotext_Substitute_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_FiveOfAKind = new PhantomTileMap(bundleShared, json_InfoText, String.Empty, t2d_InfoTextOverlays, "FiveOfAKind_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Same pattern for the anticipation pages; the anticipation, symbol-hit and dust tile
            // maps all share these three pages, and t2d_Anticipation must already have three
            // slots.
            string[] json_Anticipation = new string[3];
            for (i = 0; i < 3; i++)
            {
                t2d_Anticipation[i] = (Texture2D)(bundleShared.Load("Anticipation" + (i + 1).ToString(), typeof(Texture2D)));
                json_Anticipation[i] = "Anticipation" + (i + 1).ToString();
            }
            pTileMap_Anticipation = new PhantomTileMap(bundleShared, json_Anticipation, String.Empty, t2d_Anticipation, "Anticipation_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_BonusHit = new PhantomTileMap(bundleShared, json_Anticipation, String.Empty, t2d_Anticipation, "SymbolHit_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_BonusDust = new PhantomTileMap(bundleShared, json_Anticipation, String.Empty, t2d_Anticipation, "Dust_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Font sheets are kept as raw Texture2D; none of them are wrapped in this file.
            t2d_PickMeterFont = (Texture2D)bundleShared.Load("pickMeterFont");
            t2d_FreeSpinSmallFont = (Texture2D)bundleShared.Load("freespin_smallFont");
            t2d_CreditMeterFont = (Texture2D)bundleShared.Load("credit_meter_font");
            t2d_TallyFont = (Texture2D)bundleShared.Load("tally_fonts");

            // Each PhantomSample is created and then given its clip by LoadSound while the shared
            // bundle is still loaded.
            pSample_CoinExplosion = new PhantomSample();
            pSample_CoinExplosion.LoadSound(bundleShared, "CoinExplode");
            pSample_CoinLeaveReel = new PhantomSample();
            pSample_CoinLeaveReel.LoadSound(bundleShared, "CoinLeaveReel");
            pSample_CoinSpin = new PhantomSample();
            pSample_CoinSpin.LoadSound(bundleShared, "CoinSpin");
            pSample_WildFirecracker = new PhantomSample();
            pSample_WildFirecracker.LoadSound(bundleShared, "wildfirecracker");
            anticipationSound = new PhantomSample();
            anticipationSound.LoadSound(bundleShared, "Anticipation");

            // i = 0 loads "BonusTrigger1" and i = 2 loads "BonusTrigger3"; slots 3 and 4 are
            // filled by the explicit lines that follow.
            for (i = 0; i < 3; i++)
            {
                pSample_BonusTrigs[i] = new PhantomSample();
                pSample_BonusTrigs[i].LoadSound(bundleShared, "BonusTrigger" + (i + 1).ToString());
            }

            pSample_BonusTrigs[3] = new PhantomSample();
            pSample_BonusTrigs[3].LoadSound(bundleShared, "BonusTrigger3");
            pSample_BonusTrigs[4] = new PhantomSample();
            pSample_BonusTrigs[4].LoadSound(bundleShared, "BonusTrigger5");

            fiveOfAKindSample = new PhantomSample();
            fiveOfAKindSample.LoadSound(bundleShared, "FiveOfAKind");

            pSample_ReelStop = new PhantomSample();
            pSample_ReelStop.LoadSound(bundleShared, "ReelStop");
            pSample_FSReelStop = new PhantomSample();
            pSample_FSReelStop.LoadSound(bundleShared, "FreeSpinReelStop");
            pSample_PrizeReveal = new PhantomSample();
            pSample_PrizeReveal.LoadSound(bundleShared, "PrizeReveal");

            for (i = 0; i < JADE_ELEPHANT_SYMBOL_COUNT; i++)
            {
                pSample_ReelSpins[i] = new PhantomSample();
            }

            // Clip numbers skip values: slot 0 loads "ReelSpin2", slot 7 loads "ReelSpin9" and
            // slot 8 loads "ReelSpin11", so a slot index is not the number in its clip name.
            pSample_ReelSpins[0].LoadSound(bundleShared, "ReelSpin2");
            pSample_ReelSpins[1].LoadSound(bundleShared, "ReelSpin3");
            pSample_ReelSpins[2].LoadSound(bundleShared, "ReelSpin4");
            pSample_ReelSpins[3].LoadSound(bundleShared, "ReelSpin5");
            pSample_ReelSpins[4].LoadSound(bundleShared, "ReelSpin6");
            pSample_ReelSpins[5].LoadSound(bundleShared, "ReelSpin7");
            pSample_ReelSpins[6].LoadSound(bundleShared, "ReelSpin8");
            pSample_ReelSpins[7].LoadSound(bundleShared, "ReelSpin9");
            pSample_ReelSpins[8].LoadSound(bundleShared, "ReelSpin11");
            pSample_ReelSpins[9].LoadSound(bundleShared, "ReelSpin12");

            pSample_PickElephant = new PhantomSample();
            pSample_PickElephant.LoadSound(bundleShared, "PickElephant");
            pSample_ElephantTrigger = new PhantomSample();
            pSample_ElephantTrigger.LoadSound(bundleShared, "ElephantTrigger");
            pSample_FreeSpinMusic = new PhantomSample();
            pSample_FreeSpinMusic.LoadSound(bundleShared, "FreeSpinMusic");
            pSample_PickemMusic = new PhantomSample();
            pSample_PickemMusic.LoadSound(bundleShared, "PickMusicLOOP");
            pSample_Welcome = new PhantomSample();
            pSample_Welcome.LoadSound(bundleShared, "Welcome");
            pSample_Select3Elephants = new PhantomSample();
            pSample_Select3Elephants.LoadSound(bundleShared, "SelectThreeElephants");
            pSample_SelectAnotherElephant = new PhantomSample();
            pSample_SelectAnotherElephant.LoadSound(bundleShared, "SelectAnother");
            // Six voice-over samples are created first, then each slot gets its own clip; slot 0
            // is "GoodLuck" and slot 5 is "CongratulationsNowSpins". pSample_GoodLuck must already
            // have six slots.
            for (i = 0; i < 6; i++)
            {
                pSample_GoodLuck[i] = new PhantomSample();
            }
            pSample_GoodLuck[0].LoadSound(bundleShared, "GoodLuck");
            pSample_GoodLuck[1].LoadSound(bundleShared, "GoodLuckInYourFreeSpins");
            pSample_GoodLuck[2].LoadSound(bundleShared, "IHopeYouEnjoyed");
            pSample_GoodLuck[3].LoadSound(bundleShared, "IWishYouGoodLuck");
            pSample_GoodLuck[4].LoadSound(bundleShared, "Congratulations");
            pSample_GoodLuck[5].LoadSound(bundleShared, "CongratulationsNowSpins");
            pSample_Scatter = new PhantomSample();
            pSample_Scatter.LoadSound(bundleShared, "Scatter");
            pSample_FreeSpinReelSpin = new PhantomSample();
            pSample_FreeSpinReelSpin.LoadSound(bundleShared, "FreeReelSpin");
            pSample_BonusTally = new PhantomSample();
            pSample_BonusTally.LoadSound(bundleShared, "BonusTally");
            pSample_DoorTransition = new PhantomSample();
            pSample_DoorTransition.LoadSound(bundleShared, "PickToFreeTransition");

            // Twelve line samples are created, then loaded from names whose numbers skip values:
            // slot 4 gets "Line6" and slot 11 gets "Line18", so the slot index and the number in
            // the name differ.
            for (i = 0; i < 12; i++)
            {
                pSample_Lines[i] = new PhantomSample();
            }

            pSample_Lines[0].LoadSound(bundleShared, "Line1");
            pSample_Lines[1].LoadSound(bundleShared, "Line2");
            pSample_Lines[2].LoadSound(bundleShared, "Line3");
            pSample_Lines[3].LoadSound(bundleShared, "Line4");
            pSample_Lines[4].LoadSound(bundleShared, "Line6");
            pSample_Lines[5].LoadSound(bundleShared, "Line8");
            pSample_Lines[6].LoadSound(bundleShared, "Line10");
            pSample_Lines[7].LoadSound(bundleShared, "Line12");
            pSample_Lines[8].LoadSound(bundleShared, "Line14");
            pSample_Lines[9].LoadSound(bundleShared, "Line15");
            pSample_Lines[10].LoadSound(bundleShared, "Line16");
            pSample_Lines[11].LoadSound(bundleShared, "Line18");

            // The bang-up end clip and the loop clip are loaded as separate samples.
            pSample_BonusBangup_END = new PhantomSample();
            pSample_BonusBangup_END.LoadSound(bundleShared, "BonusBangup_END");
            pSample_BonusBangup_LOOP = new PhantomSample();
            pSample_BonusBangup_LOOP.LoadSound(bundleShared, "BonusBangup_LOOP");

            // The menu click sound and the second firecracker clip are the last reads from the
            // shared bundle before it is unloaded.
            m_pMenuButtonSound = new PhantomSample();
            m_pMenuButtonSound.LoadSound(bundleShared, "JEClick");
            pSample_WildFirecracker2 = new PhantomSample();
            pSample_WildFirecracker2.LoadSound(bundleShared, "wildfirecracker2");

            // Unload comes after the last Load or LoadSound on bundleShared, so any new shared
            // asset must be read above this line.
            bundleShared.Unload();

            // The mobile bundle is opened only after the shared one is unloaded and uses the same
            // per-frame readiness poll.
            bundleMobile = new PhantomAssetBundle();
            bundleMobile.Init("JadeElephantMOBILE.unity3d", JadeElephantSlotGameBundleVersionMobile);
            while (!(bundleMobile.ReadyForLoad()))
            {
                yield return (null);
            }

            // One help-button page serves all three buttons, so its name is a single string rather
            // than an array. Slots are chosen by casting GAME_HELP_BUTTON_DIRECTION values to int.
            t2d_MOBILE_HelpButtons = (Texture2D)(bundleMobile.Load("HelpButtons", typeof(Texture2D)));
            string json_MOBILE_HelpButtons = "HelpButtons";
            pTexture_HelpButtons[(int)GAME_HELP_BUTTON_DIRECTION.INDEX_BACK] = new PhantomTexture(bundleMobile, json_MOBILE_HelpButtons, String.Empty, t2d_MOBILE_HelpButtons, "Prev_01", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_HelpButtons[(int)GAME_HELP_BUTTON_DIRECTION.INDEX_RETURN] = new PhantomTexture(bundleMobile, json_MOBILE_HelpButtons, String.Empty, t2d_MOBILE_HelpButtons, "Return_01", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_HelpButtons[(int)GAME_HELP_BUTTON_DIRECTION.INDEX_FORWARD] = new PhantomTexture(bundleMobile, json_MOBILE_HelpButtons, String.Empty, t2d_MOBILE_HelpButtons, "Next_01", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Three kitty pages, where i = 0 loads "Kitty1". The static kitty texture takes region
            // "Kitty_102" from page index 2, while the smoke tile map receives all three pages.
            string[] json_Kitty = new string[3];
            for (i = 0; i < 3; i++)
            {
                t2d_MOBILE_Kitty[i] = (Texture2D)(bundleMobile.Load("Kitty" + (i + 1).ToString(), typeof(Texture2D)));
                json_Kitty[i] = "Kitty" + (i + 1).ToString();
            }
            pTexture_Kitty = new PhantomTexture(bundleMobile, json_Kitty[2], String.Empty, t2d_MOBILE_Kitty[2], "Kitty_102", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_KittySmoke = new PhantomTileMap(bundleMobile, json_Kitty, String.Empty, t2d_MOBILE_Kitty, "Kitty_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Six smoke pages are shared by three tile maps that differ only in prefix ("AL_",
            // "DL_", "FL_"); t2d_MOBILE_Smoke must already have six slots.
            string[] json_Smoke = new string[6];
            for (i = 0; i < 6; i++)
            {
                t2d_MOBILE_Smoke[i] = (Texture2D)(bundleMobile.Load("Smoke" + (i + 1).ToString(), typeof(Texture2D)));
                json_Smoke[i] = "Smoke" + (i + 1).ToString();
            }
            pTileMap_SmokeElephant = new PhantomTileMap(bundleMobile, json_Smoke, String.Empty, t2d_MOBILE_Smoke, "AL_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_SmokeMeterFreeSpins = new PhantomTileMap(bundleMobile, json_Smoke, String.Empty, t2d_MOBILE_Smoke, "DL_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_SmokeMeterMultiplier = new PhantomTileMap(bundleMobile, json_Smoke, String.Empty, t2d_MOBILE_Smoke, "FL_", SCREEN_WIDTH, SCREEN_HEIGHT);

            // Every mobile asset is read before this Unload.
            bundleMobile.Unload();

            // Signals the init queue that this coroutine has finished; it runs only after both
            // bundles have been loaded and unloaded.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Turns raw textures assigned by InitAssetBundles into PhantomTexture drawables. It reads
        /// reelPlateTexture, freeSpinReelPlateTexture, the four payglass textures and
        /// t2d_BonusBkgd, so those fields must already be set when it runs.
        /// </summary>
        public override void InitPhantomTextures()
        {
            // Base setup runs first, before the game-specific drawables are created.
            base.InitPhantomTextures();

            // The draw size comes from SlotUtilityFunctions for this game's m_eSlotType. Every
            // reel-plate-sized drawable below shares this width and height, as does
            // pTexture_TallyBG in InitAssetBundles.
            PhantomPoint reelPlateDrawableSize;
            reelPlateDrawableSize = new PhantomPoint();
            reelPlateDrawableSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(this.m_eSlotType);
            reelPlateDrawableSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(this.m_eSlotType);

            // The base and free-spin reel plates use the same size and source rectangle, so they
            // cover the same area.
            reelPlateDrawable = new PhantomTexture(reelPlateTexture, reelPlateDrawableSize.x, reelPlateDrawableSize.y, new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));
            freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture, reelPlateDrawableSize.x, reelPlateDrawableSize.y, new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));

            // The four help screens reuse the reel plate size and source rectangle.
            payglass1Drawable = new PhantomTexture(payglass1Texture, reelPlateDrawableSize.x, reelPlateDrawableSize.y, new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));
            payglass2Drawable = new PhantomTexture(payglass2Texture, reelPlateDrawableSize.x, reelPlateDrawableSize.y, new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));
            payglass3Drawable = new PhantomTexture(payglass3Texture, reelPlateDrawableSize.x, reelPlateDrawableSize.y, new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));
            payglass4Drawable = new PhantomTexture(payglass4Texture, reelPlateDrawableSize.x, reelPlateDrawableSize.y, new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));

            // The bonus background uses fixed draw size values instead of the reel plate size,
            // with the same source rectangle.
            pTexture_BonusBkgd = new PhantomTexture(t2d_BonusBkgd, 0.625f, 0.8333333f, new PhantomRect(0f, 0f, 0.78125f, 0.5859375f));
        }

        /// <summary>
        /// Only defers to the base class; this game's tile maps are built in InitAssetBundles
        /// instead.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
        }
    }
}
