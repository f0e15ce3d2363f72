//==================================================================================================
// TITANIC
// We will consider the Manufacturer to be Velranex, and the Game to be Titanic.
//==================================================================================================
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic {
	/// <summary>
	/// Maps the names of assets in the "Titanic.unity3d" bundle onto public fields the game code
	/// reads: textures, tile maps, animations built on tile maps, fonts, particle systems, AE
	/// compositions, and the coord and math loaders. InitAssetConfigs declares what to load.
	/// InitializeAssets later looks each item up by the same key and fills the fields, so a field
	/// here holds its default until InitializeAssets has run.
	/// </summary>
	public class TitanicAssetMap : AssetMap {

		///<summary>
		/// Load all the Textures found in the json file into member variables
		///</summary>
		public PhantomTexture pTexture_BGReelPlate, 
		pTexture_DrawingFeatureReelPlate, 
		pTexture_HOTOReelPlate,
		pTexture_MICReelPlate,
		pTexture_PickUpFeatureReelPlate,
		pTexture_SafeFeatureReelPlate,
		pTexture_SafePickItemReelPlate,
		pTexture_WheelReelPlate,
		pTexture_DRFReelPlate,
		pTexture_PickUpTallyScreen,
		pTexture_HelpButtons,
		pTexture_BigWinGraphic,
		pTexture_JDFTallyBackground,
		pTexture_HOTOIntroScreen,
		pTexture_ChairHighlight,
		pTexture_CheckMark,
		pTexture_ClockHighlight,
		pTexture_CouchHighlight,
		pTexture_CreditBlur,
		pTexture_FlowerHighlight,
		pTexture_FreeGamesBottomAnim,
		pTexture_GreyCircle,
		pTexture_HOTOTallyGraphic,
		pTexture_JDFTotalBonusWonText,
		pTexture_LevelBar,
		pTexture_MICBonusReelsInPlayText,
		pTexture_MicCreditsSymbolBack,
		pTexture_MICTallyGraphic,
		pTexture_MICStartFGBackground,
		pTexture_MICStartText,
		pTexture_MJPMaxJackpotText,
		pTexture_MJPMiniJackpotText,
		pTexture_MJPPickOneText,
		pTexture_MJPYouWonText,
		pTexture_PickAnItemText,
		pTexture_PickCal,
		pTexture_PickCaptain,
		pTexture_PickLoveJoy,
		pTexture_PickMolly,
		pTexture_PickOneText,
		pTexture_PickRuth,
		pTexture_PickupPickTile,
		pTexture_PickupPickUnpickedMoney,
		pTexture_PickTile,
		pTexture_PlusOneFreeGame,
		pTexture_PrizeFrame,
		pTexture_RoseHighlight,
		pTexture_SafeDarkBackground,
		pTexture_ScratchTillYouMatchText,
		pTexture_SpinArrow,
		pTexture_TableHighlight,
		pTexture_SFOutroTrans,
		pTexture_WheelSpinner,
		pTexture_WineTableHighlight,
		pTexture_PrizeDrawingLadies,
		pTexture_PrizeDrawingRose,
		pTexture_PrizeDrawingHands,
		pTexture_WildDrawing,
		pTexture_PrizeDrawingLadiesDark,
		pTexture_PrizeDrawingRoseDark,
		pTexture_PrizeDrawingHandsDark,
		pTexture_WildDrawingDark,
		pTexture_UnpickedTile,
		pTexture_BaseSafe,
		pTexture_OpenSafe,
		pTexture_SpinAgain,
		pTexture_PickupTile,
		pTexture_HotoBonusReelsBanner;
		
		//Help Screen Pages
		public PhantomTexture[] pTextures_HelpPages;
		
		//Ordered in terms of multiplier order - 0 - 3.
		public PhantomTexture[] pTextures_BackButton;
		
		//Ordered in terms of multiplier order - 0 - 3.
		public PhantomTexture[] pTextures_NextButton;
		
		/// <summary>
		/// A second group of single textures, assigned at the end of the texture block in
		/// InitializeAssets. The safe tally screen is looked up there under the plain key
		/// "TallyScreen".
		/// </summary>
		public PhantomTexture pTexture_PickUpMeter,
		pTexture_SafeTallyScreen,
		pTexture_BlackCoverUp,
		pTexture_WheelTallyScreen,
		pTexture_FOKind;
		
		///<summary>
		/// Load all the TileMaps found in the json file into member variables
		///</summary>
		public PhantomTileMap pTileMap_Multiplier2x, pTileMap_Multiplier3x, pTileMap_Multiplier4x, pTileMap_Multiplier5x, pTileMap_Multiplier8x, pTileMap_Multiplier10x, pTileMap_PickupMultiplier,
		pTileMap_InfoText,
		pTileMap_Jack,
		pTileMap_MysteryFeatureText,
		pTileMap_Rose,
		pTileMap_JackpotAwardScreen,
		pTileMap_HotoMultiplierBanner;
		
		///<summary>
		///Load all the TileMaps in the AnimationFiles
		///</summary>
		public AnimatingTileMap [][] pAnims_Symbols;
		/// <summary>
		/// Animations built in InitializeAssets from tile maps. Each one assigned there gets a
		/// start and an end tile index; for example, pAnim_DRWildPass is given indices 0 to 18 of
		/// its 19-name map.
		/// </summary>
		public AnimatingTileMap pAnim_IntroTrans, pAnim_DRWild, pAnim_HOTOTransIn, pAnim_TransIn, pAnim_JDFIntro, pAnim_MICIntroTrans, pAnim_PickUpCal,
		pAnim_PickUpCaptain,
		pAnim_PickUpLoveJoy,
		pAnim_PickUpMolly,
		pAnim_PickUpRuth,
		pAnim_PickTile,
		pAnim_DRWildPass, 
		pAnim_DRWildLand,
		pAnim_PickSafe,
		pAnim_PickUpCharMultiplier,
		pAnim_PickUpCredits,
		pAnim_Multiplier,
		pAnim_ScatterWildsOverlay,
		pAnim_HotoSymbolExpandOriginal,
		pAnim_HotoSymbolExpandExpansions;
		
		///<summary>
		/// Load all the PhantomFonts found in the json file into member variables
		///</summary>
		public PhantomFont pFont_HOTOTally, pFont_JDFPrize, pFont_JDFTally, pFont_MICClockCredits, pFont_MICTally, pFont_MJPAward, pFont_PickUpTally, pFont_WheelTally;
		
		///<summary>
		/// Load all the PhantomParticles found in the unity3d file into member variables
		///</summary>
		public NewPhantomParticleSystem pParticle_Coins, pParticle_CoinsAndHoto, pParticle_Transition;
		
		///<summary>
		/// Load all the AnimatingAEComposition(s) found in the json file into member variables
		///</summary>
		public AnimatingAEComposition pAEComp_TouchToSpin;
		/// <summary>
		/// MIC and bonus-trigger compositions, each registered in InitAssetConfigs with the view
		/// size. Each is fetched in InitializeAssets under the key that matches its field name
		/// without the pAEComp_ prefix.
		/// </summary>
		public AnimatingAEComposition pAEComp_MICPlusOneFGAnimAECompData, pAEComp_MICCreditsSymbolBackAECompData,
		pAEComp_MICWildAnimBottomAECompData, pAEComp_MICWildAnimLandAECompData, pAEComp_MICWildAnimMiddleAECompData, pAEComp_MICWildAnimTopAECompData, pAEComp_BonusTriggerAECompData;
		
		///<summary>
		/// Load all the Json Coords
		///</summary>
		public CoordLoader pCoords;
		
		///<summary>
		/// Load all the Json Mathfiles 
		///</summary>
		public MathLoader pMaths;
		/// <summary>
		/// Only hands the atlas to AssetMap; all loading work happens in the two overrides below.
		/// </summary>
		public TitanicAssetMap(Atlas atlas) : base(atlas) {}
		/// <summary>
		/// Builds one AssetConfig for the "Titanic.unity3d" bundle and fills it with json groups,
		/// particle systems, compositions and two text files. Each key added here is the string
		/// InitializeAssets later passes to a getter, so renaming one side without the other breaks
		/// that lookup.
		/// </summary>
		protected override void InitAssetConfigs() {
			// The base call runs first, so any configs the base class sets up are in place before
			// this bundle's config is added.
			base.InitAssetConfigs ();
			AssetConfig tjsonanddll = new AssetConfig ("Titanic.unity3d");
			
			// Registers three json groups by prefix, with a different number passed for each: 2
			// for Alpha, 1 for Fonts, 5 for NonAlpha. The textures, tile maps and fonts read in
			// InitializeAssets are looked up from what these groups add.
			AssetMapHelper.AddJsonFilesToAssetConfig (tjsonanddll, "Alpha",		2);
			AssetMapHelper.AddJsonFilesToAssetConfig (tjsonanddll, "Fonts",		1);
			AssetMapHelper.AddJsonFilesToAssetConfig (tjsonanddll, "NonAlpha",	5);
			
			// Particle systems are registered by name, and GetNewParticleSystem reads these three
			// keys back near the end of InitializeAssets. The "CoinsWithHoto" system ends up in
			// pParticle_CoinsAndHoto.
			tjsonanddll.AddFileToLoad (new WrappedAssetData ("Coins", typeof(NewPhantomParticleSystem)));
			tjsonanddll.AddFileToLoad (new WrappedAssetData ("CoinsWithHoto", typeof(NewPhantomParticleSystem)));
			tjsonanddll.AddFileToLoad (new WrappedAssetData ("Transition", typeof(NewPhantomParticleSystem)));
			
			// Each composition is registered with the inherited viewWidth and viewHeight. This
			// one, "WheelArrowAnimAECompData", becomes pAEComp_TouchToSpin, whose field name does
			// not echo the key.
			tjsonanddll.AddFileToLoad (new WrappedAssetData(
				"WheelArrowAnimAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			// The six MIC and bonus-trigger compositions follow the same pattern, and
			// GetAeComposition reads each back with the identical string.
			tjsonanddll.AddFileToLoad(new WrappedAssetData(
				"MICPlusOneFGAnimAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));

			tjsonanddll.AddFileToLoad(new WrappedAssetData(
				"MICCreditsSymbolBackAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));

			tjsonanddll.AddFileToLoad(new WrappedAssetData(
				"MICWildAnimBottomAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));

			tjsonanddll.AddFileToLoad(new WrappedAssetData(
				"MICWildAnimLandAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));

			tjsonanddll.AddFileToLoad(new WrappedAssetData(
				"MICWildAnimMiddleAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));

			tjsonanddll.AddFileToLoad(new WrappedAssetData(
				"MICWildAnimTopAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));

			tjsonanddll.AddFileToLoad(new WrappedAssetData(
				"BonusTriggerAECompData",
				typeof(AnimatingAEComposition),
				viewWidth, viewHeight));
			
			// Both are loaded as text: "Titanic96" later feeds GetMathLoader for pMaths, and
			// "TitanicUnityScreenCoords" feeds GetCoordLoader for pCoords.
			tjsonanddll.AddFileToLoad (new AssetData("Titanic96", AssetType.Text));
			tjsonanddll.AddFileToLoad(new AssetData("TitanicUnityScreenCoords", AssetType.Text));
			
			// The config is handed over only here, so any further file for this bundle has to be
			// added to tjsonanddll before this line.
			assetConfigs.Add (tjsonanddll);
		}
		/// <summary>
		/// Fills the fields in a fixed order: name arrays, textures, fonts, tile maps, animations
		/// built on those maps, particle systems, compositions, then the coord and math loaders.
		/// Tile maps must exist before the AnimatingTileMap objects that take them. Particle
		/// systems must be fetched before their emitters are changed.
		/// </summary>
		protected override void InitializeAssets() {
			
			// The base implementation runs before any lookup in this method.
			base.InitializeAssets ();
			
			// One counter is reused by every loop in the method, and each loop resets it in its
			// initializer.
			int i;
			
			//DR = Draw Reel
			string[] HelpPages				= AssetMapHelper.CreateStringArrayForAsset("Page", 16);
			
			// Base-game symbol names, 18 entries, the same size as pAnims_Symbols[0], so tile i
			// backs symbol i. "BSTitanicSymbol01" appears at index 0 and again at index 11. The
			// base loop switches slot 11 to the reel-frame map, so only slot 0 animates from that
			// name.
			string[] tSymbols 				= new string[]{
				"BSTitanicSymbol01",  "BSRoseSymbol",     "BSJackSymbol",     "BSCalSymbol",  		"BSRuthSymbol", "BSCarSymbol",     
					"BSGlovesSymbol",     "BSWatchSymbol",    "BSLuggageSymbol",  "BSBarrelSymbol",  		"BSTrunkSymbol", "BSTitanicSymbol01",
				"BSJackpotSymbol",   "BSTitanicSymbol02",   	"BSTitanicSymbol03" ,	"BSTitanicSymbol2x01",	"BSTitanicSymbol2x02", "BSTitanicSymbol2x03"
					};
			
			// HOTO symbol names, 11 entries, matching pAnims_Symbols[1] one for one; that loop has
			// no overrides.
			string[] HOTOSymbols 			= new string[] {"HOTOExpWildSymbol_01",
    	"HOTORoseSymbol",
    	"HOTOJackSymbol",
    	"HOTOCalSymbol",
    	"HOTOMollySymbol",
    	"HOTOFanSymbol",
    	"HOTOViolinSymbol",
    	"HOTOCupSymbol",
    	"HOTOBrandySymbol",
    	"HOTODishSymbol",
    	"HOTOPlateSymbol"};

			// A one-name array so the free-games bottom tile gets its own tile map. It replaces
			// MIC symbol slot 0 below, with an end index of Length - 1 = 0.
			string[] FreeGamesBottomAnim    = new string[]{"FreeGamesBottomAnim"};
			
			// Twelve MIC symbol names, matching pAnims_Symbols[2]. Slots 0 and 11 are overridden
			// in the MIC loop, so the names at those positions only matter through their repeats
			// at indices 9 and 1.
			string[] MICSymbols 			= new string[] {
				"MICSpoonsSymbol",   "MICRoseSymbol",     "MICJackSymbol",     "MICTommySymbol",  "MICFabrizioSymbol", 
					"MICFiddleSymbol",     "MICMandolinSymbol",    "MICDrumsymbol",  "MICHatSymbol",  	"MICSpoonsSymbol", 
					"MICBeerSymbol",  "MICRoseSymbol"
				};

			// Two award screens in one tile map, Jack first and Rose second in array order.
			string[] MJFAwardScreens 		= new string[] { "JackAwardScreen", "RoseAwardScreen" };
			
			
			// Each multiplier map pairs a normal and a faded tile, in that order, for 2x, 3x, 4x,
			// 5x, 8x and 10x.
			string[] tTilesMultiplier2x 			= new string[]{ "Multiplier2x", "Multiplier2xFaded"};
			string[] tTilesMultiplier3x 			= new string[]{ "Multiplier3x", "Multiplier3xFaded"};
			string[] tTilesMultiplier4x 			= new string[]{ "Multiplier4x", "Multiplier4xFaded"};
			string[] tTilesMultiplier5x 			= new string[]{ "Multiplier5x", "Multiplier5xFaded"};
			string[] tTilesMultiplier8x 			= new string[]{ "Multiplier8x", "Multiplier8xFaded"};
			string[] tTilesMultiplier10x			= new string[]{ "Multiplier10x", "Multiplier10xFaded"};

			//TEXTUREMAPS
			string[] hotoBannerTiles				= new string[]{
				"Multiplied5x", "Multiplied3x", "Multiplied2x", "Multiplied1x"};
			
			// Generated name lists whose counts set the frame ranges below, since every animation
			// built from one ends at Length - 1. For example, 37 DRWildAnim_ names give indices 0
			// to 36, and 53 HOTOExpWildSymbol_ names give 0 to 52.
			string[] DRSymbolAnim					= AssetMapHelper.CreateStringArrayForAsset("DRWildAnim_", 37);
			string[] HOTOExpSymbolAnim				= AssetMapHelper.CreateStringArrayForAsset("HOTOExpWildSymbol_", 53);
			// With a count of 1 this is a single-name list. pAnim_PickTile therefore starts and
			// ends on index 0, and pTexture_PickTile is that same first name.
			string[] PickTileAnim		 			= AssetMapHelper.CreateStringArrayForAsset("PickTile_", 1);
			// The four drawing lists hold two names each: index 0 feeds the normal texture and
			// index 1 the Dark variant.
			string[] PrizeDrawingLadies		 		= AssetMapHelper.CreateStringArrayForAsset("PrizeDrawingLadies_", 2);
			string[] PrizeDrawingRose		 		= AssetMapHelper.CreateStringArrayForAsset("PrizeDrawingRose_", 2);
			string[] PrizeDrawingHands		 		= AssetMapHelper.CreateStringArrayForAsset("PrizeDrawingHands_", 2);
			string[] WildDrawing		 			= AssetMapHelper.CreateStringArrayForAsset("WildDrawing_", 2);
			string[] DRWildPassAnim					= AssetMapHelper.CreateStringArrayForAsset("DRWildPassAnim_", 19);
			string[] DRWildLandAnim					= AssetMapHelper.CreateStringArrayForAsset("DRWildLandAnim_", 4);
			string[] InfoText 						= AssetMapHelper.CreateStringArrayForAsset("Infotext_", 2);
			string[] Jack							= AssetMapHelper.CreateStringArrayForAsset("Jack_", 3);
			string[] MysteryFeatureText				= AssetMapHelper.CreateStringArrayForAsset("MysteryFeatureText_", 2);
			// Twenty PickSafe names. The first becomes pTexture_BaseSafe, the last (index 19)
			// pTexture_OpenSafe, and all twenty form the pick-safe tile map.
			string[] PickSafe		 				= AssetMapHelper.CreateStringArrayForAsset("PickSafeAnim_", 20);
			string[] PickupCharMulti 				= AssetMapHelper.CreateStringArrayForAsset("PickUpCharMultiplier_", 18);
			// Twenty-one names are generated, but the first three are dropped further down,
			// leaving 18.
			string[] PickupCreditsAnim				= AssetMapHelper.CreateStringArrayForAsset("PickUpCreditsAnim_", 21);
			string[] Multiplier		 				= AssetMapHelper.CreateStringArrayForAsset("Multiplier_", 4);
			string[] Rose							= AssetMapHelper.CreateStringArrayForAsset("Rose_", 3);
			
			string[] micWildSymbolAnim				= new string[] { "MICWildSymbol" };
			// Two identical names give a two-tile map, which base symbol slot 11 animates over
			// indices 0 to 1.
			string[] tReelFrames					= new string[] { 
				"BSBkgFrame", "BSBkgFrame" };
			
			// The trimmed copy is sized Length - 3, which is 18 for 21 names. A list shorter than
			// three names would make the size negative, and the allocation would throw.
			string[] PickupCreditsAnim_tileMapNames = new string[PickupCreditsAnim.Length - 3];
			
			for(i = 3; i < PickupCreditsAnim.Length; i++){
				// Shifts each kept name down three places, so original index 3 lands at 0 and
				// original index 20 at 17.
				PickupCreditsAnim_tileMapNames[i-3] = PickupCreditsAnim[i];
			}
			
			// Rebinding the variable makes every later use see the trimmed list: the texture at
			// Length - 1, the tile map, and the animation end index 17.
			PickupCreditsAnim 						= PickupCreditsAnim_tileMapNames;
			
			pTexture_BGReelPlate					= GetPhantomTextureFromJSON("BGReelPlate");
			pTexture_DrawingFeatureReelPlate		= GetPhantomTextureFromJSON("DrawingFeatureReelPlate");
			pTexture_HOTOReelPlate					= GetPhantomTextureFromJSON("HOTOReelPlate");
			pTexture_MICReelPlate					= GetPhantomTextureFromJSON("MICReelPlate");
			pTexture_PickUpFeatureReelPlate			= GetPhantomTextureFromJSON("PickUpFeatureReelPlate");
			pTexture_SafeFeatureReelPlate			= GetPhantomTextureFromJSON("SafeFeatureReelPlate");
			pTexture_SafePickItemReelPlate			= GetPhantomTextureFromJSON("PickItemReelPlate");
			pTexture_WheelReelPlate					= GetPhantomTextureFromJSON("WheelReelPlate");
			pTexture_DRFReelPlate					= GetPhantomTextureFromJSON("DRFReelPlate");
			pTexture_HelpButtons					= GetPhantomTextureFromJSON("HelpButtons");
			pTexture_BigWinGraphic					= GetPhantomTextureFromJSON("BigWinGraphic");
			pTexture_HOTOIntroScreen				= GetPhantomTextureFromJSON("HOTOIntroScreen");
			pTexture_PickUpTallyScreen				= GetPhantomTextureFromJSON("PickUpTallyScreen");
			// The first name of the character-multiplier sequence also serves as the static pickup
			// tile texture.
			pTexture_PickupPickTile					= GetPhantomTextureFromJSON(PickupCharMulti[0]);
			// Length - 1 of the trimmed list is index 17, which is the 21st generated name.
			pTexture_PickupPickUnpickedMoney		= GetPhantomTextureFromJSON(PickupCreditsAnim[PickupCreditsAnim.Length-1]);
			pTexture_PickTile						= GetPhantomTextureFromJSON(PickTileAnim[0]);
			// Index 0 of the safe sequence is used as the closed safe.
			pTexture_BaseSafe						= GetPhantomTextureFromJSON(PickSafe[0]);
			// The last safe name, index 19, is used as the open safe.
			pTexture_OpenSafe						= GetPhantomTextureFromJSON(PickSafe[PickSafe.Length-1]);
			pTexture_ChairHighlight					= GetPhantomTextureFromJSON("ChairHighlight");
			pTexture_CheckMark						= GetPhantomTextureFromJSON("CheckMark");
			pTexture_ClockHighlight					= GetPhantomTextureFromJSON("ClockHighlight");
			pTexture_CouchHighlight					= GetPhantomTextureFromJSON("CouchHighlight");
			pTexture_CreditBlur						= GetPhantomTextureFromJSON("CreditBlur");
			pTexture_FlowerHighlight				= GetPhantomTextureFromJSON("FlowerHighlight");
			pTexture_FreeGamesBottomAnim			= GetPhantomTextureFromJSON("FreeGamesBottomAnim");
			pTexture_GreyCircle						= GetPhantomTextureFromJSON("GreyCircle");
			pTexture_HOTOTallyGraphic				= GetPhantomTextureFromJSON("HOTOTallyGraphic");
			pTexture_JDFTallyBackground				= GetPhantomTextureFromJSON("JDFTallyBackground");
			pTexture_JDFTotalBonusWonText			= GetPhantomTextureFromJSON("JDFTotalBonusWonText");
			pTexture_LevelBar						= GetPhantomTextureFromJSON("LevelBar");
			pTexture_MICBonusReelsInPlayText		= GetPhantomTextureFromJSON("MICBonusReelsInPlayText");
			pTexture_MicCreditsSymbolBack			= GetPhantomTextureFromJSON("MicCreditsSymbolBack");
			pTexture_MICTallyGraphic				= GetPhantomTextureFromJSON("MICTallyGraphic");
			pTexture_MICStartFGBackground			= GetPhantomTextureFromJSON("MICStartFGBackground");
			pTexture_MICStartText					= GetPhantomTextureFromJSON("MICStartText");
			pTexture_MJPMaxJackpotText				= GetPhantomTextureFromJSON("MJPMaxJackpotText");
			pTexture_MJPMiniJackpotText				= GetPhantomTextureFromJSON("MJPMiniJackpotText");
			pTexture_MJPPickOneText					= GetPhantomTextureFromJSON("MJPPickOneText");
			pTexture_MJPYouWonText					= GetPhantomTextureFromJSON("MJPYouWonText");
			pTexture_PickAnItemText					= GetPhantomTextureFromJSON("PickAnItemText");
			pTexture_PickCal						= GetPhantomTextureFromJSON("PickCal");
			pTexture_PickCaptain					= GetPhantomTextureFromJSON("PickCaptain");
			pTexture_PickLoveJoy					= GetPhantomTextureFromJSON("PickLoveJoy");
			pTexture_PickMolly						= GetPhantomTextureFromJSON("PickMolly");
			pTexture_PickOneText					= GetPhantomTextureFromJSON("PickOneText");
			pTexture_PickRuth						= GetPhantomTextureFromJSON("PickRuth");
			pTexture_PlusOneFreeGame				= GetPhantomTextureFromJSON("PlusOneFreeGame");
			pTexture_PrizeFrame						= GetPhantomTextureFromJSON("PrizeFrame");
			pTexture_RoseHighlight					= GetPhantomTextureFromJSON("RoseHighlight");
			pTexture_SafeDarkBackground				= GetPhantomTextureFromJSON("SafeDarkBackground");
			// The lookup key "ScratchTilYouMatchText" is spelled differently from the field; only
			// the key has to match the bundle.
			pTexture_ScratchTillYouMatchText		= GetPhantomTextureFromJSON("ScratchTilYouMatchText");
			pTexture_SpinArrow						= GetPhantomTextureFromJSON("SpinArrow");
			pTexture_TableHighlight					= GetPhantomTextureFromJSON("TableHighlight");
			// A single named frame, "SFOutroTrans_10", rather than a generated sequence.
			pTexture_SFOutroTrans					= GetPhantomTextureFromJSON("SFOutroTrans_10");
			pTexture_WheelSpinner					= GetPhantomTextureFromJSON("WheelSpinner");
			pTexture_WineTableHighlight				= GetPhantomTextureFromJSON("WineTableHighlight");
			pTexture_PrizeDrawingHands				= GetPhantomTextureFromJSON(PrizeDrawingHands[0]);
			pTexture_PrizeDrawingHandsDark			= GetPhantomTextureFromJSON(PrizeDrawingHands[1]);
			pTexture_PrizeDrawingLadies				= GetPhantomTextureFromJSON(PrizeDrawingLadies[0]);
			pTexture_PrizeDrawingLadiesDark			= GetPhantomTextureFromJSON(PrizeDrawingLadies[1]);
			pTexture_PrizeDrawingRose				= GetPhantomTextureFromJSON(PrizeDrawingRose[0]);
			pTexture_PrizeDrawingRoseDark			= GetPhantomTextureFromJSON(PrizeDrawingRose[1]);
			pTexture_WildDrawing					= GetPhantomTextureFromJSON(WildDrawing[0]);
			pTexture_WildDrawingDark				= GetPhantomTextureFromJSON(WildDrawing[1]);
			// Looked up by the literal name "PickTile_02", not taken from PickTileAnim, which
			// holds one name.
			pTexture_UnpickedTile					= GetPhantomTextureFromJSON("PickTile_02");
			pTexture_SpinAgain						= GetPhantomTextureFromJSON("SpinAgain");
			// The key "HOTOBonusReelsInPlay" differs from the field name.
			pTexture_HotoBonusReelsBanner			= GetPhantomTextureFromJSON("HOTOBonusReelsInPlay");
			pTexture_PickUpMeter 					= GetPhantomTextureFromJSON("PickUpMeter");
			pTexture_SafeTallyScreen 				= GetPhantomTextureFromJSON("TallyScreen");
			pTexture_BlackCoverUp 					= GetPhantomTextureFromJSON("BlackCoverUp");
			pTexture_WheelTallyScreen 				= GetPhantomTextureFromJSON("WheelTallyScreen");
			pTexture_FOKind 						= GetPhantomTextureFromJSON("FOKind");
			
			// Four slots, indexed by multiplier position 0 to 3, but only slot 3 is filled here
			// with the gold variant. Slots 0 to 2 are still null when this method returns, so code
			// reading them must allow for that.
			pTextures_BackButton					= new PhantomTexture[4];
			pTextures_BackButton[3] 				= GetPhantomTextureFromJSON("BackButtonGold");
			pTextures_NextButton					= new PhantomTexture[4];
			// The next-button array follows the same layout, with only slot 3 assigned.
			pTextures_NextButton[3] 				= GetPhantomTextureFromJSON("NextButtonGold");
			
			// Sized from HelpPages, so the page count of 16 is set in one place, and the loop
			// fills every slot in name order.
			pTextures_HelpPages						= new PhantomTexture[HelpPages.Length];
			for(i = 0 ; i < HelpPages.Length ; i++){
				pTextures_HelpPages[i]				= GetPhantomTextureFromJSON(HelpPages[i]);
			}
			
			
			//===================================================================================================================================
			pFont_HOTOTally 						= GetPhantomFont("Fonts1","HOTOTallyFont_");
			// All eight fonts come from the "Fonts1" group, each found by its own name prefix.
			pFont_JDFPrize 							= GetPhantomFont("Fonts1","JDFPrizeFont_");
			pFont_JDFTally							= GetPhantomFont("Fonts1","JDFTallyFont_");
			pFont_MICClockCredits 					= GetPhantomFont("Fonts1","MICClockCreditsFont_");
			pFont_MICTally 							= GetPhantomFont("Fonts1","MICTallyFont_");
			pFont_MJPAward 							= GetPhantomFont("Fonts1","MJPAwardFont_");
			pFont_PickUpTally 						= GetPhantomFont("Fonts1","PickUpTallyFont_");
			pFont_WheelTally 						= GetPhantomFont("Fonts1","WheelTallyFont_");


			//===================================================================================================================================
			PhantomTileMap tTileMap_TitanicSymbols 	= GetPhantomTileMap(tSymbols);
			// These symbol and sequence maps stay local; only the AnimatingTileMap objects built
			// from them are kept.
			PhantomTileMap tTileMap_HOTOSymbols		= GetPhantomTileMap(HOTOSymbols);
			// A single 53-tile map shared by the two HOTO expansion animations.
			PhantomTileMap tTileMap_HOTOExpSymbols	= GetPhantomTileMap(HOTOExpSymbolAnim);
			PhantomTileMap tTileMap_MICSymbols		= GetPhantomTileMap(MICSymbols);
			PhantomTileMap tTileMap_FreeGamesBottom	= GetPhantomTileMap(FreeGamesBottomAnim);
			PhantomTileMap tTileMap_DRWild			= GetPhantomTileMap(DRSymbolAnim);
			PhantomTileMap tTileMap_PickTile		= GetPhantomTileMap(PickTileAnim);
			PhantomTileMap tTileMap_DRWildPass		= GetPhantomTileMap(DRWildPassAnim);
			PhantomTileMap tTileMap_DRWildLand		= GetPhantomTileMap(DRWildLandAnim);
			PhantomTileMap tTileMap_PickSafe		= GetPhantomTileMap(PickSafe);
			PhantomTileMap tTileMap_PickupCharMulti	= GetPhantomTileMap(PickupCharMulti);
			PhantomTileMap tTileMap_PickupCredits	= GetPhantomTileMap(PickupCreditsAnim);
			PhantomTileMap tTileMap_MICWildSymbol	= GetPhantomTileMap(micWildSymbolAnim);
			// Two identical names give the reel-frame map tiles 0 and 1.
			PhantomTileMap tTileMap_ReelFrames		= GetPhantomTileMap(tReelFrames);
			
			// Unlike the locals above, these maps are stored in fields for direct use.
			pTileMap_Multiplier2x 					= GetPhantomTileMap(tTilesMultiplier2x);
			pTileMap_Multiplier3x 					= GetPhantomTileMap(tTilesMultiplier3x);
			pTileMap_Multiplier4x 					= GetPhantomTileMap(tTilesMultiplier4x);
			pTileMap_Multiplier5x 					= GetPhantomTileMap(tTilesMultiplier5x);
			pTileMap_Multiplier8x 					= GetPhantomTileMap(tTilesMultiplier8x);
			pTileMap_Multiplier10x 					= GetPhantomTileMap(tTilesMultiplier10x);
			
			// This map is both a field and the source of pAnim_Multiplier, which covers its four
			// tiles, 0 to 3.
			pTileMap_PickupMultiplier				= GetPhantomTileMap(Multiplier);
			pTileMap_InfoText 						= GetPhantomTileMap(InfoText);
			pTileMap_Jack 							= GetPhantomTileMap(Jack);
			pTileMap_MysteryFeatureText				= GetPhantomTileMap(MysteryFeatureText);
			pTileMap_Rose 							= GetPhantomTileMap(Rose);
			pTileMap_JackpotAwardScreen				= GetPhantomTileMap(MJFAwardScreens);
			// Banner tiles are ordered 5x, 3x, 2x, 1x, so the highest multiplier sits at index 0.
			pTileMap_HotoMultiplierBanner			= GetPhantomTileMap(hotoBannerTiles);

			
			//===================================================================================================================================

			pAnim_DRWild							= new AnimatingTileMap(tTileMap_DRWild, tTileMap_DRWild, 0, 0, DRSymbolAnim.Length-1, 	16f, false, 0.0f, 0, 0);
			// The same map is passed in both map positions, and the start and first animation
			// index are both 0, so each animation runs from the first name to Length - 1. The
			// trailing 16f, false, 0.0f, 0, 0 are the same in every animation here except the HOTO
			// expansion.
			pAnim_PickTile 							= new AnimatingTileMap(tTileMap_PickTile, tTileMap_PickTile, 0, 0, PickTileAnim.Length-1, 	16f, false, 0.0f, 0, 0);
			pAnim_DRWildPass						= new AnimatingTileMap(tTileMap_DRWildPass, tTileMap_DRWildPass, 0, 0, DRWildPassAnim.Length-1, 16f, false, 0.0f, 0, 0);
			pAnim_DRWildLand						= new AnimatingTileMap(tTileMap_DRWildLand, tTileMap_DRWildLand, 0, 0, DRWildLandAnim.Length-1, 16f, false, 0.0f, 0, 0);
			pAnim_PickSafe							= new AnimatingTileMap(tTileMap_PickSafe, tTileMap_PickSafe, 0, 0, PickSafe.Length-1, 		16f, false, 0.0f, 0, 0);
			pAnim_PickUpCharMultiplier 				= new AnimatingTileMap(tTileMap_PickupCharMulti, tTileMap_PickupCharMulti, 0, 0, PickupCharMulti.Length-1,16f, false, 0.0f, 0, 0);
			// Ends at 17 because PickupCreditsAnim was trimmed to 18 names.
			pAnim_PickUpCredits 					= new AnimatingTileMap(tTileMap_PickupCredits, tTileMap_PickupCredits, 0, 0, PickupCreditsAnim.Length-1, 16f, false, 0.0f, 0, 0);
			pAnim_Multiplier						= new AnimatingTileMap(pTileMap_PickupMultiplier,	pTileMap_PickupMultiplier, 0, 0, Multiplier.Length-1, 16f, false, 0.0f, 0, 0);
			// The full expansion covers tiles 0 to 52.
			pAnim_HotoSymbolExpandOriginal 			= new AnimatingTileMap(tTileMap_HOTOExpSymbols, tTileMap_HOTOExpSymbols, 0,0, HOTOExpSymbolAnim.Length-1, 16f, false, 0.0f, 0, 0);
			// Uses the same 53-tile map, but the starting index, first animation index and last
			// argument are 13. It therefore covers only tiles 13 to 52, the later part of the
			// range the original covers from 0.
			pAnim_HotoSymbolExpandExpansions 		= new AnimatingTileMap(tTileMap_HOTOExpSymbols, tTileMap_HOTOExpSymbols, 13,13, HOTOExpSymbolAnim.Length-1, 16f, false, 0.0f, 0, 13);
			
			// Three symbol sets: [0] base game (18), [1] HOTO (11) and [2] MIC (12). Each is sized
			// to its name array, so symbol i uses tile i unless a loop below overrides that slot.
			pAnims_Symbols							= new AnimatingTileMap[3][];
			pAnims_Symbols[0]						= new AnimatingTileMap[18];
			pAnims_Symbols[1]						= new AnimatingTileMap[11];
			pAnims_Symbols[2]						= new AnimatingTileMap[12];
			
			// Reassigned at the top of every loop iteration, so an override in one iteration never
			// carries into the next.
			PhantomTileMap currentTileMap;
			int currentStartingIndex;
			int currentAnimationStartingIndex;
			int currentAnimationEndingIndex;
			
			// By default each base symbol is a one-tile animation whose start, first and last
			// index are all i.
			for(i = 0 ; i < pAnims_Symbols[0].Length ; i++){
				currentTileMap 					= tTileMap_TitanicSymbols;
				currentStartingIndex 			= i;
				currentAnimationStartingIndex 	= i;
				currentAnimationEndingIndex 	= i;
				
				// Slot 11 uses the reel-frame map with indices 0 to 1 instead.
				if(i == 11){
					currentTileMap 				= tTileMap_ReelFrames;
					currentStartingIndex 		= 0;
					currentAnimationStartingIndex 		= 0;
					currentAnimationEndingIndex 		= tReelFrames.Length - 1;
				}
				
				pAnims_Symbols[0][i] 			= new AnimatingTileMap(currentTileMap, currentTileMap, currentStartingIndex, currentAnimationStartingIndex, currentAnimationEndingIndex, 16f, false, 0.0f, 0, 0);
			}
			
			// No overrides: HOTO symbol i is the single tile i, for i from 0 to 10.
			for(i = 0 ; i < pAnims_Symbols[1].Length ; i++){
				currentTileMap 				= tTileMap_HOTOSymbols;
				currentStartingIndex 			= i;
				currentAnimationStartingIndex 	= i;
				currentAnimationEndingIndex 	= i;
				
				pAnims_Symbols[1][i] 			= new AnimatingTileMap(currentTileMap, currentTileMap, currentStartingIndex, currentAnimationStartingIndex, currentAnimationEndingIndex, 16f, false, 0.0f, 0, 0);
			}
			
			for(i = 0 ; i < pAnims_Symbols[2].Length ; i++){
				currentTileMap 				= tTileMap_MICSymbols;
				currentStartingIndex 			= i;
				currentAnimationStartingIndex 	= i;
				currentAnimationEndingIndex 	= i;
				
				// i + 29 == 40 holds only for i = 11, the last MIC slot, which then uses the MIC
				// wild map at index 0.
				if(i + 29 == 40){
					currentTileMap 				= tTileMap_MICWildSymbol;
					currentStartingIndex 		= 0;
					currentAnimationStartingIndex 		= 0;
					currentAnimationEndingIndex 		= 0;
				}
				// i + 29 == 29 holds only for i = 0, so slot 0 uses the free-games bottom map.
				// Length - 1 is 0 there, making it a single frame.
				if(i + 29 == 29){
					currentTileMap 				= tTileMap_FreeGamesBottom;
					currentStartingIndex 		= 0;
					currentAnimationStartingIndex 		= 0;
					currentAnimationEndingIndex 		= FreeGamesBottomAnim.Length - 1;
				}
				
				pAnims_Symbols[2][i] 			= new AnimatingTileMap(currentTileMap, currentTileMap, currentStartingIndex, currentAnimationStartingIndex, currentAnimationEndingIndex, 16f, false, 0.0f, 0, 0);
			}
			//===================================================================================================================================
			
			pParticle_Coins 					= GetNewParticleSystem("Coins");
			// Keys match those registered in InitAssetConfigs.
			pParticle_CoinsAndHoto 				= GetNewParticleSystem("CoinsWithHoto");
			pParticle_Transition 				= GetNewParticleSystem("Transition");
			
			// Only the Transition system switches to the new-style clipping; the coin systems are
			// left as fetched.
			pParticle_Transition.ActivateNewStyleClipping();
			
			
			//===================================================================================================================================
			
			
			//Set the emission times to 0f on all these particle systems
			for(i = 0 ; i < pParticle_CoinsAndHoto.emitters.Size() ; i++){
				// Walks every emitter through Size() and At(i), so this must follow the fetch
				// above. Transition's emitters are not touched.
				pParticle_CoinsAndHoto.emitters.At(i).emissionDuration = 0f;
			}
			
			//Set the emission times to 0f on all these particle systems
			for(i = 0 ; i < pParticle_Coins.emitters.Size() ; i++){
				// The same change for the plain coin system.
				pParticle_Coins.emitters.At(i).emissionDuration = 0f;
			}
			
			
			//===================================================================================================================================
			pAEComp_TouchToSpin						= GetAeComposition("WheelArrowAnimAECompData");
			// The wheel arrow composition is set to loop; the other compositions keep their loop
			// flag as fetched.
			pAEComp_TouchToSpin.SetLoopFlag(true);
			//--
			pAEComp_MICPlusOneFGAnimAECompData 		= GetAeComposition("MICPlusOneFGAnimAECompData");
			// Each key repeats the string registered in InitAssetConfigs.
			pAEComp_MICCreditsSymbolBackAECompData 	= GetAeComposition("MICCreditsSymbolBackAECompData");
			
			pAEComp_MICWildAnimBottomAECompData 	= GetAeComposition("MICWildAnimBottomAECompData");
			pAEComp_MICWildAnimLandAECompData 		= GetAeComposition("MICWildAnimLandAECompData");
			pAEComp_MICWildAnimMiddleAECompData 	= GetAeComposition("MICWildAnimMiddleAECompData");
			pAEComp_MICWildAnimTopAECompData 		= GetAeComposition("MICWildAnimTopAECompData");
			pAEComp_BonusTriggerAECompData 			= GetAeComposition("BonusTriggerAECompData");
			
			//===================================================================================================================================
			
			pCoords									= GetCoordLoader("TitanicUnityScreenCoords");
			// Both loaders read the text assets registered last in InitAssetConfigs: coords from
			// "TitanicUnityScreenCoords" and math from "Titanic96".
			pMaths									= GetMathLoader("Titanic96");
		}
	}
}
