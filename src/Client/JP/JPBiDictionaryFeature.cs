/*
 * Holds per-player figures read from JSON under short keys, such as "total" for LifetimeRevenue
 * and "mode_pp" for MostFrequentPricePoint. The private setters are filled by Json.NET through
 * their attributes.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("bi_dictionary", MemberSerialization = MemberSerialization.OptIn)]
    public class JPBiDictionaryFeature : JPBiDictionaryConfig
    {
        #region Constructors
        /// <summary>
        /// Every field starts at zero, so a key missing from the JSON keeps its zero. For example,
        /// {"age": 5} yields AccountAge 5 and leaves all the others 0.
        /// </summary>
        public JPBiDictionaryFeature()
        {
            AccountAge = 0;
            SessionID = 0;
            LevelTrack = 0;
            LifetimeRevenue = 0;
            LifetimePurchaseCount = 0;
            MeanLast15 = 0.0F;
            MedianLast15 = 0;
            MostFrequentPricePoint = 0;
            MaximumPricePoint = 0;
        }
        #endregion
        #region Properties
        [JsonProperty("age")]
        public int AccountAge { get; private set; }

        [JsonProperty("session_id")]
        public int SessionID { get; private set; }

        [JsonProperty("level_track")]
        public int LevelTrack { get; private set; }

        [JsonProperty("total")]
        public int LifetimeRevenue { get; private set; }

        [JsonProperty("count")]
        public int LifetimePurchaseCount { get; private set; }

        [JsonProperty("mean15")]
        public float MeanLast15 { get; private set; }

        [JsonProperty("median15")]
        public int MedianLast15 { get; private set; }

        [JsonProperty("mode_pp")]
        public int MostFrequentPricePoint { get; private set; }

        [JsonProperty("max_pp")]
        public int MaximumPricePoint { get; private set; }
        #endregion
        #region Overrides
        /// <summary>
        /// Reports only Enabled; none of the figures above appear in the string.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[JPBiDictionaryFeature: Enabled={0}]", Enabled);
        }
        #endregion
    }
}
