/*
 * Builds the slot unlock analytics event, with the platform on every instance and the rest chosen
 * by type. While it is being constructed, an Unlock event also broadcasts a matching Post event
 * with the same arguments. The Post event is named "UnlockSlotPost", goes to the pst table, and
 * reports creditsAwarded where Unlock reports level. Any other type adds only the platform.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class UnlockSlotAnalyticsEvent : JPAnalyticsEvent, ISGAnalyticsEvent
	{
		public UnlockSlotAnalyticsEvent (AnalyticsUnlockSlotEventType type, int slotId = 0, int level = 0, long creditsAwarded = 0, int trackPosition = 0)
		{
			EventName = "UnlockSlot";
			EventData = new Dictionary<string, string> ();
			EventData.Add ("platform", Client.Device.LegacyPlatform.ToString ());
	
			switch (type) {
			case AnalyticsUnlockSlotEventType.Unlock:
				EventData.Add ("data", new AnalyticsJsonDataUnlockSlot (level.ToString (), trackPosition.ToString ()).Serialize ());
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "slot");
				EventData.Add ("st2", "machine");
				// GameListService.gameListClient must have an entry for slotId; for example, slot
				// 7 gives st3 "7_" followed by that entry's Name.
				EventData.Add ("st3", slotId.ToString () + "_" + Client.GameListService.gameListClient [slotId].Name);
				EventData.Add ("n", "unlock");
				EventData.Add ("l", Client.Records.Player.LifetimePurchases.ToString ());
				EventData.Add ("v", level.ToString ());
				Client.Broadcast (new UnlockSlotAnalyticsEvent (AnalyticsUnlockSlotEventType.Post, slotId, level, creditsAwarded, trackPosition));
				break;
			case AnalyticsUnlockSlotEventType.Post:
				EventName += "Post";
				EventData.Add ("data", new AnalyticsJsonDataUnlockSlot (creditsAwarded.ToString (), trackPosition.ToString ()).Serialize ());
				EventData.Add ("table", "pst");
				EventData.Add ("st1", "open_graph");
				EventData.Add ("st2", "level_up");
				EventData.Add ("v", creditsAwarded.ToString ());
				EventData.Add ("l", Client.Records.Player.LifetimePurchases.ToString ());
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
