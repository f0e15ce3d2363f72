/*
 * Loads MonopolyCoolNights' assets by name. A bundle config lists the math and coordinate text,
 * and InitializeAssets then fetches textures, tile maps, animations, fonts and sounds and builds
 * the coordinate and math loaders. Three private helpers turn a base name and a count into
 * numbered frame or sample names, so the counts passed in InitializeAssets fix how many frames or
 * clips each field holds. Every field is public and assigned only in InitializeAssets, so each
 * stays null until that method runs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	/// <summary>
	/// MonopolyCoolNights' assets: its symbols, the art and sounds of the wheel bonus, the Chance
	/// round and the cash-out panel (blank placeholders: the art is not in the repository), its
	/// screen coordinates and its math. A tile map has as many tiles as its users show.
	/// </summary>
	public class MonopolyCoolNightsAssetMap : AssetMap
	{
		public PhantomTexture pTexture_BonusCredits, pTexture_BonusMeterStars, pTexture_Cancel, pTexture_CashoutCancel, pTexture_CashoutCancelMO, pTexture_CashoutSpin, pTexture_CashoutSpinMO, pTexture_CashoutTakeWin, pTexture_CashoutTakeWinMO,
			pTexture_ChanceBG, pTexture_LeftWheelBonusMeter, pTexture_PickAChanceCard, pTexture_RightWheelBonusMeter, pTexture_SpinMeter, pTexture_TallyBill, pTexture_TouchMrM, pTexture_WheelBase, pTexture_WheelBlink,
			pTexture_WheelBonusBG, pTexture_WheelBonusTransition, pTexture_WheelPointer, pTexture_WheelTwo;
		/// <summary>
		/// Six bill textures, SpinMeterBill0 to SpinMeterBill5, filled in a loop in
		/// InitializeAssets.
		/// </summary>
		public PhantomTexture[] pTextures_SpinMeterBill;
		public PhantomTileMap pTileMap_BonusCardSparkle, pTileMap_BonusCards, pTileMap_ChanceCardPick, pTileMap_ChanceCardPrizes, pTileMap_Dog, pTileMap_MrMonopoly, pTileMap_SpinMeterBills, pTileMap_TallyMultipliers, pTileMap_TallyScreens;
		/// <summary>
		/// The animated dog reads frames named RespinDog0 to RespinDog40, while the plain
		/// pTileMap_Dog reads Dog0 to Dog40.
		/// </summary>
		public AnimatingTileMap pAnimTileMap_CashoutBackground, pAnimTileMap_Dog, pAnimTilemap_ChanceCardBG;
		/// <summary>
		/// One single-frame animation per symbol, sized by MonopolyCoolNightsSlotGame.SYMBOL_COUNT.
		/// </summary>
		public AnimatingTileMap[] pAnims_StaticSymbols;
		public PhantomFont pFont_BaseMeterFont, pFont_BonusMajorStarFont, pFont_BonusMinorStarFont, pFont_BonusTallyBillFont, pFont_FSTallyFont, pFont_SpinMeterBillFont, pFont_WheelBonusMeterFont;
		public PhantomSample pSample_BEEP_5, pSample_CARD_REVEALS_2, pSample_CHANCE_MUSIC_LOOP_LIVE_EQ, pSample_CROWD_MEDIUM_1, pSample_DOG_BARK_1, pSample_GO_2X_RESPIN_LOOP_LIVE, pSample_HP_RATCHET_EVEN, pSample_HP_ROULETTE_WHEEL_EVEN,
			pSample_MBMW_ACTIVATED_LIVE_Mix2, pSample_MBMW_SPIN_END, pSample_MBMW_SPIN_LONGER_THAN_65_SEC, pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ, pSample_PICK_SOUND_1, pSample_en_US_CHANCE_200X_REACTION_1b,
			pSample_en_US_CHANCE_2X_SPIN_AGAIN_1a, pSample_en_US_CHANCE_HI_REACTION_1a, pSample_en_US_CHANCE_INSTRUCTION_1a, pSample_en_US_CHANCE_LO_REACTION_1a, pSample_en_US_CHANCE_MED_REACTION_1a, pSample_en_US_WHEEL_2X_SPIN_COMBO_1a;
		/// <summary>
		/// Groups of alternative clips, each loaded by Samples from names numbered from 1.
		/// </summary>
		public PhantomSample[] pSamples_CancelSpeeches, pSamples_Chance200xAnounce, pSamples_MrMonopolySpins, pSamples_SPIN_THAT_WHEEL, pSamples_WheelSpinStarts, pSamples_WheelTallySpeech;
		public CoordLoader coordLoader_MCN;
		public MathLoader pMathLoader;

		public MonopolyCoolNightsAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			AssetConfig config = new AssetConfig("MonopolyCoolNights.unity3d");
			// InitializeAssets looks up these same two names with GetMathLoader and
			// GetCoordLoader, so they must stay in step.
			config.AddFileToLoad(new AssetData("MonopolyCoolNights96MathData", AssetType.Text));
			config.AddFileToLoad(new AssetData("MonopolyCoolNightsCoords", AssetType.Text));
			assetConfigs.Add(config);
		}

		/// <summary>
		/// Frame names are the base name plus an index from 0: TileMap("BonusCards", 3) asks for
		/// BonusCards0, BonusCards1 and BonusCards2.
		/// </summary>
		private PhantomTileMap TileMap(string name, int iTiles)
		{
			string[] frames = new string[iTiles];
			for (int i = 0; i < iTiles; i++)
			{
				// Plain concatenation adds no padding, so index 10 reads name10, unlike the
				// two-digit names built by AssetMapHelper.
				frames[i] = name + i;
			}
			return GetPhantomTileMap(frames);
		}

		private AnimatingTileMap Anim(string name, int iTiles)
		{
			// The animation spans every frame built, 0 to iTiles - 1, with 16f as its timing
			// argument; with one tile both ends are frame 0, so it holds a single still frame.
			return new AnimatingTileMap(TileMap(name, iTiles), 0, iTiles - 1, 16f);
		}

		/// <summary>
		/// Unlike TileMap, sample names count from 1: Samples("CancelSpeech", 2) asks for
		/// CancelSpeech1 and CancelSpeech2 and stores them at indices 0 and 1.
		/// </summary>
		private PhantomSample[] Samples(string name, int iCount)
		{
			PhantomSample[] samples = new PhantomSample[iCount];
			for (int i = 0; i < iCount; i++)
			{
				samples[i] = GetPhantomSample(name + (i + 1));
			}
			return samples;
		}

		/// <summary>
		/// Textures are fetched through GetPhantomTextureFromJSON, fonts from the "Fonts" group and
		/// sounds by name; the coordinate and math loaders are built last, from the text assets
		/// listed in InitAssetConfigs.
		/// </summary>
		protected override void InitializeAssets()
		{
			pTexture_BonusCredits = GetPhantomTextureFromJSON("BonusCredits"); pTexture_BonusMeterStars = GetPhantomTextureFromJSON("BonusMeterStars"); pTexture_Cancel = GetPhantomTextureFromJSON("Cancel");
			pTexture_CashoutCancel = GetPhantomTextureFromJSON("CashoutCancel"); pTexture_CashoutCancelMO = GetPhantomTextureFromJSON("CashoutCancelMO"); pTexture_CashoutSpin = GetPhantomTextureFromJSON("CashoutSpin");
			pTexture_CashoutSpinMO = GetPhantomTextureFromJSON("CashoutSpinMO"); pTexture_CashoutTakeWin = GetPhantomTextureFromJSON("CashoutTakeWin"); pTexture_CashoutTakeWinMO = GetPhantomTextureFromJSON("CashoutTakeWinMO");
			pTexture_ChanceBG = GetPhantomTextureFromJSON("ChanceBG"); pTexture_LeftWheelBonusMeter = GetPhantomTextureFromJSON("LeftWheelBonusMeter"); pTexture_PickAChanceCard = GetPhantomTextureFromJSON("PickAChanceCard");
			pTexture_RightWheelBonusMeter = GetPhantomTextureFromJSON("RightWheelBonusMeter"); pTexture_SpinMeter = GetPhantomTextureFromJSON("SpinMeter"); pTexture_TallyBill = GetPhantomTextureFromJSON("TallyBill");
			pTexture_TouchMrM = GetPhantomTextureFromJSON("TouchMrM"); pTexture_WheelBase = GetPhantomTextureFromJSON("WheelBase"); pTexture_WheelBlink = GetPhantomTextureFromJSON("WheelBlink");
			pTexture_WheelBonusBG = GetPhantomTextureFromJSON("WheelBonusBG"); pTexture_WheelBonusTransition = GetPhantomTextureFromJSON("WheelBonusTransition"); pTexture_WheelPointer = GetPhantomTextureFromJSON("WheelPointer");
			pTexture_WheelTwo = GetPhantomTextureFromJSON("WheelTwo");
			pTextures_SpinMeterBill = new PhantomTexture[6];
			for (int i = 0; i < pTextures_SpinMeterBill.Length; i++)
			{
				// The loop bound is the array length, so resizing the array above changes how many
				// SpinMeterBill names are asked for.
				pTextures_SpinMeterBill[i] = GetPhantomTextureFromJSON("SpinMeterBill" + i);
			}
			// The second argument is the frame count each tile map is built with; art with more or
			// fewer frames needs this number changed to match.
			pTileMap_BonusCardSparkle = TileMap("BonusCardSparkle", 20); pTileMap_BonusCards = TileMap("BonusCards", 3); pTileMap_ChanceCardPick = TileMap("ChanceCardPick", 18);
			pTileMap_ChanceCardPrizes = TileMap("ChanceCardPrizes", 10); pTileMap_Dog = TileMap("Dog", 41); pTileMap_MrMonopoly = TileMap("MrMonopoly", 60);
			pTileMap_SpinMeterBills = TileMap("SpinMeterBills", 1); pTileMap_TallyMultipliers = TileMap("TallyMultipliers", 15); pTileMap_TallyScreens = TileMap("TallyScreens", 3);
			// CashoutBackground and ChanceCardBG are one-frame animations, while the respin dog
			// runs 41 frames.
			pAnimTileMap_CashoutBackground = Anim("CashoutBackground", 1); pAnimTileMap_Dog = Anim("RespinDog", 41); pAnimTilemap_ChanceCardBG = Anim("ChanceCardBG", 1);
			pAnims_StaticSymbols = new AnimatingTileMap[MonopolyCoolNightsSlotGame.SYMBOL_COUNT];
			for (int i = 0; i < pAnims_StaticSymbols.Length; i++)
			{
				// The underscore sits before the frame index that TileMap appends, so symbol 3
				// reads its frame from Symbol3_0.
				pAnims_StaticSymbols[i] = Anim("Symbol" + i + "_", 1);
			}
			pFont_BaseMeterFont = GetPhantomFont("Fonts", "BaseMeter_"); pFont_BonusMajorStarFont = GetPhantomFont("Fonts", "BonusMajorStar_"); pFont_BonusMinorStarFont = GetPhantomFont("Fonts", "BonusMinorStar_");
			pFont_BonusTallyBillFont = GetPhantomFont("Fonts", "BonusTallyBill_"); pFont_FSTallyFont = GetPhantomFont("Fonts", "FSTally_"); pFont_SpinMeterBillFont = GetPhantomFont("Fonts", "SpinMeterBill_");
			pFont_WheelBonusMeterFont = GetPhantomFont("Fonts", "WheelBonusMeter_");
			pSample_BEEP_5 = GetPhantomSample("BEEP_5"); pSample_CARD_REVEALS_2 = GetPhantomSample("CARD_REVEALS_2"); pSample_CHANCE_MUSIC_LOOP_LIVE_EQ = GetPhantomSample("CHANCE_MUSIC_LOOP_LIVE_EQ");
			pSample_CROWD_MEDIUM_1 = GetPhantomSample("CROWD_MEDIUM_1"); pSample_DOG_BARK_1 = GetPhantomSample("DOG_BARK_1"); pSample_GO_2X_RESPIN_LOOP_LIVE = GetPhantomSample("GO_2X_RESPIN_LOOP_LIVE");
			pSample_HP_RATCHET_EVEN = GetPhantomSample("HP_RATCHET_EVEN"); pSample_HP_ROULETTE_WHEEL_EVEN = GetPhantomSample("HP_ROULETTE_WHEEL_EVEN"); pSample_MBMW_ACTIVATED_LIVE_Mix2 = GetPhantomSample("MBMW_ACTIVATED_LIVE_Mix2");
			pSample_MBMW_SPIN_END = GetPhantomSample("MBMW_SPIN_END"); pSample_MBMW_SPIN_LONGER_THAN_65_SEC = GetPhantomSample("MBMW_SPIN_LONGER_THAN_65_SEC"); pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ = GetPhantomSample("PICK_REVEAL_AND_TALLY_LIVE_EQ");
			pSample_PICK_SOUND_1 = GetPhantomSample("PICK_SOUND_1"); pSample_en_US_CHANCE_200X_REACTION_1b = GetPhantomSample("en_US_CHANCE_200X_REACTION_1b"); pSample_en_US_CHANCE_2X_SPIN_AGAIN_1a = GetPhantomSample("en_US_CHANCE_2X_SPIN_AGAIN_1a");
			pSample_en_US_CHANCE_HI_REACTION_1a = GetPhantomSample("en_US_CHANCE_HI_REACTION_1a"); pSample_en_US_CHANCE_INSTRUCTION_1a = GetPhantomSample("en_US_CHANCE_INSTRUCTION_1a"); pSample_en_US_CHANCE_LO_REACTION_1a = GetPhantomSample("en_US_CHANCE_LO_REACTION_1a");
			pSample_en_US_CHANCE_MED_REACTION_1a = GetPhantomSample("en_US_CHANCE_MED_REACTION_1a"); pSample_en_US_WHEEL_2X_SPIN_COMBO_1a = GetPhantomSample("en_US_WHEEL_2X_SPIN_COMBO_1a");
			// Each count sets the array's length and the last name asked for; for example,
			// SPIN_THAT_WHEEL runs from SPIN_THAT_WHEEL1 to SPIN_THAT_WHEEL5.
			pSamples_CancelSpeeches = Samples("CancelSpeech", 2); pSamples_Chance200xAnounce = Samples("Chance200xAnounce", 4); pSamples_MrMonopolySpins = Samples("MrMonopolySpins", 2);
			pSamples_SPIN_THAT_WHEEL = Samples("SPIN_THAT_WHEEL", 5); pSamples_WheelSpinStarts = Samples("WheelSpinStarts", 3); pSamples_WheelTallySpeech = Samples("WheelTallySpeech", 2);
			coordLoader_MCN = GetCoordLoader("MonopolyCoolNightsCoords");
			pMathLoader = GetMathLoader("MonopolyCoolNights96MathData");
		}
	}
}
