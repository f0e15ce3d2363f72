/*
 * Supplies the reel strips and pay table for one Crystal Forest math model. InitReelProbs and
 * InitFreeSpinReelProbs each build five int arrays of symbol values read from symbolImageIndices,
 * hand them to the five SlotReel objects, then randomize every reel's position. InitSymbolPays
 * registers one pay row per symbol and copies the resulting table into the caller's
 * two-dimensional array. The free-spin strips and pay rows use a second set of indices, 135 and
 * up, whose pay values repeat the base ones. All three methods read symbolImageIndices, so that
 * table has to be populated before any of them is called.
 */
namespace RENNOTIA.Foundation.Slot.CrystalForest
{
    /// <summary>
    /// Declares no fields of its own; symbolImageIndices, MAX_SYMBOL_COUNT, m_iNumberOfReels and
    /// the helpers it calls are reached through CrystalForestMathClass or the class that encloses
    /// it, so this type only supplies data.
    /// </summary>
    public class CrystalForestMathObderel96Percent : CrystalForestSlotGame.CrystalForestMathClass
    {
        //----------------------------------------------------------------
        public CrystalForestMathObderel96Percent() : base()
        {
        }

        //----------------------------------------------------------------
        public override void InitReelProbs(SlotReel[] slotReels)
        {
            // Reel 0's base strip has 16 stops. Each entry is the value stored in
            // symbolImageIndices at that position, not the position itself, so remapping that
            // table changes every strip. Index 36 sits at stops 0 and 8 and on no other reel: 2 in
            // 16, one stop in eight. Index 8 appears once, at stop 4, and this reel has no index-0
            // entries.
            int[] reel0 = new int[] {
                symbolImageIndices[36], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[13],
                symbolImageIndices[36], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[13]
				};


            // 110 stops: thirteen rows of eight plus six. Six consecutive index-0 entries fill
            // stops 13 to 18; reels 2 and 4 carry the same six-stop run and reel 3 a run of seven.
            // Index 37 appears five times and only on this reel, 5 in 110, and index 8 twice.
            int[] reel1 = new int[] {
                symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[37], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[14],
                symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[15],
                symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[37], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[16],
                symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[15],
                symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[14],
                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[14],
                symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[37], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[11],
                symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11],
                symbolImageIndices[37], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[10],
                symbolImageIndices[15], symbolImageIndices[37], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14],
                symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[12],
                symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[10]
				};

