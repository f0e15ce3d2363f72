/*
 * Runs one five-reel, 25-line slot variant on top of OriginalIPSlotGame2015: it builds the assets,
 * two reel sets, two prize wheels and a large set of sprites, then drives every feature through
 * numeric bonus IDs that InitBonus and UpdateBonus dispatch each frame. Reel landings count wheel
 * symbols (image 11) and free-spin symbols (image 12), and AddPrePayBonusRoundsToQueue and
 * AddPostPayBonusRoundsToQueue turn those counts, plus runs of low-index symbols from the first
 * reel, into queued bonuses for reel videos, free spins, credit collection and a wheel spin. The
 * wheel bonus is a substate machine kept in iBonusSubstate; from one spin it can branch into a
 * 2x-wheel respin and two pick minigames before it ends. Animation is scheduled as timed actions
 * on sprites, and shared timer sprites such as pSprite_Timer gate each substate until their queued
 * actions complete. When bInstaSpinsEnabled is set, most visuals are skipped, picks are made at
 * random and the same paths finish at once.
 */
using System;
using System.Linq;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// Nearly every pSprite_ field is created hidden at fade level 0 and shown later by queued
	/// fades; to show a new one it must be updated in UpdateGameObjects and drawn in one of the
	/// render methods, since nothing else ticks or draws it.
	/// </summary>
	public class BettyBoopSlotGame : OriginalIPSlotGame2015
	{
		/// <summary>
		/// Signatures for the two swappable video back ends; InitPreAssetVariables binds each
		/// delegate field once, and the private wrappers such as InitReelVideo and DrawReelVideo
		/// only ever call through those fields.
		/// </summary>
		public delegate void ReelVideoBeginFunc(float fTime);
		public delegate void ReelVideoDrawFunc();
		/// <summary>
		/// Takes the clump size in reels (3, 4 or 5, or 0 to clear) and the symbol image index, and
		/// returns a video index that StartReelVideoSound maps to a sound, or -1 for none.
		/// </summary>
		public delegate int ReelVideoInitFunc(int i, int j);
		public delegate bool ReelVideoIsDoneFunc();
		/// <summary>
		/// Callback applied to each element by the DoVisitorOn*ArrayOfSprites helpers, used for
		/// bulk fade, update and draw passes.
		/// </summary>
		public delegate void SpriteVisitor(PhantomSprite sprite);
		public delegate void TallyVideoBegin(float fDelay);
		/// <summary>
		/// Takes a tally video type and returns the clip length in milliseconds, which callers add
		/// to their timer so the tally screen stays up for the whole clip.
		/// </summary>
		public delegate float TallyVideoInit(int iVideoType, PhantomSprite sprite);
		/// <summary>
		/// Game assets plus the pCoords layout table that almost every Init method reads;
		/// InitializeAssetMaps creates it, so it must run before InitCoords, InitPhantomSprites and
		/// the rest.
		/// </summary>
		protected BettyBoopAssetMap pAssetMap;
		protected HydraSymbol[] pSymbols_Main;
		protected HydraInfotext pInfotext_Base;
		/// <summary>
		/// Shared pacing sprite: substates queue a dummy action on it at a target time and poll
		/// ActionsComplete to know when to move on; pSprite_TimerBalloons does the same for the
		/// balloon entrance alone.
		/// </summary>
		protected PhantomSprite pSprite_Timer;
		protected PhantomSprite pSprite_TimerBalloons;
		protected RandomWithoutRepeat pRWR_StoryboardMusic;
		protected PhantomSprite pSprite_ReelFrame;
		/// <summary>
		/// Landing overlays indexed [reel][row]; each inner array holds one more slot than the
		/// visible row count so that the reel set's 1-based visible rows index it directly, with
		/// slot 0 created but never animated.
		/// </summary>
		protected PhantomSprite[][] pSprites_WheelSymbolLandings;
		protected PhantomSprite[][] pSprites_FreeSpinSymbolLandings;
		/// <summary>
		/// Backdrops shown behind wheel symbols during the credit-collect bonus by
		/// FadeInBlankSymbols and hidden again by ResetHitAnimationSprites.
		/// </summary>
		protected PhantomSprite[][] pSprites_SymbolBackgrounds;
		protected PhantomSprite pSprite_BonusVideoPay;
		protected PhantomSprite pSprite_BonusVideoPayText;
		protected PhantomSprite pSprite_ReelVideoFrameColor;
		/// <summary>
		/// Tile-map reel video; InitTileMapVideo replaces this object on each call, and
		/// DrawTileMapVideo both updates and draws it from the symbol overlay pass.
		/// </summary>
		protected PhantomSprite pSprite_ReelVideo;
		/// <summary>
		/// Video back-end delegates; only the wrappers InitReelVideo, BeginReelVideo, DrawReelVideo
		/// and IsReelVideoDonePlaying invoke them.
		/// </summary>
		protected BettyBoopSlotGame.ReelVideoInitFunc initReelVideo;
		protected BettyBoopSlotGame.ReelVideoBeginFunc beginReelVideo;
		protected BettyBoopSlotGame.ReelVideoDrawFunc drawReelVideo;
		protected BettyBoopSlotGame.ReelVideoIsDoneFunc isReelVideoDonePlaying;
		/// <summary>
		/// Sound started with the current reel video, kept so EndReelVideo can stop it; null when
		/// the video index had no sound.
		/// </summary>
		protected PhantomSample pSample_ReelVideoSound;
		protected PhantomSprite pSprite_WhiteOverlay;
		protected PhantomSprite pSprite_C2CBackground;
		protected PhantomSprite pSprite_C2CFreeSpinsAwardedText;
		protected PhantomSprite pSprite_C2CTouchToStart;
		protected PhantomSprite pSprite_RetriggerBackground;
		protected PhantomSprite pSprite_RetriggerText;
		protected PhantomSprite pSprite_TallyBackground;
		protected PhantomSprite pSprite_TallyText;
		protected PhantomSprite pSprite_BlackOverlay;
		protected PhantomSprite[] pSprites_BlackOverlayForTesting = new PhantomSprite[8];
		/// <summary>
		/// Three boxes drawn in RenderBonusRound, each clipped to one coaster rect.
		/// </summary>
		protected PhantomSprite[] pSprites_BlackOverlayForTesting2 = new PhantomSprite[3];
		/// <summary>
		/// Copies of landed wheel symbols that fly to the reel centre in the credit-collect bonus;
		/// CreateMovingWheelSymbolSprites fills the list and UpdateWaitForWheelBurstState clears
		/// it.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_WheelSymbolMovers;
		protected PhantomSprite pSprite_CreditGainFrameBase;
		protected PhantomSprite pSprite_CreditGainFrameRound;
		protected PhantomSprite pSprite_CreditGainTextBase;
		protected PhantomSprite pSprite_CreditGainTextRound;
		protected PhantomSprite pSprite_CreditWheelBurst;
		protected PhantomSprite pSprite_BaseWheelBackground;
		protected PhantomSprite pSprite_BaseWheelDropShadow;
		protected PhantomSprite pSprite_2xWheelBackground;
		protected PhantomSprite pSprite_2xWheelDropShadow;
		protected PhantomSprite pSprite_BaseWheelArrow;
		protected PhantomSprite pSprite_2xWheelArrow;
		protected PhantomSprite pSprite_NormGameBackground;
		protected PhantomSprite pSprite_WheelGlow;
		protected PhantomSprite pSprite_NormMultiplier;
		protected PhantomSprite pSprite_WheelMultiplier;
		protected PhantomSprite pSprite_CliffMultiplier;
		/// <summary>
		/// Aliases pointing at either the base or the 2x version of each wheel graphic; update and
		/// draw go only through these aliases, so whichever version is not aliased is neither
		/// ticked nor drawn.
		/// </summary>
		protected PhantomSprite pSprite_CurrentWheelBackground;
		protected PhantomSprite pSprite_CurrentWheelDropShadow;
		protected PhantomSprite pSprite_CurrentMinigameBackground;
		protected PhantomSprite pSprite_CurrentWheelArrow;
		protected float fNormalReelStopTime = 250f;
		/// <summary>
		/// Substate of the multi-step bonus now running: bonus 106 uses 0 to 2, bonus 107 uses -1
		/// and 0, 1 and 5 to 22; in bonus 107, -1 means the wheel is waiting for a spin input.
		/// </summary>
		protected int iBonusSubstate;
		/// <summary>
		/// Wheel symbols that passed IsWheelSymbolCollectionBonusPossible on reels already landed
		/// this spin; the check for the next reel adds to this running count, and
		/// ResetSpinBasedVariables zeroes it.
		/// </summary>
		protected int iWheelSymbolsLandedThisSpin;
		/// <summary>
		/// Free-spin symbols counted the same way; AddPrePayBonusRoundsToQueue needs exactly 3 here
		/// to trigger or retrigger free spins.
		/// </summary>
		protected int iFreeSpinSymbolsLandedThisSpin;
		/// <summary>
		/// Set when a retrigger is queued; while true the end-of-free-spins wheel and the
		/// transition out are not queued, because the spin count has just been raised again.
		/// </summary>
		protected bool bHasRetriggered;
		/// <summary>
		/// Speed passed to QueueMoveAtSpeed for flying wheel symbols; credit-frame moves use three
		/// times this value.
		/// </summary>
		protected float fBaseWheelSymbolVelocity = 0.2f;
		/// <summary>
		/// Milliseconds each flying wheel symbol waits before moving and after arriving, both
		/// feeding MoveSpriteToCenterOfReelsAndWait.
		/// </summary>
		protected float fWheelPreMoveWaitTime = 500f;
		protected float fWheelPostMoveWaitTime = 1000f;
		/// <summary>
		/// Alpha the black overlay fades to behind the credit-collect animation.
		/// </summary>
		protected float fBlackOverlayAlpha = 0.5f;
		protected HydraWheel pWheel_Base;
		protected HydraWheel pWheel_2x;
		/// <summary>
		/// Wheel now in play; IsWheel2x compares it with pWheel_2x to choose the prize tables for
		/// both minigames.
		/// </summary>
		protected HydraWheel pWheel_Current;
		protected PhantomSprite pSprite_BettyFaceWheel;
		/// <summary>
		/// Pay worked out by bonus 100 and paid by bonus 99 through DoBonusPayoutWork; zero, as set
		/// by ResetSpinBasedVariables, makes the video bonus pay nothing and show no line.
		/// </summary>
		protected long i64ReelPayBonusValue;
		/// <summary>
		/// Display counter bound to pSprite_CreditGainTextBase; each frame UpdateGameObjects writes
		/// its current value times the bet per line into that text.
		/// </summary>
		protected CreditAccumulator pAccum_CheersCredits;
		/// <summary>
		/// Wheel spin button; it stays disabled except while a wheel is waiting to spin, and its
		/// handler SpinWheel goes through the one-spin guard in DoSpinWheel.
		/// </summary>
		protected HydraPhantomButton pButton_TouchToSpin;
		/// <summary>
		/// Credits collected per unit bet, indexed by the total of wheel symbols visible: 3 give
		/// 10, 5 give 50, 9 give 1000, and 0 to 2 give nothing.
		/// </summary>
		protected long[] i64CheersCreditsAwardPerWheel;
		/// <summary>
		/// Collected credits per unit bet that the wheel bonus multiplies;
		/// ClearOverlaysAndSetSymbolTypes adds to it each spin and EndWheelSpinBonus zeroes it.
		/// </summary>
		protected long i64AccumulatedCheersCredits;
		/// <summary>
		/// Multiplier chosen by the wheel wedge or a minigame pick; -1 from a coaster means respin
		/// on the 2x wheel, and -1 from a book means award all books.
		/// </summary>
		protected int iWheelMultiplier;
		protected int iChosenPrizeIndex;
		protected PhantomSprite[] pSprites_CoasterPrizes;
		protected PhantomSprite[] pSprites_CoasterTurnovers;
		protected PhantomSprite[] pSprites_BookPrizes;
		protected PhantomSprite[] pSprites_BookSparkles;
		protected PhantomSprite pSprite_MovingBook;
		protected PhantomSprite pSprite_AwardAll;
		protected PhantomSprite pSprite_BigBook;
		protected HydraPhantomButton[] pButtons_NormCoasters;
		/// <summary>
		/// Prizes behind the three coasters, filled by InitNormPrizes; -1 marks the respin prize.
		/// </summary>
		protected int[] iCoasterPrizes;
		/// <summary>
		/// Prizes behind the eight books, filled by InitCliffPrizes; -1 marks the award-all prize.
		/// </summary>
		protected int[] iBookPrizes;
		/// <summary>
		/// Set when the award-all book is picked; it switches OpenBook, the reveal fades and
		/// UpdateCliffMinigameMoveBookState to their all-books paths.
		/// </summary>
		protected bool bDidPickAllBookPrizes;
		/// <summary>
		/// Eight pickable balloons; index i lines up with pSprites_BookPrizes[i], iBookPrizes[i],
		/// pRects_BalloonMORects[i], pPoints_BalloonMidPositions[i] and fBalloonRotations[i].
		/// </summary>
		protected BettyBoopKokoBallooon[] pKokoBalloons;
		protected PhantomSprite pSprite_CliffMultiplierGlow;
		protected PhantomSprite pSprite_CliffTally;
		protected PhantomSprite pSprite_BaseWheelTallyBackground;
		protected PhantomSprite pSprite_BaseWheelTallyMultiplierToken;
		protected PhantomSprite pSprite_BaseWheelTallyVideoFrame;
		protected PhantomSprite pSprite_BaseWheelTallyText;
		protected PhantomSprite pSprite_MiniGameTallyText;
		protected PhantomSprite pSprite_WheelTallyVideoSprite;
		protected PhantomSprite pSprite_NormTallyBackground;
		protected PhantomSprite pSprite_CliffTallyBackground;
		/// <summary>
		/// False until the first credit collect of a wheel-bonus cycle finishes; after that, later
		/// collects use the Round frame and only add to the display counter once the frame has
		/// flown away. IsCreditFrameRound returns this flag.
		/// </summary>
		protected bool bAccumultatedCreditsPreviously;
		/// <summary>
		/// Guard read by DoSpinWheel so each wheel spins once; UpdateEndChangeWheelState and
		/// EndWheelSpinBonus clear it.
		/// </summary>
		protected bool bHasWheelBeenSpunThisBonus;
		/// <summary>
		/// Tally video delegates, bound beside the reel video ones in InitPreAssetVariables.
		/// </summary>
		protected BettyBoopSlotGame.TallyVideoInit initTallyVideo;
		protected BettyBoopSlotGame.TallyVideoBegin beginWheelTallyVideo;
		protected PhantomSprite pSprite_aeKokoIntro;
		protected PhantomSprite pSprite_aeKokoIntroJustKoko;
		protected PhantomSprite pSprite_aeKokoOutro;
		protected PhantomSprite pSprite_aeKokoTallyIntro;
		protected PhantomSprite pSprite_aeKokoTallyIntroJustBalloons;
		protected PhantomSprite pSprite_aeKokoTallyOutro;
		protected PhantomSprite pSprite_aeGrampyBonusIntro;
		protected PhantomSprite pSprite_aeGrampyBonusIntroJustGrampy;
		protected PhantomSprite pSprite_aeGrampyBonusOutro;
		protected PhantomSprite pSprite_aeWheelChaseLights;
		protected PhantomSprite pSprite_aeWheelChaseLightsFS;
		protected PhantomSprite pSprite_aeGrampyTallyIntro;
		protected PhantomSprite pSprite_aeGrampyTallyOutro;
		/// <summary>
		/// Starting rotation in degrees for each balloon slot, applied in InitButtons in the same
		/// index order as the balloon position arrays.
		/// </summary>
		private float[] fBalloonRotations = new float[]
		{
			-23.42f,
			-10.6f,
			0f,
			7.22f,
			22.6f,
			-15.7f,
			10.25f,
			23.1f
		};
		private PhantomSprite pSprite_GrampyBackground;
		private PhantomSprite pSprite_GrampyTally;
		/// <summary>
		/// Filled by InitCoords in the order 1, 2, 4, 6, 8, 3, 5, 7; the click rects below use the
		/// same order, so index i names one balloon in both.
		/// </summary>
		private PhantomPoint[] pPoints_BalloonMidPositions;
		private PhantomRect[] pRects_BalloonMORects;
		/// <summary>
		/// Layout points and rects read once in InitCoords; the points are where the credit text
		/// sits on each bonus screen, and the rects place dashboard meters and win fonts.
		/// </summary>
		protected PhantomPoint pPoint_HackySmackyCreditFrameFontRectWheel;
		protected PhantomPoint pPoint_HackySmackyCreditFrameWheelTallyFontRect;
		protected PhantomPoint pPoint_HackySmackyCreditFrameFontRectCliff;
		protected PhantomPoint pPoint_HackySmackyCliffTallyCreditFrameFontRect;
		protected PhantomPoint pPoint_HackySmackyCreditFrameFontRectNorm;
		protected PhantomPoint pPoint_HackySmackyCreditFrameFontRectNormTally;
		protected PhantomRect pRect_HackySmackyWheelBonusWinMeter;
		protected PhantomRect pRect_HackySmackyWheelBonusTotalBetMeter;
		protected PhantomRect pRect_HackySmackyWheelBonusCreditsMeter;
		protected PhantomRect pRect_HackySmackyNormBonusTotalBetMeter;
		protected PhantomRect pRect_HackySmackyNormBonusCreditsMeter;
		protected PhantomRect pRect_HackySmackyBaseTotalBetMeterFontRect;
		protected PhantomRect pRect_HackySmackyFSTotalBetMeterFontRect;
		protected PhantomRect pRect_HackySmackyBaseCreditsMeterFontRect;
		protected PhantomRect pRect_HackySmackyFSCreditsMeterFontRect;
		protected PhantomRect pRect_HackySmackyBaseWinMeterFontRect;
		protected PhantomRect pRect_HackySmackyFSWinMeterFontRect;
		protected PhantomRect pRect_HackySmackyWheelBonusWinMeterFontRect;
		protected PhantomRect pRect_HackySmackyBaseTotalBetMeter;
		protected PhantomRect pRect_HackySmackyFSTotalBetMeter;
		protected PhantomRect pRect_HackySmackyBaseWinMeter;
		protected PhantomRect pRect_HackySmackyFSWinMeter;
		protected PhantomRect pRect_HackySmackyBaseCreditsMeter;
		protected PhantomRect pRect_HackySmackyFSCreditsMeter;
		protected PhantomRect pRect_HackySmackyBigWinMeter;
		/// <summary>
		/// Draws the index of the next wheel-intro quip from 0 to 3 without repeating.
		/// </summary>
		private RandomWithoutRepeat rCliffIntroWheel;
		protected PhantomSprite pSprite_Sounds;
		protected PhantomSample pSample_TallyVideoSound;
		/// <summary>
		/// Frame scales for the credit display on the minigame and wheel tally screens; the
		/// matching text scale is always this times 0.85.
		/// </summary>
		protected float fCliffScale = 0.7f;
		protected float fWheelScale = 0.85f;
		protected float fNormScale = 0.7f;
		/// <summary>
		/// Read only inside InitPreAssetVariables, so changing it after that call does not switch
		/// the back end of an existing game.
		/// </summary>
		public static bool CONFIG_UseBinkAssets = false;
		/// <summary>
		/// Index of the last storyboard track played; -1 makes the first pick index 0.
		/// </summary>
		private int iCurrentStoryboardSampleIndex = -1;
		public override string GetSlotName()
		{
			return "Betty Boop";
		}
		public override PhantomSample GetIntroMusic()
		{
			return this.pAssetMap.pSample_INTRO;
		}
		/// <summary>
		/// Creates the game asset map and registers it with the manager; every later Init method
		/// dereferences pAssetMap.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			this.pAssetMap = new BettyBoopAssetMap(this.atlas);
			this.assetMapManager.Add(this.pAssetMap);
		}
		/// <summary>
		/// Sets line, paychart and bet counts and allocates the fixed-size arrays that later Init
		/// methods fill by index (3 coasters, 8 books and balloons). It runs before assets load, so
		/// it only allocates and binds the video delegates.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.m_iNumberOfPaycharts = 10;
			this.m_iNumberOfPaylines = 25;
			this.m_iPaylinesBetCount = 25L;
			this.m_iFeatureBet = 10L;
			this.m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			this.pSprite_Sounds = new PhantomSprite();
			this.pSprite_Timer = new PhantomSprite();
			this.pSprite_TimerBalloons = new PhantomSprite();
			this.iBonusSubstate = -1;
			this.pButtons_NormCoasters = new HydraPhantomButton[3];
			// Quip picker for the wheel intro; PlayRandomCliffWheelBonusOpening maps its indices 0
			// to 3 to samples.
			this.rCliffIntroWheel = new RandomWithoutRepeat(0, 4);
			this.pKokoBalloons = new BettyBoopKokoBallooon[8];
			// Chooses the video back end once; every later video call goes through the delegates
			// bound here.
			if (BettyBoopSlotGame.CONFIG_UseBinkAssets)
			{
				this.initReelVideo = new BettyBoopSlotGame.ReelVideoInitFunc(this.InitBinkVideo);
				this.beginReelVideo = new BettyBoopSlotGame.ReelVideoBeginFunc(this.BeginBinkVideo);
				this.drawReelVideo = new BettyBoopSlotGame.ReelVideoDrawFunc(this.DrawBinkVideo);
				this.isReelVideoDonePlaying = new BettyBoopSlotGame.ReelVideoIsDoneFunc(this.IsBinkVideoDonePlaying);
				this.initTallyVideo = new BettyBoopSlotGame.TallyVideoInit(this.InitBinkTallyVideo);
				this.beginWheelTallyVideo = new BettyBoopSlotGame.TallyVideoBegin(this.BeginBinkTallyVideo);
			}
			else
			{
				this.initReelVideo = new BettyBoopSlotGame.ReelVideoInitFunc(this.InitTileMapVideo);
				this.beginReelVideo = new BettyBoopSlotGame.ReelVideoBeginFunc(this.BeginTileMapVideo);
				this.drawReelVideo = new BettyBoopSlotGame.ReelVideoDrawFunc(this.DrawTileMapVideo);
				this.isReelVideoDonePlaying = new BettyBoopSlotGame.ReelVideoIsDoneFunc(this.IsTileMapVideoDonePlaying);
				this.initTallyVideo = new BettyBoopSlotGame.TallyVideoInit(this.InitTileMapTallyVideo);
				this.beginWheelTallyVideo = new BettyBoopSlotGame.TallyVideoBegin(this.BeginTileMapTallyVideo);
			}
			this.pList_WheelSymbolMovers = new PhantomArrayList<PhantomSprite>();
			// Index is the number of wheel symbols on screen; GetCheersCreditsWonThisSpin reads it
			// only once DidEnoughWheelSymbolsLandToCollect holds, so the zero entries for 0 to 2
			// symbols are not read.
			this.i64CheersCreditsAwardPerWheel = new long[]
			{
				0L,
				0L,
				0L,
				10L,
				25L,
				50L,
				100L,
				250L,
				500L,
				1000L
			};
			this.i64AccumulatedCheersCredits = 0L;
			this.bAccumultatedCreditsPreviously = false;
			this.iCoasterPrizes = new int[3];
			this.iBookPrizes = new int[8];
			this.pSprites_CoasterPrizes = new PhantomSprite[3];
			this.pSprites_CoasterTurnovers = new PhantomSprite[3];
			this.pSprites_BookPrizes = new PhantomSprite[8];
			this.pSprites_BookSparkles = new PhantomSprite[8];
		}
		/// <summary>
		/// Reads every named layout coordinate the class uses; InitPhantomSprites and InitButtons
		/// read the balloon arrays built here, so this must run before them.
		/// </summary>
		protected override void InitCoords()
		{
			PhantomRect rect = new PhantomRect(0f, 0f, 1f, 1f);
			base.InitCoords();
			// The balloon order is fixed here and reused by the click rects, so each index names
			// the same balloon in both arrays.
			this.pPoints_BalloonMidPositions = new PhantomPoint[]
			{
				this.pAssetMap.pCoords.GetMidPoint("Balloon1"),
				this.pAssetMap.pCoords.GetMidPoint("Balloon2"),
				this.pAssetMap.pCoords.GetMidPoint("Balloon4"),
				this.pAssetMap.pCoords.GetMidPoint("Balloon6"),
				this.pAssetMap.pCoords.GetMidPoint("Balloon8"),
				this.pAssetMap.pCoords.GetMidPoint("Balloon3"),
				this.pAssetMap.pCoords.GetMidPoint("Balloon5"),
				this.pAssetMap.pCoords.GetMidPoint("Balloon7")
			};
			this.pRects_BalloonMORects = new PhantomRect[]
			{
				this.pAssetMap.pCoords.GetRect("Balloon1MO"),
				this.pAssetMap.pCoords.GetRect("Balloon2MO"),
				this.pAssetMap.pCoords.GetRect("Balloon4MO"),
				this.pAssetMap.pCoords.GetRect("Balloon6MO"),
				this.pAssetMap.pCoords.GetRect("Balloon8MO"),
				this.pAssetMap.pCoords.GetRect("Balloon3MO"),
				this.pAssetMap.pCoords.GetRect("Balloon5MO"),
				this.pAssetMap.pCoords.GetRect("Balloon7MO")
			};
			this.pPoint_HackySmackyCreditFrameFontRectWheel = this.pAssetMap.pCoords.GetMidPoint("CreditFrameFontRect_Wheel");
			this.pPoint_HackySmackyCreditFrameWheelTallyFontRect = this.pAssetMap.pCoords.GetMidPoint("CreditFrame_WheelTallyFontRect");
			this.pPoint_HackySmackyCreditFrameFontRectCliff = this.pAssetMap.pCoords.GetMidPoint("CreditFrameFontRect_Cliff");
			this.pPoint_HackySmackyCliffTallyCreditFrameFontRect = this.pAssetMap.pCoords.GetMidPoint("CliffTallyCreditFrameFontRect");
			this.pPoint_HackySmackyCreditFrameFontRectNorm = this.pAssetMap.pCoords.GetMidPoint("CreditFrameFontRect_Norm");
			this.pPoint_HackySmackyCreditFrameFontRectNormTally = this.pAssetMap.pCoords.GetMidPoint("CreditFontRect_NormTally");
			// Bonus dashboard meter rects: the Wheel pair is applied by
			// SetBonusMetersToBasePositions and the Norm pair by SetBonusMetersToNormPositions.
			this.pRect_HackySmackyWheelBonusCreditsMeter = this.pAssetMap.pCoords.GetRect("WheelBonusCreditsFontRect");
			this.pRect_HackySmackyWheelBonusTotalBetMeter = this.pAssetMap.pCoords.GetRect("WheelBonusTotalBetFontRect");
			this.pRect_HackySmackyNormBonusTotalBetMeter = this.pAssetMap.pCoords.GetRect("NormBonusTotalBetFontRect");
			this.pRect_HackySmackyNormBonusCreditsMeter = this.pAssetMap.pCoords.GetRect("NormBonusCreditsFontRect");
			this.pRect_HackySmackyBaseTotalBetMeterFontRect = this.pAssetMap.pCoords.GetRect("BaseTotalBetMeterFontRect");
			this.pRect_HackySmackyFSTotalBetMeterFontRect = this.pAssetMap.pCoords.GetRect("FSTotalBetMeterFontRect");
			this.pRect_HackySmackyBaseCreditsMeterFontRect = this.pAssetMap.pCoords.GetRect("BaseCreditsMeterFontRect");
			this.pRect_HackySmackyFSCreditsMeterFontRect = this.pAssetMap.pCoords.GetRect("FSCreditsMeterFontRect");
			this.pRect_HackySmackyBaseWinMeterFontRect = this.pAssetMap.pCoords.GetRect("BaseWinMeterFontRect");
			// Read from the same coordinate entry as the base win meter rect; ShrinkTheDamnWinFont
			// applies it to both the base and free-spin win fonts during the wheel bonus.
			this.pRect_HackySmackyWheelBonusWinMeterFontRect = this.pAssetMap.pCoords.GetRect("BaseWinMeterFontRect");
			this.pRect_HackySmackyFSWinMeterFontRect = this.pAssetMap.pCoords.GetRect("FSWinMeterFontRect");
			this.pRect_HackySmackyBaseTotalBetMeter = this.pAssetMap.pCoords.GetRect("BaseTotalBetMeter");
			this.pRect_HackySmackyFSTotalBetMeter = this.pAssetMap.pCoords.GetRect("FSTotalBetMeter");
			this.pRect_HackySmackyBaseWinMeter = this.pAssetMap.pCoords.GetRect("BaseWinMeter");
			this.pRect_HackySmackyFSWinMeter = this.pAssetMap.pCoords.GetRect("FSWinMeter");
			this.pRect_HackySmackyBaseCreditsMeter = this.pAssetMap.pCoords.GetRect("BaseCreditsMeter");
			this.pRect_HackySmackyFSCreditsMeter = this.pAssetMap.pCoords.GetRect("FSCreditsMeter");
			this.pRect_HackySmackyBigWinMeter = this.pAssetMap.pCoords.GetRect("BigWinMeter");
		}
		/// <summary>
		/// Adds the test entries to the cheat window; GenerateFreeSpinsCheat then builds free-spin
		/// stop positions from both reel sets.
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			this.pCheatWindow.AddCustomCheat("Free Spins", new HydraPhantomButton.HandleButtonEvent(this.TriggerFreeSpins), false);
			this.pCheatWindow.AddCustomCheat("Wheel Symbols", new HydraPhantomButton.HandleButtonEvent(this.TriggerWheelSymbols), false);
			// The three wheel entries spin to fixed wedge IDs 12, 4 and 20, the same IDs
			// UpdateShowWheelResultsState treats as special wedges.
			this.pCheatWindow.AddCustomCheat("Spin to Betty", new HydraPhantomButton.HandleButtonEvent(this.TriggerSamOnWheel), true);
			this.pCheatWindow.AddCustomCheat("Spin to Grampy", new HydraPhantomButton.HandleButtonEvent(this.TriggerNormOnWheel), true);
			this.pCheatWindow.AddCustomCheat("Spin to Koko", new HydraPhantomButton.HandleButtonEvent(this.TriggerCliffOnWheel), true);
			// The two empty-labelled entries get the no-op handler below.
			this.pCheatWindow.AddCustomCheat(string.Empty, new HydraPhantomButton.HandleButtonEvent(this.DummyMethodForCheatingButtons), false);
			this.pCheatWindow.AddCustomCheat(string.Empty, new HydraPhantomButton.HandleButtonEvent(this.DummyMethodForCheatingButtons), false);
			this.pCheatWindow.AddCustomCheat("Big Win", new HydraPhantomButton.HandleButtonEvent(this.TriggerBigWin), true);
			this.GenerateFreeSpinsCheat();
		}
		/// <summary>
		/// Handler that does nothing, attached to the cheat entries with empty labels.
		/// </summary>
		private void DummyMethodForCheatingButtons(ButtonEvent e)
		{
		}
		/// <summary>
		/// Sets the reel plate textures the base class draws in base and free-spin modes.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			this.reelPlateDrawable = this.pAssetMap.pTexture_BaseReelplate;
			this.freeSpinReelPlateDrawable = this.pAssetMap.pTexture_FSReelplate;
		}
		/// <summary>
		/// Builds every scene sprite, nearly all at fade 0 so queued fades reveal them later. It
		/// reads pRects_BalloonMORects, so InitCoords must have run first.
		/// </summary>
		public override void InitPhantomSprites()
		{
			PhantomRect rect = new PhantomRect(0f, 0f, 1f, 1f);
			// Coordinate index 0 is used as the screen centre for the full-screen overlays and
			// intro animations.
			PhantomPoint vCentre = this.pAssetMap.pCoords.GetMidPoint(0);
			base.InitPhantomSprites();
			this.pSprite_ReelFrame = new PhantomSprite();
			this.pSprite_ReelFrame.CreateFromPhantomTexture(this.pAssetMap.pTexture_ReelFrame);
			this.pSprite_ReelFrame.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("ReelFrame"));
			this.pSprite_BonusVideoPay = new PhantomSprite();
			this.pSprite_BonusVideoPay.CreateFromPhantomTexture(this.pAssetMap.pTexture_FullScreenBonusPay);
			this.pSprite_BonusVideoPay.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("FullScreenBonusPay"));
			this.pSprite_BonusVideoPay.SetFadeLevel(0f);
			this.pSprite_BonusVideoPayText = new PhantomSprite();
			this.pSprite_BonusVideoPayText.CreateFromText(string.Empty, this.pAssetMap.pFont_BigWinMeter);
			this.pSprite_BonusVideoPayText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("FullScreenBonusPay"));
			this.pSprite_BonusVideoPayText.SetFadeLevel(0f);
			this.pSprite_WhiteOverlay = new PhantomSprite();
			this.pSprite_WhiteOverlay.CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_whiteBox);
			this.pSprite_WhiteOverlay.SetMidPosition(vCentre);
			// Scaling the white box by 20 around the centre lets it cover the screen for flash and
			// fade transitions.
			this.pSprite_WhiteOverlay.SetScale(20f);
			this.pSprite_WhiteOverlay.SetFadeLevel(0f);
			this.pSprite_C2CBackground = new PhantomSprite();
			this.pSprite_C2CBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_FSAwardedBackground);
			this.pSprite_C2CBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("ReelFrame"));
			this.pSprite_C2CBackground.SetFadeLevel(0f);
			this.pSprite_C2CFreeSpinsAwardedText = new PhantomSprite();
			this.pSprite_C2CFreeSpinsAwardedText.CreateFromText(string.Empty, this.pAssetMap.pFont_FSAwarded);
			this.pSprite_C2CFreeSpinsAwardedText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("FSAwardedFontRect"));
			this.pSprite_C2CFreeSpinsAwardedText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("FSAwardedFontRect").w);
			this.pSprite_C2CFreeSpinsAwardedText.SetFadeLevel(0f);
			this.pSprite_C2CTouchToStart = new PhantomSprite();
			this.pSprite_C2CTouchToStart.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_TouchToStart);
			this.pSprite_C2CTouchToStart.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("TouchToStart"));
			this.pSprite_C2CTouchToStart.SetFadeLevel(0f);
			this.pSprite_TallyBackground = new PhantomSprite();
			this.pSprite_TallyBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_FSTallyBackground);
			this.pSprite_TallyBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("ReelFrame"));
			this.pSprite_TallyBackground.SetFadeLevel(0f);
			this.pSprite_TallyText = new PhantomSprite();
			this.pSprite_TallyText.CreateFromText(string.Empty, this.pAssetMap.pFont_FSTally);
			this.pSprite_TallyText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("FSTallyFontRect"));
			this.pSprite_TallyText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("FSTallyFontRect").w);
			this.pSprite_TallyText.SetFadeLevel(0f);
			this.pSprite_RetriggerBackground = new PhantomSprite();
			this.pSprite_RetriggerBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_RetriggerBackground);
			this.pSprite_RetriggerBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("ReelFrame"));
			this.pSprite_RetriggerBackground.SetFadeLevel(0f);
			this.pSprite_RetriggerText = new PhantomSprite();
			this.pSprite_RetriggerText.CreateFromText(string.Empty, this.pAssetMap.pFont_FSTally);
			this.pSprite_RetriggerText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("RetriggerFontRect"));
			this.pSprite_RetriggerText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("RetriggerFontRect").w);
			this.pSprite_RetriggerText.SetFadeLevel(0f);
			this.pSprite_BlackOverlay = new PhantomSprite();
			this.pSprite_BlackOverlay.CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_coloredBox);
			this.pSprite_BlackOverlay.SetMidPosition(vCentre);
			// Same treatment as the white overlay; InitCheersCreditCollectBonus fades this one
			// only to fBlackOverlayAlpha, to dim the reels.
			this.pSprite_BlackOverlay.SetScale(20f);
			this.pSprite_BlackOverlay.SetFadeLevel(0f);
			for (int i = 0; i < 8; i++)
			{
				this.pSprites_BlackOverlayForTesting[i] = new PhantomSprite();
				this.pSprites_BlackOverlayForTesting[i].CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_coloredBox);
				this.pSprites_BlackOverlayForTesting[i].SetMidPosition(vCentre);
				this.pSprites_BlackOverlayForTesting[i].SetScale(20f);
				this.pSprites_BlackOverlayForTesting[i].SetFadeLevel(0f);
			}
			// Three boxes that RenderBonusRound draws one per coaster, each clipped to that
			// coaster's rect.
			for (int i = 0; i < 3; i++)
			{
				this.pSprites_BlackOverlayForTesting2[i] = new PhantomSprite();
				this.pSprites_BlackOverlayForTesting2[i].CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_coloredBox);
				this.pSprites_BlackOverlayForTesting2[i].SetMidPosition(vCentre);
				this.pSprites_BlackOverlayForTesting2[i].SetScale(20f);
				this.pSprites_BlackOverlayForTesting2[i].SetFadeLevel(0f);
			}
			this.pSprite_CreditGainFrameBase = new PhantomSprite();
			this.pSprite_CreditGainFrameBase.CreateFromPhantomTexture(this.pAssetMap.pTexture_CreditFrame);
			this.pSprite_CreditGainFrameRound = new PhantomSprite();
			this.pSprite_CreditGainFrameRound.CreateFromPhantomTexture(this.pAssetMap.pTexture_CreditWheelMeter);
			this.pSprite_CreditGainTextBase = new PhantomSprite();
			this.pSprite_CreditGainTextBase.CreateFromText(string.Empty, this.pAssetMap.pFont_CreditFrame);
			// Both credit texts are width-limited by the wheel font rect and scaled to 0.85, the
			// ratio every ScaleCheersCredits call keeps between frame and text.
			this.pSprite_CreditGainTextBase.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("CreditFrameFontRect_Wheel").w);
			this.pSprite_CreditGainTextBase.SetScale(0.85f);
			this.pSprite_CreditGainTextRound = new PhantomSprite();
			this.pSprite_CreditGainTextRound.CreateFromText(string.Empty, this.pAssetMap.pFont_CreditFrame);
			this.pSprite_CreditGainTextRound.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("CreditFrameFontRect_Wheel").w);
			this.pSprite_CreditGainTextRound.SetScale(0.85f);
			this.pSprite_CreditWheelBurst = new PhantomSprite();
			this.pSprite_CreditWheelBurst.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_CreditWheelBurst);
			this.pSprite_CreditWheelBurst.SetFadeLevel(0f);
			// Scaled to 2 and centred on the middle symbol in InitPostAssetVariables, so the burst
			// plays over the reel centre.
			this.pSprite_CreditWheelBurst.SetScale(2f);
			this.pSprite_BaseWheelBackground = new PhantomSprite();
			this.pSprite_BaseWheelBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_WheelBackground);
			this.pSprite_BaseWheelBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelBackground"));
			this.pSprite_BaseWheelBackground.SetFadeLevel(0f);
			this.pSprite_BettyFaceWheel = new PhantomSprite();
			this.pSprite_BettyFaceWheel.CreateFromPhantomTexture(this.pAssetMap.pTexture_BettyFaceWheel);
			this.pSprite_BettyFaceWheel.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelPatchBase"));
			this.pSprite_BettyFaceWheel.SetFadeLevel(0f);
			this.pSprite_BaseWheelDropShadow = new PhantomSprite();
			this.pSprite_BaseWheelDropShadow.CreateFromPhantomTexture(this.pAssetMap.pTexture_WheelDropShadow);
			this.pSprite_BaseWheelDropShadow.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BonusWheelBaseFrame"));
			this.pSprite_BaseWheelDropShadow.SetFadeLevel(0f);
			this.pSprite_2xWheelBackground = new PhantomSprite();
			this.pSprite_2xWheelBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_BlueWheelBackground);
			this.pSprite_2xWheelBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelBackground"));
			this.pSprite_2xWheelBackground.SetFadeLevel(0f);
			this.pSprite_2xWheelDropShadow = new PhantomSprite();
			this.pSprite_2xWheelDropShadow.CreateFromPhantomTexture(this.pAssetMap.pTexture_BlueWheelDropShadow);
			this.pSprite_2xWheelDropShadow.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BonusWheelBaseFrame"));
			this.pSprite_2xWheelDropShadow.SetFadeLevel(0f);
			this.pSprite_WheelGlow = new PhantomSprite();
			this.pSprite_WheelGlow.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_CreditWheelGlow);
			this.pSprite_WheelGlow.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BonusWheelBase"));
			// The glow animation is reused, through Clone(), for the book multiplier glow further
			// down.
			this.pSprite_WheelGlow.SetScale(2.3f);
			this.pSprite_WheelGlow.SetFadeLevel(0f);
			this.pSprite_BaseWheelArrow = new PhantomSprite();
			this.pSprite_BaseWheelArrow.CreateFromPhantomTexture(this.pAssetMap.pTexture_WheelArrowBase);
			this.pSprite_BaseWheelArrow.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelArrowBase"));
			this.pSprite_BaseWheelArrow.SetFadeLevel(0f);
			this.pSprite_2xWheelArrow = new PhantomSprite();
			this.pSprite_2xWheelArrow.CreateFromPhantomTexture(this.pAssetMap.pTexture_WheelArrowRespin);
			this.pSprite_2xWheelArrow.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelArrowBase"));
			this.pSprite_2xWheelArrow.SetFadeLevel(0f);
			this.pSprite_NormGameBackground = new PhantomSprite();
			this.pSprite_NormGameBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_NormBackground);
			this.pSprite_NormGameBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelBackground"));
			this.pSprite_NormGameBackground.SetFadeLevel(0f);
			this.pSprite_BaseWheelTallyBackground = new PhantomSprite();
			this.pSprite_BaseWheelTallyBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_WheelTally);
			this.pSprite_BaseWheelTallyBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelTally"));
			this.pSprite_BaseWheelTallyBackground.SetFadeLevel(0f);
			this.pSprite_BaseWheelTallyVideoFrame = new PhantomSprite();
			this.pSprite_BaseWheelTallyVideoFrame.CreateFromPhantomTexture(this.pAssetMap.pTexture_ReelVideoFrameGrey);
			this.pSprite_BaseWheelTallyVideoFrame.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("MovieClip90"));
			this.pSprite_BaseWheelTallyVideoFrame.SetFadeLevel(0f);
			this.pSprite_BaseWheelTallyText = new PhantomSprite();
			this.pSprite_BaseWheelTallyText.CreateFromText(string.Empty, this.pAssetMap.pFont_WheelTally);
			this.pSprite_BaseWheelTallyText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelTallyFontRect"));
			this.pSprite_BaseWheelTallyText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("WheelTallyFontRect").w);
			this.pSprite_MiniGameTallyText = new PhantomSprite();
			this.pSprite_MiniGameTallyText.CreateFromText(string.Empty, this.pAssetMap.pFont_GrampyTally);
			this.pSprite_MiniGameTallyText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelTallyFontRect"));
			this.pSprite_MiniGameTallyText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("WheelTallyFontRect").w);
			this.pSprite_MiniGameTallyText.SetFadeLevel(0f);
			// The tally video, moving book and big book start as empty sprites so the per-frame
			// Update and Draw calls always have an object; InitTileMapTallyVideo and CreateBigBook
			// replace them when needed.
			this.pSprite_WheelTallyVideoSprite = new PhantomSprite();
			this.pSprite_MovingBook = new PhantomSprite();
			this.pSprite_BaseWheelTallyText.SetFadeLevel(0f);
			this.pSprite_NormTallyBackground = new PhantomSprite();
			this.pSprite_NormTallyBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_NormTally);
			this.pSprite_NormTallyBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("NormTally"));
			this.pSprite_NormTallyBackground.SetFadeLevel(0f);
			// Each coaster gets a static prize tile and its own Clone() of the pick animation,
			// both placed on the coaster's named midpoint.
			for (int i = 0; i < this.pSprites_CoasterPrizes.Length; i++)
			{
				this.pSprites_CoasterPrizes[i] = new PhantomSprite();
				this.pSprites_CoasterPrizes[i].CreateFromTileMap(this.pAssetMap.pTileMap_Coaster);
				this.pSprites_CoasterPrizes[i].SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("Coaster" + (i + 1).ToString()));
				this.pSprites_CoasterPrizes[i].SetFadeLevel(0f);
				this.pSprites_CoasterTurnovers[i] = new PhantomSprite();
				// A clone per coaster, so starting one turnover in TurnOverCoaster leaves the
				// others alone.
				this.pSprites_CoasterTurnovers[i].CreateFromAnimatingTileMap(this.pAssetMap.pAnim_CoasterPick.Clone());
				this.pSprites_CoasterTurnovers[i].SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("Coaster" + (i + 1).ToString()));
				this.pSprites_CoasterTurnovers[i].SetFadeLevel(0f);
			}
			// Book prizes and sparkles sit at the centre of each balloon's click rect;
			// ResetBookPrizePositions restores the prize positions before each round.
			for (int i = 0; i < this.pSprites_BookSparkles.Length; i++)
			{
				this.pSprites_BookPrizes[i] = new PhantomSprite();
				this.pSprites_BookPrizes[i].CreateFromTileMap(this.pAssetMap.pTileMap_BookCredits);
				this.pSprites_BookPrizes[i].SetMidPosition(this.pRects_BalloonMORects[i].Center());
				this.pSprites_BookPrizes[i].SetFadeLevel(0f);
				this.pSprites_BookSparkles[i] = new PhantomSprite();
				this.pSprites_BookSparkles[i].CreateFromAnimatingTileMap(this.pAssetMap.pAnim_BookPick.Clone());
				this.pSprites_BookSparkles[i].SetMidPosition(this.pRects_BalloonMORects[i].Center());
				this.pSprites_BookSparkles[i].SetFadeLevel(0f);
			}
			this.pSprite_CliffTallyBackground = new PhantomSprite();
			this.pSprite_CliffTallyBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_CliffTally);
			this.pSprite_CliffTallyBackground.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BookTally"));
			this.pSprite_CliffTallyBackground.SetFadeLevel(0f);
			this.pSprite_AwardAll = new PhantomSprite();
			this.pSprite_AwardAll.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_AwardAll);
			this.pSprite_AwardAll.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BookTally"));
			this.pSprite_AwardAll.SetFadeLevel(0f);
			this.pSprite_NormMultiplier = new PhantomSprite();
			this.pSprite_NormMultiplier.CreateFromTileMap(this.pAssetMap.pTileMap_NormMultiplier);
			// Uses the same anchor as the book multiplier, so both minigames show their multiplier
			// in the same place on the tally screen.
			this.pSprite_NormMultiplier.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelMultiplier_CliffTally"));
			this.pSprite_NormMultiplier.SetFadeLevel(0f);
			this.pSprite_WheelMultiplier = new PhantomSprite();
			this.pSprite_WheelMultiplier.CreateFromTileMap(this.pAssetMap.pTileMap_WheelMultiplier);
			this.pSprite_WheelMultiplier.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelMultiplier"));
			this.pSprite_WheelMultiplier.SetFadeLevel(0f);
			this.pSprite_CliffMultiplier = new PhantomSprite();
			this.pSprite_CliffMultiplier.CreateFromTileMap(this.pAssetMap.pTileMap_WheelMultiplier);
			this.pSprite_CliffMultiplier.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelMultiplier_CliffTally"));
			this.pSprite_CliffMultiplier.SetFadeLevel(0f);
			this.pSprite_BigBook = new PhantomSprite();
			this.pSprite_CliffMultiplierGlow = new PhantomSprite();
			this.pSprite_CliffMultiplierGlow.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_CreditWheelGlow.Clone());
			this.pSprite_CliffMultiplierGlow.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("WheelMultiplier_CliffTally"));
			this.pSprite_CliffMultiplierGlow.SetFadeLevel(0f);
			this.pSprite_CliffMultiplierGlow.SetScale(0.75f);
			// Size 0 and symbol -1 build an unplaced, empty reel video and a fully transparent
			// frame, so the per-frame draw has objects before any video bonus runs.
			this.InitReelVideo(0, -1);
			this.InitReelVideoFrame(0, -1);
			this.pSprite_aeKokoIntro = new PhantomSprite();
			this.pSprite_aeKokoIntro.CreateFromAnimatingTileMap(this.pAssetMap.ae_KokoBonusIntro);
			this.pSprite_aeKokoIntro.SetFadeLevel(0f);
			this.pSprite_aeKokoIntro.SetMidPosition(vCentre);
			this.pSprite_aeKokoIntroJustKoko = new PhantomSprite();
			this.pSprite_aeKokoIntroJustKoko.CreateFromAnimatingTileMap(this.pAssetMap.ae_KokoBonusIntroJustKoko);
			this.pSprite_aeKokoIntroJustKoko.SetFadeLevel(0f);
			this.pSprite_aeKokoIntroJustKoko.SetMidPosition(vCentre);
			this.pSprite_aeKokoOutro = new PhantomSprite();
			this.pSprite_aeKokoOutro.CreateFromAnimatingTileMap(this.pAssetMap.ae_KokoBonusOutro);
			this.pSprite_aeKokoOutro.SetFadeLevel(0f);
			this.pSprite_aeKokoOutro.SetMidPosition(vCentre);
			this.pSprite_aeKokoTallyIntro = new PhantomSprite();
			this.pSprite_aeKokoTallyIntro.CreateFromAnimatingTileMap(this.pAssetMap.ae_KokoTallyIntro);
			this.pSprite_aeKokoTallyIntro.SetFadeLevel(0f);
			this.pSprite_aeKokoTallyIntro.SetMidPosition(vCentre);
			this.pSprite_aeKokoTallyIntroJustBalloons = new PhantomSprite();
			this.pSprite_aeKokoTallyIntroJustBalloons.CreateFromAnimatingTileMap(this.pAssetMap.ae_KokoTallyIntroJustBalloons);
			this.pSprite_aeKokoTallyIntroJustBalloons.SetFadeLevel(0f);
			this.pSprite_aeKokoTallyIntroJustBalloons.SetMidPosition(vCentre);
			this.pSprite_aeKokoTallyOutro = new PhantomSprite();
			this.pSprite_aeKokoTallyOutro.CreateFromAnimatingTileMap(this.pAssetMap.ae_KokoTallyOutro);
			this.pSprite_aeKokoTallyOutro.SetFadeLevel(0f);
			this.pSprite_aeKokoTallyOutro.SetMidPosition(vCentre);
			this.pSprite_aeGrampyTallyIntro = new PhantomSprite();
			this.pSprite_aeGrampyTallyIntro.CreateFromAnimatingTileMap(this.pAssetMap.ae_GrampyTallyIntro);
			this.pSprite_aeGrampyTallyIntro.SetFadeLevel(0f);
			this.pSprite_aeGrampyTallyIntro.SetMidPosition(vCentre);
			this.pSprite_aeGrampyTallyOutro = new PhantomSprite();
			this.pSprite_aeGrampyTallyOutro.CreateFromAnimatingTileMap(this.pAssetMap.ae_GrampyTallyOutro);
			this.pSprite_aeGrampyTallyOutro.SetFadeLevel(0f);
			this.pSprite_aeGrampyTallyOutro.SetMidPosition(vCentre);
			this.pSprite_aeGrampyBonusIntro = new PhantomSprite();
			this.pSprite_aeGrampyBonusIntro.CreateFromAnimatingTileMap(this.pAssetMap.ae_GrampyBonusIntro);
			this.pSprite_aeGrampyBonusIntro.SetFadeLevel(0f);
			this.pSprite_aeGrampyBonusIntro.SetMidPosition(vCentre);
			this.pSprite_aeGrampyBonusIntroJustGrampy = new PhantomSprite();
			this.pSprite_aeGrampyBonusIntroJustGrampy.CreateFromAnimatingTileMap(this.pAssetMap.ae_GrampyBonusIntroJustGrampy);
			this.pSprite_aeGrampyBonusIntroJustGrampy.SetFadeLevel(0f);
			this.pSprite_aeGrampyBonusIntroJustGrampy.SetMidPosition(vCentre);
			this.pSprite_GrampyBackground = new PhantomSprite();
			this.pSprite_GrampyBackground.CreateFromPhantomTexture(this.pAssetMap.pTexture_NormBackground);
			this.pSprite_GrampyBackground.SetFadeLevel(0f);
			this.pSprite_GrampyBackground.SetMidPosition(vCentre);
			this.pSprite_GrampyTally = new PhantomSprite();
			this.pSprite_GrampyTally.CreateFromPhantomTexture(this.pAssetMap.pTexture_NormTally);
			this.pSprite_GrampyTally.SetFadeLevel(0f);
			// Placed by a numeric coordinate index rather than a name.
			this.pSprite_GrampyTally.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint(78));
			this.pSprite_aeGrampyBonusOutro = new PhantomSprite();
			this.pSprite_aeGrampyBonusOutro.CreateFromAnimatingTileMap(this.pAssetMap.ae_GrampyBonusOutro);
			this.pSprite_aeGrampyBonusOutro.SetFadeLevel(0f);
			this.pSprite_aeGrampyBonusOutro.SetMidPosition(vCentre);
			this.pSprite_aeWheelChaseLights = new PhantomSprite();
			this.pSprite_aeWheelChaseLights.CreateFromAnimatingTileMap(this.pAssetMap.ae_WheelChaseLights);
			this.pSprite_aeWheelChaseLights.SetFadeLevel(0f);
			this.pSprite_aeWheelChaseLights.SetMidPosition(vCentre);
			this.pSprite_aeWheelChaseLightsFS = new PhantomSprite();
			this.pSprite_aeWheelChaseLightsFS.CreateFromAnimatingTileMap(this.pAssetMap.ae_WheelChaseLightsFS);
			this.pSprite_aeWheelChaseLightsFS.SetFadeLevel(0f);
			this.pSprite_aeWheelChaseLightsFS.SetMidPosition(vCentre);
		}
		/// <summary>
		/// The math loader must be attached before InitMathVars runs, since the variables are
		/// loaded from it.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();
			this.mathModel.SetMathLoader(this.pAssetMap.pMathLoader);
			this.mathModel.InitMathVars();
		}
		/// <summary>
		/// Allocates 6 pay entries per symbol slot and lets the math class fill them; if mathModel
		/// is not a BettyBoopMathClass, every entry stays zero. InitSymbolLists reads these rows,
		/// so this must run first.
		/// </summary>
		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			this.iSymbolPay = new int[OriginalIPSlotGame.MAX_SYMBOL_COUNT][];
			for (int i = 0; i < OriginalIPSlotGame.MAX_SYMBOL_COUNT; i++)
			{
				this.iSymbolPay[i] = new int[6];
			}
			BettyBoopMathClass bbMath = this.mathModel as BettyBoopMathClass;
			if (bbMath != null)
			{
				bbMath.InitSymbolPays(this.iSymbolPay);
			}
		}
		/// <summary>
		/// Replaces the first base layout rect with the reel plate rect from this game's coordinate
		/// table.
		/// </summary>
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			this.pList_HydraBaseCoords[0] = this.pAssetMap.pCoords.GetRect("BaseReelPlate");
		}
		protected override void InitPaychartCoords()
		{
			base.InitPaychartCoords();
		}
		/// <summary>
		/// Adds one paychart page per texture in asset order and wires the three navigation slots:
		/// 0 goes back, 1 returns to the game, 2 goes forward.
		/// </summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			this.m_pPaychartObject.SetPayglassDrawRect(this.pAssetMap.pCoords.GetRect("HelpPage"));
			for (int i = 0; i < this.pAssetMap.pTextures_PayglassPage.Length; i++)
			{
				this.m_pPaychartObject.AddPaychartPage(this.pAssetMap.pTextures_PayglassPage[i]);
			}
			PhantomRect pRectBackButton = this.pAssetMap.pCoords.GetRect("BackButton");
			PhantomRect pRectReturnButton = this.pAssetMap.pCoords.GetRect("ReturnToGameButton");
			PhantomRect pRectForwardButton = this.pAssetMap.pCoords.GetRect("NextButton");
			this.m_pPaychartObject.ActivateNavigationButton(0, this.pAssetMap.pTextures_BackButton, pRectBackButton, pRectBackButton.Center(), this.assetMap_HydraBase.pSample_helpPrevious);
			this.m_pPaychartObject.ActivateNavigationButton(1, this.pAssetMap.pTextures_ReturnButton, pRectReturnButton, pRectReturnButton.Center(), this.assetMap_HydraBase.pSample_helpReturnToGame);
			this.m_pPaychartObject.ActivateNavigationButton(2, this.pAssetMap.pTextures_NextButton, pRectForwardButton, pRectForwardButton.Center(), this.assetMap_HydraBase.pSample_helpNext);
			this.m_pPaychartObject.SetPaychartOpenSound(this.assetMap_HydraBase.pSample_help);
		}
		/// <summary>
		/// The payline configuration must exist before InitReelSets, which reads its shapes and
		/// colours.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			this.pPaylineConfiguration = new PaylineConfiguration_25Lines_BettyBoop();
		}
		protected override void InitCelebrationCoords()
		{
			base.InitCelebrationCoords();
		}
		/// <summary>
		/// Creates the wheel spin button and the minigame pick controls. All of them start
		/// disabled, and the coasters also hidden; later substates turn each group on while it is
		/// in use.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
			this.pButton_TouchToSpin = new HydraPhantomButton(this.pAssetMap.pCoords.GetRect("TouchToSpin"), this.pAssetMap.pCoords.GetMidPoint("TouchToSpin"), this.pAssetMap.pTextures_TouchToSpin[0], this.pAssetMap.pTextures_TouchToSpin[1], this.pAssetMap.pTextures_TouchToSpin[2], this.pAssetMap.pTextures_TouchToSpin[3]);
			this.pButton_TouchToSpin.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("TouchToSpin"));
			this.pButton_TouchToSpin.SetEventSounds(null, this.assetMap_HydraBase.pSample_Click, null);
			// The handler routes through DoSpinWheel with -1, so the math model picks the wedge.
			this.pButton_TouchToSpin.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.SpinWheel);
			this.pButton_TouchToSpin.SetEnabled(false);
			for (int i = 0; i < this.pButtons_NormCoasters.Length; i++)
			{
				this.pButtons_NormCoasters[i] = new HydraPhantomButton(this.pAssetMap.pCoords.GetRect("Coaster" + (i + 1).ToString()), this.pAssetMap.pCoords.GetMidPoint("Coaster" + (i + 1).ToString()), this.pAssetMap.pTexture_CoasterButton, this.pAssetMap.pTexture_CoasterButton, this.pAssetMap.pTexture_CoasterButton, this.pAssetMap.pTexture_CoasterButton);
				this.pButtons_NormCoasters[i].SetEventSounds(null, this.pAssetMap.pSample_PICK_SOUND_4, null);
				this.pButtons_NormCoasters[i].SetEnabled(false);
				this.pButtons_NormCoasters[i].SetVisible(false);
			}
			// Each balloon takes its colour map, click rect, midpoint and starting rotation from
			// the same index of the parallel arrays built in InitCoords.
			for (int i = 0; i < 8; i++)
			{
				this.pKokoBalloons[i] = new BettyBoopKokoBallooon(this.pAssetMap, this.pAssetMap.pTexture_BalloonColorMap[i]);
				this.pKokoBalloons[i].SetPositionsForBalloon(this.pRects_BalloonMORects[i], this.pPoints_BalloonMidPositions[i]);
				this.pKokoBalloons[i].TESTBlackoverlayMO(this.assetMap_HydraBase);
				this.pKokoBalloons[i].SetInitialRotationForBalloon(this.fBalloonRotations[i]);
			}
		}
		/// <summary>
		/// Installs this game's celebration manager, sets the win fonts to their base rects and
		/// feeds it the free-spin music, quips, bangups and stinger samples.
		/// </summary>
		public override void InitCelebrations()
		{
			this.pSlotCelebrationManager = new BettyBoopSlotCelebrations(this.m_bShowAsCash);
			BettyBoopSlotCelebrations bbCelebs = this.pSlotCelebrationManager as BettyBoopSlotCelebrations;
			this.SetWinFontRectToBaseWidth();
			// A zero fade-in starts free-spin music at full volume as soon as
			// UpdateClickToContinueBonus calls StartFreeSpinMusic.
			this.pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(0f);
			this.pSlotCelebrationManager.InitFreeSpinSamples(this.pAssetMap.pSample_Cheers_NEW_Theme_Loop, this.pAssetMap.pSample_Cheers_NEW_Theme_Bangups_Loop, this.pAssetMap.pSample_Cheers_Theme_Bangups_End);
			bbCelebs.SetQuips(new PhantomSample[]
			{
				this.pAssetMap.pSample_CongratulationsBuyMeABeer,
				this.pAssetMap.pSample_HolyMolyGuacomole,
				this.pAssetMap.pSample_IThinkThisRoundsOnYou,
				this.pAssetMap.pSample_JackPots,
				this.pAssetMap.pSample_LongHoursWithAPostalBag,
				this.pAssetMap.pSample_PutThatInYourMailbagForLater
			});
			bbCelebs.SetBangups(this.pAssetMap.pSamples_CheersBangups);
			bbCelebs.SetStinger(this.pAssetMap.pSample_CheersBangupEND);
			bbCelebs.SetBigWinSample(this.pAssetMap.pSample_Cheers_NEW_Theme_Chorus_Start_Bangups_NotForUseInFreeSpins);
			bbCelebs.SetCheersIntroSample(this.pAssetMap.pSample_KeepTheGoddamnBigWinSeparateFromTheFreeSpinsBangups);
		}
		/// <summary>
		/// Builds the dashboard, and only if the in-game dashboard is configured adds its buttons
		/// and meters. The first argument picks a layout group: entries at 0 take base textures and
		/// fonts, 1 take free-spin ones and 2 take the bonus meter font.
		/// </summary>
		protected override void InitDashboard()
		{
			this.pDashboard = new HydraDashboard();
			if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				this.pDashboard.ActivateButton(0, 2, this.pAssetMap.pTextures_HelpButton, this.pAssetMap.pCoords.GetRect("HelpButton"), this.pAssetMap.pCoords.GetMidPoint("HelpButton"));
				this.pDashboard.ActivateDashElement(0, 5, this.pAssetMap.pTexture_BaseTotalBetMeter, this.pRect_HackySmackyBaseTotalBetMeter.Center());
				this.pDashboard.ActivateDashElement(1, 5, this.pAssetMap.pTexture_FSTotalBetMeter, this.pRect_HackySmackyFSTotalBetMeter.Center());
				this.pDashboard.ActivateDashElement(0, 9, this.pAssetMap.pTexture_BaseWinMeter, this.pRect_HackySmackyBaseWinMeter.Center());
				this.pDashboard.ActivateDashElement(1, 9, this.pAssetMap.pTexture_FSWinMeter, this.pRect_HackySmackyFSWinMeter.Center());
				this.pDashboard.ActivateDashElement(0, 4, this.pAssetMap.pTexture_BaseCreditsMeter, this.pRect_HackySmackyBaseCreditsMeter.Center());
				this.pDashboard.ActivateDashElement(1, 4, this.pAssetMap.pTexture_FSCreditsMeter, this.pRect_HackySmackyFSCreditsMeter.Center());
				this.pDashboard.ActivateDashElement(0, 3, this.pAssetMap.pTexture_BaseCreditsMeter, this.pRect_HackySmackyBaseCreditsMeter.Center());
				this.pDashboard.ActivateDashElement(1, 3, this.pAssetMap.pTexture_FSCreditsMeter, this.pRect_HackySmackyFSCreditsMeter.Center());
				this.pDashboard.ActivateMeter(0, 3, this.pAssetMap.pFont_BaseMeter, this.pRect_HackySmackyBaseTotalBetMeterFontRect);
				this.pDashboard.ActivateMeter(1, 3, this.pAssetMap.pFont_FSMeter, this.pRect_HackySmackyFSTotalBetMeterFontRect);
				this.pDashboard.ActivateMeter(0, 2, this.pAssetMap.pFont_BaseMeter, this.pRect_HackySmackyBaseCreditsMeterFontRect);
				this.pDashboard.ActivateMeter(1, 2, this.pAssetMap.pFont_FSMeter, this.pRect_HackySmackyFSCreditsMeterFontRect);
				this.SetBonusMetersToBasePositions();
			}
		}
		/// <summary>
		/// Moves the bonus meters to their wheel-screen rects and forces a refresh so the new
		/// positions apply at once.
		/// </summary>
		private void SetBonusMetersToBasePositions()
		{
			this.pDashboard.ActivateMeter(2, 3, this.pAssetMap.pFont_BonusMeter, this.pRect_HackySmackyWheelBonusTotalBetMeter);
			this.pDashboard.ActivateMeter(2, 2, this.pAssetMap.pFont_BonusMeter, this.pRect_HackySmackyWheelBonusCreditsMeter);
			this.pDashboard.ForceRefreshMeters();
		}
		/// <summary>
		/// Same as above for the coaster minigame screen; UpdateNormMinigameAppearState calls it
		/// only when the in-game dashboard is in use.
		/// </summary>
		private void SetBonusMetersToNormPositions()
		{
			this.pDashboard.ActivateMeter(2, 3, this.pAssetMap.pFont_BonusMeter, this.pRect_HackySmackyNormBonusTotalBetMeter);
			this.pDashboard.ActivateMeter(2, 2, this.pAssetMap.pFont_BonusMeter, this.pRect_HackySmackyNormBonusCreditsMeter);
			this.pDashboard.ForceRefreshMeters();
		}
		/// <summary>
		/// Gives the base and free-spin win fonts their own rects, undoing ShrinkTheDamnWinFont;
		/// without the in-game dashboard nothing changes.
		/// </summary>
		private void SetWinFontRectToBaseWidth()
		{
			if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				this.pSlotCelebrationManager.InitWinFonts(this.pAssetMap.pFont_BaseWinMeter, this.pAssetMap.pFont_FSWinMeter, this.pRect_HackySmackyBaseWinMeterFontRect, this.pRect_HackySmackyFSWinMeterFontRect);
			}
		}
		/// <summary>
		/// Builds the base infotext from a tile-map sprite; HydraInfotext switches entries on
		/// SPIN_STARTED and calls ShowInfotext and HideInfotext for each change. All four entries
		/// share the same sprite, so each one only changes its tile.
		/// </summary>
		public override void InitInfotexts()
		{
			base.InitInfotexts();
			PhantomSprite infoSprite = new PhantomSprite();
			infoSprite.CreateFromTileMap(this.pAssetMap.pTileMap_BaseInfoText);
			infoSprite.SetMidPosition(new PhantomPoint(this.pAssetMap.pCoords.GetMidPoint("BaseInfoText").x, this.pAssetMap.pCoords.GetMidPoint("BaseInfoText").y + 0.034722224f));
			this.pInfotext_Base = new HydraInfotext(1, 2);
			this.pInfotext_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			this.pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(infoSprite, new HydraInfotext.TransitionDelegate(this.ShowInfotext), new HydraInfotext.TransitionDelegate(this.HideInfotext));
			this.pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(infoSprite, new HydraInfotext.TransitionDelegate(this.ShowInfotext), new HydraInfotext.TransitionDelegate(this.HideInfotext));
			this.pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(infoSprite, new HydraInfotext.TransitionDelegate(this.ShowInfotext), new HydraInfotext.TransitionDelegate(this.HideInfotext));
			this.pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(infoSprite, new HydraInfotext.TransitionDelegate(this.ShowInfotext), new HydraInfotext.TransitionDelegate(this.HideInfotext));
		}
		/// <summary>
		/// Creates the 13 symbols from the static animations at one shared size, each taking its
		/// pay row from InitSymbolPays and its rank from the base class. Symbol 0 is fully wild, 11
		/// and 12 are set not wild, and 12 is also marked as the bonus symbol.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			int i = 0;
			PhantomRect RectSymbolSize = this.pAssetMap.pCoords.GetRect("SampleSymbol_148x135");
			this.pSymbols_Main = new HydraSymbol[13];
			for (i = 0; i < 13; i++)
			{
				HydraSymbol pSym = new HydraSymbol(i, this.pAssetMap.pAnims_StaticSymbols[i], RectSymbolSize.w, RectSymbolSize.h);
				pSym.SetSymbolPay(this.iSymbolPay[i]);
				pSym.SetSymbolRank(this.iSymbolRank[i]);
				this.pSymbols_Main[i] = pSym;
			}
			this.pSymbols_Main[0].SetWildBehavior(true, true);
			this.pSymbols_Main[11].SetWildBehavior(false, false);
			this.pSymbols_Main[12].SetWildBehavior(false, false);
			this.pSymbols_Main[12].SetIsBonusSymbol(true);
		}
		/// <summary>
		/// Builds set 0 for base play and set 1 for free spins from the math model's reel weights,
		/// then makes only set 0 active, visible and broadcasting. It requires mathModel to be a
		/// BettyBoopMathClass.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();
			BettyBoopMathClass bbMath = this.mathModel as BettyBoopMathClass;
			this.InitReelSet(0, this.m_iBetPerLine, this.pSymbols_Main, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), bbMath.GetReelProbsForSet(0));
			this.InitReelSet(1, this.m_iBetPerLine, this.pSymbols_Main, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), bbMath.GetReelProbsForSet(1));
			this.pListReelSets.At(0).SetIsActive(true);
			this.pListReelSets.At(0).SetIsVisible(true);
			this.pListReelSets.At(0).SetDoBroadcastLineInfo(true);
		}
		/// <summary>
		/// Builds one five-reel set, each reel with 3 visible rows and clipped to the rect named
		/// Reel1 to Reel5. The set starts inactive and hidden; InitReelSets and the Calibrate
		/// methods decide which set is live.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet pSet = new HydraReelSet();
			pSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(base.HandleReelLandedEvent));
			pSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(base.GetMultiplierForPayout));
			pSet.SetReelSetID(reelSetID);
			pSet.AttachPaylineShapes(paylines);
			pSet.AttachPaylineColors(paylineColors);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);
			pSet.SetMessageFont(null);
			pSet.SetDashboardMessageRect(this.pAssetMap.pCoords.GetRect("BaseMessageBarFontRect"));
			for (int i = 0; i < 5; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], 3, this.GetClipReelForReelOnSet(reelSetID, i));
				pReel.SetReelStopSound(this.assetMap_HydraBase.pSample_reelstop);
				pSet.Add(pReel);
			}
			HydraPaylineRenderer pPaylineRenderer = new HydraPaylineRenderer(this.assetMap_HydraBase.paylineDrawable, this.assetMap_HydraBase.payboxDrawable);
			pPaylineRenderer.SetPaylineThickness(9f);
			pPaylineRenderer.SetHighlighterThickness(9f);
			pSet.AttachPaylineRenderer(pPaylineRenderer);
			pSet.Init();
			pSet.SetIsActive(false);
			pSet.SetIsVisible(false);
			pSet.SetDoBroadcastLineInfo(false);
			this.pListReelSets.Add(pSet);
		}
		/// <summary>
		/// Runs after the reel sets exist, since it sizes the [reel][row] overlay arrays from set 0
		/// and places every overlay on a symbol midpoint. It then builds the wheels and selects the
		/// base wheel graphics.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			this.bAllowLineChanging = false;
			HydraReelSet pMainReelSet = this.pListReelSets.At(0);
			this.pSprites_WheelSymbolLandings = new PhantomSprite[pMainReelSet.GetNumberOfReels()][];
			this.pSprites_FreeSpinSymbolLandings = new PhantomSprite[pMainReelSet.GetNumberOfReels()][];
			this.pSprites_SymbolBackgrounds = new PhantomSprite[pMainReelSet.GetNumberOfReels()][];
			for (int i = 0; i < pMainReelSet.GetNumberOfReels(); i++)
			{
				this.pSprites_WheelSymbolLandings[i] = new PhantomSprite[pMainReelSet.GetNumberOfVisibleRowsForReel(i) + 1];
				this.pSprites_FreeSpinSymbolLandings[i] = new PhantomSprite[pMainReelSet.GetNumberOfVisibleRowsForReel(i) + 1];
				this.pSprites_SymbolBackgrounds[i] = new PhantomSprite[pMainReelSet.GetNumberOfVisibleRowsForReel(i) + 1];
				// The bound is inclusive, giving rows + 1 sprites per reel so 1-based row indices
				// fit.
				for (int j = 0; j <= pMainReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					PhantomSprite pSprite = new PhantomSprite();
					pSprite.CreateFromTileMap(this.pAssetMap.pTileMap_WheelHit);
					pSprite.SetMidPosition(pMainReelSet.GetSymbolMidPosition(i, j));
					this.pSprites_WheelSymbolLandings[i][j] = pSprite;
					pSprite = new PhantomSprite();
					pSprite.CreateFromTileMap(this.pAssetMap.pTileMap_FreeSpinsHit);
					pSprite.SetMidPosition(pMainReelSet.GetSymbolMidPosition(i, j));
					this.pSprites_FreeSpinSymbolLandings[i][j] = pSprite;
					pSprite = new PhantomSprite();
					pSprite.CreateFromPhantomTexture(this.pAssetMap.pTexture_SymbolBackground);
					pSprite.SetMidPosition(pMainReelSet.GetSymbolMidPosition(i, j));
					this.pSprites_SymbolBackgrounds[i][j] = pSprite;
				}
			}
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_WheelSymbolLandings);
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_FreeSpinSymbolLandings);
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_SymbolBackgrounds);
			// Symbol (2, 2) is the middle reel's middle row, the same centre that credit frames
			// and flying wheel symbols aim for.
			this.pSprite_CreditWheelBurst.SetMidPosition(pMainReelSet.GetSymbolMidPosition(2, 2));
			this.pRWR_StoryboardMusic = new RandomWithoutRepeat(0, this.pAssetMap.pSamples_StoryboardMusic.Length);
			this.ResetRoundAndBaseCreditFrames();
			this.InitWheels();
			this.SetCurrentWheelGraphics(true);
			this.pSprite_CurrentMinigameBackground = this.pSprite_NormGameBackground;
		}
		/// <summary>
		/// Points every current-wheel alias at either the base or the 2x set at once.
		/// UpdateBeginChangeWheelState and UpdateEndChangeWheelState instead swap the aliases one
		/// by one to stage the change.
		/// </summary>
		private void SetCurrentWheelGraphics(bool bUseBase)
		{
			this.pWheel_Current = (bUseBase ? this.pWheel_Base : this.pWheel_2x);
			this.pSprite_CurrentWheelBackground = (bUseBase ? this.pSprite_BaseWheelBackground : this.pSprite_2xWheelBackground);
			this.pSprite_CurrentWheelDropShadow = (bUseBase ? this.pSprite_BaseWheelDropShadow : this.pSprite_2xWheelDropShadow);
			this.pSprite_CurrentWheelArrow = (bUseBase ? this.pSprite_BaseWheelArrow : this.pSprite_2xWheelArrow);
		}
		/// <summary>
		/// Builds both wheels over the same sprite position with 24 equal wedges taken from the
		/// math model's base and 2x value tables. Wedge 0 starts at 352.5 degrees and ends at 7.5
		/// after wrapping, so it is centred on 0; wedge 1 runs from 7.5 to 22.5, and so on.
		/// </summary>
		private void InitWheels()
		{
			PhantomSprite pSpriteBase = new PhantomSprite();
			pSpriteBase.CreateFromPhantomTexture(this.pAssetMap.pTexture_BonusWheelBase);
			pSpriteBase.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BonusWheelBase"));
			PhantomSprite pSprite2x = new PhantomSprite();
			pSprite2x.CreateFromPhantomTexture(this.pAssetMap.pTexture_BonusWheelRespin);
			pSprite2x.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BonusWheelBase"));
			this.pWheel_Base = new HydraWheel();
			this.pWheel_Base.AttachControlSprite(pSpriteBase);
			this.pWheel_Base.SetSpinStoppedSound(this.pAssetMap.pSample_ChaChing);
			this.pWheel_Base.SetInstaSpinsEnabled(OriginalIPSlotGame.bInstaSpinsEnabled);
			this.pWheel_2x = new HydraWheel();
			this.pWheel_2x.AttachControlSprite(pSprite2x);
			this.pWheel_2x.SetSpinStoppedSound(this.pAssetMap.pSample_ChaChing);
			this.pWheel_2x.SetInstaSpinsEnabled(OriginalIPSlotGame.bInstaSpinsEnabled);
			int j = 24;
			float width = 360f / (float)j;
			float base_position = width * 0.5f;
			float startAngle = 360f - base_position;
			int[] baseValues = (this.mathModel as BettyBoopMathClass).GetWheelValues(false);
			int[] base2xvalues = (this.mathModel as BettyBoopMathClass).GetWheelValues(true);
			for (int i = 0; i < j; i++)
			{
				float wedgeEnd = this.GetWedgeEnd(startAngle, width);
				this.pWheel_Base.AddWedge(new HydraWheelWedge(startAngle, wedgeEnd, i, baseValues[i]));
				this.pWheel_2x.AddWedge(new HydraWheelWedge(startAngle, wedgeEnd, i, base2xvalues[i]));
				startAngle = wedgeEnd;
			}
			// The accumulator is bound to the base credit text, which is why UpdateGameObjects
			// rewrites that text every frame.
			this.pAccum_CheersCredits = new CreditAccumulator(this.pSprite_CreditGainTextBase);
		}
		/// <summary>
		/// Adds the width and wraps once past 360: 352.5 + 15 = 367.5 becomes 7.5. Because start
		/// angles stay within 0 to 360 and widths are small, one wrap is enough.
		/// </summary>
		private float GetWedgeEnd(float fStart, float fWidth)
		{
			float fEnd = fStart + fWidth;
			if (fEnd > 360f)
			{
				fEnd -= 360f;
			}
			return fEnd;
		}
		/// <summary>
		/// Clears the per-spin counts, the video pay and the retrigger flag, hides all landing
		/// overlays and rebuilds the free-spin test stops for the next spin.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			this.iWheelSymbolsLandedThisSpin = 0;
			this.iFreeSpinSymbolsLandedThisSpin = 0;
			this.i64ReelPayBonusValue = 0L;
			this.bHasRetriggered = false;
			this.ResetHitAnimationSprites();
			this.GenerateFreeSpinsCheat();
		}
		/// <summary>
		/// Storyboard music plays only in base play; any playing track fades out over 100 ms and
		/// the next track in sequence fades in.
		/// </summary>
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			if (!this.m_bDoingFreeSpins)
			{
				this.StopStoryboardMusic(100f);
				this.m_pSampleStoryBoardMusic = this.GetNextStoryboardSampleToPlay();
				this.m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 1);
			}
		}
		/// <summary>
		/// Steps through the storyboard tracks in order and wraps: with 4 tracks the picks run 0,
		/// 1, 2, 3, 0.
		/// </summary>
		private PhantomSample GetNextStoryboardSampleToPlay()
		{
			this.iCurrentStoryboardSampleIndex++;
			if (this.iCurrentStoryboardSampleIndex >= this.pAssetMap.pSamples_StoryboardMusic.Length)
			{
				this.iCurrentStoryboardSampleIndex = 0;
			}
			return this.pAssetMap.pSamples_StoryboardMusic[this.iCurrentStoryboardSampleIndex];
		}
		/// <summary>
		/// Fades out only a track that is playing, so calling it with nothing loaded or nothing
		/// playing does nothing.
		/// </summary>
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			if (this.m_pSampleStoryBoardMusic != null && this.m_pSampleStoryBoardMusic.IsPlaying(0))
			{
				this.m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, 8);
			}
		}
		/// <summary>
		/// Fades out the storyboard track over 200 ms once every reel has stopped, except in
		/// insta-spin mode.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			base.UpdateSpinningReelsState();
			if (!this.AreAnyReelsSpinning() && !OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.StopStoryboardMusic(200f);
			}
		}
		/// <summary>
		/// Called as each reel lands: it stops the next reel, so reels stop one after another, then
		/// counts wheel and free-spin symbols on the landed reel and, if the feature can still
		/// trigger, plays the landing overlay and a hit sound 250 ms later.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			bool isTheLastReel = iReelID == 4;
			HydraReelSet pSet = this.pListReelSets.At(iSetID);
			float symbolHitDelay = this.fNormalReelStopTime;
			if (!isTheLastReel)
			{
				// Stopping reel n + 1 from reel n's landing event is what chains the stops; reel 4
				// is the last and stops nothing.
				this.pListReelSets.At(iSetID).StopReel(iReelID + 1, 1f);
			}
			int iNumWheelSymbolsLanded = pSet.GetNumberOfSymbolsOnReel(iReelID, 11);
			// Counts only add up while the trigger stays reachable, so a missed early reel stops
			// later reels from animating or counting.
			if (iNumWheelSymbolsLanded > 0 && this.IsWheelSymbolCollectionBonusPossible(iReelID, iNumWheelSymbolsLanded))
			{
				this.AccumulateWheelSymbols(iNumWheelSymbolsLanded);
				this.ShowSymbolLandAnimation(iSetID, iReelID, 11, this.pSprites_WheelSymbolLandings, this.pAssetMap.pTileMap_WheelHit.GetNumFrames() - 1, 250f);
				this.PlayHitSound(this.GetWheelHitSound(this.iWheelSymbolsLandedThisSpin), 250f);
			}
			int iNumFreeSpinSymbolsLanded = pSet.GetNumberOfSymbolsOnReel(iReelID, 12);
			if (iNumFreeSpinSymbolsLanded > 0 && this.IsFreeSpinBonusPossible(iReelID, iNumFreeSpinSymbolsLanded))
			{
				this.iFreeSpinSymbolsLandedThisSpin += iNumFreeSpinSymbolsLanded;
				this.ShowSymbolLandAnimation(iSetID, iReelID, 12, this.pSprites_FreeSpinSymbolLandings, this.pAssetMap.pTileMap_FreeSpinsHit.GetNumFrames() - 1, 250f);
				this.PlayHitSound(this.GetFreeSpinsHitSound(this.iFreeSpinSymbolsLandedThisSpin), 250f);
			}
		}
		/// <summary>
		/// Does not call the base version; it adds this spin's collected credits per unit bet to
		/// the running total, and zero when too few wheel symbols landed.
		/// </summary>
		public override void ClearOverlaysAndSetSymbolTypes()
		{
			this.i64AccumulatedCheersCredits += this.GetCheersCreditsWonThisSpin();
		}
		/// <summary>
		/// The reel index must not exceed the running total: one symbol each on reels 0 and 1 gives
		/// 2 before reel 2, so one more there makes 3 and 2 &lt;= 3 passes, while a reel 2 with
		/// none is not checked.
		/// </summary>
		private bool IsFreeSpinBonusPossible(int iReelID, int iNumFreeSpinSymbolsLanded)
		{
			return iReelID <= iNumFreeSpinSymbolsLanded + this.iFreeSpinSymbolsLandedThisSpin;
		}
		/// <summary>
		/// The count including this reel must exceed a per-reel threshold: in base play 2 by reel
		/// 2, 4 by reel 3 and 5 by reel 4, matching the 5 needed to collect. Free spins lower each
		/// threshold by 2, so 3 by reel 4 matches the free-spin minimum of 3.
		/// </summary>
		private bool IsWheelSymbolCollectionBonusPossible(int iReelID, int iNumWheelSymbolsLanded)
		{
			int iWheelsAlreadyAwardedToTrigger = this.m_bDoingFreeSpins ? 2 : 0;
			switch (iReelID)
			{
			case 0:
			case 1:
				return true;
			case 2:
				return iNumWheelSymbolsLanded + this.iWheelSymbolsLandedThisSpin > 1 - iWheelsAlreadyAwardedToTrigger;
			case 3:
				return iNumWheelSymbolsLanded + this.iWheelSymbolsLandedThisSpin > 3 - iWheelsAlreadyAwardedToTrigger;
			case 4:
				return iNumWheelSymbolsLanded + this.iWheelSymbolsLandedThisSpin > 4 - iWheelsAlreadyAwardedToTrigger;
			default:
				return false;
			}
		}
		private void ResetHitAnimationSprites()
		{
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_FreeSpinSymbolLandings);
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_WheelSymbolLandings);
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_SymbolBackgrounds);
		}
		private void AccumulateWheelSymbols(int iNumWheelSymbolsLanded)
		{
			this.iWheelSymbolsLandedThisSpin += iNumWheelSymbolsLanded;
		}
		/// <summary>
		/// Starts the landing overlay only on rows whose symbol matches, fading it in and playing
		/// tile-map frames 0 to iLastFrame at rate 16 from fDelay ms ahead; insta-spin mode shows
		/// nothing.
		/// </summary>
		private void ShowSymbolLandAnimation(int iSetID, int iReelID, int iSymbolImageIndex, PhantomSprite[][] pSprites, int iLastFrame, float fDelay)
		{
			HydraReelSet pSet = this.pListReelSets[iSetID];
			float fTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			for (int i = 1; i <= pSet.GetNumberOfVisibleRowsForReel(iReelID); i++)
			{
				if (pSet.GetSymbolImageIndex(iReelID, i) == iSymbolImageIndex && !OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					pSprites[iReelID][i].QueueFade(fTime, 0f, 1f, 0f);
					pSprites[iReelID][i].QueueTileMapAnimation(fTime, 0, iLastFrame, 16f);
				}
			}
		}
		/// <summary>
		/// Picks the wheel hit sound by hits so far: 1 gives index 0, 2 gives 1, and 3 or more give
		/// 2. Callers add the reel's hits first, so the count is at least 1.
		/// </summary>
		private PhantomSample GetWheelHitSound(int iHitsAlreadyMade)
		{
			int wheelHitIndex = Mathf.Min(iHitsAlreadyMade, 3) - 1;
			return this.pAssetMap.pSamples_Wheel_Trigger[wheelHitIndex];
		}
		/// <summary>
		/// Same mapping as GetWheelHitSound, over the free-spin trigger sounds.
		/// </summary>
		private PhantomSample GetFreeSpinsHitSound(int iHitsAlreadyMade)
		{
			int freeSpinsHitIndex = Mathf.Min(iHitsAlreadyMade, 3) - 1;
			return this.pAssetMap.pSamples_Bonus_Trigger[freeSpinsHitIndex];
		}
		/// <summary>
		/// Queues the sound on the shared sound sprite, which plays it when its Update reaches the
		/// start time.
		/// </summary>
		private void PlayHitSound(PhantomSample pHitSample, float fDelay)
		{
			float startTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			this.pSprite_Sounds.QueuePlaySound(startTime, pHitSample);
		}
		/// <summary>
		/// Keeps the cheat window responsive while a bonus is running.
		/// </summary>
		public override void HandleBonusInput()
		{
			base.HandleBonusInput();
			this.pCheatWindow.Update();
		}
		/// <summary>
		/// Ticks every sprite, wheel and button each frame, whether or not it is visible; queued
		/// fades, moves and sounds only advance when their owner is updated here.
		/// </summary>
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			this.pSprite_Sounds.Update();
			this.pSprite_Timer.Update();
			this.pSprite_TimerBalloons.Update();
			this.pInfotext_Base.Update();
			this.pWheel_Current.Update();
			this.pSprite_ReelFrame.Update();
			this.pSprite_WhiteOverlay.Update();
			this.pSprite_ReelVideoFrameColor.Update();
			this.pSprite_BonusVideoPay.Update();
			this.pSprite_BonusVideoPayText.Update();
			this.pSprite_C2CBackground.Update();
			this.pSprite_C2CFreeSpinsAwardedText.Update();
			this.pSprite_C2CTouchToStart.Update();
			this.pSprite_TallyBackground.Update();
			this.pSprite_TallyText.Update();
			this.pSprite_RetriggerBackground.Update();
			this.pSprite_RetriggerText.Update();
			this.pSprite_BlackOverlay.Update();
			this.pSprite_CreditWheelBurst.Update();
			this.pSprite_CreditGainFrameBase.Update();
			this.pSprite_CreditGainFrameRound.Update();
			for (int i = 0; i < 8; i++)
			{
				this.pSprites_BlackOverlayForTesting[i].Update();
			}
			for (int i = 0; i < 3; i++)
			{
				this.pSprites_BlackOverlayForTesting2[i].Update();
			}
			this.pAccum_CheersCredits.Update(SlotMachineDenominations.PENNY, this.m_bShowAsCash, this.m_iBetPerLine);
			this.pSprite_CreditGainTextBase.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.pAccum_CheersCredits.GetCurrentValue() * this.m_iBetPerLine, this.m_iBetPerLine >= 100L, true, 1));
			this.pSprite_CreditGainTextBase.Update();
			this.pSprite_CreditGainTextRound.Update();
			this.pSprite_CurrentWheelBackground.Update();
			this.pSprite_BettyFaceWheel.Update();
			this.pSprite_CurrentWheelDropShadow.Update();
			this.pSprite_CurrentMinigameBackground.Update();
			this.pSprite_CurrentWheelArrow.Update();
			this.pButton_TouchToSpin.Update();
			this.pSprite_BaseWheelTallyBackground.Update();
			this.pSprite_NormTallyBackground.Update();
			this.pSprite_CliffTallyBackground.Update();
			this.pSprite_BaseWheelTallyVideoFrame.Update();
			this.pSprite_WheelTallyVideoSprite.Update();
			this.pSprite_BaseWheelTallyText.Update();
			this.pSprite_MiniGameTallyText.Update();
			this.pSprite_MovingBook.Update();
			this.pSprite_WheelGlow.Update();
			this.pSprite_AwardAll.Update();
			this.pSprite_WheelMultiplier.Update();
			this.pSprite_CliffMultiplier.Update();
			this.pSprite_NormMultiplier.Update();
			this.pSprite_BigBook.Update();
			this.pSprite_CliffMultiplierGlow.Update();
			this.UpdateWheelTallyVideo();
			// A skill stop outside the credit-collect bonus (106) hides the landing overlays,
			// which would otherwise animate over reels that snapped to a stop.
			if (this.m_bDoingSkillStop && base.GetCurrentBonusID() != 106)
			{
				this.ResetHitAnimationSprites();
			}
			// The visitor helpers apply UpdateSprite to each element; the flying wheel symbols are
			// in a list, the rest in arrays.
			this.DoVisitorOnPhantomArrayListOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pList_WheelSymbolMovers);
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pSprites_FreeSpinSymbolLandings);
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pSprites_WheelSymbolLandings);
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pSprites_SymbolBackgrounds);
			this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pSprites_CoasterPrizes);
			this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pSprites_BookPrizes);
			this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pSprites_CoasterTurnovers);
			this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.UpdateSprite), this.pSprites_BookSparkles);
			this.pSprite_aeKokoIntro.Update();
			this.pSprite_aeKokoIntroJustKoko.Update();
			this.pSprite_aeKokoOutro.Update();
			this.pSprite_aeKokoTallyIntro.Update();
			this.pSprite_aeKokoTallyIntroJustBalloons.Update();
			this.pSprite_aeKokoTallyOutro.Update();
			this.pSprite_aeGrampyTallyIntro.Update();
			this.pSprite_aeGrampyTallyOutro.Update();
			this.pSprite_aeGrampyBonusIntro.Update();
			this.pSprite_aeGrampyBonusIntroJustGrampy.Update();
			this.pSprite_aeGrampyBonusOutro.Update();
			this.pSprite_GrampyBackground.Update();
			this.pSprite_GrampyTally.Update();
			this.pSprite_aeWheelChaseLights.Update();
			this.pSprite_aeWheelChaseLightsFS.Update();
		}
		/// <summary>
		/// Draws the reel frame and infotext under the symbols.
		/// </summary>
		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			this.pSprite_ReelFrame.Draw();
			this.pInfotext_Base.Draw();
		}
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
		}
		/// <summary>
		/// Landing overlays are skipped during a skill stop; the symbol backdrops and the reel
		/// video still draw.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			if (!this.m_bDoingSkillStop)
			{
				this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pSprites_FreeSpinSymbolLandings);
				this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pSprites_WheelSymbolLandings);
			}
			this.DoVisitorOn2dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pSprites_SymbolBackgrounds);
			// The reel video and its coloured frame draw here, above the symbols but under the
			// payline layers.
			this.RenderReelPayBonusVideo();
		}
		/// <summary>
		/// Draws in back-to-front order: the dim overlay, then the flying wheel symbols and credit
		/// frames, then panels, and last the white flash and full-screen animations.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			this.pSprite_BlackOverlay.Draw();
			this.DoVisitorOnPhantomArrayListOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pList_WheelSymbolMovers);
			this.pSprite_CreditWheelBurst.Draw();
			this.pSprite_CreditGainFrameBase.Draw();
			this.pSprite_CreditGainFrameRound.Draw();
			this.pSprite_CreditGainTextBase.Draw();
			this.pSprite_CreditGainTextRound.Draw();
			this.pSprite_C2CBackground.Draw();
			this.pSprite_C2CFreeSpinsAwardedText.Draw();
			this.pSprite_C2CTouchToStart.Draw();
			this.pSprite_TallyBackground.Draw();
			this.pSprite_TallyText.Draw();
			this.pSprite_RetriggerBackground.Draw();
			this.pSprite_RetriggerText.Draw();
			this.pSprite_WhiteOverlay.Draw();
			this.pSprite_aeKokoIntro.Draw();
			this.pSprite_aeKokoIntroJustKoko.Draw();
			this.pSprite_aeKokoOutro.Draw();
			this.pSprite_aeGrampyBonusOutro.Draw();
			this.pSprite_aeWheelChaseLights.Draw();
			this.pSprite_aeWheelChaseLightsFS.Draw();
			this.pSprite_aeGrampyTallyIntro.Draw();
			this.pSprite_aeGrampyTallyOutro.Draw();
			this.pSprite_aeKokoTallyOutro.Draw();
		}
		/// <summary>
		/// During the wheel bonus (107) the whole wheel scene is drawn, back to front, and the
		/// reels are not drawn; every other bonus draws the normal reel scene.
		/// </summary>
		public override void RenderBonusRound()
		{
			if (base.GetCurrentBonusID() == 107)
			{
				this.pSprite_CurrentWheelDropShadow.Draw();
				this.pSprite_CurrentWheelBackground.Draw();
				this.pWheel_Current.Draw();
				this.pSprite_BettyFaceWheel.Draw();
				this.pSprite_CurrentWheelArrow.Draw();
				this.pButton_TouchToSpin.Draw();
				this.pSprite_WheelGlow.Draw();
				// The minigame background draws after the wheel, so when faded in it hides the
				// wheel behind the pick screens.
				this.pSprite_CurrentMinigameBackground.Draw();
				this.pSprite_aeKokoIntro.Draw();
				for (int i = 0; i < this.pKokoBalloons.Length; i++)
				{
					this.pKokoBalloons[i].Draw();
				}
				this.pSprite_aeKokoIntroJustKoko.Draw();
				this.pSprite_aeKokoOutro.Draw();
				this.pSprite_aeGrampyBonusIntro.Draw();
				this.pSprite_aeGrampyBonusIntroJustGrampy.Draw();
				for (int i = 0; i < this.pButtons_NormCoasters.Length; i++)
				{
					this.pButtons_NormCoasters[i].Draw();
				}
				for (int i = 0; i < 3; i++)
				{
					// Each box is clipped to its coaster's rect so it only darkens that coaster.
					DrawUtils.SetClipRect(this.pAssetMap.pCoords.GetRect("Coaster" + (i + 1).ToString()));
					this.pSprites_BlackOverlayForTesting2[i].Draw();
					DrawUtils.UnSetClipRect();
				}
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pSprites_CoasterTurnovers);
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pSprites_CoasterPrizes);
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pSprites_BookSparkles);
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.DrawSprite), this.pSprites_BookPrizes);
				this.pSprite_AwardAll.Draw();
				this.pSprite_MovingBook.Draw();
				// The dashboard is drawn mid-stack here, so the tally screens drawn after it cover
				// it.
				this.RenderDashboard();
				this.pSprite_BaseWheelTallyBackground.Draw();
				this.pSprite_NormTallyBackground.Draw();
				this.pSprite_CliffTallyBackground.Draw();
				this.pSprite_aeKokoTallyIntro.Draw();
				this.pSprite_aeKokoTallyOutro.Draw();
				this.pSprite_aeGrampyTallyIntro.Draw();
				this.pSprite_aeGrampyTallyOutro.Draw();
				this.pSprite_WheelTallyVideoSprite.Draw();
				this.pSprite_BaseWheelTallyVideoFrame.Draw();
				this.pSprite_BaseWheelTallyText.Draw();
				this.pSprite_MiniGameTallyText.Draw();
				this.pSprite_WheelMultiplier.Draw();
				this.pSprite_CliffMultiplier.Draw();
				this.pSprite_NormMultiplier.Draw();
				this.pSprite_CreditWheelBurst.Draw();
				this.pSprite_CreditGainFrameBase.Draw();
				this.pSprite_CreditGainTextBase.Draw();
				this.pSprite_BigBook.Draw();
				this.pSprite_CliffMultiplierGlow.Draw();
				this.pSprite_aeKokoTallyIntroJustBalloons.Draw();
				this.pSprite_WhiteOverlay.Draw();
				return;
			}
			this.RenderReelStuff();
		}
		/// <summary>
		/// Draws the reel scene layer by layer, bottom to top; the layers are virtual, so
		/// subclasses can add to each.
		/// </summary>
		protected virtual void RenderReelStuff()
		{
			this.RenderReelPlateLayer();
			this.RenderDashboard();
			this.RenderGameLogoAndInfoBanners();
			this.RenderPreSymbolLayer();
			this.RenderSymbolsLayer();
			this.RenderSymbolOverlayLayer();
			this.RenderPaylineLayer();
			this.RenderPaylineOverlayLayer();
			this.RenderCreditAndBetInformation();
			this.RenderDashboardInformationText();
			this.RenderSkittles();
			this.RenderGameOverlay();
			this.RenderCelebrations();
		}
		/// <summary>
		/// Video first, then its coloured frame, then the pay panel and its text on top.
		/// </summary>
		private void RenderReelPayBonusVideo()
		{
			this.DrawReelVideo();
			this.pSprite_ReelVideoFrameColor.Draw();
			this.pSprite_BonusVideoPay.Draw();
			this.pSprite_BonusVideoPayText.Draw();
		}
		/// <summary>
		/// Queues the feature bonuses for this spin in this order: the full video pay (100) when
		/// the clump covers all 5 reels, the video show (99) for 3 or more reels, credit collect
		/// (106), free spins or a retrigger, and in base play the wheel spin (107). A 5-reel clump
		/// queues both 100 and 99.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			int iClumpPayoutSize = this.GetClumpPayoutVideoReelSize();
			if (iClumpPayoutSize == 5)
			{
				this.AddClumpSymbolVideoPayBonusToQueue(theQueue);
			}
			if (iClumpPayoutSize >= 3)
			{
				this.AddClumpSymbolVideoBonusToQueue(theQueue);
			}
			if (this.DidEnoughWheelSymbolsLandToCollect())
			{
				this.AddCheersCreditCollectBonusToQueue(theQueue);
			}
			// Exactly 3 free-spin symbols are required; the counted total comes from
			// HandleReelLandedEvent.
			if (this.iFreeSpinSymbolsLandedThisSpin == 3)
			{
				if (this.m_bDoingFreeSpins)
				{
					this.bHasRetriggered = true;
					this.AddRetriggerBonusToQueue(theQueue);
				}
				else
				{
					// Queues the white-flash transition first, then the free-spin task, which
					// holds the tap-to-start screen.
					this.AddFreeSpinsTransitionInBonusToQueue(theQueue);
					this.AddFreeSpinsBonusToQueue(theQueue);
				}
			}
			// In base play the wheel follows a collect in the same spin; in free spins the credits
			// keep adding up and the wheel waits until the last spin.
			if (this.ShouldNormalSpinsTriggerWheelBonus())
			{
				this.AddCheersWheelSpinBonusToQueue(theQueue);
			}
		}
		/// <summary>
		/// True on the last free spin (none left) when no retrigger happened and credits were
		/// collected at some point during free spins.
		/// </summary>
		private bool ShouldFreeSpinsTriggerWheelBonus()
		{
			return this.m_bDoingFreeSpins && !this.bHasRetriggered && this.m_iNumberOfFreeSpins == 0 && this.i64AccumulatedCheersCredits > 0L;
		}
		private bool ShouldNormalSpinsTriggerWheelBonus()
		{
			return !this.m_bDoingFreeSpins && this.DidEnoughWheelSymbolsLandToCollect();
		}
		/// <summary>
		/// After a free-spin payout, when no spins remain and none were added, queues the wheel
		/// burst and wheel spin if credits were collected, then the transition out. The order puts
		/// the wheel bonus before returning to base play.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			if (this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && !this.bHasRetriggered)
			{
				if (this.ShouldFreeSpinsTriggerWheelBonus())
				{
					this.AddWheelBurstBonusToQueue(theQueue);
					this.AddCheersWheelSpinBonusToQueue(theQueue);
				}
				this.AddFreeSpinsTransitionOutBonusToQueue(theQueue);
			}
		}
		/// <summary>
		/// Runs the start-up step for the bonus that just became current; IDs not listed here,
		/// including free spins 103, only get the base class start-up.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			switch (base.GetCurrentBonusID())
			{
			case 99:
				this.InitClumpSymbolVideoShowBonus();
				break;
			case 100:
				this.InitClumpSymbolVideoPayBonus();
				break;
			case 101:
				this.InitFreeSpinsTransitionInBonus();
				break;
			case 102:
				this.InitClickToContinueBonus();
				break;
			case 104:
				this.InitRetriggerBonus();
				break;
			case 105:
				this.InitFreespinsTransitionOutBonus();
				break;
			case 106:
				this.InitCheersCreditCollectBonus();
				break;
			case 107:
				this.InitWheelSpinBonus();
				break;
			case 108:
				this.InitWheelBurstBonus();
				break;
			}
		}
		/// <summary>
		/// Per-frame step for the current bonus, using the same ID mapping as InitBonus.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			switch (base.GetCurrentBonusID())
			{
			case 99:
				this.UpdateClumpVideoShowBonus();
				break;
			case 100:
				this.UpdateClumpSymbolVideoPayBonus();
				break;
			case 101:
				this.UpdateFreespinsTransitionInBonus();
				break;
			case 102:
				this.UpdateClickToContinueBonus();
				break;
			case 104:
				this.UpdateRetriggerBonus();
				break;
			case 105:
				this.UpdateFreespinsTransitionOutBonus();
				break;
			case 106:
				this.UpdateCheersCreditCollectBonus();
				break;
			case 107:
				this.UpdateWheelSpinBonus();
				break;
			case 108:
				this.UpdateWheelBurstBonus();
				break;
			}
		}
		/// <summary>
		/// In free spins the text names the payout multiplier, which GetMultiplierForPayout fixes
		/// at 2: "Bonus Paid at 2x: " followed by the money string.
		/// </summary>
		public override string GetBonusPaidText(long credits)
		{
			if (this.m_bDoingFreeSpins)
			{
				return "Bonus Paid at " + this.GetMultiplierForPayout() + "x: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, this.m_iBetPerLine >= 100L, true, 1);
			}
			return base.GetBonusPaidText(credits);
		}
		/// <summary>
		/// Plays the burst with its sound, sets the end timer 1312.5 ms out, and starts the burst
		/// fade at the same time as the timer ends. Insta-spin mode queues nothing, so the timer
		/// has nothing pending.
		/// </summary>
		private void InitWheelBurstBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_CreditWheelBurst.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_CreditWheelBurst.QueueStartAnimation(fTime);
				this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_Wheel_Burst);
				fTime += 312.5f;
				this.pSprite_Timer.QueueDummyAction(fTime, 1f);
				fTime += 1000f;
				this.pSprite_CreditWheelBurst.QueueFade(fTime, 1f, 0f, 1000f);
			}
		}
		/// <summary>
		/// Ends the burst bonus once the timer's dummy action is done.
		/// </summary>
		private void UpdateWheelBurstBonus()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				this.CheckPayoutStatus();
			}
		}
		/// <summary>
		/// Counts whole reels, from reel 0, whose visible symbols all match the symbol at reel 0,
		/// row 1 or one supplement symbol, all below image 7. Example: reel 0 starts with 0 then
		/// shows 4, so 4 becomes the supplement; if reels 0 to 2 hold only 0 and 4 and reel 3 shows
		/// an 8, the result is 3.
		/// </summary>
		private int GetClumpPayoutVideoReelSize()
		{
			int iClumpSizeCount = 0;
			HydraReelSet pMainReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			int iFirstLandedSymbol = pMainReelSet.GetSymbolImageIndex(0, 1);
			if (!this.CanSymbolTriggerVideoPay(iFirstLandedSymbol))
			{
				return 0;
			}
			// A first symbol of 0 leaves the supplement open for the first different symbol; any
			// other first symbol gets 0 as its only supplement.
			int iSupplementSymbol = (iFirstLandedSymbol == 0) ? -1 : 0;
			for (int i = 0; i < pMainReelSet.GetNumberOfReels(); i++)
			{
				for (int j = 1; j <= pMainReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					// The first symbol is skipped since it sets the match.
					if (i != 0 || j != 1)
					{
						int iTestSymbol = pMainReelSet.GetSymbolImageIndex(i, j);
						if (!this.CanSymbolTriggerVideoPay(iTestSymbol))
						{
							// Returns the count of complete reels so far; the reel being scanned
							// does not count.
							return iClumpSizeCount;
						}
						if (iSupplementSymbol == -1 && iTestSymbol != iFirstLandedSymbol)
						{
							iSupplementSymbol = iTestSymbol;
						}
						else if (!this.IsSymbolEquivalent(iFirstLandedSymbol, iSupplementSymbol, iTestSymbol))
						{
							return iClumpSizeCount;
						}
					}
				}
				iClumpSizeCount++;
			}
			return iClumpSizeCount;
		}
		/// <summary>
		/// Only image indices 0 to 6 can form a video clump.
		/// </summary>
		private bool CanSymbolTriggerVideoPay(int iSymbolImageIndex)
		{
			return iSymbolImageIndex < 7;
		}
		/// <summary>
		/// A symbol matches if it equals either the first landed symbol or the supplement.
		/// </summary>
		private bool IsSymbolEquivalent(int iSymbolIndexToTestAgainst, int iSupplementSymbol, int iCurrentSymbol)
		{
			return iCurrentSymbol == iSymbolIndexToTestAgainst || iCurrentSymbol == iSupplementSymbol;
		}
		/// <summary>
		/// Full-screen pay bonus (100): no payline display and no payout task queue;
		/// DoBonusPayoutWork in bonus 99 pays the value it works out.
		/// </summary>
		private void AddClumpSymbolVideoPayBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 100;
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			this.AddBonusToQueue(bonusInfo, theQueue);
		}
		/// <summary>
		/// Video show bonus (99): uses the payout queue and shows the clump as a payline, built by
		/// AddTriggeringSymbolsToVideoBonusLine.
		/// </summary>
		private void AddClumpSymbolVideoBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 99;
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = true;
			this.AddTriggeringSymbolsToVideoBonusLine(bonusInfo);
			this.AddBonusToQueue(bonusInfo, theQueue);
		}
		private void AddFreeSpinsTransitionInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 101;
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			// Insta-spin mode shortens the trigger display to 5 ms so the flow keeps the same
			// shape but does not pause.
			bonusInfo.fTimeToShowTriggered = (OriginalIPSlotGame.bInstaSpinsEnabled ? 5f : 500f);
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			this.AddBonusToQueue(bonusInfo, theQueue);
		}
		/// <summary>
		/// Builds the free-spin task (103) with the tap-to-start bonus (102) nested in its task
		/// queue, and marks the triggering free-spin symbols as a scatter line.
		/// </summary>
		private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation clickContinueBonusInfo = new BonusInformation();
			clickContinueBonusInfo.eTaskType = BonusRoundTasks.BONUS;
			clickContinueBonusInfo.iUniqueID = 102;
			clickContinueBonusInfo.bHideHUDItems = false;
			clickContinueBonusInfo.bNeedsToShowPaylineInfo = false;
			clickContinueBonusInfo.fTimeToShowTriggered = 0f;
			clickContinueBonusInfo.fTimeToTransitionOutOf = 0f;
			clickContinueBonusInfo.m_bUsePayoutTaskQueue = false;
			BonusInformation freeSpinsBonusInfo = new BonusInformation();
			freeSpinsBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			freeSpinsBonusInfo.iUniqueID = 103;
			freeSpinsBonusInfo.bHideHUDItems = false;
			freeSpinsBonusInfo.bNeedsToShowPaylineInfo = true;
			freeSpinsBonusInfo.fTimeToShowTriggered = 0f;
			freeSpinsBonusInfo.fTimeToTransitionOutOf = 0f;
			freeSpinsBonusInfo.m_bUsePayoutTaskQueue = true;
			// GetNumberOfFreeSpinsWon returns 15 whatever count it is given.
			freeSpinsBonusInfo.iFreeSpinCount = this.GetNumberOfFreeSpinsWon(this.iFreeSpinSymbolsLandedThisSpin);
			freeSpinsBonusInfo.GetTaskQueue().Add(clickContinueBonusInfo);
			freeSpinsBonusInfo.line.payboxColor = this.GetBonusPayboxColor();
			freeSpinsBonusInfo.line.winningLineType = WinningLineTypes.SCATTER;
			this.SetWinningLinesForBonus(freeSpinsBonusInfo, this.GetAppropriateReelSet(), 12);
			this.AddBonusToQueue(freeSpinsBonusInfo, theQueue);
		}
		/// <summary>
		/// Retrigger bonus (104): marks the free-spin symbols on the current set and shows briefly;
		/// InitRetriggerBonus then adds the extra spins.
		/// </summary>
		private void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation retriggerInfo = new BonusInformation();
			retriggerInfo.eTaskType = BonusRoundTasks.BONUS;
			retriggerInfo.iUniqueID = 104;
			retriggerInfo.bHideHUDItems = false;
			retriggerInfo.bNeedsToShowPaylineInfo = false;
			retriggerInfo.fTimeToShowTriggered = (OriginalIPSlotGame.bInstaSpinsEnabled ? 5f : 500f);
			retriggerInfo.fTimeToTransitionOutOf = 0f;
			retriggerInfo.m_bUsePayoutTaskQueue = false;
			retriggerInfo.line.payboxColor = this.GetBonusPayboxColor();
			this.SetWinningLinesForBonus(retriggerInfo, this.GetAppropriateReelSet(), 12);
			this.AddBonusToQueue(retriggerInfo, theQueue);
		}
		/// <summary>
		/// Transition-out bonus (105) with no trigger delay and no line.
		/// </summary>
		private void AddFreeSpinsTransitionOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 105;
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			this.AddBonusToQueue(bonusInfo, theQueue);
		}
		/// <summary>
		/// Credit collect bonus (106); its steps are kept in iBonusSubstate 0 to 2.
		/// </summary>
		private void AddCheersCreditCollectBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 106;
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			this.AddBonusToQueue(bonusInfo, theQueue);
		}
		/// <summary>
		/// Burst bonus (108), queued only before the end-of-free-spins wheel.
		/// </summary>
		private void AddWheelBurstBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 108;
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			this.AddBonusToQueue(bonusInfo, theQueue);
		}
		/// <summary>
		/// Wheel spin bonus (107) shown as a scatter line. In base play the line marks the wheel
		/// symbols (image 11) in a fixed colour; in free spins it searches for index 9000, which no
		/// symbol built in InitSymbolLists has, so no symbols are marked.
		/// </summary>
		private void AddCheersWheelSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 107;
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.line.winningLineType = WinningLineTypes.SCATTER;
			int iSymbolToSearchFor = this.m_bDoingFreeSpins ? 9000 : 11;
			if (!this.m_bDoingFreeSpins)
			{
				bonusInfo.line.payboxColor = new PhantomColor(0.98f, 0f, 0.482f, 1f);
			}
			this.SetWinningLinesForBonus(bonusInfo, this.GetAppropriateReelSet(), iSymbolToSearchFor);
			this.AddBonusToQueue(bonusInfo, theQueue);
		}
		/// <summary>
		/// Marks every visible position on the first iClumpSize reels, wilds included, as symbols
		/// of interest, and sets a paybox colour from the paying symbol with alpha 0 so the boxes
		/// stay invisible.
		/// </summary>
		private void AddTriggeringSymbolsToVideoBonusLine(BonusInformation bonusInfo)
		{
			int iClumpSize = this.GetClumpPayoutVideoReelSize();
			HydraReelSet pMainReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			PhantomArrayList<HydraSymbol> lSymbols = new PhantomArrayList<HydraSymbol>();
			for (int i = 0; i < iClumpSize; i++)
			{
				for (int j = 1; j <= pMainReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					lSymbols.PushBack(pMainReelSet.GetHydraSymbolImage(i, j));
					bonusInfo.line.AddSymbolOfInterest(i, j);
				}
			}
			PhantomColor payboxColor = this.GetColorForCharacterSymbolIndex(this.GetImageIndexOfSymbolForVideoPay());
			payboxColor.a = 0f;
			bonusInfo.line.payboxColor = payboxColor;
			bonusInfo.line.winningSymbolCount = lSymbols.Size();
			bonusInfo.line.SetSymbolsInPayline(lSymbols);
		}
		private void InitClumpSymbolVideoPayBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.i64ReelPayBonusValue = this.GetFullScreenBonusPayAmountFromSymbolIndex(this.GetImageIndexOfSymbolForVideoPay()) * this.GetMultiplierForPayout();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_BonusVideoPayText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.i64ReelPayBonusValue, this.m_iBetPerLine >= 100L, true, 1));
				this.pSprite_BonusVideoPay.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_BonusVideoPayText.QueueFade(fTime, 0f, 1f, 0f);
			}
		}
		private void UpdateClumpSymbolVideoPayBonus()
		{
			this.CheckPayoutStatus();
		}
		/// <summary>
		/// Sizes, colours and starts the reel video for the clump, then starts its matching sound
		/// at the same time.
		/// </summary>
		private void InitClumpSymbolVideoShowBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iImageIndex = this.GetImageIndexOfSymbolForVideoPay();
			int iClumpSize = this.GetClumpPayoutVideoReelSize();
			this.InitReelVideoFrame(iClumpSize, iImageIndex);
			int iVideoIndex = this.InitReelVideo(iClumpSize, iImageIndex);
			this.BeginReelVideo(fTime);
			this.StartReelVideoSound(fTime, iVideoIndex);
		}
		/// <summary>
		/// Once the video ends or is skipped with a tap, books the pay and clears the video.
		/// </summary>
		private void UpdateClumpVideoShowBonus()
		{
			if (this.IsReelVideoDonePlaying())
			{
				this.DoBonusPayoutWork();
				this.EndReelVideo();
			}
		}
		/// <summary>
		/// Plays laughter, fades the white overlay in over 1000 ms from 500 ms, and ends at 2000 ms
		/// with a dummy action. The update polls that overlay, so in insta-spin mode, with nothing
		/// queued, it moves on at once.
		/// </summary>
		private void InitFreeSpinsTransitionInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_Crowd_Laughter);
				fTime += 500f;
				this.pSprite_WhiteOverlay.QueueFade(fTime, 0f, 1f, 1000f);
				fTime += 1500f;
				this.pSprite_WhiteOverlay.QueueDummyAction(fTime, 1f);
			}
			SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
			Debug.Log("Achievement Broadcast: #22 Trigger Free Spin Bonus 25 Times. Special Event, ID = 1, Incr = 1");
		}
		/// <summary>
		/// Behind the full white screen it clears the landing overlays, then starts the 500 ms fade
		/// back. Bonus 102 waits for this fade before it accepts a tap.
		/// </summary>
		private void UpdateFreespinsTransitionInBonus()
		{
			if (this.pSprite_WhiteOverlay.ActionsComplete())
			{
				this.ResetHitAnimationSprites();
				float fTime = PhantomUtil.PhantomGetTimeMS();
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_WhiteOverlay.QueueFade(fTime, 1f, 0f, 500f);
				}
				this.CheckPayoutStatus();
			}
		}
		/// <summary>
		/// Shows the awarded-spins panel with the theme intro looping and a quip 1000 ms later, and
		/// turns the base infotext off until UpdateFreespinsTransitionOutBonus turns it back on.
		/// </summary>
		private void InitClickToContinueBonus()
		{
			float fBaseTime = PhantomUtil.PhantomGetTimeMS();
			// Refreshes the reel plate before the panel appears, so the free-spin plate is in
			// place behind it.
			this.UpdateReelPlateLayer();
			PhantomSample tInQuip = this.GetCliffTransInQuip();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_Sounds.QueuePlaySound(fBaseTime, this.pAssetMap.pSample_Cheers_NEW_Theme_Intro, true);
				this.pSprite_C2CBackground.QueueFade(fBaseTime, 0f, 1f, 0f);
				this.pSprite_C2CFreeSpinsAwardedText.SetText(this.GetNumberOfFreeSpinsWon(this.iFreeSpinSymbolsLandedThisSpin).ToString());
				this.pSprite_C2CFreeSpinsAwardedText.QueueFade(fBaseTime, 0f, 1f, 0f);
				this.pSprite_C2CTouchToStart.QueueFade(fBaseTime, 0f, 1f, 0f);
				this.pSprite_C2CTouchToStart.QueueStartAnimation(fBaseTime);
				fBaseTime += 1000f;
				this.pSprite_Sounds.QueuePlaySound(fBaseTime, tInQuip, false);
			}
			this.pInfotext_Base.SetEnabled(false);
		}
		/// <summary>
		/// Needs the white fade from bonus 101 to be done and a mouse-up (or insta-spin mode); then
		/// it hides the panel, stops the intro loop and starts the free-spin music.
		/// </summary>
		private void UpdateClickToContinueBonus()
		{
			if (this.pSprite_WhiteOverlay.ActionsComplete() && (PhantomUtil.IsMouseButtonUp() || OriginalIPSlotGame.bInstaSpinsEnabled))
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_C2CBackground.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_C2CFreeSpinsAwardedText.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_C2CTouchToStart.ClearActionsQueue();
					this.pSprite_C2CTouchToStart.QueueFade(fTime, 1f, 0f, 0f);
					int iCurrPosMS = this.pAssetMap.pSample_Cheers_NEW_Theme_Intro.GetCurrentPosMS();
					float fSampleLength = this.pAssetMap.pSample_Cheers_NEW_Theme_Intro.GetSampleLength();
					this.pSprite_Sounds.QueueStopSound(fTime, this.pAssetMap.pSample_Cheers_NEW_Theme_Intro);
				}
				this.pSlotCelebrationManager.StartFreeSpinMusic();
				this.CheckPayoutStatus();
			}
		}
		/// <summary>
		/// Shows the retrigger panel for 2000 ms, ends 250 ms after it hides, and adds
		/// GetNumberOfFreeSpinsWon (15) to the remaining spins at once.
		/// </summary>
		private void InitRetriggerBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_RetriggerBackground.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_RetriggerText.SetText(this.GetNumberOfFreeSpinsWon(this.iFreeSpinSymbolsLandedThisSpin).ToString());
				this.pSprite_RetriggerText.QueueFade(fTime, 0f, 1f, 0f);
				fTime += 2000f;
				this.pSprite_RetriggerBackground.QueueFade(fTime, 1f, 0f, 0f);
				this.pSprite_RetriggerText.QueueFade(fTime, 1f, 0f, 0f);
				fTime += 250f;
				this.pSprite_Timer.QueueDummyAction(fTime, 1f);
			}
			this.ResetHitAnimationSprites();
			this.AdjustNumberOfFreeSpins(this.GetNumberOfFreeSpinsWon(this.iFreeSpinSymbolsLandedThisSpin), true);
		}
		private void UpdateRetriggerBonus()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				this.CheckPayoutStatus();
			}
		}
		/// <summary>
		/// Stops free-spin music, plays the end sting and shows the total won (free-spin win plus
		/// offset) for 5000 ms, then fades the screen white over 750 ms; the update waits for the
		/// white overlay's final dummy action at 6250 ms.
		/// </summary>
		private void InitFreespinsTransitionOutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.pSlotCelebrationManager.StopFreeSpinMusic(0f);
			this.pSprite_Sounds.QueueStopSound(fTime, this.pAssetMap.pSample_Cheers_NEW_Theme_Intro);
			this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_Cheers_NEW_Theme_End);
			this.pListReelSets.At(1).EndPaylineCycle();
			// The free-spin offset comes from SetFreeSpinWinOffset in CalibrateFreeSpins and is
			// added for display only.
			string strMoney = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset, this.m_iBetPerLine >= 100L, false, 1);
			this.pSprite_TallyText.SetText(strMoney);
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_TallyBackground.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_TallyText.QueueFade(fTime, 0f, 1f, 0f);
				fTime += 5000f;
				this.pSprite_WhiteOverlay.QueueFade(fTime, 0f, 1f, 750f);
				fTime += 1250f;
				this.pSprite_WhiteOverlay.QueueDummyAction(fTime, 1f);
			}
		}
		/// <summary>
		/// Behind full white it clears overlays, turns the infotext back on, resets the win meter,
		/// plays the return quip and fades everything out over 500 ms.
		/// </summary>
		private void UpdateFreespinsTransitionOutBonus()
		{
			if (this.pSprite_WhiteOverlay.ActionsComplete())
			{
				this.ResetHitAnimationSprites();
				float fTime = PhantomUtil.PhantomGetTimeMS();
				this.pInfotext_Base.SetEnabled(true);
				this.pSlotCelebrationManager.ResetWinAmount();
				PhantomSample tOutQuip = this.GetCliffTransOutQuip();
				this.pSprite_Sounds.QueuePlaySound(fTime, tOutQuip, false);
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_TallyBackground.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_TallyText.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_WhiteOverlay.QueueFade(fTime, 1f, 0f, 500f);
					this.pSprite_aeGrampyBonusIntro.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeGrampyBonusIntroJustGrampy.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.CheckPayoutStatus();
			}
		}
		/// <summary>
		/// Dims the reels, shows backdrops behind each wheel symbol and resets the credit frames
		/// (only the Round one after an earlier collect), then launches a flying copy of each wheel
		/// symbol toward the reel centre. Substate 0 waits for all of them to arrive.
		/// </summary>
		private void InitCheersCreditCollectBonus()
		{
			float fBaseTime = PhantomUtil.PhantomGetTimeMS();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_BlackOverlay.QueueFade(fBaseTime, 0f, this.fBlackOverlayAlpha, 0f);
			}
			this.FadeInBlankSymbols(11);
			if (this.bAccumultatedCreditsPreviously)
			{
				this.ResetRoundCreditFrame();
			}
			else
			{
				this.ResetRoundAndBaseCreditFrames();
			}
			this.pSprite_Sounds.QueuePlaySound(fBaseTime, this.pAssetMap.pSample_Wheel_Triggered, false);
			this.CreateMovingWheelSymbolSprites();
			this.DoVisitorOnPhantomArrayListOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.MoveSpriteToCenterOfReelsAndWait), this.pList_WheelSymbolMovers);
			this.iBonusSubstate = 0;
		}
		/// <summary>
		/// Three steps: 0 waits for the flying symbols, 1 waits for the burst, 2 waits for the
		/// credit frame to finish flying to its free-spin spot.
		/// </summary>
		private void UpdateCheersCreditCollectBonus()
		{
			switch (this.iBonusSubstate)
			{
			case 0:
				this.UpdateWaitForWheelSymbolMoveState();
				return;
			case 1:
				this.UpdateWaitForWheelBurstState();
				return;
			case 2:
				this.UpdateCreditsFlyAwayState();
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Sets up the base wheel and its reset state, flies the credit frame from the reels to the
		/// wheel screen after 1000 ms while scaling it, switches to the bonus dashboard and arms
		/// the spin button. Insta-spin mode spins at once.
		/// </summary>
		private void InitWheelSpinBonus()
		{
			if (this.m_bDoingFreeSpins)
			{
				this.pListReelSets.At(1).EndPaylineCycle();
			}
			this.pSprite_BaseWheelTallyText.SetText(string.Empty);
			this.pSprite_MiniGameTallyText.SetText(string.Empty);
			string strCredits = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.i64AccumulatedCheersCredits * this.m_iBetPerLine, this.m_iBetPerLine >= 100L, true, 1);
			this.pSprite_CreditGainTextBase.SetText(strCredits);
			this.SetCurrentWheelGraphics(true);
			this.iWheelMultiplier = 0;
			this.iChosenPrizeIndex = -1;
			this.bDidPickAllBookPrizes = false;
			float fTime;
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				// Three times the wheel-symbol speed; the returned move duration is also used as
				// the scaling duration, so the frame shrinks while it travels.
				fTime = this.MoveCheersCreditsAtVelocity(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_WheelBonus"), this.pPoint_HackySmackyCreditFrameFontRectWheel, this.fBaseWheelSymbolVelocity * 3f, 1000f);
			}
			else
			{
				fTime = 5f;
				this.MoveCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_WheelBonus"), this.pPoint_HackySmackyCreditFrameFontRectWheel, 5f);
			}
			this.ScaleCheersCreditsOverTime(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, 1f, 0.85f, 1000f, fTime);
			float fDelay = PhantomUtil.PhantomGetTimeMS();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_CurrentWheelBackground.QueueFade(fDelay, 0f, 1f, 0f);
				this.pSprite_BettyFaceWheel.QueueFade(fDelay, 0f, 1f, 0f);
				this.pSprite_CurrentWheelDropShadow.QueueFade(fDelay, 0f, 1f, 0f);
				this.pSprite_CurrentWheelArrow.QueueFade(fDelay, 0f, 1f, 0f);
				this.pSprite_CreditGainFrameBase.QueueFade(fDelay, 0f, 1f, 0f);
			}
			this.pDashboard.SetUseBonusDashboard(true);
			// -1 waits for input; DoSpinWheel moves to 0 once the wheel is spinning.
			this.iBonusSubstate = -1;
			this.pButton_TouchToSpin.SetEnabled(true);
			this.PlayRandomCliffWheelBonusOpening(2500f);
			this.SetBonusMetersToBasePositions();
			if (OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.DoSpinWheel(-1);
			}
			if (!this.m_bDoingFreeSpins)
			{
				// Base play starts the wheel tune here; the free-spin music carries on otherwise.
				this.pSprite_Sounds.QueueFadeInSound(fDelay, 1000f, this.pAssetMap.pSample_Wheel_Bonus_Tune, true, 100);
			}
			this.ShrinkTheDamnWinFont();
			SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
			Debug.Log("Achievement Broadcast: #23 Trigger Lucky Round Wheel Bonus 25 Times. Special Event, ID = 1, Incr = 1");
		}
		/// <summary>
		/// Points both win fonts at the wheel bonus rect; SetWinFontRectToBaseWidth undoes this at
		/// the end of the bonus.
		/// </summary>
		private void ShrinkTheDamnWinFont()
		{
			this.pSlotCelebrationManager.InitWinFonts(this.pAssetMap.pFont_BaseWinMeter, this.pAssetMap.pFont_FSWinMeter, this.pRect_HackySmackyWheelBonusWinMeterFontRect, this.pRect_HackySmackyWheelBonusWinMeterFontRect);
		}
		/// <summary>
		/// Plays one of four quips fDelay ms from now, never the same index twice in a row; index 3
		/// and any other value share the default sample.
		/// </summary>
		private void PlayRandomCliffWheelBonusOpening(float fDelay)
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			fStartTime += fDelay;
			int i = this.rCliffIntroWheel.GetNextIndex();
			PhantomSample msound;
			switch (i)
			{
			case 0:
				msound = this.pAssetMap.pSample_TheAncientMayans;
				break;
			case 1:
				msound = this.pAssetMap.pSample_JustGiveThatBabyAQuickSpin;
				break;
			case 2:
				msound = this.pAssetMap.pSample_HelloThereGorgeous;
				break;
			default:
				msound = this.pAssetMap.pSample_LastTimeIGaveSomethingThisRound;
				break;
			}
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_Sounds.QueuePlaySound(fStartTime, msound);
			}
		}
		/// <summary>
		/// Wheel bonus state machine: 0 spinning, 1 reading the result, 5 and 6 wheel tally video,
		/// 7 end, 8 and 9 change to the 2x wheel, 10 to 15 coaster pick, 16 to 22 book pick. Each
		/// handler moves on when its timer or animation completes.
		/// </summary>
		private void UpdateWheelSpinBonus()
		{
			switch (this.iBonusSubstate)
			{
			case 0:
				this.UpdateSpinningWheelState();
				return;
			case 1:
				this.UpdateShowWheelResultsState();
				return;
			case 5:
			case 6:
				this.UpdateWheelBonusVideoState();
				return;
			case 7:
				this.EndWheelSpinBonus();
				return;
			case 8:
				this.UpdateBeginChangeWheelState();
				return;
			case 9:
				this.UpdateEndChangeWheelState();
				return;
			case 10:
				this.UpdateNormMinigameAppearState();
				return;
			case 11:
				this.UpdateNormMinigameWaitState();
				return;
			case 12:
				this.UpdateNormMinigamePickState();
				return;
			case 13:
				this.UpdateNormMinigameRevealState();
				return;
			case 14:
			case 15:
				this.UpdateNormWheelBonusVideoState();
				return;
			case 16:
				this.UpdateCliffMinigameAppearState();
				return;
			case 17:
				this.UpdateCliffMinigameWaitState();
				return;
			case 18:
				this.UpdateCliffMinigamePickState();
				return;
			case 19:
				this.UpdateCliffMinigameRevealState();
				return;
			case 20:
				this.UpdateCliffMinigameMoveBookState();
				return;
			case 21:
			case 22:
				this.UpdateCliffWheelBonusVideoState();
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// After the wheel pause, deals the book prizes, plays the intro, pops the balloons in and
		/// moves the credit frame to this screen, then waits in substate 17.
		/// </summary>
		private void UpdateCliffMinigameAppearState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				this.InitCliffPrizes();
				this.ResetBookPrizePositions();
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_aeKokoIntro.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_aeKokoIntro.QueueStartAnimation(fTime);
					this.pSprite_aeKokoIntroJustKoko.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_aeKokoIntroJustKoko.QueueStartAnimation(fTime);
					// Without the in-game dashboard, the win fonts and bonus meters get zero-size
					// rects, which keeps them out of this screen.
					if (!HydraReelSlotGame.CONFIG_UsingInGameDashboard)
					{
						PhantomRect rect = new PhantomRect(0f, 0f, 0f, 0f);
						this.pSlotCelebrationManager.InitWinFonts(this.pAssetMap.pFont_BaseWinMeter, this.pAssetMap.pFont_FSWinMeter, rect, rect);
						this.pDashboard.ActivateMeter(2, 3, this.pAssetMap.pFont_BonusMeter, rect);
						this.pDashboard.ActivateMeter(2, 2, this.pAssetMap.pFont_BonusMeter, rect);
					}
				}
				this.CreateKokoBalloons();
				this.MoveCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_Cliff"), this.pPoint_HackySmackyCreditFrameFontRectCliff, 0f);
				this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, 1f, 0.85f, 0f);
				this.iBonusSubstate = 17;
				return;
			}
		}
		/// <summary>
		/// Gives each balloon a random book button texture from 5 choices, shuffles the reveal
		/// order and shows the balloons 100 ms apart starting 1300 ms from now.
		/// pSprite_TimerBalloons ends when the last one is out, which gates the picks in
		/// UpdateCliffMinigameWaitState.
		/// </summary>
		private void CreateKokoBalloons()
		{
			RandomWithoutRepeat rwr = new RandomWithoutRepeat(0, 5);
			PhantomArrayList<BettyBoopKokoBallooon> lBalloons = new PhantomArrayList<BettyBoopKokoBallooon>();
			float fDelayBetweenBalloons = 100f;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			fTime += 1300f;
			int ij;
			for (ij = 0; ij < this.pKokoBalloons.Length; ij++)
			{
				int randomIndexForBalloon = rwr.GetNextIndex();
				this.pKokoBalloons[ij].CreateBalloon(new PhantomTexture[]
				{
					this.pAssetMap.pTexture_BookButton[randomIndexForBalloon],
					this.pAssetMap.pTexture_BookButtonMO[randomIndexForBalloon],
					this.pAssetMap.pTexture_BookButton[randomIndexForBalloon],
					this.pAssetMap.pTexture_BookButton[randomIndexForBalloon]
				});
				lBalloons.Add(this.pKokoBalloons[ij]);
			}
			// Runs the shuffle 47 times; only the final order matters.
			for (ij = 28; ij < 75; ij++)
			{
				lBalloons.Shuffle();
			}
			for (ij = 0; ij < lBalloons.Size(); ij++)
			{
				lBalloons.At(ij).MakeBalloonAppear(fTime, fDelayBetweenBalloons);
				fTime += 100f;
			}
			this.pSprite_TimerBalloons.QueueDummyAction(fTime, fDelayBetweenBalloons);
		}
		/// <summary>
		/// Puts each book prize back at its balloon's click-rect centre before a new round.
		/// </summary>
		private void ResetBookPrizePositions()
		{
			for (int i = 0; i < this.pSprites_BookPrizes.Length; i++)
			{
				this.pSprites_BookPrizes[i].SetMidPosition(this.pRects_BalloonMORects[i].Center());
			}
		}
		/// <summary>
		/// Deals one multiplier per book from a shuffled list of eight, with -1 as the award-all
		/// book. On the base wheel the values sum to 50 (2, 3, 5, 5, 10, 10, 15), and on the 2x
		/// wheel to 100 (5, 5, 10, 10, 20, 20, 30), the award-all totals.
		/// </summary>
		private void InitCliffPrizes()
		{
			PhantomArrayList<int> lPrizeValues = new PhantomArrayList<int>();
			if (this.IsWheel2x())
			{
				lPrizeValues.PushBack(5);
				lPrizeValues.PushBack(5);
				lPrizeValues.PushBack(10);
				lPrizeValues.PushBack(10);
				lPrizeValues.PushBack(20);
				lPrizeValues.PushBack(20);
				lPrizeValues.PushBack(30);
				lPrizeValues.PushBack(-1);
			}
			else
			{
				lPrizeValues.PushBack(2);
				lPrizeValues.PushBack(3);
				lPrizeValues.PushBack(5);
				lPrizeValues.PushBack(5);
				lPrizeValues.PushBack(10);
				lPrizeValues.PushBack(10);
				lPrizeValues.PushBack(15);
				lPrizeValues.PushBack(-1);
			}
			for (int i = 0; i < 25; i++)
			{
				lPrizeValues.Shuffle();
			}
			for (int i = 0; i < this.iBookPrizes.Length; i++)
			{
				this.iBookPrizes[i] = lPrizeValues.PopFront();
				this.SetBookPrizeGraphic(i, this.iBookPrizes[i]);
			}
		}
		/// <summary>
		/// Keeps the prizes hidden and the balloons ticking; once every balloon is out it enables
		/// them and takes the first click (or a random balloon in insta-spin mode), sets the
		/// multiplier and payout, opens that book and moves to substate 18.
		/// </summary>
		private void UpdateCliffMinigameWaitState()
		{
			for (int i = 0; i < this.pKokoBalloons.Length; i++)
			{
				this.pSprites_BookPrizes[i].SetFadeLevel(0f);
				this.pKokoBalloons[i].Update();
				if (this.pSprite_TimerBalloons.ActionsComplete())
				{
					this.pKokoBalloons[i].SetEnabled(true);
					if (this.pKokoBalloons[i].WasClicked() || OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						if (OriginalIPSlotGame.bInstaSpinsEnabled)
						{
							i = UnityEngine.Random.Range(0, this.pKokoBalloons.Length);
						}
						this.iWheelMultiplier = this.iBookPrizes[i];
						// The award-all book swaps in the sum of every other prize (50 or 100) and
						// builds the matching big book.
						if (this.iWheelMultiplier == -1)
						{
							this.iWheelMultiplier = this.TallyAllBookPrizes();
							this.bDidPickAllBookPrizes = true;
							this.CreateBigBook(this.iWheelMultiplier);
						}
						this.SetCliffMultiplierGraphic(this.iWheelMultiplier);
						this.iChosenPrizeIndex = i;
						// Payout is multiplier × collected credits × bet per line;
						// GetTotalCheersCreditsWon shows a worked example.
						long i64CheersCredits = this.GetTotalCheersCreditsWon(this.iWheelMultiplier);
						this.SetWheelSpinBonusValue(i64CheersCredits);
						string strCredits = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64CheersCredits, this.m_iBetPerLine >= 100L, true, 1);
						this.pSprite_MiniGameTallyText.SetFont(this.pAssetMap.pFont_KokoTally);
						this.pSprite_MiniGameTallyText.SetText(strCredits);
						this.pKokoBalloons[i].SetEnabled(false);
						this.pKokoBalloons[i].SetVisible(false);
						this.OpenBook(i);
						float fTime = PhantomUtil.PhantomGetTimeMS();
						if (!OriginalIPSlotGame.bInstaSpinsEnabled)
						{
							this.pSprite_Timer.QueueDummyAction(fTime, 1f);
							if (this.bDidPickAllBookPrizes)
							{
								for (int j = 0; j < this.pSprites_BookPrizes.Length; j++)
								{
									this.pSprites_BookPrizes[j].QueueFade(fTime, 0f, 1f, 0f);
								}
							}
							else
							{
								this.pSprites_BookPrizes[i].QueueFade(fTime, 0f, 1f, 0f);
							}
						}
						fTime = PhantomUtil.PhantomGetTimeMS() + 937.5f;
						this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_PICK_SOUND_1);
						this.iBonusSubstate = 18;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Sums every prize except the -1 marker: for the base list 2 + 3 + 5 + 5 + 10 + 10 + 15 =
		/// 50.
		/// </summary>
		private int TallyAllBookPrizes()
		{
			int iTotal = 0;
			for (int i = 0; i < this.iBookPrizes.Length; i++)
			{
				if (this.iBookPrizes[i] != -1)
				{
					iTotal += this.iBookPrizes[i];
				}
			}
			return iTotal;
		}
		/// <summary>
		/// After the pick pause, starts a further 1000 ms reveal wait and moves to substate 19.
		/// </summary>
		private void UpdateCliffMinigamePickState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				this.iBonusSubstate = 19;
				float fTime = PhantomUtil.PhantomGetTimeMS() + 1000f;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_Timer.QueueDummyAction(fTime, 1f);
				}
			}
		}
		/// <summary>
		/// Shows every book prize, hides the balloons and sparkles and waits 2500 ms. In free spins
		/// it goes straight to the end (7), fading the prizes at that point; otherwise it goes on
		/// to the tally (20).
		/// </summary>
		private void UpdateCliffMinigameRevealState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				this.iBonusSubstate = (this.m_bDoingFreeSpins ? 7 : 20);
				this.DisableBookButtons();
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeInSpriteNow), this.pSprites_BookPrizes);
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_BookSparkles);
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					fTime += 2500f;
					this.pSprite_Timer.QueueDummyAction(fTime, 1f);
					if (this.iBonusSubstate == 7)
					{
						for (int i = 0; i < this.pSprites_BookPrizes.Length; i++)
						{
							this.pSprites_BookPrizes[i].QueueFade(fTime, 1f, 0f, 0f);
						}
					}
				}
			}
		}
		/// <summary>
		/// Chooses the fifty texture for a multiplier of 50 and the hundred texture for any other
		/// value, which TallyAllBookPrizes limits to 100. The sprite starts hidden at the tally
		/// anchor.
		/// </summary>
		private void CreateBigBook(int iMultiplier)
		{
			PhantomTexture pText = (iMultiplier == 50) ? this.pAssetMap.pTexture_BookFifty : this.pAssetMap.pTexture_BookOneHundred;
			this.pSprite_BigBook = new PhantomSprite();
			this.pSprite_BigBook.CreateFromPhantomTexture(pText);
			this.pSprite_BigBook.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("BookTally"));
			this.pSprite_BigBook.SetFadeLevel(0f);
		}
		/// <summary>
		/// Only after award-all: the big book scales in over 250 ms, waits 500 ms, then shrinks to
		/// 0.15 while moving to the multiplier spot. The multiplier glow starts 400 ms into that
		/// move, and the book fades out as the move ends.
		/// </summary>
		private void MoveBigBook(float fDelay)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			float fMoveDuration = 500f;
			if (this.bDidPickAllBookPrizes && !OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_BigBook.QueueScale(fTime, 0f, 1f, 250f);
				this.pSprite_BigBook.QueueFade(fTime, 0f, 1f, 0f);
				fTime += 250f;
				fTime += 500f;
				this.pSprite_BigBook.QueueMove(fTime, this.pSprite_BigBook.GetMidPosition(), this.pAssetMap.pCoords.GetMidPoint("WheelMultiplier_CliffTally"), fMoveDuration);
				this.pSprite_BigBook.QueueScale(fTime, 1f, 0.15f, fMoveDuration);
				fTime += 400f;
				this.pSprite_CliffMultiplierGlow.QueueFade(fTime, 0f, 1f, 0f);
				this.pSprite_CliffMultiplierGlow.QueueStartAnimation(fTime);
				float fReappearTime = 937.5f;
				this.pSprite_CliffMultiplierGlow.QueueFade(fTime + fReappearTime, 1f, 0f, 0f);
				fTime += fMoveDuration - 400f;
				this.pSprite_BigBook.QueueFade(fTime, 1f, 0f, 0f);
			}
		}
		/// <summary>
		/// Before the tally, the award-all path flashes white, plays the award-all animation and a
		/// burst; an ordinary pick plays the tally intro instead. Both then go to 21, and
		/// insta-spin mode goes straight to 7.
		/// </summary>
		private void UpdateCliffMinigameMoveBookState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				if (this.bDidPickAllBookPrizes)
				{
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_WhiteOverlay.QueueFade(fTime, 0f, 1f, 250f);
						this.pSprite_aeKokoTallyOutro.SetFadeLevel(0f);
						this.pSprite_aeKokoTallyOutro.SetCurrentTile(0);
						this.pSprite_aeKokoTallyOutro.QueueFade(fTime + 250f, 0f, 1f, 0f);
						this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_BookPrizes);
						this.pSprite_AwardAll.QueueFade(fTime, 0f, 1f, 0f);
						this.pSprite_AwardAll.QueueStartAnimation(fTime);
						this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_AwardAll);
						fTime += 375f;
						this.pSprite_CreditWheelBurst.SetCurrentTile(0);
						this.pSprite_CreditWheelBurst.QueueFade(fTime, 0f, 1f, 500f);
						this.pSprite_CreditWheelBurst.QueueStartAnimation(fTime);
						fTime += 1000f;
						this.pSprite_CreditWheelBurst.QueueFade(fTime, 1f, 0f, 500f);
						this.pSprite_AwardAll.QueueFade(fTime, 1f, 0f, 0f);
					}
				}
				else if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_aeKokoTallyIntro.SetCurrentTile(0);
					this.pSprite_aeKokoTallyIntro.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_aeKokoTallyIntro.QueueStartAnimation(fTime);
					this.pSprite_aeKokoTallyIntroJustBalloons.SetCurrentTile(0);
					this.pSprite_aeKokoTallyIntroJustBalloons.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_aeKokoTallyIntroJustBalloons.QueueStartAnimation(fTime);
				}
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_Timer.QueueDummyAction(fTime, 1f);
				}
				this.iBonusSubstate = 21;
				if (OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.iBonusSubstate = 7;
				}
			}
		}
		/// <summary>
		/// Substate 21: once the timer is done, ends the wheel tune, moves the credit frame to the
		/// tally spot, shows the multiplier and big book, and plays tally video type 9 for its full
		/// length. Substate 22: after the clip, hides the tally screen and moves to 7.
		/// </summary>
		private void UpdateCliffWheelBonusVideoState()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (this.iBonusSubstate == 21)
			{
				if (this.pSprite_Timer.ActionsComplete())
				{
					if (!this.m_bDoingFreeSpins)
					{
						this.pSprite_Sounds.QueueStopSound(fTime, this.pAssetMap.pSample_Wheel_Bonus_Tune);
						this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_Wheel_Bonus_Tune_End);
					}
					this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_BookPrizes);
					// The x offset is applied equally to the frame and text points so they stay
					// aligned on the tally panel.
					this.MoveCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, new PhantomPoint(this.pAssetMap.pCoords.GetMidPoint("CreditFrame_CliffTally").x - 0.01953125f, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_CliffTally").y), new PhantomPoint(this.pPoint_HackySmackyCliffTallyCreditFrameFontRect.x - 0.01953125f, this.pPoint_HackySmackyCliffTallyCreditFrameFontRect.y), 250f);
					this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.fCliffScale, this.fCliffScale * 0.85f, 250f);
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_aeKokoIntro.QueueFade(fTime, 1f, 0f, 0f);
						this.pSprite_aeKokoIntroJustKoko.QueueFade(fTime, 1f, 0f, 0f);
						this.pSprite_MiniGameTallyText.QueueFade(fTime, 0f, 1f, 0f);
					}
					this.pSprite_MiniGameTallyText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("CliffTallyFontRect"));
					this.pSprite_MiniGameTallyText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("CliffTallyFontRect").w);
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_CliffMultiplier.QueueFade(fTime, 0f, 1f, 0f);
					}
					this.MoveBigBook(0f);
					this.pSprite_WhiteOverlay.QueueFade(fTime + 500f, this.pSprite_WhiteOverlay.GetFadeLevel(), 0f, 250f);
					// Type 9 sets no sound, so it is cleared here to stop an earlier clip's sound
					// from replaying.
					this.pSample_TallyVideoSound = null;
					fTime += this.InitWheelTallyVideo(9, new PhantomPoint(this.pAssetMap.pCoords.GetMidPoint("GrampyMovie").x - 0.3f, this.pAssetMap.pCoords.GetMidPoint("GrampyMovie").y));
					this.BeginWheelTallyVideo(0f);
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_Timer.QueueDummyAction(fTime, 1f);
					}
					this.iBonusSubstate = 22;
					return;
				}
			}
			else if (this.iBonusSubstate == 22 && this.pSprite_Timer.ActionsComplete())
			{
				// A fresh empty sprite replaces the big book so the next round starts with nothing
				// drawn there.
				this.pSprite_BigBook = new PhantomSprite();
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_CliffMultiplier.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeKokoTallyIntro.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeKokoTallyIntroJustBalloons.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeKokoTallyOutro.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_aeKokoTallyOutro.SetCurrentTile(0);
					this.pSprite_aeKokoTallyOutro.QueueStartAnimation(fTime);
					this.pSprite_WheelTallyVideoSprite.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_MiniGameTallyText.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_CurrentMinigameBackground.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeKokoIntro.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeKokoIntroJustKoko.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.iBonusSubstate = 7;
			}
		}
		/// <summary>
		/// First half of the change to the 2x wheel: swaps the drop shadow and background aliases
		/// to the 2x versions with fades and starts the glow, then goes to 9. Wheel and arrow
		/// change in the next state.
		/// </summary>
		private void UpdateBeginChangeWheelState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_CurrentWheelDropShadow.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.pSprite_CurrentWheelDropShadow = this.pSprite_2xWheelDropShadow;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_CurrentWheelDropShadow.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_CurrentWheelBackground.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_BettyFaceWheel.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.pSprite_CurrentWheelBackground = this.pSprite_2xWheelBackground;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_CurrentWheelBackground.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_BettyFaceWheel.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_WheelGlow.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_WheelGlow.QueueStartAnimation(fTime);
					fTime += 312.5f;
					this.pSprite_Timer.QueueDummyAction(fTime, 1f);
				}
				this.iBonusSubstate = 9;
				this.SetBonusMetersToBasePositions();
				this.ShrinkTheDamnWinFont();
			}
		}
		/// <summary>
		/// Second half of the change: once the timer ends, makes the 2x wheel current and swaps the
		/// arrow; once the glow's actions end, rearms the spin guard and button so the 2x wheel can
		/// spin, and returns to -1.
		/// </summary>
		private void UpdateEndChangeWheelState()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (this.pSprite_Timer.ActionsComplete())
			{
				// Assigning the wheel makes IsWheel2x true, so later minigames deal the 2x prize
				// tables.
				this.pWheel_Current = this.pWheel_2x;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_CurrentWheelArrow.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.pSprite_CurrentWheelArrow = this.pSprite_2xWheelArrow;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_CurrentWheelArrow.QueueFade(fTime, 0f, 1f, 0f);
				}
			}
			if (this.pSprite_WheelGlow.ActionsComplete())
			{
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_WheelGlow.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.iBonusSubstate = -1;
				this.PlayRandomCliffWheelBonusOpening(1500f);
				this.bHasWheelBeenSpunThisBonus = false;
				this.pButton_TouchToSpin.SetEnabled(true);
				if (OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.DoSpinWheel(-1);
				}
			}
		}
		/// <summary>
		/// When the wheel stops, ends the spin sounds and goes to result handling.
		/// </summary>
		private void UpdateSpinningWheelState()
		{
			if (this.pWheel_Current.IsStopped())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_Sounds.QueueStopSound(fTime, this.pAssetMap.pSample_HP_RATCHET_EVEN);
					this.pSprite_Sounds.QueueStopSound(fTime, this.pAssetMap.pSample_HP_ROULETTE_WHEEL_EVEN);
				}
				this.iBonusSubstate = 1;
			}
		}
		/// <summary>
		/// Reads the stopped wedge. A value of -1 marks a special wedge: ID 12 leads to the 2x
		/// change (8), 20 to the book pick (16), 4 to the coaster pick (10). Any other value is a
		/// multiplier paid at once: to the tally video (5) in base play, or straight to the end (7)
		/// in free spins or insta-spin mode.
		/// </summary>
		private void UpdateShowWheelResultsState()
		{
			int iValue = this.pWheel_Current.GetCurrentWedgeValue();
			int iWedgeId = this.pWheel_Current.GetCurrentWedgeID();
			if (iValue == -1)
			{
				if (iWedgeId == 12)
				{
					this.iBonusSubstate = 8;
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
					Debug.Log("Achievement Broadcast: #24 Hit The Sam Re-Spin 10 Times. Special Event, ID = 1, Incr = 1");
				}
				else if (iWedgeId == 20)
				{
					this.pAssetMap.pSample_Cliff.Play();
					this.iBonusSubstate = 16;
				}
				else if (iWedgeId == 4)
				{
					this.pAssetMap.pSample_NORM.Play();
					this.iBonusSubstate = 10;
				}
			}
			else
			{
				long i64CheersCredits = this.GetTotalCheersCreditsWon(iValue);
				this.SetWheelSpinBonusValue(i64CheersCredits);
				this.SetWheelMultiplierGraphic(iValue);
				string val = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64CheersCredits, this.m_iBetPerLine >= 100L, true, 1);
				this.pSprite_BaseWheelTallyText.SetText(val);
				if (this.m_bDoingFreeSpins || OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.iBonusSubstate = 7;
				}
				else
				{
					this.iBonusSubstate = 5;
				}
			}
			// A 2500 ms pause shows the result before the next substate acts.
			float fTime = PhantomUtil.PhantomGetTimeMS() + 2500f;
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_Timer.QueueDummyAction(fTime, 1f);
			}
		}
		/// <summary>
		/// After the wheel pause, deals coaster prizes, shows the intro and moves the meters and
		/// credit frame to this screen, then waits in 11.
		/// </summary>
		private void UpdateNormMinigameAppearState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				this.InitNormPrizes();
				this.pSprite_CurrentMinigameBackground = this.pSprite_NormGameBackground;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_aeGrampyBonusIntro.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_aeGrampyBonusIntro.QueueStartAnimation(fTime);
					this.pSprite_aeGrampyBonusIntroJustGrampy.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_aeGrampyBonusIntroJustGrampy.QueueStartAnimation(fTime);
				}
				if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
				{
					this.SetBonusMetersToNormPositions();
				}
				else
				{
					PhantomRect rect = new PhantomRect(0f, 0f, 0f, 0f);
					this.pSlotCelebrationManager.InitWinFonts(this.pAssetMap.pFont_BaseWinMeter, this.pAssetMap.pFont_FSWinMeter, rect, rect);
					this.pDashboard.ActivateMeter(2, 3, this.pAssetMap.pFont_BonusMeter, rect);
					this.pDashboard.ActivateMeter(2, 2, this.pAssetMap.pFont_BonusMeter, rect);
				}
				this.MoveCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_Norm"), this.pPoint_HackySmackyCreditFrameFontRectNorm, 0f);
				this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, 1f, 0.85f, 0f);
				this.iBonusSubstate = 11;
				return;
			}
		}
		/// <summary>
		/// Once the intro has finished, shows the coasters and takes the first click (or a random
		/// coaster in insta-spin mode), then flips it and reveals its prize 812.5 ms later; it
		/// moves to 12.
		/// </summary>
		private void UpdateNormMinigameWaitState()
		{
			if (this.pSprite_aeGrampyBonusIntro.ActionsComplete())
			{
				for (int i = 0; i < this.pButtons_NormCoasters.Length; i++)
				{
					this.pButtons_NormCoasters[i].SetEnabled(true);
					this.pButtons_NormCoasters[i].SetVisible(true);
					this.pSprites_CoasterTurnovers[i].SetCurrentTile(0);
					this.pSprites_CoasterPrizes[i].SetFadeLevel(0f);
					this.pButtons_NormCoasters[i].Update();
					if (this.pButtons_NormCoasters[i].WasClicked() || OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						if (OriginalIPSlotGame.bInstaSpinsEnabled)
						{
							i = UnityEngine.Random.Range(0, this.pButtons_NormCoasters.Length);
						}
						this.iWheelMultiplier = this.iCoasterPrizes[i];
						this.iChosenPrizeIndex = i;
						long i64CheersCredits = this.GetTotalCheersCreditsWon(this.iWheelMultiplier);
						this.SetWheelSpinBonusValue(i64CheersCredits);
						string strCredits = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64CheersCredits, this.m_iBetPerLine >= 100L, true, 1);
						this.pSprite_MiniGameTallyText.SetFont(this.pAssetMap.pFont_GrampyTally);
						this.pSprite_MiniGameTallyText.SetText(strCredits);
						this.SetNormMultiplierGraphic(this.iWheelMultiplier);
						this.DisableCoasterButtons();
						this.TurnOverCoaster(i);
						float fTime = PhantomUtil.PhantomGetTimeMS() + 812.5f;
						if (!OriginalIPSlotGame.bInstaSpinsEnabled)
						{
							this.pSprite_Timer.QueueDummyAction(fTime, 1f);
							this.pSprites_CoasterPrizes[i].QueueFade(fTime, 0f, 1f, 0f);
							this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_PICK_SOUND_1);
						}
						this.iBonusSubstate = 12;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Plays the chosen coaster's turnover and advances each other coaster's prize tile by one,
		/// so the picked coaster keeps its tile and the rest show the tile after it.
		/// </summary>
		private void TurnOverCoaster(int iChosenButton)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeInSpriteNow), this.pSprites_CoasterTurnovers);
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprites_CoasterTurnovers[iChosenButton].QueueStartAnimation(fTime);
			}
			for (int i = 0; i < this.pSprites_CoasterPrizes.Length; i++)
			{
				if (i != iChosenButton)
				{
					this.pSprites_CoasterPrizes[i].SetCurrentTile(this.pSprites_CoasterPrizes[i].GetCurrentTile() + 1);
				}
			}
		}
		/// <summary>
		/// Sparkles over the chosen book; on a normal pick, the other books advance to the tile
		/// after their prize tile, as TurnOverCoaster does for coasters.
		/// </summary>
		private void OpenBook(int iChosenButton)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprites_BookSparkles[iChosenButton].QueueFade(fTime, 0f, 1f, 0f);
				this.pSprites_BookSparkles[iChosenButton].QueueStartAnimation(fTime);
			}
			if (!this.bDidPickAllBookPrizes)
			{
				for (int i = 0; i < this.pSprites_BookPrizes.Length; i++)
				{
					if (i != iChosenButton)
					{
						this.pSprites_BookPrizes[i].SetCurrentTile(this.pSprites_BookPrizes[i].GetCurrentTile() + 1);
					}
				}
			}
		}
		/// <summary>
		/// After the pick pause, starts a 1000 ms reveal wait and moves to 13.
		/// </summary>
		private void UpdateNormMinigamePickState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				this.iBonusSubstate = 13;
				float fTime = PhantomUtil.PhantomGetTimeMS() + 1000f;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_Timer.QueueDummyAction(fTime, 1f);
				}
			}
		}
		/// <summary>
		/// Shows all coaster prizes and chooses the next step. The -1 prize goes to the 2x change
		/// (8), moving the credit frame back to the wheel after 2500 ms; any other prize goes to
		/// the tally (14), or straight to the end (7) in free spins or insta-spin mode.
		/// </summary>
		private void UpdateNormMinigameRevealState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				this.iBonusSubstate = ((this.iWheelMultiplier == -1) ? 8 : 14);
				if (this.iBonusSubstate == 14 && (this.m_bDoingFreeSpins || OriginalIPSlotGame.bInstaSpinsEnabled))
				{
					this.iBonusSubstate = 7;
				}
				this.DisableCoasterButtons();
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeInSpriteNow), this.pSprites_CoasterPrizes);
				this.DoVisitorOn1dArrayOfSprites(new BettyBoopSlotGame.SpriteVisitor(this.FadeOutSpriteNow), this.pSprites_CoasterTurnovers);
				if (this.iBonusSubstate == 8)
				{
					this.MoveCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_WheelBonus"), this.pPoint_HackySmackyCreditFrameFontRectWheel, 2500f);
					this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, 1f, 0.85f, 2500f);
				}
				fTime += 2500f;
				if (this.iBonusSubstate == 8)
				{
					this.pSprite_aeGrampyBonusIntro.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeGrampyBonusIntroJustGrampy.QueueFade(fTime, 1f, 0f, 0f);
				}
				for (int i = 0; i < this.pSprites_CoasterPrizes.Length; i++)
				{
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprites_CoasterPrizes[i].QueueFade(fTime, 1f, 0f, 0f);
					}
				}
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_Timer.QueueDummyAction(fTime, 1f);
					return;
				}
			}
		}
		/// <summary>
		/// Hides and disables every coaster and its prize tile.
		/// </summary>
		private void DisableCoasterButtons()
		{
			for (int i = 0; i < this.pButtons_NormCoasters.Length; i++)
			{
				this.pButtons_NormCoasters[i].SetEnabled(false);
				this.pButtons_NormCoasters[i].SetVisible(false);
				this.pSprites_CoasterPrizes[i].SetFadeLevel(0f);
			}
		}
		/// <summary>
		/// Hides and disables every balloon and its book prize tile.
		/// </summary>
		private void DisableBookButtons()
		{
			for (int i = 0; i < this.pKokoBalloons.Length; i++)
			{
				this.pKokoBalloons[i].SetEnabled(false);
				this.pKokoBalloons[i].SetVisible(false);
				this.pSprites_BookPrizes[i].SetFadeLevel(0f);
			}
		}
		/// <summary>
		/// Multiplier × accumulated credits × bet per line: a multiplier of 5 with 50 accumulated
		/// at bet 10 gives 2500.
		/// </summary>
		private long GetTotalCheersCreditsWon(int iMultiplier)
		{
			return iMultiplier * (this.i64AccumulatedCheersCredits * this.m_iBetPerLine);
		}
		/// <summary>
		/// Free spins add the win to the free-spin total, since several wheel wins cannot happen
		/// there but the total carries the spins' wins; base play replaces the bonus win. Wins of
		/// 10000 or more also send a special event.
		/// </summary>
		private void SetWheelSpinBonusValue(long totalCreditsWon)
		{
			if (this.m_bDoingFreeSpins)
			{
				this.m_i64FreeSpinWinAmount += totalCreditsWon;
			}
			else
			{
				this.m_i64BonusWinAmount = totalCreditsWon;
			}
			if (totalCreditsWon > 0L && totalCreditsWon >= 10000L)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
				Debug.Log("Achievement Broadcast: #25 Earn 10,000+ Credits In A Bonus! Special Event, ID = 1, Incr = 1");
			}
		}
		/// <summary>
		/// Substate 5: flashes white for 250 ms each way, ends the wheel tune, moves the credit
		/// frame to the wheel tally spot and plays tally video type 0 for its length. Substate 6:
		/// after the clip, fades the tally screen and moves to 7.
		/// </summary>
		private void UpdateWheelBonusVideoState()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (this.iBonusSubstate == 5)
			{
				if (this.pSprite_Timer.ActionsComplete())
				{
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_WhiteOverlay.QueueFade(fTime, 0f, 1f, 250f);
						fTime += 250f;
						this.pSprite_WhiteOverlay.QueueFade(fTime, 1f, 0f, 250f);
					}
					if (!this.m_bDoingFreeSpins)
					{
						this.pSprite_Sounds.QueueStopSound(fTime, this.pAssetMap.pSample_Wheel_Bonus_Tune);
						this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_Wheel_Bonus_Tune_End);
					}
					this.MoveCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_WheelTally"), this.pPoint_HackySmackyCreditFrameWheelTallyFontRect, 250f);
					this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.fWheelScale, this.fWheelScale * 0.85f, 250f);
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_BaseWheelTallyBackground.QueueFade(fTime, 0f, 1f, 0f);
						this.pSprite_BaseWheelTallyVideoFrame.QueueFade(fTime, 0f, 1f, 0f);
						this.pSprite_BaseWheelTallyVideoFrame.SetScale(0.9f);
						this.pSprite_BaseWheelTallyText.QueueFade(fTime, 0f, 1f, 0f);
						this.pSprite_BaseWheelTallyText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("TallyScreenFontRect"));
						this.pSprite_BaseWheelTallyText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("TallyScreenFontRect").w);
						this.pSprite_WheelMultiplier.QueueFade(fTime, 0f, 1f, 0f);
					}
					fTime += this.InitWheelTallyVideo(0, this.pAssetMap.pCoords.GetMidPoint("MovieClip90"));
					this.BeginWheelTallyVideo(250f);
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_Timer.QueueDummyAction(fTime, 1f);
					}
					this.iBonusSubstate = 6;
					return;
				}
			}
			else if (this.iBonusSubstate == 6 && this.pSprite_Timer.ActionsComplete())
			{
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_BaseWheelTallyBackground.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_BaseWheelTallyVideoFrame.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_WheelTallyVideoSprite.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_BaseWheelTallyText.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_WheelMultiplier.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.iBonusSubstate = 7;
			}
		}
		/// <summary>
		/// Coaster version of the tally: substate 14 shows the coaster tally with video type 8 for
		/// its length; 15 fades the screen and the coaster scene, then moves to 7.
		/// </summary>
		private void UpdateNormWheelBonusVideoState()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (this.iBonusSubstate == 14)
			{
				if (this.pSprite_Timer.ActionsComplete())
				{
					if (!this.m_bDoingFreeSpins)
					{
						this.pSprite_Sounds.QueueStopSound(fTime, this.pAssetMap.pSample_Wheel_Bonus_Tune);
						this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap.pSample_Wheel_Bonus_Tune_End);
					}
					this.MoveCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, new PhantomPoint(this.pAssetMap.pCoords.GetMidPoint("CreditFrame_CliffTally").x - 0.01953125f, this.pAssetMap.pCoords.GetMidPoint("CreditFrame_CliffTally").y), new PhantomPoint(this.pPoint_HackySmackyCliffTallyCreditFrameFontRect.x - 0.01953125f, this.pPoint_HackySmackyCliffTallyCreditFrameFontRect.y), 250f);
					this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, this.fCliffScale, this.fCliffScale * 0.85f, 250f);
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_aeGrampyTallyIntro.QueueFade(fTime, 0f, 1f, 0f);
						this.pSprite_aeGrampyTallyIntro.SetCurrentTile(0);
						this.pSprite_aeGrampyTallyIntro.QueueStartAnimation(fTime);
						this.pSprite_WheelTallyVideoSprite.QueueFade(fTime, 0f, 1f, 0f);
						this.pSprite_MiniGameTallyText.QueueFade(fTime, 0f, 1f, 0f);
						this.pSprite_MiniGameTallyText.QueueScale(fTime, 0f, 1f, 500f);
						this.pSprite_MiniGameTallyText.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("CliffTallyFontRect"));
						this.pSprite_MiniGameTallyText.SetDrawWithinWidth(this.pAssetMap.pCoords.GetRect("CliffTallyFontRect").w);
						this.pSprite_NormMultiplier.QueueFade(fTime, 0f, 1f, 0f);
						this.pSample_TallyVideoSound = null;
						fTime += this.InitWheelTallyVideo(8, this.pAssetMap.pCoords.GetMidPoint("GrampyMovie"));
						this.BeginWheelTallyVideo(0f);
					}
					if (!OriginalIPSlotGame.bInstaSpinsEnabled)
					{
						this.pSprite_Timer.QueueDummyAction(fTime, 1f);
					}
					this.iBonusSubstate = 15;
					return;
				}
			}
			else if (this.iBonusSubstate == 15 && this.pSprite_Timer.ActionsComplete())
			{
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_aeGrampyTallyIntro.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeGrampyTallyOutro.SetFadeLevel(1f);
					this.pSprite_aeGrampyTallyOutro.SetCurrentTile(0);
					this.pSprite_aeGrampyTallyOutro.QueueStartAnimation(fTime);
					this.pSprite_WheelTallyVideoSprite.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_MiniGameTallyText.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_NormMultiplier.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeGrampyBonusIntro.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_aeGrampyBonusIntroJustGrampy.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_GrampyBackground.QueueFade(fTime, 1f, 0f, 0f);
					this.pSprite_GrampyTally.QueueFade(fTime, 1f, 0f, 0f);
				}
				this.iBonusSubstate = 7;
			}
		}
		/// <summary>
		/// Maps a coaster multiplier to a multiplier tile: 5 → 4, 10 → 5, 20 → 7, 100 → 11, and any
		/// other value to tile 0.
		/// </summary>
		private void SetNormMultiplierGraphic(int iMultiplierVal)
		{
			int index = 0;
			switch (iMultiplierVal)
			{
			case 5:
				index = 4;
				break;
			case 10:
				index = 5;
				break;
			case 20:
				index = 7;
				break;
			case 100:
				index = 11;
				break;
			}
			this.pSprite_NormMultiplier.SetCurrentTile(index);
		}
		/// <summary>
		/// Maps a book multiplier to its tile on the shared wheel multiplier tile map (1 to 7 → 0
		/// to 6, then 10, 14, 15, 20, 25, 30, 50, 100, 200 → 7 to 15); values not listed fall back
		/// to tile 0.
		/// </summary>
		private void SetCliffMultiplierGraphic(int iMultiplierVal)
		{
			int index = 0;
			switch (iMultiplierVal)
			{
			case 1:
				index = 0;
				break;
			case 2:
				index = 1;
				break;
			case 3:
				index = 2;
				break;
			case 4:
				index = 3;
				break;
			case 5:
				index = 4;
				break;
			case 6:
				index = 5;
				break;
			case 7:
				index = 6;
				break;
			case 10:
				index = 7;
				break;
			case 14:
				index = 8;
				break;
			case 15:
				index = 9;
				break;
			case 20:
				index = 10;
				break;
			case 25:
				index = 11;
				break;
			case 30:
				index = 12;
				break;
			case 50:
				index = 13;
				break;
			case 100:
				index = 14;
				break;
			case 200:
				index = 15;
				break;
			}
			this.pSprite_CliffMultiplier.SetCurrentTile(index);
		}
		/// <summary>
		/// Same mapping as SetCliffMultiplierGraphic, applied to the wheel tally multiplier.
		/// </summary>
		private void SetWheelMultiplierGraphic(int iMultiplierVal)
		{
			int index = 0;
			switch (iMultiplierVal)
			{
			case 1:
				index = 0;
				break;
			case 2:
				index = 1;
				break;
			case 3:
				index = 2;
				break;
			case 4:
				index = 3;
				break;
			case 5:
				index = 4;
				break;
			case 6:
				index = 5;
				break;
			case 7:
				index = 6;
				break;
			case 10:
				index = 7;
				break;
			case 14:
				index = 8;
				break;
			case 15:
				index = 9;
				break;
			case 20:
				index = 10;
				break;
			case 25:
				index = 11;
				break;
			case 30:
				index = 12;
				break;
			case 50:
				index = 13;
				break;
			case 100:
				index = 14;
				break;
			case 200:
				index = 15;
				break;
			}
			this.pSprite_WheelMultiplier.SetCurrentTile(index);
		}
		/// <summary>
		/// The Round frame and text are used once credits have been collected earlier in the cycle;
		/// the Base pair is used otherwise.
		/// </summary>
		private PhantomSprite GetCurrentCreditFrame()
		{
			return this.IsCreditFrameRound() ? this.pSprite_CreditGainFrameRound : this.pSprite_CreditGainFrameBase;
		}
		private PhantomSprite GetCurrentCreditText()
		{
			return this.IsCreditFrameRound() ? this.pSprite_CreditGainTextRound : this.pSprite_CreditGainTextBase;
		}
		/// <summary>
		/// Waits for every flying wheel symbol; then plays the burst and shows the frame with this
		/// spin's collected credits. The first collect of a cycle also adds them to the display
		/// counter here. It ends the burst after 5000/fps ms plus 1000 ms: at 25 fps the frame
		/// appears after 40 ms and the timer ends 200 ms later.
		/// </summary>
		private void UpdateWaitForWheelSymbolMoveState()
		{
			for (int i = 0; i < this.pList_WheelSymbolMovers.Size(); i++)
			{
				if (!this.pList_WheelSymbolMovers.At(i).ActionsComplete())
				{
					return;
				}
			}
			float fBaseTime = PhantomUtil.PhantomGetTimeMS();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_CreditWheelBurst.QueueFade(fBaseTime, 0f, 1f, 0f);
				this.pSprite_CreditWheelBurst.QueueStartAnimation(fBaseTime);
				this.pSprite_Sounds.QueuePlaySound(fBaseTime, this.pAssetMap.pSample_Wheel_Burst);
				fBaseTime += 1000f / this.pAssetMap.fCreditWheelBurstFPS;
			}
			PhantomSprite pCreditFrame = this.GetCurrentCreditFrame();
			PhantomSprite pCreditText = this.GetCurrentCreditText();
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				pCreditFrame.QueueFade(fBaseTime, 0f, 1f, 0f);
				pCreditText.QueueFade(fBaseTime, 0f, 1f, 0f);
			}
			pCreditText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.GetCheersCreditsWonThisSpin() * this.m_iBetPerLine, this.m_iBetPerLine >= 100L, true, 1));
			// Later collects add to the counter in UpdateCreditsFlyAwayState, after the Round
			// frame has flown away.
			if (!this.bAccumultatedCreditsPreviously)
			{
				this.pAccum_CheersCredits.Add(this.GetCheersCreditsWonThisSpin(), 0f, fBaseTime);
			}
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				fBaseTime += 5000f / this.pAssetMap.fCreditWheelBurstFPS;
				this.pSprite_Timer.QueueDummyAction(fBaseTime, 1f);
				fBaseTime += 1000f;
				this.pSprite_CreditWheelBurst.QueueFade(fBaseTime, 1f, 0f, 500f);
				this.pSprite_BlackOverlay.QueueFade(fBaseTime, 1f, 0f, 0f);
			}
			this.iBonusSubstate = 1;
		}
		/// <summary>
		/// When the burst ends, clears the flying symbols and overlays. Base play ends the bonus so
		/// the queued wheel spin follows; free spins fly the frame to the free-spin credit spot,
		/// shrinking it to 0.5 the first time and 0.25 after that, and move to 2.
		/// </summary>
		private void UpdateWaitForWheelBurstState()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				this.pList_WheelSymbolMovers.Clear();
				this.ResetHitAnimationSprites();
				if (!this.m_bDoingFreeSpins)
				{
					this.CheckPayoutStatus();
					return;
				}
				this.iBonusSubstate = 2;
				PhantomPoint pPrevPositionCreditFrame = this.pAssetMap.pCoords.GetMidPoint("CreditFrame_FS_107x61");
				PhantomPoint pPrevPositionCreditText = this.pAssetMap.pCoords.GetMidPoint("FSCreditFrameFontRect");
				float fTimeToMove;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					fTimeToMove = this.MoveCheersCreditsAtVelocity(this.GetCurrentCreditFrame(), this.GetCurrentCreditText(), pPrevPositionCreditFrame, pPrevPositionCreditText, this.fBaseWheelSymbolVelocity * 3f, 0f);
				}
				else
				{
					fTimeToMove = 5f;
					this.MoveCheersCreditsInstantly(this.GetCurrentCreditFrame(), this.GetCurrentCreditText(), pPrevPositionCreditFrame, pPrevPositionCreditText, 5f);
				}
				float fScaleToUse = 0f;
				if (this.bAccumultatedCreditsPreviously)
				{
					fScaleToUse = 0.25f;
				}
				else
				{
					fScaleToUse = 0.5f;
				}
				this.ScaleCheersCreditsOverTime(this.GetCurrentCreditFrame(), this.GetCurrentCreditText(), fScaleToUse, fScaleToUse * 0.85f, 0f, fTimeToMove);
			}
		}
		/// <summary>
		/// The Round frame is used once any earlier collect has finished.
		/// </summary>
		private bool IsCreditFrameRound()
		{
			return this.bAccumultatedCreditsPreviously;
		}
		/// <summary>
		/// Once both frames have stopped moving, a later collect resets the Round frame and adds
		/// its credits to the counter over 500 ms. The flag is then set, so every later collect in
		/// this cycle takes the Round path.
		/// </summary>
		private void UpdateCreditsFlyAwayState()
		{
			if (this.pSprite_CreditGainFrameRound.ActionsComplete() && this.pSprite_CreditGainFrameBase.ActionsComplete())
			{
				float fBaseTime = PhantomUtil.PhantomGetTimeMS();
				if (this.bAccumultatedCreditsPreviously)
				{
					this.ResetRoundCreditFrame();
					this.pAccum_CheersCredits.Add(this.GetCheersCreditsWonThisSpin(), OriginalIPSlotGame.bInstaSpinsEnabled ? 1f : 500f, fBaseTime);
				}
				this.bAccumultatedCreditsPreviously = true;
				this.CheckPayoutStatus();
			}
		}
		/// <summary>
		/// Puts both frames and texts back on the middle symbol, hidden and at scale 1 and 0.85.
		/// The text sits a little above the frame: 3 pixels up for the Base frame or 20 for the
		/// Round frame, divided by 720, so 20 gives about 0.028.
		/// </summary>
		private void ResetRoundAndBaseCreditFrames()
		{
			this.pSprite_CreditGainFrameBase.SetMidPosition(this.pListReelSets.At(this.GetAppropriateReelSet()).GetSymbolMidPosition(2, 2));
			this.pSprite_CreditGainFrameBase.SetFadeLevel(0f);
			this.pSprite_CreditGainFrameRound.SetMidPosition(this.pListReelSets.At(this.GetAppropriateReelSet()).GetSymbolMidPosition(2, 2));
			this.pSprite_CreditGainFrameRound.SetFadeLevel(0f);
			PhantomPoint midPosition = this.pListReelSets.At(this.GetAppropriateReelSet()).GetSymbolMidPosition(2, 2);
			float fOffsetInPixels = this.IsCreditFrameRound() ? 20f : 3f;
			midPosition.y -= fOffsetInPixels / 720f;
			this.pSprite_CreditGainTextBase.SetMidPosition(midPosition);
			this.pSprite_CreditGainTextBase.SetFadeLevel(0f);
			this.pSprite_CreditGainTextRound.SetMidPosition(midPosition);
			this.pSprite_CreditGainTextRound.SetFadeLevel(0f);
			this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameBase, this.pSprite_CreditGainTextBase, 1f, 0.85f, 0f);
			this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameRound, this.pSprite_CreditGainTextRound, 1f, 0.85f, 0f);
		}
		/// <summary>
		/// Same reset for the Round frame and text only, leaving the Base frame where it is.
		/// </summary>
		private void ResetRoundCreditFrame()
		{
			this.pSprite_CreditGainFrameRound.SetMidPosition(this.pListReelSets.At(this.GetAppropriateReelSet()).GetSymbolMidPosition(2, 2));
			this.pSprite_CreditGainFrameRound.SetFadeLevel(0f);
			PhantomPoint midPosition = this.pListReelSets.At(this.GetAppropriateReelSet()).GetSymbolMidPosition(2, 2);
			float fOffsetInPixels = this.IsCreditFrameRound() ? 20f : 3f;
			midPosition.y -= fOffsetInPixels / 720f;
			this.pSprite_CreditGainTextRound.SetMidPosition(midPosition);
			this.pSprite_CreditGainTextRound.SetFadeLevel(0f);
			this.ScaleCheersCreditsInstantly(this.pSprite_CreditGainFrameRound, this.pSprite_CreditGainTextRound, 1f, 0.85f, 0f);
		}
		/// <summary>
		/// Moves frame and text at the same speed from their current spots after fDelay, and
		/// returns the frame's move duration so callers can match other timings to it.
		/// </summary>
		private float MoveCheersCreditsAtVelocity(PhantomSprite creditFrame, PhantomSprite creditText, PhantomPoint toPointFrame, PhantomPoint toPointText, float fVelocity, float fDelay)
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			float fDurationFrame = creditFrame.QueueMoveAtSpeed(fStartTime, creditFrame.GetMidPosition(), toPointFrame, fVelocity);
			creditText.QueueMoveAtSpeed(fStartTime, creditText.GetMidPosition(), toPointText, fVelocity);
			return fDurationFrame;
		}
		/// <summary>
		/// Queues a zero-length move, a jump, after fDelay, so the jump waits behind anything
		/// already queued for that time.
		/// </summary>
		private void MoveCheersCreditsInstantly(PhantomSprite creditFrame, PhantomSprite creditText, PhantomPoint toPointFrame, PhantomPoint toPointText, float fDelay)
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			creditFrame.QueueMove(fStartTime, creditFrame.GetMidPosition(), toPointFrame, 0f);
			creditText.QueueMove(fStartTime, creditText.GetMidPosition(), toPointText, 0f);
		}
		/// <summary>
		/// Jumps frame and text to their scales after fDelay; callers keep the text at 0.85 of the
		/// frame.
		/// </summary>
		private void ScaleCheersCreditsInstantly(PhantomSprite creditFrame, PhantomSprite creditText, float fScaleFrame, float fScaleText, float fDelay)
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			creditFrame.QueueScale(fStartTime, creditFrame.GetScale(), fScaleFrame, 0f);
			creditText.QueueScale(fStartTime, creditText.GetScale(), fScaleText, 0f);
		}
		/// <summary>
		/// Scales both from their current scales over fDuration starting after fDelay.
		/// </summary>
		private void ScaleCheersCreditsOverTime(PhantomSprite creditFrame, PhantomSprite creditText, float fScaleFrame, float fScaleText, float fDelay, float fDuration)
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			creditFrame.QueueScale(fStartTime, creditFrame.GetScale(), fScaleFrame, fDuration);
			creditText.QueueScale(fStartTime, creditText.GetScale(), fScaleText, fDuration);
		}
		/// <summary>
		/// Maps reel video index to a sound slot: 0 → 6, 1 to 3 → themselves, 4 → 0, 5 → 5; -1 or
		/// an unknown index plays nothing and leaves the field null.
		/// </summary>
		private void StartReelVideoSound(float fStartTime, int iVideoIndex)
		{
			this.pSample_ReelVideoSound = null;
			switch (iVideoIndex)
			{
			case 0:
				this.pSample_ReelVideoSound = this.pAssetMap.pSamples_MovieClipSamples[6];
				break;
			case 1:
				this.pSample_ReelVideoSound = this.pAssetMap.pSamples_MovieClipSamples[1];
				break;
			case 2:
				this.pSample_ReelVideoSound = this.pAssetMap.pSamples_MovieClipSamples[2];
				break;
			case 3:
				this.pSample_ReelVideoSound = this.pAssetMap.pSamples_MovieClipSamples[3];
				break;
			case 4:
				this.pSample_ReelVideoSound = this.pAssetMap.pSamples_MovieClipSamples[0];
				break;
			case 5:
				this.pSample_ReelVideoSound = this.pAssetMap.pSamples_MovieClipSamples[5];
				break;
			}
			if (this.pSample_ReelVideoSound != null)
			{
				this.pSprite_Sounds.QueuePlaySound(fStartTime, this.pSample_ReelVideoSound);
			}
		}
		/// <summary>
		/// With no full-screen pay, hides the current bonus's payline info; otherwise adds its
		/// clump line as a winning line and makes the full pay the bonus win.
		/// </summary>
		private void DoBonusPayoutWork()
		{
			if (this.i64ReelPayBonusValue == 0L)
			{
				this.m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo = false;
			}
			else
			{
				this.pListReelSets.At(this.GetAppropriateReelSet()).AddWinningLine(this.m_CurrentBonusStack.Last().line);
				this.m_i64BonusWinAmount = this.i64ReelPayBonusValue;
			}
		}
		/// <summary>
		/// Stops the video sound, hides the pay panel, rebuilds empty video sprites and ends the
		/// bonus.
		/// </summary>
		private void EndReelVideo()
		{
			if (this.pSample_ReelVideoSound != null)
			{
				this.pSprite_Sounds.QueueStopSound(PhantomUtil.PhantomGetTimeMS(), this.pSample_ReelVideoSound);
			}
			this.pSprite_BonusVideoPay.SetFadeLevel(0f);
			this.pSprite_BonusVideoPayText.SetFadeLevel(0f);
			this.InitReelVideoFrame(0, -1);
			this.InitReelVideo(0, -1);
			this.CheckPayoutStatus();
		}
		/// <summary>
		/// Returns the first non-zero symbol in the clump, scanning reel by reel and row by row; an
		/// all-zero clump returns 0.
		/// </summary>
		private int GetImageIndexOfSymbolForVideoPay()
		{
			int iClumpSize = this.GetClumpPayoutVideoReelSize();
			HydraReelSet pMainReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			for (int i = 0; i < iClumpSize; i++)
			{
				for (int j = 1; j <= pMainReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					int iSymbol = pMainReelSet.GetSymbolImageIndex(i, j);
					if (iSymbol != 0)
					{
						return iSymbol;
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Full-screen pay per symbol: 0 and 1 pay 2000 × bet per line, 2 pays 1500 ×, 3 to 6 pay
		/// 1000 ×, and any other index pays 0.
		/// </summary>
		private long GetFullScreenBonusPayAmountFromSymbolIndex(int iSymbolIndex)
		{
			long val = 0L;
			switch (iSymbolIndex)
			{
			case 0:
			case 1:
				val = this.m_iBetPerLine * 2000L;
				break;
			case 2:
				val = this.m_iBetPerLine * 1500L;
				break;
			case 3:
			case 4:
			case 5:
			case 6:
				val = this.m_iBetPerLine * 1000L;
				break;
			}
			return val;
		}
		/// <summary>
		/// Returns 15 for any symbol count.
		/// </summary>
		private int GetNumberOfFreeSpinsWon(int iSymbolCount)
		{
			return 15;
		}
		/// <summary>
		/// Marks every visible symbol whose index equals iImageIndex on the given set, records the
		/// last match as the winning symbol and the count, and adds the line to the set only if the
		/// bonus shows payline info.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery, int iImageIndex)
		{
			PhantomArrayList<HydraSymbol> lSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pWinningSymbol = null;
			int iActiveSet = iSetIDToQuery;
			for (int i = 0; i < this.pListReelSets.At(iActiveSet).GetNumberOfReels(); i++)
			{
				for (int j = 1; j < this.pListReelSets.At(iActiveSet).GetNumberOfVisibleRowsForReel(i) + 1; j++)
				{
					pWinningSymbol = this.pListReelSets.At(iActiveSet).GetHydraSymbolImage(i, j);
					if (pWinningSymbol.GetIndex() == iImageIndex)
					{
						pBonusInfo.line.AddSymbolOfInterest(i, j);
						pBonusInfo.line.SetWinningHydraSymbol(pWinningSymbol);
						lSymbols.Add(pWinningSymbol);
					}
				}
			}
			pBonusInfo.line.winningSymbolCount = lSymbols.Size();
			pBonusInfo.line.SetSymbolsInPayline(lSymbols);
			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				this.pListReelSets.At(iActiveSet).AddWinningLine(pBonusInfo.line);
			}
		}
		/// <summary>
		/// Counts wheel symbols on every visible reel of the live set: 5 or more are needed in base
		/// play, 3 or more in free spins.
		/// </summary>
		private bool DidEnoughWheelSymbolsLandToCollect()
		{
			int iWheelSymbols = this.pListReelSets.At(this.GetAppropriateReelSet()).GetTotalNumberOfSymbolsOnReels(11, false);
			return iWheelSymbols >= (this.m_bDoingFreeSpins ? 3 : 5);
		}
		private float GetWheelMoveDelay()
		{
			return 0f;
		}
		/// <summary>
		/// Fades in the backdrop behind each wheel symbol on the live set; the argument is not
		/// read, and the image index checked below is 11.
		/// </summary>
		private void FadeInBlankSymbols(int iSymbolIndex)
		{
			HydraReelSet pMainReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			for (int i = 0; i < pMainReelSet.GetNumberOfReels(); i++)
			{
				for (int j = 1; j <= pMainReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					this.FadeInBlankSymbolOverlayForWheel(pMainReelSet, i, j);
				}
			}
		}
		private void FadeInBlankSymbolOverlayForWheel(HydraReelSet pSet, int iReelID, int iRowID)
		{
			if (pSet.GetSymbolImageIndex(iReelID, iRowID) == 11)
			{
				this.FadeInBlankSymbolOverlayAtTime(PhantomUtil.PhantomGetTimeMS(), iReelID, iRowID);
			}
		}
		private void FadeInBlankSymbolOverlayAtTime(float fTime, int iReelID, int iRowID)
		{
			this.pSprites_SymbolBackgrounds[iReelID][iRowID].QueueFade(fTime, 0f, 1f, 0f);
		}
		/// <summary>
		/// Makes a wheel-icon sprite on each visible wheel symbol, for the collect animation to
		/// fly.
		/// </summary>
		private void CreateMovingWheelSymbolSprites()
		{
			HydraReelSet pMainReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			for (int i = 0; i < pMainReelSet.GetNumberOfReels(); i++)
			{
				for (int j = 1; j <= pMainReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					if (pMainReelSet.GetSymbolImageIndex(i, j) == 11)
					{
						PhantomSprite pSpriteOverlay = new PhantomSprite();
						pSpriteOverlay.CreateFromTileMap(this.pAssetMap.pTileMap_Wheel);
						pSpriteOverlay.SetMidPosition(pMainReelSet.GetSymbolMidPosition(i, j));
						this.pList_WheelSymbolMovers.Add(pSpriteOverlay);
					}
				}
			}
		}
		private void DoWheelOverlaySpriteWork(HydraReelSet pSet, int iReelID, int iRowID)
		{
			if (pSet.GetSymbolImageIndex(iReelID, iRowID) == 11)
			{
				PhantomSprite pSpriteOverlay = new PhantomSprite();
				pSpriteOverlay.CreateFromTileMap(this.pAssetMap.pTileMap_Wheel);
				pSpriteOverlay.SetMidPosition(pSet.GetSymbolMidPosition(iReelID, iRowID));
				this.pList_WheelSymbolMovers.Add(pSpriteOverlay);
			}
		}
		/// <summary>
		/// Looks up the award table by wheel symbol count once the collect threshold is met: 3 in
		/// free spins give 10, 5 in base play give 50.
		/// </summary>
		private long GetCheersCreditsWonThisSpin()
		{
			if (this.DidEnoughWheelSymbolsLandToCollect())
			{
				int iWheelSymbols = this.pListReelSets.At(this.GetAppropriateReelSet()).GetTotalNumberOfSymbolsOnReels(11, false);
				return this.i64CheersCreditsAwardPerWheel[iWheelSymbols];
			}
			return 0L;
		}
		private bool DidWheelSpinBonusTriggerDuringFreeSpins()
		{
			return this.m_bDoingFreeSpins;
		}
		private void SpinWheel(ButtonEvent e)
		{
			this.DoSpinWheel(-1);
		}
		/// <summary>
		/// Spins the current wheel once per arming: -1 asks the math model for the stop, which
		/// requires mathModel to be a BettyBoop96Percent, and any other value is a forced wedge ID
		/// from the cheat window. It then starts the spin sounds and moves to substate 0.
		/// </summary>
		private void DoSpinWheel(int iWheelIndex)
		{
			if (!this.bHasWheelBeenSpunThisBonus)
			{
				this.pButton_TouchToSpin.SetEnabled(false);
				this.bHasWheelBeenSpunThisBonus = true;
				if (iWheelIndex == -1)
				{
					this.pWheel_Current.SpinToWedgeID((this.mathModel as BettyBoop96Percent).GetWheelStop(), true);
				}
				else
				{
					this.pWheel_Current.SpinToWedgeID(iWheelIndex, true);
				}
				this.iBonusSubstate = 0;
				float fTimeSound = PhantomUtil.PhantomGetTimeMS();
				this.pSprite_Sounds.QueuePlaySound(fTimeSound, this.pAssetMap.pSample_HP_RATCHET_EVEN, true);
				this.pSprite_Sounds.QueuePlaySound(fTimeSound, this.pAssetMap.pSample_HP_ROULETTE_WHEEL_EVEN, true);
			}
		}
		/// <summary>
		/// Once the last timer ends, clears the wheel and credit state for the next cycle, restores
		/// the dashboard and win fonts, hides the minigame background and ends the bonus. In free
		/// spins the win meter keeps its total.
		/// </summary>
		private void EndWheelSpinBonus()
		{
			if (this.pSprite_Timer.ActionsComplete())
			{
				if (!this.DidWheelSpinBonusTriggerDuringFreeSpins())
				{
					this.pSlotCelebrationManager.ResetWinAmount();
				}
				float fTime = PhantomUtil.PhantomGetTimeMS();
				this.pButton_TouchToSpin.SetEnabled(false);
				this.bHasWheelBeenSpunThisBonus = false;
				this.i64AccumulatedCheersCredits = 0L;
				this.pAccum_CheersCredits.Reset();
				this.pDashboard.SetUseBonusDashboard(false);
				this.SetWinFontRectToBaseWidth();
				this.ResetRoundAndBaseCreditFrames();
				this.bAccumultatedCreditsPreviously = false;
				if (!OriginalIPSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_CurrentMinigameBackground.QueueFade(fTime, this.pSprite_CurrentMinigameBackground.GetFadeLevel(), 0f, 0f);
					this.pSprite_aeKokoIntro.QueueFade(fTime, this.pSprite_aeKokoIntro.GetFadeLevel(), 0f, 0f);
					this.pSprite_aeKokoIntroJustKoko.QueueFade(fTime, this.pSprite_aeKokoIntroJustKoko.GetFadeLevel(), 0f, 0f);
				}
				if (!HydraReelSlotGame.CONFIG_UsingInGameDashboard)
				{
					PhantomRect rect = new PhantomRect(0f, 0f, 0f, 0f);
					this.pSlotCelebrationManager.InitWinFonts(this.pAssetMap.pFont_BaseWinMeter, this.pAssetMap.pFont_FSWinMeter, rect, rect);
				}
				this.CheckPayoutStatus();
			}
		}
		/// <summary>
		/// Always passes 0, so the plate swap is instant whatever duration is asked for.
		/// </summary>
		public override void FadeToFreeSpinReelPlate(float fDuration)
		{
			base.FadeToFreeSpinReelPlate(0f);
		}
		public override void FadeBackToBaseReelPlate(float fDuration)
		{
			base.FadeBackToBaseReelPlate(0f);
		}
		/// <summary>
		/// Free spins pay double; base play uses the base multiplier.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			return this.m_bDoingFreeSpins ? 2 : base.GetMultiplierForPayout();
		}
		/// <summary>
		/// Switches play to reel set 1 with random starting reels, records the win offset and swaps
		/// in the free-spin reel frame.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			this.SetFreeSpinWinOffset();
			this.pListReelSets.At(0).SetIsActive(false);
			this.pListReelSets.At(0).SetIsVisible(false);
			this.pListReelSets.At(0).SetDoBroadcastLineInfo(false);
			this.pListReelSets.At(1).RandomizeReels();
			this.pListReelSets.At(1).SetIsActive(true);
			this.pListReelSets.At(1).SetIsVisible(true);
			this.pListReelSets.At(1).SetDoBroadcastLineInfo(true);
			this.pSprite_ReelFrame.QueueChangeTexture(PhantomUtil.PhantomGetTimeMS(), this.pAssetMap.pTexture_ReelFrameFS);
		}
		/// <summary>
		/// Switches play back to set 0, ends the free-spin payline cycle, clears winning lines and
		/// restores the base reel frame.
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			this.pListReelSets.At(1).SetIsActive(false);
			this.pListReelSets.At(1).SetIsVisible(false);
			this.pListReelSets.At(1).SetDoBroadcastLineInfo(false);
			this.pListReelSets.At(0).SetIsActive(true);
			this.pListReelSets.At(0).SetIsVisible(true);
			this.pListReelSets.At(0).SetDoBroadcastLineInfo(true);
			this.pListReelSets.At(1).EndPaylineCycle(true);
			this.ClearWinningLines();
			this.pSprite_ReelFrame.QueueChangeTexture(PhantomUtil.PhantomGetTimeMS(), this.pAssetMap.pTexture_ReelFrame);
		}
		/// <summary>
		/// No extra delay for leaving free spins, since bonus 105 runs its own transition.
		/// </summary>
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 0f;
		}
		private PhantomSample GetCliffTransInQuip()
		{
			return this.pAssetMap.pSample_FreeSpinsAreTheOnlyThingILikeBetter;
		}
		private PhantomSample GetCliffTransOutQuip()
		{
			return this.pAssetMap.pSample_BackToBusinessAsUsual;
		}
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			this.pInfotext_Base.RemoveSlotEventListeners();
		}
		/// <summary>
		/// Shows tile index - 1, clamped to 0, and returns the time used, which is 0 because no
		/// later step is queued.
		/// </summary>
		private float ShowInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fBaseTime = fStartTime;
			int iInfotextFrameToSet = Mathf.Max(0, iInfotextIndex - 1);
			pSprite.SetCurrentTile(iInfotextFrameToSet);
			pSprite.QueueFade(fBaseTime, 1f, 0f);
			return fBaseTime - fStartTime;
		}
		/// <summary>
		/// Fades the sprite out at once for any index other than 0; returns 0 for time used.
		/// </summary>
		private float HideInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fBaseTime = fStartTime;
			if (iInfotextIndex != 0)
			{
				pSprite.QueueFade(fBaseTime, 1f, 0f, 0f);
			}
			return fBaseTime - fStartTime;
		}
		private float DoNothingForFSInfotexts(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fBaseTime = fStartTime;
			return fBaseTime - fStartTime;
		}
		/// <summary>
		/// Reel n uses the clip rect named "Reel" + (n + 1), e.g. reel 0 uses Reel1; the set ID is
		/// not read.
		/// </summary>
		private PhantomRect GetClipReelForReelOnSet(int iSetID, int iReelID)
		{
			string clipName = "Reel" + (iReelID + 1).ToString();
			return this.pAssetMap.pCoords.GetRect(clipName);
		}
		/// <summary>
		/// Set 1 is live during free spins and set 0 otherwise; every lookup of symbols on screen
		/// goes through this.
		/// </summary>
		private int GetAppropriateReelSet()
		{
			if (this.m_bDoingFreeSpins)
			{
				return 1;
			}
			return 0;
		}
		/// <summary>
		/// Visits every element of every inner array, so the [reel][row] arrays include the unused
		/// row-0 slot.
		/// </summary>
		private void DoVisitorOn2dArrayOfSprites(BettyBoopSlotGame.SpriteVisitor visitor, PhantomSprite[][] sprites)
		{
			for (int i = 0; i < sprites.Length; i++)
			{
				for (int j = 0; j < sprites[i].Length; j++)
				{
					visitor(sprites[i][j]);
				}
			}
		}
		private void DoVisitorOn1dArrayOfSprites(BettyBoopSlotGame.SpriteVisitor visitor, PhantomSprite[] sprites)
		{
			for (int i = 0; i < sprites.Length; i++)
			{
				visitor(sprites[i]);
			}
		}
		private void DoVisitorOnPhantomArrayListOfSprites(BettyBoopSlotGame.SpriteVisitor visitor, PhantomArrayList<PhantomSprite> sprites)
		{
			for (int i = 0; i < sprites.Size(); i++)
			{
				visitor(sprites.At(i));
			}
		}
		private void FadeOutSpriteNow(PhantomSprite pSprite)
		{
			pSprite.SetFadeLevel(0f);
		}
		private void FadeInSpriteNow(PhantomSprite pSprite)
		{
			pSprite.SetFadeLevel(1f);
		}
		private void UpdateSprite(PhantomSprite pSprite)
		{
			pSprite.Update();
		}
		private void DrawSprite(PhantomSprite pSprite)
		{
			pSprite.Draw();
		}
		/// <summary>
		/// After fWheelPreMoveWaitTime, moves toward the reel centre at the wheel-symbol speed,
		/// then holds for fWheelPostMoveWaitTime through a closing dummy action, so ActionsComplete
		/// covers the hold as well as the move. Insta-spin mode jumps and queues no hold.
		/// </summary>
		private void MoveSpriteToCenterOfReelsAndWait(PhantomSprite pSprite)
		{
			float fBaseTime = PhantomUtil.PhantomGetTimeMS() + this.fWheelPreMoveWaitTime;
			PhantomPoint pCenterOfReels = this.pListReelSets.At(this.GetAppropriateReelSet()).GetSymbolMidPosition(2, 2);
			if (OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				pSprite.QueueMove(fBaseTime, pSprite.GetMidPosition(), pCenterOfReels, 0f);
			}
			else
			{
				fBaseTime += pSprite.QueueMoveAtSpeed(fBaseTime, pSprite.GetMidPosition(), pCenterOfReels, this.fBaseWheelSymbolVelocity) + this.fWheelPostMoveWaitTime;
			}
			if (!OriginalIPSlotGame.bInstaSpinsEnabled)
			{
				pSprite.QueueDummyAction(fBaseTime, 1f);
			}
		}
		/// <summary>
		/// Builds the coloured video frame at its named anchor for a 3, 4 or 5 reel clump and tints
		/// it for the symbol. Any other size leaves an empty sprite, and an unknown symbol gets
		/// transparent white.
		/// </summary>
		private void InitReelVideoFrame(int iVideoSize, int iSymbolImageIndex)
		{
			this.pSprite_ReelVideoFrameColor = new PhantomSprite();
			switch (iVideoSize)
			{
			case 3:
			{
				PhantomPoint relocateCenter = this.GetSymbolMidPosition(0, 1, 2);
				this.pSprite_ReelVideoFrameColor.CreateFromPhantomTexture(this.pAssetMap.pTexture_ReelVideoFrameGrey);
				this.pSprite_ReelVideoFrameColor.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("ReelVideoFrameGrey_3Reels"));
				break;
			}
			case 4:
			{
				PhantomPoint relocateCenter = this.GetSymbolMidPosition(0, 1, 2);
				PhantomPoint oldCenter = this.GetSymbolMidPosition(0, 2, 2);
				relocateCenter = new PhantomPoint(relocateCenter.x + (oldCenter.x - relocateCenter.x) / 2f, relocateCenter.y);
				this.pSprite_ReelVideoFrameColor.CreateFromPhantomTexture(this.pAssetMap.pTexture_ReelVideoFrameGrey);
				this.pSprite_ReelVideoFrameColor.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("ReelVideoFrameGrey_4Reels"));
				break;
			}
			case 5:
			{
				PhantomPoint relocateCenter = this.GetSymbolMidPosition(0, 2, 2);
				this.pSprite_ReelVideoFrameColor.CreateFromPhantomTexture(this.pAssetMap.pTexture_ReelVideoFrameGrey);
				this.pSprite_ReelVideoFrameColor.SetMidPosition(this.pAssetMap.pCoords.GetMidPoint("ReelVideoFrameGrey_5Reels"));
				break;
			}
			}
			this.pSprite_ReelVideoFrameColor.SetColor(this.GetColorForCharacterSymbolIndex(iSymbolImageIndex));
		}
		/// <summary>
		/// Frame tint per symbol image; 0 and 1 share one tint, and indices outside 0 to 6 get
		/// white with alpha 0.
		/// </summary>
		private PhantomColor GetColorForCharacterSymbolIndex(int iSymbolImageIndex)
		{
			PhantomColor pColorToReturn = new PhantomColor(1f, 1f, 1f, 0f);
			switch (iSymbolImageIndex)
			{
			case 0:
			case 1:
				pColorToReturn = new PhantomColor(0f, 0.35686275f, 0.54901963f, 1f);
				break;
			case 2:
				pColorToReturn = new PhantomColor(0.8784314f, 0.101960786f, 0.63529414f, 1f);
				break;
			case 3:
				pColorToReturn = new PhantomColor(0.827451f, 0.09803922f, 0.13333334f, 1f);
				break;
			case 4:
				pColorToReturn = new PhantomColor(0.5294118f, 0f, 0.8156863f, 1f);
				break;
			case 5:
				pColorToReturn = new PhantomColor(0.1254902f, 0.7019608f, 0.13725491f, 1f);
				break;
			case 6:
				pColorToReturn = new PhantomColor(0.8666667f, 0.42352942f, 0.05882353f, 1f);
				break;
			}
			return pColorToReturn;
		}
		/// <summary>
		/// Calls the bound back end and returns its video index, or -1 for none.
		/// </summary>
		private int InitReelVideo(int iVideoSize, int iSymbolImageIndex)
		{
			return this.initReelVideo.Invoke(iVideoSize, iSymbolImageIndex);
		}
		private int InitBinkVideo(int iVideoSize, int iSymbolImageIndex)
		{
			return 0;
		}
		/// <summary>
		/// Builds a fresh video sprite at scale 2. A 3-reel clump centres it on the point for (0,
		/// 1, 2), a 5-reel clump on (0, 2, 2), and a 4-reel clump halfway between the two. It then
		/// loads the clip for symbols 0 to 6 and returns video indices 0 to 5, with symbols 0 and 1
		/// sharing index 0.
		/// </summary>
		private int InitTileMapVideo(int iVideoSize, int iSymbolImageIndex)
		{
			this.pSprite_ReelVideo = new PhantomSprite();
			this.pSprite_ReelVideo.SetScale(2f);
			int iVideoIndex = -1;
			switch (iVideoSize)
			{
			case 3:
			{
				PhantomPoint relocateCenter = this.GetSymbolMidPosition(0, 1, 2);
				this.pSprite_ReelVideo.SetMidPosition(relocateCenter);
				break;
			}
			case 4:
			{
				PhantomPoint relocateCenter = this.GetSymbolMidPosition(0, 2, 2);
				PhantomPoint oldCenter = this.GetSymbolMidPosition(0, 1, 2);
				relocateCenter = new PhantomPoint(oldCenter.x + (relocateCenter.x - oldCenter.x) / 2f, oldCenter.y);
				this.pSprite_ReelVideo.SetMidPosition(relocateCenter);
				break;
			}
			case 5:
			{
				PhantomPoint relocateCenter = this.GetSymbolMidPosition(0, 2, 2);
				this.pSprite_ReelVideo.SetMidPosition(relocateCenter);
				break;
			}
			}
			switch (iSymbolImageIndex)
			{
			case 0:
			case 1:
				this.pSprite_ReelVideo.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_SamReelClip);
				iVideoIndex = 0;
				break;
			case 2:
				this.pSprite_ReelVideo.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_DianeReelClip);
				iVideoIndex = 1;
				break;
			case 3:
				this.pSprite_ReelVideo.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_FrasierReelClip);
				iVideoIndex = 2;
				break;
			case 4:
				this.pSprite_ReelVideo.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_CarlaReelClip);
				iVideoIndex = 3;
				break;
			case 5:
				this.pSprite_ReelVideo.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_CliffReelClip);
				iVideoIndex = 4;
				break;
			case 6:
				this.pSprite_ReelVideo.CreateFromAnimatingTileMap(this.pAssetMap.pAnim_NormReelClip);
				iVideoIndex = 5;
				break;
			}
			return iVideoIndex;
		}
		/// <summary>
		/// Starts the bound video at fTime.
		/// </summary>
		private void BeginReelVideo(float fTime)
		{
			this.beginReelVideo.Invoke(fTime);
		}
		private void BeginBinkVideo(float fTime)
		{
		}
		private void BeginTileMapVideo(float fTime)
		{
			this.pSprite_ReelVideo.QueueStartAnimation(fTime);
		}
		private void DrawReelVideo()
		{
			this.drawReelVideo.Invoke();
		}
		private void DrawBinkVideo()
		{
		}
		private void DrawTileMapVideo()
		{
			this.pSprite_ReelVideo.Update();
			this.pSprite_ReelVideo.Draw();
		}
		/// <summary>
		/// Done in insta-spin mode, when the clip ends, or as soon as the mouse button is released,
		/// so a tap skips the video.
		/// </summary>
		private bool IsReelVideoDonePlaying()
		{
			return OriginalIPSlotGame.bInstaSpinsEnabled || this.isReelVideoDonePlaying.Invoke() || PhantomUtil.IsMouseButtonUp();
		}
		private bool IsBinkVideoDonePlaying()
		{
			return true;
		}
		/// <summary>
		/// The tile-map clip counts as done when the video sprite has no actions left.
		/// </summary>
		private bool IsTileMapVideoDonePlaying()
		{
			return this.pSprite_ReelVideo.ActionsComplete();
		}
		/// <summary>
		/// Initialises the tally video through the bound back end, which may replace
		/// pSprite_WheelTallyVideoSprite, then places, hides and scales the current sprite. The 1.8
		/// scale set here overrides the one set during init, and the clip length in ms is returned.
		/// </summary>
		private float InitWheelTallyVideo(int iVideoTypeToPlay, PhantomPoint pMidPoint)
		{
			float fVideoTimeMs = this.initTallyVideo.Invoke(iVideoTypeToPlay, this.pSprite_WheelTallyVideoSprite);
			this.pSprite_WheelTallyVideoSprite.SetMidPosition(pMidPoint);
			this.pSprite_WheelTallyVideoSprite.SetFadeLevel(0f);
			this.pSprite_WheelTallyVideoSprite.SetScale(1.8f);
			return fVideoTimeMs;
		}
		private float InitBinkTallyVideo(int iVideoTypeToPlay, PhantomSprite sprite)
		{
			return 0f;
		}
		/// <summary>
		/// Maps tally type 0 to clip 1 and types 8 and 9 to themselves; any other type gives -1,
		/// which means no clip.
		/// </summary>
		private int GetRandomVideo(int iVideoTypeToPlay)
		{
			int iVideoToPlay = -1;
			switch (iVideoTypeToPlay)
			{
			case 0:
				iVideoToPlay = 1;
				break;
			case 8:
				iVideoToPlay = 8;
				break;
			case 9:
				iVideoToPlay = 9;
				break;
			}
			return iVideoToPlay;
		}
		/// <summary>
		/// Builds a new tally sprite and an animation over all frames of the chosen clip, sets its
		/// sound for clips 0 to 3, and returns the length: 1000 × frames / fps, so 48 frames at 24
		/// fps give 2000 ms. No clip returns 0.
		/// </summary>
		private float InitTileMapTallyVideo(int iVideoTypeToPlay, PhantomSprite sprite)
		{
			int iNumFrames = 0;
			int iVideoToPlay = this.GetRandomVideo(iVideoTypeToPlay);
			this.pSprite_WheelTallyVideoSprite = new PhantomSprite();
			this.pSprite_WheelTallyVideoSprite.SetScale(2f);
			PhantomTileMap pVideoToPlay = null;
			switch (iVideoToPlay)
			{
			case 0:
				pVideoToPlay = this.pAssetMap.pTileMap_DianeMultiplierVideoClip;
				iNumFrames = pVideoToPlay.GetNumFrames();
				this.pSample_TallyVideoSound = this.pAssetMap.pSample_Diane_04_multiplier;
				break;
			case 1:
				pVideoToPlay = this.pAssetMap.pTileMap_WoodyMultiplierVideoClip;
				iNumFrames = pVideoToPlay.GetNumFrames();
				this.pSample_TallyVideoSound = this.pAssetMap.pSamples_MovieClipSamples[7];
				break;
			case 2:
				pVideoToPlay = this.pAssetMap.pTileMap_GroupOneMultiplierVideoClip;
				iNumFrames = pVideoToPlay.GetNumFrames();
				this.pSample_TallyVideoSound = this.pAssetMap.pSamples_MovieClipSamples[7];
				break;
			case 3:
				pVideoToPlay = this.pAssetMap.pTileMap_GroupTwoMultiplierVideoClip;
				iNumFrames = pVideoToPlay.GetNumFrames();
				this.pSample_TallyVideoSound = this.pAssetMap.pSamples_MovieClipSamples[7];
				break;
			case 8:
				pVideoToPlay = this.pAssetMap.pTileMap_NormBonusVideoClip;
				iNumFrames = pVideoToPlay.GetNumFrames();
				this.pSprite_WheelTallyVideoSprite.SetScale(1f);
				break;
			case 9:
				pVideoToPlay = this.pAssetMap.pTileMap_CliffBonusVideoClip;
				iNumFrames = pVideoToPlay.GetNumFrames();
				this.pSprite_WheelTallyVideoSprite.SetScale(1f);
				break;
			}
			if (pVideoToPlay != null)
			{
				AnimatingTileMap ani = new AnimatingTileMap(pVideoToPlay, 0, pVideoToPlay.GetNumFrames() - 1, this.pAssetMap.fReelVideoFPS, false);
				this.pSprite_WheelTallyVideoSprite.CreateFromAnimatingTileMap(ani);
			}
			return 1000f * iNumFrames / this.pAssetMap.fReelVideoFPS;
		}
		private void BeginWheelTallyVideo(float fDelay)
		{
			this.beginWheelTallyVideo.Invoke(fDelay);
		}
		private void BeginBinkTallyVideo(float fDelay)
		{
		}
		/// <summary>
		/// Fades the tally sprite in and starts it after fDelay, with its sound if one is set.
		/// </summary>
		private void BeginTileMapTallyVideo(float fDelay)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			this.pSprite_WheelTallyVideoSprite.QueueFade(fTime, 0f, 1f, 0f);
			this.pSprite_WheelTallyVideoSprite.QueueStartAnimation(fTime);
			if (this.pSample_TallyVideoSound != null)
			{
				this.pSprite_Sounds.QueuePlaySound(fTime, this.pSample_TallyVideoSound);
			}
		}
		private void UpdateWheelTallyVideo()
		{
			this.pSprite_WheelTallyVideoSprite.Update();
		}
		/// <summary>
		/// Deals one multiplier per coaster from a shuffled list: 10, 20, 100 on the 2x wheel, or
		/// 5, 10 and the -1 respin prize on the base wheel.
		/// </summary>
		private void InitNormPrizes()
		{
			PhantomArrayList<int> lPrizeValues = new PhantomArrayList<int>();
			if (this.IsWheel2x())
			{
				lPrizeValues.PushBack(10);
				lPrizeValues.PushBack(20);
				lPrizeValues.PushBack(100);
			}
			else
			{
				lPrizeValues.PushBack(5);
				lPrizeValues.PushBack(10);
				lPrizeValues.PushBack(-1);
			}
			for (int i = 0; i < 25; i++)
			{
				lPrizeValues.Shuffle();
			}
			for (int i = 0; i < this.iCoasterPrizes.Length; i++)
			{
				this.iCoasterPrizes[i] = lPrizeValues.PopFront();
				this.SetCoasterPrizeGraphic(i, this.iCoasterPrizes[i]);
			}
		}
		/// <summary>
		/// Tile per coaster prize: -1 → 0, 5 → 2, 10 → 4, 20 → 6, 100 → 8. Each prize's next tile
		/// is the one TurnOverCoaster shows for coasters not picked.
		/// </summary>
		private void SetCoasterPrizeGraphic(int iIndex, int iPrize)
		{
			int index = 0;
			switch (iPrize)
			{
			case -1:
				index = 0;
				break;
			case 5:
				index = 2;
				break;
			case 10:
				index = 4;
				break;
			case 20:
				index = 6;
				break;
			case 100:
				index = 8;
				break;
			}
			this.pSprites_CoasterPrizes[iIndex].SetCurrentTile(index);
		}
		/// <summary>
		/// Tile per book prize, in steps of 2 from -1 → 0 up to 30 → 14; the award-all tile (0) is
		/// drawn at 0.75 scale and the rest at 1.
		/// </summary>
		private void SetBookPrizeGraphic(int iIndex, int iPrize)
		{
			int index = 0;
			switch (iPrize)
			{
			case -1:
				index = 0;
				break;
			case 2:
				index = 2;
				break;
			case 3:
				index = 4;
				break;
			case 5:
				index = 6;
				break;
			case 10:
				index = 8;
				break;
			case 15:
				index = 10;
				break;
			case 20:
				index = 12;
				break;
			case 30:
				index = 14;
				break;
			}
			this.pSprites_BookPrizes[iIndex].SetCurrentTile(index);
			if (index == 0)
			{
				this.pSprites_BookPrizes[iIndex].SetScale(0.75f);
				return;
			}
			this.pSprites_BookPrizes[iIndex].SetScale(1f);
		}
		/// <summary>
		/// True once UpdateEndChangeWheelState has made the 2x wheel current; EndWheelSpinBonus
		/// does not reset it, but InitWheelSpinBonus does through SetCurrentWheelGraphics(true).
		/// </summary>
		private bool IsWheel2x()
		{
			return this.pWheel_Current == this.pWheel_2x;
		}
		/// <summary>
		/// In the wheel bonus, spins the current wheel to wedge 12, the 2x-change wedge, if it has
		/// not spun yet.
		/// </summary>
		private void TriggerSamOnWheel(ButtonEvent e)
		{
			if (base.GetCurrentBonusID() == 107)
			{
				if (this.pWheel_Current != null)
				{
					this.DoSpinWheel(12);
					Debug.Log("Your next spin will land on Betty!");
				}
			}
		}
		private void TriggerNormOnWheel(ButtonEvent e)
		{
			if (base.GetCurrentBonusID() == 107)
			{
				if (this.pWheel_Current != null)
				{
					this.DoSpinWheel(4);
					Debug.Log("Your next spin will land on Grampy!");
				}
			}
		}
		private void TriggerCliffOnWheel(ButtonEvent e)
		{
			if (base.GetCurrentBonusID() == 107)
			{
				if (this.pWheel_Current != null)
				{
					this.DoSpinWheel(20);
					Debug.Log("Your next spin will land on Koko!");
				}
			}
		}
		/// <summary>
		/// Picks, for each of the five reels on the live set, a stop that lands a wheel symbol,
		/// then positions the reels there and hands the stops to the set as cheated stops.
		/// </summary>
		private void TriggerWheelSymbols(ButtonEvent e)
		{
			int[][] iCheatStopPositions = new int[5][];
			iCheatStopPositions[0] = new int[1];
			iCheatStopPositions[1] = new int[1];
			iCheatStopPositions[2] = new int[1];
			iCheatStopPositions[3] = new int[1];
			iCheatStopPositions[4] = new int[1];
			HydraReelSet pSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			iCheatStopPositions[0][0] = pSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(11);
			iCheatStopPositions[1][0] = pSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(11);
			iCheatStopPositions[2][0] = pSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(11);
			iCheatStopPositions[3][0] = pSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(11);
			iCheatStopPositions[4][0] = pSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(11);
			for (int j = 0; j < pSet.GetNumberOfReels(); j++)
			{
				pSet.GetReel(j).SetReelPosition(iCheatStopPositions[j][0]);
			}
			this.pListReelSets.At(this.GetAppropriateReelSet()).CheatAllReels(iCheatStopPositions);
			this.pListReelSets.At(this.GetAppropriateReelSet()).SetReelsToCheat();
		}
		/// <summary>
		/// Builds free-spin-symbol stops for all five reels of both sets and registers them with
		/// the cheat window; ResetSpinBasedVariables rebuilds them every spin.
		/// </summary>
		private void GenerateFreeSpinsCheat()
		{
			int[][][] iFreeSpinCheatStops = new int[5][][];
			for (int i = 0; i < 2; i++)
			{
				iFreeSpinCheatStops[i] = new int[5][];
				HydraReelSet pSet = this.pListReelSets.At(i);
				for (int j = 0; j < 5; j++)
				{
					iFreeSpinCheatStops[i][j] = new int[1];
					iFreeSpinCheatStops[i][j][0] = pSet.GetReel(j).GetRandomReelStopForDesiredLandingSymbol(12);
				}
			}
			this.pCheatWindow.ActivateFreeSpinCheat(iFreeSpinCheatStops);
		}
		/// <summary>
		/// Picks a free-spin-symbol stop for each of the five reels and cheats all of them; only
		/// reels 1 to 3 are also moved to their stop positions here.
		/// </summary>
		private void TriggerFreeSpins(ButtonEvent e)
		{
			int[][] iCheatStopPositions = new int[5][];
			iCheatStopPositions[0] = new int[1];
			iCheatStopPositions[1] = new int[1];
			iCheatStopPositions[2] = new int[1];
			iCheatStopPositions[3] = new int[1];
			iCheatStopPositions[4] = new int[1];
			HydraReelSet pSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			iCheatStopPositions[0][0] = pSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(12);
			iCheatStopPositions[1][0] = pSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(12);
			iCheatStopPositions[2][0] = pSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(12);
			iCheatStopPositions[3][0] = pSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(12);
			iCheatStopPositions[4][0] = pSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(12);
			for (int j = 1; j < pSet.GetNumberOfReels() - 1; j++)
			{
				pSet.GetReel(j).SetReelPosition(iCheatStopPositions[j][0]);
			}
			this.pListReelSets.At(this.GetAppropriateReelSet()).CheatAllReels(iCheatStopPositions);
			this.pListReelSets.At(this.GetAppropriateReelSet()).SetReelsToCheat();
		}
		/// <summary>
		/// Applies a fixed stop position to each of the five reels of the live set and cheats them.
		/// </summary>
		private void TriggerBigWin(ButtonEvent e)
		{
			int[][] iCheatStopPositions = new int[5][];
			iCheatStopPositions[0] = new int[1];
			iCheatStopPositions[1] = new int[1];
			iCheatStopPositions[2] = new int[1];
			iCheatStopPositions[3] = new int[1];
			iCheatStopPositions[4] = new int[1];
			HydraReelSet pSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			iCheatStopPositions[0][0] = 38;
			iCheatStopPositions[1][0] = 44;
			iCheatStopPositions[2][0] = 41;
			iCheatStopPositions[3][0] = 45;
			iCheatStopPositions[4][0] = 33;
			for (int j = 0; j < pSet.GetNumberOfReels(); j++)
			{
				pSet.GetReel(j).SetReelPosition(iCheatStopPositions[j][0]);
			}
			this.pListReelSets.At(this.GetAppropriateReelSet()).CheatAllReels(iCheatStopPositions);
			this.pListReelSets.At(this.GetAppropriateReelSet()).SetReelsToCheat();
		}
	}
}
