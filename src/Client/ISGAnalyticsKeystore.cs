/*
 * Returns the analytics API key for a given environment and legacy platform pair.
 */
namespace RENNOTIA.Client
{
	public interface ISGAnalyticsKeystore
	{
		string AnalyticsApiKey(SGEnvironment environment, SGLegacyPlatform platform);
	}
}
