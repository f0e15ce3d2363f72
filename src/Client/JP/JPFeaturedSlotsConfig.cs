/*
 * Maps a JSON feature config that adds no fields of its own; ToString reports only the Enabled
 * flag inherited from the base config.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("featured_slots_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPFeaturedSlotsConfig : JPConfig
    {
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPFeaturedSlotsConfig: Enabled={0}]", Enabled);
        }
        #endregion

    }
}
