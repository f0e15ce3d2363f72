/*
 * Maps a feature config with one JSON flag, "priority", alongside the inherited base config
 * members.
 */
using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("facebook_login", MemberSerialization = MemberSerialization.OptIn)]
    public class JPFacebookLoginConfig : JPConfig
    {
        #region Constructors
        public JPFacebookLoginConfig()
        {
            // Priority stays false whenever the JSON omits the key.
            Priority = false;
        }
        #endregion
        #region Properties
        [JsonProperty("priority")]
        public bool Priority { get; private set; }
        #endregion

    }
}
