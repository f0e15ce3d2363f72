/*
 * Base class for five-reel OBDEREL cabinet games, holding the shared fields and virtual hooks that
 * a game overrides. Awake sets the slot type, which the row count and symbol positions used in
 * drawing are read from. UpdateGame goes through UpdateSlot into the base state machine, and the
 * dashboard's button handlers turn presses into SlotActions through FireAction. Draw builds each
 * frame in a fixed layer order; most layers are empty hooks here, and only the symbols are drawn
 * by this class. The sound helpers look samples up through overridable getters and skip any getter
 * that returns null.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A five-reel slot in the OBDEREL cabinet: its reel plate, symbols, paylines, dashboard
	/// buttons and meters, paycharts, and its sounds.
	/// </summary>
	public class OBDERELFiveReelSlotGame : FiveReelSlotGame
	{
		/// <summary>
		/// When false, Draw returns right after the paycharts, so the reels and dashboard are not
		/// drawn with them.
		/// </summary>
		public static bool drawSlotInPaycharts = true;
		public static bool useHelpScreenSubRegion = false;
		public static PhantomRect helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);

		#region Fields
		/// <summary>
		/// 0 makes the play and repeat-bet buttons fire MAX_BET; any other value makes them fire
		/// PLAY_REPEAT_BET.
		/// </summary>
		public int m_iMaxRepeatPlayState;
		/// <summary>
		/// InitAnimatingTileMaps sizes animatingSymbols to exactly this count; Init only grows the
		/// array up to it.
		/// </summary>
		public int animatingSymbolCount;
		/// <summary>
		/// Starts empty, so RestartSymbolAnimations does nothing until the array is filled.
		/// </summary>
		public AnimatingTileMap[] animatingSymbols = new AnimatingTileMap[0];
		public bool drawDenom = true;
		public bool denomFixedAtOneCent;
		public bool bShowingBigWin;
		public bool bShowingWinAnimation;
		public bool bWinAnimFirstLoop;
		public bool bigWinSoundDone;
		public bool bHasFreeSpinWinOffset;
		public bool storyboardOn;
		public bool bShowBaseReels = true;
		public PhantomRect bigWinDrawRect;
		public bool m_bNeedToPlayWinningWildSound;
		public bool m_bPlayedCounterLoop;
		public bool m_bShouldDoFreeSpinMusicFadeIn;
		public int currentWinAnimFrame;
		public int iFreeSpinWinOffset;
		public int m_iNumberOfSmallPaySounds;
		public int m_iNumberOfNormalPayCounterLoops;
		public long m_iCreditCounterStartValue;
		public long m_iCreditCounterWinValue;
		public float bigWinTimer;
		public float m_fCreditCounterStartTime;
		public float m_fFreeSpinsMusicFadeInDelay;
		public float m_fFreeSpinsMusicFadeInTimer;
		public PhantomSample bigWinSound = new PhantomSample();
		public PhantomSample spinMusic;
		public PhantomSample m_pSampleFreeSpinMusic;
		public PhantomSample mouseOverSample;
		public PhantomSample mousePressSample;
		public PhantomSample mouseReleaseSample;
		public SlotCounterLoop m_pSlotCounterLoop = new SlotCounterLoop();
		public PhantomSprite pCoinSpray = new PhantomSprite();
		public PhantomSprite playButtonParticleSprite = new PhantomSprite();
		public SlotPaylineRenderer paylineRenderer = new SlotPaylineRenderer();
		public PhantomTexture obderelAtlas;
		public PhantomTexture slotCaseDrawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture reelPlateDrawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture freeSpinReelPlateDrawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture payglass1Drawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture payglass2Drawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture payglass3Drawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture payglass4Drawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture payglass5Drawable = new PhantomTexture(null, 1f, 1f);
		/// <summary>
		/// Indexed by symbol id; DrawIndividualSlotSymbolFromReel skips ids at or past its length,
		/// so with this empty default no symbol is drawn.
		/// </summary>
		public PhantomTileMap[] tileMapSymbols = new PhantomTileMap[0];
		public Texture2D obderelInnerPayboxTexture;
		public Texture2D obderelOuterPayboxTexture;
		public PhantomTexture obderelInnerPaybox;
		public PhantomTexture obderelOuterPaybox;
		public PhantomText bigWinText = new PhantomText(null);
		public PhantomText obderelMessageCenterText = new PhantomText(null);
		public PhantomText obderelCreditsPerLineText = new PhantomText(null);
		public PhantomText obderelLinesPlayedText = new PhantomText(null);
		public PhantomText creditsText = new PhantomText(null);
		public PhantomText betText = new PhantomText(null);
		public PhantomText winText = new PhantomText(null);
		public PhantomButton collectButton;
		public PhantomButton creditsPerLinePlusButton;
		public PhantomButton creditsPerLineMinusButton;
		public PhantomButton obderelMaxBetButton;
		public PhantomButton obderelPlayButton;
		public PhantomButton obderelRepeatBetButton;
		public PhantomButton winAreaCreditsOrCashToggleButton;
		public PhantomRect winAreaCashCreditsToggleRect;
		public OBDERELSmallDashboardButton decreaseBetButton;
		public OBDERELSmallDashboardButton increaseBetButton;
		public OBDERELBigDashboardButton menuButton;
		/// <summary>
		/// The denomination button.
		/// </summary>
		public OBDERELBigDashboardButton sd;
		public PhantomRect paychartDrawRect;
		public PhantomRect paychartButtonPanelDrawRect;
		public PhantomRect paychartButtonPanelUVRect;
		public PhantomRect paychartPrevButtonMODrawRect;
		public PhantomRect paychartPrevButtonDisabledDrawRect;
		public PhantomRect paychartPrevButtonMOUVRect;
		public PhantomRect paychartPrevButtonDisabledUVRect;
		public PhantomRect paychartReturnButtonMODrawRect;
		public PhantomRect paychartReturnButtonDisabledDrawRect;
		public PhantomRect paychartReturnButtonMOUVRect;
		public PhantomRect paychartReturnButtonDisabledUVRect;
		public PhantomRect paychartNextButtonMODrawRect;
		public PhantomRect paychartNextButtonDisabledDrawRect;
		public PhantomRect paychartNextButtonMOUVRect;
		public PhantomRect paychartNextButtonDisabledUVRect;
		/// <summary>
		/// The draw rects of the paychart's previous, return and next buttons.
		/// </summary>
		public PhantomRect sf;
		/// <summary>
		/// Read and written through paychartReturnButtonDrawRect.
		/// </summary>
		public PhantomRect sg;
		/// <summary>
		/// Read and written through paychartNextButtonDrawRect.
		/// </summary>
		public PhantomRect si;
		#endregion

		public override void Awake()
		{
			base.Awake();
			// Set after base.Awake, so this value replaces any type the base sets;
			// RenderSymbolsLayer takes its row count and symbol positions from it.
			m_eSlotType = SlotTypes.OBDEREL_5X3;
		}

		public override void Init()
		{
			base.Init();
			// Array.Resize keeps the existing animations and leaves the new slots null, which
			// RestartSymbolAnimations skips; an array already longer than the count is left as it
			// is.
			if (animatingSymbols.Length < animatingSymbolCount)
			{
				System.Array.Resize(ref animatingSymbols, animatingSymbolCount);
			}
		}

		public override void InitAnimatingTileMaps()
		{
			// Unlike Init, this drops the old array and fills every slot of a new one with a fresh
			// AnimatingTileMap.
			animatingSymbols = new AnimatingTileMap[animatingSymbolCount];
			for (int i = 0; i < animatingSymbolCount; i++)
			{
				animatingSymbols[i] = new AnimatingTileMap();
			}
		}

		public void InitPaylineRenderer()
		{
			// A new renderer starts with fLastPaylineChangedTime at 0.
			paylineRenderer = new SlotPaylineRenderer();
		}

		public void SetFreeSpinWinOffset()
		{
			bHasFreeSpinWinOffset = true;
			iFreeSpinWinOffset = 0;
		}

		/// <summary>
		/// The frame's update of the slot (the game-state machine), which a game extends.
		/// </summary>
		public override void UpdateGame()
		{
			UpdateSlot();
		}

		/// <summary>
		/// UpdateGame calls this, and this calls the base UpdateGame, so an override that does not
		/// call base skips the base state machine.
		/// </summary>
		public virtual void UpdateSlot()
		{
			base.UpdateGame();
		}

		#region Buttons
		public override void UpdateButtons()
		{
			// Only the reel-plate hook runs here, and it is empty in this class.
			UpdateReelPlateButtons();
		}

		public virtual void UpdateReelPlateButtons() { }

		protected virtual void SetCaseButtonsEnabled(bool bEnabled) { }

		/// <summary>
		/// Both the play button and the repeat-bet button are wired to this handler.
		/// </summary>
		public void HandlePlayRepeatBetButtonEvent(ButtonEvent e)
		{
			FireAction(m_iMaxRepeatPlayState == 0 ? SlotActions.MAX_BET : SlotActions.PLAY_REPEAT_BET);
		}

		public void HandleMaxBetButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.MAX_BET);
		}

		public void HandleBetPerLineButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_CREDIT);
		}

		public void HandleBetPerLineMinusButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_CREDIT);
		}

		/// <summary>
		/// Fires the same action as the credits-per-line plus button, and HandleDecreaseBetButton
		/// matches the minus button.
		/// </summary>
		public void HandleIncreaseBetButton(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_CREDIT);
		}

		public void HandleDecreaseBetButton(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_CREDIT);
		}

		/// <summary>
		/// Leaves the slot.
		/// </summary>
		public void HandleCashOutButtonEvent(ButtonEvent e)
		{
			// A cash-out press is acted on only while bets are being placed; in every other state
			// it is ignored.
			if (m_eGameState == GameStates.PLACING_BETS)
			{
				SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
			}
		}

		public void HandleCreditsOrCashButtonEvent(ButtonEvent e)
		{
			// Each press flips the display between credits and cash.
			CONFIG_usingCredits = !CONFIG_usingCredits;
		}

		public void HandleDenomButton(ButtonEvent e)
		{
			// Opens the insert-money screen only when a max bet could be fired now; otherwise the
			// press does nothing.
			if (OkToFireMaxBet())
			{
				DoShowInsertMoney();
			}
		}

		public void HandleMenuButton(ButtonEvent e)
		{
			// Each menu press moves on to the next paychart.
			FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		}
		#endregion

		#region Drawing
		/// <summary>
		/// The reel plate, the symbols, the winning line, the dashboard, then the paycharts or a
		/// bonus over them.
		/// </summary>
		public override void Draw()
		{
			// The paycharts are drawn first, so when the slot is also drawn, its layers go on top
			// of them.
			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				RenderPaycharts();
				if (!drawSlotInPaycharts)
				{
					return;
				}
			}
			RenderReelPlateLayer();
			RenderSymbolsLayer(false);
			// Anticipation is drawn over the symbols but under the paylines and the dashboard.
			if (bDoingAnticipation)
			{
				RenderAnticipationTileMap();
			}
			RenderPaylineLayer();
			RenderSlotCaseButtons();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			// A bonus is drawn after the dashboard, and the game overlay is drawn last so it stays
			// on top.
			if (m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				RenderBonusRound();
			}
			RenderGameOverlay();
		}

		public virtual void RenderReelPlateLayer() { }
		public virtual void RenderAnticipationTileMap() { }
		/// <summary>
		/// What the game draws over everything else.
		/// </summary>
		public virtual void RenderGameOverlay() { }

		/// <summary>
		/// The symbols, under the symbols' overlay or over it.
		/// </summary>
		public virtual void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
		{
			// The flag is not read here, so the pass under the overlay and the pass over it draw
			// the same symbols.
			RenderSymbolsLayer();
		}

		/// <summary>
		/// Each visible symbol from the symbol tile maps, at its place on the reel plate.
		/// </summary>
		public virtual void RenderSymbolsLayer()
		{
			// A null slotReels ends the loop at once; rows run from 1 to the row count inclusive,
			// so three rows draw rows 1, 2 and 3 on each reel.
			for (int r = 0; slotReels != null && r < m_iNumberOfReels; r++)
			{
				for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
				{
					DrawIndividualSlotSymbolFromReel(r, row, slotReels, 1f);
				}
			}
		}

		public void DrawIndividualSlotSymbolFromReel(int reel, int row, SlotReel[] reels, float fade)
		{
			int symbol = reels[reel].GetReelSymbol(row);
			// Skips INVISIBLE symbols, ids at or past tileMapSymbols.Length, and slots with no
			// tile map.
			if (reels[reel].GetSymbolState(row) != SymbolStates.INVISIBLE && symbol < tileMapSymbols.Length && tileMapSymbols[symbol] != null)
			{
				PhantomPoint p = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
				// Draws the tile map centred on the symbol's position for this reel, row and slot
				// type.
				tileMapSymbols[symbol].DrawMid(p.x, p.y, 0, null);
			}
		}

		public virtual void RenderPaylineLayer() { }
		public virtual void RenderSlotCaseButtons() { }
		public virtual void RenderReelPlateButtons() { }
		public virtual void RenderCreditAndBetInformation() { }
		public virtual void RenderDashboardInformationText() { }
		public virtual void RenderPaycharts() { }

		/// <summary>
		/// The cheat buttons are not drawn here.
		/// </summary>
		public void RenderCheatButtons() { }

		public void SetMessageText(string text, PhantomColor color)
		{
			obderelMessageCenterText.SetText(text);
			obderelMessageCenterText.SetColor(color);
		}

		public void SetMessagePosition(float x, float y)
		{
			obderelMessageCenterText.SetAnchorPosition(new PhantomPoint(x, y));
		}

		/// <summary>
		/// The reels come back over fade milliseconds.
		/// </summary>
		public void SetReelsToFadeIn(float fadeMS)
		{
			// Every symbol goes back to IDLE in a single call.
			SetAllSymbolsState(SymbolStates.IDLE);
		}

		/// <summary>
		/// The saved reels (those shown before a change of strips) go over fade milliseconds; only
		/// the reels are drawn here, so nothing is left of them to fade.
		/// </summary>
		public void SetSavedReelsToFadeOut(float fadeMS)
		{
		}

		/// <summary>
		/// The reels and the dashboard, under what a bonus draws over them.
		/// </summary>
		public void RenderReelStuff()
		{
			// Draws the same layers as Draw, without anticipation, case buttons, dashboard text or
			// overlay, and uses the parameterless symbol pass.
			RenderReelPlateLayer();
			RenderSymbolsLayer();
			RenderPaylineLayer();
			RenderCreditAndBetInformation();
		}

		public void RestartSymbolAnimations()
		{
			// Null slots, such as those added when Init grows the array, are skipped.
			for (int i = 0; i < animatingSymbols.Length; i++)
			{
				if (animatingSymbols[i] != null)
				{
					animatingSymbols[i].StartAnimating();
				}
			}
		}
		#endregion

		#region Sound
		/// <summary>
		/// A null return means no sound; the music helpers below check for it before playing.
		/// </summary>
		public virtual PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType) { return null; }
		public virtual PhantomSample GetStoryboardMusicFilename() { return null; }
		public virtual PhantomSample GetFreeSpinMusicSoundFilename() { return m_pSampleFreeSpinMusic; }
		public virtual PhantomSample GetWinningWildSoundFilename() { return null; }

		public PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
		{
			return null;
		}

		/// <summary>
		/// Every loop type gets the same beat time.
		/// </summary>
		public float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			return 500f;
		}

		public virtual void StartFreeSpinMusic()
		{
			PhantomSample music = GetFreeSpinMusicSoundFilename();
			if (music != null)
			{
				music.Play(true);
			}
		}

		public virtual void StopFreeSpinMusic()
		{
			PhantomSample music = GetFreeSpinMusicSoundFilename();
			if (music != null)
			{
				music.Stop();
			}
		}

		public void StartStoryboardMusic()
		{
			// The started sample is kept in spinMusic, so StopStoryboardMusic stops that sample
			// even if the getter later returns another one.
			spinMusic = GetStoryboardMusicFilename();
			if (spinMusic != null)
			{
				spinMusic.Play(true);
			}
		}

		public void StopStoryboardMusic()
		{
			if (spinMusic != null)
			{
				spinMusic.Stop();
			}
		}

		/// <summary>
		/// Fades the free-spin music back in once the countup's delay has passed.
		/// </summary>
		public virtual void UpdateMusicFreeSpinsPayingOutState()
		{
			// Example: a timer of 10000 ms and a delay of 1500 ms do nothing at 11400 ms; at 11600
			// ms the flag is cleared and the music starts unless it is already playing. The flag
			// is cleared first, so each request fades in at most once.
			if (m_bShouldDoFreeSpinMusicFadeIn && PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer > m_fFreeSpinsMusicFadeInDelay)
			{
				m_bShouldDoFreeSpinMusicFadeIn = false;
				PhantomSample music = GetFreeSpinMusicSoundFilename();
				if (music != null && !music.IsPlaying())
				{
					music.Play(true);
				}
			}
		}

		public virtual void PlayPayingOutSound() { }
		public virtual void PlayWinningSymbolSound() { }
		public virtual void StopCreditCounterLoop() { }
		#endregion

		#region Lines played, the paycharts' buttons and the game's own layers
		public bool m_bPlayingCountup;
		public bool bDoingAnticipation;
		public SymbolHighlighter highlighter = new SymbolHighlighter();
		public PhantomButton linesPlayedPlusButton;
		public PhantomButton linesPlayedMinusButton;
		public PhantomTexture payglass6Drawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture payglass7Drawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture payglass8Drawable = new PhantomTexture(null, 1f, 1f);
		public PhantomTexture paychartButtonPanelDrawable = new PhantomTexture(null, 1f, 1f);
		/// <summary>
		/// Where the paychart's previous, return and next buttons take the mouse.
		/// </summary>
		public PhantomRect paychartPrevButtonRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
		public PhantomRect paychartReturnButtonRect = new PhantomRect(0.4421875f, 0.78249997f, 0.11484375f, 0.033333335f);
		public PhantomRect paychartNextButtonRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
		/// <summary>
		/// These properties read and write sf, sg and si, so the property names and the short
		/// fields always hold the same values.
		/// </summary>
		public PhantomRect paychartPrevButtonDrawRect { get { return sf; } set { sf = value; } }
		public PhantomRect paychartReturnButtonDrawRect { get { return sg; } set { sg = value; } }
		public PhantomRect paychartNextButtonDrawRect { get { return si; } set { si = value; } }

		/// <summary>
		/// The dashboard's buttons: collect, the bet per line and the lines played down and up,
		/// max bet, play and repeat bet.
		/// </summary>
		public override void InitButtons()
		{
			PhantomRect enabled, disabled, pressed, enabledLabel, disabledLabel;
			// Each SlotUtilityFunctions getter fills the rects for this slot type through out
			// parameters, just before the button that uses them is built.
			SlotUtilityFunctions.GetOBDERELCollectButtonRects(out enabled, out disabled, out enabledLabel, out disabledLabel, m_eSlotType);
			collectButton = new PhantomButton(enabled, disabled);
			collectButton.buttonEventHandler = HandleCashOutButtonEvent;
			SlotUtilityFunctions.GetOBDERELCreditsPerLineMinusButtonRects(out enabled, out disabled, out enabledLabel, out disabledLabel, m_eSlotType);
			creditsPerLineMinusButton = new PhantomButton(enabled, disabled);
			creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
			SlotUtilityFunctions.GetOBDERELCreditsPerLinePlusButtonRects(out enabled, out disabled, out enabledLabel, out disabledLabel, m_eSlotType);
			creditsPerLinePlusButton = new PhantomButton(enabled, disabled);
			creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
			// The lines-played buttons use fixed rects side by side, with the same rect for the
			// enabled and disabled states.
			linesPlayedMinusButton = new PhantomButton(new PhantomRect(0.15f, 0.86f, 0.05f, 0.1f), new PhantomRect(0.15f, 0.86f, 0.05f, 0.1f));
			// These handlers skip FireAction and change the paylines directly, and only when
			// OkToChangeBet allows it.
			linesPlayedMinusButton.buttonEventHandler = e => { if (OkToChangeBet()) DoBetOneLessPayline(); };
			linesPlayedPlusButton = new PhantomButton(new PhantomRect(0.22f, 0.86f, 0.05f, 0.1f), new PhantomRect(0.22f, 0.86f, 0.05f, 0.1f));
			linesPlayedPlusButton.buttonEventHandler = e => { if (OkToChangeBet()) DoBetOnePayline(); };
			SlotUtilityFunctions.GetOBDERELMaxBetButtonRects(out enabled, out disabled, out pressed, out enabledLabel, out disabledLabel, m_eSlotType);
			obderelMaxBetButton = new PhantomButton(enabled, disabled);
			obderelMaxBetButton.buttonEventHandler = HandleMaxBetButtonEvent;
			// The play and repeat-bet buttons are built from the max-bet rects and share one
			// handler, so both follow m_iMaxRepeatPlayState.
			obderelPlayButton = new PhantomButton(enabled, disabled);
			obderelPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			obderelRepeatBetButton = new PhantomButton(enabled, disabled);
			obderelRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
		}

		public void AddSymbolPay(int symbol, int pay1, int pay2, int pay3, int pay4, int pay5)
		{
			// pay1 to pay5 go into columns 0 to 4 of the symbol's row, in order; symbol must be a
			// valid row of symbolPays.
			symbolPays[symbol, 0] = pay1;
			symbolPays[symbol, 1] = pay2;
			symbolPays[symbol, 2] = pay3;
			symbolPays[symbol, 3] = pay4;
			symbolPays[symbol, 4] = pay5;
		}

		public virtual void HandleCheatInput() { }
		public virtual void RenderCaseDenomination() { }
		public virtual void RenderPreSymbolLayer() { }
		public virtual void RenderSavedSymbolsLayer() { }
		public virtual void RenderSymbolOverlayLayer() { }
		public virtual void RenderGameLogoAndInfoBanners() { }
		public virtual void RenderPaylineOverlayLayer() { }
		public virtual void RenderSkittles() { }
		#endregion
	}

	/// <summary>
	/// Highlights the winning symbols; bForceSymbolClosed keeps a symbol's frame shut.
	/// </summary>
	public class SymbolHighlighter
	{
		public bool bForceSymbolClosed;
	}

	/// <summary>
	/// The credit counter's looping sound, started with its stinger and beat.
	/// </summary>
	public class SlotCounterLoop
	{
		private PhantomSample loop;

		public void Start(PhantomSample loopSample, PhantomSample stinger, float beatTimeMS)
		{
			loop = loopSample;
			loop.Play(true);
		}

		/// <summary>
		/// Stops the sample most recently passed to Start; before any Start, it does nothing.
		/// </summary>
		public void Stop()
		{
			if (loop != null)
			{
				loop.Stop();
			}
		}
	}

	/// <summary>
	/// Draws the winning paylines; remembers when the shown line last changed.
	/// </summary>
	public class SlotPaylineRenderer
	{
		public float fLastPaylineChangedTime;

		public void SetLastPaylineChangedTime()
		{
			// Stamps the current time from PhantomGetTimeMS.
			fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
		}
	}

	/// <summary>
	/// A dashboard button drawn from the OBDEREL atlas, centred on its position, with a label.
	/// </summary>
	public class OBDERELBigDashboardButton : PhantomButton
	{
		public delegate void HandleButtonEvent(ButtonEvent e);

		/// <summary>
		/// This hides the base field; the constructor points the base handler at a lambda that
		/// forwards to it, so a handler assigned later still takes effect, and while it is null,
		/// presses do nothing.
		/// </summary>
		public new HandleButtonEvent buttonEventHandler;
		private PhantomRect labelOffset;

		public OBDERELBigDashboardButton(PhantomTexture atlas, PhantomPoint mid, PhantomRect drawRect, PhantomRect labelUVRect)
			: base(drawRect, drawRect)
		{
			m_Drawable = atlas;
			// Moves the draw rect so that it is centred on mid.
			SetMidPosition(mid);
			base.buttonEventHandler = e => { if (buttonEventHandler != null) buttonEventHandler(e); };
		}

		public void SetLabelOffset(PhantomRect offset)
		{
			labelOffset = offset;
		}
	}

	/// <summary>
	/// A dashboard button drawn from the atlas and centred on mid, forwarding presses to its own
	/// buttonEventHandler the same way as OBDERELBigDashboardButton.
	/// </summary>
	public class OBDERELSmallDashboardButton : PhantomButton
	{
		public delegate void HandleButtonEvent(ButtonEvent e);

		public new HandleButtonEvent buttonEventHandler;

		public OBDERELSmallDashboardButton(PhantomTexture atlas, PhantomPoint mid, PhantomRect drawRect, PhantomRect labelUVRect)
			: base(drawRect, drawRect)
		{
			m_Drawable = atlas;
			SetMidPosition(mid);
			base.buttonEventHandler = e => { if (buttonEventHandler != null) buttonEventHandler(e); };
		}
	}
}
