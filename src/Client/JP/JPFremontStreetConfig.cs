/*
 * Maps a version number and an idle-day count from JSON; both default to 0 when absent.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("fremont_street_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPFremontStreetConfig : JPConfig
    {
        #region Properties
        [JsonProperty("version")]
        public int version { get; private set; }

        [JsonProperty("idle_days")]
        public int idleDays { get; private set; }
        #endregion
        #region Overrides
        /// <summary>
        /// Reports only Enabled; version and idleDays are not included.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[JPFremontStreetConfig: Enabled={0}]", Enabled);
        }
        #endregion
    }
}
