/*
 * Reuses JPGameConfig under the "game" id with no new fields; ToString prints no values.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("game", MemberSerialization = MemberSerialization.OptIn)]
    public class JPGameFeature : JPGameConfig
    {
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPGameFeature: ]");
        }
        #endregion
    }
}
