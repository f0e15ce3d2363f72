/*
 * Registers, then retrieves, every asset one slot game uses from a single bundle: texture sheets,
 * a font, AE compositions, particle systems, audio samples, and text data for coordinates and
 * math. InitAssetConfigs runs first and lists each file by name in one AssetConfig.
 * InitializeAssets then fetches the loaded objects by those same names into public fields, so both
 * methods must build identical names. It also groups symbol images into tile maps for the main and
 * free-spin sets, each in normal, oversized, colossal and colossal-oversized forms. It then places
 * one AnimatingTileMap per symbol slot into two 58-slot arrays that other game code reads by slot
 * index.
 */
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.ForbiddenDragonsHD
{
    /// <summary>
    /// 
    /// AssetMap for the Forbidden Dragons HD game
    /// 
    /// NOTE: This class will only include the assets related to the game, including bonus games.
    /// In the event by which several framework size games share the same assets, or in a multi
    /// game structure in which the bonus pick game and other game modes provide assets that are
    /// to be shared with the main framework size game, the common/shared assets should be
    /// provided somewhere else so they are easily accessible and extensible to all different
    /// games, game framework sizes and game modes. This is useful to reduce unnecessary copies
    /// of assets and we can force our architecture to reuse code/assets at a higher level.
    /// IE: Presenter, Particle, Sounds, Loc Strings, etc.
    /// </summary>
    public class ForbiddenDragonsHDAssetMap : AssetMap
    {
        /// <summary>
        /// Together with the single Alpha1 sheet, this count makes four sheets load: Alpha1,
        /// NonAlpha1, NonAlpha2 and NonAlpha3. Raising it adds NonAlpha4 and onward to the load
        /// list.
        /// </summary>
        private const int NUMBER_OF_NON_ALPHA_SHEETS = 3; // the first sheet is alpha and isn't included in this count.

        /// <summary>
        /// Reels and rows size the FireTransfer particle grid: 13 rows by 6 reels gives 78 particle
        /// systems. Each one is registered in InitAssetConfigs and fetched in InitializeAssets
        /// under the same row-then-reel name.
        /// </summary>
        private const int NUMBER_OF_REELS = 6;
        /// <summary>
        /// Besides sizing the particle grid, this constant is used as the literal slot index 13 in
        /// both AnimatingTileMap arrays, so changing the row count would also move that slot's
        /// entry.
        /// </summary>
        private const int NUMBER_OF_ROWS = 13;

        #region Asset Identifiers

        /// <summary>
        /// Each audio identifier is passed as both name arguments when registered and again as the
        /// lookup key in InitializeAssets. Sharing one constant keeps registration and lookup in
        /// step.
        /// </summary>
        private const string WILD = "WILD";
        private const string VANHELSING_BONUS_OPEN = "VanHelsing_BonusOpen";
        private const string MAX_BET = "maxbet";
        private const string FS_BONUS_TRIGGER = "FS_BONUS_TRIG";
        private const string FORBIDDEN_DRAGONS_LOOP = "Forbidden_Dragons_Loop";
        private const string FORBIDDEN_DRAGONS_INTRO = "Forbidden_Dragons_Intro";
        private const string FORBIDDEN_DRAGONS_BONUS_TALLY = "Forbidden_Dragons_Bonus_Tally";
        private const string FORBIDDEN_DRAGONS_BANGUP_LOOP = "Forbidden_Dragons_Bangup_Loop";
        private const string FORBIDDEN_DRAGONS_BANGUP_END = "Forbidden_Dragons_Bangup_End";
        private const string BONUS_TRIGGER_2 = "BONUS_TRIG2";
        private const string BONUS_TRIGGER_1 = "BONUS_TRIG1";
        private const string BONUS_TRIGGER_FREESPIN_PLACARD = "BONUS_TRIG_FSPIN_PLACARD";
        private const string BONUS_OPEN_TRANSITION = "BONUS_OPEN_TRANSITION";
        private const string BONUS_END_TRANSITION = "BONUS_END_TRANSITION";

        /// <summary>
        /// The coordinate data is registered as a Text asset and read back through GetCoordLoader.
        /// The math data is read through GetMathLoader, though its AssetData is built with the name
        /// only once.
        /// </summary>
        private const string FORBIDDEN_DRAGONS_COORDS = "ForbiddenDragonsHDCoords";
        private const string FORBIDDEN_DRAGONS_MATH = "ForbiddenDragons96MathData";
        
        /// <summary>
        /// AE identifiers are registered as AnimatingAEComposition wrapped assets sized with
        /// viewWidth and viewHeight. The particle identifiers that follow are registered as
        /// NewPhantomParticleSystem with no size arguments.
        /// </summary>
        private const string AE_BONUS_SYMBOL = "SymbolBonusAECompData";
        private const string AE_COLOSSAL_BONUS_SYMBOL = "SymbolColBonusAECompData";
        private const string AE_COLOSSAL_WILD = "SymbolColWildAECompData";
        private const string AE_WILD = "SymbolWildAECompData";
        private const string AE_TALLY_SCREEN = "TallyScreenAECompData";
        private const string AE_FREE_SPIN_INFO_FIVEX = "FSFiveXAECompData";
        private const string PARTICLE_FAST_TRANSITION = "FDragon_FastTransition";
        private const string PARTICLE_TRANSITION = "FDragon_Transition";
        private const string PARTICLE_INFO_FIVEX = "InfoFiveX";
        /// <summary>
        /// This is a prefix, not a whole asset name: the row and reel indices are appended. For
        /// example, row 12 reel 5 gives FireTransfer125 and row 1 reel 2 gives FireTransfer12. The
        /// reel index is always one digit, so names from different cells cannot collide.
        /// </summary>
        private const string PARTICLE_FIRE_TRANSFER = "FireTransfer";
        private const string PARTICLE_TRANSITION_OUT = "FDragonFireTransition";

        #endregion

        #region Member Variables

        //Mathematics
        public CoordLoader coordLoader_ForbiddenDragon;
        /// <summary>
        /// Both loaders are assigned only in InitializeAssets, from text assets registered in
        /// InitAssetConfigs.
        /// </summary>
        public MathLoader mathLoader_ForbiddenDragons;

        //PhantomTileMaps
        public PhantomTileMap pTileMap_MainNormalSymbols;
        /// <summary>
        /// Each tile map is built in InitializeAssets from an ordered list of symbol names. The
        /// AnimatingTileMap entries then pick a tile from it by integer index.
        /// </summary>
        public PhantomTileMap pTileMap_MainNormalOversizedSymbols;
        public PhantomTileMap pTileMap_MainColossalSymbols;
        public PhantomTileMap pTileMap_MainColossalOversizedSymbols;
        public PhantomTileMap pTileMap_MainFreeSpinSymbols;
        public PhantomTileMap pTileMap_MainFreeSpinOversizedSymbols;
        public PhantomTileMap pTileMap_MainColossalFreeSpinsSymbols;
        public PhantomTileMap pTileMap_MainColossalFreeSpinsOversizedSymbols;

        //HelpScreenSlideObjects
        public PhantomArrayList<PhantomTexture> pList_HelpPayText;
        /// <summary>
        /// Filled with 12 help pay texts, 10 help symbols and 14 help pays, in numbered order from
        /// _01 upward.
        /// </summary>
        public PhantomArrayList<PhantomTexture> pList_HelpSymbol;
        public PhantomArrayList<PhantomTexture> pList_HelpPay;

        //Phantom Textures 
        public PhantomTexture pTexture_FreeSpinReelPlate;
        public PhantomTexture pTexture_HelpBonusSymbol;
        public PhantomTexture pTexture_HelpWildSymbol;
        public PhantomTexture pTexture_LogoInfoText;
        public PhantomTexture pTexture_Paytable;
        public PhantomTexture pTexture_Period;
        public PhantomTexture pTexture_ReelSet;
        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_TouchButton;
        public PhantomTexture pTexture_HelpScreenBackGround;
        public PhantomTexture pTexture_BaseGamePlay;
        public PhantomTexture pTexture_FreeSpinBonus;
        /// <summary>
        /// Loaded from the same FSReelPlate key as pTexture_FreeSpinReelPlate, through a separate
        /// GetPhantomTextureFromJSON call.
        /// </summary>
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
        public PhantomTexture pTexture_WinLine;

        //Unity Audio Samples
        public PhantomSample pSample_Wild;
        public PhantomSample pSample_Vanhelsing_Bonus_Open;
        public PhantomSample pSample_Max_Bet;
        public PhantomSample pSample_Fs_Bonus_Trigger;
        public PhantomSample pSample_Forbidden_Dragons_Loop;
        public PhantomSample pSample_Forbidden_Dragons_Intro;
        public PhantomSample pSample_Forbidden_Dragons_Bonus_Tally;
        public PhantomSample pSample_Forbidden_Dragons_Bangup_Loop;
        public PhantomSample pSample_Forbidden_Dragons_Bangup_End;
        public PhantomSample pSample_Bonus_Trigger_2;
        public PhantomSample pSample_Bonus_Trigger_1;
        public PhantomSample pSample_Bonus_Trigger_FreeSpin_Placard;
        public PhantomSample pSample_Bonus_Open_Transition;
        public PhantomSample pSample_Bonus_End_Transition;

        /// <summary>
        /// Read from the Font1 sheet using the TallyFont_ prefix.
        /// </summary>
        public PhantomFont pFont_TallyFont;

        // Array of AnimatingTileMaps to give the game objects
        public AnimatingTileMap[] pAnimTilemap_MainNormal;
        /// <summary>
        /// Both arrays have 58 slots. InitializeAssets fills slots 0–18 and 23–49 and never assigns
        /// 19–22 or 50–57, so readers of those slots get null.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_FreeNormal;

        //Animating AE Compositions
        public AnimatingAEComposition ae_BonusSymbol;
        /// <summary>
        /// Loop flags are set only for the plain and colossal wild compositions (off) and the FS
        /// five-x info composition (on). The others keep whatever state GetAeComposition returns.
        /// </summary>
        public AnimatingAEComposition ae_ColossalBonusSymbol;
        public AnimatingAEComposition ae_WildSymbol;
        public AnimatingAEComposition ae_TallyScreen;
        public AnimatingAEComposition ae_ColossalWildSymbol;
        public AnimatingAEComposition ae_Free_Spins_InfoFiveX;

        //Animated Particles
        public NewPhantomParticleSystem pParticle_FastTransition;
        public NewPhantomParticleSystem pParticle_Transition;
        public NewPhantomParticleSystem pParticle_InfoFiveX;
        public NewPhantomParticleSystem pParticle_TransitionOut;
        /// <summary>
        /// Jagged array indexed [row][reel], built as 13 arrays of 6. The indexing matches the
        /// names, which put the row index before the reel index.
        /// </summary>
        public NewPhantomParticleSystem[][] pParticle_FireTransfer;

        #endregion

        /// <summary>
        /// Does nothing beyond the base constructor. Every field here stays unassigned until
        /// InitializeAssets runs.
        /// </summary>
        public ForbiddenDragonsHDAssetMap(Atlas atlas) : base(atlas)
        {
        }

        #region Initialization methods

        /// <summary>
        /// This method tells the AssetLoader which files to load.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // One config covers the whole bundle. It is appended to assetConfigs only after every
            // file has been added, and InitializeAssets can find an asset only if its name was
            // added here.
            AssetConfig aAssets = new AssetConfig("ForbiddenDragonsHD.unity3d");

            // The alpha sheet is listed first, then the non-alpha sheets. The loop that follows is
            // 1-based and inclusive, so it yields NonAlpha1 to NonAlpha3 with no zero padding,
            // unlike the names GenerateText builds.
            aAssets.AddFileToLoad(new JsonAssetData("Alpha1"));

            for (int i = 1; i <= NUMBER_OF_NON_ALPHA_SHEETS; i++)
            {
                aAssets.AddFileToLoad(new JsonAssetData("NonAlpha" + i));
            }

            // Font1 is the sheet that GetPhantomFont later reads the tally font from.
            aAssets.AddFileToLoad(new JsonAssetData("Font1"));

            #region AE Compositions, Particle Systems

            //AeComp
            aAssets.AddFileToLoad(new WrappedAssetData(AE_BONUS_SYMBOL, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each AE composition is wrapped with the current view width and height.
            aAssets.AddFileToLoad(new WrappedAssetData(AE_COLOSSAL_BONUS_SYMBOL, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aAssets.AddFileToLoad(new WrappedAssetData(AE_COLOSSAL_WILD, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aAssets.AddFileToLoad(new WrappedAssetData(AE_WILD, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aAssets.AddFileToLoad(new WrappedAssetData(AE_TALLY_SCREEN, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aAssets.AddFileToLoad(new WrappedAssetData(AE_FREE_SPIN_INFO_FIVEX, typeof(AnimatingAEComposition), viewWidth, viewHeight));

            //ParticleActivate
            aAssets.AddFileToLoad(new WrappedAssetData(PARTICLE_FAST_TRANSITION, typeof(NewPhantomParticleSystem)));
            aAssets.AddFileToLoad(new WrappedAssetData(PARTICLE_TRANSITION, typeof(NewPhantomParticleSystem)));
            aAssets.AddFileToLoad(new WrappedAssetData(PARTICLE_INFO_FIVEX, typeof(NewPhantomParticleSystem)));
            aAssets.AddFileToLoad(new WrappedAssetData(PARTICLE_TRANSITION_OUT, typeof(NewPhantomParticleSystem)));

            // Registers 78 particle files in row-major order. The name format here must match the
            // fetch loop in InitializeAssets exactly, or the lookups there will not find them.
            for (int i = 0; i < NUMBER_OF_ROWS; i++)
            {
                for (int j = 0; j < NUMBER_OF_REELS; j++)
                {
                    // Integer ToString is appended without separators: i=3, j=4 gives
                    // FireTransfer34.
                    string temp = PARTICLE_FIRE_TRANSFER + i.ToString() + j.ToString();
                    // The first argument is the unique cell name that InitializeAssets later
                    // passes to GetNewParticleSystem. The second is the shared FireTransfer
                    // prefix, identical for all 78 entries.
                    aAssets.AddFileToLoad(new WrappedAssetData(temp, PARTICLE_FIRE_TRANSFER, typeof(NewPhantomParticleSystem)));
                }
            }

            // Coordinates are loaded as plain text and parsed later through GetCoordLoader.
            aAssets.AddFileToLoad(new AssetData(FORBIDDEN_DRAGONS_COORDS, FORBIDDEN_DRAGONS_COORDS, AssetType.Text));


            #endregion

            // Audio assets are registered under their constant as both name arguments.
            // InitializeAssets fetches them with GetPhantomSample using the same constants.
            aAssets.AddFileToLoad(new AssetData(WILD, WILD, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(VANHELSING_BONUS_OPEN, VANHELSING_BONUS_OPEN, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(MAX_BET, MAX_BET, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(FS_BONUS_TRIGGER, FS_BONUS_TRIGGER, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(FORBIDDEN_DRAGONS_LOOP, FORBIDDEN_DRAGONS_LOOP, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(FORBIDDEN_DRAGONS_INTRO, FORBIDDEN_DRAGONS_INTRO, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(FORBIDDEN_DRAGONS_BONUS_TALLY, FORBIDDEN_DRAGONS_BONUS_TALLY, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(FORBIDDEN_DRAGONS_BANGUP_LOOP, FORBIDDEN_DRAGONS_BANGUP_LOOP, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(FORBIDDEN_DRAGONS_BANGUP_END, FORBIDDEN_DRAGONS_BANGUP_END, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(BONUS_TRIGGER_2, BONUS_TRIGGER_2, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(BONUS_TRIGGER_1, BONUS_TRIGGER_1, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(BONUS_TRIGGER_FREESPIN_PLACARD, BONUS_TRIGGER_FREESPIN_PLACARD, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(BONUS_OPEN_TRANSITION, BONUS_OPEN_TRANSITION, AssetType.Audio));
            aAssets.AddFileToLoad(new AssetData(BONUS_END_TRANSITION, BONUS_END_TRANSITION, AssetType.Audio));
            //Phantom Math Data
            aAssets.AddFileToLoad(new AssetData(FORBIDDEN_DRAGONS_MATH, AssetType.Text));
            // The finished config is handed over only here, after the math data entry, so every
            // file above belongs to this one bundle config.
            assetConfigs.Add(aAssets);
        }

        /// <summary>
        /// InitializeAssets gets the textures, tile maps, fonts, and sounds from the asset bundle.
        /// </summary>
        protected override void InitializeAssets()
        {
            #region TileMaps

            // The order of each name list fixes the tile indices. mainNormalSymbols holds 15 names
            // (indices 0–14): the AnimatingTileMap block below gives indices 0–13 to slots and
            // index 14 to slot 0.
            string[] mainNormalSymbols = new string[]
			{"SymbolA2", "SymbolA3", "SymbolB1", "SymbolB2", "SymbolB3", "SymbolB4", "SymbolC", "SymbolD", "SymbolE", "SymbolF", "SymbolG", "SymbolH", "SymbolI", "SymbolJ", "SymbolWild"};
            pTileMap_MainNormalSymbols = GetPhantomTileMap(mainNormalSymbols);


            // Four oversized names, indices 0–3, which go to slots 1, 4, 17 and 18 in that order.
            string[] mainNormalOversizedSymbols = new string[]
			{"SymbolA1", "SymbolA4", "SymbolBonus1", "SymbolBonus2"};
            pTileMap_MainNormalOversizedSymbols = GetPhantomTileMap(mainNormalOversizedSymbols);
            
            // Twenty-three colossal names, indices 0–22. Indices 0–21 go to slots 25–30 and 32–47,
            // and index 22 goes to slot 23.
            string[] mainColossalSymbols = new string[]
            {"SymbolColA2", "SymbolColA3", "SymbolColA4", "SymbolColA5", "SymbolColA6", "SymbolColA7", "SymbolColB1", "SymbolColB2", "SymbolColB3", "SymbolColB4",
                "SymbolColB5", "SymbolColB6", "SymbolColB7", "SymbolColB8", "SymbolColC", "SymbolColD", "SymbolColE", "SymbolColF", "SymbolColG", "SymbolColH",
                "SymbolColI", "SymbolColJ", "SymbolColWild"};
            pTileMap_MainColossalSymbols = GetPhantomTileMap(mainColossalSymbols);

            string[] mainColossalOversizedSymbols = new string[]
            {"SymbolColA1", "SymbolColA8", "SymbolColBonus1", "SymbolColBonus2"};
            pTileMap_MainColossalOversizedSymbols = GetPhantomTileMap(mainColossalOversizedSymbols);

            // Each free-spin list mirrors its main list name for name, with FS inserted and the
            // same count. That lets the free-spin AnimatingTileMap block reuse exactly the same
            // index assignments.
            string[] mainFreeSpinSymbols = new string[]
            {"SymbolFSA2", "SymbolFSA3", "SymbolFSB1", "SymbolFSB2", "SymbolFSB3", "SymbolFSB4", "SymbolFSC", "SymbolFSD", "SymbolFSE", "SymbolFSF", "SymbolFSG",
                "SymbolFSH", "SymbolFSI", "SymbolFSJ", "SymbolFSWild"};
            pTileMap_MainFreeSpinSymbols = GetPhantomTileMap(mainFreeSpinSymbols);

            string[] mainFreeSpinOversizedSymbols = new string[]
            {"SymbolFSA1", "SymbolFSA4", "SymbolFSBonus1", "SymbolFSBonus2"};
            pTileMap_MainFreeSpinOversizedSymbols = GetPhantomTileMap(mainFreeSpinOversizedSymbols);

            string[] mainColossalFreeSpinSymbols = new string[]
            {"SymbolFSColA2", "SymbolFSColA3", "SymbolFSColA4", "SymbolFSColA5", "SymbolFSColA6", "SymbolFSColA7", "SymbolFSColB1", "SymbolFSColB2", "SymbolFSColB3", "SymbolFSColB4",
                "SymbolFSColB5", "SymbolFSColB6", "SymbolFSColB7", "SymbolFSColB8", "SymbolFSColC", "SymbolFSColD", "SymbolFSColE", "SymbolFSColF", "SymbolFSColG", "SymbolFSColH",
                "SymbolFSColI", "SymbolFSColJ", "SymbolFSColWild"};
            pTileMap_MainColossalFreeSpinsSymbols = GetPhantomTileMap(mainColossalFreeSpinSymbols);
            
            string[] mainColossalFreeSpinOversizedSymbols = new string[]
            {"SymbolFSColA1", "SymbolFSColA8", "SymbolFSColBonus1", "SymbolFSColBonus2"};
            pTileMap_MainColossalFreeSpinsOversizedSymbols = GetPhantomTileMap(mainColossalFreeSpinOversizedSymbols);

            #endregion

            #region Kiosk Slide Objects
            // Each count must equal the number of numbered textures in the sheets. GenerateText
            // builds HelpPayText_01 through HelpPayText_12, and GeneratePhantomTextures fetches
            // them in that order.
            int helpPayTexts_numberOfTextures = 12;
            string[] helpPayTexts = GenerateText("HelpPayText", helpPayTexts_numberOfTextures);
            pList_HelpPayText = GeneratePhantomTextures(helpPayTexts, helpPayTexts_numberOfTextures);

            // Builds HelpSymbol_01 through HelpSymbol_10.
            int helpSymbol_numberOfTextures = 10;
            string[] helpSymbol = GenerateText("HelpSymbol", helpSymbol_numberOfTextures);
            pList_HelpSymbol = GeneratePhantomTextures(helpSymbol, helpSymbol_numberOfTextures);

            // Builds HelpPay_01 through HelpPay_14.
            int helpPay_numberOfTextures = 14;
            string[] helpPay = GenerateText("HelpPay", helpPay_numberOfTextures);
            pList_HelpPay = GeneratePhantomTextures(helpPay, helpPay_numberOfTextures);
            #endregion
            #region Textures
            // Texture keys are literal strings rather than constants, so they must match the sheet
            // entries as spelled here.
            pTexture_BaseGamePlay = GetPhantomTextureFromJSON("BaseGamePlay");
            pTexture_FreeSpinBonus = GetPhantomTextureFromJSON("FreeSpinBonus");
            pTexture_FreeSpinReelPlate = GetPhantomTextureFromJSON("FSReelPlate");
            pTexture_HelpBonusSymbol = GetPhantomTextureFromJSON("HelpBonusSymbol");
            pTexture_HelpWildSymbol = GetPhantomTextureFromJSON("HelpWildSymbol");
            pTexture_LogoInfoText = GetPhantomTextureFromJSON("LogoInfoText");
            pTexture_Paytable = GetPhantomTextureFromJSON("PayTable");
            pTexture_Period = GetPhantomTextureFromJSON("Period");
            pTexture_ReelSet = GetPhantomTextureFromJSON("ReelSet");
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");
            pTexture_TouchButton = GetPhantomTextureFromJSON("TouchButton");
            pTexture_HelpScreenBackGround = GetPhantomTextureFromJSON("HelpScreenBG");
            pTexture_WinLine = GetPhantomTextureFromJSON("WinLine");
            #endregion

            #region Audio

            // Each sample is fetched by the same constant it was registered with in
            // InitAssetConfigs.
            pSample_Wild = GetPhantomSample(WILD);
            pSample_Vanhelsing_Bonus_Open = GetPhantomSample(VANHELSING_BONUS_OPEN);
            pSample_Max_Bet = GetPhantomSample(MAX_BET);

            pSample_Fs_Bonus_Trigger = GetPhantomSample(FS_BONUS_TRIGGER);

            pSample_Forbidden_Dragons_Loop = GetPhantomSample(FORBIDDEN_DRAGONS_LOOP);
            pSample_Forbidden_Dragons_Intro = GetPhantomSample(FORBIDDEN_DRAGONS_INTRO);
            pSample_Forbidden_Dragons_Bonus_Tally = GetPhantomSample(FORBIDDEN_DRAGONS_BONUS_TALLY);

            pSample_Forbidden_Dragons_Bangup_Loop = GetPhantomSample(FORBIDDEN_DRAGONS_BANGUP_LOOP);
            pSample_Forbidden_Dragons_Bangup_End = GetPhantomSample(FORBIDDEN_DRAGONS_BANGUP_END);

            pSample_Bonus_Trigger_2 = GetPhantomSample(BONUS_TRIGGER_2);
            pSample_Bonus_Trigger_1 = GetPhantomSample(BONUS_TRIGGER_1);
            pSample_Bonus_Trigger_FreeSpin_Placard = GetPhantomSample(BONUS_TRIGGER_FREESPIN_PLACARD);
            pSample_Bonus_Open_Transition = GetPhantomSample(BONUS_OPEN_TRANSITION);
            pSample_Bonus_End_Transition = GetPhantomSample(BONUS_END_TRANSITION);

            // Reads tally glyphs from the Font1 sheet registered in InitAssetConfigs, selected by
            // the TallyFont_ prefix.
            pFont_TallyFont = GetPhantomFont("Font1", "TallyFont_");

            //Phantom Math Data
            mathLoader_ForbiddenDragons = GetMathLoader(FORBIDDEN_DRAGONS_MATH);
            // Both loaders read the text assets added at the start and end of InitAssetConfigs.
            coordLoader_ForbiddenDragon = GetCoordLoader(FORBIDDEN_DRAGONS_COORDS);

            #endregion

            #region AE Compositions

            // Compositions are fetched by the same identifiers they were registered with, which
            // sized them to the view.
            ae_BonusSymbol = GetAeComposition(AE_BONUS_SYMBOL);

            ae_ColossalBonusSymbol = GetAeComposition(AE_COLOSSAL_BONUS_SYMBOL);

            ae_WildSymbol = GetAeComposition(AE_WILD);
            // The wild composition is set not to loop.
            ae_WildSymbol.SetLoopFlag(false);

            ae_TallyScreen = GetAeComposition(AE_TALLY_SCREEN);

            ae_ColossalWildSymbol = GetAeComposition(AE_COLOSSAL_WILD);
            // The colossal wild composition is likewise set not to loop.
            ae_ColossalWildSymbol.SetLoopFlag(false);

            ae_Free_Spins_InfoFiveX = GetAeComposition(AE_FREE_SPIN_INFO_FIVEX);
            // Only this composition is explicitly set to loop.
            ae_Free_Spins_InfoFiveX.SetLoopFlag(true);

            #endregion

            #region Particle Systems

            pParticle_FastTransition = GetNewParticleSystem(PARTICLE_FAST_TRANSITION);
            pParticle_Transition = GetNewParticleSystem(PARTICLE_TRANSITION);
            pParticle_InfoFiveX = GetNewParticleSystem(PARTICLE_INFO_FIVEX);

            pParticle_TransitionOut = GetNewParticleSystem(PARTICLE_TRANSITION_OUT);
            // Allocates the 13 row arrays; each is sized to 6 reels inside the loop before any
            // cell is assigned.
            pParticle_FireTransfer = new NewPhantomParticleSystem[NUMBER_OF_ROWS][];

            for (int i = 0; i < NUMBER_OF_ROWS; i++)
            {
                pParticle_FireTransfer[i] = new NewPhantomParticleSystem[NUMBER_OF_REELS];
                for (int j = 0; j < NUMBER_OF_REELS; j++)
                {
                    // Rebuilt the same way as in InitAssetConfigs. Any change to the format must
                    // be made in both loops, or the lookups will not match the registered names.
                    string temp = PARTICLE_FIRE_TRANSFER + i.ToString() + j.ToString();

                    pParticle_FireTransfer[i][j] = GetNewParticleSystem(temp);
                    // ActivateFullOffset is called on each of the 78 systems right after it is
                    // fetched.
                    pParticle_FireTransfer[i][j].ActivateFullOffset();
                }
            }

            #endregion

            #region AnimatingTileMap
            // Slots are fixed positions, not a packed list; gaps are left null.
            pAnimTilemap_MainNormal = new AnimatingTileMap[58];

            // IndexCounter1 walks the normal tile map and IndexCounter2 the oversized one. Each
            // entry takes the current value and then post-increments it, so the order of these
            // lines decides which tile each slot gets.
            int IndexCounter1 = 0;
            int IndexCounter2 = 0;
            /***************************** Normal ******************************/

            pAnimTilemap_MainNormal[2] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            // Slot 2 took index 0 and slot 3 takes 1. Slot 4 is skipped here because it gets an
            // oversized tile further down, so slot 5 takes 2.
            pAnimTilemap_MainNormal[3] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[5] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[6] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[7] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[8] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[9] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[10] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[11] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[12] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            // NUMBER_OF_ROWS is 13, so this is slot 13, which takes index 10. Slots 14, 15 and 16
            // then take 11, 12 and 13.
            pAnimTilemap_MainNormal[NUMBER_OF_ROWS] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[14] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[15] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);
            pAnimTilemap_MainNormal[16] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1++, 0, 0, 16);

            // Placeholder symbol that is not visible
            pAnimTilemap_MainNormal[0] = new AnimatingTileMap(pTileMap_MainNormalSymbols, null, IndexCounter1, 0, 0, 16);

            /**** Oversized ****/

            pAnimTilemap_MainNormal[1] = new AnimatingTileMap(pTileMap_MainNormalOversizedSymbols, null, IndexCounter2++, 0, 0, 16);
            // Slot 0 read IndexCounter1 without incrementing, so it got index 14, the last normal
            // tile. Here slot 1 took oversized index 0, slot 4 takes 1, slot 17 takes 2, and slot
            // 18 takes 3 with no increment.
            pAnimTilemap_MainNormal[4] = new AnimatingTileMap(pTileMap_MainNormalOversizedSymbols, null, IndexCounter2++, 0, 0, 16);
            pAnimTilemap_MainNormal[17] = new AnimatingTileMap(pTileMap_MainNormalOversizedSymbols, null, IndexCounter2++, 0, 0, 16);
            pAnimTilemap_MainNormal[18] = new AnimatingTileMap(pTileMap_MainNormalOversizedSymbols, null, IndexCounter2, 0, 0, 16);

            // Separate counters for the colossal and colossal-oversized maps, both starting again
            // at 0.
            int IndexCounter3 = 0;
            int IndexCounter4 = 0;

            /***************************** Colossal ******************************/

            pAnimTilemap_MainNormal[25] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            // Slots 25 to 30 take colossal indices 0 to 5.
            pAnimTilemap_MainNormal[26] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[27] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[28] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[29] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[30] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            // Slot 31 is skipped because it gets an oversized colossal tile, so slot 32 takes
            // index 6. Slots up to 47 continue to index 21.
            pAnimTilemap_MainNormal[32] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[33] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[34] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[35] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[36] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[37] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[38] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[39] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[40] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[41] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[42] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[43] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[44] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[45] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[46] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);
            pAnimTilemap_MainNormal[47] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3++, 0, 0, 16);

            // Slot 23 takes index 22, the last colossal name, without incrementing. Its fifth
            // argument is 7, where every other entry passes 0.
            pAnimTilemap_MainNormal[23] = new AnimatingTileMap(pTileMap_MainColossalSymbols, null, IndexCounter3, 0, 7, 16);

            /**** Oversized ****/

            pAnimTilemap_MainNormal[24] = new AnimatingTileMap(pTileMap_MainColossalOversizedSymbols, null, IndexCounter4++, 0, 0, 16);
            // Slot 24 took oversized colossal index 0. Slot 31 takes 1, slot 48 takes 2, and slot
            // 49 takes 3.
            pAnimTilemap_MainNormal[31] = new AnimatingTileMap(pTileMap_MainColossalOversizedSymbols, null, IndexCounter4++, 0, 0, 16);
            pAnimTilemap_MainNormal[48] = new AnimatingTileMap(pTileMap_MainColossalOversizedSymbols, null, IndexCounter4++, 0, 0, 16);
            pAnimTilemap_MainNormal[49] = new AnimatingTileMap(pTileMap_MainColossalOversizedSymbols, null, IndexCounter4, 0, 0, 16);

            // The free-spin array uses the same 58-slot layout and the same null gaps as the main
            // array.
            pAnimTilemap_FreeNormal = new AnimatingTileMap[58];

            // These counters mirror IndexCounter1 and IndexCounter2. The free-spin lists have the
            // same lengths, so each slot gets the same index it has in the main array.
            int IndexCounter9 = 0;
            int IndexCounter10 = 0;

            /***************************** Normal ******************************/

            pAnimTilemap_FreeNormal[2] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[3] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[5] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[6] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[7] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[8] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[9] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[10] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[11] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[12] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            // Slot 13 again, written as NUMBER_OF_ROWS, taking free-spin index 10.
            pAnimTilemap_FreeNormal[NUMBER_OF_ROWS] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[14] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[15] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);
            pAnimTilemap_FreeNormal[16] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9++, 0, 0, 16);

            // Placeholder symbol that is not visible
            pAnimTilemap_FreeNormal[0] = new AnimatingTileMap(pTileMap_MainFreeSpinSymbols, null, IndexCounter9, 0, 0, 16);

            /**** Oversized ****/

            pAnimTilemap_FreeNormal[1] = new AnimatingTileMap(pTileMap_MainFreeSpinOversizedSymbols, null, IndexCounter10++, 0, 0, 16);
            // Slot 0 took free-spin index 14. The oversized slots 1, 4, 17 and 18 take indices 0
            // to 3, as in the main array.
            pAnimTilemap_FreeNormal[4] = new AnimatingTileMap(pTileMap_MainFreeSpinOversizedSymbols, null, IndexCounter10++, 0, 0, 16);
            pAnimTilemap_FreeNormal[17] = new AnimatingTileMap(pTileMap_MainFreeSpinOversizedSymbols, null, IndexCounter10++, 0, 0, 16);
            pAnimTilemap_FreeNormal[18] = new AnimatingTileMap(pTileMap_MainFreeSpinOversizedSymbols, null, IndexCounter10, 0, 0, 16);

            // Colossal free-spin counters, reset to 0. The layout follows the main colossal block
            // slot for slot.
            int IndexCounter11 = 0;
            int IndexCounter12 = 0;

            /***************************** Colossal ******************************/

            pAnimTilemap_FreeNormal[25] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[26] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[27] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[28] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[29] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[30] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[32] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[33] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[34] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[35] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[36] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[37] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[38] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[39] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[40] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[41] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[42] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[43] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[44] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[45] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[46] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);
            pAnimTilemap_FreeNormal[47] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11++, 0, 0, 16);

            // Same as main slot 23: index 22 with 7 as the fifth argument.
            pAnimTilemap_FreeNormal[23] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsSymbols, null, IndexCounter11, 0, 7, 16);

            /**** Oversized ****/
            pAnimTilemap_FreeNormal[24] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsOversizedSymbols, null, IndexCounter12++, 0, 0, 16);
            // Slots 24, 31, 48 and 49 take oversized colossal free-spin indices 0 to 3.
            pAnimTilemap_FreeNormal[31] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsOversizedSymbols, null, IndexCounter12++, 0, 0, 16);
            pAnimTilemap_FreeNormal[48] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsOversizedSymbols, null, IndexCounter12++, 0, 0, 16);
            pAnimTilemap_FreeNormal[49] = new AnimatingTileMap(pTileMap_MainColossalFreeSpinsOversizedSymbols, null, IndexCounter12, 0, 0, 16);
            #endregion
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Loops over numberOfTextures rather than the array length. A count larger than the array
        /// throws IndexOutOfRangeException, and a smaller one leaves trailing names unfetched.
        /// Every caller passes the same count it gave GenerateText.
        /// </summary>
        private PhantomArrayList<PhantomTexture> GeneratePhantomTextures(string[] string_HelpPayTexts, int numberOfTextures) 
        {
            // Textures are added in array order, so list position n holds the texture named with
            // number n+1.
            PhantomArrayList<PhantomTexture> outputPhantomTextureArrayList = new PhantomArrayList<PhantomTexture>();
            for (int i = 0; i < numberOfTextures; i++)
            {
                PhantomTexture texture = GetPhantomTextureFromJSON(string_HelpPayTexts[i]);
                outputPhantomTextureArrayList.Add(texture);
            }
            return outputPhantomTextureArrayList;
        }

        /// <summary>
        /// Generate a string list of HelpPayTextures
        /// </summary>
        /// <param name="numberOfTexts">The number of HelpPayTextures in this slot game</param>
        private string[] GenerateText(string jsonText, int numberOfTexts)
        {
            // The count sets the array size; a count of 0 returns an empty array.
            string[] output = new string[numberOfTexts];
            // Numbers are 1-based, while array slots are 0-based, so number i lands at index i-1.
            for (int i = 1; i <= numberOfTexts; i++)
            {
                // Single digits are zero-padded to two places: i=9 gives _09 and i=10 gives _10.
                // Numbers of 100 or more get no extra padding, e.g. _100.
                if (i < 10)
                {
                    output[i - 1] = (jsonText + "_0" + i);
                }
                else
                {
                    output[i - 1] = (jsonText + "_" + i);
                }
            }
            return output;
        }
        #endregion
    }
}
