/*
 * Opt-in JSON model with no members of its own; ToString prints only the Enabled value from its
 * base config.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("send_gifts", MemberSerialization=MemberSerialization.OptIn)]
    public class JPSendGiftsFeature : JPSendGiftsConfig{
        public JPSendGiftsFeature() : base() {}
        
        public override string ToString () {
            return string.Format ("[JPSendGiftsFeature: Enabled={0}]", Enabled);
        }
    }
}
