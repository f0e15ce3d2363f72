/*
 * Slot availability; Closed is set to 0 and the rest follow, so Open is 1, Locked 2 and ComingSoon
 * 3.
 */
namespace RENNOTIA.Client.JP
{
	public enum SlotStatus
	{
		Closed = 0,
		Open,
		Locked,
        ComingSoon
	}
}
