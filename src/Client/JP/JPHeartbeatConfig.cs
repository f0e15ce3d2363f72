/*
 * Reads one integer from the JSON key "sleepTime" and exposes it as IdleLimit.
 */
using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("heartbeat", MemberSerialization = MemberSerialization.OptIn)]
    public class JPHeartbeatConfig : JPConfig
    {
        /// <summary>
        /// The private field carries the attribute, so opt-in serialization fills the field
        /// directly. The property only wraps it and also lets code overwrite it.
        /// </summary>
        [JsonProperty("sleepTime")]
        private int idleLimit;

        public int IdleLimit
        {
            get { return idleLimit; }
            set { idleLimit = value; }
        }

        public override string ToString()
        {
            return string.Format("[JPHeartbeatConfig: IdleLimit={0}]", IdleLimit);
        }
    }
}
