/*
 * Opt-in JSON model with no members of its own; ToString prints just the Enabled value it
 * inherits.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("tapjoy", MemberSerialization=MemberSerialization.OptIn)]
    public class JPTapjoyFeature : JPTapjoyConfig{
        public JPTapjoyFeature () : base() {}
        
        public override string ToString () {
            return string.Format ("[JPTapjoyFeature: Enabled={0}]", Enabled);
        }
    }
}
