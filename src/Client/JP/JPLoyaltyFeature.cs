/*
 * Opt-in JSON model with no members of its own; ToString prints a bare label with no values.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("loyalty", MemberSerialization=MemberSerialization.OptIn)]
    public class JPLoyaltyFeature : JPLoyaltyConfig {
        public JPLoyaltyFeature () : base () {}
        
        public override string ToString () {
            return string.Format ("[JPLoyaltyFeature: ]");
        }
    }
}
