/*
 * Runs the per-frame sprite updates, the draw order, the wild-counter overlays and the reel-stop
 * nudges for this slot game, keeping its animation sprites, nudge state and no-repeat random
 * pickers as shared fields. SpinActiveReels moves the final stops of main reels 1 and 3 so that
 * partly visible Hansel or Gretel pieces land as a full reel. ResetSpinBasedVariables clears
 * per-spin flags, fades out the stuck-wild overlays and arms the cheat window with freshly
 * generated free-spin stops. Each frame, UpdateSymbolOverlayLayer and
 * UpdateCelebrationsOverlayLayer advance the sprites, and RenderGameLayers draws the layers in a
 * fixed order. InstaSpinReels counts down morphing symbols and removes those that have expired.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel
{
	public partial class HanselGretelSlotGame : OriginalIPSlotGame2015
	{
		
		//asset maps
		protected HanselGretelAssetMap assetMap_HanselGretelSlotGame;
		
		//phantom lists
		protected PhantomArrayList<PhantomRect> pList_HanselGretelSlotGameBaseCoords;
		
		//phantom sprites
		protected PhantomSprite pSprite_SoundDummy;
		
		/// <summary>
		/// Looped in UpdateSymbolOverlayLayer: whenever its queued actions finish it replays every
		/// tile at 16f, or jumps to the last tile when insta spins are on. pSprite_Gretel is
		/// handled the same way.
		/// </summary>
		protected PhantomSprite pSprite_Hansel;
		
		protected PhantomSprite pSprite_Gretel;
		
		protected PhantomSprite pSprite_BonusIntroClickMeStart;
		protected PhantomSprite pSprite_BonusOutroClickMeStart;
		protected PhantomSprite pSprite_BonusIntroClickMeEnd;
		protected PhantomSprite pSprite_BonusOutroClickMeEnd;
		protected PhantomSprite pSprite_BonusOutroWinAmount;
		
		/// <summary>
		/// Chooses the index into string_EncouragementText on each GetEncouragementText call.
		/// </summary>
		protected RandomWithoutRepeat rwr_EncouragementText;
		/// <summary>
		/// Its index covers the Hansel laughs, then the Gretel laughs, then the shared laughs as
		/// one combined range, which GetRandomLaugh splits up again.
		/// </summary>
		protected RandomWithoutRepeat rwr_LaughChoice;
		/// <summary>
		/// Indexes pSamples_SymbolEat. GetNextIndex advances the choice, and GetCurrentIndex reads
		/// the same choice again, for example to get its sample length.
		/// </summary>
		protected RandomWithoutRepeat rwr_EatChoice;
		
		//string data
		protected string[] string_EncouragementText;
		
		//integer member data
		protected int i_BonusSymbolsLanded;
		
		/// <summary>
		/// Direction and distance are written only when the hunter or witch piece needs moving, so
		/// otherwise they keep whatever value they held before.
		/// </summary>
		protected ReelSpinDirections i_HunterNudgeDirection;
		protected ReelSpinDirections i_WitchNudgeDirection;
		protected int i_HunterNudgeDistance;
		protected int i_WitchNudgeDistance;
		
		//boolean member data
		protected bool b_WitchNudged;
		/// <summary>
		/// Both nudge flags are cleared to false in ResetSpinBasedVariables at the start of each
		/// spin.
		/// </summary>
		protected bool b_HunterNudged;
		
		//background tile sets
		protected PhantomSprite pSprite_HanselBKG;
		
		protected PhantomSprite pSprite_GretelBKG;
		
		/// <summary>
		/// UpdateSymbolOverlayLayer indexes this and the Gretel array from 0 to 4, so each must
		/// hold at least five sprites.
		/// </summary>
		protected PhantomSprite[] pSprites_HanselWildPays;
		
		protected PhantomSprite[] pSprites_GretelWildPays;
		
		//grabber sprites
		protected PhantomSprite[] pSprite_HanselGrabbers;
		
		protected PhantomSprite[] pSprite_GretelGrabbers;
		
		//eater sprites
		protected PhantomSprite[] pSprites_HanselEater;
		
		protected PhantomSprite[] pSprites_GretelEater;
		
		//reel spin overlay sprites
		protected PhantomSprite[][] pSprite_WildCounters;
		
		/// <summary>
		/// Indexed [reel][row]. The update and reset loops walk a 5x5 grid, so both jagged arrays
		/// need five rows on each of five reels.
		/// </summary>
		protected PhantomSprite[][] pSprite_StuckFreeSpinWilds;
		
		protected PhantomSprite[][] pSprite_StuckFreeSpinBorders;
		
		protected PhantomSprite[] pSprite_StuckFullReelBorders;
		
		protected PhantomSprite[] pSprite_HunterReelNudgers;
		
		protected PhantomSprite[] pSprite_WitchReelNudgers;
		
		protected PhantomSprite[] pSprite_BonusLandingParticles;
		
		//landing animation sprites
		protected PhantomSprite pSprite_HanselLandThreeTall;
		
		protected PhantomSprite pSprite_GretelLandThreeTall;
		
		protected PhantomSprite pSprite_HanselStickyButt;
		
		protected PhantomSprite pSprite_GretelStickyButt;
		
		protected PhantomSprite pSprite_HanselEatParticles;
		
		protected PhantomSprite pSprite_GretelEatParticles;
		
		protected PhantomSprite pSprite_SecondChanceRespinParticles;
		
		protected PhantomSprite pSprite_SecondChanceRespin;
		
		protected PhantomSprite pSprite_HunterPayAnim;
		
		protected PhantomSprite pSprite_HunterPayAnimParticles;
		
		protected PhantomSprite pSprite_HunterLandAnim;
		
		protected PhantomSprite[] pSprites_BonusLandAnim;
		
		protected PhantomSprite pSprite_HunterNudgeAnim;
		
		protected PhantomSprite pSprite_WitchPayAnim;
		
		protected PhantomSprite pSprite_WitchPayAnimParticles;
		
		protected PhantomSprite pSprite_WitchLandAnim;
		
		protected PhantomSprite pSprite_WitchNudgeAnim;
		
		protected PhantomSprite[] pSprites_WildSpinOverlays;
		
		/// <summary>
		/// Indexed [reel][row]. UpdateParticlesForWilds uses this array for main-set wins and the
		/// FS array during free spins, and it only touches rows 1 to 4.
		/// </summary>
		protected PhantomSprite[][] pSprites_CounterWildPay;
		
		protected PhantomSprite[][] pSprites_CounterWildPayFS;
		
		protected PhantomSprite[] pSprites_HunterLandRightParticles;
		
		protected PhantomSprite[] pSprites_HunterLandLeftParticles;
		
		protected PhantomSprite[] pSprites_HunterLandTopParticles;
		
		protected PhantomSprite[] pSprites_HunterLandBotParticles;
		
		protected PhantomSprite[] pSprites_WitchLandRightParticles;
		
		protected PhantomSprite[] pSprites_WitchLandLeftParticles;
		
		protected PhantomSprite[] pSprites_WitchLandTopParticles;
		
		protected PhantomSprite[] pSprites_WitchLandBotParticles;
		
		//free spins outro sprites
		protected PhantomSprite pSprite_FSOutroBKG;
		
		protected PhantomSprite pSprite_FSOutroParticles;
		
		//float values
		protected float fStoryboardWaitTime;
		
		//event handlers
		protected override void HandleFinishedLoading(SlotEvent e)
		{
			// When an intro sample exists it plays right away, and the ambient music is queued
			// fStoryboardWaitTime later so it starts after the intro. Without an intro the music
			// is queued for the current time.
			if(m_pSampleIntro != null)
			{
				m_pSampleIntro.Play();	
			}
			
			float fMusicTime = PhantomUtil.PhantomGetTimeMS();
			
			if(m_pSampleIntro != null)
			{
				fMusicTime += fStoryboardWaitTime;	
			}
			
			QueueAmbientAndStoryboardMusic(fMusicTime);
		}
		
		//update methods
		
		/// <summary>
		/// Updates the particles on the WILD symbols on the reel strip based on any
		/// winning lines and based on symbol placement. Wilds will have symbol overlays
		/// if they are a part of the winning line and will not have any if they are not.
		/// </summary>
		private void UpdateParticlesForWilds()
		{
			int i;
			int j;
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite[][] pTempSprITemp = pSprites_CounterWildPay;
			HydraReelSet pReelSetTemp = GetMainReelSet();
			// Free spins change both the reel set being read and the overlay array being animated,
			// which keeps the two paired.
			if(m_bDoingFreeSpins)
			{
				pReelSetTemp = GetFreeReelSet();
				pTempSprITemp = pSprites_CounterWildPayFS;
			}
			// Runs only when the current winning-line index is valid for the list. With no wins or
			// an index of -1, the final else stops every overlay.
			if(pReelSetTemp.GetCurrentWinningLines().Size() > 0 && pReelSetTemp.GetCurrentWinningLineIndex() > -1 && pReelSetTemp.GetCurrentWinningLines().Size() > pReelSetTemp.GetCurrentWinningLineIndex())
			{
				WinningLineInfo pTemp = pReelSetTemp.GetCurrentWinningLines().At(pReelSetTemp.GetCurrentWinningLineIndex());
				// Lines of type SPECIFIC_SYMBOLS have no payline shape to follow, so every overlay
				// is cleared for them instead.
				if(pTemp.winningLineType != WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					// iTempShape[i] is the row the payline crosses on reel i, and the j loop
					// covers rows 1 to 4. Example: shape {2,2,1,3,3} with winningSymbolCount 3 can
					// start the cells (0,2), (1,2) and (2,1) if they hold wilds, while (3,3),
					// (4,3) and every cell off the line are stopped.
					int[] iTempShape = pReelSetTemp.GetPaylineShape(pTemp.paylineIndex);
					for(i = 0; i < 5; i++)
					{
						for(j = 1; j < 5; j++)
						{
							if(j == iTempShape[i])
							{
								if(IsOnReelsWild(pReelSetTemp.GetSymbolImageIndex(i, iTempShape[i])) && i < pTemp.winningSymbolCount)
								{
									// The animation is started again only once the previous one
									// has finished, so it is not restarted every frame, and it is
									// never started during insta spins.
									if(pTempSprITemp[i][iTempShape[i]].ActionsComplete() && !bInstaSpinsEnabled)
									{
										pTempSprITemp[i][iTempShape[i]].QueueStartAnimation(fCurrentTime);
									}
								}
								else if(!pTempSprITemp[i][j].ActionsComplete())
								{
									pTempSprITemp[i][j].QueueKillParticles(fCurrentTime);
									pTempSprITemp[i][j].QueueStopAnimation(fCurrentTime);
								}
							}
							else if(!pTempSprITemp[i][j].ActionsComplete())
							{
								pTempSprITemp[i][j].QueueKillParticles(fCurrentTime);
								pTempSprITemp[i][j].QueueStopAnimation(fCurrentTime);
							}
						}
					}
				}
				else
				{
					for(i = 0; i < 5; i++)
					{
						for(j = 1; j < 5; j++)
						{
							pTempSprITemp[i][j].QueueKillParticles(fCurrentTime);
							pTempSprITemp[i][j].QueueStopAnimation(fCurrentTime);
						}
					}
				}
			}
			else
			{
				for(i = 0; i < 5; i++)
				{
					for(j = 1; j < 5; j++)
					{
						pTempSprITemp[i][j].QueueKillParticles(fCurrentTime);
						pTempSprITemp[i][j].QueueStopAnimation(fCurrentTime);
					}
				}
			}
		}
		
		/// <summary>
		/// Only the four sticky symbols count as wilds on the reels.
		/// </summary>
		private bool IsOnReelsWild(int symbol)
		{
			switch(symbol)
			{
				case HanselGretelSymbols.HUNTER_STICKY:
					return true;
				case HanselGretelSymbols.WITCH_STICKY:
					return true;
				case HanselGretelSymbols.HANSEL_STICKY:
					return true;
				case HanselGretelSymbols.GRETEL_STICKY:
					return true;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Maps each sticky wild to a tile index from 3 down to 0, and any other symbol to -1.
		/// </summary>
		private int GetTileForWild(int symbol)
		{
			switch(symbol)
			{
				case HanselGretelSymbols.HUNTER_STICKY:
					return 3;
				case HanselGretelSymbols.WITCH_STICKY:
					return 2;
				case HanselGretelSymbols.HANSEL_STICKY:
					return 1;
				case HanselGretelSymbols.GRETEL_STICKY:
					return 0;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// These calls run in this order each frame, so a later layer is drawn after the ones
		/// before it. Moving a call changes what appears on top.
		/// </summary>
		protected override void RenderGameLayers()
		{
			RenderReelPlateLayer();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
			RenderCelebrations();
			RenderCelebrationsOverlayLayer();
			RenderChangeBetWarningInterface();
		}
		
		/// <summary>
		/// The bonus round draws the same layer stack as the base game.
		/// </summary>
		public override void RenderBonusRound()
		{
			RenderGameLayers();
		}
		
		public void DrawWildCounters()
		{
			int i;
			int j;
			int iMainReelSet = 0;
			// Entry 8 of the base coordinate list is the offset added to every counter position.
			PhantomRect pTempBaseCoords = pList_HanselGretelSlotGameBaseCoords[8];
			for(i = 0; i < pListReelSets.At(iMainReelSet).GetNumberOfReels(); i++)
			{
				HydraMorphingSymbolSlotReel pTempReel = (HydraMorphingSymbolSlotReel) pListReelSets.At(iMainReelSet).GetReel(i);
				float fCurrentYOffset = pTempReel.fCurrentYOffset;
				for(j = 1; j <= pTempReel.GetNumberOfVisibleRows(); j++)
				{
					HydraSymbol pTempSym = pListReelSets.At(iMainReelSet).GetReel(i).GetHydraSymbolOnRow(j);
					int iSymbolLanded = pTempReel.GetSymbolIDAtReelStop(pTempReel.GetReelPositionWithOffset(j));
					// A counter shows when a morphing symbol is on the row, except during the
					// HANSEL_SYMBOL_SWITCH bonus when the symbol shown differs from the one at the
					// reel stop. All other rows are hidden.
					if(pTempReel.GetMorphingSymbolOnRow(j) != null && !(GetCurrentBonusID() == (int)HanselsGretelsBonusTypes.HANSEL_SYMBOL_SWITCH && GetCurrentBonusID() == (int)HanselsGretelsBonusTypes.HANSEL_SYMBOL_SWITCH && pTempSym.GetIndex() != iSymbolLanded))
					{
						// The tile equals the remaining spin count. For example, 3 spins left
						// selects tile 3, so the sprite needs a tile for every count that can
						// occur.
						pSprite_WildCounters[i][j].SetCurrentTile(pTempReel.GetMorphingSymbolOnRow(j).GetRemainingSpinCount());
						pSprite_WildCounters[i][j].SetVisible(true);
						// The reel's current Y offset is added so the counter moves with a reel
						// that is still scrolling.
						pSprite_WildCounters[i][j].SetMidPosition(new PhantomPoint(GetSymbolMidPosition(iMainReelSet, i, j).x + pTempBaseCoords.x, GetSymbolMidPosition(iMainReelSet, i, j).y + pTempBaseCoords.y + fCurrentYOffset));
					}
					else
					{
						pSprite_WildCounters[i][j].SetVisible(false);	
					}
				}
			}
			
			// Each reel draws inside its own main-set clip rectangle. Counters are drawn only
			// outside free spins, while both pay-overlay arrays are updated and drawn every frame.
			for(i = 0; i < pSprite_WildCounters.Length; i++)
			{
				DrawUtils.SetClipRect(GetMainReelSet().GetReel(i).GetClipRect());
				if(!m_bDoingFreeSpins)
				{
					for(j = 0; j < pSprite_WildCounters[i].Length; j++)
					{	
						pSprite_WildCounters[i][j].Update();
						pSprite_WildCounters[i][j].Draw();
					}
				}
				for(j = 0; j < pSprites_CounterWildPay[i].Length; j++)
				{	
					pSprites_CounterWildPay[i][j].Update();
					pSprites_CounterWildPay[i][j].Draw();
				}
				for(j = 0; j < pSprites_CounterWildPayFS[i].Length; j++)
				{	
					pSprites_CounterWildPayFS[i][j].Update();
					pSprites_CounterWildPayFS[i][j].Draw();
				}
				// The clip is cleared after each reel so it does not carry over into the next reel
				// or later layers.
				DrawUtils.UnSetClipRect();
			}
		}
		
		/// <summary>
		/// Maps the four candy symbols to IDs 0 to 3, and anything else to -1.
		/// </summary>
		private int GetCandyIDForSymbol(int iSymbol)
		{
			switch(iSymbol)
			{
				case HanselGretelSymbols.BLUE_LOLLIPOP_H:
					return 2;
				case HanselGretelSymbols.BLUE_LOLLIPOP_G:
					return 1;
				case HanselGretelSymbols.RED_DROP_H:
					return 3;
				case HanselGretelSymbols.RED_DROP_G:
					return 0;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Queues eat samples back to back from fStartTime until their total length reaches
		/// fSoundLength. Each gap is the sample length minus a random 0 to 500 ms, so sounds
		/// overlap. Example: with 1200 ms samples and a cut of 300, the second sound starts at
		/// +900. The first sound is always queued, even when fSoundLength is 0.
		/// </summary>
		private void PlayRandomEatingSounds(float fStartTime, float fSoundLength)
		{
			float fCurrentTime = fStartTime;
			float fTimeToWait = fStartTime;
			float fMaxVariance = 500f;
			float fLengthTnP = 0;
			pSprite_SoundDummy.QueuePlaySound(fCurrentTime, assetMap_HanselGretelSlotGame.pSamples_SymbolEat[rwr_EatChoice.GetNextIndex()]);
			fLengthTnP += assetMap_HanselGretelSlotGame.pSamples_SymbolEat[rwr_EatChoice.GetCurrentIndex()].GetSampleLength() - UnityEngine.Random.Range(0f, fMaxVariance);
			fCurrentTime = fTimeToWait + fLengthTnP;
			while(fLengthTnP < fSoundLength)
			{
				pSprite_SoundDummy.QueuePlaySound(fCurrentTime, assetMap_HanselGretelSlotGame.pSamples_SymbolEat[rwr_EatChoice.GetNextIndex()]);
				fLengthTnP += assetMap_HanselGretelSlotGame.pSamples_SymbolEat[rwr_EatChoice.GetCurrentIndex()].GetSampleLength() - UnityEngine.Random.Range(0f, fMaxVariance);
				fCurrentTime = fTimeToWait + fLengthTnP;
			}
			// The sample picked last fades out over 250 ms at exactly fStartTime + fSoundLength,
			// which cuts off any tail past the requested length.
			pSprite_SoundDummy.QueueFadeOutSound(fStartTime + fSoundLength, 250f, assetMap_HanselGretelSlotGame.pSamples_SymbolEat[rwr_EatChoice.GetCurrentIndex()], false);
		}
		
		/// <summary>
		/// Splits the combined index. Example: with 3 Hansel and 2 Gretel laughs, index 4 gives
		/// Gretel[1] and index 6 gives Both[1]. Any index past those two lies in the shared array.
		/// </summary>
		private PhantomSample GetRandomLaugh()
		{
			int i = rwr_LaughChoice.GetNextIndex();
			if(i < assetMap_HanselGretelSlotGame.pSamples_HanselLaughs.Length)
			{
				int iChoice = i;
				return assetMap_HanselGretelSlotGame.pSamples_HanselLaughs[iChoice];
			}
			else if(i < (assetMap_HanselGretelSlotGame.pSamples_HanselLaughs.Length + assetMap_HanselGretelSlotGame.pSamples_GretelLaughs.Length))
			{
				int iChoice = i - assetMap_HanselGretelSlotGame.pSamples_HanselLaughs.Length;
				return assetMap_HanselGretelSlotGame.pSamples_GretelLaughs[iChoice];
			}
			else
			{
				int iChoice = i - assetMap_HanselGretelSlotGame.pSamples_HanselLaughs.Length - assetMap_HanselGretelSlotGame.pSamples_GretelLaughs.Length;
				return assetMap_HanselGretelSlotGame.pSamples_BothLaughs[iChoice];
			}
		}
		
		/// <summary>
		/// Works on reel 1 of the free reel set. The top piece (SD0) is checked first and the
		/// bottom piece (SD3) only if no top piece is found. If neither is present, nothing
		/// changes.
		/// </summary>
		public void SetHunterSpecialAnimationPositions()
		{
			int HUNTER_STICKY_TOP = HanselGretelSymbols.HUNTER_STICKY_SD0;
			int HUNTER_STICKY_BOTTOM = HanselGretelSymbols.HUNTER_STICKY_SD3;
			float fTileHeight = 0.19166666f;
			float fCurrentYOffset = GetFreeReelSet().GetReel(1).fCurrentYOffset;
			if(GetFreeReelSet().GetNumberOfSymbolsOnReel(1, HUNTER_STICKY_TOP) > 0)
			{
				// A top piece below row 1 needs a backward nudge of row minus 1. For example, top
				// at row 3 gives distance 2.
				if(GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_TOP) > 1)
				{
					i_HunterNudgeDirection = ReelSpinDirections.BACKWARDS;
					i_HunterNudgeDistance = GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_TOP) - 1;
				}
				// Positions are shifted 1.5 times fTileHeight from the found piece: added from the
				// top piece and subtracted from the bottom piece. Only the land animation also
				// follows the reel's current Y offset.
				pSprite_HunterLandAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_TOP)).x, GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_TOP)).y + fTileHeight*1.5f + fCurrentYOffset);
				pSprite_HunterNudgeAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_TOP)).x, GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_TOP)).y + fTileHeight*1.5f);
			}
			else if(GetFreeReelSet().GetNumberOfSymbolsOnReel(1, HUNTER_STICKY_BOTTOM) > 0)
			{
				// A bottom piece above row 4 needs a forward nudge of 4 minus row. For example,
				// bottom at row 2 gives distance 2.
				if(GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_BOTTOM) != 4)
				{
					i_HunterNudgeDirection = ReelSpinDirections.FORWARDS;
					i_HunterNudgeDistance = 4 - GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_BOTTOM);
				}
				pSprite_HunterLandAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_BOTTOM)).x, GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_BOTTOM)).y - fTileHeight*1.5f + fCurrentYOffset);
				pSprite_HunterNudgeAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_BOTTOM)).x, GetFreeReelSet().GetSymbolMidPosition(1, GetNudgeSymbolRowOnReel(1, HUNTER_STICKY_BOTTOM)).y - fTileHeight*1.5f);
			}
		}
		
		/// <summary>
		/// Same logic as the hunter version, applied to reel 3 and the witch pieces and fields.
		/// </summary>
		public void SetWitchSpecialAnimationPositions()
		{
			int WITCH_STICKY_TOP = HanselGretelSymbols.WITCH_STICKY_SD0;
			int WITCH_STICKY_BOTTOM = HanselGretelSymbols.WITCH_STICKY_SD3;
			float fTileHeight = 0.19166666f;
			float fCurrentYOffset = GetFreeReelSet().GetReel(3).fCurrentYOffset;
			if(GetFreeReelSet().GetNumberOfSymbolsOnReel(3, WITCH_STICKY_TOP) > 0)
			{
				if(GetNudgeSymbolRowOnReel(3, WITCH_STICKY_TOP) > 1)
				{
					i_WitchNudgeDirection = ReelSpinDirections.BACKWARDS;
					i_WitchNudgeDistance = GetNudgeSymbolRowOnReel(3, WITCH_STICKY_TOP) - 1;
				}
				pSprite_WitchLandAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_TOP)).x, GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_TOP)).y + fTileHeight*1.5f + fCurrentYOffset);
				pSprite_WitchNudgeAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_TOP)).x, GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_TOP)).y + fTileHeight*1.5f);
			}
			else if(GetFreeReelSet().GetNumberOfSymbolsOnReel(3, WITCH_STICKY_BOTTOM) > 0)
			{
				if(GetNudgeSymbolRowOnReel(3, WITCH_STICKY_BOTTOM) != 4)
				{
					i_WitchNudgeDirection = ReelSpinDirections.FORWARDS;
					i_WitchNudgeDistance = 4 - GetNudgeSymbolRowOnReel(3, WITCH_STICKY_BOTTOM);
				}
				pSprite_WitchLandAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_BOTTOM)).x, GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_BOTTOM)).y - fTileHeight*1.5f + fCurrentYOffset);
				pSprite_WitchNudgeAnim.SetMidPosition(GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_BOTTOM)).x, GetFreeReelSet().GetSymbolMidPosition(3, GetNudgeSymbolRowOnReel(3, WITCH_STICKY_BOTTOM)).y - fTileHeight*1.5f);
			}
		}
		
		/// <summary>
		/// Scans rows 1 to 4 of the given free-set reel and returns the last matching row, or -1 if
		/// the symbol is not there.
		/// </summary>
		public int GetNudgeSymbolRowOnReel(int reel, int symbol)
		{
			int i;
			int iReturn = -1;
			for(i = 1; i < 5; i++)
			{
				if(symbol == GetFreeReelSet().GetReel(reel).GetReelSymbol(i).GetIndex())
				{
					iReturn = i;
				}
			}
			return iReturn;
		}
		
		public override void UpdateSymbolOverlayLayer()
		{
			// The base overlay update runs first, and this game's own sprites are advanced after
			// it.
			base.UpdateSymbolOverlayLayer();
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			int i;
			int j;
			for(i = 0; i < pSprites_WildSpinOverlays.Length; i++)
			{
				pSprites_WildSpinOverlays[i].Update();
			}
			pSprite_Hansel.Update();
			if(pSprite_Hansel.ActionsComplete())
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Hansel.QueueTileMapAnimation(fCurrentTime, 0, pSprite_Hansel.GetNumberOfTiles()-1, 16f);
				}
				else
				{
					pSprite_Hansel.SetCurrentTile(pSprite_Hansel.GetNumberOfTiles()-1);
				}
			}
			pSprite_Gretel.Update();
			if(pSprite_Gretel.ActionsComplete())
			{
				if(!bInstaSpinsEnabled)
				{
					pSprite_Gretel.QueueTileMapAnimation(fCurrentTime, 0, pSprite_Gretel.GetNumberOfTiles()-1, 16f);
				}
				else
				{
					pSprite_Gretel.SetCurrentTile(pSprite_Gretel.GetNumberOfTiles()-1);
				}
			}
			pSprite_HunterPayAnim.Update();
			pSprite_WitchPayAnim.Update();
			pSprite_HunterPayAnimParticles.Update();
			pSprite_WitchPayAnimParticles.Update();
			pSprite_HanselLandThreeTall.Update();
			pSprite_GretelLandThreeTall.Update();
			pSprite_HanselStickyButt.Update();
			pSprite_GretelStickyButt.Update();
			for(i = 0; i < pSprite_BonusLandingParticles.Length; i++)
			{
				pSprite_BonusLandingParticles[i].Update();
			}
			pSprite_HanselBKG.Update();
			pSprite_GretelBKG.Update();
			// The loop length comes from the Hansel array alone, so the Gretel grabbers must be at
			// least as long. The eater loop below depends in the same way on the Gretel array.
			for(i = 0; i < pSprite_HanselGrabbers.Length; i++)
			{
				pSprite_HanselGrabbers[i].Update();
				pSprite_GretelGrabbers[i].Update();
			}
			for(i = 0; i < pSprites_GretelEater.Length; i++)
			{
				pSprites_GretelEater[i].Update();
				pSprites_HanselEater[i].Update();
			}
			pSprite_GretelEatParticles.Update();
			pSprite_HanselEatParticles.Update();
			pSprite_SecondChanceRespin.Update();
			pSprite_SecondChanceRespinParticles.Update();
			pSprite_HunterLandAnim.Update();
			pSprite_HunterNudgeAnim.Update();
			pSprite_WitchLandAnim.Update();
			pSprite_WitchNudgeAnim.Update();
			for(i = 0; i < 5; i++)
			{
				pSprite_HunterReelNudgers[i].Update();
				pSprite_WitchReelNudgers[i].Update();
				pSprites_HunterLandRightParticles[i].Update();
				pSprites_HunterLandLeftParticles[i].Update();
				pSprites_HunterLandTopParticles[i].Update();
				pSprites_HunterLandBotParticles[i].Update();
				pSprites_WitchLandRightParticles[i].Update();
				pSprites_WitchLandLeftParticles[i].Update();
				pSprites_WitchLandTopParticles[i].Update();
				pSprites_WitchLandBotParticles[i].Update();
				pSprites_HanselWildPays[i].Update();
				pSprites_GretelWildPays[i].Update();
			}
			for(j = 0; j < 5; j++)
			{
				for(i = 0; i < 5; i++)
				{
					pSprite_StuckFreeSpinWilds[j][i].Update();
					pSprite_StuckFreeSpinBorders[j][i].Update();
				}
				pSprites_BonusLandAnim[j].Update();
				pSprite_StuckFullReelBorders[j].Update();
			}
		}
		
		/// <summary>
		/// Advances the bonus intro and outro prompts and the free-spin outro sprites after the
		/// base celebrations.
		/// </summary>
		public override void UpdateCelebrationsOverlayLayer()
		{
			base.UpdateCelebrationsOverlayLayer();
			pSprite_BonusIntroClickMeStart.Update();
			pSprite_BonusOutroClickMeStart.Update();
			pSprite_FSOutroBKG.Update();
			pSprite_FSOutroParticles.Update();
			pSprite_BonusIntroClickMeEnd.Update();
			pSprite_BonusOutroClickMeEnd.Update();
			pSprite_BonusOutroWinAmount.Update();
		}
		
		//draw methods
		
		public override void RenderCelebrationsOverlayLayer()
		{
			// The outro background is drawn before its particles, the prompts and the win amount,
			// so those appear over it.
			base.RenderCelebrationsOverlayLayer();
			pSprite_FSOutroBKG.Draw();
			pSprite_FSOutroParticles.Draw();
			pSprite_BonusIntroClickMeStart.Draw();
			pSprite_BonusOutroClickMeStart.Draw();
			pSprite_BonusIntroClickMeEnd.Draw();
			pSprite_BonusOutroClickMeEnd.Draw();
			pSprite_BonusOutroWinAmount.Draw();
		}
		
		//other methods
		
		public override void SpinActiveReels()
		{
			// After the base spin has set up the stops, main-game reels 1 and 3 are checked for
			// Hansel or Gretel pieces at row 4 or row 1 off the strip. Free spins skip this step.
			base.SpinActiveReels();
			HydraReelSet pTempReelSet = GetMainReelSet();
			if(!m_bDoingFreeSpins)
			{
				if(pTempReelSet.GetSymbolImageIndexOffReelStrip(1, 4) == HanselGretelSymbols.HANSEL || pTempReelSet.GetSymbolImageIndexOffReelStrip(1, 4) == HanselGretelSymbols.HANSEL_NUDGE0 || pTempReelSet.GetSymbolImageIndexOffReelStrip(1, 1) == HanselGretelSymbols.HANSEL_NUDGE0 || pTempReelSet.GetSymbolImageIndexOffReelStrip(1, 1) == HanselGretelSymbols.HANSEL_NUDGE1)
				{
					NudgeHanselToFullReel(pTempReelSet);
				}
				if(pTempReelSet.GetSymbolImageIndexOffReelStrip(3, 4) == HanselGretelSymbols.GRETEL || pTempReelSet.GetSymbolImageIndexOffReelStrip(3, 4) == HanselGretelSymbols.GRETEL_NUDGE0 || pTempReelSet.GetSymbolImageIndexOffReelStrip(3, 1) == HanselGretelSymbols.GRETEL_NUDGE0 || pTempReelSet.GetSymbolImageIndexOffReelStrip(3, 1) == HanselGretelSymbols.GRETEL_NUDGE1)
				{
					NudgeGretelToFullReel(pTempReelSet);
				}
			}
		}
		
		/// <summary>
		/// Only the first matching case applies: +2 or +1 for pieces at row 4, and -1 or -2 for
		/// pieces at row 1. Adding iMaxReelStop before the modulo keeps the result from going
		/// negative. For example, stop 0 with max 40 and a shift of -2 gives (0-2+40)%40 = 38.
		/// </summary>
		private void NudgeHanselToFullReel(HydraReelSet mainSet)
		{
			if(mainSet.GetSymbolImageIndexOffReelStrip(1, 4) == HanselGretelSymbols.HANSEL)
			{
				mainSet.GetReel(1).iFinalReelStop = (mainSet.GetReel(1).iFinalReelStop + 2 + mainSet.GetReel(1).iMaxReelStop) % mainSet.GetReel(1).iMaxReelStop;
			}
			else if(mainSet.GetSymbolImageIndexOffReelStrip(1, 4) == HanselGretelSymbols.HANSEL_NUDGE0)
			{
				mainSet.GetReel(1).iFinalReelStop = (mainSet.GetReel(1).iFinalReelStop + 1 + mainSet.GetReel(1).iMaxReelStop) % mainSet.GetReel(1).iMaxReelStop;
			}
			else if(mainSet.GetSymbolImageIndexOffReelStrip(1, 1) == HanselGretelSymbols.HANSEL_NUDGE0)
			{
				mainSet.GetReel(1).iFinalReelStop = (mainSet.GetReel(1).iFinalReelStop - 1 + mainSet.GetReel(1).iMaxReelStop) % mainSet.GetReel(1).iMaxReelStop;
			}
			else if(mainSet.GetSymbolImageIndexOffReelStrip(1, 1) == HanselGretelSymbols.HANSEL_NUDGE1)
			{
				mainSet.GetReel(1).iFinalReelStop = (mainSet.GetReel(1).iFinalReelStop - 2 + mainSet.GetReel(1).iMaxReelStop) % mainSet.GetReel(1).iMaxReelStop;
			}
		}
		
		/// <summary>
		/// Same stop shifts as the Hansel version, applied to reel 3 and the Gretel pieces.
		/// </summary>
		private void NudgeGretelToFullReel(HydraReelSet mainSet)
		{
			if(mainSet.GetSymbolImageIndexOffReelStrip(3, 4) == HanselGretelSymbols.GRETEL)
			{
				mainSet.GetReel(3).iFinalReelStop = (mainSet.GetReel(3).iFinalReelStop + 2 + mainSet.GetReel(3).iMaxReelStop) % mainSet.GetReel(3).iMaxReelStop;
			}
			else if(mainSet.GetSymbolImageIndexOffReelStrip(3, 4) == HanselGretelSymbols.GRETEL_NUDGE0)
			{
				mainSet.GetReel(3).iFinalReelStop = (mainSet.GetReel(3).iFinalReelStop + 1 + mainSet.GetReel(3).iMaxReelStop) % mainSet.GetReel(3).iMaxReelStop;
			}
			else if(mainSet.GetSymbolImageIndexOffReelStrip(3, 1) == HanselGretelSymbols.GRETEL_NUDGE0)
			{
				mainSet.GetReel(3).iFinalReelStop = (mainSet.GetReel(3).iFinalReelStop - 1 + mainSet.GetReel(3).iMaxReelStop) % mainSet.GetReel(3).iMaxReelStop;
			}
			else if(mainSet.GetSymbolImageIndexOffReelStrip(3, 1) == HanselGretelSymbols.GRETEL_NUDGE1)
			{
				mainSet.GetReel(3).iFinalReelStop = (mainSet.GetReel(3).iFinalReelStop - 2 + mainSet.GetReel(3).iMaxReelStop) % mainSet.GetReel(3).iMaxReelStop;
			}
		}

		
		
		protected override void ResetSpinBasedVariables()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			((HanselGretelMathClass) mathModel).SetCheating(GetMainReelSet().GetIsCheating());
			// The main set's cheating flag is passed to the math model before the base reset runs.
			base.ResetSpinBasedVariables();
			i_BonusSymbolsLanded = 0;
			b_HunterNudged = false;
			b_WitchNudged = false;
			pSprite_HanselStickyButt.SetVisible(false);
			pSprite_GretelStickyButt.SetVisible(false);
			{
				int j;
				for(int i = 0; i < 5; i++)
				{
					for(j = 0; j < 5; j++)
					{
						if(!bInstaSpinsEnabled)
						{
							// Fades to 0 over 250 ms, hides the sprite at the end of the fade,
							// then sets the fade back to 1 at once so the next time it shows it
							// starts opaque. With insta spins the same end state is set right
							// away.
							pSprite_StuckFreeSpinWilds[i][j].QueueFade(fCurrentTime, 0.0f, 250f);
							pSprite_StuckFreeSpinWilds[i][j].QueueVisible(fCurrentTime + 250, false);
							pSprite_StuckFreeSpinWilds[i][j].QueueFade(fCurrentTime + 250, 1.0f, 0f);
							pSprite_StuckFreeSpinBorders[i][j].QueueFade(fCurrentTime, 0.0f, 250f);
							pSprite_StuckFreeSpinBorders[i][j].QueueVisible(fCurrentTime + 250, false);
							pSprite_StuckFreeSpinBorders[i][j].QueueFade(fCurrentTime + 250, 1.0f, 0f);
						}
						else
						{
							pSprite_StuckFreeSpinWilds[i][j].SetVisible(false);
							pSprite_StuckFreeSpinWilds[i][j].SetFadeLevel(1.0f);
							pSprite_StuckFreeSpinBorders[i][j].SetVisible(false);
							pSprite_StuckFreeSpinBorders[i][j].SetFadeLevel(1.0f);
						}
						// Every pay overlay on the 5x5 grid is stopped for both reel sets,
						// whichever set is active.
						pSprites_CounterWildPay[i][j].QueueKillParticles(fCurrentTime);
						pSprites_CounterWildPay[i][j].QueueStopAnimation(fCurrentTime);
						pSprites_CounterWildPayFS[i][j].QueueKillParticles(fCurrentTime);
						pSprites_CounterWildPayFS[i][j].QueueStopAnimation(fCurrentTime);
					}
					if(!bInstaSpinsEnabled)
					{
						pSprite_StuckFullReelBorders[i].QueueFade(fCurrentTime, 0.0f, 250f);
						pSprite_StuckFullReelBorders[i].QueueVisible(fCurrentTime + 250, false);
						pSprite_StuckFullReelBorders[i].QueueFade(fCurrentTime + 250, 1.0f, 0f);
					}
					else
					{
						pSprite_StuckFullReelBorders[i].SetVisible(false);
						pSprite_StuckFullReelBorders[i].SetFadeLevel(1.0f);
					}
				}
			}
			
			// The cheat window gets new random free-spin stops on every spin reset.
			pCheatWindow.ActivateFreeSpinCheat(GenerateRandomFreeSpinStops());
		}
		
		/// <summary>
		/// Returns [2][5][1] stops. In set 0, reels 0, 2 and 4 use a stop that lands symbol 19 and
		/// the odd reels are random. In set 1, every reel is random. The integer Random.Range gives
		/// 0 to iMaxReelStop-1, and both sets take their reels from the main reel set.
		/// </summary>
		protected int[][][] GenerateRandomFreeSpinStops()
		{
			int[][][] iReturn = new int[2][][];
			for(int i = 0; i < 2; i++)
			{
				iReturn[i] = new int[5][];
				for(int j = 0; j < 5; j++)
				{
					iReturn[i][j] = new int[1];
					if(i == 0)
					{
						if(j%2 == 0)
						{
							iReturn[i][j][0] = GetMainReelSet().GetReel(j).GetRandomReelStopForDesiredLandingSymbol(19);
						}
						else
						{
							iReturn[i][j][0] = UnityEngine.Random.Range(0, GetMainReelSet().GetReel(j).iMaxReelStop);
						}
					}
					else
					{
						iReturn[i][j][0] = UnityEngine.Random.Range(0, GetMainReelSet().GetReel(j).iMaxReelStop);
					}
				}
			}
			return iReturn;
		}
		
		/// <summary>
		/// Returns 1 during free spins and 0 otherwise, which matches the pListReelSets indexes
		/// used in InstaSpinReels.
		/// </summary>
		protected virtual int GetAppropriateReelSet()
		{
			if(m_bDoingFreeSpins)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
		
		public override string GetEncouragementText()
		{
			return string_EncouragementText[rwr_EncouragementText.GetNextIndex()];
		}
		
		/// <summary>
		/// After the base insta spin, every morphing symbol on the five reels of the active set
		/// gets one spin counted. A symbol whose active symbol becomes -1 is removed by setting its
		/// strip slot to null.
		/// </summary>
		public override void InstaSpinReels(bool bBroadcastSpinStarted)
		{
			base.InstaSpinReels(bBroadcastSpinStarted);
			HydraReelSet pTempReelSet;
			if(m_bDoingFreeSpins)
			{
				pTempReelSet = pListReelSets[1];
			}
			else
			{
				pTempReelSet = pListReelSets[0];
			}
			for(int i = 0; i < 5; i++)
			{
				HydraMorphingSymbol[] pMorphArray = ((HydraMorphingSymbolSlotReel) pTempReelSet.GetReel(i)).GetMorphingReelStrip();
				for(int j = 0; j < pMorphArray.Length; j++)
				{
					if(pMorphArray[j] != null)
					{
						pMorphArray[j].IncrementSpins();
						if(pMorphArray[j].GetActiveSymbol() == -1)
						{
							pMorphArray[j] = null;
						}
					}
				}
			}
		}
	}
}
