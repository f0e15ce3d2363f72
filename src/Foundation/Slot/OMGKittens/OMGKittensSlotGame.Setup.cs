using UnityEngine;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	/// <summary>
	/// OMGKittens' symbols, views, sounds and state, its reels (a cat reel over each reel), its
	/// math and its five-by-four layout of 40 lines. Its art and sounds are not in the first
	/// commit: they are blank.
	/// </summary>
	public partial class OMGKittensSlotGame
	{
		// The cats of the cat reels: the golden cat (the tiger) raises the free spins' multiplier,
		// the whiskers cat pays the whiskers scatter, and the bubbles cat raises the number of
		// free spins. The spin counts' table reads the bubbles cat as 20.
		public const int OMGK_SYMBOL_GOLDEN_CAT = 0;
		public const int OMGK_SYMBOL_WHISKERS = 4;
		public const int OMGK_SYMBOL_WILD = 16;
		public const int OMGK_SYMBOL_OMG_BUBBLES_2X_MULTI = 20;
		// The multiplied cats' frames: 2x, 3x, 5x, 10x and 100x of the tiger from 20, of the
		// whiskers cat from 25 and of the bubbles cat from 30.
		public const int OMGK_SYMBOL_OMG_TIGER_3X_MULTI = 21;
		public const int OMGK_SYMBOL_OMG_TIGER_5X_MULTI = 22;
		public const int OMGK_SYMBOL_OMG_TIGER_100X_MULTI = 24;
		public const int OMGK_SYMBOL_OMG_WHISKERS_2X_MULTI = 25;
		public const int OMGK_SYMBOL_OMG_WHISKERS_3X_MULTI = 26;
		public const int OMGK_SYMBOL_OMG_WHISKERS_5X_MULTI = 27;
		public const int OMGK_SYMBOL_OMG_WHISKERS_10X_MULTI = 28;
		public const int OMGK_SYMBOL_OMG_WHISKERS_100X_MULTI = 29;
		public const int OMGK_SYMBOL_OMG_BUBBLES_3X_MULTI = 31;
		public const int OMGK_SYMBOL_OMG_BUBBLES_5X_MULTI = 32;
		public const int OMGK_SYMBOL_OMG_BUBBLES_10X_MULTI = 33;
		public const int OMGK_SYMBOL_OMG_BUBBLES_100X_MULTI = 34;
		// A cat reel's stop with no cat: the reel under it shows.
		public const int OMGK_SYMBOL_BLANK = 35;

		public const int SPECIAL_FS_ED_TRIGGER_FREESPINS = 1;
		public const int SPECIAL_FS_ED_POST_BONUS = 5;
		public const int OMGK_FS_ED_TRIGGER_STATE_INITIALIZE = 0;
		public const int OMGK_FS_ED_TRIGGER_STATE_AWAIT_TOUCH = 1;
		public const int OMGK_FS_ED_TRIGGER_STATE_WAIT_A_MOMENT = 2;
		// Milliseconds: the award shows before its intro; rounds end after the long time, or at
		// once with insta spins.
		public const float OMGK_FS_ED_TRIGGER_AWARD_TIME = 1000.0f;
		public const float OMGK_FS_ED_TRIGGER_FS_LONG = 1000.0f;
		public const float OMGK_FS_ED_TRIGGER_FS_SHORT_MOCK = 0.0f;
		// A winning symbol grows by this much of its size; its shadow is fully shown at it.
		public const float WINNING_SYMBOL_MAX_SCALE_INCREMENT = 1.0f / 15.0f;

		public new OMGKittensMathClass mathModel;
		public SlotReel[] pSlotReels_Cats;
		// The cat reels' stops of a cheat spin.
		public int[] iCheatCatSymbols = new int[5];
		bool[] bReelsLandedThisSpin = new bool[5];

		public int iFifthCatMultiplier = -1;
		public int iCatThatisMultiplier = -1;
		public bool bAddCatMultiplier;
		public int iFreeSpinMultiplier = 1;
		int iNumberOfFreeSpins;
		int iTriggeredNumberOfWhiskers;
		bool bThereIsWhiskers;
		long i64WhiskersBonusCredits;
		int eSubGameState;
		int iShowThisBorder;
		int iLastCat = -1;
		bool bScalingDown, bWaitForNextSpin, bUsesCustomBigWin, bShowingPicturePay;
		bool bStartFreeSpinMusic = true;
		float[] fParticleSpeed = new float[5];
		bool[] bThisParticleRotates = new bool[5];

		PhantomSprite pSprite_DummyTimer = new PhantomSprite(), pSpriteSounds = new PhantomSprite();
		PhantomSprite pSprite_ReelFrame = new PhantomSprite(), pSprite_WinningSymbolScaler = new PhantomSprite();
		PhantomSprite pSprite_Logo = new PhantomSprite(), pSprite_AnticipationEffect = new PhantomSprite(), pSprite_TouchToStart = new PhantomSprite();
		PhantomSprite pSprite_WhiteSquareFade = new PhantomSprite(), pSprite_FeatureTopFlash = new PhantomSprite(), pSprite_MixedBackgroundHider = new PhantomSprite();
		PhantomSprite pSprite_FiveOfACat_Border3PP = new PhantomSprite(), pSprite_FiveOfACat_Border4PP = new PhantomSprite(), pSprite_FiveOfACat_Border4PP_Underlay = new PhantomSprite();
		PhantomSprite pSprite_FiveOfACat_Border5PP = new PhantomSprite(), pSprite_FiveOfACat_Border5PP_Underlay = new PhantomSprite();
		PhantomSprite pSprite_ColorSparks = new PhantomSprite(), pSprite_WhiteSparks = new PhantomSprite();
		PhantomSprite pSprite_Grid = new PhantomSprite(), pSprite_GridText = new PhantomSprite(), pSprite_PaysText = new PhantomSprite();
		PhantomSprite pSprite_BonusFont = Text(), pSprite_AmountPaidText = Text(), pSprite_GridLineText = Text();
		PhantomSprite[] pSprite_FeatureFont = { Text(), Text(), Text() };
		PhantomSprite[] pSprite_FeatureTopOverlays = Sprites(3);
		PhantomSprite[] pSprite_FeatureReelOverlays = Sprites(4);
		PhantomSprite[] pSprite_Fireball = Sprites(4);
		PhantomSprite[] pSprite_Fireball_Underlay = Sprites(4);
		PhantomSprite[] pSprite_GridBlocks = Sprites(5);
		PhantomSprite[] pSprite_CatGridBlocks = Sprites(5);
		PhantomArrayList<PhantomSprite> pSprites_WinningSymbolOverlay = new PhantomArrayList<PhantomSprite>();
		PhantomArrayList<PhantomSprite> pSprites_WinningSymbolShadowOverlay = new PhantomArrayList<PhantomSprite>();
		PhantomArrayList<PhantomSprite> pSprites_WinningSymbolShadowOutlineOverlay = new PhantomArrayList<PhantomSprite>();
		PhantomArrayList<PhantomSprite> pSprites_MiniSprites = new PhantomArrayList<PhantomSprite>();
		PhantomArrayList<PhantomSprite> pSprites_MiniCats = new PhantomArrayList<PhantomSprite>();
		PhantomArrayList<PhantomSprite> pSprites_ParticleList = new PhantomArrayList<PhantomSprite>();
		PhantomArrayList<PhantomPoint> pPoints_WinningSymbolPoints = new PhantomArrayList<PhantomPoint>();
		PhantomArrayList<PhantomPoint> pPoints_WinningSymbolShadowPoints = new PhantomArrayList<PhantomPoint>();

		PhantomTexture pTexture_Shadow, pTexture_ShadowOutline;
		PhantomTexture[] pTextures_FiveOfACat_Particles = new PhantomTexture[3];
		PhantomTileMap pTileMapStaticSymbols, pTileMap_MiniCats;
		AnimatingTileMap pAnimTileMap_OMGAnimation, pAnimTileMap_AnimatedMultipliers_2x, pAnimTileMap_AnimatedMultipliers_3x;
		AnimatingTileMap pAnimTileMap_AnimatedMultipliers_5x, pAnimTileMap_AnimatedMultipliers_10x, pAnimTileMap_AnimatedMultipliers_100x;

		PhantomSample pSample_FreeSpinIntro = new PhantomSample(), pSample_FreeSpinMusic = new PhantomSample(), pSample_FreeSpinOutro = new PhantomSample();
		PhantomSample pSample_FreeSpinBangup = new PhantomSample(), pSample_FreeSpinStinger = new PhantomSample(), pSample_BonusBell = new PhantomSample();
		PhantomSample pSample_TigerRoar = new PhantomSample(), pSample_Anticipation = new PhantomSample();
		PhantomSample[] pSample_FireballFire = { new PhantomSample(), new PhantomSample(), new PhantomSample(), new PhantomSample() };
		PhantomSample[] pSample_FireballHit = { new PhantomSample(), new PhantomSample(), new PhantomSample(), new PhantomSample() };

		// The feature texts' places: the multiplier, the whiskers credits, the spin count, and
		// the spin count's place when there is no whiskers text.
		PhantomPoint[] pPoint_FeatureTopOverlays = { new PhantomPoint(0.3f, 0.06f), new PhantomPoint(0.5f, 0.06f), new PhantomPoint(0.7f, 0.06f), new PhantomPoint(0.6f, 0.06f) };
		PhantomPoint[] pPoint_FeatureReelPosition = new PhantomPoint[4];
		PhantomPoint[] pPoint_FeatureReelPositionOffScreen = new PhantomPoint[4];
		PhantomPoint[] pPoints_ParticleSpawns = new PhantomPoint[5];
		PhantomPoint[] pPoints_ParticleEnds = new PhantomPoint[5];
		PhantomPoint[] pPoint_MiniSymbols_Mids = new PhantomPoint[5];
		PhantomPoint[] pPoint_MiniCat_Mids = new PhantomPoint[5];
		PhantomPoint[] pPoint_MiniGridCatCenters = new PhantomPoint[5];
		PhantomPoint[,] pPoint_MiniGridCenters = new PhantomPoint[5, 6];
		PhantomPoint pPoint_ReelFrameMinPos = new PhantomPoint(0.5f, 0.5f), pPoint_ClipRectMaxPos, pPoint_FiveOfACat_BorderCenter, pPoint_AnticipationCenter;
		PhantomColor[] pColor_PaylineColors = new PhantomColor[40];
		PhantomColor[] pColor_BorderColors = new PhantomColor[6];
		PhantomColor[] pColor_Fireball_Colors = { new PhantomColor(1f, 0.8f, 0f, 1f), new PhantomColor(0.6f, 0.6f, 1f, 1f), new PhantomColor(1f, 0.4f, 0.8f, 1f) };

		static PhantomSprite Text()
		{
			return new PhantomSprite(string.Empty, null);
		}

		static PhantomSprite[] Sprites(int count)
		{
			PhantomSprite[] sprites = new PhantomSprite[count];
			for (int i = 0; i < count; i++)
			{
				sprites[i] = new PhantomSprite();
			}
			return sprites;
		}

		#region Init
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = SlotTypes.CUSTOM_CLASSIC;
		}

		/// <summary>
		/// All 40 lines play, each in a colour of its own.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = 40L;
			for (int i = 0; i < pColor_PaylineColors.Length; i++)
			{
				pColor_PaylineColors[i] = new PhantomColor(i * 7 % 10 / 10f, i * 3 % 10 / 10f, 1f - i % 5 / 5f, 1f);
			}
		}

		public override void InitMathModel()
		{
			mathModel = new OMGKittensMathClass();
			base.mathModel = mathModel;
		}

		public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			InitScalingVariables();
			pPoint_AnticipationCenter = SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType);
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			mathModel.InitSymbolPays(symbolPays);
			for (int i = 0; i < iSymbolRank.Length; i++)
			{
				iSymbolRank[i] = i;
			}
		}

		public override void InitReels()
		{
			base.InitReels();
			pSlotReels_Cats = new SlotReel[m_iNumberOfReels];
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				pSlotReels_Cats[r] = new SlotReel();
			}
		}

		public override void InitReelProbs()
		{
			mathModel.InitReelProbs(slotReels);
			mathModel.SetCatReelProbs(pSlotReels_Cats);
		}

		public override void InitFreeSpinReelProbs()
		{
			mathModel.InitFreeSpinReelProbs(slotReels);
			mathModel.SetFreeSpinCatReelProbs(pSlotReels_Cats);
		}
		#endregion

		public override int GetWildSymbol()
		{
			return OMGK_SYMBOL_WILD;
		}

		#region Cats
		private int GetCatReelStopPosition(int reel)
		{
			return bShouldNextSpinBeCheat ? iCheatCatSymbols[reel] : Random.Range(0, pSlotReels_Cats[reel].GetNumberOfStops());
		}

		/// <summary>
		/// The fifth cat's multiplier, drawn by the math's weights.
		/// </summary>
		private void CheckIfCatMultiplier()
		{
			iFifthCatMultiplier = mathModel.GetFifthCatMultiplier();
		}

		/// <summary>
		/// A cat landed on the fifth reel multiplies the spin's pays; cats landed on the four
		/// reels before it anticipate the fifth.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			bReelsLandedThisSpin[reel] = true;
			if (reel == m_iNumberOfReels - 1 && GetWasReelACat(reel))
			{
				int iCat = GetCatSymbolImageIndex(reel, 1);
				iCatThatisMultiplier = iCat == OMGK_SYMBOL_GOLDEN_CAT ? 0 : (iCat == OMGK_SYMBOL_WHISKERS ? 1 : 2);
				bAddCatMultiplier = true;
			}
			else if (reel == m_iNumberOfReels - 2 && GetTopRowCatSymbol() == m_iNumberOfReels - 1)
			{
				DoReelAnticipation(reel + 1);
			}
		}

		public override void UpdateSpinningReelsState()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				pSlotReels_Cats[i].Update(fTime);
			}
			if (!IsAnyReelSpinning())
			{
				base.UpdateSpinningReelsState();
			}
		}

		private void ResetReelsLandedThisSpin()
		{
			for (int i = 0; i < bReelsLandedThisSpin.Length; i++)
			{
				bReelsLandedThisSpin[i] = false;
			}
		}

		private bool GetWasReelACat(int reel)
		{
			return bReelsLandedThisSpin[reel] && GetCatSymbolImageIndex(reel, 1) != OMGK_SYMBOL_BLANK;
		}

		private bool AreAllCatsSame()
		{
			for (int i = 1; i < m_iNumberOfReels; i++)
			{
				if (GetCatSymbolImageIndex(i, 1) != GetCatSymbolImageIndex(0, 1))
				{
					return false;
				}
			}
			return GetCatSymbolImageIndex(0, 1) != OMGK_SYMBOL_BLANK;
		}

		/// <summary>
		/// How many reels from the left landed a cat on the top row (the last of them is iLastCat).
		/// </summary>
		private int GetTopRowCatSymbol()
		{
			int iCount = 0;
			while (iCount < m_iNumberOfReels && GetWasReelACat(iCount))
			{
				iLastCat = GetCatSymbolImageIndex(iCount, 1);
				++iCount;
			}
			return iCount;
		}

		/// <summary>
		/// The free-spin trigger round plays its intro and waits for a touch; the five same cats
		/// show their cat's picture pay for the round's time. The whiskers scatter pays when its
		/// round starts; UpdateBonus plays no round for it: it ends at once.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == SPECIAL_FS_ED_TRIGGER_FREESPINS)
			{
				SetupTransInA(PhantomUtil.PhantomGetTimeMS());
				SetupTransInB();
				eSubGameState = OMGK_FS_ED_TRIGGER_STATE_AWAIT_TOUCH;
			}
			else if (GetCurrentBonusID() == 3)
			{
				bShowingPicturePay = true;
				PopulateBackgroundParticles(iCatThatisMultiplier);
				pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), m_CurrentBonusStack.Last().fTimeToTransitionOutOf);
			}
			else if (GetCurrentBonusID() == 4)
			{
				m_i64CreditsToPayout += i64WhiskersBonusCredits;
				CheckPayoutStatus();
			}
		}
		#endregion

		#region Drawing
		private void UpdateOverlaySymbols()
		{
			if (pSprites_WinningSymbolOverlay.Size() > 0)
			{
				pSprite_WinningSymbolScaler.QueueScale(PhantomUtil.PhantomGetTimeMS(), 1.0f, 1.0f + WINNING_SYMBOL_MAX_SCALE_INCREMENT, 250.0f);
			}
		}

		private void FadeOutPicturePay()
		{
			pSprites_ParticleList.Clear();
		}

		private void RenderPicturePayGraphics()
		{
			for (int i = 0; bShowingPicturePay && i < pSprites_ParticleList.Size(); i++)
			{
				pSprites_ParticleList[i].Update();
				pSprites_ParticleList[i].Draw();
			}
		}

		private void RenderMixedPayGraphics()
		{
			PhantomSprite[] pSprites = { pSprite_MixedBackgroundHider, pSprite_FiveOfACat_Border3PP, pSprite_FiveOfACat_Border4PP_Underlay, pSprite_FiveOfACat_Border4PP, pSprite_FiveOfACat_Border5PP_Underlay, pSprite_FiveOfACat_Border5PP, pSprite_ColorSparks, pSprite_WhiteSparks };
			foreach (PhantomSprite pSprite in pSprites)
			{
				pSprite.Update();
				pSprite.Draw();
			}
		}

		/// <summary>
		/// A fireball flies from the reel's overlay to its feature text: it is drawn halfway,
		/// turned along the way and stretched over it.
		/// </summary>
		private PhantomPoint GetFireballCenter(int reel, int iSpriteId)
		{
			return InterpolatePoints(pPoint_FeatureTopOverlays[iSpriteId], pPoint_FeatureReelPosition[reel], 0.5f);
		}

		private float GetFireballRotation(int reel, int iSpriteId)
		{
			return Mathf.Atan2(pPoint_FeatureTopOverlays[iSpriteId].y - pPoint_FeatureReelPosition[reel].y, pPoint_FeatureTopOverlays[iSpriteId].x - pPoint_FeatureReelPosition[reel].x) * 180.0f / Mathf.PI;
		}

		private float GetFireballScale(int reel, int iSpriteId)
		{
			float fX = pPoint_FeatureTopOverlays[iSpriteId].x - pPoint_FeatureReelPosition[reel].x;
			float fY = pPoint_FeatureTopOverlays[iSpriteId].y - pPoint_FeatureReelPosition[reel].y;
			return Mathf.Sqrt(fX * fX + fY * fY) * 2.0f;
		}
		#endregion
	}
}
