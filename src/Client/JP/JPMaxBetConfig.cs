/*
 * Maps a JSON feature config that adds no fields of its own; ToString reports only the Enabled
 * flag inherited from the base config.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("max_bet_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPMaxBetConfig : JPConfig
    {
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPMaxBetConfig: Enabled={0}]", Enabled);
        }
        #endregion
    }
}
