/*
 * Opt-in JSON model adding nothing to its base config; ToString shows only the inherited Enabled
 * value.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("swfs_override", MemberSerialization=MemberSerialization.OptIn)]
    public class JPSwfsOverrideFeature : JPSwfsOverrideConfig{
        public JPSwfsOverrideFeature() : base() {}
        
        public override string ToString () {
            return string.Format ("[JPSwfsOverrideFeature: Enabled={0}]", Enabled);
        }
    }
}
