/*
 * Supplies one fixed math setup for a five-reel slot: hard-coded reel strips for the base game,
 * separate strips for free spins, and a pay table for every symbol those strips use. Every strip
 * entry and every pay key is looked up through symbolImageIndices, so that mapping must be filled
 * before any of the three Init methods runs, and for the free-spin strips it must reach index 153
 * or the lookup throws. InitReelProbs and InitFreeSpinReelProbs each build five int arrays, load
 * them into slotReels[0] to slotReels[4] in reel order, and only then randomize reel positions.
 * InitSymbolPays registers amounts per symbol with AddSymbolPay, then copies them out with
 * GetSymbolPay into the caller's two-dimensional table.
 */
namespace RENNOTIA.Foundation.Slot.EyeOfTheDragon
{
    /// <summary>
    /// OBDEREL 96% math configuration for Eye of the Dragon.
    /// </summary>
    public class EyeOfTheDragonMathObderel96Percent : EyeOfTheDragonSlotGame.EyeOfTheDragonMathClass
    {
        /// <summary>
        /// Phantom weight tables for symbol replacement.
        /// </summary>
        private PhantomWeightTable[] pwtSymbolReplacementWeights;
        /// <summary>
        /// Initializes a new instance of the <see cref="EyeOfTheDragonMathObderel96Percent"/> class.
        /// </summary>
        public EyeOfTheDragonMathObderel96Percent()
        {
        }
        /// <summary>
        /// Initializes the math variables.
        /// </summary>
        public override void InitMathVars()
        {
        }
        /// <summary>
        /// Initializes the reel strips for base game.
        /// Each reel represents possible symbol sequences.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels)
        {
            // Reel 1 (leftmost)
            int[] iReel1Strip = {
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[42],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[42],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[42],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[42],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18]
            };
            // Reel 2
            int[] iReel2Strip = {
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[42],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[42],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[42],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[42],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[42],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[42],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14]
            };
            // Reel 3
            int[] iReel3Strip = {
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[42],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[8], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[0], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[42],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[42],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[42],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[14],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16]
            };
            // Reel 4
            int[] iReel4Strip = {
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[42],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[42],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[42],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18]
            };
            // Reel 5 (rightmost)
            int[] iReel5Strip = {
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[42],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[42],
                symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[42],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
                symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
                symbolImageIndices[8], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
                symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
                symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18], symbolImageIndices[18],
                symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
                symbolImageIndices[42],
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9],
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
                symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
                symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
                symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[9]
            };
            // Each strip goes to the reel at the same array position, with its own length passed
            // beside it, so strips of unequal length are fine; slotReels needs at least five
            // entries or slotReels[4] throws. Counted from the array, base reel 1 has 130 stops:
            // 17 of index 15, 14 of index 16, 10 each of indices 8, 11, 12, 13, 14 and 17, 9 each
            // of indices 9, 10 and 18, 8 of index 0 and 4 of index 42. For example, index 0 fills
            // 8 of 130 stops, about 6.2%.
            slotReels[0].InitReelStrip(iReel1Strip, iReel1Strip.Length);
            // Base reel 2 has 126 stops. Index 42 appears 6 times here, the most of any base reel
            // (the others hold 4, 4, 3 and 4), and index 0 appears 7 times, split into runs of 3
            // and 4.
            slotReels[1].InitReelStrip(iReel2Strip, iReel2Strip.Length);
            // Base reel 3 has 126 stops. Its line breaks do not follow the symbol runs: the runs
            // for indices 8, 17 and 0 are each six long and cross a line, so recount by symbol,
            // not by line, when changing weights. Index 0 appears 6 times and index 42 appears 4
            // times.
            slotReels[2].InitReelStrip(iReel3Strip, iReel3Strip.Length);
            // Base reel 4 has 131 stops, with index 0 on 8 of them and index 42 on only 3, the
            // fewest of the five base reels.
            slotReels[3].InitReelStrip(iReel4Strip, iReel4Strip.Length);
            // Base reel 5 has 131 stops, with index 0 on 7 and index 42 on 4. Across all five base
            // strips index 42 fills 4 + 6 + 4 + 3 + 4 = 21 stops.
            slotReels[4].InitReelStrip(iReel5Strip, iReel5Strip.Length);

            // Called only after all five reels hold their new strips, so the randomizing sees the
            // strip of every reel, not a mix of old and new.
            RandomizeAllReelPositions(slotReels);
        }
        /// <summary>
        /// Initializes the reel strips for free spins.
        /// </summary>
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Reel 1 (leftmost)
            int[] iReel1Strip = {
                symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
                symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153],
                symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[151],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
                symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
                symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153],
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148]
            };

            // Free-spin strips use only indices 135 and 143 to 153. No index 42 and no index below
            // 135 appear, so nothing from the base strips carries over. Free-spin reel 2 has 117
            // stops, 10 of them index 135.
            int[] iReel2Strip = {
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
                symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
                symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153],
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
                symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
                symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
                symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152]
            };

            // Free-spin reel 3 has 117 stops, with 10 of index 135. Two 151 lines back to back
            // form one run of eight stops. The strip ends on a nine-stop run of index 149, the
            // longest single run in this method with the one on reel 5.
            int[] iReel3Strip = {
                symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
                symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
                symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153],
                symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149]
            };

            // Free-spin reel 4 has 116 stops and holds index 135 on 11 of them, one more than
            // reels 1 to 3.
            int[] iReel4Strip = {
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
                symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
                symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153],
                symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152]
            };

            // Free-spin reel 5 has 116 stops, with 11 of index 135 and a nine-stop run of index
            // 149 in the middle of the strip.
            int[] iReel5Strip = {
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
                symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
                symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[144],
                symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
                symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153], symbolImageIndices[153],
                symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
                symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
                symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
                symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
                symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150]
            };

            // Loads the free-spin strips with the same calls and the same reel order as the base
            // game, so the two modes differ only in the arrays passed in. Free-spin reel 1 has 117
            // stops, 10 of them index 135 (about 8.5%), against 8 of 130 for index 0 on base reel
            // 1.
            slotReels[0].InitReelStrip(iReel1Strip, iReel1Strip.Length);
            // Reel 2 takes the 117-stop free-spin strip; its length is taken from the array, so no
            // count needs updating by hand when the strip changes.
            slotReels[1].InitReelStrip(iReel2Strip, iReel2Strip.Length);
            // Reel 3 takes the 117-stop free-spin strip, whose last stops are the run of index
            // 149.
            slotReels[2].InitReelStrip(iReel3Strip, iReel3Strip.Length);
            // Reel 4 takes the 116-stop free-spin strip.
            slotReels[3].InitReelStrip(iReel4Strip, iReel4Strip.Length);
            // Reel 5 takes the 116-stop free-spin strip; as in the base method, slotReels must
            // have at least five entries.
            slotReels[4].InitReelStrip(iReel5Strip, iReel5Strip.Length);

            // As in the base method, positions are randomized only once every reel holds its
            // free-spin strip.
            RandomizeAllReelPositions(slotReels);
        }
        /// <summary>
        /// Initializes the symbol payouts.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            // The pay key is the mapped value from symbolImageIndices, not the raw index, which
            // matters for the copy loop below. This row holds the largest amounts in the table,
            // ending at 500, and is one of only two base rows with a nonzero second amount; base
            // reel 1 holds this symbol on 8 of its 130 stops.
            AddSymbolPay(symbolImageIndices[0], 0, 2, 50, 100, 500);
            // The last three amounts, 20, 50 and 200, match index 9 below. This row differs from
            // it only by the 2 in the second place. Base reel 1 holds 10 stops of index 8.
            AddSymbolPay(symbolImageIndices[8], 0, 2, 20, 50, 200);
            // Same 20, 50 and 200 as index 8, but with a zero second amount, so any payout that
            // reads the second amount gets nothing for index 9. It fills 9 stops on base reel 1,
            // in runs of 5 and 4.
            AddSymbolPay(symbolImageIndices[9], 0, 0, 20, 50, 200);
            // Indices 10 and 11 share the row 15, 30, 100. Index 10 holds 9 stops on base reel 1.
            AddSymbolPay(symbolImageIndices[10], 0, 0, 15, 30, 100);
            // This row is identical to index 10's. Moving stops between these two symbols leaves
            // every pay amount unchanged, though it changes which symbols match. Index 11 holds 10
            // stops on base reel 1.
            AddSymbolPay(symbolImageIndices[11], 0, 0, 15, 30, 100);
            // Indices 12, 13 and 14 all share 10, 20, 50. Each holds 10 stops on base reel 1.
            AddSymbolPay(symbolImageIndices[12], 0, 0, 10, 20, 50);
            // Same row as indices 12 and 14. A change meant for one of the three must be made on
            // its own line only.
            AddSymbolPay(symbolImageIndices[13], 0, 0, 10, 20, 50);
            // Last of the three rows at 10, 20, 50. Index 14 also appears twice in a row as
            // separate runs on base reel 3 (a five-run then a single), giving six adjacent stops
            // there.
            AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 20, 50);
            // Indices 15 to 18 share the lowest nonzero row, 2, 5, 25. Index 15 is the most
            // frequent symbol on base reel 1, with 17 of 130 stops.
            AddSymbolPay(symbolImageIndices[15], 0, 0, 2, 5, 25);
            // Same lowest row as index 15. Index 16 holds 14 stops on base reel 1.
            AddSymbolPay(symbolImageIndices[16], 0, 0, 2, 5, 25);
            // Same lowest row. Index 17 holds 10 stops on base reel 1.
            AddSymbolPay(symbolImageIndices[17], 0, 0, 2, 5, 25);
            // Same lowest row. Index 18 holds 9 stops on base reel 1, in runs of 5 and 4.
            AddSymbolPay(symbolImageIndices[18], 0, 0, 2, 5, 25);
            // Index 42 is registered with five zero amounts, so this table pays nothing for it
            // even though the base strips hold it on 21 stops. The free-spin section below
            // registers no counterpart for it.
            AddSymbolPay(symbolImageIndices[42], 0 ,0, 0, 0, 0);

            // Each free-spin row repeats a base row at an offset: 0 maps to 135, and 8 to 18 map
            // to 143 to 153. For example, 145 repeats index 10's 15, 30, 100. So only the strip
            // weights, not the amounts, make the two modes pay differently. Index 135 holds 10 of
            // 117 stops on free-spin reel 1.
            AddSymbolPay(symbolImageIndices[135], 0, 2, 50, 100, 500);
            // Mirrors index 8, including the nonzero second amount. Holds 10 stops on free-spin
            // reel 1.
            AddSymbolPay(symbolImageIndices[143], 0, 2, 20, 50, 200);
            // Mirrors index 9. Holds 6 stops on free-spin reel 1, one six-stop run.
            AddSymbolPay(symbolImageIndices[144], 0, 0, 20, 50, 200);
            // Mirrors index 10. Holds 7 stops on free-spin reel 1.
            AddSymbolPay(symbolImageIndices[145], 0, 0, 15, 30, 100);
            // Mirrors index 11, and shares 145's row as its base pair does. Holds 12 stops on
            // free-spin reel 1, in runs of 5 and 7.
            AddSymbolPay(symbolImageIndices[146], 0, 0, 15, 30, 100);
            // Mirrors index 12. Holds 5 stops on free-spin reel 1, the fewest of any free-spin
            // symbol on that reel.
            AddSymbolPay(symbolImageIndices[147], 0, 0, 10, 20, 50);
            // Mirrors index 13. Holds 15 stops on free-spin reel 1, in runs of 7 and 8.
            AddSymbolPay(symbolImageIndices[148], 0, 0, 10, 20, 50);
            // Mirrors index 14. Holds 7 stops on free-spin reel 1, but 5 + 5 + 9 = 19 stops on
            // free-spin reel 3.
            AddSymbolPay(symbolImageIndices[149], 0, 0, 10, 20, 50);
            // Mirrors index 15's lowest row. Holds 15 stops on free-spin reel 1, in runs of 8 and
            // 7.
            AddSymbolPay(symbolImageIndices[150], 0, 0, 2, 5, 25);
            // Mirrors index 16. Holds 9 stops on free-spin reel 1, as an eight-run plus a single
            // on the next line.
            AddSymbolPay(symbolImageIndices[151], 0, 0, 2, 5, 25);
            // Mirrors index 17. Holds 8 stops on free-spin reel 1.
            AddSymbolPay(symbolImageIndices[152], 0, 0, 2, 5, 25);
            // Mirrors index 18. Holds 13 stops on free-spin reel 1. This completes the twelve
            // free-spin rows, one for each symbol the free-spin strips use.
            AddSymbolPay(symbolImageIndices[153], 0, 0, 2, 5, 25);

            // The copy loop must run after every AddSymbolPay call above, or rows registered later
            // would be missing from the table. Here i runs over raw table rows while the pays were
            // keyed by mapped values. Row i therefore receives a registered row only when some
            // symbolImageIndices entry above equals i. slotGameSymbolPays needs at least
            // MAX_SYMBOL_COUNT rows, or the assignment throws IndexOutOfRangeException.
            for(int i=0; i<MAX_SYMBOL_COUNT; i++)
            {
                // Columns run to m_iNumberOfReels, so the table needs at least that many columns.
                // The strip methods load five reels, matching the five amounts given per symbol
                // above.
                for(int col=0; col<m_iNumberOfReels; col++)
                {
                    // Fills one cell per symbol and reel from the registered pays. The table the
                    // caller passes in is written only here, so its contents reflect the
                    // AddSymbolPay calls of this method alone.
                    slotGameSymbolPays[i, col] = GetSymbolPay(i, col);
                }
            }
        }
    }
}
