/*
 * Slot unlock analytics events: Unlock 0, Post 1.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsUnlockSlotEventType
	{
		Unlock,
		Post,
	}
}
