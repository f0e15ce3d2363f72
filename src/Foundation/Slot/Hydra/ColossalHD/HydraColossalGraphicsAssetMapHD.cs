/*
 * Lists the files to load from one asset bundle, then pulls each graphic out of it by name into
 * public fields that other code draws from. InitAssetConfigs lists JSON sheets, particle systems,
 * AE compositions and a coordinate text file under HydraColossalHD.unity3d. InitializeAssets looks
 * them up through base class getters using the same names, so a name changed in one method must
 * change in the other. Both overrides call the base version first, keeping whatever the base class
 * sets up. Several animated tile maps share one tile map and differ only in frame rate.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	public class HydraColossalGraphicsAssetMapHD : AssetMap
	{
		/// <summary>
		/// Equals the count of NonAlpha sheets that InitAssetConfigs registers (NonAlpha1 and
		/// NonAlpha2), though the loop there uses its own literal bound.
		/// </summary>
		private const int NUMBER_OF_NON_ALPHA = 2;

		private const string UNBELIEVABLE_TEXT = "UnbelievableText";

		private const string TERRIFIC_TEXT = "TerrificText";

		private const string OUTSTANDING_TEXT = "OutstandingText";

		private const string MAGNIFICENT_TEXT = "MagnificentText";

		private const string INCREDIBLE_TEXT = "IncredibleText";

		private const string INCONCEIVABLE_TEXT = "InconceivableText";

		private const string IMPOSSIBLE_TEXT = "ImpossibleText";

		private const string FANTASTIC_TEXT = "FantasticText";

		private const string EXCELLENT_TEXT = "ExcellentText";

		private const string AWESOME_TEXT = "AwesomeText";

		private const string AMAZING_TEXT = "AmazingText";

		private const string AE_SYMBOL_HIGHLIGHTS_SMALL = "SymbolHighlightsSmallAECompData";

		private const string AE_SYMBOL_HIGHLIGHTS_SMALL_TALL = "SymbolHighlightsSmallTallAECompData";

		private const string AE_SYMBOL_HIGHLIGHTS = "SymbolHighlightsAECompData";

		private const string AE_SYMBOL_HIGHLIGHTS_TALL = "SymbolHighlightsTallAECompData";

		private const string PARTICLE_UNITY_FIREWORKS = "Unity_Fireworks";

		private const string PARTICLE_TITLE_GLOW = "TitleGlow";

		private const string PARTICLE_MORE_FREESPINS_AWARDED = "MoreFSAwarded";

		private const string PARTICLE_ANTICIPATION_SMALL_FRAME_COLOSSAL = "AnticipationSmallFrameColossal_Unity";

		private const string PARTICLE_ANTICIPATION_FRAME_COLOSSAL = "AnticipationFrameColossal_Unity";

		private const string PARTICLE_3_GEMS = "3Gems";

		private const string PARTICLE_2_COINS = "2Coins";

		private const string PARTICLE_1_SPARKLES = "1Sparkles";

		private const string COLOSSAL_UNITY_COORDS = "ColossalHDUnityCoords";

		private const string FONTS = "Font1";

		/// <summary>
		/// Eleven slots, filled in InitializeAssets in alphabetical order of the word, not in the
		/// order they are loaded: 0 Amazing, 1 Awesome, 2 Excellent, 3 Fantastic, 4 Impossible, 5
		/// Inconceivable, 6 Incredible, 7 Magnificent, 8 Outstanding, 9 Terrific, 10 Unbelievable.
		/// Each slot refers to the same texture as its named field below.
		/// </summary>
		public PhantomTexture[] pTexture_Texts = new PhantomTexture[11];

		public PhantomTexture pTexture_HelpInterface;

		public PhantomTexture pTexture_NormalReelFrame;

		public PhantomTexture pTexture_ColossalReelFrame;

		public PhantomTexture pTexture_BigWinBackground;

		public PhantomTexture pTexture_HeatMeter;

		public PhantomTexture pTexture_RetriggerScreen;

		public PhantomTexture pTexture_SearchlightBase;

		public PhantomTexture pTexture_Searchlight;

		public PhantomTexture pTexture_FreeSpinsWonText;

		public PhantomTexture pTexture_BigWinCore;

		public PhantomTexture pTexture_BigWinTitle;

		public PhantomTexture pTexture_SuperBigWinTitle;

		public PhantomTexture pTexture_MegaBigWinTitle;

		public PhantomTexture pTexture_TouchToStartTop;

		public PhantomTexture pTexture_TouchToStartBottom;

		public PhantomTexture pTexture_TouchToStartLeft;

		public PhantomTexture pTexture_TouchToStartRight;

		public PhantomTexture pTexture_TouchToStartOverlay;

		/// <summary>
		/// Each tile map is built from a list of sprite names in InitializeAssets, and the
		/// animations below use that list's length to set their last frame.
		/// </summary>
		public PhantomTileMap pTileMap_BigWinMeterCenter;

		public PhantomTileMap pTileMap_BigWinMeterLeft;

		public PhantomTileMap pTileMap_BigWinMeterRight;

		public PhantomTileMap pTileMap_TouchToStartCenter;

		public PhantomTileMap pTileMap_ChaseLightsLeft;

		public PhantomTileMap pTileMap_ChaseLightsRight;

		/// <summary>
		/// Each meter and chase-light piece has three animations over the same tile map and frame
		/// range, differing only in speed: plain 6, Super 10 and Mega 16 frames per second.
		/// </summary>
		public AnimatingTileMap pAnimTileMap_BigWinMeterCenter;

		public AnimatingTileMap pAnimTileMap_BigWinMeterCenterSuper;

		public AnimatingTileMap pAnimTileMap_BigWinMeterCenterMega;

		public AnimatingTileMap pAnimTileMap_BigWinMeterLeft;

		public AnimatingTileMap pAnimTileMap_BigWinMeterLeftSuper;

		public AnimatingTileMap pAnimTileMap_BigWinMeterLeftMega;

		public AnimatingTileMap pAnimTileMap_BigWinMeterRight;

		public AnimatingTileMap pAnimTileMap_BigWinMeterRightSuper;

		public AnimatingTileMap pAnimTileMap_BigWinMeterRightMega;

		public AnimatingTileMap pAnimTileMap_MainSet_Anticipation;

		public AnimatingTileMap pAnimTileMap_ColossalSet_Anticipation;

		public AnimatingTileMap pAnimTileMap_TouchToStartCenter;

		public AnimatingTileMap pAnimTileMap_ChaseLightsLeft;

		public AnimatingTileMap pAnimTileMap_ChaseLightsLeftSuper;

		public AnimatingTileMap pAnimTileMap_ChaseLightsLeftMega;

		public AnimatingTileMap pAnimTileMap_ChaseLightsRight;

		public AnimatingTileMap pAnimTileMap_ChaseLightsRightSuper;

		public AnimatingTileMap pAnimTileMap_ChaseLightsRightMega;

		/// <summary>
		/// All three fonts come from the single Font1 sheet and are told apart by the glyph name
		/// prefix passed to GetPhantomFont.
		/// </summary>
		public PhantomFont pFont_TallyFont;

		public PhantomFont pFont_RetriggerFont;

		public PhantomFont pFont_FreeSpinsFont;

		public PhantomTexture pTexture_UnbelievableText;

		public PhantomTexture pTexture_TerrificText;

		public PhantomTexture pTexture_OutstandingText;

		public PhantomTexture pTexture_MagnificentText;

		public PhantomTexture pTexture_IncredibleText;

		public PhantomTexture pTexture_ImpossibleText;

		public PhantomTexture pTexture_FantasticText;

		public PhantomTexture pTexture_ExcellentText;

		public PhantomTexture pTexture_AwesomeText;

		public PhantomTexture pTexture_AmazingText;

		public PhantomTexture pTexture_InconceivableText;

		/// <summary>
		/// The four symbol-highlight compositions are set to loop in InitializeAssets; the two
		/// searchlight compositions are not assigned in this class.
		/// </summary>
		public AnimatingAEComposition ae_SymbolHighlightsSmall;

		public AnimatingAEComposition ae_SymbolHighlights;

		public AnimatingAEComposition ae_SearchLightAnimationRight;

		public AnimatingAEComposition ae_SearchLightAnimationLeft;

		public AnimatingAEComposition ae_SymbolHighlightsSmallTall;

		public AnimatingAEComposition ae_SymbolHighlightsTall;

		/// <summary>
		/// Big win tiers map to particle files by name: plain to 1Sparkles, Super to 2Coins, Mega
		/// to 3Gems.
		/// </summary>
		public NewPhantomParticleSystem pParticle_BigWin;

		public NewPhantomParticleSystem pParticle_SuperBigWin;

		public NewPhantomParticleSystem pParticle_MegaBigWin;

		public NewPhantomParticleSystem pParticle_Fireworks;

		public NewPhantomParticleSystem pParticle_TitleGlow;

		public NewPhantomParticleSystem pParticle_MoreFreeSpinsAwarded;

		public NewPhantomParticleSystem pParticle_AnticipationSmallFrameColossal;

		public NewPhantomParticleSystem pParticle_AnticipationFrameColossal;

		public NewPhantomParticleSystem pParticle_DescriptiveText;

		/// <summary>
		/// Built from the ColossalHDUnityCoords text asset, which InitAssetConfigs registers as
		/// AssetType.Text.
		/// </summary>
		public CoordLoader coordLoader_HydraColossal;

		/// <summary>
		/// Only hands the atlas to the base class; all loading happens in the two overrides.
		/// </summary>
		public HydraColossalGraphicsAssetMapHD(Atlas atlas)
			: base(atlas)
		{
		}

		/// <summary>
		/// Adds one bundle config to assetConfigs after the base configs, naming every file that
		/// InitializeAssets later fetches.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig assetConfig = new AssetConfig("HydraColossalHD.unity3d");
			// Alpha1 and the NonAlpha sheets hold the sprites read by GetPhantomTextureFromJSON,
			// and Font1 holds the glyphs read by GetPhantomFont.
			assetConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("Font1"));
			// Runs for i = 1 and 2, adding "NonAlpha1" and "NonAlpha2".
			for (int i = 1; i <= 2; i++)
			{
				assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha" + i));
			}
			// Particle files are wrapped with their runtime type so InitializeAssets can fetch
			// them through GetNewParticleSystem.
			assetConfig.AddFileToLoad(new WrappedAssetData("1Sparkles", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("2Coins", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("3Gems", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("AnticipationFrameColossal_Unity", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("AnticipationSmallFrameColossal_Unity", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("MoreFSAwarded", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("TitleGlow", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("Unity_Fireworks", typeof(NewPhantomParticleSystem)));
			// Unlike the particle files, AE compositions also get viewWidth and viewHeight from
			// the base class.
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolHighlightsSmallAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolHighlightsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolHighlightsSmallTallAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolHighlightsTallAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new AssetData("ColossalHDUnityCoords", AssetType.Text));
			// The config is used only once it is in assetConfigs; entries built above but not
			// added here would not be listed.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Fills every public asset field from the files named in InitAssetConfigs, after base
		/// assets are set up.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			// Sprite names in the sheets do not always match field names, such as RetriggerScreen
			// reading "MoreSpinsAwarded" and FreeSpinsWonText reading "FreeSpinsAwardedText".
			pTexture_NormalReelFrame = GetPhantomTextureFromJSON("MainReelFrame");
			pTexture_ColossalReelFrame = GetPhantomTextureFromJSON("ColossalReelFrame");
			pTexture_BigWinBackground = GetPhantomTextureFromJSON("BigWinBackground");
			pTexture_HeatMeter = GetPhantomTextureFromJSON("Heatmeter");
			pTexture_RetriggerScreen = GetPhantomTextureFromJSON("MoreSpinsAwarded");
			pTexture_SearchlightBase = GetPhantomTextureFromJSON("SearchlightBase");
			pTexture_Searchlight = GetPhantomTextureFromJSON("Searchlight");
			pTexture_FreeSpinsWonText = GetPhantomTextureFromJSON("FreeSpinsAwardedText");
			pTexture_BigWinCore = GetPhantomTextureFromJSON("BigWinMeterCore");
			pTexture_BigWinTitle = GetPhantomTextureFromJSON("BigWinText");
			pTexture_SuperBigWinTitle = GetPhantomTextureFromJSON("SuperBigWinText");
			pTexture_MegaBigWinTitle = GetPhantomTextureFromJSON("MegaBigWinText");
			// Array order is frame order: index 0 is the first frame the animations show.
			string[] names = new string[3] { "BigWinMeterCenter", "BigWinMeterCenter_02", "BigWinMeterCenter_03" };
			pTileMap_BigWinMeterCenter = GetPhantomTileMap(names);
			string[] names2 = new string[3] { "BigWinMeterLeft", "BigWinMeterLeft_02", "BigWinMeterLeft_03" };
			pTileMap_BigWinMeterLeft = GetPhantomTileMap(names2);
			string[] names3 = new string[3] { "BigWinMeterRight", "BigWinMeterRight_02", "BigWinRight_03" };
			pTileMap_BigWinMeterRight = GetPhantomTileMap(names3);
			string[] names4 = new string[2] { "TouchToStartCenter", "TouchToStartCenter_02" };
			pTileMap_TouchToStartCenter = GetPhantomTileMap(names4);
			string[] names5 = new string[3] { "ChaseLightsLeft_01", "ChaseLightsLeft_02", "ChaseLightsLeft_03" };
			pTileMap_ChaseLightsLeft = GetPhantomTileMap(names5);
			string[] names6 = new string[3] { "ChaseLightsRight_01", "ChaseLightsRight_02", "ChaseLightsRight_03" };
			pTileMap_ChaseLightsRight = GetPhantomTileMap(names6);
			// Shared speeds for the plain, Super and Mega variants below.
			float framesPerSecond = 6f;
			float framesPerSecond2 = 10f;
			float framesPerSecond3 = 16f;
			// The frame range runs from 0 to names.Length - 1, so with three names it covers
			// frames 0, 1 and 2; adding a sprite name extends every animation over that tile map.
			pAnimTileMap_BigWinMeterCenter = new AnimatingTileMap(pTileMap_BigWinMeterCenter, 0, names.Length - 1, framesPerSecond);
			pAnimTileMap_BigWinMeterCenterSuper = new AnimatingTileMap(pTileMap_BigWinMeterCenter, 0, names.Length - 1, framesPerSecond2);
			pAnimTileMap_BigWinMeterCenterMega = new AnimatingTileMap(pTileMap_BigWinMeterCenter, 0, names.Length - 1, framesPerSecond3);
			pAnimTileMap_BigWinMeterLeft = new AnimatingTileMap(pTileMap_BigWinMeterLeft, 0, names2.Length - 1, framesPerSecond);
			pAnimTileMap_BigWinMeterLeftSuper = new AnimatingTileMap(pTileMap_BigWinMeterLeft, 0, names2.Length - 1, framesPerSecond2);
			pAnimTileMap_BigWinMeterLeftMega = new AnimatingTileMap(pTileMap_BigWinMeterLeft, 0, names2.Length - 1, framesPerSecond3);
			pAnimTileMap_BigWinMeterRight = new AnimatingTileMap(pTileMap_BigWinMeterRight, 0, names3.Length - 1, framesPerSecond);
			pAnimTileMap_BigWinMeterRightSuper = new AnimatingTileMap(pTileMap_BigWinMeterRight, 0, names3.Length - 1, framesPerSecond2);
			pAnimTileMap_BigWinMeterRightMega = new AnimatingTileMap(pTileMap_BigWinMeterRight, 0, names3.Length - 1, framesPerSecond3);
			// The touch-to-start center has two frames, 0 and 1, and its own rate of 4 frames per
			// second instead of the shared speeds.
			pAnimTileMap_TouchToStartCenter = new AnimatingTileMap(pTileMap_TouchToStartCenter, 0, names4.Length - 1, 4f);
			pAnimTileMap_ChaseLightsLeft = new AnimatingTileMap(pTileMap_ChaseLightsLeft, 0, names5.Length - 1, framesPerSecond);
			pAnimTileMap_ChaseLightsLeftSuper = new AnimatingTileMap(pTileMap_ChaseLightsLeft, 0, names5.Length - 1, framesPerSecond2);
			pAnimTileMap_ChaseLightsLeftMega = new AnimatingTileMap(pTileMap_ChaseLightsLeft, 0, names5.Length - 1, framesPerSecond3);
			pAnimTileMap_ChaseLightsRight = new AnimatingTileMap(pTileMap_ChaseLightsRight, 0, names6.Length - 1, framesPerSecond);
			pAnimTileMap_ChaseLightsRightSuper = new AnimatingTileMap(pTileMap_ChaseLightsRight, 0, names6.Length - 1, framesPerSecond2);
			pAnimTileMap_ChaseLightsRightMega = new AnimatingTileMap(pTileMap_ChaseLightsRight, 0, names6.Length - 1, framesPerSecond3);
			pTexture_TouchToStartTop = GetPhantomTextureFromJSON("StartButtonTop_01");
			pTexture_TouchToStartBottom = GetPhantomTextureFromJSON("StartButtonBottom");
			pTexture_TouchToStartLeft = GetPhantomTextureFromJSON("StartButtonLeft");
			pTexture_TouchToStartRight = GetPhantomTextureFromJSON("StartButtonRight");
			pTexture_TouchToStartOverlay = GetPhantomTextureFromJSON("StartButtonOnlickOverlay");
			pTexture_AwesomeText = GetPhantomTextureFromJSON("AwesomeText");
			// Slot indices follow alphabetical order, so Awesome goes to 1 even though it is
			// loaded before Amazing.
			pTexture_Texts[1] = pTexture_AwesomeText;
			pTexture_AmazingText = GetPhantomTextureFromJSON("AmazingText");
			pTexture_Texts[0] = pTexture_AmazingText;
			pTexture_ExcellentText = GetPhantomTextureFromJSON("ExcellentText");
			pTexture_Texts[2] = pTexture_ExcellentText;
			pTexture_FantasticText = GetPhantomTextureFromJSON("FantasticText");
			pTexture_Texts[3] = pTexture_FantasticText;
			pTexture_ImpossibleText = GetPhantomTextureFromJSON("ImpossibleText");
			pTexture_Texts[4] = pTexture_ImpossibleText;
			pTexture_IncredibleText = GetPhantomTextureFromJSON("IncredibleText");
			pTexture_Texts[6] = pTexture_IncredibleText;
			pTexture_MagnificentText = GetPhantomTextureFromJSON("MagnificentText");
			pTexture_Texts[7] = pTexture_MagnificentText;
			pTexture_OutstandingText = GetPhantomTextureFromJSON("OutstandingText");
			pTexture_Texts[8] = pTexture_OutstandingText;
			pTexture_TerrificText = GetPhantomTextureFromJSON("TerrificText");
			pTexture_Texts[9] = pTexture_TerrificText;
			pTexture_UnbelievableText = GetPhantomTextureFromJSON("UnbelievableText");
			pTexture_Texts[10] = pTexture_UnbelievableText;
			pTexture_InconceivableText = GetPhantomTextureFromJSON("InconceivableText");
			// Inconceivable is loaded last but lands at 5, between Impossible at 4 and Incredible
			// at 6, completing all eleven slots.
			pTexture_Texts[5] = pTexture_InconceivableText;
			ae_SymbolHighlights = GetAeComposition("SymbolHighlightsAECompData");
			// Looping is set once here, so the highlight animations repeat until other code stops
			// them.
			ae_SymbolHighlights.SetLoopFlag(true);
			ae_SymbolHighlightsSmall = GetAeComposition("SymbolHighlightsSmallAECompData");
			ae_SymbolHighlightsSmall.SetLoopFlag(true);
			ae_SymbolHighlightsSmallTall = GetAeComposition("SymbolHighlightsSmallTallAECompData");
			ae_SymbolHighlightsSmallTall.SetLoopFlag(true);
			ae_SymbolHighlightsTall = GetAeComposition("SymbolHighlightsTallAECompData");
			ae_SymbolHighlightsTall.SetLoopFlag(true);
			// Each name matches a WrappedAssetData entry in InitAssetConfigs; the DescriptiveText
			// particle field is not assigned here.
			pParticle_BigWin = GetNewParticleSystem("1Sparkles");
			pParticle_SuperBigWin = GetNewParticleSystem("2Coins");
			pParticle_MegaBigWin = GetNewParticleSystem("3Gems");
			pParticle_Fireworks = GetNewParticleSystem("Unity_Fireworks");
			pParticle_TitleGlow = GetNewParticleSystem("TitleGlow");
			pParticle_MoreFreeSpinsAwarded = GetNewParticleSystem("MoreFSAwarded");
			pParticle_AnticipationSmallFrameColossal = GetNewParticleSystem("AnticipationSmallFrameColossal_Unity");
			pParticle_AnticipationFrameColossal = GetNewParticleSystem("AnticipationFrameColossal_Unity");
			// Same sheet, three prefixes: TallyFont_, MoreSpinsAwardedFont_ and BigWinFont_.
			pFont_TallyFont = GetPhantomFont("Font1", "TallyFont_");
			pFont_RetriggerFont = GetPhantomFont("Font1", "MoreSpinsAwardedFont_");
			pFont_FreeSpinsFont = GetPhantomFont("Font1", "BigWinFont_");
			coordLoader_HydraColossal = GetCoordLoader("ColossalHDUnityCoords");
		}
	}
}
