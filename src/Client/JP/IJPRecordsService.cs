/*
 * Declares Unity layer indices and the records service. The service exposes the player record.
 * Each stored data set or feature gets a property of type SGPropertyChangedEvent or
 * JPPropertyChangedEvent, generic over that record. Two methods act on the records as a whole.
 */
using System;
using RENNOTIA;
using RENNOTIA.Foundation;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The values are layer indices, not bit masks. 0, 1, 2, 4 and 5 are Unity's built-in layers,
    /// and a mask for one layer is 1 &lt;&lt; index; for example, UI at 5 gives 32.
    /// </summary>
    public enum LayerMaskID
    {
        Default = 0,            // Layer 0
        TransparentFX = 1,
        IgnoreRayCast = 2,
        Water = 4,              // This is the Shallow Water layer
        UI = 5,                 // UI printer (We use UIParentCanvas prefab for this by default)
        SplashScreen = 8,
        DontRender = 9,         // 2D Phantom Canvas for non-UI
        Monopoly = 10
    }

    public interface IJPRecordsService : IDisposable, ISGLogging, ISGRecordService, ISGService, ISGJsonReference
    {
        /// <summary>
        /// Player is a plain record, unlike the properties below, which wrap their records in event
        /// types.
        /// </summary>
        JPPlayerRecord Player { get; }

        /// <summary>
        /// The SG-wrapped group covers core data: level-ups, settings, lobby layout, the server
        /// slot array, gifts, analytics, store, heartbeat config and session.
        /// </summary>
        SGPropertyChangedEvent<JPLevelUpRecord> LevelUp { get; }
        SGPropertyChangedEvent<JPPlayerSettingsRecord> PlayerSettings { get; }
        SGPropertyChangedEvent<JPGameLobbyLayoutRecord> GameLobbyLayout { get; }
        SGPropertyChangedEvent<JPSlotData[]> SlotsServer { get; }
        SGPropertyChangedEvent<JPGiftsDataRecord> GiftsData { get; }
        SGPropertyChangedEvent<JPAnalyticsDataRecord> AnalyticsData { get; }
        SGPropertyChangedEvent<JPStoreModelData> StoreData { get; }
        SGPropertyChangedEvent<JPHeartbeatConfig> HeartbeatConfig { get; }
        SGPropertyChangedEvent<JPSessionModel> SessionData { get; }

        /// <summary>
        /// The feature properties mix the two wrapper types one property at a time, so check the
        /// declared type before changing how a feature is read.
        /// </summary>
        JPPropertyChangedEvent<JPBiDictionaryFeature> BiDictionary { get; }
        SGPropertyChangedEvent<JPDailyBonusFeature> DailyBonusFeature { get; }
        SGPropertyChangedEvent<JPTournamentDataRecord> TournamentFeatureData { get; }
        SGPropertyChangedEvent<JPSneakPeekSlotFeature> SneakPeekSlotFeature { get; }
        SGPropertyChangedEvent<JPFremontStreetFeature> FremontStreetFeature { get; }

        //New Record schema for features with config and features that need to be refreshed
        JPPropertyChangedEvent<JPUnlockAllFeature> UnlockAllFeature { get; }
        JPPropertyChangedEvent<JPHotOfferFeature> HotOffer { get; }
        JPPropertyChangedEvent<JPMessagesFeature> Messages { get; }
        JPPropertyChangedEvent<JPGameHubFeature> GameHub { get; }
        JPPropertyChangedEvent<JPMonopolyGameFeature> Monopoly { get; }
        /// <summary>
        /// Tapjoy keeps the SG wrapper even though it sits among JP-wrapped features.
        /// </summary>
        SGPropertyChangedEvent<JPTapjoyFeature> Tapjoy { get; }        
        JPPropertyChangedEvent<JPAppLovinFeature> AppLovin { get; }
        JPPropertyChangedEvent<JPAdjustSdkFeature> AdjustSdk { get; }
        JPPropertyChangedEvent<JPSendGiftsFeature> SendGifts{ get; }
        JPPropertyChangedEvent<JPMaxBetFeature> MaxBet{ get; }
        JPPropertyChangedEvent<JPNewPlayerFeature> NewPlayer { get; }
        JPPropertyChangedEvent<JPAutospinsFeature> Autospins { get; }
        JPPropertyChangedEvent<JPTimedBonusFeature> TimedBonus { get; }
        JPPropertyChangedEvent<JPTakeoverThemeFeature> TakeoverTheme { get; }
        JPPropertyChangedEvent<JPRateMeFeature> RateMe { get; }


        /// <summary>
        /// Takes no arguments and returns nothing; InGroup answers membership for a group name
        /// given as a string.
        /// </summary>
        void ResetAllRecordsToDefault();
        bool InGroup(string group);
    }
}
