/*
 * Adds two lists of IDs and an unlocks_on record to the config, read from the "unlocked", "locked"
 * and "unlocks_on" keys.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("fremont_street", MemberSerialization = MemberSerialization.OptIn)]
    public class JPFremontStreetFeature : JPFremontStreetConfig
    {
        #region Properties
        /// <summary>
        /// These reference-typed properties stay null when their keys are missing. ToString prints
        /// none of them.
        /// </summary>
        [JsonProperty("unlocked")]
        public int[] unlockedIds { get; set; }

        [JsonProperty("locked")]
        public int[] lockedIds { get; set; }

        [JsonProperty("unlocks_on")]
        public JPFremontUnlocksOnRecord unlocks_on { get; set; }
        #endregion
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPFremontStreetFeature: ]");
        }
        #endregion
    }
}
