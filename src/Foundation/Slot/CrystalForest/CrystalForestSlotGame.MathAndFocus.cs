/*
 * Crystal Forest's slot game binds its own tile maps, fonts and particle systems to symbols,
 * sprites and texts whenever the game takes focus, and declares the abstract math contract that
 * fills reel probabilities and the pay table. Each focus hook calls its base version first and
 * then applies this game's assets, so these bindings are the ones left in place. Particle shutdown
 * and texture flushing extend the base cleanup the same way.
 */
using System;
using PowerUI;
using UnityEngine;
using Random=UnityEngine.Random;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	public partial class CrystalForestSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// A math model for this game must fill reel probabilities for both base and free-spin
		/// reels, and a two-dimensional symbol pay table.
		/// </summary>
		public abstract class CrystalForestMathClass : PhantomMathModel
		{
			public abstract void InitReelProbs(SlotReel[] slotReels);
			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
			public abstract void InitSymbolPays(int[,] symbolPays);
		}

		public override void InitAnimatingTileMapsOnFocus()
		{
			// Running the base first means any defaults it assigns are replaced by the assignments
			// below.
			base.InitAnimatingTileMapsOnFocus();	// call the base class first
			
			// set the custom ones
			animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pJackpotSymbolTilemap);
			// Symbols 1 to 9 use only the static map, while symbol 0 above also takes the jackpot
			// map.
			animatingSymbols[1].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[2].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[3].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[4].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[5].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[6].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[7].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[8].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[9].SetPhantomTileMap(m_pStaticSymbolTilemap);
			
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FROG].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_SNOWFLAKES].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_SPELLBOOK].SetPhantomTileMap(m_pStaticSymbolTilemap);
			// The wild pairs the static map with its own wild tile map.
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pWildSymbolTilemap);
			
			// Index 14 pairs the static map with the free-spin jackpot map, as symbol 0 does with
			// the base jackpot map.
			animatingSymbols[14].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pFSJackpotSymbolTilemap);
			
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_WOLF].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_DRAGON].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_GOATBOY].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_UNICORN].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_CANDLE].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_FROG].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES].SetPhantomTileMap(m_pStaticSymbolTilemap);
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK].SetPhantomTileMap(m_pStaticSymbolTilemap);
			// The free-spin wild likewise takes its own free-spin wild map.
			animatingSymbols[CRYSTAL_FOREST_SYMBOL_FS_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pFSWildSymbolTilemap);		

			// Crystal Ball Maps
			for(int i = 0; i < 5; i++)
			{
				// Each of the five crystal animations passes its crystal tile map as both
				// arguments.
				m_pCrystalsAnimTilemap[i].SetPhantomTileMap(m_pCrystalsTilemap[i], m_pCrystalsTilemap[i]);
			}		
		}

		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();		// call the base class first

			// Set any custom text items we want
			obderelMessageCenterText.SetFont(m_pCrystalForestMessageFont);

			// All three meters share the same meter font.
			creditsText.SetFont(pFont_MeterFontsUpdated);
			betText.SetFont(pFont_MeterFontsUpdated);
			winText.SetFont(pFont_MeterFontsUpdated);
		}

		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();	// call the base class first to initialize its sprites

			// Cascade display symbols

			for(int i = 0; i < 5; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					// Every cell of the 5 by 3 cascade sprite grid draws from the static symbol
					// map.
					m_pCascadeSymbolSprite[i,j].SetPhantomTileMap(m_pStaticSymbolTilemap);
				}
			}
			
			// Entries 0 to 2 get crystal meter maps and entries 3 to 7 get free-play count maps.
			m_pBonusMeterTilesSprite[0].SetPhantomTileMap(m_pBonusMeterCrystal1Tilemap);
			m_pBonusMeterTilesSprite[1].SetPhantomTileMap(m_pBonusMeterCrystal2Tilemap);
			m_pBonusMeterTilesSprite[2].SetPhantomTileMap(m_pBonusMeterCrystal3Tilemap);
			
			m_pBonusMeterTilesSprite[3].SetPhantomTileMap(m_pBonusMeter7FreeplaysTilemap);
			m_pBonusMeterTilesSprite[4].SetPhantomTileMap(m_pBonusMeter10FreeplaysTilemap);
			m_pBonusMeterTilesSprite[5].SetPhantomTileMap(m_pBonusMeter15FreeplaysTilemap);
			m_pBonusMeterTilesSprite[6].SetPhantomTileMap(m_pBonusMeter25FreeplaysTilemap);
			m_pBonusMeterTilesSprite[7].SetPhantomTileMap(m_pBonusMeter50FreeplaysTilemap);

			m_pPlaysLeftTextSprite.SetFont(m_pPlaysLeftFontSCALED);

			m_pFreeSpinPlaysRemainSprite.SetPhantomTileMap(m_pFreeSpinPlaysRemainingTilemap);

			m_pBonusTriggerFontSprite.SetFont(m_pBonusTriggerFont);

			m_pBonusCreditsWonFontSprite.SetFont(m_pBonusCreditsWonFont);

			// Hook up the transition screen sprites
			m_pTransitionBackgroundSprite.SetPhantomTileMap(m_pTransitionButtonTilemap);
			// This is the same start-bonus particle system that KillAllParticleSystems stops.
			m_pTransitionButtonSprite.SetParticleSystem(m_pStartBonusParticleSystem);

			//Hook up the credits won screen sprites
			m_pCreditsWonButtonSprite.SetParticleSystem(m_pCreditsWonParticleSystem);
			m_pMoreCreditsWonButtonSprite.SetParticleSystem(m_pMoreFreePlaysParticleSystem);

			// Hook up Animating Sprites
			for(int i= 0; i < 5; i++)
			{
				// These are the animating crystal maps set up in InitAnimatingTileMapsOnFocus.
				pSprite_CrystalAnimations[i].SetAnimatingTileMap(m_pCrystalsAnimTilemap[i]);
			}

			// Hook up the crystal bonus FX
			m_pCrystalFxSprite.SetPhantomTileMap(m_pCrystalFxTilemap);
		}

		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
			
			// Each system is checked for null, so this can run while any of them is unassigned.
			if (this.m_pStartBonusParticleSystem != null)
			{
				this.m_pStartBonusParticleSystem.KillAll();
			}
			if (this.m_pCreditsWonParticleSystem != null)
			{
				this.m_pCreditsWonParticleSystem.KillAll();
			}
			if (this.m_pMoreFreePlaysParticleSystem != null)
			{
				this.m_pMoreFreePlaysParticleSystem.KillAll();
			}
		}
		
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			// After the base flush, this game's own bundle is flushed as well; fTime goes only to
			// the base.
			bundle.Flush();
		}

		public override string GetSlotName()
		{
			// A fixed display name for this game.
			return "Crystal Forest";
		}
	}
}
