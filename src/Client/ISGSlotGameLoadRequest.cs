/*
 * Async request for loading a slot game that exposes its SGSlotGameInfo.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Client
{
	public interface ISGSlotGameLoadRequest : ISGAsyncRequest
	{
		SGSlotGameInfo SlotInfo { get; }
	}
}
