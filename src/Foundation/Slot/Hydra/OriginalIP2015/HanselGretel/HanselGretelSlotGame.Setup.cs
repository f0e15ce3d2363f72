/*
 * Builds HanselGretel's slot before play. It registers the game's asset map, sets counters, random
 * pickers and timings, hands out blank sprites, and then wires the math, symbol pays, symbols,
 * paylines and two reel sets. These steps lean on one another: the math loader and coordinates
 * come from the asset map's InitializeAssets, the symbols read the pay arrays that InitSymbolPays
 * sizes, and the reel sets read the payline configuration and the math model's strips. The helpers
 * below rewrite cells of the live reel sets and place the sky's clouds for the class's other
 * parts.
 */
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel
{
	/// <summary>
	/// The rest of HanselGretel's slot: the fields and helpers its other parts read, and its init
	/// chain (its assets, math, symbols and the two reel sets of morphing-symbol reels).
	/// </summary>
	public partial class HanselGretelSlotGame
	{
		protected PhantomSprite pSprite_Dummy;
		protected PhantomSprite pSprite_CrowAnim;
		protected PhantomSprite pSprite_WinMeterAmbientFreeSpins;
		protected PhantomSprite pSprite_ReelFrame;
		protected PhantomSprite pSprite_ReelFrameFS;
		/// <summary>
		/// Four cloud sprites; the entry at the same index in i_CloudLayers holds the layer that
		/// AssignCloudLayer picks for that cloud from its scale.
		/// </summary>
		protected PhantomSprite[] pSprites_Clouds;
		protected PhantomSprite[] pSprites_ReelPlateScenery;
		protected PhantomSprite[] pSprite_SymbolSwitchDummy;
		protected int[] i_CloudLayers;
		protected bool[] b_SymbolSwitched;
		// Each entry: reel, row and type (0 Hansel, 1 Gretel); the positions' entries: reel, row
		// and spin number.
		protected PhantomArrayList<int[]> pList_SymbolsToTurnWild;
		protected PhantomArrayList<int[]> pList_WildSymbolReelPositions;
		protected RandomWithoutRepeat rwr_HanselWhee;
		protected RandomWithoutRepeat rwr_GretelWhee;
		protected int iCurSpinOverlays;
		protected int i_SecondChanceState;
		protected int i_IntroState;
		protected int i_HanselRow;
		protected int i_GretelRow;
		protected int i_LaughVolume;
		protected int i_LaughVolumeVariance;
		protected float f_LaughWait;
		protected float f_LaughWaitVariance;
		/// <summary>
		/// Height of one of a reel's three rows, set in InitBaseGameCoords from the Reel1 rect.
		/// </summary>
		protected float f_SymbolHeight;
		protected bool b_FreezingDashboard;
		protected bool bDoneWithOutro;
		protected HydraSymbol[] pSymbols_Main;

		public override string GetSlotName()
		{
			return "Hansel and Gretel";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_HanselGretelSlotGame = new HanselGretelAssetMap(atlas);
			assetMapManager.Add(assetMap_HanselGretelSlotGame);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// 25 lines, the same count as the 25-line payline configuration that
			// InitPaylineRenderer installs.
			m_iNumberOfPaylines = 25;
			m_iPaylinesBetCount = 25L;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			// Picks among the three messages below, one index per message.
			rwr_EncouragementText = new RandomWithoutRepeat(0, 3);
			string_EncouragementText = new string[] { "Good luck!", "Feed the children!", "Beware the witch!" };
			// Eight choices, as many as the asset map's two joint, three Gretel and three Hansel
			// laugh samples together; the eat and whee pickers likewise match its four eat samples
			// and its three whee samples per child.
			rwr_LaughChoice = new RandomWithoutRepeat(0, 8);
			rwr_EatChoice = new RandomWithoutRepeat(0, 4);
			rwr_HanselWhee = new RandomWithoutRepeat(0, 3);
			rwr_GretelWhee = new RandomWithoutRepeat(0, 3);
			pList_SymbolsToTurnWild = new PhantomArrayList<int[]>();
			pList_WildSymbolReelPositions = new PhantomArrayList<int[]>();
			pList_HanselGretelSlotGameBaseCoords = new PhantomArrayList<PhantomRect>();
			f_LaughWait = 20000f;
			f_LaughWaitVariance = 5000f;
			i_LaughVolume = 80;
			i_LaughVolumeVariance = 3;
			fStoryboardWaitTime = 3000f;
			i_HanselRow = 2;
			i_GretelRow = 2;
		}

		private static PhantomSprite[] Sprites(int iCount)
		{
			PhantomSprite[] pSprites = new PhantomSprite[iCount];
			for (int i = 0; i < iCount; i++)
			{
				pSprites[i] = new PhantomSprite();
			}
			return pSprites;
		}

		private static PhantomSprite[][] SpriteGrid()
		{
			PhantomSprite[][] pSprites = new PhantomSprite[5][];
			for (int i = 0; i < 5; i++)
			{
				pSprites[i] = Sprites(5);
			}
			return pSprites;
		}

		/// <summary>
		/// The game's sprites, blank: its art is not in the repository.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// Sprites are handed out by index, so a new single sprite needs the count raised and a
			// slot of its own.
			PhantomSprite[] p = Sprites(32);
			pSprite_Dummy = p[0]; pSprite_CrowAnim = p[1]; pSprite_WinMeterAmbientFreeSpins = p[2]; pSprite_ReelFrame = p[3]; pSprite_ReelFrameFS = p[4];
			pSprite_SoundDummy = p[5]; pSprite_Hansel = p[6]; pSprite_Gretel = p[7]; pSprite_BonusIntroClickMeStart = p[8]; pSprite_BonusOutroClickMeStart = p[9];
			pSprite_BonusIntroClickMeEnd = p[10]; pSprite_BonusOutroClickMeEnd = p[11]; pSprite_BonusOutroWinAmount = p[12]; pSprite_HanselBKG = p[13]; pSprite_GretelBKG = p[14];
			pSprite_HanselLandThreeTall = p[15]; pSprite_GretelLandThreeTall = p[16]; pSprite_HanselStickyButt = p[17]; pSprite_GretelStickyButt = p[18]; pSprite_HanselEatParticles = p[19];
			pSprite_GretelEatParticles = p[20]; pSprite_SecondChanceRespinParticles = p[21]; pSprite_SecondChanceRespin = p[22]; pSprite_HunterPayAnim = p[23]; pSprite_HunterPayAnimParticles = p[24];
			pSprite_HunterLandAnim = p[25]; pSprite_HunterNudgeAnim = p[26]; pSprite_WitchPayAnim = p[27]; pSprite_WitchPayAnimParticles = p[28]; pSprite_WitchLandAnim = p[29];
			pSprite_WitchNudgeAnim = p[30]; pSprite_FSOutroBKG = p[31];
			pSprite_FSOutroParticles = new PhantomSprite();
			pSprites_Clouds = Sprites(4);
			i_CloudLayers = new int[4];
			pSprites_ReelPlateScenery = Sprites(3);
			// Zero-length arrays: nothing can be indexed in them until they are replaced.
			pSprite_SymbolSwitchDummy = Sprites(0);
			b_SymbolSwitched = new bool[0];
			pSprites_HanselWildPays = Sprites(5); pSprites_GretelWildPays = Sprites(5);
			pSprite_HanselGrabbers = Sprites(3); pSprite_GretelGrabbers = Sprites(3);
			pSprites_HanselEater = Sprites(3); pSprites_GretelEater = Sprites(3);
			pSprite_StuckFullReelBorders = Sprites(5); pSprite_HunterReelNudgers = Sprites(5); pSprite_WitchReelNudgers = Sprites(5);
			pSprite_BonusLandingParticles = Sprites(5); pSprites_BonusLandAnim = Sprites(5); pSprites_WildSpinOverlays = Sprites(4);
			pSprites_HunterLandRightParticles = Sprites(5); pSprites_HunterLandLeftParticles = Sprites(5); pSprites_HunterLandTopParticles = Sprites(5); pSprites_HunterLandBotParticles = Sprites(5);
			pSprites_WitchLandRightParticles = Sprites(5); pSprites_WitchLandLeftParticles = Sprites(5); pSprites_WitchLandTopParticles = Sprites(5); pSprites_WitchLandBotParticles = Sprites(5);
			// Each grid holds five reels of five sprites, indexed [reel][row];
			// SetWildsBasedOnOverlay reads rows 1 to 4 of pSprite_StuckFreeSpinWilds.
			pSprite_WildCounters = SpriteGrid(); pSprite_StuckFreeSpinWilds = SpriteGrid(); pSprite_StuckFreeSpinBorders = SpriteGrid();
			pSprites_CounterWildPay = SpriteGrid(); pSprites_CounterWildPayFS = SpriteGrid();
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			// The loader comes from the asset map's InitializeAssets, so the map has to be loaded
			// by now, and the loader is set before InitMathVars runs.
			mathModel.SetMathLoader(assetMap_HanselGretelSlotGame.pMathLoader);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// Six pay entries per symbol; InitSymbolLists reads this array at each of the 32
			// symbol ids.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSymbolPay[i] = new int[6];
			}
			mathModel.InitSymbolPays(iSymbolPay);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			CoordLoader pCoords = assetMap_HanselGretelSlotGame.pCoords;
			// Slot 0 of the shared base coords takes the reel plate; the loop then adds the
			// coordinate file's first nine rects by position.
			pList_HydraBaseCoords[0] = pCoords.GetRect("BaseReelPlate");
			for (int i = 0; i < 9; i++)
			{
				pList_HanselGretelSlotGameBaseCoords.Add(pCoords.GetRect(i));
			}
			// One row's height: a Reel1 rect 300 high gives 100.
			f_SymbolHeight = pCoords.GetRect("Reel1").h / 3.0f;
		}

		/// <summary>
		/// The same 25 lines over 5 reels of 3 rows as BettyBoop's.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			// InitReelSets reads the shapes and colours from this configuration, so it has to
			// exist before the reel sets are built.
			pPaylineConfiguration = new PaylineConfiguration_25Lines_BettyBoop();
		}

		public override void InitCelebrations()
		{
			// Plain Hydra celebrations, with no game-specific samples.
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			PhantomRect rectSymbol = assetMap_HanselGretelSlotGame.pCoords.GetRect("Reel1");
			pSymbols_Main = new HydraSymbol[HanselGretelSymbols.COUNT];
			for (int i = 0; i < pSymbols_Main.Length; i++)
			{
				// Every symbol uses the Reel1 width and a third of its height as its cell, and
				// takes the pay row at its own id.
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_HanselGretelSlotGame.pAnims_StaticSymbols[i], rectSymbol.w, rectSymbol.h / 3.0f);
				pSymbols_Main[i].SetSymbolPay(iSymbolPay[i]);
				// Only the bonus passes false as the second flag.
				pSymbols_Main[i].SetWildBehavior(IsWild(i), i != HanselGretelSymbols.BONUS);
			}
			pSymbols_Main[HanselGretelSymbols.BONUS].SetIsBonusSymbol(true);
		}

		private static bool IsWild(int iSymbol)
		{
			// The wild ids are 0, 1 and 12, plus the sticky wilds 28 to 31; COUNT of 32 caps the
			// last test.
			return iSymbol == HanselGretelSymbols.WILD || iSymbol == HanselGretelSymbols.HANSEL_WILD || iSymbol == HanselGretelSymbols.GRETEL_WILD || iSymbol >= HanselGretelSymbols.GRETEL_STICKY;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			int[][][] iReelProbs = mathModel.iReelProbs;
			// Set 0 takes the first strip array and set 1 the second, and both use the same
			// symbols and lines.
			for (int i = 0; i < 2; i++)
			{
				InitReelSet(i, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), iReelProbs[i]);
			}
			// Only the main set starts active, visible and broadcasting line info.
			GetMainReelSet().SetIsActive(true);
			GetMainReelSet().SetIsVisible(true);
			GetMainReelSet().SetDoBroadcastLineInfo(true);
		}

		protected override HydraSlotReel CreateSlotReel(int reelSetID, int reel, HydraSymbol[] symbols, int[] reelProbs)
		{
			// Reel index 0 takes the Reel1 rect, and each reel shows 3 rows.
			return new HydraMorphingSymbolSlotReel(reel, symbols, reelProbs, 3, assetMap_HanselGretelSlotGame.pCoords.GetRect("Reel" + (reel + 1)));
		}

		/// <summary>
		/// Turns every Hansel on the main reels into the given symbol.
		/// </summary>
		private void SwitchAllHanselsToSymbol(int iSymbol)
		{
			SwitchAllToSymbol(HanselGretelSymbols.HANSEL, HanselGretelSymbols.HANSEL_NUDGE1, iSymbol);
		}

		private void SwitchAllGretelsToSymbol(int iSymbol)
		{
			SwitchAllToSymbol(HanselGretelSymbols.GRETEL, HanselGretelSymbols.GRETEL_NUDGE1, iSymbol);
		}

		/// <summary>
		/// Matches ids from iFirst to iLast inclusive, so it relies on the Hansel ids (2 to 4) and
		/// the Gretel ids (5 to 7) staying contiguous; every other cell keeps its symbol.
		/// </summary>
		private void SwitchAllToSymbol(int iFirst, int iLast, int iSymbol)
		{
			HydraReelSet pSet = GetMainReelSet();
			for (int i = 0; i < pSet.GetNumberOfReels(); i++)
			{
				for (int j = 0; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					int iIndex = pSet.GetSymbolImageIndex(i, j);
					if (iIndex >= iFirst && iIndex <= iLast)
					{
						pSet.SetSymbolType(i, j, iSymbol);
					}
				}
			}
		}

		/// <summary>
		/// After the second-chance respin, each cell that shows a stuck wild's overlay takes that
		/// wild (the overlay's tile is the wild's symbol id).
		/// </summary>
		private void SetWildsBasedOnOverlay()
		{
			for (int i = 0; i < 5; i++)
			{
				for (int j = 1; j < 5; j++)
				{
					// A hidden overlay leaves its cell as the spin left it.
					if (pSprite_StuckFreeSpinWilds[i][j].GetVisible())
					{
						GetFreeReelSet().SetSymbolType(i, j, pSprite_StuckFreeSpinWilds[i][j].GetCurrentTile());
					}
				}
			}
		}

		/// <summary>
		/// The wild a switched symbol becomes: the plain wild, whose counter shows the spins left.
		/// </summary>
		private int GetWildForSpinNum(int iSpinNum)
		{
			return HanselGretelSymbols.WILD;
		}

		/// <summary>
		/// A cloud's start and end: from off the left edge to off the right, at a random height in
		/// the sky; a bigger cloud starts and ends further out.
		/// </summary>
		private PhantomPoint[] GetRandomMovesForScale(float fScale)
		{
			// The same height is used for the start and the end, so the cloud moves level; at
			// scale 2 it goes from x -0.2 to 1.2.
			float y = Random.Range(0.05f, 0.3f);
			return new PhantomPoint[] { new PhantomPoint(-0.1f * fScale, y), new PhantomPoint(1.0f + 0.1f * fScale, y) };
		}

		/// <summary>
		/// A small cloud lies far back, behind the first scenery; the biggest pass in front of all.
		/// </summary>
		private void AssignCloudLayer(int iCloud)
		{
			int iLayers = pSprites_ReelPlateScenery.Length + 1;
			// With three scenery sprites there are four layers. Scale 1 gives 0/2.5*4 = 0, scale
			// 2.25 gives 2, and scale 3.5 gives 4, which is capped to 3, the front.
			i_CloudLayers[iCloud] = Mathf.Min((int)((pSprites_Clouds[iCloud].GetScale() - 1.0f) / 2.5f * iLayers), iLayers - 1);
		}
	}
}
