/*
 * Builds Titanic's slot and runs its bonuses. The init overrides create the asset maps, the math
 * model, the sprites, the symbol pays, the symbols and three reel sets of five reels by three
 * rows, of which only set 0 is switched on. InitMathModel reads pAssetMap_Titanic, so
 * InitializeAssetMaps must run before it. Each bonus is an Init and Update pair: Init writes the
 * award into i64BonusAward, and Update calls EndTitanicBonus, which moves it into
 * m_i64BonusWinAmount, zeroes it and calls CheckPayoutStatus. The drawing pick'em is the only
 * bonus stepped through substates, on a timer and on tile picks.
 */
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// The rest of Titanic's slot: the fields its other parts read, its init chain (its asset maps,
	/// math, symbols and three reel sets: the base game's, HOTO's and MIC's), the sprites its
	/// render parts draw (blank: the art is not in the repository), and its bonuses.
	/// </summary>
	public partial class TitanicSlotGame
	{
		// Symbol ids: 0 to 17 the base game's, 18 to 28 HOTO's, 29 to 40 MIC's.
		private const int SYMBOL_COUNT = 41;
		/// <summary>
		/// Bonus and scatter ids share values with the math model's eSymbolType (MUSIC_3 is 11,
		/// MUSIC_4 is 12).
		/// </summary>
		private const int Symbol_Bonus = 11;
		private const int Symbol_ScatterDouble = 12;
		private const int Symbol_SafeWild = 13;
		private const int Symbol_ScatterWild = 14;
		private const int Symbol_10xWild = 15;
		private const int Symbol_BonusQuad = 16;
		private const int Symbol_ScatterCherry = 17;
		/// <summary>
		/// The first HOTO id (18) is the expanding wild that DoHotoExpandingSymbolFeatureWork looks
		/// for and InitHotoExpandingSymbolBonus spreads down a reel.
		/// </summary>
		private const int Symbol_M_HotoWaveform = 18;
		/// <summary>
		/// The first MIC id (29) is the clock symbol; a landed clock pays its reel's prize and then
		/// locks.
		/// </summary>
		private const int Symbol_M_FW = 29;
		private const int Symbol_M_BaselineWild = 40;
		// The MIC free spins; the wheel's pickup stop has the same value.
		private const int nMicSpins = 8;
		/// <summary>
		/// Pick'em tiles laid out 4 across and 3 down by EnterDrawingSetupState.
		/// </summary>
		private const int nDrawingPickemCount = 12;
		private const int OK_M_MysteryFeatureBanner = 59;
		private const int OK_M_BannerOffscreen_target = 60;
		private const int iBaselineReelSetID = 0;

		protected TitanicAssetMap pAssetMap_Titanic;
		protected TitanicSoundsAssetMap pAssetMap_Sounds;
		private TitanicSpecialMusicController specialMusicController;
		private HydraSymbol[] pSymbols;
		private HydraInfotext pInfoText;
		private CreditAccumulator bonusAccumulator, micClockAccumulator, pPickupAccumulator;
		private HydraPhantomButtonPalette buttonPalette_DrawingCheats = new HydraPhantomButtonPalette();
		private HydraPhantomButtonPalette pPalette_MicCheats = new HydraPhantomButtonPalette();
		private PhantomRect pRect_Reels, pRect_MicReels, pRect_TransitionParticleClip;
		private PhantomPoint pVector_OverlayScaleToScreen = new PhantomPoint(1f, 1f);

		private int iCurrentReelSet;
		/// <summary>
		/// -1 means no mystery feature, the same value the math model returns for none.
		/// </summary>
		private int iCurrentMysteryFeature = -1;
		/// <summary>
		/// Holds the drawing pick'em's current substate, one of the DrawingPickemStates values, or
		/// -1.
		/// </summary>
		private int iBonusSubstate = -1;
		private int iPostWheelBonus;
		/// <summary>
		/// Stays 1 outside the HOTO free spins; InitHotoPickBonus draws it and InitHotoTallyBonus
		/// puts it back to 1.
		/// </summary>
		private int iHotoPayoutMultiplier = 1;
		private int nBonusSymbolsLanded;
		private int nCheatSpins;
		private int iCheatDrawIndex = -1;
		private int iCheatMysteryJackpotIndex, iCheatMysteryReelWildsIndex, iCheatMysteryScatteredWildsIndex, iCheatMysteryDrawPickIndex;
		private int iCheatWheelHotoIndex, iCheatWheelSafeIndex, iCheatWheelMICIndex, iCheatWheelPickUpIndex, iCheatExtraSpinsIndex;
		private bool bIsCheatingMysteryJackpot, bIsCheatingMysteryReelWilds, bIsCheatingMysteryScatteredWilds, bIsCheatingMysteryDrawPick;
		private bool bIsCheatingWheelHoto, bIsCheatingWheelSafe, bIsCheatingWheelMIC, bIsCheatingWheelPickUp;
		private bool bShouldStopStoryboardMusic;
		private bool bIsHotoExpandActivatingThisSpin;
		private bool bDidAwardMicExtraSpin;
		private bool bIsInfotextActionQueued;
		private bool bIsInfotextToBeEnabled;
		/// <summary>
		/// Award of the bonus in progress, in pennies; bonuses add to it or set it, and
		/// EndTitanicBonus zeroes it after handing it on.
		/// </summary>
		private long i64BonusAward;
		private long i64WheelBonusAward;
		private long i64BaseCreditsForFreeSpins;
		/// <summary>
		/// One clock prize per MIC reel, in credits per bet per line, written by
		/// SetClockPrizeForReel.
		/// </summary>
		private int[] iMicPrizes;
		private int[] iMysteryWildReels = new int[0];
		/// <summary>
		/// Wheel stops counted as credit wedges in InitWheelBonus; stops 6 to 9 (HOTO, MIC, pickup,
		/// safe) are not in it and add nothing.
		/// </summary>
		private int[] iWheelCreditIndices = new int[] { 0, 1, 2, 3, 4, 5 };
		/// <summary>
		/// Indexed [reel][row], with rows counted from 1 as the reel set does, so each inner array
		/// needs one more entry than the visible rows.
		/// </summary>
		private bool[][] isALockedWild;
		private PhantomArrayList<int> pList_WheelBonusPrizes = new PhantomArrayList<int>();
		private PhantomArrayList<SlotSymbolPosition> pList_ClockPositionsThisSpin = new PhantomArrayList<SlotSymbolPosition>();
		private PhantomArrayList<SlotSymbolPosition> pList_ScatteredWildSlotPositions = new PhantomArrayList<SlotSymbolPosition>();

		// Times in ms.
		private float fNormalReelStopTime = 150f;
		private float fAnticipatingReelStopTime = 1500f;
		private float fMysteryWildReelsFirstSpinStopDelay = 3000f;
		private float fMysteryWildReelsEffectsStartDelay = 500f;
		private float fMysteryWildReelsReelplateFadeDuration = 500f;
		private float fMysteryWildReelsFirstWildPassDelay = 250f;
		private float fTimeBetweenWildReelOverlayPasses = 100f;
		private float fTimeAfterPassesUntilWildReelOverlaysLand = 300f;
		private float fWildReelOverlayMoveDuration = 250f;
		private float fMysteryScatteredWildsSpinDelayTime = 500f;
		private float fScatteredWildsSpinDuration = 2000f;
		private float fTimeUntilFirstScatteredWildFadesIn = 500f;
		private float fScatterWildFadeTimeBetweenReels = 300f;
		private float fScatterWildFadeDuration = 250f;
		private float fOverlayFadeDuration = 700f;
		private float fOverlayFadeMax = 1f;
		private float fBackdropOverlayFadeHalf = 0.5f;
		private float fMicCreditsMaxScale = 1f;

		private PhantomSprite pSprite_SecondTimer, pSprite_MicFreeSpin, pSprite_MicCreditsBackground, pSprite_MicCreditsText, spriteFreeSpinReelPlate;
		private PhantomSprite pSprite_Sounds, pSprite_StoryboardMusicTimer, pSprite_InfotextTimer;
		private PhantomSprite pSprite_DrawingBackground, pSprite_DrawingTally, pSprite_DrawingTallyText, pSprite_FoaK, pSprite_HackyButtonFadeUsingMultiplierBackground,
			pSprite_HotoBannerBonusReels, pSprite_HotoBannerMultiplier, pSprite_HotoPickBackground, pSprite_HotoReelplateDupe, pSprite_HotoTallyBackground, pSprite_HotoTallyText,
			pSprite_M_BlackOverlay, pSprite_M_FullReelWildsReelplate, pSprite_M_JackpotPickemExitPic, pSprite_M_JackpotPickemPickOne, pSprite_M_JackpotPickemYouWon,
			pSprite_M_MysteryFeatureBanner, pSprite_M_ScatteredWildsOverlay, pSprite_MaxiJackpotValueText, pSprite_MiniJackpotValueText, pSprite_MicStartBackground,
			pSprite_MicTallyBackground, pSprite_MicTallyText, pSprite_MicTouchToStart, pSprite_OverlayMovie, pSprite_PickUpSelectionFrame, pSprite_PickupBackground,
			pSprite_PickupMeter, pSprite_PickupMeterText, pSprite_PickupTallyBackground, pSprite_PickupTallyText, pSprite_SafeBackground, pSprite_SafeDarkOverlay,
			pSprite_SafeMultiplierBackground, pSprite_SafePickAnItem, pSprite_SafePickOne, pSprite_SafeTally, pSprite_SafeTallyBackground, pSprite_SafeTallySubText,
			pSprite_SafeTallyText, pSprite_ScatteredWildsOverlay, pSprite_ScratchTillYouMatch, pSprite_TransitionParticles, pSprite_WheelBonusBackground,
			pSprite_WheelBonusStick, pSprite_WheelSpinAgain, pSprite_WheelTallyBackground, pSprite_WheelTallyText, pSprite_WheelTouchToSpin,
			pSprite_WinningSafeCreditBlob, pSprite_WinningSafeCreditText;
		private PhantomSprite[] pSprites_CheatSafeCreditText, pSprites_CoverUps, pSprites_DrawingFrames, pSprites_DrawingPickemUnderlays, pSprites_DrawingPictureUnwon,
			pSprites_DrawingPictures, pSprites_DrawingPrizeText, pSprites_M_FullReelWildsOverlays, pSprites_M_FullReelWildsOverlaysLanding,
			pSprites_M_FullReelWildsOverlaysPassing, pSprites_MicCheats, pSprites_PickupCashPrizes, pSprites_PickupMultipliers, pSprites_SafeCreditBlobs, pSprites_SafeCreditText;
		private PhantomSprite[][] pSprites_Checkmarks, pSprites_GreyCircles, pSprites_LockWildAppearances, pSprites_LockWildsOnPaylines;
		/// <summary>
		/// Every sprite made through Sprite() is added here, and UpdateGameObjects updates this
		/// list each frame.
		/// </summary>
		private PhantomArrayList<PhantomSprite> pList_Sprites = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<PhantomSprite> pList_DarkenedButtonOverlays = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<PhantomSprite> pList_HotoSymbolExpansionExtraSprites = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<PhantomSprite> pList_HotoSymbolExpansionOriginalSprites = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<PhantomSprite> pList_JackpotPickemButtonSprites = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<PhantomSprite> pList_SafeMultiplierGraphics = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<PhantomSprite> pList_ScatteredWildOverlays = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<HydraPickemObject> pList_PickemObjects = new PhantomArrayList<HydraPickemObject>();
		private PhantomArrayList<HydraPickemObject> pList_UnpickedObjects = new PhantomArrayList<HydraPickemObject>();
		private PhantomArrayList<HydraPickemObject> pList_SafeMultiplierPickems = new PhantomArrayList<HydraPickemObject>();

		// The drawing pick'em: the prizes of the drawings, the drawings the picks reveal in order,
		// the matches of each, the next pick and the drawing it revealed.
		private PhantomArrayList<int> pList_DrawingPrizes = new PhantomArrayList<int>();
		private PhantomArrayList<int> pList_DrawingPicks = new PhantomArrayList<int>();
		/// <summary>
		/// How many times each of the three drawings has been revealed; it also picks the checkmark
		/// to show, so its values run 0 to 2 before the increment.
		/// </summary>
		private int[] iDrawingMatches = new int[3];
		/// <summary>
		/// Position in pList_DrawingPicks of the next reveal, moved on by
		/// EnterDrawingRevealPickState.
		/// </summary>
		private int iDrawingPickIndex;
		private int iDrawingRevealed;
		/// <summary>
		/// Start time, in ms, of the current drawing substate; the update compares the clock with
		/// it to know when to move on.
		/// </summary>
		private float fDrawingSubstateTime;

		public override string GetSlotName()
		{
			return "Titanic";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_Titanic = new TitanicAssetMap(atlas);
			pAssetMap_Sounds = new TitanicSoundsAssetMap(atlas);
			assetMapManager.Add(pAssetMap_Titanic);
			assetMapManager.Add(pAssetMap_Sounds);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Every one of the 25 lines is always bet, so the bet count matches the line count.
			m_iNumberOfPaylines = 25;
			m_iPaylinesBetCount = 25L;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			// HandlePayoutFinished runs each time the base slot sends FINISHED_PAYOUT.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandlePayoutFinished);
		}

		/// <summary>
		/// The game's math, unless one is set before the game loads.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();
			// A TitanicMathModel already assigned is kept; any other model, or none, is replaced
			// with a new one.
			if (!(mathModel is TitanicMathModel))
			{
				mathModel = new TitanicMathModel();
			}
			// The loader has to be attached before InitMathVars, because the model reads its
			// tables from pAssetMap_Titanic's math.
			mathModel.SetMathLoader(pAssetMap_Titanic.pMaths);
			mathModel.InitMathVars();
		}

		private PhantomSprite Sprite()
		{
			// Any sprite made here is updated every frame through pList_Sprites, with no separate
			// Update call needed.
			PhantomSprite pSprite = new PhantomSprite();
			pList_Sprites.Add(pSprite);
			return pSprite;
		}

		private PhantomSprite[] Sprites(int iCount)
		{
			// A count of 0 gives an empty array, which is how the sprite groups with no art get
			// set up below.
			PhantomSprite[] pSprites = new PhantomSprite[iCount];
			for (int i = 0; i < iCount; i++)
			{
				pSprites[i] = Sprite();
			}
			return pSprites;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			reelPlateDrawable = pAssetMap_Titanic.pTexture_BGReelPlate;
			freeSpinReelPlateDrawable = pAssetMap_Titanic.pTexture_BGReelPlate;
			m_pSampleStoryBoardMusic = pAssetMap_Sounds.pSamples_StoryboardMusic[0];
			// These four go through Sprite() as well, so the music and infotext timers run their
			// queued actions in UpdateGameObjects.
			pSprite_Sounds = Sprite(); pSprite_StoryboardMusicTimer = Sprite(); pSprite_InfotextTimer = Sprite(); spriteFreeSpinReelPlate = Sprite();
			// The block is handed out by index below; a sprite's place in it only matters for that
			// assignment.
			PhantomSprite[] p = Sprites(56);
			pSprite_DrawingBackground = p[0]; pSprite_DrawingTally = p[1]; pSprite_DrawingTallyText = p[2]; pSprite_FoaK = p[3]; pSprite_HackyButtonFadeUsingMultiplierBackground = p[4];
			pSprite_HotoBannerBonusReels = p[5]; pSprite_HotoBannerMultiplier = p[6]; pSprite_HotoPickBackground = p[7]; pSprite_HotoReelplateDupe = p[8]; pSprite_HotoTallyBackground = p[9];
			pSprite_HotoTallyText = p[10]; pSprite_M_BlackOverlay = p[11]; pSprite_M_FullReelWildsReelplate = p[12]; pSprite_M_JackpotPickemExitPic = p[13]; pSprite_M_JackpotPickemPickOne = p[14];
			pSprite_M_JackpotPickemYouWon = p[15]; pSprite_M_MysteryFeatureBanner = p[16]; pSprite_M_ScatteredWildsOverlay = p[17]; pSprite_MaxiJackpotValueText = p[18]; pSprite_MiniJackpotValueText = p[19];
			pSprite_MicStartBackground = p[20]; pSprite_MicTallyBackground = p[21]; pSprite_MicTallyText = p[22]; pSprite_MicTouchToStart = p[23]; pSprite_OverlayMovie = p[24];
			pSprite_PickUpSelectionFrame = p[25]; pSprite_PickupBackground = p[26]; pSprite_PickupMeter = p[27]; pSprite_PickupMeterText = p[28]; pSprite_PickupTallyBackground = p[29];
			pSprite_PickupTallyText = p[30]; pSprite_SafeBackground = p[31]; pSprite_SafeDarkOverlay = p[32]; pSprite_SafeMultiplierBackground = p[33]; pSprite_SafePickAnItem = p[34];
			pSprite_SafePickOne = p[35]; pSprite_SafeTally = p[36]; pSprite_SafeTallyBackground = p[37]; pSprite_SafeTallySubText = p[38]; pSprite_SafeTallyText = p[39];
			pSprite_ScatteredWildsOverlay = p[40]; pSprite_ScratchTillYouMatch = p[41]; pSprite_TransitionParticles = p[42]; pSprite_WheelBonusBackground = p[43]; pSprite_WheelBonusStick = p[44];
			pSprite_WheelSpinAgain = p[45]; pSprite_WheelTallyBackground = p[46]; pSprite_WheelTallyText = p[47]; pSprite_WheelTouchToSpin = p[48]; pSprite_WinningSafeCreditBlob = p[49];
			pSprite_WinningSafeCreditText = p[50];
			pSprite_MiniJackpotValueText.CreateFromText(string.Empty, pAssetMap_Titanic.pFont_MJPAward);
			pSprite_MaxiJackpotValueText.CreateFromText(string.Empty, pAssetMap_Titanic.pFont_MJPAward);
			pSprite_DrawingTallyText.CreateFromText(string.Empty, pAssetMap_Titanic.pFont_JDFTally);
			pSprite_FoaK.CreateFromPhantomTexture(pAssetMap_Titanic.pTexture_FOKind);
			// Five-of-a-kind art starts hidden; InitFiveOfAKindBonus fades it in.
			pSprite_FoaK.SetFadeLevel(0f);
			pSprites_CheatSafeCreditText = Sprites(0); pSprites_CoverUps = Sprites(0); pSprites_DrawingFrames = Sprites(3); pSprites_DrawingPickemUnderlays = Sprites(nDrawingPickemCount);
			pSprites_DrawingPictureUnwon = Sprites(3); pSprites_DrawingPictures = Sprites(3); pSprites_DrawingPrizeText = Sprites(3); pSprites_MicCheats = Sprites(0);
			pSprites_M_FullReelWildsOverlays = Sprites(5); pSprites_M_FullReelWildsOverlaysLanding = Sprites(5); pSprites_M_FullReelWildsOverlaysPassing = Sprites(5);
			pSprites_PickupCashPrizes = Sprites(0); pSprites_PickupMultipliers = Sprites(0); pSprites_SafeCreditBlobs = Sprites(0); pSprites_SafeCreditText = Sprites(0);
			pSprites_Checkmarks = new PhantomSprite[3][];
			// For each of the three drawings: three checkmarks, one per match, and the text for
			// its prize.
			for (int i = 0; i < 3; i++)
			{
				pSprites_Checkmarks[i] = Sprites(3);
				pSprites_DrawingPrizeText[i].CreateFromText(string.Empty, pAssetMap_Titanic.pFont_JDFPrize);
			}
			pInfoText = new HydraInfotext(0, 2);
			// The infotext is checked again each time a spin starts.
			pInfoText.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			pInfoText.AddInfotextSpriteAndTransitionDelegates(new PhantomSprite(pAssetMap_Titanic.pTileMap_InfoText), SwitchInfotext, DoNothing);
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// Holds one row of six pays per symbol id; InitSymbolLists reads rows 0 to 40, so
			// MAX_SYMBOL_COUNT must be at least SYMBOL_COUNT and this must run first.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSymbolPay[i] = new int[6];
			}
			mathModel.InitSymbolPays(iSymbolPay);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Base coordinate 0 becomes the reel plate rectangle from Titanic's coordinate file.
			pList_HydraBaseCoords[0] = pAssetMap_Titanic.pCoords.GetRect((int)ProIdx.REELPLATE);
		}

		/// <summary>
		/// The same 25 lines over 5 reels of 3 rows as BettyBoop's.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_25Lines_BettyBoop();
		}

		/// <summary>
		/// Every symbol of the three sets, its art from its set's animations.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			// Every symbol takes its size from reel 0 of set 0: the reel's width, and a third of
			// its height for three rows.
			PhantomRect rectReel = GetClipRectForReel(0, 0);
			AnimatingTileMap[][] pAnims = pAssetMap_Titanic.pAnims_Symbols;
			pSymbols = new HydraSymbol[SYMBOL_COUNT];
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				// Maps a global id to its set's animation: ids below 18 are base game frames, 18
				// to 28 HOTO's shifted by 18, 29 to 40 MIC's shifted by 29. For example, id 30 is
				// pAnims[2][1].
				AnimatingTileMap pAnim = i < 18 ? pAnims[0][i] : i < 29 ? pAnims[1][i - 18] : pAnims[2][i - 29];
				pSymbols[i] = new HydraSymbol(i, pAnim, rectReel.w, rectReel.h / 3f);
				pSymbols[i].SetSymbolPay(iSymbolPay[i]);
			}
			// Per-symbol setup comes after all 41 symbols exist and have their pays.
			SetupIndividualSymbols();
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Reel set i gets the math model's i-th reel strips; every set shares one symbol array
			// and one payline layout.
			for (int i = 0; i < 3; i++)
			{
				InitReelSet(i, m_iBetPerLine, pSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), mathModel.iReelProbs[i]);
			}
			// InitReelSet leaves each set inactive, hidden and silent, so only the base game's set
			// 0 is switched on here, and its clip rect becomes the reel area.
			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);
			pRect_Reels = pListReelSets.At(0).GetClipRect();
		}

		/// <summary>
		/// A reel set of five reels of three rows; HOTO's (1) pays its lines times the HOTO
		/// multiplier.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet pSet = new HydraReelSet();
			pSet.AttachHandleReelLandedEventDelegate(base.HandleReelLandedEvent);
			// Only the HOTO set pays through GetMultiplierForHotoPayout; sets 0 and 2 use the base
			// multiplier.
			pSet.AttachGetMultiplierForPayoutDelegate(reelSetID == 1 ? GetMultiplierForHotoPayout : base.GetMultiplierForPayout);
			pSet.SetReelSetID(reelSetID);
			pSet.AttachPaylineShapes(paylines);
			pSet.AttachPaylineColors(paylineColors);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			for (int i = 0; i < 5; i++)
			{
				// Each reel takes its own strip, reelProbs[i], shows three rows and clips to its
				// rect within its set.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], 3, GetClipRectForReel(reelSetID, i));
				pReel.SetReelStopSound(assetMap_HydraBase.pSample_reelstop);
				pSet.Add(pReel);
			}
			pSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));
			pSet.Init();
			// All sets start inactive; the caller decides which one to show.
			pSet.SetIsActive(false);
			pSet.SetIsVisible(false);
			pSet.SetDoBroadcastLineInfo(false);
			pListReelSets.Add(pSet);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			foreach (PhantomSprite pSprite in pList_Sprites)
			{
				pSprite.Update();
			}
			if (specialMusicController != null)
			{
				specialMusicController.Update();
			}
			pInfoText.Update();
			// A queued infotext change applies once, after the infotext timer's queued actions
			// finish; the flag is cleared first so it isn't applied again.
			if (bIsInfotextActionQueued && pSprite_InfotextTimer.ActionsComplete())
			{
				bIsInfotextActionQueued = false;
				pInfoText.SetEnabled(bIsInfotextToBeEnabled);
			}
		}

		#region MIC and HOTO
		private void ResetLockedWildStatuses()
		{
			// Clears every entry, row 0 included, so no clock stays locked into the next MIC
			// round.
			for (int i = 0; i < isALockedWild.Length; i++)
			{
				for (int j = 0; j < isALockedWild[i].Length; j++)
				{
					isALockedWild[i][j] = false;
				}
			}
		}

		/// <summary>
		/// The prize of a clock on the reel, in credits a bet per line, shown on the reel.
		/// </summary>
		private void SetClockPrizeForReel(int iReel, int iPrize)
		{
			iMicPrizes[iReel] = iPrize;
			// There is one credits text sprite, so it ends up showing the prize set last.
			pSprite_MicCreditsText.SetText(iPrize.ToString());
		}

		/// <summary>
		/// The clocks that this MIC spin lands, where no locked wild stands yet.
		/// </summary>
		private void DoMicClockSymbolFeatureWork()
		{
			// Reel set 2 is MIC's; rows run from 1 to the visible row count, matching
			// isALockedWild's indexing.
			HydraReelSet pSet = pListReelSets.At(2);
			for (int i = 0; i < pSet.GetNumberOfReels(); i++)
			{
				for (int j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					// A clock already locked at this spot is skipped, so only new clocks are
					// added. Positions are appended here; this method does not clear the list.
					if (pSet.GetSymbolImageIndexOffReelStrip(i, j) == Symbol_M_FW && !isALockedWild[i][j])
					{
						pList_ClockPositionsThisSpin.Add(new SlotSymbolPosition(i, j));
					}
				}
			}
		}

		/// <summary>
		/// The locked clocks stand as wilds on the MIC reels.
		/// </summary>
		private void SetSymbolTypesForLockedWilds()
		{
			HydraReelSet pSet = pListReelSets.At(2);
			for (int i = 0; i < isALockedWild.Length; i++)
			{
				// Row 0 is never visible, so the loop starts at row 1.
				for (int j = 1; j < isALockedWild[i].Length; j++)
				{
					if (isALockedWild[i][j])
					{
						// Each locked clock is set to the LOCKED_WILD type (40), so the line
						// evaluation counts it as a wild.
						pSet.SetSymbolType(i, j, (int)TitanicMathModel.eSymbolType.LOCKED_WILD);
					}
				}
			}
		}

		/// <summary>
		/// A HOTO spin expands when its reels land an expanding wild.
		/// </summary>
		private void DoHotoExpandingSymbolFeatureWork()
		{
			HydraReelSet pSet = pListReelSets.At(1);
			for (int i = 0; i < pSet.GetNumberOfReels(); i++)
			{
				for (int j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					// The OR keeps the flag true once any visible spot on the HOTO reels shows the
					// expanding wild; nothing here resets it to false.
					bIsHotoExpandActivatingThisSpin |= pSet.GetSymbolImageIndexOffReelStrip(i, j) == Symbol_M_HotoWaveform;
				}
			}
		}
		#endregion

		#region Bonuses
		/// <summary>
		/// Ends the current bonus, paying what it awarded.
		/// </summary>
		private void EndTitanicBonus()
		{
			// The award is copied before it is zeroed; swapping these two lines would pay nothing.
			m_i64BonusWinAmount = i64BonusAward;
			i64BonusAward = 0L;
			CheckPayoutStatus();
		}

		/// <summary>
		/// The first of the three shown prizes: 1 the maxi jackpot, else the mini.
		/// </summary>
		private void InitMysteryFeatureJackpotPickemBonus()
		{
			// Only the first prize of the list decides the award: 1 gives the maxi jackpot, and
			// any other value the mini.
			i64BonusAward = GetJackpotPickemPrizes()[0] == 1 ? GetMaxiJackpotValue() : GetMiniJackpotValue();
		}

		private void UpdateMysteryFeatureJackpotPickemBonus()
		{
			EndTitanicBonus();
		}

		private void InitMysteryFeatureDrawingPickemBonus()
		{
			SwitchToDrawingSubstate(DrawingPickemStates.INTRO_MOVIE);
		}

		/// <summary>
		/// The substates move on after their time; waiting for a pick moves on with the pick, and
		/// the exit ends the bonus.
		/// </summary>
		private void UpdateMysteryFeatureDrawingPickemBonus()
		{
			foreach (HydraPickemObject pPickem in pList_PickemObjects)
			{
				pPickem.Update();
			}
			// Exit ends the bonus at once and drops the tiles, so they are neither updated nor
			// picked again.
			if (iBonusSubstate == DrawingPickemStates.R7._7_EXIT)
			{
				pList_PickemObjects.Clear();
				EndTitanicBonus();
			}
			else if (iBonusSubstate != DrawingPickemStates.R7._2_WAIT_FOR_PICK && PhantomUtil.PhantomGetTimeMS() - fDrawingSubstateTime >= (bInstaSpinsEnabled ? 0f : 500f))
			{
				// A win is decided right after the evaluate step has counted the reveal: if that
				// drawing now has three matches, the highlight follows.
				bool bWon = iBonusSubstate == DrawingPickemStates.R7._4_EVALUATE_PICK && iDrawingMatches[iDrawingRevealed] == 3;
				// A miss at evaluate goes back to waiting for a pick, and any other timed substate
				// moves to the next number. With insta spins the wait is 0 ms, so a step passes
				// each update; otherwise each one lasts at least 500 ms. Example: intro 0, setup
				// 1, wait 2, pick, reveal 3, evaluate 4, then 2 again until a third match, then 5,
				// 6 and 7.
				int iNext = iBonusSubstate == DrawingPickemStates.R7._4_EVALUATE_PICK && !bWon ? DrawingPickemStates.R7._2_WAIT_FOR_PICK : iBonusSubstate + 1;
				SwitchToDrawingSubstate(iNext);
			}
		}

		private void OnDrawingPicked(int iIndex)
		{
			// Picks only count while a pick is awaited. The tile's index doesn't choose the
			// drawing; the reveal takes the next entry of the pick order.
			if (iBonusSubstate == DrawingPickemStates.R7._2_WAIT_FOR_PICK)
			{
				SwitchToDrawingSubstate(DrawingPickemStates.R7._3_REVEAL_PICK);
			}
		}

		private void EnterDrawingIntroMovieState(int iSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
			pSprite_DrawingBackground.SetFadeLevel(1f);
		}

		/// <summary>
		/// The tiles to pick, the drawings' prizes and the order the picks reveal the drawings.
		/// </summary>
		private void EnterDrawingSetupState(int iPreviousSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
			pList_DrawingPrizes = GetDrawingPickemPrizeValues();
			pList_DrawingPicks = GetDrawingPickemPrizePicks();
			// The matches and the pick position start again from zero in each setup.
			iDrawingMatches = new int[3];
			iDrawingPickIndex = 0;
			pList_PickemObjects.Clear();
			for (int i = 0; i < nDrawingPickemCount; i++)
			{
				// Tile i goes in column i % 4 and row i / 4; for example, tile 5 sits at column 1,
				// row 1, which gives 0.35 and 0.4.
				PhantomRect rect = new PhantomRect(0.2f + 0.15f * (i % 4), 0.2f + 0.2f * (i / 4), 0.12f, 0.15f);
				pList_PickemObjects.Add(new HydraPickemObject(i, rect, pAssetMap_Titanic.pTexture_PickTile, OnDrawingPicked));
			}
			for (int i = 0; i < 3; i++)
			{
				// Prizes are in credits per bet per line, so times the bet per line they become
				// pennies; for example, 40 at 25 a line shows 1000 pennies.
				pSprites_DrawingPrizeText[i].SetText(HydraUtil.GetMoneyStringFromPennies(pList_DrawingPrizes[i] * m_iBetPerLine, true, m_iBetPerLine >= 100));
			}
		}

		private void EnterDrawingWaitForPickState(int iPreviousSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
		}

		private void EnterDrawingRevealPickState(int iPreviousSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
			// The post-increment uses the current entry and then moves on to the next.
			iDrawingRevealed = pList_DrawingPicks[iDrawingPickIndex++];
		}

		private void EnterDrawingEvaluatePickState(int iPreviousSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
			// The checkmark shown is the drawing's match count before the increment, so the first
			// match lights checkmark 0 and the third lights checkmark 2, which brings the count to
			// 3.
			pSprites_Checkmarks[iDrawingRevealed][iDrawingMatches[iDrawingRevealed]++].SetFadeLevel(1f);
		}

		/// <summary>
		/// The drawing with three matches wins its prize.
		/// </summary>
		private void EnterDrawingHighlightWinState(int iPreviousSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
			// The drawing revealed last is the one with three matches, and its prize times the bet
			// per line is the award.
			i64BonusAward = pList_DrawingPrizes[iDrawingRevealed] * m_iBetPerLine;
			pSprites_DrawingFrames[iDrawingRevealed].SetFadeLevel(1f);
		}

		private void EnterDrawingTallyState(int iPreviousSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
			pSprite_DrawingTallyText.SetText(HydraUtil.GetMoneyStringFromPennies(i64BonusAward, true, m_iBetPerLine >= 100));
		}

		private void EnterDrawingExitState(int iPreviousSubstate, float fTime)
		{
			fDrawingSubstateTime = fTime;
			pSprite_DrawingBackground.SetFadeLevel(0f);
		}

		private void ExitDrawingIntroMovieState(int iNextSubstate, float fTime) { }
		private void ExitDrawingSetupState(int iNextSubstate, float fTime) { }
		private void ExitDrawingWaitForPickState(int iNextSubstate, float fTime) { }
		private void ExitDrawingRevealPickState(int iNextSubstate, float fTime) { }
		private void ExitDrawingEvaluatePickState(int iNextSubstate, float fTime) { }
		private void ExitDrawingHighlightWinState(int iNextSubstate, float fTime) { }
		private void ExitDrawingTallyState(int iNextSubstate, float fTime) { }
		private void ExitDrawingExitState(int iNextSubstate, float fTime) { }

		/// <summary>
		/// The wheel's credit stops, paid when it ends (the free spins show them with their win).
		/// </summary>
		private void InitWheelBonus()
		{
			i64WheelBonusAward = 0L;
			TitanicMathModel mm = mathModel as TitanicMathModel;
			foreach (int iPrize in pList_WheelBonusPrizes)
			{
				// Only credit wedges add to the total. Example: stops 2 and 7 add
				// GetWheelCredits(2) times the bet per line, and stop 7 (MIC) adds nothing.
				if (System.Array.IndexOf(iWheelCreditIndices, iPrize) >= 0)
				{
					i64WheelBonusAward += mm.GetWheelCredits(iPrize) * m_iBetPerLine;
				}
			}
			// The bonus award matches the wheel's credit total.
			i64BonusAward = i64WheelBonusAward;
		}

		private void UpdateWheelBonus()
		{
			EndTitanicBonus();
		}

		private void InitSafeBonus()
		{
			// The safe prize is in credits per bet per line, as are the pickup, clock and drawing
			// prizes.
			i64BonusAward = (mathModel as TitanicMathModel).GetSafePrize() * m_iBetPerLine;
		}

		private void UpdateSafeBonus()
		{
			EndTitanicBonus();
		}

		private void InitPickupBonus()
		{
			i64BonusAward = (mathModel as TitanicMathModel).GetPickupPrize() * m_iBetPerLine;
			// The pickup award is also added to the pickup accumulator, at the current time.
			pPickupAccumulator.Add(i64BonusAward, 0f, PhantomUtil.PhantomGetTimeMS());
		}

		private void UpdatePickupBonus()
		{
			EndTitanicBonus();
		}

		private void InitWheelCashoutBonus() { }

		private void UpdateWheelCashoutBonus()
		{
			EndTitanicBonus();
		}

		/// <summary>
		/// The multiplier of the HOTO free spins' line pays.
		/// </summary>
		private void InitHotoPickBonus()
		{
			// A drawn multiplier that stays in force until InitHotoTallyBonus sets it back to 1.
			iHotoPayoutMultiplier = (mathModel as TitanicMathModel).GetHotoMultiplier();
		}

		private void UpdateHotoPickBonus()
		{
			EndTitanicBonus();
		}

		/// <summary>
		/// Each HOTO reel showing an expanding wild turns wild on every row; the lines pay again.
		/// </summary>
		private void InitHotoExpandingSymbolBonus()
		{
			HydraReelSet pSet = pListReelSets.At(1);
			for (int i = 0; i < pSet.GetNumberOfReels(); i++)
			{
				// A reel expands if the expanding wild shows on any of its visible rows; for
				// example, one at row 3 fills rows 1, 2 and 3.
				if (pSet.GetNumberOfSymbolsOnReel(i, Symbol_M_HotoWaveform) > 0)
				{
					for (int j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
					{
						pSet.SetSymbolType(i, j, Symbol_M_HotoWaveform);
					}
				}
			}
			// Lines are evaluated again so the wins count the expanded reels.
			pSet.EvaluatePaylines();
		}

		private void UpdateHotoExpandingSymbolBonus()
		{
			EndTitanicBonus();
		}

		private void InitHotoTallyBonus()
		{
			iHotoPayoutMultiplier = 1;
		}

		private void UpdateHotoTallyBonus()
		{
			EndTitanicBonus();
		}

		/// <summary>
		/// The MIC free spins start: each reel's clock prize, no clock locked yet.
		/// </summary>
		private void InitMicWaitToStartBonus()
		{
			// The locks are cleared first, so a new round starts with no locked clocks.
			ResetLockedWildStatuses();
			for (int i = 0; i < iMicPrizes.Length; i++)
			{
				SetClockPrizeForReel(i, (mathModel as TitanicMathModel).GetMicPrize());
			}
		}

		private void UpdateMicWaitToStartBonus()
		{
			EndTitanicBonus();
		}

		/// <summary>
		/// Each clock landed pays its reel's prize and stays as a locked wild.
		/// </summary>
		private void InitClockLandingsBonus()
		{
			foreach (SlotSymbolPosition pos in pList_ClockPositionsThisSpin)
			{
				// Each new clock adds its reel's prize times the bet per line to the award.
				// Example: clocks on reels 0 and 3 with prizes 4 and 5 at 10 a line add 40 and 50,
				// which makes 90.
				i64BonusAward += iMicPrizes[pos.reel] * m_iBetPerLine;
				// A clock locks where it landed, so the next spins skip it and
				// SetSymbolTypesForLockedWilds turns it into a wild.
				isALockedWild[pos.reel][pos.row] = true;
			}
			// The accumulator gets the whole award, which at this point is the sum over this
			// spin's clocks.
			micClockAccumulator.Add(i64BonusAward, 0f, PhantomUtil.PhantomGetTimeMS());
		}

		private void UpdateClockLandingsBonus()
		{
			EndTitanicBonus();
		}

		private void InitMicTallyBonus()
		{
			// The locks are cleared at the tally, so they don't carry over to a later MIC round.
			ResetLockedWildStatuses();
		}

		private void UpdateMicTallyBonus()
		{
			EndTitanicBonus();
		}

		private void InitFiveOfAKindBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The art fades from 0 to 1 over 250 ms, and the sound starts at the same moment.
			pSprite_FoaK.QueueFade(fTime, 0f, 1f, 250f);
			pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_BG_5aK);
		}

		private void UpdateFiveOfAKindBonus()
		{
			EndTitanicBonus();
		}
		#endregion
	}
}
