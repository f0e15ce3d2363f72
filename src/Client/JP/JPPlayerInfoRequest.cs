/*
 * Player info request for one player, with PlayerID serialized under playerID. Timeout defaults to
 * 10 and retries to 3.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPPlayerInfoRequest : JPServerRequest {
        [JsonProperty("playerID")]
        protected int PlayerID { get; private set; }

        public JPPlayerInfoRequest(int playerID, float timeout = 10f, int retries = 3) : base("/player/info/{playerID}", timeout, retries) {
            PlayerID = playerID;
        }
    }
}
