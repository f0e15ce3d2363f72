/*
 * Heartbeat request to /features/heartbeat/{playerID} whose body is whatever object the caller
 * passes in as PostData.
 */
namespace RENNOTIA.Client.JP {
    public class JPHeartbeatRequest : JPPlayerIndexedServerRequest, ISGHeartbeatPulse {
        public JPHeartbeatRequest(int playerID, object postData) : base(playerID, "/features/heartbeat/") {
            PostData = postData;
        }
    }
}
