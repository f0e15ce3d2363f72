/*
 * Holds the reels of one reel set and turns their landed symbols into winnings. SpinOneReel takes
 * each reel's stop from the math model, or from the cheat stops, and clears the previous wins.
 * Update advances every reel; when a reel lands with none still spinning, it evaluates the
 * paylines before calling the landed delegate. Scatter pays join the list only when
 * SetScatterPayout is called after that evaluation. ShowWinningLine and EndPaylineCycle drive the
 * payline renderer. Throughout, visible rows are numbered from 1 to the reel's visible row count.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The reels of one Hydra reel set (the main game's or the free spins'), their paylines, and
	/// the evaluation of a spin: line wins, read left to right with wilds standing in, and scatter
	/// pays, counted anywhere on the visible rows. When the last spinning reel lands the wins are
	/// found and sorted, and the game reads them from GetCurrentWinningLines.
	/// </summary>
	public class HydraReelSet
	{
		public delegate void DelegateHandleReelLandedEvent(int iReelSetID, int iReelID);
		public delegate int DelegateGetMultiplierForPayout();

		public bool m_bInstaSpinsEnabled;

		/// <summary>
		/// Indexed by payline; a line beyond its length is drawn white.
		/// </summary>
		protected PhantomColor[] pActivePaylineColors = new PhantomColor[0];
		private PhantomArrayList<HydraSlotReel> pReels = new PhantomArrayList<HydraSlotReel>();
		private PhantomArrayList<WinningLineInfo> pWinningLines = new PhantomArrayList<WinningLineInfo>();
		private DelegateHandleReelLandedEvent handleReelLanded;
		private DelegateGetMultiplierForPayout getMultiplierForPayout;
		private HydraPaylineRenderer pPaylineRenderer;
		private PhantomFont pMessageFont;
		private PhantomRect rectDashboardMessage;
		private int[][] iPaylineShapes = new int[0][];
		private int iReelSetID;
		private int iCurrentWinningLineIndex;
		/// <summary>
		/// Both this and the bet count below default to 1. The bet count caps how many payline
		/// shapes FindWinningLines checks.
		/// </summary>
		private long i64BetPerLine = 1;
		private long i64PaylinesBetCount = 1;
		private bool bActive;
		private bool bVisible;
		private bool bBroadcastLineInfo;
		private bool bCheating;
		/// <summary>
		/// One row per reel, of which only each reel's first entry is read.
		/// </summary>
		private int[][] iCheatStops;

		public void Add(HydraSlotReel reel) { pReels.Add(reel); }

		public virtual void Init()
		{
			iCurrentWinningLineIndex = 0;
			pWinningLines.Clear();
		}

		public void SetReelSetID(int id) { iReelSetID = id; }
		public int GetReelSetID() { return iReelSetID; }
		public void AttachPaylineShapes(int[][] shapes) { iPaylineShapes = shapes; }
		public void AttachPaylineColors(PhantomColor[] colors) { pActivePaylineColors = colors; }
		public void AttachPaylineRenderer(HydraPaylineRenderer renderer) { pPaylineRenderer = renderer; }
		public void AttachHandleReelLandedEventDelegate(DelegateHandleReelLandedEvent d) { handleReelLanded = d; }
		public void AttachGetMultiplierForPayoutDelegate(DelegateGetMultiplierForPayout d) { getMultiplierForPayout = d; }
		public void SetBetPerLine(long betPerLine) { i64BetPerLine = betPerLine; }
		public void SetPaylinesBetCount(long count) { i64PaylinesBetCount = count; }
		public void SetMessageFont(PhantomFont font) { pMessageFont = font; }
		public void SetDashboardMessageRect(PhantomRect rect) { rectDashboardMessage = rect; }
		public void SetIsActive(bool active) { bActive = active; }
		public bool GetIsActive() { return bActive; }
		public void SetIsVisible(bool visible) { bVisible = visible; }
		public void SetDoBroadcastLineInfo(bool broadcast) { bBroadcastLineInfo = broadcast; }

		public HydraSlotReel GetReel(int reel) { return pReels[reel]; }
		public int GetNumberOfReels() { return pReels.Size(); }
		public int GetNumberOfVisibleRowsForReel(int reel) { return pReels[reel].GetNumberOfVisibleRows(); }
		public int[] GetPaylineShape(int payline) { return iPaylineShapes[payline]; }
		public PhantomRect GetClipRectForReel(int reel) { return pReels[reel].GetClipRect(); }

		/// <summary>
		/// The rectangle around every reel's clip rectangle.
		/// </summary>
		public PhantomRect GetClipRect()
		{
			PhantomArrayList<PhantomRect> rects = new PhantomArrayList<PhantomRect>();
			foreach (HydraSlotReel reel in pReels)
			{
				rects.Add(reel.GetClipRect());
			}
			// Needs at least one reel. The rectangle runs from the first reel's left edge to the
			// last reel's right edge and takes the first reel's top and height. Example: first at
			// x 100 and last at x 500 with width 150 gives width 550.
			PhantomRect first = rects[0], last = rects[rects.Size() - 1];
			return new PhantomRect(first.x, first.y, last.x + last.w - first.x, first.h);
		}

		public HydraSymbol GetHydraSymbolImage(int reel, int row) { return pReels[reel].GetReelSymbol(row); }
		public int GetSymbolImageIndex(int reel, int row) { return pReels[reel].GetReelSymbol(row).GetIndex(); }
		public int GetSymbolImageIndexOffReelStrip(int reel, int row) { return pReels[reel].GetSymbolIndexOffReelStrip(row); }
		public void SetSymbolType(int reel, int row, int symbol) { pReels[reel].SetSymbolType(row, symbol); }
		public PhantomPoint GetSymbolMidPosition(int reel, int row) { return pReels[reel].GetRowMidPosition(row); }

		public int GetNumberOfSymbolsOnReel(int reel, int symbol)
		{
			int count = 0;
			// Row 0 is never read; visible rows run from 1 to the count.
			for (int row = 1; row <= GetNumberOfVisibleRowsForReel(reel); row++)
			{
				if (GetSymbolImageIndex(reel, row) == symbol)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// The symbol's count on the visible rows, the wilds with it when they are counted.
		/// </summary>
		public int GetTotalNumberOfSymbolsOnReels(int symbol, bool bCountWilds)
		{
			int count = 0;
			for (int reel = 0; reel < GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= GetNumberOfVisibleRowsForReel(reel); row++)
				{
					HydraSymbol cell = GetHydraSymbolImage(reel, row);
					// A wild that is also the symbol asked for counts once.
					if (cell.GetIndex() == symbol || (bCountWilds && cell.IsWild()))
					{
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// The first visible row of the reel showing the symbol, or -1.
		/// </summary>
		public int GetSymbolRowOnReel(int reel, int symbol)
		{
			for (int row = 1; row <= GetNumberOfVisibleRowsForReel(reel); row++)
			{
				if (GetSymbolImageIndex(reel, row) == symbol)
				{
					return row;
				}
			}
			return -1;
		}

		public void RandomizeReels()
		{
			foreach (HydraSlotReel reel in pReels)
			{
				// Unity's integer Random.Range excludes its upper bound, so positions run from 0
				// to iMaxReelStop - 1.
				reel.SetReelPosition(UnityEngine.Random.Range(0, reel.iMaxReelStop));
			}
		}

		/// <summary>
		/// The next spin lands on the stops given to CheatAllReels instead of the math model's.
		/// </summary>
		public void SetReelsToCheat() { bCheating = true; }
		public bool GetIsCheating() { return bCheating; }
		public void CheatAllReels(int[][] stops) { iCheatStops = stops; }

		public void SpinOneReel(int reel, float fStopDelay, PhantomMathModel mathModel)
		{
			// Cheat stops are used only while the flag is set and stops have been given; otherwise
			// the math model picks the stop for this reel set and reel.
			int stop = bCheating && iCheatStops != null ? iCheatStops[reel][0] : mathModel.GetNextReelStop(iReelSetID, reel);
			// Clearing the flag on the last reel lets every reel of the spin read the cheat stops,
			// provided the reels are spun in order. iCheatStops itself stays stored.
			if (reel == GetNumberOfReels() - 1)
			{
				bCheating = false;
			}
			// Each reel's spin clears the previous wins, their index and the boxes, so old lines
			// are not shown while the reels move.
			pWinningLines.Clear();
			iCurrentWinningLineIndex = 0;
			if (pPaylineRenderer != null)
			{
				pPaylineRenderer.Reset();
			}
			pReels[reel].Spin(stop);
			// A negative delay leaves stopping to a later StopReel call.
			if (fStopDelay >= 0f)
			{
				pReels[reel].Stop(fStopDelay);
			}
		}

		public void StopReel(int reel, float delayMS)
		{
			// With insta-spins on, the reel stops at once and the given delay is ignored.
			pReels[reel].Stop(m_bInstaSpinsEnabled ? 0f : delayMS);
		}

		public bool IsReelDoneSpinning(int reel) { return pReels[reel].IsDoneSpinning(); }

		public bool AreAnyReelsSpinning()
		{
			foreach (HydraSlotReel reel in pReels)
			{
				if (reel.IsSpinning())
				{
					return true;
				}
			}
			return false;
		}

		public virtual void Update()
		{
			for (int i = 0; i < pReels.Size(); i++)
			{
				// A true result from the reel's Update is treated as that reel landing on this
				// frame.
				if (pReels[i].Update())
				{
					// Only the last reel to land triggers evaluation. It runs before the landed
					// delegate, so the handler already sees this spin's line wins.
					if (!AreAnyReelsSpinning())
					{
						EvaluatePaylines();
					}
					if (handleReelLanded != null)
					{
						handleReelLanded(iReelSetID, i);
					}
				}
			}
			if (pPaylineRenderer != null)
			{
				pPaylineRenderer.Update();
			}
		}

		public virtual void Draw()
		{
			// Hidden reel sets still update; only drawing is skipped.
			if (!bVisible)
			{
				return;
			}
			foreach (HydraSlotReel reel in pReels)
			{
				reel.Draw();
			}
			if (pPaylineRenderer != null)
			{
				pPaylineRenderer.Draw();
			}
		}

		/// <summary>
		/// Finds the line wins of the reels as they stand, replacing the current winning lines.
		/// </summary>
		public void EvaluatePaylines()
		{
			// Replaces the whole list, earlier scatter wins included, so SetScatterPayout must
			// come after this to add them.
			pWinningLines = ReSortWinningLines(FindWinningLines(i64BetPerLine));
			iCurrentWinningLineIndex = 0;
		}

		private PhantomArrayList<WinningLineInfo> FindWinningLines(long betPerLine)
		{
			PhantomArrayList<WinningLineInfo> lines = new PhantomArrayList<WinningLineInfo>();
			// The multiplier scales the bet per line passed to each payline; without a delegate it
			// is 1.
			int multiplier = getMultiplierForPayout != null ? getMultiplierForPayout() : 1;
			for (int payline = 0; payline < i64PaylinesBetCount && payline < iPaylineShapes.Length; payline++)
			{
				WinningLineInfo line = EvaluatePayline(payline, betPerLine * multiplier);
				if (line != null)
				{
					lines.Add(line);
				}
			}
			return lines;
		}

		/// <summary>
		/// The win of one payline: the run from the left of the first symbol that is not wild,
		/// wilds standing in where that symbol allows them, or the run of wilds alone where that
		/// pays more. Null when the line pays nothing.
		/// </summary>
		protected WinningLineInfo EvaluatePayline(int payline, long betPerLine)
		{
			// shape[reel] is the visible row on each reel, and its length sets how many reels the
			// line spans.
			int[] shape = iPaylineShapes[payline];
			HydraSymbol lineSymbol = null;
			HydraSymbol wildSymbol = null;
			int wildRun = 0;
			// First pass: counts the leading wilds and stops at the first symbol that is not wild,
			// which becomes the line symbol. A line made only of wilds leaves lineSymbol null, so
			// only the wild run can pay.
			for (int reel = 0; reel < shape.Length; reel++)
			{
				HydraSymbol symbol = GetHydraSymbolImage(reel, shape[reel]);
				if (!symbol.IsWild())
				{
					lineSymbol = symbol;
					break;
				}
				wildSymbol = wildSymbol ?? symbol;
				wildRun++;
			}
			int count = 0;
			int wildMultiplier = 1;
			// A scatter as the first non-wild symbol gets no line pay; only the wild run before it
			// can pay.
			if (lineSymbol != null && !lineSymbol.IsScatterSymbol())
			{
				for (int reel = 0; reel < shape.Length; reel++)
				{
					HydraSymbol symbol = GetHydraSymbolImage(reel, shape[reel]);
					// A wild continues the run only if the line symbol accepts substitution, and
					// then its payline multiplier multiplies in. Example: two 2x wilds make 4.
					bool standsIn = symbol.IsWild() && lineSymbol.CanWildsSubstitute();
					if (symbol.GetIndex() != lineSymbol.GetIndex() && !standsIn)
					{
						break;
					}
					wildMultiplier *= standsIn ? symbol.GetPaylineMultiplier() : 1;
					count++;
				}
			}
			// Example: W W A A B, where A accepts wilds, A pays 10 for four and the wilds are 2x,
			// gives count 4 and linePay 10 × 4 = 40. If the wild pays 5 for two with wild-only
			// multiplier 1, wildPay is 5, so the A line wins.
			long linePay = lineSymbol != null ? (long)lineSymbol.GetSymbolPay(count) * wildMultiplier : 0L;
			long wildPay = wildSymbol != null ? (long)wildSymbol.GetSymbolPay(wildRun) * wildSymbol.GetWildOnlyMultiplier() : 0L;
			if (linePay <= 0L && wildPay <= 0L)
			{
				return null;
			}
			// Ties go to the line symbol, since the wilds win only when they pay strictly more.
			bool wildsWin = wildPay > linePay;
			WinningLineInfo line = new WinningLineInfo();
			line.winningLineType = WinningLineTypes.STANDARD_PAYLINE;
			line.paylineIndex = payline;
			line.winningSymbolCount = wildsWin ? wildRun : count;
			// betPerLine here already includes the payout multiplier from FindWinningLines.
			line.creditsWon = (wildsWin ? wildPay : linePay) * betPerLine;
			line.SetWinningHydraSymbol(wildsWin ? wildSymbol : lineSymbol);
			line.AddWinningSymbol(line.GetWinningSymbol().GetIndex());
			PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
			// Marks the first winningSymbolCount reels of the shape, which is the run from the
			// left for either kind of win.
			for (int reel = 0; reel < line.winningSymbolCount; reel++)
			{
				line.AddSymbolOfInterest(reel, shape[reel]);
				symbols.Add(GetHydraSymbolImage(reel, shape[reel]));
			}
			line.SetSymbolsInPayline(symbols);
			line.payboxColor = GetPaylineColor(line);
			return line;
		}

		/// <summary>
		/// Adds the pays of the scatter symbols on the visible rows, by their count, times the total
		/// bet.
		/// </summary>
		public void SetScatterPayout(long totalBet, long betPerLine, bool bDoingFreeSpins)
		{
			// Each scatter symbol type is paid at most once, however many copies show.
			PhantomArrayList<int> counted = new PhantomArrayList<int>();
			for (int reel = 0; reel < GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= GetNumberOfVisibleRowsForReel(reel); row++)
				{
					HydraSymbol symbol = GetHydraSymbolImage(reel, row);
					if (symbol.IsScatterSymbol() && !counted.Contains(symbol.GetIndex()))
					{
						counted.Add(symbol.GetIndex());
						WinningLineInfo line = GetScatterLine(symbol, totalBet);
						if (line != null)
						{
							pWinningLines.Add(line);
						}
					}
				}
			}
		}

		private WinningLineInfo GetScatterLine(HydraSymbol scatter, long totalBet)
		{
			// Counts every visible copy on all reels, without wilds.
			int count = GetTotalNumberOfSymbolsOnReels(scatter.GetIndex(), false);
			if (scatter.GetSymbolPay(count) <= 0)
			{
				return null;
			}
			WinningLineInfo line = new WinningLineInfo();
			line.winningLineType = WinningLineTypes.SCATTER;
			line.winningSymbolCount = count;
			// Scatter pays scale with the total bet, not the bet per line. Example: a pay of 5 at
			// a total bet of 50 gives 250.
			line.creditsWon = scatter.GetSymbolPay(count) * totalBet;
			line.SetWinningHydraSymbol(scatter);
			line.AddWinningSymbol(scatter.GetIndex());
			PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
			for (int reel = 0; reel < GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= GetNumberOfVisibleRowsForReel(reel); row++)
				{
					if (GetSymbolImageIndex(reel, row) == scatter.GetIndex())
					{
						line.AddSymbolOfInterest(reel, row);
						symbols.Add(GetHydraSymbolImage(reel, row));
					}
				}
			}
			line.SetSymbolsInPayline(symbols);
			return line;
		}

		/// <summary>
		/// The wins that the reels as they stand would pay, without making them the current ones.
		/// </summary>
		public PhantomArrayList<WinningLineInfo> GetDummyPaylines(long totalBet, long betPerLine, bool bDoingFreeSpins)
		{
			// Saves and restores the current list, so the current wins, their index and the
			// renderer stay as they were. These lines are not passed through ReSortWinningLines.
			PhantomArrayList<WinningLineInfo> saved = pWinningLines;
			pWinningLines = FindWinningLines(betPerLine);
			SetScatterPayout(totalBet, betPerLine, bDoingFreeSpins);
			PhantomArrayList<WinningLineInfo> dummy = pWinningLines;
			pWinningLines = saved;
			return dummy;
		}

		public virtual PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> lines)
		{
			return lines;
		}

		public virtual PhantomColor GetPaylineColor(WinningLineInfo line)
		{
			// Falls back to opaque white for lines without a colour, scatter lines among them when
			// their index stays 0 and no colours are attached.
			return line.paylineIndex < pActivePaylineColors.Length ? pActivePaylineColors[line.paylineIndex] : new PhantomColor(1f, 1f, 1f, 1f);
		}

		protected virtual void HandleBonusStarted(SlotEvent slotEvent)
		{
		}

		public PhantomArrayList<WinningLineInfo> GetCurrentWinningLines() { return pWinningLines; }
		public int GetCurrentWinningLineIndex() { return iCurrentWinningLineIndex; }
		public void AddWinningLine(WinningLineInfo line) { pWinningLines.Add(line); }

		public long GetTotalWinAmount()
		{
			long total = 0L;
			// Sums line and scatter wins alike, whatever the list holds at the time.
			foreach (WinningLineInfo line in pWinningLines)
			{
				total += line.creditsWon;
			}
			return total;
		}

		/// <summary>
		/// Shows a winning line: the boxes over its symbols.
		/// </summary>
		public void ShowWinningLine(WinningLineInfo line)
		{
			iCurrentWinningLineIndex = pWinningLines.IndexOf(line);
			if (pPaylineRenderer != null)
			{
				// The renderer resets first, so only this line's boxes remain.
				pPaylineRenderer.CreatePayline(line);
			}
		}

		/// <summary>
		/// Stops showing the winning lines; with bClearLines they are forgotten too.
		/// </summary>
		public void EndPaylineCycle(bool bClearLines = false)
		{
			// Lines are kept unless bClearLines is set, so they can be shown again.
			iCurrentWinningLineIndex = 0;
			if (bClearLines)
			{
				pWinningLines.Clear();
			}
			if (pPaylineRenderer != null)
			{
				pPaylineRenderer.Reset();
			}
		}
	}
}
