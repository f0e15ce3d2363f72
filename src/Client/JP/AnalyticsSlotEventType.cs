/*
 * Slot analytics events, numbered from Loaded 0 through Exit 7.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsSlotEventType
	{
		Loaded,
		SpinStarted,
		SpinCompleted,
		SpinWin,
		SpinBigWin,
		Cashout,
		InsufficientFunds,
		Exit
	}
}
