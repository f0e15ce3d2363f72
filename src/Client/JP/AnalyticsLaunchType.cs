/*
 * Launch kinds for analytics: Icon 0, Local 1, Push 2, Stream 3.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsLaunchType
	{	
		Icon,
		Local,
		Push,
		Stream
	}
}
