/*
 * Supplies one fixed math setup for the Fortunes of the Caribbean slot: two sets of five reel
 * strips and a symbol pay table, all built from entries of the inherited symbolImageIndices table.
 * The two reel methods hand back new arrays for the set named for scatter free spins and for
 * regular play. InitSymbolPays registers pay rows with AddSymbolPay and then copies them into the
 * caller's matrix. Every value here is read from symbolImageIndices, so that table must be filled,
 * and hold at least 174 entries, before any override runs.
 */
namespace RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean
{
	/// <summary>
	/// Declares no fields of its own; symbolImageIndices, AddSymbolPay, GetSymbolPay,
	/// MAX_SYMBOL_COUNT and m_iNumberOfReels all come from outside this class, and the overrides
	/// below only supply data to them.
	/// </summary>
	public class FortunesOfTheCaribbeanMathObderel92Percent : FortunesOfTheCaribbeanSlotGame.FortunesOfTheCaribbeanMathClass {

		/// <summary>
		/// Adds no setup; anything the overrides read must already be prepared by the base
		/// constructor or before the overrides are called.
		/// </summary>
		public FortunesOfTheCaribbeanMathObderel92Percent()
			: base () {
		}

		/// <summary>
		/// Each call builds fresh arrays, so a caller that edits one does not change what later
		/// calls return. Each element is one stop of a strip, given as a symbolImageIndices entry
		/// rather than a raw number, so a symbol listed more often covers more of its strip. The
		/// strips hold 37, 39, 79, 81 and 67 stops for reels 1 to 5. No strip in this set uses
		/// entry 51, which the regular set carries on reels 3 to 5.
		/// </summary>
		public override void GetScatterFreeSpinReelProbs(out int[] reel1Probs, out int[] reel2Probs, out int[] reel3Probs, out int[] reel4Probs, out int[] reel5Probs) {
			// Reel 1 has a single entry-0 stop at position 3. Low entries recur most: entry 17
			// appears seven times and 18 six times, against once each for 8, 9 and 10.
			reel1Probs = new int[] {symbolImageIndices[17], symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[12],
				symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[17],
				symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[17],
				symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[17],
				symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[13]};

			// Reel 2 swaps reel 1's single entry-0 stop for a run of three at positions 3 to 5,
			// and has 39 stops in all.
			reel2Probs = new int[] {symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15],
				symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[16], symbolImageIndices[15],
				symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[9], symbolImageIndices[13],
				symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[8], symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12],
				symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[16]};

			// From reel 3 on, positions 3 to 12 hold a run of ten entry-0 stops; the same ten-stop
			// block opens reels 3, 4 and 5 of this set, where the regular set has 9, 8 and 10.
			reel3Probs = new int[] {symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[13],
				symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[18], symbolImageIndices[13],
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[11],
				symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[16],
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[13],
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[16],
				symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[14],
				symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[17]};

