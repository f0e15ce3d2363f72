/*
 * Opt-in JSON model with no fields of its own; ToString prints only the Enabled value inherited
 * from its base config.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("featured_slots", MemberSerialization=MemberSerialization.OptIn)]
    public class JPFeaturedSlotsFeature : JPFeaturedSlotsConfig{
        public JPFeaturedSlotsFeature () : base() {}
        
        public override string ToString () {
            return string.Format ("[JPFeaturedSlotsFeature: Enabled={0}]", Enabled);
        }
        
    }
}
