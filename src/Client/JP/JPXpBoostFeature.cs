/*
 * Opt-in JSON model with no members of its own; its ToString prints only the inherited Enabled
 * value.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("xp_boost", MemberSerialization=MemberSerialization.OptIn)]
    public class JPXpBoostFeature : JPXpBoostConfig{
        public JPXpBoostFeature() : base() {}
        
        public override string ToString () {
            return string.Format ("[JPXpBoostFeature: Enabled={0}]", Enabled);
        }
    }
}
