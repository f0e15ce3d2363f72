/*
 * Builds the JP analytics events. Each event constructor calls Begin, which names the event and
 * fills the seven keys it shares with the others. The constructor then adds "v" and/or "data".
 * "data" is a JSON string from the AnalyticsJsonDataCommon family, which reads the running client
 * through the SGGlobals singleton. BuildDictionary hands out the filled dictionary. Begin reads
 * the client's device and player record without checks, so events should be built only while a
 * client with records exists. AnalyticsJsonDataCommon itself tolerates a missing client and then
 * serializes zeros.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Base of the JP analytics events: a name and the key/value data the analytics service
    /// reports. Subclasses fill both in their constructor, reading the running client.
    /// </summary>
    public abstract class JPAnalyticsEvent : ISGAnalyticsEvent
    {
        /// <summary>
        /// Looked up again on every access, not cached, so GetSlotName and Begin each make several
        /// singleton lookups.
        /// </summary>
        protected IJPClient Client { get { return SGSingleton<SGGlobals>.Instance.GetClient<IJPClient>(); } }

        public string EventName { get; protected set; }

        public Dictionary<string, string> EventData { get; protected set; }

        public Dictionary<string, string> BuildDictionary()
        {
            // Returns EventData itself, not a copy, so a caller's changes show in the event; it is
            // null until Begin has run.
            return EventData;
        }

        /// <summary>
        /// A dollar amount in cents: 4.99 gives "499".
        /// </summary>
        protected string GetPennies(double dollars)
        {
            // Rounding before the cast matters: dollars * 100 in floating point can land just
            // below the whole number of cents, and the cast alone would truncate it one cent
            // short. Math.Round here rounds exact halves to even.
            return ((long)Math.Round(dollars * 100)).ToString();
        }

        /// <summary>
        /// The name of the slot game being played, or "lobby".
        /// </summary>
        protected string GetSlotName()
        {
            JPSlotData slot;
            // Each test guards the next through short-circuit evaluation; GameListService itself
            // is not checked. A playing slot whose ID is missing from gameListClient also reports
            // "lobby".
            if (Client.Slots != null && Client.Slots.IsPlayingSlot && Client.Slots.Interface != null && Client.Slots.Interface.Info != null
                && Client.GameListService.gameListClient.TryGetValue(Client.Slots.Interface.Info.ID, out slot))
                return slot.Name;
            return "lobby";
        }

        /// <summary>
        /// Starts EventData with the keys every event carries.
        /// </summary>
        protected void Begin(string name, string table, string st1, string st2, string st3, string n)
        {
            // Calling Begin again replaces the dictionary rather than adding to it.
            EventName = name;
            EventData = new Dictionary<string, string>();
            // Dictionary.Add throws on a duplicate key, so subclasses must add only keys not set
            // here; the ones shown add only "v" and "data".
            EventData.Add("platform", Client.Device.LegacyPlatform.ToString());
            EventData.Add("l", Client.Records.Player.LifetimePurchases.ToString());
            EventData.Add("table", table);
            EventData.Add("st1", st1);
            EventData.Add("st2", st2);
            EventData.Add("st3", st3);
            EventData.Add("n", n);
        }
    }

    #region Events

    public class DailyBonusAnalyticsEvent : JPAnalyticsEvent
    {
        public DailyBonusAnalyticsEvent(AnalyticsDailyBonusEventType type, DailyBonusCollector collector = null)
        {
            // "n" is "daily_bonus_impression" only for the Loaded type and "daily_bonus_collected"
            // for every other type; the event name is the type appended, e.g. "DailyBonusLoaded".
            Begin("DailyBonus" + type, "evt", "economy", "coins", "source", type == AnalyticsDailyBonusEventType.Loaded ? "daily_bonus_impression" : "daily_bonus_collected");
            var data = new AnalyticsJsonDataBonus { BonusType = type.ToString() };
            // Without a collector, "v" is left out and the bonus amounts stay at their defaults in
            // the JSON.
            if (collector != null)
            {
                data.BonusAmount = collector.totalCredits;
                data.FriendCount = collector.friendCount;
                data.FriendAmount = collector.friendCredits;
                data.DaysCount = collector.calendarCount;
                data.DaysAmount = collector.calenderCredits;
                EventData.Add("v", collector.totalCredits.ToString());
            }
            EventData.Add("data", data.Serialize());
        }
    }

    public class FacebookPostAnalyticsEvent : JPAnalyticsEvent
    {
        public FacebookPostAnalyticsEvent(AnalyticsFacebookEventType type, string post)
        {
            Begin("Facebook" + type, "evt", "facebook", "post", post, type.ToString());
            EventData.Add("data", new AnalyticsJsonDataCommon().Serialize());
        }
    }

    public class GameHubAnalyticsEvent : JPAnalyticsEvent
    {
        public GameHubAnalyticsEvent(string element)
        {
            Begin("GameHubClick", "evt", "game_hub", "click", element, "clicked");
            EventData.Add("data", new AnalyticsJsonDataCommon().Serialize());
        }
    }

    public class JPMigrationAnalyticsEvent : JPAnalyticsEvent
    {
        public JPMigrationAnalyticsEvent()
        {
            Begin("PlayerMigration", "evt", "ux", "migration", "share", "migrated");
            EventData.Add("data", new AnalyticsJsonDataCommon().Serialize());
        }
    }

    public class LoginAnalyticsEvent : JPAnalyticsEvent
    {
        public LoginAnalyticsEvent(AnalyticsLoginType type, LoginMethod method, bool success, bool autoLogin, Exception error)
        {
            // "n" carries the error's message when there is an error, else the login type's name;
            // "st2" is "auto" or "manual".
            Begin("Login" + type, "evt", "login", method.ToString(), autoLogin ? "auto" : "manual", error == null ? type.ToString() : error.Message);
            // The success flag is sent as "1" or "0", separately from the login type in the name.
            EventData.Add("v", success ? "1" : "0");
            EventData.Add("data", new AnalyticsJsonDataCommon().Serialize());
        }
    }

    public class RateMeAnalyticsEvent : JPAnalyticsEvent
    {
        public RateMeAnalyticsEvent(AnalyticsRateMeEventType type, string option)
        {
            Begin("RateMe" + type, "evt", "ux", "rate_me", option, type.ToString());
            EventData.Add("data", new AnalyticsJsonDataCommon().Serialize());
        }
    }

    /// <summary>
    /// A login ended: the analytics session of the player starts (when it succeeded).
    /// </summary>
    public class AnalyticsManagerEventStartSession
    {
        /// <summary>
        /// Read by JPAnalyticsService: on success it starts analytics for the player's ID, and in
        /// both cases it broadcasts a LoginAnalyticsEvent.
        /// </summary>
        public AnalyticsManagerEventStartSession(LoginMethod method, bool success, bool autoLogin, Exception error)
        {
            Method = method;
            Success = success;
            AutoLogin = autoLogin;
            Error = error;
        }

        public LoginMethod Method { get; private set; }
        public bool Success { get; private set; }
        public bool AutoLogin { get; private set; }
        public Exception Error { get; private set; }
    }

    /// <summary>
    /// The player logged out: the analytics session stops.
    /// </summary>
    public class AnalyticsManagerEventStopSession
    {
    }

    #endregion

    #region Event data

    /// <summary>
    /// The "data" value of an event: the player's BI figures, as a JSON string.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AnalyticsJsonDataCommon
    {
        public AnalyticsJsonDataCommon()
        {
            // With no client or no records, it returns early and every figure serializes as 0.
            IJPClient client = SGSingleton<SGGlobals>.Instance.GetClient<IJPClient>();
            if (client == null || client.Records == null)
                return;
            Level = client.Records.Player.Level.Value;
            JPBiDictionaryFeature bi = client.Records.BiDictionary.Value;
            // The BI and device-age groups are each filled only when their record value is
            // present; otherwise they stay 0.
            if (bi != null)
            {
                AccountAge = bi.AccountAge;
                SessionID = bi.SessionID;
                LifetimeRevenue = bi.LifetimeRevenue;
                LifetimePurchaseCount = bi.LifetimePurchaseCount;
            }
            if (client.Records.AnalyticsData.Value != null)
                DeviceAge = client.Records.AnalyticsData.Value.DeviceAge;
        }

        /// <summary>
        /// With MemberSerialization.OptIn, only members marked JsonProperty are written, under
        /// these short keys, e.g. {"lvl":12,"age":0,...}.
        /// </summary>
        [JsonProperty("lvl")]
        public int Level { get; set; }
        [JsonProperty("age")]
        public int AccountAge { get; set; }
        [JsonProperty("session_id")]
        public int SessionID { get; set; }
        [JsonProperty("total")]
        public int LifetimeRevenue { get; set; }
        [JsonProperty("count")]
        public int LifetimePurchaseCount { get; set; }
        [JsonProperty("device_age")]
        public int DeviceAge { get; set; }

        public string Serialize()
        {
            // SerializeObject takes the runtime type, so a subclass instance also writes its own
            // properties, such as "v" or "bundle".
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// Common data plus a value.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AnalyticsJsonDataCommonV : AnalyticsJsonDataCommon
    {
        public AnalyticsJsonDataCommonV(string value)
        {
            // The base constructor has already filled the common figures, so this only adds the
            // value.
            Value = value;
        }

        [JsonProperty("v")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Common data plus the store's asset bundle.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AnalyticsJsonDataCommonStore : AnalyticsJsonDataCommon
    {
        public AnalyticsJsonDataCommonStore(string bundle)
        {
            Bundle = bundle;
        }

        [JsonProperty("bundle")]
        public string Bundle { get; set; }
    }

    /// <summary>
    /// Common data plus a value and the store's asset bundle.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AnalyticsJsonDataCommonVStore : AnalyticsJsonDataCommonV
    {
        /// <summary>
        /// Derives from the value variant rather than the store variant, so Bundle is declared
        /// again here with the same "bundle" key.
        /// </summary>
        public AnalyticsJsonDataCommonVStore(string value, string bundle) : base(value)
        {
            Bundle = bundle;
        }

        [JsonProperty("bundle")]
        public string Bundle { get; set; }
    }

    /// <summary>
    /// Common data plus a value and the unlocked slot's position on the slot track.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AnalyticsJsonDataUnlockSlot : AnalyticsJsonDataCommonV
    {
        public AnalyticsJsonDataUnlockSlot(string value, string trackPosition) : base(value)
        {
            // Written as "track_pos" beside the common figures and "v".
            TrackPosition = trackPosition;
        }

        [JsonProperty("track_pos")]
        public string TrackPosition { get; set; }
    }

    #endregion
}
