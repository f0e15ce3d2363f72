/*
 * Draws the credit, bet and win meters each frame, moving them to a second layout while free spins
 * run, and plays a 13-frame win animation that fades in only on its first loop. The same free-spin
 * flag, m_bDoingFreeSpins, is read by every meter so that the layouts switch together. It also
 * lengthens reel spins for anticipation and respins, and binds tile maps to their animation
 * players when focus returns. It sets the free-spin counter font and flushes two extra bundles
 * after the base flush.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	public partial class BrazilianBeautySlotGame : OBDERELFiveReelSlotGame 
	{
		#region Rendering Methods
		////////////////////////////////////////////////////////////////////////////
		// Rendering

		public override void RenderCreditAndBetInformation()
		{
			// Anchor positions are normalized screen fractions, and each meter has one position
			// for free spins and one for the base game.
			if ( this.m_bDoingFreeSpins )
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.54140625f, 0.795138884f));
			}
			else
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.802777779f));
			}
			// The formatting flags all come from CONFIG_usingCredits, so credits and currency
			// display switch together.
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(this.m_iCredits, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
			creditsText.Draw(null);
			if ( this.m_bDoingFreeSpins )
			{
				betText.SetAnchorPosition(new PhantomPoint(0.639062464f, 0.795138884f));
			}
			else
			{
				betText.SetAnchorPosition(new PhantomPoint(0.574218748f, 0.802777779f));
			}
            // The bet text alone is drawn squeezed to 80% width.
            RenderTransform rt = new RenderTransform();
            rt.xScale = 0.8f;
            // The total bet is the bet per line times the paylines bet, for example 5 × 20 = 100.
            betText.SetText(PhantomSlotUtil.GetCreditsString(this.m_iBetPerLine * this.m_iPaylinesBetCount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
			betText.Draw(rt);
			if ( this.bShowingWinAnimation )
			{
				// The frame advances only after more than 77 ms, so the animation runs at about 13
				// frames per second whatever the render rate.
				if (PhantomUtil.PhantomGetTimeMS() - this.lastWinAnimUpdateTime > 77f)
				{
					this.currentWinAnimFrame++;
					// Frames are indexed 0–12, and wrapping back to 0 ends the first loop so the
					// fade-in happens once per win.
					if (this.currentWinAnimFrame >= 13)
					{
						this.currentWinAnimFrame = 0;
						this.bWinAnimFirstLoop = false;
					}
					this.lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
				if (this.bWinAnimFirstLoop)
				{
					RenderTransform renderTransform = new RenderTransform();
					// Alpha rises linearly from 0 at frame 0 to 1 at frame 12, so frame 6 gives
					// 0.5.
					renderTransform.color.a = (float)this.currentWinAnimFrame / 12f;
					// During free spins the frames keep advancing but nothing is drawn.
					if (!this.m_bDoingFreeSpins)
					{
						this.obderelAtlas.Draw(this.winAnimDrawRect, this.winAnimUVRects[this.currentWinAnimFrame], renderTransform);
					}
				}
				else if (!this.m_bDoingFreeSpins)
				{
					this.obderelAtlas.Draw(this.winAnimDrawRect, this.winAnimUVRects[this.currentWinAnimFrame], (RenderTransform)null);
				}
			}
			string text;
			// The win text has four possible sources: when bHasFreeSpinWinOffset is set,
			// iFreeSpinWinOffset is shown, plus the free-spin win during free spins, for example
			// 200 + 50 = 250.
			if ( !this.bHasFreeSpinWinOffset )
			{
				if ( !this.m_bDoingFreeSpins )
				{
					text = PhantomSlotUtil.GetCreditsString(this.m_iWinAmount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
				}
				else
				{
					text = PhantomSlotUtil.GetCreditsString(this.m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
				}
			}
			else if ( !this.m_bDoingFreeSpins )
			{
				text = PhantomSlotUtil.GetCreditsString(this.iFreeSpinWinOffset, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
			}
			else
			{
				text = PhantomSlotUtil.GetCreditsString(this.iFreeSpinWinOffset + this.m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
			}
			// The font depends on the formatted length, so three characters or fewer get the large
			// font, four get medium and "1,250" (five) gets small.
			if (text.Length <= 3)
			{
				winText.SetFont(winMeterLargeFont);
			}
			else if (text.Length <= 4)
			{
				winText.SetFont(winMeterMediumFont);
			}
			else
			{
				winText.SetFont(winMeterSmallFont);
			}
			// In free spins the win goes through winTextSprite, which is updated before drawing,
			// and the remaining free-spin count is also shown.
			if (this.m_bDoingFreeSpins)
			{
				this.winTextSprite.SetMidPosition(0.737109363f, 0.794444442f);
				this.winTextSprite.SetText(text);
				this.winTextSprite.Update();
				this.winTextSprite.Draw();
				this.remainingFreeSpinsText.SetText(this.m_iNumberOfFreeSpins.ToString());
				this.remainingFreeSpinsText.Draw(null);
			}
			else
			{
				winText.SetAnchorPosition(new PhantomPoint(0.710546851f, 0.777777791f));
				winText.SetText(text);
				winText.Draw(null);
			}
		}
		#endregion

		#region Sound
		////////////////////////////////////////////////////////////////////////////
		// Sound

		public override PhantomSample GetWinningWildSoundFilename()
		{
			return this.m_pSampleRS_WILD;
		}
		#endregion

		#region Respin
		////////////////////////////////////////////////////////////////////////////
		// Respin

		public override float GetReelSpinDuration(int reel)
		{
			// Durations are in milliseconds, and the two extensions stack: a base of 1000 becomes
			// 2500 with anticipation and 5500 if this reel also respins.
			float num = base.GetReelSpinDuration(reel);
			if ( this.bDoingAnticipation )
			{
				num += 1.5f * 1000f;
			}
			// bRespinThisReel is indexed by reel, so it needs an entry for every reel passed in.
			if ( this.m_bDoingRespinBonus && this.bRespinThisReel[reel])
			{
				num += 3f * 1000f;
			}
			return num;
		}
		#endregion

		#region Update
		////////////////////////////////////////////////////////////////////////////
		// Update

		public override void UpdateSlot()
		{
			base.UpdateSlot();
			// Logging happens only while bDreamWorld is set.
			if ( this.bDreamWorld )
			{
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "BB DreamWorld Odds: " + this.bDreamWorld);
			}
		}
		#endregion

		#region Animating Tile Map Loading Methods
		/// <summary>
		/// Rebinds every animation player after the base setup. Symbols 0–10 use the basic map,
		/// 11–21 the free-spin map and 22–32 the respin map, and indices 6, 10, 17, 21 and 31 also
		/// pass that same map as the second argument.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			this.animatingSymbols[0].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[1].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[2].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[3].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[4].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[5].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[6].SetPhantomTileMap(this.m_pSymbolBasicAnim, this.m_pSymbolBasicAnim);
			this.animatingSymbols[7].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[8].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[9].SetPhantomTileMap(this.m_pSymbolBasicAnim, null);
			this.animatingSymbols[10].SetPhantomTileMap(this.m_pSymbolBasicAnim, this.m_pSymbolBasicAnim);
			this.animatingSymbols[11].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[12].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[13].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[14].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[15].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[16].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[17].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, this.m_pSymbolFreeSpinAnim);
			this.animatingSymbols[18].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[19].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[20].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, null);
			this.animatingSymbols[21].SetPhantomTileMap(this.m_pSymbolFreeSpinAnim, this.m_pSymbolFreeSpinAnim);
			this.animatingSymbols[22].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[23].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[24].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[25].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[26].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[27].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[28].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[29].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[30].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			this.animatingSymbols[31].SetPhantomTileMap(this.m_pSymbolRespinAnim, this.m_pSymbolRespinAnim);
			this.animatingSymbols[32].SetPhantomTileMap(this.m_pSymbolRespinAnim, null);
			// The title info enter and exit players share one tile map, and the sun god flame
			// player uses the basic sun god symbol map.
			this.m_pBonusBeautyAnimTilemap.SetPhantomTileMap(this.m_pBonusBeautyTilemap);
			this.m_pBonusPulseMeterAnimTilemap.SetPhantomTileMap(this.m_pBonusPulseMeterTilemap);
			this.m_pFSMessageFireAnimTilemap.SetPhantomTileMap(this.m_pFSMessageFireTilemap);
			this.m_pGlowHeartAnimTilemap.SetPhantomTileMap(this.m_pGlowHeartTilemap);
			this.m_pLightingLoopAnimTilemap.SetPhantomTileMap(this.m_pLightingLoopTilemap);
			this.m_pMeterEffectAnimTilemap.SetPhantomTileMap(this.m_pMeterEffectTilemap);
			this.m_pSunGodFlameAnimTilemap.SetPhantomTileMap(this.m_pSymbolBasicSunGodAnim);
			this.m_pTitleInfoEnterAnimTilemap.SetPhantomTileMap(this.m_pTitleInfoTilemap);
			this.m_pTitleInfoExitAnimTilemap.SetPhantomTileMap(this.m_pTitleInfoTilemap);
			// The loop counts are fixed at 5, 5, 4 and 5, so each player array needs at least that
			// many entries.
			for (int i = 0; i < 5; i++)
			{
				this.m_pBeautyLandAnimTilemap[i].SetPhantomTileMap(this.m_pBeautyLandTilemap);
			}
			for (int i = 0; i < 5; i++)
			{
				this.m_pRespinFireAnimTilemap[i].SetPhantomTileMap(this.m_pRespinFireTilemap);
			}
			for (int i = 0; i < 4; i++)
			{
				// Each gem player gets its own tile map by index, while the other loops share one
				// map across all players.
				this.m_pGemAnimTilemap[i].SetPhantomTileMap(this.m_pGemTilemap[i]);
			}
			for (int i = 0; i < 5; i++)
			{
				this.m_pSymbolLandAnimTilemap[i].SetPhantomTileMap(this.m_pSymbolLandTilemap);
			}
		}
		#endregion

		#region PhantomText Loading Methods
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
			// The remaining free-spin counter drawn during free spins uses the dashboard credits
			// font.
			this.remainingFreeSpinsText.SetFont(this.obderelDashboardCreditsFont);
		}
		#endregion

		#region Flush
		public override void FlushAllTextures(float fTime)
		{
			// The base textures are flushed first, then this game's two bundles.
			base.FlushAllTextures(fTime);
			this.bundle1.Flush();
			this.bundle2.Flush();
		}
		#endregion

		#region Slot Info
		public override string GetSlotName()
		{
			return "Brazilian Beauty";
		}

		/// <summary>
		/// INITIAL_STATE is the only member.
		/// </summary>
		public enum BrazilianBeautySlotGameStates
		{
			INITIAL_STATE = 0,
		}
		#endregion
	}
}
