/*
 * Tapjoy analytics events: Reward 0, FreeCoinsClose 1.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsTapjoyEventType
	{
		Reward,
		FreeCoinsClose
	}
}
