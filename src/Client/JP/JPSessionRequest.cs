/*
 * Session info request with the player ID built into the path, so 7 gives /sessions/info/7. Start
 * is always true.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPSessionRequest : JPServerRequest {
        [JsonProperty("start")]
        protected bool Start { get; private set; }

        public JPSessionRequest(int playerId) : base("/sessions/info/" + playerId) {
            Start = true;
        }
    }
}
