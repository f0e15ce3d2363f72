/*
 * Maps a version number and a skin string from JSON. When their keys are absent, version is 0 and
 * skin is null.
 */
using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("monopoly_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPMonopolyConfig : JPConfig
	{
        #region Properties
        [JsonProperty("version")]
		public int version { get; private set; }

		[JsonProperty("skin")]
		public string skin { get; private set; }
        #endregion
    }
}
