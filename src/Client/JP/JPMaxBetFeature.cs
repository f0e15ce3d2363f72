/*
 * Opt-in JSON model with no members of its own; ToString shows just the inherited Enabled value.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("max_bet", MemberSerialization=MemberSerialization.OptIn)]
    public class JPMaxBetFeature : JPMaxBetConfig{
        public JPMaxBetFeature () : base () {}
        
        public override string ToString () {
            return string.Format ("[JPMaxBetFeature: Enabled={0}]", Enabled);
        }
    }
}
