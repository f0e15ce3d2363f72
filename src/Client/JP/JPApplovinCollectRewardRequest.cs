/*
 * Builds a collect request whose path has the player number built in, so 7 yields
 * /applovin/collect/7.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPApplovinCollectRewardRequest : JPServerRequest {
        public JPApplovinCollectRewardRequest(int playerID) : base($"/applovin/collect/{playerID}") {
            
        }
    }
}
