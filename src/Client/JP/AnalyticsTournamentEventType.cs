/*
 * Tournament analytics events: Started 0, Completed 1, Win 2.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	public enum AnalyticsTournamentEventType
	{
		Started,
		Completed,
		Win
	}
}
