/*
 * Draws the game's layers over the shared base class passes, and holds the symbol setup, feature
 * helpers and developer cheat toggles. Each Render override calls its base first, then draws this
 * game's sprites in a fixed order. Clip rectangles are set around the groups that must stay inside
 * a reel area. The scattered-wilds steps share pList_ScatteredWildSlotPositions and must run in
 * this order: DoScatteredWildsStartSpinningWork fills the list and builds overlay sprites, and
 * SetScatteredWildsSymbols writes the wilds into the reel set and empties the list. The mystery
 * and wheel cheat flags exclude one another through the two Reset methods.
 */
using UnityEngine;

using RENNOTIA.Foundation.UI;
using RENNOTIA.Foundation.ConfigFile;
using RENNOTIA.Foundation.Managers;
using RENNOTIA.Foundation.Network.Accounting;
using RENNOTIA.Foundation.Network.Audit.AuditV6R;
using RENNOTIA.Foundation.Network.Common;
using RENNOTIA.Foundation.Network.Server;
using RENNOTIA.Foundation.Slot.Hydra.Board;
using RENNOTIA.Hydra.Framework;
using RENNOTIA.Foundation.Utils;
using RENNOTIA.Foundation.Network.Service;
using RENNOTIA.Foundation.Board;
using RENNOTIA.Foundation.Sound;
using RENNOTIA.Foundation.Resource;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic {
public partial class TitanicSlotGame : HydraReelSlotGame {

    /// <summary>
    /// Adds the full-reel-wilds reel plate sprite after the base class has drawn its reel plate.
    /// </summary>
    public override void RenderReelPlateLayer() {
        base.RenderReelPlateLayer();
        pSprite_M_FullReelWildsReelplate.Draw();
    }

	/// <summary>
	/// Sprites are drawn one after another, so moving a call changes which sprites appear over
	/// others.
	/// </summary>
	public override void RenderSymbolOverlayLayer() {
		base.RenderSymbolOverlayLayer();
		DrawUtils.SetClipRect(pRect_Reels);
		// The "passing" overlays are clipped to pRect_Reels, so they are cut off at the reel
		// window edges.
		for(int i = 0; i < pSprites_M_FullReelWildsOverlaysPassing.Length; i++) {
			pSprites_M_FullReelWildsOverlaysPassing[i].Draw();
		}
		// The clip is removed before the "landing" overlays, so those may extend past the reels.
		DrawUtils.UnSetClipRect();
		for(int i = 0; i < pSprites_M_FullReelWildsOverlaysLanding.Length; i++) {
			pSprites_M_FullReelWildsOverlaysLanding[i].Draw();
		}
		for(int i = 0; i < pList_HotoSymbolExpansionExtraSprites.Size(); i++) {
			pList_HotoSymbolExpansionExtraSprites.At(i).Draw();
		}
		for(int i = 0; i < pList_HotoSymbolExpansionOriginalSprites.Size(); i++) {
			pList_HotoSymbolExpansionOriginalSprites.At(i).Draw();
		}
		// pSprites_GreyCircles is jagged, so each inner array is walked over its own length.
		for(int i = 0; i < pSprites_GreyCircles.Length; i++) {
			for(int j = 0; j < pSprites_GreyCircles[i].Length; j++) {
				pSprites_GreyCircles[i][j].Draw();
			}
		}
        pSprite_MicFreeSpin.Draw();
        pSprite_MicCreditsText.Draw();
	}

	/// <summary>
	/// Draws the full-reel-wild overlays and lock-wild sprites on top of the base payline layer.
	/// </summary>
	public override void RenderPaylineLayer() {
		base.RenderPaylineLayer();
		DrawUtils.SetClipRect(pRect_Reels);
		for(int i = 0; i < pSprites_M_FullReelWildsOverlays.Length; i++) {
			pSprites_M_FullReelWildsOverlays[i].Draw();
		}
		DrawUtils.UnSetClipRect();

		// Lock-wild appearance sprites are clipped to the pRect_MicReels area. The payline lock
		// wilds after them are drawn unclipped.
		DrawUtils.SetClipRect(pRect_MicReels);
		for(int i = 0; i < pSprites_LockWildAppearances.Length; i++) {
			for(int j = 0; j < pSprites_LockWildAppearances[i].Length; j++) {
				pSprites_LockWildAppearances[i][j].Draw();
			}
		}
		DrawUtils.UnSetClipRect();
		for(int i = 0; i < pSprites_LockWildsOnPaylines.Length; i++) {
			for(int j = 0; j < pSprites_LockWildsOnPaylines[i].Length; j++) {
				pSprites_LockWildsOnPaylines[i][j].Draw();
			}
		}
	}

	/// <summary>
	/// Adds the info text and both jackpot value texts after the base logo and banners.
	/// SetMiniAndMaxiJackpotText fills the two value texts.
	/// </summary>
	public override void RenderGameLogoAndInfoBanners() {
		base.RenderGameLogoAndInfoBanners();

		pInfoText.Draw();
        pSprite_MaxiJackpotValueText.Draw();
        pSprite_MiniJackpotValueText.Draw();
	}

	/// <summary>
	/// Draws the overlays of every bonus and feature in one fixed stacking order: backgrounds and
	/// pickem objects first, then tallies, banners, cheat palettes, the overlay movie, and the
	/// transition particles last. The code draws all of these sprites on every call, whichever
	/// bonus is running.
	/// </summary>
	public override void RenderGameOverlay() {
		base.RenderGameOverlay();
        pSprite_SafeBackground.Draw();
		for(int i = 0; i < pList_UnpickedObjects.Size(); i++) {
			HydraPickemObject pik = pList_UnpickedObjects.At(i);
			pik.Draw();
		}
		for(int i = 0; i < pSprites_SafeCreditBlobs.Length; i++) {
			pSprites_SafeCreditBlobs[i].Draw();
		}
		// This loop runs over pSprites_SafeCreditBlobs.Length but indexes pSprites_SafeCreditText,
		// so the text array must be at least as long as the blob array.
		for(int i = 0; i < pSprites_SafeCreditBlobs.Length; i++) {
			pSprites_SafeCreditText[i].Draw();
		}
        pSprite_M_BlackOverlay.Draw();
        pSprite_SafeDarkOverlay.Draw();
        pSprite_M_ScatteredWildsOverlay.Draw();
        pSprite_DrawingBackground.Draw();
        pSprite_ScratchTillYouMatch.Draw();
        pSprite_SafePickOne.Draw();
        pSprite_PickupBackground.Draw();
        pSprite_PickUpSelectionFrame.Draw();
		// The three drawing arrays share the index of pSprites_DrawingPictures, so the unwon and
		// frame arrays need at least that many entries.
		for(int i = 0; i < pSprites_DrawingPictures.Length; i++) {
			pSprites_DrawingPictures[i].Draw();
			pSprites_DrawingPictureUnwon[i].Draw();
            pSprites_DrawingFrames[i].Draw();
		}
		for(int i = 0; i < pSprites_Checkmarks.Length; i++) {
			for(int j = 0; j < pSprites_Checkmarks[i].Length; j++) {
				pSprites_Checkmarks[i][j].Draw();
			}
		}
		for(int i = 0; i < pSprites_DrawingPickemUnderlays.Length; i++) {
			pSprites_DrawingPickemUnderlays[i].Draw();
		}
		for(int i = 0; i < pList_PickemObjects.Size(); i++) {
			HydraPickemObject pik = pList_PickemObjects.At(i);
			pik.Draw();
		}
		for(int i = 0; i < pSprites_CoverUps.Length; i++) {
			pSprites_CoverUps[i].Draw();
		}
		for(int i = 0; i < pSprites_PickupCashPrizes.Length; i++) {
			pSprites_PickupCashPrizes[i].Draw();
			pSprites_PickupMultipliers[i].Draw();
		}
        pSprite_PickupMeter.Draw();
        pSprite_PickupMeterText.Draw();
        pSprite_PickupTallyBackground.Draw();
        pSprite_PickupTallyText.Draw();
        pSprite_WinningSafeCreditBlob.Draw();
        pSprite_WinningSafeCreditText.Draw();
		for(int i = 0; i < pList_DarkenedButtonOverlays.Size(); i++) {
			pList_DarkenedButtonOverlays.At(i).Draw();
		}
		for(int i = 0; i < pSprites_DrawingPrizeText.Length; i++) {
			pSprites_DrawingPrizeText[i].Draw();
		}
		for(int i = 0; i < pList_JackpotPickemButtonSprites.Size(); i++) {
			PhantomSprite s = pList_JackpotPickemButtonSprites.At(i);
			s.Draw();
		}
        pSprite_SafeMultiplierBackground.Draw();
		for(int i = 0; i < pList_SafeMultiplierPickems.Size(); i++) {
			HydraPickemObject pik = pList_SafeMultiplierPickems.At(i);
			pik.Draw();
		}
		for(int i = 0; i < pSprites_CheatSafeCreditText.Length; i++) {
			pSprites_CheatSafeCreditText[i].Draw();
		}
        pSprite_HackyButtonFadeUsingMultiplierBackground.Draw();
		for(int i = 0; i < pList_SafeMultiplierGraphics.Size(); i++) {
			pList_SafeMultiplierGraphics.At(i).Draw();
		}
        pSprite_SafePickAnItem.Draw();
        pSprite_SafeTallyBackground.Draw();
        pSprite_SafeTally.Draw();
        pSprite_SafeTallyText.Draw();
        pSprite_SafeTallySubText.Draw();
        pSprite_M_JackpotPickemPickOne.Draw();
        pSprite_M_JackpotPickemYouWon.Draw();
        pSprite_M_JackpotPickemExitPic.Draw();
        pSprite_DrawingTally.Draw();
        pSprite_DrawingTallyText.Draw();
		for(int i = 0; i < pList_ScatteredWildOverlays.Size(); i++) {
			pList_ScatteredWildOverlays.At(i).Draw();
		}
        pSprite_ScatteredWildsOverlay.Draw();
        pSprite_M_MysteryFeatureBanner.Draw();
        pSprite_WheelBonusBackground.Draw();
        pSprite_WheelTouchToSpin.Draw();
        pSprite_WheelBonusStick.Draw();
        pSprite_WheelSpinAgain.Draw();
        pSprite_WheelTallyBackground.Draw();
        pSprite_WheelTallyText.Draw();
        pSprite_HotoReelplateDupe.Draw();
        pSprite_HotoPickBackground.Draw();
        pSprite_HotoBannerBonusReels.Draw();
        pSprite_HotoBannerMultiplier.Draw();
        pSprite_MicStartBackground.Draw();
        pSprite_MicTouchToStart.Draw();
        pSprite_FoaK.Draw();
        pSprite_MicTallyBackground.Draw();
        pSprite_MicTallyText.Draw();
		// Mic cheat sprites are shown only when cheats are enabled in the config and reel set 2 is
		// current.
		if (WiGame.CONFIG_IsCheatingEnabled && iCurrentReelSet == 2) {
			for(int i = 0; i < pSprites_MicCheats.Length; i++) {
				pSprites_MicCheats[i].Draw();
			}
		}
        // Under bonus ID 106 the tally background and text are clipped to the reel rectangle.
        if (GetCurrentBonusID() == 106) {
			DrawUtils.SetClipRect(pRect_Reels);
            pSprite_HotoTallyBackground.Draw();
            pSprite_HotoTallyText.Draw();
			DrawUtils.UnSetClipRect();
        }
		pSprite_OverlayMovie.Draw();
		// The drawing cheat palette needs both bonus ID 101 and cheats enabled. The mic cheat
		// palette needs reel set 2 and cheats enabled.
		if (GetCurrentBonusID() == 101 && WiGame.CONFIG_IsCheatingEnabled) {
			buttonPalette_DrawingCheats.Draw();	
		}
		if (iCurrentReelSet == 2 && WiGame.CONFIG_IsCheatingEnabled) {
			pPalette_MicCheats.Draw();	
		}
        pSprite_TransitionParticles.Draw();
	}

	/// <summary>
	/// After the base bonus round rendering, this redraws the full layer stack through
	/// RenderGameLayers.
	/// </summary>
	public override void RenderBonusRound() {
		base.RenderBonusRound();
		RenderGameLayers();
	}

	/// <summary>
	/// Unregisters this game's payout-finished handler and the info text's own listeners after the
	/// base listeners are removed.
	/// </summary>
	public override void RemoveSlotEventListeners() {
		base.RemoveSlotEventListeners();	
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandlePayoutFinished);
        pInfoText.RemoveSlotEventListeners();
	}

    /// <summary>
    /// After base teardown, nullPointers is called on the overlay movie and the scattered-wilds
    /// overlay sprites.
    /// </summary>
    public override void OnDestroy() {
        base.OnDestroy();
        pSprite_OverlayMovie.nullPointers();
        pSprite_ScatteredWildsOverlay.nullPointers();
    }

	/// <summary>
	/// Configures wild, multiplier, scatter, bonus and tall-piece behaviour on entries of pSymbols.
	/// Later calls on the same symbol run after earlier ones, so the order of these lines matters
	/// wherever two calls set the same property.
	/// </summary>
	private void SetupIndividualSymbols() {
        pSymbols[Symbol_Bonus]          .SetRenderBehavior( true, true );
        pSymbols[0]                     .SetWildBehavior( true, true );
        pSymbols[Symbol_10xWild]        .SetWildBehavior( true, false );
        pSymbols[Symbol_10xWild]        .SetPaylineMultiplierBehavior( 2, false );
        pSymbols[Symbol_10xWild]        .SetWildOnlyMultiplierBehavior( 2, false );
		pSymbols[16]                    .SetWildBehavior( true, false );
        pSymbols[16]                    .SetPaylineMultiplierBehavior( 2, false );
        pSymbols[16]                    .SetWildOnlyMultiplierBehavior( 2, false );
        pSymbols[Symbol_ScatterCherry]  .SetWildBehavior( true, false );
        pSymbols[Symbol_ScatterCherry]  .SetPaylineMultiplierBehavior( 2, false );
        pSymbols[Symbol_ScatterCherry]  .SetWildOnlyMultiplierBehavior( 2, false );
        pSymbols[Symbol_ScatterCherry]  .SetIsScatterSymbol( true );
        pSymbols[Symbol_ScatterWild]    .SetWildBehavior( true, false );
        pSymbols[Symbol_ScatterWild]    .SetIsScatterSymbol( true );
        pSymbols[Symbol_ScatterDouble]  .SetWildBehavior( false, false );
        // Symbol_ScatterDouble is built from two tall pieces, Symbol_ScatterWild then
        // Symbol_ScatterCherry.
        pSymbols[Symbol_ScatterDouble]  .AddTallSymbolPiece( Symbol_ScatterWild );
        pSymbols[Symbol_ScatterDouble]  .AddTallSymbolPiece( Symbol_ScatterCherry );
        pSymbols[Symbol_ScatterDouble]  .SetIsScatterSymbol( true );
        pSymbols[Symbol_Bonus]          .SetWildBehavior( false, false );
        pSymbols[Symbol_Bonus]          .SetIsBonusSymbol( true );
        pSymbols[Symbol_SafeWild]       .SetWildBehavior( true, false );
        pSymbols[Symbol_Bonus]          .SetWildBehavior( false, false );
        pSymbols[Symbol_BonusQuad]      .SetIsBonusSymbol( true );
        // Symbol_Bonus gets Symbol_SafeWild and Symbol_BonusQuad as tall pieces, in that order.
        pSymbols[Symbol_Bonus]          .AddTallSymbolPiece( Symbol_SafeWild );
        pSymbols[Symbol_Bonus]          .AddTallSymbolPiece( Symbol_BonusQuad );
        pSymbols[Symbol_M_FW]           .SetWildBehavior( true, true );
        pSymbols[Symbol_M_FW]           .SetIsBonusSymbol( true );
        pSymbols[Symbol_M_BaselineWild] .SetWildBehavior( true, true );
        pSymbols[Symbol_M_HotoWaveform] .SetWildBehavior( true, true );
	}

    /// <summary>
    /// Picks the coordinate entry for one reel's clip rect from a base offset chosen by reel set.
    /// For example, reel set 1, reel 2 reads entry 132 + 2 = 134. Any reel set other than 1 or 2
    /// uses the base offset 13.
    /// </summary>
    private PhantomRect GetClipRectForReel( int iReelSetID, int iReelID ) {
        if( iReelSetID == 2 ) {
            return pAssetMap_Titanic.pCoords.GetRect( 120 + iReelID );
        } else if( iReelSetID == 1 ) {
            return pAssetMap_Titanic.pCoords.GetRect( 132 + iReelID );
        }
        return pAssetMap_Titanic.pCoords.GetRect( 13 + iReelID );
    }

	/// <summary>
	/// Counts Symbol_Bonus across the visible rows of the baseline reel set and returns true at
	/// three or more. An inactive baseline set counts nothing, so the result is false.
	/// </summary>
	private bool WillWheelBonusOccurThisSpin() {
		int iWheelBonusSymbolCount = 0;
		HydraReelSet pSet = pListReelSets.At( iBaselineReelSetID );
		if( pSet.GetIsActive() ) {
			for ( int reel = 0; reel < pSet.GetNumberOfReels(); reel++ ) {			
				// Rows are read from index 1 through the visible row count inclusive, matching the
				// row numbering used elsewhere in this class.
				for( int row = 1 ; row <= pSet.GetNumberOfVisibleRowsForReel( reel ) ; row++ ) {
					if ( pSet.GetSymbolImageIndex( reel, row ) == Symbol_Bonus ) {
						iWheelBonusSymbolCount++;
					}
				}
			}	
		}

		return ( iWheelBonusSymbolCount >= 3  );
	}
    
	/// <summary>
	/// True only for the random gold bonus wilds and select reel wilds features. Every other
	/// feature index gives false.
	/// </summary>
	private bool DoesMysteryFeatureOccurWhileReelsSpin( int iFeatureIndex ) {
        return iFeatureIndex == ( int ) EMysteryFeature.RANDOM_GOLD_BONUS_WILDS ||
                iFeatureIndex == ( int ) EMysteryFeature.SELECT_REEL_WILDS;
    }
	/// <summary>
	/// Does nothing unless both text sprites exist. Otherwise it formats both jackpot values from
	/// pennies. The last formatting argument is true once m_iBetPerLine reaches 100.
	/// </summary>
	private void SetMiniAndMaxiJackpotText() {      
        if( pSprite_MiniJackpotValueText != null && pSprite_MaxiJackpotValueText != null ) {
            string miniStr = HydraUtil.GetMoneyStringFromPennies( GetMiniJackpotValue(), true, ( m_iBetPerLine >= 100 ) );
            string maxiStr = HydraUtil.GetMoneyStringFromPennies( GetMaxiJackpotValue(), true, ( m_iBetPerLine >= 100 ) );
            pSprite_MiniJackpotValueText.SetText( miniStr );
            pSprite_MaxiJackpotValueText.SetText( maxiStr );
        }
	}
	/// <summary>
	/// Only the black mystery overlay is scaled, using the point's x and y as separate axis scales.
	/// </summary>
	private void ScaleMysteryFeatureOverlayTo( PhantomPoint pScale ) {
        pSprite_M_BlackOverlay.SetXScale( pScale.x );
        pSprite_M_BlackOverlay.SetYScale( pScale.y );
	}

	/// <summary>
	/// Each fade starts from the sprite's current fade level, so the texts change without first
	/// jumping to another level. No fade is queued while insta spins are enabled.
	/// </summary>
	private void QueueFadeForJackpotValueTextsFromCurrentFade( float fTime, float fFade, float fDuration ) {
        if( !bInstaSpinsEnabled ) {
            pSprite_MiniJackpotValueText.QueueFade( fTime, pSprite_MiniJackpotValueText.GetFadeLevel(), fFade, fDuration );
            pSprite_MaxiJackpotValueText.QueueFade( fTime, pSprite_MaxiJackpotValueText.GetFadeLevel(), fFade, fDuration );
        }
	}

	/// <summary>
	/// Always stores the clip rect. The fade-in and animation start are queued only without insta
	/// spins, yet the method returns 1000 in both cases.
	/// </summary>
	private float ActivateTransitionParticles( float fTime, PhantomRect clipRect )
	{
		pRect_TransitionParticleClip = clipRect;
        if( !bInstaSpinsEnabled ) {
            pSprite_TransitionParticles.QueueFade( fTime, 0f, 1.0f, 0f );
            pSprite_TransitionParticles.QueueStartAnimation( fTime );
        }
		return 1000f;
	}
	/// <summary>
	/// The new state is captured before the resets because ResetAllMysteryCheats clears this flag
	/// too. Pressing the button again therefore turns the cheat off. Jackpot and draw-pick also
	/// clear every wheel cheat.
	/// </summary>
	private void TriggerMysteryJackpot( ButtonEvent e ) {
		bool newCheatState = !bIsCheatingMysteryJackpot;
		ResetAllMysteryCheats();
		ResetAllWheelCheats();
		bIsCheatingMysteryJackpot = newCheatState;
		pCheatWindow.SetCheatTextColor( iCheatMysteryJackpotIndex, bIsCheatingMysteryJackpot );
	}
	/// <summary>
	/// Reel wilds and scattered wilds clear only the other mystery cheats, so an active wheel cheat
	/// stays set alongside them.
	/// </summary>
	private void TriggerMysteryReelWilds( ButtonEvent e ) {
		bool newCheatState = !bIsCheatingMysteryReelWilds;
		ResetAllMysteryCheats();	
		bIsCheatingMysteryReelWilds = newCheatState;
		pCheatWindow.SetCheatTextColor( iCheatMysteryReelWildsIndex, bIsCheatingMysteryReelWilds );
	}
	private void TriggerMysteryScatteredWilds( ButtonEvent e ) {
		bool newCheatState = !bIsCheatingMysteryScatteredWilds;
		ResetAllMysteryCheats();		
		bIsCheatingMysteryScatteredWilds = newCheatState;
		pCheatWindow.SetCheatTextColor( iCheatMysteryScatteredWildsIndex, bIsCheatingMysteryScatteredWilds );
	}
	private void TriggerMysteryDrawPick( ButtonEvent e ) {
		bool newCheatState = !bIsCheatingMysteryDrawPick;
		ResetAllMysteryCheats();
		ResetAllWheelCheats();
		bIsCheatingMysteryDrawPick = newCheatState;
		pCheatWindow.SetCheatTextColor( iCheatMysteryDrawPickIndex, bIsCheatingMysteryDrawPick );
	}

    /// <summary>
    /// Wheel cheats are mutually exclusive. They clear the mystery cheats only when draw-pick or
    /// jackpot is active, because GetCheatingMysteryFeatureIndex ignores those two once a wheel
    /// bonus triggers. Each wheel toggle also forwards the button event to HandleStartFreeSpins.
    /// </summary>
    private void TriggerWheelHoto( ButtonEvent e ) {
        bool newCheatState = !bIsCheatingWheelHoto;
        ResetAllWheelCheats();
		if ( bIsCheatingMysteryDrawPick || bIsCheatingMysteryJackpot ) {
			ResetAllMysteryCheats();
		}

        bIsCheatingWheelHoto = newCheatState;
        pCheatWindow.SetCheatTextColor( iCheatWheelHotoIndex, bIsCheatingWheelHoto );
        pCheatWindow.HandleStartFreeSpins( e );
    }

	/// <summary>
	/// Works like TriggerWheelHoto for the safe bonus, and also plays the button click sample.
	/// </summary>
	private void TriggerWheelSafe( ButtonEvent e ) {
		bool newCheatState = !bIsCheatingWheelSafe;
		ResetAllWheelCheats();
		if ( bIsCheatingMysteryDrawPick || bIsCheatingMysteryJackpot ) {
			ResetAllMysteryCheats();
		}
		
		bIsCheatingWheelSafe = newCheatState;
		pCheatWindow.SetCheatTextColor( iCheatWheelSafeIndex, bIsCheatingWheelSafe );
		pCheatWindow.HandleStartFreeSpins( e );
		pAssetMap_Sounds.pSample_Button_Click.Play();
	}
	private void TriggerWheelMIC( ButtonEvent e ) {
		bool newCheatState = !bIsCheatingWheelMIC;
		ResetAllWheelCheats();
		if ( bIsCheatingMysteryDrawPick || bIsCheatingMysteryJackpot ) {
			ResetAllMysteryCheats();
		}
		
		bIsCheatingWheelMIC = newCheatState;
		pCheatWindow.SetCheatTextColor( iCheatWheelMICIndex, bIsCheatingWheelMIC );
		pCheatWindow.HandleStartFreeSpins( e );
		pAssetMap_Sounds.pSample_Button_Click.Play();
	}
	private void TriggerWheelPickUp( ButtonEvent e ) {
		bool newCheatState = !bIsCheatingWheelPickUp;
		ResetAllWheelCheats();
		if ( bIsCheatingMysteryDrawPick || bIsCheatingMysteryJackpot ) {
			ResetAllMysteryCheats();
		}
		
		bIsCheatingWheelPickUp = newCheatState;
		pCheatWindow.SetCheatTextColor( iCheatWheelPickUpIndex, bIsCheatingWheelPickUp );
		pCheatWindow.HandleStartFreeSpins( e );
		pAssetMap_Sounds.pSample_Button_Click.Play();
	}

	/// <summary>
	/// Cycles the cheat spin count through 0 to 9. From 9 the next press gives 10, which wraps to
	/// 0. The label is then rewritten with the new count.
	/// </summary>
	private void AddWheelSpin( ButtonEvent e ) {
        nCheatSpins++;
        if( nCheatSpins > 9 ) {
            nCheatSpins = 0;
        }
        pCheatWindow.SetCheatText( iCheatExtraSpinsIndex, ( "Wheel Spins - " + nCheatSpins.ToString() ) );
		pAssetMap_Sounds.pSample_Button_Click.Play();
    }

    /// <summary>
    /// Clears all four mystery flags and resets their cheat window text colours to the off state.
    /// </summary>
    private void ResetAllMysteryCheats() {
		bIsCheatingMysteryJackpot = bIsCheatingMysteryReelWilds = bIsCheatingMysteryScatteredWilds = bIsCheatingMysteryDrawPick = false;
        pCheatWindow.SetCheatTextColor( iCheatMysteryJackpotIndex, bIsCheatingMysteryJackpot );
        pCheatWindow.SetCheatTextColor( iCheatMysteryReelWildsIndex, bIsCheatingMysteryReelWilds );
        pCheatWindow.SetCheatTextColor( iCheatMysteryScatteredWildsIndex, bIsCheatingMysteryScatteredWilds );
        pCheatWindow.SetCheatTextColor( iCheatMysteryDrawPickIndex, bIsCheatingMysteryDrawPick );
    }

    /// <summary>
    /// Clears all four wheel flags and resets their cheat window text colours to the off state.
    /// </summary>
    private void ResetAllWheelCheats() {
        bIsCheatingWheelPickUp = bIsCheatingWheelMIC = bIsCheatingWheelSafe = bIsCheatingWheelHoto = false;
        pCheatWindow.SetCheatTextColor( iCheatWheelPickUpIndex, bIsCheatingWheelPickUp );
        pCheatWindow.SetCheatTextColor( iCheatWheelMICIndex, bIsCheatingWheelMIC );
        pCheatWindow.SetCheatTextColor( iCheatWheelSafeIndex, bIsCheatingWheelSafe );
        pCheatWindow.SetCheatTextColor( iCheatWheelHotoIndex, bIsCheatingWheelHoto );
    }

	/// <summary>
	/// Returns the first active mystery cheat in priority order: jackpot, reel wilds, scattered
	/// wilds, draw-pick. Returns -1 when none applies. Jackpot and draw-pick are skipped when the
	/// wheel bonus will trigger, so with both jackpot and wheel active the result is -1 unless
	/// another mystery flag is set.
	/// </summary>
	private int GetCheatingMysteryFeatureIndex( bool bWillTriggerWheelBonus ) {
        if( bIsCheatingMysteryJackpot && !bWillTriggerWheelBonus ) {
            return ( int ) EMysteryFeature.MYSTERY_JACKPOT;
        } else if( bIsCheatingMysteryReelWilds ) {
            return ( int ) EMysteryFeature.SELECT_REEL_WILDS;
        } else if( bIsCheatingMysteryScatteredWilds ) {
            return ( int ) EMysteryFeature.RANDOM_GOLD_BONUS_WILDS;
        } else if( bIsCheatingMysteryDrawPick && !bWillTriggerWheelBonus ) {
            return ( int ) EMysteryFeature.DRAWING;
        }
		return -1;
	}

	/// <summary>
	/// Passes the total bet (GetTotalBetAmount(true)), the bet per line and the free-spin flag to
	/// each active reel set. Inactive sets are skipped.
	/// </summary>
	public override void SetScatterPayout() {
      for( int i = 0 ; i < pListReelSets.Size() ; i++ )
      {
        if( pListReelSets.At( i ).GetIsActive() )
        {
          pListReelSets.At( i ).SetScatterPayout( GetTotalBetAmount( true ) , m_iBetPerLine , m_bDoingFreeSpins );
        }
      }
    }

    /// <summary>
    /// mathModel must be a TitanicMathModel. Otherwise the "as" cast yields null and the call
    /// throws a NullReferenceException. The other math getters below share this precondition.
    /// </summary>
    private int GetMysteryFeatureIndex( bool willWheelBeTriggered ) {
        return ( mathModel as TitanicMathModel ).GetMysteryFeatureTriggeredID( willWheelBeTriggered );
    }

    /// <summary>
    /// Both jackpots scale linearly with the bet multiplier. With a multiplier of 4, the mini is
    /// 1250 * 4 = 5000 pennies and the maxi is 10000 * 4 = 40000 pennies.
    /// </summary>
    private long GetMiniJackpotValue() {
        return 1250L * ( long ) GetJackpotBetMultiplier();
    }
    private long GetMaxiJackpotValue() {
        return 10000L * ( long ) GetJackpotBetMultiplier();
    }

    /// <summary>
    /// Copies the math model's prize list entry by entry into a new list, so the caller's list is
    /// separate from the one the model returned.
    /// </summary>
    private PhantomArrayList<int> GetDrawingPickemPrizeValues() {
        PhantomArrayList<int> mathPrizes = ( mathModel as TitanicMathModel ).SetDrawingPickPrizes();
        PhantomArrayList<int> visPrizes = new PhantomArrayList<int>();

        for( int i = 0 ; i < mathPrizes.Size() ; i++ ) {
            visPrizes.PushBack( mathPrizes.At( i ) );
        }

        return visPrizes;
    }

    /// <summary>
    /// Returns the math model's list itself, not a copy.
    /// </summary>
    private PhantomArrayList<int> GetDrawingPickemPrizePicks() {
        PhantomArrayList<int> mathPicks = ( mathModel as TitanicMathModel ).GetOrderedDrawingPickList();
        return mathPicks;
    }

    /// <summary>
    /// Collects the indices of reels flagged true, in ascending order, into a two-slot array. With
    /// flags false,true,false,true,false the result is {1, 3}. With only one flag set, the second
    /// slot stays 0.
    /// </summary>
    private int[] GetReelsForWildReelsMysteryFeature() {
        bool[] mathReels = ( mathModel as TitanicMathModel ).GetReelsForFullReelWilds();
        int[] visReels = new int[2];

        int visReelsIndex = 0;
        for( int i = 0 ; i < mathReels.Length ; i++ ) {
            if( mathReels[i] ) {
                visReels[visReelsIndex] = i;
                visReelsIndex++;
            }
        }

        return visReels;
    }

    /// <summary>
    /// Takes the first three entries of the shuffled prize list, so that list needs at least three
    /// entries.
    /// </summary>
    private int[] GetJackpotPickemPrizes() {
        PhantomArrayList<int> mathPrizes = ( mathModel as TitanicMathModel ).GetShuffledJackpotPrizeList();
        int[] visList = new int[3];

        for( int i = 0 ; i < visList.Length ; i++ ) {
            visList[i] = mathPrizes.At( i );
        }

        return visList;
    }

    /// <summary>
    /// Builds every visible position of the baseline reel set except reel 0, shuffles them, and
    /// trims the list to the count the math model asks for. For example, five reels of three rows
    /// give 4 * 3 = 12 candidates, and a math count of 4 leaves 4. A count larger than the
    /// candidate list leaves all of them.
    /// </summary>
    private PhantomArrayList<SlotSymbolPosition> GetScatteredWildPositionsFromMath() {
        PhantomArrayList<SlotSymbolPosition> outputList = new PhantomArrayList<SlotSymbolPosition>();
        int mathSymbols = ( mathModel as TitanicMathModel ).GetNumberOfRandomWilds();

        //init our list with reel set 0 positions
        HydraReelSet pSet = pListReelSets.At( iBaselineReelSetID );
        for( int r = 1 ; r < pSet.GetNumberOfReels() ; r++ ) {
            for( int s = 1 ; s <= pSet.GetNumberOfVisibleRowsForReel( r ) ; s++ ) {
                outputList.PushBack( new SlotSymbolPosition( r, s ) );
            }
        }

        //shuffle it like 40 times
        for( int s = 0 ; s < 40 ; s++ ) {
            outputList.Shuffle();
        }

        //cut the list down to size!
        while( outputList.Size() > mathSymbols ) {
            // PopBack after shuffling keeps a random subset with no duplicate positions.
            outputList.PopBack();
        }

        return outputList;
    }

    /// <summary>
    /// Gives each reel a fade-in time. Every reel starts at now plus
    /// fTimeUntilFirstScatteredWildFadesIn, and each distinct reel holding a wild adds one
    /// fScatterWildFadeTimeBetweenReels step to every reel left of it. With wilds on reels 2 and 4
    /// of five, reels 0 to 4 get 2, 2, 1, 1 and 0 extra steps, so the rightmost wild reels fade in
    /// first.
    /// </summary>
    private float[] GetTimesToShowScatteredWildBasedOnPositions( PhantomArrayList<SlotSymbolPosition> positionList ) {
        float[] outputArray = new float[pListReelSets.At( iBaselineReelSetID ).GetNumberOfReels()];
        bool[] markedSpecialReel = new bool[outputArray.Length];
        float currentTimeMS = PhantomUtil.PhantomGetTimeMS();

        for( int i = 0 ; i < outputArray.Length ; i++ ) {
            outputArray[i] = currentTimeMS + fTimeUntilFirstScatteredWildFadesIn;
        }

        for( int listIndex = 0 ; listIndex < positionList.Size() ; listIndex++ ) {
            SlotSymbolPosition position = positionList.At( listIndex );

            // markedSpecialReel makes several wilds on one reel count as a single step.
            if( !markedSpecialReel[position.reel] ) {
                markedSpecialReel[position.reel] = true;

                for( int j = position.reel - 1 ; j > -1 ; j-- ) {
                    outputArray[j] += fScatterWildFadeTimeBetweenReels;
                }
            }
        }

        return outputArray;
    }

    /// <summary>
    /// A position is invalid when a wild already sits there, or when it is the (-1, -1) pair.
    /// </summary>
    private bool IsPositionInvalidForScatteredWild( int iReelId, int iRowId, PhantomArrayList<SlotSymbolPosition> positionList ) {
        return DoesScatteredWildAlreadyAppearInPosition( iReelId, iRowId, positionList ) ||
            ( iReelId == -1 && iRowId == -1 );
    }

    /// <summary>
    /// Linear scan over the list. It is true on the first entry matching both reel and row.
    /// </summary>
    private bool DoesScatteredWildAlreadyAppearInPosition( int iReelId, int iRowId, PhantomArrayList<SlotSymbolPosition> positionList ) {
        for( int j = 0 ; j < positionList.Size() ; j++ ) {
            SlotSymbolPosition s = positionList.At( j );
            if( s.reel == iReelId && s.row == iRowId ) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Schedules reel 0 of the baseline set to stop after the mystery spin delay plus the
    /// scattered-wilds spin duration.
    /// </summary>
    private void DoScatteredWildsPrepWork() {
        pListReelSets.At( iBaselineReelSetID ).StopReel( 0, fMysteryScatteredWildsSpinDelayTime + fScatteredWildsSpinDuration );
    }

    /// <summary>
    /// Chooses the wild positions, derives per-reel fade times, and builds one overlay sprite per
    /// position. Then it fades in the backdrop and overlay, hides the base info text and queues the
    /// mystery feature banner, all from the same start time.
    /// </summary>
    private void DoScatteredWildsStartSpinningWork() {
        float currentTimeMS = PhantomUtil.PhantomGetTimeMS();
        float pulseTime = 700f;

        pList_ScatteredWildSlotPositions = GetScatteredWildPositionsFromMath();
        float[] timeResults = GetTimesToShowScatteredWildBasedOnPositions( pList_ScatteredWildSlotPositions );
        int symbolID;
        HydraReelSet pSet = pListReelSets.At( iBaselineReelSetID );
        // The overlay list is cleared first, so leftover sprites from an earlier run are not drawn
        // with the new ones.
        pList_ScatteredWildOverlays.Clear();
        for( int i = 0 ; i < pList_ScatteredWildSlotPositions.Size() ; i++ ) {
            SlotSymbolPosition ssp = pList_ScatteredWildSlotPositions.At( i );
            symbolID = pSet.GetSymbolImageIndex( ssp.reel, ssp.row );
            pList_ScatteredWildOverlays.PushBack( CreateAndSetupScatteredWildSprite( ssp, symbolID, pSet, timeResults[ssp.reel] ) );
        }

        ScaleMysteryFeatureOverlayTo( pVector_OverlayScaleToScreen );
        if( !bInstaSpinsEnabled ) {
            // pulseTime * 3 gives a 2100 ms fade of the black overlay up to
            // fBackdropOverlayFadeHalf.
            pSprite_M_BlackOverlay.QueueFade( currentTimeMS, 0f, fBackdropOverlayFadeHalf, pulseTime * 3f );
            pSprite_ScatteredWildsOverlay.QueueFade( currentTimeMS, 0f, fOverlayFadeMax, fOverlayFadeDuration );
            pSprite_ScatteredWildsOverlay.QueueStartAnimation( currentTimeMS );
        }

        QueueSetBaseInfotextEnabled( currentTimeMS, false );
        QueueMysteryFeatureBannerAction(
            0, currentTimeMS,
            currentTimeMS, pSprite_M_MysteryFeatureBanner,
            0f, 1f, pAssetMap_Titanic.pCoords.GetMidPoint( 60 ),
            pAssetMap_Titanic.pCoords.GetMidPoint( 59 ), 0f, 500f );
    }

    /// <summary>
    /// Places a 10x wild animation at the symbol's midpoint and starts it invisible. Without insta
    /// spins it fades in at that reel's time from GetTimesToShowScatteredWildBasedOnPositions. With
    /// insta spins no fade is queued and the sprite stays at fade level 0.
    /// </summary>
    private PhantomSprite CreateAndSetupScatteredWildSprite( SlotSymbolPosition position, int iOriginalSymbolIndex, HydraReelSet pSet, float fTimeToFadeInWild ) {
        PhantomSprite s = new PhantomSprite();
        s.SetMidPosition( pSet.GetSymbolMidPosition( position.reel, position.row ) );
        int iWildIndex = Symbol_10xWild;
        s.CreateFromAnimatingTileMap( pAssetMap_Titanic.pAnims_Symbols[0][iWildIndex] );
        s.SetFadeLevel( 0f );
        if( !bInstaSpinsEnabled ) {
            s.QueueFade( fTimeToFadeInWild, 0f, 1f, fScatterWildFadeDuration );
        }
        return s;
    }

    /// <summary>
    /// Removes the overlay sprites and writes the real wild into the reel set at each stored
    /// position. GetAppropriate2xWildIndexForSymbol picks the wild from the symbol there. It
    /// depends on DoScatteredWildsStartSpinningWork having filled the position list first.
    /// </summary>
    private void SetScatteredWildsSymbols() {
        pList_ScatteredWildOverlays.Clear();

        SlotSymbolPosition pos;
        HydraReelSet pSet = pListReelSets.At( iBaselineReelSetID );
        for( int position = 0 ; position < pList_ScatteredWildSlotPositions.Size() ; position++ ) {
            pos = pList_ScatteredWildSlotPositions.At( position );
            int targetWildID = GetAppropriate2xWildIndexForSymbol( pSet.GetSymbolImageIndex( pos.reel, pos.row ) );
            pSet.SetSymbolType( pos.reel, pos.row, targetWildID );
        }

        // Emptying the list makes a second call change no symbols.
        pList_ScatteredWildSlotPositions.Clear();
    }
}
}
