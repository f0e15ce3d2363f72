/*
 * Reuses JPAppLovinConfig under the "app_lovin" id and adds no fields; ToString reports only the
 * inherited Enabled flag.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("app_lovin", MemberSerialization = MemberSerialization.OptIn)]
    public class JPAppLovinFeature : JPAppLovinConfig
    {
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPAppLovinFeature: Enabled={0}]", Enabled);
        }
        #endregion
    }
}
