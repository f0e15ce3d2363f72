/*
 * Achievements model keyed by an untyped Id that answers whether a given achievement, also
 * untyped, is unlocked.
 */
namespace RENNOTIA.Client
{
	public interface ISGAchievementsModel
	{
		object Id { get; }
		bool IsUnlocked(object achievement);
	}
}
