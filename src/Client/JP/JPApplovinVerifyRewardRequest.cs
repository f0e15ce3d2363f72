/*
 * Same collect path as the integer variant, but takes the player ID as a string.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPApplovinVerifyRewardRequest : JPServerRequest {
        public JPApplovinVerifyRewardRequest(string playerId) : base("/applovin/collect/" + playerId) {
        }
    }
}
