/*
 * Declares the asset catalogue for one slot game and fills it in two passes. InitAssetConfigs
 * calls the base version first. It then builds one AssetConfig for the PolynesianParadise.unity3d
 * bundle, listing text files, JSON sheets, wrapped particle and composition prefabs and audio
 * clips by key, and appends it to the inherited assetConfigs list. InitializeAssets turns those
 * keys and frame names into the public fields through the inherited getters. Because it looks up
 * the keys registered in InitAssetConfigs, a key renamed in one method must be renamed in the
 * other. Array sizes and the slot each asset is given are fixed here.
 */
using System;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.PolynesianParadise
{
    public class PolynesianParadiseAssetMap : AssetMap
    {
        #region Textures

        /// <summary>
        /// Button state arrays of four. InitializeAssets fills slots 0 to 3 from the _Base, _MO,
        /// _OnClick and _Disabled frames, in that order.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigation_Previous = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigation_ReturnToGame = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigation_Next = new PhantomTexture[4];
        public PhantomTexture pTexture_PayglassPage1;
        public PhantomTexture pTexture_PayglassPage2;
        public PhantomTexture pTexture_PayglassPage3;
        public PhantomTexture pTexture_IntroScreen;
        public PhantomTexture pTexture_TallyScreen;
        public PhantomTexture pTexture_PaychartNavigation_Dash;
        public PhantomTexture pTexture_BaseReelPlate;
        public PhantomTexture pTexture_FSReelPlate;
        /// <summary>
        /// Each dash button array has four slots, but InitializeAssets assigns only slots 0 to 2.
        /// Slot 3 stays null in every dash button array, including the two free-spin arrays.
        /// </summary>
        public PhantomTexture[] pTextures_DashButton_Spin = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DashButton_Stop = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DashButton_PaysHelp = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DashButton_CashOut = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DashButton_BetIncrease = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DashButton_BetDecrease = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DashButton_Spin_FS = new PhantomTexture[4];
        public PhantomTexture[] pTextures_DashButton_Stop_FS = new PhantomTexture[4];
        public PhantomTexture pTexture_CreditsTag;
        public PhantomTexture pTexture_CashTag;
        public PhantomTexture[] pTextures_ChangeBetWarning_ChangeButtons = new PhantomTexture[4];
        public PhantomTexture[] pTextures_ChangeBetWarning_DoNotChangeButtons = new PhantomTexture[4];
        public PhantomTexture pTexture_ChangeBetWarningPopup;
        public PhantomTexture pTexture_ReelsOverlay;
        public PhantomTexture[] pTextures_SymbolsAboveReels = new PhantomTexture[12];
        /// <summary>
        /// Fourteen slots, one per multiplierMaps row. Each holds frame 00000 of that row, so slots
        /// 1 and 7 use the same frame name, and so do slots 2 and 8.
        /// </summary>
        public PhantomTexture[] pTextures_MultipliersAboveReels = new PhantomTexture[14];
        public PhantomTexture pTexture_MultiplierPlate;
        public PhantomTexture pTexture_MultiplierFrame;

        #endregion
        #region Tilemaps

        public PhantomTileMap pTilemap_MainStaticSymbols;
        public PhantomTileMap pTilemap_Symbol_Wild;
        public PhantomTileMap pTilemap_Symbol_Bonus;
        public PhantomTileMap pTilemap_WildsTransferLanding;
        public PhantomTileMap pTilemap_Retrigger;
        public PhantomTileMap pTilemap_SymbolA;
        public PhantomTileMap pTilemap_SymbolB;
        /// <summary>
        /// One tile map per multiplierMaps row, each built from that row's sixteen frame names.
        /// </summary>
        public PhantomTileMap[] pTilemap_MultiplierAnims = new PhantomTileMap[14];

        #endregion
        #region Animating Tilemaps

        /// <summary>
        /// Allocated in InitializeAssets with twelve entries, one per baseTileMapMap index.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap pAnimTilemap_WildsTransferLanding;
        /// <summary>
        /// Paired slot by slot with pTilemap_MultiplierAnims. Each entry is given frames 0 to 15 of
        /// its tile map.
        /// </summary>
        public AnimatingTileMap[] pAnimtilemap_MultiplierAnims = new AnimatingTileMap[14];

        #endregion
        #region Fonts

        public PhantomFont pFont_WinMeter;
        public PhantomFont pFont_Tally;
        public PhantomFont pFont_Paychart;
        public PhantomFont pFont_SpinsRemaining;

        #endregion
        #region Maths

        /// <summary>
        /// Built from the PolynesianParadiseMath96 and PolynesianParadiseMath128 text assets
        /// registered in InitAssetConfigs.
        /// </summary>
        public MathLoader mathLoader_PolynesianParadise96;
        public MathLoader mathLoader_PolynesianParadise128;

        #endregion
        #region Coordinates

        public CoordLoader coords_PolynesianParadise;

        #endregion
        #region Particles

        /// <summary>
        /// Eight loop systems and eight end systems. Index i comes from the keys symbolsMoveLoop{i}
        /// and symbolsMoveEnd{i}.
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_SymbolsMoveLoop = new NewPhantomParticleSystem[8];
        public NewPhantomParticleSystem[] pParticles_SymbolsMoveEnd = new NewPhantomParticleSystem[8];
        public NewPhantomParticleSystem pParticle_IntroFreeSpins;
        public NewPhantomParticleSystem pParticle_OutroFreeSpins;
        /// <summary>
        /// Registered together with the inherited view width and height, and fetched later by the
        /// same key.
        /// </summary>
        public AnimatingAEComposition ae_OutroEnter;

        #endregion
        #region Audio

        public PhantomSample[] pSample_PaychartNavigation_Previous = new PhantomSample[3];
        public PhantomSample[] pSample_PaychartNavigation_ReturnToGame = new PhantomSample[3];
        public PhantomSample[] pSample_PaychartNavigation_Next = new PhantomSample[3];

        public PhantomSample pSample_Symbol_Wild;
        public PhantomSample pSample_StoryboardMusic;
        public PhantomSample pSample_StoryboardAmbient;
        public PhantomSample pSample_AmbientLoop;
        public PhantomSample pSample_Intro;
        public PhantomSample pSample_SymbolMan;
        public PhantomSample pSample_SymbolWoman;

        /// <summary>
        /// A one-slot array. Slot 0 takes the PDStinger clip.
        /// </summary>
        public PhantomSample[] pSamples_Stingers = new PhantomSample[1];

        public PhantomSample pSample_MicroPay;
        public PhantomSample pSample_SmallJackLoop;
        public PhantomSample pSample_SmallJackStinger;
        public PhantomSample pSample_LargeJackLoop;
        public PhantomSample pSample_LargeJackStinger;
        public PhantomSample pSample_WildTransfer;
        public PhantomSample pSample_Multiplier;
        public PhantomSample pSample_Bonus;
        public PhantomSample pSample_FreeSpinIntro;
        public PhantomSample pSample_FreeSpinOutro;
        public PhantomSample pSample_FreeSpinsCounter;
        public PhantomSample pSample_FreeSpinsStinger;
        public PhantomSample pSample_FreeSpinsMusic;
        public PhantomSample pSample_Retrigger;

        public PhantomSample pSample_Transition;

        /// <summary>
        /// Three-slot arrays indexed 0 to 2. Slot i holds the key ending in i, and that key was
        /// registered with a second name ending in i + 1.
        /// </summary>
        public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];
        public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
        /// <summary>
        /// Eight-slot arrays that use the same offset: slot i is the key ending in i, registered
        /// against the second name ending in i + 1.
        /// </summary>
        public PhantomSample[] pSamples_WildTriggers = new PhantomSample[8];
        public PhantomSample[] pSamples_BonusTrigs = new PhantomSample[3];
        public PhantomSample[] pSamples_IncreaseMultiplier = new PhantomSample[8];

        #endregion

        #region Construction

        /// <summary>
        /// Passes the atlas straight to AssetMap. The fields keep their initialisers until
        /// InitializeAssets assigns them.
        /// </summary>
        public PolynesianParadiseAssetMap(Atlas atlas) : base(atlas) {}

        #endregion
        #region Asset Loading Initialization

        /// <summary>
        /// Builds the load list for this game's bundle. The base call comes first, so any entries
        /// it adds to assetConfigs sit ahead of this config.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // Every entry below is listed against this one bundle name. None of them joins
            // assetConfigs until the Add at the end of the method.
            AssetConfig assets = new AssetConfig("PolynesianParadise.unity3d");

            #region Math$/Gen Config

            // Plain text assets. Their keys are passed later to GetMathLoader and, for the third
            // one, to GetCoordLoader.
            assets.AddFileToLoad(new AssetData("PolynesianParadiseMath96", AssetType.Text));
            assets.AddFileToLoad(new AssetData("PolynesianParadiseMath128", AssetType.Text));
            assets.AddFileToLoad(new AssetData("Polynesian_Base_corded", AssetType.Text));
            // Registers the JSON sheets BaseGameGFX1 to BaseGameGFX8. This loop runs from 1 to 8
            // inclusive, so these names are one-based, unlike the zero-based particle and audio
            // keys.
            for (int i = 1; i <= 8; i++)
                assets.AddFileToLoad(new JsonAssetData("BaseGameGFX" + i));
            // Registers seven solid sheets the same way, BaseGameSolidGFX1 to BaseGameSolidGFX7.
            // InitializeAssets asks for textures and tile frames by frame name, never by these
            // sheet names.
            for (int i = 1; i <= 7; i++)
                assets.AddFileToLoad(new JsonAssetData("BaseGameSolidGFX" + i));

            // A single JSON source serves all four fonts. Each GetPhantomFont call picks a folder
            // prefix inside it.
            assets.AddFileToLoad(new JsonAssetData("Game_fonts"));

            #endregion

            #region Particles n Prefabs

            // Runs i from 0 to 7, matching the eight-slot particle arrays.
            for (int i = 0; i < 8; i++)
            {
                // Each pass registers the same two prefabs, SPreel_to_Multi and
                // SPreel_to_Multi_end, under a distinct key. For i = 3 the keys are
                // symbolsMoveLoop3 and symbolsMoveEnd3, so InitializeAssets can fetch one system
                // per index.
                assets.AddFileToLoad(new WrappedAssetData("symbolsMoveLoop" + i, "SPreel_to_Multi", typeof(NewPhantomParticleSystem)));
                assets.AddFileToLoad(new WrappedAssetData("symbolsMoveEnd" + i, "SPreel_to_Multi_end", typeof(NewPhantomParticleSystem)));
            }

            // Intro and outro particle prefabs are registered with a single name, and that same
            // name is the key looked up later.
            assets.AddFileToLoad(new WrappedAssetData("Trans_Intro_Flowers", typeof(NewPhantomParticleSystem)));
            assets.AddFileToLoad(new WrappedAssetData("Trans_Outro_Flowers", typeof(NewPhantomParticleSystem)));

            // Passes the inherited viewWidth and viewHeight along with the composition entry.
            // GetAeComposition later fetches it by the same key.
            assets.AddFileToLoad(new WrappedAssetData("Trans_Outro_Enter_AE", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            #endregion

            #region Audio

            // The first argument is the key that GetPhantomSample asks for later. For most clips
            // in this block the second name is the same string.
            assets.AddFileToLoad(new AssetData("PDAmbientLoop", "PDAmbientLoop", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDBonus", "PDBonus", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDBonusCounterLoop", "PDBonusCounterLoop", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDBonusCounterStinger", "PDBonusCounterStinger", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDFeatureMultiplier", "PDFeatureMultiplier", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDFeatureWildTransfer", "PDFeatureWildTransfer", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDFreeSpinMusic", "PDFreeSpinMusic", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDFreeSpinMusicIntro", "PDFreeSpinMusicIntro", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDFreeSpinMusicOutro", "PDFreeSpinMusicOutro", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDIntro", "PDIntro", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDLargeJackLoop", "PDLargeJackLoop", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDLargeJackStinger", "PDLargeJackStinger", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDMan", "PDMan", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDMicroPay", "PDMicroPay", AssetType.Audio));
            // Registered under the key PDRetrigger but with PDBonus as its second name, the same
            // second name as the PDBonus entry. As a result, pSample_Retrigger and pSample_Bonus
            // both come from that one name.
            assets.AddFileToLoad(new AssetData("PDRetrigger", "PDBonus", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDSmallJackLoop", "PDSmallJackLoop", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDSmallJackStinger", "PDSmallJackStinger", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDStinger", "PDStinger", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDStoryboard", "PDStoryboard", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDStoryboardAmb", "PDStoryboardAmb", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDTransition", "PDTransition", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDWild", "PDWild", AssetType.Audio));
            assets.AddFileToLoad(new AssetData("PDWoman", "PDWoman", AssetType.Audio));

            // Runs i from 0 to 2. The keys are zero-based and the second names are one-based, so
            // key PDBonusTrig0 pairs with PDBonusTrig1 and key PDSmallPay2 pairs with PDSmallPay3.
            for (int i = 0; i < 3; i++)
            {
                assets.AddFileToLoad(new AssetData("PDBonusTrig" + i, "PDBonusTrig" + (i + 1), AssetType.Audio));
                assets.AddFileToLoad(new AssetData("PDCounterLoop" + i, "PDCounterLoop" + (i + 1), AssetType.Audio));
                assets.AddFileToLoad(new AssetData("PDSmallPay" + i, "PDSmallPay" + (i + 1), AssetType.Audio));
            }

            // Uses the same offset for eight clips in each series. PDFeatureWildTrig0 pairs with
            // PDFeatureWildTrig1, and so on up to PDMultIncrease7 pairing with PDMultIncrease8.
            for (int i = 0; i < 8; i++)
            {
                assets.AddFileToLoad(new AssetData("PDFeatureWildTrig" + i, "PDFeatureWildTrig" + (i + 1), AssetType.Audio));
                assets.AddFileToLoad(new AssetData("PDMultIncrease" + i, "PDMultIncrease" + (i + 1), AssetType.Audio));
            }

            #endregion

            // The config joins the inherited list only once every entry above has been added to
            // it.
            assetConfigs.Add(assets);
        }

        /// <summary>
        /// Fills the public fields in this order: symbol tile maps and their animators, multiplier
        /// frames, transfer and retrigger frames, textures, fonts, math, coordinates, particles,
        /// then samples. Each tile map is assigned before any AnimatingTileMap that takes it as an
        /// argument.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Maps each symbol index to a tile name. Index 0 is the first wild landing frame, 1 to
            // 9 are symbols A to I, and 10 and 11 both name Blank_sym. pAnimTilemap_Main and
            // pTextures_SymbolsAboveReels follow these same indices.
            string[] baseTileMapMap =
            {
                "wild_sym_landing_00000",
                "A_sym",
                "B_sym",
                "C_sym",
                "D_sym",
                "E_sym",
                "F_sym",
                "G_sym",
                "H_sym",
                "I_sym",
                "Blank_sym",
                "Blank_sym"
            };
            // Sixteen wild landing frames, 00000 to 00015. wildMap.Length - 1 = 15 is the last
            // frame passed to the wild animator.
            string[] wildMap =
            {
                "wild_sym_landing_00000",
                "wild_sym_landing_00001",
                "wild_sym_landing_00002",
                "wild_sym_landing_00003",
                "wild_sym_landing_00004",
                "wild_sym_landing_00005",
                "wild_sym_landing_00006",
                "wild_sym_landing_00007",
                "wild_sym_landing_00008",
                "wild_sym_landing_00009",
                "wild_sym_landing_00010",
                "wild_sym_landing_00011",
                "wild_sym_landing_00012",
                "wild_sym_landing_00013",
                "wild_sym_landing_00014",
                "wild_sym_landing_00015"
            };
            // Sixteen frames for the bonus symbol, used by entry 11 of pAnimTilemap_Main.
            string[] bonusMap =
            {
                "Bonus_Sym_activate_00000",
                "Bonus_Sym_activate_00001",
                "Bonus_Sym_activate_00002",
                "Bonus_Sym_activate_00003",
                "Bonus_Sym_activate_00004",
                "Bonus_Sym_activate_00005",
                "Bonus_Sym_activate_00006",
                "Bonus_Sym_activate_00007",
                "Bonus_Sym_activate_00008",
                "Bonus_Sym_activate_00009",
                "Bonus_Sym_activate_00010",
                "Bonus_Sym_activate_00011",
                "Bonus_Sym_activate_00012",
                "Bonus_Sym_activate_00013",
                "Bonus_Sym_activate_00014",
                "Bonus_Sym_activate_00015",
            };
            // Sixteen frames each for symbols A and B. These are the only lettered symbols given
            // their own frame list here.
            string[] symbolAMap =
            {
                "Sym_A_00000",
                "Sym_A_00001",
                "Sym_A_00002",
                "Sym_A_00003",
                "Sym_A_00004",
                "Sym_A_00005",
                "Sym_A_00006",
                "Sym_A_00007",
                "Sym_A_00008",
                "Sym_A_00009",
                "Sym_A_00010",
                "Sym_A_00011",
                "Sym_A_00012",
                "Sym_A_00013",
                "Sym_A_00014",
                "Sym_A_00015",
            };
            string[] symbolBMap =
            {
                "Sym_B_00000",
                "Sym_B_00001",
                "Sym_B_00002",
                "Sym_B_00003",
                "Sym_B_00004",
                "Sym_B_00005",
                "Sym_B_00006",
                "Sym_B_00007",
                "Sym_B_00008",
                "Sym_B_00009",
                "Sym_B_00010",
                "Sym_B_00011",
                "Sym_B_00012",
                "Sym_B_00013",
                "Sym_B_00014",
                "Sym_B_00015",
            };

            // The frame ranges passed below are computed from these arrays' lengths. Adding or
            // removing a frame name therefore shifts the range with it.
            pTilemap_MainStaticSymbols = GetPhantomTileMap(baseTileMapMap);
            pTilemap_Symbol_Wild = GetPhantomTileMap(wildMap);
            pTilemap_Symbol_Bonus = GetPhantomTileMap(bonusMap);
            pTilemap_SymbolA = GetPhantomTileMap(symbolAMap);
            pTilemap_SymbolB = GetPhantomTileMap(symbolBMap);

            // Twelve entries, one per baseTileMapMap index. The arguments differ by group, as
            // traced below.
            pAnimTilemap_Main = new AnimatingTileMap[12];
            // Wild, at index 0, pairs the shared static map with the wild landing map and frames 0
            // to wildMap.Length - 1 = 15.
            pAnimTilemap_Main[0] = new AnimatingTileMap(pTilemap_MainStaticSymbols, pTilemap_Symbol_Wild, 0, 0, wildMap.Length - 1, 16);
            // Symbols A and B pass their own map in both map positions, with frames 0 to 15.
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTilemap_SymbolA, pTilemap_SymbolA, 0, 0, symbolAMap.Length - 1, 16);
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTilemap_SymbolB, pTilemap_SymbolB, 0, 0, symbolBMap.Length - 1, 16);
            // Indices 3 to 10 pass null as the second map and a zero frame range. The third
            // argument equals the slot index, matching baseTileMapMap positions: 7 is G_sym and 10
            // is Blank_sym.
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 3, 0, 0, 16);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 4, 0, 0, 16);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 5, 0, 0, 16);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 6, 0, 0, 16);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 7, 0, 0, 16);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 8, 0, 0, 16);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 9, 0, 0, 16);
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, 10, 0, 0, 16);
            // Index 11 uses the bonus frames in both map positions, although baseTileMapMap[11]
            // names Blank_sym. This entry is therefore not built from the shared static map.
            pAnimTilemap_Main[11] = new AnimatingTileMap(pTilemap_Symbol_Bonus, pTilemap_Symbol_Bonus, 0, 0, bonusMap.Length - 1, 16);

            // Fourteen rows of sixteen frame names. Rows 0 to 6 and rows 7 to 13 form two series,
            // and rows 1 and 7 and rows 2 and 8 end up with identical names.
            string[][] multiplierMaps =
            {
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
                new string[16],
            };

            // Sets every cell to an empty string first. The fill loop below then overwrites all
            // sixteen cells in all fourteen rows.
            for (int i = 0; i < multiplierMaps.Length; i++)
                for (int j = 0; j < multiplierMaps[i].Length; j++)
                    multiplierMaps[i][j] = string.Empty;

            // Loops over row 0's length, sixteen, which every row shares. A row of a different
            // length would either throw an out-of-range error or keep empty strings in its tail.
            for (int i = 0; i < multiplierMaps[0].Length; i++)
            {
                // Pads the frame number to five digits. When i is below 10 the prefix ends in four
                // zeros, so i = 3 gives 2x_multi_overlay_00003. Otherwise it ends in three, so i =
                // 12 gives 2x_multi_overlay_00012. The scheme holds only up to i = 99, because i =
                // 100 would give six digits.
                if (i < 10)
                {
                    multiplierMaps[0][i] = "2x_multi_overlay_0000" + i;
                    multiplierMaps[1][i] = "4x_multi_overlay_0000" + i;
                    multiplierMaps[2][i] = "8x_multi_overlay_0000" + i;
                    multiplierMaps[3][i] = "20x_multi_overlay_0000" + i;
                    multiplierMaps[4][i] = "100x_multi_overlay_0000" + i;
                    multiplierMaps[5][i] = "300x_multi_overlay_0000" + i;
                    multiplierMaps[6][i] = "1000x_multi_overlay_0000" + i;
                    multiplierMaps[7][i] = "4x_multi_overlay_0000" + i;
                    multiplierMaps[8][i] = "8x_multi_overlay_0000" + i;
                    multiplierMaps[9][i] = "16x_multi_overlay_0000" + i;
                    multiplierMaps[10][i] = "40x_multi_overlay_0000" + i;
                    multiplierMaps[11][i] = "200x_multi_overlay_0000" + i;
                    multiplierMaps[12][i] = "600x_multi_overlay_0000" + i;
                    multiplierMaps[13][i] = "2000x_multi_overlay_0000" + i;
                }
                else
                {
                    multiplierMaps[0][i] = "2x_multi_overlay_000" + i;
                    multiplierMaps[1][i] = "4x_multi_overlay_000" + i;
                    multiplierMaps[2][i] = "8x_multi_overlay_000" + i;
                    multiplierMaps[3][i] = "20x_multi_overlay_000" + i;
                    multiplierMaps[4][i] = "100x_multi_overlay_000" + i;
                    multiplierMaps[5][i] = "300x_multi_overlay_000" + i;
                    multiplierMaps[6][i] = "1000x_multi_overlay_000" + i;
                    multiplierMaps[7][i] = "4x_multi_overlay_000" + i;
                    multiplierMaps[8][i] = "8x_multi_overlay_000" + i;
                    multiplierMaps[9][i] = "16x_multi_overlay_000" + i;
                    multiplierMaps[10][i] = "40x_multi_overlay_000" + i;
                    multiplierMaps[11][i] = "200x_multi_overlay_000" + i;
                    multiplierMaps[12][i] = "600x_multi_overlay_000" + i;
                    multiplierMaps[13][i] = "2000x_multi_overlay_000" + i;
                }
            }

            // Fourteen iterations, one per row. Each builds the row's tile map before the
            // AnimatingTileMap that takes it.
            for (int i = 0; i < 14; i++)
            {
                pTilemap_MultiplierAnims[i] = GetPhantomTileMap(multiplierMaps[i]);
                // This constructor takes a single map, with frames 0 to multiplierMaps[i].Length -
                // 1 = 15.
                pAnimtilemap_MultiplierAnims[i] = new AnimatingTileMap(pTilemap_MultiplierAnims[i], 0, multiplierMaps[i].Length - 1, 16);
            }

            // Twenty frames, 00000 to 00019, which gives the transfer animator a range of 0 to 19.
            string[] wildLandMap =
            {
                "Transfer_special_to_base_00000",
                "Transfer_special_to_base_00001",
                "Transfer_special_to_base_00002",
                "Transfer_special_to_base_00003",
                "Transfer_special_to_base_00004",
                "Transfer_special_to_base_00005",
                "Transfer_special_to_base_00006",
                "Transfer_special_to_base_00007",
                "Transfer_special_to_base_00008",
                "Transfer_special_to_base_00009",
                "Transfer_special_to_base_00010",
                "Transfer_special_to_base_00011",
                "Transfer_special_to_base_00012",
                "Transfer_special_to_base_00013",
                "Transfer_special_to_base_00014",
                "Transfer_special_to_base_00015",
                "Transfer_special_to_base_00016",
                "Transfer_special_to_base_00017",
                "Transfer_special_to_base_00018",
                "Transfer_special_to_base_00019",
            };

            // Eighteen frames, 00000 to 00017. Only a tile map is built from them; no
            // AnimatingTileMap is created for it in this method.
            string[] retriggerMap =
            {
                "Retrigger_activated_00000",
                "Retrigger_activated_00001",
                "Retrigger_activated_00002",
                "Retrigger_activated_00003",
                "Retrigger_activated_00004",
                "Retrigger_activated_00005",
                "Retrigger_activated_00006",
                "Retrigger_activated_00007",
                "Retrigger_activated_00008",
                "Retrigger_activated_00009",
                "Retrigger_activated_00010",
                "Retrigger_activated_00011",
                "Retrigger_activated_00012",
                "Retrigger_activated_00013",
                "Retrigger_activated_00014",
                "Retrigger_activated_00015",
                "Retrigger_activated_00016",
                "Retrigger_activated_00017",
            };

            pTilemap_WildsTransferLanding = GetPhantomTileMap(wildLandMap);
            pAnimTilemap_WildsTransferLanding = new AnimatingTileMap(pTilemap_WildsTransferLanding, 0, wildLandMap.Length - 1, 16);
            pTilemap_Retrigger = GetPhantomTileMap(retriggerMap);

            #region Unity Textures

            // Backgrounds and transition screens are requested with an explicit 1024 by 1024 size.
            // The button and label textures below use the call without a size.
            pTexture_BaseReelPlate = GetPhantomTextureFromJSON("BaseGame_bkg", 1024, 1024);
            pTexture_FSReelPlate = GetPhantomTextureFromJSON("FreeSpins_Game_bkg", 1024, 1024);
            pTexture_IntroScreen = GetPhantomTextureFromJSON("IntroTransition", 1024, 1024);
            pTexture_TallyScreen = GetPhantomTextureFromJSON("OutroTransition", 1024, 1024);

            // The three help pages are also requested at 1024 by 1024.
            pTexture_PayglassPage1 = GetPhantomTextureFromJSON("HelpScreens1", 1024, 1024);
            pTexture_PayglassPage2 = GetPhantomTextureFromJSON("HelpScreens2", 1024, 1024);
            pTexture_PayglassPage3 = GetPhantomTextureFromJSON("HelpScreens3", 1024, 1024);

            pTexture_PaychartNavigation_Dash = GetPhantomTextureFromJSON("Payglass_Dash");

            // Navigation buttons use slots 0 to 3 in the order _Base, _MO, _OnClick, _Disabled.
            pTexture_PaychartNavigation_Previous[0] = GetPhantomTextureFromJSON("Button_Back_Base");
            pTexture_PaychartNavigation_Previous[1] = GetPhantomTextureFromJSON("Button_Back_MO");
            pTexture_PaychartNavigation_Previous[2] = GetPhantomTextureFromJSON("Button_Back_OnClick");
            pTexture_PaychartNavigation_Previous[3] = GetPhantomTextureFromJSON("Button_Back_Disabled");

            pTexture_PaychartNavigation_ReturnToGame[0] = GetPhantomTextureFromJSON("Button_ReturnToGame_Base");
            pTexture_PaychartNavigation_ReturnToGame[1] = GetPhantomTextureFromJSON("Button_ReturnToGame_MO");
            pTexture_PaychartNavigation_ReturnToGame[2] = GetPhantomTextureFromJSON("Button_ReturnToGame_OnClick");
            pTexture_PaychartNavigation_ReturnToGame[3] = GetPhantomTextureFromJSON("Button_ReturnToGame_Disabled");

            pTexture_PaychartNavigation_Next[0] = GetPhantomTextureFromJSON("Button_Next_Base");
            pTexture_PaychartNavigation_Next[1] = GetPhantomTextureFromJSON("Button_Next_MO");
            pTexture_PaychartNavigation_Next[2] = GetPhantomTextureFromJSON("Button_Next_OnClick");            
            pTexture_PaychartNavigation_Next[3] = GetPhantomTextureFromJSON("Button_Next_Disabled");

            // Dash buttons use slots 0 to 2 in the order _Base, _MO, _OnClick.
            pTextures_DashButton_Spin[0] = GetPhantomTextureFromJSON("Button_Spin_Base");
            pTextures_DashButton_Spin[1] = GetPhantomTextureFromJSON("Button_Spin_MO");
            pTextures_DashButton_Spin[2] = GetPhantomTextureFromJSON("Button_Spin_OnClick");

            // The stop frames reuse the Button_Spin_ prefix with Stop_ added after it.
            pTextures_DashButton_Stop[0] = GetPhantomTextureFromJSON("Button_Spin_Stop_Base");
            pTextures_DashButton_Stop[1] = GetPhantomTextureFromJSON("Button_Spin_Stop_MO");
            pTextures_DashButton_Stop[2] = GetPhantomTextureFromJSON("Button_Spin_Stop_OnClick");

            pTextures_DashButton_PaysHelp[0] = GetPhantomTextureFromJSON("Button_PaysHelp_Base");
            pTextures_DashButton_PaysHelp[1] = GetPhantomTextureFromJSON("Button_PaysHelp_MO");
            pTextures_DashButton_PaysHelp[2] = GetPhantomTextureFromJSON("Button_PaysHelp_OnClick");

            pTextures_DashButton_CashOut[0] = GetPhantomTextureFromJSON("Button_CashOut_Base");
            pTextures_DashButton_CashOut[1] = GetPhantomTextureFromJSON("Button_CashOut_MO");
            pTextures_DashButton_CashOut[2] = GetPhantomTextureFromJSON("Button_CashOut_OnClick");

            pTextures_DashButton_BetIncrease[0] = GetPhantomTextureFromJSON("Button_Plus_Base");
            pTextures_DashButton_BetIncrease[1] = GetPhantomTextureFromJSON("Button_Plus_MO");
            pTextures_DashButton_BetIncrease[2] = GetPhantomTextureFromJSON("Button_Plus_OnClick");

            pTextures_DashButton_BetDecrease[0] = GetPhantomTextureFromJSON("Button_Minus_Base");
            pTextures_DashButton_BetDecrease[1] = GetPhantomTextureFromJSON("Button_Minus_MO");
            pTextures_DashButton_BetDecrease[2] = GetPhantomTextureFromJSON("Button_Minus_OnClick");

            pTexture_CashTag = GetPhantomTextureFromJSON("MeterLabel_Cash");
            pTexture_CreditsTag = GetPhantomTextureFromJSON("MeterLabel_Credits");

            // The free-spin frame names end in _Onclick with a lower-case c, unlike the _OnClick
            // names of the base buttons.
            pTextures_DashButton_Spin_FS[0] = GetPhantomTextureFromJSON("freespins_button_Base");
            pTextures_DashButton_Spin_FS[1] = GetPhantomTextureFromJSON("freespins_button_MO");
            pTextures_DashButton_Spin_FS[2] = GetPhantomTextureFromJSON("freespins_button_Onclick");

            pTextures_DashButton_Stop_FS[0] = GetPhantomTextureFromJSON("freespins_stop_button_Base");
            pTextures_DashButton_Stop_FS[1] = GetPhantomTextureFromJSON("freespins_stop_button_MO");
            pTextures_DashButton_Stop_FS[2] = GetPhantomTextureFromJSON("freespins_stop_button_Onclick");

            pTexture_ReelsOverlay = GetPhantomTextureFromJSON("REEL_overlay");
            pTextures_SymbolsAboveReels[1] = GetPhantomTextureFromJSON("SYM_A_Multiplier");
            pTextures_SymbolsAboveReels[2] = GetPhantomTextureFromJSON("SYM_B_Multiplier");
            pTextures_SymbolsAboveReels[3] = GetPhantomTextureFromJSON("SYM_C_Multiplier");
            pTextures_SymbolsAboveReels[4] = GetPhantomTextureFromJSON("SYM_D_Multiplier");
            pTextures_SymbolsAboveReels[5] = GetPhantomTextureFromJSON("SYM_E_Multiplier");
            pTextures_SymbolsAboveReels[6] = GetPhantomTextureFromJSON("SYM_F_Multiplier");
            pTextures_SymbolsAboveReels[7] = GetPhantomTextureFromJSON("SYM_G_Multiplier");
            pTextures_SymbolsAboveReels[8] = GetPhantomTextureFromJSON("SYM_H_Multiplier");
            pTextures_SymbolsAboveReels[9] = GetPhantomTextureFromJSON("SYM_i_Multiplier");
            // Each slot takes frame 00000 of the matching multiplierMaps row, so these stills line
            // up index for index with pTilemap_MultiplierAnims.
            pTextures_MultipliersAboveReels[0] = GetPhantomTextureFromJSON("2x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[1] = GetPhantomTextureFromJSON("4x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[2] = GetPhantomTextureFromJSON("8x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[3] = GetPhantomTextureFromJSON("20x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[4] = GetPhantomTextureFromJSON("100x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[5] = GetPhantomTextureFromJSON("300x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[6] = GetPhantomTextureFromJSON("1000x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[7] = GetPhantomTextureFromJSON("4x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[8] = GetPhantomTextureFromJSON("8x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[9] = GetPhantomTextureFromJSON("16x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[10] = GetPhantomTextureFromJSON("40x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[11] = GetPhantomTextureFromJSON("200x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[12] = GetPhantomTextureFromJSON("600x_multi_overlay_00000");
            pTextures_MultipliersAboveReels[13] = GetPhantomTextureFromJSON("2000x_multi_overlay_00000");
            pTexture_MultiplierPlate = GetPhantomTextureFromJSON("Multiplier_plate");
            pTexture_MultiplierFrame = GetPhantomTextureFromJSON("Multiplier_Frame");

            #endregion

            #region Fonts

            // All four fonts come from the one Game_fonts JSON. The second argument is a folder
            // prefix ending in a slash that selects a font within it.
            pFont_WinMeter = GetPhantomFont("Game_fonts", "winmeterfont/");
            pFont_Tally = GetPhantomFont("Game_fonts", "outrotallyfont/");
            pFont_Paychart = GetPhantomFont("Game_fonts", "payglassfont/");
            pFont_SpinsRemaining = GetPhantomFont("Game_fonts", "FreeSpins_font/");
            
            #endregion

            #region Math/Maths

            // Both loaders are built here from the two registered text assets. This method does
            // not choose between them.
            mathLoader_PolynesianParadise96 = GetMathLoader("PolynesianParadiseMath96");
            mathLoader_PolynesianParadise128 = GetMathLoader("PolynesianParadiseMath128");

            #endregion

            #region Corded

            // Reads the Polynesian_Base_corded text asset, which is registered alongside the math
            // files.
            coords_PolynesianParadise = GetCoordLoader("Polynesian_Base_corded");
            
            #endregion

            #region Particles non widgets

            // Uses the same zero-based keys as the registration loop, so index i here is the
            // system registered on pass i there.
            for (int i = 0; i < 8; i++)
            {
                pParticles_SymbolsMoveLoop[i] = GetNewParticleSystem("symbolsMoveLoop" + i);
                pParticles_SymbolsMoveEnd[i] = GetNewParticleSystem("symbolsMoveEnd" + i);
            }

            pParticle_IntroFreeSpins = GetNewParticleSystem("Trans_Intro_Flowers");
            pParticle_OutroFreeSpins = GetNewParticleSystem("Trans_Outro_Flowers");
            // Fetched by the key that was registered with the view size.
            ae_OutroEnter = GetAeComposition("Trans_Outro_Enter_AE");

            #endregion

            #region Audio

            // Samples are fetched by their registration keys, which are the first argument of each
            // audio entry, not by the second names.
            pSample_Symbol_Wild = GetPhantomSample("PDWild");
            pSample_StoryboardMusic = GetPhantomSample("PDStoryboard");
            pSample_StoryboardAmbient = GetPhantomSample("PDStoryboardAmb");
            pSample_AmbientLoop = GetPhantomSample("PDAmbientLoop");
            pSample_Intro = GetPhantomSample("PDIntro");
            pSample_SymbolMan = GetPhantomSample("PDMan");
            pSample_SymbolWoman = GetPhantomSample("PDWoman");
            pSamples_Stingers[0] = GetPhantomSample("PDStinger");
            pSample_SmallJackStinger = GetPhantomSample("PDSmallJackStinger");
            pSample_SmallJackLoop = GetPhantomSample("PDSmallJackLoop");
            pSample_MicroPay = GetPhantomSample("PDMicroPay");
            pSample_LargeJackStinger = GetPhantomSample("PDLargeJackStinger");
            pSample_LargeJackLoop = GetPhantomSample("PDLargeJackLoop");

            // Because the keys are zero-based, slot 0 holds the clips whose second names are
            // PDBonusTrig1, PDSmallPay1 and PDCounterLoop1.
            for (int i = 0; i < 3; i++)
            {
                pSamples_BonusTrigs[i] = GetPhantomSample("PDBonusTrig" + i);
                pSamples_SmallPays[i] = GetPhantomSample("PDSmallPay" + i);
                pSamples_CounterLoops[i] = GetPhantomSample("PDCounterLoop" + i);
            }

            pSample_WildTransfer = GetPhantomSample("PDFeatureWildTransfer");
            pSample_Multiplier = GetPhantomSample("PDFeatureMultiplier");
            
            // For i from 0 to 7, slot i gets the keys PDFeatureWildTrig{i} and PDMultIncrease{i},
            // whose second names end in i + 1.
            for (int i = 0; i < 8; i++)
            {
                pSamples_WildTriggers[i] = GetPhantomSample("PDFeatureWildTrig" + i);
                pSamples_IncreaseMultiplier[i] = GetPhantomSample("PDMultIncrease" + i);
            }

            pSample_Bonus = GetPhantomSample("PDBonus");

            pSample_FreeSpinIntro = GetPhantomSample("PDFreeSpinMusicIntro");
            pSample_FreeSpinOutro = GetPhantomSample("PDFreeSpinMusicOutro");
            // The free-spin counter and stinger fields take the PDBonusCounterLoop and
            // PDBonusCounterStinger clips, so each field's name differs from its clip's name.
            pSample_FreeSpinsCounter = GetPhantomSample("PDBonusCounterLoop");
            pSample_FreeSpinsStinger = GetPhantomSample("PDBonusCounterStinger");
            pSample_FreeSpinsMusic = GetPhantomSample("PDFreeSpinMusic");
            pSample_Retrigger = GetPhantomSample("PDRetrigger");
            pSample_Transition = GetPhantomSample("PDTransition");
            
            #endregion
        }

        #endregion
    }
} //End of namespace
