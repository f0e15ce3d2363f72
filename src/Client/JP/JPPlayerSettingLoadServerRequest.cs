/*
 * Settings load request for one player. The private PlayerId is serialized under playerID to match
 * the path segment, with timeout 10 and 3 retries by default.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPPlayerSettingLoadServerRequest : JPServerRequest {
        [JsonProperty("playerID")]
        private int PlayerId { get; set; }

        public JPPlayerSettingLoadServerRequest(int playerId, float timeout = 10, int retries = 3) : base("/settings/load/{playerID}", timeout, retries) {
            PlayerId = playerId;
        }
    }
}
