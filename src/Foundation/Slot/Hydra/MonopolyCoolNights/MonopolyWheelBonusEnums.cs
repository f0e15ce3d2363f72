/*
 * Integer constants for the wheel bonus and its pick'em features: wheel states, tally backgrounds
 * and multipliers, and the community and chance pick'em states.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	public class MonopolyWheelBonusEnums {
		/// <summary>
		/// Wheel states run 0 to 6 and finish at WHEELSTATE_END.
		/// </summary>
		public const int WHEELSTATE_INIT = 0;
		public const int WHEELSTATE_SPINNING = 1;
		public const int WHEELSTATE_SPIN_STOPPED = 2;
		// state for the tally display
		public const int WHEELSTATE_TALLY = 3;
		// states for respin flash and init
		public const int WHEELSTATE_GO_RESPIN_FLASH = 4;
		public const int WHEELSTATE_GO_RESPIN_INIT = 5;
		
		// Final end state for wheel bonus
		public const int WHEELSTATE_END = 6;
		
		/// <summary>
		/// Tally background kinds, values 0 to 2.
		/// </summary>
		public const int TALLY_BG_CHANCE = 0;
		public const int TALLY_BG_CHEST = 1;
		public const int TALLY_BG_REGULAR = 2;

		/// <summary>
		/// Indices 0 to 14 in ascending multiplier order, not the multiplier values:
		/// TALLY_MULTIS_10X is 6 and TALLY_MULTIS_200X is 14.
		/// </summary>
		public const int TALLY_MULTIS_1X = 0;
		public const int TALLY_MULTIS_2X = 1;
		public const int TALLY_MULTIS_3X = 2;
		public const int TALLY_MULTIS_4X = 3;
		public const int TALLY_MULTIS_5X = 4;
		public const int TALLY_MULTIS_7X = 5;
		public const int TALLY_MULTIS_10X = 6;
		public const int TALLY_MULTIS_14X = 7;
		public const int TALLY_MULTIS_15X = 8;
		public const int TALLY_MULTIS_20X = 9;
		public const int TALLY_MULTIS_25X = 10;
		public const int TALLY_MULTIS_30X = 11;
		public const int TALLY_MULTIS_50X = 12;
		public const int TALLY_MULTIS_100X = 13;
		public const int TALLY_MULTIS_200X = 14;
		
		// Community/Treasure Chest Pick'em Constants
		public const int COMMUNITY_STATE_INTRO = 1;
		/// <summary>
		/// Community states run 1 to 6, starting at 1 unlike the wheel and chance states.
		/// </summary>
		public const int COMMUNITY_STATE_WAIT_FOR_PICK = 2;
		public const int COMMUNITY_STATE_REVEAL_PICKED_PRIZE = 3;
		public const int COMMUNITY_STATE_REVEAL_OTHER_PRIZES = 4;
		public const int COMMUNITY_STATE_AWARD_ALL_ANIM = 5;
		public const int COMMUNITY_STATE_AWAIT_END = 6;
		
		// constants for community pickem wheel symbols
		public const int PRIZE_AWARD_ALL = -4;

		// chance pickem cards constants
		public const int CHANCESTATE_INIT = 0;
		/// <summary>
		/// Chance states run 0 to 5, with CHANCESTATE_INIT as 0.
		/// </summary>
		public const int CHANCESTATE_DROP_CARDS = 1;
		public const int CHANCESTATE_PICKEM_INPUT = 2;
		public const int CHANCESTATE_PICKEM_SHOW_PRIZES = 3;
		public const int CHANCESTATE_PICKEM_SHOW_TALLY = 4;
		public const int CHANCESTATE_END_PICKEM = 5;

	}
}
