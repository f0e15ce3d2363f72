/*
 * Reuses JPAllOpenGraphConfig under the "all_open_graph" id and adds no fields; ToString reports
 * only the inherited Enabled flag.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("all_open_graph", MemberSerialization = MemberSerialization.OptIn)]
    public class JPAllOpenGraphFeature : JPAllOpenGraphConfig
    {
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPAllOpenGraphFeature: Enabled={0}]", Enabled);
        }
        #endregion
    }
}
