/*
 * Reuses JPHighRollerConfig under the "high_roller" id with no new fields; ToString prints no
 * values.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("high_roller", MemberSerialization = MemberSerialization.OptIn)]
    public class JPHighRollerFeature : JPHighRollerConfig
    {
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPHighRollerFeature: ]");
        }
        #endregion
    }
}
