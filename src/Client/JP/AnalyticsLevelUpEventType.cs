/*
 * Level-up analytics events: LevelUp 0, Economy 1, Impression 2.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsLevelUpEventType
	{
		LevelUp,
		Economy,
		Impression
	}
}
