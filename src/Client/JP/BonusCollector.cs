/*
 * Bonus totals, with long credit amounts and int counts for the friend and calendar sources.
 */
namespace RENNOTIA.Client.JP
{
	public interface BonusCollector
	{
		long totalCredits { get; set; }
		long friendCredits { get; set; }
		int friendCount { get; set; }
		long calenderCredits { get; set; }
		int calendarCount { get; set; }
	}
}
