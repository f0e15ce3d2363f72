/*
 * Maps a JSON feature config that adds no fields of its own; ToString reports only the Enabled
 * flag inherited from the base config.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("adjust_sdk_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPAdjustSdkConfig : JPConfig
	{
        #region Overrides
        public override string ToString()
        {
            return String.Format("[JPAdjustSdkConfig: Enabled={0}]", Enabled);
        }
        #endregion
	}
}
