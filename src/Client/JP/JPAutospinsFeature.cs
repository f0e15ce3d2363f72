/*
 * Maps the "autospins" JSON id onto a subclass of JPAdjustSdkConfig with no new fields; ToString
 * reports only Enabled.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("autospins", MemberSerialization = MemberSerialization.OptIn)]
    public class JPAutospinsFeature : JPAdjustSdkConfig
    {
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPAutospinsFeature: Enabled={0}]", Enabled);
        }
        #endregion
    }
}
