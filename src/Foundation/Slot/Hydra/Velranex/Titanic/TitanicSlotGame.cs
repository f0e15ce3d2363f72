/*
 * Sets up and runs a three-reel-set slot game: set 0 is the base game, and sets 1 and 2 are the
 * HOTO and MIC free-spin reel sets that DoingHotoSpins and DoingMicSpins test for. After assets
 * load, it builds the locked-wild grid, sprites, paychart, celebration tiers and a debug cheat
 * window. Each spin starts in ResetSpinBasedVariables, which clears per-spin state such as
 * iCurrentMysteryFeature and nBonusSymbolsLanded. SetAllReelsToSpin then dispatches work by reel
 * set, HandleReelLandedEvent chains the reel stops while counting bonus symbols, and
 * PostSpinCleanup decides what the storyboard music does. The pre-pay and post-pay queue builders
 * read that per-spin state to choose which bonus rounds run. When bInstaSpinsEnabled is set, music
 * and timer actions are skipped.
 */
using System;
using RENNOTIA.Foundation.Unity;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	public partial class TitanicSlotGame : HydraReelSlotGame
	{
		public override void InitPostAssetVariables()
		{
			// The base class runs first, so the reel sets and asset maps that the rest of this
			// method reads are already in place.
			base.InitPostAssetVariables();
			// With insta-spins on, specialMusicController is never created. Every later use of it
			// is reached only behind a bInstaSpinsEnabled check, which short-circuits before the
			// null field is touched.
			if (!HydraReelSlotGame.bInstaSpinsEnabled)
			{
				this.specialMusicController = new TitanicSpecialMusicController();
			}
			this.pSprite_SecondTimer = new PhantomSprite();
			if (!HydraReelSlotGame.bInstaSpinsEnabled)
			{
				// Queues a placeholder action one second from now so this timer sprite has
				// something pending.
				this.pSprite_SecondTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1000f, 1f);
			}
			this.bonusAccumulator = new CreditAccumulator(null);
			this.micClockAccumulator = new CreditAccumulator(null);
			this.pPickupAccumulator = new CreditAccumulator(null);
			// Must run after the accumulators are built and before the locked-wild grid is sized.
			// It reads reel set 2 as well, so both grids end up with the same shape.
			this.InitClockGreyOverlays();
			this.SetMiniAndMaxiJackpotText();
			// Reel set 2 is the MIC reel set; the locked-wild flags, clock prizes and clip rect
			// all come from its layout.
			HydraReelSet hydraReelSet = this.pListReelSets.At(2);
			this.isALockedWild = new bool[hydraReelSet.GetNumberOfReels()][];
			for (int i = 0; i < this.isALockedWild.Length; i++)
			{
				// Each reel gets visible rows + 1 slots, so indices 0 through the visible row
				// count are valid. For example, 3 visible rows gives 4 flags, indexed 0 to 3.
				this.isALockedWild[i] = new bool[hydraReelSet.GetNumberOfVisibleRowsForReel(i) + 1];
			}
			this.ResetLockedWildStatuses();
			// Holds one clock prize per reel; OnMicCheatPressed and SetClockPrizeForReel read and
			// write it by reel index.
			this.iMicPrizes = new int[hydraReelSet.GetNumberOfReels()];
			this.pRect_MicReels = hydraReelSet.GetClipRect();
		}

		/// <summary>
		/// Builds the shared MIC overlay sprites, then one grey circle, one wild-appearance
		/// animation and one wild-landing animation for every cell of reel set 2. Every sprite
		/// starts fully faded, so nothing shows until a feature fades it in.
		/// </summary>
		private void InitClockGreyOverlays()
		{
			this.pSprite_MicFreeSpin = new PhantomSprite();
			this.pSprite_MicFreeSpin.CreateFromAnimatingTileMap(this.pAssetMap_Titanic.pAEComp_MICPlusOneFGAnimAECompData);
			this.pSprite_MicFreeSpin.SetFadeLevel(0f);
			this.pSprite_MicCreditsBackground = new PhantomSprite();
			this.pSprite_MicCreditsBackground.CreateFromAnimatingTileMap(this.pAssetMap_Titanic.pAEComp_MICCreditsSymbolBackAECompData);
			this.pSprite_MicCreditsBackground.SetFadeLevel(0f);
			this.pSprite_MicCreditsText = new PhantomSprite();
			this.pSprite_MicCreditsText.CreateFromText(string.Empty, this.pAssetMap_Titanic.pFont_MICClockCredits);
			this.pSprite_MicCreditsText.SetScale(this.fMicCreditsMaxScale);
			this.pSprite_MicCreditsText.SetFadeLevel(0f);
			HydraReelSet hydraReelSet = this.pListReelSets.At(2);
			this.pSprites_GreyCircles = new PhantomSprite[hydraReelSet.GetNumberOfReels()][];
			this.pSprites_LockWildAppearances = new PhantomSprite[hydraReelSet.GetNumberOfReels()][];
			this.pSprites_LockWildsOnPaylines = new PhantomSprite[hydraReelSet.GetNumberOfReels()][];
			for (int i = 0; i < hydraReelSet.GetNumberOfReels(); i++)
			{
				this.pSprites_GreyCircles[i] = new PhantomSprite[hydraReelSet.GetNumberOfVisibleRowsForReel(i) + 1];
				this.pSprites_LockWildAppearances[i] = new PhantomSprite[hydraReelSet.GetNumberOfVisibleRowsForReel(i) + 1];
				this.pSprites_LockWildsOnPaylines[i] = new PhantomSprite[hydraReelSet.GetNumberOfVisibleRowsForReel(i) + 1];
				// Uses <= so the extra row slot sized above is filled too; it matches the +1 in
				// the array lengths.
				for (int j = 0; j <= hydraReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					this.pSprites_GreyCircles[i][j] = new PhantomSprite();
					this.pSprites_GreyCircles[i][j].CreateFromPhantomTexture(this.pAssetMap_Titanic.pTexture_GreyCircle);
					this.pSprites_GreyCircles[i][j].SetMidPosition(hydraReelSet.GetSymbolMidPosition(i, j));
					this.pSprites_GreyCircles[i][j].SetFadeLevel(0f);
					this.pSprites_LockWildAppearances[i][j] = new PhantomSprite();
					// Appearance animations are centred on the whole reel's clip rect rather than
					// on the cell, so one animation can cover a column. The landing animations
					// below sit on each symbol's midpoint instead.
					PhantomPoint phantomPoint = this.GetClipRectForReel(2, i).Center();
					// Clone gives every cell its own animation state, so cells can play
					// independently. For a row outside 0 to 3, GetAnimationForWildAppearance
					// returns null before Clone is called.
					this.pSprites_LockWildAppearances[i][j].CreateFromAnimatingTileMap(this.GetAnimationForWildAppearance(j).Clone());
					this.pSprites_LockWildAppearances[i][j].SetMidPosition(phantomPoint);
					this.pSprites_LockWildAppearances[i][j].SetFadeLevel(0f);
					this.pSprites_LockWildsOnPaylines[i][j] = new PhantomSprite();
					this.pSprites_LockWildsOnPaylines[i][j].CreateFromAnimatingTileMap(this.GetAnimationForWildOnPayline(j).Clone());
					AnimatingTileMap animatingTileMap = this.pSprites_LockWildsOnPaylines[i][j].GetAnimatingTileMap();
					this.pSprites_LockWildsOnPaylines[i][j].SetMidPosition(hydraReelSet.GetSymbolMidPosition(i, j));
					this.pSprites_LockWildsOnPaylines[i][j].SetFadeLevel(0f);
				}
			}
		}

		/// <summary>
		/// Maps a row to an animation: rows 0 and 1 share the top animation, row 2 uses the middle
		/// and row 3 the bottom. Any other row gets null.
		/// </summary>
		private AnimatingTileMap GetAnimationForWildAppearance(int iRow)
		{
			AnimatingTileMap result = null;
			switch (iRow)
			{
			case 0:
			case 1:
				result = this.pAssetMap_Titanic.pAEComp_MICWildAnimTopAECompData;
				break;
			case 2:
				result = this.pAssetMap_Titanic.pAEComp_MICWildAnimMiddleAECompData;
				break;
			case 3:
				result = this.pAssetMap_Titanic.pAEComp_MICWildAnimBottomAECompData;
				break;
			}
			return result;
		}

		/// <summary>
		/// Every row gets the same landing animation; the row argument is not read.
		/// </summary>
		private AnimatingTileMap GetAnimationForWildOnPayline(int iRow)
		{
			return this.pAssetMap_Titanic.pAEComp_MICWildAnimLandAECompData;
		}

		/// <summary>
		/// Builds the help/paytable screen from the help page textures and coordinates in the
		/// Titanic asset map. It adds three navigation buttons that play the click sound and a rest
		/// position off screen that it slides to and from over 250.
		/// </summary>
		public override void InitPaycharts()
		{
			this.m_pPaychartObject = new HydraPaychart();
			// A four-slot texture array left with null entries; the same array is passed to all
			// three navigation buttons.
			PhantomTexture[] array = new PhantomTexture[4];
			CoordLoader pCoords = this.pAssetMap_Titanic.pCoords;
			this.m_pPaychartObject.SetPayglassDrawRect(pCoords.GetRect(257));
			for (int i = 0; i < this.pAssetMap_Titanic.pTextures_HelpPages.Length; i++)
			{
				this.m_pPaychartObject.AddPaychartPage(this.pAssetMap_Titanic.pTextures_HelpPages[i]);
			}
			// One sound per button state; only the first slot has a sample.
			PhantomSample[] pActivationSounds = new PhantomSample[]
			{
				this.pAssetMap_Sounds.pSample_ServiceButton_Click,
				null,
				null
			};
			this.m_pPaychartObject.AddElementTexture(this.pAssetMap_Titanic.pTexture_HelpButtons, pCoords.GetRect(259), 0, true, 1);
			this.m_pPaychartObject.ActivateNavigationButton(0, array, pCoords.GetRect(261), pCoords.GetMidPoint(261), pActivationSounds);
			this.m_pPaychartObject.ActivateNavigationButton(1, array, pCoords.GetRect(262), pCoords.GetMidPoint(262), pActivationSounds);
			this.m_pPaychartObject.ActivateNavigationButton(2, array, pCoords.GetRect(260), pCoords.GetMidPoint(260), pActivationSounds);
			if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				// The open sound is set only when the in-game dashboard configuration is on.
				this.m_pPaychartObject.SetPaychartOpenSound(this.pAssetMap_Sounds.pSample_ServiceButton_Click);
			}
			this.m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(pCoords.GetRect(258), 250f);
		}

		public override void InitCelebrations()
		{
			// The win thresholds and count-up durations are paired by position, so the two arrays
			// must keep the same length and order. For example, threshold 100 goes with 5000 and
			// threshold 10000 with 154600.
			int[] winAmounts = new int[]
			{
				0,
				50,
				100,
				200,
				500,
				1000,
				2000,
				5000,
				10000
			};
			float[] countupDurations = new float[]
			{
				1400f,
				3200f,
				5000f,
				7000f,
				8760f,
				27290f,
				42100f,
				78880f,
				154600f
			};
			// The base setup runs before pSlotCelebrationManager is replaced with the
			// Titanic-specific manager below.
			base.InitCelebrations();
			PhantomPoint pPhantomPoint_CenterPos = new PhantomPoint(0.5f, 0.6f);
			this.pSlotCelebrationManager = new TitanicSlotCelebrations(this.m_bShowAsCash, this.pAssetMap_Sounds.pSample_TI_BigWin_Intro, this.pAssetMap_Sounds.pSample_TI_BigWin_Loop, pPhantomPoint_CenterPos);
			this.pSlotCelebrationManager.InitBaseSamples(this.pAssetMap_Sounds.pSamples_BangUps, this.pAssetMap_Sounds.pSamples_Stingers);
			this.pSlotCelebrationManager.SetWinAmountsAndCountupDurations(winAmounts, countupDurations);
			this.pSlotCelebrationManager.AddMainParticleSystem(this.pAssetMap_Titanic.pParticle_Coins, 1);
			// The big-win graphic and the second particle system share layer argument 2, while the
			// coin particles use 1.
			this.pSlotCelebrationManager.AddMainTexture(this.pAssetMap_Titanic.pTexture_BigWinGraphic, 2, this.pAssetMap_Titanic.pCoords.GetRect((int)ProIdx.BIG_WIN_GRAPHIC));
			this.pSlotCelebrationManager.AddMainParticleSystem(this.pAssetMap_Titanic.pParticle_CoinsAndHoto, 2);
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			// Builds one set of active reel stops for 5 reels; each reel's first stop is then set
			// to fix the free-spin cheat result.
			int[][][] array = HydraUtil.CreateActiveReelStops(1, 5);
			array[0][0][0] = 11; 
			array[0][1][0] = 15;
			array[0][2][0] = 21;
			array[0][3][0] = 3;
			array[0][4][0] = 9;
			this.pCheatWindow.ActivateFreeSpinCheat(array);
			this.pCheatWindow.AddCustomCheat("Mystery Jackpot", new HydraPhantomButton.HandleButtonEvent(this.TriggerMysteryJackpot), false);
			// GetLastCustomButtonIndex must be read right after its AddCustomCheat call. Inserting
			// another cheat between the two would store the wrong index for the text colour
			// toggles.
			this.iCheatMysteryJackpotIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatMysteryJackpotIndex, this.bIsCheatingMysteryJackpot);
			this.pCheatWindow.AddCustomCheat("Mystery Reel Wilds", new HydraPhantomButton.HandleButtonEvent(this.TriggerMysteryReelWilds), false);
			this.iCheatMysteryReelWildsIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatMysteryReelWildsIndex, this.bIsCheatingMysteryReelWilds);
			this.pCheatWindow.AddCustomCheat("Mystery Scattered Wilds", new HydraPhantomButton.HandleButtonEvent(this.TriggerMysteryScatteredWilds), false);
			this.iCheatMysteryScatteredWildsIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatMysteryScatteredWildsIndex, this.bIsCheatingMysteryScatteredWilds);
			this.pCheatWindow.AddCustomCheat("Mystery Draw Pick", new HydraPhantomButton.HandleButtonEvent(this.TriggerMysteryDrawPick), false);
			this.iCheatMysteryDrawPickIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatMysteryDrawPickIndex, this.bIsCheatingMysteryDrawPick);
			this.pCheatWindow.AddCustomCheat("Wheel:  HotO", new HydraPhantomButton.HandleButtonEvent(this.TriggerWheelHoto), false);
			this.iCheatWheelHotoIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatWheelHotoIndex, this.bIsCheatingWheelHoto);
			this.pCheatWindow.AddCustomCheat("Wheel:  Safe", new HydraPhantomButton.HandleButtonEvent(this.TriggerWheelSafe), false);
			this.iCheatWheelSafeIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatWheelSafeIndex, this.bIsCheatingWheelSafe);
			this.pCheatWindow.AddCustomCheat("Wheel:  MIC", new HydraPhantomButton.HandleButtonEvent(this.TriggerWheelMIC), false);
			this.iCheatWheelMICIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatWheelMICIndex, this.bIsCheatingWheelMIC);
			this.pCheatWindow.AddCustomCheat("Wheel:  Pick Up", new HydraPhantomButton.HandleButtonEvent(this.TriggerWheelPickUp), false);
			this.iCheatWheelPickUpIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			this.pCheatWindow.SetCheatTextColor(this.iCheatWheelPickUpIndex, this.bIsCheatingWheelPickUp);
			this.pCheatWindow.AddCustomCheat("Wheel Spins - 0", new HydraPhantomButton.HandleButtonEvent(this.AddWheelSpin), false);
			this.iCheatExtraSpinsIndex = this.pCheatWindow.GetLastCustomButtonIndex();
			for (int i = 0; i < 4; i++)
			{
				// Four drawing-cheat buttons are stacked down the screen, each 0.05 square, at y =
				// 0.4, 0.5, 0.6 and 0.7.
				PhantomRect pRect = new PhantomRect(0.15f, 0.4f + (float)i * 0.1f, 0.05f, 0.05f);
				PhantomTexture baseDrawingCheatTexture = this.GetBaseDrawingCheatTexture(i);
				// Scales each texture to fill its 0.05 rect whatever the texture's pixel size. For
				// example, a texture 0.1 wide gives an X scale of 0.5.
				float xScale = pRect.w / baseDrawingCheatTexture.GetWidth();
				float yScale = pRect.h / baseDrawingCheatTexture.GetHeight();
				HydraPhantomButton hydraPhantomButton = new HydraPhantomButton(pRect, pRect.Center(), baseDrawingCheatTexture, null, null, this.GetActivatedDrawingCheatTexture(i));
				// A fresh local per iteration gives each button its own event ID, 0 to 3, which
				// OnCheatDrawPressed uses as its index.
				int eventID = i;
				hydraPhantomButton.SetEventID(eventID);
				hydraPhantomButton.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.OnCheatDrawPressed);
				hydraPhantomButton.SetXScale(xScale);
				hydraPhantomButton.SetYScale(yScale);
				this.buttonPalette_DrawingCheats.AddButton(hydraPhantomButton, false);
			}
			// Each MIC cheat button covers reel j's coordinate rect (indices 13 to 17) with its
			// height forced to 0.1 and moved up by 0.1.
			float num = -0.1f;
			for (int j = 0; j < 5; j++)
			{
				PhantomRect rect = this.pAssetMap_Titanic.pCoords.GetRect(13 + j);
				rect.h = 0.1f;
				rect.y += num;
				HydraPhantomButton hydraPhantomButton2 = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
				int eventID = j;
				hydraPhantomButton2.SetEventID(eventID);
				hydraPhantomButton2.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.OnMicCheatPressed);
				this.pPalette_MicCheats.AddButton(hydraPhantomButton2, false);
			}
		}

		/// <summary>
		/// Cycles reel e.eventID's clock prize through 5 → 4 → 150 → 5. Any value other than 5 or
		/// 4, including 150 and the starting 0, goes to 5.
		/// </summary>
		private void OnMicCheatPressed(ButtonEvent e)
		{
			int num = this.iMicPrizes[e.eventID];
			if (num != 5 && num != 4)
			{
				num = 5;
			}
			else if (num == 5)
			{
				num = 4;
			}
			else
			{
				num = 150;
			}
			this.SetClockPrizeForReel(e.eventID, num);
		}

		private void OnCheatDrawPressed(ButtonEvent e)
		{
			// All four buttons are turned back on first, so only the one just pressed ends up
			// inactive, acting as the selected one.
			for (int i = 0; i < 4; i++)
			{
				this.buttonPalette_DrawingCheats.SetChildActive(i, true);
			}
			// Button 3 (the wild drawing) stores -1, while buttons 0 to 2 store their own index.
			this.iCheatDrawIndex = ((e.eventID == 3) ? -1 : e.eventID);
			this.buttonPalette_DrawingCheats.SetChildActive(e.eventID, false);
		}

		/// <summary>
		/// Index 0 is hands, 1 ladies and 2 rose; anything else, including 3, falls to the wild
		/// drawing. GetActivatedDrawingCheatTexture uses the same mapping for the lit textures.
		/// </summary>
		private PhantomTexture GetBaseDrawingCheatTexture(int iIndex)
		{
			PhantomTexture result;
			switch (iIndex)
			{
			case 0:
				result = this.pAssetMap_Titanic.pTexture_PrizeDrawingHandsDark;
				break;
			case 1:
				result = this.pAssetMap_Titanic.pTexture_PrizeDrawingLadiesDark;
				break;
			case 2:
				result = this.pAssetMap_Titanic.pTexture_PrizeDrawingRoseDark;
				break;
			default:
				result = this.pAssetMap_Titanic.pTexture_WildDrawingDark;
				break;
			}
			return result;
		}

		private PhantomTexture GetActivatedDrawingCheatTexture(int iIndex)
		{
			PhantomTexture result;
			switch (iIndex)
			{
			case 0:
				result = this.pAssetMap_Titanic.pTexture_PrizeDrawingHands;
				break;
			case 1:
				result = this.pAssetMap_Titanic.pTexture_PrizeDrawingLadies;
				break;
			case 2:
				result = this.pAssetMap_Titanic.pTexture_PrizeDrawingRose;
				break;
			default:
				result = this.pAssetMap_Titanic.pTexture_WildDrawing;
				break;
			}
			return result;
		}

		public override void SetBetPerLine(long lNewBetPerLineAmount)
		{
			base.SetBetPerLine(lNewBetPerLineAmount);
			// The mini and maxi jackpot text is refreshed whenever the bet per line changes.
			this.SetMiniAndMaxiJackpotText();
		}

		public override void HandleOpenPaycharts()
		{
			base.HandleOpenPaycharts();
			if (this.pDashboard != null)
			{
				this.pDashboard.SetFadeLevel(0f);
				// Update applies the zero fade at once, so the dashboard is hidden while the
				// paychart is open; closing restores it to 1.
				this.pDashboard.Update();
			}
		}

		public override void HandleClosePaycharts(SlotEvent e)
		{
			base.HandleClosePaycharts(e);
			if (this.pDashboard != null)
			{
				this.pDashboard.SetFadeLevel(1f);
			}
		}

		/// <summary>
		/// Runs at the start of each spin to clear the per-spin feature state that the landing,
		/// cleanup and bonus-queue methods read.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Resets the first reel's spin time to 500 each spin.
			this.SetFirstReelSpinDuration(500f);
			this.iCurrentMysteryFeature = -1;
			this.bonusAccumulator.Reset();
			this.iBonusSubstate = -1;
			this.i64BonusAward = 0L;
			// In free spins the flag starts false, so StopStoryboardMusic leaves the music alone
			// unless DetermineStoryboardMusicStatusAfterSpin sets it later.
			this.bShouldStopStoryboardMusic = !this.m_bDoingFreeSpins;
			this.nBonusSymbolsLanded = 0;
			this.bIsHotoExpandActivatingThisSpin = false;
			this.bDidAwardMicExtraSpin = false;
			// Clock positions collected during the last spin are dropped;
			// DidAtLeastOneClockSymbolLand depends on this list starting empty.
			this.pList_ClockPositionsThisSpin.Clear();
			if (this.DoingMicSpins())
			{
				this.i64BonusAward = 0L;
				this.StopWildOverlayAnimations();
			}
		}

		/// <summary>
		/// Must run after DoMysteryFeaturePrepWork has set iCurrentMysteryFeature. Feature 2 stops
		/// the storyboard music now and starts the MIC wait loop. Feature 1 does both after
		/// fMysteryWildReelsEffectsStartDelay with the MIC free-game loop. Any other feature leaves
		/// the music alone.
		/// </summary>
		private void StartSpecialMusic()
		{
			if (!HydraReelSlotGame.bInstaSpinsEnabled)
			{
				// Only feature 2 clears the timer's pending actions, so its immediate fade is not
				// queued behind earlier music actions. Feature 1 keeps them.
				bool bShouldClearActionsQueue = this.iCurrentMysteryFeature == 2;
				if (this.iCurrentMysteryFeature == 2)
				{
					this.QueueStopStoryboardMusic(PhantomUtil.PhantomGetTimeMS(), 100f, bShouldClearActionsQueue);
					if (!HydraReelSlotGame.bInstaSpinsEnabled)
					{
						this.specialMusicController.StartSpecialMusic(PhantomUtil.PhantomGetTimeMS(), this.pAssetMap_Sounds.pSample_TI_MIC_WaitLoop, true, this.pAssetMap_Sounds.pSample_TI_MIC_WaitLoop.GetSampleLength());
					}
				}
				else if (this.iCurrentMysteryFeature == 1)
				{
					this.QueueStopStoryboardMusic(PhantomUtil.PhantomGetTimeMS() + this.fMysteryWildReelsEffectsStartDelay, 100f, bShouldClearActionsQueue);
					if (!HydraReelSlotGame.bInstaSpinsEnabled)
					{
						this.specialMusicController.StartSpecialMusic(PhantomUtil.PhantomGetTimeMS() + this.fMysteryWildReelsEffectsStartDelay, this.pAssetMap_Sounds.pSample_TI_MIC_FGLoop, true, this.pAssetMap_Sounds.pSample_TI_MIC_FGLoop.GetSampleLength());
					}
				}
			}
		}

		/// <summary>
		/// Fades out the storyboard music and the reel-spin ambience loop together, at the same
		/// start time. It does nothing when no storyboard sample has been chosen.
		/// </summary>
		private void QueueStopStoryboardMusic(float fStartTime, float fFadeOutTime, bool bShouldClearActionsQueue)
		{
			if (this.m_pSampleStoryBoardMusic != null)
			{
				if (bShouldClearActionsQueue)
				{
					this.pSprite_StoryboardMusicTimer.ClearActionsQueue();
				}
				if (!HydraReelSlotGame.bInstaSpinsEnabled)
				{
					this.pSprite_StoryboardMusicTimer.QueueFadeOutSound(fStartTime, fFadeOutTime, this.m_pSampleStoryBoardMusic, false);
					this.pSprite_StoryboardMusicTimer.QueueFadeOutSound(fStartTime, fFadeOutTime, this.pAssetMap_Sounds.pSample_TI_BG_ReelSpin_AmbienceLoop, false);
				}
			}
		}

		/// <summary>
		/// Starts only when a storyboard sample already exists, is not playing and no special music
		/// is running. It then picks a new random sample, so the track can change each time the
		/// music restarts.
		/// </summary>
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			if (!HydraReelSlotGame.bInstaSpinsEnabled && !this.specialMusicController.IsSpecialMusicPlaying && this.m_pSampleStoryBoardMusic != null && !this.m_pSampleStoryBoardMusic.IsPlaying())
			{
				this.m_pSampleStoryBoardMusic = this.GetStoryboardMusicSample();
				// In free spins the new sample is chosen but no fade-in is queued.
				if (!this.m_bDoingFreeSpins && this.m_pSampleStoryBoardMusic != null)
				{
					float currentMsTime = PhantomUtil.PhantomGetTimeMS();
					this.pSprite_StoryboardMusicTimer.QueueFadeInSound(currentMsTime, fFadeInTime, this.m_pSampleStoryBoardMusic, false, 100);
					this.pSprite_StoryboardMusicTimer.QueueFadeInSound(currentMsTime, fFadeInTime, this.pAssetMap_Sounds.pSample_TI_BG_ReelSpin_AmbienceLoop, false, 100);
				}
			}
		}

		private void DetermineStoryboardMusicStatusAfterSpin(float fFadeOutTime, bool bStopRegardlessOfWinnings)
		{
			// The music is marked to stop after any spin whose dummy total win is above 0, or when
			// the caller forces it.
			this.bShouldStopStoryboardMusic = (this.GetDummyTotalWinAmount() > 0L || bStopRegardlessOfWinnings);
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// Both the music and the ambience loop fade out, and only when the stop flag is set
			// and the music is actually playing.
			if (this.bShouldStopStoryboardMusic && this.m_pSampleStoryBoardMusic != null && this.m_pSampleStoryBoardMusic.IsPlaying(0))
			{
				this.m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, 8);
				this.pAssetMap_Sounds.pSample_TI_BG_ReelSpin_AmbienceLoop.SetFadeOut(fFadeOutTime, -1, 8);
			}
		}


		public override PhantomSample GetStoryboardMusicSample()
		{
			// Unity's integer Random.Range leaves out its upper bound, so this picks index 0 or 1
			// of the storyboard music list.
			int num = UnityEngine.Random.Range(0, 2);
			return this.pAssetMap_Sounds.pSamples_StoryboardMusic[num];
		}

		/// <summary>
		/// Records that an infotext change is pending and whether it enables or disables. With
		/// insta-spins only the flags are set and no timer action is queued.
		/// </summary>
		private void QueueSetBaseInfotextEnabled(float fTime, bool bIsToBeEnabled)
		{
			this.bIsInfotextActionQueued = true;
			if (!HydraReelSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_InfotextTimer.QueueDummyAction(fTime, 1f);
			}
			this.bIsInfotextToBeEnabled = bIsToBeEnabled;
		}

		protected override bool AreAnyReelsSpinning()
		{
			// Counts a pending spin delay as spinning, so anything waiting on the reels also waits
			// out the delay.
			return base.AreAnyReelsSpinning() || this.IsSpinDelaying();
		}

		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			// Work is chosen by reel set: 0 sets up the mystery feature and its music, 1 runs the
			// HOTO expanding symbol work, and 2 runs the MIC clock symbol work.
			switch (this.iCurrentReelSet)
			{
			case 0:
				// Prep must come before StartSpecialMusic and the feature-2 check, because both
				// read the iCurrentMysteryFeature it decides.
				this.DoMysteryFeaturePrepWork();
				this.StartSpecialMusic();
				if (this.iCurrentMysteryFeature == 2)
				{
					this.DoScatteredWildsStartSpinningWork();
				}
				break;
			case 1:
				this.DoHotoExpandingSymbolFeatureWork();
				break;
			case 2:
				this.DoMicClockSymbolFeatureWork();
				break;
			}
		}

		/// <summary>
		/// Each landed reel stops the next one, so the reels stop one after another. The last reel
		/// of the set stops nothing.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			base.HandleReelLandedEvent(reelSetID, reelID);
			HydraReelSet hydraReelSet = this.pListReelSets.At(reelSetID);
			// Despite its name, this flag is true only when the landed reel is the last one in the
			// set.
			bool isAnyReelsetReelAfterThisReel = reelID == hydraReelSet.GetNumberOfReels() - 1;
			// Landing work runs before anticipation so nBonusSymbolsLanded already includes this
			// reel's bonus symbols when DoAnticipationWork checks it.
			this.DoBonusLandingWork(hydraReelSet, reelID);
			float num = this.DoAnticipationWork(hydraReelSet, reelID);
			if (!isAnyReelsetReelAfterThisReel)
			{
				hydraReelSet.StopReel(reelID + 1, num);
			}
		}

		private int GetMultiplierForHotoPayout()
		{
			return this.iHotoPayoutMultiplier;
		}

		private void DoBonusLandingWork(HydraReelSet reelSet, int iReelID)
		{
			switch (reelSet.GetReelSetID())
			{
			case 0:
				this.DoBaseReelsetLandingWork(reelSet, iReelID);
				break;
			case 1:
				this.DoHOTOReelsetLandingWork(reelSet, iReelID);
				break;
			case 2:
				this.DoMICReelsetLandingWork(reelSet, iReelID);
				break;
			}
		}

		private void DoBaseReelsetLandingWork(HydraReelSet reelSet, int iReelID)
		{
			// Symbol IDs 11, 13 and 16 all count as bonus symbols on the base reel set.
			int bonusSymbolsOnReel = reelSet.GetNumberOfSymbolsOnReel(iReelID, 11) + reelSet.GetNumberOfSymbolsOnReel(iReelID, 13) + reelSet.GetNumberOfSymbolsOnReel(iReelID, 16);
			// A bonus hit is counted only while a trigger is still possible at this reel. On reel
			// 4 (4 / 2 = 2), for example, the hit counts only if at least 2 were already counted.
			if (bonusSymbolsOnReel > 0 && this.CanWeTriggerWheelBonus(iReelID, this.nBonusSymbolsLanded))
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// The hit sound rises with each counted symbol and stays on the last sample once
				// the count goes past the end of the list.
				int hitSampleIndex = Mathf.Min(this.nBonusSymbolsLanded, this.pAssetMap_Sounds.pSamples_BaseBonusHits.Length - 1);
				this.pSprite_Sounds.QueuePlaySound(fTime, this.pAssetMap_Sounds.pSamples_BaseBonusHits[hitSampleIndex]);
				this.nBonusSymbolsLanded++;
			}
			if (!HydraReelSlotGame.bInstaSpinsEnabled)
			{
				// With two or more counted by reel 3, the anticipation sound plays while reel 4
				// spins; reel 4 landing stops it.
				if (iReelID == 3 && this.nBonusSymbolsLanded >= 2)
				{
					this.pAssetMap_Sounds.pSample_TI_Anticipation.Play();
				}
				if (iReelID == 4)
				{
					this.pAssetMap_Sounds.pSample_TI_Anticipation.Stop();
				}
			}
		}

		/// <summary>
		/// Integer division sets the count needed so far: reels 0 and 1 need 0, reels 2 and 3 need
		/// 1, and reel 4 needs 2.
		/// </summary>
		private bool CanWeTriggerWheelBonus(int iReelId, int iSymbolCount)
		{
			return iSymbolCount >= iReelId / 2;
		}

		private void DoMICReelsetLandingWork(HydraReelSet reelSet, int iReelID)
		{
			int num = 0;
			// Only rows 1 through the visible row count are checked, and cells already holding a
			// locked wild are skipped. The clock sound plays once per reel however many new
			// image-29 symbols land on it.
			for (int i = 1; i <= reelSet.GetNumberOfVisibleRowsForReel(iReelID); i++)
			{
				if (reelSet.GetSymbolImageIndex(iReelID, i) == 29 && !this.isALockedWild[iReelID][i])
				{
					num++;
				}
			}
			if (num > 0 && !HydraReelSlotGame.bInstaSpinsEnabled)
			{
				this.pSprite_Sounds.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), this.pAssetMap_Sounds.pSample_TI_MIC_ClockSymbol);
			}
		}

		private void DoHOTOReelsetLandingWork(HydraReelSet reelSet, int iReelID)
		{
			int numberOfSymbolsOnReel = reelSet.GetNumberOfSymbolsOnReel(iReelID, 18);
			if (numberOfSymbolsOnReel > 0)
			{
				this.pSprite_Sounds.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), this.pAssetMap_Sounds.pSample_TI_HOTO_HeartAnt);
			}
		}

		/// <summary>
		/// Returns the stop delay for the next reel. Only on the base set, right after reel 3 lands
		/// with exactly 2 bonus symbols, does reel 4 get the longer anticipating time.
		/// </summary>
		private float DoAnticipationWork(HydraReelSet reelSet, int iReelID)
		{
			float result = this.fNormalReelStopTime;
			if (reelSet.GetReelSetID() == 0 && this.nBonusSymbolsLanded == 2 && iReelID == 3)
			{
				result = this.fAnticipatingReelStopTime;
			}
			return result;
		}

		protected override void PostSpinCleanup()
		{
			base.PostSpinCleanup();
			// Cleanup runs before the music checks, which still read iCurrentMysteryFeature; the
			// reset happens at the next spin.
			this.CleanUpMysteryFeatures();
			if (this.iCurrentMysteryFeature == 2 || this.iCurrentMysteryFeature == 1)
			{
				if (!HydraReelSlotGame.bInstaSpinsEnabled)
				{
					this.specialMusicController.FadeOutSpecialMusic(250f);
				}
			}
			// Music stops whatever the win for mystery features 3 and 0, or when 3 or more bonus
			// symbols were counted this spin.
			bool bStopRegardlessOfWinnings = this.iCurrentMysteryFeature == 3 || this.iCurrentMysteryFeature == 0 || this.nBonusSymbolsLanded > 2;
			this.DetermineStoryboardMusicStatusAfterSpin(500f, bStopRegardlessOfWinnings);
		}

		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();
			this.DoMysteryFeatureClearOverlaysAndSetSymbolTypes();
			if (this.iCurrentReelSet == 2)
			{
				// On the MIC reel set, locked wild cells get their symbol types reset after the
				// overlays are cleared.
				this.SetSymbolTypesForLockedWilds();
			}
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			// Once a wheel bonus is queued, the mystery feature's pre-pay bonus is skipped, so
			// only one of the two runs on a spin.
			bool flag = false;
			if (this.DidBaseReelSetTriggerWheelBonus())
			{
				this.iPostWheelBonus = this.DoWheelBonusPrepWork();
				this.AddWheelBonusPrePayBonusRoundsToQueue(theQueue, this.iPostWheelBonus);
				flag = true;
			}
			if (this.DoesCurrentMysteryFeatureTriggerAPrePayBonus(this.iCurrentMysteryFeature) && !flag)
			{
				this.AddMysteryFeaturePrePayBonusRoundsToQueue(theQueue, this.iCurrentMysteryFeature);
			}
			if (this.DoingHotoSpins())
			{
				if (this.bIsHotoExpandActivatingThisSpin)
				{
					this.AddHotoExpandingSymbolsBonusToQueue(theQueue);
				}
			}
			else if (this.DoingMicSpins())
			{
				if (this.DidAtLeastOneClockSymbolLand())
				{
					this.AddClockAwardBonusToQueue(theQueue);
				}
				// With insta-spins on, the five-of-a-kind bonus is never queued.
				if (this.IsThereAFiveOfAKindOnALine() && !HydraReelSlotGame.bInstaSpinsEnabled)
				{
					this.AddFiveOfAKindBonusToQueue(theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			if (this.DoingHotoSpins())
			{
				// Once the free-spin count reaches 0, the HOTO round queues its tally and exit.
				if (this.m_iNumberOfFreeSpins == 0)
				{
					this.AddHotoTallyAndTransOutBonusesToQueue(theQueue);
				}
			}
			else if (this.DoingMicSpins() && this.m_iNumberOfFreeSpins == 0 && !this.bDidAwardMicExtraSpin)
			{
				this.AddMicTallyAndTransOutBonusToQueue(theQueue);
			}
		}

		private bool DoingMicSpins()
		{
			return this.m_bDoingFreeSpins && this.iCurrentReelSet == 2;
		}

		private bool DidAtLeastOneClockSymbolLand()
		{
			return this.pList_ClockPositionsThisSpin.Size() > 0;
		}

		private bool IsThereAFiveOfAKindOnALine()
		{
			HydraReelSet hydraReelSet = this.pListReelSets.At(this.iCurrentReelSet);
			PhantomArrayList<WinningLineInfo> dummyPaylines = hydraReelSet.GetDummyPaylines(this.GetTotalBetAmount(true), this.m_iBetPerLine, this.m_bDoingFreeSpins);
			for (int i = 0; i < dummyPaylines.Size(); i++)
			{
				WinningLineInfo winningLineInfo = dummyPaylines.At(i);
				// A count above 4 means five or more of a kind. It returns on the first such line
				// and is false when there are no paylines.
				if (winningLineInfo.winningSymbolCount > 4)
				{
					return true;
				}
			}
			return false;
		}

		private bool DoingHotoSpins()
		{
			return this.m_bDoingFreeSpins && this.iCurrentReelSet == 1;
		}

		public override bool OkayToDoSkillStop()
		{
			// Skill stop is refused during mystery features 1 and 2; otherwise the base class
			// decides.
			return this.iCurrentMysteryFeature != 2 && this.iCurrentMysteryFeature != 1 && base.OkayToDoSkillStop();
		}

		private void AddMysteryFeaturePrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue, int iFeature)
		{
			bool flag = this.ShouldMysteryFeatureBonusLineBeAttachedToReelset(iFeature);
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = flag;
			bonusInformation.bNeedToShowFreeSpinsRemainText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = this.GetBonusIdFromMysteryFeature(iFeature);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.fTimeToShowTriggered = 0f;
			bonusInformation.fTimeToTransitionOutOf = 0f;
			// Only when the feature's line should be attached is it marked BONUS and added to base
			// reel set 0's winning lines.
			if (flag)
			{
				bonusInformation.line.winningLineType = WinningLineTypes.BONUS;
				this.pListReelSets.At(0).AddWinningLine(bonusInformation.line);
			}
			this.AddBonusToQueue(bonusInformation, theQueue);
		}

		private void AddWheelBonusPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue, int iPostWheelBonus)
		{
			// The wheel trigger is held back 1000 after feature 2 and 1250 after feature 1, so it
			// waits for that feature's effects. Otherwise it shows at once.
			float fTimeToShowTriggered = 0f;
			if (this.iCurrentMysteryFeature == 2)
			{
				fTimeToShowTriggered = 1000f;
			}
			else if (this.iCurrentMysteryFeature == 1)
			{
				fTimeToShowTriggered = 1250f;
			}
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowFreeSpinsRemainText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 102;
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.fTimeToShowTriggered = fTimeToShowTriggered;
			bonusInformation.fTimeToTransitionOutOf = 0f;
			bonusInformation.line.winningLineType = WinningLineTypes.BONUS;
			this.AddBonusToQueue(bonusInformation, theQueue);
			// The wheel bonus (ID 102) is queued ahead of the bonus its result leads to, so the
			// wheel always runs first.
			this.AddPostWheelBonusToQueue(theQueue, iPostWheelBonus);
		}

		private void AddPostWheelBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int iPostWheelBonus)
		{
			// The wheel result picks what follows: 113 queues the pickup bonus, 114 the safe
			// bonus, 104 HOTO and 108 MIC. Any other value queues a wheel cashout.
			switch (iPostWheelBonus)
			{
			case 113:
				this.AddPickupBonusToQueue(theQueue);
				break;
			case 114:
				this.AddSafeBonusToQueue(theQueue);
				break;
			default:
				if (iPostWheelBonus != 104)
				{
					if (iPostWheelBonus != 108)
					{
						this.AddWheelCashoutBonusToQueue(theQueue);
					}
					else
					{
						this.AddMicBonusToQueue(theQueue);
					}
				}
				else
				{
					this.AddHotoBonusToQueue(theQueue);
				}
				break;
			}
		}

		/// <summary>
		/// Queues two entries in order: the HOTO intro bonus (ID 103), then its free-spin round (ID
		/// 104) with 6 spins. The free-spin entry's winning line is filled with the bonus symbols
		/// from reel set 0.
		/// </summary>
		private void AddHotoBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowFreeSpinsRemainText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 103;
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.fTimeToShowTriggered = 0f;
			bonusInformation.fTimeToTransitionOutOf = 0f;
			this.AddBonusToQueue(bonusInformation, theQueue);
			BonusInformation bonusInformation2 = new BonusInformation();
			bonusInformation2.bHideHUDItems = false;
			bonusInformation2.bNeedsToShowPaylineInfo = true;
			bonusInformation2.bNeedToShowTriggeredText = true;
			bonusInformation2.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInformation2.iUniqueID = 104;
			bonusInformation2.fTimeToShowTriggered = 0f;
			bonusInformation2.fTimeToTransitionOutOf = 0f;
			bonusInformation2.m_bUsePayoutTaskQueue = true;
			bonusInformation2.iFreeSpinCount = 6;
			bonusInformation2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.AddBonusSymbolsToBonusInfoWinningLine(bonusInformation2, 0);
			this.AddBonusToQueue(bonusInformation2, theQueue);
			// The HOTO reel plate and sounds are set up once both entries are in the queue.
			this.SetupHotoFreeSpinsReelplateAndSounds();
		}
	}
}
