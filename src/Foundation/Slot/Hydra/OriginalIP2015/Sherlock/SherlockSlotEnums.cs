/*
 * Gathers the integer codes shared by the game's math and presentation. These are symbol ids, the
 * bonus symbol kinds found on reels 1, 3 and 5, bonus phases, sub-game states, reel set indices
 * and indices into a screen coordinate table. Each group numbers its entries from 0 in steps of
 * one, and most groups end with a COUNT equal to their number of entries, suitable for sizing
 * arrays. SherlockMathClass sizes its reel table array with REEL_SET_COUNT and indexes it with the
 * REEL_SET_* values. It also reads the REEL_1 and REEL_5 kinds to choose free spin counts and
 * multipliers.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.Sherlock
{
	/// <summary>
	/// Holds only public const ints, so each value is compiled into the code that reads it, and
	/// changing one means rebuilding those readers.
	/// </summary>
	public class SherlockSlotEnums
	{	
		//Symbol Enums
		public const int SYMBOL_WILD					= 0;
		/// <summary>
		/// Symbol ids run 0 to 32 with no gaps; SherlockMathClass.InitSymbolPays registers exactly
		/// 33 rows by a literal count, so adding a symbol means raising SYMBOL_COUNT and that loop
		/// together.
		/// </summary>
		public const int SYMBOL_A         				= 1;
		public const int SYMBOL_B         				= 2;
		public const int SYMBOL_C         				= 3;
		public const int SYMBOL_D         				= 4;
		public const int SYMBOL_E						= 5;
		public const int SYMBOL_F						= 6;
		public const int SYMBOL_G						= 7;
		public const int SYMBOL_H						= 8;
		public const int SYMBOL_I						= 9;
		public const int SYMBOL_J						= 10;
		public const int SYMBOL_SCATTER					= 11;
		/// <summary>
		/// The bonus symbols 12 to 26 form three runs of five in the same order as the three
		/// BONUS_SYMBOL_TYPE groups below; for example SYMBOL_BONUS_Foggy (14) minus 12 equals
		/// BONUS_SYMBOL_TYPE_REEL_1_FOGGY (2), and SYMBOL_BONUS_Murder (26) minus 22 equals
		/// BONUS_SYMBOL_TYPE_REEL_5_MURDER (4).
		/// </summary>
		public const int SYMBOL_BONUS_Ghastly			= 12;
		public const int SYMBOL_BONUS_Stormy			= 13;
		public const int SYMBOL_BONUS_Foggy				= 14;
		public const int SYMBOL_BONUS_Supernatural		= 15;
		public const int SYMBOL_BONUS_Silent			= 16;
		public const int SYMBOL_BONUS_Cemetary			= 17;
		public const int SYMBOL_BONUS_Manor				= 18;
		public const int SYMBOL_BONUS_Catacombs			= 19;
		public const int SYMBOL_BONUS_City				= 20;
		public const int SYMBOL_BONUS_Grove				= 21;
		public const int SYMBOL_BONUS_Fear				= 22;
		public const int SYMBOL_BONUS_Majesty			= 23;
		public const int SYMBOL_BONUS_Mystery			= 24;
		public const int SYMBOL_BONUS_Terror			= 25;
		public const int SYMBOL_BONUS_Murder			= 26;
		public const int SYMBOL_WILD_TWOTALL_1			= 27;
		public const int SYMBOL_WILD_TWOTALL_2			= 28;
		public const int SYMBOL_WILD_FOGGY_FOUR_TALL_1	= 29;
		public const int SYMBOL_WILD_FOGGY_FOUR_TALL_2	= 30;
		public const int SYMBOL_WILD_FOGGY_FOUR_TALL_3	= 31;
		public const int SYMBOL_WILD_FOGGY_FOUR_TALL_4	= 32;
		public const int SYMBOL_COUNT					= 33;
		
		/// <summary>
		/// Each BONUS_SYMBOL_TYPE group restarts at 0, so a bare 2 could be FOGGY, CATACOMBS or
		/// MYSTERY, and only the reel it came from tells which; each value in this group is one
		/// less than the matching REEL_SET_FREE_* index, with GHASTLY 0 against reel set 1.
		/// </summary>
		public const int BONUS_SYMBOL_TYPE_REEL_1_GHASTLY	    			= 0;
		public const int BONUS_SYMBOL_TYPE_REEL_1_STORMY					= 1;
		public const int BONUS_SYMBOL_TYPE_REEL_1_FOGGY				        = 2;
		public const int BONUS_SYMBOL_TYPE_REEL_1_SUPERNATURAL				= 3;
		public const int BONUS_SYMBOL_TYPE_REEL_1_SILENT				        = 4;
		public const int BONUS_SYMBOL_TYPE_REEL_1_COUNT						= 5; 
		
		public const int BONUS_SYMBOL_TYPE_REEL_3_CEMETERY	    			= 0;
		public const int BONUS_SYMBOL_TYPE_REEL_3_MANOR						= 1;
		public const int BONUS_SYMBOL_TYPE_REEL_3_CATACOMBS					= 2;
		public const int BONUS_SYMBOL_TYPE_REEL_3_CITY						= 3;
		public const int BONUS_SYMBOL_TYPE_REEL_3_GROVE				        = 4;
		public const int BONUS_SYMBOL_TYPE_REEL_3_COUNT						= 5; 
		
		/// <summary>
		/// GetMultiplierForFreeSpins reads this group, turning MURDER (4) into a multiplier of 15.
		/// </summary>
		public const int BONUS_SYMBOL_TYPE_REEL_5_FEAR	        			= 0;
		public const int BONUS_SYMBOL_TYPE_REEL_5_MAJESTY					= 1;
		public const int BONUS_SYMBOL_TYPE_REEL_5_MYSTERY					= 2;
		public const int BONUS_SYMBOL_TYPE_REEL_5_TERROR					= 3;
		public const int BONUS_SYMBOL_TYPE_REEL_5_MURDER			        = 4;	      
		public const int BONUS_SYMBOL_TYPE_REEL_5_COUNT						= 5; 
		
		/// <summary>
		/// Bonus phases run 0 to 7 and, unlike the groups above, have no COUNT, so an array
		/// covering them needs length 8.
		/// </summary>
		public const int BONUS_INTRO											= 0;
		public const int BONUS_OUTRO											= 1;
		public const int BONUS_FREE_SPINS										= 2;
		public const int BONUS_DELAY											= 3;
		public const int BONUS_STORMY_UPGRADE_SYMBOLS			 				= 4;
		public const int BONUS_FOGGY_ADD_FULL_REEL_WILDS						= 5;
		public const int BONUS_SUPERNATURAL_BLINKING_LIGHTS						= 6;
		public const int BONUS_SILENT_LOCKING_WILDS								= 7;
		
		/// <summary>
		/// Sub-game states run 0 to 9: two generic states, then intro and outro each split into
		/// waiting and clicked, then one waiting state for each of four mode effects.
		/// </summary>
		public const int SUB_GAME_STATE_INITIAL													= 0; 
		public const int SUB_GAME_STATE_READY_TO_EXIT											= 1;
		public const int SUB_GAME_STATES_FreeSpinsIntro_WaitingForUserClick		 				= 2;
		public const int SUB_GAME_STATES_FreeSpinsIntro_UserHasClicked			 				= 3;
		public const int SUB_GAME_STATES_FreeSpinsOutro_WaitingForUserClick		 				= 4;
		public const int SUB_GAME_STATES_FreeSpinsOutro_UserHasClicked			 				= 5;
		public const int SUB_GAME_STATES_Stormy_WaitingForSymbolsToUpgrade			 			= 6;
		public const int SUB_GAME_STATES_Foggy_ShowingFullReelWildAnims			 				= 7;
		public const int SUB_GAME_STATES_Supernatural_WaitingForLightsToStopBlinking 	     	= 8;
		public const int SUB_GAME_STATES_Silent_WaitingForLockingAnimToFinish		 = 9;
		/// <summary>
		/// These index SherlockMathClass.iReelProbs, whose outer length is REEL_SET_COUNT (6), so a
		/// new set needs both a new index and a larger count.
		/// </summary>
		public const int REEL_SET_MAIN									= 0;
		public const int REEL_SET_FREE_GHASTLY					= 1;
		public const int REEL_SET_FREE_STORMY						= 2;
		public const int REEL_SET_FREE_FOGGY						= 3;
		public const int REEL_SET_FREE_SUPERNATURAL				= 4;
		public const int REEL_SET_FREE_SILENT						= 5;
		public const int REEL_SET_COUNT									= 6;
		
		/// <summary>
		/// Indices 0 to 27 pair up, with each even index a payout entry and the next odd one its
		/// symbol, so a symbol at odd index n has its payout at n - 1; for example COORDS_SYM_Wild
		/// is 27 and COORDS_SYM_WildPayout is 26.
		/// </summary>
		public const int COORDS_SYM_ScatterPayout = 0;
		public const int COORDS_SYM_Scatter = 1;
		public const int COORDS_SYM_DPayout = 2;
		public const int COORDS_SYM_D = 3;
		public const int COORDS_SYM_EPayout = 4;
		public const int COORDS_SYM_E = 5;
		public const int COORDS_SYM_FPayout = 6;
		public const int COORDS_SYM_F = 7;
		public const int COORDS_SYM_GPayout = 8;
		public const int COORDS_SYM_G = 9;
		public const int COORDS_SYM_HPayout = 10;
		public const int COORDS_SYM_H = 11;
		public const int COORDS_SYM_IPayout = 12;
		public const int COORDS_SYM_I = 13;
		public const int COORDS_SYM_JPayout = 14;
		public const int COORDS_SYM_J = 15;
		public const int COORDS_SYM_KPayout = 16;
		public const int COORDS_SYM_K = 17;
		public const int COORDS_SYM_ScatterPayoutP2 = 18;
		public const int COORDS_SYM_P2_Scatter = 19;
		public const int COORDS_SYM_APayout = 20;
		public const int COORDS_SYM_A = 21;
		public const int COORDS_SYM_BPayout = 22;
		public const int COORDS_SYM_B = 23;
		public const int COORDS_SYM_CPayout = 24;
		public const int COORDS_SYM_C = 25;
		public const int COORDS_SYM_WildPayout = 26;
		public const int COORDS_SYM_Wild = 27;
		public const int COORDS_Payglass_Dash = 28;
		public const int COORDS_Button_Next = 29;
		public const int COORDS_Button_ReturnToGame = 30;
		public const int COORDS_Button_Back = 31;
		public const int COORDS_BaseGame_BKG = 32;
		public const int COORDS_BaseGame_Dash = 33;
		public const int COORDS_BaseGame_Logo = 34;
		public const int COORDS_BasewGame_Reels = 35;
		public const int COORDS_Button_Spin = 36;
		public const int COORDS_Button_Minus = 37;
		public const int COORDS_Button_Plus = 38;
		public const int COORDS_CashOut = 39;
		public const int COORDS_PaysHelp = 40;
		public const int COORDS_BetPerLineMeter_Rect = 41;
		public const int COORDS_LinesPlayedMeter_Rect = 42;
		public const int COORDS_BetMeter_Rect = 43;
		public const int COORDS_Button_CashCredits = 44;
		public const int COORDS_CashCreditsMeter_Rect = 45;
		public const int COORDS_WinMeter_Rect = 46;
		public const int COORDS_ClickToChangeDenom_Rect = 47;
		public const int COORDS_DenomMeter_Rect = 48;
		public const int COORDS_InfoMeter_Rect = 49;
		/// <summary>
		/// Reel entries run backwards, so reel n from 1 to 5 sits at 55 - n: Reel3 is 52 and Reel1
		/// is 54.
		/// </summary>
		public const int COORDS_Reel5 = 50;
		public const int COORDS_Reel4 = 51;
		public const int COORDS_Reel3 = 52;
		public const int COORDS_Reel2 = 53;
		public const int COORDS_Reel1 = 54;
		public const int COORDS_Reel1_Sym_1 = 55;
		public const int COORDS_FreeGame_BKG = 56;
		public const int COORDS_FreeGame_Dash = 57;
		public const int COORDS_WinMeterFS_Rect = 58;
		public const int COORDS_InfoMeterFS_Rect = 59;
		public const int COORDS_SpinsRemainingMeter_Rect = 60;
		public const int COORDS_Button_Spin_FS = 61;
		public const int COORDS_FreeGame_ReelRims = 62;
		public const int COORDS_Comic = 63;
		public const int COORDS_Title = 64;
		public const int COORDS_FreeSpins = 65;
		public const int COORDS_Multiplier = 66;
		public const int COORDS_Villian = 67;
		public const int COORDS_Sherlock = 68;
		public const int COORDS_BonusRoundModifier = 69;
		public const int COORDS_WonAmount = 70;
		public const int COORDS_TotalAmount = 71;
		public const int COORDS_MultiplierAmount = 72;
		public const int COORDS_Title_Outro = 73;
		/// <summary>
		/// This is one past the last index, 73, so a coordinate table of this length holds every
		/// entry above.
		/// </summary>
		public const int COORDS_COUNT = 74;
    }
}
