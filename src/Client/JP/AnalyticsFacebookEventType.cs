/*
 * Facebook post analytics events, numbered from PostInitiate 0 to PostLinked 4.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsFacebookEventType
	{
		PostInitiate,
		PostSuccess,
		PostCancelled,
		PostFailed,
		PostLinked,
	}
}
