/*
 * Slot unlock request for a player and a game, serialized as player_id and game_id to match its
 * path segments. Timeout defaults to 10 and retries to 3.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPSlotUnlockRequest : JPServerRequest {
        [JsonProperty("player_id")]
        private int PlayerId { get; set; }

        [JsonProperty("game_id")]
        private int GameId { get; set; }

        public JPSlotUnlockRequest(int playerId, int gameId, float timeout = 10F, int retries = 3) : base("/game/unlock/{player_id}/{game_id}", timeout, retries) {
            PlayerId = playerId;
            GameId = gameId;
        }
    }
}
