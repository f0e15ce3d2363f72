/*
 * Collect request on /newplayer/collect/{playerID}, built entirely from the player-indexed base.
 */
namespace RENNOTIA.Client.JP {
    public class JPPlayerConversionConsumerServerRequest : JPPlayerIndexedServerRequest {
        public JPPlayerConversionConsumerServerRequest(int playerID) : base(playerID, "/newplayer/collect/") {

        }
    }
}
