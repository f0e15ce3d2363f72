/*
 * Declares and fills the asset references for the Poseidon slot game: textures, tile maps, fonts,
 * particle systems, compositions, math and coordinate loaders, and audio samples. InitAssetConfigs
 * builds a single AssetConfig for the "Poseidon.unity3d" bundle and registers each sheet, particle
 * system, composition, text file and audio clip. Some of these are registered under a key that
 * differs from the second name given with it. InitializeAssets reads those assets back through the
 * inherited getters and stores them in public fields. The particle, font, composition, math,
 * coordinate and sample getters use the keys registered in InitAssetConfigs, so keep both methods
 * in step when renaming. Texture and tile-map lookups use folder paths such as
 * "BaseGame_ASSETS/..." instead.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.Poseidon
{
	/// <summary>
	/// Derives from AssetMap and adds nothing beyond public fields and the two overrides, so any
	/// field not set in InitializeAssets keeps its initializer value.
	/// </summary>
	public class PoseidonAssetMap : AssetMap
	{
		/// <summary>
		/// InitializeAssets fills this with four page textures, index 0 to 3 for Payglass1_BKG to
		/// Payglass4_BKG.
		/// </summary>
		public PhantomTexture[] pTextures_PayglassPages;
		public PhantomTexture pTexture_PaychartNavigation_Dash;
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_FreeReelPlate;
		public PhantomTexture pTexture_ChangeBetBack;
		public PhantomTexture pTexture_CreditsTag;
		public PhantomTexture pTexture_CashTag;
		public PhantomTexture pTexture_Dash_Base;
		public PhantomTexture pTexture_Dash_Free_L;
		public PhantomTexture pTexture_Dash_Free_R;
		public PhantomTexture pTexture_TridentSpins;
		public PhantomTexture pTexture_TridentStartButton;
		public PhantomTexture pTexture_TridentUI;
		public PhantomTexture pTexture_CoralL;
		public PhantomTexture pTexture_CoralR;
		public PhantomTexture pTexture_WildMultiplierFrame;
		public PhantomTexture pTexture_FSOutroMiddle;
		public PhantomTexture pTexture_FSIntroMiddle;
		public PhantomTexture pTexture_Logo;
		public PhantomTexture pTexture_ReelFrame_Base;
		public PhantomTexture pTexture_ReelFrame_Back;
		public PhantomTexture pTexture_ReelFrame_FSBase;
		public PhantomTexture pTexture_ReelFrame_FSBack;
		public PhantomTexture pTexture_SymbolRemovalPopup;
		/// <summary>
		/// Tile map built from the 33 names in TEMP_StaticSymbolNames; its frame order sets the
		/// symbol indexes used by pTilemaps_MainStaticOversizedSymbols and pAnimTilemaps_Main.
		/// </summary>
		public PhantomTileMap pTilemap_MainStaticSymbols;
		/// <summary>
		/// Holds one single-frame tile map per frame of pTilemap_MainStaticSymbols, at the same
		/// index, so each symbol image can be passed to an AnimatingTileMap on its own.
		/// </summary>
		public PhantomTileMap[] pTilemaps_MainStaticOversizedSymbols;
		public PhantomTileMap pTilemap_SymbolAnim_Wild;
		public PhantomTileMap pTilemap_SymbolAnim_A;
		public PhantomTileMap pTilemap_SymbolAnim_B;
		public PhantomTileMap pTilemap_SymbolAnim_BONUS;
		public PhantomTileMap pTilemap_SymbolLand_BONUS;
		public PhantomTileMap pTilemap_BaseSymbolTrident;
		public PhantomTileMap pTilemap_ExpandingTriggerLand;
		public PhantomTileMap pTilemap_ExpandingSymbol;
		public PhantomTileMap pTilemap_WildOverlay;
		public PhantomTileMap pTilemap_TridentTriggerLand;
		/// <summary>
		/// Has 31 frames: frame i shows multiplier i + 1 for i from 0 to 29, and frame 30 is the
		/// 30-plus image, so multiplier 5 is frame 4.
		/// </summary>
		public PhantomTileMap pTilemap_WildMultCounter;
		public PhantomTileMap pTilemap_Jellyfish;
		public PhantomTileMap pTilemap_FishOne;
		public PhantomTileMap pTilemap_FishTwo;
		public PhantomTileMap pTilemap_FishThree;
		/// <summary>
		/// Has 11 frames where frames 0 and 1 are both symbol A and frame k from 1 to 10 is the
		/// k-th letter, A to J; pTilemap_RemoveSymbolsBacks uses the same layout with the removed
		/// images.
		/// </summary>
		public PhantomTileMap pTilemap_RemoveSymbols;
		public PhantomTileMap pTilemap_RemoveSymbolsBacks;
		public AnimatingAEComposition ae_FreeSpinIntroStart;
		public AnimatingAEComposition ae_FreeSpinOutroStart;
		public AnimatingAEComposition ae_FreeSpinIntroEnd;
		public AnimatingAEComposition ae_FreeSpinOutroEnd;
		/// <summary>
		/// Holds 33 reel-symbol entries indexed like TEMP_StaticSymbolNames in InitializeAssets;
		/// every index from 0 to 32 is assigned there.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_Main;
		public PhantomFont pFont_WinMeter_Base;
		public PhantomFont pFont_WinMeter_FS;
		public PhantomFont pFont_WildMultFrame;
		public PhantomFont pFont_Paychart;
		public PhantomFont pFont_Tally;
		public PhantomFont pFont_AwardScreenMulti;
		public PhantomFont pFont_WinningSpins;
		public PhantomFont pFont_FreeSpinsRemaining;
		public PhantomFont pFont_AwardScreenText;
		public NewPhantomParticleSystem pParticles_TransitionBubbles;
		public NewPhantomParticleSystem pParticle_AmbientBubbles;
		public NewPhantomParticleSystem pParticle_FSOutroAmbiance;
		public NewPhantomParticleSystem pParticle_SpinHighlighter;
		public NewPhantomParticleSystem pParticle_SpinHighlighterFS;
		public NewPhantomParticleSystem pParticle_TridentLand;
		public NewPhantomParticleSystem pParticle_TridentAppear;
		public NewPhantomParticleSystem pParticle_SymbolRemoved;
		public NewPhantomParticleSystem pParticle_SpinButtonClicked;
		public NewPhantomParticleSystem pParticle_SpinButtonWaiting;
		public NewPhantomParticleSystem pParticle_TridenFreeSpinButtonAttr;
		public MathLoader mathLoader_Poseidon96Percent;
		public MathLoader mathLoader_Poseidon128Percent;
		public CoordLoader coords_Poseidon;
		public PhantomSample pSample_Intro;
		public PhantomSample pSample_Symbol_A;
		public PhantomSample pSample_Symbol_B;
		public PhantomSample pSample_Symbol_Wild;
		public PhantomSample pSample_Symbol_MultWild;
		public PhantomSample pSample_StoryboardMusic;
		public PhantomSample pSample_StoryboardAmbient;
		public PhantomSample pSample_ExpandingLandsReelTwo;
		public PhantomSample pSample_ExpandingLandsReelFour;
		public PhantomSample pSample_ExpandingExpands;
		public PhantomSample pSample_TridentLands;
		public PhantomSample pSample_TridentIntroLoop;
		public PhantomSample pSample_TridentSymbolLands;
		public PhantomSample pSample_TridentGlimmers;
		public PhantomSample pSample_TridentMusicLoop;
		public PhantomSample pSample_TridentReelSpin;
		public PhantomSample pSample_TridentTouchToStartSound;
		public PhantomSample pSample_TridentTouchToStartOverlaySound;
		public PhantomSample pSample_TridentTransitionOut;
		public PhantomSample pSample_BonusBangup;
		public PhantomSample pSample_BonusStinger;
		public PhantomSample pSample_BonusIntro;
		public PhantomSample pSample_BonusLoop;
		public PhantomSample pSample_BonusOutro;
		public PhantomSample pSample_BonusWon;
		public PhantomSample pSample_BonusLightning;
		public PhantomSample pSample_WildDecrement;
		public PhantomSample pSample_BubbleTransition;
		public PhantomSample pSample_SymbolRemoveFadeIn;
		public PhantomSample pSample_SymbolRemoveFadeOut;
		public PhantomSample pSample_SymbolRemoved;
		public PhantomSample pSample_MicroPay;
		public PhantomSample pSample_Stinger;
		public PhantomSample pSample_SmallJackLoop;
		public PhantomSample pSample_SmallJackStinger;
		public PhantomSample pSample_LargeJackLoop;
		public PhantomSample pSample_LargeJackStinger;
		/// <summary>
		/// Each array holds four textures, in the order Base, MO, OC, Disabled at indexes 0 to 3.
		/// </summary>
		public PhantomTexture[] pTextures_PaychartNavigation_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTextures_PaychartNavigation_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTextures_PaychartNavigation_Next = new PhantomTexture[4];
		public PhantomSample[] pSamples_PaychartNavigation_Previous = new PhantomSample[3];
		public PhantomSample[] pSamples_PaychartNavigation_ReturnToGame = new PhantomSample[3];
		public PhantomSample[] pSamples_PaychartNavigation_Next = new PhantomSample[3];
		/// <summary>
		/// These arrays have size 4, but InitializeAssets fills only indexes 0 to 2, with the Base,
		/// MO and OC textures. The same holds for the other dash, change and trident button arrays
		/// below.
		/// </summary>
		public PhantomTexture[] pTextures_DashButton_Spin = new PhantomTexture[4];
		public PhantomTexture[] pTextures_DashButton_Stop = new PhantomTexture[4];
		public PhantomTexture[] pTextures_DashButton_Free_Spin = new PhantomTexture[4];
		public PhantomTexture[] pTextures_DashButton_Free_Stop = new PhantomTexture[4];
		public PhantomTexture[] pTextures_DashButton_PaysHelp = new PhantomTexture[4];
		public PhantomTexture[] pTextures_DashButton_CashOut = new PhantomTexture[4];
		public PhantomTexture[] pTextures_DashButton_BetIncrease = new PhantomTexture[4];
		public PhantomTexture[] pTextures_DashButton_BetDecrease = new PhantomTexture[4];
		public PhantomTexture[] pTextures_ChangeButton = new PhantomTexture[4];
		public PhantomTexture[] pTextures_NoChangeButton = new PhantomTexture[4];
		public PhantomTexture[] pTextures_TridentSpinButton = new PhantomTexture[4];
		/// <summary>
		/// Each array holds one particle system per index 0 to 4, fetched from a key with that
		/// index appended, such as "SYM_BonusAttract3".
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_BonusLand = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pParticles_BonusTrigger = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pParticles_MultiplierDecrement = new NewPhantomParticleSystem[5];
		/// <summary>
		/// These are 5 by 5 jagged arrays. Only the outer array is created here; each inner row of
		/// five is created in InitializeAssets before it is filled, so reading [i][j] before that
		/// method runs throws on a null row.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_WildOverlay = new NewPhantomParticleSystem[5][];
		public NewPhantomParticleSystem[][] pParticles_BubbleObscure = new NewPhantomParticleSystem[5][];
		public NewPhantomParticleSystem[][] pParticles_WildMultPay = new NewPhantomParticleSystem[5][];
		/// <summary>
		/// Each array holds five samples keyed PBonusSymbolGrab0 to 4 and PBonusKraken0 to 4, which
		/// InitAssetConfigs pairs with the names numbered 1 to 5.
		/// </summary>
		public PhantomSample[] pSamples_SymbolRemoval = new PhantomSample[5];
		public PhantomSample[] pSamples_ReleaseTheKraken = new PhantomSample[5];
		/// <summary>
		/// Each array holds three samples. Index i uses key i and is paired with name i + 1, so
		/// index 0 of pSamples_CounterLoops is "PCounterLoop0", registered with
		/// "PPaysCounterloop1".
		/// </summary>
		public PhantomSample[] pSamples_BonusTrigs = new PhantomSample[3];
		public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];
		public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
		
		/// <summary>
		/// Only forwards the atlas to AssetMap; this class does its own setup in the two overrides
		/// below.
		/// </summary>
		public PoseidonAssetMap(Atlas atlas) : base(atlas){}
		
		/// <summary>
		/// Registers every file that InitializeAssets reads back, all in one AssetConfig. The
		/// getters in InitializeAssets ask for the first name given to AssetData or
		/// WrappedAssetData; the second name, where present, differs from it in several cases.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs the base registration first; this override then appends its own config to
			// assetConfigs.
			base.InitAssetConfigs();
			// Every file below goes into this one config for "Poseidon.unity3d", which is appended
			// to assetConfigs at the end.
			AssetConfig toLoad = new AssetConfig("Poseidon.unity3d");
			
			// The loop runs 1 to 6 inclusive, so these names are 1-based, from
			// Poseidon_Backgrounds_FINAL1 to Poseidon_Backgrounds_FINAL6.
			for (int i = 1; i <= 6; i++)
			{
				toLoad.AddFileToLoad(new JsonAssetData("Poseidon_Backgrounds_FINAL" + i));	
			}
			
			// Registers eleven sheets, Poseidon_AlphaAssets_FINAL1 to
			// Poseidon_AlphaAssets_FINAL11, also 1-based.
			for (int i = 1; i <= 11; i++)
			{
				toLoad.AddFileToLoad(new JsonAssetData("Poseidon_AlphaAssets_FINAL" + i));
			}
			
			// These single-name particle registrations use the same string that
			// GetNewParticleSystem asks for in InitializeAssets.
			toLoad.AddFileToLoad(new WrappedAssetData("TRANS_Bubbles", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("BG_Ambient_BKG", typeof(NewPhantomParticleSystem)));
			// Registered as FS_Ambient_BKG but paired with BG_Ambient_BKG, so
			// pParticle_FSOutroAmbiance and pParticle_AmbientBubbles use two keys tied to one
			// name.
			toLoad.AddFileToLoad(new WrappedAssetData("FS_Ambient_BKG","BG_Ambient_BKG",typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("F1_BubbleFlurry", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("F1_BubbleObscure", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("F2_FreeSpinButton_Attr", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("F2_TridentTrans_Intro", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("FS_MultiDecrBubble", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("F2_FreeSpinButton_Pop","F2_FreeSpinButton_Pop",typeof(NewPhantomParticleSystem)));
			// The key F2_FreeSpinButton_PopFS is paired with F2_FreeSpinButton_Attr, a name also
			// registered under its own key above. pParticle_SpinHighlighterFS and
			// pParticle_TridenFreeSpinButtonAttr therefore both trace to it.
			toLoad.AddFileToLoad(new WrappedAssetData("F2_FreeSpinButton_PopFS","F2_FreeSpinButton_Attr",typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("F2_FreeSpinTrident_Attr", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("FG_SymbolRemoval_Bubbles", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("BG_SpinButton_Attr", typeof(NewPhantomParticleSystem)));
			toLoad.AddFileToLoad(new WrappedAssetData("BG_SpinButton_OC", typeof(NewPhantomParticleSystem)));
			
			// Registers one copy per index or index pair: three names are registered five times
			// each and three more 25 times each, 90 registrations in all. InitializeAssets fetches
			// them with the same nested loops, so changing a bound here means changing it there.
			for (int i = 0; i < 5; i++)
			{
				toLoad.AddFileToLoad(new WrappedAssetData("SYM_BonusAttract" + i, "SYM_BonusAttract", typeof(NewPhantomParticleSystem)));
				toLoad.AddFileToLoad(new WrappedAssetData("SYM_Bonus_Trigger" + i, "SYM_Bonus_Trigger", typeof(NewPhantomParticleSystem)));
				toLoad.AddFileToLoad(new WrappedAssetData("FG_MultiplierUp" + i, "FG_MultiplierUp", typeof(NewPhantomParticleSystem)));
				for (int j = 0; j < 5; j++)
				{
					// The indexes are appended as text, not added: i = 2, j = 3 gives
					// "F2_WildOverlay23", the key that pParticles_WildOverlay[2][3] asks for.
					toLoad.AddFileToLoad(new WrappedAssetData("F2_WildOverlay" + i + j, "F2_WildOverlay", typeof(NewPhantomParticleSystem)));
                    toLoad.AddFileToLoad(new WrappedAssetData("FG_MultiWildAnim_Proto" + i + j, "FG_MultiWildAnim_Proto", typeof(NewPhantomParticleSystem)));
					toLoad.AddFileToLoad(new WrappedAssetData("F1_BubbleObscure" + i + j, "F1_BubbleObscure", typeof(NewPhantomParticleSystem)));
				}
			}
			// Four compositions, all passed 1280 and 720. The keys ending in S are paired with the
			// Enter names and those ending in E with the Exit names.
			toLoad.AddFileToLoad(new WrappedAssetData("PoseidonIntoTransitionsDataS","Trans_Intro_Enter", typeof(AnimatingAEComposition), 1280, 720));
            toLoad.AddFileToLoad(new WrappedAssetData("PoseidonOutroTransitionsDataS", "Trans_Outro_Enter", typeof(AnimatingAEComposition), 1280, 720));
            toLoad.AddFileToLoad(new WrappedAssetData("PoseidonIntoTransitionsDataE", "Trans_Intro_Exit", typeof(AnimatingAEComposition), 1280, 720));
            toLoad.AddFileToLoad(new WrappedAssetData("PoseidonOutroTransitionsDataE", "Trans_Outro_Exit", typeof(AnimatingAEComposition), 1280, 720));
			// Registers one font sheet; each GetPhantomFont call in InitializeAssets passes this
			// key with its own folder prefix.
			toLoad.AddFileToLoad(new JsonAssetData("Poseidon_GameFonts_FINAL"));
			// Registers the two math tables and the coordinate table as text assets, read back
			// through GetMathLoader and GetCoordLoader.
			toLoad.AddFileToLoad(new AssetData("PoseidonMathData96Percent", AssetType.Text));
			toLoad.AddFileToLoad(new AssetData("PoseidonMathData128Percent", AssetType.Text));
            toLoad.AddFileToLoad(new AssetData("PoseidonGameCoords", AssetType.Text));
			// For these audio entries, GetPhantomSample asks for the first name and the second is
			// the name paired with it. Here "PStoryboardAmb" is paired with "PBaseAmbient".
			toLoad.AddFileToLoad(new AssetData("PStoryboardAmb", "PBaseAmbient", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusBangup", "PBonusBangup", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusBangupStinger", "PBonusBangupStinger", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusIntro", "PBonusIntro", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusLoop", "PBonusLoop", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusOutro", "PBonusOutro", AssetType.Audio));
			// Keys run 0 to 4 while the paired names run 1 to 5, so pSamples_SymbolRemoval[0] uses
			// key PBonusSymbolGrab0, paired with PBonusSymbolGrab1. The Kraken entries below
			// follow the same offset.
			toLoad.AddFileToLoad(new AssetData("PBonusSymbolGrab0", "PBonusSymbolGrab1", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusSymbolGrab1", "PBonusSymbolGrab2", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusSymbolGrab2", "PBonusSymbolGrab3", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusSymbolGrab3", "PBonusSymbolGrab4", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusSymbolGrab4", "PBonusSymbolGrab5", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusKraken0", "PBonusKraken1", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusKraken1", "PBonusKraken2", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusKraken2", "PBonusKraken3", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusKraken3", "PBonusKraken4", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusKraken4", "PBonusKraken5", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusTrigLightning", "PBonusTrigLightning", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusWon", "PBonusWon", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusWildDecrement", "PBonusWildDecrement", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBonusTrans_In_Out", "PBonusTrans_In_Out", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PSymbolRemoveBackgroundFadeIn", "PSymbolRemoveBackgroundFadeIn", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PSymbolRemoveBackgroundFadeOut", "PSymbolRemoveBackgroundFadeOut", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PSymbolRemoved", "PSymbolRemoved", AssetType.Audio));
			// The base-game keys are shorter than their paired names, for example "PSym_A" for
			// "PBaseSymbolA" and "PWild" for "PBaseSymbolWild".
			toLoad.AddFileToLoad(new AssetData("PIntro", "PBaseIntro", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PStoryboard", "PBaseStoryboard", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PSym_A", "PBaseSymbolA", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PSym_B", "PBaseSymbolB", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PWild", "PBaseSymbolWild", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PBaseSymbolMultiplierWild", "PBaseSymbolMultiplierWild", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PExpandingLandsReel2", "PExpandingLandsReel2", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PExpandingLandsReel4", "PExpandingLandsReel4", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PExpandingSymbolExpands", "PExpandingSymbolExpands", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentHitsReels", "PTridentHitsReels", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentIntroLoop", "PTridentIntroLoop", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentLandingTrig", "PTridentLandingTrig", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentLands_Glimmers", "PTridentLands_Glimmers", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentMusicLoop", "PTridentMusicLoop", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentReelSpin", "PTridentReelSpin", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentTouchToStart", "PTridentTouchToStart", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentTouchToStartOverlay", "PTridentTouchToStartOverlay", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PTridentTransitionToStoryboard", "PTridentTransitionToStoryboard", AssetType.Audio));
			// The tally keys use P plus a role and their paired names start with PPays, for
			// example "PMicroPay" with "PPaysMicro" and "PStinger" with "PPaysCounterloopStinger".
			toLoad.AddFileToLoad(new AssetData("PStinger", "PPaysCounterloopStinger", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PLargeJackLoop", "PPaysLargeJack", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PLargeJackStinger", "PPaysLargeStinger", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PMicroPay", "PPaysMicro", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PSmallJackLoop", "PPaysSmallJack", AssetType.Audio));
			toLoad.AddFileToLoad(new AssetData("PSmallJackStinger", "PPaysSmallStinger", AssetType.Audio));
			// Registers three numbered sets, pairing key index i with name index i + 1: i = 2
			// gives "PSmallPay2" with "PPaysSmall3" and "PBonusTrig2" with "PBonusTrig3".
			for (int i = 0; i < 3; ++i)
			{
				toLoad.AddFileToLoad(new AssetData("PCounterLoop" + i, "PPaysCounterloop" + (i + 1), AssetType.Audio));
				toLoad.AddFileToLoad(new AssetData("PSmallPay" + i, "PPaysSmall" + (i + 1), AssetType.Audio));
				toLoad.AddFileToLoad(new AssetData("PBonusTrig" + i, "PBonusTrig" + (i + 1), AssetType.Audio));
			}
                        
			// Appends the finished config to the inherited list.
			assetConfigs.Add(toLoad);
		}
		
		/// <summary>
		/// Reads every registered asset back and fills the public fields. Tile maps come first
		/// because the pAnimTilemaps_Main entries take their frame counts and the per-symbol maps
		/// built just before. Textures, particles, fonts, compositions, math, coordinates and audio
		/// follow; none of these reads another field.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Builds 32 frame names with a two-digit suffix: i below 10 gets a leading 0, so i = 7
			// gives "SYM_A.07" and i = 12 gives "SYM_A.12". This padding only covers frame numbers
			// up to 99.
			string [] BaseReelSymbolATextureNames = new string[32]; 
			for (int i = 0; i < BaseReelSymbolATextureNames.Length; i++)
			{
				if (i < 10)
				{
					BaseReelSymbolATextureNames[i] = "BaseGame_ASSETS/Symbols_ASSETS/SYM_A_Anim/SYM_A.0" + i;
				}
				else
				{
					BaseReelSymbolATextureNames[i] = "BaseGame_ASSETS/Symbols_ASSETS/SYM_A_Anim/SYM_A." + i;
				}
			}
			
			pTilemap_SymbolAnim_A = GetPhantomTileMap(BaseReelSymbolATextureNames);
			
			// Symbol B uses the same padding and the same 32-frame count as symbol A.
			string [] BaseReelSymbolBTextureNames = new string[32]; 
			for (int i = 0; i < BaseReelSymbolBTextureNames.Length; i++)
			{
				if (i < 10)
				{
					BaseReelSymbolBTextureNames[i] = "BaseGame_ASSETS/Symbols_ASSETS/SYM_B_Anim/SYM_B.0" + i;
				}
				else
				{
					BaseReelSymbolBTextureNames[i] = "BaseGame_ASSETS/Symbols_ASSETS/SYM_B_Anim/SYM_B." + i;
				}
				
			}
			
			pTilemap_SymbolAnim_B = GetPhantomTileMap(BaseReelSymbolBTextureNames);
			
			// Wild has 24 frames, 00 to 23, and its file names use the casing "Sym_Wild".
			string [] BaseReelSymbolWildTextureNames = new string[24]; 
			for (int i = 0; i < BaseReelSymbolWildTextureNames.Length; i++)
			{
				if (i < 10)
				{
					BaseReelSymbolWildTextureNames[i] = "BaseGame_ASSETS/Symbols_ASSETS/SYM_Wild_Anim/Sym_Wild.0" + i;
				}
				else
				{
					BaseReelSymbolWildTextureNames[i] = "BaseGame_ASSETS/Symbols_ASSETS/SYM_Wild_Anim/Sym_Wild." + i;
				}
			}
			
			pTilemap_SymbolAnim_Wild = GetPhantomTileMap(BaseReelSymbolWildTextureNames);
			
			// The Bonus landing map gets 7 names from the helper and the Bonus animation gets 15.
			// These become the first and second maps of pAnimTilemaps_Main[14].
			pTilemap_SymbolLand_BONUS = GetPhantomTileMap(
                AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Symbols_ASSETS/SYM_Bonus_Attr_Anim/SYM_Bonus_ATTR._", 7));
			pTilemap_SymbolAnim_BONUS = GetPhantomTileMap(
                AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Symbols_ASSETS/SYM_Bonus_Anim/SYM_Bonus.", 15));
			
			// The array holds 31 names, but the loop fills only indexes 0 to 29, with index i
			// naming Multi_(i + 1), so i = 4 gives "Multi_5". Index 30 is set separately after the
			// loop.
			string [] WildMultiplierTilemaps = new string[31];
			
			for (int i = 0; i < 30; i++)
			{
				WildMultiplierTilemaps[i] = "BaseGame_ASSETS/MultiplierNumbers/Multi_" + (i + 1);
			}
			
			WildMultiplierTilemaps[30] = "BaseGame_ASSETS/MultiplierNumbers/Multi_30Plus";
			
			pTilemap_WildMultCounter = GetPhantomTileMap(WildMultiplierTilemaps);
			
			// With index 0 repeating SYM_A, index k from 1 to 10 names the k-th letter; index 3,
			// for example, is SYM_C_Active.
			string[] removeSymsActive = new string[11] {"FreeGame1_ASSETS/SYM_A_Active", 
				                                        "FreeGame1_ASSETS/SYM_A_Active",  
				                                        "FreeGame1_ASSETS/SYM_B_Active",  
				                                        "FreeGame1_ASSETS/SYM_C_Active",  
				                                        "FreeGame1_ASSETS/SYM_D_Active",  
				                                        "FreeGame1_ASSETS/SYM_E_Active",  
				                                        "FreeGame1_ASSETS/SYM_F_Active",  
				                                        "FreeGame1_ASSETS/SYM_G_Active",  
				                                        "FreeGame1_ASSETS/SYM_H_Active",  
				                                        "FreeGame1_ASSETS/SYM_I_Active",  
				                                        "FreeGame1_ASSETS/SYM_J_Active"  };
			
			pTilemap_RemoveSymbols = GetPhantomTileMap(removeSymsActive);
			
			// Uses the same 11-entry layout as removeSymsActive, index for index, with the removed
			// images in place of the active ones.
			string[] removeSymsBack = new string[11] {"FreeGame1_ASSETS/SYM_A_Removed", 
				"FreeGame1_ASSETS/SYM_A_Removed",  
				"FreeGame1_ASSETS/SYM_B_Removed",  
				"FreeGame1_ASSETS/SYM_C_Removed",  
				"FreeGame1_ASSETS/SYM_D_Removed",  
				"FreeGame1_ASSETS/SYM_E_Removed",  
				"FreeGame1_ASSETS/SYM_F_Removed",  
				"FreeGame1_ASSETS/SYM_G_Removed",  
				"FreeGame1_ASSETS/SYM_H_Removed",  
				"FreeGame1_ASSETS/SYM_I_Removed",  
				"FreeGame1_ASSETS/SYM_J_Removed"  };
			
			pTilemap_RemoveSymbolsBacks = GetPhantomTileMap(removeSymsBack);
			
			// Builds the ambient jellyfish map from 31 names and three fish maps from 15 each,
			// each from a folder prefix and a count passed to the helper.
			pTilemap_Jellyfish = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_Jellyfish/Ambient_Jellyfish.", 31));
			pTilemap_FishOne = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_Fish/Fish1_Anim/Fish1_Swim", 15));
			pTilemap_FishTwo = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_Fish/Fish2_Anim/Fish2_Swim", 15));
			pTilemap_FishThree = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Ambient_Fish/Fish3_Anim/Fish3_Swim", 15));
			
            // Builds the wild overlay from 23 names and the trident trigger landing from 15. The
            // latter is the second map of pAnimTilemaps_Main[11].
            pTilemap_WildOverlay = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Feature2_ASSETS/F2_WildOverlayAnim/F2_WildOverlay.", 23));
            pTilemap_TridentTriggerLand = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Symbols_ASSETS/SYM_F2_Trig_Anim/SYM_F2_Trig.", 15));


            // Builds a 24-frame landing animation for the other trigger symbol, used as both maps
            // of pAnimTilemaps_Main[12].
            pTilemap_ExpandingTriggerLand = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BaseGame_ASSETS/Symbols_ASSETS/SYM_F1_Trig_Anim/F1_Sym_Trig.", 24));
			
			// Builds a single-frame map of frame 00 of the trident trigger. It is the first map of
			// pAnimTilemaps_Main[11], paired there with the full 15-frame landing map.
			string[] BaseReelSymbolTridentLand = 
                {"BaseGame_ASSETS/Symbols_ASSETS/SYM_F2_Trig_Anim/SYM_F2_Trig.00"};
			pTilemap_BaseSymbolTrident = GetPhantomTileMap(BaseReelSymbolTridentLand);
			
			// The positions of these 33 names are the symbol indexes used below: 0 is Wild, 1 is
			// A, 2 to 10 are B to J, and 11 and 12 are the two trigger symbols. Positions 13 to 16
			// are four copies of the Bonus first frame and 17 to 32 are the sixteen trident
			// pieces. Inserting or removing a name shifts every later index in
			// pTilemaps_MainStaticOversizedSymbols and pAnimTilemaps_Main.
			string [] TEMP_StaticSymbolNames = 
			{
				//Wild
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_Wild_Anim/Sym_Wild.00",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_A_Anim/SYM_A.00",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_B",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_C",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_D",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_E",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_F",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_G",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_H",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_I",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_J",
                
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_F2_Trig_Anim/SYM_F2_Trig.00",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_F1_Trig_Anim/F1_Sym_Trig.00",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_Bonus_Anim/SYM_Bonus.00",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_Bonus_Anim/SYM_Bonus.00",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_Bonus_Anim/SYM_Bonus.00",
				
				"BaseGame_ASSETS/Symbols_ASSETS/SYM_Bonus_Anim/SYM_Bonus.00",
				
				"Feature2_ASSETS/Trident_Handle",
				
				"Feature2_ASSETS/Trident_HandleBack",
				
				"Feature2_ASSETS/Trident_C_Cross",
				
				"Feature2_ASSETS/Trident_C_Barb",
				
				"Feature2_ASSETS/Trident_C_Vert",
				

				"Feature2_ASSETS/Trident_C_Point",

				"Feature2_ASSETS/Trident_L_Horz",
				
				"Feature2_ASSETS/Trident_L_Elbow",
				
				"Feature2_ASSETS/Trident_L_Barb",
				
				"Feature2_ASSETS/Trident_L_Vert",
				
				"Feature2_ASSETS/Trident_L_Point",
                
				"Feature2_ASSETS/Trident_R_Horz",
                
				"Feature2_ASSETS/Trident_R_Elbow",
				
				"Feature2_ASSETS/Trident_R_Barb",
				
				"Feature2_ASSETS/Trident_R_Vert",
				
				"Feature2_ASSETS/Trident_R_Point"
				
			};
			
			pTilemap_MainStaticSymbols = GetPhantomTileMap(TEMP_StaticSymbolNames); 
			
			// Sized from the frame count of the combined map, and the loop indexes
			// TEMP_StaticSymbolNames up to that same count. It therefore relies on the map having
			// exactly one frame per name, 33 here.
			pTilemaps_MainStaticOversizedSymbols = new PhantomTileMap[pTilemap_MainStaticSymbols.GetNumFrames()];
			
			for (int i = 0; i < pTilemap_MainStaticSymbols.GetNumFrames(); i++)
			{
				// Each entry is its own one-name map; index 5, for example, holds only SYM_E.
				pTilemaps_MainStaticOversizedSymbols[i] = GetPhantomTileMap(new string[1]{TEMP_StaticSymbolNames[i]});
			}
			
			// Holds one entry per symbol index of TEMP_StaticSymbolNames. All 33 are assigned
			// below, though 13 to 16 are not set in numeric order.
			pAnimTilemaps_Main = new AnimatingTileMap[33];
			
			// Wild uses its 24-frame animation for both maps. The final frame index, 23, is taken
			// from GetNumFrames, so it follows the name count if frames are added.
			pAnimTilemaps_Main[0] = new AnimatingTileMap(pTilemap_SymbolAnim_Wild, pTilemap_SymbolAnim_Wild, 
                                                         0, 0, 
			                                             pTilemap_SymbolAnim_Wild.GetNumFrames() - 1, 
			                                             16, false, 0, 0, 0);
			
			// Symbol A likewise uses its 32-frame animation for both maps, with final frame index
			// 31.
			pAnimTilemaps_Main[1] = new AnimatingTileMap(pTilemap_SymbolAnim_A, pTilemap_SymbolAnim_A, 
                                                         0, 0, 
			                                             pTilemap_SymbolAnim_A.GetNumFrames() - 1, 
			                                             16, false, 0, 0, 0);
			
			// Symbol B passes its 32-frame animation for both maps but 0 where the other animated
			// entries pass their final frame index.
			pAnimTilemaps_Main[2] = new AnimatingTileMap(pTilemap_SymbolAnim_B, pTilemap_SymbolAnim_B, 
                                                         0, 0, 
			                                             0, //Dummy frame, will never ever play 
			                                             16, false, 0, 0, 0);
			
			// Indexes 3 to 10 are symbols C to J. Each uses its single-image map from
			// pTilemaps_MainStaticOversizedSymbols, with null as the second map and the
			// six-argument constructor.
			pAnimTilemaps_Main[3] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[3], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[4] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[4], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[5] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[5], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[6] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[6], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[7] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[7], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[8] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[8], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[9] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[9], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[10] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[10], null, 0, 0, 0, 16);
			
			// Index 11 uses the still trident frame as the first map and the 15-frame landing map
			// as the second, with final index 14.
			pAnimTilemaps_Main[11] = new AnimatingTileMap(
                                                         pTilemap_BaseSymbolTrident,
                                                         pTilemap_TridentTriggerLand,  
			                                             0, 0, 
			                                             pTilemap_TridentTriggerLand.GetNumFrames() - 1, 
			                                             16, false, 0, 0, 0);
			
			// Index 12 uses the 24-frame trigger landing map for both maps, with final index 23.
			pAnimTilemaps_Main[12] = new AnimatingTileMap(
			                                              pTilemap_ExpandingTriggerLand,
			                                              pTilemap_ExpandingTriggerLand,  
			                                              0, 0, 
			                                              pTilemap_ExpandingTriggerLand.GetNumFrames() - 1, 
			                                              16, false, 0, 0, 0);
			
			// Indexes 13, 15 and 16 do not use the Bonus names at those positions. They reuse the
			// Wild image from index 0 and pass 99 as the third argument, where the static symbols
			// pass 0.
			pAnimTilemaps_Main[15] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[0], null, 99, 0, 0, 16);
			pAnimTilemaps_Main[16] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[0], null, 99, 0, 0, 16);
			pAnimTilemaps_Main[13] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[0], null, 99, 0, 0, 16);
			
			// Index 14 is the only Bonus entry that animates: it uses the 7-frame landing map
			// first and the 15-frame animation second, with final index 14.
			pAnimTilemaps_Main[14] = new AnimatingTileMap(
			                                              pTilemap_SymbolLand_BONUS,
			                                              pTilemap_SymbolAnim_BONUS,  
			                                              0, 0, 
			                                              pTilemap_SymbolAnim_BONUS.GetNumFrames() - 1, 
			                                              16, false, 0, 0, 0);
			
			
			
			// Indexes 17 to 32 are the sixteen trident pieces, each static with no second map.
			pAnimTilemaps_Main[17] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[17], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[18] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[18], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[19] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[19], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[20] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[20], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[21] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[21], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[22] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[22], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[23] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[23], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[24] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[24], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[25] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[25], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[26] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[26], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[27] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[27], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[28] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[28], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[29] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[29], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[30] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[30], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[31] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[31], null, 0, 0, 0, 16);
			pAnimTilemaps_Main[32] = new AnimatingTileMap(pTilemaps_MainStaticOversizedSymbols[32], null, 0, 0, 0, 16);
			
			// TEXTURES
			pTexture_BaseReelPlate = GetPhantomTextureFromJSON("BaseGame_BKG", 1024, 1024);
			pTexture_FreeReelPlate = GetPhantomTextureFromJSON("FreeGame_BKG",  1024, 1024);
			
			pTextures_PayglassPages = new PhantomTexture[]
			{
				GetPhantomTextureFromJSON("Payglass1_BKG", 1024, 1024),
				GetPhantomTextureFromJSON("Payglass2_BKG", 1024, 1024),
				GetPhantomTextureFromJSON("Payglass3_BKG", 1024, 1024),
				GetPhantomTextureFromJSON("Payglass4_BKG", 1024, 1024)
			};
			
			// Paychart navigation uses one dash texture and, for each button, the Base, MO, OC and
			// Disabled images at indexes 0 to 3.
			pTexture_PaychartNavigation_Dash = GetPhantomTextureFromJSON("Payglass_ASSETS/Payglass_Dash");
			
			pTextures_PaychartNavigation_Previous[0] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_Base");
			pTextures_PaychartNavigation_Previous[1] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_MO");
			pTextures_PaychartNavigation_Previous[2] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_OC");
			pTextures_PaychartNavigation_Previous[3] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_Disabled");
			
			pTextures_PaychartNavigation_ReturnToGame[0] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_Base");
			pTextures_PaychartNavigation_ReturnToGame[1] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_MO");
			pTextures_PaychartNavigation_ReturnToGame[2] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_OC");
			pTextures_PaychartNavigation_ReturnToGame[3] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_Disabled");
			
			pTextures_PaychartNavigation_Next[0] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_Base");
			pTextures_PaychartNavigation_Next[1] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_MO");
			pTextures_PaychartNavigation_Next[2] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_OC");
			pTextures_PaychartNavigation_Next[3] = GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_Disabled");
			
			// Dash buttons fill indexes 0 to 2, in the order Base, MO, OC. The change, no-change
			// and trident spin buttons below use the same order.
			pTextures_DashButton_Spin[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_Base");
			pTextures_DashButton_Spin[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_MO");
			pTextures_DashButton_Spin[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_OC");
			
			pTextures_DashButton_Stop[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Stop_Base");
			pTextures_DashButton_Stop[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Stop_MO");
			pTextures_DashButton_Stop[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Stop_OC");
			
			pTextures_DashButton_Free_Spin[0] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Spin_FS_Base");
			pTextures_DashButton_Free_Spin[1] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Spin_FS_MO");
			pTextures_DashButton_Free_Spin[2] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Spin_FS_OC");
			
			pTextures_DashButton_Free_Stop[0] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Stop_FS_Base");
			pTextures_DashButton_Free_Stop[1] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Stop_FS_MO");
			pTextures_DashButton_Free_Stop[2] = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/Button_Stop_FS_OC");
			
			pTextures_DashButton_PaysHelp[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_Base");
			pTextures_DashButton_PaysHelp[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_MO");
			pTextures_DashButton_PaysHelp[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_OC");
			
			pTextures_DashButton_CashOut[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_Base");
			pTextures_DashButton_CashOut[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_MO");
			pTextures_DashButton_CashOut[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_OC");
			
			pTextures_DashButton_BetIncrease[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_Base");
			pTextures_DashButton_BetIncrease[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_MO");
			pTextures_DashButton_BetIncrease[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_OC");
			
			pTextures_DashButton_BetDecrease[0] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_Base");
			pTextures_DashButton_BetDecrease[1] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_MO");
			pTextures_DashButton_BetDecrease[2] = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_OC");
			
			pTextures_ChangeButton[0] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_Base");
			pTextures_ChangeButton[1] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_MO");
			pTextures_ChangeButton[2] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_OC");
			
			pTextures_NoChangeButton[0] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_Base");
			pTextures_NoChangeButton[1] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_MO");
			pTextures_NoChangeButton[2] = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_OC");
			
			pTextures_TridentSpinButton[0] = GetPhantomTextureFromJSON("Feature2_ASSETS/Button_F2_Spin_Base");
			pTextures_TridentSpinButton[1] = GetPhantomTextureFromJSON("Feature2_ASSETS/Button_F2_Spin_MO");
			pTextures_TridentSpinButton[2] = GetPhantomTextureFromJSON("Feature2_ASSETS/Button_F2_Spin_OC");
			
			pTexture_ChangeBetBack = GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/ChangeWarning_Pop");
			
			pTexture_CashTag = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/MeterLabel_Cash");
			pTexture_CreditsTag = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/MeterLabel_Credits");
			
			pTexture_TridentSpins = GetPhantomTextureFromJSON("Feature2_ASSETS/F2_FreeSpinPrompt");
			// Uses the same image as pTextures_TridentSpinButton[0], fetched again into its own
			// field.
			pTexture_TridentStartButton = GetPhantomTextureFromJSON("Feature2_ASSETS/Button_F2_Spin_Base");
			pTexture_TridentUI = GetPhantomTextureFromJSON("Feature2_ASSETS/F2_FreeSpinDash");
			
			pTexture_CoralL = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/BaseGame_DashCoral_L");
			pTexture_CoralR = GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/BaseGame_DashCoral_R");
			
			pTexture_WildMultiplierFrame = GetPhantomTextureFromJSON("FreeGame1_ASSETS/WildMultiplierLabel");
			
			pTexture_FSOutroMiddle = GetPhantomTextureFromJSON("FreeGame1_ASSETS/Outro_AwardScreen_Pop");
			pTexture_FSIntroMiddle = GetPhantomTextureFromJSON("FreeGame1_ASSETS/Intro_Pop");
			
			pTexture_Dash_Base =  GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/BaseGame_Dash");
			
			pTexture_Dash_Free_L = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/FreeGame_Dash_L");
			pTexture_Dash_Free_R = GetPhantomTextureFromJSON("Dash_ASSETS/FreeGame_Dash_ASSETS/FreeGame_Dash_R");
			
			pTexture_Logo = GetPhantomTextureFromJSON("BaseGame_ASSETS/BaseGame_Logo");
			
			pTexture_ReelFrame_Base = GetPhantomTextureFromJSON("BaseGame_ASSETS/BaseGame_ReelRims");
			pTexture_ReelFrame_Back = GetPhantomTextureFromJSON("BaseGame_ASSETS/BaseGame_ReelStrips");
			pTexture_ReelFrame_FSBase = GetPhantomTextureFromJSON("FreeGame1_ASSETS/FreeGame_ReelRims");
			pTexture_ReelFrame_FSBack = GetPhantomTextureFromJSON("FreeGame1_ASSETS/FreeGame_ReelStrips");
			pTexture_SymbolRemovalPopup = GetPhantomTextureFromJSON("FreeGame1_ASSETS/RemoveSym_Pop");
			
			// PARTICLES
			pParticles_TransitionBubbles = GetNewParticleSystem("TRANS_Bubbles");
			pParticle_AmbientBubbles = GetNewParticleSystem("BG_Ambient_BKG");
			pParticle_FSOutroAmbiance = GetNewParticleSystem("FS_Ambient_BKG");
			pParticle_SpinHighlighter = GetNewParticleSystem("F2_FreeSpinButton_Pop");
			pParticle_SpinHighlighterFS = GetNewParticleSystem("F2_FreeSpinButton_PopFS");
			pParticle_TridentLand = GetNewParticleSystem("F2_FreeSpinTrident_Attr");
			pParticle_TridentAppear = GetNewParticleSystem("F2_TridentTrans_Intro");
			pParticle_SymbolRemoved = GetNewParticleSystem("FG_SymbolRemoval_Bubbles");
			pParticle_SpinButtonClicked = GetNewParticleSystem("BG_SpinButton_OC");
			pParticle_SpinButtonWaiting = GetNewParticleSystem("BG_SpinButton_Attr");
			pParticle_TridenFreeSpinButtonAttr = GetNewParticleSystem("F2_FreeSpinButton_Attr");
			
			// The outer loop over five indexes fills the three one-dimensional arrays. It first
			// creates each jagged row of five, because rows start as null and the [i][j] stores
			// would throw without them.
			for (int i = 0; i < 5; i++)
			{
				pParticles_WildOverlay[i] = new NewPhantomParticleSystem[5];
				pParticles_BubbleObscure[i] = new NewPhantomParticleSystem[5];
                pParticles_WildMultPay[i] = new NewPhantomParticleSystem[5];
              
				pParticles_BonusLand[i] = GetNewParticleSystem("SYM_BonusAttract" + i);
				
				pParticles_BonusTrigger[i] = GetNewParticleSystem("SYM_Bonus_Trigger" + i);
				
				pParticles_MultiplierDecrement[i] = GetNewParticleSystem("FG_MultiplierUp" + i);
				
				for (int j = 0; j < 5; j++)
				{
					// These keys are built by text concatenation to match the 90 registrations; i
					// = 4, j = 0 gives "F2_WildOverlay40".
					pParticles_WildOverlay[i][j] = GetNewParticleSystem("F2_WildOverlay" + i + j);
					pParticles_BubbleObscure[i][j] = GetNewParticleSystem("F1_BubbleObscure" + i + j);
					pParticles_WildMultPay[i][j] = GetNewParticleSystem("FG_MultiWildAnim_Proto" + i + j);
				}
			}
			
			// FONTS
			pFont_WinMeter_Base = GetPhantomFont("Poseidon_GameFonts_FINAL", "42X76_BG_Win_FixFont/");
			pFont_WinMeter_FS = GetPhantomFont("Poseidon_GameFonts_FINAL", "42X76_FG_Win_FixFont/");
			pFont_WildMultFrame = GetPhantomFont("Poseidon_GameFonts_FINAL", "22X34_WildMultiFrame_Font/");
			pFont_Paychart = GetPhantomFont("Poseidon_GameFonts_FINAL", "26X36_Payglass_Font/");
			pFont_Tally = GetPhantomFont("Poseidon_GameFonts_FINAL", "44X62_AwardScreenFont/");
			pFont_AwardScreenMulti = GetPhantomFont("Poseidon_GameFonts_FINAL", "30X54_AwardScreenMulti/");
			pFont_WinningSpins =GetPhantomFont("Poseidon_GameFonts_FINAL","24X42_TotalSpin_Font/");
			pFont_FreeSpinsRemaining =GetPhantomFont("Poseidon_GameFonts_FINAL","30X54_FG_WinningSpins_Font/");
			pFont_AwardScreenText = GetPhantomFont("Poseidon_GameFonts_FINAL","22X30_AwardScreenText_Font/");
			
			//TRANSITIONS
			ae_FreeSpinIntroStart = GetAeComposition("PoseidonIntoTransitionsDataS");
			ae_FreeSpinOutroStart = GetAeComposition("PoseidonOutroTransitionsDataS");
			ae_FreeSpinIntroEnd = GetAeComposition("PoseidonIntoTransitionsDataE");
			ae_FreeSpinOutroEnd = GetAeComposition("PoseidonOutroTransitionsDataE");
			
			// MATH
			mathLoader_Poseidon96Percent = GetMathLoader("PoseidonMathData96Percent");
			mathLoader_Poseidon128Percent = GetMathLoader("PoseidonMathData128Percent");
            coords_Poseidon = GetCoordLoader("PoseidonGameCoords");
			
			// AUDIO
			pSample_Intro = GetPhantomSample("PIntro");
			pSample_Symbol_A = GetPhantomSample("PSym_A");
			pSample_Symbol_B = GetPhantomSample("PSym_B");
			pSample_Symbol_Wild = GetPhantomSample("PWild");
			pSample_Symbol_MultWild = GetPhantomSample("PBaseSymbolMultiplierWild");
			pSample_StoryboardMusic = GetPhantomSample("PStoryboard");
			pSample_StoryboardAmbient = GetPhantomSample("PStoryboardAmb");
			
			// TALLY
			pSample_Stinger = GetPhantomSample("PStinger");
			pSample_SmallJackStinger = GetPhantomSample("PSmallJackStinger");
			pSample_SmallJackLoop = GetPhantomSample("PSmallJackLoop");
			pSample_MicroPay = GetPhantomSample("PMicroPay");
			pSample_LargeJackStinger = GetPhantomSample("PLargeJackStinger");
			pSample_LargeJackLoop = GetPhantomSample("PLargeJackLoop");
			// Index i reads key i for i from 0 to 2, and InitAssetConfigs paired each with name i
			// + 1.
			for (int i = 0; i < 3; ++i)
			{
				pSamples_BonusTrigs[i] = GetPhantomSample("PBonusTrig" + i);
				pSamples_SmallPays[i] = GetPhantomSample("PSmallPay" + i);
				pSamples_CounterLoops[i] = GetPhantomSample("PCounterLoop" + i);
			}

			// Indexes 0 to 4 pair with the names numbered 1 to 5; pSamples_ReleaseTheKraken[4],
			// for example, uses key "PBonusKraken4", paired with "PBonusKraken5".
			for (int i = 0; i < 5; ++i)
			{
				pSamples_SymbolRemoval[i] = GetPhantomSample("PBonusSymbolGrab" + i);
				pSamples_ReleaseTheKraken[i] = GetPhantomSample("PBonusKraken" + i);
			}
			
			// FEATURE AUDIO
			pSample_ExpandingLandsReelTwo = GetPhantomSample("PExpandingLandsReel2");
			pSample_ExpandingLandsReelFour = GetPhantomSample("PExpandingLandsReel4");
			pSample_ExpandingExpands = GetPhantomSample("PExpandingSymbolExpands");
			pSample_TridentLands = GetPhantomSample("PTridentHitsReels");
			pSample_TridentIntroLoop = GetPhantomSample("PTridentIntroLoop");
			pSample_TridentSymbolLands = GetPhantomSample("PTridentLandingTrig");
			pSample_TridentGlimmers = GetPhantomSample("PTridentLands_Glimmers");
			pSample_TridentMusicLoop = GetPhantomSample("PTridentMusicLoop");
			pSample_TridentReelSpin = GetPhantomSample("PTridentReelSpin");
			pSample_TridentTouchToStartSound = GetPhantomSample("PTridentTouchToStart");
			pSample_TridentTouchToStartOverlaySound = GetPhantomSample("PTridentTouchToStartOverlay");
			pSample_TridentTransitionOut = GetPhantomSample("PTridentTransitionToStoryboard");
			
			// Each of these bonus and symbol-removal keys is also identical to its paired name.
			pSample_BonusBangup = GetPhantomSample("PBonusBangup");
			pSample_BonusStinger = GetPhantomSample("PBonusBangupStinger");
			pSample_BonusIntro = GetPhantomSample("PBonusIntro");
			pSample_BonusLoop = GetPhantomSample("PBonusLoop");
			pSample_BonusOutro = GetPhantomSample("PBonusOutro");
			pSample_BonusWon = GetPhantomSample("PBonusWon");
			pSample_BonusLightning = GetPhantomSample("PBonusTrigLightning");
			pSample_WildDecrement = GetPhantomSample("PBonusWildDecrement");
			pSample_BubbleTransition = GetPhantomSample("PBonusTrans_In_Out");
			pSample_SymbolRemoveFadeIn = GetPhantomSample("PSymbolRemoveBackgroundFadeIn");
			pSample_SymbolRemoveFadeOut = GetPhantomSample("PSymbolRemoveBackgroundFadeOut");
			pSample_SymbolRemoved = GetPhantomSample("PSymbolRemoved");
		}
	}
}
