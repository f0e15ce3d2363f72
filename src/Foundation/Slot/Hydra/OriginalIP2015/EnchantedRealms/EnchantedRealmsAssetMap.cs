/*
 * Maps the game's assets to named public fields in two stages. InitAssetConfigs builds one
 * AssetConfig for the "EnchantedRealms.unity3d" bundle and appends it to assetConfigs. That config
 * lists the text, JSON, particle and audio entries to load. InitializeAssets then fetches those
 * assets by name and stores them in the fields: tile maps, animating tile maps, textures, fonts,
 * math loaders, samples, particle systems and coordinate loaders. The particle, audio, math and
 * coordinate lookups use the same names that InitAssetConfigs registers, so renaming an entry on
 * one side without the other breaks that pairing. Other code reads the fields directly, so the
 * array sizes and slot orders set here are part of its contract.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.EnchantedRealms
{
	public class EnchantedRealmsAssetMap : AssetMap
	{
		//phantom textures
		public PhantomTexture pTexture_PayglassPage1;
		/// <summary>
		/// Payglass pages 1 to 4 are each loaded in InitializeAssets from their own "PayglassN_BKG"
		/// entry at 1024 by 1024.
		/// </summary>
		public PhantomTexture pTexture_PayglassPage2;
		public PhantomTexture pTexture_PayglassPage3;
		public PhantomTexture pTexture_PayglassPage4;

		/// <summary>
		/// The cash and credits meter labels, both fetched from the BaseGame_Dash_ASSETS folder
		/// without an explicit size.
		/// </summary>
		public PhantomTexture pTexture_CashTag;
		public PhantomTexture pTexture_CreditsTag;

		public PhantomTexture pTexture_PaychartNavigation_Dash;
        /// <summary>
        /// Each of these three four-slot arrays is filled in InitializeAssets in the order 0 Base,
        /// 1 MO, 2 OnClick, 3 Disabled. Code that indexes them by button state relies on that
        /// order.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigation_Previous = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigation_ReturnToGame = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigation_Next = new PhantomTexture[4];

		//sounds
		public PhantomSample pSample_FreeSpinsCounter;
		/// <summary>
		/// Single samples are assigned by name in InitializeAssets. Any field here left without an
		/// initializer stays null until that method runs.
		/// </summary>
		public PhantomSample pSample_FreeSpinsStinger;
		public PhantomSample pSample_MicroPay;
		public PhantomSample pSample_SmallJackPay;
		public PhantomSample pSample_SmallJackStinger;
		public PhantomSample pSample_LargeJackPay;
		public PhantomSample pSample_LargeJackStinger;
		public PhantomSample pSample_IntroMusic;
		public PhantomSample pSample_PanPay;
		public PhantomSample pSample_WildPay;
		public PhantomSample pSample_WildGrowth;
		/// <summary>
		/// This field has no initializer and is allocated with three slots only in
		/// InitializeAssets. Those slots hold PBonusTrig1, PBonusTrig2 and PBonusTrig3 at indices 0
		/// to 2.
		/// </summary>
		public PhantomSample[] pSample_BonusTrigs;
        public PhantomSample pSample_PanTrig;

        public PhantomSample pSample_AmbientStoryboard;
        public PhantomSample pSample_BonusIntro;
        public PhantomSample pSample_BonusMusic;
        public PhantomSample pSample_BonusOutro;
        public PhantomSample pSample_BonusFeature;
        public PhantomSample pSample_BaseAmbiance;

        /// <summary>
        /// The three-slot arrays are created at field initialisation and filled by loops in
        /// InitializeAssets. Counters get PCounterLoop1 to PCounterLoop3. All three Stingers slots
        /// are looked up with the same name, PStinger. SmallPays get PSmallPay1 to PSmallPay3.
        /// </summary>
        public PhantomSample[] pSample_BaseGameCounters = new PhantomSample[3];
        public PhantomSample[] pSample_BaseGameStingers = new PhantomSample[3];
        public PhantomSample[] pSample_BaseGameSmallPays = new PhantomSample[3];
        /// <summary>
        /// This field starts as a fresh PhantomSample, but InitializeAssets replaces it with the
        /// sample looked up as PStoryboard.
        /// </summary>
        public PhantomSample pSample_StoryboardMusic = new PhantomSample();

        public PhantomSample[] pSample_PaychartNavigation_Previous = new PhantomSample[3];
        public PhantomSample[] pSample_PaychartNavigation_ReturnToGame = new PhantomSample[3];
        public PhantomSample[] pSample_PaychartNavigation_Next = new PhantomSample[3];

        public PhantomSample pSample_Bonus;
        public PhantomSample pSample_FireHearts;
        public PhantomSample pSample_BonusTransition;
        public PhantomSample pSample_MoonTrig;
        public PhantomSample pSample_Anticipation;
			
        //tilemaps
        public PhantomTileMap pTilemap_MainStaticSymbols;
        /// <summary>
        /// Each tile map is built in InitializeAssets from an array of frame paths, usually
        /// generated with two-digit zero-padded frame numbers.
        /// </summary>
        public PhantomTileMap pTilemap_FreeStaticSymbols;
        public PhantomTileMap pTilemap_PanStaticSymbols;
        public PhantomTileMap pTilemap_WildAnim;
        public PhantomTileMap pTilemap_FreeWildAnim;
        public PhantomTileMap pTilemap_PanAnim;
        public PhantomTileMap pTilemap_PanFreeAnim;
        public PhantomTileMap pTilemap_FourTallPan;
        public PhantomTileMap pTilemap_BonusStatic;
        public PhantomTileMap pTilemap_Bonus;
        public PhantomTileMap pTilemap_Logo;
        public PhantomTileMap pTilemap_VinesUp;
        public PhantomTileMap pTilemap_VinesDown;
        public PhantomTileMap pTilemap_FairyWings;
        public PhantomTileMap pTilemap_FairyLeg;
        public PhantomTileMap pTilemap_FirstLadybug;
        public PhantomTileMap pTilemap_SecondLadybug;
        public PhantomTileMap pTilemap_FirstPipeSmoke;
        public PhantomTileMap pTilemap_SecondPipeSmoke;

        //anim tilemaps
        public AnimatingTileMap[] pAnimTilemap_Free;
        /// <summary>
        /// Both arrays are allocated in InitializeAssets with 32 slots that share one slot layout.
        /// Free swaps in the free-spin tile maps, so a symbol index selects the same kind of entry
        /// in either array.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap pAnimTilemap_FourTallPan;
        public AnimatingTileMap pAnimTilemap_Logo;

		// Textures
		public PhantomTexture pTexture_BaseReelPlate;
        /// <summary>
        /// The base reel plate is loaded at 1024 by 1024. The overlays, reels and heart or wild
        /// overlays are loaded at 1280 by 720. The fairy-eyes texture is loaded without a size.
        /// </summary>
        public PhantomTexture pTexture_FSReelPlate;
		public PhantomTexture pTexture_BonusIntroClickMe;
		public PhantomTexture pTexture_BonusOutroClickMe;
		public PhantomTexture pTexture_Reels;
		public PhantomTexture pTexture_PanPayWild;
		public PhantomTexture pTexture_PanLandFull;
		public PhantomTexture pTexture_FairyEyes;

		//backgrounds
        public PhantomTexture[] pTextures_BackBasePlate = new PhantomTexture[2];
        public PhantomTexture[] pTextures_FrontBasePlate = new PhantomTexture[2];
        public PhantomTexture[] pTextures_BackFreePlate = new PhantomTexture[2];
        public PhantomTexture[] pTextures_FrontFreePlate = new PhantomTexture[2];

        //buttons
        public PhantomTexture[] pTexture_DashButton_Spin = new PhantomTexture[4];
        /// <summary>
        /// InitializeAssets fills indices 0 to 2 of these four-slot arrays with the Base, MO and
        /// OnClick textures. It assigns nothing to index 3.
        /// </summary>
        public PhantomTexture[] pTexture_DashButton_Stop = new PhantomTexture[4];
        public PhantomTexture[] pTexture_DashButton_PaysHelp = new PhantomTexture[4];
        public PhantomTexture[] pTexture_DashButton_CashOut = new PhantomTexture[4];
        public PhantomTexture[] pTexture_DashButton_BetIncrease = new PhantomTexture[4];
        public PhantomTexture[] pTexture_DashButton_BetDecrease = new PhantomTexture[4];

		// fonts
		public PhantomFont pFont_BonusMeter;
        /// <summary>
        /// Every font is taken from the single JSON entry Pan_GameFonts_FINAL1 and is told apart
        /// only by a folder prefix ending in a slash.
        /// </summary>
        public PhantomFont pFont_WinMeter;
        public PhantomFont pFont_Payglass;
        public PhantomFont pFont_CashMeter;
        public PhantomFont pFont_LineBet;

		// other
		public MathLoader mathLoader_EnchantedRealms96;
		/// <summary>
		/// The two math loaders are read from the text files PanMathData96Percent and
		/// PanMathData114Percent registered in InitAssetConfigs.
		/// </summary>
		public MathLoader mathLoader_EnchantedRealms114;

        // particles
        public NewPhantomParticleSystem[] pParts_FiredHearts = new NewPhantomParticleSystem[4];
        public NewPhantomParticleSystem[] pParts_HeartBurst = new NewPhantomParticleSystem[4];
        public NewPhantomParticleSystem[] pPart_FourTallLandHor;
        public NewPhantomParticleSystem[] pPart_FourTallWildLandHor;
        public NewPhantomParticleSystem[] pPart_FourTallLandVerTop;
        public NewPhantomParticleSystem[] pPart_FourTallLandVerBot;
        public NewPhantomParticleSystem[] pPart_FourTallWildLandVerTop;
        public NewPhantomParticleSystem[] pPart_FourTallWildLandVerBot;
        public NewPhantomParticleSystem[] pPart_BonusLand;
        public NewPhantomParticleSystem pPart_BonusIntro;
        public NewPhantomParticleSystem pPart_BonusOutro;
        public NewPhantomParticleSystem pPart_Baseflies;
        public NewPhantomParticleSystem pPart_Freeflies;
        public NewPhantomParticleSystem pPart_PipeNotes;

        /// <summary>
        /// Both loaders start as new instances and are overwritten at the end of InitializeAssets
        /// by loaders built from the Master_Coords and AmbientAnim_Coords text files.
        /// </summary>
        public CoordLoader loader_EnchantedRealms = new CoordLoader();
        public CoordLoader loader_EnchantedRealmsAmbient = new CoordLoader();

		/// <summary>
		/// Only forwards the atlas to the AssetMap constructor; all loading and lookup happen in
		/// the two overrides below.
		/// </summary>
		public EnchantedRealmsAssetMap(Atlas atlas) : base(atlas)
		{
		}

        /// <summary>
        /// Shorthand for registering a plain text file, equivalent to the inline AssetData with
        /// AssetType.Text used for the math data files.
        /// </summary>
        private void AddTextFileToAssetConfig(AssetConfig config, string sFileName)
        {
            config.AddFileToLoad(new AssetData(sFileName, AssetType.Text));
        }

        /// <summary>
        /// Builds the load list for this game's bundle. Every name added here is one that
        /// InitializeAssets later asks for, either directly or through a generated name.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Calls the base registration before this game's config is built and appended to
            // assetConfigs.
            base.InitAssetConfigs();

            // All entries below go into this single config, which is tied to the
            // EnchantedRealms.unity3d bundle name.
            AssetConfig enchantedRealmsAssetConfig = new AssetConfig("EnchantedRealms.unity3d");

            // These two names are passed unchanged to GetMathLoader in InitializeAssets, so the
            // strings must stay identical in both places.
            enchantedRealmsAssetConfig.AddFileToLoad( new AssetData( "PanMathData96Percent" , AssetType.Text ) );
            enchantedRealmsAssetConfig.AddFileToLoad( new AssetData( "PanMathData114Percent", AssetType.Text ) );

            // These coordinate files feed the two GetCoordLoader calls at the end of
            // InitializeAssets.
            AddTextFileToAssetConfig(enchantedRealmsAssetConfig, "Master_Coords");
            AddTextFileToAssetConfig(enchantedRealmsAssetConfig, "AmbientAnim_Coords");

            // The loop runs from 1 through 14 inclusive, so it registers Pan_AlphaAssets_FINAL1 up
            // to Pan_AlphaAssets_FINAL14, with no entry numbered 0.
            for (int i = 1; i <= 14; ++i)
            {
                enchantedRealmsAssetConfig.AddFileToLoad(new JsonAssetData("Pan_AlphaAssets_FINAL" + i));
            }

            // The loop runs from 1 through 7, giving Pan_Background_FINAL1 to
            // Pan_Background_FINAL7.
            for (int i = 1; i <= 7; ++i)
            {
                enchantedRealmsAssetConfig.AddFileToLoad(new JsonAssetData("Pan_Background_FINAL" + i));
            }

            // Single JSON entries. Pan_GameFonts_FINAL1 is the name every GetPhantomFont call in
            // InitializeAssets passes as its first argument.
            enchantedRealmsAssetConfig.AddFileToLoad(new JsonAssetData("Pan_DashAssets_FINAL1"));
            enchantedRealmsAssetConfig.AddFileToLoad(new JsonAssetData("Pan_GameFonts_FINAL1"));

            // The loop registers Pan_NonAlphaAssets_FINAL1 and Pan_NonAlphaAssets_FINAL2.
            for (int i = 1; i <= 2; ++i)
            {
                enchantedRealmsAssetConfig.AddFileToLoad(new JsonAssetData("Pan_NonAlphaAssets_FINAL" + i));
            }

            // One counter is shared by all the particle loops below and reset to 0 before each
            // one, so each loop starts its suffixes at 0.
            int iter = 0;

            iter = 0;
            for (; iter < 5; ++iter)
            {
                // The loop registers Bonus_Land0 to Bonus_Land4, each wrapped as a
                // NewPhantomParticleSystem with Bonus_Land as the second name. The count of five
                // matches the five GetNewParticleSystem lookups that fill pPart_BonusLand.
                enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("Bonus_Land" + iter, "Bonus_Land", typeof(NewPhantomParticleSystem)));
            }
            
            iter = 0;
            for (; iter < 5; ++iter)
            {
                // The loop registers five entries, Pan4Tall_Hor0 to Pan4Tall_Hor4, each given
                // Pan4Tall_Vert as the second name. InitializeAssets reads all five into
                // pPart_FourTallLandHor.
                enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("Pan4Tall_Hor" + iter, "Pan4Tall_Vert", typeof(NewPhantomParticleSystem)));
            }
            
            iter = 0;
            for (; iter < 10; ++iter)
            {
                // Ten entries, Pan4Tall_Vert0 to Pan4Tall_Vert9, are registered because
                // InitializeAssets splits them: suffixes 0 to 4 go to the top array and 5 to 9 to
                // the bottom array.
                enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("Pan4Tall_Vert" + iter, "Pan4Tall_Hor", typeof(NewPhantomParticleSystem)));
            }
            
            iter = 0;
            for (; iter < 5; ++iter)
            {
                // The wild counterpart of the horizontal set registers five entries,
                // Pan4Tall_WildHor0 to Pan4Tall_WildHor4, each given Pan4Tall_WildVert as the
                // second name.
                enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("Pan4Tall_WildHor" + iter, "Pan4Tall_WildVert", typeof(NewPhantomParticleSystem)));
            }
            
            iter = 0;
            for (; iter < 10; ++iter)
            {
                // Ten wild vertical entries are registered for the same top and bottom split:
                // WildVert0 to 4 go to the top array and 5 to 9 to the bottom array.
                enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("Pan4Tall_WildVert" + iter, "Pan4Tall_WildHor", typeof(NewPhantomParticleSystem)));
            }
            
            iter = 0;
            for (; iter < 4; ++iter)
            {
                // Four HeartFire entries (suffixes 0 to 3) are registered, one for each slot of
                // the four-element pParts_FiredHearts array.
                enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("HeartFire" + iter, "HeartFire", typeof(NewPhantomParticleSystem)));
            }
            
            iter = 0;
            for (; iter < 4; ++iter)
            {
                // Four WildHearts entries (suffixes 0 to 3) are registered, one for each slot of
                // pParts_HeartBurst.
                enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("WildHearts" + iter, "WildHearts", typeof(NewPhantomParticleSystem)));
            }

            // These single particle systems use the overload with no second name. Each is looked
            // up later by exactly this string.
            enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("TransIn_Anim", typeof(NewPhantomParticleSystem)));
            enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("TransOut_Anim", typeof(NewPhantomParticleSystem)));
            enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("ButterflyR", typeof(NewPhantomParticleSystem)));
            enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("ReelplateFS_Fireflies", typeof(NewPhantomParticleSystem)));
            enchantedRealmsAssetConfig.AddFileToLoad(new WrappedAssetData("PipeNotes", typeof(NewPhantomParticleSystem)));

            // Every audio entry repeats its name in both string arguments, and GetPhantomSample is
            // later called with that same name.
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PAmbSFX", "PAmbSFX", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PAnticipation", "PAnticipation", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonus", "PBonus", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusCounter", "PBonusCounter", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusCounterStinger", "PBonusCounterStinger", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusIntro", "PBonusIntro", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusLoop", "PBonusLoop", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusOutro", "PBonusOutro", AssetType.Audio));
            // The three trigger sounds are registered as separate files and read back into the
            // three slots of pSample_BonusTrigs in the same 1 to 3 order.
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusTrig1", "PBonusTrig1", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusTrig2", "PBonusTrig2", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PBonusTrig3", "PBonusTrig3", AssetType.Audio));
            // These names must keep the 1-based suffixes, because InitializeAssets builds them as
            // "PCounterLoop" + (iter + 1) for iter 0 to 2.
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PCounterLoop1", "PCounterLoop1", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PCounterLoop2", "PCounterLoop2", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PCounterLoop3", "PCounterLoop3", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PHeartParticles", "PHeartParticles", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PIntro", "PIntro", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PLargeJackLoop", "PLargeJackLoop", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PLargeJackStinger", "PLargeJackStinger", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PMicroPay", "PMicroPay", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PMoonTrig", "PMoonTrig", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PPan", "PPan", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PPanTrig", "PPanTrig", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PSmallJackLoop", "PSmallJackLoop", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PSmallJackStinger", "PSmallJackStinger", AssetType.Audio));
            // These are likewise built in InitializeAssets as "PSmallPay" + (iter + 1), so
            // renumbering these files breaks those lookups.
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PSmallPay1", "PSmallPay1", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PSmallPay2", "PSmallPay2", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PSmallPay3", "PSmallPay3", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PStinger", "PStinger", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PStoryboard", "PStoryboard", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PStoryboardAmb", "PStoryboardAmb", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PTransition", "PTransition", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PWild", "PWild", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PWildsGrow", "PWildsGrow", AssetType.Audio));
            enchantedRealmsAssetConfig.AddFileToLoad(new AssetData("PPanMoonWilds", "PPanMoonWilds", AssetType.Audio));

            // Appends the finished config to the list held by the base class; nothing from this
            // config is added to that list before this point.
            assetConfigs.Add(enchantedRealmsAssetConfig);
        }

        /// <summary>
        /// Resolves every field from loaded data. Tile maps are built first because the animating
        /// tile maps take them as arguments, and pTilemap_Bonus must exist before its GetNumFrames
        /// calls.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Separate counters are declared for the loops, but each loop sets its own counter to
            // 0 at its start, so their values do not carry between loops.
            int iter, iter2, iter3, iter4;

            // The seven repeated Tree paths fill positions 0 to 6, putting Unicorn at 7, Diamond
            // at 16 and the bonus frame at 17. The static entries of pAnimTilemap_Main pass values
            // 6 to 16 against this map, so adding or removing a path here shifts the position each
            // of those values lands on.
            string[] mainStaticSymbols = new string[]
            { 
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolC_Unicorn",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolD_Faerie",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolE_Winehorn",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolF_Panflute",

                "BaseGame_ASSETS/Symbols_ASSETS/SymbolG_Mushrooms",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolH_Butterfly",
            
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolI_Spade",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolJ_Heart",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolK_Club",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolL_Diamond",

                "BaseGame_ASSETS/Symbols_ASSETS/SymBonus_Anim/SymBonus_Anim00"
            };
            this.pTilemap_MainStaticSymbols = base.GetPhantomTileMap(mainStaticSymbols);

            // This list is path for path the same as the main list, with the same 18 positions,
            // but it builds a separate tile map for the free-spin array.
            string[] freeStaticSymbols = new string[]
            { 
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolB_Tree",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SymbolC_Unicorn",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolD_Faerie",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolE_Winehorn",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolF_Panflute",

                "BaseGame_ASSETS/Symbols_ASSETS/SymbolG_Mushrooms",
				"BaseGame_ASSETS/Symbols_ASSETS/SymbolH_Butterfly",

                "BaseGame_ASSETS/Symbols_ASSETS/SymbolI_Spade",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolJ_Heart",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolK_Club",
                "BaseGame_ASSETS/Symbols_ASSETS/SymbolL_Diamond",

                "BaseGame_ASSETS/Symbols_ASSETS/SymBonus_Anim/SymBonus_Anim00"
            };
            this.pTilemap_FreeStaticSymbols = base.GetPhantomTileMap(freeStaticSymbols);

            // The four pan symbol frames are loaded through the GetPhantomTileMap overload that
            // takes 1280 by 720. Slots 2 to 5 of pAnimTilemap_Main pass the values 0 to 3 against
            // this map.
            string[] panStaticSymbols = new string[]
            { 
                "Feature1_ASSETS/Sym_A1",
                "Feature1_ASSETS/Sym_A2",
                "Feature1_ASSETS/Sym_A3",
				"Feature1_ASSETS/Sym_A4"
            };
            this.pTilemap_PanStaticSymbols = base.GetPhantomTileMap(panStaticSymbols, 1280, 720);

            // 0x10 is 16 frames. ToString("00") zero-pads the index, so the paths run from
            // SymWild_Anim00 to SymWild_Anim15.
            string[] wildAnim = new string[0x10];
            for (iter = 0; iter < wildAnim.Length; iter++)
            {
                wildAnim[iter] = "BaseGame_ASSETS/Symbols_ASSETS/SymWild_Anim/SymWild_Anim" + iter.ToString("00");
            }
            this.pTilemap_WildAnim = base.GetPhantomTileMap(wildAnim);

            // 0x20 is 32 frames, MoonLarge_Anim00 to MoonLarge_Anim31. Slot 31 of both animating
            // arrays passes 0x1f (31), the last of these indices.
            string[] freeWildAnim = new string[0x20];
            for (iter = 0; iter < freeWildAnim.Length; iter++)
            {
                freeWildAnim[iter] = "Bonus1_ASSETS/MoonLarge_Anim/MoonLarge_Anim" + iter.ToString("00");
            }
            this.pTilemap_FreeWildAnim = base.GetPhantomTileMap(freeWildAnim);

            // The loop builds 16 frames, SymA_Anim00 to SymA_Anim15, and this same tile map also
            // backs slot 18 of pAnimTilemap_Main.
            string[] panAnim = new string[0x10];
            for (iter = 0; iter < panAnim.Length; iter++)
            {
                panAnim[iter] = "BaseGame_ASSETS/Symbols_ASSETS/SymA_Anim/SymA_Anim" + iter.ToString("00");
            }
            this.pTilemap_PanAnim = base.GetPhantomTileMap(panAnim);

            // The loop builds 16 frames, PanBonus_Anim00 to PanBonus_Anim15. In the free array
            // this map takes the place that pTilemap_PanAnim holds in the main array.
            string[] panFreeAnim = new string[0x10];
            for (iter = 0; iter < panFreeAnim.Length; iter++)
            {
                panFreeAnim[iter] = "Bonus1_ASSETS/PanBonus_Anim/PanBonus_Anim" + iter.ToString("00");
            }
            this.pTilemap_PanFreeAnim = base.GetPhantomTileMap(panFreeAnim);

            // The loop builds 17 frames, Sym4Tall_Anim00 to Sym4Tall_Anim16. The value 16 passed
            // to the AnimatingTileMap below is the last of these indices.
            string[] fourTallPan = new string[17];
            for (iter = 0; iter < fourTallPan.Length; iter++)
            {
                fourTallPan[iter] = "Feature1_ASSETS/Sym4TallAnim/Sym4Tall_Anim" + iter.ToString("00");
            }
            this.pTilemap_FourTallPan = base.GetPhantomTileMap(fourTallPan);
            this.pAnimTilemap_FourTallPan = new AnimatingTileMap(this.pTilemap_FourTallPan, this.pTilemap_FourTallPan, 0, 1, 16, 16f);

            // The loop builds 16 frames, SymBonus_Anim00 to SymBonus_Anim15. Frame 00 is also the
            // single path in bonusStatic and the last entry of both static symbol lists.
            string[] bonus = new string[0x10];
            for (iter = 0; iter < bonus.Length; iter++)
            {
                bonus[iter] = "BaseGame_ASSETS/Symbols_ASSETS/SymBonus_Anim/SymBonus_Anim" + iter.ToString("00");
            }
            this.pTilemap_Bonus = base.GetPhantomTileMap(bonus);

			string[] bonusStatic = new string[]
			{
				"BaseGame_ASSETS/Symbols_ASSETS/SymBonus_Anim/SymBonus_Anim00"
			};
			this.pTilemap_BonusStatic = base.GetPhantomTileMap(bonusStatic);

            // The loop builds 32 frames, Logo_Anim00 to Logo_Anim31. The 0x1f passed to the logo
            // AnimatingTileMap is 31, the final index.
            string[] logo = new string[0x20];
            for (iter = 0; iter < logo.Length; iter++)
            {
                logo[iter] = "BaseGame_ASSETS/Logo_Anim/Logo_Anim" + iter.ToString("00");
            }
            this.pTilemap_Logo = base.GetPhantomTileMap(logo);
            this.pAnimTilemap_Logo = new AnimatingTileMap(this.pTilemap_Logo, this.pTilemap_Logo, 0, 0, 0x1f, 16f, true, 10000f, 0, 0);

            // 0x11 is 17 frames, VinesUp_Anim00 to VinesUp_Anim16. The VinesDown list below uses
            // the same count.
            string[] vinesUp = new string[0x11];
            for (iter = 0; iter < vinesUp.Length; iter++)
            {
                vinesUp[iter] = "Feature1_ASSETS/Vines_Anim/VinesUp_Anim" + iter.ToString("00");
            }
            this.pTilemap_VinesUp = base.GetPhantomTileMap(vinesUp);

            string[] vinesDown = new string[0x11];
            for (iter = 0; iter < vinesDown.Length; iter++)
            {
                vinesDown[iter] = "Feature1_ASSETS/Vines_Anim/VinesDown_Anim" + iter.ToString("00");
            }
            this.pTilemap_VinesDown = base.GetPhantomTileMap(vinesDown);

            // The ambient maps take their path arrays from AssetMapHelper with the given counts: 7
            // for the wings, 0xf (15) for the leg and both pipe smokes, and 6 for each ladybug.
            this.pTilemap_FairyWings = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_ASSETS/FaerieLarge_Anim", 7));
            this.pTilemap_FairyLeg = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_ASSETS/FaerieLeg_Anim", 0xf));
            this.pTilemap_FirstLadybug = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_ASSETS/Ladybug1_Anim", 6));
            this.pTilemap_SecondLadybug = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_ASSETS/Ladybug2_Anim", 6));
            this.pTilemap_FirstPipeSmoke = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_ASSETS/PipeSmoke1_Anim", 0xf));
            this.pTilemap_SecondPipeSmoke = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_ASSETS/PipeSmoke2_Anim", 0xf));

            // The blink is a single texture, not a tile map, fetched without an explicit size.
            this.pTexture_FairyEyes = GetPhantomTextureFromJSON("BaseGame_ASSETS/Ambient_ASSETS/FaerieBlink");

            // All 32 slots are assigned below. Slot 0 holds the wild animation and slot 1 the pan
            // animation. Slots 2 to 5 hold the pan statics. Slots 6 to 16 hold the main statics,
            // with each slot number equal to the value passed. Slot 17 is the bonus animation and
            // slot 18 the pan map with null. Slots 19 to 29 repeat the values 6 to 16. Slot 30 is
            // the bonus static and slot 31 the moon animation.
            this.pAnimTilemap_Main = new AnimatingTileMap[32];
            // Animated slots pass the same tile map twice plus extra numeric arguments. Static
            // slots pass null as the second map and zeros after the value.
            this.pAnimTilemap_Main[0] = new AnimatingTileMap(this.pTilemap_WildAnim, this.pTilemap_WildAnim, 0, 1, 14, 16f, false, 0f, 14, 1);
            this.pAnimTilemap_Main[1] = new AnimatingTileMap(this.pTilemap_PanAnim, this.pTilemap_PanAnim, 0, 1, 15, 16f, false, 0f, 15, 1);
            this.pAnimTilemap_Main[2] = new AnimatingTileMap(this.pTilemap_PanStaticSymbols, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Main[3] = new AnimatingTileMap(this.pTilemap_PanStaticSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Main[4] = new AnimatingTileMap(this.pTilemap_PanStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Main[5] = new AnimatingTileMap(this.pTilemap_PanStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Main[6] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Main[7] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Main[8] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Main[9] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Main[10] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Main[11] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Main[12] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 12, 0, 0, 16f);
            this.pAnimTilemap_Main[13] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 13, 0, 0, 16f);
            this.pAnimTilemap_Main[14] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 14, 0, 0, 16f);
            this.pAnimTilemap_Main[15] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 15, 0, 0, 16f);
            this.pAnimTilemap_Main[0x10] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 0x10, 0, 0, 16f);
            // The frame count is read from the map, not hard-coded: with the 16 bonus frames built
            // above, GetNumFrames() - 1 gives 15. This value follows automatically if the bonus
            // frame array changes length.
            this.pAnimTilemap_Main[0x11] = new AnimatingTileMap(this.pTilemap_Bonus, this.pTilemap_Bonus, 0, 1, this.pTilemap_Bonus.GetNumFrames() - 1, 16f, false, 0f, this.pTilemap_Bonus.GetNumFrames() - 1, 1);
            this.pAnimTilemap_Main[0x12] = new AnimatingTileMap(this.pTilemap_PanAnim, null, 0, 0, 0, 16f);
            // Slots 19 to 29 are built with the same arguments as slots 6 to 16 but are separate
            // AnimatingTileMap instances, so state held by one does not affect the other.
            this.pAnimTilemap_Main[0x13] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Main[20] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Main[0x15] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Main[0x16] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Main[0x17] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Main[0x18] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Main[0x19] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 12, 0, 0, 16f);
            this.pAnimTilemap_Main[0x1a] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 13, 0, 0, 16f);
            this.pAnimTilemap_Main[0x1b] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 14, 0, 0, 16f);
            this.pAnimTilemap_Main[0x1c] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 15, 0, 0, 16f);
            this.pAnimTilemap_Main[0x1d] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 0x10, 0, 0, 16f);
            this.pAnimTilemap_Main[30] = new AnimatingTileMap(this.pTilemap_BonusStatic, null, 0, 0, 0, 16f);
            // This slot passes 0x1f (31) twice, the last index of the 32-frame moon map.
            this.pAnimTilemap_Main[0x1f] = new AnimatingTileMap(this.pTilemap_FreeWildAnim, this.pTilemap_FreeWildAnim, 0, 1, 0x1f, 16f, false, 0f, 0x1f, 1);
            // The free array uses the same 32-slot layout as Main, but slots 1 and 18 use
            // pTilemap_PanFreeAnim and the static slots use pTilemap_FreeStaticSymbols. Its slots
            // 2 to 5 therefore pass 0 to 3 against freeStaticSymbols, where those positions are
            // all Tree paths.
            this.pAnimTilemap_Free = new AnimatingTileMap[0x20];
            this.pAnimTilemap_Free[0] = new AnimatingTileMap(this.pTilemap_WildAnim, this.pTilemap_WildAnim, 0, 1, 14, 16f, false, 0f, 14, 1);
            this.pAnimTilemap_Free[1] = new AnimatingTileMap(this.pTilemap_PanFreeAnim, this.pTilemap_PanFreeAnim, 0, 1, 15, 16f, false, 0f, 15, 1);
            this.pAnimTilemap_Free[2] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Free[3] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Free[4] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Free[5] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Free[6] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Free[7] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Free[8] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Free[9] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Free[10] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Free[11] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Free[12] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 12, 0, 0, 16f);
            this.pAnimTilemap_Free[13] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 13, 0, 0, 16f);
            this.pAnimTilemap_Free[14] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 14, 0, 0, 16f);
            this.pAnimTilemap_Free[15] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 15, 0, 0, 16f);
            this.pAnimTilemap_Free[0x10] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 0x10, 0, 0, 16f);
            // As in the main array, the bonus slot gets its frame index from GetNumFrames() - 1 of
            // the shared pTilemap_Bonus.
            this.pAnimTilemap_Free[0x11] = new AnimatingTileMap(this.pTilemap_Bonus, this.pTilemap_Bonus, 0, 1, this.pTilemap_Bonus.GetNumFrames() - 1, 16f, false, 0f, this.pTilemap_Bonus.GetNumFrames() - 1, 1);
            this.pAnimTilemap_Free[0x12] = new AnimatingTileMap(this.pTilemap_PanFreeAnim, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Free[0x13] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Free[20] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Free[0x15] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Free[0x16] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Free[0x17] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Free[0x18] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Free[0x19] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 12, 0, 0, 16f);
            this.pAnimTilemap_Free[0x1a] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 13, 0, 0, 16f);
            this.pAnimTilemap_Free[0x1b] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 14, 0, 0, 16f);
            this.pAnimTilemap_Free[0x1c] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 15, 0, 0, 16f);
            this.pAnimTilemap_Free[0x1d] = new AnimatingTileMap(this.pTilemap_FreeStaticSymbols, null, 0x10, 0, 0, 16f);
            // The bonus static and moon slots reuse the same tile maps as the main array, so only
            // the pan and static-symbol slots differ between the two arrays.
            this.pAnimTilemap_Free[30] = new AnimatingTileMap(this.pTilemap_BonusStatic, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Free[0x1f] = new AnimatingTileMap(this.pTilemap_FreeWildAnim, this.pTilemap_FreeWildAnim, 0, 1, 0x1f, 16f, false, 0f, 0x1f, 1);

            // textures
            this.pTexture_BaseReelPlate = base.GetPhantomTextureFromJSON( "Reelplate_BKG", 1024, 1024 );
            // Textures fetched without width and height use the single-argument
            // GetPhantomTextureFromJSON. The 1024 and 1280 by 720 calls pass explicit sizes.
            this.pTexture_CreditsTag = base.GetPhantomTextureFromJSON( "BaseGame_Dash_ASSETS/MeterLabel_Credits" );
            this.pTexture_CashTag = base.GetPhantomTextureFromJSON( "BaseGame_Dash_ASSETS/MeterLabel_Cash" );

            // Index 0 takes the L half and index 1 the R half, matching the two-slot arrays
            // declared with the fields.
            this.pTextures_BackBasePlate[0] = base.GetPhantomTextureFromJSON( "BaseGame_ASSETS/Reelplate_BackL", 1280, 720 );
            this.pTextures_BackBasePlate[1] = base.GetPhantomTextureFromJSON( "BaseGame_ASSETS/Reelplate_BackR", 1280, 720 );
            this.pTextures_FrontBasePlate[0] = base.GetPhantomTextureFromJSON( "BaseGame_ASSETS/Reelplate_OverlayL", 1280, 720 );
            this.pTextures_FrontBasePlate[1] = base.GetPhantomTextureFromJSON( "BaseGame_ASSETS/Reelplate_OverlayR", 1280, 720 );

            this.pTextures_BackFreePlate[0] = base.GetPhantomTextureFromJSON( "Bonus1_ASSETS/ReelplateFS_BackL", 1280, 720 );
            this.pTextures_BackFreePlate[1] = base.GetPhantomTextureFromJSON( "Bonus1_ASSETS/ReelplateFS_BackR", 1280, 720 );
            this.pTextures_FrontFreePlate[0] = base.GetPhantomTextureFromJSON( "Bonus1_ASSETS/ReelplateFS_OverlayL", 1280, 720 );
            this.pTextures_FrontFreePlate[1] = base.GetPhantomTextureFromJSON( "Bonus1_ASSETS/ReelplateFS_OverlayR", 1280, 720 );

            // The four payglass pages are loaded at 1024 by 1024, one per field, as pages 1 to 4.
            this.pTexture_PayglassPage1 = base.GetPhantomTextureFromJSON( "Payglass1_BKG", 1024, 1024 );
            this.pTexture_PayglassPage2 = base.GetPhantomTextureFromJSON( "Payglass2_BKG", 1024, 1024 );
            this.pTexture_PayglassPage3 = base.GetPhantomTextureFromJSON( "Payglass3_BKG", 1024, 1024 );
            this.pTexture_PayglassPage4 = base.GetPhantomTextureFromJSON( "Payglass4_BKG", 1024, 1024 );

            this.pTexture_PaychartNavigation_Dash = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Payglass_Dash" );

            // The slot order 0 Base, 1 MO, 2 OnClick, 3 Disabled is repeated for the Previous,
            // ReturnToGame and Next arrays.
            this.pTexture_PaychartNavigation_Previous[0] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Back_Base" );
            this.pTexture_PaychartNavigation_Previous[1] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Back_MO" );
            this.pTexture_PaychartNavigation_Previous[2] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Back_OnClick" );
            this.pTexture_PaychartNavigation_Previous[3] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Back_Disabled" );

            this.pTexture_PaychartNavigation_ReturnToGame[0] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_ReturnToGame_Base" );
            this.pTexture_PaychartNavigation_ReturnToGame[1] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_ReturnToGame_MO" );
            this.pTexture_PaychartNavigation_ReturnToGame[2] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_ReturnToGame_OnClick" );
            this.pTexture_PaychartNavigation_ReturnToGame[3] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_ReturnToGame_Disabled" );

            this.pTexture_PaychartNavigation_Next[0] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Next_Base" );
            this.pTexture_PaychartNavigation_Next[1] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Next_MO" );
            this.pTexture_PaychartNavigation_Next[2] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Next_OnClick" );
            this.pTexture_PaychartNavigation_Next[3] = base.GetPhantomTextureFromJSON( "Payglass_ASSETS/Button_Next_Disabled" );

            // Only the Base, MO and OnClick textures are assigned for the dash buttons, at indices
            // 0, 1 and 2.
            this.pTexture_DashButton_Spin[0] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Spin_Base" );
            this.pTexture_DashButton_Spin[1] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Spin_MO" );
            this.pTexture_DashButton_Spin[2] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Spin_OnClick" );

            this.pTexture_DashButton_Stop[0] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Stop_Base" );
            this.pTexture_DashButton_Stop[1] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Stop_MO" );
            this.pTexture_DashButton_Stop[2] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Stop_OnClick" );

            this.pTexture_DashButton_PaysHelp[0] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_PaysHelp_Base" );
            this.pTexture_DashButton_PaysHelp[1] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_PaysHelp_MO" );
            this.pTexture_DashButton_PaysHelp[2] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_PaysHelp_OnClick" );

            this.pTexture_DashButton_CashOut[0] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_CashOut_Base" );
            this.pTexture_DashButton_CashOut[1] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_CashOut_MO" );
            this.pTexture_DashButton_CashOut[2] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_CashOut_OnClick" );

            this.pTexture_DashButton_BetIncrease[0] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Plus_Base" );
            this.pTexture_DashButton_BetIncrease[1] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Plus_MO" );
            this.pTexture_DashButton_BetIncrease[2] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Plus_OnClick" );

            this.pTexture_DashButton_BetDecrease[0] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Minus_Base" );
            this.pTexture_DashButton_BetDecrease[1] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Minus_MO" );
            this.pTexture_DashButton_BetDecrease[2] = base.GetPhantomTextureFromJSON ( "BaseGame_Dash_ASSETS/Button_Minus_OnClick" );

            // The intro and outro click-through backgrounds are loaded at 1024 by 1024, like the
            // payglass pages.
            this.pTexture_BonusIntroClickMe = base.GetPhantomTextureFromJSON( "TransIntro_BKG", 1024, 1024 );
            this.pTexture_BonusOutroClickMe = base.GetPhantomTextureFromJSON( "TransOutro_BKG", 1024, 1024 );

            this.pTexture_Reels = base.GetPhantomTextureFromJSON( "BaseGame_ASSETS/Reels", 1280, 720 );
            this.pTexture_PanPayWild = base.GetPhantomTextureFromJSON( "BaseGame_ASSETS/PanWild_Overlay", 1280, 720 );
            this.pTexture_PanLandFull = base.GetPhantomTextureFromJSON( "BaseGame_ASSETS/Hearts_Overlay", 1280, 720 );

            //fonts
            this.pFont_BonusMeter = base.GetPhantomFont("Pan_GameFonts_FINAL1", "BonusWin_Font/");
            // The first argument must match the Pan_GameFonts_FINAL1 JSON entry registered in
            // InitAssetConfigs. The second is a folder prefix with a trailing slash.
            this.pFont_WinMeter = base.GetPhantomFont("Pan_GameFonts_FINAL1", "WinMeter_Font/");
            this.pFont_Payglass = base.GetPhantomFont( "Pan_GameFonts_FINAL1", "Payglass_Font/" );
            this.pFont_CashMeter = base.GetPhantomFont("Pan_GameFonts_FINAL1", "CashMeter_Font/");
            this.pFont_LineBet = base.GetPhantomFont("Pan_GameFonts_FINAL1", "LineBet_Font/");

            //mathloaders
            this.mathLoader_EnchantedRealms96 = GetMathLoader("PanMathData96Percent"); 
            // Each loader is created from the text entry of the same name added in
            // InitAssetConfigs.
            this.mathLoader_EnchantedRealms114 = GetMathLoader("PanMathData114Percent"); 

            //sounds
            this.pSample_IntroMusic = base.GetPhantomSample( "PIntro" );
            // Each name here matches an audio entry registered in InitAssetConfigs; note that some
            // field names differ from their file names, such as FreeSpinsCounter reading
            // PBonusCounter.
            this.pSample_StoryboardMusic = base.GetPhantomSample( "PStoryboard" );
            this.pSample_FreeSpinsCounter = base.GetPhantomSample( "PBonusCounter" );
            this.pSample_FreeSpinsStinger = base.GetPhantomSample( "PBonusCounterStinger" );

            // For iter 0, 1 and 2 the concatenation gives PCounterLoop1, PCounterLoop2 and
            // PCounterLoop3, while every stinger slot receives a sample looked up as PStinger.
            for (iter = 0; iter < 3; iter++)
            {
                this.pSample_BaseGameCounters[iter] = base.GetPhantomSample("PCounterLoop" + (iter + 1));
                this.pSample_BaseGameStingers[iter] = base.GetPhantomSample("PStinger");
            }

            for (iter = 0; iter < 3; iter++)
            {
                // The loop fills the three small-pay slots from PSmallPay1 to PSmallPay3 using the
                // same iter + 1 offset.
                this.pSample_BaseGameSmallPays[iter] = base.GetPhantomSample("PSmallPay" + (iter + 1));
            }

            this.pSample_MicroPay = base.GetPhantomSample( "PMicroPay" );
            // The small and large jack pays read the Loop files, and their stingers read the
            // matching Stinger files.
            this.pSample_SmallJackPay = base.GetPhantomSample( "PSmallJackLoop" );
            this.pSample_SmallJackStinger = base.GetPhantomSample( "PSmallJackStinger" );
            this.pSample_LargeJackPay = base.GetPhantomSample( "PLargeJackLoop" );
            this.pSample_LargeJackStinger = base.GetPhantomSample( "PLargeJackStinger" );
            this.pSample_PanPay = base.GetPhantomSample( "PPan" );
            this.pSample_WildPay = base.GetPhantomSample( "PWild" );
            this.pSample_WildGrowth = base.GetPhantomSample( "PWildsGrow" );
        	// The array is created here rather than at the field, so pSample_BonusTrigs is null
        	// until this line runs. It always holds exactly three triggers.
        	this.pSample_BonusTrigs = new PhantomSample[3];
			this.pSample_BonusTrigs[0] = base.GetPhantomSample( "PBonusTrig1" );
			this.pSample_BonusTrigs[1] = base.GetPhantomSample( "PBonusTrig2" );
			this.pSample_BonusTrigs[2] = base.GetPhantomSample( "PBonusTrig3" );
			this.pSample_PanTrig = base.GetPhantomSample( "PPanTrig" );
            this.pSample_BonusIntro = base.GetPhantomSample( "PBonusIntro" );
            this.pSample_BonusMusic = base.GetPhantomSample( "PBonusLoop" );
            this.pSample_BonusOutro = base.GetPhantomSample( "PBonusOutro" );
            // The bonus feature sample is read from PPanMoonWilds, and the next lines pick up the
            // heart, ambience, anticipation, moon and transition sounds.
            this.pSample_BonusFeature = base.GetPhantomSample( "PPanMoonWilds" );
            this.pSample_FireHearts = base.GetPhantomSample( "PHeartParticles" );
            this.pSample_Bonus = base.GetPhantomSample( "PBonus" );
            this.pSample_BaseAmbiance = base.GetPhantomSample( "PAmbSFX" );
            this.pSample_Anticipation = base.GetPhantomSample( "PAnticipation" );
            this.pSample_MoonTrig = base.GetPhantomSample( "PMoonTrig" );
            this.pSample_BonusTransition = base.GetPhantomSample( "PTransition" );

            // The array is allocated with five slots to match the five Bonus_Land entries, then
            // filled as Bonus_Land0 to Bonus_Land4.
            this.pPart_BonusLand = new NewPhantomParticleSystem[5];
            for (iter3 = 0; iter3 < 5; iter3++)
            {
                this.pPart_BonusLand[iter3] = base.GetNewParticleSystem("Bonus_Land" + iter3);
            }
            // All six four-tall arrays get five slots, one per iteration of the loop below.
            this.pPart_FourTallLandHor = new NewPhantomParticleSystem[5];
            this.pPart_FourTallWildLandHor = new NewPhantomParticleSystem[5];
            this.pPart_FourTallLandVerBot = new NewPhantomParticleSystem[5];
            this.pPart_FourTallLandVerTop = new NewPhantomParticleSystem[5];
            this.pPart_FourTallWildLandVerBot = new NewPhantomParticleSystem[5];
            this.pPart_FourTallWildLandVerTop = new NewPhantomParticleSystem[5];
            // Example: at iter4 = 2 the loop reads Pan4Tall_Hor2, Pan4Tall_Vert2 as the top entry
            // and Pan4Tall_Vert7 as the bottom entry. The wild arrays follow the same pattern, so
            // the bottom arrays rely on the registered suffixes 5 to 9.
            for (iter4 = 0; iter4 < 5; iter4++)
            {
                this.pPart_FourTallLandHor[iter4] = base.GetNewParticleSystem("Pan4Tall_Hor" + iter4);
                this.pPart_FourTallLandVerTop[iter4] = base.GetNewParticleSystem("Pan4Tall_Vert" + iter4);
                this.pPart_FourTallLandVerBot[iter4] = base.GetNewParticleSystem("Pan4Tall_Vert" + (iter4 + 5));
                this.pPart_FourTallWildLandHor[iter4] = base.GetNewParticleSystem("Pan4Tall_WildHor" + iter4);
                this.pPart_FourTallWildLandVerTop[iter4] = base.GetNewParticleSystem("Pan4Tall_WildVert" + iter4);
                this.pPart_FourTallWildLandVerBot[iter4] = base.GetNewParticleSystem("Pan4Tall_WildVert" + (iter4 + 5));
            }

            // iter2 runs from 0 to 3 and fills the four-slot arrays created at field
            // initialisation. WildHearts entries go to HeartBurst and HeartFire entries go to
            // FiredHearts.
            for (iter2 = 0; iter2 < 4; iter2++)
            {
                this.pParts_HeartBurst[iter2] = base.GetNewParticleSystem("WildHearts" + iter2);
                this.pParts_FiredHearts[iter2] = base.GetNewParticleSystem("HeartFire" + iter2);
            }
            this.pSample_AmbientStoryboard = base.GetPhantomSample( "PStoryboardAmb" );
            // The transition effects use the TransIn_Anim and TransOut_Anim particle entries
            // registered without a second name.
            this.pPart_BonusIntro = base.GetNewParticleSystem ( "TransIn_Anim" );
            this.pPart_BonusOutro = base.GetNewParticleSystem ( "TransOut_Anim" );

            // The base game uses the ButterflyR system and free spins use ReelplateFS_Fireflies.
            this.pPart_Baseflies = base.GetNewParticleSystem ( "ButterflyR" );
            this.pPart_Freeflies = base.GetNewParticleSystem ( "ReelplateFS_Fireflies" );

            this.pPart_PipeNotes = base.GetNewParticleSystem ( "PipeNotes" );

            // These calls replace the CoordLoader instances created at field initialisation with
            // loaders built from the two coordinate text files.
            this.loader_EnchantedRealms = this.GetCoordLoader("Master_Coords");
            this.loader_EnchantedRealmsAmbient = this.GetCoordLoader("AmbientAnim_Coords");
        }
    }
}
