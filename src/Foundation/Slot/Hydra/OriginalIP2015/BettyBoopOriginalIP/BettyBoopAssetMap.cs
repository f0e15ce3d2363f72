/*
 * Declares one asset bundle holding a math text and a coordinate text, then fills every public
 * field with animations, fonts, sounds, textures, tile maps, a coordinate loader and a math
 * loader, each fetched by a name that matches its field. InitAssetConfigs only names what the
 * bundle must supply, and InitializeAssets then pulls each asset out by name, so the text names in
 * both methods have to agree. Numbered sets such as symbols, buttons and sound variants are built
 * by appending an index to a base name. Until InitializeAssets runs, every field stays null and
 * the floats stay zero.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// BettyBoop's assets: reel plates, symbols, the wheel, Koko's balloons, the minigames' art,
	/// fonts, sounds and reel videos (blank placeholders: the art is not in the repository), its
	/// screen coordinates and its math.
	/// </summary>
	public class BettyBoopAssetMap : AssetMap
	{
		/// <summary>
		/// Each of these is built through GetAnimation, so it spans every frame of its tile map at
		/// 16 frames a second; callers that want a subrange or another rate have to build their own
		/// AnimatingTileMap from the tile map.
		/// </summary>
		public AnimatingTileMap ae_GrampyBonusIntro, ae_GrampyBonusIntroJustGrampy, ae_GrampyBonusOutro, ae_GrampyTallyIntro, ae_GrampyTallyOutro, ae_KokoBonusIntro, ae_KokoBonusIntroJustKoko, ae_KokoBonusOutro, ae_KokoTallyIntro, ae_KokoTallyIntroJustBalloons, ae_KokoTallyOutro, ae_WheelChaseLights, ae_WheelChaseLightsFS, pAnim_AwardAll, pAnim_BookPick, pAnim_CarlaReelClip, pAnim_CliffReelClip, pAnim_CoasterPick, pAnim_CreditWheelBurst, pAnim_CreditWheelGlow, pAnim_DianeReelClip, pAnim_FrasierReelClip, pAnim_NormReelClip, pAnim_SamReelClip, pAnim_TouchToStart;
		/// <summary>
		/// Holds 13 entries, index 0 to 12, loaded from "StaticSymbols0" through "StaticSymbols12";
		/// a game that indexes it by symbol id must keep its ids below 13 or it reads past the end.
		/// </summary>
		public AnimatingTileMap[] pAnims_StaticSymbols;
		public PhantomFont pFont_BaseMeter, pFont_BaseWinMeter, pFont_BigWinMeter, pFont_BonusMeter, pFont_CreditFrame, pFont_FSAwarded, pFont_FSMeter, pFont_FSTally, pFont_FSWinMeter, pFont_GrampyTally, pFont_KokoTally, pFont_WheelTally;
		/// <summary>
		/// Single sounds, each fetched by a name equal to the field name without its prefix.
		/// </summary>
		public PhantomSample pSample_AwardAll, pSample_BackToBusinessAsUsual, pSample_ChaChing, pSample_CheersBangupEND, pSample_Cheers_NEW_Theme_Bangups_Loop, pSample_Cheers_NEW_Theme_Chorus_Start_Bangups_NotForUseInFreeSpins, pSample_Cheers_NEW_Theme_End, pSample_Cheers_NEW_Theme_Intro, pSample_Cheers_NEW_Theme_Loop, pSample_Cheers_Theme_Bangups_End, pSample_Cliff, pSample_CongratulationsBuyMeABeer, pSample_Crowd_Laughter, pSample_Diane_04_multiplier, pSample_FreeSpinsAreTheOnlyThingILikeBetter, pSample_HP_RATCHET_EVEN, pSample_HP_ROULETTE_WHEEL_EVEN, pSample_HelloThereGorgeous, pSample_HolyMolyGuacomole, pSample_INTRO, pSample_IThinkThisRoundsOnYou, pSample_JackPots, pSample_JustGiveThatBabyAQuickSpin, pSample_KeepTheGoddamnBigWinSeparateFromTheFreeSpinsBangups, pSample_LastTimeIGaveSomethingThisRound, pSample_LongHoursWithAPostalBag, pSample_NORM, pSample_PICK_SOUND_1, pSample_PICK_SOUND_4, pSample_PutThatInYourMailbagForLater, pSample_TheAncientMayans, pSample_Wheel_Bonus_Tune, pSample_Wheel_Bonus_Tune_End, pSample_Wheel_Burst, pSample_Wheel_Triggered;
		/// <summary>
		/// Sound sets whose sizes are fixed in InitializeAssets: three trigger variants for the
		/// bonus and for the wheel, four bang-up loops, eight clip sounds and three music pieces.
		/// </summary>
		public PhantomSample[] pSamples_Bonus_Trigger, pSamples_CheersBangups, pSamples_MovieClipSamples, pSamples_StoryboardMusic, pSamples_Wheel_Trigger;
		public PhantomTexture pTexture_BaseCreditsMeter, pTexture_BaseReelplate, pTexture_BaseTotalBetMeter, pTexture_BaseWinMeter, pTexture_BettyFaceWheel, pTexture_BlueWheelBackground, pTexture_BlueWheelDropShadow, pTexture_BonusWheelBase, pTexture_BonusWheelRespin, pTexture_BookFifty, pTexture_BookOneHundred, pTexture_CliffTally, pTexture_CoasterButton, pTexture_CreditFrame, pTexture_CreditWheelMeter, pTexture_FSAwardedBackground, pTexture_FSCreditsMeter, pTexture_FSReelplate, pTexture_FSTallyBackground, pTexture_FSTotalBetMeter, pTexture_FSWinMeter, pTexture_FullScreenBonusPay, pTexture_NormBackground, pTexture_NormTally, pTexture_ReelFrame, pTexture_ReelFrameFS, pTexture_ReelVideoFrameGrey, pTexture_RetriggerBackground, pTexture_SymbolBackground, pTexture_WheelArrowBase, pTexture_WheelArrowRespin, pTexture_WheelBackground, pTexture_WheelDropShadow, pTexture_WheelTally;
		/// <summary>
		/// The two book-button arrays hold eight textures each and share index order, so entry i of
		/// the mouse-over set belongs to entry i of the plain set; the four-entry button arrays and
		/// the ten pay pages are filled the same way.
		/// </summary>
		public PhantomTexture[] pTexture_BalloonColorMap, pTexture_BookButton, pTexture_BookButtonMO, pTextures_BackButton, pTextures_HelpButton, pTextures_NextButton, pTextures_PayglassPage, pTextures_ReturnButton, pTextures_TouchToSpin;
		/// <summary>
		/// Kept as raw tile maps rather than animations, so whoever draws them picks the frames and
		/// the timing.
		/// </summary>
		public PhantomTileMap pTileMap_BaseInfoText, pTileMap_BookCredits, pTileMap_CliffBonusVideoClip, pTileMap_Coaster, pTileMap_DianeMultiplierVideoClip, pTileMap_FreeSpinsHit, pTileMap_GroupOneMultiplierVideoClip, pTileMap_GroupTwoMultiplierVideoClip, pTileMap_NormBonusVideoClip, pTileMap_NormMultiplier, pTileMap_Wheel, pTileMap_WheelHit, pTileMap_WheelMultiplier, pTileMap_WoodyMultiplierVideoClip;
		/// <summary>
		/// Both are set to 16 in InitializeAssets, the same rate GetAnimation hard-codes; this
		/// class only stores them and applies neither.
		/// </summary>
		public float fCreditWheelBurstFPS, fReelVideoFPS;
		/// <summary>
		/// Built from the "BettyBoopCoords" text, which InitAssetConfigs adds to the bundle; a rect
		/// asked of it by name must exist in that text.
		/// </summary>
		public CoordLoader pCoords;
		/// <summary>
		/// Built from the "BettyBoop96MathData" text added in InitAssetConfigs; games hand it to
		/// their math model to read reel strips, value tables and weight tables by name.
		/// </summary>
		public MathLoader pMathLoader;

		/// <summary>
		/// Only passes the atlas on; nothing is loaded until the base class calls the two overrides
		/// below.
		/// </summary>
		public BettyBoopAssetMap(Atlas atlas) : base(atlas) { }

		/// <summary>
		/// Declares a single bundle, so every asset fetched in InitializeAssets, named or numbered,
		/// has to live in that one file.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			AssetConfig config = new AssetConfig("BettyBoop.unity3d");
			// Loaded as text rather than as an image, because GetMathLoader at the end of
			// InitializeAssets parses it by this exact name.
			config.AddFileToLoad(new AssetData("BettyBoop96MathData", AssetType.Text));
			// Same rule for the coordinate text: GetCoordLoader asks for "BettyBoopCoords", so
			// renaming it here without renaming it there leaves pCoords unable to find its data.
			config.AddFileToLoad(new AssetData("BettyBoopCoords", AssetType.Text));
			assetConfigs.Add(config);
		}

		/// <summary>
		/// Turns a single named tile map into a looping-range animation from its first frame to its
		/// last at a fixed 16 frames a second. For a map of 12 frames the range is 0 to 11; for one
		/// frame it is 0 to 0.
		/// </summary>
		private AnimatingTileMap GetAnimation(string name)
		{
			PhantomTileMap tileMap = GetPhantomTileMap(new string[] { name });
			// The last frame is the count minus one because frame indices start at zero.
			return new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, 16f);
		}

		/// <summary>
		/// Loads in field groups: animations, frame rates, the symbol set, fonts, sounds, textures,
		/// tile maps, then the two loaders. Each group only reads from the bundle and writes its
		/// own fields, so the order within it carries no dependency.
		/// </summary>
		protected override void InitializeAssets()
		{
			ae_GrampyBonusIntro = GetAnimation("GrampyBonusIntro");
			ae_GrampyBonusIntroJustGrampy = GetAnimation("GrampyBonusIntroJustGrampy");
			ae_GrampyBonusOutro = GetAnimation("GrampyBonusOutro");
			ae_GrampyTallyIntro = GetAnimation("GrampyTallyIntro");
			ae_GrampyTallyOutro = GetAnimation("GrampyTallyOutro");
			ae_KokoBonusIntro = GetAnimation("KokoBonusIntro");
			ae_KokoBonusIntroJustKoko = GetAnimation("KokoBonusIntroJustKoko");
			ae_KokoBonusOutro = GetAnimation("KokoBonusOutro");
			ae_KokoTallyIntro = GetAnimation("KokoTallyIntro");
			ae_KokoTallyIntroJustBalloons = GetAnimation("KokoTallyIntroJustBalloons");
			ae_KokoTallyOutro = GetAnimation("KokoTallyOutro");
			ae_WheelChaseLights = GetAnimation("WheelChaseLights");
			ae_WheelChaseLightsFS = GetAnimation("WheelChaseLightsFS");
			// Kept at the same 16 as GetAnimation so clip and burst timings built from these match
			// the prebuilt animations.
			fCreditWheelBurstFPS = 16f;
			fReelVideoFPS = 16f;
			pAnim_AwardAll = GetAnimation("AwardAll");
			pAnim_BookPick = GetAnimation("BookPick");
			pAnim_CarlaReelClip = GetAnimation("CarlaReelClip");
			pAnim_CliffReelClip = GetAnimation("CliffReelClip");
			pAnim_CoasterPick = GetAnimation("CoasterPick");
			pAnim_CreditWheelBurst = GetAnimation("CreditWheelBurst");
			pAnim_CreditWheelGlow = GetAnimation("CreditWheelGlow");
			pAnim_DianeReelClip = GetAnimation("DianeReelClip");
			pAnim_FrasierReelClip = GetAnimation("FrasierReelClip");
			pAnim_NormReelClip = GetAnimation("NormReelClip");
			pAnim_SamReelClip = GetAnimation("SamReelClip");
			pAnim_TouchToStart = GetAnimation("TouchToStart");
			// The loop bound and the array size are both 13; changing one without the other either
			// leaves nulls or overruns.
			pAnims_StaticSymbols = new AnimatingTileMap[13];
			for (int i = 0; i < 13; i++) { pAnims_StaticSymbols[i] = GetAnimation("StaticSymbols" + i); }
			// Every font comes from the same "Fonts" group, picked by its name within it.
			pFont_BaseMeter = GetPhantomFont("Fonts", "BaseMeter");
			pFont_BaseWinMeter = GetPhantomFont("Fonts", "BaseWinMeter");
			pFont_BigWinMeter = GetPhantomFont("Fonts", "BigWinMeter");
			pFont_BonusMeter = GetPhantomFont("Fonts", "BonusMeter");
			pFont_CreditFrame = GetPhantomFont("Fonts", "CreditFrame");
			pFont_FSAwarded = GetPhantomFont("Fonts", "FSAwarded");
			pFont_FSMeter = GetPhantomFont("Fonts", "FSMeter");
			pFont_FSTally = GetPhantomFont("Fonts", "FSTally");
			pFont_FSWinMeter = GetPhantomFont("Fonts", "FSWinMeter");
			pFont_GrampyTally = GetPhantomFont("Fonts", "GrampyTally");
			pFont_KokoTally = GetPhantomFont("Fonts", "KokoTally");
			pFont_WheelTally = GetPhantomFont("Fonts", "WheelTally");
			pSample_AwardAll = GetPhantomSample("AwardAll");
			pSample_BackToBusinessAsUsual = GetPhantomSample("BackToBusinessAsUsual");
			pSample_ChaChing = GetPhantomSample("ChaChing");
			pSample_CheersBangupEND = GetPhantomSample("CheersBangupEND");
			pSample_Cheers_NEW_Theme_Bangups_Loop = GetPhantomSample("Cheers_NEW_Theme_Bangups_Loop");
			pSample_Cheers_NEW_Theme_Chorus_Start_Bangups_NotForUseInFreeSpins = GetPhantomSample("Cheers_NEW_Theme_Chorus_Start_Bangups_NotForUseInFreeSpins");
			pSample_Cheers_NEW_Theme_End = GetPhantomSample("Cheers_NEW_Theme_End");
			pSample_Cheers_NEW_Theme_Intro = GetPhantomSample("Cheers_NEW_Theme_Intro");
			pSample_Cheers_NEW_Theme_Loop = GetPhantomSample("Cheers_NEW_Theme_Loop");
			pSample_Cheers_Theme_Bangups_End = GetPhantomSample("Cheers_Theme_Bangups_End");
			pSample_Cliff = GetPhantomSample("Cliff");
			pSample_CongratulationsBuyMeABeer = GetPhantomSample("CongratulationsBuyMeABeer");
			pSample_Crowd_Laughter = GetPhantomSample("Crowd_Laughter");
			pSample_Diane_04_multiplier = GetPhantomSample("Diane_04_multiplier");
			pSample_FreeSpinsAreTheOnlyThingILikeBetter = GetPhantomSample("FreeSpinsAreTheOnlyThingILikeBetter");
			pSample_HP_RATCHET_EVEN = GetPhantomSample("HP_RATCHET_EVEN");
			pSample_HP_ROULETTE_WHEEL_EVEN = GetPhantomSample("HP_ROULETTE_WHEEL_EVEN");
			pSample_HelloThereGorgeous = GetPhantomSample("HelloThereGorgeous");
			pSample_HolyMolyGuacomole = GetPhantomSample("HolyMolyGuacomole");
			pSample_INTRO = GetPhantomSample("INTRO");
			pSample_IThinkThisRoundsOnYou = GetPhantomSample("IThinkThisRoundsOnYou");
			pSample_JackPots = GetPhantomSample("JackPots");
			pSample_JustGiveThatBabyAQuickSpin = GetPhantomSample("JustGiveThatBabyAQuickSpin");
			pSample_KeepTheGoddamnBigWinSeparateFromTheFreeSpinsBangups = GetPhantomSample("KeepTheGoddamnBigWinSeparateFromTheFreeSpinsBangups");
			pSample_LastTimeIGaveSomethingThisRound = GetPhantomSample("LastTimeIGaveSomethingThisRound");
			pSample_LongHoursWithAPostalBag = GetPhantomSample("LongHoursWithAPostalBag");
			pSample_NORM = GetPhantomSample("NORM");
			pSample_PICK_SOUND_1 = GetPhantomSample("PICK_SOUND_1");
			pSample_PICK_SOUND_4 = GetPhantomSample("PICK_SOUND_4");
			pSample_PutThatInYourMailbagForLater = GetPhantomSample("PutThatInYourMailbagForLater");
			pSample_TheAncientMayans = GetPhantomSample("TheAncientMayans");
			pSample_Wheel_Bonus_Tune = GetPhantomSample("Wheel_Bonus_Tune");
			pSample_Wheel_Bonus_Tune_End = GetPhantomSample("Wheel_Bonus_Tune_End");
			pSample_Wheel_Burst = GetPhantomSample("Wheel_Burst");
			pSample_Wheel_Triggered = GetPhantomSample("Wheel_Triggered");
			// Each numbered sound set is filled by appending 0 up to its size minus one to the
			// base name, so "Bonus_Trigger0" to "Bonus_Trigger2" here.
			pSamples_Bonus_Trigger = new PhantomSample[3];
			for (int i = 0; i < 3; i++) { pSamples_Bonus_Trigger[i] = GetPhantomSample("Bonus_Trigger" + i); }
			// Four bang-up variants, "CheersBangups0" to "CheersBangups3".
			pSamples_CheersBangups = new PhantomSample[4];
			for (int i = 0; i < 4; i++) { pSamples_CheersBangups[i] = GetPhantomSample("CheersBangups" + i); }
			// Eight clip sounds, index 0 to 7.
			pSamples_MovieClipSamples = new PhantomSample[8];
			for (int i = 0; i < 8; i++) { pSamples_MovieClipSamples[i] = GetPhantomSample("MovieClipSamples" + i); }
			pSamples_StoryboardMusic = new PhantomSample[3];
			for (int i = 0; i < 3; i++) { pSamples_StoryboardMusic[i] = GetPhantomSample("StoryboardMusic" + i); }
			pSamples_Wheel_Trigger = new PhantomSample[3];
			for (int i = 0; i < 3; i++) { pSamples_Wheel_Trigger[i] = GetPhantomSample("Wheel_Trigger" + i); }
			// Eight balloon colour textures, fetched from the JSON atlas like the other textures
			// rather than as tile maps.
			pTexture_BalloonColorMap = new PhantomTexture[8];
			for (int i = 0; i < 8; i++) { pTexture_BalloonColorMap[i] = GetPhantomTextureFromJSON("BalloonColorMap" + i); }
			pTexture_BaseCreditsMeter = GetPhantomTextureFromJSON("BaseCreditsMeter");
			pTexture_BaseReelplate = GetPhantomTextureFromJSON("BaseReelplate");
			pTexture_BaseTotalBetMeter = GetPhantomTextureFromJSON("BaseTotalBetMeter");
			pTexture_BaseWinMeter = GetPhantomTextureFromJSON("BaseWinMeter");
			pTexture_BettyFaceWheel = GetPhantomTextureFromJSON("BettyFaceWheel");
			pTexture_BlueWheelBackground = GetPhantomTextureFromJSON("BlueWheelBackground");
			pTexture_BlueWheelDropShadow = GetPhantomTextureFromJSON("BlueWheelDropShadow");
			pTexture_BonusWheelBase = GetPhantomTextureFromJSON("BonusWheelBase");
			pTexture_BonusWheelRespin = GetPhantomTextureFromJSON("BonusWheelRespin");
			// The plain and mouse-over book buttons are built with the same loop bound of eight,
			// which keeps their indices paired.
			pTexture_BookButton = new PhantomTexture[8];
			for (int i = 0; i < 8; i++) { pTexture_BookButton[i] = GetPhantomTextureFromJSON("BookButton" + i); }
			pTexture_BookButtonMO = new PhantomTexture[8];
			for (int i = 0; i < 8; i++) { pTexture_BookButtonMO[i] = GetPhantomTextureFromJSON("BookButtonMO" + i); }
			pTexture_BookFifty = GetPhantomTextureFromJSON("BookFifty");
			pTexture_BookOneHundred = GetPhantomTextureFromJSON("BookOneHundred");
			pTexture_CliffTally = GetPhantomTextureFromJSON("CliffTally");
			pTexture_CoasterButton = GetPhantomTextureFromJSON("CoasterButton");
			pTexture_CreditFrame = GetPhantomTextureFromJSON("CreditFrame");
			pTexture_CreditWheelMeter = GetPhantomTextureFromJSON("CreditWheelMeter");
			pTexture_FSAwardedBackground = GetPhantomTextureFromJSON("FSAwardedBackground");
			pTexture_FSCreditsMeter = GetPhantomTextureFromJSON("FSCreditsMeter");
			pTexture_FSReelplate = GetPhantomTextureFromJSON("FSReelplate");
			pTexture_FSTallyBackground = GetPhantomTextureFromJSON("FSTallyBackground");
			pTexture_FSTotalBetMeter = GetPhantomTextureFromJSON("FSTotalBetMeter");
			pTexture_FSWinMeter = GetPhantomTextureFromJSON("FSWinMeter");
			pTexture_FullScreenBonusPay = GetPhantomTextureFromJSON("FullScreenBonusPay");
			pTexture_NormBackground = GetPhantomTextureFromJSON("NormBackground");
			pTexture_NormTally = GetPhantomTextureFromJSON("NormTally");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_ReelFrameFS = GetPhantomTextureFromJSON("ReelFrameFS");
			pTexture_ReelVideoFrameGrey = GetPhantomTextureFromJSON("ReelVideoFrameGrey");
			pTexture_RetriggerBackground = GetPhantomTextureFromJSON("RetriggerBackground");
			pTexture_SymbolBackground = GetPhantomTextureFromJSON("SymbolBackground");
			pTexture_WheelArrowBase = GetPhantomTextureFromJSON("WheelArrowBase");
			pTexture_WheelArrowRespin = GetPhantomTextureFromJSON("WheelArrowRespin");
			pTexture_WheelBackground = GetPhantomTextureFromJSON("WheelBackground");
			pTexture_WheelDropShadow = GetPhantomTextureFromJSON("WheelDropShadow");
			pTexture_WheelTally = GetPhantomTextureFromJSON("WheelTally");
			// Each UI button has four textures, index 0 to 3, fetched as "BackButton0" to
			// "BackButton3" and likewise for the others.
			pTextures_BackButton = new PhantomTexture[4];
			for (int i = 0; i < 4; i++) { pTextures_BackButton[i] = GetPhantomTextureFromJSON("BackButton" + i); }
			pTextures_HelpButton = new PhantomTexture[4];
			for (int i = 0; i < 4; i++) { pTextures_HelpButton[i] = GetPhantomTextureFromJSON("HelpButton" + i); }
			pTextures_NextButton = new PhantomTexture[4];
			for (int i = 0; i < 4; i++) { pTextures_NextButton[i] = GetPhantomTextureFromJSON("NextButton" + i); }
			// Ten pay-table pages, "PayglassPage0" to "PayglassPage9"; a page viewer must stay
			// within that count.
			pTextures_PayglassPage = new PhantomTexture[10];
			for (int i = 0; i < 10; i++) { pTextures_PayglassPage[i] = GetPhantomTextureFromJSON("PayglassPage" + i); }
			pTextures_ReturnButton = new PhantomTexture[4];
			for (int i = 0; i < 4; i++) { pTextures_ReturnButton[i] = GetPhantomTextureFromJSON("ReturnButton" + i); }
			pTextures_TouchToSpin = new PhantomTexture[4];
			for (int i = 0; i < 4; i++) { pTextures_TouchToSpin[i] = GetPhantomTextureFromJSON("TouchToSpin" + i); }
			// Tile maps are requested with a one-name array, the same call GetAnimation makes, but
			// are left unwrapped here.
			pTileMap_BaseInfoText = GetPhantomTileMap(new string[] { "BaseInfoText" });
			pTileMap_BookCredits = GetPhantomTileMap(new string[] { "BookCredits" });
			pTileMap_CliffBonusVideoClip = GetPhantomTileMap(new string[] { "CliffBonusVideoClip" });
			pTileMap_Coaster = GetPhantomTileMap(new string[] { "Coaster" });
			pTileMap_DianeMultiplierVideoClip = GetPhantomTileMap(new string[] { "DianeMultiplierVideoClip" });
			pTileMap_FreeSpinsHit = GetPhantomTileMap(new string[] { "FreeSpinsHit" });
			pTileMap_GroupOneMultiplierVideoClip = GetPhantomTileMap(new string[] { "GroupOneMultiplierVideoClip" });
			pTileMap_GroupTwoMultiplierVideoClip = GetPhantomTileMap(new string[] { "GroupTwoMultiplierVideoClip" });
			pTileMap_NormBonusVideoClip = GetPhantomTileMap(new string[] { "NormBonusVideoClip" });
			pTileMap_NormMultiplier = GetPhantomTileMap(new string[] { "NormMultiplier" });
			pTileMap_Wheel = GetPhantomTileMap(new string[] { "Wheel" });
			pTileMap_WheelHit = GetPhantomTileMap(new string[] { "WheelHit" });
			pTileMap_WheelMultiplier = GetPhantomTileMap(new string[] { "WheelMultiplier" });
			pTileMap_WoodyMultiplierVideoClip = GetPhantomTileMap(new string[] { "WoodyMultiplierVideoClip" });
			// The loaders come last and read the two text files declared in InitAssetConfigs; the
			// math loader is what the game's math model later uses for its reel, value and weight
			// tables.
			pCoords = GetCoordLoader("BettyBoopCoords");
			pMathLoader = GetMathLoader("BettyBoop96MathData");
		}
	}
}
