/*
 * Event payload stating whether a heartbeat pulse is still in progress.
 */
namespace RENNOTIA.Client
{
	public interface ISGHeartbeatPulseEvent
	{
		bool InProgress { get; }
	}
}
