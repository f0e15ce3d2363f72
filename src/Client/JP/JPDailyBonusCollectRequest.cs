/*
 * Daily bonus collect request that carries the player ID and, in its second overload, an access
 * token. The braced segment in the path matches the playerID JSON name. Timeout defaults to 10 and
 * retries to 3.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPDailyBonusCollectRequest : JPServerRequest {
        [JsonProperty("playerID")]
        private int PlayerId { get; set; }

        [JsonProperty("accessToken")]
        private string AccessToken { get; set; }

        public JPDailyBonusCollectRequest(int playerId, float timeout = 10F, int retries = 3) : base("/daily_bonus/collect/{playerID}", timeout, retries) {
            PlayerId = playerId;
        }

        /// <summary>
        /// Only this overload sets AccessToken; the first one leaves it unset.
        /// </summary>
        public JPDailyBonusCollectRequest(int playerId, string accessToken, float timeout = 10F, int retries = 3) : base("/daily_bonus/collect/{playerID}", timeout, retries) {
            PlayerId = playerId;
            AccessToken = accessToken;
        }
    }
}
