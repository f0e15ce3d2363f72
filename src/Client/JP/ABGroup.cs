/*
 * Group names numbered in declared order from daily_bonus = 0 up to rate_me = 29, with Count last.
 * Calling ToString on a value yields these exact lowercase names.
 */
namespace RENNOTIA.Client.JP
{
	public enum ABGroup
	{
		daily_bonus = 0,
		promo_slot,
		tournament,
		messages,
		dirty_friends,
		tapjoy,
		hot_offer_flag,
		game,
		featured_slots,
		monopoly,
		all_open_graph,
		incentivized_links,
		swfs_override,
		live_rail,
		new_player,
		bet_more,
		bi_dictionary,
		xp_boost,
		app_lovin,
		unlock_all,
		game_hub,
		flip_to_riches,
		fremont_street,
		game_stats,
		high_roller,
		max_bet,
		heartbeat,
		timed_bonus,
		takeover,
		rate_me,
		/// <summary>
		/// Count is 30, the number of groups before it, so it can size arrays indexed by group.
		/// </summary>
		Count,
	}
}
