/*
 * Opt-in JSON model adding nothing to its base config; ToString shows just the inherited Enabled
 * value.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("game_hub", MemberSerialization=MemberSerialization.OptIn)]
    public class JPGameHubFeature : JPGameHubConfig{
        public JPGameHubFeature () : base() {}
        
        public override string ToString () {
            return string.Format ("[JPGameHubFeature: Enabled={0}]", Enabled);
        }
    }
}
