/*
 * Integer ids shared by the Roman Dynasty classes: symbol ids that index the asset map's tile
 * arrays and the pay table, ids for multiplier layers, free-spin start sub-states and bonus pay
 * timing, and indexes into the 67-entry screen coordinate array.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.RomanDynasty
{
    public class RomanDynastySlotEnums
    {
        /// <summary>
        /// These ids match the name order in the asset map's symbol lists and the AddSymbolPay
        /// calls; SYMBOL_COUNT gives the 11-entry size.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_EMPRESS = 1;
        public const int SYMBOL_PALACE = 2;
        public const int SYMBOL_GEMBOX = 3;
        public const int SYMBOL_GOBLET = 4;
        public const int SYMBOL_CHARIOT = 5;
        public const int SYMBOL_HELMET = 6;
        public const int SYMBOL_BUST = 7;
        public const int SYMBOL_JUG = 8;
        public const int SYMBOL_GRAPE = 9;
        public const int SYMBOL_BONUS = 10;
        public const int SYMBOL_COUNT = 11;

        /// <summary>
        /// Four multiplier layers, counted by MULTI_COUNT.
        /// </summary>
        public const int MULTI_PANEL = 0;
        public const int MULTI_SYMBOL = 1;
        public const int MULTI_MULTIPLIER = 2;
        public const int MULTI_FX = 3;
        public const int MULTI_COUNT = 4;

        /// <summary>
        /// Sub-state values 0 to 3.
        /// </summary>
        public const int SUB_INITIAL = 0;
        public const int SUB_READY_TO_START_FS_MUSIC = 1;
        public const int SUB_READY_TO_TURN_OFF_MAIN_REELS = 2;
        public const int SUB_READY_TO_TURN_ON_FREE_REELS = 3;

        public const int BONUS_FEATURE_PREPAY = 0;
        public const int BONUS_FEATURE_POSTPAY = 1;

        /// <summary>
        /// Indexes into the screen rect array; COORDS_COUNT must stay one past the highest index.
        /// </summary>
        public const int COORDS_BaseDash = 0;
        public const int COORDS_MessageBarFontRect = 1;
        public const int COORDS_CreditsFontRect = 2;
        public const int COORDS_BetFontRect = 3;
        public const int COORDS_WinFontRect = 4;
        public const int COORDS_BaseReelFrame = 5;
        /// <summary>
        /// Reel rects are consecutive, so reel n is COORDS_BaseReel1 + n - 1, e.g. reel 4 is 9.
        /// </summary>
        public const int COORDS_BaseReel1 = 6;
        public const int COORDS_BaseReel2 = 7;
        public const int COORDS_BaseReel3 = 8;
        public const int COORDS_BaseReel4 = 9;
        public const int COORDS_BaseReel5 = 10;

        public const int COORDS_Logo = 11;
        public const int COORDS_5OfAKind = 12;

        public const int COORDS_FSBackground = 13;
        public const int COORDS_FSMeterPanel = 14;
        public const int COORDS_SpinsLeftFontRect = 15;
        public const int COORDS_FSCreditsFontRect = 16;
        public const int COORDS_FSBetFontRect = 17;
        public const int COORDS_FSBonusFontRect = 18;

        public const int COORDS_BonusReelsInPlay = 19;

        public const int COORDS_FSBWMeter = 20;
        public const int COORDS_FSBigWin = 21;
        public const int COORDS_FSReelFrame = 22;
        /// <summary>
        /// Same pattern for free spins: reel n is 22 + n, e.g. reel 5 is 27.
        /// </summary>
        public const int COORDS_FSReel1 = 23;
        public const int COORDS_FSReel2 = 24;
        public const int COORDS_FSReel3 = 25;
        public const int COORDS_FSReel4 = 26;
        public const int COORDS_FSReel5 = 27;

        //Multiplier Rects--
        public const int COORDS_MultiplierPanel1_left = 28;
        public const int COORDS_MultiplierPanel2_left = 29;
        public const int COORDS_MultiplierPanel3_left = 30;
        public const int COORDS_MultiplierPanel4_left = 31;
        public const int COORDS_MultiplierPanel1_Right = 32;
        public const int COORDS_MultiplierPanel2_Right = 33;
        public const int COORDS_MultiplierPanel3_Right = 34;
        public const int COORDS_MultiplierPanel4_Right = 35;

        /// <summary>
        /// Each multiplier group holds eight rects, four left then four right, and groups start 8
        /// apart at 28, 36, 44 and 52; e.g. Symbol3_Right is 36 + 4 + 2 = 42.
        /// </summary>
        public const int COORDS_MultiplierSymbol1_Left = 36;
        public const int COORDS_MultiplierSymbol2_Left = 37;
        public const int COORDS_MultiplierSymbol3_Left = 38;
        public const int COORDS_MultiplierSymbol4_Left = 39;
        public const int COORDS_MultiplierSymbol1_Right = 40;
        public const int COORDS_MultiplierSymbol2_Right = 41;
        public const int COORDS_MultiplierSymbol3_Right = 42;
        public const int COORDS_MultiplierSymbol4_Right = 43;

        public const int COORDS_MultiplierPanel_FontRect1Left = 44;
        public const int COORDS_MultiplierPanel_FontRect2Left = 45;
        public const int COORDS_MultiplierPanel_FontRect3Left = 46;
        public const int COORDS_MultiplierPanel_FontRect4Left = 47;
        public const int COORDS_MultiplierPanel_FontRect1Right = 48;
        public const int COORDS_MultiplierPanel_FontRect2Right = 49;
        public const int COORDS_MultiplierPanel_FontRect3Right = 50;
        public const int COORDS_MultiplierPanel_FontRect4Right = 51;

        public const int COORDS_MultiplierEffect1_Left = 52;
        public const int COORDS_MultiplierEffect2_Left = 53;
        public const int COORDS_MultiplierEffect3_Left = 54;
        public const int COORDS_MultiplierEffect4_Left = 55;
        public const int COORDS_MultiplierEffect1_Right = 56;
        public const int COORDS_MultiplierEffect2_Right = 57;
        public const int COORDS_MultiplierEffect3_Right = 58;
        public const int COORDS_MultiplierEffect4_Right = 59;

        public const int COORDS_Transition = 60;
        public const int COORDS_TallyFrame = 61;
        public const int COORDS_CreditsWon = 62;
        public const int COORDS_CreditsWonFontRect = 63;

        public const int COORDS_FSAwarded = 64;
        public const int COORDS_FSAwardedFontRect = 65;

        public const int COORDS_BonusLogo = 66;

        /// <summary>
        /// 67 rects, indexes 0 to 66, matching the celebrations' array size.
        /// </summary>
        public const int COORDS_COUNT = 67;
    }
}
