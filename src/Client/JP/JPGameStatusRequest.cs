/*
 * Parameterless request to /game/status; only the timeout and retry count can be changed.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPGameStatusRequest : JPServerRequest {
        public JPGameStatusRequest(float timeout = 10F, int retries = 3) : base("/game/status", timeout, retries) {
            
        }
    }
}
