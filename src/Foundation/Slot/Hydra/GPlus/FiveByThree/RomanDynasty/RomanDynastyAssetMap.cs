/*
 * Loads and holds every Roman Dynasty graphic, font, sound and data file. InitAssetConfigs
 * registers one bundle and the names to load from it, and InitializeAssets looks each item up by
 * those same names into public fields. Symbol art ends up in two 11-entry AnimatingTileMap arrays,
 * one for the main game and one for free spins, indexed by symbol id. In those arrays wild and
 * bonus use multi-frame animation maps and every other symbol uses one tile of a static map.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.RomanDynasty
{
    public class RomanDynastyAssetMap : AssetMap
    {
        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;

        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_FSReelFrame;
        public PhantomTexture pTexture_BaseDashboard;
        public PhantomTexture pTexture_FSDashboard;
        public PhantomTexture pTexture_5ofAKind;
        public PhantomTexture pTexture_FSBigWinPanel;
        public PhantomTexture pTexture_FSBigWinText;
        public PhantomTexture pTexture_BaseLogo;
        public PhantomTexture pTexture_FSLogo;
        public PhantomTexture pTexture_FreeSpinsAwarded;
        public PhantomTexture pTexture_TallyFrame;
        public PhantomTexture pTexture_BonusReelsInPlay;
        public PhantomTexture pTexture_CreditsWon;

        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        public PhantomTileMap pTileMap_WildAnim;
        public PhantomTileMap pTileMap_FSWildAnim;
        public PhantomTileMap pTileMap_BonusAnim;
        public PhantomTileMap pTileMap_FSBonusAnim;
        public PhantomTileMap pTileMap_Transition;
        public PhantomTileMap pTileMap_MultiPanel;
        public PhantomTileMap pTileMap_MultiFX;
        public PhantomTileMap pTileMap_Multipliers;


        /// <summary>
        /// Filled in the order Grape, Jug, Bust, Chariot, Goblet, GemBox, Palace, Empress, so index
        /// 0 is Grape and index 7 is Empress, not the SYMBOL_ id order.
        /// </summary>
        public PhantomTexture[] pTexture_MultiSymbols = new PhantomTexture[8];//grape-pallace  order

        /// <summary>
        /// Both arrays are built with 11 entries, one per symbol id 0 to 10, the same numbering as
        /// RomanDynastySlotEnums.SYMBOL_.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap[] pAnimTilemap_Free;

        public PhantomFont pFont_FSMeterFont;
        public PhantomFont pFont_TallyFont;

        /// <summary>
        /// Index 0 to 4 holds the clips BonusTrigger1 to BonusTrigger5 in that order.
        /// </summary>
        public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[5];
        public PhantomSample pSample_FreeSpinTune;
        public PhantomSample pSample_MultiplierEffect;
        public PhantomSample pSample_TransitionFromFreeSpins;
        public PhantomSample pSample_TransitionToFreeSpins;
        public PhantomSample pSample_WildAnimation;

        /// <summary>
        /// Both loaders are read from the two text assets registered at the end of
        /// InitAssetConfigs.
        /// </summary>
        public CoordLoader coordLoader_RomanDynasty;
        public MathLoader mathLoader_RomanDynasty;


        public RomanDynastyAssetMap(Atlas atlas): base(atlas) {}

        /// <summary>
        /// Every audio and text name registered here is the exact string InitializeAssets later
        /// passes to GetPhantomSample, GetCoordLoader or GetMathLoader, suffixes such as FINALrev
        /// and REV included, so a rename must change both places.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            AssetConfig rdAsset = new AssetConfig("RomanDynasty.unity3d");
            rdAsset.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
            rdAsset.AddFileToLoad(new JsonAssetData("AlphaAssets2"));
            rdAsset.AddFileToLoad(new JsonAssetData("NonAlphaAssets1"));
            rdAsset.AddFileToLoad(new JsonAssetData("NonAlphaAssets2"));
            rdAsset.AddFileToLoad(new JsonAssetData("NonAlphaAssets3"));
            rdAsset.AddFileToLoad(new JsonAssetData("NonAlphaAssets4"));
            rdAsset.AddFileToLoad(new JsonAssetData("ReelPlates1"));
            rdAsset.AddFileToLoad(new JsonAssetData("ReelPlates2"));
            rdAsset.AddFileToLoad(new JsonAssetData("Fonts"));

            rdAsset.AddFileToLoad(new AssetData("BonusTrigger1FINAL", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("BonusTrigger2FINAL", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("BonusTrigger3FINALrev", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("BonusTrigger4REV", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("BonusTrigger5REV", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("FreeSpinTune", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("MultiplierEffect", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("TransitionFromFreeSpins", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("TransitionToFreeSpinsREV", AssetType.Audio));
            rdAsset.AddFileToLoad(new AssetData("WildAnimationREV", AssetType.Audio));

            rdAsset.AddFileToLoad(new AssetData("RomanDynastyUnity_ScreenCoords", AssetType.Text));
            rdAsset.AddFileToLoad(new AssetData("RomanDynastyMathData", AssetType.Text));

            // Only this one config is added, so the whole game's content comes from
            // RomanDynasty.unity3d.
            assetConfigs.Add(rdAsset);
        }

        protected override void InitializeAssets()
        {
            // Every texture lookup in this method passes the same 1280 by 720 pair.
            pTexture_BaseLogo = GetPhantomTextureFromJSON("RD_Logo", 1280, 720);
            pTexture_FSLogo = GetPhantomTextureFromJSON("BonusLogo", 1280, 720);

            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate", 1280, 720);
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate", 1280, 720);

            pTexture_BaseDashboard = GetPhantomTextureFromJSON("Dash", 1280, 720);
            pTexture_FSDashboard = GetPhantomTextureFromJSON("FSMeterPanel", 1280, 720);

            pTexture_ReelFrame = GetPhantomTextureFromJSON("BaseReelFrame", 1280, 720);
            pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame", 1280, 720);

            pTexture_5ofAKind = GetPhantomTextureFromJSON("5OfAKind", 1280, 720);

            pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FSAwarded", 1280, 720);

            pTexture_TallyFrame = GetPhantomTextureFromJSON("TallyFrame", 1280, 720);

            pTexture_BonusReelsInPlay = GetPhantomTextureFromJSON("BonusReelsInPlay", 1280, 720);
            pTexture_CreditsWon = GetPhantomTextureFromJSON("CreditsWon", 1280, 720);

            pTexture_FSBigWinPanel = GetPhantomTextureFromJSON("BWMeter", 1280, 720);
            pTexture_FSBigWinText = GetPhantomTextureFromJSON("BigWin", 1280, 720);

            pTexture_MultiSymbols[0] = GetPhantomTextureFromJSON("MultiGrape", 1280, 720);
            pTexture_MultiSymbols[1] = GetPhantomTextureFromJSON("MultiJug", 1280, 720);
            pTexture_MultiSymbols[2] = GetPhantomTextureFromJSON("MultiBust", 1280, 720);
            pTexture_MultiSymbols[3] = GetPhantomTextureFromJSON("MultiChariot", 1280, 720);
            pTexture_MultiSymbols[4] = GetPhantomTextureFromJSON("MultiGoblet", 1280, 720);
            pTexture_MultiSymbols[5] = GetPhantomTextureFromJSON("MultiGemBox", 1280, 720);
            pTexture_MultiSymbols[6] = GetPhantomTextureFromJSON("MultiPalace", 1280, 720);
            pTexture_MultiSymbols[7] = GetPhantomTextureFromJSON("MultiEmpress", 1280, 720);

            // The position of each name is its symbol id, from Wild at 0 to Bonus at 10; the
            // static tile maps below pick tiles by these positions.
            string[] rd_MainSymbols = new string[]{"WildSymbol", "EmpressSymbol", "PalaceSymbol",
                    "GemBoxSymbol", "GobletSymbol", "ChariotSymbol", "HelmetSymbol", "BustSymbol", "JugSymbol", "GrapeSymbol", "BonusSymbol"};

            // Same order as the main list; Palace and Helmet reuse their main-game art while the
            // others take the FS variants.
            string[] rd_FreeSymbols = new string[]{"WildSymbolFS", "EmpressSymbolFS", "PalaceSymbol",
                    "GemBoxSymbolFS", "GobletSymbolFS", "ChariotSymbolFS", "HelmetSymbol", "BustSymbolFS", "JugSymbolFS", "GrapeSymbolFS", "BonusSymbolFS"};

            // Each array is sized to its frame count: 12 wild frames, 13 bonus frames, 20
            // multiplier effect frames and 25 multiplier frames.
            string[] rd_WildAnim = new string[12];
            string[] rd_FSWildAnim = new string[12];

            string[] rd_BonusAnim = new string[13];
            string[] rd_FSBonusAnim = new string[13];

            string[] rd_Transition = new string[1];
            string[] rd_MultiPanel = new string[3];

            string[] rd_MultiplierEffect = new string[20];
            string[] rd_Multipliers = new string[25];


            // Fills indices 0 to 8 with two-digit names such as Wild_01 to Wild_09; the loops
            // further down write index 9 onward without the padding zero, e.g. i = 9 gives
            // Wild_10.
            for (int i = 0; i < 9; ++i)
            {
                rd_WildAnim[i] = "Wild_0" + (i + 1).ToString();
                rd_FSWildAnim[i] = "FSWild_0" + (i + 1).ToString();
                rd_BonusAnim[i] = "Bonus_0" + (i + 1).ToString();
                rd_FSBonusAnim[i] = "FSBonus_0" + (i + 1).ToString();

                rd_MultiplierEffect[i] = "MultiplierEffect_0" + (i + 1).ToString();
                rd_Multipliers[i] = "Multipliers_0" + (i + 1).ToString();
            }

            rd_Transition[0] = "Transition";

            for (int i = 0; i < rd_MultiPanel.Length; ++i)
            {
                rd_MultiPanel[i] = "MultiplierPanel_0" + (i + 1).ToString();
            }
            // Writes all 20 effect names, switching to the unpadded form at i = 9: i = 8 gives
            // MultiplierEffect_09 and i = 9 gives MultiplierEffect_10.
            for (int i = 0; i < 20; ++i)
            {
                if(i < 9)
                {
                    rd_MultiplierEffect[i] = "MultiplierEffect_0" + (i + 1).ToString();
                }
                else
                {
                    rd_MultiplierEffect[i] = "MultiplierEffect_" + (i + 1).ToString();
                }
            }

            // Frames 10 to 12 of the 12-frame wild lists.
            for (int i = 9; i < 12; ++i)
            {
                rd_WildAnim[i] = "Wild_" + (i+1).ToString();
                rd_FSWildAnim[i] = "FSWild_" + (i+1).ToString();
            }

            // Frames 10 to 13 of the 13-frame bonus lists.
            for (int i = 9; i < 13; ++i)
            {
                rd_BonusAnim[i] = "Bonus_" + (i + 1).ToString();
                rd_FSBonusAnim[i] = "FSBonus_" + (i + 1).ToString();
            }

            // Frames 10 to 25 of the 25-frame multiplier list.
            for (int i = 9; i < 25; ++i)
            {
                rd_Multipliers[i] = "Multipliers_" + (i + 1).ToString();
            }

            // Each tile map keeps the order of its name array, so array position is frame or tile
            // index.
            pTileMap_Transition = GetPhantomTileMap(rd_Transition);
            pTileMap_MultiFX = GetPhantomTileMap(rd_MultiplierEffect);
            pTileMap_MultiPanel = GetPhantomTileMap(rd_MultiPanel);
            pTileMap_Multipliers = GetPhantomTileMap(rd_Multipliers);

            pTileMap_MainStaticSymbols = GetPhantomTileMap(rd_MainSymbols);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(rd_FreeSymbols);

            pTileMap_WildAnim = GetPhantomTileMap(rd_WildAnim);
            pTileMap_FSWildAnim = GetPhantomTileMap(rd_FSWildAnim);
            pTileMap_BonusAnim = GetPhantomTileMap(rd_BonusAnim);
            pTileMap_FSBonusAnim = GetPhantomTileMap(rd_FSBonusAnim);

            // Entries 1 to 9 are static symbols whose third argument equals the symbol id, which
            // is also that symbol's position in rd_MainSymbols, e.g. entry 7 shows tile 7,
            // BustSymbol.
            pAnimTilemap_Main = new AnimatingTileMap[10 + 1];
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0, 16.0f);

            // Wild (entry 0) and bonus (entry 10) animate from their own maps; 11 and 12 are the
            // last frame indices of the 12-frame wild and 13-frame bonus lists.
            pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_WildAnim, pTileMap_WildAnim, 0, 0, 11, 16.0f, false);
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_BonusAnim, pTileMap_BonusAnim, 0, 0, 12, 16.0f, false);


            // Mirrors the main array using the free-spin static map and the FS wild and bonus
            // animations.
            pAnimTilemap_Free = new AnimatingTileMap[10 + 1];
            pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16.0f);

            pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FSWildAnim, pTileMap_FSWildAnim, 0, 0, 11, 16.0f, false);
            pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FSBonusAnim, pTileMap_FSBonusAnim, 0, 0, 12, 16.0f, false);

            // Fonts.
            pFont_FSMeterFont = GetPhantomFont("Fonts", "FSMeterFont_");
            // Both fonts come from the Fonts JSON registered in InitAssetConfigs and are picked
            // out by their name prefixes.
            pFont_TallyFont = GetPhantomFont("Fonts", "TallyFont_");

            // Sound effects.
            pSamples_BonusTrigger[0] = GetPhantomSample("BonusTrigger1FINAL");
            pSamples_BonusTrigger[1] = GetPhantomSample("BonusTrigger2FINAL");
            pSamples_BonusTrigger[2] = GetPhantomSample("BonusTrigger3FINALrev");
            pSamples_BonusTrigger[3] = GetPhantomSample("BonusTrigger4REV");
            pSamples_BonusTrigger[4] = GetPhantomSample("BonusTrigger5REV");
            pSample_FreeSpinTune = GetPhantomSample("FreeSpinTune");
            pSample_MultiplierEffect = GetPhantomSample("MultiplierEffect");
            pSample_TransitionFromFreeSpins = GetPhantomSample("TransitionFromFreeSpins");
            pSample_TransitionToFreeSpins = GetPhantomSample("TransitionToFreeSpinsREV");
            pSample_WildAnimation = GetPhantomSample("WildAnimationREV");

            // Both names match the two Text assets registered in InitAssetConfigs.
            coordLoader_RomanDynasty = GetCoordLoader("RomanDynastyUnity_ScreenCoords");
            mathLoader_RomanDynasty = GetMathLoader("RomanDynastyMathData");
        }
    }
}
