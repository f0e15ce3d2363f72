/*
 * Builds the analytics event for a timed bonus collection: a fixed event name and category fields
 * plus the serialized common data, device platform, lifetime purchases and the amount. The
 * explicit interface members forward ISGAnalyticsEvent to this class's own name and dictionary
 * builder.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	//Implements IAnalytics tracking event for timed bonus
	public class TimedBonusAnalyticsEvent : JPAnalyticsEvent, ISGAnalyticsEvent 
	{
		//Constructor which creates the event dictionary for analytics to track
		public TimedBonusAnalyticsEvent(long amountInPennies)
		{
			EventName = "TimedBonusCollect";

			EventData = new Dictionary<string, string>();
			EventData.Add("data", new AnalyticsJsonDataCommon().Serialize());
			EventData.Add("platform", (Client as IJPClient).Device.LegacyPlatform.ToString());
			EventData.Add("table", "evt");
			EventData.Add("st1", "economy");
			EventData.Add("st2", "coins");
			EventData.Add("st3", "source");
			EventData.Add("n", "timed_bonus_collected");
			EventData.Add("l", Client.Records.Player.LifetimePurchases.ToString());
			// Logged unscaled: TimedBonusController passes the record amount, which the label
			// controller shows divided by 100, so 250000 is shown as 2,500.
			EventData.Add("v", amountInPennies.ToString());
		}

		Dictionary<string, string> ISGAnalyticsEvent.BuildDictionary()
		{
			return this.BuildDictionary();
		}
		string ISGAnalyticsEvent.EventName
		{
			get { return this.EventName; }
		}
	}
}
