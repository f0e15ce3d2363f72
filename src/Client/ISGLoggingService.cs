namespace RENNOTIA.Client
{
	/// <summary>
	/// A logging service that the client can provide as its Logger.
	/// </summary>
	public interface ISGLoggingService : ISGLogging, ISGProvidableService
	{
	}
}
