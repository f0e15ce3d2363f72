/*
 * Maps a single 64-bit XP threshold from "unlock_xp", which defaults to 0 when the key is missing.
 * ToString reports that value rather than Enabled.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
 
    [JsonObject("promo_config", MemberSerialization = MemberSerialization.OptIn)]
    public class JPPromoConfig : JPConfig
	{
        #region Constructors
        public JPPromoConfig()
        {
            UnlockXp = 0;
        }
        #endregion
        #region Properties
        [JsonProperty("unlock_xp")]
        public long UnlockXp { get; private set; }
        #endregion

	    #region Overrides
		public override string ToString()
		{
            return String.Format("[JPDailyPromoConfig: UnlockXp={0}]", UnlockXp);
		}
		#endregion
	}
}
