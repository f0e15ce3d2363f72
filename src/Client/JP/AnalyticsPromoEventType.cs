/*
 * Promo analytics events: Start 0, Unlock 1.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsPromoEventType
	{
		Start,
		Unlock,
	}
}
