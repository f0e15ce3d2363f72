/*
 * Builds one store analytics event from a store event type. The name is "Store" plus the type, and
 * every event carries the platform and the lifetime purchase count under "l". The switch then adds
 * table, st1 to st3, n, v and a serialized data blob for the chosen type. While it is being
 * constructed, a PurchaseSuccess event also broadcasts a PurchaseSuccessEcon event and, for a
 * player with no lifetime purchases, a FirstPurchase event. The explicit interface members forward
 * to the base BuildDictionary and EventName.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class StoreAnalyticsEvent : JPAnalyticsEvent, ISGAnalyticsEvent
	{		
		/// <summary>
		/// Each case reads only what it uses, so item may be null for Enabled and Impression, and
		/// store may be null for PurchaseSuccessEcon, PurchaseSuccessMtu and FirstPurchase. error
		/// is read only by PurchaseFailed, as the value of n. A type with no case leaves just
		/// platform and l.
		/// </summary>
		public StoreAnalyticsEvent (AnalyticsStoreEventType type, JPStoreModel store, JPStoreItemModel item, string error = null)
		{		
			EventName = "Store" + type.ToString ();
			EventData = new Dictionary<string, string> ();
			EventData.Add ("platform", Client.Device.LegacyPlatform.ToString ());
			EventData.Add ("l", Client.Records.Player.LifetimePurchases.ToString ());

			switch (type) {
			case AnalyticsStoreEventType.Enabled:
				EventData.Add ("table", "evt");
				// Enabled reuses the impression name but prefixes the store name, so a BuyCoins
				// store gives st1 "has_buy_coins".
				EventData.Add ("st1", "has_" + GetStoreName (store.StoreType));
				EventData.Add ("st2", store.StoreID.ToString ());
				EventData.Add ("n", "impression");	
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				break;
			case AnalyticsStoreEventType.Impression:
				EventData.Add ("table", "evt");
				EventData.Add ("st1", GetStoreName (store.StoreType));
				EventData.Add ("st2", store.StoreID.ToString ());	
				EventData.Add ("n", "impression");						
				// Offer stores are priced from their first item, so they need at least one item;
				// other stores report no v.
				if (store.StoreType == JPStoreTypes.HotOffer || store.StoreType == JPStoreTypes.SpecialOffer) {
					EventData.Add ("v", GetPennies (store.Items [0].Cost));	
					EventData.Add ("data", new AnalyticsJsonDataCommonVStore (GetPennies (store.Items [0].Cost), store.Theme.Bundle).Serialize ());
				} else {
					EventData.Add ("data", new AnalyticsJsonDataCommonStore (store.Theme.Bundle).Serialize ());
				}
				break;
			case AnalyticsStoreEventType.PurchaseItem:
				EventData.Add ("table", "evt");				
				EventData.Add ("st1", GetStoreName (store.StoreType));
				EventData.Add ("st2", store.StoreID.ToString ());				
				EventData.Add ("st3", item.ID.ToString ());					
				EventData.Add ("n", "clicked_buy");
				EventData.Add ("v", GetPennies (item.Cost));
				EventData.Add ("data", new AnalyticsJsonDataCommonVStore (GetPennies (item.Cost), store.Theme.Bundle).Serialize ());
				break;
			case AnalyticsStoreEventType.PurchaseSuccess:
				EventData.Add ("table", "evt");		
				EventData.Add ("st1", GetStoreName (store.StoreType));
				EventData.Add ("st2", store.StoreID.ToString ());				
				EventData.Add ("st3", item.ID.ToString ());
				EventData.Add ("n", "purchase_completed");
				EventData.Add ("v", GetPennies (item.Cost));
				EventData.Add ("data", new AnalyticsJsonDataCommonVStore (GetPennies (item.Cost), store.Theme.Bundle).Serialize ());
				// These extra events are broadcast before this constructor returns, so they go out
				// ahead of anything the caller does with this event.
				Client.Broadcast (new StoreAnalyticsEvent (AnalyticsStoreEventType.PurchaseSuccessEcon, store, item));
				// The count is read at construction time, so this fires only while the stored
				// lifetime purchases are still 0.
				if (Client.Records.Player.LifetimePurchases == 0) {
					Client.Broadcast (new StoreAnalyticsEvent (AnalyticsStoreEventType.FirstPurchase, store, item));
				}				
				break;
			case AnalyticsStoreEventType.PurchaseSuccessEcon:
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "economy");
				EventData.Add ("st2", "coins");				
				EventData.Add ("st3", "source");								
				EventData.Add ("n", "coins_purchased");
				EventData.Add ("v", item.Credits.ToString ());
				EventData.Add ("data", new AnalyticsJsonDataCommonV (item.Credits.ToString ()).Serialize ());
				break;
			case AnalyticsStoreEventType.PurchaseSuccessMtu:
				EventData.Add ("table", "mtu");			
				EventData.Add ("st1", "coins");			
				EventData.Add ("st2", item.Credits.ToString ());			
				EventData.Add ("n", "direct");		
				EventData.Add ("v", GetPennies (item.Cost));			
				EventData.Add ("data", new AnalyticsJsonDataCommonV (GetPennies (item.Cost)).Serialize ());
				break;						
			case AnalyticsStoreEventType.FirstPurchase:
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "ux");		
				EventData.Add ("st2", "new_player");
				EventData.Add ("n", "first_purchase");	
				EventData.Add ("v", GetPennies (item.Cost));
				EventData.Add ("data", new AnalyticsJsonDataCommonV (GetPennies (item.Cost)).Serialize ());
				break;
			case AnalyticsStoreEventType.PurchaseFailed:
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "error");
				EventData.Add ("st2", GetStoreName (store.StoreType));
				EventData.Add ("st3", item.ID.ToString ());				
				EventData.Add ("n", error);	
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				break;			
			}
		}
		
		/// <summary>
		/// Maps store types to the names used in st1 or st2; any type not listed becomes "unknown".
		/// </summary>
		string GetStoreName (JPStoreTypes type)
		{
			switch (type) {
			case JPStoreTypes.BuyCoins:
				return "buy_coins";
			case JPStoreTypes.OutOfCoins:
				return "out_of_coins";
			case JPStoreTypes.HotOffer:
				return "hot_offer";
			case JPStoreTypes.SpecialOffer:
				return "special_offer";
			case JPStoreTypes.DropDown:
				return "drop_down";
			default:
				return "unknown";			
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
