namespace RENNOTIA.Foundation.Slot.WildZone
{
	/// <summary>
	/// Wild Zone: three reels and one line. Each reel stops where its math class's weights send
	/// it; a wild stands for any symbol and multiplies the pay, and mixed bars count as one
	/// another, paying the math class's any-bar pay. The wild pays more on a max bet. The game's
	/// own code is not in the first commit: each symbol code of the strips is its own symbol
	/// image.
	/// </summary>
	public class WildZoneSlotGame : ClassicSlotGame
	{
		public abstract class WildZoneMathClass : PhantomMathModel
		{
			public abstract void InitReelProbs(SlotReel[] slotReels);
			public abstract void InitSymbolPays(int[,] symbolPays, bool bIsMaxBetSpin);
			public virtual void InitWeightTables() { }
			public abstract int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount);
			public abstract bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol);
			public abstract int GetAnyBarPay(int symbolType, int count);
			public abstract int GetRandomReelStop(int reel);
		}

		private WildZoneMathClass Math { get { return (WildZoneMathClass)mathModel; } }

		public override void Awake()
		{
			base.Awake();
			m_iNumberOfReels = 3;
		}

		public override void InitPreAssetVariables()
		{
			m_iNumberOfPaylines = 1;
			m_iPaylinesBetCount = 1L;
		}

		public override void InitMathModel()
		{
			Math.SetSymbolImageIndices(MapSymbols(0, 1, 32, 33, 35, 41, 126, 127, 128, 129));
		}

		public override int GetWildSymbol()
		{
			return Math.symbolImageIndices[1];
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			Math.InitSymbolPays(symbolPays, IsMaxBet());
		}

		public override void InitReelProbs()
		{
			Math.InitReelProbs(slotReels);
		}

		/// <summary>
		/// The pays of the spin's bet (the wild's pay is the max bet's on a max bet), and each
		/// reel to its weighted stop.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			InitSymbolPays();
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				iCheatSymbols[r] = bShouldNextSpinBeCheat ? iCheatSymbols[r] : Math.GetRandomReelStop(r);
			}
			bShouldNextSpinBeCheat = true;
			base.SetAllReelsToSpin();
		}

		/// <summary>
		/// Three in a run from the left: the same symbol, wilds, or bars that count as the first
		/// symbol. Mixed bars pay the any-bar pay, the rest their pay; wilds multiply it.
		/// </summary>
		public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
		{
			int symbol = paylineSymbols[0];
			for (int s = 0; s < paylineSymbols.Size() && SymbolIsWild(symbol); s++)
			{
				symbol = paylineSymbols[s];
			}
			bool bMixed = false;
			int count = 0;
			while (count < paylineSymbols.Size() && (paylineSymbols[count] == symbol || SymbolIsWild(paylineSymbols[count]) || Math.SymbolCountsAsSymbol(symbol, paylineSymbols[count])))
			{
				bMixed |= paylineSymbols[count] != symbol && !SymbolIsWild(paylineSymbols[count]);
				count++;
			}
			long credits = bMixed ? Math.GetAnyBarPay(symbol, count) : GetSymbolPayout(symbol, count);
			credits *= m_iBetPerLine * (SymbolIsWild(symbol) ? 1 : Math.GetWildMultiplier(paylineSymbols, count));
			if (credits > 0)
			{
				WinningLineInfo info = new WinningLineInfo();
				info.winningLineType = WinningLineTypes.STANDARD_PAYLINE;
				info.paylineIndex = payline;
				info.winningSymbolCount = count;
				info.AddWinningSymbol(symbol);
				info.creditsWon = credits;
				info.text = GetLinePayText(payline + 1, credits);
				SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[symbol], count, m_bDoingFreeSpins, credits));
				AddWinningLine(info);
			}
		}
	}

	[UnityEngine.RequireComponent(typeof(WildZoneSlotGame))]
	public class SDSlotWildZoneGameController : SGSlotGameController<WildZoneSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			Slot.mathModel = new WildZoneOBDEREL90Percent();
		}
	}
}
