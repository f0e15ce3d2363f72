/*
 * Builds a UI button analytics event named "UIButton" plus the button type, choosing each button's
 * keys in one switch. Level, lifetime purchases and platform are read up front for every type, so
 * Records.Player must be available even for buttons that do not report them. The location goes
 * into st3 only for BuyCoins, Star, Help and FreeCoins. The settings buttons build their own st3
 * from the type name instead.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class UIButtonAnalyticsEvent : JPAnalyticsEvent, ISGAnalyticsEvent
	{
		public UIButtonAnalyticsEvent (AnalyticsButtonType type, string location = "lobby")
		{
			EventName = "UIButton" + type.ToString ();
			EventData = new Dictionary<string, string> ();
			
			string level = Client.Records.Player.Level.ToString ();
			string lp = Client.Records.Player.LifetimePurchases.ToString ();
			string p = Client.Device.LegacyPlatform.ToString ();
						
			// "slot" is replaced by the name from GetSlotName; any other string is used as given.
			if (location == "slot") {
				location = GetSlotName ();
			}
			
			// A type not handled below leaves EventData empty, though the reads above still run.
			switch (type) {
			case AnalyticsButtonType.BuyCoins:
				EventData.Add ("data", new AnalyticsJsonDataCommonV (level).Serialize ());
				EventData.Add ("platform", p);
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "buy_coins_button");
				// BuyCoins reads the buy coins store from StoreData, so store data must already be
				// loaded.
				EventData.Add ("st2", Client.Records.StoreData.Value.BuyCoinsStore.StoreID.ToString ());
				EventData.Add ("st3", location);
				EventData.Add ("n", "impression");
				EventData.Add ("l", lp);
				EventData.Add ("v", level);
				break;
			case AnalyticsButtonType.Star:
				EventData.Add ("data", new AnalyticsJsonDataCommonV (level).Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "popup_clicked");
				EventData.Add ("st2", "star_button");
				EventData.Add ("st3", location);
				EventData.Add ("n", "impression");
				EventData.Add ("l", lp);
				EventData.Add ("v", level);
				break;		
			case AnalyticsButtonType.Help:
				EventData.Add ("data", new AnalyticsJsonDataCommonV (level).Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "slots");
				EventData.Add ("st2", "machine");
				EventData.Add ("st3", location);
				EventData.Add ("n", "clicked_help");
				EventData.Add ("l", lp);
				EventData.Add ("v", level);
				break;						
			case AnalyticsButtonType.FreeCoins:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "free_coins");
				EventData.Add ("st3", location);					
				EventData.Add ("n", "clicked");
				EventData.Add ("l", lp);
				break;
			case AnalyticsButtonType.Tapjoy:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "free_coins");
				EventData.Add ("st2", "tapjoy");								
				EventData.Add ("n", "clicked");
				EventData.Add ("l", lp);
				break;	
			case AnalyticsButtonType.AppLovin:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "free_coins");
				EventData.Add ("st2", "applovin");								
				EventData.Add ("n", "clicked");
				EventData.Add ("l", lp);
				break;					
			case AnalyticsButtonType.Settings:
			case AnalyticsButtonType.SettingsSound:
			case AnalyticsButtonType.SettingsLogin:		
			case AnalyticsButtonType.SettingsAbout:		
			case AnalyticsButtonType.SettingsLogout:		
			case AnalyticsButtonType.SettingsPassword:		
			case AnalyticsButtonType.SettingsRegister:		
			case AnalyticsButtonType.SettingsRestore:		
			case AnalyticsButtonType.SettingsMuteMusic:		
			case AnalyticsButtonType.SettingsMuteSlots:		
				// The type name loses its "Settings" part and is lowercased: SettingsSound gives
				// "sound", SettingsMuteMusic gives "mutemusic", and plain Settings gives an empty
				// string.
				string location1 = type.ToString ().Replace ("Settings", string.Empty).ToLower ();	
				
				if (location1 == "mutemusic") {
					// The suffix reports the mute state, not the sound flag: with sound disabled,
					// "mutemusic" becomes "mutemusic_true".
					location1 += !Client.Records.PlayerSettings.Value.SoundEnabled.Value ? "_true" : "_false" ;
				}
				if (location1 == "muteslots") {
					location1 += !Client.Records.PlayerSettings.Value.SlotSoundEnabled.Value ? "_true" : "_false" ;
				}								
				
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "ux");
				EventData.Add ("st2", "settings");
				EventData.Add ("st3", location1);					
				EventData.Add ("n", "clicked");
				EventData.Add ("l", lp);
				break;			
			// OutOfCoinsAskFriends is an impression in the evt table, while the two ask friends
			// buttons below go to the ins table with no n, l or v.
			case AnalyticsButtonType.OutOfCoinsAskFriends:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "source");
				EventData.Add ("st2", "ask_friends_dialog");								
				EventData.Add ("n", "impression");
				EventData.Add ("l", lp);
				break;
			case AnalyticsButtonType.AskFriends:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "ins");
				EventData.Add ("st1", "ask");
				EventData.Add ("st2", "ask_friends_dialog");
				break;
			case AnalyticsButtonType.AskFriendsAll:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "ins");
				EventData.Add ("st1", "ask");
				EventData.Add ("st2", "ask_friends_dialog");
				EventData.Add ("st3", "ask_all");				
				break;
			// TimedBonus sends neither a lifetime purchase count nor a value.
			case AnalyticsButtonType.TimedBonus:
				EventData.Add ("data", new AnalyticsJsonDataCommon ().Serialize ());
				EventData.Add ("platform", p);				
				EventData.Add ("table", "evt");
				EventData.Add ("st1", "ux");
				EventData.Add ("st2", "timed_bonus");
				EventData.Add ("n", "clicked_button");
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
