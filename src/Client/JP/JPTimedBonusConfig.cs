/*
 * Maps a 64-bit interval from JSON; the protected setter also lets subclasses assign it.
 */
using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("timed_bonus_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPTimedBonusConfig : JPConfig
    {
        #region Properties
        [JsonProperty("interval")]
        public long interval { get; protected set; }
        #endregion
    }
}
