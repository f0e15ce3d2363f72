/*
 * Integer constants that serve as indices for this game: symbol IDs, multiplier slots, reel set
 * IDs, bonus states, sub-game states and screen coordinate entries. Each group counts up from 0 in
 * steps of one. Several groups end with a COUNT entry, one past their last index, that sizes
 * arrays. The math class uses the MULTIPLIER values when mapping multipliers to slots, and its
 * reel set numbers match the REEL_SET values.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.PolynesianParadise
{
	/// <summary>
	/// Everything here is a const, so the values are compiled into the code that uses them, and
	/// other assemblies must be rebuilt after a value changes.
	/// </summary>
	public class PolynesianParadiseEnums
	{
		
		/// <summary>
		/// Symbol IDs run from 0 to 11. InitSymbolPays in the math class registers pays for exactly
		/// these 12 IDs.
		/// </summary>
		public const int SYMBOL_WILD = 0;
		
		public const int SYMBOL_A = 1;
		
		public const int SYMBOL_B = 2;
		
		public const int SYMBOL_C = 3;
		
		public const int SYMBOL_D = 4;
		
		public const int SYMBOL_E = 5;
		
		public const int SYMBOL_F = 6;
		
		public const int SYMBOL_G = 7;
		
		public const int SYMBOL_H = 8;
		
		public const int SYMBOL_I = 9;
		
		public const int SYMBOL_BLANK = 10;
		
		public const int SYMBOL_BONUS = 11;
		
		/// <summary>
		/// This is one past SYMBOL_BONUS. The math class hard-codes 12 rather than reading it, so
		/// both must change together.
		/// </summary>
		public const int SYMBOL_COUNT = 12;
		
		/// <summary>
		/// Base-game multiplier slots 0 to 6 stand for 2 to 8 matches. GetIndexForThisMultiplier
		/// maps the values 2, 4, 8, 20, 100, 300 and 1000 onto them in that order.
		/// </summary>
		public const int MULTIPLIER_Base_Matches2 = 0;
		
		public const int MULTIPLIER_Base_Matches3 = 1;
		
		public const int MULTIPLIER_Base_Matches4 = 2;
		
		public const int MULTIPLIER_Base_Matches5 = 3;
		
		public const int MULTIPLIER_Base_Matches6 = 4;
		
		public const int MULTIPLIER_Base_Matches7 = 5;
		
		public const int MULTIPLIER_Base_Matches8 = 6;
		
		/// <summary>
		/// Each free-spin slot is its base slot plus 7, for example FS_Matches2 = 0 + 7 = 7.
		/// </summary>
		public const int MULTIPLIER_FS_Matches2 = 7;
		
		public const int MULTIPLIER_FS_Matches3 = 8;
		
		public const int MULTIPLIER_FS_Matches4 = 9;
		
		public const int MULTIPLIER_FS_Matches5 = 10;
		
		public const int MULTIPLIER_FS_Matches6 = 11;
		
		public const int MULTIPLIER_FS_Matches7 = 12;
		
		public const int MULTIPLIER_FS_Matches8 = 13;
		
		/// <summary>
		/// This is 7 base slots plus 7 free-spin slots.
		/// </summary>
		public const int MULTIPLIER_COUNT = 14;
		
		/// <summary>
		/// SetupReelStrips builds sets 0 and 2 to 7 for the base game, and sets 1 and 8 to 13 for
		/// free spins.
		/// </summary>
		public const int REEL_SET_MAIN = 0;
		
		public const int REEL_SET_FREE = 1;
		
		/// <summary>
		/// Each special set is built with 8 identical reels, taken from the loader entry with the
		/// same number.
		/// </summary>
		public const int REEL_SET_SPECIAL_1 = 2;
		
		public const int REEL_SET_SPECIAL_2 = 3;
		
		public const int REEL_SET_SPECIAL_3 = 4;
		
		public const int REEL_SET_SPECIAL_4 = 5;
		
		public const int REEL_SET_SPECIAL_5 = 6;
		
		public const int REEL_SET_SPECIAL_6 = 7;
		
		/// <summary>
		/// Each free-spin special set is its base special set plus 6, for example SPECIAL_1_FS = 2
		/// + 6 = 8.
		/// </summary>
		public const int REEL_SET_SPECIAL_1_FS = 8;
		
		public const int REEL_SET_SPECIAL_2_FS = 9;
		
		public const int REEL_SET_SPECIAL_3_FS = 10;
		
		public const int REEL_SET_SPECIAL_4_FS = 11;
		
		public const int REEL_SET_SPECIAL_5_FS = 12;
		
		public const int REEL_SET_SPECIAL_6_FS = 13;
		
		/// <summary>
		/// This matches the 14 outer slots the math class constructor allocates for reel strips.
		/// </summary>
		public const int REEL_SET_COUNT = 14;
		
		/// <summary>
		/// The bonus states have no COUNT entry, and 8 is the highest value.
		/// </summary>
		public const int BONUS_Change_Symbol_Blocks = 0;
		
		public const int BONUS_Set_Wilds_On_Regular_Reels = 1;
		
		public const int BONUS_Set_Multipliers_For_Matched_Symbols = 2;
		
		public const int BONUS_Free_Spins_Intro = 3;
		
		public const int BONUS_Free_Spins = 4;
		
		public const int BONUS_Free_Spins_Outro = 5;
		
		public const int BONUS_Retrigger = 6;
		
		public const int BONUS_WaitingForSymbolsToTravelAboveReels = 7;
		
		public const int BONUS_DELAY = 8;
		
		public const int SUB_GAME_STATES_INITIAL = 0;
		
		public const int SUB_GAME_STATES_READY_TO_EXIT = 1;
		
		public const int SUB_GAME_STATES_FreeSpinsIntro_WaitingForUserClick = 2;
		
		public const int SUB_GAME_STATES_FreeSpinsIntro_UserHasClicked = 3;
		
		public const int SUB_GAME_STATES_FreeSpinsOutro_WaitingForUserClick = 4;
		
		public const int SUB_GAME_STATES_FreeSpinsOutro_UserHasClicked = 5;
		
		public const int SUB_GAME_STATES_ShowingRetriggerGraphic = 6;
		
		/// <summary>
		/// The coordinate entries are consecutive indices from 0 to 58.
		/// </summary>
		public const int COORDS_HelpScreen3 = 0;
		
		public const int COORDS_HelpScreen2 = 1;
		
		public const int COORDS_HelpScreen1 = 2;
		
		public const int COORDS_Payglass_Dash = 3;
		
		public const int COORDS_Button_Back_Base = 4;
		
		public const int COORDS_Button_Next_Base = 5;
		
		public const int COORDS_Button_ReturnToGame_Base = 6;
		
		public const int COORDS_freespins_button_Base = 7;
		
		public const int COORDS_freespins_Win_Meter_font = 8;
		
		public const int COORDS_freespins_InfoBar_Meter = 9;
		
		public const int COORDS_Freespins_Meter_Rect = 10;
		
		public const int COORDS_Outro_Reference = 11;
		
		public const int COORDS_AwardScreenFont_Rect = 12;
		
		public const int COORDS_BaseGame_bkg = 13;
		
		/// <summary>
		/// There are four multiplier groups of four entries each (Plate, frame, number, SYM), so
		/// group n starts at 14 + 4·(n−1); for example, Multiplier03_Plate = 22.
		/// </summary>
		public const int COORDS_Multiplier01_Plate = 14;
		
		public const int COORDS_Multiplier01_frame = 15;
		
		public const int COORDS_Multiplier01_number = 16;
		
		public const int COORDS_Multiplier01_SYM = 17;
		
		public const int COORDS_Multiplier02_Plate = 18;
		
		public const int COORDS_Multiplier02_frame = 19;
		
		public const int COORDS_Multiplier02_number = 20;
		
		public const int COORDS_Multiplier02_SYM = 21;
		
		public const int COORDS_Multiplier03_Plate = 22;
		
		public const int COORDS_Multiplier03_Frame = 23;
		
		public const int COORDS_Multiplier03_number = 24;
		
		public const int COORDS_Multiplier03_SYM = 25;
		
		public const int COORDS_Multiplier04_Plate = 26;
		
		public const int COORDS_Multiplier04_frame = 27;
		
		public const int COORDS_Multiplier04_number = 28;
		
		public const int COORDS_Multiplier04_SYM = 29;
		
		public const int COORDS_CashCredits_Toggle = 30;
		
		public const int COORDS_InfoBar_Meter = 31;
		
		public const int COORDS_CashTotal_Meter = 32;
		
		public const int COORDS_LinesPlayed_MeterRect = 33;
		
		public const int COORDS_BetPerLine_MeterRect = 34;
		
		public const int COORDS_TotalBet_Meter = 35;
		
		public const int COORDS_Win_Meter_Rect = 36;
		
		public const int COORDS_Denom_Meter_Rect = 37;
		
		public const int COORDS_PaysHelp_Button = 38;
		
		public const int COORDS_CashOut_Button = 39;
		
		public const int COORDS_BetPerLineUp_Button = 40;
		
		public const int COORDS_BetPerLineDwn_Button = 41;
		
		public const int COORDS_Button_Spin_Base = 42;
		
		/// <summary>
		/// Reels 1 to 5 use the consecutive indices 43 to 47.
		/// </summary>
		public const int COORDS_REEL_1 = 43;
		
		public const int COORDS_REEL_2 = 44;
		
		public const int COORDS_REEL_3 = 45;
		
		public const int COORDS_REEL_4 = 46;
		
		public const int COORDS_REEL_5 = 47;
		
		/// <summary>
		/// There are two SR groups, A and B, with four entries each, covering indices 48 to 55.
		/// </summary>
		public const int COORDS_SR_A_1 = 48;
		
		public const int COORDS_SR_A_2 = 49;
		
		public const int COORDS_SR_A_3 = 50;
		
		public const int COORDS_SR_A_4 = 51;
		
		public const int COORDS_SR_B_1 = 52;
		
		public const int COORDS_SR_B_2 = 53;
		
		public const int COORDS_SR_B_3 = 54;
		
		public const int COORDS_SR_B_4 = 55;
		
		public const int COORDS_REEL_overlay = 56;
		
		public const int COORDS_outrotallyfont = 57;
		
		public const int COORDS_Retrigger_activated = 58;
		
		/// <summary>
		/// This is the last index, 58, plus one.
		/// </summary>
		public const int COORDS_COUNT = 59;
	}
}
