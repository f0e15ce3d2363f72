/*
 * Opt-in JSON model that adds nothing to its base config; its ToString shows only the inherited
 * Enabled value.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("incentivized_links", MemberSerialization=MemberSerialization.OptIn)]
    public class JPIncentivizedLinkFeature : JPIncentivizedLinkConfig{
        public JPIncentivizedLinkFeature () : base () {}
        
        public override string ToString () {
            return string.Format ("[JPIncentivizedLinkFeature: Enabled={0}]", Enabled);
        }
    }
}
