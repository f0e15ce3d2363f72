/*
 * Opt-in JSON model that adds one integer, sleepTime, read from the key of the same name, next to
 * the inherited Enabled flag.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("heartbeat_feature", MemberSerialization=MemberSerialization.OptIn)]
    public class JPHeartbeatFeature : JPHeartbeatConfig{
        public JPHeartbeatFeature ():base () {
        }

        [JsonProperty ("sleepTime")]
        public int sleepTime {
            get; private set;
        }

        public override string ToString () {
            return string.Format ("[JPHeartbeatFeature: Enabled={0}, sleepTime={1}]", Enabled, sleepTime);
        }
    }
}
