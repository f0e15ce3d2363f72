/*
 * Holds the fixed numbers for this 5 by 4 game: reel set indices, grid size, symbol IDs, bonus
 * IDs, substate IDs and a copy of the help screen coordinate indices. Each group starts at zero
 * and has no gaps. Where a group ends in a COUNT constant, that count equals the number of entries
 * before it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
    public class GorillaChiefHDSlotEnums
    {
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        /// <summary>
        /// The count is 2, one for the main set and one for the free set, so either set index fits
        /// into an array of this length.
        /// </summary>
        public const int REEL_SET_COUNT = 2;

        public const int NUM_OF_REELS = 5;
        public const int NUM_OF_VISIBLE_ROWS = 4;
        /// <summary>
        /// The count is 4 + 1 = 5, so each reel holds one row more than the four that are visible.
        /// </summary>
        public const int NUM_OF_ROWS = NUM_OF_VISIBLE_ROWS + 1;

        /// <summary>
        /// Symbol IDs run from 0 (wild) to 12 (bonus). SYMBOL_COUNT is 13, so a new symbol needs ID
        /// 13 and the count must become 14.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_GORILLA_A = 1;
        public const int SYMBOL_GORILLA_B = 2;
        public const int SYMBOL_CHEETAH = 3;
        public const int SYMBOL_ZEBRA = 4;
        public const int SYMBOL_LIZARD = 5;
        public const int SYMBOL_TUCAN = 6;
        public const int SYMBOL_BUTTERFLY = 7;
        public const int SYMBOL_BANANA = 8;
        public const int SYMBOL_FLOWER = 9;
        public const int SYMBOL_FRUIT = 10;
        public const int SYMBOL_REVEAL = 11;
        public const int SYMBOL_BONUS = 12;
        public const int SYMBOL_COUNT = 13;

        /// <summary>
        /// These four IDs run from 0 to 3 and have no count constant.
        /// </summary>
        public const int BONUS_TRANS_IN = 0;
        public const int BONUS_TRANS_OUT = 1;
        public const int BONUS_TRANS_RETRIGGER = 2;
        public const int BONUS_REVEAL = 3;

        /// <summary>
        /// The substate IDs run from 0 to 3, and the names follow the reveal from start to end.
        /// </summary>
        public const int SUBSTATE_INITIAL = 0;
        public const int SUBSTATE_REVEAL_START = 1;
        public const int SUBSTATE_REVEAL_END = 2;
        public const int SUBSTATE_END = 3;

        /// <summary>
        /// These coordinate indices match GorillaChiefHDHelpScreenEnums name for name and value for
        /// value. A change to one set must be made to the other as well, or the two will give
        /// different indices.
        /// </summary>
        public const int COORDS_ReelPlate = 0;
        public const int COORDS_HelpPage = 1;
        public const int COORDS_Background = 2;
        public const int COORDS_ContinuedOnNextPage = 3;
        public const int COORDS_HighestWinnerPaidText = 4;
        public const int COORDS_LinePays = 5;
        public const int COORDS_WinLinesText = 6;
        public const int COORDS_WinLinesParagraph1 = 7;
        public const int COORDS_WinLinesParagraph2 = 8;
        public const int COORDS_WinLines = 9;
        public const int COORDS_PoweredBy = 10;
        public const int COORDS_GorillaChiefBonus = 11;
        public const int COORDS_Pg4Line1 = 12;
        public const int COORDS_Pg4Line2 = 13;
        public const int COORDS_Pg4Line3 = 14;
        public const int COORDS_Pg4Line4 = 15;
        public const int COORDS_Pg4Line5 = 16;
        public const int COORDS_Pg4Line6 = 17;
        public const int COORDS_Pg4WinningCombText = 18;
        public const int COORDS_Pg3HighestWinnerPaidText = 19;
        public const int COORDS_Continued = 20;
        public const int COORDS_Pg3WildText = 21;
        public const int COORDS_Pg3Zebra = 22;
        public const int COORDS_Pg3Iguana = 23;
        public const int COORDS_Pg3Butterfly = 24;
        public const int COORDS_Pg2WildText = 25;
        public const int COORDS_Pg2Wild = 26;
        public const int COORDS_Pg2Gorilla = 27;
        public const int COORDS_Pg2Chimp = 28;
        public const int COORDS_Pg2Cheetah = 29;
        public const int COORDS_Pg1Wild = 30;
        public const int COORDS_Pg1Reveal = 31;
        public const int COORDS_COUNT = 32;
    }
}
