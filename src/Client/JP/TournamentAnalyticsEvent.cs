/*
 * Builds a tournament analytics event named "Tournament" plus the type, with the platform, table
 * "evt" and the lifetime purchase count on every instance. Started and Completed differ only in n
 * and report rank as both v and data. Win is filed under economy, coins, source, with v fixed at
 * "0" and the awarded credits only inside data. Both numbers default to 0, so callers pass only
 * the one their type reads.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class TournamentAnalyticsEvent : JPAnalyticsEvent, ISGAnalyticsEvent
	{
		public TournamentAnalyticsEvent (AnalyticsTournamentEventType type, long creditsAwarded = 0, int rank = 0)
		{
			EventName = "Tournament" + type.ToString ();
			EventData = new Dictionary<string, string> ();
			EventData.Add ("platform", Client.Device.LegacyPlatform.ToString ());
			EventData.Add ("table", "evt");
			EventData.Add ("l", Client.Records.Player.LifetimePurchases.ToString ());
						
			switch (type) {
			case AnalyticsTournamentEventType.Started:
				EventData.Add ("st1", "tournament");
				EventData.Add ("n", "started");
				EventData.Add ("v", rank.ToString ());
				EventData.Add ("data", new AnalyticsJsonDataCommonV (rank.ToString ()).Serialize ());
				break;
			case AnalyticsTournamentEventType.Completed:
				EventData.Add ("st1", "tournament");
				EventData.Add ("n", "completed");
				EventData.Add ("v", rank.ToString ());
				EventData.Add ("data", new AnalyticsJsonDataCommonV (rank.ToString ()).Serialize ());
				break;
			case AnalyticsTournamentEventType.Win:
				EventData.Add ("st1", "economy");
				EventData.Add ("st2", "coins");
				EventData.Add ("st3", "source");
				EventData.Add ("n", "tournament");
				EventData.Add ("v", "0");
				EventData.Add ("data", new AnalyticsJsonDataCommonV (creditsAwarded.ToString ()).Serialize ());
				break;
			}
		}
		
		Dictionary<string, string> ISGAnalyticsEvent.BuildDictionary ()
		{
			return BuildDictionary ();
		}

		string ISGAnalyticsEvent.EventName {
			get {
				return EventName;
			}
		}
	}
}
