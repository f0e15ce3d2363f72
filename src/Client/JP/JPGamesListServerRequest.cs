/*
 * Requests the game list for one player. The private PlayerId is serialized under playerID,
 * matching the path segment, and timeout 10 and 3 retries are the defaults.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPGamesListServerRequest : JPServerRequest {
        [JsonProperty("playerID")]
        private int PlayerId { get; set; }

        public JPGamesListServerRequest(int playerId, float timeout = 10, int retries = 3) : base("/game/list/{playerID}", timeout, retries) {
            PlayerId = playerId;
        }
    }
}