			// Reel 4 is the longest strip at 81 stops, so its ten entry-0 stops are a smaller
			// share of it, 10 of 81, than the same block on reel 5, 10 of 67.
			reel4Probs = new int[] {symbolImageIndices[16], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14],
				symbolImageIndices[10], symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[9], symbolImageIndices[17],
				symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[11], symbolImageIndices[16],
				symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[15],
				symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[15],
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[18],
				symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[11],
				symbolImageIndices[16], symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[14],
				symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[13]};

			// Reel 5 has 67 stops; entry 8 appears four times here, more often than on any other
			// strip of this set.
			reel5Probs = new int[] {symbolImageIndices[18], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[13],
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[8],
				symbolImageIndices[18], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12],
				symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[17],
				symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[17],
				symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[18], symbolImageIndices[10], symbolImageIndices[11]};
		}

		/// <summary>
		/// Follows the free spin method's pattern: new arrays per call, one symbolImageIndices
		/// entry per stop. The strips hold 36, 36, 78, 81 and 67 stops. Entry 51 appears only on
		/// reels 3, 4 and 5, four, three and three times.
		/// </summary>
		public override void GetRegularReelProbs(out int[] reel1Probs, out int[] reel2Probs, out int[] reel3Probs, out int[] reel4Probs, out int[] reel5Probs) {
			// One stop shorter than free spin reel 1, with entry 0 again only at position 3.
			reel1Probs = new int[] {symbolImageIndices[17], symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[17], symbolImageIndices[12],
				symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[18],
				symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[11],
				symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[9],
				symbolImageIndices[11], symbolImageIndices[13]};

			// Unlike free spin reel 2, this strip has a single entry-0 stop at position 3 instead
			// of a run of three.
			reel2Probs = new int[] {symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[13],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[9],
				symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[16], symbolImageIndices[15],
				symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[9], symbolImageIndices[8], symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15],
				symbolImageIndices[18], symbolImageIndices[14]};

			// The entry-0 run covers positions 3 to 11, nine stops, one fewer than in free spins.
			// The four entry-51 stops are spread apart rather than grouped.
			reel3Probs = new int[] {symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[9],
				symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[10],
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[17],
				symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[51], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[15],
				symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[17],
				symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14],
				symbolImageIndices[16], symbolImageIndices[51], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[18],
				symbolImageIndices[51], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[51],
				symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[18],
				symbolImageIndices[17], symbolImageIndices[16]};

			// Only eight entry-0 stops here, positions 3 to 10, the shortest run of reels 3 to 5.
			// Entry 8 also appears six times, far more than on the free spin reel 4.
			reel4Probs = new int[] {symbolImageIndices[16], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[11], symbolImageIndices[16],
				symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[16],
				symbolImageIndices[8], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[9],
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[9], symbolImageIndices[11],
				symbolImageIndices[16], symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[8],
				symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[12],
				symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[51], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[15],
				symbolImageIndices[18], symbolImageIndices[51], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[10],
				symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[51], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[9]};

			// Keeps the ten-stop entry-0 run at positions 3 to 12 seen in free spins. Its three
			// entry-51 stops sit at positions 45, 49 and 55.
			reel5Probs = new int[] {symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[13],
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[8],
				symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[13],
				symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[13],
				symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[51], symbolImageIndices[12], symbolImageIndices[17],
				symbolImageIndices[16], symbolImageIndices[51], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[14],
				symbolImageIndices[51], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[16]};
		}

		/// <summary>
		/// Registers one pay row per symbol through AddSymbolPay, then fills slotGameSymbolPays
		/// from GetSymbolPay. Each row gives a symbolImageIndices entry and five values, one per
		/// reel column later read back by GetSymbolPay. The first two values are 0 in every row
		/// here, so nothing is paid for those two columns. The slotGameSymbolPays argument is used
		/// only by the copy at the end.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays) {
			// Entry 0 ends at 400, the largest last value in the table, shared only with its
			// partner entry 135.
			AddSymbolPay(symbolImageIndices[0], 0, 0, 30, 100, 400);

			// Values never rise as the entry number rises from 8 to 18. For example, the third
			// value falls from 30 to 2 and the last from 200 to 30, so entry 8 pays most of this
			// block and entry 18 least.
			AddSymbolPay(symbolImageIndices[8], 0, 0, 30, 100, 200);
			AddSymbolPay(symbolImageIndices[9], 0, 0, 20, 75, 200);
			AddSymbolPay(symbolImageIndices[10], 0, 0, 20, 50, 200);
			AddSymbolPay(symbolImageIndices[11], 0, 0, 10, 20, 150);
			AddSymbolPay(symbolImageIndices[12], 0, 0, 10, 20, 100);
			// Entries 13 and 14 share one row, and so do entries 11 and 12 except for their last
			// value, 150 against 100.
			AddSymbolPay(symbolImageIndices[13], 0, 0, 5, 20, 100);
			AddSymbolPay(symbolImageIndices[14], 0, 0, 5, 20, 100);
			AddSymbolPay(symbolImageIndices[15], 0, 0, 2, 10, 60);
			AddSymbolPay(symbolImageIndices[16], 0, 0, 2, 10, 50);
			AddSymbolPay(symbolImageIndices[17], 0, 0, 2, 10, 40);
			AddSymbolPay(symbolImageIndices[18], 0, 0, 2, 10, 30);

			// Entry 51, found only on regular reels 3 to 5, gets an all-zero row and so pays
			// nothing through this table.
			AddSymbolPay(symbolImageIndices[51], 0, 0, 0, 0, 0);

			// This block repeats the first block's values with indices moved up by 135: 0 becomes
			// 135 and 8 through 18 become 143 through 153. None of these entries are used on the
			// strips above. Changing a row in one block leaves its partner as it was unless both
			// are edited.
			AddSymbolPay(symbolImageIndices[135], 0, 0, 30, 100, 400);

			AddSymbolPay(symbolImageIndices[143], 0, 0, 30, 100, 200);
			AddSymbolPay(symbolImageIndices[144], 0, 0, 20, 75, 200);
			AddSymbolPay(symbolImageIndices[145], 0, 0, 20, 50, 200);
			AddSymbolPay(symbolImageIndices[146], 0, 0, 10, 20, 150);
			AddSymbolPay(symbolImageIndices[147], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[148], 0, 0, 5, 20, 100);
			AddSymbolPay(symbolImageIndices[149], 0, 0, 5, 20, 100);
			AddSymbolPay(symbolImageIndices[150], 0, 0, 2, 10, 60);
			AddSymbolPay(symbolImageIndices[151], 0, 0, 2, 10, 50);
			AddSymbolPay(symbolImageIndices[152], 0, 0, 2, 10, 40);
			AddSymbolPay(symbolImageIndices[153], 0, 0, 2, 10, 30);

			// Entry 173 takes the same all-zero row as entry 51.
			AddSymbolPay(symbolImageIndices[173], 0, 0, 0, 0, 0);

			// The copy has to run after every AddSymbolPay call above, or it would read rows
			// before they are registered. It walks raw symbol numbers j from 0 to MAX_SYMBOL_COUNT
			// - 1, not symbolImageIndices entries. So slotGameSymbolPays needs at least
			// MAX_SYMBOL_COUNT rows and m_iNumberOfReels columns, or the write throws
			// IndexOutOfRangeException.
			for (int j = 0; j < MAX_SYMBOL_COUNT; j++) {
				for (int k = 0; k < m_iNumberOfReels; k++) {
					// Every cell in that range is written with whatever GetSymbolPay returns,
					// including cells for symbol numbers that never got a row from AddSymbolPay.
					slotGameSymbolPays[j, k] = GetSymbolPay(j, k);
				}
			}
		}
	}
}
