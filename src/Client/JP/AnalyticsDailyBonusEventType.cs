/*
 * Daily bonus analytics events: Loaded 0, CollectDaily 1, CollectHourly 2.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsDailyBonusEventType
	{
		Loaded,
		CollectDaily,
		CollectHourly,
	}
}
