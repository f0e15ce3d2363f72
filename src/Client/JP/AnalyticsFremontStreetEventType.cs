/*
 * Analytics events for this feature: Open 0, Close 1, UnlockSlot 2, LockedSlot 3.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsFremontStreetEventType
	{
		Open,
		Close,
		UnlockSlot,
		LockedSlot
	}
}
