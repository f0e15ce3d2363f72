/*
 * Gives names to the integer slots that hold help screen layout coordinates: the reel plate,
 * background, help page, shared headings and paragraphs, and the text lines and symbol pictures on
 * pages one to four. The values run without gaps from 0 to 31, so each name can be used directly
 * as an index into a table of COORDS_COUNT entries.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
    public class GorillaChiefHDHelpScreenEnums
    {
        public const int COORDS_ReelPlate = 0;
        public const int COORDS_HelpPage = 1;
        public const int COORDS_Background = 2;
        public const int COORDS_ContinuedOnNextPage = 3;
        public const int COORDS_HighestWinnerPaidText = 4;
        public const int COORDS_LinePays = 5;
        /// <summary>
        /// The six page-four lines sit at 12 through 17, so line n (1 to 6) is at COORDS_Pg4Line1 +
        /// n - 1.
        /// </summary>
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
        /// <summary>
        /// This is one past the last index (31). A new entry needs the next free value, and this
        /// count must then go up by one.
        /// </summary>
        public const int COORDS_COUNT = 32;
    }
}
