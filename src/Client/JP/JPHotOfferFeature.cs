/*
 * Opt-in JSON model with no members of its own; ToString prints only the Enabled value inherited
 * from the base config.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("hot_offer_flag", MemberSerialization=MemberSerialization.OptIn)]
    public class JPHotOfferFeature : JPHotOfferConfig{
        public JPHotOfferFeature () : base() {}
        
        public override string ToString () {
            return string.Format ("[JPHotOfferFeature: Enabled={0}]", Enabled);
        }
    }
}
