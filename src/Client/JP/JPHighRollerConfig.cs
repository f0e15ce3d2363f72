/*
 * Maps a version number from JSON, defaulting to 0 when absent; ToString reports Enabled but not
 * version.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("high_roller_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPHighRollerConfig : JPConfig
    {
        #region Properties
        [JsonProperty("version")]
        public int version { get; private set; }
        #endregion

        public override string ToString()
        {
            return String.Format("[JPHighRollerConfig: Enabled={0}]", Enabled);
        }
    }
}
