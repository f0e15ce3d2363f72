/*
 * Base for requests whose path is the given endpoint followed by {playerID}. Every endpoint passed
 * in ends with a slash, so /player/set_email/ becomes /player/set_email/{playerID}.
 */
using Newtonsoft.Json;


namespace RENNOTIA.Client.JP {
    public class JPPlayerIndexedServerRequest : JPServerRequest {
        [JsonProperty("playerID")]
        protected int PlayerID { get; set; }
        
        public JPPlayerIndexedServerRequest(int playerID, string endpoint, float timeout = 10F, int retries = 3) : base(endpoint + "{playerID}", timeout, retries) {
            PlayerID = playerID;
        }
    }
}
