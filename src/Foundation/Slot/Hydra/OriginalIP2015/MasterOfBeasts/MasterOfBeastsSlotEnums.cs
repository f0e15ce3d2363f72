/*
 * Holds game-specific integer ids for symbols, sticky-wild directions, reel sets, reel-stop
 * positions, bonuses, intro substates, pay chart slots and screen coordinate slots. Within each
 * group the values run from 0 without gaps. Most groups end with a COUNT constant equal to the
 * number of entries, which can size arrays or bound loops. The math class uses REEL_SET_MAIN and
 * REEL_SET_FREE to choose which slot of its reel-probability array each loader result goes into.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.MasterOfBeasts
{
    //enums that are specific for this game

    public class MasterOfBeastsSlotEnums
    {
        //symbol ids
        public const int SYMBOL_WILD = 0;
        /// <summary>
        /// Tarzan and Jane each take four consecutive ids: a base id followed by three numbered
        /// variants. That gives 1-4 for Tarzan and 5-8 for Jane, so a character's ids can be
        /// matched as a range.
        /// </summary>
        public const int SYMBOL_TARZAN = 1;
        public const int SYMBOL_TARZAN_1 = 2;
        public const int SYMBOL_TARZAN_2 = 3;
        public const int SYMBOL_TARZAN_3 = 4;
        public const int SYMBOL_JANE = 5;
        public const int SYMBOL_JANE_1 = 6;
        public const int SYMBOL_JANE_2 = 7;
        public const int SYMBOL_JANE_3 = 8;
        public const int SYMBOL_ANIMAL_A = 9;
        public const int SYMBOL_ANIMAL_B = 10;
        public const int SYMBOL_ANIMAL_C = 11;
        public const int SYMBOL_F = 12;
        public const int SYMBOL_G = 13;
        public const int SYMBOL_H = 14;
        public const int SYMBOL_I = 15;
        public const int SYMBOL_J = 16;
        public const int SYMBOL_BONUS = 17;
        /// <summary>
        /// SYMBOL_EMPTY is a real id below SYMBOL_COUNT, so an array sized by SYMBOL_COUNT (19)
        /// also has a slot for the empty symbol.
        /// </summary>
        public const int SYMBOL_EMPTY = 18;
        /// <summary>
        /// Adding a symbol means giving it the next free id and raising this count to match.
        /// Otherwise arrays sized by it come out one short.
        /// </summary>
        public const int SYMBOL_COUNT = 19;

        //directions for sticky wilds
        public const int DIRECTION_UP = 0;
        public const int DIRECTION_DOWN = 1;

        //supported reelsets for active game
        public const int REEL_SET_MAIN = 0;
        /// <summary>
        /// These ids are the first index into iReelProbs. CreateReelProbs fills slot 0 and
        /// CreateFreeSpinReelProbs fills slot 1. GetReelProbsForSet takes one of these values and
        /// has no bounds check.
        /// </summary>
        public const int REEL_SET_FREE = 1;
        /// <summary>
        /// InitMathVars allocates iReelProbs with a literal 2 instead of this constant, so a new
        /// reel set means changing both places.
        /// </summary>
        public const int REEL_SET_COUNT = 2;

        //position ids in reelStops arrays
        public const int POSITION_REEL1 = 0; //x=0
        public const int POSITION_REEL2 = 1; //x=1
        public const int POSITION_REEL3 = 2; //x=2
        public const int POSITION_REEL4 = 3; //x=3
        public const int POSITION_REEL5 = 4; //x=4
        /// <summary>
        /// The five reel positions 0-4 match m_iNumberOfReels = 5 in the math class. A reelStops
        /// array sized by POSITION_COUNT (6) therefore has one slot past the reels.
        /// </summary>
        public const int POSITION_REEL_FRAME = 5; //trigger bonuses etc.
        public const int POSITION_COUNT = 6;

        //bonus ids
        public const int BONUS_FREE_SPINS_INTRO = 0;
        /// <summary>
        /// The bonus ids run 0-7, and unlike the other groups there is no COUNT constant for them.
        /// </summary>
        public const int BONUS_FREE_SPINS = 1; //bonus reel framework
        public const int BONUS_FREE_SPINS_OUTRO = 2;
        public const int BONUS_THREE_TALL_TRANSITION = 3;
        public const int BONUS_STACK_NUDGE = 4;
        public const int BONUS_UPGRADE_TO_WILDS = 5;
        public const int BONUS_SET_WILD_BEHAVIOR = 6;
        public const int BONUS_GATHER_WILDS_TO_DECREMENT = 7;

        //sub states for Intro scene so we can cleanly animate
        public const int SUBSTATE_INTRO_WAITING_FOR_CLICK = 0;
        /// <summary>
        /// The intro scene uses only these two substates.
        /// </summary>
        public const int SUBSTATE_INTRO_WAITING_FOR_DELAY = 1;

        /// <summary>
        /// The payout entries take 0-10 and the symbol entries take 11-26. The combined AB entry
        /// sits between B and C, so from C onward each payout index is one higher than the letter's
        /// place in the alphabet.
        /// </summary>
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_A = 0;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_B = 1;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_AB = 2;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_C = 3;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_D = 4;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_E = 5;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_F = 6;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_G = 7;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_H = 8;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_I = 9;
        public const int PAYCHART_POSITION_PAYOUT_SYMBOL_J = 10;
        /// <summary>
        /// Only A and B have the extra TALL and ANY chart entries. The other letters have a single
        /// symbol entry each.
        /// </summary>
        public const int PAYCHART_POSITION_SYMBOL_A_TALL = 11;
        public const int PAYCHART_POSITION_SYMBOL_B_TALL = 12;
        public const int PAYCHART_POSITION_SYMBOL_A = 13;
        public const int PAYCHART_POSITION_SYMBOL_B = 14;
        public const int PAYCHART_POSITION_SYMBOL_A_ANY = 15;
        public const int PAYCHART_POSITION_SYMBOL_B_ANY = 16;
        public const int PAYCHART_POSITION_SYMBOL_C = 17;
        public const int PAYCHART_POSITION_SYMBOL_D = 18;
        public const int PAYCHART_POSITION_SYMBOL_E = 19;
        public const int PAYCHART_POSITION_SYMBOL_F = 20;
        public const int PAYCHART_POSITION_SYMBOL_G = 21;
        public const int PAYCHART_POSITION_SYMBOL_H = 22;
        public const int PAYCHART_POSITION_SYMBOL_I = 23;
        public const int PAYCHART_POSITION_SYMBOL_J = 24;
        public const int PAYCHART_POSITION_SYMBOL_WILD = 25;
        public const int PAYCHART_POSITION_SYMBOL_BONUS = 26;
        /// <summary>
        /// With 27 slots, the last index is PAYCHART_POSITION_SYMBOL_BONUS at 26.
        /// </summary>
        public const int PAYCHART_POSITION_COUNT = 27;

        //Coordinates:
        public const int COORDS_Payglass_Dash = 0;
        /// <summary>
        /// The coordinate slots run 0-54. The reel entries go in reverse: Reel5 is 30 and Reel1 is
        /// 34, with Reel1_1 at 35. A reel's slot is therefore 34 minus its zero-based index, not a
        /// base value plus that index.
        /// </summary>
        public const int COORDS_Button_Next = 1;
        public const int COORDS_Button_ReturnToGame = 2;
        public const int COORDS_Button_Back = 3;
        public const int COORDS_FreeGame_BKG = 4;
        public const int COORDS_FG_TreeBranch = 5;
        public const int COORDS_FG_TreeTrunk = 6;
        public const int COORDS_FreeGame_Dash = 7;
        public const int COORDS_SpinsRemaining_Rect = 8;
        public const int COORDS_InfoBar_Meter = 9;
        public const int COORDS_FG_WinMeterFontRect = 10;
        public const int COORDS_FreeGame_ReelRims = 11;
        public const int COORDS_Button_Spin_FG_Base = 12;
        public const int COORDS_Outro_BKG = 13;
        public const int COORDS_Outro_AwardScreen_PopEnd = 14;
        public const int COORDS_FireLoopAnimEnd = 15;
        public const int COORDS_Outro_AwardScreen_PopStart = 16;
        public const int COORDS_FireLoopAnimStart = 17;
        public const int COORDS_Outro_MasterEnd = 18;
        public const int COORDS_Outro_MasterStart = 19;
        public const int COORDS_AwardScreenFontRect = 20;
        public const int COORDS_Intro_BKG = 21;
        public const int COORDS_Intro_SpinsAwarded_Rect = 22;
        public const int COORDS_BaseGame_BKG = 23;
        public const int COORDS_Parrot_Anim = 24;
        public const int COORDS_BaseGame_TreesLeft = 25;
        public const int COORDS_BaseGame_TreesRight = 26;
        public const int COORDS_BaseGame_RockLeft = 27;
        public const int COORDS_BaseGame_RockRight = 28;
        public const int COORDS_BaseGame_ReelRims = 29;
        public const int COORDS_Reel5 = 30;
        public const int COORDS_Reel4 = 31;
        public const int COORDS_Reel3 = 32;
        public const int COORDS_Reel2 = 33;
        public const int COORDS_Reel1 = 34;
        public const int COORDS_Reel1_1 = 35;
        public const int COORDS_BaseGame_Dash = 36;
        public const int COORDS_Button_Spin_Base = 37;
        public const int COORDS_Button_CashOut_Base = 38;
        public const int COORDS_Button_PaysHelp_Base = 39;
        public const int COORDS_Button_Plus_Base = 40;
        public const int COORDS_Button_Minus_Base = 41;
        public const int COORDS_CreditsMeterRect = 42;
        public const int COORDS_BetMeterRect = 43;
        public const int COORDS_LinePlayedMeterRect = 44;
        public const int COORDS_BetPerLineMeterRect = 45;
        public const int COORDS_WinMeterRect = 46;
        public const int COORDS_ClickToChangeRect = 47;
        public const int COORDS_InfoMeterRect = 48;
        public const int COORDS_BaseGame_Logo = 49;
        public const int COORDS_MeterLabel_Cash = 50;
        public const int COORDS_Snake_Anim = 51;
        public const int COORDS_ChangeWarning_Pop = 52;
        public const int COORDS_Button_DoNotChange_Base = 53;
        public const int COORDS_Button_Change_Base = 54;
        /// <summary>
        /// Adding a coordinate slot means giving it the next id and raising this count. Otherwise
        /// the new slot falls outside an array sized by COORDS_COUNT.
        /// </summary>
        public const int COORDS_COUNT = 55;
    }
}
