/*
 * Monopoly pick request in which tokenIndex is appended to the path as text, so 2 gives
 * /monopoly/pick/{playerID}/2. The index is not part of the JSON body.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPMonopolyPickRequest : JPServerRequest {
        [JsonProperty("playerID")]
        protected int PlayerID { get; private set; }

        public JPMonopolyPickRequest(int playerID, int tokenIndex, float timeout = 10f, int retries = 3) : base("/monopoly/pick/{playerID}/" + tokenIndex, timeout, retries) {
            PlayerID = playerID;
        }
    }
}
