/*
 * Game load request for one player and one game, sent on a path with braced player and game
 * segments.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPGameLoadRequest : JPServerRequest {
        [JsonProperty("player")]
        public int Player { get; private set; }
        [JsonProperty("game")]
        public int Game { get; private set; }

        public JPGameLoadRequest(int playerId, int gameId) : base("/game/load/{player}/{game}") {
            Player = playerId;
            Game = gameId;
            // DoSend in JPServerService overwrites ResponseType with its own type argument, so
            // this default lasts only until such a send.
            ResponseType = typeof(JPServerResponse);
        }
    }
}
