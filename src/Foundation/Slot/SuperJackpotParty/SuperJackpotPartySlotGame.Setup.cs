/*
 * Sets up and runs the SuperJackpotParty bonus on top of its base slot class.
 * InitPreAssetVariables fixes 20 lines and 8 paycharts, AddInitAssetBundlesMethods queues
 * InitAssetBundles, and InitPhantomSprites and InitPhantomTexts turn the loaded textures into
 * sprites. A spin with presents on three or more reels, outside free spins, queues the bonus, and
 * InitBonus then reshuffles the prizes and resets the bonus state. Clicks go through
 * HandleBonusInput to PickFavor, PickPresent and WhackPooper, which move shared flags and
 * counters. UpdateBonus turns those into the dance multiplier, the reveal and the payout. Fade
 * levels double as state: a shown prize sprite marks a picked present, and a shown pooper marks
 * one still to whack.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	/// <summary>
	/// SuperJackpotParty's fields and constants, which its asset coroutine fills, its reels (the
	/// first commit holds its pays but no strips: SuperJackpotPartyMath, its eleven symbols once on
	/// each reel, on 20 lines) and its party bonus: three presents on the reels open the party
	/// room; a party favor gives the number of presents to pick; a present pays credits a line, or
	/// starts the dance bonus (the next picks pay double) or Whack-A-Pooper (three whacks that pay).
	/// </summary>
	public partial class SuperJackpotPartySlotGame
	{
		// Symbols 2, 5 and 6 pay nothing on a line; the present (RS_PRESENT) opens the bonus.
		public const int SUPER_JACKPOT_PARTY_SYMBOL_PRESENT = 5;
		/// <summary>
		/// The first disco ball to land in a spin plays the disco ball sound.
		/// </summary>
		public const int SUPER_JACKPOT_PARTY_SYMBOL_DISCO_BALL = 6;
		public const int SUPER_JACKPOT_PARTY_BONUS_ID = 0;
		/// <summary>
		/// The 43 presents are 41 credit prizes plus the dance bonus and Whack-A-Pooper. Their
		/// sprites stand nine to a row, so there are five rows and the last holds seven.
		/// </summary>
		public const int PRESENT_COUNT = 43;
		/// <summary>
		/// There are five favors, five poopers and five rects in partyFavorRects, and the favor
		/// prizes run from 3 to 7.
		/// </summary>
		public const int FAVOR_COUNT = 5;
		// Present values below zero: the two special presents of RevealAllInBonus.
		public const int PRESENT_DANCE_BONUS = -2;
		public const int PRESENT_WHACK_A_POOPER = -3;
		/// <summary>
		/// The dance bonus doubles the credit picks made while its three picks last.
		/// </summary>
		public const int DANCE_BONUS_MULTIPLIER = 2;
		public const int DANCE_BONUS_MULTIPLIER_PICKS = 3;
		/// <summary>
		/// Three whacks at 10 credits a line each give 3 * 10 * 2 = 60 credits at 2 a line.
		/// </summary>
		public const int WHACK_PICKS = 3;
		public const int WHACK_PRIZE_PER_LINE = 10;
		public static int SuperJackpotPartyBundleVersion1 = 1;
		public static int SuperJackpotPartyBundleVersion2 = 1;
		public static int SuperJackpotPartyBundleVersion3 = 1;
		public static int SuperJackpotPartyBundleVersion4 = 1;

		PhantomAssetBundle bundle1, bundle2, bundle3, bundle4;

		/// <summary>
		/// These are read into sprites by InitPhantomSprites and InitWhackPooperAssets, so they
		/// must be loaded before those run; until then they hold null.
		/// </summary>
		Texture2D reelPlateTexture;
		Texture2D textureSuperJackpotPartyTransition, textureSuperJackpotPartyBonusStuff, textureSuperJackpotPArtyWhack, texturePresentBonusBackground;
		Texture2D textureDanceCabbagePatchAnim_000, textureDanceOuchAnim_000, textureDanceRunning_000, textureDanceArm_000, textureDanceChinAnim_000;
		Texture2D textureDanceHeadAnim_000, textureDancePoseAnim_000, textureDanceSpinAnim_000, textureDancetongueAnim_000;
		Texture2D texturePushFavorBoardAnim_000, textureSargeantWhack_000, texturePartyHornAnim_000, texturePartyHornAnim_001, textureThrowsMalletAnim_000;
		Texture2D textureSurpriseBumping_000, textureSurpriseBumping_001, textureGetWapBoardAnim_000, textureGetWapBoardAnim_001, textureExitFromWapAnim_000;
		Texture2D texturePartyAnimalAnim_000, texturePartyAnimalAnim_001, texturePartyAnimalAnim_002, textureDiscoBallAnim_000, texturePresentAnim_000;
		Texture2D textureWorkerWhack_000, texturePunkWhack_000, textureNerdWhack_000, textureBossWhack_000, textureAlienWhack_000;
		Texture2D textureSurpriseAnim_000, textureIntroAnim_000, textureGetReadyAnim_000, textureBillyAnims_000, textureCindyAnims_000;
		Texture2D textureBalloonsAnim_000, textureUpAnim_000, textureBalloonMass, textureJohnAnims_000, textureJordyAnims_000, textureTiffanyAnims_000;
		Texture2D textureInfoText_000, textureInfoText_001, textureInfoText_002, textureInfoText_003;
		Texture2D textureSargeant_000, textureSargeant_001, textureSargeant_002, textureAlien_000, textureAlien_001, texturenerd_000;
		Texture2D texturecop_000, texturecop_001, texturecop_002, textureNun_000, textureNun_001, textureNun_002, textureNun_003;
		Texture2D textureBoss_000, textureBoss_001, texturePunk_000, texturePunk_001, texturePunk_002;
		Texture2D textureAloneSymbols_000, textureDanceBonusBox, textureDanceBonusMeter, textureDimCube, textureJackpot7Anim_000, textureLightsOut;
		Texture2D textureMultiplierBonus, texturePaytableButton, texturePresent1_000, texturePresent2_000, texturePresent3_000, texturePresent4_000;
		Texture2D textureStaticParty, texturePoopers, textureMallet, textureLogoTitleAnimSmall;
		Texture2D textureDanceFont, textureFavorFont, textureFavorFontGray, texturePresent_Font_3, texturePresent_Font_3_Gray, textureWhackFont, textureWhackFontGray;
		Texture2D textureHelpScreen1, textureHelpScreen2, textureHelpScreen3, textureHelpScreen4, textureHelpScreen5, textureHelpScreen6, textureHelpScreen7, textureHelpScreen8;
		Texture2D textureMalletHole1_000, textureMalletHole1_001, textureMalletHole1_002, textureMalletHole1_003, textureMalletHole1_004;
		Texture2D textureMalletHole1_005, textureMalletHole1_006, textureMalletHole1_007, textureMalletHole1_008, textureMalletHole1_009;

		PhantomSample alienStarsSample, anticipationSample, balloonSample, bonusEnd, bupEnd2Sample, constructStarsSample, danceBonusSample;
		PhantomSample discoBallSample, discoLoopEndSample, goSample, hammerHitSample, nerdStarsSample, partyHornSample, partyPopperSample;
		PhantomSample partySample, partySaverSample, pooperDropSample, pooperUpSample, prizePickSample, prizeSpinSample, reelStopSample;
		PhantomSample rockStarsSample, sargStarsSample, sjpShoutSample;
		PhantomSample m_pMenuButtonSound, m_pMenuExitButtonSound, m_pMenuNextButtonSound, m_pMenuPreviousButtonSound;
		/// <summary>
		/// Each sample array's length is the number of takes of that sound. pickFavorSample's four
		/// are picked by favor index modulo 4, and lineSample has 20 entries, as many as
		/// m_iNumberOfPaylines.
		/// </summary>
		PhantomSample[] nunSample = new PhantomSample[1];
		PhantomSample[] sargSample = new PhantomSample[1];
		PhantomSample[] sjpReelSample = new PhantomSample[7];
		PhantomSample[] paMultiBonusSample = new PhantomSample[2];
		PhantomSample[] bossSample = new PhantomSample[2];
		PhantomSample[] copSample = new PhantomSample[2];
		PhantomSample[] nerdSample = new PhantomSample[2];
		PhantomSample[] bupSample = new PhantomSample[2];
		PhantomSample[] splitsSample = new PhantomSample[3];
		PhantomSample[] paPlayWhackSample = new PhantomSample[3];
		PhantomSample[] paHitSample = new PhantomSample[3];
		PhantomSample[] swishSample = new PhantomSample[4];
		PhantomSample[] pickFavorSample = new PhantomSample[4];
		PhantomSample[] alienSample = new PhantomSample[4];
		PhantomSample[] rockerSample = new PhantomSample[4];
		PhantomSample[] paPooperSample = new PhantomSample[6];
		PhantomSample[] lineSample = new PhantomSample[20];

		/// <summary>
		/// InitWhackPooperAssets centres favor and pooper i in rect i, and HandleBonusInput
		/// hit-tests clicks against these same rects.
		/// </summary>
		PhantomRect[] partyFavorRects = new PhantomRect[FAVOR_COUNT];
		/// <summary>The presents each party favor gives to pick.</summary>
		protected PhantomArrayList<int> favorPrizesValues;
		/// <summary>The poopers of Whack-A-Pooper, in the party favors' places.</summary>
		PhantomSprite[] pooperSprites;
		PhantomSprite m_pMalletSprite;
		/// <summary>
		/// Set by the first present or disco ball of a landing, so each sound plays once while its
		/// flag stays set.
		/// </summary>
		bool balloonSoundPlayed;
		bool discoBallSoundPlayed;
		/// <summary>
		/// False until a favor is picked. It closes the favor board and opens present picks.
		/// </summary>
		bool bFavorPicked;
		/// <summary>
		/// Set when RevealAllInBonus runs, so the reveal happens once and UpdateBonus then waits to
		/// pay.
		/// </summary>
		bool bRevealedAll;
		/// <summary>
		/// Counts down one per present pick. At 0, with a favor picked and nothing pending, picking
		/// is over.
		/// </summary>
		int m_iPresentPicksRemaining;
		/// <summary>
		/// The time the last dance clip ends, on the PhantomGetTimeMS clock.
		/// </summary>
		float fDanceEndTime;
		/// <summary>
		/// The credits won in the party, added to m_i64CreditsToPayout only when the bonus ends.
		/// </summary>
		long m_iBonusWinAmount;

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// All 20 lines are bet, so m_iPaylinesBetCount matches the line count.
			m_iNumberOfPaylines = 20;
			m_iPaylinesBetCount = 20L;
			m_iNumberOfPaycharts = 8;
			popSample = new PhantomSample[3];
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// The base's loaders are added before this game's coroutine.
			base.InitCoroutineQueue.Add(this.InitAssetBundles());
		}

		public override void InitMathModel()
		{
			if (mathModel == null)
			{
				// The model is built on the first call only, and later calls keep it.
				mathModel = new WMSWIAMathClass("SuperJackpotPartyMath");
			}
		}

		public override int GetBonusSymbol()
		{
			return SUPER_JACKPOT_PARTY_SYMBOL_PRESENT;
		}

		/// <summary>
		/// A reel's stop; the spin's first present and first disco ball sound as they land.
		/// </summary>
		public override void PlaySymbolLandingSound(int reel, int row)
		{
			// The stop sample plays on every landing. The present and disco ball sounds each play
			// at most once while their flags stay set, and the count is per reel, not per row.
			reelStopSample.Play();
			if (!balloonSoundPlayed && GetNumberOfSymbolsOnReel(reel, SUPER_JACKPOT_PARTY_SYMBOL_PRESENT, false) > 0)
			{
				balloonSoundPlayed = true;
				balloonSample.Play();
			}
			if (!discoBallSoundPlayed && GetNumberOfSymbolsOnReel(reel, SUPER_JACKPOT_PARTY_SYMBOL_DISCO_BALL, false) > 0)
			{
				discoBallSoundPlayed = true;
				discoBallSample.Play();
			}
		}

		static PhantomSprite MakeSprite(Texture2D texture, float x, float y, float width, float height)
		{
			// Width and height are screen fractions, and x, y place the sprite's middle rather
			// than its corner.
			PhantomSprite sprite = new PhantomSprite(new PhantomTexture(texture, width, height));
			sprite.SetMidPosition(x, y);
			return sprite;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// The balloon mass starts below the bottom of the screen, at y 1.5.
			m_pBalloonMassSprite = MakeSprite(textureBalloonMass, 0.5f, 1.5f, 1f, 1.5f);
			// The room and the three backgrounds share one centre and size. InitBonus fades the
			// pick'em and favor backgrounds in.
			m_pPartyRoomSprite = MakeSprite(texturePresentBonusBackground, 0.5f, 0.40555555f, 0.6f, 0.6f);
			m_pPartyPickemBackgroundSprite = MakeSprite(textureSuperJackpotPartyBonusStuff, 0.5f, 0.40555555f, 0.6f, 0.6f);
			m_pPartyFavorBackgroundSprite = MakeSprite(texturePushFavorBoardAnim_000, 0.5f, 0.40555555f, 0.6f, 0.6f);
			m_pMultiplierBonusBackgroundSprite = MakeSprite(textureMultiplierBonus, 0.5f, 0.40555555f, 0.6f, 0.6f);
			m_pBillyPartySprite = MakeSprite(textureBillyAnims_000, 0.3f, 0.5f, 0.1f, 0.2f);
			m_pCindyPartySprite = MakeSprite(textureCindyAnims_000, 0.7f, 0.5f, 0.1f, 0.2f);
			pSprite_Dance_Bonus_Gray = MakeSprite(textureDanceBonusBox, 0.5f, 0.40555555f, 0.1f, 0.1f);
			pSprite_Whack_Pooper_Gray = MakeSprite(textureSuperJackpotPArtyWhack, 0.5f, 0.40555555f, 0.1f, 0.1f);
			m_pTransitionLettersSprite = new PhantomSprite[12];
			for (int i = 0; i < 12; i++)
			{
				// All twelve letters start above the top of the screen, at y -0.5.
				m_pTransitionLettersSprite[i] = MakeSprite(textureSuperJackpotPartyTransition, 0.5f, -0.5f, 0.08f, 0.12f);
			}
			m_pExtraBalloonSprite = new PhantomSprite[8];
			for (int i = 0; i < 8; i++)
			{
				m_pExtraBalloonSprite[i] = MakeSprite(textureBalloonsAnim_000, 0.5f, 1.5f, 0.08f, 0.15f);
			}
			// The presents stand in rows of nine across the party room.
			m_pBonusPresentSprite = new PhantomSprite[PRESENT_COUNT];
			presentPrizesSprites = new PhantomSprite[PRESENT_COUNT];
			presentPrizesSpritesGrey = new PhantomSprite[PRESENT_COUNT];
			for (int i = 0; i < PRESENT_COUNT; i++)
			{
				// Presents run nine to a row from x 0.3, 0.05 apart, and rows run 0.08 apart from
				// y 0.2. Present 20 is column 2 of row 2, at (0.4, 0.36). The present, its prize
				// and its grey prize share that place.
				float x = 0.3f + (i % 9) * 0.05f;
				float y = 0.2f + (i / 9) * 0.08f;
				m_pBonusPresentSprite[i] = MakeSprite(texturePresentAnim_000, x, y, 0.045f, 0.07f);
				presentPrizesSprites[i] = MakeSprite(texturePresent_Font_3, x, y, 0.045f, 0.07f);
				presentPrizesSpritesGrey[i] = MakeSprite(texturePresent_Font_3_Gray, x, y, 0.045f, 0.07f);
			}
			// This array's order decides which field each sprite lands in below, so the two lists
			// must be kept in step. Every dancer starts hidden at fade 0.
			Texture2D[] dances = { textureDanceArm_000, textureDanceCabbagePatchAnim_000, textureDanceChinAnim_000, textureDanceHeadAnim_000, textureDanceOuchAnim_000, textureDancePoseAnim_000, textureDanceRunning_000, textureDancetongueAnim_000, textureDanceSpinAnim_000 };
			PhantomSprite[] danceSprites = new PhantomSprite[dances.Length];
			for (int i = 0; i < dances.Length; i++)
			{
				danceSprites[i] = MakeSprite(dances[i], 0.5f, 0.40555555f, 0.3f, 0.5f);
				danceSprites[i].SetFadeLevel(0f);
			}
			psDanceArmUpAnim = danceSprites[0];
			psDanceCabbagePatchAnim = danceSprites[1];
			psDanceChinAnim = danceSprites[2];
			psDanceHeadAnim = danceSprites[3];
			psDanceOuchAnim = danceSprites[4];
			psDancePoseAnim = danceSprites[5];
			psDanceRunningAnim = danceSprites[6];
			psDancetongueAnim = danceSprites[7];
			psDanceSpinAnim = danceSprites[8];
		}

		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			lineBetText = new PhantomText(null);
			linesPlayedText = new PhantomText(null);
			// Credits stand on the left and the win on the right, both at y 0.736.
			creditsTextSprite = new PhantomSprite(string.Empty, null);
			creditsTextSprite.SetMidPosition(0.3f, 0.7361111f);
			winTextSprite = new PhantomSprite(string.Empty, null);
			winTextSprite.SetMidPosition(0.7f, 0.7361111f);
		}

		/// <summary>
		/// The presents' values: credits a line of 5 to 25, the dance bonus and Whack-A-Pooper, in
		/// a new order.
		/// </summary>
		protected void SetupPresentPrizes()
		{
			// The 41 credit prizes cycle 5, 10, 15, 20, 25 by i % 5, so 5 appears nine times and
			// the others eight. After the two specials are added, the whole list is shuffled, so a
			// present's index no longer tells its prize.
			presentPrizesValues = new PhantomArrayList<int>();
			for (int i = 0; i < PRESENT_COUNT - 2; i++)
			{
				presentPrizesValues.Add(5 * (1 + i % 5));
			}
			presentPrizesValues.Add(PRESENT_DANCE_BONUS);
			presentPrizesValues.Add(PRESENT_WHACK_A_POOPER);
			presentPrizesValues.Shuffle();
		}

		/// <summary>
		/// The party favors give 3 to 7 presents to pick, in a new order.
		/// </summary>
		protected void SetupFavorPrizes()
		{
			// The values are 3, 4, 5, 6 and 7, one per favor, shuffled. PickFavor reads the value
			// at the favor's index.
			favorPrizesValues = new PhantomArrayList<int>();
			for (int i = 0; i < FAVOR_COUNT; i++)
			{
				favorPrizesValues.Add(3 + i);
			}
			favorPrizesValues.Shuffle();
		}

		/// <summary>
		/// The party favors in their places, the poopers that take them in Whack-A-Pooper, and the
		/// mallet that whacks them.
		/// </summary>
		protected void InitWhackPooperAssets()
		{
			// Pooper i takes whacks[i], so this array needs FAVOR_COUNT entries. The poopers start
			// hidden until PickPresent shows them.
			Texture2D[] whacks = { textureWorkerWhack_000, texturePunkWhack_000, textureNerdWhack_000, textureBossWhack_000, textureAlienWhack_000 };
			partyFavorSprites = new PhantomSprite[FAVOR_COUNT];
			partyFavorSpritesGrey = new PhantomSprite[FAVOR_COUNT];
			pooperSprites = new PhantomSprite[FAVOR_COUNT];
			for (int i = 0; i < FAVOR_COUNT; i++)
			{
				// This reads partyFavorRects, so the rects must be set before this runs.
				PhantomRect r = partyFavorRects[i];
				partyFavorSprites[i] = MakeSprite(textureFavorFont, r.x + r.w / 2f, r.y + r.h / 2f, r.w, r.h);
				partyFavorSpritesGrey[i] = MakeSprite(textureFavorFontGray, r.x + r.w / 2f, r.y + r.h / 2f, r.w, r.h);
				pooperSprites[i] = MakeSprite(whacks[i], r.x + r.w / 2f, r.y + r.h / 2f, r.w, r.h);
				pooperSprites[i].SetFadeLevel(0f);
			}
			m_pMalletSprite = MakeSprite(textureMallet, 0.5f, 0.40555555f, 0.1f, 0.1f);
			m_pMalletSprite.SetFadeLevel(0f);
		}

		/// <summary>
		/// Three presents or more on the reels open the party.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> queue)
		{
			// This counts reels that hold a present, not presents. Presents on reels 0, 2 and 4
			// trigger the bonus, but three presents on reel 1 count once and don't.
			int reelsWithPresent = 0;
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				reelsWithPresent += GetNumberOfSymbolsOnReel(r, GetBonusSymbol(), false) > 0 ? 1 : 0;
			}
			// There is no party during free spins.
			if (reelsWithPresent >= 3 && !m_bDoingFreeSpins)
			{
				BonusInformation bonus = new BonusInformation();
				bonus.eTaskType = BonusRoundTasks.BONUS;
				bonus.iUniqueID = SUPER_JACKPOT_PARTY_BONUS_ID;
				bonus.fTimeToShowTriggered = 1000f;
				AddBonusToQueue(bonus, queue);
			}
		}

		/// <summary>
		/// The balloons carry the reels up to the party room, whose favor board shows when the
		/// letters have gone.
		/// </summary>
		public override void InitBonus()
		{
			// The fields live on from one bonus to the next, so every counter and flag is reset
			// here and the prizes are reshuffled for each party.
			ResetBonusAssets();
			SetupPresentPrizes();
			SetupFavorPrizes();
			bFavorPicked = false;
			bRevealedAll = false;
			m_iPresentPicksRemaining = 0;
			m_iBonusWinAmount = 0;
			iRemainingMultiplierPicks1 = 0;
			m_iPresentMultiplier1 = 1;
			bonusSubState = 0;
			m_bWaitingOnWhackSelection = false;
			m_iWhackPicksRemaining = 0;
			partySample.Play();
			StartBalloonTransition();
			float now = PhantomUtil.PhantomGetTimeMS();
			m_pPartyPickemBackgroundSprite.SetFadeLevel(0f);
			m_pPartyFavorBackgroundSprite.SetFadeLevel(0f);
			// Both backgrounds fade from 0 to 1 over 250 ms, starting 7750 ms from now.
			// OkToPickFavor needs the favor board at fade 1, so it holds favor picks until then.
			m_pPartyPickemBackgroundSprite.QueueFade(now + 7750f, 0f, 1f, 250f);
			m_pPartyFavorBackgroundSprite.QueueFade(now + 7750f, 0f, 1f, 250f);
		}

		/// <summary>
		/// The favor board waits for its pick.
		/// </summary>
		public bool OkToPickFavor()
		{
			// A favor pick needs the bonus state, no favor picked yet, the favor board fully shown
			// and the pick'em background's queued fades done.
			return m_eGameState == GameStates.DOING_BONUS && !bFavorPicked && m_pPartyFavorBackgroundSprite.GetFadeLevel() == 1f && m_pPartyPickemBackgroundSprite.ActionsComplete();
		}

		public bool OkToPickPresent()
		{
			// Presents can't be picked while the dance plays (bonusSubState 1) or while poopers
			// wait to be whacked.
			return bFavorPicked && m_iPresentPicksRemaining > 0 && bonusSubState == 0 && !m_bWaitingOnWhackSelection && m_pPartyPickemBackgroundSprite.ActionsComplete();
		}

		/// <summary>
		/// The favor's prize is the number of presents to pick.
		/// </summary>
		public void PickFavor(int favor)
		{
			if (!OkToPickFavor())
			{
				return;
			}
			bFavorPicked = true;
			// The favor's prize sets the picks, so a favor holding 5 gives five present picks.
			// Hiding the favor board at once also makes OkToPickFavor false.
			m_iPresentPicksRemaining = favorPrizesValues[favor];
			partyFavorSprites[favor].SetFadeLevel(1f);
			// There are four samples for five favors, so favor 4 reuses sample 0.
			pickFavorSample[favor % pickFavorSample.Length].Play();
			m_pPartyFavorBackgroundSprite.SetFadeLevel(0f);
		}

		/// <summary>
		/// A present pays its credits a line (times the dance bonus's multiplier while its picks
		/// last), or starts the dance bonus or Whack-A-Pooper.
		/// </summary>
		public void PickPresent(int present)
		{
			// A present whose prize sprite is already shown has been picked, so the click is
			// ignored.
			if (!OkToPickPresent() || presentPrizesSprites[present].GetFadeLevel() != 0f)
			{
				return;
			}
			m_iPresentPicksRemaining--;
			presentPrizesSprites[present].SetFadeLevel(1f);
			int value = presentPrizesValues[present];
			if (value == PRESENT_DANCE_BONUS)
			{
				// The nine dance clips are queued back to back from now. fDanceEndTime ends as the
				// sum of their lengths, the time at which UpdateBonus turns the dance into the
				// multiplier.
				bonusSubState = 1;
				danceBonusSample.Play();
				fDanceEndTime = PhantomUtil.PhantomGetTimeMS();
				for (int clip = 0; clip < 9; clip++)
				{
					PlayDanceClip(clip, fDanceEndTime);
					fDanceEndTime += GetDanceLengthTime(clip);
				}
			}
			else if (value == PRESENT_WHACK_A_POOPER)
			{
				// All five poopers are shown and three whacks are owed. Present picks wait until
				// the whacks are done.
				m_bWaitingOnWhackSelection = true;
				m_iWhackPicksRemaining = WHACK_PICKS;
				paPlayWhackSample[0].Play();
				for (int i = 0; i < FAVOR_COUNT; i++)
				{
					pooperSprites[i].SetFadeLevel(1f);
				}
			}
			else
			{
				// A pick pays its credits a line times the bet a line, doubled while multiplier
				// picks remain. A 15 at 3 a line pays 45, or 90 during the three picks after the
				// dance.
				m_iBonusWinAmount += value * m_iBetPerLine * (iRemainingMultiplierPicks1 > 0 ? m_iPresentMultiplier1 : 1);
				// Each credit pick uses up one multiplier pick, floored at 0. The special presents
				// use none.
				iRemainingMultiplierPicks1 = System.Math.Max(0, iRemainingMultiplierPicks1 - 1);
				prizePickSample.Play();
			}
		}

		/// <summary>
		/// Each pooper whacked pays WHACK_PRIZE_PER_LINE credits a line.
		/// </summary>
		public void WhackPooper(int pooper)
		{
			// Only a shown pooper can be whacked, so each pooper pays once.
			if (!m_bWaitingOnWhackSelection || pooperSprites[pooper].GetFadeLevel() == 0f)
			{
				return;
			}
			hammerHitSample.Play();
			pooperSprites[pooper].SetFadeLevel(0f);
			// The dance multiplier doesn't apply here: at 4 a line, each whack pays 40.
			m_iBonusWinAmount += WHACK_PRIZE_PER_LINE * m_iBetPerLine;
			m_iWhackPicksRemaining--;
			// After the third whack the remaining poopers are hidden and present picks resume.
			if (m_iWhackPicksRemaining <= 0)
			{
				m_bWaitingOnWhackSelection = false;
				for (int i = 0; i < FAVOR_COUNT; i++)
				{
					pooperSprites[i].SetFadeLevel(0f);
				}
			}
		}

		/// <summary>
		/// A click picks the pooper, the favor or the present under the mouse (one of them: the
		/// favors and poopers stand over presents).
		/// </summary>
		public override void HandleBonusInput()
		{
			// Only the left button's release counts as a click.
			if (!UnityEngine.Input.GetMouseButtonUp(0))
			{
				return;
			}
			PhantomPoint mouse = PhantomUtil.GetCurrentMouseCoord();
			for (int i = 0; i < FAVOR_COUNT; i++)
			{
				// A favor rect takes the click while whacking or while a favor can be picked. The
				// return keeps the present beneath it from being picked too, and otherwise the
				// click falls through to the presents.
				if (partyFavorRects[i].Contains(mouse) && (m_bWaitingOnWhackSelection || OkToPickFavor()))
				{
					if (m_bWaitingOnWhackSelection)
					{
						WhackPooper(i);
					}
					else
					{
						PickFavor(i);
					}
					return;
				}
			}
			for (int i = 0; i < PRESENT_COUNT; i++)
			{
				// Each present is hit-tested by its sprite's middle and the 0.045 by 0.07 size it
				// was made with. PickPresent's own checks refuse the click when picks aren't open.
				if (PhantomUtil.CreateRectFromCenterCoord(m_pBonusPresentSprite[i].GetMidPosition(), 0.045f, 0.07f).Contains(mouse))
				{
					PickPresent(i);
				}
			}
		}

		/// <summary>
		/// The dance bonus ends in its multiplier; with no picks left every present is shown, and
		/// the party's win is paid with the spin's.
		/// </summary>
		public override void UpdateBonus()
		{
			float now = PhantomUtil.PhantomGetTimeMS();
			// When the dance ends, the next three credit picks pay double and the multiplier
			// background fades from 1 to 0 over 2 seconds.
			if (bonusSubState == 1 && now >= fDanceEndTime)
			{
				bonusSubState = 0;
				m_iPresentMultiplier1 = DANCE_BONUS_MULTIPLIER;
				iRemainingMultiplierPicks1 = DANCE_BONUS_MULTIPLIER_PICKS;
				paMultiBonusSample[0].Play();
				m_pMultiplierBonusBackgroundSprite.QueueFade(now, 1f, 0f, 2000f);
			}
			// The reveal comes once all picks are used and neither the dance nor the whacks are
			// pending. A later update, once the pick'em background's actions finish, mutes the
			// bonus music, adds the party's win to the payout and ends the bonus.
			if (!bRevealedAll && bFavorPicked && m_iPresentPicksRemaining == 0 && bonusSubState == 0 && !m_bWaitingOnWhackSelection)
			{
				bRevealedAll = true;
				RevealAllInBonus();
			}
			else if (bRevealedAll && m_pPartyPickemBackgroundSprite.ActionsComplete())
			{
				newBonusMusicSample.SetVolume(0f);
				bonusEnd.Play();
				m_i64CreditsToPayout += m_iBonusWinAmount;
				EndBonus();
			}
		}

		public override void RenderBonusRound()
		{
			// Drawn back to front: the room, the backgrounds, the presents, the favors and
			// poopers, the dancers, and finally the balloon transition over everything.
			m_pPartyRoomSprite.Draw();
			m_pPartyPickemBackgroundSprite.Draw();
			m_pPartyFavorBackgroundSprite.Draw();
			m_pMultiplierBonusBackgroundSprite.Draw();
			for (int i = 0; i < PRESENT_COUNT; i++)
			{
				m_pBonusPresentSprite[i].Draw();
				presentPrizesSprites[i].Draw();
				presentPrizesSpritesGrey[i].Draw();
			}
			for (int i = 0; i < FAVOR_COUNT; i++)
			{
				partyFavorSprites[i].Draw();
				partyFavorSpritesGrey[i].Draw();
				pooperSprites[i].Draw();
			}
			psDanceArmUpAnim.Draw();
			psDanceCabbagePatchAnim.Draw();
			psDanceChinAnim.Draw();
			psDanceHeadAnim.Draw();
			psDanceOuchAnim.Draw();
			psDancePoseAnim.Draw();
			psDanceRunningAnim.Draw();
			psDancetongueAnim.Draw();
			psDanceSpinAnim.Draw();
			RenderBalloonTransition();
		}

		/// <summary>
		/// The paycharts, the party room, or the reels with the game's own layers.
		/// </summary>
		public override void Draw()
		{
			// Paycharts fill the whole screen, the bonus adds the dashboard text, and any other
			// render state draws the reels.
			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				RenderPaycharts();
			}
			else if (m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				RenderBonusRound();
				RenderDashboardInformationText();
			}
			else
			{
				RenderReelStuff();
			}
		}
	}
}
