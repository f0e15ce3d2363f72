/*
 * Declares and fills every asset this slot game uses: textures, tilemaps and their animators,
 * particle systems, fonts, math data, coordinates, After Effects compositions and audio samples.
 * InitAssetConfigs builds one AssetConfig listing each file to load from the game's bundle, then
 * InitializeAssets fetches those loaded assets by name and stores them in the public fields that
 * game code reads. The two methods are tied by strings: each name passed to a getter in
 * InitializeAssets must equal the first argument of an entry registered in InitAssetConfigs.
 * Several families are built per reel (five copies) or per reel and row (five by five), with the
 * index baked into the asset name.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.MasterOfBeasts 
{
	/// <summary>
	/// Overrides the two AssetMap hooks. Fields are public so game code can read them directly;
	/// most are null or hold placeholder instances until InitializeAssets runs.
	/// </summary>
	public class MasterOfBeastsAssetMap : AssetMap
	{
		#region Texture Declarations

		/// <summary>
		/// Four paychart page backgrounds, fetched as "Payglass1_BKG" through "Payglass4_BKG".
		/// </summary>
		public PhantomTexture pTexture_PayglassPage1;
		public PhantomTexture pTexture_PayglassPage2;
		public PhantomTexture pTexture_PayglassPage3;
		public PhantomTexture pTexture_PayglassPage4;

		public PhantomTexture pTexture_PaychartNavigationDash;
		/// <summary>
		/// Each four-slot button array holds the _Base, _MO and _OC images at indices 0, 1 and 2.
		/// For these paychart buttons, index 3 is filled with the _Base image again.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationPrevious = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationNext = new PhantomTexture[4];

		public PhantomSample[] pSample_PaychartNavigationPrevious = new PhantomSample[3];
		public PhantomSample[] pSample_PaychartNavigationReturnToGame = new PhantomSample[3];
		public PhantomSample[] pSample_PaychartNavigationNext = new PhantomSample[3];

		/// <summary>
		/// Base and free-spin reel plates are the only textures fetched with two extra numeric
		/// arguments.
		/// </summary>
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_FSReelPlate;

		public PhantomTexture pTexture_BaseReelFrame;
		public PhantomTexture pTexture_FSReelFrame;

		public PhantomTexture pTexture_Dash;
		public PhantomTexture pTexture_FSDash;

		/// <summary>
		/// InitializeAssets fills indices 0–2 of each dash button array with the _Base, _MO and _OC
		/// images.
		/// </summary>
		public PhantomTexture[] pTexture_DashButtonSpin = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButtonStop = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButtonFSSpin = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButtonFSStop = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButtonPaysHelp = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButtonCashOut = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButtonBetIncrease = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DashButtonBetDecrease = new PhantomTexture[4];

		public PhantomTexture pTexture_CreditsTag;
		public PhantomTexture pTexture_CashTag;
		public PhantomTexture pTexture_FreeSpinsIntro;

		public PhantomTexture pTexture_FreeSpinsTally;
		public PhantomTexture pTexture_TallyPlacard;
		public PhantomTexture pTexture_TallyCongrats;
		public PhantomTexture pTexture_BGLeftTrees;
		public PhantomTexture pTexture_BGRightTrees;
		public PhantomTexture pTexture_FSTreeBranch;
		public PhantomTexture pTexture_FSTreeTrunk;

		public PhantomTexture pTexture_OutroTarzan;
		public PhantomTexture pTexture_OutroTally;

		/// <summary>
		/// Buttons for the change-warning popup. They use the same index layout as the dash
		/// buttons.
		/// </summary>
		public PhantomTexture[] pTexture_ChangeButton = new PhantomTexture[4];
		public PhantomTexture[] pTexture_NoChangeButton = new PhantomTexture[4];

		public PhantomTexture pTexture_ChangeBetBack;

		public PhantomTexture pTexture_GameLogo;
		public PhantomTexture pTexture_WildCounterBack;
		#endregion

		#region Coordinate Loaders
		/// <summary>
		/// This starts as a fresh CoordLoader, so it is never null. InitializeAssets replaces it
		/// with the loader built from the coordinates text file.
		/// </summary>
		public CoordLoader loader_MoB= new CoordLoader();
		#endregion

		#region AeLoaders

		/// <summary>
		/// Compositions are looked up by the names registered as WrappedAssetData of type
		/// AnimatingAEComposition.
		/// </summary>
		public AnimatingAEComposition ae_FreeSpinIntroStart;
		public AnimatingAEComposition ae_FreeSpinOutroStart;
		public AnimatingAEComposition ae_FreeSpinIntroEnd;
		public AnimatingAEComposition ae_FreeSpinOutroEnd;
		/// <summary>
		/// Both leaves compositions are registered with the same second argument
		/// "BG_AmbientLeaves". Each has its own lookup name, so the ambient and transition versions
		/// are separate fields.
		/// </summary>
		public AnimatingAEComposition ae_AmbientLeaves;
		public AnimatingAEComposition ae_AmbientTransitionLeaves;
		#endregion

		#region Tilemap Declarations
		/// <summary>
		/// Holds 18 images. Their order sets the indices that pAnimTilemap_Main uses to pick a
		/// static symbol.
		/// </summary>
		public PhantomTileMap pTilemap_MainStaticSymbols;
		public PhantomTileMap pTilemap_SymbolWild;
		public PhantomTileMap pTilemap_SymbolBonus;

		public PhantomTileMap pTilemap_SymbolTarzan;
		public PhantomTileMap pTilemap_SymbolJane;

		/// <summary>
		/// Sixteen-frame animations built from the SYM_A_Anim and SYM_B_Anim frame folders.
		/// </summary>
		public PhantomTileMap pTilemap_ThreeTallTarzan;
		public PhantomTileMap pTilemap_ThreeTallJane;

		public PhantomTileMap pTilemap_TarzanTurnWild;
		public PhantomTileMap pTilemap_JaneTurnWild;

		public PhantomTileMap pTilemap_LockedWildPay;
		public PhantomTileMap pTilemap_LockedWildActivation;

		/// <summary>
		/// Each disappear animation has four frames, "00" through "03".
		/// </summary>
		public PhantomTileMap pTilemap_ElephantDisappear;
		public PhantomTileMap pTilemap_LeopardDisappear;
		public PhantomTileMap pTilemap_GorillaDisappear;

		public PhantomTileMap pTilemap_ParrotAnim;
		public PhantomTileMap pTilemap_SnakeAnim;
		public PhantomTileMap pTilemap_SnakeIdleAnim;
		public PhantomTileMap pTilemap_FireAnim;
		#endregion

		#region Particle System Declarations
		/// <summary>
		/// The ambient birds and light rays are looked up under separate base-game and free-game
		/// names.
		/// </summary>
		public NewPhantomParticleSystem pPart_BaseLights;
		public NewPhantomParticleSystem pPart_FSLights;
		public NewPhantomParticleSystem pPart_BaseBirds;
		public NewPhantomParticleSystem pPart_FSBirds;
		/// <summary>
		/// Transition copies are registered under their own names but share the second argument of
		/// the matching ambient system.
		/// </summary>
		public NewPhantomParticleSystem pPart_TransitionBaseLights;
		public NewPhantomParticleSystem pPart_TransitionFSLights;
		public NewPhantomParticleSystem pPart_TransitionBaseBirds;
		public NewPhantomParticleSystem pPart_TransitionFSBirds;

		public NewPhantomParticleSystem pPart_FSAltBirds;
		public NewPhantomParticleSystem pPart_BGAltBirds;

		public NewPhantomParticleSystem pPart_FSIntroFlash;
		public NewPhantomParticleSystem pPart_FSOutroFlash;
		public NewPhantomParticleSystem pPart_FSOutroFireGlow;

		/// <summary>
		/// Per-reel arrays. Element i is loaded from the asset whose name ends in i, for i from 0
		/// to 4, so the array length must match the loop bound in InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem[] pPart_MasterStacksTransitioning= new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pPart_MaidenStacksTransitioning= new NewPhantomParticleSystem[5];

		public NewPhantomParticleSystem[] pPart_BonusLanding = new NewPhantomParticleSystem[5];
		/// <summary>
		/// Only the outer array exists at construction. Each inner five-element array is allocated
		/// in InitializeAssets, so pPart_CounterUpdate[i] is null before that runs.
		/// </summary>
		public NewPhantomParticleSystem[][] pPart_CounterUpdate= new NewPhantomParticleSystem[5][]; 

		public NewPhantomParticleSystem[]pPart_BonusTrigger = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[]pPart_MasterSwitchBorder = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[]pPart_MaidenSwitchBorder = new NewPhantomParticleSystem[5];
		/// <summary>
		/// Indexed [i][j] the same way as pPart_CounterUpdate, with names ending in "i-j". Inner
		/// arrays are also allocated in InitializeAssets.
		/// </summary>
		public NewPhantomParticleSystem[][]pPart_MasterAnimalSwitchBorder = new NewPhantomParticleSystem[5][];
		public NewPhantomParticleSystem[][]pPart_MaidenAnimalSwitchBorder = new NewPhantomParticleSystem[5][];
		#endregion
		#region Der Tilemap Animanimations

		/// <summary>
		/// Allocated with 19 entries in InitializeAssets. Entry k lines up with
		/// tilemapImageNames[k] for k from 0 to 17.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;

		public AnimatingTileMap pAnimTilemap_Tarzan;
		public AnimatingTileMap pAnimTilemap_Jane;

		public AnimatingTileMap pAnimTilemap_ThreeTarzan;
		public AnimatingTileMap pAnimTilemap_ThreeJane;
		#endregion

		#region Fonts
		/// <summary>
		/// Each font is cut from the single font JSON, using the folder prefix given in
		/// InitializeAssets.
		/// </summary>
		public PhantomFont pFont_SpinsRemaining;
		public PhantomFont pFont_BaseWin;
		public PhantomFont pFont_FreeWin;
		public PhantomFont pFont_Paychart;
		public PhantomFont pFont_WildFrameCounter;
		public PhantomFont pFont_BonusTally;
		public PhantomFont pFont_FreeSpinsWon;
		#endregion

		#region MathLoaders
		/// <summary>
		/// One loader per math data text file. The names give 96 and 147 percent variants.
		/// </summary>
		public MathLoader mathLoader_MoBSlotGame96Percent;
		public MathLoader mathLoader_MoBSlotGame147Percent;
		#endregion

		#region Sound Declarations
		/// <summary>
		/// Fixed-size sample arrays. InitializeAssets fills them with loops starting from the "1"
		/// suffix, so element i holds the asset ending in i+1.
		/// </summary>
		public PhantomSample[]pSamples_SmallPays = new PhantomSample[3];
		public PhantomSample[]pSamples_CounterLoops = new PhantomSample[3];
		public PhantomSample[]pSamples_Stingers = new PhantomSample[3];
		public PhantomSample[]pSamples_BonusTrigs = new PhantomSample[5];
		public PhantomSample[]pSamples_AnimalsCaught = new PhantomSample[9];
		/// <summary>
		/// These samples start as new PhantomSample instances rather than null. InitializeAssets
		/// overwrites each one with the sample fetched by name.
		/// </summary>
		public PhantomSample pSample_BonusBangup = new PhantomSample(); 
		public PhantomSample pSample_BonusWon= new PhantomSample(); 
		public PhantomSample pSample_CreateLockedWilds= new PhantomSample(); 
		public PhantomSample pSample_NudgeTarzan= new PhantomSample(); 
		public PhantomSample pSample_NudgeJane= new PhantomSample(); 
		public PhantomSample pSample_SymbolApe= new PhantomSample(); 
		public PhantomSample pSample_SymbolElephant= new PhantomSample(); 
		public PhantomSample pSample_SymbolLeopard= new PhantomSample(); 
		public PhantomSample pSample_TallTarzan= new PhantomSample(); 
		public PhantomSample pSample_TallJane= new PhantomSample(); 
		public PhantomSample pSample_Intro= new PhantomSample(); 
		public PhantomSample pSample_WildUpgrade= new PhantomSample(); 
		public PhantomSample pSample_TarzanCaught= new PhantomSample(); 
		public PhantomSample pSample_JaneCaught= new PhantomSample(); 
		public PhantomSample pSample_SunBurst = new PhantomSample();
		public PhantomSample pSample_TarzanOrJaneFullReelWithoutWildGrab = new PhantomSample();
		public PhantomSample pSample_TarzanAndJaneFullReel = new PhantomSample();
		public PhantomSample pSample_Atmosphere = new PhantomSample();
		public PhantomSample pSample_FireLoop = new PhantomSample();
		/// <summary>
		/// Unlike the samples above, these have no initializer and stay null until InitializeAssets
		/// assigns them.
		/// </summary>
		public PhantomSample pSample_Symbol_Wild;
		public PhantomSample pSample_StoryboardMusic;
		public PhantomSample pSample_StoryboardAmbient;
		public PhantomSample pSample_FreeSpinsIntro;
		public PhantomSample pSample_FreeSpinsOutro;
		public PhantomSample pSample_FreeSpinsMusic;
		public PhantomSample pSample_FreeSpinsCounter;
		public PhantomSample pSample_FreeSpinsStinger;
		public PhantomSample pSample_MicroPay;

		public PhantomSample pSample_SmallJackLoop;
		public PhantomSample pSample_SmallJackStinger;
		public PhantomSample pSample_LargeJackLoop;
		public PhantomSample pSample_LargeJackStinger;
		#endregion

		/// <summary>
		/// Passes the atlas straight to AssetMap. All loading happens in the overridden hooks.
		/// </summary>
		public MasterOfBeastsAssetMap(Atlas atlas) : base(atlas)
		{
		}


		/// <summary>
		/// Registers a text-type AssetData whose only name is sFileName. The coordinates file at
		/// the end of the JSON block uses this helper.
		/// </summary>
		private void AddTextFileToAssetConfig(AssetConfig config, string sFileName)
		{
			config.AddFileToLoad(new AssetData(sFileName,AssetType.Text));
		}

		/// <summary>
		/// Calls the base version first, then adds one config holding every file this game loads.
		/// Each entry's first argument is the name InitializeAssets later asks for, so renaming an
		/// entry here means renaming its lookup there.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Called first so the base map's own configs stay in assetConfigs ahead of this game's
			// config.
			base.InitAssetConfigs();

			AssetConfig config;

			int i;
			int k;

			// Uses one AssetConfig for the whole bundle file. Every entry below is added to it
			// before it is appended to assetConfigs.
			config= new AssetConfig("MasterOfBeasts.unity3d");
			// The loop runs from 1 to 17 inclusive, registering 17 JSON atlases named
			// "Tarzan_AlphaAssets_FINAL1" through "...FINAL17".
			for(i=1;i<=17;i++){
				config.AddFileToLoad(new JsonAssetData("Tarzan_AlphaAssets_FINAL"+i));
			}

			// The math data is registered as plain text under the same names GetMathLoader uses
			// later.
			config.AddFileToLoad(new AssetData("MasterOfBeastsMathData96Percent", AssetType.Text));
			config.AddFileToLoad(new AssetData("MasterOfBeastsMathData147Percent", AssetType.Text));

			// Registers seven background JSON files, suffixes 1 to 7 inclusive.
			for(i=1;i<=7;i++){
				config.AddFileToLoad(new JsonAssetData("Tarzan_Backgrounds_FINAL"+i));
			}

			// This JSON name is the first argument of every GetPhantomFont call in
			// InitializeAssets.
			config.AddFileToLoad(new JsonAssetData("Tarzan_GameFonts_Final"));
			AddTextFileToAssetConfig(config, "TarzanGameCoords");

			// Wrapped entries carry a lookup name, a second name, the asset type to build and, for
			// compositions, two numeric arguments.
			config.AddFileToLoad(new WrappedAssetData("FreeGame_Intro_Begin","FreeGame_Intro_Begin",typeof(AnimatingAEComposition),1280,720));
			config.AddFileToLoad(new WrappedAssetData("FreeGame_Intro_End","FreeGame_Intro_End",typeof(AnimatingAEComposition),1280,720));
			config.AddFileToLoad(new WrappedAssetData("BG_AmbientLeaves","BG_AmbientLeaves",typeof(AnimatingAEComposition),1280,720));
			// Shares the second argument with the line above but has its own lookup name. This is
			// what lets pAnimTilemap-free fields ae_AmbientLeaves and ae_AmbientTransitionLeaves
			// be fetched separately.
			config.AddFileToLoad(new WrappedAssetData("BG_AmbientTransitionLeaves","BG_AmbientLeaves",typeof(AnimatingAEComposition),1280,720));
			config.AddFileToLoad(new WrappedAssetData("FG_Amb_Birds_R","FG_Amb_Birds_R",typeof(NewPhantomParticleSystem)));
			// Here the lookup name is "BG_Amb_Birds_R" while the second argument is
			// "FG_Amb_Birds_R". The base-game birds are requested in InitializeAssets by the first
			// name.
			config.AddFileToLoad(new WrappedAssetData("BG_Amb_Birds_R","FG_Amb_Birds_R",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("BG_Amb_LightRays","BG_Amb_LightRays",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("FG_Amb_LightRays","FG_Amb_LightRays",typeof(NewPhantomParticleSystem)));
			// Four transition systems reuse the second argument of an ambient system. Each still
			// gets its own lookup name, which InitializeAssets asks for.
			config.AddFileToLoad(new WrappedAssetData("FG_Amb_TransitionBirds_R","FG_Amb_Birds_R",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("BG_Amb_TransitionBirds_R","FG_Amb_Birds_R",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("BG_Amb_TransitionLightRays","BG_Amb_LightRays",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("FG_Amb_TransitionLightRays","FG_Amb_LightRays",typeof(NewPhantomParticleSystem)));

			config.AddFileToLoad(new WrappedAssetData("FG_Amb_Birds_L","FG_Amb_Birds_L",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("BG_Amb_BirdFlock_L","BG_Amb_BirdFlock_L",typeof(NewPhantomParticleSystem)));

			// Outro and intro sun flares share the second argument "Trans_IntroOutro_SunFlare"
			// under separate lookup names.
			config.AddFileToLoad(new WrappedAssetData("Trans_Outro_SunFlare","Trans_IntroOutro_SunFlare",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("Trans_Intro_SunFlare","Trans_IntroOutro_SunFlare",typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("Trans_Outro_FireGlow","Trans_Outro_FireGlow",typeof(NewPhantomParticleSystem)));

			// Registers one copy per reel index 0 to 4. Each copy's lookup name is the shared
			// second argument plus the index, for example "SYM_Bonus_Attr3".
			for(i=0;i<5;i++)
			{
				config.AddFileToLoad(new WrappedAssetData("F2_Master_StackChange_Attr"+i,"F2_Master_StackChange_Attr",typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData("F2_Maiden_StackChange_Attr"+i,"F2_Maiden_StackChange_Attr",typeof(NewPhantomParticleSystem)));
				
				config.AddFileToLoad(new WrappedAssetData("SYM_Bonus_Attr"+i,"SYM_Bonus_Attr",typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData("SYM_Bonus_Trigger"+i,"SYM_Bonus_Trigger",typeof(NewPhantomParticleSystem)));

				// The "3Talll" and "1Talll" spellings must be kept exactly, because
				// InitializeAssets builds the same strings.
				config.AddFileToLoad(new WrappedAssetData("F2_Maiden_3TalllAttrFrame"+i,"F2_Maiden_3TalllAttrFrame",typeof(NewPhantomParticleSystem)));
				config.AddFileToLoad(new WrappedAssetData("F2_Master_3TalllAttrFrame"+i,"F2_Master_3TalllAttrFrame",typeof(NewPhantomParticleSystem)));

				// The inner loop adds 5 × 5 = 25 entries per family. With three families that is
				// 75 per-cell entries, plus 30 per-reel entries from the outer loop.
				for(k=0;k<5;k++){
					// The name joins both indices with a hyphen. For example, i = 2 and k = 4
					// gives "F2_WildFrameCounter_Attr2-4", which InitializeAssets rebuilds with
					// its own i and j.
					config.AddFileToLoad(new WrappedAssetData("F2_WildFrameCounter_Attr"+i+"-"+k,"F2_WildFrameCounter_Attr",typeof(NewPhantomParticleSystem)));
					config.AddFileToLoad(new WrappedAssetData("F2_Master_1TalllAttrFrame"+i+"-"+k,"F2_Master_1TalllAttrFrame",typeof(NewPhantomParticleSystem)));
					config.AddFileToLoad(new WrappedAssetData("F2_Maiden_1TalllAttrFrame"+i+"-"+k,"F2_Maiden_1TalllAttrFrame",typeof(NewPhantomParticleSystem)));
				}

			}

			// Audio entries take a lookup name first and a second name after it. For example,
			// "MOBBaseStoryboard" is fetched by that name even though its second argument is
			// "MOBStoryboard".
			config.AddFileToLoad(new AssetData("MOBWild","MOBWild",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBaseStoryboard","MOBStoryboard",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBAmbStoryboard","MOBAmbient",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBonus","MOBBonusLoop",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBIntro","MOBIntro",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBonusIntro","MOBBonusIntro",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBonusOutro","MOBBonusOutro",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBonusStinger","MOBBonusStinger",AssetType.Audio));

			config.AddFileToLoad(new AssetData("MOBSmallJackStinger","MOBSmallJackStinger",AssetType.Audio));
			// The loop samples' lookup names ("MOBSmallJackLoop", "MOBLargeJackLoop") differ from
			// their second arguments ("MOBSmallJack", "MOBLargeJack").
			config.AddFileToLoad(new AssetData("MOBSmallJackLoop","MOBSmallJack",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBMicroPay","MOBMicroPay",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBLargeJackStinger","MOBLargeJackStinger",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBLargeJackLoop","MOBLargeJack",AssetType.Audio));

			config.AddFileToLoad(new AssetData("MOBBonusWon","MOBBonusWon",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBCreateLockedWilds","MOBCreateLockedWilds",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBNudgeJane","MOBNudgeJane",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBNudgeTarzan","MOBNudgeTarzan",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBSymbolApe","MOBSymbolApe",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBSymbolElephant","MOBSymbolElephant",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBSymbolLeopard","MOBSymbolLeopard",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBTallJane","MOBTallJane",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBTallTarzan","MOBTallTarzan",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBonusBangup","MOBBonusBangup",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBWildUpgrade","MOBWildUpgrade",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBAnimalsCaughtByTarzan","MOBAnimalsCaughtByTarzan",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBAnimalsCaughtByJane","MOBAnimalsCaughtByJane",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBonusLightTransitions","MOBBonusLightTransitions",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBTallNoCatch","MOBTallNoCatch",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBTallBoth","MOBTallBoth",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBAtmosphere","MOBAtmosphere",AssetType.Audio));
			config.AddFileToLoad(new AssetData("MOBBonusTallyTorch","MOBBonusTallyTorch",AssetType.Audio));
			
			// The name suffix is i+1, so this registers "MOBAnimalsCaught1" through
			// "MOBAnimalsCaught6". InitializeAssets uses the same six-step loop and offset.
			for(i=0;i<6;i++){
				config.AddFileToLoad(new AssetData("MOBAnimalsCaught"+(i+1),"MOBAnimalsCaught"+(i+1),AssetType.Audio));
			}
			// Registers five bonus trigger sounds, "MOBBonusTrig1" to "MOBBonusTrig5", matching
			// the five-element pSamples_BonusTrigs.
			for(i=0;i<5;i++){
				config.AddFileToLoad(new AssetData("MOBBonusTrig"+(i+1),"MOBBonusTrig"+(i+1),AssetType.Audio));
			}
			// Three sounds of each kind, suffixes 1 to 3. This matches the three-element arrays
			// filled in InitializeAssets.
			for(i=0;i<3;i++){
				config.AddFileToLoad(new AssetData("MOBCounterStinger"+(i+1),"MOBCounterStinger"+(i+1),AssetType.Audio));
				config.AddFileToLoad(new AssetData("MOBSmallPay"+(i+1),"MOBSmallPay"+(i+1),AssetType.Audio));
				config.AddFileToLoad(new AssetData("MOBCounterLoop"+(i+1),"MOBCounterLoop"+(i+1),AssetType.Audio));
			}

			// The config is appended only after all entries are added, so it is registered
			// complete.
			assetConfigs.Add(config);
		}

		/// <summary>
		/// Fetches each registered asset by its lookup name into the public fields. It also builds
		/// tilemaps from frame path lists and wraps them in AnimatingTileMap instances.
		/// </summary>
		protected override void InitializeAssets()
		{
			int i;
			int j = 0;

			// The position of each path here is the index that pAnimTilemap_Main passes as its
			// third argument for static symbols. For example, "SYM_A_1" sits at index 2 and is
			// used by pAnimTilemap_Main[2]. Reordering this list shifts which image every static
			// slot shows.
			string[] tilemapImageNames=new string[]{"BaseGame_ASSETS/BG_Symbols/SYM_WILD_Anim/SYM_Wild.00",
				"BaseGame_ASSETS/BG_Symbols/SYM_A2_Anim/SYM_A2.00",
				"BaseGame_ASSETS/BG_Symbols/SYM_A_1",
				"BaseGame_ASSETS/BG_Symbols/SYM_A_2",
				"BaseGame_ASSETS/BG_Symbols/SYM_A_3",
				"BaseGame_ASSETS/BG_Symbols/SYM_B2_Anim/SYM_B2.00",
				"BaseGame_ASSETS/BG_Symbols/SYM_B_1",
				"BaseGame_ASSETS/BG_Symbols/SYM_B_2",
				"BaseGame_ASSETS/BG_Symbols/SYM_B_3",
				"BaseGame_ASSETS/BG_Symbols/SYM_C",
				"BaseGame_ASSETS/BG_Symbols/SYM_D",
				"BaseGame_ASSETS/BG_Symbols/SYM_E",
				"BaseGame_ASSETS/BG_Symbols/SYM_F",
				"BaseGame_ASSETS/BG_Symbols/SYM_G",
				"BaseGame_ASSETS/BG_Symbols/SYM_H",
				"BaseGame_ASSETS/BG_Symbols/SYM_I",
				"BaseGame_ASSETS/BG_Symbols/SYM_J",
				"BaseGame_ASSETS/BG_Symbols/SYM_BONUS"
			};
			pTilemap_MainStaticSymbols=GetPhantomTileMap(tilemapImageNames);
			
			// ToString("00") pads to two digits, so the 16 frame paths end "00" through "15".
			string[] tilemapWildAnim=new string[16];
			for(i=0;i<tilemapWildAnim.Length;i=i+1)
				tilemapWildAnim[i]="BaseGame_ASSETS/BG_Symbols/SYM_WILD_Anim/SYM_Wild."+i.ToString("00");
			pTilemap_SymbolWild=GetPhantomTileMap(tilemapWildAnim);

			string[] tilemapBonusAnim=new string[16];
			for(i=0;i<tilemapBonusAnim.Length;i=i+1)
				tilemapBonusAnim[i]="BaseGame_ASSETS/BG_Symbols/SYM_BONUS_Anim/SYM_BONUS."+i.ToString("00");
			pTilemap_SymbolBonus=GetPhantomTileMap(tilemapBonusAnim);
			
			string[] tarzanAnim=new string[16];
			for(i=0;i<tarzanAnim.Length;i=i+1)
				tarzanAnim[i]="BaseGame_ASSETS/BG_Symbols/SYM_A2_Anim/SYM_A2."+i.ToString("00");
			pTilemap_SymbolTarzan=GetPhantomTileMap(tarzanAnim);

			string[] janeAnim=new string[16];
			for(i=0;i<janeAnim.Length;i=i+1)
				janeAnim[i]="BaseGame_ASSETS/BG_Symbols/SYM_B2_Anim/SYM_B2."+i.ToString("00");
			pTilemap_SymbolJane=GetPhantomTileMap(janeAnim);

			// A four-element array gives the frame suffixes "00" to "03".
			string[] elephantAnim=new string[4];
			for(i=0;i<elephantAnim.Length;i=i+1)
				elephantAnim[i]="Feature1_ASSETS/BG_Disappear_Syms/SYM_C_Disappear_Anim/SYM_C_Disappear."+i.ToString("00");
			pTilemap_ElephantDisappear=GetPhantomTileMap(elephantAnim);

			string[] leopardAnim=new string[4];
			for(i=0;i<leopardAnim.Length;i=i+1)
				leopardAnim[i]="Feature1_ASSETS/BG_Disappear_Syms/SYM_D_Disappear_Anim/SYM_D_Disappear_FG."+i.ToString("00");
			pTilemap_LeopardDisappear=GetPhantomTileMap(leopardAnim);

			
			string[] gorillaAnim=new string[4];
			for(i=0;i<gorillaAnim.Length;i=i+1)
				gorillaAnim[i]="Feature1_ASSETS/BG_Disappear_Syms/SYM_E_Disappear_Anim/SYM_E_Disappear."+i.ToString("00");
			pTilemap_GorillaDisappear=GetPhantomTileMap(gorillaAnim);


			// With 24 frames the suffixes run "00" to "23". The same padding still fits because
			// every count here stays below 100.
			string[] lockedWildActivationAnim=new string[24];
			for(i=0;i<lockedWildActivationAnim.Length;i=i+1)
				lockedWildActivationAnim[i]="Feature1_ASSETS/WildAnimalLockFrameAnim/WildAnimalLockFrame."+i.ToString("00");
			pTilemap_LockedWildActivation=GetPhantomTileMap(lockedWildActivationAnim);
			
			// With 29 frames the suffixes run "00" to "28".
			string[] lockedWildPayAnim=new string[29];
			for(i=0;i<lockedWildPayAnim.Length;i=i+1)
				lockedWildPayAnim[i]="Feature1_ASSETS/WildLockFramePayAnim/WildLockFramePay."+i.ToString("00");
			pTilemap_LockedWildPay=GetPhantomTileMap(lockedWildPayAnim);

			string[] threeTallTarzan=new string[16];
			for(i=0;i<threeTallTarzan.Length;i=i+1)
				threeTallTarzan[i]="BaseGame_ASSETS/BG_Symbols/SYM_A_Anim/SYM_A."+i.ToString("00");
			pTilemap_ThreeTallTarzan=GetPhantomTileMap(threeTallTarzan);
			// The same tilemap is passed for both tilemap arguments. The fifth argument, 15, is
			// the last frame index of this 16-frame list.
			pAnimTilemap_ThreeTarzan= new AnimatingTileMap(pTilemap_ThreeTallTarzan,pTilemap_ThreeTallTarzan,0,0,15,16, false, 0, 0, 0);

			string[] threeTallJane=new string[16];
			for(i=0;i<threeTallJane.Length;i=i+1)
				threeTallJane[i]="BaseGame_ASSETS/BG_Symbols/SYM_B_Anim/SYM_B."+i.ToString("00");
			pTilemap_ThreeTallJane=GetPhantomTileMap(threeTallJane);
			pAnimTilemap_ThreeJane= new AnimatingTileMap(pTilemap_ThreeTallJane,pTilemap_ThreeTallJane,0,0,15,16, false, 0, 0, 0);

			// These four animations get their frame path arrays from AssetMapHelper, given a path
			// prefix and a frame count (104 or 31).
			pTilemap_FireAnim= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FreeGame1_ASSETS/Trans_Outro_FireLoop_Anim/Trans_Outro_FireLoop.",104));
			pTilemap_ParrotAnim= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_Parrot_Anim/Ambient_Parrot.",31));
			pTilemap_SnakeAnim= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_Snake_Anim/Ambient_Snake.",31));
			pTilemap_SnakeIdleAnim= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_Snake_IDLE_Anim/Ambient_Snake_IDLE.",31));
			// The A2 and B2 symbol animators get their own instances here, separate from the ones
			// stored in pAnimTilemap_Main[1] and [5].
			pAnimTilemap_Tarzan= new AnimatingTileMap(pTilemap_SymbolTarzan,pTilemap_SymbolTarzan,0,0,15,16, false, 0, 0, 0);
			pAnimTilemap_Jane= new AnimatingTileMap(pTilemap_SymbolJane,pTilemap_SymbolJane,0,0,15,16, false, 0, 0, 0);
			
			// There are 19 slots: 0 to 17 follow tilemapImageNames, and 18 is an extra entry.
			pAnimTilemap_Main= new AnimatingTileMap[19];
			// Animated slots compute the fifth argument as GetNumFrames()-1. For the 16-frame
			// lists built above, that is 15.
			pAnimTilemap_Main[0]=new AnimatingTileMap(pTilemap_SymbolWild,pTilemap_SymbolWild,0,0,pTilemap_SymbolWild.GetNumFrames()-1,16, false, 0, 0, 0);
			pAnimTilemap_Main[1]=new AnimatingTileMap(pTilemap_SymbolTarzan,pTilemap_SymbolTarzan,0,0,pTilemap_SymbolTarzan.GetNumFrames()-1,16, false, 0, 0, 0);
			// Static slots pass null as the second tilemap and pass their own index as the third
			// argument, so each one selects tilemapImageNames at that same index.
			pAnimTilemap_Main[2]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,2,0,15,16);
			pAnimTilemap_Main[3]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,3,0,15,16);
			pAnimTilemap_Main[4]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,4,0,15,16);
			pAnimTilemap_Main[5]=new AnimatingTileMap(pTilemap_SymbolJane,pTilemap_SymbolJane,0,0,pTilemap_SymbolJane.GetNumFrames()-1,16, false, 0, 0, 0);
			pAnimTilemap_Main[6]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,6,0,15,16);
			pAnimTilemap_Main[7]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,7,0,15,16);
			pAnimTilemap_Main[8]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,8,0,15,16);
			// Slots 9 to 16 pass 0 as the fifth argument, while static slots 2 to 8 pass 15.
			pAnimTilemap_Main[9]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,9,0,0,16);
			pAnimTilemap_Main[10]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,10,0,0,16);
			pAnimTilemap_Main[11]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,11,0,0,16);
			pAnimTilemap_Main[12]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,12,0,0,16);
			pAnimTilemap_Main[13]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,13,0,0,16);
			pAnimTilemap_Main[14]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,14,0,0,16);
			pAnimTilemap_Main[15]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,15,0,0,16);
			pAnimTilemap_Main[16]=new AnimatingTileMap(pTilemap_MainStaticSymbols,null,16,0,0,16);
			// The bonus slot (17) replaces the static "SYM_BONUS" image with the 16-frame bonus
			// animation, in the same way slots 0, 1 and 5 use animated tilemaps.
			pAnimTilemap_Main[17]=new AnimatingTileMap(pTilemap_SymbolBonus,pTilemap_SymbolBonus,0,0,pTilemap_SymbolBonus.GetNumFrames()-1,16, false, 0, 0, 0);
			// Slot 18 draws from the four-frame disappear tilemap and passes 3 as the third
			// argument, which is its last frame index.
			pAnimTilemap_Main[18]=new AnimatingTileMap(pTilemap_ElephantDisappear,null,3,0,0,16);

			// The reel plates are fetched with two extra arguments, unlike every other texture
			// here.
			pTexture_BaseReelPlate=GetPhantomTextureFromJSON("BaseGame_BKG",1024,1024);
			pTexture_FSReelPlate=GetPhantomTextureFromJSON("FreeGame_BKG",1024,1024);

			pTexture_BaseReelFrame=GetPhantomTextureFromJSON("BaseGame_ASSETS/BaseGame_ReelRims");
			pTexture_FSReelFrame=GetPhantomTextureFromJSON("FreeGame1_ASSETS/FreeGame_ReelRims");

			pTexture_PayglassPage1 = GetPhantomTextureFromJSON("Payglass1_BKG");
			pTexture_PayglassPage2 = GetPhantomTextureFromJSON("Payglass2_BKG");
			pTexture_PayglassPage3 = GetPhantomTextureFromJSON("Payglass3_BKG");
			pTexture_PayglassPage4 = GetPhantomTextureFromJSON("Payglass4_BKG");

			pTexture_PaychartNavigationDash = GetPhantomTextureFromJSON("Payglass_ASSETS/Payglass_Dash");

			// Index 3 is filled with the _Base image again, so all four slots of the paychart
			// buttons are non-null.
			pTexture_PaychartNavigationPrevious[0] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_Base");
			pTexture_PaychartNavigationPrevious[1] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_MO");
			pTexture_PaychartNavigationPrevious[2] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_OC");
			pTexture_PaychartNavigationPrevious[3] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_Base");

			pTexture_PaychartNavigationReturnToGame[0] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_Base");
			pTexture_PaychartNavigationReturnToGame[1] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_MO");
			pTexture_PaychartNavigationReturnToGame[2] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_OC");
			pTexture_PaychartNavigationReturnToGame[3] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_Base");

			pTexture_PaychartNavigationNext[0] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_Base");
			pTexture_PaychartNavigationNext[1] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_MO");
			pTexture_PaychartNavigationNext[2] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_OC");
			pTexture_PaychartNavigationNext[3] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_Base");

			pTexture_Dash=GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/BaseGame_Dash");
			pTexture_FSDash=GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/FreeGame_Dash");
			
			// Dash buttons fill only indices 0 to 2 with the _Base, _MO and _OC images.
			pTexture_DashButtonSpin[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_Base");
			pTexture_DashButtonSpin[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_MO");
			pTexture_DashButtonSpin[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_OC");

			pTexture_DashButtonStop[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Stop_Base");
			pTexture_DashButtonStop[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Stop_MO");
			pTexture_DashButtonStop[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Stop_OC");

			pTexture_DashButtonFSSpin[0] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Spin_FG_Base");
			pTexture_DashButtonFSSpin[1] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Spin_FG_MO");
			pTexture_DashButtonFSSpin[2] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Spin_FG_OC");

			pTexture_DashButtonFSStop[0] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Stop_FG_Base");
			pTexture_DashButtonFSStop[1] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Stop_FG_MO");
			pTexture_DashButtonFSStop[2] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Stop_FG_OC");

			pTexture_DashButtonPaysHelp[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_Base");
			pTexture_DashButtonPaysHelp[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_MO");
			pTexture_DashButtonPaysHelp[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_OC");

			pTexture_DashButtonCashOut[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_Base");
			pTexture_DashButtonCashOut[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_MO");
			pTexture_DashButtonCashOut[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_OC");

			pTexture_DashButtonBetIncrease[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_Base");
			pTexture_DashButtonBetIncrease[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_MO");
			pTexture_DashButtonBetIncrease[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_OC");

			pTexture_DashButtonBetDecrease[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_Base");
			pTexture_DashButtonBetDecrease[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_MO");
			pTexture_DashButtonBetDecrease[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_OC");

			pTexture_ChangeButton[0] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_Base");
			pTexture_ChangeButton[1] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_MO");
			pTexture_ChangeButton[2] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_OC");

			pTexture_NoChangeButton[0] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_Base");
			pTexture_NoChangeButton[1] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_MO");
			pTexture_NoChangeButton[2] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_OC");

			pTexture_CashTag=GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/MeterLabel_Cash");
			pTexture_CreditsTag=GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/MeterLabel_Credits");
			pTexture_FreeSpinsIntro=GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/MeterLabel_Cash");

			pTexture_FreeSpinsTally=GetPhantomTextureFromJSON("FreeGame1_ASSETS/FreeGame_AwardScreen_Pop");
			pTexture_TallyPlacard=GetPhantomTextureFromJSON("FreeGame1_ASSETS/AwardScreen_Placard");
			pTexture_TallyCongrats=GetPhantomTextureFromJSON("FreeGame1_ASSETS/AwardScreen_Congrats");


			pTexture_BGLeftTrees=GetPhantomTextureFromJSON("BaseGame_ASSETS/BaseGame_TreesLeft");
			pTexture_BGRightTrees=GetPhantomTextureFromJSON("BaseGame_ASSETS/BaseGame_TreesRight");
			pTexture_FSTreeBranch=GetPhantomTextureFromJSON("FreeGame1_ASSETS/FG_TreeBranch");
			pTexture_FSTreeTrunk=GetPhantomTextureFromJSON("FreeGame1_ASSETS/FG_TreeTrunk");
			
			pTexture_OutroTarzan=GetPhantomTextureFromJSON("FreeGame1_ASSETS/Outro_Master");
			pTexture_OutroTally=GetPhantomTextureFromJSON("FreeGame1_ASSETS/Outro_AwardScreen_Pop");

			pTexture_ChangeBetBack= GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/ChangeWarning_Pop");

			pTexture_GameLogo=GetPhantomTextureFromJSON("BaseGame_ASSETS/BaseGame_Logo");

			pTexture_WildCounterBack=GetPhantomTextureFromJSON("Feature1_ASSETS/WildCounterBlkBKG");

			// The first argument must match the font JSON registered in InitAssetConfigs. The
			// second argument is a folder prefix ending in "/".
			pFont_SpinsRemaining=GetPhantomFont("Tarzan_GameFonts_Final","52X62_FG_SpinsRemain_Font/");
			pFont_BaseWin=GetPhantomFont("Tarzan_GameFonts_Final","74X130_BG_WinMeter_FixFont/");
			pFont_FreeWin=GetPhantomFont("Tarzan_GameFonts_Final","94X120_FG_WinMeter_Font/");
			pFont_Paychart=GetPhantomFont("Tarzan_GameFonts_Final","26X36_Payglass_Font/");
			pFont_WildFrameCounter=GetPhantomFont("Tarzan_GameFonts_Final","40X60_WildFrameCounter_Font/");
			pFont_BonusTally=GetPhantomFont("Tarzan_GameFonts_Final","146X194_AwardScreen_Font/");
			pFont_FreeSpinsWon=GetPhantomFont("Tarzan_GameFonts_Final","36X74_FG_IntroSpins_Font/");

			// The names match the two text entries registered for math data.
			mathLoader_MoBSlotGame96Percent=GetMathLoader("MasterOfBeastsMathData96Percent");
			mathLoader_MoBSlotGame147Percent=GetMathLoader("MasterOfBeastsMathData147Percent");
			
			pSample_Symbol_Wild=GetPhantomSample("MOBWild");
			pSample_StoryboardMusic=GetPhantomSample("MOBBaseStoryboard");
			pSample_StoryboardAmbient=GetPhantomSample("MOBAmbStoryboard");

			pSample_FreeSpinsMusic=GetPhantomSample("MOBBonus");
			pSample_FreeSpinsCounter=GetPhantomSample("MOBBonusBangup");
			pSample_FreeSpinsStinger=GetPhantomSample("MOBBonusStinger");
			pSample_SmallJackStinger=GetPhantomSample("MOBSmallJackStinger");
			pSample_SmallJackLoop=GetPhantomSample("MOBSmallJackLoop");
			pSample_MicroPay=GetPhantomSample("MOBMicroPay");
			pSample_LargeJackStinger=GetPhantomSample("MOBLargeJackStinger");
			pSample_LargeJackLoop=GetPhantomSample("MOBLargeJackLoop");
			
			// One loop fills all three three-element arrays. Each array element i gets the asset
			// with suffix i+1.
			for (i=0;i<3;i=i+1)
			{
				pSamples_Stingers[i]=GetPhantomSample("MOBCounterStinger"+(i+1));
				pSamples_SmallPays[i]=GetPhantomSample("MOBSmallPay"+(i+1));
				pSamples_CounterLoops[i]=GetPhantomSample("MOBCounterLoop"+(i+1));
			}

			for (i=0;i<5;i=i+1)
				pSamples_BonusTrigs[i]=GetPhantomSample("MOBBonusTrig"+(i+1));

			// Fills six slots with "MOBAnimalsCaught1" through "MOBAnimalsCaught6", matching the
			// six names registered.
			for (i=0;i<6;i=i+1)
				pSamples_AnimalsCaught[i]=GetPhantomSample("MOBAnimalsCaught"+(i+1));

			pSample_FreeSpinsIntro=GetPhantomSample("MOBBonusIntro");
			pSample_FreeSpinsOutro=GetPhantomSample("MOBBonusOutro");
			pSample_BonusWon=GetPhantomSample("MOBBonusWon");
			pSample_CreateLockedWilds=GetPhantomSample("MOBCreateLockedWilds");
			pSample_NudgeTarzan=GetPhantomSample("MOBNudgeTarzan");
			pSample_NudgeJane=GetPhantomSample("MOBNudgeJane");
			pSample_SymbolApe=GetPhantomSample("MOBSymbolApe");
			pSample_SymbolElephant=GetPhantomSample("MOBSymbolElephant");
			pSample_SymbolLeopard=GetPhantomSample("MOBSymbolLeopard");
			pSample_TallTarzan=GetPhantomSample("MOBTallTarzan");
			pSample_TallJane=GetPhantomSample("MOBTallJane");
			pSample_Intro=GetPhantomSample("MOBIntro");
			pSample_WildUpgrade=GetPhantomSample("MOBWildUpgrade");
			pSample_TarzanCaught=GetPhantomSample("MOBAnimalsCaughtByTarzan");
			pSample_JaneCaught=GetPhantomSample("MOBAnimalsCaughtByJane");
			pSample_SunBurst=GetPhantomSample("MOBBonusLightTransitions");
			pSample_TarzanOrJaneFullReelWithoutWildGrab=GetPhantomSample("MOBTallNoCatch");
			pSample_TarzanAndJaneFullReel=GetPhantomSample("MOBTallBoth");
			pSample_Atmosphere=GetPhantomSample("MOBAtmosphere");
			pSample_FireLoop=GetPhantomSample("MOBBonusTallyTorch");

			// The bound is the array length (5). The field's array size and the registration
			// loop's upper bound must stay equal, or a name will be requested that was never
			// registered.
			for (i=0;i<pPart_MasterStacksTransitioning.Length;i=i+1)
			{
				pPart_MasterStacksTransitioning[i]=GetNewParticleSystem("F2_Master_StackChange_Attr"+i);
			}
			for (i=0;i<pPart_MaidenStacksTransitioning.Length;i=i+1)
			{
				pPart_MaidenStacksTransitioning[i]=GetNewParticleSystem("F2_Maiden_StackChange_Attr"+i);
			}
			// Each inner array is allocated here before it is filled, since the field initializers
			// create only the outer arrays.
			for(i=0;i<5;i++){
				pPart_CounterUpdate[i] = new NewPhantomParticleSystem[5];
				pPart_MasterAnimalSwitchBorder[i] = new NewPhantomParticleSystem[5];
				pPart_MaidenAnimalSwitchBorder[i] = new NewPhantomParticleSystem[5];

				for (j=0;j<5;j++){
					// Rebuilds the "i-j" names from the registration loop. For example, i = 0 and
					// j = 3 requests "F2_WildFrameCounter_Attr0-3".
					pPart_CounterUpdate[i][j] = GetNewParticleSystem("F2_WildFrameCounter_Attr"+i+"-"+j);
					pPart_MasterAnimalSwitchBorder[i][j] = GetNewParticleSystem("F2_Master_1TalllAttrFrame"+i+"-"+j);
					pPart_MaidenAnimalSwitchBorder[i][j] = GetNewParticleSystem("F2_Maiden_1TalllAttrFrame"+i+"-"+j);
				}

			}
			// Per-reel systems indexed 0 to 4, matching the suffixes registered in the outer loop
			// of InitAssetConfigs.
			for (i=0;i<5;i++){
				pPart_BonusLanding[i]=GetNewParticleSystem("SYM_Bonus_Attr"+i);
				pPart_BonusTrigger[i]=GetNewParticleSystem("SYM_Bonus_Trigger"+i);
				pPart_MasterSwitchBorder[i]=GetNewParticleSystem("F2_Master_3TalllAttrFrame"+i);
				pPart_MaidenSwitchBorder[i]=GetNewParticleSystem("F2_Maiden_3TalllAttrFrame"+i);
			}

			pPart_BaseLights=GetNewParticleSystem("BG_Amb_LightRays");
			pPart_FSLights=GetNewParticleSystem("FG_Amb_LightRays");
			// Requests "BG_Amb_Birds_R" by its own lookup name, which was registered with
			// "FG_Amb_Birds_R" as the second argument.
			pPart_BaseBirds=GetNewParticleSystem("BG_Amb_Birds_R");
			pPart_FSBirds=GetNewParticleSystem("FG_Amb_Birds_R");

			// Each transition system is fetched under its own lookup name. These entries share
			// their second argument with the matching ambient system.
			pPart_TransitionBaseLights=GetNewParticleSystem("BG_Amb_TransitionLightRays");
			pPart_TransitionFSLights=GetNewParticleSystem("FG_Amb_TransitionLightRays");
			pPart_TransitionBaseBirds=GetNewParticleSystem("BG_Amb_TransitionBirds_R");
			pPart_TransitionFSBirds=GetNewParticleSystem("FG_Amb_TransitionBirds_R");

			// The intro and outro flares use separate lookup names that share one second argument.
			pPart_FSIntroFlash=GetNewParticleSystem("Trans_Intro_SunFlare");
			pPart_FSOutroFlash=GetNewParticleSystem("Trans_Outro_SunFlare");
			pPart_FSOutroFireGlow=GetNewParticleSystem("Trans_Outro_FireGlow");

			pPart_FSAltBirds = GetNewParticleSystem("FG_Amb_Birds_L");
			pPart_BGAltBirds = GetNewParticleSystem("BG_Amb_BirdFlock_L");

			// Replaces the placeholder CoordLoader from the field initializer with the loader for
			// the coordinates text file.
			loader_MoB=GetCoordLoader("TarzanGameCoords");

			// These names match the wrapped AnimatingAEComposition entries registered in
			// InitAssetConfigs.
			ae_FreeSpinIntroStart = GetAeComposition("FreeGame_Intro_Begin");
			ae_FreeSpinIntroEnd = GetAeComposition("FreeGame_Intro_End");
			ae_AmbientLeaves = GetAeComposition("BG_AmbientLeaves");
			ae_AmbientTransitionLeaves = GetAeComposition("BG_AmbientTransitionLeaves");
		}
	}
}
