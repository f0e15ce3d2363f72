/*
 * AppLovin analytics events. AwardedCredits is 0, which is also the default value.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsApplovinEventType
	{
		AwardedCredits,
		SlotCashout,
		BuyCoinsClose,
		OutOfCoinsClose,
		FreeCoinsClose
	}
}
