/*
 * Maps five numeric settings read from JSON keys that match the property names exactly.
 */
using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("flip_to_riches", MemberSerialization = MemberSerialization.OptIn)]
    public class JPFlipToRichesConfig : JPConfig
    {
        #region Constructors
        /// <summary>
        /// All five start at zero, so any key absent from the JSON leaves its property at 0 or 0.0.
        /// The private setters are filled by Json.NET through the attributes.
        /// </summary>
        public JPFlipToRichesConfig()
        {
            max_days = 0;
            scale = 0.0f;
            exponent = 0.0f;
            mean_prize = 0;
            prize_step = 0;
        }
        #endregion

        #region Properties
        [JsonProperty("max_days")]
        public int max_days { get; private set; }

        [JsonProperty("scale")]
        public float scale { get; private set; }

        [JsonProperty("exponent")]
        public float exponent { get; private set; }

        [JsonProperty("mean_prize")]
        public int mean_prize { get; private set; }

        [JsonProperty("prize_step")]
        public int prize_step { get; private set; }
        #endregion
    }
}
