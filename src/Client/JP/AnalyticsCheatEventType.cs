/*
 * A single cheat analytics event, Spin, which is 0 and the default.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsCheatEventType
	{	
		Spin
	}
}
