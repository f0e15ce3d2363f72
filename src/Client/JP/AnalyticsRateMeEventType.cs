/*
 * RateMe analytics: three click outcomes numbered 0 to 2, then three popup shows numbered 3 to 5.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsRateMeEventType
	{
		HavingFunClickYes,
		HavingFunClickClose,
		HavingFunClickNoPoll,
		ShowMainPopUp,
		ShowRatePopUp,
		ShowPollPopUp,
	}
}
