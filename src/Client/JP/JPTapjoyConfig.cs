/*
 * Maps a 64-bit count from "credits_outstanding", which defaults to 0 when absent. ToString
 * reports only Enabled, not this count.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("tapjoy_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPTapjoyConfig : JPConfig
    {
        #region Properties
        [JsonProperty("credits_outstanding")]
        public long creditsOutstanding { get; private set; }
        #endregion
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPTapjoyConfig: Enabled={0}]", Enabled);
        }
        #endregion
    }
}
