namespace RENNOTIA.Client
{
	/// <summary>
	/// The service that keeps the client's heartbeat with the server.
	/// </summary>
	public interface ISGHeartbeatService : ISGProvidableService
	{
	}
}
