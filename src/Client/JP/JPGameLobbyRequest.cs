/*
 * Game lobby request keyed by player ID. PlayerID is protected but is still serialized because it
 * carries JsonProperty.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPGameLobbyRequest : JPServerRequest {
        [JsonProperty("playerID")]
        protected int PlayerID { get; private set; }

        public JPGameLobbyRequest(int playerID) : base("/game/lobby/{playerID}") {
            PlayerID = playerID;
        }
    }
}
