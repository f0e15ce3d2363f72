/*
 * Opt-in JSON model adding nothing to its base config; ToString prints only the Enabled value it
 * inherits.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("live_rail", MemberSerialization=MemberSerialization.OptIn)]
    public class JPLiveRailFeature : JPLiveRailConfig{
        public JPLiveRailFeature () : base () {}
        
        public override string ToString () {
            return string.Format ("[JPLiveRailFeature: Enabled={0}]", Enabled);
        }
    }
}
