/*
 * Builds the Tapjoy analytics event. Every instance is named "Tapjoy" and carries the platform,
 * table "evt", st2 "tapjoy" and the lifetime purchase count, and the type adds the rest. Reward
 * reports creditsAwarded as both v and the data value. FreeCoinsClose records a free coins click
 * with no value, and any other type adds nothing more. The explicit interface members forward to
 * the base.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class TapjoyAnalyticsEvent : JPAnalyticsEvent, ISGAnalyticsEvent
	{
		public TapjoyAnalyticsEvent (AnalyticsTapjoyEventType type, long creditsAwarded)
		{
			EventName = "Tapjoy";
			EventData = new Dictionary<string, string> ();		
			EventData.Add ("platform", Client.Device.LegacyPlatform.ToString ());
			EventData.Add ("table", "evt");
			EventData.Add ("st2", "tapjoy");	
			EventData.Add ("l", Client.Records.Player.LifetimePurchases.ToString ());			
			
			switch (type) {
			case AnalyticsTapjoyEventType.Reward:
				EventData.Add ("data", new AnalyticsJsonDataCommonV (creditsAwarded.ToString ()).Serialize ());
				EventData.Add ("st1", "economy");
				EventData.Add ("n", "earned_coins");				
				EventData.Add ("v", creditsAwarded.ToString ());
				break;
			case AnalyticsTapjoyEventType.FreeCoinsClose:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("st1", "free_coins");	
				EventData.Add ("n", "clicked");					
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
