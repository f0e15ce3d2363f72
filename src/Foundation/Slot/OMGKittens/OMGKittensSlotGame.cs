/*
 * Runs the OMG Kittens free-spin feature from trigger to wrap-up, draws its overlays, and scales
 * payouts. On a trigger spin, AddPrePayBonusRoundsToQueue calls SetupFreeSpinExtraBonuses to work
 * out the spin count, multiplier and whisker count from the middle row of reels 0–3. It then
 * queues the trigger bonus, the free spins and bonus 6. SetupTransInA lays out a timed animation
 * on sprite action queues and ends with a dummy action on pSprite_DummyTimer. UpdateBonus polls
 * that timer's ActionsComplete each frame and steps eSubGameState through touch-to-start, a short
 * wait and initialize. When the spins run out, AddPostPayBonusRoundsToQueue queues the post-bonus
 * round. bStartFreeSpinMusic, bThereIsWhiskers and the cat multiplier fields link these steps
 * across calls.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	public partial class OMGKittensSlotGame : OBDERELFiveReelSlotGame
	{
		#region transitions
		/// <summary>
		/// Builds the whole intro timeline up front by queuing actions at absolute times and moving
		/// a local clock forward. Traced from a start time T: the banner holds until T+3000, the
		/// top overlays enter at T+3250, and the fireball loop starts at T+4000. Each of the four
		/// reels then takes 500 + 812.5 + 312.5 = 1625 ms, so the timeline ends at T+10500.
		/// </summary>
		private void SetupTransInA( float fTime )
		{
			// Sets both how long each reel overlay takes to drop in and how far the clock moves
			// before that reel's fireball starts.
			float fIntroFallbackTime = 500.0f;
			// Keeps the start time so the dummy action at the end can span the whole timeline.
			float fIntroFBTime = fTime;

			for( int i = 0; i < 4; ++i )
			{
				pSprite_Fireball[i].SetCurrentTile( -1 );
			}
			
			pSprite_Logo.QueueFade( fTime, 0.0f, 0.0f );
			
			pSprite_BonusFont.QueueFade( fTime, 0.0f, 1.0f, 0.0f );
			
			pSprite_BonusFont.QueueChangeText( fTime, "Bonus Triggered" );
			
			// Emptying the winning-symbol overlay lists stops RenderGameOverlay from drawing last
			// spin's highlights over the intro.
			pSprites_WinningSymbolOverlay.Clear( );
			pSprites_WinningSymbolShadowOverlay.Clear( );
			pSprites_WinningSymbolShadowOutlineOverlay.Clear( );
			
			// Drops any pending reel-frame actions, such as the delayed scale queued at the end of
			// AddPrePayBonusRoundsToQueue, so only the scale below runs.
			pSprite_ReelFrame.ClearActionsQueue();
			
			pSprite_ReelFrame.QueueScale( fTime, 1.0f, 0.8f, 250.0f );
			
			// Holds the "Bonus Triggered" text on screen for three seconds before the intro loop
			// sound and the feature panels start.
			fTime += (3.0f * 1000.0f);

			// The intro sound loops until UpdateBonus fades it out when the player touches.
			pSprite_DummyTimer.QueuePlaySound( fTime, pSample_FreeSpinIntro, true );
			
			pSprite_BonusFont.QueueFade( fTime, 1.0f, 0.0f, 250.0f );

			fTime += 250.0f;

			bool bUseFeatureTopOverlay = true;

			// Slot 1 gets a different tile and height depending on whether any whiskers landed in
			// the middle row of reels 0–3.
			if( bThereIsWhiskers )
			{
				pSprite_FeatureTopOverlays[1].SetCurrentTile( 1 );

				pSprite_FeatureTopOverlays[1].SetYScale( 0.54f );
			}
			else
			{
				pSprite_FeatureTopOverlays[1].SetCurrentTile( 3 );

				pSprite_FeatureTopOverlays[1].SetYScale( 0.525f );
			}
			
			// Overlays and labels slide down from 0.2 above their home positions over 500 ms.
			// Without whiskers, slot 1 lands on the fourth preset position (index 3) instead of
			// its own.
			for( int i = 0; i < 3; ++i )
			{
				int j = i;
				
				if( i == 1 )
				{
					if( bThereIsWhiskers )
						j = i;
					else
						j = 3;
				}

				// bUseFeatureTopOverlay is set true just above, so the overlays are always queued
				// here.
				if( bUseFeatureTopOverlay == true )
				{
					pSprite_FeatureTopOverlays[i].QueueMove( fTime, new PhantomPoint( pPoint_FeatureTopOverlays[i].x, pPoint_FeatureTopOverlays[i].y + 0.2f ), pPoint_FeatureTopOverlays[j], 500.0f );
					pSprite_FeatureTopOverlays[i].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
				}
				
				pSprite_FeatureFont[i].QueueMove( fTime, new PhantomPoint( pPoint_FeatureTopOverlays[i].x, pPoint_FeatureTopOverlays[i].y + 0.2f ), pPoint_FeatureTopOverlays[j], 500.0f );
				pSprite_FeatureFont[i].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
			}
			
			fTime += 250.0f;

			// The index into each of these tables starts at 0 and goes up once per matching reel.
			// Only four reels are checked, so an index can reach at most 4, which is the last
			// entry of each five-entry table.
			int[] iaFreeSpinMultipliers = {
				1, 2, 3, 5, 10,
			};

			int iFreeSpinMultiplierIndex = 0;
			
			int iFreeSpinCountIndex = 0;

			// Whisker credits as a multiple of bet per line; with m_iBetPerLine 2 the entries are
			// 0, 100, 200, 400 and 800.
			long[] ilaFreeSpinCredits = {
				0,
				( ( 50L * m_iBetPerLine ) * 1 ),
				( ( 100L * m_iBetPerLine ) * 1 ),
				( ( 200L * m_iBetPerLine ) * 1 ),
				( ( 400L * m_iBetPerLine ) * 1 ),
			};

			int iBonusMultiplierIndex = 0;

			//asymmetrical in terms of setting up data.
			//please see the pays for the game described in the GDD.
			int[] iaBonusMultipliers = {
				5,
				10,
				15,
				20,
				50,
			};
			
			// Starting labels before any fireball lands: "1x", zero credits when whiskers are
			// present, and "5".
			string szToParseMultiplier = ( iaFreeSpinMultipliers[iFreeSpinMultiplierIndex] ).ToString( ) + "x";
			
			Debug.Log( szToParseMultiplier );

			pSprite_FeatureFont[0].SetText( szToParseMultiplier );
			
			if( bThereIsWhiskers == true )
			{
				pSprite_FeatureFont[1].SetText( PhantomSlotUtil.GetCreditsString( ilaFreeSpinCredits[0], m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine ) );
			}
			
			//not an error
			pSprite_FeatureFont[2].SetText( iaBonusMultipliers[iBonusMultiplierIndex].ToString( ) );
			
			fTime += 500.0f;

			string szSecondParse;

			float fDollarAmountConversion; //examples : 226.555f

			long iCreditsCount; //example : 5100; 

			// For each of reels 0–3, the middle-row symbol picks a feature slot. The overlay drops
			// in, a fireball plays on that slot, and 812.5 ms later that slot's label steps to its
			// next value.
			for( int i = 0; i < 4; ++i )
			{
				int iFireballCenterRow = GetSymbolImageIndex( i, 1 );

				int iSpriteId = SetReelFeatureImageForReel( iFireballCenterRow );

				pSprite_FeatureReelOverlays[i].QueueFade( fTime, 1.0f, 0.0f );
				
				pSprite_FeatureReelOverlays[i].SetCurrentTile( iSpriteId );

				pSprite_FeatureReelOverlays[i].QueueMove( fTime, pPoint_FeatureReelPositionOffScreen[i], pPoint_FeatureReelPosition[i], fIntroFallbackTime );
				
				// The clock moves past the drop, so the fireball starts only after the overlay has
				// landed.
				fTime += fIntroFallbackTime;

				PhantomPoint pFireballMidPoint = GetFireballCenter( i, iSpriteId );

				float iRotationAngle = GetFireballRotation( i, iSpriteId );

				float iScale = GetFireballScale( i, iSpriteId );

				// The fireball starts 0.3 above its target and is moved onto it over 50 ms at the
				// same time it fades in.
				pSprite_Fireball[i].SetMidPosition( pFireballMidPoint.x, pFireballMidPoint.y + 0.3f );

				pSprite_Fireball[i].SetRotation( iRotationAngle );

				pSprite_Fireball[i].SetScale( iScale );

				pSprite_Fireball[i].SetColor( pColor_Fireball_Colors[iSpriteId] );

				pSprite_Fireball[i].QueueMove( fTime, pFireballMidPoint, 50.0f );

				pSprite_Fireball[i].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
				
				// The last argument works out to 0.064 × 250 = 16.
				pSprite_Fireball[i].QueueTileMapAnimation( fTime, 0, 16, 0.064f * 250.0f );

				pSprite_Fireball_Underlay[i].SetMidPosition( pFireballMidPoint );

				pSprite_Fireball_Underlay[i].SetRotation( iRotationAngle );

				pSprite_Fireball_Underlay[i].SetScale( iScale );

				pSprite_Fireball_Underlay[i].QueueFade( fTime, 0.0f, 1.0f, 0.0f );
				
				pSprite_Fireball_Underlay[i].QueueTileMapAnimation( fTime, 0, 16, 0.064f * 250.0f );

				pSprite_Fireball[i].QueuePlaySound( fTime, pSample_FireballFire[i] );

				fTime += 812.5f;

				// Only the label of the slot this reel hit changes, so the labels show counts that
				// build up across the four reels.
				if( iSpriteId == 0 )
				{
					++iFreeSpinMultiplierIndex;
					
					pSprite_FeatureFont[iSpriteId].QueueChangeText( fTime, iaFreeSpinMultipliers[iFreeSpinMultiplierIndex].ToString( ) + "x" );
				}
				else if( iSpriteId == 1 )
				{
					++iFreeSpinCountIndex;
					
					szSecondParse = PhantomSlotUtil.GetCreditsString( ilaFreeSpinCredits[iFreeSpinCountIndex], m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine );
					
					fDollarAmountConversion = 0.0f;
					
					// Divides the credit value by 100 before choosing the short form. For example,
					// 1,000,000 credits gives 10000, then 10000 / 1000 = 10, which shows "$10K".
					iCreditsCount = ilaFreeSpinCredits[iFreeSpinCountIndex] / 100;
					
					// Values from 10000 up to 999999 are floored to whole thousands. Values below
					// 10000 keep the GetCreditsString text.
					if( iCreditsCount >= 10000 && iCreditsCount < 1000000 )
					{
						fDollarAmountConversion = ( (float)iCreditsCount ) / 1000.0f;
				
						fDollarAmountConversion = (Mathf.Floor( fDollarAmountConversion ));
						
						szSecondParse = "$" + fDollarAmountConversion.ToString( ) + "K";
					}

					// The millions form is not floored, so 2,500,000 shows "$2.5M". A value of
					// exactly 1000000 matches neither branch and keeps the earlier text.
					if( iCreditsCount > 1000000 && iCreditsCount < 1000000000 )
					{
						fDollarAmountConversion = ( (float)iCreditsCount ) / 1000000.0f;

						szSecondParse = "$" + fDollarAmountConversion.ToString( ) + "M";
					}
					
					pSprite_FeatureFont[iSpriteId].QueueChangeText( fTime, szSecondParse );
				}
				else if( iSpriteId == 2 )
				{
					++iBonusMultiplierIndex;
					
					pSprite_FeatureFont[iSpriteId].QueueChangeText( fTime, iaBonusMultipliers[iBonusMultiplierIndex].ToString( ) );
				}
				
				pSprite_Fireball[i].QueuePlaySound( fTime, pSample_FireballHit[i] );

				// 250 / 0.8 = 312.5 ms between the hit sound and the fireball disappearing.
				fTime += ( ( 250.0f / 0.800f ) );

				// The fireball fades out at once and drops 0.2 as it goes.
				pSprite_Fireball[i].QueueFade( fTime, 1.0f, 0.0f, 0.0f );
				
				pSprite_Fireball[i].QueueMove( fTime, new PhantomPoint( pFireballMidPoint.x, pFireballMidPoint.y - 0.2f ), 50.0f );

				pSprite_Fireball_Underlay[i].QueueFade( fTime, 1.0f, 0.0f, 0.0f );
			}
			
			pSprite_TouchToStart.QueueFade( fTime, 1.0f, 0.0f + 150.0f );
			
			// A single action on the dummy timer covers the whole timeline (10500 ms in the trace
			// above). UpdateBonus accepts the touch only after ActionsComplete reports this action
			// done.
			pSprite_DummyTimer.QueueDummyAction( fIntroFBTime, fTime - fIntroFBTime );
		}
		
		private void SetupTransInB( )
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS( );
			
			pSprite_TouchToStart.QueueFade( fCurTime, 1.0f, 250.0f );
		}
		
		/// <summary>
		/// Maps a symbol to a feature slot: 0 for the free-spin multiplier, 1 for whisker credits,
		/// 2 for the spin count. Any other symbol gives -1. The result chooses the overlay tile,
		/// the fireball color and which label changes in SetupTransInA.
		/// </summary>
		private int SetReelFeatureImageForReel( int iCatType )
		{
			if( iCatType == OMGK_SYMBOL_GOLDEN_CAT )
			{
				return 0;
			}
			else if( iCatType == OMGK_SYMBOL_OMG_BUBBLES_2X_MULTI )
			{
				return 2;
			}
			else if( iCatType == OMGK_SYMBOL_WHISKERS )
			{
				return 1;
			}
			
			return -1;
		}
		
		/// <summary>
		/// Adds five particle sprites for the given cat texture, one per spawn point, each moving
		/// to its end point. Speed is 1500 to 4000 ms in 500 ms steps, because Random.Range(0, 6)
		/// returns 0–5. Each sprite has an even chance of a random 0.2–0.5 scale or a fixed 0.35.
		/// Each also has an even chance of a 270-degree rotation over the same duration. Sprites
		/// are appended to pSprites_ParticleList, which this method never empties.
		/// </summary>
		private void PopulateBackgroundParticles( int iTheCat )
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS( );
			
			float fSpriteScale = 0.3f;
			
			for( int i = 0; i < 5; ++i )
			{
				float iTime = fStartTime;
				
				fParticleSpeed[i] = 1500.0f + ( UnityEngine.Random.Range( 0, 6 ) ) * 500.0f;
				
				PhantomSprite pSprite = new PhantomSprite( pTextures_FiveOfACat_Particles[iTheCat] );
				
				pSprite.SetMidPosition( pPoints_ParticleSpawns[i] );
				
				int iGenerateRandomSprite = UnityEngine.Random.Range( 0, 2 );
				
				fSpriteScale = UnityEngine.Random.Range( 0.2f, 0.5f );
				
				if( iGenerateRandomSprite == 0 )
				{
					pSprite.SetScale( fSpriteScale );
				}
				else
				{
					pSprite.SetScale( 0.35f );
				}
				
				int iIncludeScalingAction = UnityEngine.Random.Range( 0, 2 );
				
				if( iIncludeScalingAction == 0 )
				{
					pSprite.QueueRotation( iTime, fParticleSpeed[i], 0.0f, 270.0f );
					
					// This flag is only ever set here, never cleared.
					bThisParticleRotates[i] = true;
				}
				
				pSprite.QueueMove( iTime, pPoints_ParticleSpawns[i], pPoints_ParticleEnds[i], fParticleSpeed[i] );
				
				pSprites_ParticleList.Add( pSprite );
			}
		}
		
		//make sure we don't start anything if it's already going
		public override void StartFreeSpinMusic( )
		{
			// The post-bonus branch of UpdateBonus clears bStartFreeSpinMusic, which blocks
			// restarts after the feature ends.
			if( bStartFreeSpinMusic == true )
			{
				base.StartFreeSpinMusic( );
			}
		}
		
		public override void ContinueFreeSpinMusic( )
		{
			if( bStartFreeSpinMusic == true )
			{
				base.ContinueFreeSpinMusic( );
			}
		}


		/// <summary>
		/// Does nothing, so the base stop never runs. The free-spin music is instead faded out on
		/// the dummy timer in UpdateBonus's post-bonus branch.
		/// </summary>
		public override void StopFreeSpinMusic( )
		{
		}
		
		//The transition will activate the loop; so we don't need to call this.
		public override void UpdateMusicFreeSpinsPayingOutState( )
		{
			if( bStartFreeSpinMusic == true )
			{
				base.UpdateMusicFreeSpinsPayingOutState( );
			}
		}

		private void DoTransOutInit( float fTime )
		{
		}

		/// <summary>
		/// Draws the transition layer each frame. Reel overlays are clipped to the reel plate, so
		/// overlays dropping in from off-screen appear only inside it.
		/// </summary>
		private void RenderTransition( )
		{
			for( int i = 0; i < 4; ++i )
			{
				DrawUtils.SetClipRect( GetReelPlateScaledRect( ) );
				
				pSprite_FeatureReelOverlays[i].Update( );

				pSprite_FeatureReelOverlays[i].Draw( );

				DrawUtils.UnSetClipRect( );
			}
			
			for( int i = 0; i < 4; ++i )
			{
				// Only fireballs with some fade level are drawn. The underlay goes down first,
				// then the fireball is drawn additively. Additive is switched off again so it does
				// not affect later draws of the same sprite.
				if( pSprite_Fireball[i].GetFadeLevel( ) > 0.0f )
				{
					pSprite_Fireball_Underlay[i].Update( );

					pSprite_Fireball_Underlay[i].Draw( );
					
					pSprite_Fireball[i].SetAdditive( true );

					pSprite_Fireball[i].Update( );

					pSprite_Fireball[i].Draw( );

					pSprite_Fireball[i].SetAdditive( false );
				}
			}

			pSprite_TouchToStart.Update( );
			
			pSprite_TouchToStart.Draw( );

			pSprite_WhiteSquareFade.Update( );
			
			pSprite_WhiteSquareFade.Draw( );
		}

		/// <summary>
		/// Returns a fixed 20, separate from the count SetupFreeSpinExtraBonuses derives.
		/// </summary>
		private int GetFreeSpinsWon( )
		{
			return 20;
		}
		#endregion

		/// <summary>
		/// Runs each frame and branches on the current bonus ID. Several branches wait on
		/// pSprite_DummyTimer before calling CheckPayoutStatus to move to the next queued task.
		/// </summary>
		public override void UpdateBonus( )
		{
			base.UpdateBonus( );
			
			float fTime = PhantomUtil.PhantomGetTimeMS( );
			
			if( GetCurrentBonusID() == SPECIAL_FS_ED_TRIGGER_FREESPINS )
			{
				if( bInstaSpinsEnabled == false )
				{
					// This is the touch-to-start state machine: await touch, then wait a moment,
					// then the free-spin graphics, back to the initial state (which the post-bonus
					// round waits for) and payout. With insta spins the intro is skipped and payout
					// runs at once.
					if( pSprite_DummyTimer.ActionsComplete( ) && eSubGameState == OMGK_FS_ED_TRIGGER_STATE_AWAIT_TOUCH )
					{
						// Acts on the release of the primary mouse button, not on the press.
						if( Input.GetMouseButtonUp( 0 ) )
						{
							pSprite_DummyTimer.QueueFadeOutSound( fTime, 250.0f, pSample_FreeSpinIntro, false );
							
							pSprite_DummyTimer.QueuePlaySound( fTime, pSample_FreeSpinMusic, true );

							pSample_FreeSpinBangup.Loop( 0 );

							pSprite_WhiteSquareFade.QueueFade( fTime, 0.0f, 1.0f, 250.0f );

							pSprite_TouchToStart.QueueFade( fTime, 0.0f, 250.0f );
						
							// The white square peaks 400 ms after the touch. The reel overlays are
							// hidden at that point and the square fades back out.
							fTime += 400.0f;

							for( int i = 0; i < 4; ++i )
							{
								pSprite_FeatureReelOverlays[i].QueueFade( fTime, 0.0f, 0.0f );
							}
							
							pSprite_WhiteSquareFade.QueueFade( fTime, 1.0f, 0.0f, 250.0f );

							eSubGameState = OMGK_FS_ED_TRIGGER_STATE_WAIT_A_MOMENT;
							
							// An empty action at the 400 ms mark keeps the WAIT_A_MOMENT branch,
							// which also checks ActionsComplete, from running before the flash
							// peaks.
							pSprite_DummyTimer.QueueDummyAction( fTime, 0.0f );
						}
					}
					else if( pSprite_DummyTimer.ActionsComplete( ) && eSubGameState == OMGK_FS_ED_TRIGGER_STATE_WAIT_A_MOMENT )
					{
						ChangeToFreeSpinGraphics( );

						eSubGameState = OMGK_FS_ED_TRIGGER_STATE_INITIALIZE;
						
						CheckPayoutStatus( );
					}
				}
				else
				{
					// With insta spins there is no intro, so payout continues straight away.
					CheckPayoutStatus( );
				}
			}
			else if( GetCurrentBonusID() == 2 )
			{
				if( pSprite_DummyTimer.ActionsComplete( ) )
				{
					CheckPayoutStatus( );
				}
			}
			else if( GetCurrentBonusID() == 0 )
			{
				//free spins count is counting down, while free spin multiplier is #
				pSprite_FeatureFont[2].SetText( m_iNumberOfFreeSpins.ToString( ) );
			}
			else if( GetCurrentBonusID() == SPECIAL_FS_ED_POST_BONUS )
			{
				// This runs once: CheckPayoutStatus ends the round.
				if( eSubGameState == OMGK_FS_ED_TRIGGER_STATE_INITIALIZE && pSprite_DummyTimer.ActionsComplete( ) )
				{
					//for the time being let me just say that theres no delay here
					//we don't have a final motions for end of free spins scene.
					pSprite_DummyTimer.QueueFadeOutSound( fTime, 250.0f, pSample_FreeSpinMusic, false );

					pSprite_DummyTimer.QueueFadeInSound( fTime, 250.0f, pSample_FreeSpinOutro, false, 100 );//100 is 20% of max volume
					
					eSubGameState = 0;

					// Clearing this makes the music overrides above skip their base calls from now
					// on.
					bStartFreeSpinMusic = false;
				
					CheckPayoutStatus( );
				}
				
			}
			else if( ( GetCurrentBonusID() == 6 || GetCurrentBonusID() == 3 ) && pSprite_DummyTimer.ActionsComplete( ) )
			{
				if( bShowingPicturePay == true )
				{
					bShowingPicturePay = false;
				}
				
				CheckPayoutStatus( );
			}
		}

		/// <summary>
		/// Moves the symbol offset and the big-win box and text to their free-spin layout. It is
		/// called once the intro graphics are done.
		/// </summary>
		private void ChangeToFreeSpinGraphics() 
		{
			SlotUtilityFunctions.SetSymbolOffset( new PhantomPoint( 0, WINNING_SYMBOL_MAX_SCALE_INCREMENT ) );
			
			bigWinDrawRect = PhantomUtil.CreateRectFromCenterCoord(	0.5f,
																	0.16388889f,
																	0.4f,
																	0.17777778f );
			
			bigWinText.SetAnchorPosition( 0.50039065f,
										   0.13611111f );
		}

		public override float GetTransitionOutOfFreeSpinsDuration( )
		{
			return 1.0f;
		}

		public override float GetTimeToFadeReelsIntoFreeSpinMode( )
		{
			return 1.0f;
		}
		
		/// <summary>
		/// Resets per-spin state before each spin. A cat multiplier of -1 means none, which
		/// GetMultiplierForPayout treats as a factor of 1 (or as the free-spin multiplier alone).
		/// The grid display is faded out only if it is currently visible. The cat reels then get
		/// base-game or free-spin probabilities from mathModel, depending on m_bDoingFreeSpins.
		/// </summary>
		public override void ResetSpinBasedVariables( )
		{
			base.ResetSpinBasedVariables( );
			
			float fTime = PhantomUtil.PhantomGetTimeMS( );
			
			ResetReelsLandedThisSpin( );

			iFifthCatMultiplier = -1;
			
			iCatThatisMultiplier = -1;
			
			pSprites_WinningSymbolOverlay.Clear( );

			pSprites_WinningSymbolShadowOverlay.Clear( );

			pSprites_WinningSymbolShadowOutlineOverlay.Clear( );

			pPoints_WinningSymbolPoints.Clear( );

			pPoints_WinningSymbolShadowPoints.Clear( );

			bAddCatMultiplier = false;
			
			bUsesCustomBigWin = false;

			bWaitForNextSpin = false;
			
			bShowingPicturePay = false;

			FadeOutPicturePay( );

			FadeOutMixedPayGraphics( );
			
			if( pSprite_Grid.GetFadeLevel( ) > 0.0f )
			{
				pSprites_MiniCats.Clear( );

				pSprites_MiniSprites.Clear( );
				
				pSprite_AmountPaidText.QueueChangeText ( fTime, string.Empty );
				
				pSprite_Grid.QueueFade( fTime, 1.0f, 0.0f, 250.0f );

				pSprite_GridText.QueueFade( fTime, 1.0f, 0.0f, 250.0f );

				pSprite_PaysText.QueueFade( fTime, 1.0f, 0.0f, 250.0f );
				
				pSprite_GridLineText.QueueFade( fTime, 1.0f, 0.0f, 250.0f );

				for( int i = 0; i < 5; ++i )
				{
					pSprite_GridBlocks[i].QueueFade( fTime, 1.0f, 0.0f, 250.0f );

					pSprite_CatGridBlocks[i].QueueFade( fTime, 1.0f, 0.0f, 250.0f );
				}

				pSprite_Logo.QueueFade( fTime, 0.0f, 1.0f, 250.0f );
			}
			
			iShowThisBorder = 0;
			
			iLastCat = -1;
			
			if( m_bDoingFreeSpins == false )
			{
				mathModel.SetCatReelProbs( pSlotReels_Cats );
			}
			else
			{
				mathModel.SetFreeSpinCatReelProbs( pSlotReels_Cats );
			}
		}

		/// <summary>
		/// Base game: returns the fifth-cat multiplier when bAddCatMultiplier is set and the value
		/// is non-negative, otherwise 1. Free spins: multiplies it by iFreeSpinMultiplier. For
		/// example, a cat multiplier of 10 and a free-spin multiplier of 3 gives 30; a cat
		/// multiplier of -1 gives 3.
		/// </summary>
		public override int GetMultiplierForPayout( )
		{
			if( m_bDoingFreeSpins == false )
			{
				if( bAddCatMultiplier == true )
				{
					if( iFifthCatMultiplier == 100 )
					{
						// Each call made while the multiplier is 100 queues the roar again.
						pSprite_DummyTimer.QueuePlaySound( PhantomUtil.PhantomGetTimeMS( ), pSample_TigerRoar );
					}
					
					return ( iFifthCatMultiplier < 0 ) ? 1 : iFifthCatMultiplier;
				}
				
				return 1;
			}
			else
			{
				if( bAddCatMultiplier == true )
				{
					return ( iFifthCatMultiplier < 0 ) ? ( iFreeSpinMultiplier ) : ( ( iFifthCatMultiplier * iFreeSpinMultiplier ) );
				}
				else
				{
					return ( iFreeSpinMultiplier );
				}
			}
		}		

		//### ### ### ### ### bonus things

		//control the order of the cat burgalar and fs ed things
		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			base.AddPostPayBonusRoundsToQueue( theQueue );
			
			if( m_bDoingFreeSpins == true )
			{
				if( m_iNumberOfFreeSpins == 0 )
				{
					BonusInformation theBonusInfo = new BonusInformation( );

					theBonusInfo.eTaskType = BonusRoundTasks.BONUS;

					theBonusInfo.iUniqueID = SPECIAL_FS_ED_POST_BONUS;
					
					theBonusInfo.fTimeToShowTriggered = ( ( bInstaSpinsEnabled == true ) ? ( OMGK_FS_ED_TRIGGER_FS_SHORT_MOCK ) : ( 500.0f ) );

					theBonusInfo.fTimeToTransitionOutOf = ( ( bInstaSpinsEnabled == true ) ? ( OMGK_FS_ED_TRIGGER_FS_SHORT_MOCK ) : ( OMGK_FS_ED_TRIGGER_FS_LONG ) );
					
					theBonusInfo.m_bUsePayoutTaskQueue = false;

					theBonusInfo.bNeedsToShowPaylineInfo = false;

					AddBonusToQueue( theBonusInfo, theQueue );
				}
			}
		}

		/// <summary>
		/// Handles three cases in turn: the free-spin trigger, a whisker scatter pay during free
		/// spins, and five matching cats. If no bonus is current afterwards, it also queues a
		/// delayed reel-frame scale.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> pQueue )
		{
			if( WasABonusTriggered( ) == true )
			{
				pSprite_DummyTimer.QueuePlaySound( PhantomUtil.PhantomGetTimeMS( ), pSample_BonusBell );

				// Must run before the free-spin task is built, because it sets iNumberOfFreeSpins,
				// iFreeSpinMultiplier and bThereIsWhiskers, which that task and the intro read.
				SetupFreeSpinExtraBonuses( );

				SetFreeSpinWinOffset( );

				BonusInformation fsBonusInfo = new BonusInformation( );

				fsBonusInfo.eTaskType = BonusRoundTasks.BONUS;

				fsBonusInfo.iUniqueID = SPECIAL_FS_ED_TRIGGER_FREESPINS;
				
				fsBonusInfo.fTimeToShowTriggered = OMGK_FS_ED_TRIGGER_AWARD_TIME;

				fsBonusInfo.fTimeToTransitionOutOf = ( ( bInstaSpinsEnabled == true ) ? ( OMGK_FS_ED_TRIGGER_FS_SHORT_MOCK ) : ( OMGK_FS_ED_TRIGGER_FS_LONG ) );
				
				fsBonusInfo.m_bUsePayoutTaskQueue = false;
				
				fsBonusInfo.bNeedsToShowPaylineInfo = false;
				
				// Insta spins skip only the trigger intro. The free-spin task and bonus 6 below
				// are queued either way.
				if( bInstaSpinsEnabled == false )
				{
					AddBonusToQueue( fsBonusInfo, pQueue );
				}
		
				{
					BonusInformation fsBonusInfoFSInfo = new BonusInformation( );
					
					fsBonusInfoFSInfo.eTaskType = BonusRoundTasks.FREE_SPINS;

					fsBonusInfoFSInfo.iUniqueID = 0;
					
					fsBonusInfoFSInfo.fTimeToShowTriggered = 0.0f;
					
					fsBonusInfoFSInfo.m_bUsePayoutTaskQueue = true;
					
					fsBonusInfoFSInfo.bHideHUDItems = true;
				
					fsBonusInfoFSInfo.bNeedsToShowPaylineInfo = false;
					fsBonusInfoFSInfo.fTimeToTransitionOutOf = 0.0f;
					
					fsBonusInfoFSInfo.iFreeSpinCount = iNumberOfFreeSpins;

					fsBonusInfoFSInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
					fsBonusInfoFSInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );

					fsBonusInfoFSInfo.line.AddWinningSymbol( GetBonusSymbol( ) );

					// Every non-blank cat position on every reel, rows 1 through the row count, is
					// marked as a symbol of interest.
					for( int i = 0; i < m_iNumberOfReels; ++i )
					{
						for( int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount( m_eSlotType ); ++j )
						{
							if( GetCatSymbolImageIndex( i, j ) != OMGK_SYMBOL_BLANK )
							{
								fsBonusInfoFSInfo.line.AddSymbolOfInterest( i, j );
							}
						}
					}
					
					AddBonusToQueue( fsBonusInfoFSInfo, pQueue );
					
					BonusInformation fsBonusInfoTotalMulti = new BonusInformation( );
					
					fsBonusInfoTotalMulti.eTaskType = BonusRoundTasks.BONUS;

					fsBonusInfoTotalMulti.iUniqueID = 6;
					
					fsBonusInfoTotalMulti.fTimeToShowTriggered = 0;
					
					fsBonusInfoTotalMulti.fTimeToTransitionOutOf = ( ( bInstaSpinsEnabled == true ) ? ( OMGK_FS_ED_TRIGGER_FS_SHORT_MOCK ) : ( OMGK_FS_ED_TRIGGER_FS_LONG ) );
					
					fsBonusInfoTotalMulti.m_bUsePayoutTaskQueue = false;

					fsBonusInfoTotalMulti.bNeedsToShowPaylineInfo = false;
					
					AddBonusToQueue( fsBonusInfoTotalMulti, pQueue );
				}
			}

			// Counts whiskers in the middle row of all five reels. The payout rate comes from
			// iTriggeredNumberOfWhiskers, which was set at trigger time, not from this spin's
			// count.
			if( m_bDoingFreeSpins == true && bThereIsWhiskers == true )
			{
								
				int iNumberOfCats = 0;

				long lCreditsCount = 0;

				for( int i = 0; i < 5; ++i )
				{
					if( GetSymbolImageIndex( i, 1 ) == OMGK_SYMBOL_WHISKERS )
					{
						++iNumberOfCats;
					}
				}
				
				if( iNumberOfCats > 0 )
				{
					// If the multiplier cat is whiskers and reel 4 shows whiskers, that one
					// whisker pays times iFifthCatMultiplier and leaves the plain count. For
					// example, with 3 whiskers, a rate of 10, bet 2 and multiplier 5: 10×2×5 =
					// 100, then 2×10×2 + 100 = 140.
					if( iCatThatisMultiplier == 1 && GetSymbolImageIndex( 4, 1 ) == OMGK_SYMBOL_WHISKERS )
					{
						lCreditsCount = ( mathModel.GetWhiskersScatterPayout( iTriggeredNumberOfWhiskers ) * ( m_iBetPerLine ) * iFifthCatMultiplier );
						
						--iNumberOfCats;
					}
					
					i64WhiskersBonusCredits = iNumberOfCats * mathModel.GetWhiskersScatterPayout( iTriggeredNumberOfWhiskers ) * ( m_iBetPerLine ) + ( lCreditsCount );
					
					BonusInformation theBonusInformation = new BonusInformation( );

					theBonusInformation.bHideHUDItems = false;
					
					theBonusInformation.eTaskType = BonusRoundTasks.BONUS;
					
					theBonusInformation.iUniqueID = 4;
					
					theBonusInformation.fTimeToShowTriggered = 0;
					
					theBonusInformation.fTimeToTransitionOutOf = 0;
					
					theBonusInformation.bNeedsToShowPaylineInfo = true;
					
					theBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
					theBonusInformation.line.creditsWon = i64WhiskersBonusCredits;
					
					theBonusInformation.line.text = "Whiskers Scatter Pay";
					
					theBonusInformation.line.AddWinningSymbol( OMGK_SYMBOL_WHISKERS );

					// The count here is after the decrement above, so five whiskers with the
					// multiplier case gives 4 and still marks positions.
					if( iNumberOfCats < 5 )
					{
						for( int i = 0; i < 5; ++i )
						{
							for( int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount( m_eSlotType ); ++j )
							{
								if( GetSymbolImageIndex( i, 1 ) == OMGK_SYMBOL_WHISKERS && GetCatSymbolImageIndex( i, j ) != OMGK_SYMBOL_BLANK )
								{
									theBonusInformation.line.AddSymbolOfInterest( i, j );
								}
							}
						}

						SetAllWinningSymbolsToAnimate( );
					}
					
					// Pushed to the front of the task queue returned by GetRelevantTaskQueue, not
					// added to pQueue, so it comes before the tasks already waiting there.
					GetRelevantTaskQueue( ).PushFront( theBonusInformation ); //should add this immediately now.
				}
			}
			
			// All five reels must show cats and AreAllCatsSame must hold. Bonus 3 is queued only
			// without insta spins, but the overlays are cleared either way.
			if( GetWasReelACat( 0 ) == true && 
				GetWasReelACat( 1 ) == true &&
				GetWasReelACat( 2 ) == true &&
				GetWasReelACat( 3 ) == true &&
				GetWasReelACat( 4 ) == true )
			{	
				bool bWasAllTheCatsTheSame = AreAllCatsSame();

				if( bWasAllTheCatsTheSame == true )
				{
					
					pSprites_WinningSymbolOverlay.Clear( );

					pSprites_WinningSymbolShadowOverlay.Clear( );

					pSprites_WinningSymbolShadowOutlineOverlay.Clear( );
					
					BonusInformation theBonusInfo = new BonusInformation( );
					
					theBonusInfo.eTaskType = BonusRoundTasks.BONUS;

					theBonusInfo.iUniqueID = 3;
					
					theBonusInfo.fTimeToShowTriggered = 0;
					
					theBonusInfo.fTimeToTransitionOutOf = ( ( bInstaSpinsEnabled == true ) ? ( OMGK_FS_ED_TRIGGER_FS_SHORT_MOCK ) : ( OMGK_FS_ED_TRIGGER_FS_LONG ) );
					
					theBonusInfo.m_bUsePayoutTaskQueue = false;
					
					theBonusInfo.bNeedsToShowPaylineInfo = false;

					if( bInstaSpinsEnabled == false )
					{
						AddBonusToQueue( theBonusInfo, pQueue );
					}
				}
			}
			
			//check if we still are at our default state value; otherwise there was a bonus and who are we to 'interrupt'.
			if( GetCurrentBonusID() < 0 )
			{
				// The frame scale starts 3.75 s from now; SetupTransInA clears it if the intro
				// runs.
				pSprite_ReelFrame.QueueScale( PhantomUtil.PhantomGetTimeMS() + 3.75f*1000.0f, 1.0f, 0.8f, 250.0f );
			}
		}
		
		/// <summary>
		/// Reads the middle row of reels 0–3. Golden cats index the multiplier table, bubbles index
		/// the spin-count table, and whiskers are counted. For example, 2 golden cats, 1 bubble and
		/// 1 whisker give a multiplier of 3, 10 spins and one whisker. With four reels, each index
		/// stays at 4 or below.
		/// </summary>
		private void SetupFreeSpinExtraBonuses( )
		{
			int iCatOccurances = 0;
			
			iTriggeredNumberOfWhiskers = 0;
			
			int[] iaFreeSpinMultipliers = {
				1, 2, 3, 5, 10,
			};
			
			int[] iaBonusMultipliers = {
				5, 10, 15, 20, 50,
			};
			
			int iBonusMultiplierIndex = 0;
						
			for( int i = 0; i < 4; ++i )
			{
				if( GetSymbolImageIndex( i, 1 ) == OMGK_SYMBOL_GOLDEN_CAT )
				{
					++iCatOccurances;
				}
				else if( GetSymbolImageIndex( i, 1 ) == OMGK_SYMBOL_OMG_BUBBLES_2X_MULTI )
				{
					++iBonusMultiplierIndex;
				}
				else if( GetSymbolImageIndex( i, 1 ) == OMGK_SYMBOL_WHISKERS )
				{
					//we'll get this cause of how we handle scatters
					++iTriggeredNumberOfWhiskers;
					
					// Only ever set true here; nothing in this method resets it.
					bThereIsWhiskers = true;
				}
			}
			
			iNumberOfFreeSpins = iaBonusMultipliers[iBonusMultiplierIndex];

			//# for mult
			iFreeSpinMultiplier = iaFreeSpinMultipliers[iCatOccurances];
			

			
			// 50 spins needs bubbles on all four reels.
			if( iNumberOfFreeSpins == 50 )
			{
				SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent( 0, 1 ) );
				
				Debug.Log( "Achievement Broadcast: #25 Get 50 Free Spins for Bonus.  Special Event, ID = 0, Incr. = 1");
			}
		}
		
		/// <summary>
		/// Triggers when reels 0–3 were cats and the middle of reel 4 is the wild.
		/// </summary>
		protected bool WasABonusTriggered( )
		{
			if( GetWasReelACat( 0 ) == true &&
			    GetWasReelACat( 1 ) == true &&
				GetWasReelACat( 2 ) == true &&
				GetWasReelACat( 3 ) == true &&
				GetSymbolImageIndex( 4, 1 ) == OMGK_SYMBOL_WILD )
			{
				return true;
			}
			
			return false;
		}

		public override void TransitionOutOfFreeSpins( )
		{
			base.TransitionOutOfFreeSpins( );
		}

		/// <summary>
		/// Draw order each frame: winning-symbol overlays (skipped while a picture pay shows), then
		/// the base overlay, pay graphics, the transition layer, and the cheat buttons last.
		/// Shadows and outlines are drawn only when iShowThisBorder is 0.
		/// </summary>
		public override void RenderGameOverlay( )
		{
			if( bShowingPicturePay == false )
			{
				RenderOverlaySymbols( );
				
				if( iShowThisBorder == 5 )
				{
					// With the five-cat border, the background hider follows the winning-symbol
					// scaler. Its position is interpolated between the border centre and the
					// reel-frame minimum, and its width is 13 times the scale.
					pSprite_MixedBackgroundHider.SetMidPosition( InterpolatePoints( pPoint_FiveOfACat_BorderCenter, pPoint_ReelFrameMinPos, pSprite_WinningSymbolScaler.GetScale( ) ) );
				
					pSprite_MixedBackgroundHider.SetXScale( pSprite_WinningSymbolScaler.GetScale( ) * 13.0f );
				}

				if( iShowThisBorder == 0 )
				{
					for( int i = 0; i < pSprites_WinningSymbolShadowOutlineOverlay.Size( ); ++i )
					{
						pSprites_WinningSymbolShadowOutlineOverlay[i].Update( );
						
						pSprites_WinningSymbolShadowOutlineOverlay[i].Draw( );
					}
					
					for( int i = 0; i < pSprites_WinningSymbolShadowOverlay.Size( ); ++i )
					{
						pSprites_WinningSymbolShadowOverlay[i].Update( );
						
						pSprites_WinningSymbolShadowOverlay[i].Draw( );
					}
				}
				
				for( int i = 0; i < pSprites_WinningSymbolOverlay.Size( ); ++i )
				{
					pSprites_WinningSymbolOverlay[i].Update( );
					
					pSprites_WinningSymbolOverlay[i].Draw( );
				}
			}
			
			pSprite_DummyTimer.Update( );

			pSpriteSounds.Update( );
			
			base.RenderGameOverlay( );
			
			RenderPicturePayGraphics( );
			
			RenderMixedPayGraphics( );

			RenderTransition( );
			
			//this should be on top of everything
			RenderCheatButtons( );
		}

		public override void RenderAnticipationTileMap( )
		{
			pSprite_AnticipationEffect.Update( );

			pSprite_AnticipationEffect.Draw( );
		}
		
		protected override void KillReelAnticipation( )
		{
			// Fades the effect out over 150 ms and stops its animation at the same moment.
			pSprite_AnticipationEffect.QueueFade( PhantomUtil.PhantomGetTimeMS( ), 1.0f, 0.0f, 150.0f );
			
			pSprite_AnticipationEffect.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS( ) );
		}

		public override void DoReelAnticipation( int reel )
		{	
			// Skipped during a skill stop. Otherwise it plays the sound, fades the effect in and
			// fades the spin music out over 100.
			if( m_bDoingSkillStop == false )
			{
				float fCurTime = PhantomUtil.PhantomGetTimeMS( );

				pSample_Anticipation.Play( );

				bDoingAnticipation = true;
				
				pSprite_AnticipationEffect.QueueFade( fCurTime, 0.0f, 1.0f, 150.0f );
				
				pSprite_AnticipationEffect.QueueStartAnimation( fCurTime );
				
				if( spinMusic != null )
				{
					spinMusic.SetFadeOut( 100.0f );
				}
			}
		}
		
		/// <summary>
		/// 0 fades in the three-cat border only and leaves iShowThisBorder unchanged. 1 shows the
		/// four-cat border. 2 and 3 show the five-cat border and the background hider, and 3 also
		/// adds sparks. Each colour loop queues six 500 ms shifts, 3000 ms in all, with the last
		/// colour wrapping back to the first.
		/// </summary>
		private void FadeInMixedPayGraphics( int iWhichPicturePay )
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS( );
			
			float fBorderFadeRate = 500.0f;
			
			if( iWhichPicturePay == 0 )
			{
				pSprite_FiveOfACat_Border3PP.QueueFade( fCurTime, 0.0f, 1.0f, 250.0f );
			}
			else if( iWhichPicturePay == 1 )
			{
				iShowThisBorder = 4;
				
				pSprite_FiveOfACat_Border4PP.QueueFade( fCurTime, pSprite_FiveOfACat_Border4PP.GetFadeLevel( ), 1.0f, 250.0f );
				
				pSprite_FiveOfACat_Border4PP_Underlay.QueueFade( fCurTime, pSprite_FiveOfACat_Border4PP_Underlay.GetFadeLevel( ), 1.0f, 250.0f );
				
				for( int i = 0; i < 6; ++i )
				{
					int iNextColorIndex = ( ( i+1 < 6 ) ? ( i+1 ) : ( 0 ) );
					
					pSprite_FiveOfACat_Border4PP.QueueColorShift( fCurTime, pColor_BorderColors[i], pColor_BorderColors[iNextColorIndex], fBorderFadeRate );
					
					fCurTime += fBorderFadeRate;
				}
			}
			else if( iWhichPicturePay == 2 )
			{
				iShowThisBorder = 5;
				
				pSprite_FiveOfACat_Border5PP.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP.GetFadeLevel( ), 1.0f, 250.0f );
				
				pSprite_FiveOfACat_Border5PP_Underlay.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel( ), 1.0f, 250.0f );
				
				pSprite_MixedBackgroundHider.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel( ), 1.0f, 250.0f );
				
				for( int i = 0; i < 6; ++i )
				{
					int iNextColorIndex = ( ( ( i + 1 ) < 6 ) ? ( i+1 ) : ( 0 ) );// 6 is here cause that's the amount of colors for the border
					
					pSprite_FiveOfACat_Border4PP.QueueColorShift( fCurTime, pColor_BorderColors[i], pColor_BorderColors[iNextColorIndex], fBorderFadeRate );
					
					fCurTime += fBorderFadeRate;
				}
			}
			else if( iWhichPicturePay == 3 )
			{
				iShowThisBorder = 5;
				
				pSprite_FiveOfACat_Border5PP.QueueFade( fCurTime, 0.0f, 1.0f, 250.0f );
				
				pSprite_FiveOfACat_Border5PP_Underlay.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel( ), 1.0f, 250.0f );
				
				pSprite_MixedBackgroundHider.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel( ), 1.0f, 250.0f );
				
				pSprite_ColorSparks.QueueFade( fCurTime, 0.0f, 1.0f, 250.0f );
				
				pSprite_WhiteSparks.QueueFade( fCurTime, 0.0f, 1.0f, 250.0f );
				
				pSprite_ColorSparks.QueueStartAnimation( fCurTime );
				
				pSprite_WhiteSparks.QueueStartAnimation( fCurTime );

				for( int i = 0; i < 6; ++i )
				{
					int iNextColorIndex = ( ( ( i + 1 ) < 6 ) ? ( i+1 ) : ( 0 ) );// 6 is here cause that's the amount of colors for the border
					
					pSprite_FiveOfACat_Border4PP.QueueColorShift( fCurTime, pColor_BorderColors[i], pColor_BorderColors[iNextColorIndex], fBorderFadeRate );		
					
					fCurTime += fBorderFadeRate;
				}
			}
		}
		
		/// <summary>
		/// Runs from ResetSpinBasedVariables on every spin. Clearing the three border queues first
		/// stops their pending colour shifts. Each sprite then fades from its current level, so a
		/// partly visible sprite does not jump.
		/// </summary>
		private void FadeOutMixedPayGraphics( )
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS( );
			
			pSprite_FiveOfACat_Border3PP.ClearActionsQueue( );
			
			pSprite_FiveOfACat_Border4PP.ClearActionsQueue( );
			
			pSprite_FiveOfACat_Border5PP.ClearActionsQueue( );
			
			pSprite_FiveOfACat_Border3PP.QueueFade( fCurTime, pSprite_FiveOfACat_Border3PP.GetFadeLevel( ), 0.0f, 250.0f );
			
			pSprite_FiveOfACat_Border4PP.QueueFade( fCurTime, pSprite_FiveOfACat_Border4PP.GetFadeLevel( ), 0.0f, 250.0f );
			
			pSprite_FiveOfACat_Border4PP_Underlay.QueueFade( fCurTime, pSprite_FiveOfACat_Border4PP_Underlay.GetFadeLevel( ), 0.0f, 250.0f );

			pSprite_FiveOfACat_Border5PP.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP.GetFadeLevel( ), 0.0f, 250.0f );
			
			pSprite_FiveOfACat_Border5PP_Underlay.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel( ), 0.0f, 250.0f );
			
			pSprite_MixedBackgroundHider.QueueFade( fCurTime, pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel( ), 0.0f, 250.0f );

			pSprite_ColorSparks.QueueFade( fCurTime, pSprite_ColorSparks.GetFadeLevel( ), 0.0f, 250.0f );
			
			pSprite_WhiteSparks.QueueFade( fCurTime, pSprite_WhiteSparks.GetFadeLevel( ), 0.0f, 250.0f );
			
			pSprite_ColorSparks.QueueStopAnimation( fCurTime );

			pSprite_WhiteSparks.QueueStopAnimation( fCurTime );
		}
	}
}
