/*
 * Tells the shared asset pipeline which files to pull from one Unity asset bundle for this slot
 * game, then turns the loaded data into the public textures, fonts, samples, tile-map animations
 * and loaders that game code reads directly. The base AssetMap drives two phases through
 * overrides. InitAssetConfigs registers the files on a single AssetConfig, and InitializeAssets
 * later fetches them back by name into fields. Lookups in the second phase must match the names
 * registered in the first, such as the SND_ sound keys, the Fonts entry and the math and
 * coordinate text assets. The symbol table is built in two passes, and the wild pass overwrites
 * slots that the base pass created.
 */
using RENNOTIA.Foundation.Slot.Core;
using RENNOTIA.Foundation.Slot.Hydra.Core;


namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	// This class defines how each asset should be named and loaded. It exposes its members as public so that anything can access them.
	
	public class KissHydraAssetMap : AssetMap
	{
		/// <summary>
		/// Frame count of both wild strips. SetupAnimatedTileMaps and loadWildSymbolAnimations both
		/// use it, so the last wild frame index is 43.
		/// </summary>
		public const int WILD_ANIM_TOTAL_FRAMES = 44;
		/// <summary>
		/// A frame index inside the 44-frame wild strip, which runs from 0 to 43.
		/// </summary>
		public const int WILD_ANIM_LOOP_FRAME = 20;		
	
		/// <summary>
		/// Sizes the help page array and bounds its fill loop, giving HelpScreen_01 through
		/// HelpScreen_07.
		/// </summary>
		public const int HELP_PAGE_COUNT = 7;
		
		/// <summary>
		/// Speed passed for the 120-frame Video strip; every other strip in SetupAnimatedTileMaps
		/// gets 16f.
		/// </summary>
		public const float VIDEO_FRAMERATE = 12f;
		
		private const float _FLOAT0 = 0f;
		private const float _STANDARD_FRAMERATE = 16f;
		
		//Images
		public PhantomTexture 							pTexture_Reelplate;
		public PhantomTexture 							pTexture_ReelplateFS;

		/// <summary>
		/// Big, Super and Mega win art, each kept as separate plate and text textures, with an
		/// extra beam for Big.
		/// </summary>
		public PhantomTexture 							pTexture_WinBigBeam;
		public PhantomTexture 							pTexture_WinBigPlate;
		public PhantomTexture 							pTexture_WinBigText;

		public PhantomTexture 							pTexture_WinSuperPlate;
		public PhantomTexture 							pTexture_WinSuperText;
		public PhantomTexture 							pTexture_WinMegaPlate;
		public PhantomTexture 							pTexture_WinMegaText;
			
		public PhantomTexture 							pTexture_MainReelframe;
		public PhantomTexture 							pTexture_ColossalReelframe;
		public PhantomTexture 							pTexture_DropDownPanel;
		public PhantomTexture 							pTexture_FreeSpinsAwarded;
		
		public PhantomTexture 							pTexture_Dash;
		public PhantomTexture 							pTexture_FSDash;		
		
		/// <summary>
		/// Each button array holds four textures, filled by index in SetupTextures.
		/// </summary>
		public PhantomTexture[] 						pTextures_HelpButton;
		public PhantomTexture[] 						pTextures_SpinButton;		
		public PhantomTexture[] 						pTextures_StopButton;		
		
		public PhantomTexture 							pTexture_RetriggerText;
		public PhantomTexture 							pTexture_TallyText;		
		
		/// <summary>
		/// Sized by HELP_PAGE_COUNT; page i+1 is stored at index i.
		/// </summary>
		public PhantomTexture[] 						pTexture_HelpPages;		
		/// <summary>
		/// Ten logo frames, Logos_01 to Logos_10, at indices 0 to 9.
		/// </summary>
		public PhantomTexture[] 						pTextures_Logo;		
		
		public PhantomTexture 							pTexture_TransOut;				
		
		//Animations		
		public AnimatingTileMap 						pAnims_BigWinFire;
		public AnimatingTileMap 						pAnims_ColossalBonusHit;
		public AnimatingTileMap 						pAnims_Fireworks;
		public AnimatingTileMap 						pAnims_FullWildColossal;
		public AnimatingTileMap 						pAnims_FullWildMain;
		public AnimatingTileMap 						pAnims_MainBonusHit;
		public AnimatingTileMap 						pAnims_MainBonusTrigger;
		public AnimatingTileMap							pAnims_ColossalBonusTrigger;
		public AnimatingTileMap 						pAnims_TopFlames;
		public AnimatingTileMap 						pAnims_Speakers;
		public AnimatingTileMap 						pAnims_MainWild;
		public AnimatingTileMap 						pAnims_ColossalWild;
		public AnimatingTileMap 						pAnims_Video;
		/// <summary>
		/// Built directly in SetupAnimatedTileMaps rather than through getAnimatingTileMap, with
		/// the same 40-name map passed as both of its tile maps.
		/// </summary>
		public AnimatingTileMap 						pAnim_FireballTransition;		

		/// <summary>
		/// Holds 58 entries: 0 to 22 come from the main symbol sheet and 23 to 57 from the colossal
		/// sheet. Entries 0 and 23 are replaced by animated wild versions.
		/// </summary>
		public AnimatingTileMap[] 						pAnims_BaseSymbols;
		
		//Fonts
		public PhantomFont 								pFont_BigWin;
		public PhantomFont 								pFont_Dropdown;
		public PhantomFont 								pFont_FSDash;
		public PhantomFont 								pFont_Message;
		public PhantomFont 								pFont_Meter;
		
		//Sounds
		public PhantomSample							pSample_BIG_WIN_2;
		public PhantomSample 							pSample_BIG_WIN_2_STINGER;		
		public PhantomSample 							pSample_Copy_of_guitar_winlines_loop;		
		public PhantomSample 							pSample_Copy_of_guitar_winlines5;		
		public PhantomSample 							pSample_FIREWORKS_LOOP3;
		public PhantomSample 							pSample_GENE_BACKGROUND_FIRE;
		public PhantomSample 							pSample_GENE_BREATH;
		public PhantomSample 							pSample_GENE_EXPLODE;
		public PhantomSample 							pSample_GENE_FIRE_WIPE;		
		public PhantomSample 							pSample_MEGA_BIG_WIN3;	
		public PhantomSample 							pSample_MEGA_BIG_WIN3_STINGER;		
		public PhantomSample 							pSample_REELSTOP_GRP_REELS;			
		public PhantomSample 							pSample_SUPER_BIG_WIN4;
		public PhantomSample							pSample_SUPER_BIG_WIN4_STINGER;
		public PhantomSample							pSample_en_US_YEAH_BABY_TRIGGER;
		public PhantomSample 							pSample_KISS_COLOSSAL_TRIG3_2;
		
		public PhantomSample 							pSample_BonusAnticipation;
		public PhantomSample 							pSample_BonusTriggered;
		public PhantomSample 							pSample_BonusTriggeredCrowd;
		public PhantomSample 							pSample_BonusTransitionIn;
		public PhantomSample 							pSample_BonusTrigOverlay;
		
		public PhantomSample 							pSample_BonusRetrigger;
		
		public PhantomSample 							pSample_DETROIT_BANGUP;
		public PhantomSample							pSample_DETROIT_LOOPED;
		public PhantomSample							pSample_DETROIT_OUT;
		public PhantomSample 							pSample_DETROIT_WINLINES;
		
		public PhantomSample 							pSample_RR_LOOPED;
		public PhantomSample							pSample_RR_OUT;
		public PhantomSample							pSample_RR_BANGUP_EQ3;
		public PhantomSample							pSample_RR_WINLINES;
		
		public PhantomSample							pSample_K_INTRO_SLOT;
				
		/// <summary>
		/// Each array is filled in index order from names numbered from 1, so element i holds the
		/// sample numbered i+1.
		/// </summary>
		public PhantomSample[] 							pSamples_Bangups;		
		public PhantomSample[] 							pSamples_Stingers;		
		public PhantomSample[] 							pSamples_KissReelSpins;		
		public PhantomSample[] 							pSamples_BonusTrigs;		
		/// <summary>
		/// Ten voice samples, in the order they are listed in SetupSounds.
		/// </summary>
		public PhantomSample[] 							pSamples_TransOutQuips;		
		
		//Loaders
		public MathLoader 								mathLoader_Kiss;
		/// <summary>
		/// Both loaders read text assets that InitAssetConfigs registers; see SetupLoaders.
		/// </summary>
		public CoordLoader 								coordloader_Kiss;
		

		
		/*
	 	* Constructor
	 	* Passes the atlas on to the base asset map as its loader.
	 	 */
		public KissHydraAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		/*
	 	* Defines how the assets map will be loaded.
		* Overrides InitAssetConfigs from AssetMap. This function adds the asset bundle and every file to load from it for this slot game.
	 	 */
		protected override void InitAssetConfigs()
		{
			// Runs the base setup first, so any configs it adds come before this bundle's config
			// in assetConfigs.
			base.InitAssetConfigs();
			
			//Setup asset bundle files
			AssetConfig assetConfigFromBundle = new AssetConfig( "KissHydra.unity3d" );
			
			// Registers the JSON sheets under four prefixes with counts of 16, 10, 20 and 2.
			// Texture and tile-map lookups in the setup methods below resolve against what this
			// bundle loads.
			AssetMapHelper.AddJsonFilesToAssetConfig( assetConfigFromBundle, "Alpha", 16 );			
			AssetMapHelper.AddJsonFilesToAssetConfig( assetConfigFromBundle, "NonAlpha", 10 );
			AssetMapHelper.AddJsonFilesToAssetConfig( assetConfigFromBundle, "Video", 20 );
			AssetMapHelper.AddJsonFilesToAssetConfig( assetConfigFromBundle, "Transition", 2 );
			
			// The Fonts entry is the first argument of every GetPhantomFont call in SetupFonts.
			assetConfigFromBundle.AddFileToLoad( new JsonAssetData( "Fonts" ) );
			
			// Plain-text assets. Their names must equal the strings passed to GetMathLoader and
			// GetCoordLoader in SetupLoaders.
			assetConfigFromBundle.AddFileToLoad( new AssetData( "KissHydra96MathData", AssetType.Text ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "KissHydraCoords", AssetType.Text ) );
			AddSoundsToConfig( assetConfigFromBundle );

			// The config is added to the list only after every file has been registered on it.
			assetConfigs.Add( assetConfigFromBundle );
		}
		
		/*
	 	* Defines audio asset load configs
	 	 */
		private void AddSoundsToConfig( AssetConfig assetConfigFromBundle )
		{
			// The SND_ string on each line is the key that SetupSounds passes to GetPhantomSample,
			// so renaming a key here means renaming it there too. The numbered families must keep
			// their full runs, because SetupSounds builds those names in loops.
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_ANTICIPATION_CROWD_AND_SLIDE2", "ANTICIPATION_CROWD_AND_SLIDE2", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_BIG_WIN_2", "BIG_WIN_2", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_BIG_WIN_2_STINGER", "BIG_WIN_2_STINGER", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_BONUS_TRIGGERED_CROWD", "BONUS_TRIGGERED_CROWD", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Copy_of_guitar_winlines_loop", "Copy of guitar_winlines_loop", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Copy_of_guitar_winlines5", "Copy of guitar_winlines5", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_DETROIT_BANGUP_EQ3", "DETROIT_BANGUP_EQ3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_DETROIT_MASTERED_2_RESAMPLED", "DETROIT_MASTERED_2_RESAMPLED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_DETROIT_OUT_MASTERED_2_RESAMPLED", "DETROIT_OUT_MASTERED_2_RESAMPLED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_DETROIT_WINLINES_EQ", "DETROIT_WINLINES_EQ", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_GoodnightEverybody", "en_US_GoodnightEverybody", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_Kisstory", "en_US_Kisstory", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_RockOn", "en_US_RockOn", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_ThankYouAndSeeYou", "en_US_ThankYouAndSeeYou", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_WhoaaYeah", "en_US_WhoaaYeah", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_YeahBaby1", "en_US_YeahBaby1", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_YeahBaby2", "en_US_YeahBaby2", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_YeahHaha", "en_US_YeahHaha", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_YeahYeahYeah", "en_US_YeahYeahYeah", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_YeahYeahYeahYeahYeah", "en_US_YeahYeahYeahYeahYeah", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_en_US_YEAH_BABY_TRIGGER", "en_US_YEAH_BABY_TRIGGER", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_FIREWORKS_LOOP3", "FIREWORKS_LOOP3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_GENE_BACKGROUND_FIRE", "GENE_BACKGROUND_FIRE", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_GENE_BREATH", "GENE_BREATH", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_GENE_EXPLODE", "GENE_EXPLODE", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_GENE_FIRE_WIPE", "GENE_FIRE_WIPE", AssetType.Audio ) );
			// Four looped bangups and four end pieces, loaded into pSamples_Bangups and
			// pSamples_Stingers in number order.
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_1_LOOPED", "KISS_BANGUP_1_LOOPED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_2_LOOPED", "KISS_BANGUP_2_LOOPED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_3_LOOPED", "KISS_BANGUP_3_LOOPED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_4_LOOPED", "KISS_BANGUP_4_LOOPED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_END_1", "KISS_BANGUP_END_1", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_END_2", "KISS_BANGUP_END_2", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_END_3", "KISS_BANGUP_END_3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BANGUP_END_4", "KISS_BANGUP_END_4", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BONUS_TRANSITION3", "KISS_BONUS_TRANSITION3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_BONUS_TRIGGERED", "KISS_BONUS_TRIGGERED", AssetType.Audio ) );
			// Numbers 1 to 8 must all exist, because SetupSounds loops over exactly eight
			// reel-spin names.
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_1", "Kiss_Colossal_RSpin_1", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_2", "Kiss_Colossal_RSpin_2", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_3", "Kiss_Colossal_RSpin_3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_4", "Kiss_Colossal_RSpin_4", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_5", "Kiss_Colossal_RSpin_5", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_6", "Kiss_Colossal_RSpin_6", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_7", "Kiss_Colossal_RSpin_7", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_Kiss_Colossal_RSpin_8", "Kiss_Colossal_RSpin_8", AssetType.Audio ) );
			// TRIG1 to TRIG6 fill pSamples_BonusTrigs. TRIG3_2 is a separate sample with its own
			// field.
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_COLOSSAL_TRIG1", "KISS_COLOSSAL_TRIG1", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_COLOSSAL_TRIG2", "KISS_COLOSSAL_TRIG2", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_COLOSSAL_TRIG3", "KISS_COLOSSAL_TRIG3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_COLOSSAL_TRIG3_2", "KISS_COLOSSAL_TRIG3_2", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_COLOSSAL_TRIG4", "KISS_COLOSSAL_TRIG4", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_COLOSSAL_TRIG5", "KISS_COLOSSAL_TRIG5", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_COLOSSAL_TRIG6", "KISS_COLOSSAL_TRIG6", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_KISS_RETRIGGER", "KISS_RETRIGGER", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_MEGA_BIG_WIN3", "MEGA_BIG_WIN3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_MEGA_BIG_WIN3_STINGER", "MEGA_BIG_WIN3_STINGER", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED", "RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED", "RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_RR_BANGUP_EQ3", "RR_BANGUP_EQ3", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_RR_WINLINES", "RR_WINLINES", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_K_INTRO_SLOT", "K_INTRO_SLOT", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_SUPER_BIG_WIN4", "SUPER_BIG_WIN4", AssetType.Audio ) );
			assetConfigFromBundle.AddFileToLoad( new AssetData( "SND_SUPER_BIG_WIN4_STINGER", "SUPER_BIG_WIN4_STINGER", AssetType.Audio ) );
		}		
		
		/*
	 	* Sets up all loaded assets for use.
	 	 */
		protected override void InitializeAssets()
		{
			// The base initialization runs before any lookups.
			base.InitializeAssets();			
			
			// Textures load first. The later steps read sheets and files by name and do not depend
			// on these fields.
			SetupTextures();
			// Runs before SetupAnimatedTileMaps but does not depend on it. It builds its own wild
			// tile maps from the MainWild_ and ColossalWild_ names.
			SetupSymbols();
			SetupFonts();
			SetupSounds();
			SetupLoaders();
			SetupAnimatedTileMaps();
		}
				
		/// <summary>
		/// Looks up every static texture by its JSON name and stores it in its field. Button arrays
		/// are filled slot by slot, and help pages and logos by numbered loops.
		/// </summary>
		private void SetupTextures()
		{
			pTexture_Reelplate 				= GetPhantomTextureFromJSON ( "Reelplate" );
			pTexture_ReelplateFS 			= GetPhantomTextureFromJSON ( "ReelplateFS" );
			
			pTexture_WinBigBeam 			= GetPhantomTextureFromJSON ( "BigWinBeam" );
			pTexture_WinBigPlate 			= GetPhantomTextureFromJSON ( "BigWinPlate" );
			pTexture_WinBigText 			= GetPhantomTextureFromJSON ( "BigWinText" );
			
			pTexture_WinSuperPlate 			= GetPhantomTextureFromJSON ( "SuperWinPlate" );
			pTexture_WinSuperText 			= GetPhantomTextureFromJSON ( "SuperWinText" );
			pTexture_WinMegaPlate 			= GetPhantomTextureFromJSON ( "MegaWinPlate" );
			pTexture_WinMegaText 			= GetPhantomTextureFromJSON ( "MegaWinText" );
			
			pTexture_MainReelframe 			= GetPhantomTextureFromJSON ( "MainReelframe" );
			pTexture_ColossalReelframe		= GetPhantomTextureFromJSON ( "ColossalReelframe" );			
			pTexture_DropDownPanel			= GetPhantomTextureFromJSON ( "DropDownPanel" );
			pTexture_FreeSpinsAwarded		= GetPhantomTextureFromJSON ( "FreeSpinsAwarded" );
			
			pTexture_Dash					= GetPhantomTextureFromJSON ( "Dash" );
			pTexture_FSDash					= GetPhantomTextureFromJSON ( "FSDash" );
			

			// The Help and Spin buttons look up slots 0 and 1 with an empty name and slots 2 and 3
			// with Lit and Grey names. The Stop button uses StopButtonBase for both slots 0 and 1.
			pTextures_HelpButton 			= new PhantomTexture[ 4 ];
			pTextures_HelpButton [ 0 ] 		= GetPhantomTextureFromJSON ( string.Empty );
			pTextures_HelpButton [ 1 ] 		= GetPhantomTextureFromJSON ( string.Empty );
			pTextures_HelpButton [ 2 ] 		= GetPhantomTextureFromJSON ( "HelpButtonLit" );
			pTextures_HelpButton [ 3 ] 		= GetPhantomTextureFromJSON ( "HelpButtonGrey" );

			pTextures_SpinButton 			= new PhantomTexture[ 4 ];
			pTextures_SpinButton [ 0 ] 		= GetPhantomTextureFromJSON ( string.Empty );
			pTextures_SpinButton [ 1 ] 		= GetPhantomTextureFromJSON ( string.Empty );
			pTextures_SpinButton [ 2 ] 		= GetPhantomTextureFromJSON ( "SpinButtonLit" );
			pTextures_SpinButton [ 3 ] 		= GetPhantomTextureFromJSON ( "SpinButtonGrey" );

			pTextures_StopButton 			= new PhantomTexture[ 4 ];
			pTextures_StopButton [ 0 ] 		= GetPhantomTextureFromJSON ( "StopButtonBase" );
			pTextures_StopButton [ 1 ] 		= GetPhantomTextureFromJSON ( "StopButtonBase" );
			pTextures_StopButton [ 2 ] 		= GetPhantomTextureFromJSON ( "StopButtonLit" );
			pTextures_StopButton [ 3 ] 		= GetPhantomTextureFromJSON ( "StopButtonGrey" );

			pTexture_RetriggerText			= GetPhantomTextureFromJSON ( "RetriggerText" );
			pTexture_TallyText				= GetPhantomTextureFromJSON ( "TallyText" );			

			pTexture_HelpPages				= new PhantomTexture[ HELP_PAGE_COUNT ];
			for( int i = 0; i < HELP_PAGE_COUNT; i++ )
			{
				// The number is formatted as two digits, so i = 0 gives "HelpScreen_01" and i = 6
				// gives "HelpScreen_07".
				pTexture_HelpPages[ i ] = GetPhantomTextureFromJSON( "HelpScreen_" + ( i + 1 ).ToString( "00" ) );
			}

			pTexture_TransOut				= GetPhantomTextureFromJSON ( "TransOut" );
			
			// The literal 10 sizes the array and bounds the loop, so both must change together.
			pTextures_Logo					= new PhantomTexture[ 10 ];
			for( int i = 0; i < 10; i++ )
			{
				// Again two-digit numbering: i = 9 gives "Logos_10".
				pTextures_Logo[ i ] = GetPhantomTextureFromJSON( "Logos_" + ( i + 1 ).ToString( "00" ) );
			}			
		}
		
		/// <summary>
		/// Builds one tile map from each symbol name list, then fills pAnims_BaseSymbols. The wild
		/// pass must run second: it writes into the array the base pass allocates, and it
		/// overwrites entries 0 and 23.
		/// </summary>
		private void SetupSymbols()
		{
			PhantomTileMap mainTileMap = GetPhantomTileMap( getString_MainSymbols() );
			PhantomTileMap colossalTileMap = GetPhantomTileMap( getString_ColossalSymbols() ); 
			
			loadBaseSymbols( mainTileMap, colossalTileMap );
			loadWildSymbolAnimations( mainTileMap, colossalTileMap );			
		}
		
		/// <summary>
		/// Each font is fetched from the Fonts JSON asset registered in InitAssetConfigs, using the
		/// prefix given as the second argument.
		/// </summary>
		private void SetupFonts()
		{
			pFont_BigWin = GetPhantomFont( "Fonts", "BigWinFont_" );
			pFont_Dropdown = GetPhantomFont( "Fonts", "DropDownFont_" );
			pFont_FSDash = GetPhantomFont( "Fonts", "FSDashFont_" );
			pFont_Message = GetPhantomFont( "Fonts", "MessageFont_" );
			pFont_Meter = GetPhantomFont( "Fonts", "MeterFont_" );
		}		
				
		/// <summary>
		/// Each name passed here must be a key registered in AddSoundsToConfig. The numbered arrays
		/// build their keys in loops, so only the count and prefix carry the names.
		/// </summary>
		private void SetupSounds()
		{
			pSample_Copy_of_guitar_winlines_loop 		= GetPhantomSample( "SND_Copy_of_guitar_winlines_loop" );
			pSample_Copy_of_guitar_winlines5 			= GetPhantomSample( "SND_Copy_of_guitar_winlines5" );
			
			pSample_BonusAnticipation 					= GetPhantomSample( "SND_ANTICIPATION_CROWD_AND_SLIDE2" );
			pSample_BonusTrigOverlay 					= GetPhantomSample( "SND_BANGUP_END_OVERLAY" );
			pSample_BIG_WIN_2 							= GetPhantomSample( "SND_BIG_WIN_2" );
			pSample_BIG_WIN_2_STINGER 					= GetPhantomSample( "SND_BIG_WIN_2_STINGER" );
			pSample_BonusTriggeredCrowd 				= GetPhantomSample( "SND_BONUS_TRIGGERED_CROWD" );
			pSample_DETROIT_BANGUP 						= GetPhantomSample( "SND_DETROIT_BANGUP_EQ3" );
			pSample_DETROIT_LOOPED 						= GetPhantomSample( "SND_DETROIT_MASTERED_2_RESAMPLED" );
			pSample_DETROIT_OUT 						= GetPhantomSample( "SND_DETROIT_OUT_MASTERED_2_RESAMPLED" );
			pSample_DETROIT_WINLINES 					= GetPhantomSample( "SND_DETROIT_WINLINES_EQ" );
			pSample_en_US_YEAH_BABY_TRIGGER 			= GetPhantomSample( "SND_en_US_YEAH_BABY_TRIGGER" );
			pSample_FIREWORKS_LOOP3 					= GetPhantomSample( "SND_FIREWORKS_LOOP3" );
			pSample_GENE_BACKGROUND_FIRE 				= GetPhantomSample( "SND_GENE_BACKGROUND_FIRE" );
			pSample_GENE_BREATH 						= GetPhantomSample( "SND_GENE_BREATH" );
			pSample_GENE_EXPLODE 						= GetPhantomSample( "SND_GENE_EXPLODE" );
			pSample_GENE_FIRE_WIPE 						= GetPhantomSample( "SND_GENE_FIRE_WIPE" );			
			pSample_BonusTransitionIn 					= GetPhantomSample( "SND_KISS_BONUS_TRANSITION3" );
			pSample_BonusTriggered 						= GetPhantomSample( "SND_KISS_BONUS_TRIGGERED" );
			pSample_KISS_COLOSSAL_TRIG3_2 				= GetPhantomSample( "SND_KISS_COLOSSAL_TRIG3_2" );
			pSample_BonusRetrigger 						= GetPhantomSample( "SND_KISS_RETRIGGER" );
			pSample_MEGA_BIG_WIN3 						= GetPhantomSample( "SND_MEGA_BIG_WIN3" );
			pSample_MEGA_BIG_WIN3_STINGER 				= GetPhantomSample( "SND_MEGA_BIG_WIN3_STINGER" );
			pSample_REELSTOP_GRP_REELS 					= GetPhantomSample( "SND_REELSTOP_GRP_REELS" );
			pSample_RR_LOOPED 							= GetPhantomSample( "SND_RR_ALL_NIGHT_LOOPED_MASTERED_RESAMPLED" );
			pSample_RR_OUT 								= GetPhantomSample( "SND_RR_ALL_NIGHT_OUT_MASTERED_RESAMPLED" );
			pSample_RR_BANGUP_EQ3 						= GetPhantomSample( "SND_RR_BANGUP_EQ3" );
			pSample_RR_WINLINES 						= GetPhantomSample( "SND_RR_WINLINES" );			
			pSample_K_INTRO_SLOT 						= GetPhantomSample( "SND_K_INTRO_SLOT" );
			pSample_SUPER_BIG_WIN4 						= GetPhantomSample( "SND_SUPER_BIG_WIN4" );
			pSample_SUPER_BIG_WIN4_STINGER 				= GetPhantomSample( "SND_SUPER_BIG_WIN4_STINGER" );
			
			// Array positions follow the order of the lines below, so callers that pick a quip by
			// index get this order.
			pSamples_TransOutQuips						= new PhantomSample[10];
			pSamples_TransOutQuips[0] 					= GetPhantomSample( "SND_en_US_GoodnightEverybody" );
			pSamples_TransOutQuips[1] 					= GetPhantomSample( "SND_en_US_Kisstory" );
			pSamples_TransOutQuips[2] 					= GetPhantomSample( "SND_en_US_RockOn" );
			pSamples_TransOutQuips[3] 					= GetPhantomSample( "SND_en_US_ThankYouAndSeeYou" );
			pSamples_TransOutQuips[4] 					= GetPhantomSample( "SND_en_US_WhoaaYeah" );
			pSamples_TransOutQuips[5] 					= GetPhantomSample( "SND_en_US_YeahBaby1" );
			pSamples_TransOutQuips[6] 					= GetPhantomSample( "SND_en_US_YeahBaby2" );
			pSamples_TransOutQuips[7] 					= GetPhantomSample( "SND_en_US_YeahHaha" );
			pSamples_TransOutQuips[8] 					= GetPhantomSample( "SND_en_US_YeahYeahYeah" );
			pSamples_TransOutQuips[9] 					= GetPhantomSample( "SND_en_US_YeahYeahYeahYeahYeah" );
			
			pSamples_Bangups						= new PhantomSample[4];
			for( int i = 0; i < 4; i++ )
			{
				// The number is not zero-padded: i = 0 gives "SND_KISS_BANGUP_1_LOOPED", and i = 3
				// gives "SND_KISS_BANGUP_4_LOOPED".
				pSamples_Bangups[i] = GetPhantomSample( "SND_KISS_BANGUP_" + ( i + 1 ) + "_LOOPED" );
			}

			pSamples_Stingers						= new PhantomSample[4];
			for( int i = 0; i < 4; i++ )
			{
				// Produces "SND_KISS_BANGUP_END_1" to "SND_KISS_BANGUP_END_4", which line up index
				// for index with pSamples_Bangups.
				pSamples_Stingers[i] = GetPhantomSample( "SND_KISS_BANGUP_END_" + ( i + 1 ) );
			}			

			pSamples_KissReelSpins					= new PhantomSample[8];
			for( int i = 0; i < 8; i++ )
			{
				// Produces "SND_Kiss_Colossal_RSpin_1" to "SND_Kiss_Colossal_RSpin_8"; the letter
				// case must match the registered keys exactly.
				pSamples_KissReelSpins[i] = GetPhantomSample( "SND_Kiss_Colossal_RSpin_" + ( i + 1 ) );
			}

			pSamples_BonusTrigs						= new PhantomSample[6];
			for( int i = 0; i < 6; i++ )
			{
				// Produces "SND_KISS_COLOSSAL_TRIG1" to "SND_KISS_COLOSSAL_TRIG6". The TRIG3_2 key
				// falls outside this pattern and is loaded separately.
				pSamples_BonusTrigs[i] = GetPhantomSample( "SND_KISS_COLOSSAL_TRIG" + ( i + 1 ) );
			}
		}		
				
		private void SetupLoaders()
		{
			// The string must equal the text asset name registered in InitAssetConfigs.
			mathLoader_Kiss = GetMathLoader( "KissHydra96MathData" );
			coordloader_Kiss = GetCoordLoader( "KissHydraCoords" );
		}		
		
		/// <summary>
		/// Builds each strip through getAnimatingTileMap with its frame count and speed, then
		/// adjusts loop flags. The fireball transition is constructed by hand.
		/// </summary>
		private void SetupAnimatedTileMaps()
		{
			// The second argument is the number of frames in the strip. BigWinFire with 6 plays
			// frames 0 to 5.
			pAnims_BigWinFire 							= getAnimatingTileMap( "BigWinFire", 6 , 16f );
			pAnims_ColossalBonusHit 					= getAnimatingTileMap( "ColossalBonusHit", 13 , 16f );
			pAnims_Fireworks 							= getAnimatingTileMap( "Fireworks", 26 , 16f );
			pAnims_FullWildColossal 					= getAnimatingTileMap( "FullWildColossal", 42 , 16f );
			pAnims_FullWildMain 						= getAnimatingTileMap( "FullWildMain", 36 , 16f );
			pAnims_MainBonusHit 						= getAnimatingTileMap( "MainBonusHit", 13 , 16f );
			pAnims_MainBonusTrigger 					= getAnimatingTileMap( "MainBonusTrigger", 59 , 16f );
			pAnims_ColossalBonusTrigger					= getAnimatingTileMap( "ColossalBonusTrigger", 59 , 16f );
			// Loop flags are set after construction, so this line and the Fireworks call below
			// must stay after the getAnimatingTileMap calls they modify.
			pAnims_FullWildColossal.SetLoopFlag( false );
			pAnims_FullWildMain.SetLoopFlag( false );
			pAnims_TopFlames 							= getAnimatingTileMap( "TopFlames", 10 , 16f );
			pAnims_Speakers 							= getAnimatingTileMap( "Speakers", 21 , 16f );
			pAnims_MainWild 							= getAnimatingTileMap( "MainWild" ,  WILD_ANIM_TOTAL_FRAMES, 16f );
			pAnims_ColossalWild 						= getAnimatingTileMap( "ColossalWild" , WILD_ANIM_TOTAL_FRAMES, 16f );
			// 120 frames, so playback runs from frame 0 to 119 at VIDEO_FRAMERATE rather than at
			// 16.
			pAnims_Video								= getAnimatingTileMap( "Video", 120, VIDEO_FRAMERATE );
			
			pAnims_Fireworks.SetLoopFlag(true);
			
			// Forty frame names build one tile map, used below as both tile-map arguments.
			PhantomTileMap transitionFireball			= GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset( "Transition_", 40 ) );	
			// Frames run from 0 to 39, the last index of the 40-name map. The boolean is false,
			// and the trailing float and ints are zero.
			pAnim_FireballTransition = new AnimatingTileMap( transitionFireball, transitionFireball, 0, 0, 39, 16f, false, 0f, 0, 0);
			
		}
		
		/// <summary>
		/// Creates one static AnimatingTileMap per symbol: each has a null second map, frames 0 to
		/// 0 and no animation flag. Slots 0 to 22 point at main-sheet tile 0 to 22. Slots 23 to 57
		/// point at colossal-sheet tile 0 to 34.
		/// </summary>
		private void loadBaseSymbols( PhantomTileMap mainTileMap, PhantomTileMap colossalTileMap )
		{
			int index;
			bool useMain = true;
			// 58 is 23 main names plus 35 colossal names, so adding or removing a name in either
			// list means changing this count and the split at 23.
			pAnims_BaseSymbols = new AnimatingTileMap[ 58 ];									
			
			for(index = 0; index < 58; index++)
			{										
				// The switch happens once and never flips back, so every later index uses the
				// colossal sheet.
				if ( index == 23 ) useMain = false;
				
				if ( useMain == true )
				{
					// The main sheet's tile index equals the slot, so slot 5 shows
					// "MainDemonSymbol_A".
					pAnims_BaseSymbols[ index ] = new AnimatingTileMap( mainTileMap, null, index, 0, 0, 16f, false, 0f, 0, 0 );
				}
				else
				{
					// Subtracting 23 maps each slot to the colossal sheet from tile 0. For
					// example, slot 30 gives tile 7, "ColossalStarchildSymbol_G", and slot 57
					// gives tile 34.
					pAnims_BaseSymbols[ index ] = new AnimatingTileMap( colossalTileMap, null, index - 23, 0, 0, 16f, false, 0f, 0, 0 );
				}
			}
		}

		/// <summary>
		/// Replaces the static wild symbols in slots 0 and 23 with animated ones. It keeps the same
		/// sheet tile as before and adds a 44-frame wild strip as the second tile map.
		/// </summary>
		private void loadWildSymbolAnimations( PhantomTileMap mainTileMap, PhantomTileMap colossalTileMap )
		{
			string[] 			loadStrings;	
			PhantomTileMap 		animTileMapMain;
			PhantomTileMap 		animTileMapColossal;
			int 				index;			
			
			// With total = 44, every frame bound below works out to 43.
			int total 			= WILD_ANIM_TOTAL_FRAMES;
			
			loadStrings 		= AssetMapHelper.CreateStringArrayForAsset( "MainWild_", total ) as string[];
			animTileMapMain 	= GetPhantomTileMap( loadStrings );
			
			loadStrings 		= AssetMapHelper.CreateStringArrayForAsset( "ColossalWild_", total ) as string[];
			animTileMapColossal = GetPhantomTileMap( loadStrings );						

			index = 0;			
			// Slot 0 is main-sheet tile 0, "MainWildSymbol". The animated frames run from 0 to 43
			// with the flag set to true, and both trailing ints are 43.
			pAnims_BaseSymbols[ index ] = new AnimatingTileMap( mainTileMap, animTileMapMain, index, 0, total - 1, 16f, true, 0f, total - 1, total - 1 );	

			index = 23;
			// Slot 23 maps to colossal-sheet tile 0, "ColossalWildSymbol", and gets the same frame
			// bounds as the main wild.
			pAnims_BaseSymbols[ index ] = new AnimatingTileMap( colossalTileMap, animTileMapColossal, index - 23, 0, total - 1, 16f, true, 0f, total - 1, total - 1 );	
		}
		/// <summary>
		/// Builds a strip from size generated names under the assetName prefix and plays it from
		/// frame 0 to size − 1. For example, "Speakers" with 21 plays frames 0 to 20.
		/// </summary>
		private AnimatingTileMap getAnimatingTileMap( string assetName, int size, float animSpeed )
		{
			string[] 				loadStrings 	= AssetMapHelper.CreateStringArrayForAsset( assetName + "_" , size ) as string[];
			PhantomTileMap 	animTileMap 	= GetPhantomTileMap( loadStrings );
			return new AnimatingTileMap( animTileMap, 0, size - 1, animSpeed );
		}
		
		/// <summary>
		/// The list order sets the tile indices, and loadBaseSymbols maps slot 23 + i to entry i.
		/// Its 35 entries, padded with repeated tongue names, fill slots 23 to 57.
		/// </summary>
		private string[] getString_ColossalSymbols()
		{
			return new string[] 
			{					
					"ColossalWildSymbol",
					"ColossalStarchildSymbol_A",
					"ColossalStarchildSymbol_B",
					"ColossalStarchildSymbol_C",
					
					"ColossalStarchildSymbol_D",
					"ColossalStarchildSymbol_E",
					"ColossalStarchildSymbol_F",
					"ColossalStarchildSymbol_G",
					
					"ColossalStarchildSymbol_H",
					"ColossalDemonSymbol_A",
					"ColossalDemonSymbol_B",
								  
					"ColossalDemonSymbol_C",
					"ColossalDemonSymbol_D",
					"ColossalDemonSymbol_E",
								  
					"ColossalDemonSymbol_F",
					"ColossalDemonSymbol_G",
					"ColossalDemonSymbol_H",
								  
					"ColossalTongueSymbol",
					"ColossalGroupieSymbol",
					"ColossalGuitarSymbol",
								  
					"ColossalBadgeSymbol",
					"ColossalAceSymbol",
					"ColossalKingSymbol",
								  
					"ColossalQueenSymbol",
					"ColossalJackSymbol",
					"ColossalBonusSymbol_A",
								  
					"ColossalBonusSymbol_B",
					"ColossalTongueSymbol",
					"ColossalTongueSymbol",
								  
					"ColossalTongueSymbol",
					"ColossalTongueSymbol",
					"ColossalTongueSymbol",
								  
					"ColossalTongueSymbol",
					"ColossalTongueSymbol",
					"ColossalTongueSymbol"
			};
		}
		
		/// <summary>
		/// The list order sets the tile indices for slots 0 to 22. Its length of 23, padded with
		/// repeated tongue names, must equal the split point in loadBaseSymbols.
		/// </summary>
		private string[] getString_MainSymbols()
		{
			return new string[] 
			{
				"MainWildSymbol",
				"MainStarchildSymbol_A",
				"MainStarchildSymbol_B",
				"MainStarchildSymbol_C",
				
				"MainStarchildSymbol_D",
				"MainDemonSymbol_A",
				"MainDemonSymbol_B",
				
				"MainDemonSymbol_C",
				"MainDemonSymbol_D",
				"MainTongueSymbol",
				
				"MainGroupieSymbol",
				"MainGuitarSymbol",
				"MainBadgeSymbol",
				
				"MainAceSymbol",
				"MainKingSymbol",
				"MainQueenSymbol",
				
				"MainJackSymbol",
				"MainBonusSymbol_A",
				"MainBonusSymbol_B",
				
				"MainTongueSymbol",
				"MainTongueSymbol",
				"MainTongueSymbol",
				
				"MainTongueSymbol"				
			};
		}
	}
}
