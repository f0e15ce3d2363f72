/*
 * Opt-in JSON model adding nothing to its base config; ToString prints only the inherited Enabled
 * value.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("unlock_all", MemberSerialization=MemberSerialization.OptIn)]
    public class JPUnlockAllFeature : JPUnlockAllConfig{
        public JPUnlockAllFeature() : base() {}
        
        public override string ToString () {
            return string.Format ("[JPUnlockAllFeature: Enabled={0}]", Enabled);
        }
    }
}
