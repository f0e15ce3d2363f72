/*
 * Player recache request for one player, with PlayerID serialized under playerID. Timeout defaults
 * to 10 and retries to 3.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPPlayerRecacheRequest : JPServerRequest {
        [JsonProperty("playerID")]
        protected int PlayerID { get; private set; }

        public JPPlayerRecacheRequest(int playerID, float timeout = 10F, int retries = 3) : base("/player/recache/{playerID}", timeout, retries) {
            PlayerID = playerID;
        }
    }
}
