/*
 * Defines a five-reel slot game, derived from OBDERELFiveReelSlotGame, and the asset, sound and
 * layout fields it holds between loading and drawing. Init runs the base setup and then builds
 * paylines, symbol pays, reels, reel odds and saved reels, in that order. Before assets load,
 * InitPreAssetVariables resets per-game state and picks button and paychart rectangles by the
 * static usingJPSCFormat flag. InitMathModel and InitSymbolPays pass a symbol index table and the
 * pay table into mathModel, so that field must be set before either runs. Symbol IDs 0 to 13 are
 * base-game symbols, and 14 to 27 repeat them for free spins.
 */
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	public partial class CrystalForestSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Static, so one value is shared by every instance. InitPreAssetVariables reads it to
		/// choose between two sets of button and paychart rectangles, so it must be set before that
		/// method runs.
		/// </summary>
		public static bool usingJPSCFormat;
		/// <summary>
		/// Sub-game state, compared against the CRYSTAL_FOREST_* state constants below.
		/// InitPreAssetVariables resets it to 0, which is CRYSTAL_FOREST_INITIAL_STATE.
		/// </summary>
		protected int m_eSubGameState;
		protected bool bCollapsedSymbols;
		/// <summary>
		/// Cleared to false in InitPreAssetVariables so that each game starts with no collapse
		/// switch in progress.
		/// </summary>
		protected bool bDoingCollapseSymbolSwitch;
		protected int iConsecutiveCollapse;
		protected PhantomRect rHelpPageButtonRect;
		protected PhantomRect rDenomButtonRect;
		protected int meterState;
		/// <summary>
		/// 0x12 gives 18 texture slots, all null until assets are assigned.
		/// </summary>
		protected PhantomTexture[] pTextureDenoms = new PhantomTexture[0x12];
		protected PhantomTileMap[] m_pCrystalsTilemap = new PhantomTileMap[5];
		protected PhantomTexture[] m_pHelpPageButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pMaxBetButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pChangeDenomButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pCurrentDenomTexture = new PhantomTexture[5];
		protected PhantomTexture[] m_pBonusTriggerMeterTexture = new PhantomTexture[8];
		/// <summary>
		/// Two-dimensional [5, 3] grid, with the first index up to 5 and the second up to 3. The
		/// saved copy below has the same shape.
		/// </summary>
		protected PhantomSprite[,] m_pCascadeSymbolSprite = new PhantomSprite[5, 3];
		protected PhantomSprite[,] m_pSavedCascadeSymbolSprite = new PhantomSprite[5, 3];
		protected PhantomSprite[] m_pBonusMeterTilesSprite = new PhantomSprite[8];
		protected PhantomSprite[] pSprite_CrystalAnimations = new PhantomSprite[5];
		protected PhantomSprite[,] pSprite_RegExplosionOverlay = new PhantomSprite[5, 4];
		protected AnimatingTileMap[] m_pCrystalsAnimTilemap = new AnimatingTileMap[5];
		protected AnimatingTileMap[] m_pCowShipAnimTilemap = new AnimatingTileMap[5];
		protected PhantomArrayList<PhantomSample> pArray_ReelStopSampleList = new PhantomArrayList<PhantomSample>();
		/// <summary>
		/// Has no initializer, so it starts at 0. Together with the next two it gives the meter
		/// states 0, 1 and 2 for meterState. These are static fields rather than const, so they can
		/// be reassigned.
		/// </summary>
		protected static int METER_STATE_UNLOCKING;
		protected static int METER_STATE_UNLOCKED = 1;
		protected static int METER_STATE_STARTING = 2;
		protected Texture2D Hi_Pay_01;
		protected Texture2D Hi_Pay_02;
		protected Texture2D Hi_Pay_03;
		protected Texture2D Hi_Pay_04;
		protected Texture2D Hi_Pay_05;
		protected Texture2D Hi_Pay_06;
		protected Texture2D Hi_Pay_07;
		protected Texture2D Hi_Pay_08;
		protected Texture2D Hi_Pay_09;
		protected Texture2D Hi_Pay_10;
		protected Texture2D Hi_Pay_11;
		protected Texture2D Hi_Pay_12;
		protected Texture2D Hi_Pay_13;
		protected Texture2D Hi_Pay_14;
		protected Texture2D Hi_Pay_15;
		protected Texture2D Hi_Pay_16;
		protected Texture2D BaseGame_BG;
		protected Texture2D CF_BigWinFont;
		protected Texture2D CF_CN_meter_font;
		protected Texture2D CF_CN_meter_font_scaled;
		protected Texture2D CF_MessageFont_17;
		protected Texture2D CF_MessageFont_23;
		protected Texture2D CF_MeterFont_MonoSpace;
		protected Texture2D CF_MeterFont_MonoSpace_Paid;
		protected Texture2D CF_MeterFont_NoSpace;
		protected Texture2D CF_MeterFont_NoSpace_Paid;
		protected Texture2D CF_PLAYS_LEFT_NUM_SCALED;
		protected Texture2D CF_PLAYS_LEFT_NUMBS;
		protected Texture2D CF_SysFont;
		protected Texture2D CF_TEXT_TALLY_NUMBS;
		protected Texture2D CF_TEXT_TRANS_NUMBERS;
		protected Texture2D CF_Bonus_BG;
		protected Texture2D Help1;
		protected Texture2D Help2;
		protected Texture2D Help3;
		protected Texture2D Help4;
		protected Texture2D CreditsWon800x600;
		protected Texture2D MoreFreePlays800x600;
		protected PhantomTileMap m_pStaticSymbolTilemap;
		protected PhantomTileMap m_pWildSymbolTilemap;
		protected PhantomTileMap m_pJackpotSymbolTilemap;
		protected PhantomTileMap m_pFSWildSymbolTilemap;
		protected PhantomTileMap m_pFSJackpotSymbolTilemap;
		protected PhantomTileMap m_pCowsUpSymbolTilemap;
		protected PhantomTileMap m_pDogAndGalUpUpSymbolTilemap;
		protected PhantomTileMap m_pGuyUpSymbolTilemap;
		protected PhantomTileMap m_pOldLadyUpSymbolTilemap;
		protected PhantomTileMap m_pOldManUpSymbolTilemap;
		protected PhantomTileMap m_pTransitionButtonTilemap;
		protected PhantomTileMap m_pBonusMeterCrystal1Tilemap;
		protected PhantomTileMap m_pBonusMeterCrystal2Tilemap;
		protected PhantomTileMap m_pBonusMeterCrystal3Tilemap;
		protected PhantomTileMap m_pBonusMeter7FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter10FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter15FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter25FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter50FreeplaysTilemap;
		protected PhantomTileMap m_pFreeSpinPlaysRemainingTilemap;
		protected PhantomTileMap m_pHiRegularPayTilemap;
		protected PhantomTileMap m_pCrystalFxTilemap;
		protected PhantomTileMap m_pCowShipTilemap;
		protected PhantomTexture m_pReelFrameTexture;
		protected PhantomTexture m_pFreeSpinReelFrameTexture;
		protected PhantomTexture m_pGameLogoTexture;
		protected PhantomTexture m_pReelPlateCreditMeterTexture;
		protected PhantomTexture m_pReelPlateBetMeterTexture;
		protected PhantomTexture m_pReelPlateWinMeterTexture;
		protected PhantomTexture m_pReelPlateFSCreditMeterTexture;
		protected PhantomTexture m_pReelPlateFSBetMeterTexture;
		protected PhantomTexture m_pReelPlateFSWinMeterTexture;
		protected PhantomTexture pTexture_WhiteBox;
		protected PhantomTexture pTexture_skittlesL;
		protected PhantomTexture pTexture_skittlesR;
		protected PhantomTexture pTexture_skittleNums;
		protected PhantomTexture m_pTransitionOutBonusTexture;
		protected PhantomTexture m_pRetriggerTexture;
		protected PhantomSprite m_pTransitionButtonSprite;
		protected PhantomSprite m_pFreeSpinPlaysRemainSprite;
		protected PhantomSprite m_pCrystalFxSprite;
		protected PhantomSprite m_pTransitionBackgroundSprite;
		protected PhantomSprite m_pCreditsWonButtonSprite;
		protected PhantomSprite m_pTransitionOutBonusSprite;
		protected PhantomSprite m_pBonusTriggerFontSprite;
		protected PhantomSprite m_pBonusCreditsWonFontSprite;
		protected PhantomSprite m_pPlaysLeftTextSprite;
		protected PhantomSprite m_pMoreCreditsWonButtonSprite;
		protected PhantomSprite m_pRetriggerSprite;
		protected PhantomSprite pSprite_alphaOrb;
		protected PhantomSprite pSprite_CF_LOGO;
		protected PhantomSprite pSprite_BonusFrame;
		protected PhantomSprite pSprite_CashFrame;
		protected PhantomSprite pSprite_CreditsFrame;
		protected PhantomSprite pSprite_PaidFrame;
		protected PhantomSprite pSprite_TotalBetFrame;
		protected PhantomSprite pSprite_WinFrame;
		protected PhantomSprite pSprite_WhiteBox;
		protected PhantomSprite pSprite_skittlesL;
		protected PhantomSprite pSprite_skittlesR;
		protected PhantomSprite pSprite_StartBonus_PartSys;
		protected PhantomSprite pSprite_LinesPlayedNoArrows;
		protected PhantomFont m_pMeterFontScaledHORZ;
		protected PhantomFont m_pPlaysLeftFontSCALED;
		protected PhantomFont m_pBonusTriggerFont;
		protected PhantomFont m_pBonusCreditsWonFont;
		protected PhantomFont m_pCrystalForestMessageFont;
		protected PhantomFont pFont_MeterFontsUpdated;
		protected Texture2D t2d_CF_MeterFontNew;
		protected Texture2D t2d_WhiteBox;
		protected Texture2D t2d_skittles;
		protected Texture2D t2d_SkittleNums;
		protected Texture2D t2d_alphaOrb;
		protected Texture2D t2d_LinesPlayedNoArrows;
		protected PhantomParticleSystem m_pStartBonusParticleSystem;
		protected PhantomParticleSystem m_pMoreFreePlaysParticleSystem;
		protected PhantomParticleSystem m_pCreditsWonParticleSystem;
		protected PhantomParticleSystem partSys_StartBonus;
		protected PhantomSample cf_end_tallyPhantomSample;
		protected PhantomSample crystal_introPhantomSample;
		protected PhantomSample cf_3rd_trigger_hitPhantomSample;
		protected PhantomSample cf_antspinPhantomSample;
		protected PhantomSample cf_3rd_trigger_bellPhantomSample;
		protected PhantomSample cf_4th_symbol_hitPhantomSample;
		protected PhantomSample cf_4th_trigger_siren4PhantomSample;
		protected PhantomSample crystal_poof4PhantomSample;
		protected PhantomSample crystal_poof5PhantomSample;
		protected PhantomSample crystal_poof1PhantomSample;
		protected PhantomSample crystal_poof3PhantomSample;
		protected PhantomSample cf_3rd_symbol_hitPhantomSample;
		protected PhantomSample banguploopPhantomSample;
		protected PhantomSample bangupendPhantomSample;
		protected PhantomSample crystal_bonus_bangup_loopPhantomSample;
		protected PhantomSample crystal_bonus_bangup_endPhantomSample;
		protected PhantomSample reeldrop1PhantomSample;
		protected PhantomSample reeldrop2PhantomSample;
		protected PhantomSample reeldrop3PhantomSample;
		protected PhantomSample reeldrop4PhantomSample;
		protected PhantomSample reeldrop5PhantomSample;
		protected PhantomSample reeldrop6PhantomSample;
		protected PhantomSample reeldrop7PhantomSample;
		protected PhantomSample reeldrop8PhantomSample;
		protected PhantomSample reeldrop9PhantomSample;
		protected PhantomSample reeldrop10PhantomSample;
		protected PhantomSample reelstopPhantomSample;
		protected PhantomSample reelspin1PhantomSample;
		protected PhantomSample reelspin3PhantomSample;
		protected PhantomSample reelspin4PhantomSample;
		protected PhantomSample reelspin6PhantomSample;
		protected PhantomSample reelspin8PhantomSample;
		protected PhantomSample reelspin9PhantomSample;
		protected PhantomSample reelspin10PhantomSample;
		protected PhantomSample crystal_wild_treeblowPhantomSample;
		protected PhantomSample line10PhantomSample;
		protected PhantomSample pSample_ZbellCF;
		protected PhantomButton button_helpCF;
		protected PhantomButton button_maxBetCF;
		protected PhantomButton button_denomCF;
		private PhantomJSONData jsonData;
		protected int iReelStopSoundToPlay;
		protected int iLastBetSoundPlayed;
		private PhantomAssetBundle bundle;
		/// <summary>
		/// Public and static, so any code can read or change it without an instance.
		/// </summary>
		public static int CrystalForestBundleVersion = 1;
		public static bool Config_BoxTitleMeters = true;
		/// <summary>
		/// Public static tuning values. Code can change them before the fields that copy them are
		/// set.
		/// </summary>
		public static int CRYSTAL_FOREST_NUMBER_OF_COUNTER_LOOPS = 3;
		/// <summary>
		/// InitPreAssetVariables copies this into m_iNumberOfSmallPaySounds, so a change only takes
		/// effect if it is made before that method runs.
		/// </summary>
		public static int CRYSTAL_FOREST_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		public static int CRYSTAL_FOREST_NUMBER_OF_BONUS_TRIGGERS = 3;
		/// <summary>
		/// Not created here. InitMathModel and InitSymbolPays both call methods on it, so it must
		/// be assigned before either runs or those calls throw.
		/// </summary>
		public CrystalForestSlotGame.CrystalForestMathClass mathModel;
		/// <summary>
		/// Values for m_eSubGameState. The bonus states follow in order from 1 to 4.
		/// </summary>
		protected const int CRYSTAL_FOREST_INITIAL_STATE = 0;
		protected const int CRYSTAL_FOREST_BONUS_INIT_FREE_SPINS = 1;
		protected const int CRYSTAL_FOREST_BONUS_SETUP_CASCADE = 2;
		protected const int CRYSTAL_FOREST_BONUS_REMOVE_SYMBOLS = 3;
		protected const int CRYSTAL_FOREST_BONUS_FREE_SPIN_RETRIGGER = 4;
		/// <summary>
		/// Shares the value 0 with CF_SPECIAL_BONUS_EVENT and CRYSTAL_FOREST_SYMBOL_JACKPOT. These
		/// constants are compared only within their own group.
		/// </summary>
		public const int CRYSTAL_FOREST_BONUS_DO_FREE_SPINS = 0;
		/// <summary>
		/// GetBonusStatsName maps this value, 0, to the name "Free Spins".
		/// </summary>
		public const int CF_SPECIAL_BONUS_EVENT = 0;
		/// <summary>
		/// Base-game symbol IDs run from 0 to 13, so BASE_SYMBOL_COUNT is 14.
		/// </summary>
		public const int CRYSTAL_FOREST_SYMBOL_JACKPOT = 0;
		public const int CRYSTAL_FOREST_SYMBOL_WOLF = 1;
		public const int CRYSTAL_FOREST_SYMBOL_DRAGON = 2;
		public const int CRYSTAL_FOREST_SYMBOL_SNOWQUEEN = 3;
		public const int CRYSTAL_FOREST_SYMBOL_GOATBOY = 4;
		public const int CRYSTAL_FOREST_SYMBOL_UNICORN = 5;
		public const int CRYSTAL_FOREST_SYMBOL_CRYSTAL = 6;
		public const int CRYSTAL_FOREST_SYMBOL_CRYSTALBALL = 7;
		public const int CRYSTAL_FOREST_SYMBOL_CANDLE = 8;
		public const int CRYSTAL_FOREST_SYMBOL_MUSHROOMS = 9;
		public const int CRYSTAL_FOREST_SYMBOL_FROG = 10;
		public const int CRYSTAL_FOREST_SYMBOL_SNOWFLAKES = 11;
		public const int CRYSTAL_FOREST_SYMBOL_SPELLBOOK = 12;
		public const int CRYSTAL_FOREST_SYMBOL_WILD = 13;
		public const int BASE_SYMBOL_COUNT = 14;
		/// <summary>
		/// Each free-spin ID is its base ID plus 14. For example, FS_WILD is 13 + 14 = 27 and
		/// FS_FROG is 10 + 14 = 24.
		/// </summary>
		public const int CRYSTAL_FOREST_SYMBOL_FS_JACKPOT = 14;
		public const int CRYSTAL_FOREST_SYMBOL_FS_WOLF = 15;
		public const int CRYSTAL_FOREST_SYMBOL_FS_DRAGON = 16;
		public const int CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN = 17;
		public const int CRYSTAL_FOREST_SYMBOL_FS_GOATBOY = 18;
		public const int CRYSTAL_FOREST_SYMBOL_FS_UNICORN = 19;
		public const int CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL = 20;
		public const int CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL = 21;
		public const int CRYSTAL_FOREST_SYMBOL_FS_CANDLE = 22;
		public const int CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS = 23;
		public const int CRYSTAL_FOREST_SYMBOL_FS_FROG = 24;
		public const int CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES = 25;
		public const int CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK = 26;
		public const int CRYSTAL_FOREST_SYMBOL_FS_WILD = 27;
		public const int FREESPIN_SYMBOL_COUNT = 14;
		/// <summary>
		/// The 14 base IDs plus the 14 free-spin IDs give 28, the same value InitPreAssetVariables
		/// assigns to animatingSymbolCount.
		/// </summary>
		public const int CRYSTAL_FOREST_SYMBOL_COUNT = 28;
		/// <summary>
		/// Returns "Free Spins" for ID 0 and string.Empty for every other ID, including negative
		/// ones. Callers should treat an empty result as an unknown bonus.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
			case 0:
				return "Free Spins";
			}
			return string.Empty;
		}
		public override void Awake()
		{
			base.Awake();
		}
		/// <summary>
		/// base.Init runs first, then the five setup steps run in a fixed order. InitSymbolPays,
		/// which is reached from here, needs mathModel to be set already.
		/// </summary>
		public override void Init()
		{
			base.Init();
			this.InitPaylineRenderer();
			this.InitSymbolPays();
			this.InitReels();
			this.InitReelProbs();
			this.SetSavedReels();
		}
		/// <summary>
		/// Assigns the keyword string before the log call, so GetLastRevInfo is reported after the
		/// assignment. The message is logged only at the TRIVIAL debug level.
		/// </summary>
		protected override void InitRevInfo()
		{
			this.revKeywordSubstitionIdString = "$Id: CrystalForestSlotGame.cs 22195 2014-01-30 17:28:28Z jdoe $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + this.GetLastRevInfo());
		}
		/// <summary>
		/// Runs before assets load. It calls base first, so the values set here override any
		/// defaults the base sets for the same fields.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.bDoingCollapseSymbolSwitch = false;
			this.m_eSubGameState = 0;
			// Matches CRYSTAL_FOREST_SYMBOL_COUNT, which covers both the base set and the
			// free-spin set of symbols.
			this.animatingSymbolCount = 28;
			// Sets 25 paylines. The bet count below is also 25, as a long.
			this.m_iNumberOfPaylines = 25;
			this.m_iNumberOfPaycharts = 4;
			this.m_iPaylinesBetCount = 25L;
			// Starts from the shared default bet per line of the base five-reel game, not from any
			// bet saved earlier.
			this.m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			this.m_iNumberOfSmallPaySounds = CrystalForestSlotGame.CRYSTAL_FOREST_NUMBER_OF_SMALL_PAY_SOUNDS;
			// Uses one counter loop for normal pays, even though the class constant
			// CRYSTAL_FOREST_NUMBER_OF_COUNTER_LOOPS is 3.
			this.m_iNumberOfNormalPayCounterLoops = 1;
			// The help and denom button rectangles are set only in this non-JPSC branch, so in
			// JPSC format they keep whatever value they already had.
			if (!CrystalForestSlotGame.usingJPSCFormat)
			{
				this.rHelpPageButtonRect = new PhantomRect(0.21875f, 0.7638889f, 0.0625f, 0.055555556f);
				this.rDenomButtonRect = new PhantomRect(0.3046875f, 0.7638889f, 0.0625f, 0.055555556f);
				this.paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.77416664f, 0.32734376f, 0.06111111f);
				this.paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
				this.sf = new PhantomRect(0.3078125f, 0.75333333f, 0.075f, 0.06111111f);
				this.paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
				this.paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.7825f, 0.11484375f, 0.033333335f);
				this.sg = new PhantomRect(0.4421875f, 0.74916667f, 0.11484375f, 0.06666667f);
				this.paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7825f, 0.11484375f, 0.033333335f);
				this.paychartNextButtonMODrawRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
				this.si = new PhantomRect(0.61640626f, 0.75333333f, 0.075f, 0.06111111f);
				this.paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
				// The UV rectangles take offsets and sizes from the texture that holds the
				// paychart buttons. Each disabled state uses the same size as its mouse-over
				// state, at a different offset.
				this.paychartButtonPanelUVRect = new PhantomRect(0f, 0.0278125f, 0.8183594f, 0.34375f);
				this.paychartPrevButtonMOUVRect = new PhantomRect(0.9042969f, 0.0278125f, 0.09375f, 0.171875f);
				this.paychartPrevButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.4028125f, 0.09375f, 0.171875f);
				this.paychartReturnButtonMOUVRect = new PhantomRect(0.00390625f, 0.395f, 0.28710938f, 0.1953125f);
				this.paychartReturnButtonDisabledUVRect = new PhantomRect(0.296875f, 0.395f, 0.28710938f, 0.1953125f);
				this.paychartNextButtonMOUVRect = new PhantomRect(0.9042969f, 0.2153125f, 0.09375f, 0.171875f);
				this.paychartNextButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.5903125f, 0.09375f, 0.171875f);
				this.sf = new PhantomRect(0.078125f, 0.71944445f, 0.1140625f, 0.075f);
				this.sg = new PhantomRect(0.2265625f, 0.6888889f, 0.146875f, 0.10277778f);
				this.si = new PhantomRect(0.40625f, 0.71944445f, 0.0984375f, 0.075f);
			}
			// Gives sf, sg and si a value for each format. The JPSC branch places the three
			// rectangles differently from the other branch.
			if (CrystalForestSlotGame.usingJPSCFormat)
			{
				this.sf = new PhantomRect(0.3453125f, 0.7633333f, 0.075f, 0.6111111f);
				this.sg = new PhantomRect(0.4421875f, 0.75916666f, 0.11484375f, 0.6666667f);
				this.si = new PhantomRect(0.57890624f, 0.7633333f, 0.075f, 0.6111111f);
			}
			else
			{
				this.sf = new PhantomRect(0.2734375f, 0.76944447f, 0.14453125f, 0.07083333f);
				this.sg = new PhantomRect(0.4453125f, 0.7361111f, 0.125f, 0.10972222f);
				this.si = new PhantomRect(0.57734376f, 0.76944447f, 0.14453125f, 0.07083333f);
			}
			// Set the same way for both formats, after the format-specific blocks.
			this.paychartDrawRect = new PhantomRect(0.096875f, 0.10277778f, 0.859375f, 1.4277778f);
			// Resets both sound counters to 0 so that a new game starts with no reel-stop or bet
			// sound history.
			this.iReelStopSoundToPlay = 0;
			this.iLastBetSoundPlayed = 0;
		}
		/// <summary>
		/// Builds a table of 248 entries and passes it to the math model. Entries not assigned here
		/// default to 0, the same value as CRYSTAL_FOREST_SYMBOL_JACKPOT.
		/// </summary>
		public override void InitMathModel()
		{
			int[] array = new int[248];
			// Writes 0, which is also the default, so entry 8 holds the jackpot ID either way.
			array[8] = 0;
			array[36] = 3;
			array[37] = 5;
			array[38] = 2;
			array[39] = 4;
			array[40] = 1;
			array[10] = 6;
			array[11] = 7;
			array[12] = 12;
			array[13] = 8;
			array[14] = 9;
			array[15] = 10;
			array[16] = 11;
			// Entry 0 gets 13, the wild symbol.
			array[0] = 13;
			// The entries from here on give free-spin IDs, each 14 above the base ID set for its
			// matching entry. For example, entry 143 gives 14 where entry 8 gives 0, and entry 159
			// gives 17 where entry 36 gives 3.
			array[143] = 14;
			array[159] = 17;
			array[160] = 19;
			array[161] = 16;
			array[162] = 18;
			array[163] = 15;
			array[145] = 20;
			array[146] = 21;
			array[147] = 26;
			array[148] = 22;
			array[149] = 23;
			array[150] = 24;
			array[151] = 25;
			array[135] = 27;
			this.mathModel.SetSymbolImageIndices(array);
		}
		/// <summary>
		/// Calls base first and then overrides the ranks of the symbols listed here. IDs 11 and 13
		/// and the free-spin IDs are not assigned, so they keep the rank the base gave them.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// The jackpot has rank 0. The five IDs 1 to 5 share rank 1 and are tied.
			this.iSymbolRank[0] = 0;
			this.iSymbolRank[3] = 1;
			this.iSymbolRank[1] = 1;
			this.iSymbolRank[2] = 1;
			this.iSymbolRank[5] = 1;
			this.iSymbolRank[4] = 1;
			// The remaining ranks rise from 2 to 7 in the order crystal (6), crystal ball (7),
			// spellbook (12), candle (8), mushrooms (9) and frog (10).
			this.iSymbolRank[6] = 2;
			this.iSymbolRank[7] = 3;
			this.iSymbolRank[12] = 4;
			this.iSymbolRank[8] = 5;
			this.iSymbolRank[9] = 6;
			this.iSymbolRank[10] = 7;
			// Runs after the ranks are set. The math model receives the symbolPays table that
			// base.InitSymbolPays prepared.
			this.mathModel.InitSymbolPays(this.symbolPays);
		}
		/// <summary>
		/// The base class adds its asset bundle loaders first. This game's InitAssetBundles
		/// coroutine is appended after them in InitCoroutineQueue.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			base.InitCoroutineQueue.Add(this.InitAssetBundles());
		}
	}
}
