/*
 * Achievements model for one integer game id that adds index-based unlock checks.
 */
namespace RENNOTIA.Client
{
	public interface ISGGameAchievementsModel : ISGAchievementsModel
	{
		int GameId { get; }
		/// <summary>
		/// A call like IsUnlocked(3) binds to this overload rather than the inherited object one,
		/// because int is an exact match.
		/// </summary>
		bool IsUnlocked(int index);
	}
}