            // Also 110 stops, with the same index-0 run at stops 13 to 18. Index 38 appears at
            // stops 3, 35, 56, 80 and 102 and on no other reel; index 8 sits at stops 67 and 89.
            int[] reel2 = new int[] {
                symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[38], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[13],
                symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[16],
                symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[16],
                symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[38], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[16],
                symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15],
                symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[13],
                symbolImageIndices[38], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[10],
                symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[10],
                symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[10],
                symbolImageIndices[38], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[10],
                symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[12],
                symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[38], symbolImageIndices[12],
                symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[10]
				};


            // 60 stops: seven rows of eight plus four. The index-0 run here is seven long, stops
            // 13 to 19, one more than on reels 1, 2 and 4. Index 39 fills 6 of 60 stops, one in
            // ten, against 5 in 110 for indices 37 and 38 on reels 1 and 2.
            int[] reel3 = new int[] {
                symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[39], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12],
                symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[10],
                symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[39], symbolImageIndices[12], symbolImageIndices[11],
                symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[39], symbolImageIndices[13], symbolImageIndices[11],
                symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[39], symbolImageIndices[11], symbolImageIndices[12],
                symbolImageIndices[39], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[39], symbolImageIndices[13],
                symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[13]
				};

            // 32 stops in rows of 8, 8, 7, 8 and 1, so the row breaks carry no meaning;
            // reel4.Length, 32, is what InitReelStrip receives. Index 40 sits at stops 8 and 12, 2
            // in 32, and the index-0 run covers stops 13 to 18.
            int[] reel4 = new int[] {
                symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[14],
                symbolImageIndices[40], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[40], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[8],
                symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15],
                symbolImageIndices[13]
				};


            // Each reel gets the strip with its own number, so slotReels needs at least five
            // elements or the fifth call throws IndexOutOfRangeException. The length passed is the
            // array's own, so strips of different sizes (16, 110, 110, 60, 32) are handled by
            // editing only their array literals.
            slotReels[0].InitReelStrip(reel0, reel0.Length);
            slotReels[1].InitReelStrip(reel1, reel1.Length);
            slotReels[2].InitReelStrip(reel2, reel2.Length);
            slotReels[3].InitReelStrip(reel3, reel3.Length);
            slotReels[4].InitReelStrip(reel4, reel4.Length);
            // Runs once, after all five InitReelStrip calls, so it acts on the strips just loaded
            // rather than on whatever each reel held before.
            RandomizeAllReelPositions(slotReels);
        }

        //----------------------------------------------------------------
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Free-spin reel 0 repeats base reel 0 stop for stop with each index moved into the
            // free-spin set: 36 becomes 159, 8 becomes 143 and 10 to 16 become 145 to 151, an
            // offset of 135 for most indices but 123 for 36. It has 16 stops and, like base reel
            // 0, no entries of the run-filling index, here 135.
            int[] reel0 = new int[] {
                symbolImageIndices[159], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[148],
                symbolImageIndices[159], symbolImageIndices[150], symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[148]
				};

            // 88 stops in eleven full rows. The run of index 135 is nine long, stops 13 to 21,
            // against six index-0 stops on base reel 1; the same nine-stop run appears on
            // free-spin reels 2, 3 and 4. Index 160 appears four times, 4 in 88, compared with 5
            // in 110 for 37 in the base strip, and 143 once.
            int[] reel1 = new int[] {
                symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[160], symbolImageIndices[150],
                symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[147], symbolImageIndices[146],
                symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[150],
                symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[160], symbolImageIndices[150],
                symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[146], symbolImageIndices[143], symbolImageIndices[149], symbolImageIndices[146],
                symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[146],
                symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[149],
                symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[160], symbolImageIndices[146],
                symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[146],
                symbolImageIndices[160], symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[145]
				};

            // Also 88 stops with the nine-stop index-135 run at 13 to 21. Index 161 sits at stops
            // 3, 38, 59 and 80, four in 88; index 143 appears once, at stop 70.
            int[] reel2 = new int[] {
                symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[161], symbolImageIndices[147], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[148],
                symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[147], symbolImageIndices[151],
                symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[151],
                symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[161], symbolImageIndices[151],
                symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[145],
                symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[148],
                symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[161], symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[151],
                symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[147],
                symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[145],
                symbolImageIndices[161], symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[145]
				};


            // 67 stops: eight full rows plus three. Index 162 fills 6 of 67 stops (3, 32, 40, 43,
            // 53, 61), about one in eleven, close to base reel 3's one in ten; index 143 sits at
            // stops 36 and 57.
            int[] reel3 = new int[] {
                symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[162], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[147],
                symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[151], symbolImageIndices[146],
                symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[145], symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[147],
                symbolImageIndices[162], symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[143], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[148],
                symbolImageIndices[162], symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[162], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[149],
                symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[162], symbolImageIndices[149], symbolImageIndices[146],
                symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[162], symbolImageIndices[148], symbolImageIndices[147],
                symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[148]
				};

            // 36 stops, four more than base reel 4's 32. The first 13 stops match base reel 4 in
            // free-spin indices, with 163 at stops 8 and 12 where 40 was; the index-135 run then
            // takes nine stops, 13 to 21, where the base strip had six. Index 143 sits at stops 10
            // and 25.
            int[] reel4 = new int[] {
                symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[149],
                symbolImageIndices[163], symbolImageIndices[150], symbolImageIndices[143], symbolImageIndices[148], symbolImageIndices[163], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[150], symbolImageIndices[149],
                symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[145],
                symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[148]
				};


            // Same order and the same five-element requirement as the base-strip loading; the two
            // methods differ only in the arrays they build.
            slotReels[0].InitReelStrip(reel0, reel0.Length);
            slotReels[1].InitReelStrip(reel1, reel1.Length);
            slotReels[2].InitReelStrip(reel2, reel2.Length);
            slotReels[3].InitReelStrip(reel3, reel3.Length);
            slotReels[4].InitReelStrip(reel4, reel4.Length);
            RandomizeAllReelPositions(slotReels);
        }

        //----------------------------------------------------------------
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            // Each call registers one symbol's five pay values, the symbol given as the value read
            // from symbolImageIndices. Every row in this method has zeros in its first two values,
            // so only the last three are ever nonzero. Indices 0 and 135, which fill the long runs
            // on the reels, have zero in every column.
            AddSymbolPay(symbolImageIndices[0], 0, 0, 0, 0, 0);
            // Index 8 has the largest row, 30, 150, 750, each value five times the one before; the
            // 36 to 40 rows that follow step by four then five (25, 100, 500).
            AddSymbolPay(symbolImageIndices[8], 0, 0, 30, 150, 750);
            AddSymbolPay(symbolImageIndices[36], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[37], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[38], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[39], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[40], 0, 0, 25, 100, 500);
            // Rows shrink as the index rises from 10 to 16: the last column goes 250, 200, 150,
            // 100, 100, 80, 80. Indices 13 and 14 share the row 5, 20, 100 and indices 15 and 16
            // share 5, 20, 80.
            AddSymbolPay(symbolImageIndices[10], 0, 0, 20, 50, 250);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 15, 40, 200);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 10, 30, 150);
            AddSymbolPay(symbolImageIndices[13], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[14], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[15], 0, 0, 5, 20, 80);
            AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 20, 80);
            // The free-spin rows from here repeat the base rows value for value: 135 matches 0,
            // 143 matches 8, 159 to 163 match 36 to 40 and 145 to 151 match 10 to 16. Changing one
            // set without the other makes the two modes pay differently.
            AddSymbolPay(symbolImageIndices[135], 0, 0, 0, 0, 0);
            AddSymbolPay(symbolImageIndices[143], 0, 0, 30, 150, 750);
            AddSymbolPay(symbolImageIndices[159], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[160], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[161], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[162], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[163], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[145], 0, 0, 20, 50, 250);
            AddSymbolPay(symbolImageIndices[146], 0, 0, 15, 40, 200);
            AddSymbolPay(symbolImageIndices[147], 0, 0, 10, 30, 150);
            AddSymbolPay(symbolImageIndices[148], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[149], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[150], 0, 0, 5, 20, 80);
            AddSymbolPay(symbolImageIndices[151], 0, 0, 5, 20, 80);
            // Copies the table only after every AddSymbolPay call above, so all registered rows
            // are in place before GetSymbolPay reads them back. i runs over every symbol index
            // below MAX_SYMBOL_COUNT, not only the registered ones, and j over m_iNumberOfReels;
            // slotGameSymbolPays must be at least that large in both dimensions or the write
            // throws IndexOutOfRangeException.
            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                for (int j = 0; j < m_iNumberOfReels; j++)
                {
                    // For example, if m_iNumberOfReels is 5, row i is filled from GetSymbolPay(i,
                    // 0) through GetSymbolPay(i, 4); what an index never passed to AddSymbolPay
                    // yields is decided by GetSymbolPay.
                    slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
                }
            }
        }
    }
}
