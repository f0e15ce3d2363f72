/*
 * Loads and holds the art, animation, font, particle, sound, maths and coordinate assets for the
 * Riches of Ra slot. The work happens in two passes. InitAssetConfigs registers every file under a
 * string key in one config for the "RichesOfRa.unity3d" bundle. InitializeAssets then fetches each
 * asset by the same key into the public fields, so a key changed in one pass must be changed in
 * the other. InitializeAssets also depends on InitAssetConfigs having run, because the inner
 * arrays of pParticles_WildMove are allocated only there.
 */
using System;
using UnityEngine;
using Game.Asset;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.RichesOfRa
{
	/// <summary>
	/// Asset map for Riches of Ra.
	/// </summary>
	public class RichesOfRaAssetMap : AssetMap
	{
		/// <summary>
		/// These single textures stay null until InitializeAssets looks each one up by sprite name.
		/// </summary>
		public PhantomTexture pTexture_PayglassPage1;
		public PhantomTexture pTexture_PayglassPage2;
		public PhantomTexture pTexture_PayglassPage3;
		public PhantomTexture pTexture_PayglassPage4;
		public PhantomTexture pTexture_PaychartNavigation_Dash;
		public PhantomTexture pTexture_PaychartLogo;
		public PhantomTexture pTexture_ChangeWarningPopup;
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_FSReelPlate;
		public PhantomTexture pTexture_CashTag;
		public PhantomTexture pTexture_CreditsTag;
		public PhantomTexture pTexture_Dash;
		public PhantomTexture pTexture_DashFS;
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_IntroScreen;
		public PhantomTexture pTexture_OutroScreen;

		/// <summary>
		/// Each navigation array has four slots. InitializeAssets fills only indices 0 to 2, with
		/// the Base, MO and OC sprites in that order, and leaves slot 3 unassigned.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigation_Previous = new PhantomTexture[4], pTexture_PaychartNavigation_ReturnToGame = new PhantomTexture[4], pTexture_PaychartNavigation_Next = new PhantomTexture[4];

		/// <summary>
		/// These two arrays follow the same Base, MO, OC order at indices 0 to 2, and slot 3 is
		/// left unassigned.
		/// </summary>
		public PhantomTexture[] pTextures_ChangeWarningChangeButtons = new PhantomTexture[4];
		public PhantomTexture[] pTextures_ChangeWarningDoNotChangeButtons = new PhantomTexture[4];

		/// <summary>
		/// These also use Base, MO, OC at indices 0 to 2. The FS variants use the sprites with the
		/// "_FG" suffix.
		/// </summary>
		public PhantomTexture[] pTexture_DashButton_Spin = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButton_Stop = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButton_SpinFS = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButton_StopFS = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButton_PaysHelp = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButton_CashOut = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButton_BetIncrease = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButton_BetDecrease = new PhantomTexture[4];

		/// <summary>
		/// Holds frame 14, the last frame of the silver-to-gold frame animation: index 0 for Ra and
		/// index 1 for Anubis.
		/// </summary>
		public PhantomTexture[] pTextures_GoldFrame = new PhantomTexture[2];

		/// <summary>
		/// Indexed by the same symbol slot as pAnimTilemap_Symbols. Only slots 15 to 18 and 22 to
		/// 25 are filled, which are the slots drawn from the special tile map frames for A, C, E, G
		/// and B, D, F, H.
		/// </summary>
		public PhantomTexture[] pTextures_EducationTextSymbols = new PhantomTexture[31]; // There is one at index zero but it is never used.
		/// <summary>
		/// Only slots 1 to 8 are filled, with A to H. These match frames 1 to 8 of
		/// pTilemap_StaticSymbols, where frame 1 is Sym_A.
		/// </summary>
		public PhantomTexture[] pTextures_SymbolsAddingToReel = new PhantomTexture[31]; // There is one at index zero but it is never used.
		public PhantomTexture[] pTextures_EducationThisSymbolIsWild = new PhantomTexture[2]; // 0 RA, 1 ANUBIS
		public PhantomTexture[] pTextures_EducationAllSymbolsAreWild = new PhantomTexture[2]; // 0 RAWILD, 1 ANUBISWILD
		public PhantomTexture[] pTextures_EducationStacksAddedToReels = new PhantomTexture[2]; // 0 RA 1 ANUBIS

		/// <summary>
		/// One map per frame stage. Indices 0 and 1 are both built from the stone-to-bronze frames,
		/// 2 is bronze-to-silver and 3 is silver-to-gold.
		/// </summary>
		public PhantomTileMap[] pTilemaps_FrameChangeAnimationRa = new PhantomTileMap[4];
		public PhantomTileMap[] pTilemaps_FrameChangeAnimationAnubis = new PhantomTileMap[4];

		/// <summary>
		/// Has 31 frames in the order of the standardSymbolsAndWild names in InitializeAssets.
		/// </summary>
		public PhantomTileMap pTilemap_StaticSymbols;
		/// <summary>
		/// Has 31 frames in the order of the specialSymbols names in InitializeAssets.
		/// </summary>
		public PhantomTileMap pTilemap_SpecialStaticSymbols;
		/// <summary>
		/// Holds four stills: the first frame of each of the three frame transitions, then frame 14
		/// of silver-to-gold.
		/// </summary>
		public PhantomTileMap pTilemap_SpecialReelFramesRa; // For the frame starting to go up in the education
		public PhantomTileMap pTilemap_SpecialReelFramesAnubis; // For the frame starting to go up in the education
		/// <summary>
		/// Built from 21 bonus animation frames, numbered 0 to 20.
		/// </summary>
		public PhantomTileMap pTilemap_BonusSymbol;
		/// <summary>
		/// Built from 17 large bonus animation frames, numbered 0 to 16.
		/// </summary>
		public PhantomTileMap pTilemap_BonusSymbolLarge;
		public PhantomTileMap[] pTilemaps_WildOverlay = new PhantomTileMap[2]; // 0 RA 1 ANUBIS
		public PhantomTileMap[] pTilemaps_GodSymbols = new PhantomTileMap[2]; // 0 RA 1 ANUBIS

		/// <summary>
		/// Has no array until InitializeAssets creates 31 entries, one per symbol slot. Slots 13,
		/// 14, 21 and 28 animate through their own tile maps. Every other slot shows one fixed
		/// frame.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Symbols; // The animation for Wild and Bonus is in this.
		/// <summary>
		/// Each entry plays frames 0 to 14 of the matching pTilemaps_FrameChangeAnimationRa map,
		/// without looping.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_FrameChangeAnimationRa = new AnimatingTileMap[4]; // For changing through education
		public AnimatingTileMap[] pAnimTilemaps_FrameChangeAnimationAnubis = new AnimatingTileMap[4]; // For changing through education

		/// <summary>
		/// All three overlay arrays are built from the same 12-frame map for each god. Move and Pay
		/// cover frames 0 to 11, and PayStatic holds frame 0.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_WildOverlayMove = new AnimatingTileMap[2];
		public AnimatingTileMap[] pAnimtilemaps_WildOverlayPay = new AnimatingTileMap[2]; // This one plays until it is finished, non-looping.
		public AnimatingTileMap[] pAnimTilemaps_WildOverlayPayStatic = new AnimatingTileMap[2];

		public PhantomFont pFont_WinMeter_Bonus;
		public PhantomFont pFont_WinMeter;
		public PhantomFont pFont_PaychartValues;
		public PhantomFont pFont_FreeSpinsRemaining;
		public PhantomFont pFont_FreeSpinsIntro;
		public PhantomFont pFont_TallyWon;

		public NewPhantomParticleSystem pParticle_Ambient;
		public NewPhantomParticleSystem pParticle_RaLanding;
		public NewPhantomParticleSystem pParticle_AnubisLanding;
		public NewPhantomParticleSystem pParticle_RaActivating;
		public NewPhantomParticleSystem pParticle_AnubisActivating;
		/// <summary>
		/// Outer arrays of five are made here. The inner arrays of five are created in
		/// InitializeAssets, giving one system per cell of a 5 by 5 grid keyed by the two indices.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_RaWildChanging = new NewPhantomParticleSystem[5][];
		public NewPhantomParticleSystem[][] pParticles_AnubisWildChanging = new NewPhantomParticleSystem[5][];
		public NewPhantomParticleSystem[] pParticles_Downgrade = new NewPhantomParticleSystem[2]; // for ra then for anubis
		public NewPhantomParticleSystem[] pParticles_WildStart = new NewPhantomParticleSystem[2];
		public NewPhantomParticleSystem[] pParticles_WildStartFS = new NewPhantomParticleSystem[2];
		/// <summary>
		/// The inner arrays of 16 are allocated in InitAssetConfigs, and their length also sets how
		/// many WildMove keys are registered. InitializeAssets reads that length again, so it fails
		/// if InitAssetConfigs has not run first.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_WildMove = new NewPhantomParticleSystem[2][];
		/// <summary>
		/// The length of 16 drives both the registration loop and the fetch loop, so resizing this
		/// array changes both passes together.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_WildEnd = new NewPhantomParticleSystem[16];

		/// <summary>
		/// These four compositions are loaded with the view size in InitAssetConfigs.
		/// </summary>
		public AnimatingAEComposition ae_IntroEnter;
		public AnimatingAEComposition ae_IntroExit;
		public AnimatingAEComposition ae_OutroEnter;
		public AnimatingAEComposition ae_OutroExit;

		public PhantomSample pSample_StoryboardMusic;
		public PhantomSample pSample_StoryboardAmbience;
		public PhantomSample pSample_Intro;
		public PhantomSample pSample_FreeSpinsMusic;
		public PhantomSample pSample_FreeSpinsCounter;
		public PhantomSample pSample_FreeSpinsStinger;
		public PhantomSample pSample_MicroPay;
		public PhantomSample pSample_SmallJackLoop;
		public PhantomSample pSample_SmallJackStinger;
		public PhantomSample pSample_LargeJackLoop;
		public PhantomSample pSample_LargeJackStinger;
		public PhantomSample pSample_ChangeSymbolsToWild;
		public PhantomSample pSample_FreeSpinsIntro;
		public PhantomSample pSample_FreeSpinsOutro;
		public PhantomSample pSample_BonusTriggered;
		public PhantomSample pSample_Ambience;
		public PhantomSample pSample_CounterLoopStinger;
		public PhantomSample pSample_Downgrade;
		public PhantomSample pSample_AddingSymbol;
		/// <summary>
		/// Filled from RORBonusTrig1 to RORBonusTrig5, so index i holds file number i + 1.
		/// </summary>
		public PhantomSample[] pSamples_BonusTrigs = new PhantomSample[5];
		/// <summary>
		/// Indices 0 to 3 are the Stone, Bronze, Silver and Gold trigger sounds. The Anubis array
		/// uses the same order.
		/// </summary>
		public PhantomSample[] pSamples_RaGodTrigs = new PhantomSample[4];
		public PhantomSample[] pSamples_AnubisGodTrigs = new PhantomSample[4];
		/// <summary>
		/// Indices 0 and 1 both hold RORReelUpgrade1. This lines up with frame-change indices 0 and
		/// 1 both being stone-to-bronze.
		/// </summary>
		public PhantomSample[] pSamples_FrameUpgrade = new PhantomSample[4];
		public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];
		public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
		/// <summary>
		/// The outer array of two is made here, and InitializeAssets fills the rest to 2 by 2 by 5.
		/// The middle index selects low (0) or high (1) fire files, and the inner index k selects
		/// file number k + 1.
		/// </summary>
		public PhantomSample[][][] pSamples_FireRumble = new PhantomSample[2][][];
		public PhantomSample[] pSamples_AddStacksOfSymbols = new PhantomSample[3];

		/// <summary>
		/// The two loaders read the 95 and 128 maths text assets. The coordinate loader reads
		/// ROR_1280_Coords.
		/// </summary>
		public MathLoader mathLoader_RichesOfRa95;
		public MathLoader mathLoader_RichesOfRa128;
		public CoordLoader coords_RichesOfRa;



		/// <summary>
		/// Passes the atlas straight to AssetMap. No assets are loaded here.
		/// </summary>
		public RichesOfRaAssetMap(Atlas atlas)
			: base(atlas) { }



		/// <summary>
		/// Registers every file the game needs under the key that InitializeAssets will use to
		/// fetch it. Where two strings are passed, the first is the lookup key and the second the
		/// source file name. This lets one source file back several keys.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs first so that any configs added by the base class stay ahead of this one in
			// assetConfigs.
			base.InitAssetConfigs();

			// Every file below goes into this one config. The config is added to assetConfigs only
			// at the end, after all files are registered.
			AssetConfig standardConfig = new AssetConfig("RichesOfRa.unity3d");
			// Text Hidden Atlases
			for (int n = 1; n <= 13; n++)
				standardConfig.AddFileToLoad(new JsonAssetData("ROR_Alpha_FINAL" + n));

			// Gameplay Atlases
			for (int n = 1; n <= 2; n++)
				standardConfig.AddFileToLoad(new JsonAssetData("ROR_Alpha_BKG_FINAL" + n));

			// Non-alpha background atlases
			for (int n = 1; n <= 6; n++)
				standardConfig.AddFileToLoad(new JsonAssetData("ROR_NonAlpha_FINAL" + n));

			// Fonts
			standardConfig.AddFileToLoad(new JsonAssetData("ROR_game_fonts"));

			// Particle Systems
			standardConfig.AddFileToLoad(new WrappedAssetData("Ambient_efx", typeof(NewPhantomParticleSystem)));
			standardConfig.AddFileToLoad(new WrappedAssetData("Anubis_landing_efx", typeof(NewPhantomParticleSystem)));
			standardConfig.AddFileToLoad(new WrappedAssetData("Ra_landing_efx", typeof(NewPhantomParticleSystem)));
			standardConfig.AddFileToLoad(new WrappedAssetData("Anubis_win_efx", typeof(NewPhantomParticleSystem)));
			standardConfig.AddFileToLoad(new WrappedAssetData("Ra_win_efx", typeof(NewPhantomParticleSystem)));
			// Both downgrade keys come from the same SPF_downgrade source. This gives one
			// fetchable system per god under different keys.
			standardConfig.AddFileToLoad(new WrappedAssetData("RaDowngrade", "SPF_downgrade", typeof(NewPhantomParticleSystem)));
			standardConfig.AddFileToLoad(new WrappedAssetData("AnubisDowngrade", "SPF_downgrade", typeof(NewPhantomParticleSystem)));

			// Registers 25 Ra keys and 25 Anubis keys, one per grid cell. The digits are appended
			// in order, so i = 2 and j = 3 gives "Ra_landing_WildonNormalReel_efx23", all from the
			// one source.
			for (int i = 0; i < 5; i++)
				for (int j = 0; j < 5; j++)
				{
					standardConfig.AddFileToLoad(new WrappedAssetData("Anubis_landing_WildonNormalReel_efx" + i + j, "Anubis_landing_WildonNormalReel_efx", typeof(NewPhantomParticleSystem)));
					standardConfig.AddFileToLoad(new WrappedAssetData("Ra_landing_WildonNormalReel_efx" + i + j, "Ra_landing_WildonNormalReel_efx", typeof(NewPhantomParticleSystem)));
				}

			// For each of the two indices, registers a WildStart key, a WildStartFS key and 16
			// WildMove keys. They come from the SRtoR_start and SRtoR_Wild sources.
			for (int i = 0; i < 2; i++)
			{
				standardConfig.AddFileToLoad(new WrappedAssetData("WildStart" + i, "SRtoR_start", typeof(NewPhantomParticleSystem))); // Start or Start FS
				standardConfig.AddFileToLoad(new WrappedAssetData("WildStartFS" + i, "SRtoR_start", typeof(NewPhantomParticleSystem))); // Start or Start FS
				// Creates the inner arrays here, during registration, so their length is known
				// now. InitializeAssets fills these same arrays later.
				pParticles_WildMove[i] = new NewPhantomParticleSystem[16];
				for (int j = 0; j < pParticles_WildMove[i].Length; j++)
					standardConfig.AddFileToLoad(new WrappedAssetData("WildMove" + i + j, "SRtoR_Wild", typeof(NewPhantomParticleSystem)));
			}

			// Registers WildEnd0 to WildEnd15, all from the SRtoR_end source.
			for (int i = 0; i < pParticles_WildEnd.Length; i++)
				standardConfig.AddFileToLoad(new WrappedAssetData("WildEnd" + i, "SRtoR_end", typeof(NewPhantomParticleSystem))); ;

			// The transition compositions are given the viewWidth and viewHeight values along with
			// their data file.
			standardConfig.AddFileToLoad(new WrappedAssetData("Trans_Intro_EnterData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			standardConfig.AddFileToLoad(new WrappedAssetData("Trans_Intro_ExitData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			standardConfig.AddFileToLoad(new WrappedAssetData("Trans_Outro_EnterData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			standardConfig.AddFileToLoad(new WrappedAssetData("Trans_Outro_ExitData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// Audio
			standardConfig.AddFileToLoad(new AssetData("RORBonusBangup", "RORBonusBangup", AssetType.Audio));
			// For these audio entries the key and the file name are the same string.
			standardConfig.AddFileToLoad(new AssetData("RORBonusBangupStinger", "RORBonusBangupStinger", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORBonusIntro", "RORBonusIntro", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORBonusLoop", "RORBonusLoop", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORBonusOutro", "RORBonusOutro", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORBonusTriggered", "RORBonusTriggered", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORChangeToWild", "RORChangeToWild", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodRaTriggerStone", "RORGodRaTriggerStone", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodRaTriggerBronze", "RORGodRaTriggerBronze", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodRaTriggerSilver", "RORGodRaTriggerSilver", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodRaTriggerGold", "RORGodRaTriggerGold", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodAnubisTriggerStone", "RORGodAnubisTriggerStone", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodAnubisTriggerBronze", "RORGodAnubisTriggerBronze", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodAnubisTriggerSilver", "RORGodAnubisTriggerSilver", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORGodAnubisTriggerGold", "RORGodAnubisTriggerGold", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORIntro", "RORIntro", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORLargeJackLoop", "RORLargeJackLoop", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORLargeJackStinger", "RORLargeJackStinger", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORMicroPay", "RORMicroPay", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORSmallJackLoop", "RORSmallJackLoop", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORSmallJackStinger", "RORSmallJackStinger", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORStoryboard", "RORStoryboard", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORStoryboardAmbient", "RORStoryboardAmbient", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORStoryboardAtmosphere", "RORStoryboardAtmosphere", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORStoryboardCounterLoopStinger", "RORStoryboardCounterLoopStinger", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORReelAddSymbol", "RORReelAddSymbol", AssetType.Audio));
			standardConfig.AddFileToLoad(new AssetData("RORReelDowngrade", "RORReelDowngrade", AssetType.Audio));
			// In each pass, the upgrade, small pay and counter loop files are keyed with i + 1.
			// The stacks entry is keyed with i.
			for (int i = 0; i < 3; i++)
			{
				standardConfig.AddFileToLoad(new AssetData("RORReelUpgrade" + (i + 1), "RORReelUpgrade" + (i + 1), AssetType.Audio)); // 3 up samples (1 plays twice) cycling not random.
				standardConfig.AddFileToLoad(new AssetData("RORSmallPay" + (i + 1), "RORSmallPay" + (i + 1), AssetType.Audio));
				standardConfig.AddFileToLoad(new AssetData("RORStoryboardCounterLoop" + (i + 1), "RORStoryboardCounterLoop" + (i + 1), AssetType.Audio));
				// All three keys, RORReelStacks0 to RORReelStacks2, come from the same
				// RORReelStacks file. InitializeAssets fetches them with the same unshifted i.
				standardConfig.AddFileToLoad(new AssetData("RORReelStacks" + i, "RORReelStacks", AssetType.Audio)); // 3 stacking types
			}
			for (int i = 0; i < 5; i++)
				standardConfig.AddFileToLoad(new AssetData("RORBonusTrig" + (i + 1), "RORBonusTrig" + (i + 1), AssetType.Audio));
			// Registers 20 fire keys. The key digits are i, then 0 for low or 1 for high, then j.
			// The file number is j + 1.
			for (int i = 0; i < 2; i++)
				for (int j = 0; j < 5; j++)
				{
					// String concatenation runs left to right, so the 0 is added as text rather
					// than summed. For example, i = 1 and j = 3 gives key "RORFire103" for file
					// "RORFireLow4".
					standardConfig.AddFileToLoad(new AssetData("RORFire" + i + 0 + j, "RORFireLow" + (j + 1), AssetType.Audio));
					standardConfig.AddFileToLoad(new AssetData("RORFire" + i + 1 + j, "RORFireHigh" + (j + 1), AssetType.Audio));
				}

			// Math Data
			standardConfig.AddFileToLoad(new AssetData("RichesOfRa95MathData", AssetType.Text));
			// The single-argument form is used for both maths files, and InitializeAssets fetches
			// them by these names.
			standardConfig.AddFileToLoad(new AssetData("RichesOfRa128MathData", AssetType.Text));

			// Coordinate Data
			standardConfig.AddFileToLoad(new AssetData("ROR_1280_Coords", AssetType.Text));
			// Adds the config only after every file has been added to it.
			base.assetConfigs.Add(standardConfig);
		}



		/// <summary>
		/// Fetches every asset registered in InitAssetConfigs by key and builds the tile maps and
		/// animations from frame names. It also fills the symbol-slot tables. It relies on
		/// pParticles_WildMove already holding its inner arrays.
		/// </summary>
		protected override void InitializeAssets()
		{
			#region Get Static Symbol Tilemaps
			// Frame numbers double as symbol slots. 0 is Wild, 1 to 12 are A to L, 13 to 28 are
			// sixteen repeated Sym_Bonus entries, and 29 and 30 are RaWild and AnubisWild. The
			// repeats keep RaWild and AnubisWild at frames 29 and 30, where pAnimTilemap_Symbols
			// reads them.
			string[] standardSymbolsAndWild = new string[]
			{"Sym_Wild", "Sym_A", "Sym_B", "Sym_C", "Sym_D", "Sym_E", "Sym_F", "Sym_G", "Sym_H", "Sym_I", "Sym_J", "Sym_K", "Sym_L",
				"Sym_Bonus", "Sym_Bonus","Sym_Bonus", "Sym_Bonus","Sym_Bonus", "Sym_Bonus","Sym_Bonus", "Sym_Bonus","Sym_Bonus",
				"Sym_Bonus", "Sym_Bonus","Sym_Bonus", "Sym_Bonus","Sym_Bonus", "Sym_Bonus","Sym_Bonus",
				"Sym_RaWild","Sym_AnubisWild"
			};

			// Also has 31 frames. pAnimTilemap_Symbols reads only 15 to 20 (A, C, E, G, Ra_Pooper,
			// blank) and 22 to 27 (B, D, F, H, Ra_Pooper, blank). Frames 0 to 14, 21, 28, 29 and
			// 30 are not referenced there.
			string[] specialSymbols = new string[]
			{"Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra",
				"Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_Ra", "Sym_Special_A",
				"Sym_Special_C", "Sym_Special_E", "Sym_Special_G", "Sym_Special_Ra_Pooper", "Sym_Special_blank", "Sym_Special_Anubis", "Sym_Special_B", "Sym_Special_D",
				"Sym_Special_F", "Sym_Special_H", "Sym_Special_Ra_Pooper", "Sym_Special_blank", "Sym_Special_Bonus", "Sym_Special_Ra", "Sym_Special_Ra"
			};

			pTilemap_StaticSymbols = GetPhantomTileMap(standardSymbolsAndWild);
			pTilemap_SpecialStaticSymbols = GetPhantomTileMap(specialSymbols);

			// Builds 21 names for frames 0 to 20.
			string[] symbolBonus = new string[21];
			for (int i = 0; i < symbolBonus.Length; i++)
			{
				// The two branches pad the number to five digits. i = 7 gives
				// "Sym_Bonus_animation00007", and i = 12 gives "Sym_Bonus_animation00012". The
				// same padding is used in the other frame-name loops below.
				if (i < 10) symbolBonus[i] = "Sym_Bonus_animation0000" + i;
				else symbolBonus[i] = "Sym_Bonus_animation000" + i;
			}
			pTilemap_BonusSymbol = GetPhantomTileMap(symbolBonus);

			// Builds 17 large bonus frame names, numbered 0 to 16, with the same five-digit
			// padding.
			string[] symbolBonusLarge = new string[17];
			for (int i = 0; i < symbolBonusLarge.Length; i++)
			{
				if (i < 10) symbolBonusLarge[i] = "Sym_Special_Bonus_animations_0000" + i;
				else symbolBonusLarge[i] = "Sym_Special_Bonus_animations_000" + i;
			}
			pTilemap_BonusSymbolLarge = GetPhantomTileMap(symbolBonusLarge);

			// Builds 16 activated-frame names for Ra in row 0 and Anubis in row 1. The loop uses
			// the length of row 0 for both rows.
			string[][] symbolGod = new string[2][];
			for (int i = 0; i < 2; i++) symbolGod[i] = new string[16];
			for (int i = 0; i < symbolGod[0].Length; i++)
			{
				if (i < 10) { symbolGod[0][i] = "Sym_Ra_activated_0000" + i; symbolGod[1][i] = "Sym_anubis_activated_0000" + i; }
				else { symbolGod[0][i] = "Sym_Ra_activated_000" + i; symbolGod[1][i] = "Sym_anubis_activated_000" + i; }
			}
			for (int i = 0; i < 2; i++) pTilemaps_GodSymbols[i] = GetPhantomTileMap(symbolGod[i]);

			// Static entries pass null as the second map and use frame index i. Animated entries
			// pass the same map twice and end at Length - 1.
			pAnimTilemap_Symbols = new AnimatingTileMap[31];
			for (int i = 0; i < 13; i++)
				pAnimTilemap_Symbols[i] = new AnimatingTileMap(pTilemap_StaticSymbols, null, i, 0, 0, 16f);
			// Slot 13 plays all 21 bonus frames, ending at index 20.
			pAnimTilemap_Symbols[13] = new AnimatingTileMap(pTilemap_BonusSymbol, pTilemap_BonusSymbol, 0, 0, symbolBonus.Length - 1, 16f, false, 0f, 0, 0);
			// Slot 14 plays the 16 Ra activated frames.
			pAnimTilemap_Symbols[14] = new AnimatingTileMap(pTilemaps_GodSymbols[0], pTilemaps_GodSymbols[0], 0, 0, symbolGod[0].Length - 1, 16f, false, 0f, 0, 0);
			// Slots 15 to 20 show special map frames 15 to 20, keeping slot and frame numbers
			// equal.
			for (int i = 0; i < 6; i++)
				pAnimTilemap_Symbols[i + 15] = new AnimatingTileMap(pTilemap_SpecialStaticSymbols, null, i + 15, 0, 0, 16f);
			// Slot 21 plays the 16 Anubis activated frames.
			pAnimTilemap_Symbols[21] = new AnimatingTileMap(pTilemaps_GodSymbols[1], pTilemaps_GodSymbols[1], 0, 0, symbolGod[1].Length - 1, 16f, false, 0f, 0, 0);
			// Slots 22 to 27 show special map frames 22 to 27.
			for (int i = 0; i < 6; i++)
				pAnimTilemap_Symbols[22 + i] = new AnimatingTileMap(pTilemap_SpecialStaticSymbols, null, 22 + i, 0, 0, 16f);
			// Slot 28 plays the 17 large bonus frames, ending at index 16.
			pAnimTilemap_Symbols[28] = new AnimatingTileMap(pTilemap_BonusSymbolLarge, pTilemap_BonusSymbolLarge, 0, 0, symbolBonusLarge.Length - 1, 16f, false, 0f, 0, 0);
			// Slots 29 and 30 show the RaWild and AnubisWild frames of the standard map.
			for (int i = 0; i < 2; i++)
				pAnimTilemap_Symbols[29 + i] = new AnimatingTileMap(pTilemap_StaticSymbols, null, 29 + i, 0, 0, 16f);

			string[][] frameChangeSSR = new string[4][];
			string[][] frameChangeSSRan = new string[4][];
			// Fills all 4 by 15 names with string.Empty first. The two loops below overwrite every
			// one of them, with indices 0 to 9 and then 10 to 14.
			for (int i = 0; i < 4; i++) { frameChangeSSR[i] = new string[15]; frameChangeSSRan[i] = new string[15]; for (int j = 0; j < 15; j++) { frameChangeSSR[i][j] = string.Empty; frameChangeSSRan[i][j] = string.Empty; } }
			for (int i = 0; i < 10; i++)
			{
				// Stages 0 and 1 both get the stone-to-bronze names, so their tile maps and
				// animations are the same.
				frameChangeSSR[0][i] = "SF_StonetoBronze_RA_0000" + i;
				frameChangeSSR[1][i] = "SF_StonetoBronze_RA_0000" + i;
				frameChangeSSR[2][i] = "SF_BronzetoSilver_RA_0000" + i;
				frameChangeSSR[3][i] = "SF_SilvertoGold_RA_0000" + i;
				frameChangeSSRan[0][i] = "SF_StonetoBronze_Anubis_0000" + i;
				frameChangeSSRan[1][i] = "SF_StonetoBronze_Anubis_0000" + i;
				frameChangeSSRan[2][i] = "SF_BronzetoSilver_Anubis_0000" + i;
				frameChangeSSRan[3][i] = "SF_SilvertoGold_Anubis_0000" + i;
			}
			// Indices 10 to 14 use the shorter "000" prefix so the frame number stays five digits,
			// as in "SF_SilvertoGold_RA_00014".
			for (int i = 10; i < 15; i++)
			{
				frameChangeSSR[0][i] = "SF_StonetoBronze_RA_000" + i;
				frameChangeSSR[1][i] = "SF_StonetoBronze_RA_000" + i;
				frameChangeSSR[2][i] = "SF_BronzetoSilver_RA_000" + i;
				frameChangeSSR[3][i] = "SF_SilvertoGold_RA_000" + i;
				frameChangeSSRan[0][i] = "SF_StonetoBronze_Anubis_000" + i;
				frameChangeSSRan[1][i] = "SF_StonetoBronze_Anubis_000" + i;
				frameChangeSSRan[2][i] = "SF_BronzetoSilver_Anubis_000" + i;
				frameChangeSSRan[3][i] = "SF_SilvertoGold_Anubis_000" + i;
			}

			for (int i = 0; i < 4; i++)
			{
				pTilemaps_FrameChangeAnimationRa[i] = GetPhantomTileMap(frameChangeSSR[i]);
				// Plays frames 0 to 14, all 15 names, once without looping.
				pAnimTilemaps_FrameChangeAnimationRa[i] = new AnimatingTileMap(pTilemaps_FrameChangeAnimationRa[i], 0, 14, isLooping: false);

				pTilemaps_FrameChangeAnimationAnubis[i] = GetPhantomTileMap(frameChangeSSRan[i]);
				pAnimTilemaps_FrameChangeAnimationAnubis[i] = new AnimatingTileMap(pTilemaps_FrameChangeAnimationAnubis[i], 0, 14, isLooping: false);
			}

			string[][] symbolWildOverlay = new string[2][];
			// Each god gets 12 overlay frames: row 0 for Ra and row 1 for Anubis.
			for (int i = 0; i < symbolWildOverlay.Length; i++) symbolWildOverlay[i] = new string[12];
			for (int i = 0; i < symbolWildOverlay[0].Length; i++)
			{
				if (i < 10) { symbolWildOverlay[0][i] = "SRtoR_Wild_overlay_0000" + i; symbolWildOverlay[1][i] = "SRtoR_Wild_overlay_anubis_0000" + i; }
				else { symbolWildOverlay[0][i] = "SRtoR_Wild_overlay_000" + i; symbolWildOverlay[1][i] = "SRtoR_Wild_overlay_anubis_000" + i; }
			}
			for (int i = 0; i < 2; i++)
			{
				pTilemaps_WildOverlay[i] = GetPhantomTileMap(symbolWildOverlay[i]);
				// The Move form is given only the frame range and 16f. The Pay form below adds the
				// same trailing arguments used by the other non-looping animations.
				pAnimTilemaps_WildOverlayMove[i] = new AnimatingTileMap(pTilemaps_WildOverlay[i], 0, symbolWildOverlay[i].Length - 1, 16f);
				pAnimtilemaps_WildOverlayPay[i] = new AnimatingTileMap(pTilemaps_WildOverlay[i], 0, symbolWildOverlay[i].Length - 1, 16f, false, 0f, 0, 0);
				// Starts and ends at frame 0 and loops, so it keeps showing the first overlay
				// frame.
				pAnimTilemaps_WildOverlayPayStatic[i] = new AnimatingTileMap(pTilemaps_WildOverlay[i], 0, 0, isLooping: true);
			}
			#endregion



			#region Get Textures
			// Reel plates, intro and outro screens and the payglass pages are fetched with an
			// extra 1024 by 1024 size. Other textures are fetched by name only.
			pTexture_BaseReelPlate = GetPhantomTextureFromJSON("BaseGame_BKG", 1024, 1024);
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("FreeGame_BKG", 1024, 1024);

			pTexture_IntroScreen = GetPhantomTextureFromJSON("IntroOutro_BKG", 1024, 1024);
			pTexture_OutroScreen = GetPhantomTextureFromJSON("OUTRO", 1024, 1024);

			pTexture_PayglassPage1 = GetPhantomTextureFromJSON("Payglass1_BKG", 1024, 1024);
			pTexture_PayglassPage2 = GetPhantomTextureFromJSON("Payglass2_BKG", 1024, 1024);
			pTexture_PayglassPage3 = GetPhantomTextureFromJSON("Payglass3_BKG", 1024, 1024);
			pTexture_PayglassPage4 = GetPhantomTextureFromJSON("Payglass4_BKG", 1024, 1024);
			pTexture_PaychartNavigation_Dash = GetPhantomTextureFromJSON("HelpScreen_Dash");
			pTexture_PaychartLogo = GetPhantomTextureFromJSON("Payglass1_Logo");
			pTexture_ChangeWarningPopup = GetPhantomTextureFromJSON("ChangeWarning_Pop");

			// Index 0 is Base, 1 is MO and 2 is OC. The same order is used for every button array
			// below.
			pTextures_ChangeWarningChangeButtons[0] = GetPhantomTextureFromJSON("Button_Change_Base");
			pTextures_ChangeWarningChangeButtons[1] = GetPhantomTextureFromJSON("Button_Change_MO");
			pTextures_ChangeWarningChangeButtons[2] = GetPhantomTextureFromJSON("Button_Change_OC");

			pTextures_ChangeWarningDoNotChangeButtons[0] = GetPhantomTextureFromJSON("Button_DoNotChange_Base");
			pTextures_ChangeWarningDoNotChangeButtons[1] = GetPhantomTextureFromJSON("Button_DoNotChange_MO");
			pTextures_ChangeWarningDoNotChangeButtons[2] = GetPhantomTextureFromJSON("Button_DoNotChange_OC");

			pTexture_PaychartNavigation_Previous[0] = GetPhantomTextureFromJSON("Button_Payglass_Back_Base");
			pTexture_PaychartNavigation_Previous[1] = GetPhantomTextureFromJSON("Button_Payglass_Back_MO");
			pTexture_PaychartNavigation_Previous[2] = GetPhantomTextureFromJSON("Button_Payglass_Back_OC");

			pTexture_PaychartNavigation_ReturnToGame[0] = GetPhantomTextureFromJSON("Button_Payglass_ReturnToGame_Base");
			pTexture_PaychartNavigation_ReturnToGame[1] = GetPhantomTextureFromJSON("Button_Payglass_ReturnToGame_MO");
			pTexture_PaychartNavigation_ReturnToGame[2] = GetPhantomTextureFromJSON("Button_Payglass_ReturnToGame_OC");

			pTexture_PaychartNavigation_Next[0] = GetPhantomTextureFromJSON("Button_Payglass_Next_Base");
			pTexture_PaychartNavigation_Next[1] = GetPhantomTextureFromJSON("Button_Payglass_Next_MO");
			pTexture_PaychartNavigation_Next[2] = GetPhantomTextureFromJSON("Button_Payglass_Next_OC");

			pTexture_DashButton_Spin[0] = GetPhantomTextureFromJSON("Button_Spin_Base");
			pTexture_DashButton_Spin[1] = GetPhantomTextureFromJSON("Button_Spin_MO");
			pTexture_DashButton_Spin[2] = GetPhantomTextureFromJSON("Button_Spin_OC");

			pTexture_DashButton_Stop[0] = GetPhantomTextureFromJSON("Button_Stop_Base");
			pTexture_DashButton_Stop[1] = GetPhantomTextureFromJSON("Button_Stop_MO");
			pTexture_DashButton_Stop[2] = GetPhantomTextureFromJSON("Button_Stop_OC");

			pTexture_DashButton_SpinFS[0] = GetPhantomTextureFromJSON("Button_Spin_Base_FG");
			pTexture_DashButton_SpinFS[1] = GetPhantomTextureFromJSON("Button_Spin_MO_FG");
			pTexture_DashButton_SpinFS[2] = GetPhantomTextureFromJSON("Button_Spin_OC_FG");

			pTexture_DashButton_StopFS[0] = GetPhantomTextureFromJSON("Button_Stop_Base_FG");
			pTexture_DashButton_StopFS[1] = GetPhantomTextureFromJSON("Button_Stop_MO_FG");
			pTexture_DashButton_StopFS[2] = GetPhantomTextureFromJSON("Button_Stop_OC_FG");

			pTexture_DashButton_PaysHelp[0] = GetPhantomTextureFromJSON("Button_PaysHelp_Base");
			pTexture_DashButton_PaysHelp[1] = GetPhantomTextureFromJSON("Button_PaysHelp_MO");
			pTexture_DashButton_PaysHelp[2] = GetPhantomTextureFromJSON("Button_PaysHelp_OC");

			pTexture_DashButton_CashOut[0] = GetPhantomTextureFromJSON("Button_CashOut_Base");
			pTexture_DashButton_CashOut[1] = GetPhantomTextureFromJSON("Button_CashOut_MO");
			pTexture_DashButton_CashOut[2] = GetPhantomTextureFromJSON("Button_CashOut_OC");

			pTexture_DashButton_BetIncrease[0] = GetPhantomTextureFromJSON("Button_Plus_Base");
			pTexture_DashButton_BetIncrease[1] = GetPhantomTextureFromJSON("Button_Plus_MO");
			pTexture_DashButton_BetIncrease[2] = GetPhantomTextureFromJSON("Button_Plus_OC");

			pTexture_DashButton_BetDecrease[0] = GetPhantomTextureFromJSON("Button_Minus_Base");
			pTexture_DashButton_BetDecrease[1] = GetPhantomTextureFromJSON("Button_Minus_MO");
			pTexture_DashButton_BetDecrease[2] = GetPhantomTextureFromJSON("Button_Minus_OC");

			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");

			// Reuses the last silver-to-gold frame names as single textures.
			pTextures_GoldFrame[0] = GetPhantomTextureFromJSON("SF_SilvertoGold_RA_00014");
			pTextures_GoldFrame[1] = GetPhantomTextureFromJSON("SF_SilvertoGold_Anubis_00014");

			pTexture_CashTag = GetPhantomTextureFromJSON("MeterLabel_Cash");
			pTexture_CreditsTag = GetPhantomTextureFromJSON("MeterLabel_Credits");
			pTexture_Dash = GetPhantomTextureFromJSON("BaseGame_Dash");
			pTexture_DashFS = GetPhantomTextureFromJSON("FreeGame_Dash");

			// Education symbol things
			pTextures_EducationTextSymbols[15] = GetPhantomTextureFromJSON("Sym_A_ED_text");
			// Stored at the special symbol slots that show the same letter: A at 15, C at 16, E at
			// 17, G at 18, B at 22, D at 23, F at 24, H at 25.
			pTextures_EducationTextSymbols[22] = GetPhantomTextureFromJSON("Sym_B_ED_text");
			pTextures_EducationTextSymbols[16] = GetPhantomTextureFromJSON("Sym_C_ED_text");
			pTextures_EducationTextSymbols[23] = GetPhantomTextureFromJSON("Sym_D_ED_text");
			pTextures_EducationTextSymbols[17] = GetPhantomTextureFromJSON("Sym_E_ED_text");
			pTextures_EducationTextSymbols[24] = GetPhantomTextureFromJSON("Sym_F_ED_text");
			pTextures_EducationTextSymbols[18] = GetPhantomTextureFromJSON("Sym_G_ED_text");
			pTextures_EducationTextSymbols[25] = GetPhantomTextureFromJSON("Sym_H_ED_text");

			// Index 0 is Ra and index 1 is Anubis here and in the two education arrays that
			// follow.
			pTextures_EducationThisSymbolIsWild[0] = GetPhantomTextureFromJSON("EducationText_Ra");
			pTextures_EducationThisSymbolIsWild[1] = GetPhantomTextureFromJSON("EducationText_Anubis");

			pTextures_EducationAllSymbolsAreWild[0] = GetPhantomTextureFromJSON("EducationText_RaWild");
			pTextures_EducationAllSymbolsAreWild[1] = GetPhantomTextureFromJSON("EducationText_AnubisWild");

			pTextures_EducationStacksAddedToReels[0] = GetPhantomTextureFromJSON("EducationText_Ra_Stacks");
			pTextures_EducationStacksAddedToReels[1] = GetPhantomTextureFromJSON("EducationText_Anubis_Stacks");

			// Stored at the standard symbol slots 1 to 8, where frame 1 is Sym_A, so a symbol's
			// slot selects its add-to-reel texture.
			pTextures_SymbolsAddingToReel[1] = GetPhantomTextureFromJSON("Sym_A_Addtoreel");
			pTextures_SymbolsAddingToReel[2] = GetPhantomTextureFromJSON("Sym_B_Addtoreel");
			pTextures_SymbolsAddingToReel[3] = GetPhantomTextureFromJSON("Sym_C_Addtoreel");
			pTextures_SymbolsAddingToReel[4] = GetPhantomTextureFromJSON("Sym_D_Addtoreel");
			pTextures_SymbolsAddingToReel[5] = GetPhantomTextureFromJSON("Sym_E_Addtoreel");
			pTextures_SymbolsAddingToReel[6] = GetPhantomTextureFromJSON("Sym_F_Addtoreel");
			pTextures_SymbolsAddingToReel[7] = GetPhantomTextureFromJSON("Sym_G_Addtoreel");
			pTextures_SymbolsAddingToReel[8] = GetPhantomTextureFromJSON("Sym_H_Addtoreel");
			#endregion

			#region Frames Changing
			// Four stills: the opening frame of each transition, then frame 14, the last of
			// silver-to-gold. Ra and Anubis are built the same way.
			string[] frameSSRa = new string[]{"SF_StonetoBronze_RA_00000",
			"SF_BronzetoSilver_RA_00000",
			"SF_SilvertoGold_RA_00000",
			"SF_SilvertoGold_RA_00014"
			};
			pTilemap_SpecialReelFramesRa = GetPhantomTileMap(frameSSRa);

			string[] frameSSAnubis = new string[]{"SF_StonetoBronze_Anubis_00000",
			"SF_BronzetoSilver_Anubis_00000",
			"SF_SilvertoGold_Anubis_00000",
			"SF_SilvertoGold_Anubis_00014"
			};
			pTilemap_SpecialReelFramesAnubis = GetPhantomTileMap(frameSSAnubis);
			#endregion

			#region Get Fonts
			// All six fonts come from the ROR_game_fonts data, each picked out by its own folder
			// prefix ending in a slash.
			pFont_WinMeter_Bonus = GetPhantomFont("ROR_game_fonts", "BonusWin_Meter_font/");
			pFont_WinMeter = GetPhantomFont("ROR_game_fonts", "Win_Meter_font/");
			pFont_PaychartValues = GetPhantomFont("ROR_game_fonts", "PayGlass_font/");
			pFont_FreeSpinsRemaining = GetPhantomFont("ROR_game_fonts", "FreeSpins_Font/");
			pFont_FreeSpinsIntro = GetPhantomFont("ROR_game_fonts", "80X104_IntroSpinsFont/");
			pFont_TallyWon = GetPhantomFont("ROR_game_fonts", "84X112_OutroAwardFont/");
			#endregion

			#region Grab Maths and/or Coords
			// The keys match the text files registered at the end of InitAssetConfigs.
			mathLoader_RichesOfRa95 = GetMathLoader("RichesOfRa95MathData");
			mathLoader_RichesOfRa128 = GetMathLoader("RichesOfRa128MathData");
			coords_RichesOfRa = GetCoordLoader("ROR_1280_Coords");
			#endregion

			#region Get Particle Systems
			// Each key matches one registered in InitAssetConfigs. A key missing there would have
			// nothing to fetch here.
			pParticle_Ambient = GetNewParticleSystem("Ambient_efx");
			pParticle_AnubisLanding = GetNewParticleSystem("Anubis_landing_efx");
			pParticle_RaLanding = GetNewParticleSystem("Ra_landing_efx");
			pParticle_AnubisActivating = GetNewParticleSystem("Anubis_win_efx");
			pParticle_RaActivating = GetNewParticleSystem("Ra_win_efx");
			// Index 0 is Ra and index 1 is Anubis. Both were registered from the same downgrade
			// source.
			pParticles_Downgrade[0] = GetNewParticleSystem("RaDowngrade");
			pParticles_Downgrade[1] = GetNewParticleSystem("AnubisDowngrade");

			// Allocates the inner arrays of five and fills all 25 cells per god, using the same
			// two-digit keys as registration.
			for (int i = 0; i < 5; i++)
			{
				pParticles_AnubisWildChanging[i] = new NewPhantomParticleSystem[5];
				pParticles_RaWildChanging[i] = new NewPhantomParticleSystem[5];
				for (int j = 0; j < 5; j++)
				{
					pParticles_AnubisWildChanging[i][j] = GetNewParticleSystem("Anubis_landing_WildonNormalReel_efx" + i + j);
					pParticles_RaWildChanging[i][j] = GetNewParticleSystem("Ra_landing_WildonNormalReel_efx" + i + j);
				}
			}

			// Fills the start and move systems for both indices. It reuses the inner WildMove
			// arrays that InitAssetConfigs allocated, and their length of 16.
			for (int i = 0; i < 2; i++)
			{
				pParticles_WildStart[i] = GetNewParticleSystem("WildStart" + i); // Start or Start FS
				pParticles_WildStartFS[i] = GetNewParticleSystem("WildStartFS" + i); // Start or Start FS
				for (int j = 0; j < pParticles_WildMove[i].Length; j++)
					pParticles_WildMove[i][j] = GetNewParticleSystem("WildMove" + i + j); // both
			}

			// Fetches WildEnd0 to WildEnd15. The loop is bounded by the same array length as
			// registration.
			for (int i = 0; i < pParticles_WildEnd.Length; i++)
				pParticles_WildEnd[i] = GetNewParticleSystem("WildEnd" + i);
			#endregion



			#region Get Animations / Compositions
			// These four compositions were registered with the view size.
			ae_IntroEnter = GetAeComposition("Trans_Intro_EnterData");
			ae_IntroExit = GetAeComposition("Trans_Intro_ExitData");
			ae_OutroEnter = GetAeComposition("Trans_Outro_EnterData");
			ae_OutroExit = GetAeComposition("Trans_Outro_ExitData");	
			#endregion



			#region Get Phantom Samples
			// Sounds (Singular)
			pSample_StoryboardMusic = GetPhantomSample("RORStoryboard");
			// Singular sounds are fetched by their registration keys, which for audio are also
			// their file names.
			pSample_StoryboardAmbience = GetPhantomSample("RORStoryboardAmbient");
			pSample_Intro = GetPhantomSample("RORIntro");
			pSample_FreeSpinsMusic = GetPhantomSample("RORBonusLoop");
			pSample_FreeSpinsCounter = GetPhantomSample("RORBonusBangup");
			pSample_FreeSpinsStinger = GetPhantomSample("RORBonusBangupStinger");
			pSample_MicroPay = GetPhantomSample("RORMicroPay");
			pSample_SmallJackLoop = GetPhantomSample("RORSmallJackLoop");
			pSample_SmallJackStinger = GetPhantomSample("RORSmallJackStinger");
			pSample_LargeJackLoop = GetPhantomSample("RORLargeJackLoop");
			pSample_LargeJackStinger = GetPhantomSample("RORLargeJackStinger");
			pSample_ChangeSymbolsToWild = GetPhantomSample("RORChangeToWild");
			pSample_FreeSpinsIntro = GetPhantomSample("RORBonusIntro");
			pSample_FreeSpinsOutro = GetPhantomSample("RORBonusOutro");
			pSample_BonusTriggered = GetPhantomSample("RORBonusTriggered");
			pSample_Ambience = GetPhantomSample("RORStoryboardAtmosphere");
			pSample_CounterLoopStinger = GetPhantomSample("RORStoryboardCounterLoopStinger");
			// Indices 0 to 3 run Stone, Bronze, Silver, Gold, the same order as the frame stages.
			pSamples_RaGodTrigs[0] = GetPhantomSample("RORGodRaTriggerStone");
			pSamples_RaGodTrigs[1] = GetPhantomSample("RORGodRaTriggerBronze");
			pSamples_RaGodTrigs[2] = GetPhantomSample("RORGodRaTriggerSilver");
			pSamples_RaGodTrigs[3] = GetPhantomSample("RORGodRaTriggerGold");
			pSamples_AnubisGodTrigs[0] = GetPhantomSample("RORGodAnubisTriggerStone");
			pSamples_AnubisGodTrigs[1] = GetPhantomSample("RORGodAnubisTriggerBronze");
			pSamples_AnubisGodTrigs[2] = GetPhantomSample("RORGodAnubisTriggerSilver");
			pSamples_AnubisGodTrigs[3] = GetPhantomSample("RORGodAnubisTriggerGold");
			// Indices 0 and 1 both get RORReelUpgrade1, so the four upgrade stages use only three
			// files.
			pSamples_FrameUpgrade[0] = GetPhantomSample("RORReelUpgrade1");
			pSamples_FrameUpgrade[1] = GetPhantomSample("RORReelUpgrade1");
			pSamples_FrameUpgrade[2] = GetPhantomSample("RORReelUpgrade2");
			pSamples_FrameUpgrade[3] = GetPhantomSample("RORReelUpgrade3");
			pSample_Downgrade = GetPhantomSample("RORReelDowngrade");
			pSample_AddingSymbol = GetPhantomSample("RORReelAddSymbol");

			// Sound Collections
			for (int i = 0; i < 2; i++)
			{
				// Builds the 2 by 2 by 5 layout. Key "RORFire" + i + j + k matches registration,
				// where j = 0 was low and j = 1 was high. For example, [1][0][3] is key
				// "RORFire103", which is RORFireLow4.
				pSamples_FireRumble[i] = new PhantomSample[2][];
				for (int j = 0; j < 2; j++)
				{
					pSamples_FireRumble[i][j] = new PhantomSample[5];
					for (int k = 0; k < 5; k++)
					{
						pSamples_FireRumble[i][j][k] = GetPhantomSample("RORFire" + i + j + k);
					}
				}
			}

			// Index i holds RORBonusTrig(i + 1), for files 1 to 5.
			for (int i = 0; i < 5; i++)
				pSamples_BonusTrigs[i] = GetPhantomSample("RORBonusTrig" + (i + 1));

			for (int i = 0; i < 3; i++)
			{
				pSamples_SmallPays[i] = GetPhantomSample("RORSmallPay" + (i + 1));
				pSamples_CounterLoops[i] = GetPhantomSample("RORStoryboardCounterLoop" + (i + 1));
				// Uses the unshifted keys RORReelStacks0 to RORReelStacks2, which all come from
				// the same file.
				pSamples_AddStacksOfSymbols[i] = GetPhantomSample("RORReelStacks" + i);
			}
			#endregion
		}
	}
}
