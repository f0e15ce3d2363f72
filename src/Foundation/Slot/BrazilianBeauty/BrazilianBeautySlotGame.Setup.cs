/*
 * Sets up BrazilianBeauty's slot game: the symbol ids, the assets and sprites, the math-backed
 * pays and reel strips, the respin trigger, reel landing during the bonus, and the touch that
 * starts free spins. The setup calls run in a fixed order. InitPreAssetVariables fixes the lines,
 * AddInitAssetBundlesMethods queues the asset loading, and InitMathModel must create
 * BrazilianBeautyMathClass before Init. This is because InitSymbolPays, InitReelProbs,
 * InitFreeSpinReelProbs and InitRespinReelProbs all cast mathModel to that class. The respin
 * depends on state shared with the math: bRespinThisReel says which reels spin on respin strips,
 * and m_bDoingRespinBonus is cleared at the start of each spin.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	/// <summary>
	/// The part of the game that declares its symbols, its views and sounds, and its state, and
	/// sets up its math and its respin (trigger, strips, start). The symbols are the base set (0
	/// to 9, the sun god 9 the bonus symbol) with the wild 10, the free-spin set 11 to 21 and the
	/// respin set 22 to 32; a count of them doubles as the free spins won (the wild 10, the
	/// free-spin flute 15 and sun god 20).
	/// </summary>
	public partial class BrazilianBeautySlotGame
	{
		public static bool CONFIG_usingJPSCFormat;
		public static bool CONFIG_transitionCompensatesForReelOffset;
		public static int BrazilianBeautyBundleVersion1 = 1;
		public static int BrazilianBeautyBundleVersion2 = 1;

		public const int BRAZILIAN_BEAUTY_SYMBOL_WILD = 10;
		/// <summary>
		/// Each free-spin symbol is its base symbol plus 11, and each respin symbol (22 to 32) is
		/// its base symbol plus 22. For example, the base wild 10 becomes 21 in free spins and 32
		/// in the respin, and the sun god 9 becomes 20 and 31.
		/// </summary>
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_CITY = 12;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS = 13;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER = 14;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE = 15;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS = 16;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO = 17;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS = 18;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE = 19;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD = 20;
		public const int BRAZILIAN_BEAUTY_SYMBOL_FS_WILD = 21;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY = 22;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_CITY = 23;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS = 24;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER = 25;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE = 26;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS = 27;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO = 28;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS = 29;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE = 30;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD = 31;
		public const int BRAZILIAN_BEAUTY_SYMBOL_RS_WILD = 32;
		/// <summary>
		/// One past the last respin symbol 32, so it is the count of symbol ids 0 to 32.
		/// </summary>
		public const int BRAZILIAN_BEAUTY_SYMBOL_MAX_SYMBOL_ENUM = 33;

		public AnimatingTileMap m_pBonusBeautyAnimTilemap;
		public AnimatingTileMap m_pBonusPulseMeterAnimTilemap;
		public AnimatingTileMap m_pFSMessageFireAnimTilemap;
		public AnimatingTileMap m_pGlowHeartAnimTilemap;
		public AnimatingTileMap m_pLightingLoopAnimTilemap;
		public AnimatingTileMap m_pMeterEffectAnimTilemap;
		public AnimatingTileMap m_pSunGodFlameAnimTilemap;
		public AnimatingTileMap m_pTitleInfoEnterAnimTilemap;
		public AnimatingTileMap m_pTitleInfoExitAnimTilemap;
		/// <summary>
		/// These five-element arrays hold one entry per reel, indexed as the reel loop in
		/// InitPhantomSprites indexes them.
		/// </summary>
		public AnimatingTileMap[] m_pBeautyLandAnimTilemap = new AnimatingTileMap[5];
		public AnimatingTileMap[] m_pGemAnimTilemap = new AnimatingTileMap[4];
		public AnimatingTileMap[] m_pRespinFireAnimTilemap = new AnimatingTileMap[5];
		public AnimatingTileMap[] m_pSymbolLandAnimTilemap = new AnimatingTileMap[5];
		public PhantomAssetBundle bundle1;
		public PhantomAssetBundle bundle2;
		public PhantomFont obderelDashboardCreditsFont;
		public PhantomFont winMeterLargeFont;
		public PhantomFont winMeterMediumFont;
		public PhantomFont winMeterSmallFont;
		public PhantomJSONData jsonData;
		public PhantomParticleSystem pExplosionParticleSystem;
		public PhantomParticleSystem pMeterStarsParticleSystem;
		public PhantomRect winAnimDrawRect;
		public PhantomSample m_pSampleBaseToFreeTransition;
		public PhantomSample m_pSampleBonusTally;
		public PhantomSample m_pSampleButtonPress;
		public PhantomSample m_pSampleDrumRoll;
		public PhantomSample m_pSampleDrumRoll2;
		public PhantomSample m_pSampleDrumRoll2End;
		public PhantomSample m_pSampleDrumRollEnd;
		public PhantomSample m_pSampleFreeSpinMusicIntro;
		public PhantomSample m_pSampleGirlLand;
		public PhantomSample m_pSampleGirlLand2;
		public PhantomSample m_pSampleGirlStop;
		public PhantomSample m_pSampleGirlTrigger;
		public PhantomSample m_pSamplePMBangup;
		public PhantomSample m_pSamplePlaceHolder;
		public PhantomSample m_pSampleRSLogo3;
		public PhantomSample m_pSampleRSLogo4;
		public PhantomSample m_pSampleRSLogo5;
		public PhantomSample m_pSampleRS_SunGod;
		public PhantomSample m_pSampleRS_WILD;
		public PhantomSample m_pSampleRS_WILD2;
		public PhantomSample m_pSampleReelStop;
		public PhantomSample m_pSampleRespinFlames;
		public PhantomSample m_pSampleRespinReelStop;
		public PhantomSample m_pSampleRespinTrigger;
		public PhantomSample m_pSampleRespinTrigger2;
		public PhantomSample m_pSampleSlideSFX;
		public PhantomSample m_pSampleSunGod1;
		public PhantomSample m_pSampleSunGod2;
		public PhantomSample m_pSampleTouchToStart;
		public PhantomSample[] m_pSampleBB_Trig = new PhantomSample[5];
		public PhantomSample[] m_pSamplesSpecificGameFreeSpinMusic = new PhantomSample[7];
		public PhantomText remainingFreeSpinsText = new PhantomText(null);
		public PhantomTexture m_pBonusGirlWhiteTexture;
		public PhantomTexture m_pBonusMiddleWhiteTexture;
		public PhantomTexture m_pBonusSideWhiteTexture;
		public PhantomTexture m_pBonusSwirlTexture;
		public PhantomTexture m_pBonusTopMeterTexture;
		public PhantomTexture m_pFreeSpinAnnounceTexture;
		public PhantomTexture m_pGenericSymbolLandTexture;
		public PhantomTexture m_pHelpScreenBackgroundTexture;
		public PhantomTexture m_pInfillTexture1;
		public PhantomTexture m_pInfillTexture2;
		public PhantomTexture m_pLowerBarTexture;
		public PhantomTexture m_pOrangeGlowTexture;
		public PhantomTexture m_pPurpleStripTexture;
		public PhantomTexture m_pUpperBarTexture;
		/// <summary>
		/// The array holds three textures, but InitPhantomSprites makes sprites from only the first
		/// two, matching the two-element m_pBonusPrizeBarSprite.
		/// </summary>
		public PhantomTexture[] m_pBonusPrizeBarTexture = new PhantomTexture[3];
		public PhantomTexture[] m_pFreeSpinNumAnnounceTexture = new PhantomTexture[3];
		public PhantomTileMap m_pBeautyLandTilemap;
		public PhantomTileMap m_pBonusBeautyTilemap;
		public PhantomTileMap m_pBonusPulseMeterTilemap;
		public PhantomTileMap m_pBonusStartButtonTilemap;
		public PhantomTileMap m_pFSMessageFireTilemap;
		public PhantomTileMap m_pGlowHeartTilemap;
		public PhantomTileMap m_pLightingLoopTilemap;
		public PhantomTileMap m_pMeterEffectTilemap;
		public PhantomTileMap m_pRemainingGirlCountTilemap;
		public PhantomTileMap m_pRespinFireTilemap;
		public PhantomTileMap m_pRespinTriggerTilemap;
		public PhantomTileMap m_pSymbolBasicAnim;
		public PhantomTileMap m_pSymbolBasicSunGodAnim;
		public PhantomTileMap m_pSymbolFreeSpinAnim;
		public PhantomTileMap m_pSymbolLandTilemap;
		public PhantomTileMap m_pSymbolRespinAnim;
		public PhantomTileMap m_pTitleInfoTilemap;
		public PhantomTileMap ptm_RetriggerAnim;
		public PhantomTileMap[] m_pGemTilemap = new PhantomTileMap[4];
		public Texture2D freeSpinReelPlateTexture;
		public Texture2D payglass1Texture;
		public Texture2D payglass2Texture;
		public Texture2D payglass3Texture;
		public Texture2D payglass4Texture;
		public Texture2D reelPlateTexture;
		public Texture2D texture_BonusAssets;
		public Texture2D texture_FontFreeGames;
		public Texture2D texture_FontFreeSpinTop;
		public Texture2D texture_FontLargeTally;
		public Texture2D texture_FontMediumSpins;
		public Texture2D texture_FontMetersFree;
		public Texture2D texture_FontNextPrize;
		public Texture2D texture_FreeSpinGlowyAnim;
		public Texture2D texture_FreeSpinMessage1;
		public Texture2D texture_FreeSpinMessage2;
		public Texture2D texture_GenericSymbolLand;
		public Texture2D texture_GreenGemAnim;
		public Texture2D texture_HelpPageBackground;
		public Texture2D texture_LightingLoopAnim1;
		public Texture2D texture_LightingLoopAnim2;
		public Texture2D texture_MeterEffectTilemap0;
		public Texture2D texture_MeterEffectTilemap1;
		public Texture2D texture_MeterEffectTilemap2;
		public Texture2D texture_PulseMeter;
		public Texture2D texture_PurpleGemAnim;
		public Texture2D texture_PurpleStrip;
		public Texture2D texture_RedGemAnim;
		public Texture2D texture_RemainingGirlCount;
		public Texture2D texture_RespinSymbols;
		public Texture2D texture_SplashTally;
		public Texture2D texture_StartBonusButton;
		public Texture2D texture_SymbolBasicSunGodTilemap1;
		public Texture2D texture_SymbolBasicSunGodTilemap2;
		public Texture2D texture_SymbolBasicTilemap1;
		public Texture2D texture_SymbolBasicTilemap2;
		public Texture2D texture_SymbolFreeSpinTilemap1;
		public Texture2D texture_SymbolFreeSpinTilemap2;
		public Texture2D texture_TitleInfo1;
		public Texture2D texture_TitleInfo2;
		public Texture2D texture_WhiteGemAnim;
		public bool bDoingAnticipation;
		public bool m_bDoingRespinBonus;
		public float fFreeSpinSetupTimer;
		public float lastWinAnimUpdateTime;
		public int m_iBonusNextPrizeLevel;
		public int m_iRemainingGirls;
		public long m_iBonusCurrentPrizeValue;
		public long m_iBonusNextPrizeValue;
		public PhantomSprite m_pBonusBeautySprite = new PhantomSprite();
		public PhantomSprite m_pBonusGirlWhiteSprite = new PhantomSprite();
		public PhantomSprite m_pBonusMiddleWhiteSprite = new PhantomSprite();
		public PhantomSprite m_pBonusPulseMeterSprite = new PhantomSprite();
		public PhantomSprite m_pBonusSideWhiteSprite = new PhantomSprite();
		public PhantomSprite m_pBonusStartButtonSprite = new PhantomSprite();
		public PhantomSprite m_pBonusSwirlSprite = new PhantomSprite();
		public PhantomSprite m_pCurrentPrizeTextSprite = new PhantomSprite(string.Empty, null);
		public PhantomSprite m_pFSMessageFireSprite = new PhantomSprite();
		public PhantomSprite m_pFreeSpinAnnounceSprite = new PhantomSprite();
		public PhantomSprite m_pGlowHeartSprite = new PhantomSprite();
		public PhantomSprite m_pInfillSprite1 = new PhantomSprite();
		public PhantomSprite m_pLowerBarSprite = new PhantomSprite();
		public PhantomSprite m_pMeterEffectSprite = new PhantomSprite();
		public PhantomSprite m_pNextPrizeTextSprite = new PhantomSprite(string.Empty, null);
		public PhantomSprite m_pOrangeGlowSprite = new PhantomSprite();
		public PhantomSprite m_pPurpleStripSprite = new PhantomSprite();
		public PhantomSprite m_pRemainingGirlCountSprite = new PhantomSprite();
		public PhantomSprite m_pRespinTriggerSprite = new PhantomSprite();
		public PhantomSprite m_pTitleBarEnterSprite = new PhantomSprite();
		public PhantomSprite m_pTitleBarExitSprite = new PhantomSprite();
		public PhantomSprite m_pTopAwardTextSprite = new PhantomSprite(string.Empty, null);
		public PhantomSprite m_pUpperBarSprite = new PhantomSprite();
		public PhantomSprite pExplosion = new PhantomSprite();
		public PhantomSprite pRespinOverlayRectControl = new PhantomSprite();
		public PhantomSprite pSplashStars = new PhantomSprite();
		public PhantomSprite winTextSprite = new PhantomSprite(string.Empty, null);
		public PhantomSprite[] m_pBeautyLandSprite = new PhantomSprite[5];
		public PhantomSprite[] m_pBonusPrizeBarSprite = new PhantomSprite[2];
		public PhantomSprite[] m_pFreeSpinNumAnnounceSprite = new PhantomSprite[3];
		public PhantomSprite[] m_pGemAnimSprite = new PhantomSprite[4];
		public PhantomSprite[] m_pRespinFireSprite = new PhantomSprite[5];
		public PhantomSprite[] m_pSunGodFlameSprite = new PhantomSprite[5];
		public PhantomSprite pMeterStars = new PhantomSprite();
		/// <summary>
		/// Indexed [reel, row] with row 0 to 2. InitPhantomSprites places row 0 at the reel's
		/// visible row 1, so each row index is one less than the reel row it covers.
		/// </summary>
		public PhantomSprite[,] m_pRespinOverlay = new PhantomSprite[5, 3];
		public PhantomRect[] winAnimUVRects = new PhantomRect[13];
		/// <summary>
		/// One flag per reel, read by InitRespinReelProbs. A true flag gives the reel its respin
		/// strip; a false one gives it a three-symbol strip that keeps showing its current symbols.
		/// </summary>
		public bool[] bRespinThisReel = new bool[5];

		/// <summary>
		/// The game plays its math's data on 25 lines, all bet.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			// All 25 lines are bet; the bet count is a long, unlike the line count.
			m_iNumberOfPaylines = 25;
			m_iPaylinesBetCount = 25L;
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// The base class queues its loaders first, so this game's bundles load after them.
			InitCoroutineQueue.Add(InitAssetBundles());
		}

		public override void InitMathModel()
		{
			// Created only on the first call; later calls keep the existing model and any state it
			// holds.
			if (mathModel == null)
			{
				mathModel = new BrazilianBeautyMathClass();
			}
		}

		public override void Init()
		{
			// Setup runs in this order: payline renderer, pays, reels, then the strips.
			// InitReelProbs hands slotReels to the math, which indexes them by reel number.
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
		}

		public override void InitSymbolPays()
		{
			// The base pays come first, and the math then writes its own pays into symbolPays.
			base.InitSymbolPays();
			((BrazilianBeautyMathClass)mathModel).InitSymbolPays(symbolPays);
			// Each symbol's rank is its own id, for example symbol 5 has rank 5, so higher ids
			// rank higher.
			for (int i = 0; i < iSymbolRank.Length; i++)
			{
				iSymbolRank[i] = i;
			}
		}

		/// <summary>
		/// The cast throws if mathModel is another class. If InitMathModel has not run, the null
		/// model makes the call fail.
		/// </summary>
		public override void InitReelProbs()
		{
			((BrazilianBeautyMathClass)mathModel).InitReelProbs(slotReels);
		}

		/// <summary>
		/// Free spins replace the strips on the same slotReels, using the math's free-spin strips.
		/// </summary>
		public override void InitFreeSpinReelProbs()
		{
			((BrazilianBeautyMathClass)mathModel).InitFreeSpinReelProbs(slotReels);
		}

		/// <summary>
		/// The respin's strips: the reels marked in bRespinThisReel respin, the others keep what
		/// they show.
		/// </summary>
		public void InitRespinReelProbs()
		{
			((BrazilianBeautyMathClass)mathModel).InitRespinReelProbs(slotReels, bRespinThisReel);
		}

		/// <summary>
		/// The sprites the bonuses move, made on the views: a sprite a reel (and one a symbol of
		/// the reels, over which the respin's overlay shows the symbols it holds).
		/// </summary>
		public override void InitPhantomSprites()
		{
			// The base sprites are made first. The loops below then read the tilemaps and
			// textures, which must already be loaded.
			base.InitPhantomSprites();
			for (int r = 0; r < 5; r++)
			{
				// Each reel's land and fire sprites get that reel's own animation tilemap. In
				// contrast, the five flame sprites all share the single m_pSunGodFlameAnimTilemap.
				m_pBeautyLandSprite[r] = new PhantomSprite(m_pBeautyLandAnimTilemap[r]);
				m_pRespinFireSprite[r] = new PhantomSprite(m_pRespinFireAnimTilemap[r]);
				m_pSunGodFlameSprite[r] = new PhantomSprite(m_pSunGodFlameAnimTilemap);
				for (int row = 0; row < 3; row++)
				{
					m_pRespinOverlay[r, row] = new PhantomSprite(m_pSymbolBasicAnim);
					// Overlay row 0 is positioned at reel row 1, so the three overlays sit on the
					// visible rows 1 to 3.
					m_pRespinOverlay[r, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(r, row + 1, m_eSlotType));
				}
			}
			for (int i = 0; i < 4; i++)
			{
				m_pGemAnimSprite[i] = new PhantomSprite(m_pGemAnimTilemap[i]);
			}
			// Each of the three announce textures gets its own sprite, in the same index order.
			for (int i = 0; i < 3; i++)
			{
				m_pFreeSpinNumAnnounceSprite[i] = new PhantomSprite(m_pFreeSpinNumAnnounceTexture[i]);
			}
			for (int i = 0; i < 2; i++)
			{
				m_pBonusPrizeBarSprite[i] = new PhantomSprite(m_pBonusPrizeBarTexture[i]);
			}
		}

		public override int GetBonusSymbol()
		{
			// The sun god.
			return 9;
		}

		public override int GetWildSymbol()
		{
			// The wild follows the symbol set on the reels: 21 while free spins play, and 10
			// otherwise, including during the respin.
			return m_bDoingFreeSpins ? BRAZILIAN_BEAUTY_SYMBOL_FS_WILD : BRAZILIAN_BEAUTY_SYMBOL_WILD;
		}

		/// <summary>
		/// The sun god on three reels or more, outside free spins, starts the respin (bonus 1)
		/// once the spin is paid: the reels without it respin for more of it.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> queue)
		{
			// Reels are counted, not symbols: two sun gods on one reel count once, and a reel
			// counts when it shows at least one.
			int iSunGodReels = 0;
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				if (GetNumberOfSymbolsOnReel(r, GetBonusSymbol(), false) > 0)
				{
					iSunGodReels++;
				}
			}
			// Free spins never start the respin. Outside them, two sun-god reels are not enough:
			// three reels out of five trigger it.
			if (m_bDoingFreeSpins || iSunGodReels < 3)
			{
				return;
			}
			// The payout task goes into the queue ahead of the respin, so the spin's wins are paid
			// before the respin begins.
			BonusInformation payout = new BonusInformation();
			payout.eTaskType = BonusRoundTasks.PAYOUT;
			AddBonusToQueue(payout, queue);
			BonusInformation respin = new BonusInformation();
			respin.eTaskType = BonusRoundTasks.BONUS;
			// Id 1 marks the respin. HandleBonusInput uses id 3 for the free-spin intro.
			respin.iUniqueID = 1;
			// With insta-spins on, the trigger is shown for a hundredth of the usual time (10
			// instead of 1000).
			respin.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : 1000f;
			AddBonusToQueue(respin, queue);
		}

		/// <summary>
		/// The respin's reels land while it plays; a spin's are the engine's.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			// Outside the bonus, reels spin and land through the engine. Only during the bonus
			// does the loop below drive them.
			if (m_eGameState != GameStates.DOING_BONUS)
			{
				base.UpdateSpinningReelsState();
				return;
			}
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				// Every reel is updated with the same game-clock reading in milliseconds, which
				// stands still while the game is paused. A reel whose Update returns true has its
				// landing handled straight away in that same frame.
				if (slotReels[r].Update(PhantomUtil.PhantomGetTimeMS()))
				{
					HandleReelLandedEvent(r, 1);
				}
			}
		}

		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// The respin flag is cleared on every new spin, so a respin from an earlier spin does
			// not carry over.
			m_bDoingRespinBonus = false;
		}

		/// <summary>
		/// The free-spin intro (bonus 3) waits for a touch once its start button shows (the free
		/// spins are set up then); the touch plays the free spins won.
		/// </summary>
		public override void HandleBonusInput()
		{
			// Input.GetMouseButtonUp is true only in the frame the button is released, so a held
			// touch does not start the free spins again on later frames.
			if (GetCurrentBonusID() == 3 && m_bDoingFreeSpins && Input.GetMouseButtonUp(0))
			{
				m_pSampleTouchToStart.Play();
				BonusInformation freeSpins = new BonusInformation();
				freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
				// The free spins won are read when the touch comes, not when the intro began.
				freeSpins.iFreeSpinCount = m_iNumberFreeSpinsWon;
				// The free-spin task joins whichever queue GetRelevantTaskQueue returns, and
				// CheckPayoutStatus then runs on that queue.
				AddBonusToQueue(freeSpins, GetRelevantTaskQueue());
				CheckPayoutStatus();
			}
		}
	}
}
