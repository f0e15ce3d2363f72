/*
 * Player config request for one player. The private PlayerId is serialized under playerID to match
 * the path segment, with timeout 10 and 3 retries by default.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPPlayerConfigServerRequest : JPServerRequest {
        [JsonProperty("playerID")]
        private int PlayerId { get; set; }

        public JPPlayerConfigServerRequest(int playerId, float timeout = 10f, int retries = 3) : base("/player/config/{playerID}", timeout, retries) {
            PlayerId = playerId;
        }
    }
}
