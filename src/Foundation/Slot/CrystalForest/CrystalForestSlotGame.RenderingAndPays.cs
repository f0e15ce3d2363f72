/*
 * Draws the reel plate, the consecutive-collapse meter, the dashboard texts and the buttons for
 * this five-reel game. It also scores paylines, queues bonus tasks and starts the reel spins and
 * the payout sound. The render methods read shared state on every frame to pick a layout:
 * m_bDoingFreeSpins, usingJPSCFormat, iConsecutiveCollapse and m_eGameState. On the pay side,
 * SetPaylinePayout scores one payline into a winning line. The two queue methods and
 * SetSlotToPayout then use GetTotalWinAmount to decide between bonus tasks, big-win,
 * five-of-a-kind or a plain countup. Screen positions are written as pixels over a 1280×720 layout
 * and divided down to the 0–1 range.
 */
#region Using Statements
using System;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.OBDEREL;
using RENNOTIA.Framework.UI.Input;
using RENNOTIA.Foundation.UI;
using UnityEngine;
#endregion

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
    public partial class CrystalForestSlotGame : OBDERELFiveReelSlotGame
    {  
		#region Rendering functions to draw textures/sprites ect
		/// <summary>
		/// Draws back to front: the case, then the plate and frame for the current mode, the meter
		/// textures, the clipped meter fill, the meter tiles and the title frames. Each later draw
		/// lies over the earlier ones, so reordering these blocks changes what stays visible.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			if (CONFIG_drawCaseTexture){
				slotCaseDrawable.DrawMid(0.5f, 0.5f);
			}
		
			if (!m_bDoingFreeSpins)
			{
				reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.OBDEREL_5X3));
				// The frame is centred 20 px (out of 720) above the plate's mid point, in both the
				// base game and free spins.
				m_pReelFrameTexture.DrawMid(0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.OBDEREL_5X3).y - (20f/720f));//0.0277777777778f
			}
			else
			{
				freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.OBDEREL_5X3));
				m_pFreeSpinReelFrameTexture.DrawMidXY(0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.OBDEREL_5X3).y - (20f/720f), null);//0.0277777777778f    
			}
			
			// i is declared outside the loops, so it keeps its final value of 8 after the first
			// loop and is reused below.
			int i;
			PhantomRect meterClip;
			if(usingJPSCFormat){
				// Places the eight meter textures on a diagonal, each one 43 px left of and 47 px
				// above the one before: texture 0 sits at (1196.5, 442.5) and texture 7 at (895.5,
				// 113.5).
				for (i = 0; i < 8; i++)
				{
					RenderTransform renderTransform = new RenderTransform();
					renderTransform.globalScale = 1.2f;
					m_pBonusTriggerMeterTexture[i].DrawMid(new PhantomPoint((1196.5f - (i * 43.0f))/1280.0f, (442.5f - (i*47.0f))/720.0f), renderTransform);
				}
			
				// Because i is 8 here, the clip's centre y is (442.5 − 8×47)/720 = 66.5/720, one
				// step past the last texture.
				meterClip = PhantomUtil.CreateRectFromCenterCoord(new PhantomPoint(0.8125f, (442.5f - (i*47.0f))/720.0f), 45f/1280.0f, 281f/720.0f);

				// The height grows 34 px per consecutive collapse and reaches the full 281 at
				// eight; a value outside 0–8 leaves the size from CreateRectFromCenterCoord.
				switch (iConsecutiveCollapse)
				{
					case 0:
						meterClip.h = 0/1280.0f;
						break;
					case 1:
						meterClip.h = 34f/1280.0f;
						break;
					case 2:
						meterClip.h = 68f/1280.0f;
						break;
					case 3:
						meterClip.h = 102f/1280.0f;
						break;
					case 4:
						meterClip.h = 136f/1280.0f;
						break;
					case 5:
						meterClip.h = 170f/1280.0f;
						break;
					case 6:
						meterClip.h = 204f/1280.0f;
						break;
					case 7:
						meterClip.h = 238f/1280.0f;
						break;
					case 8:
						meterClip.h = 281f/1280.0f;
						break;
				}
				meterClip.h = (1);
				meterClip.w = (1);
			}else{
				// In this layout all eight meter textures are stacked on one point and scaled by
				// 1.2, so only the last one drawn shows on top.
				for (i = 0; i < 8; i++)
				{
					RenderTransform renderTransform = new RenderTransform();
					renderTransform.globalScale = 1.2f;
					m_pBonusTriggerMeterTexture[i].DrawMid(new PhantomPoint(668f/1280.0f, 570.5f/720.0f), renderTransform);
				}
			
				// The clip is a horizontal bar 281×45 px centred at (681, 512.5), and it fills
				// from its width.
				meterClip = PhantomUtil.CreateRectFromCenterCoord(681f/1280.0f, 512.5f/720.0f, 281f/1280.0f, 45f/720.0f);

				// The width grows 34 px per consecutive collapse. For example, 3 collapses give
				// 102 px and 8 give the full 281 px; any other value keeps the 281 px width set
				// just above.
				switch (iConsecutiveCollapse)
				{
					case 0:
						meterClip.w = 0/1280.0f;
						break;
					case 1:
						meterClip.w = 34f/1280.0f;
						break;
					case 2:
						meterClip.w = 68f/1280.0f;
						break;
					case 3:
						meterClip.w = 102f/1280.0f;
						break;
					case 4:
						meterClip.w = 136f/1280.0f;
						break;
					case 5:
						meterClip.w = 170f/1280.0f;
						break;
					case 6:
						meterClip.w = 204f/1280.0f;
						break;
					case 7:
						meterClip.w = 238f/1280.0f;
						break;
					case 8:
						meterClip.w = 281f/1280.0f;
						break;
				}
			}
		
			
			
			// The clipped fill is drawn only in the JPSC layout, and only once tile 0 has finished
			// its actions. Counts above 7 are held to texture 7, so the index stays within 0–7 for
			// non-negative counts.
			if (m_pBonusMeterTilesSprite[0].ActionsComplete() && usingJPSCFormat)
			{
				DrawUtils.SetClipRect(meterClip);
				if (iConsecutiveCollapse <= 7)
				{
					m_pBonusTriggerMeterTexture[iConsecutiveCollapse].DrawMidXY(668f/1280.0f, 519.5f/720.0f, null);
				}
				else
				{
					m_pBonusTriggerMeterTexture[7].DrawMidXY(668f/1280.0f, 519.5f/720.0f, null);
				}
				// The clip is removed at once so that it does not cut the tiles and frames drawn
				// after it.
				DrawUtils.UnSetClipRect();
			}
		
			if(usingJPSCFormat){
				// Tile i is shown fully faded in, on tile frame 1, when iConsecutiveCollapse − 1
				// >= i, so the first iConsecutiveCollapse tiles are lit. For example, 3 lights
				// tiles 0–2. The tiles step 47 px left and 47 px up along the diagonal.
				for (i = 0; i < 8; i++)
				{
					m_pBonusMeterTilesSprite[i].SetMidPosition((1210f - 47.0f * i)/1280.0f, (442.5f - (i*47.0f))/720.0f);
					m_pBonusMeterTilesSprite[i].SetFadeLevel(iConsecutiveCollapse - 1 >= i ? 1.0f : 0.0f);
					m_pBonusMeterTilesSprite[i].SetCurrentTile(iConsecutiveCollapse - 1 >= i ? 1 : 0);
					m_pBonusMeterTilesSprite[i].Update();
					m_pBonusMeterTilesSprite[i].Draw();
				}
			}else{
				// As with the textures above, the tiles in this layout share one point; each one
				// is scaled by 1.2 and lit by the same count rule.
				for (i = 0; i < 8; i++)
				{
					m_pBonusMeterTilesSprite[i].SetMidPosition(668f/1280.0f, 570.5f/720.0f);
					m_pBonusMeterTilesSprite[i].SetFadeLevel(iConsecutiveCollapse - 1 >= i ? 1.0f : 0.0f);
					m_pBonusMeterTilesSprite[i].SetCurrentTile(iConsecutiveCollapse - 1 >= i ? 1 : 0);
					m_pBonusMeterTilesSprite[i].SetScale(1.2f);
					m_pBonusMeterTilesSprite[i].Update();
					m_pBonusMeterTilesSprite[i].Draw();
				}
			}
		
			// In free spins the logo and the bonus frame are drawn, and the bonus frame takes the
			// place of the win frame.
			if (Config_BoxTitleMeters)
			{
				if (m_bDoingFreeSpins)
				{
					pSprite_CF_LOGO.Update();
					pSprite_CF_LOGO.Draw();
					
					pSprite_TotalBetFrame.Draw();
					pSprite_CreditsFrame.Draw();
					pSprite_BonusFrame.Draw();
				}
				else
				{
					pSprite_CreditsFrame.Draw();
					pSprite_TotalBetFrame.Draw();
					pSprite_WinFrame.Draw();
				}
			}
		}
		#endregion
		
		#region Rendering of buttons functions
		/// <summary>
		/// Button enabling follows bInputDisabled only while rendering is RUNNING; in any other
		/// render state the enabled state is left as it was. The reel-plate buttons are drawn
		/// first, so the case buttons lie over them.
		/// </summary>
		public override void RenderSlotCaseButtons()
		{
			if (m_eRenderState == RenderStates.RUNNING)
				SetCaseButtonsEnabled(!bInputDisabled);
				
			RenderReelPlateButtons();

			collectButton.Draw();
			
			pSprite_LinesPlayedNoArrows.Update();
			pSprite_LinesPlayedNoArrows.Draw();

			obderelLinesPlayedText.SetText(m_iPaylinesBetCount.ToString());
			obderelLinesPlayedText.Draw();
			
			creditsPerLineMinusButton.Draw();
			creditsPerLinePlusButton.Draw();

			// The bet per line is shown as a raw credit count, or else formatted for the current
			// denomination through GetCreditsString.
			if (CONFIG_bShouldDisplayBetPerLineAsCredit)
			{
				obderelCreditsPerLineText.SetText(m_iBetPerLine.ToString());
			}
			else
			{
				obderelCreditsPerLineText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			}
			obderelCreditsPerLineText.Draw();

			obderelMaxBetButton.Draw();
			obderelRepeatBetButton.Draw();
			obderelPlayButton.Draw();
		}

		/// <summary>
		/// All three values are drawn at y 507. The only position that differs by mode is the win
		/// text's x: 933.5 px in free spins and 915.5 px in the base game. The other branches set
		/// the same points again.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			if (m_bDoingFreeSpins)
			{
				creditsText.SetAnchorPosition(new PhantomPoint(347f/1280.0f, 507f/720.0f));
				winText.SetAnchorPosition(new PhantomPoint(933.5f/1280.0f, 507f/720.0f));
				betText.SetAnchorPosition(new PhantomPoint(517f/1280.0f,  507f/720.0f));
				
				if(!usingJPSCFormat){
					betText.SetAnchorPosition(new PhantomPoint(517f/1280, (507f/720.0f)));
				}
				
				if (GetCurrentBonusID() == 1)
				{
					creditsText.SetAnchorPosition(new PhantomPoint(347f/1280, (507f/720.0f)));
					winText.SetAnchorPosition(new PhantomPoint(933.5f/1280, (507f/720.0f)));
					betText.SetAnchorPosition(new PhantomPoint(517f/1280, (507f/720.0f)));
					
					if(!usingJPSCFormat){
						betText.SetAnchorPosition(new PhantomPoint(517f/1280, (507f/720.0f)));
					}
				}
			}
			else
			{
				creditsText.SetAnchorPosition(new PhantomPoint(347f/1280.0f, 507f/720.0f));
				winText.SetAnchorPosition(new PhantomPoint(915.5f/1280.0f, 507f/720.0f));
				betText.SetAnchorPosition(new PhantomPoint(517f/1280.0f,  507f/720.0f));
				
				if(!usingJPSCFormat){
					betText.SetAnchorPosition(new PhantomPoint(517f/1280, (507f/720.0f)));
				}
			}
		
			// One transform with scale 0.8 is shared by the credits, bet and win texts.
			RenderTransform renderTransform = new RenderTransform();
			renderTransform.globalScale = 0.8f;
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			creditsText.Draw(renderTransform);

			// The total bet is the bet per line times the paylines bet; for example, 5 × 25 lines
			// gives 125, formatted for the denomination.
			betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));	
		
			betText.Draw(renderTransform);
		
			string strPayoutValue;
			// The base game shows this spin's win, and free spins show the win summed over the
			// free-spin round.
			if (!m_bDoingFreeSpins)
			{
				strPayoutValue = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
			}
			else
			{
				strPayoutValue = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
			}

			winText.SetText(strPayoutValue);
			winText.Draw(renderTransform);
		}
		
		/// <summary>
		/// In the base game the method scans denomValues for the current denomination, stops at the
		/// first match and draws that denomination's texture by its enum index, but only if the
		/// texture is loaded. Free spins hide the denomination.
		/// </summary>
		public override void RenderDashboardInformationText()
		{
			if (drawDenom && !m_bDoingFreeSpins)
			{
				RenderTransform textTransform = new RenderTransform();
				textTransform.globalScale = 0.92f;
				for (int d = 0; d < CRYSTAL_FOREST_SYMBOL_FS_GOATBOY; ++d)
				{
					if (m_eCurrentDenomination == denomValues[d])
					{
						if (pTextureDenoms[(int)(denomValues[d])] != null)
						{
							pTextureDenoms[(int)(denomValues[d])].DrawMid(448f/1280, (561f/720.0f), textTransform);
						}
						break;
					}
				}
			}
			
			// The message is picked by priority: the current winning line's text and colour while
			// payouts show, "BONUS!" for either trigger state, "Good Luck!" while the base reels
			// spin, the free-spin banner, and otherwise empty. m_iCurrentWinningLineIndex must be
			// in range of currentWinningLines.
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
                SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_bDoingFreeSpins)
			{
                SetMessageText("BONUS REELS IN PLAY", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else
			{
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			
			if(m_bDoingFreeSpins)
			{
				SetMessagePosition(467f/1280.0f, 474f/720.0f);
			}
			else
			{
				SetMessagePosition(467f/1280.0f, 474f/720.0f);
			}
			
			RenderTransform renderTransform = new RenderTransform();
			renderTransform.globalScale = 0.60f;
			
			// Only the non-JPSC layout draws the message text here, at (715, 510) and scaled to
			// 0.6. In the JPSC layout this method only sets the text and position.
			if (!usingJPSCFormat)
			{
				if(m_bDoingFreeSpins){
					SetMessagePosition(715f/1280.0f, 510f/720.0f);
				}else{
					SetMessagePosition(715f/1280.0f, 510f/720.0f);
				}
				
				obderelMessageCenterText.Draw(renderTransform);
			}
		}
		#endregion

		/// <summary>
		/// Stops whichever bang-up loop is playing and plays the shared end sample. If both loops
		/// are playing, the end sample is started twice.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			if (banguploopPhantomSample.IsPlaying())
			{
				banguploopPhantomSample.Stop();
				bangupendPhantomSample.Play();
				
			}
			if (crystal_bonus_bangup_loopPhantomSample.IsPlaying())
			{
				crystal_bonus_bangup_loopPhantomSample.Stop();
				bangupendPhantomSample.Play();
			}
		}
		
		/// <summary>
		/// Cycles through the reel-drop samples by the shared counter iReelStopSoundToPlay. Values
		/// 0–8 pick reeldrop1 to reeldrop9, and any value outside 0–9 falls to
		/// reelstopPhantomSample.
		/// </summary>
		public PhantomSample GetCFReelStopSample()
	   {
			PhantomSample pSample;
			
			
			switch (iReelStopSoundToPlay)
			{
				case 0:
					pSample = reeldrop1PhantomSample;
					break;
				case 1:
					pSample = reeldrop2PhantomSample;
					break;
				case 2:
					pSample = reeldrop3PhantomSample;
					break;
				case 3:
					pSample = reeldrop4PhantomSample;
					break;
				case 4:
					pSample = reeldrop5PhantomSample;
					break;
				case 5:
					pSample = reeldrop6PhantomSample;
					break;
				case 6:
					pSample = reeldrop7PhantomSample;
					break;
				case 7:
					pSample = reeldrop8PhantomSample;
					break;
				case 8:
					pSample = reeldrop9PhantomSample;
					break;
				case 9:
					pSample = reeldrop10PhantomSample;
					break;
				default:
					pSample = reelstopPhantomSample; 
					break;
			}
			// The counter moves on after the pick and wraps to 0 once it passes 8. For example, a
			// counter of 8 returns reeldrop9 and resets to 0, so nine samples repeat in turn.
			iReelStopSoundToPlay++;
			
			if (iReelStopSoundToPlay > 8)
				iReelStopSoundToPlay = 0;
		


			return pSample;
			
			
	   }
		
		#region reel plate buttons
	   /// <summary>
	   /// The help button is scaled to 1.05 and the denomination button is rotated −9°. In free
	   /// spins none of the three is drawn, and the denomination button is disabled so that it
	   /// can't be pressed while hidden.
	   /// </summary>
	   public override void RenderReelPlateButtons()
	   {
			RenderTransform renderTransform = new RenderTransform();
			renderTransform.globalScale = 1.05f;

			RenderTransform renderTransform2 = new RenderTransform();
			renderTransform2.rotate = -9.0f;

			if (!m_bDoingFreeSpins)
			{
				button_denomCF.SetEnabled(true);
				button_helpCF.Draw(renderTransform);
				button_maxBetCF.Draw();
				button_denomCF.Draw(renderTransform2);
			}
			else
			{
				button_denomCF.SetEnabled(false);
			}
		}
	   
	   /// <summary>
	   /// The base class updates first, then this game's three extra buttons, so their state is
	   /// ready before RenderReelPlateButtons draws them.
	   /// </summary>
	   public override void UpdateReelPlateButtons()
       {
           base.UpdateReelPlateButtons();
           button_helpCF.Update();
		   button_maxBetCF.Update();
		   button_denomCF.Update();
       }
		#endregion
		
		/// <summary>
		/// Symbols 1–5 and the five FS character symbols form one group. In SetPaylinePayout, any
		/// two members of the group count as matching each other.
		/// </summary>
		public bool IsMixedSymbol(int symbol)
		{
			if(symbol == 3 || 
			 symbol == 2 ||
			 symbol == 5 ||
			 symbol == 4 ||
			 symbol == 1 ||
			 symbol == CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN ||
			 symbol == CRYSTAL_FOREST_SYMBOL_FS_DRAGON||
			 symbol == CRYSTAL_FOREST_SYMBOL_FS_UNICORN||
			 symbol == CRYSTAL_FOREST_SYMBOL_FS_GOATBOY||
			 symbol == CRYSTAL_FOREST_SYMBOL_FS_WOLF
			 )
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Scores the paylines first. If anything won, it queues bonus ID 2 into pQueue with no
		/// delays. Otherwise, outside free spins, a 1-in-477 draw (Range gives 0–476) queues three
		/// tasks, in order, into GetRelevantTaskQueue: bonus ID 1, a 7-spin free-spin round, then a
		/// payout. Insta spins cut the 2500 ms delays to 10 ms.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            DoPaylinePayouts();


            if (GetTotalWinAmount() > 0)
            {
                BonusInformation pBonusInformation = new BonusInformation();
                pBonusInformation.eTaskType = BonusRoundTasks.BONUS;
                pBonusInformation.iUniqueID = 2;
                pBonusInformation.m_bUsePayoutTaskQueue = false;
                pBonusInformation.fTimeToShowTriggered = 0.0f;
                pBonusInformation.fTimeToTransitionOutOf = 0.0f;
                pBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                pBonusInformation.bNeedsToShowPaylineInfo = false;
                AddBonusToQueue(pBonusInformation, pQueue);
            }
            else
            {
                if ((UnityEngine.Random.Range(0, 477) == 0) && !m_bDoingFreeSpins)
                {
                    BonusInformation pBonusInformation = new BonusInformation();
                    pBonusInformation.eTaskType = BonusRoundTasks.BONUS;
                    pBonusInformation.iUniqueID = 1;
                    pBonusInformation.fTimeToShowTriggered = 2500.0f;
    
                    if (bInstaSpinsEnabled)
                    {
                        pBonusInformation.fTimeToShowTriggered = 10.0f;
                    }
                    pBonusInformation.fTimeToTransitionOutOf = 0.0f;
                    pBonusInformation.m_bUsePayoutTaskQueue = true;
                    pBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    pBonusInformation.bNeedsToShowPaylineInfo = false;
                    AddBonusToQueue(pBonusInformation, GetRelevantTaskQueue());
    
                    BonusInformation pBonusInformation2 = new BonusInformation();
                    pBonusInformation2.eTaskType = BonusRoundTasks.FREE_SPINS;
                    pBonusInformation2.iUniqueID = 0;
                    pBonusInformation2.fTimeToShowTriggered = 0.0f;
                    pBonusInformation2.fTimeToTransitionOutOf = 2500.0f;
                    if (bInstaSpinsEnabled)
                    {
                        pBonusInformation2.fTimeToTransitionOutOf = 10.0f;
                    }
                    pBonusInformation2.m_bUsePayoutTaskQueue = true;
                    pBonusInformation2.bAddScatterPayoutsEvent = true;
                    pBonusInformation2.bAddBonusOnlyPayoutEvent = true;
                    pBonusInformation2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    pBonusInformation2.bNeedsToShowPaylineInfo = true;
                    pBonusInformation2.iFreeSpinCount = 7;
					// When the meter is full at 8 collapses, special event (0, 8) is broadcast
					// before the free-spin task is queued.
					if (iConsecutiveCollapse == 8)
					{	//broadcast fs3
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 8));
					}
                    AddBonusToQueue(pBonusInformation2, GetRelevantTaskQueue());
    
                    BonusInformation pBonusInformation3 = new BonusInformation();
                    pBonusInformation3.eTaskType = BonusRoundTasks.PAYOUT;
                    pBonusInformation3.bAddPaylinePayoutsEvent = true;
                    pBonusInformation3.bAddScatterPayoutsEvent = true;
                    pBonusInformation3.bAddBonusOnlyPayoutEvent = false;
                    AddBonusToQueue(pBonusInformation3, GetRelevantTaskQueue());
                }
            }
            // The lines scored here are cleared, so they don't stay in the winning-line list once
            // queueing is done.
            ClearWinningLines();
        }
		
		/// <summary>
		/// Same scoring step as the pre-pay pass, but a win here queues bonus ID 3 into theQueue,
		/// and no random trigger is tried.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			DoPaylinePayouts();

			if (GetTotalWinAmount() > 0)
			{
				BonusInformation pBonusInformation = new BonusInformation();
				pBonusInformation.eTaskType = BonusRoundTasks.BONUS;
				pBonusInformation.iUniqueID = 3;
				pBonusInformation.fTimeToShowTriggered = 0.0f;
				pBonusInformation.m_bUsePayoutTaskQueue = false;
				pBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pBonusInformation.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue(pBonusInformation, theQueue);
			}
			ClearWinningLines();
		}
		
		/// <summary>
		/// Walks the payline left to right from the first symbol and extends the run while each
		/// next symbol matches by one of four rules: same symbol, both in the mixed group, a wild
		/// standing in for the run's symbol, or a leading wild that hands over to the first symbol
		/// wilds count for. For example, 3, 5, 1 make a run of three. The run ends at the first
		/// symbol that matches by none of the rules.
		/// </summary>
		public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
		{
			WinningLineInfo pWinningLineInfo = new WinningLineInfo();
			float totalCreditsWonForLine = 0;
			int iWinningSymbolCount = 1;
			int iWildCardCount = 0;
			int iWildCardMultiplier = 0;
			float fCreditsForSymbol = 0;
			int symbol = paylineSymbols[0];
			int winningSymbol = 0;

			// A line that starts with a wild also tracks a separate count of leading wilds, which
			// is scored later as a wild-only pay.
			if (SymbolIsWild(symbol))
			{
				iWildCardCount = 1;
				iWildCardMultiplier = 1;
			}
			
			for (int s = 1; s < paylineSymbols.Size(); s++)
			{
				if (paylineSymbols[s] == symbol)
				{
					++iWinningSymbolCount;
					if (SymbolIsWild(symbol))
					{
						++iWildCardCount;
						iWildCardMultiplier = 1;
					}
				}
				else if (IsMixedSymbol(symbol) && IsMixedSymbol(paylineSymbols[s]))
				{
					++iWinningSymbolCount;
					if (SymbolIsWild(symbol))
					{
						++iWildCardCount;
						iWildCardMultiplier = 1;
					}
				}
				else if (SymbolIsWild(paylineSymbols[s]) && WildsCountForSymbol(symbol))
				{
					++iWinningSymbolCount;
					iWildCardMultiplier = 1;
				}
				else if (SymbolIsWild(symbol) && WildsCountForSymbol(paylineSymbols[s]))
				{
					// The leading wild takes on this symbol. Later symbols are compared against
					// it, and iWildCardCount stops growing because symbol is no longer wild.
					symbol = paylineSymbols[s];
					++iWinningSymbolCount;
					iWildCardMultiplier = 1;
				}
				else
				{
					break;
				}
			}

			// GetScatterSymbol returns -1 in this class, so this check passes over only a symbol
			// value of -1.
			if (symbol != GetScatterSymbol())
			{
				long iWildCardPayout = 0;
				long iSymbolPayout = 0;

				if (!SymbolIsWild(symbol))
				{
					// The symbol pay is the pay-table value for the run length × the bet per line
					// × the payline multiplier. It is then multiplied by GetWildMultiplier
					// whenever a wild took part.
					iSymbolPayout = GetSymbolPayout(symbol, iWinningSymbolCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
					if (iWildCardMultiplier > 0)
					{
						iSymbolPayout = (iSymbolPayout * GetWildMultiplier(paylineSymbols, iWinningSymbolCount));
					}
				}

				if (iWildCardCount > 0)
				{
					// The wild-only pay uses only the count of leading wilds, with the same bet
					// and payline factors.
					iWildCardPayout = GetSymbolPayout(GetWildSymbol(), iWildCardCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
				}

				// The larger of the two pays wins the line, and a tie goes to the symbol. For
				// example, 3 wilds paying 50 against a 5-symbol run paying 100 gives the symbol
				// line with a count of 5.
				if (iWildCardPayout > iSymbolPayout)
				{
					fCreditsForSymbol = iWildCardPayout;
					pWinningLineInfo.AddWinningSymbol(GetWildSymbol());
					pWinningLineInfo.winningSymbolCount = iWildCardCount;
					winningSymbol = GetWildSymbol();
				}
				else if (iSymbolPayout > 0)
				{
					fCreditsForSymbol = iSymbolPayout;
					pWinningLineInfo.AddWinningSymbol(symbol);
					pWinningLineInfo.winningSymbolCount = iWinningSymbolCount;
					winningSymbol = symbol;
				}
			}

			if (fCreditsForSymbol > 0)
			{
				pWinningLineInfo.winningLineType = WinningLineTypes.STANDARD_PAYLINE;
				pWinningLineInfo.paylineIndex = payline;
                // The line win is multiplied by the payout multiplier and the power multiplier,
                // then truncated to a whole number of credits.
                pWinningLineInfo.creditsWon = (long)(fCreditsForSymbol * GetMultiplierForPayout() * m_iPowerMultiplier);
				// The payline index is 0-based, so one is added for the text shown to the player.
				pWinningLineInfo.text = GetLinePayText(payline + 1, pWinningLineInfo.creditsWon);
				pWinningLineInfo.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
				// The event reports the winning symbol's rank from iSymbolRank, which is indexed
				// by the symbol value.
				SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[winningSymbol], pWinningLineInfo.winningSymbolCount, m_bDoingFreeSpins, pWinningLineInfo.creditsWon));
				AddWinningLine(pWinningLineInfo);
			}
		}

		/// <summary>
		/// Marks the spin as paid, then runs the payline and scatter payouts that were asked for.
		/// Insta spins skip all win presentation and go straight to the countup.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;

			if (bDoPaylinePayouts)
			{
				DoPaylinePayouts();
			}

			if (bDoScatterPayouts)
			{
				SetScatterPayout();
			}



		  	bool needToShowFiveOfAKind = false;
			if (!bInstaSpinsEnabled)
			{
				// A big win is a total win above 25 times the total bet; for example, a bet of 1
				// on 25 lines needs more than 625.
				if (GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount)
				{
					bShowingBigWin = true;
					bigWinSound.Play();
					bigWinTimer = PhantomUtil.PhantomGetTimeMS();
					bigWinSoundDone = false;
					
					pCoinSpray.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

				}
				else
				{
					// Five-of-a-kind is checked only when the win is not big, and only on standard
					// paylines with a run of 5. NeedToShowFiveOfAKind has the final say.
					for (int s = 0; s < currentWinningLines.Size(); s++)
					{
						if (currentWinningLines[s].winningLineType == WinningLineTypes.STANDARD_PAYLINE && currentWinningLines[s].winningSymbolCount == 5)
						{
							needToShowFiveOfAKind = NeedToShowFiveOfAKind();
							break;
						}
					}

				}



				if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
				{
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}

				
				if(!needToShowFiveOfAKind)
					StartCountup();
				else
				{
					// Instead of counting up, the game switches to the five-of-a-kind state. It
					// restarts the payline cycling at index 0, stamps the change timers and starts
					// animations and sound for every winning symbol.
					StartFiveOfAKindAnim();
					m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
					m_iCurrentWinningLineIndex = 0;
					m_bShownAllWinningPaylines = false;
					m_bChangedPaylines = true;
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					paylineRenderer.SetLastPaylineChangedTime();
					
					SetAllWinningSymbolsToAnimate();
					RestartSymbolAnimations();
					PlayWinningSymbolSound();
				}
			}
			else
			{
				StartCountup();
			}
		}

		/// <summary>
		/// Left empty, so the five-of-a-kind state in SetSlotToPayout starts no animation of its
		/// own.
		/// </summary>
		public override void StartFiveOfAKindAnim()
		{
		}

		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return m_pSampleFreeSpinMusic;
		}

		/// <summary>
		/// Every sound type returns null here, including the lever pull that SetAllReelsToSpin asks
		/// for.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch (eSoundType)
			{
				case SoundTypes.INTRO:
					return null;
				case SoundTypes.LARGE_JACKPOT:
					return null;
				case SoundTypes.LEVER_PULL:
					return null;
				case SoundTypes.REEL_STOP:
					return null;
				case SoundTypes.SMALL_JACKPOT:
					return null;
				default:
					return null;
			}
		}

		/// <summary>
		/// Free spins use their own wild symbol, which changes which symbol SetPaylinePayout treats
		/// as the wild pay.
		/// </summary>
		public override int GetWildSymbol()
		{
			if (m_bDoingFreeSpins) return CRYSTAL_FOREST_SYMBOL_FS_WILD;
			else return CRYSTAL_FOREST_SYMBOL_WILD;
			
		}
		
		public override int GetScatterSymbol()
		{
			return -1;
		}
		
		/// <summary>
		/// The bonus symbol is 14 during free spins and 0 in the base game.
		/// </summary>
		public override int GetBonusSymbol()
		{
			if (m_bDoingFreeSpins) 
				return 14;
			return 0;
		}
		
		public override int GetFreeSpinSymbol()
		{
			return -1;
		}
		
		public override int GetOnReelsSpecialSymbol()
		{ return -1; }

		/// <summary>
		/// Returns the base-game wild during free spins and the free-spin wild in the base game.
		/// </summary>
		public override int GetLastSymbol()
		{
			if (m_bDoingFreeSpins) 
				return CRYSTAL_FOREST_SYMBOL_WILD;
			return CRYSTAL_FOREST_SYMBOL_FS_WILD;
		}

		/// <summary>
		/// Both modes report 14 symbols.
		/// </summary>
		public override int GetSymbolCount()
		{
			if (m_bDoingFreeSpins) 
				return 14;
			else
				return 14;
		}
		
		public override int GetJackpotPaySymbol()
		{
            return -1;
        }
		
		/// <summary>
		/// Broadcasts the spin start, with the spin marked as free when it is a free spin or was
		/// not paid for. Each reel then gets a staggered start: 150 ms per reel toward preset cheat
		/// stops, or 10 ms per reel toward a random stop (5 ms in free spins). For example, reel 4
		/// starts 40 ms after reel 0. Insta spins set each reel's position directly, with no spin.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, 
			                                                       m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), 
			                                                       (m_bDoingFreeSpins || !PaidForSpin()), GetTotalFeatureBet(), m_iLinesPerBet));
			
			for (int r = 0; r < m_iNumberOfReels; ++r)
			{
				if (bShouldNextSpinBeCheat)
				{
					slotReels[r].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150.0f * r, 
					                      GetReelSpinDuration(r), 
					                      iCheatSymbols[r], 
					                      ReelSpinDirections.FORWARDS);
				}
				else if (!bInstaSpinsEnabled)
				{
					if (!m_bDoingFreeSpins)
					{
						slotReels[r].SpinReel(PhantomUtil.PhantomGetTimeMS() + 10.0f * r, 
						                     GetReelSpinDuration(r), 
						                     UnityEngine.Random.Range(0, slotReels[r].GetNumberOfStops()),
						                     ReelSpinDirections.FORWARDS);
					}
					else
					{
						slotReels[r].SpinReel(PhantomUtil.PhantomGetTimeMS() + 5.0f * r, 
						                     GetReelSpinDuration(r), 
						                     UnityEngine.Random.Range(0, slotReels[r].GetNumberOfStops()),
						                     ReelSpinDirections.FORWARDS);
					}
				}
				else
				{
					slotReels[r].SetReelPosition(UnityEngine.Random.Range(0, slotReels[r].GetNumberOfStops()));
				}
			}
			
			// The cheat flag is cleared after a single use, so only one spin lands on
			// iCheatSymbols.
			bShouldNextSpinBeCheat = false;
			
			
			PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
			
			//make sure all reels slow down instead of just hit the end of the reel animation
			for (int r = 0; r < 5; ++r)
			{
				slotReels[r].bAlwaysAdjustWhenStopping = true;
			}
			
			// Spin music is drawn from nine equally likely cases (Range 0–8). reelspin3 and
			// reelspin8 each fill two cases, so each of them plays 2 times in 9.
			if (!m_bDoingFreeSpins && storyboardOn)
			{
				switch (UnityEngine.Random.Range (0,9))
				{
					case 0:
						spinMusic = reelspin1PhantomSample;
						break;
					case 1:
						spinMusic = reelspin3PhantomSample;
						break;
					case 2:
						spinMusic = reelspin4PhantomSample;
						break;
					case 3:
						spinMusic = reelspin3PhantomSample;
						break;
					case 4:
						spinMusic = reelspin6PhantomSample;
						break;
					case 5:
						spinMusic = reelspin8PhantomSample;
						break;
					case 6:
						spinMusic = reelspin8PhantomSample;
						break;
					case 7:
						spinMusic = reelspin9PhantomSample;
						break;
					case 8:
						spinMusic = reelspin10PhantomSample;
						break;
					default:
						spinMusic = reelspin1PhantomSample;
						break;
				}
				
				if (spinMusic != null) spinMusic.Play();
			}
		}

		/// <summary>
		/// Grades the win in units of the bet per line into pitch steps 1–19. The pitch moves one
		/// step up when the total bet is above 2/3 of the maximum and one step down when it is
		/// below 1/3, then rises by 2 and is clamped to 1–19. For example, a win of 300 at 1 per
		/// line gives 13; a low bet makes it 12, and +2 gives 14.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			long curWin = GetTotalWinAmount() / m_iBetPerLine;
			int curPitch = 0;

			if (curWin > 10000000L)
			{
				curPitch = 19;
			}
			else if (curWin > 1500L)
			{
				curPitch = 18;
			}
			else if (curWin > 1250L)
			{
				curPitch = 17;
			}
			else if (curWin > 1000L)
			{
				curPitch = 16;
			}
			else if (curWin > 800L)
			{
				curPitch = 15;
			}
			else if (curWin > 520L)
			{
				curPitch = 14;
			}
			else if (curWin > 281L)
			{
				curPitch = 13;
			}
			else if (curWin > 241L)
			{
				curPitch = 12;
			}
			else if (curWin > 201L)
			{
				curPitch = 11;
			}
			else if (curWin > 161L)
			{
				curPitch = 10;
			}
			else if (curWin > 129L)
			{
				curPitch = 9;
			}
			else if (curWin > 97L)
			{
				curPitch = 8;
			}
			else if (curWin > 65L)
			{
				curPitch = 7;
			}
			else if (curWin > 41L)
			{
				curPitch = 6;
			}
			else if (curWin > 33L)
			{
				curPitch = 5;
			}
			else if (curWin > 25L)
			{
				curPitch = 4;
			}
			else if (curWin > 17L)
			{
				curPitch = 3;
			}
			else if (curWin > 9L)
			{
				curPitch = 2;
			}
			else
			{
				curPitch = 1;
			}
			if(m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * 2.0 / 3.0)
			{
				++curPitch;
			}
			else if(m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * 1.0 / 3.0)
			{
				--curPitch;
			}
				
			curPitch += 2;
			
			//check boundaries
			if (curPitch <= 0)
			{
				curPitch = 1;
			}
			else if (curPitch > 19)
			{
				curPitch = 19;
			}
			
			
			// Each pitch step maps to the free-spin music fade-in delay in ms, growing with the
			// win. Step 14 waits 15500 ms, and steps 1 and 2 start it at once.
			switch (curPitch)
			{
				case 1:
				default: 
					m_fFreeSpinsMusicFadeInDelay = 0.0f;
					break;
				case 2:
					m_fFreeSpinsMusicFadeInDelay = 0.0f;
					break;
				case 3:
					m_fFreeSpinsMusicFadeInDelay = 450.0f;
					break;
				case 4:
					m_fFreeSpinsMusicFadeInDelay = 900.0f;
					break;
				case 5:
					m_fFreeSpinsMusicFadeInDelay = 1200.0f;
					break;
				case 6:
					m_fFreeSpinsMusicFadeInDelay = 1500.0f;
					break;
				case 7:
					m_fFreeSpinsMusicFadeInDelay = 2400.0f;
					break;
				case 8:
					m_fFreeSpinsMusicFadeInDelay = 2800.0f;
					break;
				case 9:
					m_fFreeSpinsMusicFadeInDelay = 3500.0f;
					break;
				case 10:
					m_fFreeSpinsMusicFadeInDelay = 3700.0f;
					break;
				case 11:
					m_fFreeSpinsMusicFadeInDelay = 5400.0f;
					break;
				case 12:
					m_fFreeSpinsMusicFadeInDelay = 6800.0f;
					break;
				case 13:
					m_fFreeSpinsMusicFadeInDelay = 9800.0f;
					break;
				case 14:
					m_fFreeSpinsMusicFadeInDelay = 15500.0f;
					break;
				case 15:
					m_fFreeSpinsMusicFadeInDelay = 22250.0f;
					break;
				case 16:
					m_fFreeSpinsMusicFadeInDelay = 28000.0f;
					break;
				case 17:
					m_fFreeSpinsMusicFadeInDelay = 34000.0f;
					break;
				case 18:
					m_fFreeSpinsMusicFadeInDelay = 39500.0f;
					break;
				case 19:
					m_fFreeSpinsMusicFadeInDelay = 48000.0f;
					break;
			}


			// The counter loop starts only when a bet was placed and a loop sample exists.
			// m_bPlayedCounterLoop is still set when the sample is missing.
			CreditCounterLoopTypes countLoopType = CreditCounterLoopTypes.NORMAL;
			if (GetTotalBetAmount() > 0)
			{
				if (m_pSlotCounterLoop != null && GetCounterLoopSFXFilename(countLoopType) != null)
				{
					m_pSlotCounterLoop.Start(GetCounterLoopSFXFilename(countLoopType), GetStingerSFXFilename(countLoopType), GetCounterLoopBeatTime(countLoopType));
				}

				m_bPlayedCounterLoop = true;
			}
			
			
			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			
			// The countup starts from the free-spin win so far during free spins, or from the
			// credits in the base game, and counts by the total win. The fade-in timer also starts
			// now, so the delay chosen above is measured from this point.
			if (m_bDoingFreeSpins)
            	m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			else
				m_iCreditCounterStartValue = m_iCredits;

			
        	m_iCreditCounterWinValue = GetTotalWinAmount();
			
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;
		}
	}
}
