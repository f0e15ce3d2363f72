/*
 * Builds the win presentation and the spin start for a five-reel game that keeps a second reel set
 * (pSlotReels_Cats) over the base reels. SetAllWinningSymbolsToAnimate rebuilds parallel lists of
 * overlay sprites, shadows, outlines and mid points for the current winning line, hides the reel
 * symbols they cover and lights the mini grid. RenderOverlaySymbols later places those lists each
 * frame from the scaler sprite's scale through InterpolatePoints. SetAllReelsToSpin starts both
 * reel sets together, and the paying-out overrides move credits into the win totals and clear the
 * overlays once nothing is left to pay. Most symbol lookups go through GetSymbolImageIndex, where
 * a non-blank symbol on the second reel set masks the base symbol.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
//============================================================================= 


//----------------------------------------------------------------------------- 
// OMGKittensSlotGame
//-----------------------------------------------------------------------------
public partial class OMGKittensSlotGame : OBDERELFiveReelSlotGame
	{
	//========================================================================= 
	//SETTING UP THE SYMBOLS TO RUN THEIR ANIMATION OR A BASIC FADE IN.
    public override void SetAllWinningSymbolsToAnimate()
	    {
	    // Nothing is shown while insta spins run or a spin is pending. The lists from the previous
	    // call are left as they were.
	    if(bInstaSpinsEnabled || bWaitForNextSpin){
	    	return;
	    } 
		// One timestamp is shared by every fade and animation queued below, so they all start
		// together.
		float fTime = PhantomUtil.PhantomGetTimeMS();
	    
		if(bScalingDown)
	        {
		    bScalingDown = false;
	        }
	    
	    // All six lists are rebuilt from empty on each call. RenderOverlaySymbols reads overlay i
	    // with point i, and shadow i with outline i and shadow point i, so these lists must stay
	    // in step.
	    pSprites_WinningSymbolOverlay.Clear();
	    pPoints_WinningSymbolPoints.Clear();
	    pPoints_WinningSymbolShadowPoints.Clear();
	    pSprites_WinningSymbolShadowOverlay.Clear();
	    pSprites_WinningSymbolShadowOutlineOverlay.Clear();
	    pSprites_MiniSprites.Clear();
	    
	    SetAllSymbolsState(SymbolStates.IDLE);
	    int aa = 0;
		//Clear the Reel Highlites
	    for(aa = 0; aa < 5; aa++)
	        {
			// A fade from 1 to 0 with zero duration hides the highlight blocks at once. Only the
			// blocks that SetWinstackMiniGrid turns on below become visible again. Both arrays are
			// indexed 0 to 4, matching the five reels set in SetCustomGameSettings.
			pSprite_GridBlocks[aa].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			pSprite_CatGridBlocks[aa].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
	        }
	    
	    int iReel = 0;
	    int iRow = 0;
	    
	    bool bHasAnimatedWinningSymbol = false;
	    
	    // An index outside the list skips the whole build, but UpdateOverlaySymbols still runs
	    // with the emptied lists.
	    if(m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
	        {
	        SlotSymbolPosition sPosition;
	        WinningLineInfo aWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];
	        if(aWinningLine.winningLineType == WinningLineTypes.LEFT_TO_RIGHT_PAYLINE)
	            {
	            // Payline wins are read from reel 0 rightwards for winningSymbolCount reels. The
	            // row on each reel comes from the payline shape.
	            for(iReel = 0; iReel < aWinningLine.winningSymbolCount; iReel++)
	                {	            
	                iRow = SlotUtilityFunctions.GetPaylineShape(aWinningLine.paylineIndex, m_eSlotType).paylineIndexes[iReel];
	                // A wild takes part in the line as well, so it also gets an overlay.
	                if(aWinningLine.IsWinningSymbolType(slotReels[iReel].GetReelSymbol(iRow)) || slotReels[iReel].GetReelSymbol(iRow) == GetWildSymbol())
	                    {
	                    PhantomPoint pMidPoint = SlotUtilityFunctions.GetSymbolMidPosition(iReel, iRow, m_eSlotType);
					    // Each matching symbol pushes exactly one entry into each of the five
					    // lists, which keeps them in step.
					    pPoints_WinningSymbolPoints.Add(pMidPoint);
	                    int iPictureIndex = GetSymbolImageIndex(iReel, iRow);
	                    PhantomSprite pSprite = new PhantomSprite(pTileMapStaticSymbols);                                            
			            pSprite.SetCurrentTile(iPictureIndex);
			            pSprite.SetMidPosition(pMidPoint);
			            pSprite.SetScale(1.5f);
			            pSprites_WinningSymbolOverlay.Add(pSprite);
                        
                        PhantomSprite pSprite_ShadowOutline = new PhantomSprite(pTexture_ShadowOutline);
			            pSprite_ShadowOutline.SetMidPosition(pMidPoint);
			            pSprite_ShadowOutline.SetScale(1.0f);
			            pSprites_WinningSymbolShadowOutlineOverlay.Add(pSprite_ShadowOutline);
			            
                        PhantomSprite pSprite_Shadow = new PhantomSprite(pTexture_Shadow);
			            pSprite_Shadow.SetMidPosition(pMidPoint);
			            pSprite_Shadow.SetScale(1.0f);
			            pSprites_WinningSymbolShadowOverlay.Add(pSprite_Shadow);
			            pPoints_WinningSymbolShadowPoints.Add(pMidPoint);

						// The reel symbol under the overlay is hidden so that only the enlarged
						// copy is drawn.
						slotReels[iReel].SetSymbolInvisible(iRow);   
			            bShowBaseReels = false;
                        
                        SetWinstackMiniGrid(iReel, iRow, false, SlotUtilityFunctions.GetPaylineColor(aWinningLine.paylineIndex, m_eSlotType, 0));
                        
                        PhantomSprite pSprite_MiniSymbol = new PhantomSprite(pTileMapStaticSymbols);                          
			            pSprite_MiniSymbol.SetCurrentTile(iPictureIndex);
			            pSprite_MiniSymbol.SetScale(0.3f); 	
			            pSprite_MiniSymbol.SetMidPosition(pPoint_MiniSymbols_Mids[iReel]); 

			            pSprites_MiniSprites.Add(pSprite_MiniSymbol);
			            
			            // paylineIndex is zero-based, while the text shows it one-based: index 0
			            // displays "1".
			            int iPayLine = 1 + aWinningLine.paylineIndex;
			            
			            pSprite_GridLineText.SetText((iPayLine).ToString());
			            pSprite_GridText.SetCurrentTile(0);
			            
			            // In free spins, each matching symbol queues a flash at overlay position
			            // 1, all starting at the same fTime.
			            if(m_bDoingFreeSpins == true){
			            	pSprite_FeatureTopFlash.SetMidPosition(pPoint_FeatureTopOverlays[1]);
			            	QueueTopFlash(fTime);
			            }
			            
	                    }
	                }
	            }
	        else if(aWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
	            {
	            // Specific-symbol wins use the listed reel and row positions instead of a payline
	            // shape.
	            for(int i = 0; i < aWinningLine.symbolsOfInterest.Size(); i++)
	                {
	                sPosition = aWinningLine.symbolsOfInterest[i]; 
	                iReel = sPosition.reel;
	                iRow = sPosition.row;
		            PhantomPoint pMidPoint = SlotUtilityFunctions.GetSymbolMidPosition(iReel, iRow, m_eSlotType);
		            int iIndexOnSheet = GetSymbolImageIndex(iReel, iRow);
		            PhantomSprite pSprite = new PhantomSprite(pTileMapStaticSymbols);
	            	
	            	// The result is -1 unless the sheet index is one of the multiplier symbols;
	            	// otherwise it is 0 to 4 for 2x, 3x, 5x, 10x and 100x.
	            	int iMultiplierIndex = GetAnimatedMultiplierOverlay(iIndexOnSheet);
	            	
	            	if((iIndexOnSheet == 3) || (iIndexOnSheet == 7) || (iIndexOnSheet == 11)){
	            		switch(iIndexOnSheet)
			            	{
			            	case 22:
			            		if(iCatThatisMultiplier == 0){
			            			iIndexOnSheet = GetMultiplierFrameForScaling(0);
			            		}else{
			            			iIndexOnSheet = 3;
			            		}
			            	break;
			            	case 23:
			            		if(iCatThatisMultiplier == 1){
			            			iIndexOnSheet = GetMultiplierFrameForScaling(1);
			            		}else{
			            			iIndexOnSheet = 7;
			            		}
			            	break;
			            	case 24:
			            		if(iCatThatisMultiplier == 2){
			            			iIndexOnSheet = GetMultiplierFrameForScaling(2);
			            		}else{
			            			iIndexOnSheet = 11;
			            		}
			            	break;
			            	default:
			            	break;
			            	}
	            	}
	            	
	                // The test reads row 1 of this reel, not the symbol's own row. Only the first
	                // match gets the animation, which is centred on pPoint_AnticipationCenter. The
	                // shadows and the point pushed for this symbol then use that centre as well.
	                if(GetSymbolImageIndex(iReel, 1) == 16 && !bHasAnimatedWinningSymbol)
	            	{
	            		// From here on pMidPoint is the anticipation centre for the rest of this
	            		// iteration.
	            		pMidPoint = pPoint_AnticipationCenter;
	                    pSprite = new PhantomSprite(pAnimTileMap_OMGAnimation);                                            
			            pSprite.SetMidPosition(pMidPoint);
			            pSprite.SetScale(1.0f);
			            pSprite.QueueStartAnimation(fTime);
			            pSprites_WinningSymbolOverlay.Add(pSprite);
			            
			            bHasAnimatedWinningSymbol = true;
	                }
	            	else if(!bHasAnimatedWinningSymbol)
		            {
	            	// For a multiplier symbol, two overlays are stacked: the plain tile picked by
	            	// iCatThatisMultiplier (0 gives 3, 1 gives 7, anything else gives 11) and the
	            	// animated multiplier on top.
	            	if(iMultiplierIndex >= 0){
		            	if(iCatThatisMultiplier == 0){
			            	pSprite.SetCurrentTile(3);
			            }else if(iCatThatisMultiplier == 1){
			            	pSprite.SetCurrentTile(7);
			            }else{
			            	pSprite.SetCurrentTile(11);
			            }
			            pSprite.SetMidPosition(pMidPoint);
			            pSprite.SetScale(1.0f);
			            pSprite.SetXScale(1.01f);
			            pSprites_WinningSymbolOverlay.Add(pSprite);
			            
		            	PhantomSprite pSprite_Multiplier = new PhantomSprite(GetAnimatingTileMapForMultiplier(iMultiplierIndex));
		            	pSprite_Multiplier.QueueStartAnimation(fTime);
						pSprite_Multiplier.SetMidPosition(pMidPoint);
						pSprite_Multiplier.SetScale(1.0f);
						pSprites_WinningSymbolOverlay.Add(pSprite_Multiplier);
			            
			        	// This second point pairs with the multiplier sprite. The point pushed
			        	// after the branch pairs with the plain tile, which keeps overlay i
			        	// aligned with point i.
			        	pPoints_WinningSymbolPoints.Add(pMidPoint);
			        	
		            }else{
		            	pSprite.SetCurrentTile(iIndexOnSheet);
			            pSprite.SetMidPosition(pMidPoint);
			            pSprite.SetScale(1.0f);
			            pSprite.SetXScale(1.02f);
			            pSprites_WinningSymbolOverlay.Add(pSprite);
			        }
		            }		        	
			        
		            // The shadow and its outline are pushed once per symbol even when two overlays
		            // were added. For this reason the shadow loop in RenderOverlaySymbols has its
		            // own bound.
		            PhantomSprite pSprite_ShadowOutline = new PhantomSprite(pTexture_ShadowOutline);
			        pSprite_ShadowOutline.SetMidPosition(pMidPoint);
			        pSprite_ShadowOutline.SetScale(1.0f);
			        pSprites_WinningSymbolShadowOutlineOverlay.Add(pSprite_ShadowOutline);
			        
		            PhantomSprite pSprite_Shadow = new PhantomSprite(pTexture_Shadow);
			        pSprite_Shadow.SetMidPosition(pMidPoint);
			        pSprite_Shadow.SetScale(1.0f);
			        pSprites_WinningSymbolShadowOverlay.Add(pSprite_Shadow);
			        pPoints_WinningSymbolShadowPoints.Add(pMidPoint);
		            
					slotReels[iReel].SetSymbolInvisible(iRow);
		            bShowBaseReels = false;
		            
		            // Again the test reads row 1 of the reel. Indexes 0, 4, 8 and 16 get a mini
		            // tile from pTileMap_MiniCats and light the cat block for the whole reel. Any
		            // other index gets a small static tile and a per-row grid block.
		            if(IsSymbolACatOrBonus(GetSymbolImageIndex(iReel, 1)))
		                {
		            	int imageIndex = SwitchReelForMiniCat(iReel);
			                
	                    SetWinstackMiniGrid(iReel, iRow, true, SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType));
	                    
			            PhantomSprite pSprite_MiniSymbol = new PhantomSprite(pTileMap_MiniCats);                          
			            pSprite_MiniSymbol.SetCurrentTile(imageIndex);
			            pSprite_MiniSymbol.SetScale(0.9f);
			            pSprite_MiniSymbol.SetYScale(0.8f);
			            pSprite_MiniSymbol.SetMidPosition(pPoint_MiniCat_Mids[iReel]); 
			            pSprites_MiniSprites.Add(pSprite_MiniSymbol);
			            
			            }else{				            
	                    // Both branches colour the block with the scatter paybox colour, not a
	                    // payline colour.
	                    SetWinstackMiniGrid(iReel, iRow, false, SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType));				            
			            
	                    PhantomSprite pSprite_MiniSymbol = new PhantomSprite(pTileMapStaticSymbols);                          
			            pSprite_MiniSymbol.SetCurrentTile(iIndexOnSheet);
			            pSprite_MiniSymbol.SetScale(0.3f);
			            pSprite_MiniSymbol.SetMidPosition(pPoint_MiniSymbols_Mids[iReel]); 
			            pSprites_MiniSprites.Add(pSprite_MiniSymbol);		
	                    }
	        			pPoints_WinningSymbolPoints.Add(pMidPoint);
	        
		            //Set the Feature/Scatter Grid Overlay
					if(aWinningLine.IsWinningSymbolType(GetBonusSymbol()))
			            {
			            // Tile 2 is used when the win counts the bonus symbol, and tile 1 for any
			            // other specific-symbol win.
			            pSprite_GridText.SetCurrentTile(2);
			            }
			        else
			            {
			            pSprite_GridText.SetCurrentTile(1);
			            }
			        
			        // These wins follow no payline, so the payline number is cleared.
			        pSprite_GridLineText.SetText(string.Empty);
		            }
		            
	                }
	        // The amount text is set for both win types from the line's creditsWon.
	        pSprite_AmountPaidText.SetText(PhantomSlotUtil.GetCreditsString(aWinningLine.creditsWon, m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
	        
	        // Both branches for winning type 8 queue the flash at overlay position 1. Only the
	        // case where AreAllCatsSame() is false also fades out the mixed pay graphics.
	        if(aWinningLine.IsWinningSymbolType(8) == true && (AreAllCatsSame() == true)){
				pSprite_FeatureTopFlash.SetMidPosition(pPoint_FeatureTopOverlays[1]);
			    QueueTopFlash(fTime);        
	        }else if(aWinningLine.IsWinningSymbolType(8) == true && (AreAllCatsSame() == false)){
				pSprite_FeatureTopFlash.SetMidPosition(pPoint_FeatureTopOverlays[1]);
			    QueueTopFlash(fTime);
			    
			    FadeOutMixedPayGraphics();
	        }else{
	        	// When a picture pay is showing, neither the flash nor the mixed pay graphics are
	        	// touched.
	        	if(bShowingPicturePay == false){
		        	if(m_bDoingFreeSpins == true){
				        pSprite_FeatureTopFlash.SetMidPosition(pPoint_FeatureTopOverlays[0]);
				        QueueTopFlash(fTime);
			        }
			        
			        // For values 3 and 5 the fade-in runs only while the border is below full fade
			        // level, so a border that is already fully shown is not faded in again. Value
			        // 4 always fades in again, choosing variant 2 when the win counts symbol 16 or
			        // reel 4 row 1 shows it.
			        if((GetTopRowCatSymbol() == 3) && (pSprite_FiveOfACat_Border3PP.GetFadeLevel() < 1.0f)){
	        			FadeInMixedPayGraphics(0);
			        }else if((GetTopRowCatSymbol() == 5) && (pSprite_FiveOfACat_Border5PP_Underlay.GetFadeLevel() < 1.0f)){
			        	FadeInMixedPayGraphics(3);
			        }else if(GetTopRowCatSymbol() == 4){
			        	if(aWinningLine.IsWinningSymbolType(16) || GetSymbolImageIndex(4, 1) == 16){
			        		FadeInMixedPayGraphics(2);
			        	}else{
			        		FadeInMixedPayGraphics(1);
			        	}
			        }
	        	}
		   	}
	        
	        
		    }
	    // UpdateOverlaySymbols runs after the lists are complete.
	    UpdateOverlaySymbols();
	    }
	    
	/// <summary>
	/// Queues six 200 ms fades that alternate in and out, which gives three flashes. With fTime
	/// 1000, the last fade starts at 2000 and ends at 2200.
	/// </summary>
	private void QueueTopFlash(float fTime)
		{    
	    pSprite_FeatureTopFlash.QueueFade(fTime, 0.0f, 1.0f, 200.0f);
	    // Each fade starts when the previous one ends, because fTime advances by the same 200 ms
	    // used as the duration.
	    fTime += 200.0f;
	    pSprite_FeatureTopFlash.QueueFade(fTime, 1.0f, 0.0f, 200.0f);
	    fTime += 200.0f;
	    pSprite_FeatureTopFlash.QueueFade(fTime, 0.0f, 1.0f, 200.0f);
	    fTime += 200.0f;
	    pSprite_FeatureTopFlash.QueueFade(fTime, 1.0f, 0.0f, 200.0f);
	    fTime += 200.0f;
	    pSprite_FeatureTopFlash.QueueFade(fTime, 0.0f, 1.0f, 200.0f);
	    fTime += 200.0f;
	    pSprite_FeatureTopFlash.QueueFade(fTime, 1.0f, 0.0f, 200.0f);
		}
		
	//========================================================================= 
	bool IsSymbolACatOrBonus(int iIndex){
		// Returns true only for image indexes 0, 4, 8 and 16, and false for any other value.
		if(iIndex == 0 || iIndex == 4 || iIndex == 8 || iIndex == 16){
			return true;
		}
		return false;
	}	
	//========================================================================= 
	void SetWinstackMiniGrid(int iReel, int iRow, bool bMiniCats, PhantomColor pColor_PaylineColor)
	    {
	    // Cat blocks are placed per reel only, using pPoint_MiniGridCatCenters[iReel]. Normal
	    // blocks are placed per reel and row, so a normal block moves to the winning row. The
	    // zero-duration fade shows the block at once.
	    if(bMiniCats){
		    pSprite_CatGridBlocks[iReel].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 0.0f);
		    pSprite_CatGridBlocks[iReel].SetMidPosition(pPoint_MiniGridCatCenters[iReel]);//Midpoints don't change between slot types
	        pSprite_CatGridBlocks[iReel].SetColor(pColor_PaylineColor);
		    }else{
		    pSprite_GridBlocks[iReel].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 0.0f);
		    pSprite_GridBlocks[iReel].SetMidPosition(pPoint_MiniGridCenters[iReel, iRow]);//Midpoints don't change between slot types
	        pSprite_GridBlocks[iReel].SetColor(pColor_PaylineColor);   
		    }
	    }
	//========================================================================= 
	private int SwitchReelForMiniCat(int iReel)
		{
		// Only row 1 of the reel is read; the caller's row does not matter here.
		int iCat = GetSymbolImageIndex(iReel, 1);
		if(iCat == 0){
			// The multiplied image is used only on reel 4 and only when iCatThatisMultiplier names
			// this symbol. Otherwise the fixed frames 0, 6, 12 and 18 are used, and any other
			// index gives -1.
			if(iCatThatisMultiplier == 0 && iReel == 4){
				return GetMiniCatMultipliedImage(iCat);
			}else{
				return 0;		
			}
		}else if(iCat == 4){
			if(iCatThatisMultiplier == 1 && iReel == 4){
				return GetMiniCatMultipliedImage(iCat);
			}else{
				return 6;
			}
		}else if(iCat == 8){
			if(iCatThatisMultiplier == 2 && iReel == 4){
				return GetMiniCatMultipliedImage(iCat);
			}else{
				return 12;
			}
		}
		
		if(iCat == 16){
			return 18;
		}
		return -1;
		}
	//========================================================================= 
	private int GetMiniCatMultipliedImage(int iCat)
		{
		// The frame is a per-symbol base (0, 5 or 10) plus 1 to 5 for the multipliers 2, 3, 5, 10
		// and 100. For example, symbol 4 with multiplier 10 gives 4 + 5 = 9. Any other multiplier
		// value returns 0 whatever the symbol.
		int iCatFrame = 0;
		
		if(iCat == 0){
			iCatFrame = 0;
		}else if(iCat == 4){
			iCatFrame = 5;
		}else if(iCat == 8){
			iCatFrame = 10;
		}
		
		if(iFifthCatMultiplier == 2){
			return (1 + iCatFrame);
		}else if(iFifthCatMultiplier == 3){
			return (2 + iCatFrame);
		}else if(iFifthCatMultiplier == 5){
			return (3 + iCatFrame);
		}else if(iFifthCatMultiplier == 10){
			return (4 + iCatFrame);
		}else if(iFifthCatMultiplier == 100){
			return (5 + iCatFrame);
		}else{
			return 0;
		}
		}
	//========================================================================= 
	private int GetAnimatedMultiplierOverlay(int iImageIndex)
		{
		// Each group lists the three multiplier symbols for one multiplier, and the returned 0 to
		// 4 feeds GetAnimatingTileMapForMultiplier. Anything else returns -1, which the caller
		// uses to skip the multiplier overlay.
		if(iImageIndex == 20 || iImageIndex == OMGK_SYMBOL_OMG_BUBBLES_2X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_WHISKERS_2X_MULTI){//possible 2x
			return 0;
		}else if(iImageIndex == OMGK_SYMBOL_OMG_TIGER_3X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_BUBBLES_3X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_WHISKERS_3X_MULTI){
			return 1;
		}else if(iImageIndex == OMGK_SYMBOL_OMG_TIGER_5X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_BUBBLES_5X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_WHISKERS_5X_MULTI){
			return 2;
		}else if(iImageIndex == 23 || iImageIndex == OMGK_SYMBOL_OMG_BUBBLES_10X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_WHISKERS_10X_MULTI){
			return 3;
		}else if(iImageIndex == OMGK_SYMBOL_OMG_TIGER_100X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_BUBBLES_100X_MULTI || iImageIndex == OMGK_SYMBOL_OMG_WHISKERS_100X_MULTI){
			return 4;
		}else{
			return -1;
		}		
		}
	//========================================================================= 
	private AnimatingTileMap GetAnimatingTileMapForMultiplier(int iWhichMultiplier)
		{
		// Values 0 to 4 choose the 2x, 3x, 5x, 10x and 100x maps. Any other value falls back to
		// the 2x map.
		if(iWhichMultiplier == 0){
			return pAnimTileMap_AnimatedMultipliers_2x;
		}else if(iWhichMultiplier == 1){
			return pAnimTileMap_AnimatedMultipliers_3x;
		}else if(iWhichMultiplier == 2){
			return pAnimTileMap_AnimatedMultipliers_5x;
		}else if(iWhichMultiplier == 3){
			return pAnimTileMap_AnimatedMultipliers_10x;
		}else if(iWhichMultiplier == 4){
			return pAnimTileMap_AnimatedMultipliers_100x;
		}else{
			return pAnimTileMap_AnimatedMultipliers_2x;
		}
		}
	//====================================================
	private int GetMultiplierFrameForScaling(int iTheCat)
		{
		// The offsets 0, 5 and 10 step between the three symbols' multiplier frames, which are
		// laid out five apart. For example, multiplier 3 with iTheCat 1 gives
		// OMGK_SYMBOL_OMG_TIGER_3X_MULTI + 5. An unknown iTheCat keeps offset 0.
		int iCatFrame = 0;
		
		switch(iTheCat)
			{
			case 0://tiger
				iCatFrame = 0;
			break;
			case 1://whiskers
				iCatFrame = 5;
			break;
			case 2://bubbles
				iCatFrame = 10;
			break;
			default:
			break;
			}
		
		// A multiplier value not listed returns 0 instead of a multiplier frame.
		switch(iFifthCatMultiplier)
			{
				case 2:
					return (20 + iCatFrame);
				case 3:
					return (OMGK_SYMBOL_OMG_TIGER_3X_MULTI + iCatFrame);
				case 5:
					return (OMGK_SYMBOL_OMG_TIGER_5X_MULTI + iCatFrame);
				case 10:
					return (23 + iCatFrame);
				case 100:
					return (OMGK_SYMBOL_OMG_TIGER_100X_MULTI + iCatFrame);
				default:
					return 0;
			}
		}
	//=========================================================================
	//SETTING THE REEL ANIMATION AFTER A BET HAS BEEN PLACED.
    public override void SetAllReelsToSpin()
	    {
	    //Clear the actions of the reel frame because we do these actions/animations in a separate place.
	    pSprite_ReelFrame.ClearActionsQueue();
	    // If the frame was left shrunk below 1, it is scaled from 0.8 back to full size over 250
	    // ms. Clearing its queue first drops any scale still pending.
	    if(pSprite_ReelFrame.GetScale() < 1.0f)
	        {
		    pSprite_ReelFrame.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.8f, 1f, 250.0f);
	        }
		// The spin-started event is broadcast before either spin path runs. Its seventh argument
		// is true for free spins or for spins that were not paid for.
		SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount,
			m_iNumberOfPaylines,
			m_iBetPerLine,
			m_iMaxBetPerLine,
			GetTotalBetAmount(true),
			GetMaxBet(),
			m_bDoingFreeSpins == true || PaidForSpin() == false,
			GetTotalFeatureBet(),
			m_iLinesPerBet));		
		// Insta spins jump each reel straight to a random stop. The second reel set goes to
		// GetCatReelStopPosition(i), and each reel is reported landed at once, with no animation.
		if(bInstaSpinsEnabled){
			for (int i = 0; i < m_iNumberOfReels; i++)
	        {
		        slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
		        int iCatStopPosition = GetCatReelStopPosition(i);
		        pSlotReels_Cats[i].SetReelPosition(iCatStopPosition);
		        HandleReelLandedEvent(i, 0);
		        
		        // On the insta path, CheckIfCatMultiplier runs after the last reel has been
		        // positioned and reported landed.
		        if(i == m_iNumberOfReels-1){
		        	CheckIfCatMultiplier();
		        }
	        }
	        // Called after every reel is in place, so all reels are reported ready together.
	        SetAllReelsReadyToStop();		
		}else{
			StartStoryboardMusic();
			for (int i = 0; i < m_iNumberOfReels; i++)
		        {
		            // Every reel start is offset by 150 ms per reel index. For example, reel 3
		            // starts 450 ms after reel 0, and both reel sets on the same index start
		            // together.
		            float fSpinStart = PhantomUtil.PhantomGetTimeMS();
		            float fSpinDuration = GetReelSpinDuration(i);
		            
		            // On the animated path, CheckIfCatMultiplier runs before the last reel's
		            // SpinReel calls, not after them.
		            if(i == m_iNumberOfReels-1){
		            	CheckIfCatMultiplier();
		            }

					// The flagged spin stops the base reels on iCheatSymbols[i] instead of a
					// random stop. The second reel set uses GetCatReelStopPosition in both cases.
					if(bShouldNextSpinBeCheat){
						slotReels[i].SpinReel(fSpinStart + (150 * i), fSpinDuration, iCheatSymbols[i], ReelSpinDirections.FORWARDS);
				        pSlotReels_Cats[i].SpinReel(fSpinStart + (150 * i), fSpinDuration, GetCatReelStopPosition(i), ReelSpinDirections.FORWARDS);
					}else{
						slotReels[i].SpinReel(fSpinStart + (150 * i), fSpinDuration, UnityEngine.Random.Range(0,slotReels[i].GetNumberOfStops()), ReelSpinDirections.FORWARDS);
						pSlotReels_Cats[i].SpinReel(fSpinStart + (150 * i), fSpinDuration, GetCatReelStopPosition(i), ReelSpinDirections.FORWARDS);
					}
		        }
		        // The flag is reset after the loop, so it covers exactly one spin. The insta path
		        // does not reset it.
		        bShouldNextSpinBeCheat = false;
	        PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
		}
        // Runs on both paths for both reel sets.
        for(int i = 0; i < m_iNumberOfReels; i++)
	        {
	        slotReels[i].bAlwaysAdjustWhenStopping = true;
	        pSlotReels_Cats[i].bAlwaysAdjustWhenStopping = true;
	        }
	    }
	//========================================================================= 
	//RENDERING THE REEL SYMBOLS, SEPERATE THE REEL FROM THE OVERLAYS.
	public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
	    {
	    // The scaler sprite is updated before drawing, so RenderOverlaySymbols reads this frame's
	    // scale.
	    pSprite_WinningSymbolScaler.Update();
	    for(int i = 0; i < m_iNumberOfReels; i++)
	        {
	        // Six rows are drawn per reel, and the second reel set is drawn after the base reels
	        // at the same position.
	        for(int j = 0; j < 6; j++)
	            {
	            this.DrawIndividualSlotSymbolFromReel(i, j, slotReels, 1.0f);//this.slotReels is the reels that we use to populate the slot machine game.
	            this.DrawIndividualSlotSymbolFromReel(i, j, pSlotReels_Cats, 1.0f);//this.pSlotReels_Cats is the reels that we use to populate the slot machine game.
	            }
	        }
	    }
	//=========================================================================
	private void RenderOverlaySymbols()
	    {
	    for (int i = 0; i < pSprites_WinningSymbolOverlay.Size(); i++)
	        {
	        // Each overlay is placed between its stored point (reached at scale 1) and
	        // pPoint_ReelFrameMinPos (reached at scale 0). It is also sized by the scaler's scale,
	        // so the overlays grow and move together.
	        pSprites_WinningSymbolOverlay[i].SetMidPosition
		    (
	        InterpolatePoints
		        (
		        pPoints_WinningSymbolPoints[i],
		        pPoint_ReelFrameMinPos,
		        pSprite_WinningSymbolScaler.GetScale()
		        )
	        );
		    pSprites_WinningSymbolOverlay[i].SetScale(pSprite_WinningSymbolScaler.GetScale());
	        }
	    
	    // This loop is bounded by the shadow list but also indexes the outline list and the
	    // shadow points, one of each a symbol (a multiplier's second overlay has none).
	    for (int i = 0; i < pSprites_WinningSymbolShadowOverlay.Size(); i++)
	    {
	   	pSprites_WinningSymbolShadowOutlineOverlay[i].SetMidPosition
	 	(
	    InterpolatePoints
	     (
	     pPoints_WinningSymbolShadowPoints[i],
	     pPoint_ReelFrameMinPos,
	     pSprite_WinningSymbolScaler.GetScale()
	     )
	    );
	    
	    pSprites_WinningSymbolShadowOutlineOverlay[i].SetScale(pSprite_WinningSymbolScaler.GetScale());
	    // The fade is 15 times the gap between the scaler and the frame scale. A scaler at 1.05
	    // and a frame at 1.0 give a fade of 0.75; equal scales give 0, which hides the outline.
	    pSprites_WinningSymbolShadowOutlineOverlay[i].SetFadeLevel(0.0f+(pSprite_WinningSymbolScaler.GetScale()-pSprite_ReelFrame.GetScale())*15.0f);	   
	    
	    pSprites_WinningSymbolShadowOverlay[i].SetMidPosition
	     (InterpolatePoints(pPoints_WinningSymbolShadowPoints[i], pPoint_ReelFrameMinPos, pSprite_ReelFrame.GetScale()-((pSprite_WinningSymbolScaler.GetScale()-pSprite_ReelFrame.GetScale()) / (2.0f))));
		    pSprites_WinningSymbolShadowOverlay[i].SetScale(pSprite_WinningSymbolScaler.GetScale());
 
	    pSprites_WinningSymbolShadowOverlay[i].SetFadeLevel(0.0f+(pSprite_WinningSymbolScaler.GetScale()-pSprite_ReelFrame.GetScale())*15.0f);
	    }
	    }
	//=========================================================================
	// scaling stuff
	private void InitScalingVariables()
	    {
	    // Stores the centre of the reel clip rect as the full-scale end point for
	    // GetReelPlateScaledRect. For example, a rect at x 0.1, y 0.2, w 0.8, h 0.6 gives (0.5,
	    // 0.5).
	    PhantomRect pFullScreenRect = SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType);
		PhantomPoint pPoint_BottomLeft = new PhantomPoint(pFullScreenRect.x, pFullScreenRect.y);
		PhantomPoint pPoint_TopRight = new PhantomPoint(pFullScreenRect.x + pFullScreenRect.w, pFullScreenRect.y + pFullScreenRect.h);
		
		float fMidPointX = pPoint_BottomLeft.x + ((pPoint_TopRight.x - pPoint_BottomLeft.x) / 2.0f);
		float fMidPointY = pPoint_BottomLeft.y + ((pPoint_TopRight.y - pPoint_BottomLeft.y) / 2.0f);
		pPoint_ClipRectMaxPos = new PhantomPoint(fMidPointX, fMidPointY);
		}
	//=========================================================================
	// scaling stuff
	private PhantomPoint GetSymbolMidPositionWithScale(int reel, int row, SlotTypes eSlotType)
	    {
	    // Moves the symbol's unscaled mid position toward pPoint_ReelFrameMinPos according to the
	    // reel frame's current scale.
	    PhantomPoint pPoint = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, eSlotType);
	    PhantomPoint pScaledPoint = pPoint_ReelFrameMinPos;
	    return InterpolatePoints(pPoint, pScaledPoint, pSprite_ReelFrame.GetScale());
	    }
	//========================================================================= 
	// scaling stuff - interpolating between positions
	private PhantomPoint InterpolatePoints(PhantomPoint pPoint_Max, PhantomPoint pPoint_Min, float fInterpScale)
	    {
	    // Gives Min plus (Max minus Min) times scale. Scale 1 yields Max and 0 yields Min; Max
	    // (10,20), Min (0,0) and scale 0.8 yield (8,16). Scales above 1 go past Max.
	    return new PhantomPoint(pPoint_Min.x + ((pPoint_Max.x - pPoint_Min.x) * fInterpScale), pPoint_Min.y + ((pPoint_Max.y - pPoint_Min.y) * fInterpScale));
	    }
	//========================================================================= 
	// scaling stuff - returns the scaled reel plate
	private PhantomRect GetReelPlateScaledRect()
	    {
	    // Depends on pPoint_ClipRectMaxPos, so InitScalingVariables must have run first.
	    PhantomRect pRect = SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType);

		PhantomPoint pPoint_BottomLeft = new PhantomPoint(pRect.x, pRect.y);
		PhantomPoint pPoint_TopRight = new PhantomPoint(pRect.x + pRect.w, pRect.y + pRect.h);
		
	    PhantomPoint pPoint_ScaledMidPoint = InterpolatePoints(pPoint_ClipRectMaxPos, pPoint_ReelFrameMinPos, pSprite_ReelFrame.GetScale());
	    	    
	    // The corners are pulled toward the scaled centre by the frame scale, which scales the
	    // height. At scale 0.8, a height of h becomes 0.8h.
	    pPoint_BottomLeft = InterpolatePoints(pPoint_BottomLeft, pPoint_ScaledMidPoint, pSprite_ReelFrame.GetScale());
	    pPoint_TopRight = InterpolatePoints(pPoint_TopRight, pPoint_ScaledMidPoint, pSprite_ReelFrame.GetScale());
	    
	    // The width is passed unscaled from the clip rect; only the height and the centre follow
	    // the frame scale.
	    pRect = PhantomUtil.CreateRectFromCenterCoord(pPoint_ScaledMidPoint.x, pPoint_ScaledMidPoint.y, pRect.w, (pPoint_TopRight.y - pPoint_BottomLeft.y));
	    return pRect;
	    }
	//========================================================================= 
		
	public override void SetCustomGameSettings()
	    {
	    // The sizes are fractions of the screen, set for a grid of five reels by four rows.
	    SlotUtilityFunctions.SetCustomClassicReelPlateWidth(0.75f);
	    SlotUtilityFunctions.SetCustomClassicReelPlateHeight(0.83333333f);
		SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels(.134375f);
		SlotUtilityFunctions.SetCustomClassicReelCount(5);
		SlotUtilityFunctions.SetCustomClassicRowCount(4);
		SlotUtilityFunctions.SetCustomClassicSymbolHeight(.15694444f);
		SlotUtilityFunctions.SetCustomClassicSymbolWidth(.1328125f);
		// Rows in the shapes run from 1 (the top) to 4, one entry per reel. After the first eight,
		// the shapes come in pairs where each row r is mirrored to 5 - r. There are 40 shapes in
		// all.
		PaylineShape[] pShapes = 
			{//TOP
			new PaylineShape(1,1,1,1,1),
			//BOTTOM
			new PaylineShape(4,4,4,4,4),
			//UPPER HALF STRAIGHT
			new PaylineShape(2,2,2,2,2),
			//LOWER HALF STRAIGHT
			new PaylineShape(3,3,3,3,3),
			//TOP V
			new PaylineShape(1,2,3,2,1),
			//BOTTOM V
			new PaylineShape(4,3,2,3,4),
			//CENTER V
			new PaylineShape(3,2,1,2,3),
			//CENTER HILL
			new PaylineShape(2,3,4,3,2),
			
			new PaylineShape(1,2,1,2,1),
			new PaylineShape(4,3,4,3,4),
			
			new PaylineShape(2,1,2,1,2),
			new PaylineShape(3,4,3,4,3),
			
			new PaylineShape(2,3,2,3,2),
			new PaylineShape(3,2,3,2,3),
			
			new PaylineShape(1,2,2,2,1),
			new PaylineShape(4,3,3,3,4),
			
			new PaylineShape(2,1,1,1,2),
			new PaylineShape(3,4,4,4,3),
			
			new PaylineShape(2,3,3,3,2),
			new PaylineShape(3,2,2,2,3),
			
			new PaylineShape(1, 1, 2, 1, 1),
			new PaylineShape(4, 4, 3, 4, 4),
			
			new PaylineShape(2, 2, 1, 2, 2),
			new PaylineShape(3, 3, 4, 3, 3),
			
			new PaylineShape(2, 2, 3, 2, 2),
			new PaylineShape(3, 3, 2, 3, 3),
			
			new PaylineShape(1, 1, 1, 2, 3),
			new PaylineShape(4, 4, 4, 3, 2),
			
			new PaylineShape(1, 2, 3, 3, 3),
			new PaylineShape(4, 3, 2, 2, 2),
			
			new PaylineShape(1, 1, 2, 3, 3),
			new PaylineShape(4, 4, 3, 2, 2),
			
			new PaylineShape(2, 2, 3, 4, 4),
			new PaylineShape(3, 3, 2, 1, 1),
			
			new PaylineShape(1, 2, 2, 2, 3),
			new PaylineShape(4, 3, 3, 3, 2),
			
			new PaylineShape(2, 1, 2, 3, 2),
			new PaylineShape(3, 4, 3, 2, 3),
			
			new PaylineShape(1, 2, 1, 1, 1),
			new PaylineShape(4, 3, 4, 4, 4)
			};
		SlotUtilityFunctions.SetCustomClassicPaylineColors(pColor_PaylineColors);
		SlotUtilityFunctions.SetCustomClassicPaylineShapes(pShapes);
		SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition(new PhantomPoint(.23125f,0.15763889f));
		// The clip rect is recalibrated last, after every size, count and the top-left mid
		// position have been set.
		SlotUtilityFunctions.RecalibrateCustomClassicClipRect();
	    }
	public override void UpdatePayingOutState()
		{
		// The base state update runs first, and then the overlays are cleared.
		base.UpdatePayingOutState();

		float fTime = PhantomUtil.PhantomGetTimeMS();

		// Once more than 15 ms have passed since the last payout tick and no credits remain, the
		// overlay lists are emptied. This repeats on every call while that holds. The mini sprites
		// list is not cleared here.
		if (fTime - m_fCreditPaidOutTimer > 15 && m_i64CreditsToPayout == 0)
	        {
            
            pSprites_WinningSymbolOverlay.Clear();
		    pPoints_WinningSymbolPoints.Clear();
		    pPoints_WinningSymbolShadowPoints.Clear();
		    pSprites_WinningSymbolShadowOverlay.Clear();
		    pSprites_WinningSymbolShadowOutlineOverlay.Clear();
	        
	        }
		}
    public override void UpdateFreeSpinsPayingOutState()
		{
		// Insta spins move all remaining credits into both totals at once. Both timers are set to
		// 0, so the 15 ms check passes now and the transition check passes as soon as the
		// transition time is exceeded.
		if(bInstaSpinsEnabled){
			m_fCreditPaidOutTimer = 0;
			m_iWinAmount += m_i64CreditsToPayout;
			m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
			m_i64CreditsToPayout = 0;
			m_bShownAllWinningPaylines = true;
			m_fStateUpdateTimer = 0;
		}
		float fTime = PhantomUtil.PhantomGetTimeMS();
		// Payout work is done at most once per 15 ms. The timer is set to fTime at the end of each
		// tick.
		if (fTime - m_fCreditPaidOutTimer > 15)
		{
			if (m_i64CreditsToPayout > 0)
		{
			// With no fade-in delay, the whole remaining amount is paid out in one tick.
			long iChunkWin = m_i64CreditsToPayout;

			// Check the amount that it's currently fading to
			double dScaleFactor = 0;

			if (m_fFreeSpinsMusicFadeInDelay > 0.0f)
			{
				// The fraction of the delay that has elapsed is clamped to between 0 and 1 just
				// below.
				dScaleFactor = (fTime - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;
			}

			if (dScaleFactor > 1.0f)
			{
				dScaleFactor = 1.0f;
			}
			else if (dScaleFactor < 0)
			{
				dScaleFactor = 0.0f;
			}

			if (m_fFreeSpinsMusicFadeInDelay > 0.0f)
				iChunkWin = (long)(dScaleFactor * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount);

			if (m_i64CreditsToPayout >= iChunkWin)
			{
				m_iWinAmount += iChunkWin;
				m_i64FreeSpinWinAmount += iChunkWin;
				m_i64CreditsToPayout -= iChunkWin;
			}
			else
			{
				// When the chunk exceeds what is left, the win amount takes only the remainder and
				// the amount to pay out drops to 0.
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += iChunkWin;
				m_i64CreditsToPayout = 0;
			}

			m_fStateUpdateTimer = fTime;


		}
		else
		{
			// With nothing left to pay, the bang-up sound is silenced and the coin spray and win
			// animation stop.
			pSample_FreeSpinBangup.SetVolume(0.0f);
			pCoinSpray.QueueStopAnimation(fTime);
            bShowingWinAnimation = false;

			// The state timer is held at the current time until every winning payline has been
			// shown, and only then can the transition delay start counting.
			if (m_bShownAllWinningPaylines == false)
			{
				m_fStateUpdateTimer = fTime;
			}

			if (fTime - m_fStateUpdateTimer > GetTimeToTransitionOutOfFreeSpinsPayingOutState())
			{
					CheckPayoutStatus();
			}
		}

		m_fCreditPaidOutTimer = fTime;
		}
		// The music update runs on every call, including calls inside the 15 ms throttle.
		UpdateMusicFreeSpinsPayingOutState();
	}
    public override void AwardRemainingCredits()
		{
		float fTime = PhantomUtil.PhantomGetTimeMS();
		// The base award runs before the dummy timer's queue is cleared.
		base.AwardRemainingCredits();
		pSprite_DummyTimer.ClearActionsQueue();
	    // If the bang-up sound is still audible, it is muted and the stinger is faded in over 150
	    // ms on the dummy timer sprite.
	    if(pSample_FreeSpinBangup.GetVolume() > 0)
	        {
            pSample_FreeSpinBangup.SetVolume(0.0f);
	        pSprite_DummyTimer.QueueFadeInSound(fTime, 150.0f, pSample_FreeSpinStinger, false, 100);
	        }
		}
    public override bool NeedToShowFiveOfAKind()
		{
        // Always false, so the five-of-a-kind presentation is never requested.
        return false;
		}
    public override int GetSymbolImageIndex(int reel, int row)
        {
        //cats reel goes first to account for wild stacks
		int index = pSlotReels_Cats[reel].GetReelSymbol(row);
		// When the second reel set shows blank at this position, the base reel's symbol is used.
		// Otherwise the second reel set's symbol hides the base one.
		return index == OMGK_SYMBOL_BLANK ? slotReels[reel].GetReelSymbol(row) : index;
        }
    int GetCatSymbolImageIndex(int reel, int row)
        {
        // Returns the second reel set's symbol as it is, blank included.
        return pSlotReels_Cats[reel].GetReelSymbol(row);
        }
    bool IsAnyReelSpinning()
        {
        for (int i = 0; i < m_iNumberOfReels; i++)
            {
            // Returns true as soon as any reel in either set is spinning, and false only when all
            // reels in both sets have stopped.
            if (slotReels[i].IsSpinning()) return true;
            if (pSlotReels_Cats[i].IsSpinning()) return true;
            }

        return false;
        }
	}
}
