/*
 * Keeps one mutable instance of each player record and each server feature or config, indexed by
 * its reply key, and keeps it current from server replies. Each key maps to a Holder whose
 * delegates read, replace and announce the record, so the reset and update code can walk all
 * records without knowing their types. Initialize must run before replies arrive: it fills every
 * null record so that Apply can populate records in place instead of replacing them. Apply also
 * remembers each config or feature object by key for InGroup and forwards those objects to the
 * heartbeat.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The player's records, as the server last sent them. Every JPServerResponse broadcast on the
    /// client is applied: each record it carries (player, settings, games, shops, sessions,
    /// layout, gift_data, level_up, and every feature/config by its key) is written into the
    /// record already held, in place, and its holder's OnChanged is invoked. From Initialize on
    /// the records are never null: they start as (and are reset to) new instances.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JPRecordsService : JPService, IJPRecordsService
    {
        /// <summary>
        /// One record holder: its value's type and how to read, set and announce it.
        /// </summary>
        private class Holder
        {
            /// <summary>
            /// The cast target for Set and the type instantiated on reset; an array type is reset
            /// to a new empty array.
            /// </summary>
            public Type Type;
            public Func<object> Get;
            public Action<object> Set;
            /// <summary>
            /// Announces the current value without replacing it; this is needed because an in-place
            /// change leaves the reference the same, which JPPropertyChangedEvent's setter ignores.
            /// </summary>
            public Action Changed;
        }

        /// <summary>
        /// Keys are the server reply's names. Dictionary.Add throws on a repeated key, so each key
        /// can be registered only once.
        /// </summary>
        private readonly Dictionary<string, Holder> m_holders = new Dictionary<string, Holder>();
        /// <summary>
        /// Config and feature objects from the latest replies, by key, read by InGroup; emptied on
        /// reset.
        /// </summary>
        private readonly Dictionary<string, SGKeyObject> m_flags = new Dictionary<string, SGKeyObject>();

        public JPRecordsService()
        {
            // The player record is kept outside the holders, so reset and Apply each handle it
            // with their own calls.
            Player = new JPPlayerRecord();
            // Registered by hand because CanCheat is a plain property, not an event holder. Its
            // Changed does nothing, so an in-place update announces nothing. CanCheat stays null
            // until reset creates it.
            var canCheat = new Holder { Type = typeof(SGCanCheatFeature), Get = () => CanCheat, Changed = () => { } };
            canCheat.Set = value => CanCheat = (SGCanCheatFeature)value;
            m_holders.Add("can_cheat", canCheat);

            LevelUp = Hold<JPLevelUpRecord>("level_up");
            PlayerSettings = Hold<JPPlayerSettingsRecord>("settings");
            GameLobbyLayout = Hold<JPGameLobbyLayoutRecord>("layout");
            SlotsServer = Hold<JPSlotData[]>("games");
            GiftsData = Hold<JPGiftsDataRecord>("gift_data");
            AnalyticsData = Hold<JPAnalyticsDataRecord>("analytics_data");
            StoreData = Hold<JPStoreModelData>("shops");
            HeartbeatConfig = Hold<JPHeartbeatConfig>("heartbeat");
            SessionData = Hold<JPSessionModel>("sessions");
            BiDictionary = HoldJP<JPBiDictionaryFeature>("bi_dictionary");
            DailyBonusFeature = Hold<JPDailyBonusFeature>("daily_bonus");
            TournamentFeatureData = Hold<JPTournamentDataRecord>("tournament");
            SneakPeekSlotFeature = Hold<JPSneakPeekSlotFeature>("promo_slot");
            FremontStreetFeature = Hold<JPFremontStreetFeature>("fremont_street");
            UnlockAllFeature = HoldJP<JPUnlockAllFeature>("unlock_all");
            HotOffer = HoldJP<JPHotOfferFeature>("hot_offer_flag");
            Messages = HoldJP<JPMessagesFeature>("messages");
            GameHub = HoldJP<JPGameHubFeature>("game_hub");
            Monopoly = HoldJP<JPMonopolyGameFeature>("monopoly");
            Tapjoy = Hold<JPTapjoyFeature>("tapjoy");
            AppLovin = HoldJP<JPAppLovinFeature>("app_lovin");
            AdjustSdk = HoldJP<JPAdjustSdkFeature>("adjust_sdk");
            SendGifts = HoldJP<JPSendGiftsFeature>("send_gifts");
            MaxBet = HoldJP<JPMaxBetFeature>("max_bet");
            NewPlayer = HoldJP<JPNewPlayerFeature>("new_player");
            Autospins = HoldJP<JPAutospinsFeature>("autospins");
            TimedBonus = HoldJP<JPTimedBonusFeature>("timed_bonus");
            TakeoverTheme = HoldJP<JPTakeoverThemeFeature>("takeover_theme");
            RateMe = HoldJP<JPRateMeFeature>("rate_me");
        }

        /// <summary>
        /// Creates the event holder, registers delegates that close over it under key, and returns
        /// it for the matching property; its value stays null until reset.
        /// </summary>
        private SGPropertyChangedEvent<T> Hold<T>(string key)
        {
            var holder = new SGPropertyChangedEvent<T>();
            m_holders.Add(key, new Holder { Type = typeof(T), Get = () => holder.Value, Set = value => holder.Value = (T)value, Changed = () => holder.OnChanged.Invoke(holder.Value) });
            return holder;
        }

        /// <summary>
        /// Same as Hold but with JPPropertyChangedEvent, whose setter fires OnChanged only when a
        /// different reference is set.
        /// </summary>
        private JPPropertyChangedEvent<T> HoldJP<T>(string key) where T : class
        {
            var holder = new JPPropertyChangedEvent<T>();
            m_holders.Add(key, new Holder { Type = typeof(T), Get = () => holder.Value, Set = value => holder.Value = (T)value, Changed = () => holder.OnChanged.Invoke(holder.Value) });
            return holder;
        }

        #region Records

        public JPPlayerRecord Player { get; private set; }
        public SGCanCheatFeature CanCheat { get; private set; }

        public SGPropertyChangedEvent<JPLevelUpRecord> LevelUp { get; private set; }
        public SGPropertyChangedEvent<JPPlayerSettingsRecord> PlayerSettings { get; private set; }
        public SGPropertyChangedEvent<JPGameLobbyLayoutRecord> GameLobbyLayout { get; private set; }
        public SGPropertyChangedEvent<JPSlotData[]> SlotsServer { get; private set; }
        public SGPropertyChangedEvent<JPGiftsDataRecord> GiftsData { get; private set; }
        public SGPropertyChangedEvent<JPAnalyticsDataRecord> AnalyticsData { get; private set; }
        public SGPropertyChangedEvent<JPStoreModelData> StoreData { get; private set; }
        public SGPropertyChangedEvent<JPHeartbeatConfig> HeartbeatConfig { get; private set; }
        public SGPropertyChangedEvent<JPSessionModel> SessionData { get; private set; }
        public JPPropertyChangedEvent<JPBiDictionaryFeature> BiDictionary { get; private set; }
        public SGPropertyChangedEvent<JPDailyBonusFeature> DailyBonusFeature { get; private set; }
        public SGPropertyChangedEvent<JPTournamentDataRecord> TournamentFeatureData { get; private set; }
        public SGPropertyChangedEvent<JPSneakPeekSlotFeature> SneakPeekSlotFeature { get; private set; }
        public SGPropertyChangedEvent<JPFremontStreetFeature> FremontStreetFeature { get; private set; }
        public JPPropertyChangedEvent<JPUnlockAllFeature> UnlockAllFeature { get; private set; }
        public JPPropertyChangedEvent<JPHotOfferFeature> HotOffer { get; private set; }
        public JPPropertyChangedEvent<JPMessagesFeature> Messages { get; private set; }
        public JPPropertyChangedEvent<JPGameHubFeature> GameHub { get; private set; }
        public JPPropertyChangedEvent<JPMonopolyGameFeature> Monopoly { get; private set; }
        public SGPropertyChangedEvent<JPTapjoyFeature> Tapjoy { get; private set; }
        public JPPropertyChangedEvent<JPAppLovinFeature> AppLovin { get; private set; }
        public JPPropertyChangedEvent<JPAdjustSdkFeature> AdjustSdk { get; private set; }
        public JPPropertyChangedEvent<JPSendGiftsFeature> SendGifts { get; private set; }
        public JPPropertyChangedEvent<JPMaxBetFeature> MaxBet { get; private set; }
        public JPPropertyChangedEvent<JPNewPlayerFeature> NewPlayer { get; private set; }
        public JPPropertyChangedEvent<JPAutospinsFeature> Autospins { get; private set; }
        public JPPropertyChangedEvent<JPTimedBonusFeature> TimedBonus { get; private set; }
        public JPPropertyChangedEvent<JPTakeoverThemeFeature> TakeoverTheme { get; private set; }
        public JPPropertyChangedEvent<JPRateMeFeature> RateMe { get; private set; }

        #endregion

        #region Service

        public override void Initialize(ISGClient provider)
        {
            base.Initialize(provider);
            // Run here so every record is non-null before StartService subscribes to replies;
            // Update needs a held value to populate in place.
            ResetAllRecordsToDefault();
        }

        public override void StartService()
        {
            base.StartService();
            // From here on, every broadcast JPServerResponse reaches Apply.
            Add<JPServerResponse>(Apply);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes only when Provider is set.
            if (Provider != null)
                Remove<JPServerResponse>(Apply);
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Puts every record back to a new instance's values, in place, and announces each.
        /// </summary>
        public void ResetAllRecordsToDefault()
        {
            Player.ResetToDefaults();
            // Until the next Apply, InGroup returns false for every key.
            m_flags.Clear();
            foreach (Holder holder in m_holders.Values)
            {
                object value = holder.Get();
                // A null record is created fresh. An array is always replaced by a new empty one,
                // even when one is held.
                if (value == null || holder.Type.IsArray)
                {
                    // Activator.CreateInstance needs a public parameterless constructor. No
                    // Changed call follows, so any announcement comes only from the holder's
                    // setter.
                    holder.Set(holder.Type.IsArray ? Array.CreateInstance(holder.Type.GetElementType(), 0) : Activator.CreateInstance(holder.Type));
                    // A freshly created tournament record gets a new EnabledChange event.
                    var tournament = holder.Get() as JPTournamentDataRecord;
                    if (tournament != null)
                        tournament.EnabledChange = new SGBoolPropertyChangedEvent();
                    continue;
                }
                // ISGRecord is tested first, so a type that is also an SGConfig resets as a
                // record.
                if (value is ISGRecord)
                    ((ISGRecord)value).ResetToDefaults();
                else if (value is SGConfig)
                    ((SGConfig)value).ResetToDefaults();
                else
                    SGRecord.ResetInPlace(value);
                // Announced explicitly because resetting in place keeps the same reference.
                holder.Changed();
            }
        }

        /// <summary>
        /// True when the server's flag of that name (a config or feature key) is enabled.
        /// </summary>
        public bool InGroup(string group)
        {
            SGKeyObject flag;
            // Only an enabled SGConfig counts; a stored feature object that is not an SGConfig, or
            // a key never received, gives false.
            return m_flags.TryGetValue(group, out flag) && flag is SGConfig && ((SGConfig)flag).Enabled;
        }

        /// <summary>
        /// Writes the records a server reply carries into the held records and announces them;
        /// the settings then go out as the heartbeat rate and the reply's flags to the heartbeat.
        /// </summary>
        public void Apply(JPServerResponse response)
        {
            if (response == null)
                return;
            // The player is populated in place only when its JSON came along; otherwise it is left
            // as it is.
            if (response.Player != null && response.Player.Json != null)
                SGRecord.PopulateInPlace(response.Player.Json, Player);

            // Each record passes both the received object and its JSON, so Update can populate the
            // held record from the JSON when both exist.
            Update("level_up", response.LevelUp, response.LevelUp == null ? null : response.LevelUp.Json);
            Update("settings", response.PlayerSettings, response.PlayerSettings == null ? null : response.PlayerSettings.Json);
            Update("layout", response.GameLobbyLayout, response.GameLobbyLayout == null ? null : response.GameLobbyLayout.Json);
            Update("gift_data", response.GiftsData, response.GiftsData == null ? null : response.GiftsData.Json);
            Update("shops", response.Shops, response.Shops == null ? null : response.Shops.Json);
            // Sessions and games go without JSON, so a received object replaces the held one
            // outright.
            Update("sessions", response.Sessions, null);
            Update("games", response.Slots, null);

            // Entries to forward to the heartbeat; a pair repeated with the same key and object is
            // kept once.
            var flags = new HashSet<KeyValuePair<string, SGKeyObject>>();
            // Config is walked before Feature, so where both carry a key, the feature's object is
            // the one left in m_flags.
            foreach (SGKeyObjects keyed in new SGKeyObjects[] { response.Config, response.Feature })
            {
                if (keyed == null)
                    continue;
                // Keys come from the raw JSON. When no deserialized object exists for a key,
                // received is null and Update works from the JSON alone.
                foreach (var pair in keyed.Json)
                {
                    SGKeyObject received;
                    keyed.TryGetValue(pair.Key, out received);
                    Update(pair.Key, received, pair.Value);
                    // Runs after Update so that it works on the monopoly record just written.
                    if (pair.Key == "monopoly")
                        Monopoly.Value.CreateVariableSpaces();
                    Holder holder;
                    // A key with a holder flags its held record after Update. An unheld key flags
                    // the received object, which may be null and is then skipped.
                    SGKeyObject flag = m_holders.TryGetValue(pair.Key, out holder) ? holder.Get() as SGKeyObject : received;
                    if (flag == null)
                        continue;
                    m_flags[pair.Key] = flag;
                    flags.Add(new KeyValuePair<string, SGKeyObject>(pair.Key, flag));
                }
            }

            // Settings are broadcast only when this reply carried them, as the current held
            // instance.
            if (response.PlayerSettings != null)
                Broadcast(PlayerSettings.Value);
            // No heartbeat message is sent when no config or feature key produced an object.
            if (flags.Count > 0)
                Broadcast(new SGHeartbeatServerFlags(flags));
        }

        /// <summary>
        /// Populates the held record of key from json; without json (or a held record) the
        /// received object becomes the record.
        /// </summary>
        private void Update(string key, object received, JToken json)
        {
            Holder holder;
            // Nothing to do when there is neither an object nor JSON, or when the key has no
            // holder.
            if ((received == null && json == null) || !m_holders.TryGetValue(key, out holder))
                return;
            object value = holder.Get();
            // Example: "sessions" arrives with json null, so the received object is set as the
            // record. A held record that is still null is also replaced instead of populated.
            if (json == null || value == null)
            {
                // A null received object with a null held value leaves the record unset.
                if (received != null)
                    holder.Set(received);
                return;
            }
            // Populating in place keeps the held reference, so code holding the record sees the
            // new values. OnUpdated and then Changed announce it, since no setter runs.
            SGRecord.PopulateInPlace(json, value);
            if (value is ISGRecord)
                ((ISGRecord)value).OnUpdated.Invoke();
            holder.Changed();
        }
    }
}
