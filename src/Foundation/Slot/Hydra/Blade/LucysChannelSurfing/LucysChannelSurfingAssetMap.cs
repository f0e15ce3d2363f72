/*
 * Registers the art, font, audio, particle, screen-coordinate and math files of one game's asset
 * bundle, then resolves them by name into public fields that other code reads. InitAssetConfigs
 * builds a single AssetConfig for "LucysChannelSurfing.unity3d" and appends it to the inherited
 * assetConfigs list. InitializeAssets then looks up textures, tile maps, fonts, samples, a
 * particle system and two loaders by the names registered there. It must build tile maps before
 * the AnimatingTileMap objects that take them. Most animation frame lists are generated in code
 * from a name prefix plus a frame number, so each array's length fixes how many frames its tile
 * map receives.
 */
using System;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LucysChannelSurfing
{
	/// <summary>
	/// Holds every resolved asset as a public field. Fields without an initializer stay null until
	/// InitializeAssets assigns them, and arrays sized at declaration start with null slots that
	/// are filled one index at a time later.
	/// </summary>
	public class LucysChannelSurfingAssetMap : AssetMap
	{
		/// <summary>
		/// Assigned from the entry named BaseBackground. The I Love Lucy background below is
		/// assigned from BonusBackground.
		/// </summary>
		public PhantomTexture pTexture_ReelplateDrawable;
		
		public PhantomTexture pTexture_ILoveLucyBackgroundDrawable;
		
		/// <summary>
		/// Six pay-table pages, filled from the entries Page1 through Page6 in the same order.
		/// </summary>
		public PhantomTexture pTexture_PayglassPage1;
		public PhantomTexture pTexture_PayglassPage2;
		public PhantomTexture pTexture_PayglassPage3;
		public PhantomTexture pTexture_PayglassPage4;
		public PhantomTexture pTexture_PayglassPage5;
		public PhantomTexture pTexture_PayglassPage6;
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_WinstackPanel;
		/// <summary>
		/// LinePanelLeft and LinePanelRight both request the same LinePanel entry, so the two sides
		/// start from one image.
		/// </summary>
		public PhantomTexture pTexture_LinePanelLeft;
		public PhantomTexture pTexture_LinePanelRight;
		public PhantomTexture pTexture_WinstackMiniReel;
		public PhantomTexture pTexture_BlackOutline;
		public PhantomTexture pTexture_BlackShadow;
		/// <summary>
		/// LinePanelLine and LineSingular both request the entry named Line, while LinePlural
		/// requests Lines.
		/// </summary>
		public PhantomTexture pTexture_LinePanelLine;
		public PhantomTexture pTexture_WaysToWin;
		public PhantomTexture pTexture_Logo;
		public PhantomTexture pTexture_CreditsMeter;
		public PhantomTexture pTexture_WinMeter;
		public PhantomTexture pTexture_TotalBetMeter;
		public PhantomTexture pTexture_WinstackPays;
		public PhantomTexture pTexture_LineSingular;
		public PhantomTexture pTexture_LinePlural;
		
		public PhantomTexture pTexture_ClickToStart;
		public PhantomTexture pTexture_FreeSpinsAwarded;
		public PhantomTexture pTexture_BonusTriggered;
		public PhantomTexture pTexture_Retrigger_FSAwarded;
		public PhantomTexture pTexture_Retrigger_FSFrame;
		public PhantomTexture pTexture_BonusGuarantee;
		
		/// <summary>
		/// Each navigation button array has four slots, but InitializeAssets fills only slot 0, so
		/// slots 1 to 3 stay null and callers must tolerate them.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButton_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButton_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButton_Next = new PhantomTexture[4];
		
		public PhantomTexture pTexture_StaticTV;
		public PhantomTexture pTexture_BonusOutline;
		public PhantomTexture pTexture_BonusShadow;
		public PhantomTexture pTexture_MeterPanel;
		public PhantomTexture pTexture_SymbolWheel;
		public PhantomTexture pTexture_MultiplierWheel;
		public PhantomTexture pTexture_RespinWheel;
		public PhantomTexture pTexture_DialGreenTint;
		public PhantomTexture pTexture_SmallDialGreenTint;
		public PhantomTexture pTexture_SmallDialGreenTintFull;
		public PhantomTexture pTexture_RespinsMeterPanel;
		public PhantomTexture pTexture_RespinText_Colored;
		public PhantomTexture pTexture_RespinText_Grey;
		public PhantomTexture pTexture_MultiplierText_Colored;
		public PhantomTexture pTexture_MultiplierText_Grey;
		public PhantomTexture pTexture_WheelHighlight;
		public PhantomTexture pTexture_DialHighlight;
		public PhantomTexture pTexture_HeartBackground;
		public PhantomTexture pTexture_BonusMessagePanel;
		public PhantomTexture pTexture_CenterMessageMeter;
		public PhantomTexture pTexture_SmallMessageMeter;
		/// <summary>
		/// Allocated with nine slots inside InitializeAssets rather than here, so it is null before
		/// that method runs. Slot order follows the texture names MultiplierTwoX through
		/// MultiplierFiftyX.
		/// </summary>
		public PhantomTexture[] pTexture_Multiplier;
		/// <summary>
		/// Nine slots parallel to pTexture_Multiplier by index, but backed by only five distinct
		/// highlight images shared between neighbouring slots.
		/// </summary>
		public PhantomTexture[] pTexture_MultiplierHighlighter;
		public PhantomTexture pTexture_LucyStreak;
		public PhantomTexture pTexture_RickyStreak;
		public PhantomTexture pTexture_StreakBroken;
		public PhantomTexture pTexture_Strike;
		public PhantomTexture pTexture_ThreeStrikeCounter;
		public PhantomTexture pTexture_TVFrame;
		public PhantomTexture pTexture_FindAnotherLucy;
		public PhantomTexture pTexture_FindAnotherRicky;
		public PhantomTexture pTexture_RedMultipliers;
		public PhantomTexture pTexture_BlueMultipliers;
		public PhantomTexture pTexture_PickAHeart;
		
		/// <summary>
		/// Four slots with only slot 0 loaded; InitializeAssets writes null into slots 1 to 3.
		/// </summary>
		public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];
		
		/// <summary>
		/// Same layout as the help button: slot 0 holds DenomButton and slots 1 to 3 are null.
		/// </summary>
		public PhantomTexture[] pTextures_DenomButton = new PhantomTexture[4];
		
		/// <summary>
		/// Built from the 26 names in staticSymbolNames. The single-tile entries of
		/// pAnim_StaticSymbols pass their own position in that list as the tile index, so the list
		/// order and those indices must stay aligned.
		/// </summary>
		public PhantomTileMap pTileMap_StaticSymbols;
		public PhantomTileMap pTileMap_TVStaticSymbols;
		public PhantomTileMap pTileMap_InfoText;
		/// <summary>
		/// Each symbol-to-TV tile map has 11 frames, named from &lt;Symbol&gt;TV_01 up to
		/// &lt;Symbol&gt;TV_11.
		/// </summary>
		public PhantomTileMap pTileMap_WildToTv;
		public PhantomTileMap pTileMap_LucyToTv;
		public PhantomTileMap pTileMap_RickyToTv;
		public PhantomTileMap pTileMap_EthelToTv;
		public PhantomTileMap pTileMap_FredToTv;
		public PhantomTileMap pTileMap_MedicineToTv;
		public PhantomTileMap pTileMap_DrumToTv;
		public PhantomTileMap pTileMap_ChocolatesToTv;
		public PhantomTileMap pTileMap_AceToTv;
		public PhantomTileMap pTileMap_KingToTv;
		public PhantomTileMap pTileMap_QueenToTv;
		public PhantomTileMap pTileMap_JackToTv;
		public PhantomTileMap pTileMap_LargeDialArrow;
		public PhantomTileMap pTileMap_CenterWheelArrow;
		public PhantomTileMap pTileMap_WheelAnticipation;
		public PhantomTileMap pTileMap_HeartAnimation;
		public PhantomTileMap pTileMap_HeartPick;
		public PhantomTileMap pTileMap_WildPick;
		public PhantomTileMap pTileMap_LucyPick;
		public PhantomTileMap pTileMap_RickyPick;
		public PhantomTileMap pTileMap_CenterMessage;
		public PhantomTileMap pTileMap_MultiplierHighlight;
		public PhantomTileMap pTileMap_TVOnAndOff;
		/// <summary>
		/// The five bonus clip tile maps have 138, 150, 153, 153 and 165 frames, set by the lengths
		/// of their frame-name arrays in InitializeAssets.
		/// </summary>
		public PhantomTileMap pTileMap_BonusClipOne;
		public PhantomTileMap pTileMap_BonusClipTwo;
		public PhantomTileMap pTileMap_BonusClipThree;
		public PhantomTileMap pTileMap_BonusClipFour;
		public PhantomTileMap pTileMap_BonusClipFive;
		public PhantomTileMap pTileMap_TransitionToBlue;
		public PhantomTileMap pTileMap_TransitionToRed;
		/// <summary>
		/// Lists the blue transition backwards from frame 07 to 01 and then the red transition
		/// forwards from 01 to 07, 14 frames in all, reusing the same frame names as the two single
		/// transitions above.
		/// </summary>
		public PhantomTileMap pTileMap_Blue_Red_Transition;
		public PhantomTileMap pTileMap_WildSymbol;
		public PhantomTileMap pTileMap_WildTVSymbol;
		public PhantomTileMap pTileMap_BonusSymbol;
		public PhantomTileMap pTileMap_BonusHit;
		public PhantomTileMap pTileMap_BonusTransition;
		public PhantomTileMap pTileMap_MiniReelText;
		public PhantomTileMap pTileMap_Anticipation;
		public PhantomTileMap pTileMap_WinMeterTransfer;
		
		/// <summary>
		/// Meter and green fonts are cut from FontOne1 and the red fonts from FontTwo1, each picked
		/// out by a name prefix such as MeterFont_ or RedLarge_.
		/// </summary>
		public PhantomFont pFont_Meter;
		public PhantomFont pFont_Numbers;
		public PhantomFont pFont_Retrigger;
		public PhantomFont pFont_GreenLarge;
		public PhantomFont pFont_GreenSmall;
		public PhantomFont pFont_RedLarge;
		public PhantomFont pFont_RedMedium;
		public PhantomFont pFont_RedSmall;
		
		/// <summary>
		/// One entry per position in staticSymbolNames. Positions 0, 12 and 13 (Wild, Bonus,
		/// TVWild) animate over their own multi-frame tile maps; every other position shows one
		/// tile of pTileMap_StaticSymbols.
		/// </summary>
		public AnimatingTileMap[] pAnim_StaticSymbols;
		public AnimatingTileMap pAnim_WildSymbol;
		public AnimatingTileMap pAnimTileMap_WildTVSymbol;
		public AnimatingTileMap pAnimTileMap_Anticipation;
		public AnimatingTileMap pAnimTileMap_HeartAnimation;
		public AnimatingTileMap pAnimTileMap_BonusClipOne;
		public AnimatingTileMap pAnimTileMap_BonusClipTwo;
		public AnimatingTileMap pAnimTileMap_BonusClipThree;
		public AnimatingTileMap pAnimTileMap_BonusClipFour;
		public AnimatingTileMap pAnimTileMap_BonusClipFive;
		public AnimatingTileMap pAnimTileMap_LargeDialArrow;
		public AnimatingTileMap pAnimTileMap_SmallDialArrow;
		
		public PhantomSample pSample_PickemBonusIntro;
		public PhantomSample pSample_FreeSpinMusic;
		public PhantomSample pSample_FreeSpinEnd;
		public PhantomSample pSample_Anticipation;
		/// <summary>
		/// Bangups and stingers are parallel five-slot arrays. Slot 0 of both holds the same
		/// one-note sample, and slots 1 to 4 pair a loop with the stinger of the same level name
		/// (Really_Low, Low, Mid_2, High).
		/// </summary>
		public PhantomSample[] pSamples_Bangups = new PhantomSample[5];
		public PhantomSample[] pSamples_Stingers = new PhantomSample[5];
		public PhantomSample[] pSample_AudienceApplause = new PhantomSample[4];
		public PhantomSample pSample_BigSparkle;
		/// <summary>
		/// Three trigger sounds, filled in the order bonus_trigger1, bonus_trigger3,
		/// bonus_trigger456.
		/// </summary>
		public PhantomSample[] pSample_BonusTriggers = new PhantomSample[3];
		public PhantomSample pSample_ChannelSurfing_Audience;
		public PhantomSample pSample_ChannelSurfing_BGMusic;
		public PhantomSample pSample_ChannelSurfing_BGMusic_End;
		public PhantomSample pSample_ChannelSurfing_Click;
		/// <summary>
		/// Fifteen clips; slot i holds ChannelSurfing_Clip(i+1), so slot 0 is Clip1 and slot 14 is
		/// Clip15.
		/// </summary>
		public PhantomSample[] pSample_ChannelSurfing_Clips = new PhantomSample[15];
		public PhantomSample pSample_MiniWheel_One;
		public PhantomSample pSample_MiniWheel_Two;
		public PhantomSample pSample_MiniWheel_Sparkle_One;
		public PhantomSample pSample_MiniWheel_Sparkle_Two;
		public PhantomSample pSample_MiniWheel_Stop;
		public PhantomSample pSample_TV_On;
		public PhantomSample pSample_Credit_Animation;
		public PhantomSample pSample_Multiplier_Tick;
		public PhantomSample pSample_Ethel_NowLucy;
		public PhantomSample pSample_Fred_AnybodyHome;
		public PhantomSample pSample_ILoveLucy_OriginalTheme;
		public PhantomSample pSample_LaunchSparkle;
		/// <summary>
		/// The five LUCY_BonusClip_ files are split three to this array and two to the Ricky array;
		/// the slot order is set in InitializeAssets, not by registration order.
		/// </summary>
		public PhantomSample[] pSample_BonusClips_Lucy = new PhantomSample[3];
		public PhantomSample[] pSample_BonusClips_Ricky = new PhantomSample[2];
		public PhantomSample pSample_LUCY_AttractClip_One;
		public PhantomSample pSample_LUCY_AttractClip_Two;
		public PhantomSample pSample_LUCY_AttractClip_Three;
		public PhantomSample pSample_Pick_Bangups_End;
		public PhantomSample pSample_Pick_Bonus_Intro;
		public PhantomSample pSample_Pick_Bonus_Lucy;
		public PhantomSample pSample_Pick_Bonus_Ricky;
		public PhantomSample pSample_Pick_Bonus_Start_Heart_Transition;
		public PhantomSample pSample_Pick_Bonus_End_Heart_Transition;
		public PhantomSample pSample_Pick_Bonus_X;
		public PhantomSample pSample_Pick_Bonus_X_Start;
		public PhantomSample pSample_Pick_Bonus_10X_Pick;
		public PhantomSample pSample_Reel_Improved_SFX;
		/// <summary>
		/// Slot i holds Reel_Spin(i+1), matching the eight files registered by the loop in
		/// InitAssetConfigs.
		/// </summary>
		public PhantomSample[] pSample_ReelSpins = new PhantomSample[8];
		/// <summary>
		/// Five Lucy lines and two Ricky lines, each array filled in the order written in
		/// InitializeAssets.
		/// </summary>
		public PhantomSample[] pSample_Lucy_StreakBreakSamples = new PhantomSample[5];
		public PhantomSample[] pSample_Ricky_StreakBreakSamples = new PhantomSample[2];
		public PhantomSample pSample_Ricky_Pick_Bangups;
		public PhantomSample pSample_Wild_Pick;
		public PhantomSample pSample_Lucy_Pick_Bangups;
		
		/// <summary>
		/// Filled from BladeCoinspray, the only particle system the bundle registers.
		/// </summary>
		public PhantomParticleSystem pParticle_Hearts;
		
		/// <summary>
		/// Built from the ILoveLucy2UNITY_ScreenCoords text file registered in InitAssetConfigs.
		/// </summary>
		public CoordLoader coordLoader_LCS;
		/// <summary>
		/// Built from the LucysChannelSurfingMathData text file registered in InitAssetConfigs.
		/// </summary>
		public MathLoader mathLoader_LCS;
		
		/// <summary>
		/// Hands the atlas to AssetMap typed as ILoader; the constructor body itself assigns no
		/// fields.
		/// </summary>
		public LucysChannelSurfingAssetMap(Atlas atlas) : base((ILoader)atlas)
		{
		}
		/// <summary>
		/// Registers every file of the bundle in one AssetConfig. InitializeAssets looks these
		/// files up by the exact same strings, so a file renamed or removed here must be changed
		/// there too.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			AssetConfig assetConfig = new AssetConfig("LucysChannelSurfing.unity3d");
			
			// LucyChannelSurfing-Art
			for (int i = 0; i < 19; i++)
			{
			    // Interleaves two series: for i from 0 to 6 an AlphaAssets file is added before
			    // the NonAlphaAssets file of the same number. The list therefore runs
			    // AlphaAssets1, NonAlphaAssets1, and so on up to AlphaAssets7, NonAlphaAssets7,
			    // then NonAlphaAssets8 to NonAlphaAssets19 alone.
			    if (i < 7)
			    {
				    // The i+1 makes file numbers start at 1, so i=0 adds AlphaAssets1 and i=6 adds
				    // AlphaAssets7.
				    assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets" + (i+1)));
			    }
			    
			    assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets"  + (i+1)));
			}
			
			// Both font files are named again in the GetPhantomFont calls in InitializeAssets.
			assetConfig.AddFileToLoad(new JsonAssetData("FontOne1"));
			assetConfig.AddFileToLoad(new JsonAssetData("FontTwo1"));

			assetConfig.AddFileToLoad(new JsonAssetData("ReelPlates1"));
			assetConfig.AddFileToLoad(new JsonAssetData("ReelPlates2"));
			
			// Game-Audio
			assetConfig.AddFileToLoad(new AssetData("anticipation",AssetType.Audio));
			// Four bangup levels, each registered as a loop and a stinger, plus the one-note
			// sample that fills slot 0 of both bangup and stinger arrays.
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_One_Note",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_Really_Low_Loop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_Low_Loop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_Mid_2_Loop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_High_Loop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_Really_Low_Stinger",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_Low_Stinger",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_Mid_2_Stinger",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Bangup_High_Stinger",AssetType.Audio));
			
			// Registers AudienceApplause_1 to AudienceApplause_4, the same names the applause loop
			// in InitializeAssets requests.
			for (int i = 0; i < 4; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("AudienceApplause_" + (i+1),AssetType.Audio));
			}
			
			assetConfig.AddFileToLoad(new AssetData("Big_Sparkle",AssetType.Audio));
			// The three trigger names are the ones pSample_BonusTriggers is filled from, in this
			// order.
			assetConfig.AddFileToLoad(new AssetData("bonus_trigger1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("bonus_trigger3",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("bonus_trigger456",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ChannelSurfing_Audience",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ChannelSurfing_Click",AssetType.Audio));
			
			// Registers ChannelSurfing_Clip1 to ChannelSurfing_Clip15, matching the fifteen slots
			// of pSample_ChannelSurfing_Clips.
			for (int i = 0; i < 15; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("ChannelSurfing_Clip" + (i+1),AssetType.Audio));
			}
			
			assetConfig.AddFileToLoad(new AssetData("ChannelSurfing_MiniWheel_Stop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ChannelSurfing_TV_On",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Credit_Animation",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Credit_Multiplier_Tick",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Ethel_NowLucy",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Fred_AnybodyHome",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ILoveLucy_Original_Theme_Loop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("launchSparkle",AssetType.Audio));
			// These five clip files are later split between the Lucy and Ricky bonus clip arrays.
			assetConfig.AddFileToLoad(new AssetData("LUCY_BonusClip_CHOCOLATES",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("LUCY_BonusClip_FREEZER",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("LUCY_BonusClip_HIDING",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("LUCY_BonusClip_MONEY",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("LUCY_BonusClip_SUITCASE",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Ew",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_ImADipperFromWayBack",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_ImGonnaGetEvenWithHim",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Pick_Bangups_Loop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_Ricky",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Lucy_TheyUsedToCallMeTheBigDipper",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bangups_End",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bonus_End_Heart_Transition",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bonus_Intro",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bonus_Lucy",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bonus_Ricky",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bonus_Start_Heart_Transition",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bonus_X",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Pick_Bonus_X_Start",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("PickBonus_10X_Pick",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Reel_Improved_SFX_B",AssetType.Audio));
			// Registers Reel_Spin1 to Reel_Spin8, matching the eight-slot pSample_ReelSpins array.
			for (int i = 0; i < 8; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("Reel_Spin" + (i+1),AssetType.Audio));
			}
			assetConfig.AddFileToLoad(new AssetData("Ricky_LucyForGoodnessSakes",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Ricky_LUUUCY",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Ricky_Pick_Bangups_Loop",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("Wild_Pick",AssetType.Audio));
			
			// Registered as a wrapped asset with its target type, unlike the plain audio and text
			// entries around it; InitializeAssets reads it back through GetParticleSystem.
			assetConfig.AddFileToLoad(new WrappedAssetData("BladeCoinspray", typeof(PhantomParticleSystem)));
			
			// Screen Coords
			assetConfig.AddFileToLoad(new AssetData("ILoveLucy2UNITY_ScreenCoords", AssetType.Text));
			
			// Math
			assetConfig.AddFileToLoad(new AssetData("LucysChannelSurfingMathData", AssetType.Text));
			
			// Without this Add, the locally built config would be dropped and none of the entries
			// above would be registered.
			assetConfigs.Add(assetConfig);
		}
		/// <summary>
		/// Resolves every field from the registered files in a fixed sequence: textures, multiplier
		/// arrays, frame-name arrays, tile maps, fonts, symbol animations, samples, then the
		/// particle system and loaders. The AnimatingTileMap constructors receive tile map field
		/// values at the moment they run, so moving them above the GetPhantomTileMap calls would
		/// hand them null.
		/// </summary>
		protected override void InitializeAssets()
		{
			pTexture_ReelplateDrawable = GetPhantomTextureFromJSON("BaseBackground");
			pTexture_ILoveLucyBackgroundDrawable = GetPhantomTextureFromJSON("BonusBackground");
			pTexture_PayglassPage1 = GetPhantomTextureFromJSON("Page1");
			pTexture_PayglassPage2 = GetPhantomTextureFromJSON("Page2");
			pTexture_PayglassPage3 = GetPhantomTextureFromJSON("Page3");
			pTexture_PayglassPage4 = GetPhantomTextureFromJSON("Page4");
			pTexture_PayglassPage5 = GetPhantomTextureFromJSON("Page5");
			pTexture_PayglassPage6 = GetPhantomTextureFromJSON("Page6");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			// Only slot 0 of each navigation button array is filled; slots 1 to 3 keep the null
			// they were created with.
			pTexture_PaychartNavigationButton_Previous[0] = GetPhantomTextureFromJSON("PreviousButton");
			pTexture_PaychartNavigationButton_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnToGameButton");
			pTexture_PaychartNavigationButton_Next[0] = GetPhantomTextureFromJSON("NextButton");
			pTexture_WinstackPanel = GetPhantomTextureFromJSON("WinStackPanel");
			// Left and right panels request the same entry name.
			pTexture_LinePanelLeft = GetPhantomTextureFromJSON("LinePanel");
			pTexture_LinePanelRight = GetPhantomTextureFromJSON("LinePanel");
			pTexture_WinstackMiniReel = GetPhantomTextureFromJSON("MiniReelFrame");
			pTexture_BlackOutline = GetPhantomTextureFromJSON("5x4SymbolOutline");
			pTexture_BlackShadow = GetPhantomTextureFromJSON("5x4SymbolShadow");
			pTexture_LinePanelLine = GetPhantomTextureFromJSON("Line");
			pTexture_WaysToWin = GetPhantomTextureFromJSON("WaysToWin");
			pTexture_Logo = GetPhantomTextureFromJSON("WinStackLogo");
			pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
			pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
			pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
			pTexture_WinstackPays = GetPhantomTextureFromJSON("Pays");
			// Line is requested a second time here, the same name used for pTexture_LinePanelLine.
			pTexture_LineSingular = GetPhantomTextureFromJSON("Line");
			pTexture_LinePlural = GetPhantomTextureFromJSON("Lines");
			pTexture_StaticTV = GetPhantomTextureFromJSON("StaticTV");
			pTexture_BonusOutline = GetPhantomTextureFromJSON("BonusOutLine");
			pTexture_BonusShadow = GetPhantomTextureFromJSON("BonusShadow");
			pTexture_MeterPanel = GetPhantomTextureFromJSON("MeterPanel");
			pTexture_SymbolWheel = GetPhantomTextureFromJSON("Dial");
			pTexture_MultiplierWheel = GetPhantomTextureFromJSON("MultiplierWheel");
			pTexture_RespinWheel = GetPhantomTextureFromJSON("ReSpinsWheel");
			pTexture_DialGreenTint = GetPhantomTextureFromJSON("GreenDialTint");
			pTexture_SmallDialGreenTint = GetPhantomTextureFromJSON("GreenWheelTint");
			pTexture_SmallDialGreenTintFull = GetPhantomTextureFromJSON("GreenWheelTintFull");
			pTexture_RespinsMeterPanel = GetPhantomTextureFromJSON("RespinsMeterPanel");
			pTexture_RespinText_Colored = GetPhantomTextureFromJSON("Respins");
			pTexture_RespinText_Grey = GetPhantomTextureFromJSON("RespinsGrey");
			pTexture_MultiplierText_Colored = GetPhantomTextureFromJSON("Multiplier");
			pTexture_MultiplierText_Grey = GetPhantomTextureFromJSON("MultiplierGrey");
			pTexture_WheelHighlight = GetPhantomTextureFromJSON("WheelHighlight");
			pTexture_DialHighlight = GetPhantomTextureFromJSON("DialHighlight");
			pTexture_HeartBackground = GetPhantomTextureFromJSON("HeartBackground");
			pTexture_BonusMessagePanel = GetPhantomTextureFromJSON("BonusMessagePanel");
			pTexture_CenterMessageMeter = GetPhantomTextureFromJSON("CenterMessageMeter");
			pTexture_SmallMessageMeter = GetPhantomTextureFromJSON("SmallMessageMeter");
			pTexture_LucyStreak = GetPhantomTextureFromJSON("LucyStreak");
			pTexture_RickyStreak = GetPhantomTextureFromJSON("RickyStreak");
			pTexture_StreakBroken = GetPhantomTextureFromJSON("StreakBroken");
			pTexture_Strike = GetPhantomTextureFromJSON("Strike");
			pTexture_ThreeStrikeCounter = GetPhantomTextureFromJSON("ThreeStrikeCounter");
			pTexture_TVFrame = GetPhantomTextureFromJSON("TVFrame");
			pTexture_FindAnotherLucy = GetPhantomTextureFromJSON("FindAnotherLucy");
			pTexture_FindAnotherRicky = GetPhantomTextureFromJSON("FindAnotherRicky");
			pTexture_PickAHeart = GetPhantomTextureFromJSON("PickAHeart");
			pTexture_RedMultipliers = GetPhantomTextureFromJSON("RedMultipliers");
			pTexture_BlueMultipliers = GetPhantomTextureFromJSON("BlueMultipliers");
			// Both arrays are created here with nine slots, so their index range is 0 to 8.
			pTexture_Multiplier = new PhantomTexture[9];
			pTexture_MultiplierHighlighter = new PhantomTexture[9];
			// Slot order follows the texture names from MultiplierTwoX up to MultiplierFiftyX;
			// code that indexes this array by multiplier must use this order.
			pTexture_Multiplier[0] = GetPhantomTextureFromJSON("MultiplierTwoX");
			pTexture_Multiplier[1] = GetPhantomTextureFromJSON("MultiplierThreeX");
			pTexture_Multiplier[2] = GetPhantomTextureFromJSON("MultiplierFiveX");
			pTexture_Multiplier[3] = GetPhantomTextureFromJSON("MultiplierSevenX");
			pTexture_Multiplier[4] = GetPhantomTextureFromJSON("MultiplierTenX");
			pTexture_Multiplier[5] = GetPhantomTextureFromJSON("MultiplierFifteenX");
			pTexture_Multiplier[6] = GetPhantomTextureFromJSON("MultiplierTwentyX");
			pTexture_Multiplier[7] = GetPhantomTextureFromJSON("MultiplierThirtyX");
			pTexture_Multiplier[8] = GetPhantomTextureFromJSON("MultiplierFiftyX");
			// Highlighter slots share images: slots 0 and 1 use _01, 2 and 3 use _02, 4 and 5 use
			// _03, slot 6 alone uses _04, and 7 and 8 use _05. Adding a multiplier needs a slot
			// here at the same index.
			pTexture_MultiplierHighlighter[0] = GetPhantomTextureFromJSON("MultiplierHighlight_01");
			pTexture_MultiplierHighlighter[1] = GetPhantomTextureFromJSON("MultiplierHighlight_01");
			pTexture_MultiplierHighlighter[2] = GetPhantomTextureFromJSON("MultiplierHighlight_02");
			pTexture_MultiplierHighlighter[3] = GetPhantomTextureFromJSON("MultiplierHighlight_02");
			pTexture_MultiplierHighlighter[4] = GetPhantomTextureFromJSON("MultiplierHighlight_03");
			pTexture_MultiplierHighlighter[5] = GetPhantomTextureFromJSON("MultiplierHighlight_03");
			pTexture_MultiplierHighlighter[6] = GetPhantomTextureFromJSON("MultiplierHighlight_04");
			pTexture_MultiplierHighlighter[7] = GetPhantomTextureFromJSON("MultiplierHighlight_05");
			pTexture_MultiplierHighlighter[8] = GetPhantomTextureFromJSON("MultiplierHighlight_05");
			
			pTextures_HelpButton[0] = GetPhantomTextureFromJSON("HelpButton");
			// The array initializer already left these slots null; these writes only state the
			// empty slots outright.
			pTextures_HelpButton[1] = null;
			pTextures_HelpButton[2] = null;
			pTextures_HelpButton[3] = null;
			
			pTextures_DenomButton[0] = GetPhantomTextureFromJSON("DenomButton");
			pTextures_DenomButton[1] = null;
			pTextures_DenomButton[2] = null;
			pTextures_DenomButton[3] = null;
			
			// Positions are 0 Wild, 1 to 11 the plain symbols, 12 Bonus, 13 to 24 the TV versions
			// in the same order as 0 to 11, and 25 TV. Reordering shifts the index every
			// pAnim_StaticSymbols entry depends on.
			string[] staticSymbolNames = new string[]
			{
				"Wild",
				"Lucy",
				"Ricky",
				"Ethel",
				"Fred",
				"Medicine",
				"Drum",
				"Chocolates",
				"Ace",
				"King",
				"Queen",
				"Jack",
				"Bonus",
				"TVWild",
				"TVLucy",
				"TVRicky",
				"TVEthel",
				"TVFred",
				"TVMedicine",
				"TVDrum",
				"TVChocolates",
				"TVAce",
				"TVKing",
				"TVQueen",
				"TVJack",
				"TV"
			};
			
			// Each length is the frame count of its tile map. The two loops below fill every slot
			// of every array here, so changing a length also needs the matching bound in those
			// loops.
			string[] wildSymbolFrames = new string[25];
			string[] wildTVSymbolFrames = new string[25];
			string[] bonusSymbolFrames = new string[26];
			string[] bonusHitFrames = new string[9];
			string[] miniReelTextFrames = new string[3];
			string[] infoTextFrames = new string[4];
			string[] bonusTransitionFrames = new string[21];
			string[] wildToTvFrames = new string[11];
			string[] lucyToTvFrames = new string[11];
			string[] rickyToTvFrames = new string[11];
			string[] ethelToTvFrames = new string[11];
			string[] fredToTvFrames = new string[11];
			string[] medicineToTvFrames = new string[11];
			string[] drumToTvFrames = new string[11];
			string[] chocolatesToTvFrames = new string[11];
			string[] aceToTvFrames = new string[11];
			string[] kingToTvFrames = new string[11];
			string[] queenToTvFrames = new string[11];
			string[] winMeterTransferFrames = new string[11];
			string[] jackToTvFrames = new string[11];
			string[] largeDialArrowFrames = new string[3];
			string[] centerWheelArrowFrames = new string[3];
			string[] wheelAnticipationFrames = new string[16];
			string[] heartFrames = new string[15];
			string[] heartPickFrames = new string[9];
			string[] wildPickFrames = new string[7];
			string[] lucyPickFrames = new string[7];
			string[] rickyPickFrames = new string[7];
			string[] centerMessageFrames = new string[14];
			string[] multiplierHighlightFrames = new string[5];
			string[] tvOnAndOffFrames = new string[4];
			string[] bonusClipOneFrames = new string[138];
			string[] bonusClipTwoFrames = new string[150];
			string[] bonusClipThreeFrames = new string[153];
			string[] bonusClipFourFrames = new string[153];
			string[] bonusClipFiveFrames = new string[165];
			string[] transitionBlueFrames = new string[7];
			string[] transitionRedFrames = new string[7];
			// Fills frames 1 to 9 with a zero-padded suffix (_01 to _09) at index i-1. The nested
			// i<8, i<6, i<5 and i<4 tests stop the shorter arrays at 7, 5, 4 and 3 frames. For
			// example, i=5 writes MultiplierHighlight_05 and TransitionBlue_05 but skips InfoText
			// and the arrow frames.
			for (int i = 1; i < 10; i++)
			{
				if (i < 8)
				{
					if (i < 4)
					{
						// Runs only for i from 1 to 3, which fills both three-frame arrow lists
						// completely.
						largeDialArrowFrames[i - 1] = "LargeDialArrow_0" + i;
						centerWheelArrowFrames[i - 1] = "CenterWheelArrow_0" + i;
					}
					
					if (i < 5)
					{
						// Runs for i from 1 to 4, which fills both four-frame arrays completely.
						infoTextFrames[i - 1] = "InfoText_0" + i;
						tvOnAndOffFrames[i - 1] = "TVOnAndOff_0" + i;
					}
					
					if (i < 6)
					{
						multiplierHighlightFrames[i - 1] = "MultiplierHighlight_0" + i;
					}
					
					// Runs for i from 1 to 7, filling the seven-frame transition and pick lists
					// completely.
					transitionBlueFrames[i - 1] = "TransitionBlue_0" + i;
					transitionRedFrames[i - 1] = "TransitionRed_0" + i;
					wildPickFrames[i - 1] = "PickWild_0" + i;
					lucyPickFrames[i - 1] = "PickLucy_0" + i;
					rickyPickFrames[i - 1] = "PickRicky_0" + i;
				}
				// Arrays of nine or more frames get every single-digit frame here. heartPickFrames
				// and bonusHitFrames hold exactly 9, so they are complete after this loop and the
				// second loop never touches them.
				heartPickFrames[i - 1] = "HeartPick_0" + i;
				heartFrames[i - 1] = "Heart_0" + i;
				centerMessageFrames[i - 1] = "CenterMessage_0" + i;
				bonusTransitionFrames[i - 1] = "BonusTransition_0" + i;
				winMeterTransferFrames[i - 1] = "WinMeterTransfer_0" + i;
				bonusClipOneFrames[i - 1] = "BonusClipOne_0" + i;
				bonusClipTwoFrames[i - 1] = "BonusClipTwo_0" + i;
				bonusClipThreeFrames[i - 1] = "BonusClipThree_0" + i;
				bonusClipFourFrames[i - 1] = "BonusClipFour_0" + i;
				bonusClipFiveFrames[i - 1] = "BonusClipFive_0" + i;
				wildToTvFrames[i - 1] = "WildTV_0" + i;
				lucyToTvFrames[i - 1] = "LucyTV_0" + i;
				rickyToTvFrames[i - 1] = "RickyTV_0" + i;
				ethelToTvFrames[i - 1] = "EthelTV_0" + i;
				fredToTvFrames[i - 1] = "FredTV_0" + i;
				medicineToTvFrames[i - 1] = "MedicineTV_0" + i;
				drumToTvFrames[i - 1] = "DrumTV_0" + i;
				chocolatesToTvFrames[i - 1] = "ChocolatesTV_0" + i;
				aceToTvFrames[i - 1] = "AceTV_0" + i;
				kingToTvFrames[i - 1] = "KingTV_0" + i;
				queenToTvFrames[i - 1] = "QueenTV_0" + i;
				jackToTvFrames[i - 1] = "JackTV_0" + i;
				wheelAnticipationFrames[i - 1] = "WheelAnticipation_0" + i;
				wildSymbolFrames[i - 1] = "WildAnim_0" + i;
				wildTVSymbolFrames[i - 1] = "WildTVAnim_0" + i;
				bonusSymbolFrames[i - 1] = "BonusTrigger_0" + i;
				bonusHitFrames[i - 1] = "BonusHit_0" + i;
			}
			// Reverses the blue frames and then runs the red frames forwards, using the same names
			// as transitionBlueFrames and transitionRedFrames.
			string[] blueRedTransitionFrames = new string[]
			{
				"TransitionBlue_07",
				"TransitionBlue_06",
				"TransitionBlue_05",
				"TransitionBlue_04",
				"TransitionBlue_03",
				"TransitionBlue_02",
				"TransitionBlue_01",
				
				"TransitionRed_01",
				"TransitionRed_02",
				"TransitionRed_03",
				"TransitionRed_04",
				"TransitionRed_05",
				"TransitionRed_06",
				"TransitionRed_07"
			};
			// Fills frames 10 and up with an unpadded suffix. Each nested bound equals an array's
			// length, so an array only receives numbers it has room for. For i=12 the <=11 block
			// is skipped; CenterMessage_12, Heart_12 and WheelAnticipation_12 are written, and
			// every longer array down to BonusClipFive also gets its frame 12.
			for (int i = 10; i <= 165; i++)
			{
				if (i <= 153)
				{
					if (i <= 150)
					{
						if (i <= 138)
						{
							if (i <= 26)
							{
								if (i <= 21)
								{
									if (i <= 16)
									{
										if (i <= 11)
										{
											// Adds frames 10 and 11, the last two of each 11-frame
											// symbol-to-TV list and of the win meter transfer
											// list.
											wildToTvFrames[i - 1] = "WildTV_" + i;
											lucyToTvFrames[i - 1] = "LucyTV_" + i;
											rickyToTvFrames[i - 1] = "RickyTV_" + i;
											ethelToTvFrames[i - 1] = "EthelTV_" + i;
											fredToTvFrames[i - 1] = "FredTV_" + i;
											medicineToTvFrames[i - 1] = "MedicineTV_" + i;
											drumToTvFrames[i - 1] = "DrumTV_" + i;
											chocolatesToTvFrames[i - 1] = "ChocolatesTV_" + i;
											aceToTvFrames[i - 1] = "AceTV_" + i;
											kingToTvFrames[i - 1] = "KingTV_" + i;
											queenToTvFrames[i - 1] = "QueenTV_" + i;
											jackToTvFrames[i - 1] = "JackTV_" + i;
											winMeterTransferFrames[i - 1] = "WinMeterTransfer_" + i;
										}
										
										// Nested inside the <=16 block, so this runs only for i
										// from 10 to 14 and completes the 14-frame center message.
										if (i <= 14)
										{
											centerMessageFrames[i - 1] = "CenterMessage_" + i;
										}
										
										if (i <= 15)
										{
											heartFrames[i - 1] = "Heart_" + i;
										}
										wheelAnticipationFrames[i - 1] = "WheelAnticipation_" + i;
									}
									bonusTransitionFrames[i - 1] = "BonusTransition_" + i;
								}
								
								if (i <= 25)
								{
									// Runs for i from 10 to 25, completing both 25-frame wild
									// lists; BonusTrigger continues to 26.
									wildSymbolFrames[i - 1] = "WildAnim_" + i;
									wildTVSymbolFrames[i - 1] = "WildTVAnim_" + i;
								}
								bonusSymbolFrames[i - 1] = "BonusTrigger_" + i;
							}
							// BonusClipOne stops at 138, its array length; clips two to five keep
							// going under the outer bounds.
							bonusClipOneFrames[i - 1] = "BonusClipOne_" + i;
						}
						bonusClipTwoFrames[i - 1] = "BonusClipTwo_" + i;
					}
					bonusClipThreeFrames[i - 1] = "BonusClipThree_" + i;
					bonusClipFourFrames[i - 1] = "BonusClipFour_" + i;
				}
				// Only BonusClipFive reaches 165, so i from 154 to 165 writes nothing else.
				bonusClipFiveFrames[i - 1] = "BonusClipFive_" + i;
			}
			// Builds MiniReelText_01 to MiniReelText_03 at indexes 0 to 2.
			for (int i = 0; i < 3; i++)
			{
				miniReelTextFrames[i] = "MiniReelText_0" + (i+1);
			}
			// Eleven anticipation frames filled by two loops that overlap at index 9. The first
			// loop writes ReelAnticipation_010 there; the second starts at 9, replaces it with
			// ReelAnticipation_10, and adds ReelAnticipation_11 at index 10.
			string[] reelAnticipationFrames = new string[11];
			for (int i = 0; i < 10; i++)
			{
				reelAnticipationFrames[i] = "ReelAnticipation_0" + (i + 1);
			}
			for (int i = 9; i < 11; i++)
			{
				reelAnticipationFrames[i] = "ReelAnticipation_" + (i + 1);
			}
			// Each call turns a name list into a tile map. These calls must come before the
			// AnimatingTileMap constructors below, which read these fields.
			pTileMap_StaticSymbols = GetPhantomTileMap(staticSymbolNames);
			pTileMap_WildSymbol = GetPhantomTileMap(wildSymbolFrames);
			pTileMap_WildTVSymbol = GetPhantomTileMap(wildTVSymbolFrames);
			pTileMap_BonusSymbol = GetPhantomTileMap(bonusSymbolFrames);
			pTileMap_BonusHit = GetPhantomTileMap(bonusHitFrames);
			pTileMap_BonusTransition = GetPhantomTileMap(bonusTransitionFrames);
			pTileMap_MiniReelText = GetPhantomTileMap(miniReelTextFrames);
			pTileMap_Anticipation = GetPhantomTileMap(reelAnticipationFrames);
			pTileMap_InfoText = GetPhantomTileMap(infoTextFrames);
			pTileMap_WinMeterTransfer = GetPhantomTileMap(winMeterTransferFrames);
			pTileMap_WildToTv = GetPhantomTileMap(wildToTvFrames);
			pTileMap_LucyToTv = GetPhantomTileMap(lucyToTvFrames);
			pTileMap_RickyToTv = GetPhantomTileMap(rickyToTvFrames);
			pTileMap_EthelToTv = GetPhantomTileMap(ethelToTvFrames);
			pTileMap_FredToTv = GetPhantomTileMap(fredToTvFrames);
			pTileMap_MedicineToTv = GetPhantomTileMap(medicineToTvFrames);
			pTileMap_DrumToTv = GetPhantomTileMap(drumToTvFrames);
			pTileMap_ChocolatesToTv = GetPhantomTileMap(chocolatesToTvFrames);
			pTileMap_AceToTv = GetPhantomTileMap(aceToTvFrames);
			pTileMap_KingToTv = GetPhantomTileMap(kingToTvFrames);
			pTileMap_QueenToTv = GetPhantomTileMap(queenToTvFrames);
			pTileMap_JackToTv = GetPhantomTileMap(jackToTvFrames);
			pTileMap_LargeDialArrow = GetPhantomTileMap(largeDialArrowFrames);
			pTileMap_CenterWheelArrow = GetPhantomTileMap(centerWheelArrowFrames);
			pTileMap_WheelAnticipation = GetPhantomTileMap(wheelAnticipationFrames);
			pTileMap_HeartAnimation = GetPhantomTileMap(heartFrames);
			pTileMap_HeartPick = GetPhantomTileMap(heartPickFrames);
			pTileMap_WildPick = GetPhantomTileMap(wildPickFrames);
			pTileMap_LucyPick = GetPhantomTileMap(lucyPickFrames);
			pTileMap_RickyPick = GetPhantomTileMap(rickyPickFrames);
			pTileMap_CenterMessage = GetPhantomTileMap(centerMessageFrames);
			pTileMap_MultiplierHighlight = GetPhantomTileMap(multiplierHighlightFrames);
			pTileMap_TVOnAndOff = GetPhantomTileMap(tvOnAndOffFrames);
			pTileMap_BonusClipOne = GetPhantomTileMap(bonusClipOneFrames);
			pTileMap_BonusClipTwo = GetPhantomTileMap(bonusClipTwoFrames);
			pTileMap_BonusClipThree = GetPhantomTileMap(bonusClipThreeFrames);
			pTileMap_BonusClipFour = GetPhantomTileMap(bonusClipFourFrames);
			pTileMap_BonusClipFive = GetPhantomTileMap(bonusClipFiveFrames);
			pTileMap_TransitionToBlue = GetPhantomTileMap(transitionBlueFrames);
			pTileMap_TransitionToRed = GetPhantomTileMap(transitionRedFrames);
			// Reuses the blue and red frame names in reversed-then-forward order, 14 frames.
			pTileMap_Blue_Red_Transition = GetPhantomTileMap(blueRedTransitionFrames);
			// Meter and green fonts come from FontOne1 and red fonts from FontTwo1, the two font
			// files registered in InitAssetConfigs.
			pFont_Meter = GetPhantomFont("FontOne1", "MeterFont_");
			pFont_GreenLarge = GetPhantomFont("FontOne1", "GreenLarge_");
			pFont_GreenSmall = GetPhantomFont("FontOne1", "GreenSmall_");
			pFont_RedLarge = GetPhantomFont("FontTwo1", "RedLarge_");
			pFont_RedMedium = GetPhantomFont("FontTwo1", "RedMedium_");
			pFont_RedSmall = GetPhantomFont("FontTwo1", "RedSmall_");
			// Sized to 26, one entry per staticSymbolNames position, so index n animates the
			// symbol at position n.
			pAnim_StaticSymbols = new AnimatingTileMap[26];
			// Wild, Bonus and TVWild pass their own tile map twice. Their fifth argument, 24, 25
			// and 24, equals the last frame index of a 25-, 26- and 25-frame tile map.
			pAnim_StaticSymbols[0] = new AnimatingTileMap(pTileMap_WildSymbol, pTileMap_WildSymbol, 0, 0, 24, 16f, false, 0f, 0, 0);
			// Single-tile entries pass null as the second map and their own position as the third
			// argument. Positions 1 and 14 (Lucy and TVLucy) pass 72 as the fifth argument where
			// the others pass 0.
			pAnim_StaticSymbols[1] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 1, 0, 72, 16f);
			pAnim_StaticSymbols[2] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 2, 0, 0, 16f);
			pAnim_StaticSymbols[3] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 3, 0, 0, 16f);
			pAnim_StaticSymbols[4] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 4, 0, 0, 16f);
			pAnim_StaticSymbols[5] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 5, 0, 0, 16f);
			pAnim_StaticSymbols[6] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 6, 0, 0, 16f);
			pAnim_StaticSymbols[7] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 7, 0, 0, 16f);
			pAnim_StaticSymbols[8] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 8, 0, 0, 16f);
			pAnim_StaticSymbols[9] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 9, 0, 0, 16f);
			pAnim_StaticSymbols[10] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 10, 0, 0, 16f);
			pAnim_StaticSymbols[11] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 11, 0, 0, 16f);
			// Position 12 is Bonus in staticSymbolNames, so this entry uses the 26-frame bonus
			// trigger map instead of a static tile.
			pAnim_StaticSymbols[12] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, 25, 16f, false, 0f, 0, 0);
			// Position 13 is TVWild, animated over its 25-frame map the same way as Wild at
			// position 0.
			pAnim_StaticSymbols[13] = new AnimatingTileMap(pTileMap_WildTVSymbol, pTileMap_WildTVSymbol, 0, 0, 24, 16f, false, 0f, 0, 0);
			pAnim_StaticSymbols[14] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 14, 0, 72, 16f);
			pAnim_StaticSymbols[15] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 15, 0, 0, 16f);
			pAnim_StaticSymbols[16] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 16, 0, 0, 16f);
			pAnim_StaticSymbols[17] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 17, 0, 0, 16f);
			pAnim_StaticSymbols[18] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 18, 0, 0, 16f);
			pAnim_StaticSymbols[19] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 19, 0, 0, 16f);
			pAnim_StaticSymbols[20] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 20, 0, 0, 16f);
			pAnim_StaticSymbols[21] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 21, 0, 0, 16f);
			pAnim_StaticSymbols[22] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 22, 0, 0, 16f);
			pAnim_StaticSymbols[23] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 23, 0, 0, 16f);
			pAnim_StaticSymbols[24] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 24, 0, 0, 16f);
			pAnim_StaticSymbols[25] = new AnimatingTileMap(pTileMap_StaticSymbols, null, 25, 0, 0, 16f);
			// Each clip runs from 0 to its last frame index, 137, 149, 152, 152 and 164, one less
			// than its frame count. They pass 12f where the other animations here pass 16f, plus a
			// false flag.
			pAnimTileMap_BonusClipOne = new AnimatingTileMap(pTileMap_BonusClipOne, 0, 137, 12f, false);
			pAnimTileMap_BonusClipTwo = new AnimatingTileMap(pTileMap_BonusClipTwo, 0, 149, 12f, false);
			pAnimTileMap_BonusClipThree = new AnimatingTileMap(pTileMap_BonusClipThree, 0, 152, 12f, false);
			pAnimTileMap_BonusClipFour = new AnimatingTileMap(pTileMap_BonusClipFour, 0, 152, 12f, false);
			pAnimTileMap_BonusClipFive = new AnimatingTileMap(pTileMap_BonusClipFive, 0, 164, 12f, false);
			// Anticipation covers indexes 0 to 10 of its 11 frames and the heart covers 0 to 14 of
			// its 15 frames.
			pAnimTileMap_Anticipation = new AnimatingTileMap(pTileMap_Anticipation, 0, 10, 16f);
			pAnimTileMap_HeartAnimation = new AnimatingTileMap(pTileMap_HeartAnimation, 0, 14, 16f);
			// Every sample name requested from here on matches an audio entry registered in
			// InitAssetConfigs.
			pSample_Anticipation = GetPhantomSample("anticipation");
			// Slot 0 of the bangup and stinger arrays requests the same one-note sample; slots 1
			// to 4 pair a loop with its stinger.
			pSamples_Bangups[0] = GetPhantomSample("Lucy_Bangup_One_Note");
			pSamples_Bangups[1] = GetPhantomSample("Lucy_Bangup_Really_Low_Loop");
			pSamples_Bangups[2] = GetPhantomSample("Lucy_Bangup_Low_Loop");
			pSamples_Bangups[3] = GetPhantomSample("Lucy_Bangup_Mid_2_Loop");
			pSamples_Bangups[4] = GetPhantomSample("Lucy_Bangup_High_Loop");
			pSamples_Stingers[0] = GetPhantomSample("Lucy_Bangup_One_Note");
			pSamples_Stingers[1] = GetPhantomSample("Lucy_Bangup_Really_Low_Stinger");
			pSamples_Stingers[2] = GetPhantomSample("Lucy_Bangup_Low_Stinger");
			pSamples_Stingers[3] = GetPhantomSample("Lucy_Bangup_Mid_2_Stinger");
			pSamples_Stingers[4] = GetPhantomSample("Lucy_Bangup_High_Stinger");
			// Slot i holds AudienceApplause_(i+1), matching the registration loop.
			for (int i = 0; i < 4; i++)
			{
				pSample_AudienceApplause[i] = GetPhantomSample("AudienceApplause_" + (i + 1));
			}
			pSample_BigSparkle = GetPhantomSample("Big_Sparkle");
			// The three trigger sounds are stored in the same order they were registered.
			pSample_BonusTriggers[0] = GetPhantomSample("bonus_trigger1");
			pSample_BonusTriggers[1] = GetPhantomSample("bonus_trigger3");
			pSample_BonusTriggers[2] = GetPhantomSample("bonus_trigger456");
			pSample_ChannelSurfing_Audience = GetPhantomSample("ChannelSurfing_Audience");
			pSample_ChannelSurfing_Click = GetPhantomSample("ChannelSurfing_Click");
			// Slot i holds ChannelSurfing_Clip(i+1), covering all fifteen registered clips.
			for (int i = 0; i < 15; i++)
			{
				pSample_ChannelSurfing_Clips[i] = GetPhantomSample("ChannelSurfing_Clip" + (i + 1));
			}
			pSample_MiniWheel_Stop = GetPhantomSample("ChannelSurfing_MiniWheel_Stop");
			pSample_TV_On = GetPhantomSample("ChannelSurfing_TV_On");
			pSample_Credit_Animation = GetPhantomSample("Credit_Animation");
			pSample_Multiplier_Tick = GetPhantomSample("Credit_Multiplier_Tick");
			pSample_Ethel_NowLucy = GetPhantomSample("Ethel_NowLucy");
			pSample_Fred_AnybodyHome = GetPhantomSample("Fred_AnybodyHome");
			pSample_ILoveLucy_OriginalTheme = GetPhantomSample("ILoveLucy_Original_Theme_Loop");
			pSample_LaunchSparkle = GetPhantomSample("launchSparkle");
			// Lucy's array holds HIDING, CHOCOLATES and MONEY in that slot order, and Ricky's
			// holds FREEZER and SUITCASE; this order differs from the alphabetical registration
			// order, so callers index by these slots.
			pSample_BonusClips_Lucy[0] = GetPhantomSample("LUCY_BonusClip_HIDING");
			pSample_BonusClips_Lucy[1] = GetPhantomSample("LUCY_BonusClip_CHOCOLATES");
			pSample_BonusClips_Lucy[2] = GetPhantomSample("LUCY_BonusClip_MONEY");
			pSample_BonusClips_Ricky[0] = GetPhantomSample("LUCY_BonusClip_FREEZER");
			pSample_BonusClips_Ricky[1] = GetPhantomSample("LUCY_BonusClip_SUITCASE");
			// Five Lucy lines, each slot mapped to one named file; the Ricky lines below fill a
			// separate two-slot array.
			pSample_Lucy_StreakBreakSamples[0] = GetPhantomSample("Lucy_Ew");
			pSample_Lucy_StreakBreakSamples[1] = GetPhantomSample("Lucy_ImADipperFromWayBack");
			pSample_Lucy_StreakBreakSamples[2] = GetPhantomSample("Lucy_ImGonnaGetEvenWithHim");
			pSample_Lucy_StreakBreakSamples[3] = GetPhantomSample("Lucy_Ricky");
			pSample_Lucy_StreakBreakSamples[4] = GetPhantomSample("Lucy_TheyUsedToCallMeTheBigDipper");
			pSample_Pick_Bangups_End = GetPhantomSample("Pick_Bangups_End");
			pSample_Pick_Bonus_Intro = GetPhantomSample("Pick_Bonus_Intro");
			pSample_Pick_Bonus_Lucy = GetPhantomSample("Pick_Bonus_Lucy");
			pSample_Pick_Bonus_Ricky = GetPhantomSample("Pick_Bonus_Ricky");
			pSample_Pick_Bonus_Start_Heart_Transition = GetPhantomSample("Pick_Bonus_Start_Heart_Transition");
			pSample_Pick_Bonus_End_Heart_Transition = GetPhantomSample("Pick_Bonus_End_Heart_Transition");
			pSample_Pick_Bonus_X = GetPhantomSample("Pick_Bonus_X");
			pSample_Pick_Bonus_X_Start = GetPhantomSample("Pick_Bonus_X_Start");
			pSample_Pick_Bonus_10X_Pick = GetPhantomSample("PickBonus_10X_Pick");
			pSample_Reel_Improved_SFX = GetPhantomSample("Reel_Improved_SFX_B");
			// Slot i holds Reel_Spin(i+1), covering the eight registered spin sounds.
			for (int i = 0; i < 8; i++)
			{
				pSample_ReelSpins[i] = GetPhantomSample("Reel_Spin" + (i + 1));
			}
			pSample_Ricky_StreakBreakSamples[0] = GetPhantomSample("Ricky_LucyForGoodnessSakes");
			pSample_Ricky_StreakBreakSamples[1] = GetPhantomSample("Ricky_LUUUCY");
			pSample_Ricky_Pick_Bangups = GetPhantomSample("Ricky_Pick_Bangups_Loop");
			pSample_Wild_Pick = GetPhantomSample("Wild_Pick");
			pSample_Lucy_Pick_Bangups = GetPhantomSample("Lucy_Pick_Bangups_Loop");
			// The hearts field takes the wrapped BladeCoinspray entry, the only particle system
			// registered.
			pParticle_Hearts = GetParticleSystem("BladeCoinspray");
			// Both loaders read the two text files registered last in InitAssetConfigs, using the
			// same names.
			coordLoader_LCS = GetCoordLoader("ILoveLucy2UNITY_ScreenCoords");
			mathLoader_LCS = GetMathLoader("LucysChannelSurfingMathData");
		}
	}
}
